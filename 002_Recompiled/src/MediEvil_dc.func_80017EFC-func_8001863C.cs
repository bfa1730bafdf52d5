/*
 * Routines that act on one object, reached through the pointer in the word at 528482304+164, and
 * on the data block that object points to at +144. func_80017EFC reads a mode word and, for mode
 * 1, advances two counters in that block; for any other mode it winds them down. It then derives
 * byte values from a 64-entry word table indexed by a third counter and passes the results on to
 * further game routines. The smaller methods test block fields and then either set a flag bit,
 * hand block word 0 to another routine, clear it, or call on with fixed arguments. func_80018530
 * stores a new value in block word 0 and initialises that structure at once through func_8001863C,
 * which fills an array of 88-byte entries.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_dc
{
    /// <summary>
    /// Takes no arguments and returns 0 in V0. S1 holds the fixed base for the whole method and S0
    /// holds the block at +144. Word 1 of the block is added to word 2 on every call, and word 2
    /// indexes the table.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017EFC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 36u, c.S1);
        c.S1 = 528482304u;
        c.V0 = 2148466688u;
        // This loads a pointer, and the word it points to is read a few steps later. Only the
        // value 1 takes the first branch.
        c.V0 = a.ReadU32(c.V0 - 5768u);
        c.V1 = a.ReadU32(c.S1 + 164u);
        c.A0 = 1u;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V0 = a.ReadU32(c.V0);
        c.S0 = a.ReadU32(c.V1 + 144u);
        if (c.V0 == c.A0) {
            c.V1 = a.ReadU32(c.S0 + 4u);
            // The two extra calls below happen only when the low four bits of word 1 are zero.
            // While word 1 rises by one per call, that is one call in every 16.
            c.V0 = c.V1 & 15u;
            if (c.V0 != 0u) {
                c.V0 = 1717960704u;
            } else {
                c.V0 = 1717960704u;
                c.V0 = c.V0 | 26215u;
                // A signed multiply by 0x66666667 that keeps the high word, followed by >>2 and
                // subtracting the sign bit, is signed division by 10 rounded toward zero. Example:
                // word 1 = 50 gives 5, plus 60 gives 65, which is masked to a byte and becomes the
                // fifth argument at SP+16.
                long b = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.A0 = 147u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.V1 = (uint)((int)c.V1 >> 31);
                c.T0 = c.HI;
                c.V0 = (uint)((int)c.T0 >> 2);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 + 60u;
                c.V0 = c.V0 & 255u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147581820u;
                MediEvil_game.func_80066E28(c, m);
                c.V0 = 2290614272u;
                c.V1 = a.ReadU32(c.S0 + 4u);
                c.V0 = c.V0 | 34953u;
                // A multiply-high by 0x88888889 (negative as a signed value), adding the dividend,
                // >>3 and subtracting the sign together divide by 15. Example: word 1 = 30 gives
                // 2, plus 70 gives 72, which is passed at SP+16 with 151 in A0.
                long e = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)e;
                c.HI = (uint)(e >> 32);
                c.A0 = 151u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.T0 = c.HI;
                c.V0 = c.T0 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 3);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 + 70u;
                c.V0 = c.V0 & 255u;
                a.WriteU32(c.SP + 16u, c.V0);
                c.RA = 2147581888u;
                MediEvil_game.func_80066E28(c, m);
            }
            // The result is masked to 12 bits and then scaled with shifts and adds (×5, ×15, ×8,
            // making ×600, then >>10), so 0..4095 maps to 0..2399. Example: 2048 gives 1200. The
            // calls that follow run only when this value is below word 1, so a larger word 1 lets
            // more of the range through.
            c.RA = 2147581896u;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 4095u;
            c.V1 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 3;
            c.V1 = a.ReadU32(c.S0 + 4u);
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                // func_8004B54C gets 1, the address 2148466688-10560 and 3. func_80043C44 then
                // gets the object, two fixed addresses, 50, and a zero fifth argument on the
                // stack.
                c.A1 = 2148466688u;
                c.A1 = c.A1 - 10560u;
                c.A2 = 3u;
                c.RA = 2147581956u;
                MediEvil_game.func_8004B54C(c, m);
                c.A1 = 2147811328u;
                c.A1 = c.A1 - 13872u;
                c.A2 = 2147745792u;
                c.A2 = c.A2 + 15888u;
                c.A0 = a.ReadU32(c.S1 + 164u);
                c.A3 = 50u;
                a.WriteU32(c.SP + 16u, 0u);
                c.RA = 2147581988u;
                MediEvil_game.func_80043C44(c, m);
            }
            // The table base is shared by both branches and the common tail. Entries are words,
            // and (word 2 >> 4) & 252 gives a 4-aligned byte offset, so only 64 entries can be
            // reached.
            c.A0 = 2148401152u;
            c.A0 = c.A0 - 11048u;
            // In mode 1, word 0 grows by 4 and word 1 by 1 on each call, and this method sets no
            // cap on either.
            c.V0 = a.ReadU32(c.S0);
            c.V1 = a.ReadU32(c.S0 + 4u);
            c.V0 = c.V0 + 4u;
            a.WriteU32(c.S0, c.V0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = c.V1 + 1u;
            a.WriteU32(c.S0 + 4u, c.V1);
            c.V1 = a.ReadU32(c.S1 + 164u);
            // The table entry, shifted right by 8, is truncated into byte +16 of the structure at
            // (object+112)+4. The same steps repeat for bytes +17 and +18, each time reloading
            // word 2 and the pointers.
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 & 252u;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.V1 + 112u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = (uint)((int)c.V0 >> 8);
            a.WriteU8(c.V1 + 16u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 & 252u;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.V1 + 112u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = (uint)((int)c.V0 >> 8);
            a.WriteU8(c.V1 + 17u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 & 252u;
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU32(c.V1 + 112u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = (uint)((int)c.V0 >> 8);
            a.WriteU8(c.V1 + 18u, (byte)c.V0);
            // The signed compare means that each call finding word 1 at 211 or more also calls
            // func_80046D74 with 2 and 1.
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.V0 = (uint)((int)c.V0 < 211 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S1 = 528482304u;
            } else {
                c.S1 = 528482304u;
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 2147582172u;
                MediEvil_game.func_80046D74(c, m);
                c.S1 = 528482304u;
            }
        } else {
            // For other modes, word 0 drops by 4 only while it is 8193 or more, so a larger start
            // settles between 8189 and 8192. Example: 8196 becomes 8192 and then stays.
            c.V1 = a.ReadU32(c.S0);
            c.V0 = (uint)((int)c.V1 < 8193 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.V1 - 4u;
            } else {
                c.V0 = c.V1 - 4u;
                a.WriteU32(c.S0, c.V0);
            }
            // Word 1 drops by 1 only while it is positive, so it stops at 0. A negative value is
            // left as it is.
            c.V0 = a.ReadU32(c.S0 + 4u);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V0 - 1u;
            } else {
                c.V0 = c.V0 - 1u;
                a.WriteU32(c.S0 + 4u, c.V0);
            }
            c.A0 = 2148401152u;
            c.A0 = c.A0 - 11048u;
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.S1 + 164u);
            // In this branch the entry is shifted by 10 and offset by -128 before it is truncated
            // to a byte. Example: an entry of 262144 gives 256-128 = 128. The steps repeat for +17
            // and +18.
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 & 252u;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1 + 112u);
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 - 128u;
            a.WriteU8(c.V1 + 16u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 & 252u;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1 + 112u);
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 - 128u;
            a.WriteU8(c.V1 + 17u, (byte)c.V0);
            c.V0 = a.ReadU32(c.S0 + 8u);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = (uint)((int)c.V0 >> 4);
            c.V0 = c.V0 & 252u;
            c.V0 = c.V0 + c.A0;
            c.V0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU32(c.V1 + 112u);
            c.V0 = (uint)((int)c.V0 >> 10);
            c.V1 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 - 128u;
            a.WriteU8(c.V1 + 18u, (byte)c.V0);
            c.S1 = 528482304u;
        }
        // Common tail: word 2 advances by word 1 and is written back. The entry at (word 2 >> 3) &
        // 252, shifted right by 6, is added to word 0, and the sum is kept in S0.
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.V1 = a.ReadU32(c.S0 + 4u);
        c.A1 = a.ReadU32(c.S1 + 164u);
        c.V0 = c.V0 + c.V1;
        c.V1 = 2148401152u;
        c.V1 = c.V1 - 11048u;
        a.WriteU32(c.S0 + 8u, c.V0);
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 & 252u;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU32(c.A1 + 12u);
        c.A2 = a.ReadU32(c.V0);
        // The three halfwords at SP+24, +26 and +28 are bytes +16, +17 and +18 of the structure at
        // object+12, each multiplied by 16. func_800A7A3C gets their address in A0 and object+16
        // in A1.
        c.V0 = a.ReadU8(c.V1 + 16u);
        c.S0 = a.ReadU32(c.S0);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.SP + 24u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12u);
        c.A0 = c.SP + 24u;
        c.V0 = a.ReadU8(c.V0 + 17u);
        c.A2 = (uint)((int)c.A2 >> 6);
        c.V0 = c.V0 << 4;
        a.WriteU16(c.SP + 26u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A1 + 12u);
        c.S0 = c.S0 + c.A2;
        c.V0 = a.ReadU8(c.V0 + 18u);
        c.A1 = c.A1 + 16u;
        c.V0 = c.V0 << 4;
        a.WriteU16(c.SP + 28u, (ushort)c.V0);
        c.RA = 2147582484u;
        MediEvil_game.func_800A7A3C(c, m);
        // The low 16 bits of the S0 sum are written to three halfwords 8 bytes apart, starting at
        // 2148466688+14788. That start address is A0 for func_800A4F4C, with object+16 in A1.
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.S1 + 164u);
        c.A0 = c.V0 + 14788u;
        a.WriteU16(c.V0 + 14788u, (ushort)c.S0);
        a.WriteU16(c.A0 + 8u, (ushort)c.S0);
        a.WriteU16(c.A0 + 16u, (ushort)c.S0);
        c.A1 = c.A1 + 16u;
        c.RA = 2147582516u;
        MediEvil_game.func_800A4F4C(c, m);
        // The saved RA, S1 and S0 are restored before the 48-byte frame is released.
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Passes block word +12 to func_80058D3C. A zero result triggers func_8004847C with the object
    /// and 3. Returns 0 in V0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001824C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 20u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0 + 12u);
        c.RA = 2147582580u;
        MediEvil_game.func_80058D3C(c, m);
        if (c.V0 == 0u) {
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.A1 = 3u;
            c.RA = 2147582600u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// A0 acts as a selector here. Only when A0 is 1 and block word +12 is nonzero does the method
    /// set bit 64 in the halfword at +10 of the structure that object+112 points to first. It makes
    /// no calls, so it builds no stack frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001829C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 1u;
        c.V1 = a.ReadU32(c.A1 + 144u);
        if (c.A0 == c.V0) {
            c.V0 = a.ReadU32(c.V1 + 12u);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.A1 + 112u);
                c.V1 = a.ReadU32(c.V0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 | 64u;
                a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            }
        }
    }

    /// <summary>
    /// Calls func_80047FC8 with A0 as received, then changes several fields reached through
    /// object+112. After that it calls func_80046D74 with 1 and 1 and clears block word 0, the
    /// block pointer having been kept in S1 across both calls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800182EC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = a.ReadU32(c.V0 + 144u);
        c.RA = 2147582736u;
        MediEvil_game.func_80047FC8(c, m);
        // The object pointer is reloaded from the base because A0 may be changed by the call.
        c.A0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V1 = a.ReadU32(c.V0 + 4u);
        // Sets bit 8 at +14 of the second pointer's target. The mask 65533 then clears bit 2 at
        // +10 of the first pointer's target.
        c.V0 = a.ReadU16(c.V1 + 14u);
        c.V0 = c.V0 | 8u;
        a.WriteU16(c.V1 + 14u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V1 = a.ReadU32(c.V0);
        c.V0 = a.ReadU16(c.V1 + 10u);
        c.V0 = c.V0 & 65533u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V0 = a.ReadU32(c.V0);
        // Sets bit 16 in the word addressed by field +44 of the first structure.
        c.V1 = a.ReadU32(c.V0 + 44u);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 16u;
        a.WriteU32(c.V1, c.V0);
        c.V0 = a.ReadU32(c.A0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        // The value 128 goes to bytes +20, +21 and +22 of the second structure, with its pointer
        // reloaded before each write.
        c.V1 = 128u;
        a.WriteU8(c.V0 + 20u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.V0 = a.ReadU32(c.V0 + 4u);
        a.WriteU8(c.V0 + 21u, (byte)c.V1);
        c.V0 = a.ReadU32(c.S0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 112u);
        c.A0 = 1u;
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.A1 = c.A0;
        a.WriteU8(c.V0 + 22u, (byte)c.V1);
        c.RA = 2147582928u;
        MediEvil_game.func_80046D74(c, m);
        a.WriteU32(c.S1, 0u);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Hands block word 0 to func_80058E2C only when it is nonzero. Unlike func_800184E8, it leaves
    /// the word itself unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800183E8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0);
        if (c.A0 != 0u) {
            c.RA = 2147583000u;
            MediEvil_game.func_80058E2C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Works the same way as func_8001829C, except that it tests block word 0 instead of word +12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018428(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A1 = a.ReadU32(c.V0 + 164u);
        c.V0 = 1u;
        c.V1 = a.ReadU32(c.A1 + 144u);
        if (c.A0 == c.V0) {
            c.V0 = a.ReadU32(c.V1);
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.A1 + 112u);
                c.V1 = a.ReadU32(c.V0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.V0 = c.V0 | 64u;
                a.WriteU16(c.V1 + 10u, (ushort)c.V0);
            }
        }
    }

    /// <summary>
    /// Reads the pointer at 2148466688-9432 and the halfword it points to. If that halfword is not
    /// 1, func_80047210 runs with the pointer in A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018478(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u;
        c.A0 = a.ReadU32(c.V0 - 9432u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = a.ReadU16(c.A0);
        c.V0 = 1u;
        if (c.V1 != c.V0) {
            c.V0 = 2148466688u;
            c.RA = 2147583192u;
            MediEvil_game.func_80047210(c, m);
        } else {
            // Otherwise, func_80046D74 is called with 2 and 1 when either the pointer at +4 or the
            // word at +60 of its target equals word +1328 of the structure pointed to from
            // 2148466688-9412.
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.A0 + 4u);
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.V1 = a.ReadU32(c.A0 + 60u);
            c.V0 = a.ReadU32(c.V0 + 1328u);
            if (c.V1 == c.V0 || c.A0 == c.V0) {
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 2147583176u;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// If block word 0 is nonzero, it goes to func_80058688 and is then set to 0, so a repeat call
    /// does nothing. S0 keeps the block pointer across the call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800184E8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.S0);
        if (c.A0 != 0u) {
            c.RA = 2147583260u;
            MediEvil_game.func_80058688(c, m);
            a.WriteU32(c.S0, 0u);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Acts only when the signed byte at object+92 equals 2. It gets a value from func_80058614,
    /// which is given the pointer at (object+112)+4, then stores that value in block word 0 and
    /// passes it to func_8001863C with 60 as the second argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018530(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.A0 = a.ReadU32(c.S1 + 164u);
        c.V1 = 2u;
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
        c.S0 = a.ReadU32(c.A0 + 144u);
        if (c.V0 == c.V1) {
            c.V0 = a.ReadU32(c.A0 + 112u);
            c.A0 = a.ReadU32(c.V0 + 4u);
            c.RA = 2147583344u;
            MediEvil_game.func_80058614(c, m);
            c.A0 = c.V0;
            c.A1 = 60u;
            a.WriteU32(c.S0, c.A0);
            c.RA = 2147583360u;
            func_8001863C(c, m);
            // S1 still holds the base at this point, because func_8001863C restores the S
            // registers it uses. Bit 16 is set at object+80 and bit 32768 at object+76.
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 | 16u;
            a.WriteU32(c.V1 + 80u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 76u);
            c.A0 = a.ReadU32(c.V1 + 12u);
            c.V0 = c.V0 | 32768u;
            a.WriteU32(c.V1 + 76u, c.V0);
            c.A0 = a.ReadU32(c.A0 + 48u);
            c.RA = 2147583412u;
            MediEvil_game.func_8005BB9C(c, m);
            c.A0 = 132u;
            c.V1 = a.ReadU16(c.V0 + 32u);
            c.A1 = 1u;
            // The mask 63231 clears bits 256 and 2048 in the halfword at +32 of the structure
            // returned by func_8005BB9C. func_80048548 is then called with 132 and afterwards with
            // 131, each time with 1.
            c.V1 = c.V1 & 63231u;
            a.WriteU16(c.V0 + 32u, (ushort)c.V1);
            c.RA = 2147583436u;
            MediEvil_game.func_80048548(c, m);
            c.A0 = 131u;
            c.A1 = 1u;
            c.RA = 2147583448u;
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Works the same way as func_8001824C, but the value tested by func_80058D3C is block word 0,
    /// the value stored there by func_80018530.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800185EC_dc(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 528482304u;
        c.V0 = a.ReadU32(c.S0 + 164u);
        a.WriteU32(c.SP + 20u, c.RA);
        c.V0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.V0);
        c.RA = 2147583508u;
        MediEvil_game.func_80058D3C(c, m);
        if (c.V0 == 0u) {
            c.A0 = a.ReadU32(c.S0 + 164u);
            c.A1 = 3u;
            c.RA = 2147583528u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Initialises the structure in A0, storing A1 at +16. It sets bit 64 at +10 of the structure
    /// at +8 and zeroes +20, +24 (16-bit), +28 and +32 (16-bit). It then loads five words from the
    /// structure at (+8)+12 into GTE control registers 0 to 4 and fills the number of entries in
    /// word +12, at an 88-byte stride from the pointer at +40. Word +36 is set to 1 last, even when
    /// there are no entries.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001863C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 48u, c.S4);
        c.S4 = c.A0;
        a.WriteU32(c.SP + 52u, c.RA);
        a.WriteU32(c.SP + 44u, c.S3);
        a.WriteU32(c.SP + 40u, c.S2);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        c.V1 = a.ReadU32(c.S4 + 8u);
        c.V0 = a.ReadU16(c.V1 + 10u);
        c.V0 = c.V0 | 64u;
        a.WriteU16(c.V1 + 10u, (ushort)c.V0);
        c.S1 = a.ReadU32(c.S4 + 12u);
        c.S3 = a.ReadU32(c.S4 + 40u);
        c.V0 = a.ReadU32(c.S4 + 8u);
        a.WriteU32(c.S4 + 16u, c.A1);
        a.WriteU32(c.S4 + 20u, 0u);
        a.WriteU16(c.S4 + 24u, (ushort)0);
        a.WriteU32(c.S4 + 28u, 0u);
        a.WriteU16(c.S4 + 32u, (ushort)0);
        c.S2 = a.ReadU32(c.V0 + 12u);
        c.T4 = a.ReadU32(c.S2);
        c.T5 = a.ReadU32(c.S2 + 4u);
        // The GTE control registers are set once here, before the loop, and nothing inside the
        // loop writes them again.
        Gte.WriteControl(0, c.T4, 2147583652u);
        Gte.WriteControl(1, c.T5, 2147583656u);
        c.T4 = a.ReadU32(c.S2 + 8u);
        c.T5 = a.ReadU32(c.S2 + 12u);
        c.T6 = a.ReadU32(c.S2 + 16u);
        Gte.WriteControl(2, c.T4, 2147583672u);
        Gte.WriteControl(3, c.T5, 2147583676u);
        Gte.WriteControl(4, c.T6, 2147583680u);
        // The loop body runs exactly n times, where n is the unsigned value of word +12. Example:
        // for n = 3 the break test sees S1 = 2, 1 and then 0, and exits after the third pass. For
        // n = 0 the loop is skipped.
        c.V0 = c.S1;
        if (c.V0 == 0u) {
            c.S1 = c.S1 - 1u;
        } else {
            c.S1 = c.S1 - 1u;
            // S0 points 80 bytes into the current entry, so S0-24 through S0 address entry offsets
            // +56 to +80.
            c.S0 = c.S3 + 80u;
            while (true) {
                Interrupts.Poll(c, m);
                c.A0 = c.S3 + 32u;
                c.A1 = c.SP + 16u;
                c.RA = 2147583712u;
                // func_800A4E0C gets entry+32 and fills the words at SP+16, +20 and +24. Each word
                // is added to word +20, +24 or +28 of the S2 structure and shifted left by 16
                // before it is stored at entry +56, +60 or +64.
                MediEvil_game.func_800A4E0C(c, m);
                c.V0 = a.ReadU32(c.S2 + 20u);
                c.V1 = a.ReadU32(c.SP + 16u);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 - 24u, c.V0);
                c.V0 = a.ReadU32(c.S2 + 24u);
                c.V1 = a.ReadU32(c.SP + 20u);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 - 20u, c.V0);
                c.V0 = a.ReadU32(c.S2 + 28u);
                c.V1 = a.ReadU32(c.SP + 24u);
                // S3 moves to the next entry here, ahead of the calls below. S0 advances
                // separately at the end of the pass.
                c.S3 = c.S3 + 88u;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S0 - 16u, c.V0);
                c.RA = 2147583788u;
                // Each of the three results keeps its low byte, is shifted down by 128 and is then
                // multiplied by 4096. So 0 gives -524288 and 255 gives 520192, stored at entry
                // +72, +76 and +80.
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 255u;
                c.V0 = c.V0 - 128u;
                c.V0 = c.V0 << 12;
                a.WriteU32(c.S0 - 8u, c.V0);
                c.RA = 2147583808u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 255u;
                c.V0 = c.V0 - 128u;
                c.V0 = c.V0 << 12;
                a.WriteU32(c.S0 - 4u, c.V0);
                c.RA = 2147583828u;
                MediEvil_game.func_800A43B8(c, m);
                c.V0 = c.V0 & 255u;
                c.V0 = c.V0 - 128u;
                c.V0 = c.V0 << 12;
                a.WriteU32(c.S0, c.V0);
                c.S0 = c.S0 + 88u;
                c.V0 = c.S1;
                if (c.V0 == 0u) {
                    break;
                }
                c.S1 = c.S1 - 1u;
            }
            c.S1 = c.S1 - 1u;
        }
        c.V0 = 1u;
        a.WriteU32(c.S4 + 36u, c.V0);
        c.RA = a.ReadU32(c.SP + 52u);
        c.S4 = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }
}
