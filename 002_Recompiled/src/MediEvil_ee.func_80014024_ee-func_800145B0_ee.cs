/*
 * Runs per-frame logic for the object whose pointer sits at word 528482304+164 (below, the record)
 * and for the object at that record's +144, reading and writing game memory through PSMemory and
 * passing arguments and results in CpuContext registers. Several routines compare the squared X/Z
 * distance (words +36 and +44) between one of these and the object at +1328 of the record whose
 * address is stored at 0x800EDB3C. When that distance is inside a fixed radius, they call
 * MediEvil_game.func_80046D74 with a small code and 1. func_80014024_ee, func_80014368_ee,
 * func_80014468_ee and func_800145B0_ee set up no stack frame of their own: they rely on S0, S1,
 * V0, V1 and the frame their caller left, and they pop that frame themselves. func_80014444_ee
 * zeroes object words +48 and +56, which func_80014534_ee and func_80014574 later test before
 * passing them on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_ee {
        #region Functions

        /// <summary>
        /// Needs V1, S0 and S1 loaded and a 48-byte frame that holds RA, S1 and S0 at SP+40, +36
        /// and +32. It projects the S1-to-S0 offset onto an axis, clamps it, and calls
        /// func_800485EC with the resulting point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014024_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 1u;
            // Only when V1 is 1 does it call func_80048548 with A0 = 127 and A1 = 1 and clear word
            // S0+76. The 127 put in A0 on the other path is overwritten at the next load.
            if (c.V1 != c.V0) {
                c.A0 = 127u;
            } else {
                c.A0 = 127u;
                c.A1 = c.V0;
                c.RA = 0x80014038;
                MediEvil_game.func_80048548(c, m);
                a.WriteU32(c.S0 + 76u, 0u);
            }
            // The three S1 minus S0 differences at +36, +40 and +44 go to SP+16, +20 and +24 in
            // the caller's frame. Only the +36 and +44 differences feed the projection.
            c.A0 = a.ReadU32(c.S1 + 36u);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.S1 + 40u);
            c.V1 = a.ReadU32(c.S0 + 40u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 44u);
            c.V0 = a.ReadU32(c.S0 + 44u);
            c.V1 = c.V1 - c.V0;
            a.WriteU32(c.SP + 24u, c.V1);
            c.V0 = a.ReadU32(c.S0 + 20u);
            long lo1;
            long hi1;
            {
                // Each such block forms the full signed 64-bit product and splits it into LO and
                // HI, as the MIPS mult does. The code then uses only LO, so products beyond 32
                // bits keep their low word.
                long result = (long)(int)c.V0 * (int)c.A0;
                lo1 = (int)result;
                hi1 = (int)(result >> 32);
            }
            c.LO = (uint)lo1;
            c.HI = (uint)hi1;
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 28u);
            long lo2;
            long hi2;
            {
                long result = (long)(int)c.V0 * (int)c.V1;
                lo2 = (int)result;
                hi2 = (int)(result >> 32);
            }
            c.LO = (uint)lo2;
            c.HI = (uint)hi2;
            c.V1 = c.LO;
            c.V0 = c.A0 + c.V1;
            // The projection is (word S0+20 × dx + word S0+28 × dz) >> 12. For example, with S0+20
            // = 4096, S0+28 = 0 and dx = 1000, it is 4096000 >> 12 = 1000.
            c.V1 = (uint)((int)c.V0 >> 12);
            // This clamps V1 to the range -630 to 630. A0 records whether the value was below 631,
            // and that flag picks 630 for values above the range. Example: a projection of 1000
            // gives 630, and -700 gives -630 (4294966666 read as signed).
            c.A0 = (uint)((int)c.V1 < 631 ? 1 : 0);
            if (c.A0 != 0) {
                c.V0 = c.V1;
            } else {
                c.V0 = c.V1;
                c.V0 = 630u;
            }
            c.V0 = (uint)((int)c.V0 < -630 ? 1 : 0);
            if (c.V0 == 0) {
                if (c.A0 == 0) {
                    c.V1 = 630u;
                }
            } else {
                c.V1 = 4294966666u;
            }
            c.V0 = a.ReadU32(c.S0 + 20u);
            long lo3;
            long hi3;
            {
                // The clamped value scales the same two axis words again, so the offsets added at
                // +52 and +60 are axis × clamped >> 12. Example: 4096 × 630 >> 12 = 630.
                long result = (long)(int)c.V0 * (int)c.V1;
                lo3 = (int)result;
                hi3 = (int)(result >> 32);
            }
            c.LO = (uint)lo3;
            c.HI = (uint)hi3;
            c.T1 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 28u);
            long lo4;
            long hi4;
            {
                long result = (long)(int)c.V0 * (int)c.V1;
                lo4 = (int)result;
                hi4 = (int)(result >> 32);
            }
            c.LO = (uint)lo4;
            c.HI = (uint)hi4;
            c.A2 = a.ReadU32(c.S0 + 72u);
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.S0 + 4u);
            c.A3 = a.ReadU32(c.S0 + 44u);
            long lo5;
            long hi5;
            {
                // LO holds word S0+4 × word S0+72 until A1 picks it up; the next multiply replaces
                // it.
                long result = (long)(int)c.V0 * (int)c.A2;
                lo5 = (int)result;
                hi5 = (int)(result >> 32);
            }
            c.LO = (uint)lo5;
            c.HI = (uint)hi5;
            c.V0 = a.ReadU32(c.S0 + 40u);
            // The Y of the new point (+56) is copied straight from +40. X (+52) and Z (+60) are
            // the object position plus the clamped axis offset.
            a.WriteU32(c.S0 + 56u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 36u);
            c.V1 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 52u, c.V0);
            c.V0 = (uint)((int)c.A0 >> 12);
            c.A3 = c.A3 + c.V0;
            // This adds up to 0x800E11E0 as the base of a table of 4-byte entries. The index is
            // the halfword at S0+68 masked to 12 bits, and the signed halfword at entry+2 is read.
            // Example: 0x1005 gives index 5, so byte offset 20.
            c.V1 = 2148401152u;
            c.V0 = a.ReadU16(c.S0 + 68u);
            c.A0 = a.ReadU32(c.S0 + 12u);
            c.V1 = c.V1 + 4576u;
            a.WriteU32(c.S0 + 60u, c.A3);
            c.V0 = c.V0 & 4095u;
            c.A1 = c.LO;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            long lo6;
            long hi6;
            {
                long result = (long)(int)c.A0 * (int)c.A2;
                lo6 = (int)result;
                hi6 = (int)(result >> 32);
            }
            c.LO = (uint)lo6;
            c.HI = (uint)hi6;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            c.A0 = a.ReadU32(c.S0 + 52u);
            // The X argument adds (S0+4 × S0+72) >> 16 to the stored point.
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A0 = c.A0 + c.A1;
            // The shifts and adds form 25 × v, which is then shifted right by 10. Example: v =
            // 4096 gives 102400 >> 10 = 100, added to the Y at +56.
            c.A1 = c.V0 << 1;
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 << 3;
            c.A1 = c.A1 + c.V0;
            c.V0 = a.ReadU32(c.S0 + 56u);
            c.A1 = (uint)((int)c.A1 >> 10);
            c.A1 = c.V0 + c.A1;
            c.T1 = c.LO;
            // The Z argument adds (S0+12 × S0+72) >> 16 to the stored Z. A3 = 1 is the fourth
            // argument.
            c.A2 = (uint)((int)c.T1 >> 16);
            c.A2 = c.A3 + c.A2;
            c.A3 = 1u;
            c.RA = 0x8001418C;
            MediEvil_game.func_800485EC(c, m);
            // This pops the caller's 48-byte frame, restoring RA, S1 and S0 from where the caller
            // saved them.
            c.RA = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// While the signed halfword at record+98 stays positive, does nothing. Otherwise it resets
        /// that halfword and tests whether the object at record+144 lies close enough to the +1328
        /// object, and whether that object's word +40 is low enough, before calling
        /// func_80046D74(2, 1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800141A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V1 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 98u);
            if ((int)c.V0 > 0) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 9412u);
                c.A0 = a.ReadU32(c.V1 + 144u);
                // The halfword is written back as 0 only on this path, so a negative value is
                // reset while a positive one is left untouched.
                a.WriteU16(c.V1 + 98u, (ushort)0);
                c.A1 = a.ReadU32(c.V0 + 1328u);
                c.V1 = a.ReadU32(c.A0 + 36u);
                c.V0 = a.ReadU32(c.A1 + 36u);
                c.V0 = c.V0 - c.V1;
                long lo1;
                long hi1;
                {
                    // Each squared difference keeps only the low 32 bits. A difference whose size
                    // exceeds 46340 therefore gives a wrapped square.
                    long result = (long)(int)c.V0 * (int)c.V0;
                    lo1 = (int)result;
                    hi1 = (int)(result >> 32);
                }
                c.LO = (uint)lo1;
                c.HI = (uint)hi1;
                c.V0 = a.ReadU32(c.A1 + 44u);
                c.V1 = a.ReadU32(c.A0 + 44u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long lo2;
                long hi2;
                {
                    long result = (long)(int)c.V0 * (int)c.V0;
                    lo2 = (int)result;
                    hi2 = (int)(result >> 32);
                }
                c.LO = (uint)lo2;
                c.HI = (uint)hi2;
                // The threshold is 393216 | 3684 = 396900, which is 630 × 630. The unsigned
                // compare takes this path when the squared distance is at most 396900.
                c.V0 = 393216u;
                c.V0 = c.V0 | 3684u;
                c.V1 = c.LO;
                c.V1 = c.A2 + c.V1;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = a.ReadU32(c.A1 + 40u);
                    // A second, signed test requires word +40 of the +1328 object to be below
                    // -4550 before the call.
                    c.V0 = (uint)((int)c.V0 < -4550 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.A0 = 2u;
                    } else {
                        c.A0 = 2u;
                        c.A1 = 1u;
                        c.RA = 0x80014234;
                        MediEvil_game.func_80046D74(c, m);
                    }
                }
            }
            c.RA = a.ReadU32(c.SP + 16u);
            // Every path returns 0 in V0.
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Adds 1000 to word +72 of the object at record+144, then measures from the record itself
        /// (not that object) to the +1328 object. If the squared X/Z distance is at most 131072 |
        /// 28927 = 159999, that is under 400 × 400, it calls func_80046D74(3, 1). It returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014244(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A1 = a.ReadU32(c.A0 + 144u);
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.A1 + 72u);
            c.V1 = a.ReadU32(c.V1 - 9412u);
            c.V0 = c.V0 + 1000u;
            a.WriteU32(c.A1 + 72u, c.V0);
            c.A1 = a.ReadU32(c.V1 + 1328u);
            c.V1 = a.ReadU32(c.A0 + 36u);
            c.V0 = a.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 - c.V1;
            long lo1;
            long hi1;
            {
                long result = (long)(int)c.V0 * (int)c.V0;
                lo1 = (int)result;
                hi1 = (int)(result >> 32);
            }
            c.LO = (uint)lo1;
            c.HI = (uint)hi1;
            c.V0 = a.ReadU32(c.A1 + 44u);
            c.V1 = a.ReadU32(c.A0 + 44u);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long lo2;
            long hi2;
            {
                long result = (long)(int)c.V0 * (int)c.V0;
                lo2 = (int)result;
                hi2 = (int)(result >> 32);
            }
            c.LO = (uint)lo2;
            c.HI = (uint)hi2;
            c.V0 = 131072u;
            c.V0 = c.V0 | 28927u;
            c.V1 = c.LO;
            c.V1 = c.A2 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.A0 = 3u;
            } else {
                c.A0 = 3u;
                c.A1 = 1u;
                c.RA = 0x800142C0;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Adds 1000 to word +72 of the object at record+144. It then reads the signed byte at +92
        /// of the object at record+116. Only when that byte equals 16 does it clear the byte and
        /// call func_80046D74(4, 1). It returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800142D0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V1 = a.ReadU32(c.A0 + 144u);
            c.V0 = a.ReadU32(c.V1 + 72u);
            c.V0 = c.V0 + 1000u;
            a.WriteU32(c.V1 + 72u, c.V0);
            c.A0 = a.ReadU32(c.A0 + 116u);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92u);
            c.V0 = 16u;
            if (c.V1 == c.V0) {
                a.WriteU8(c.A0 + 92u, (byte)0);
                c.A0 = 4u;
                c.A1 = 1u;
                c.RA = 0x80014320;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Adds 1000 to word +72 and subtracts 20 from word +40 of the object at record+144. Once
        /// the new +72 value is above 65535 in a signed compare, it calls func_80046D74(1, 1). It
        /// returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014330(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU32(c.A0 + 72u);
            c.V1 = a.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 + 1000u;
            c.V1 = c.V1 - 20u;
            a.WriteU32(c.A0 + 72u, c.V0);
            a.WriteU32(c.A0 + 40u, c.V1);
            c.V1 = c.V0;
            c.V0 = 65535u;
            // Example: a stored 65000 becomes 66000, which exceeds 65535, so the call is made. A
            // stored 64000 becomes 65000 and is left alone.
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A1 = c.A0;
                c.RA = 0x8001437C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Runs the tail of func_80014330. It expects V0 = 65535, V1 = the updated counter, and a
        /// 24-byte frame with RA at SP+16 already pushed by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = 1u;
            } else {
                c.A0 = 1u;
                c.A1 = c.A0;
                c.RA = 0x8001437C;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Compares the +1328 object's position with the signed halfwords at +20 and +24 of the
        /// structure at record+12. The squared distance must be at most 393216 | 3683 = 396899, so
        /// strictly under 630 × 630. If it is, the code checks a flag and a height before calling
        /// func_800483F8. V0 is not set on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001438C_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V1 = 2148466688u;
            c.V0 = 528482304u;
            c.A3 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V1 - 9412u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            c.A0 = a.ReadU32(c.A3 + 12u);
            c.A1 = a.ReadU32(c.V0 + 1328u);
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 20u);
            c.V0 = a.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 - c.V1;
            long lo1;
            long hi1;
            {
                long result = (long)(int)c.V0 * (int)c.V0;
                lo1 = (int)result;
                hi1 = (int)(result >> 32);
            }
            c.LO = (uint)lo1;
            c.HI = (uint)hi1;
            c.V1 = (uint)(short)a.ReadU16(c.A0 + 24u);
            c.V0 = a.ReadU32(c.A1 + 44u);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long lo2;
            long hi2;
            {
                long result = (long)(int)c.V0 * (int)c.V0;
                lo2 = (int)result;
                hi2 = (int)(result >> 32);
            }
            c.LO = (uint)lo2;
            c.HI = (uint)hi2;
            c.V0 = 393216u;
            c.V0 = c.V0 | 3683u;
            c.V1 = c.LO;
            c.V1 = c.A2 + c.V1;
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                c.V1 = 2097152u;
            } else {
                c.V1 = 2097152u;
                // When bit 0x200000 of word +80 is clear, the call happens. When that bit is set,
                // it happens only if word +40 is below -4700, signed.
                c.V0 = a.ReadU32(c.A1 + 80u);
                c.V0 = c.V0 & c.V1;
                c.A0 = c.A1;
                bool shouldTrigger = c.V0 == 0;
                if (!shouldTrigger) {
                    c.V0 = a.ReadU32(c.A1 + 40u);
                    c.V0 = (uint)((int)c.V0 < -4700 ? 1 : 0);
                    shouldTrigger = c.V0 != 0;
                }
                if (shouldTrigger) {
                    // The arguments are A0 = the +1328 object, A1 = word +128 of the structure at
                    // record+8, and A2 = A3 = 0. A fifth argument of 0 is stored at SP+16 in this
                    // 32-byte frame.
                    c.V0 = a.ReadU32(c.A3 + 8u);
                    c.A2 = 0u;
                    a.WriteU32(c.SP + 16u, 0u);
                    c.A1 = a.ReadU32(c.V0 + 128u);
                    c.A3 = c.A2;
                    c.RA = 0x80014434;
                    MediEvil_game.func_800483F8(c, m);
                }
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Sets up the object at record+144 (kept in S0) after calling func_80046D74(1, 1) and then
        /// func_80047FC8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014444_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.A0 = 1u;
            a.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A1 = c.A0;
            c.RA = 0x8001446C;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 0x80014474;
            MediEvil_game.func_80047FC8(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            // The address S0+8 is stored at +12 of the structure whose address is the first word
            // of the block at record+112.
            c.V0 = a.ReadU32(c.V1 + 112u);
            c.V0 = a.ReadU32(c.V0);
            c.A1 = c.S0 + 8u;
            a.WriteU32(c.V0 + 12u, c.A1);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 16u);
            // Each of the three bytes at +16, +17 and +18 of the structure at record+12 is
            // multiplied by 16 into halfwords S0+40, +42 and +44. Example: a byte of 10 becomes
            // 160.
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S0 + 42u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 18u);
            c.A0 = c.S0 + 40u;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S0 + 44u, (ushort)c.V0);
            c.RA = 0x800144DC;
            // func_800A7C4C receives the address of those three halfwords.
            MediEvil_game.func_800A7C4C(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            // The record's X, Y and Z (+36, +40, +44) become S0+28, +32 and +36. The +32 value is
            // then overwritten with Y minus 55, so the final Y sits 55 lower.
            a.WriteU32(c.S0 + 28u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.S0 + 32u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 - 55u;
            // Words +0, +4, +48, +52 and +56 are zeroed. func_80014534_ee and func_80014574 test
            // +48 and +56 later.
            a.WriteU32(c.S0, 0u);
            a.WriteU32(c.S0 + 4u, 0u);
            a.WriteU32(c.S0 + 48u, 0u);
            a.WriteU32(c.S0 + 52u, 0u);
            a.WriteU32(c.S0 + 56u, 0u);
            a.WriteU32(c.S0 + 32u, c.V0);
            a.WriteU32(c.S0 + 36u, c.V1);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Repeats func_80014444_ee from just after its first call. It needs S0 = the object, S1 =
        /// 528482304, A0 set, and the 32-byte frame with RA, S1 and S0 at SP+24, +20 and +16. A1 is
        /// copied from A0 before func_80047FC8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.A1 = c.A0;
            c.RA = 0x80014474;
            MediEvil_game.func_80047FC8(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 112u);
            c.V0 = a.ReadU32(c.V0);
            c.A1 = c.S0 + 8u;
            a.WriteU32(c.V0 + 12u, c.A1);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 16u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S0 + 40u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S0 + 42u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 18u);
            c.A0 = c.S0 + 40u;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S0 + 44u, (ushort)c.V0);
            c.RA = 0x800144DC;
            MediEvil_game.func_800A7C4C(c, m);
            c.V1 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            a.WriteU32(c.S0 + 28u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40u);
            a.WriteU32(c.S0 + 32u, c.V0);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 - 55u;
            a.WriteU32(c.S0, 0u);
            a.WriteU32(c.S0 + 4u, 0u);
            a.WriteU32(c.S0 + 48u, 0u);
            a.WriteU32(c.S0 + 52u, 0u);
            a.WriteU32(c.S0 + 56u, 0u);
            a.WriteU32(c.S0 + 32u, c.V0);
            a.WriteU32(c.S0 + 36u, c.V1);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Calls func_80058E2C with word +48 of the object at record+144 only when that word is
        /// nonzero. It leaves the word in place and does not set V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014534_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.V0 + 48u);
            if (c.A0 != 0) {
                c.RA = 0x80014564;
                MediEvil_game.func_80058E2C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Releases up to two handles held by the object at record+144. If word +48 is nonzero, it
        /// passes it to func_80058688 and then zeroes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014574(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.S0 + 48u);
            if (c.A0 != 0) {
                c.RA = 0x800145A8;
                MediEvil_game.func_80058688(c, m);
                // Clearing +48 after the call means a second run skips func_80058688.
                a.WriteU32(c.S0 + 48u, 0u);
            }
            // Word +56 is passed to func_800A4B40 when nonzero but is not cleared here.
            c.A0 = a.ReadU32(c.S0 + 56u);
            if (c.A0 != 0) {
                c.RA = 0x800145C4;
                MediEvil_game.func_800A4B40(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Runs the tail of func_80014574. A0 must already hold word +56, and the caller's 24-byte
        /// frame must hold RA at SP+20 and S0 at SP+16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_ee(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            if (c.A0 != 0) {
                c.RA = 0x800145C4;
                MediEvil_game.func_800A4B40(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        #endregion
    }
}
