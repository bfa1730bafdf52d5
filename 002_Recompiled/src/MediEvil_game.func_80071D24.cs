/*
 * Moves a table cursor at S2+160, then either hands off to func_80071808 when S6 is nonzero or
 * runs a fixed-point scene pass that works entirely through CpuContext registers and PSMemory. It
 * first moves two 44-byte position records at 0x800F1088 toward their targets according to a
 * per-record mode and speed. Next it builds a 32-byte rotation-and-translation block on the stack
 * from three angles at S4, a vector from scene data reached through GP and the position at S5, and
 * loads that block into the GTE. It then offsets each vertex of the mesh at 0x800F0FDC by a
 * 64-step table value and transforms its triangle and quad lists. Faces that lie wholly off one
 * screen edge or are shaded fully dark are dropped, and the rest are written as
 * per-vertex-coloured primitives at the cursor kept in 0x1F800010 and linked into the table
 * addressed by 0x1F80009C. Helpers take arguments in A0–A2 and return in V0, so the register order
 * around each call matters.
 */
namespace Recompiled
{
    using ZalriVel.Runtime.Context;

    using System;
    using System.Numerics;
    using System.Runtime.CompilerServices;

    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Memory;

    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static void func_80071D24(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            // The explicit cast throws InvalidCastException when m is not a PSMemory. Every read
            // and write below goes through a, while m is only passed on to the helpers and to
            // Interrupts.Poll.
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
                    // Repositions the cursor over 8-byte entries. The signed halfword at offset 2
                    // of the entry it points to now gives a count n, and the cursor becomes base
                    // (word at S2+156) + 8n − 8, the last entry of an n-entry run. Example: base
                    // 0x1000 and n = 3 give 0x1010. Because the count is sign-extended, n = 0
                    // lands 8 bytes before the base.
                    c.V0 = a.ReadU32((uint)(c.S2 + (int)160));
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.V0 + (int)2));
                    c.V0 = a.ReadU32((uint)(c.S2 + (int)156));
                    c.V1 = (uint)((int)(c.V1) << 3);
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                    c.V0 = (uint)((int)((int)(c.V0) + -8));
                    a.WriteU32((uint)(c.S2 + (int)160), (uint)(c.V0));
                    // The cursor just stored is read back and moved a further S6 entries, so S6 =
                    // 2 turns 0x1010 into 0x1020. Both branches store the same sum; only what runs
                    // next depends on S6.
                    c.V0 = a.ReadU32((uint)(c.S2 + (int)160));
                    c.V1 = (uint)((int)(c.S6) << 3);
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                    // A nonzero S6 transfers control to func_80071808 with the context as it
                    // stands and returns at once. None of the work below runs on that path,
                    // including the register restore and stack release at the end of this method.
                    if (c.S6 != 0)
                    {
                        a.WriteU32((uint)(c.S2 + (int)160), (uint)(c.V0));
                        func_80071808(c, m); return;
                    }
                    a.WriteU32((uint)(c.S2 + (int)160), (uint)(c.V0));
                    // S2 is reused as the record counter (0 or 1). S3 addresses the first 44-byte
                    // record at 0x800F1088 and S0 its offset 8. The current position is read
                    // through S3+0, S0−4 and S0+0, and the target through S0+8, S0+12 and S0+16.
                    c.S2 = (uint)((int)((uint)0) + (int)((uint)0));
                    c.V0 = 0x800F0000u;
                    c.S3 = (uint)((int)((int)(c.V0) + (int)(uint)0x1088));
                    c.S0 = (uint)((int)((int)(c.S3) + (int)(uint)0x8));
                    // Clears stack words used as per-record offset vectors. Record i reads three
                    // offset words at SP+40+16i, so these stores zero SP+44 and SP+48 for record 0
                    // and SP+56, SP+60 and SP+64 for record 1. SP+56 and SP+60 are read again
                    // later as offsets subtracted from the S5 position.
                    a.WriteU32((uint)c.SP + (uint)(int)44, (uint)0);
                    a.WriteU32((uint)c.SP + (uint)(int)48, (uint)0);
                    a.WriteU32((uint)c.SP + (uint)(int)56, (uint)0);
                    a.WriteU32((uint)c.SP + (uint)(int)60, (uint)0);
                    a.WriteU32((uint)c.SP + (uint)(int)64, (uint)0);
                    // Handles exactly two records, stepping S0 and S3 by 0x2C per pass and leaving
                    // once S2 reaches 2.
                    while (true)
                    {
                        // Every loop in this method calls Interrupts.Poll with the same context
                        // and memory at the head of each pass. Whatever it changes in c or memory
                        // is visible to the rest of that pass.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // The halfword at S0+24 (record offset 32) is the mode. A zero mode skips
                        // the record entirely, so its position, speed and mode stay as they were.
                        c.V0 = a.ReadU16((uint)(c.S0 + (int)24));
                        if (c.V0 == 0)
                        {
                            c.V0 = (uint)((int)(c.S2) << 4);
                        }
                        else
                        {
                            // For an active record, each axis delta is (target + offset − current)
                            // shifted right 16, which treats positions as 16.16 fixed point and
                            // deltas as whole units. Example: target 0x00050000, offset 0 and
                            // current 0x00020000 give a delta of 3. The deltas are saved at SP+24,
                            // SP+28 and SP+32, and each is squared into LO.
                            c.V0 = (uint)((int)(c.S2) << 4);
                            c.A1 = (uint)((int)((int)(c.SP) + (int)(uint)0x28));
                            c.A1 = (uint)((int)((int)(c.A1) + (int)(c.V0)));
                            c.V0 = a.ReadU32((uint)(c.S0 + (int)8));
                            c.V1 = a.ReadU32((uint)c.A1);
                            c.A0 = a.ReadU32((uint)c.S3);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            c.V0 = (uint)((int)((int)(c.V0) - (int)(c.A0)));
                            // The int shift is arithmetic, so negative differences round toward
                            // minus infinity: −0x18000 gives −2, not −1.
                            c.V0 = (uint)((int)c.V0 >> 16);
                            {
                                // Each product is formed as a signed 64-bit value and split into
                                // LO and HI. Only LO is read anywhere in this method.
                                var _p = (ulong)((long)((int)c.V0) * (long)((int)c.V0));
                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                            }
                            a.WriteU32((uint)c.SP + (uint)(int)24, (uint)c.V0);
                            c.V0 = a.ReadU32((uint)(c.S0 + (int)12));
                            c.V1 = a.ReadU32((uint)(c.A1 + (int)4));
                            c.A0 = a.ReadU32((uint)(c.S0 + (int)-4));
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            // A3 takes the first square before the next multiply replaces LO, and
                            // A2 takes the second. The third square is read straight from LO, so
                            // moving any multiply between these reads would mix up the squares.
                            c.A3 = c.LO;
                            c.V0 = (uint)((int)((int)(c.V0) - (int)(c.A0)));
                            c.V0 = (uint)((int)c.V0 >> 16);
                            {
                                var _p = (ulong)((long)((int)c.V0) * (long)((int)c.V0));
                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                            }
                            a.WriteU32((uint)c.SP + (uint)(int)28, (uint)c.V0);
                            c.V1 = a.ReadU32((uint)(c.A1 + (int)8));
                            c.V0 = a.ReadU32((uint)(c.S0 + (int)16));
                            c.A0 = a.ReadU32((uint)c.S0);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            c.A2 = c.LO;
                            c.V0 = (uint)((int)((int)(c.V0) - (int)(c.A0)));
                            c.V0 = (uint)((int)c.V0 >> 16);
                            {
                                var _p = (ulong)((long)((int)c.V0) * (long)((int)c.V0));
                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                            }
                            a.WriteU32((uint)c.SP + (uint)(int)32, (uint)c.V0);
                            // A0 receives dx² + dy² + dz², summed in 32 bits, and func_8009B1AC is
                            // called with it. Its V0 result is copied to S1 and later compared
                            // with the mode thresholds. Example: deltas 3, 4 and 0 pass 25.
                            c.A0 = (uint)((int)((int)(c.A3) + (int)(c.A2)));
                            c.V1 = c.LO;
                            c.A0 = (uint)((int)((int)(c.A0) + (int)(c.V1)));
                            c.RA = 0x80071E18u;
                            func_8009B1AC(c, m);
                            // func_800A4B9C receives SP+24 in both A0 and A1, so the delta vector
                            // is its input and its output. The loads from SP+24..32 further down
                            // read whatever it leaves there. S1 was copied from V0 beforehand so
                            // that the earlier result survives this call.
                            c.A0 = (uint)((int)((int)(c.SP) + (int)(uint)0x18));
                            c.A1 = (uint)((int)((int)(c.A0) + (int)((uint)0)));
                            c.S1 = (uint)((int)((int)(c.V0) + (int)((uint)0)));
                            c.RA = 0x80071E28u;
                            func_800A4B9C(c, m);
                            // The mode is re-read after the calls. Modes 2, 3 and 1 each produce a
                            // new 16.16 speed in A0, and each may reset the mode to 0, which
                            // freezes the record on later passes.
                            c.V1 = a.ReadU16((uint)(c.S0 + (int)24));
                            c.V0 = 0 + (uint)2;
                            if (c.V1 == c.V0)
                            {
                                // Mode 2 divides the S1 result shifted left 16 by the unsigned
                                // halfword at S0+26, using unsigned division. Example: S1 = 5 and
                                // divisor 2 give 0x28000 (2.5). A quotient of 0xFFFF or less
                                // (signed compare) causes a snap to the target. With a zero
                                // divisor the division is skipped and A0 takes whatever LO already
                                // held.
                                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                                c.V1 = a.ReadU16((uint)(c.S0 + (int)26));
                                c.V0 = (uint)((int)(c.S1) << 16);
                                if ((uint)(c.V1) != 0u) { c.LO = c.V0 / c.V1; c.HI = c.V0 % c.V1; }
                                c.A0 = c.LO;
                                c.V0 = 0 + (uint)0xffff;
                                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    // Snapping copies the target onto the current position (S0+8
                                    // to S3, S0+12 to S0−4, S0+16 to S0+0), clears the mode and
                                    // sets A0 to 0. The speed stored below is therefore 0, and the
                                    // scaled deltas added afterwards are all zero, so the record
                                    // ends exactly on its target.
                                    c.V0 = a.ReadU32((uint)(c.S0 + (int)8));
                                    a.WriteU16((uint)(c.S0 + (int)24), (ushort)0);
                                    a.WriteU32((uint)c.S3, (uint)(c.V0));
                                    c.V0 = a.ReadU32((uint)(c.S0 + (int)12));
                                    c.V1 = a.ReadU32((uint)(c.S0 + (int)16));
                                    c.A0 = (uint)((int)((uint)0) + (int)((uint)0));
                                    a.WriteU32((uint)(c.S0 + (int)-4), (uint)(c.V0));
                                    a.WriteU32((uint)(c.S0 + (int)0), (uint)(c.V1));
                                }
                            }
                            else
                            {
                                // Separates mode 3 and higher from mode 1, the only value left
                                // once 0 and 2 are excluded. A0 starts at 0, so modes above 3
                                // store a speed of 0 and do not move.
                                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V0 = 0 + (uint)1;
                                    c.V0 = 0 + (uint)3;
                                    c.A0 = (uint)((int)((uint)0) + (int)((uint)0));
                                    if (c.V1 == c.V0)
                                    {
                                        // Mode 3 compares the S1 result unsigned with the halfword
                                        // at S0+26. If S1 is not smaller, A0 becomes that halfword
                                        // shifted left 16, a fixed speed. Otherwise A0 becomes S1
                                        // itself, unshifted, and the mode is cleared. Example:
                                        // limit 4 with S1 = 10 gives 0x40000; S1 = 3 gives A0 = 3,
                                        // whose whole part 0 moves nothing on this step.
                                        c.V1 = a.ReadU16((uint)(c.S0 + (int)26));
                                        c.V0 = (uint)(c.S1 < c.V1 ? 1 : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.A0 = (uint)((int)(c.S1) + (int)((uint)0));
                                            c.A0 = (uint)((int)(c.V1) << 16);
                                        }
                                        else
                                        {
                                            c.A0 = (uint)((int)(c.S1) + (int)((uint)0));
                                            a.WriteU16((uint)(c.S0 + (int)24), (ushort)0);
                                        }
                                    }
                                }
                                else
                                {
                                    c.V0 = 0 + (uint)1;
                                    c.A0 = (uint)((int)((uint)0) + (int)((uint)0));
                                    if (c.V1 == c.V0)
                                    {
                                        // Mode 1 accelerates. The previous speed at S0+32 is
                                        // multiplied by (n + 1) and divided by n, signed, where n
                                        // is the halfword at S0+26. A stored speed of 0 restarts
                                        // at 0x10000, one unit. Example: speed 0x10000 with n = 3
                                        // gives 0x40000 / 3 = 0x15555. With n = 0 the product is
                                        // speed × 1 and the skipped division leaves it unchanged.
                                        c.A0 = a.ReadU32((uint)(c.S0 + (int)32));
                                        if (c.A0 == 0)
                                        {
                                            c.A0 = 0x10000u;
                                        }
                                        else
                                        {
                                            c.V0 = a.ReadU16((uint)(c.S0 + (int)26));
                                            c.V1 = (uint)((int)((int)(c.V0) + (int)(uint)0x1));
                                            {
                                                var _p = (ulong)((long)((int)c.A0) * (long)((int)c.V1));
                                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                            }
                                            c.V1 = c.LO;
                                            if ((uint)(c.V0) != 0u)
                                            {
                                                // This case gives the result of dividing
                                                // int.MinValue by −1 without the OverflowException
                                                // that .NET would throw: LO becomes 0x80000000 and
                                                // HI 0.
                                                if (c.V1 == 2147483648u && c.V0 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                                                    else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
                                            }
                                            c.A0 = c.LO;
                                        }
                                        // Mode 1 ends once the S1 result shifted left 16 is below
                                        // the new speed (unsigned compare), but that speed is
                                        // still applied on this step. Example: S1 = 1 and speed
                                        // 0x15555 give 0x10000 < 0x15555, so the mode is cleared.
                                        c.V0 = (uint)((int)(c.S1) << 16);
                                        c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                                        if (c.V0 != 0)
                                        {
                                            a.WriteU16((uint)(c.S0 + (int)24), (ushort)0);
                                        }
                                    }
                                }
                            }
                            // Whichever mode ran, the speed is capped by the halfword at S0+28. If
                            // the whole part of A0 exceeds the cap (signed compare), A0 becomes
                            // cap << 16; for example, 0x28000 with cap 1 becomes 0x10000. The
                            // result is stored at S0+32, where mode 1 reads it on the next pass.
                            c.V1 = a.ReadU16((uint)(c.S0 + (int)28));
                            c.V0 = (uint)((int)c.A0 >> 16);
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.A0 = (uint)((int)(c.V1) << 16);
                            }
                            a.WriteU32((uint)(c.S0 + (int)32), (uint)(c.A0));
                            // Each saved delta is multiplied by the whole part of the speed and
                            // shifted left 4. A delta of 3 at speed 2 therefore moves 3 × 2 × 16 =
                            // 96 in 16.16 units. A3 and A0 take the first two products before the
                            // third replaces LO, and the scaled values overwrite SP+24..32.
                            c.V0 = a.ReadU32((uint)c.SP + (uint)(int)24);
                            c.V1 = (uint)((int)c.A0 >> 16);
                            {
                                var _p = (ulong)((long)((int)c.V0) * (long)((int)c.V1));
                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                            }
                            c.A3 = c.LO;
                            c.V0 = a.ReadU32((uint)c.SP + (uint)(int)28);
                            {
                                var _p = (ulong)((long)((int)c.V0) * (long)((int)c.V1));
                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                            }
                            c.A0 = c.LO;
                            c.V0 = a.ReadU32((uint)c.SP + (uint)(int)32);
                            {
                                var _p = (ulong)((long)((int)c.V0) * (long)((int)c.V1));
                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                            }
                            c.V1 = (uint)((int)(c.A3) << 4);
                            c.V0 = (uint)((int)(c.A0) << 4);
                            a.WriteU32((uint)c.SP + (uint)(int)24, (uint)(c.V1));
                            a.WriteU32((uint)c.SP + (uint)(int)28, (uint)(c.V0));
                            c.A1 = c.LO;
                            c.V0 = (uint)((int)(c.A1) << 4);
                            a.WriteU32((uint)c.SP + (uint)(int)32, (uint)(c.V0));
                            // The scaled steps are added, with 32-bit wraparound, to the current
                            // words at S3+0, S0−4 and S0+0.
                            c.V0 = a.ReadU32((uint)c.S3);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            a.WriteU32((uint)c.S3, (uint)(c.V0));
                            c.V0 = a.ReadU32((uint)(c.S0 + (int)-4));
                            c.V1 = a.ReadU32((uint)c.SP + (uint)(int)28);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            a.WriteU32((uint)(c.S0 + (int)-4), (uint)(c.V0));
                            c.V0 = a.ReadU32((uint)(c.S0 + (int)0));
                            c.V1 = a.ReadU32((uint)c.SP + (uint)(int)32);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            a.WriteU32((uint)(c.S0 + (int)0), (uint)(c.V0));
                        }
                        // S3 advances only while the loop continues, and once more after it exits.
                        // Both S0 and S3 end one record past the second, and S3 is not read again
                        // before it is reloaded.
                        c.S2 = (uint)((int)((int)(c.S2) + (int)(uint)0x1));
                        c.S0 = (uint)((int)((int)(c.S0) + (int)(uint)0x2c));
                        c.V0 = (uint)(c.S2 < 2u ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S3 = (uint)((int)((int)(c.S3) + (int)(uint)0x2c));
                    }
                    c.S3 = (uint)((int)((int)(c.S3) + (int)(uint)0x2c));
                    // Builds three halfwords at SP+16 from the signed halfwords at S4+2, S4+6 and
                    // S4+10, each masked to 12 bits (0..4095), so −1 becomes 4095. func_800A7A3C
                    // is then called with SP+16 in A0 and SP+72 in A1. The 32 bytes at SP+72 are
                    // later loaded into GTE control registers 0–7.
                    c.A0 = (uint)((int)((int)(c.SP) + (int)(uint)0x10));
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.S4 + (int)2));
                    c.A1 = (uint)((int)((int)(c.SP) + (int)(uint)0x48));
                    c.V0 = (uint)((uint)(c.V0) & (uint)0xfff);
                    a.WriteU16((uint)c.SP + (uint)(int)16, (ushort)(c.V0));
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.S4 + (int)6));
                    c.V1 = (uint)(short)a.ReadU16((uint)(c.S4 + (int)10));
                    c.V0 = (uint)((uint)(c.V0) & (uint)0xfff);
                    c.V1 = (uint)((uint)(c.V1) & (uint)0xfff);
                    a.WriteU16((uint)c.SP + (uint)(int)18, (ushort)(c.V0));
                    a.WriteU16((uint)c.SP + (uint)(int)20, (ushort)(c.V1));
                    c.RA = 0x80071FFCu;
                    func_800A7A3C(c, m);
                    // Reuses SP+16 for a second vector. P is the word at offset 124 of the
                    // structure whose address is at GP+1504. Three signed halfwords of P, at
                    // offsets 16, 22 and 28, are each multiplied by (signed halfword at S5+10 +
                    // 1000). The raw halfword stored to SP+16 here is overwritten once its product
                    // is shifted.
                    c.A2 = a.ReadU32((uint)(c.GP + (int)1504));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.A0 = a.ReadU16((uint)(c.V0 + (int)16));
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + (int)10));
                    // Shifting left 16 and then arithmetically right 16 sign-extends the loaded
                    // halfword, so 0xFFFF becomes −1 before the multiply.
                    c.V1 = (uint)((int)(c.A0) << 16);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(uint)0x3e8));
                    {
                        var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    a.WriteU16((uint)c.SP + (uint)(int)16, (ushort)(c.A0));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.A0 = a.ReadU16((uint)(c.V0 + (int)22));
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + (int)10));
                    c.V1 = (uint)((int)(c.A0) << 16);
                    // The products are taken into A3, A1 and T0 in turn because each multiply
                    // replaces LO. The loads for the next factor are interleaved between them, so
                    // this order has to be kept.
                    c.A3 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(uint)0x3e8));
                    {
                        var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    a.WriteU16((uint)c.SP + (uint)(int)18, (ushort)(c.A0));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.A0 = a.ReadU16((uint)(c.V0 + (int)28));
                    c.V0 = (uint)(short)a.ReadU16((uint)(c.S5 + (int)10));
                    c.V1 = (uint)((int)(c.A0) << 16);
                    c.A1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(uint)0x3e8));
                    {
                        var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                        c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                    }
                    a.WriteU16((uint)c.SP + (uint)(int)20, (ushort)(c.A0));
                    // Each product is shifted right 12. The halfwords at P+32, P+36 and P+40 are
                    // then added and those at P+116, P+120 and P+124 subtracted, and every result
                    // is stored as 16 bits. Example: P+16 = 4096 and S5+10 = 24, with zero
                    // addends, give 4096 × 1024 >> 12 = 1024 in the first slot. Results beyond the
                    // 16-bit range wrap.
                    c.V1 = (uint)((int)c.A3 >> 12);
                    c.A0 = (uint)((int)c.A1 >> 12);
                    a.WriteU16((uint)c.SP + (uint)(int)16, (ushort)(c.V1));
                    a.WriteU16((uint)c.SP + (uint)(int)18, (ushort)(c.A0));
                    c.T0 = c.LO;
                    c.A1 = (uint)((int)c.T0 >> 12);
                    a.WriteU16((uint)c.SP + (uint)(int)20, (ushort)(c.A1));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.V0 = a.ReadU16((uint)(c.V0 + (int)32));
                    c.V1 = (uint)((int)((int)(c.V1) + (int)(c.V0)));
                    a.WriteU16((uint)c.SP + (uint)(int)16, (ushort)(c.V1));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.V0 = a.ReadU16((uint)(c.V0 + (int)36));
                    c.A0 = (uint)((int)((int)(c.A0) + (int)(c.V0)));
                    a.WriteU16((uint)c.SP + (uint)(int)18, (ushort)(c.A0));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.V0 = a.ReadU16((uint)(c.V0 + (int)40));
                    c.A1 = (uint)((int)((int)(c.A1) + (int)(c.V0)));
                    a.WriteU16((uint)c.SP + (uint)(int)20, (ushort)(c.A1));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.V0 = a.ReadU16((uint)(c.V0 + (int)116));
                    c.V1 = (uint)((int)((int)(c.V1) - (int)(c.V0)));
                    a.WriteU16((uint)c.SP + (uint)(int)16, (ushort)(c.V1));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.V0 = a.ReadU16((uint)(c.V0 + (int)120));
                    c.A0 = (uint)((int)((int)(c.A0) - (int)(c.V0)));
                    a.WriteU16((uint)c.SP + (uint)(int)18, (ushort)(c.A0));
                    c.V0 = a.ReadU32((uint)(c.A2 + (int)124));
                    c.V0 = a.ReadU16((uint)(c.V0 + (int)124));
                    c.A1 = (uint)((int)((int)(c.A1) - (int)(c.V0)));
                    a.WriteU16((uint)c.SP + (uint)(int)20, (ushort)(c.A1));
                    // Bit 0x200000 of the word at offset 20 in the structure addressed by GP+1136
                    // chooses how SP+160 is prepared. Both paths call func_800A45E8 with A0 =
                    // (word at GP+1140) + 16 and A1 = SP+160. When the bit is set, func_800A4F4C
                    // follows with A0 = (word at GP+1136) + 0x74 and the same SP+160. Either path
                    // leaves SP+160 in A0.
                    c.V0 = a.ReadU32((uint)(c.GP + (int)1136));
                    c.V0 = a.ReadU32((uint)(c.V0 + (int)20));
                    c.V1 = 0x200000u;
                    c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                    if (c.V0 == 0)
                    {
                        c.S0 = (uint)((int)((int)(c.SP) + (int)(uint)0xa0));
                        c.A0 = a.ReadU32((uint)(c.GP + (int)1140));
                        c.A1 = (uint)((int)(c.S0) + (int)((uint)0));
                        c.A0 = (uint)((int)((int)(c.A0) + (int)(uint)0x10));
                        c.RA = 0x80072178u;
                        func_800A45E8(c, m);
                        c.A0 = (uint)((int)(c.S0) + (int)((uint)0));
                    }
                    else
                    {
                        c.S0 = (uint)((int)((int)(c.SP) + (int)(uint)0xa0));
                        c.A0 = a.ReadU32((uint)(c.GP + (int)1140));
                        c.A1 = (uint)((int)(c.S0) + (int)((uint)0));
                        c.A0 = (uint)((int)((int)(c.A0) + (int)(uint)0x10));
                        c.RA = 0x80072150u;
                        func_800A45E8(c, m);
                        c.A0 = a.ReadU32((uint)(c.GP + (int)1136));
                        c.A1 = (uint)((int)(c.S0) + (int)((uint)0));
                        c.A0 = (uint)((int)((int)(c.A0) + (int)(uint)0x74));
                        c.RA = 0x80072160u;
                        func_800A4F4C(c, m);
                        c.A0 = (uint)((int)(c.S0) + (int)((uint)0));
                    }
                    // func_800A4880 receives SP+160, the vector at SP+16 and SP+92. SP+92 is
                    // offset 20 of the block at SP+72, the word later loaded into GTE control
                    // register 5, so the third argument points at the translation words of that
                    // block.
                    c.A1 = (uint)((int)((int)(c.SP) + (int)(uint)0x10));
                    c.A2 = (uint)((int)((int)(c.SP) + (int)(uint)0x5c));
                    c.RA = 0x80072188u;
                    func_800A4880(c, m);
                    // The first two translation words, at SP+92 and SP+96, each gain (word at S5
                    // or S5+4 minus word at SP+56 or SP+60) shifted right 16. With those stack
                    // offsets at 0, S5 = 0x00030000 adds 3. The third translation word is not
                    // touched here.
                    c.S1 = (uint)((int)((int)(c.SP) + (int)(uint)0x48));
                    c.A0 = (uint)((int)(c.S1) + (int)((uint)0));
                    c.S0 = (uint)((int)((int)(c.SP) + (int)(uint)0x68));
                    c.A1 = (uint)((int)(c.S0) + (int)((uint)0));
                    c.A2 = a.ReadU32((uint)c.S5);
                    c.V0 = a.ReadU32((uint)c.SP + (uint)(int)56);
                    c.V1 = a.ReadU32((uint)(c.S5 + (int)4));
                    c.A3 = a.ReadU32((uint)c.SP + (uint)(int)60);
                    c.A2 = (uint)((int)((int)(c.A2) - (int)(c.V0)));
                    c.A2 = (uint)((int)c.A2 >> 16);
                    c.V0 = a.ReadU32((uint)c.SP + (uint)(int)92);
                    c.V1 = (uint)((int)((int)(c.V1) - (int)(c.A3)));
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(c.A2)));
                    a.WriteU32((uint)c.SP + (uint)(int)92, (uint)(c.V0));
                    c.V0 = a.ReadU32((uint)c.SP + (uint)(int)96);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                    a.WriteU32((uint)c.SP + (uint)(int)96, (uint)(c.V0));
                    // func_800A45E8 is called with SP+72 in A0 and SP+104 in A1. S1 and S0 keep
                    // these two addresses for the call that follows.
                    c.RA = 0x800721D4u;
                    func_800A45E8(c, m);
                    // The 0x200000 bit is tested again, now with A0 holding the word at GP+1136.
                    // When the bit is clear, A0 is replaced by (word at GP+1504) + 0x80 and the
                    // +0x74 sum is discarded. When it is set, A0 stays (word at GP+1136) + 0x74.
                    // Either way func_800A4E3C receives A1 = SP+104 and A2 = SP+72.
                    c.A0 = a.ReadU32((uint)(c.GP + (int)1136));
                    c.V0 = a.ReadU32((uint)(c.A0 + (int)20));
                    c.V1 = 0x200000u;
                    c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                    if (c.V0 == 0)
                    {
                        c.A0 = (uint)((int)((int)(c.A0) + (int)(uint)0x74));
                        c.A1 = (uint)((int)(c.S0) + (int)((uint)0));
                        c.A0 = a.ReadU32((uint)(c.GP + (int)1504));
                        c.A2 = (uint)((int)(c.S1) + (int)((uint)0));
                        c.A0 = (uint)((int)((int)(c.A0) + (int)(uint)0x80));
                    }
                    else
                    {
                        c.A0 = (uint)((int)((int)(c.A0) + (int)(uint)0x74));
                        c.A1 = (uint)((int)(c.S0) + (int)((uint)0));
                        c.A2 = (uint)((int)(c.S1) + (int)((uint)0));
                    }
                    c.S2 = (uint)((int)((uint)0) + (int)((uint)0));
                    c.RA = 0x80072214u;
                    func_800A4E3C(c, m);
                    // Loads the eight words at SP+72 into GTE control registers 0–7. On the GTE,
                    // registers 0–4 hold the 3×3 rotation (nine halfwords plus padding) and 5–7
                    // the translation. Every Rtpt and Rtps below transforms vertices by this
                    // block.
                    c.V0 = (uint)((int)((int)(c.SP) + (int)(uint)0x48));
                    c.T4 = a.ReadU32((uint)c.V0);
                    c.T5 = a.ReadU32((uint)(c.V0 + (int)4));
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80072220u);
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80072224u);
                    c.T4 = a.ReadU32((uint)(c.V0 + (int)8));
                    c.T5 = a.ReadU32((uint)(c.V0 + (int)12));
                    c.T6 = a.ReadU32((uint)(c.V0 + (int)16));
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80072234u);
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80072238u);
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x8007223Cu);
                    c.T4 = a.ReadU32((uint)(c.V0 + (int)20));
                    c.T5 = a.ReadU32((uint)(c.V0 + (int)24));
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x80072248u);
                    c.T6 = a.ReadU32((uint)(c.V0 + (int)28));
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x80072250u);
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x80072254u);
                    // B = 0x800F0FDC is used to the end of the method. The word at B+4 is the mesh
                    // header H, B+20 the vertex records, B+260 and B+264 the values subtracted
                    // from and clamping depths, B+276 the phase step and B+278 the shade XOR byte.
                    // B+260 is saved at SP+192 and B+264 is kept in S5.
                    c.V0 = 0x800F0000u;
                    c.A0 = (uint)((int)((int)(c.V0) + (int)(uint)0xfdc));
                    c.A1 = a.ReadU32((uint)(c.A0 + (int)4));
                    c.V0 = a.ReadU32((uint)(c.A1 + (int)12));
                    c.S7 = a.ReadU32((uint)(c.A0 + (int)260));
                    c.V1 = a.ReadU32((uint)c.V0);
                    a.WriteU32((uint)c.SP + (uint)(int)192, (uint)(c.S7));
                    c.S5 = a.ReadU32((uint)(c.A0 + (int)264));
                    // T8 is the vertex count, the halfword at H+4. V1 is the first 8-byte source
                    // entry, reached through the word at H+12 and then the word it points to. A
                    // count of 0 skips the vertex pass entirely.
                    c.T8 = a.ReadU16((uint)(c.A1 + (int)4));
                    c.S3 = a.ReadU32((uint)(c.A0 + (int)20));
                    if (c.T8 == 0)
                    {
                        c.V0 = 0x800E0000u;
                    }
                    else
                    {
                        // T1 addresses a word table at 0x800E0000 − 11048 that is indexed by each
                        // record's phase. A1 walks the 16-byte records starting at offset 4, A2
                        // walks the 8-byte source entries, and A3 = S5 − S7 is the divisor for
                        // each record's value.
                        c.V0 = 0x800E0000u;
                        c.T1 = (uint)((int)((int)(c.V0) + -11048));
                        c.S7 = a.ReadU32((uint)c.SP + (uint)(int)192);
                        c.T0 = (uint)((int)(c.A0) + (int)((uint)0));
                        c.A1 = (uint)((int)((int)(c.S3) + (int)(uint)0x4));
                        c.A2 = (uint)((int)((int)(c.V1) + (int)((uint)0)));
                        c.A3 = (uint)((int)((int)(c.S5) - (int)(c.S7)));
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // Copies the source word to record+8 and the source halfword at +4 to
                            // record+12, so record+8..13 holds three halfwords. The second of
                            // them, at record+10, receives the table offset a few lines below,
                            // after this copy has reset it.
                            c.V0 = a.ReadU32((uint)c.A2);
                            a.WriteU32((uint)(c.A1 + (int)4), (uint)(c.V0));
                            c.V0 = a.ReadU16((uint)(c.A2 + (int)4));
                            a.WriteU16((uint)(c.A1 + (int)8), (ushort)(c.V0));
                            // The table word w at the record's phase halfword (record+0) is
                            // multiplied by 50 through shifts and adds, ((w·3)·8 + w)·2, and the
                            // product is shifted right 16 into A0. Example: w = 0x10000 gives 50,
                            // and w = 0x8000 gives 25.
                            c.V0 = a.ReadU16((uint)c.S3);
                            c.V0 = (uint)((int)(c.V0) << 2);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.T1)));
                            c.V1 = a.ReadU32((uint)c.V0);
                            c.V0 = (uint)((int)(c.V1) << 1);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            c.V0 = (uint)((int)(c.V0) << 3);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            c.V0 = (uint)((int)(c.V0) << 1);
                            c.A0 = (uint)((int)c.V0 >> 16);
                            // Record+4 receives ((A0·4 + 255) << 16) / (S5 − S7), computed signed.
                            // Example: A0 = 50 with S5 − S7 = 0x1000 gives 455·65536 / 4096 =
                            // 7280. With a zero divisor the division is skipped and LO's earlier
                            // contents are stored. The face pass multiplies this word by each
                            // vertex's clamped depth.
                            c.V0 = (uint)((int)(c.A0) << 2);
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(uint)0xff));
                            c.V0 = (uint)((int)(c.V0) << 16);
                            if ((uint)(c.A3) != 0u)
                            {
                                // As in mode 1 above, this case handles int.MinValue / −1 without
                                // the .NET overflow exception.
                                if (c.V0 == 2147483648u && c.A3 == 0xFFFFFFFFu) { c.LO = 2147483648u; c.HI = 0u; }
                                    else { c.LO = (uint)((int)c.V0 / (int)c.A3); c.HI = (uint)((int)c.V0 % (int)c.A3); }
                            }
                            c.V0 = c.LO;
                            // S2 counts the records processed and is compared unsigned against T8.
                            // After the offset is added, the phase becomes (phase + halfword at
                            // B+276) & 0x3F, cycling through 64 table slots; phase 62 with step 3
                            // gives 1.
                            c.S2 = (uint)((int)((int)(c.S2) + (int)(uint)0x1));
                            c.V1 = a.ReadU16((uint)(c.A1 + (int)6));
                            c.A2 = (uint)((int)((int)(c.A2) + (int)(uint)0x8));
                            c.V1 = (uint)((int)((int)(c.V1) + (int)(c.A0)));
                            a.WriteU16((uint)(c.A1 + (int)6), (ushort)(c.V1));
                            a.WriteU32((uint)(c.A1 + (int)0), (uint)(c.V0));
                            c.V0 = a.ReadU16((uint)c.S3);
                            c.V1 = a.ReadU16((uint)(c.T0 + (int)276));
                            c.A1 = (uint)((int)((int)(c.A1) + (int)(uint)0x10));
                            c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)));
                            c.V0 = (uint)((uint)(c.V0) & (uint)0x3f);
                            a.WriteU16((uint)c.S3, (ushort)(c.V0));
                            c.V0 = (uint)(c.S2 < c.T8 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.S3 = (uint)((int)((int)(c.S3) + (int)(uint)0x10));
                        }
                        c.S3 = (uint)((int)((int)(c.S3) + (int)(uint)0x10));
                    }
                    // Sets up the face pass. T2 is the primitive write cursor taken from
                    // 0x1F800010, S2 walks one word per face from the pointer at B+16, T8 is the
                    // face count at H+8, and T7 the stream pointer at H+16. S6 keeps B for the
                    // loop, and S1 = 0x00FFFFFF and FP = 0xFF000000 serve as the masks for list
                    // linking.
                    c.V0 = 0x800F0000u;
                    c.V1 = (uint)((int)((int)(c.V0) + (int)(uint)0xfdc));
                    c.T2 = 0x1F800000u;
                    c.T2 = a.ReadU32((uint)(c.T2 + (int)16));
                    c.V0 = a.ReadU32((uint)(c.V1 + (int)4));
                    c.S2 = a.ReadU32((uint)(c.V1 + (int)16));
                    c.T8 = a.ReadU16((uint)(c.V0 + (int)8));
                    c.T7 = a.ReadU32((uint)(c.V0 + (int)16));
                    if (c.T8 == 0)
                    {
                        c.S6 = (uint)((int)(c.V1) + (int)((uint)0));
                    }
                    else
                    {
                        c.S6 = (uint)((int)(c.V1) + (int)((uint)0));
                        c.T9 = (uint)((int)((int)(c.SP) + (int)(uint)0x88));
                        c.S1 = 0xFF0000u;
                        c.S1 = (uint)((uint)(c.S1) | (uint)0xffff);
                        c.FP = 0xFF000000u;
                        // Each stream group starts with a halfword type at T7 and a count at T7+2.
                        // For types 4 and 5 the count is subtracted from T8, and the loop repeats
                        // until T8 is exactly 0. Type 4 groups hold 16-byte triangle records, and
                        // type 5 groups hold 20-byte quad records.
                        do
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A0 = a.ReadU16((uint)(c.T7 + (int)2));
                            c.V0 = a.ReadU16((uint)c.T7);
                            c.V0 = (uint)((int)(c.V0) << 16);
                            c.V1 = (uint)((int)c.V0 >> 16);
                            c.V0 = 0 + (uint)4;
                            if (c.V1 == c.V0)
                            {
                                // For type 4, T7 steps past the 4-byte header. S4 = count − 1 is
                                // tested as a signed 16-bit value, so a count of 0 gives −1 and
                                // emits nothing. T6 points at the third index of the current
                                // record, and A1 at byte 7 of the primitive being built at T3.
                                c.T7 = (uint)((int)((int)(c.T7) + (int)(uint)0x4));
                                c.V0 = (uint)((int)(c.A0) << 16);
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.T8 = (uint)((int)((int)(c.T8) - (int)(c.V0)));
                                c.V0 = (uint)((int)((int)(c.A0) + -1));
                                c.S4 = (uint)((int)(c.V0) + (int)((uint)0));
                                c.V0 = (uint)((int)(c.V0) << 16);
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.S7 = 0xFFFFFFFFu;
                                if (c.V0 == c.S7)
                                {
                                    c.T3 = (uint)((int)(c.T2) + (int)((uint)0));
                                }
                                else
                                {
                                    c.T3 = (uint)((int)(c.T2) + (int)((uint)0));
                                    c.T6 = (uint)((int)((int)(c.T7) + (int)(uint)0x4));
                                    c.A1 = (uint)((int)((int)(c.T2) + (int)(uint)0x7));
                                    while (true)
                                    {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        // The do-while(false) body handles one triangle. Each
                                        // break inside it skips the face while leaving T3 and A1
                                        // where they are, so the next face reuses the same output
                                        // space. T6, T7 and S2 still advance after the body.
                                        do
                                        {
                                            // Three indices, at T7+0, T7+2 and T7+4, select
                                            // 16-byte vertex records from the array at B+20. The
                                            // three halfwords at record+8 of each fill GTE data
                                            // registers 0–5, and Rtpt transforms all three
                                            // vertices with the loaded block.
                                            c.V0 = a.ReadU16((uint)c.T7);
                                            c.A0 = a.ReadU32((uint)(c.S6 + (int)20));
                                            c.V1 = a.ReadU16((uint)(c.T6 + (int)-2));
                                            c.V0 = (uint)((int)(c.V0) << 4);
                                            c.S3 = (uint)((int)((int)(c.A0) + (int)(c.V0)));
                                            c.V1 = (uint)((int)(c.V1) << 4);
                                            c.T4 = (uint)((int)((int)(c.A0) + (int)(c.V1)));
                                            c.V0 = a.ReadU16((uint)c.T6);
                                            c.V1 = (uint)((int)((int)(c.T4) + (int)(uint)0x8));
                                            c.V0 = (uint)((int)(c.V0) << 4);
                                            c.T5 = (uint)((int)((int)(c.A0) + (int)(c.V0)));
                                            c.A0 = (uint)((int)((int)(c.S3) + (int)(uint)0x8));
                                            c.V0 = (uint)((int)((int)(c.T5) + (int)(uint)0x8));
                                            ZalriVel.Runtime.Gte.Write(0, a.ReadU32((uint)c.A0));
                                            ZalriVel.Runtime.Gte.Write(1, a.ReadU32((uint)(c.A0 + (int)4)));
                                            ZalriVel.Runtime.Gte.Write(2, a.ReadU32((uint)c.V1));
                                            ZalriVel.Runtime.Gte.Write(3, a.ReadU32((uint)(c.V1 + (int)4)));
                                            ZalriVel.Runtime.Gte.Write(4, a.ReadU32((uint)c.V0));
                                            ZalriVel.Runtime.Gte.Write(5, a.ReadU32((uint)(c.V0 + (int)4)));
                                            ZalriVel.Runtime.Gte.Rtpt(12, false);
                                            // A face word of 1 in the S2 array selects list slot 1
                                            // and the colour bytes at B+0x10C. Any other value
                                            // selects slot 2 and B+0x110. A0 keeps the slot number
                                            // for the linking step at the end of the face.
                                            c.V1 = a.ReadU32((uint)c.S2);
                                            c.V0 = 0 + (uint)1;
                                            if (c.V1 != c.V0)
                                            {
                                                c.A0 = 0 + (uint)2;
                                                c.T0 = (uint)((int)((int)(c.S6) + (int)(uint)0x110));
                                            }
                                            else
                                            {
                                                c.A0 = 0 + (uint)2;
                                                c.A0 = (uint)((int)(c.V0) + (int)((uint)0));
                                                c.T0 = (uint)((int)((int)(c.S6) + (int)(uint)0x10c));
                                            }
                                            // GTE registers 12–14 hold the three projected screen
                                            // positions, which are written to T3+8, T3+16 and
                                            // T3+24. In the 28-byte block, each position word
                                            // follows that vertex's colour word at T3+4, +12 and
                                            // +20, and T3+0 is the link word.
                                            a.WriteU32((uint)(c.T3 + (int)8), ZalriVel.Runtime.Gte.Read(12));
                                            a.WriteU32((uint)(c.T3 + (int)16), ZalriVel.Runtime.Gte.Read(13));
                                            a.WriteU32((uint)(c.T3 + (int)24), ZalriVel.Runtime.Gte.Read(14));
                                            // Horizontal rejection skips the face when all three x
                                            // values (signed halfwords at T3+8, +16 and +24, read
                                            // as A1+1, +9 and +17) are negative, or when all three
                                            // are at least the limit halfword at 0x1F800098.
                                            // Example: with limit 320, x values −5, 10 and 400
                                            // pass, while 330, 400 and 500 are skipped.
                                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)1));
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)9));
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)17));
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)1));
                                            }
                                            c.V1 = 0x1F800000u;
                                            c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + (int)152));
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)9));
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)17));
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            // The same rejection test is applied to the y values
                                            // at T3+10, +18 and +26, with the limit halfword at
                                            // 0x1F80009A.
                                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)3));
                                            if ((int)c.V0 < 0)
                                            {
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)11));
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)19));
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)3));
                                            }
                                            c.V1 = 0x1F800000u;
                                            c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + (int)154));
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)11));
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A1 + (int)19));
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            // Depth registers 17–19 hold the three vertex depths,
                                            // which are stored at SP+136, +140 and +144. The loop
                                            // below walks them from SP+144 downward in three
                                            // passes (S0 = 2, 1, 0), replacing each z with z −
                                            // (word at B+260) clamped to 0..(word at B+264).
                                            // Example: with bounds 500 and 800, z = 1500 gives 800
                                            // and z = 300 gives 0.
                                            a.WriteU32((uint)c.T9, ZalriVel.Runtime.Gte.Read(17));
                                            a.WriteU32((uint)(c.T9 + (int)4), ZalriVel.Runtime.Gte.Read(18));
                                            a.WriteU32((uint)(c.T9 + (int)8), ZalriVel.Runtime.Gte.Read(19));
                                            c.S0 = 0 + (uint)2;
                                            c.V1 = (uint)((int)((int)(c.T9) + (int)(uint)0x8));
                                            while (true)
                                            {
                                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                                c.V0 = a.ReadU32((uint)c.V1);
                                                // S7 is reloaded from SP+192 on every pass because
                                                // other code in this face loop uses S7 as scratch.
                                                // The upper clamp compares signed against S5, so a
                                                // negative S5 replaces every positive result with
                                                // S5.
                                                c.S7 = a.ReadU32((uint)c.SP + (uint)(int)192);
                                                c.V0 = (uint)((int)((int)(c.V0) - (int)(c.S7)));
                                                if ((int)c.V0 >= 0)
                                                {
                                                    a.WriteU32((uint)c.V1, (uint)(c.V0));
                                                    c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                                    if (c.V0 != 0)
                                                    {
                                                        a.WriteU32((uint)c.V1, (uint)(c.S5));
                                                    }
                                                }
                                                else
                                                {
                                                    a.WriteU32((uint)c.V1, (uint)(c.V0));
                                                    a.WriteU32((uint)c.V1, (uint)0);
                                                }
                                                c.S0 = (uint)((int)((int)(c.S0) + -1));
                                                if ((int)c.S0 < 0)
                                                {
                                                    break;
                                                }
                                                c.V1 = (uint)((int)((int)(c.V1) + -4));
                                            }
                                            c.V1 = (uint)((int)((int)(c.V1) + -4));
                                            // Each vertex shade is its record's word at +4 times
                                            // its clamped depth, taken as unsigned >> 16 and
                                            // capped at 255. Example: 7280 × 800 = 5,824,000 gives
                                            // 88. A negative product reads as a large unsigned
                                            // value and also caps at 255. The capped byte is then
                                            // XORed with the byte at B+278, so a mask of 0xFF
                                            // turns 88 into 167.
                                            c.V1 = a.ReadU32((uint)(c.S3 + (int)4));
                                            c.V0 = a.ReadU32((uint)c.SP + (uint)(int)136);
                                            {
                                                var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                            }
                                            c.S7 = c.LO;
                                            c.V1 = c.S7 >> 16;
                                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                            if (c.V0 == 0)
                                            {
                                                c.V1 = 0 + (uint)255;
                                            }
                                            c.A3 = a.ReadU8((uint)(c.S6 + (int)278));
                                            c.V0 = a.ReadU32((uint)c.SP + (uint)(int)140);
                                            // SP+152 first receives the capped shade and is
                                            // immediately overwritten with its XORed form. T1
                                            // keeps the XORed value, and A2 and V1 play the same
                                            // role for the second and third vertices.
                                            a.WriteU8((uint)c.SP + (uint)(int)152, (byte)(c.V1));
                                            c.T1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                            a.WriteU8((uint)c.SP + (uint)(int)152, (byte)(c.T1));
                                            c.V1 = a.ReadU32((uint)(c.T4 + (int)4));
                                            {
                                                var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                            }
                                            c.S7 = c.LO;
                                            c.V1 = c.S7 >> 16;
                                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                            if (c.V0 != 0)
                                            {
                                                c.A2 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                            }
                                            else
                                            {
                                                c.A2 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                c.V1 = 0 + (uint)255;
                                                c.A2 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                            }
                                            a.WriteU8((uint)c.SP + (uint)(int)153, (byte)(c.A2));
                                            c.V1 = a.ReadU32((uint)(c.T5 + (int)4));
                                            c.V0 = a.ReadU32((uint)c.SP + (uint)(int)144);
                                            {
                                                var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                            }
                                            c.S7 = c.LO;
                                            c.V1 = c.S7 >> 16;
                                            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                            if (c.V0 != 0)
                                            {
                                                c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                            }
                                            else
                                            {
                                                c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                c.V1 = 0 + (uint)255;
                                                c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                            }
                                            // The face is dropped only when all three XORed shades
                                            // are zero, with T1, A2 and V1 tested in that order.
                                            // The third shade is stored at SP+154 on both paths
                                            // before the last test.
                                            c.V0 = (uint)((uint)(c.T1) & (uint)0xff);
                                            if (c.V0 != 0)
                                            {
                                                a.WriteU8((uint)c.SP + (uint)(int)154, (byte)(c.V1));
                                            }
                                            else
                                            {
                                                a.WriteU8((uint)c.SP + (uint)(int)154, (byte)(c.V1));
                                                c.V0 = (uint)((uint)(c.A2) & (uint)0xff);
                                                if (c.V0 != 0)
                                                {
                                                    c.V0 = (uint)((uint)(c.V1) & (uint)0xff);
                                                }
                                                else
                                                {
                                                    c.V0 = (uint)((uint)(c.V1) & (uint)0xff);
                                                    if (c.V0 == 0)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                            // Each vertex's three colour bytes are its shade ANDed
                                            // bytewise with the three bytes at T0 (B+0x10C or
                                            // B+0x110). Example: shade 0x58 against 0xFF, 0x80 and
                                            // 0x00 gives 0x58, 0x00 and 0x00. The results land at
                                            // T3+4..6, T3+12..14 and T3+20..22, each just before
                                            // its vertex's screen position.
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)152);
                                            c.V1 = a.ReadU8((uint)c.T0);
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)-3), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)152);
                                            c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)-2), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)152);
                                            c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)-1), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)153);
                                            c.V1 = a.ReadU8((uint)c.T0);
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)5), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)153);
                                            c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)6), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)153);
                                            c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)7), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)154);
                                            c.V1 = a.ReadU8((uint)c.T0);
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)13), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)154);
                                            c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)14), (byte)(c.V0));
                                            c.V0 = a.ReadU8((uint)c.SP + (uint)(int)154);
                                            c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                            a.WriteU8((uint)(c.A1 + (int)15), (byte)(c.V0));
                                            // Links the primitive into the table whose address is
                                            // at 0x1F80009C, using slot A0 at table + 4·A0. The
                                            // primitive's first word keeps its top byte and takes
                                            // the slot's low 24 bits, and the slot keeps its top
                                            // byte and takes T3's low 24 bits. Each new face is
                                            // therefore placed in front of the faces linked to
                                            // that slot earlier. V1 captures T3's low bits before
                                            // T3 advances.
                                            c.V0 = 0x1F800000u;
                                            c.V0 = a.ReadU32((uint)(c.V0 + (int)156));
                                            c.A0 = (uint)((int)(c.A0) << 2);
                                            c.A0 = (uint)((int)((int)(c.A0) + (int)(c.V0)));
                                            c.V0 = a.ReadU32((uint)c.T3);
                                            c.V1 = a.ReadU32((uint)c.A0);
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.FP));
                                            c.V1 = (uint)((uint)(c.V1) & (uint)(c.S1));
                                            c.V0 = (uint)((uint)(c.V0) | (uint)(c.V1));
                                            c.V1 = (uint)((uint)(c.T3) & (uint)(c.S1));
                                            a.WriteU32((uint)c.T3, (uint)(c.V0));
                                            c.V0 = a.ReadU32((uint)c.A0);
                                            c.T3 = (uint)((int)((int)(c.T3) + (int)(uint)0x1c));
                                            c.V0 = (uint)((uint)(c.V0) & (uint)(c.FP));
                                            c.V0 = (uint)((uint)(c.V0) | (uint)(c.V1));
                                            a.WriteU32((uint)c.A0, (uint)(c.V0));
                                            // Byte +3 receives 6, the number of words after the
                                            // first in the 28-byte block, and byte +7 receives 50.
                                            // T3 and A1 then both advance 0x1C to the next free
                                            // space.
                                            c.V0 = 0 + (uint)6;
                                            a.WriteU8((uint)(c.A1 + (int)-4), (byte)(c.V0));
                                            c.V0 = 0 + (uint)50;
                                            a.WriteU8((uint)(c.A1 + (int)0), (byte)(c.V0));
                                            c.A1 = (uint)((int)((int)(c.A1) + (int)(uint)0x1c));
                                        } while (false);
                                        // Triangle records are 16 bytes, so T6 and T7 move by
                                        // 0x10. S4 counts down as a signed 16-bit value, and the
                                        // loop ends when it reaches −1 after the last record.
                                        c.T6 = (uint)((int)((int)(c.T6) + (int)(uint)0x10));
                                        c.T7 = (uint)((int)((int)(c.T7) + (int)(uint)0x10));
                                        c.V0 = (uint)((int)((int)(c.S4) + -1));
                                        c.S4 = (uint)((int)(c.V0) + (int)((uint)0));
                                        c.V0 = (uint)((int)(c.V0) << 16);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.S7 = 0xFFFFFFFFu;
                                        if (c.V0 == c.S7)
                                        {
                                            break;
                                        }
                                        c.S2 = (uint)((int)((int)(c.S2) + (int)(uint)0x4));
                                    }
                                    c.S2 = (uint)((int)((int)(c.S2) + (int)(uint)0x4));
                                }
                                // T2 takes over as the write cursor, just past the triangles
                                // written for this group.
                                c.T2 = (uint)((int)(c.T3) + (int)((uint)0));
                            }
                            else
                            {
                                // T7 steps past the 4-byte header for any type other than 4, but
                                // only type 5 is processed further.
                                c.T7 = (uint)((int)((int)(c.T7) + (int)(uint)0x4));
                                c.V0 = 0 + (uint)5;
                                if (c.V1 == c.V0)
                                {
                                    c.V0 = (uint)((int)(c.A0) << 16);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.T8 = (uint)((int)((int)(c.T8) - (int)(c.V0)));
                                    c.V0 = (uint)((int)((int)(c.A0) + -1));
                                    c.S4 = (uint)((int)(c.V0) + (int)((uint)0));
                                    c.V0 = (uint)((int)(c.V0) << 16);
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.S7 = 0xFFFFFFFFu;
                                    if (c.V0 == c.S7)
                                    {
                                        c.T3 = (uint)((int)(c.T2) + (int)((uint)0));
                                    }
                                    else
                                    {
                                        c.T3 = (uint)((int)(c.T2) + (int)((uint)0));
                                        // Quad records are 20 bytes, with four indices at T7+0,
                                        // +2, +4 and +6 (T6 = T7+6). A2 points at byte 7 of the
                                        // 36-byte primitive being built at T3.
                                        c.T6 = (uint)((int)((int)(c.T7) + (int)(uint)0x6));
                                        c.A2 = (uint)((int)((int)(c.T2) + (int)(uint)0x7));
                                        while (true)
                                        {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            do
                                            {
                                                // Rtpt transforms the vertices at record indices 0,
                                                // 1 and 3, and their screen positions go to T3+8,
                                                // +16 and +24. Rtps then transforms index 2, and its
                                                // position from register 14 goes to T3+32. Registers
                                                // 16–19 are then read as the four depths in the
                                                // order index 0, 1, 3, 2, which matches the shade
                                                // pairing below.
                                                c.V0 = a.ReadU16((uint)c.T7);
                                                c.A1 = a.ReadU32((uint)(c.S6 + (int)20));
                                                c.V1 = a.ReadU16((uint)(c.T6 + (int)-4));
                                                c.A0 = a.ReadU16((uint)(c.T6 + (int)-2));
                                                c.V0 = (uint)((int)(c.V0) << 4);
                                                c.S3 = (uint)((int)((int)(c.A1) + (int)(c.V0)));
                                                c.V1 = (uint)((int)(c.V1) << 4);
                                                c.T4 = (uint)((int)((int)(c.A1) + (int)(c.V1)));
                                                c.A0 = (uint)((int)(c.A0) << 4);
                                                c.T5 = (uint)((int)((int)(c.A1) + (int)(c.A0)));
                                                c.A0 = (uint)((int)((int)(c.S3) + (int)(uint)0x8));
                                                c.V0 = a.ReadU16((uint)c.T6);
                                                c.V1 = (uint)((int)((int)(c.T4) + (int)(uint)0x8));
                                                c.V0 = (uint)((int)(c.V0) << 4);
                                                c.A1 = (uint)((int)((int)(c.A1) + (int)(c.V0)));
                                                c.V0 = (uint)((int)((int)(c.A1) + (int)(uint)0x8));
                                                ZalriVel.Runtime.Gte.Write(0, a.ReadU32((uint)c.A0));
                                                ZalriVel.Runtime.Gte.Write(1, a.ReadU32((uint)(c.A0 + (int)4)));
                                                ZalriVel.Runtime.Gte.Write(2, a.ReadU32((uint)c.V1));
                                                ZalriVel.Runtime.Gte.Write(3, a.ReadU32((uint)(c.V1 + (int)4)));
                                                ZalriVel.Runtime.Gte.Write(4, a.ReadU32((uint)c.V0));
                                                ZalriVel.Runtime.Gte.Write(5, a.ReadU32((uint)(c.V0 + (int)4)));
                                                ZalriVel.Runtime.Gte.Rtpt(12, false);
                                                c.V1 = a.ReadU32((uint)c.S2);
                                                c.V0 = 0 + (uint)1;
                                                if (c.V1 != c.V0)
                                                {
                                                    c.A0 = 0 + (uint)2;
                                                    c.T0 = (uint)((int)((int)(c.S6) + (int)(uint)0x110));
                                                }
                                                else
                                                {
                                                    c.A0 = 0 + (uint)2;
                                                    c.A0 = (uint)((int)(c.V0) + (int)((uint)0));
                                                    c.T0 = (uint)((int)((int)(c.S6) + (int)(uint)0x10c));
                                                }
                                                a.WriteU32((uint)(c.T3 + (int)8), ZalriVel.Runtime.Gte.Read(12));
                                                a.WriteU32((uint)(c.T3 + (int)16), ZalriVel.Runtime.Gte.Read(13));
                                                a.WriteU32((uint)(c.T3 + (int)24), ZalriVel.Runtime.Gte.Read(14));
                                                c.V0 = (uint)((int)((int)(c.T5) + (int)(uint)0x8));
                                                ZalriVel.Runtime.Gte.Write(0, a.ReadU32((uint)c.V0));
                                                ZalriVel.Runtime.Gte.Write(1, a.ReadU32((uint)(c.V0 + (int)4)));
                                                ZalriVel.Runtime.Gte.Rtps(12, false);
                                                c.V0 = (uint)((int)((int)(c.T3) + (int)(uint)0x20));
                                                a.WriteU32((uint)c.V0, ZalriVel.Runtime.Gte.Read(14));
                                                a.WriteU32((uint)c.T9, ZalriVel.Runtime.Gte.Read(16));
                                                a.WriteU32((uint)(c.T9 + (int)4), ZalriVel.Runtime.Gte.Read(17));
                                                a.WriteU32((uint)(c.T9 + (int)8), ZalriVel.Runtime.Gte.Read(18));
                                                a.WriteU32((uint)(c.T9 + (int)12), ZalriVel.Runtime.Gte.Read(19));
                                                // A quad is dropped horizontally only when all four
                                                // x values (T3+8, +16, +24 and +32) are negative, or
                                                // all four are at least the limit at 0x1F800098. The
                                                // y values from T3+10 onward get the same test
                                                // against 0x1F80009A.
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)1));
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)9));
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)17));
                                                        if ((int)c.V0 < 0)
                                                        {
                                                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)25));
                                                            if ((int)c.V0 < 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)1));
                                                }
                                                c.V1 = 0x1F800000u;
                                                c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + (int)152));
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)9));
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)17));
                                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                        if (c.V0 == 0)
                                                        {
                                                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)25));
                                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                            if (c.V0 == 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)3));
                                                if ((int)c.V0 < 0)
                                                {
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)11));
                                                    if ((int)c.V0 < 0)
                                                    {
                                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)19));
                                                        if ((int)c.V0 < 0)
                                                        {
                                                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)27));
                                                            if ((int)c.V0 < 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)3));
                                                }
                                                c.V1 = 0x1F800000u;
                                                c.V1 = (uint)(short)a.ReadU16((uint)(c.V1 + (int)154));
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (c.V0 != 0)
                                                {
                                                    // S0 is set to 3 on both paths so that the clamp
                                                    // loop below makes four passes, from SP+148 down to
                                                    // SP+136.
                                                    c.S0 = 0 + (uint)3;
                                                }
                                                else
                                                {
                                                    c.S0 = 0 + (uint)3;
                                                    c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)11));
                                                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                    if (c.V0 == 0)
                                                    {
                                                        c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)19));
                                                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                        if (c.V0 == 0)
                                                        {
                                                            c.V0 = (uint)(short)a.ReadU16((uint)(c.A2 + (int)27));
                                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                            if (c.V0 == 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                c.V1 = (uint)((int)((int)(c.T9) + (int)(uint)0xc));
                                                while (true)
                                                {
                                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                                    c.V0 = a.ReadU32((uint)c.V1);
                                                    c.S7 = a.ReadU32((uint)c.SP + (uint)(int)192);
                                                    c.V0 = (uint)((int)((int)(c.V0) - (int)(c.S7)));
                                                    if ((int)c.V0 >= 0)
                                                    {
                                                        a.WriteU32((uint)c.V1, (uint)(c.V0));
                                                        c.V0 = (uint)((int)c.S5 < (int)c.V0 ? 1 : 0);
                                                        if (c.V0 != 0)
                                                        {
                                                            a.WriteU32((uint)c.V1, (uint)(c.S5));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        a.WriteU32((uint)c.V1, (uint)(c.V0));
                                                        a.WriteU32((uint)c.V1, (uint)0);
                                                    }
                                                    c.S0 = (uint)((int)((int)(c.S0) + -1));
                                                    if ((int)c.S0 < 0)
                                                    {
                                                        break;
                                                    }
                                                    c.V1 = (uint)((int)((int)(c.V1) + -4));
                                                }
                                                c.V1 = (uint)((int)((int)(c.V1) + -4));
                                                c.V1 = a.ReadU32((uint)(c.S3 + (int)4));
                                                c.V0 = a.ReadU32((uint)c.SP + (uint)(int)136);
                                                {
                                                    var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                    c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                                }
                                                c.S7 = c.LO;
                                                c.V1 = c.S7 >> 16;
                                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                                if (c.V0 == 0)
                                                {
                                                    c.V1 = 0 + (uint)255;
                                                }
                                                // Shading works as for triangles, but with four
                                                // shades at SP+152..155. T2 and T1 are reused here
                                                // as shade holders, so the write cursor normally
                                                // held in T2 is only restored from T3 after the
                                                // group.
                                                c.A3 = a.ReadU8((uint)(c.S6 + (int)278));
                                                c.V0 = a.ReadU32((uint)c.SP + (uint)(int)140);
                                                a.WriteU8((uint)c.SP + (uint)(int)152, (byte)(c.V1));
                                                c.T2 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                a.WriteU8((uint)c.SP + (uint)(int)152, (byte)(c.T2));
                                                c.V1 = a.ReadU32((uint)(c.T4 + (int)4));
                                                {
                                                    var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                    c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                                }
                                                c.S7 = c.LO;
                                                c.V1 = c.S7 >> 16;
                                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                                if (c.V0 != 0)
                                                {
                                                    c.T1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                }
                                                else
                                                {
                                                    c.T1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                    c.V1 = 0 + (uint)255;
                                                    c.T1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                }
                                                a.WriteU8((uint)c.SP + (uint)(int)153, (byte)(c.T1));
                                                c.V1 = a.ReadU32((uint)(c.A1 + (int)4));
                                                c.V0 = a.ReadU32((uint)c.SP + (uint)(int)144);
                                                {
                                                    var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                    c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                                }
                                                c.S7 = c.LO;
                                                c.V1 = c.S7 >> 16;
                                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                                if (c.V0 != 0)
                                                {
                                                    c.A1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                }
                                                else
                                                {
                                                    c.A1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                    c.V1 = 0 + (uint)255;
                                                    c.A1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                }
                                                a.WriteU8((uint)c.SP + (uint)(int)154, (byte)(c.A1));
                                                c.V1 = a.ReadU32((uint)(c.T5 + (int)4));
                                                c.V0 = a.ReadU32((uint)c.SP + (uint)(int)148);
                                                {
                                                    var _p = (ulong)((long)((int)c.V1) * (long)((int)c.V0));
                                                    c.LO = (uint)_p; c.HI = (uint)(_p >> 32);
                                                }
                                                c.S7 = c.LO;
                                                c.V1 = c.S7 >> 16;
                                                c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
                                                if (c.V0 != 0)
                                                {
                                                    c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                }
                                                else
                                                {
                                                    c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                    c.V1 = 0 + (uint)255;
                                                    c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.A3));
                                                }
                                                // The quad is dropped only when all four XORed
                                                // shades are zero, with T2, T1, A1 and V1 tested in
                                                // that order.
                                                c.V0 = (uint)((uint)(c.T2) & (uint)0xff);
                                                if (c.V0 != 0)
                                                {
                                                    a.WriteU8((uint)c.SP + (uint)(int)155, (byte)(c.V1));
                                                }
                                                else
                                                {
                                                    a.WriteU8((uint)c.SP + (uint)(int)155, (byte)(c.V1));
                                                    c.V0 = (uint)((uint)(c.T1) & (uint)0xff);
                                                    if (c.V0 != 0)
                                                    {
                                                        c.V0 = (uint)((uint)(c.A1) & (uint)0xff);
                                                    }
                                                    else
                                                    {
                                                        c.V0 = (uint)((uint)(c.A1) & (uint)0xff);
                                                        if (c.V0 != 0)
                                                        {
                                                            c.V0 = (uint)((uint)(c.V1) & (uint)0xff);
                                                        }
                                                        else
                                                        {
                                                            c.V0 = (uint)((uint)(c.V1) & (uint)0xff);
                                                            if (c.V0 == 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                // The colour bytes go to T3+4..6, +12..14, +20..22
                                                // and +28..30, each being the vertex's shade ANDed
                                                // with the matching byte at T0.
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)152);
                                                c.V1 = a.ReadU8((uint)c.T0);
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)-3), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)152);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)-2), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)152);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)-1), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)153);
                                                c.V1 = a.ReadU8((uint)c.T0);
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)5), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)153);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)6), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)153);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)7), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)154);
                                                c.V1 = a.ReadU8((uint)c.T0);
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)13), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)154);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)14), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)154);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)15), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)155);
                                                c.V1 = a.ReadU8((uint)c.T0);
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)21), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)155);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)1));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)22), (byte)(c.V0));
                                                c.V0 = a.ReadU8((uint)c.SP + (uint)(int)155);
                                                c.V1 = a.ReadU8((uint)(c.T0 + (int)2));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.V1));
                                                a.WriteU8((uint)(c.A2 + (int)23), (byte)(c.V0));
                                                // Linking uses the same 24-bit splice as for
                                                // triangles. The block here is 36 bytes, so byte +3
                                                // receives 8 (the words after the first) and byte +7
                                                // receives 58, and T3 and A2 advance 0x24.
                                                c.V0 = 0x1F800000u;
                                                c.V0 = a.ReadU32((uint)(c.V0 + (int)156));
                                                c.A0 = (uint)((int)(c.A0) << 2);
                                                c.A0 = (uint)((int)((int)(c.A0) + (int)(c.V0)));
                                                c.V0 = a.ReadU32((uint)c.T3);
                                                c.V1 = a.ReadU32((uint)c.A0);
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.FP));
                                                c.V1 = (uint)((uint)(c.V1) & (uint)(c.S1));
                                                c.V0 = (uint)((uint)(c.V0) | (uint)(c.V1));
                                                c.V1 = (uint)((uint)(c.T3) & (uint)(c.S1));
                                                a.WriteU32((uint)c.T3, (uint)(c.V0));
                                                c.V0 = a.ReadU32((uint)c.A0);
                                                c.T3 = (uint)((int)((int)(c.T3) + (int)(uint)0x24));
                                                c.V0 = (uint)((uint)(c.V0) & (uint)(c.FP));
                                                c.V0 = (uint)((uint)(c.V0) | (uint)(c.V1));
                                                a.WriteU32((uint)c.A0, (uint)(c.V0));
                                                c.V0 = 0 + (uint)8;
                                                a.WriteU8((uint)(c.A2 + (int)-4), (byte)(c.V0));
                                                c.V0 = 0 + (uint)58;
                                                a.WriteU8((uint)(c.A2 + (int)0), (byte)(c.V0));
                                                c.A2 = (uint)((int)((int)(c.A2) + (int)(uint)0x24));
                                            } while (false);
                                            // Quad records are 0x14 bytes, so T6 and T7 step by
                                            // 20. S4 and S2 follow the same countdown and per-face
                                            // stepping as for triangles.
                                            c.T6 = (uint)((int)((int)(c.T6) + (int)(uint)0x14));
                                            c.T7 = (uint)((int)((int)(c.T7) + (int)(uint)0x14));
                                            c.V0 = (uint)((int)((int)(c.S4) + -1));
                                            c.S4 = (uint)((int)(c.V0) + (int)((uint)0));
                                            c.V0 = (uint)((int)(c.V0) << 16);
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            c.S7 = 0xFFFFFFFFu;
                                            if (c.V0 == c.S7)
                                            {
                                                break;
                                            }
                                            c.S2 = (uint)((int)((int)(c.S2) + (int)(uint)0x4));
                                        }
                                        c.S2 = (uint)((int)((int)(c.S2) + (int)(uint)0x4));
                                    }
                                    // T2 resumes as the write cursor, taking the value T3 reached
                                    // after the last quad written.
                                    c.T2 = (uint)((int)(c.T3) + (int)((uint)0));
                                }
                                else
                                {
                                    c.V0 = (uint)((int)(c.A0) << 16);
                                }
                            }
                        } while (c.T8 != 0);
                    }
                    // The final cursor is written back to 0x1F800010 so that later writers
                    // continue after these primitives. The word at 0x1F800004 selects a pair of
                    // 32-byte blocks: A1 = 0x800F0FF4 + 32·i and A0 = that address + 0x40.
                    // Example: i = 1 gives 0x800F1014 and 0x800F1054.
                    c.T0 = 0xFF0000u;
                    c.T0 = (uint)((uint)(c.T0) | (uint)0xffff);
                    c.A2 = 0x800F0000u;
                    c.A2 = (uint)((int)((int)(c.A2) + (int)(uint)0xff4));
                    c.A0 = 0x1F800000u;
                    c.A0 = a.ReadU32((uint)(c.A0 + (int)4));
                    c.A3 = 0x1F800000u;
                    c.A3 = a.ReadU32((uint)(c.A3 + (int)156));
                    c.T1 = 0xFF000000u;
                    c.At = 0x1F800000u;
                    a.WriteU32((uint)(c.At + (int)16), (uint)(c.T2));
                    c.A0 = (uint)((int)(c.A0) << 5);
                    c.A1 = (uint)((int)((int)(c.A0) + (int)(c.A2)));
                    c.A2 = (uint)((int)((int)(c.A2) + (int)(uint)0x40));
                    c.A0 = (uint)((int)((int)(c.A0) + (int)(c.A2)));
                    // The first block is linked into table slot 1 (table + 4) and the second into
                    // slot 2 (table + 8), using the same 24-bit splice as the faces. Each block
                    // thus goes in front of the faces already linked to its slot.
                    c.V1 = a.ReadU32((uint)c.A1);
                    c.V0 = a.ReadU32((uint)(c.A3 + (int)4));
                    c.V1 = (uint)((uint)(c.V1) & (uint)(c.T1));
                    c.V0 = (uint)((uint)(c.V0) & (uint)(c.T0));
                    c.V1 = (uint)((uint)(c.V1) | (uint)(c.V0));
                    a.WriteU32((uint)c.A1, (uint)(c.V1));
                    c.V0 = a.ReadU32((uint)(c.A3 + (int)4));
                    c.A1 = (uint)((uint)(c.A1) & (uint)(c.T0));
                    c.V0 = (uint)((uint)(c.V0) & (uint)(c.T1));
                    c.V0 = (uint)((uint)(c.V0) | (uint)(c.A1));
                    a.WriteU32((uint)(c.A3 + (int)4), (uint)(c.V0));
                    c.V1 = a.ReadU32((uint)c.A0);
                    c.V0 = a.ReadU32((uint)(c.A3 + (int)8));
                    c.V1 = (uint)((uint)(c.V1) & (uint)(c.T1));
                    c.V0 = (uint)((uint)(c.V0) & (uint)(c.T0));
                    c.V1 = (uint)((uint)(c.V1) | (uint)(c.V0));
                    a.WriteU32((uint)c.A0, (uint)(c.V1));
                    c.V0 = a.ReadU32((uint)(c.A3 + (int)8));
                    c.A0 = (uint)((uint)(c.A0) & (uint)(c.T0));
                    c.V0 = (uint)((uint)(c.V0) & (uint)(c.T1));
                    c.V0 = (uint)((uint)(c.V0) | (uint)(c.A0));
                    a.WriteU32((uint)(c.A3 + (int)8), (uint)(c.V0));
                    // Restores RA, FP and S0–S7 from SP+200..236 and releases 240 bytes of stack.
                    // That frame and the saved words must be in place when this method is entered,
                    // because nothing here stores them. RA is only loaded into the context; the
                    // method itself returns to its C# caller.
                    c.RA = a.ReadU32((uint)c.SP + (uint)(int)236);
                    c.FP = a.ReadU32((uint)c.SP + (uint)(int)232);
                    c.S7 = a.ReadU32((uint)c.SP + (uint)(int)228);
                    c.S6 = a.ReadU32((uint)c.SP + (uint)(int)224);
                    c.S5 = a.ReadU32((uint)c.SP + (uint)(int)220);
                    c.S4 = a.ReadU32((uint)c.SP + (uint)(int)216);
                    c.S3 = a.ReadU32((uint)c.SP + (uint)(int)212);
                    c.S2 = a.ReadU32((uint)c.SP + (uint)(int)208);
                    c.S1 = a.ReadU32((uint)c.SP + (uint)(int)204);
                    c.S0 = a.ReadU32((uint)c.SP + (uint)(int)200);
                    c.SP = (uint)((int)(c.SP) + (int)(uint)0xf0);
        }
    }
}
