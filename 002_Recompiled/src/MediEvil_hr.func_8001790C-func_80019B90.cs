/*
 * Game routines that run on an emulated MIPS register file (CpuContext) and memory (PSMemory).
 * Arguments arrive in A0–A3 and results leave in V0. SP is lowered on entry and restored on exit,
 * and RA and callee-saved S registers are spilled into that frame around calls. The first five
 * methods each load a shared structure pointer from the word at 528482304 + 164. They read its
 * words at offsets 36, 40 and 44 and linked records at offsets 128, 140 and 144, compare squared
 * distances against fixed limits, update halfwords and flag bits of the record at offset 128, and
 * call MediEvil_game helpers. The remaining methods only load a value and pass the context to
 * Dispatcher.Call.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_hr {
        /// <summary>
        /// Compares the signed halfword at the start of the record at offset 144 with the signed
        /// halfword at offset 66 of the record at offset 128; V0 is 0 on both exits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001790C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V1 = mem.ReadU32(c.V0 + 144u);
            c.A1 = mem.ReadU32(c.V0 + 128u);
            // Both sides are sign-extended before comparing, so 0xFFFF and -1 count as equal; V1
            // keeps the unsigned copy for the store below.
            c.A0 = (uint)(short)mem.ReadU16(c.V1);
            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 66u);
            c.V1 = mem.ReadU16(c.V1 + 0);
            // On a mismatch the value is copied to offset 10 of the record and bit 512 of its
            // first word is set; on a match nothing is stored and func_80046D74 gets A0 = 14, A1 =
            // 1 instead.
            if (c.A0 != c.V0) {
                c.A0 = 14u;
            } else {
                c.A0 = 14u;
                c.A1 = 1u;
                c.RA = 2147580224u;
                MediEvil_game.func_80046D74(c, m);
                goto block_3;
            }
            c.V0 = mem.ReadU32(c.A1 + 0);
            mem.WriteU16(c.A1 + 10u, (ushort)c.V1);
            c.V0 = c.V0 | 512u;
            // Read-modify-write keeps every other bit of the flag word.
            mem.WriteU32(c.A1 + 0u, c.V0);
        block_3:
            c.RA = mem.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns in V0 whether the three words at A0 lie in a band around the shared words 36,
        /// 40, 44: 1 when dx²+dy²+dz² is between 140626 and 1209999 inclusive and |dy| &lt; 200,
        /// otherwise 0. The three differences are also stored at SP+0, +4, +8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017968(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = 528482304u;
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.A0 + 0);
            c.V1 = mem.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 - c.V1;
            {
                // Squares take the signed 64-bit product but keep only LO, so a difference above
                // 46340 in magnitude wraps the 32-bit sum.
                Int64 prod = (Int64)(Int32)c.V0 * (Int64)(Int32)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            c.SP = c.SP - 16u;
            mem.WriteU32(c.SP + 0u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 4u);
            c.V0 = mem.ReadU32(c.A1 + 40u);
            c.T0 = c.LO;
            c.A2 = c.V1 - c.V0;
            {
                Int64 prod = (Int64)(Int32)c.A2 * (Int64)(Int32)c.A2;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            mem.WriteU32(c.SP + 4u, c.A2);
            c.V1 = mem.ReadU32(c.A0 + 8u);
            c.V0 = mem.ReadU32(c.A1 + 44u);
            c.A3 = c.LO;
            c.V1 = c.V1 - c.V0;
            {
                Int64 prod = (Int64)(Int32)c.V1 * (Int64)(Int32)c.V1;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            // A1 becomes -140626 (0xFFFDDAAE) and A0 becomes 1069373; adding A1 to the sum and
            // then comparing unsigned tests both bounds at once.
            c.A1 = 4294770688u;
            c.A1 = c.A1 | 55982u;
            c.A0 = 1048576u;
            c.A0 = c.A0 | 20797u;
            c.V0 = c.T0 + c.A3;
            c.T2 = c.LO;
            c.V0 = c.V0 + c.T2;
            c.V0 = c.V0 + c.A1;
            // Example: a sum of 140625 gives -1 after the add, which is 0xFFFFFFFF unsigned and
            // above 1069373, so the result is 0; a sum of 1209999 gives exactly 1069373 and
            // passes; 1210000 fails.
            c.A0 = c.A0 < c.V0 ? (uint)1 : 0;
            if (c.A0 != 0u) {
                mem.WriteU32(c.SP + 8u, c.V1);
            } else {
                mem.WriteU32(c.SP + 8u, c.V1);
                // Branch-free absolute value: the sign mask is 0 or -1, and XOR then subtract
                // negates only negatives, so -250 becomes 250.
                c.A0 = (uint)((Int32)c.A2 >> 31);
                c.V1 = c.A2 ^ c.A0;
                c.V1 = c.V1 - c.A0;
                c.V1 = (int)c.V1 < 200 ? (uint)1 : 0;
                if (c.V1 != 0u) {
                    c.V0 = 1u;
                    goto block_3;
                }
                c.V0 = 1u;
            }
            // Reached both when the sum is out of the band and when |dy| >= 200; only the
            // small-|dy| branch skips it.
            c.V0 = 0u;
        block_3:
            c.SP = c.SP + 16u;
        }

        /// <summary>
        /// Adds to the word at offset 76 of the record at offset 128 the difference between a
        /// scaled middle difference and a fixed bias. dx, dy and dz are words 8, 12 and 16 of the
        /// record at offset 140 minus the shared words 36, 40 and 44. func_8009B1AC receives
        /// dx²+dz² in A0, and its V0 becomes the dividend below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017A10(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.SP = c.SP - 48u;
            // S0 and S1 are callee-saved, so their incoming values go into the frame and come back
            // at exit.
            mem.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 528482304u;
            c.A0 = mem.ReadU32(c.S0 + 164u);
            mem.WriteU32(c.SP + 40u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S1);
            c.V0 = mem.ReadU32(c.A0 + 140u);
            c.V1 = mem.ReadU32(c.A0 + 36u);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            c.S1 = mem.ReadU32(c.A0 + 128u);
            c.V0 = c.V0 - c.V1;
            {
                Int64 prod = (Int64)(Int32)c.V0 * (Int64)(Int32)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            mem.WriteU32(c.SP + 16u, c.V0);
            c.V1 = mem.ReadU32(c.A0 + 140u);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.V1 = mem.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 140u);
            c.V1 = mem.ReadU32(c.A0 + 44u);
            c.V0 = mem.ReadU32(c.V0 + 16u);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                Int64 prod = (Int64)(Int32)c.V0 * (Int64)(Int32)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V1 = c.LO;
            // Only the first and third differences are squared; the middle one waits at SP+20 for
            // the second division.
            c.A0 = c.A1 + c.V1;
            c.RA = 2147580556u;
            MediEvil_game.func_8009B1AC(c, m);
            // The structure pointer is reloaded after the call because A registers are not kept
            // across it; S0 still holds the base.
            c.A1 = mem.ReadU32(c.S0 + 164u);
            c.V1 = mem.ReadU32(c.A1 + 8u);
            c.A0 = mem.ReadU16(c.V1 + 40u);
            c.V1 = mem.ReadU32(c.V1 + 48u);
            {
                // Halfword 40 times word 48 of the record at offset 8, then an arithmetic shift
                // right by 16; for example 0x8000 × 4 gives 2.
                Int64 prod = (Int64)(Int32)c.A0 * (Int64)(Int32)c.V1;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            c.V1 = mem.ReadU32(c.A1 + 128u);
            c.A0 = c.LO;
            c.V1 = mem.ReadU32(c.V1 + 108u);
            c.A0 = (uint)((Int32)c.A0 >> 16);
            {
                Int64 prod = (Int64)(Int32)c.A0 * (Int64)(Int32)c.V1;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            c.V1 = c.LO;
            // This shift is logical, unlike the one above, so a negative product becomes a large
            // positive divisor.
            c.A0 = c.V1 >> 16;
            // A zero divisor skips the division and LO keeps the preceding product; INT_MIN / -1
            // is set by hand because C# would throw OverflowException there.
            if (c.A0 != 0u) {
                if (c.V0 == 2147483648u && c.A0 == unchecked((uint)-1)) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((Int32)c.V0 / (Int32)c.A0);
                    c.HI = (uint)((Int32)c.V0 % (Int32)c.A0);
                }
            }
            c.A0 = c.LO;
            // The quotient is raised to at least 1, so the next division always has a non-zero
            // divisor.
            if (c.A0 == 0u) {
                c.A0 = 1u;
            }
            c.V1 = mem.ReadU32(c.SP + 20u);
            // dy is shifted up 16 bits before dividing; for example dy 3 with divisor 2 gives
            // 196608 / 2 = 98304.
            c.V1 = c.V1 << 16;
            if (c.A0 != 0u) {
                if (c.V1 == 2147483648u && c.A0 == unchecked((uint)-1)) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((Int32)c.V1 / (Int32)c.A0);
                    c.HI = (uint)((Int32)c.V1 % (Int32)c.A0);
                }
            }
            c.V1 = c.LO;
            // The bias is divisor × 7 × 16384: shift by 3 minus itself gives ×7, then <<15 and
            // arithmetic >>1. A divisor of 2 gives 229376.
            c.V0 = c.A0 << 3;
            c.V0 = c.V0 - c.A0;
            c.V0 = c.V0 << 15;
            c.V0 = (uint)((Int32)c.V0 >> 1);
            c.A0 = mem.ReadU32(c.S1 + 76u);
            // With the numbers above the word at offset 76 changes by 98304 − 229376 = −131072.
            c.V1 = c.V1 - c.V0;
            c.A0 = c.A0 + c.V1;
            mem.WriteU32(c.S1 + 76u, c.A0);
            c.RA = mem.ReadU32(c.SP + 40u);
            c.S1 = mem.ReadU32(c.SP + 36u);
            c.S0 = mem.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Increments the halfword counter at offset 2 of the record at offset 144 and tests
        /// dx²+dz² between the shared words 36/44 and words 8/16 of the record at offset 140; V0 is
        /// 0 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017B2C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = 528482304u;
            c.A1 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V1 = mem.ReadU32(c.A1 + 144u);
            c.A3 = mem.ReadU32(c.A1 + 128u);
            c.V0 = mem.ReadU16(c.V1 + 2u);
            c.A0 = mem.ReadU32(c.A1 + 140u);
            // The counter wraps at 16 bits in memory, and the later test sign-extends it, so
            // 0x8000 reads as negative.
            c.T1 = c.V0 + 1u;
            mem.WriteU16(c.V1 + 2u, (ushort)c.T1);
            c.T0 = mem.ReadU32(c.A1 + 36u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V0 = c.T0 - c.V0;
            {
                Int64 prod = (Int64)(Int32)c.V0 * (Int64)(Int32)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            // A0 now points at the three words copied on the copy path.
            c.A0 = c.A0 + 8u;
            c.A2 = mem.ReadU32(c.A1 + 44u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V1 = c.LO;
            c.V0 = c.A2 - c.V0;
            {
                Int64 prod = (Int64)(Int32)c.V0 * (Int64)(Int32)c.V0;
                c.LO = (uint)prod;
                c.HI = (uint)((UInt64)prod >> 32);
            }
            // The limit is 89999: any sum up to it (dx = dz = 212 gives 89888) goes straight to
            // the call path.
            c.V0 = 65536u;
            c.V0 = c.V0 | 24463u;
            c.T3 = c.LO;
            c.V1 = c.V1 + c.T3;
            c.V0 = (int)c.V0 < (int)c.V1 ? (uint)1 : 0;
            if (c.V0 == 0u) {
                c.V1 = 1048576u;
            } else {
                c.V1 = 1048576u;
                // Above the limit, the copy path runs when bit 1048576 of the word at offset 80 is
                // set or the signed counter is below 6; otherwise the call path runs as well.
                c.V0 = mem.ReadU32(c.A1 + 80u);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0u) {
                    c.V0 = c.T1 << 16;
                    goto block_5;
                }
                c.V0 = c.T1 << 16;
                c.V0 = (uint)((Int32)c.V0 >> 16);
                c.V0 = (int)c.V0 < 6 ? (uint)1 : 0;
                if (c.V0 != 0u) {
                    goto block_5;
                }
            }
            // Call path: func_800485EC gets the shared words 36, 40, 44 in A0, A1, A2 with A3 = 1,
            // then func_80046D74 gets 5 and 1; nothing is copied.
            c.A0 = c.T0;
            c.A1 = mem.ReadU32(c.A1 + 40u);
            c.A3 = 1u;
            c.RA = 2147580884u;
            MediEvil_game.func_800485EC(c, m);
            c.A0 = 5u;
            c.A1 = 1u;
            c.RA = 2147580896u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
            goto block_6;
        block_5:
            c.V0 = mem.ReadU16(c.A0 + 0u);
            mem.WriteU16(c.A3 + 8u, (ushort)c.V0);
            c.V1 = mem.ReadU16(c.A0 + 4u);
            c.V0 = 0u;
            mem.WriteU16(c.A3 + 10u, (ushort)c.V1);
            c.V1 = mem.ReadU32(c.A3 + 0u);
            c.A1 = mem.ReadU16(c.A0 + 8u);
            c.V1 = c.V1 | 1281u;
            mem.WriteU32(c.A3 + 0u, c.V1);
            c.V1 = mem.ReadU32(c.A3 + 76u);
            c.A0 = 4294770688u;
            mem.WriteU16(c.A3 + 12u, (ushort)c.A1);
            c.V1 = c.V1 + c.A0;
            mem.WriteU32(c.A3 + 76u, c.V1);
        block_6:
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_8003D808 with A0 = record at offset 144 plus 4, but only when the byte at
        /// offset 6 of the record at offset 12 equals 1 and word 32 of the record at offset 144 is
        /// non-zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017C34(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.V0 = 528482304u;
            c.V1 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            c.A0 = 1u;
            c.V0 = mem.ReadU8(c.V0 + 6u);
            c.V1 = mem.ReadU32(c.V1 + 144u);
            // Both tests must pass; the RA spill at SP+16 covers the single call.
            if (c.V0 == c.A0) {
                c.V0 = mem.ReadU32(c.V1 + 32u);
                if (c.V0 != 0u) {
                    c.A0 = c.V1 + 4u;
                    c.RA = 2147581044u;
                    MediEvil_game.func_8003D808(c, m);
                }
            }
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Loads the byte at address 28192, sign-extended, into V0, then passes the context to
        /// Dispatcher.Call with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80017CB8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            // The sbyte cast sign-extends, so a stored 0xFF arrives as 0xFFFFFFFF.
            c.V0 = (uint)(sbyte)mem.ReadU8(28192u);
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Forwards the context unchanged to Dispatcher.Call with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80018178(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800182F8(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800183C4(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Clears V0 and At before two Dispatcher.Call invocations with 0, so the first one sees
        /// both as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001966C(CpuContext c, IMemory m) {
            c.V0 = 0u;
            c.At = 0u;
            Dispatcher.Call(c, m, 0u);
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Makes two Dispatcher.Call invocations with 0 on the unchanged context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019680(CpuContext c, IMemory m) {
            Dispatcher.Call(c, m, 0u);
            Dispatcher.Call(c, m, 0u);
        }

        /// <summary>
        /// Puts the byte at address 12064, sign-extended, into T0 before Dispatcher.Call with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80019B90(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;

            c.T0 = (uint)(sbyte)mem.ReadU8(12064u);
            Dispatcher.Call(c, m, 0u);
        }
    }
}
