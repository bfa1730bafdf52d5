/*
 * Game logic that runs on a MIPS register set held in CpuContext and on PlayStation memory.
 * Arguments go in A0–A3 and results come back in V0. RA and the saved S registers are spilled to,
 * and reloaded from, a stack frame addressed through SP. Most methods fetch an object pointer from
 * scratchpad offset 164 (0x1F800000 + 164), work on its fields and on the record it points to at
 * +140, and call routines in MediEvil_game. Two global structures are shared: the record whose
 * pointer is stored at 0x800F0000 − 9412, and a table of 48-byte entries at 0x800E0000 − 3324
 * indexed by a small integer. func_8001612C_cc and func_80016180_cc allocate no frame but pop a
 * 40-byte one, so the caller must have built it with RA at SP+36 and S2/S1 at SP+32/28.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_cc
{
    /// <summary>
    /// Expects V0 to point at a record and S1 at a record whose word +164 is a pointer. Word +24 of
    /// the V0 record's +140 sub-record picks the path: nonzero calls func_8004A2E0 and zero calls
    /// func_8004A184. Both calls get A0 = sub+8, A2 = 10000, A3 = sub+28, and A1 from word +112 or
    /// +104 of the record at V0+8. The call result goes to word +24 of the record reached through
    /// S1+164 then +140. Further work happens only when func_8004A184 returns 0, and V0 ends as 0
    /// on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001612C_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32(c.SP + 24, c.S0);
        c.A3 = mem.ReadU32(c.V0 + 140);
        c.S0 = mem.ReadU32(c.V0 + 144);
        c.A1 = mem.ReadU32(c.V0 + 8);
        c.V1 = mem.ReadU32(c.A3 + 24);
        if (c.V1 != 0)
        {
            c.A0 = c.A3 + 8;
            c.A2 = 10000;
            c.V0 = 0x401;
            // The first path also passes 0x401 in the stack slot at SP+16, the o32 slot for a
            // fifth argument.
            mem.WriteU32(c.SP + 16, c.V0);
            c.A1 = mem.ReadU32(c.A1 + 112);
            c.A3 = c.A3 + 28;
            // RA is set to the address after the call site before each call, as a jal would.
            c.RA = 0x80016228;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = mem.ReadU32(c.S1 + 164);
            c.V1 = mem.ReadU32(c.V1 + 140);
            mem.WriteU32(c.V1 + 24, c.V0);
            c.V0 = 0;
        }
        else
        {
            c.A0 = c.A3 + 8;
            c.A2 = 10000;
            c.A1 = mem.ReadU32(c.A1 + 104);
            c.A3 = c.A3 + 28;
            c.RA = 0x8001615C;
            MediEvil_game.func_8004A184(c, m);
            c.V1 = mem.ReadU32(c.S1 + 164);
            c.V1 = mem.ReadU32(c.V1 + 140);
            if (c.V0 != 0)
            {
                mem.WriteU32(c.V1 + 24, c.V0);
                c.V0 = 0;
            }
            else
            {
                mem.WriteU32(c.V1 + 24, c.V0);
                // *S0 holds an index into the 48-byte table. Once the block below has run, *S0 is
                // 18, so later calls skip straight to storing 0x96.
                c.V0 = mem.ReadU32(c.S0);
                c.S2 = 18;
                if (c.V0 == c.S2)
                {
                    c.V0 = 0x96;
                }
                else
                {
                    c.V0 = 0x96;
                    // Calls func_800A8EB4 with the word at S0+4, then zeroes that word.
                    c.A0 = mem.ReadU32(c.S0 + 4);
                    c.RA = 0x8001618C;
                    MediEvil_game.func_800A8EB4(c, m);
                    c.A1 = 0x800F0000;
                    c.V1 = 0x800E0000;
                    c.A0 = mem.ReadU32(c.S0);
                    c.V1 = c.V1 - 3324;
                    mem.WriteU32(c.S0 + 4, 0);
                    // Index × 48 is built as ((i << 1) + i) << 4; for i = 5 the signed halfword is
                    // read from table base + 240 + 44.
                    c.V0 = c.A0 << 1;
                    c.V0 = c.V0 + c.A0;
                    c.V0 = c.V0 << 4;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 44);
                    // That sign-extended halfword indexes 4-byte slots of the array whose base
                    // pointer is stored at 0x800F0000 − 9412. Bit 0 of the halfword at slot +130
                    // is then set.
                    c.V1 = mem.ReadU32(c.A1 - 9412);
                    c.V0 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = mem.ReadU16(c.V1 + 130);
                    c.A0 = mem.ReadU32(c.S1 + 164);
                    c.V0 = c.V0 | 1;
                    mem.WriteU16(c.V1 + 130, (ushort)c.V0);
                    mem.WriteU32(c.S0, c.S2);
                    // Clears bit 0x1000 of word +80 and bit 0x40 of word +76 in the record reached
                    // through S1+164.
                    c.V0 = mem.ReadU32(c.A0 + 80);
                    c.V1 = ~0x1000u;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 80, c.V0);
                    c.V0 = mem.ReadU32(c.A0 + 76);
                    c.V1 = ~0x40u;
                    c.V0 = c.V0 & c.V1;
                    mem.WriteU32(c.A0 + 76, c.V0);
                    c.V0 = 0x96;
                }
                // Both inner branches store 0x96 in halfword S0+114, then call func_80046D74 with
                // (0x15, 1).
                mem.WriteU16(c.S0 + 114, (ushort)c.V0);
                c.A0 = 0x15;
                c.A1 = 1;
                c.RA = 0x80016208;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0;
            }
        }
        // Reloads the saved registers from the 40-byte frame; S0 comes from the slot written at
        // entry.
        c.RA = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = (uint)(c.SP + 40);
    }

    /// <summary>
    /// Runs the same steps as the innermost branch of func_8001612C_cc, entered with S0 and S1
    /// already set and S2 holding the value stored into *S0 (18 in that branch). It returns 0 in V0
    /// and frees the caller's 40-byte frame. It does not save S0 itself, so SP+24 must already hold
    /// the caller's S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016180_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.S0 + 4);
        c.RA = 0x8001618C;
        MediEvil_game.func_800A8EB4(c, m);
        c.A1 = 0x800F0000;
        c.V1 = 0x800E0000;
        c.A0 = mem.ReadU32(c.S0);
        c.V1 = c.V1 - 3324;
        mem.WriteU32(c.S0 + 4, 0);
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)mem.ReadU16(c.V0 + 44);
        c.V1 = mem.ReadU32(c.A1 - 9412);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = mem.ReadU16(c.V1 + 130);
        c.A0 = mem.ReadU32(c.S1 + 164);
        c.V0 = c.V0 | 1;
        mem.WriteU16(c.V1 + 130, (ushort)c.V0);
        mem.WriteU32(c.S0, c.S2);
        c.V0 = mem.ReadU32(c.A0 + 80);
        c.V1 = ~0x1000u;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 80, c.V0);
        c.V0 = mem.ReadU32(c.A0 + 76);
        c.V1 = ~0x40u;
        c.V0 = c.V0 & c.V1;
        mem.WriteU32(c.A0 + 76, c.V0);
        c.V0 = 0x96;
        mem.WriteU16(c.S0 + 114, (ushort)c.V0);
        c.A0 = 0x15;
        c.A1 = 1;
        c.RA = 0x80016208;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0;
        c.RA = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = (uint)(c.SP + 40);
    }

    /// <summary>
    /// Takes a mode in A0 and returns 0 or 1 in V0. It forms the vector from the scratchpad object
    /// (words +36, +40, +44) to the object whose pointer sits at +1328 of the global record, and
    /// keeps that vector at SP+16..24. It dots the vector with that object's signed halfwords at
    /// +20, +26 and +32, keeping the result in S2. It then combines func_80048758's result with the
    /// sign of S2 and, in mode 1, with the vector's squared length.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016258(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V1 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 - 9412);
        c.A3 = mem.ReadU32(c.V1 + 164);
        c.SP = (uint)(c.SP - 48);
        mem.WriteU32(c.SP + 32, c.S0);
        c.S0 = c.A0;
        mem.WriteU32(c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 36, c.S1);
        c.A2 = mem.ReadU32(c.V0 + 1328);
        c.V0 = mem.ReadU32(c.A3 + 36);
        c.T0 = mem.ReadU32(c.A2 + 36);
        c.A1 = mem.ReadU32(c.A3 + 144);
        c.T0 = c.T0 - c.V0;
        mem.WriteU32(c.SP + 16, c.T0);
        c.A0 = mem.ReadU32(c.A2 + 40);
        c.V0 = mem.ReadU32(c.A3 + 40);
        c.A0 = c.A0 - c.V0;
        mem.WriteU32(c.SP + 20, c.A0);
        c.V1 = mem.ReadU32(c.A2 + 44);
        c.V0 = mem.ReadU32(c.A3 + 44);
        c.V1 = c.V1 - c.V0;
        mem.WriteU32(c.SP + 24, c.V1);
        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 20);
        // Each product is a signed 32×32→64 multiply split into HI and LO like mult; only LO is
        // used, so large components wrap.
        long t64 = (long)(int)c.T0 * (long)(int)c.V0;
        c.LO = (uint)t64;
        c.HI = (uint)(t64 >> 32);
        c.T0 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 26);
        long a64 = (long)(int)c.A0 * (long)(int)c.V0;
        c.LO = (uint)a64;
        c.HI = (uint)(a64 >> 32);
        c.A0 = c.LO;
        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 32);
        long v64 = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)v64;
        c.HI = (uint)(v64 >> 32);
        // S1 starts at 0 and is the result unless a branch below sets it. func_80048758 gets A0 =
        // 0, A1 = (+144 record)+76, A2 = object+16 and A3 = object+36, the same position base as
        // the vector.
        c.S1 = 0;
        c.A1 = c.A1 + 76;
        c.A2 = c.A3 + 16;
        c.A3 = c.A3 + 36;
        c.V0 = c.T0 + c.A0;
        c.A0 = c.S1;
        c.V1 = c.LO;
        c.S2 = c.V0 + c.V1;
        c.RA = 0x80016310;
        MediEvil_game.func_80048758(c, m);
        // The call result moves to A1 because V0 is reused for the mode comparison.
        c.A1 = c.V0;
        c.V0 = 1;
        if (c.S0 == c.V0)
        {
            // Mode 1 computes dx² + dy² + dz², with each square truncated to 32 bits.
            c.V0 = mem.ReadU32(c.SP + 16);
            long x64 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)x64;
            c.HI = (uint)(x64 >> 32);
            c.A0 = c.LO;
            c.V0 = mem.ReadU32(c.SP + 20);
            long y64 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)y64;
            c.HI = (uint)(y64 >> 32);
            c.V1 = c.LO;
            c.V0 = mem.ReadU32(c.SP + 24);
            long z64 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)z64;
            c.HI = (uint)(z64 >> 32);
            c.V0 = c.A0 + c.V1;
            c.T0 = c.LO;
            // A non-negative dot product leaves the result 0 in mode 1.
            if ((int)c.S2 >= 0)
            {
                c.V1 = c.V0 + c.T0;
            }
            else
            {
                c.V1 = c.V0 + c.T0;
                // 0xF0000 | 0x423F is 999999. A squared length above it (unsigned compare) gives
                // 0; otherwise the result is 1 only when func_80048758 returned 0. For example,
                // vector (1000, 0, 0) has squared length 1000000 and yields 0 whatever the call
                // returned.
                c.V0 = 0xF0000;
                c.V0 = c.V0 | 0x423F;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = c.S1;
                }
                else
                {
                    c.V0 = c.S1;
                    c.S1 = (uint)(c.A1 < 1 ? 1 : 0);
                }
            }
        }
        else
        {
            // In other modes the result is 1 when the dot product is non-negative or the call
            // returned nonzero. It is 0 only for a negative dot product together with a zero call
            // result.
            if ((int)c.S2 < 0)
                c.V0 = c.S1;
            if ((int)c.S2 >= 0 || c.A1 != 0)
                c.S1 = 1;
        }
        c.V0 = c.S1;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP = (uint)(c.SP + 48);
    }

    /// <summary>
    /// Branches on the first halfword of the record whose pointer is stored at 0x800F0000 − 9432.
    /// When it is not 1, func_80047210 is called directly with A0 = 1 and A1 = that record pointer.
    /// When it is 1, either func_8004B54C runs, or func_80048548 runs followed by func_80047210.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800163A8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        c.V1 = 0x1F800000;
        c.V0 = 0x800F0000;
        c.A1 = mem.ReadU32(c.V0 - 9432);
        c.V0 = mem.ReadU32(c.V1 + 164);
        c.A0 = 1;
        mem.WriteU32(c.SP + 20, c.RA);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V1 = mem.ReadU16(c.A1);
        c.A2 = mem.ReadU32(c.V0 + 144);
        if (c.V1 == c.A0)
        {
            // Follows record+4 then +12 and compares the halfword at +4 with 13. It then compares
            // the global word at 0x800F0000 − 4564 with 20; only when both match is the
            // func_8004B54C path taken.
            c.V0 = mem.ReadU32(c.A1 + 4);
            c.V0 = mem.ReadU32(c.V0 + 12);
            c.V1 = mem.ReadU16(c.V0 + 4);
            c.V0 = 0xD;
            bool matched = false;
            if (c.V1 != c.V0)
            {
                c.V0 = 0x800F0000;
            }
            else
            {
                c.V0 = 0x800F0000;
                c.V1 = mem.ReadU32(c.V0 - 4564);
                c.V0 = 0x14;
                if (c.V1 != c.V0)
                {
                    c.A1 = 0x800F0000;
                }
                else
                {
                    c.A1 = 0x800F0000;
                    c.A1 = c.A1 - 10564;
                    c.V0 = 0xA0;
                    // Writes 0xA0 to halfword +8 of the record at +120 of the +144 record. It then
                    // calls func_8004B54C with A0 = 1 (still set above), A1 = 0x800F0000 − 10564
                    // and A2 = 3.
                    c.V1 = mem.ReadU32(c.A2 + 120);
                    c.A2 = 3;
                    mem.WriteU16(c.V1 + 8, (ushort)c.V0);
                    c.RA = 0x80016420;
                    MediEvil_game.func_8004B54C(c, m);
                    matched = true;
                }
            }
            if (!matched)
            {
                // Otherwise calls func_80048548 with (0x23, 1).
                c.A0 = 0x23;
                c.A1 = 1;
                c.RA = 0x80016434;
                MediEvil_game.func_80048548(c, m);
                c.S0 = 0x1F800000;
                c.A0 = mem.ReadU32(c.S0 + 164);
                // Bit 0x2 of word +80 is clear only while func_80047210 runs and is set
                // afterwards, so it ends set even if it was clear on entry. The object pointer is
                // read again from scratchpad+164 after the call.
                c.V0 = mem.ReadU32(c.A0 + 80);
                c.V1 = ~0x2u;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 80, c.V0);
                c.RA = 0x80016454;
                MediEvil_game.func_80047210(c, m);
                c.V1 = mem.ReadU32(c.S0 + 164);
                c.V0 = mem.ReadU32(c.V1 + 80);
                c.V0 = c.V0 | 0x2;
                mem.WriteU32(c.V1 + 80, c.V0);
            }
        }
        else
        {
            // A0 is still 1 from the setup, and A1 is still the record pointer.
            c.RA = 0x80016478;
            MediEvil_game.func_80047210(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Returns in V0 whether the table entry selected by word +12 of the global record qualifies.
    /// Index 18, or a clear bit 0x10 in the entry's first word, gives 0. Indices 3, 7 and 11 give
    /// func_8005E1DC's result (nonzero becomes 1), called with the entry's signed halfword at +44.
    /// Any other index gives 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016488(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = mem.ReadU32(c.V0 - 9412);
        c.SP = (uint)(c.SP - 24);
        mem.WriteU32(c.SP + 16, c.RA);
        c.A0 = mem.ReadU32(c.V0 + 12);
        c.V0 = 0x12;
        if (c.A0 == c.V0)
        {
            c.V0 = 0x800E0000;
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0x800E0000;
            c.V0 = c.V0 - 3324;
            // Entry address = table base + index × 48, built as ((i << 1) + i) << 4; index 7 gives
            // offset 336.
            c.V1 = c.A0 << 1;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1);
            c.V0 = c.V0 & 0x10;
            if (c.V0 == 0)
            {
                c.V0 = 0;
            }
            else if (c.A0 != 3 && c.A0 != 7 && c.A0 != 0xB)
            {
                c.V0 = 1;
            }
            else
            {
                c.V1 = 0x800E0000;
                c.V1 = c.V1 - 3324;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + c.V1;
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 44);
                c.RA = 0x8001650C;
                MediEvil_game.func_8005E1DC(c, m);
                c.V0 = c.V0 != 0 ? 1u : 0u;
            }
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Initialises the scratchpad object and its +140 record from the record at object+8 (kept in
    /// S1), and writes into the record at object+144 (kept in S2). The steps run in this sequence:
    /// func_80047FC8, func_80046D74, func_800A43B8 (its result reduced modulo 150), and
    /// func_80068788. Only after that are the +140 record's words +40..+68 filled.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016528(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 32);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 28, c.RA);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        c.S1 = mem.ReadU32(c.V0 + 8);
        c.S2 = mem.ReadU32(c.V0 + 144);
        c.RA = 0x80016554;
        MediEvil_game.func_80047FC8(c, m);
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V0 + 12);
        // Copies the byte at +6 of the record at object+12 into the first byte of the +144 record.
        c.V0 = mem.ReadU8(c.V0 + 6);
        mem.WriteU8(c.S2, (byte)c.V0);
        c.V0 = mem.ReadU32(c.S0 + 164);
        c.V0 = mem.ReadU32(c.V0 + 12);
        c.V0 = mem.ReadU32(c.V0 + 40);
        // Bit 0x4000 of word +40 of that record selects 1 rather than 13 as the first argument to
        // func_80046D74; the second argument is 1.
        c.V0 = c.V0 & 0x4000;
        if (c.V0 != 0)
            c.A0 = 1;
        else
            c.A0 = 0xD;
        c.A1 = 1;
        c.RA = 0x800165A0;
        MediEvil_game.func_80046D74(c, m);
        c.S0 = 0x1F800000;
        c.RA = 0x800165A8;
        MediEvil_game.func_800A43B8(c, m);
        // This computes a remainder by 150. The signed high word of V0 × 0x1B4E81B5, shifted right
        // by 4 and minus the sign bit, is V0 / 150 rounded toward zero. The quotient q is scaled
        // as ((q·5)·16 − q·5)·2 = 150q and subtracted. For example, 400 gives q = 2 and 400 − 300
        // = 100, stored as halfword +98.
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1 | 0x81B5;
        long t64 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t64;
        c.HI = (uint)(t64 >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A3 = c.HI;
        c.A0 = (uint)((int)c.A3 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.V1 = mem.ReadU32(c.S0 + 164);
        c.A0 = c.A0 << 1;
        c.A1 = mem.ReadU32(c.V1 + 140);
        c.V0 = c.V0 - c.A0;
        mem.WriteU16(c.V1 + 98, (ushort)c.V0);
        // Zeroes words +24, +4 and +0 of the +140 record. func_80068788 then gets the byte at
        // S1+91 and the record's +28 address.
        mem.WriteU32(c.A1 + 24, 0);
        c.V0 = mem.ReadU32(c.V1 + 140);
        mem.WriteU32(c.V0 + 4, 0);
        mem.WriteU32(c.V0, 0);
        c.A1 = mem.ReadU32(c.V1 + 140);
        c.A0 = mem.ReadU8(c.S1 + 91);
        c.A1 = c.A1 + 28;
        c.RA = 0x8001660C;
        MediEvil_game.func_80068788(c, m);
        // The object pointer is re-read into A2 because argument registers are not preserved
        // across the call.
        c.A2 = mem.ReadU32(c.S0 + 164);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = 0x20;
        mem.WriteU32(c.V1 + 40, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        c.A1 = 0x800E0000;
        mem.WriteU32(c.V0 + 44, 0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU32(c.S1 + 100);
        c.A1 = c.A1 + 4576;
        mem.WriteU32(c.V1 + 48, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = 0xF424;
        mem.WriteU32(c.V1 + 52, c.V0);
        // The halfwords at S1+94 and S1+96 become offsets into the halfword table at 0x800E0000 +
        // 4576 via (x << 1) & 0x3FFC, which steps by 4 bytes; for example, x = 0x0805 gives
        // 0x1008. The +96 lookup forms the high half of word +56 and the +94 lookup the low half.
        c.V1 = mem.ReadU16(c.S1 + 94);
        c.V0 = mem.ReadU16(c.S1 + 96);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 0x3FFC;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 0x3FFC;
        c.V0 = c.V0 + c.A1;
        c.V1 = c.V1 + c.A1;
        c.A0 = mem.ReadU16(c.V0);
        c.V0 = mem.ReadU16(c.V1);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.A0 = c.A0 << 16;
        c.V0 = c.V0 | c.A0;
        c.A0 = 0x9300000;
        mem.WriteU32(c.V1 + 56, c.V0);
        // Word +60 ORs halfword S1+98 into 0x9300000, word +64 takes the byte at S1+90, and word
        // +68 is cleared.
        c.V0 = mem.ReadU16(c.S1 + 98);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = c.V0 | c.A0;
        mem.WriteU32(c.V1 + 60, c.V0);
        c.V1 = mem.ReadU32(c.A2 + 140);
        c.V0 = mem.ReadU8(c.S1 + 90);
        mem.WriteU32(c.V1 + 64, c.V0);
        c.V0 = mem.ReadU32(c.A2 + 140);
        mem.WriteU32(c.V0 + 68, 0);
        // The +144 record's word +4 becomes 0x80020000 − 25096 + 12n, where n is word +48 of the
        // record at object+12. 12n is built as ((n << 1) + n) << 2, so n = 2 gives offset 24.
        c.V0 = mem.ReadU32(c.A2 + 12);
        c.V1 = mem.ReadU32(c.V0 + 48);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = 0x80020000;
        c.V1 = c.V1 - 25096;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S2 + 4, c.V0);
        c.RA = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 32);
    }

    /// <summary>
    /// Clears word +24 of the +140 record and stores func_800A43B8's result modulo 150 in halfword
    /// +98. It then adjusts bits 0xC0 of word +80 from the signed byte at +92: they are cleared for
    /// 1 or 11, set for 13, and untouched for any other value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800166F4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 20, c.RA);
        c.V0 = mem.ReadU32(c.V0 + 140);
        mem.WriteU32(c.V0 + 24, 0);
        c.RA = 0x80016714;
        MediEvil_game.func_800A43B8(c, m);
        // Uses the same remainder-by-150 step as func_80016528. The object pointer is read into A1
        // only after func_800A43B8 returns.
        c.V1 = 0x1B4E0000;
        c.V1 = c.V1 | 0x81B5;
        long t64 = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)t64;
        c.HI = (uint)(t64 >> 32);
        c.V1 = (uint)((int)c.V0 >> 31);
        c.A1 = mem.ReadU32(c.S0 + 164);
        c.A2 = c.HI;
        c.A0 = (uint)((int)c.A2 >> 4);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 1;
        // The byte is sign-extended, so 0x80–0xFF compare as negative and fall into the below-12
        // branch, which matches only 1.
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A1 + 92);
        c.V0 = c.V0 - c.A0;
        mem.WriteU16(c.A1 + 98, (ushort)c.V0);
        c.V0 = 0xB;
        bool clearFlags = c.V1 == c.V0;
        if (!clearFlags)
        {
            c.V0 = (uint)((int)c.V1 < 12 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = 1;
                clearFlags = c.V1 == c.V0;
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0xD;
                if (c.V1 == c.V0)
                {
                    c.V0 = mem.ReadU32(c.A1 + 80);
                    c.V0 = c.V0 | 0xC0;
                    mem.WriteU32(c.A1 + 80, c.V0);
                }
            }
        }
        if (clearFlags)
        {
            c.V0 = 0x1F800000;
            c.A0 = mem.ReadU32(c.V0 + 164);
            c.V0 = mem.ReadU32(c.A0 + 80);
            c.V1 = ~0xC0u;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A0 + 80, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Returns 0 in V0. If bit 0x4000 of the object's word +72 is set, func_80048DB8 is called (A0
    /// = 0, A1 = +140 record + 40, A2 = object+16, A3 = object+36); a zero result is stored in
    /// record word +0 and ends the method. If the bit is clear, or the first result was nonzero,
    /// the same call is made again and its result stored in word +0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800167C4_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = (uint)(c.SP - 24);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = 0x1F800000;
        c.A3 = mem.ReadU32(c.S0 + 164);
        mem.WriteU32(c.SP + 20, c.RA);
        c.V0 = mem.ReadU32(c.A3 + 72);
        c.V0 = c.V0 & 0x4000;
        bool done = false;
        if (c.V0 == 0)
        {
            c.A0 = 0;
        }
        else
        {
            c.A0 = 0;
            c.A2 = c.A3 + 16;
            c.A1 = mem.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 0x80016800;
            MediEvil_game.func_80048DB8(c, m);
            c.V1 = mem.ReadU32(c.S0 + 164);
            c.V1 = mem.ReadU32(c.V1 + 140);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.V1, c.V0);
                done = true;
            }
            else
            {
                mem.WriteU32(c.V1, c.V0);
                c.S0 = 0x1F800000;
            }
        }
        if (!done)
        {
            // Arguments are rebuilt from the scratchpad object because the first call need not
            // preserve A registers.
            c.A3 = mem.ReadU32(c.S0 + 164);
            c.A0 = 0;
            c.A2 = c.A3 + 16;
            c.A1 = mem.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + 40;
            c.RA = 0x80016834;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = mem.ReadU32(c.S0 + 164);
            c.V1 = mem.ReadU32(c.A0 + 140);
            if (c.V0 == 0)
            {
                mem.WriteU32(c.V1, c.V0);
            }
            else
            {
                // A nonzero result is used as a pointer: its words +36, +40 and +44 are copied
                // into record words +8, +12 and +16. func_80046D74 is then called with (13, 1).
                mem.WriteU32(c.V1, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 140);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = mem.ReadU32(c.V0 + 36);
                mem.WriteU32(c.V1 + 8, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 140);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = mem.ReadU32(c.V0 + 40);
                mem.WriteU32(c.V1 + 12, c.V0);
                c.V1 = mem.ReadU32(c.A0 + 140);
                c.V0 = mem.ReadU32(c.V1);
                c.A1 = 1;
                c.V0 = mem.ReadU32(c.V0 + 44);
                c.A0 = 0xD;
                mem.WriteU32(c.V1 + 16, c.V0);
                c.RA = 0x800168A0;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.V0 = 0;
        c.RA = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = (uint)(c.SP + 24);
    }

    /// <summary>
    /// Sets bits 0x1001 in the first word of the record at +128 of the scratchpad object. If the
    /// signed byte at +92 of the record at +116 equals 16, it resets that byte to 0 and calls
    /// func_80046D74 with (4, 1). V0 is 0 on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800168B4_cc(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.A0 = mem.ReadU32(c.V0 + 164);
        c.SP = (uint)(c.SP - 24);
        mem.WriteU32(c.SP + 16, c.RA);
        c.V1 = mem.ReadU32(c.A0 + 128);
        c.V0 = mem.ReadU32(c.V1);
        c.V0 = c.V0 | 0x1001;
        mem.WriteU32(c.V1, c.V0);
        c.A0 = mem.ReadU32(c.A0 + 116);
        c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
        c.V0 = 0x10;
        if (c.V1 == c.V0)
        {
            mem.WriteU8(c.A0 + 92, 0);
            c.A0 = 4;
            c.A1 = 1;
            c.RA = 0x80016904;
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = (uint)(c.SP + 24);
    }
}
