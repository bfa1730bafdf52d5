/*
 * Game-logic routines written against an explicit register set (CpuContext) and a byte-addressed
 * memory cast to PSMemory. Arguments arrive in A0–A3 or S1, results come back in V0, the stack
 * frame lives in memory at SP, and RA is loaded before each call. The largest routine adds three
 * call results into three accumulators and derives a target point from the positions of three
 * linked objects. It eases a stored point toward that target and copies it, offset by entries from
 * a 4096-entry table, into objects reached through fixed global pointers. The other routines
 * mostly fetch an object through a pointer chain and pass it, or fixed arguments, to other game
 * routines; one of them stores a result at field 52 that another reads back.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gy2 {
        /// <summary>
        /// Expects S1 to point at the object being updated and SP at a 112-byte frame already
        /// holding saved S0, S1, S2 and RA at offsets 96 to 108. The method restores and releases
        /// that frame at its end but never builds it. The first call also takes A0 and A3 unchanged
        /// from the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800128D0_gy2(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // Each of the three calls gets the signed halfword at S1+40, 42 or 44 as A1 and 45 as
            // A2. Its V0 result is added to the word at S1+24, 28 or 32 respectively.
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 40u);
            c.A2 = 45u;
            c.RA = 2147559644u;
            MediEvil_game.func_8005AF44(c, m);
            // A0 and A3 are set again before the second and third calls because argument registers
            // are not preserved across a call. A3 carries the word at S1+48.
            c.A0 = 1u;
            c.A2 = 45u;
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 42u);
            c.V1 = a.ReadU32(c.S1 + 24u);
            c.A3 = a.ReadU32(c.S1 + 48u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 24u, c.V1);
            c.RA = 2147559676u;
            MediEvil_game.func_8005AF44(c, m);
            c.A0 = 1u;
            c.A2 = 45u;
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 44u);
            c.V1 = a.ReadU32(c.S1 + 28u);
            c.A3 = a.ReadU32(c.S1 + 48u);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.S1 + 28u, c.V1);
            c.RA = 2147559708u;
            MediEvil_game.func_8005AF44(c, m);
            c.V1 = a.ReadU32(c.S1 + 32u);
            c.A0 = a.ReadU32(c.S1 + 48u);
            c.V1 = c.V1 + c.V0;
            // The word at S1+48 grows by one per run, so each run passes the next value to these
            // calls.
            c.A0 = c.A0 + 1u;
            a.WriteU32(c.S1 + 32u, c.V1);
            a.WriteU32(c.S1 + 48u, c.A0);
            // V0 is loaded with a shared global base that later steps also use. The halfwords two
            // bytes into each accumulator (offsets 26, 30, 34) are sign-extended and copied into
            // fields 36, 40 and 44 of the object behind the pointer at base minus 9656.
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 9656u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 26u);
            a.WriteU32(c.V1 + 36u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 30u);
            a.WriteU32(c.V1 + 40u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 34u);
            a.WriteU32(c.V1 + 44u, c.V0);
            // Two difference vectors go on the stack. SP+16/20/24 hold fields 36, 40 and 44 of the
            // object at S1+4 minus those of the object at S1+0. SP+32/36/40 hold the same
            // difference for the object at S1+8.
            c.V0 = a.ReadU32(c.S1 + 4u);
            c.V1 = a.ReadU32(c.S1);
            c.A0 = a.ReadU32(c.V0 + 36u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            c.A0 = c.A0 - c.V0;
            a.WriteU32(c.SP + 16u, c.A0);
            c.V0 = a.ReadU32(c.S1 + 4u);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V1 = a.ReadU32(c.V1 + 40u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 20u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 4u);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 24u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8u);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 36u);
            c.V1 = a.ReadU32(c.V1 + 36u);
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8u);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V1 = a.ReadU32(c.V1 + 40u);
            // T0 is assembled from two halves between the subtractions; it is the multiplier for
            // the two signed 64-bit products below.
            c.T0 = 1431633920u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 36u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 8u);
            c.V1 = a.ReadU32(c.S1);
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.T0 = c.T0 | 21846u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 40u, c.V0);
            // Halving adds the sign bit before the arithmetic shift, so the result rounds toward
            // zero: -7 becomes (-7+1)>>1 = -3, not -4. SP+64 and SP+68 get the base object's x and
            // z plus half the first difference. SP+66 gets its y plus 128.
            c.V0 = c.A0 >> 31;
            c.V1 = a.ReadU32(c.S1);
            c.A0 = c.A0 + c.V0;
            c.A2 = a.ReadU16(c.V1 + 36u);
            c.A0 = (uint)((int)c.A0 >> 1);
            c.A2 = c.A2 + c.A0;
            a.WriteU16(c.SP + 64u, (ushort)c.A2);
            c.V0 = a.ReadU32(c.S1);
            c.A3 = c.S1 + 4u;
            c.V0 = a.ReadU16(c.V0 + 40u);
            c.V1 = a.ReadU32(c.SP + 24u);
            c.V0 = c.V0 + 128u;
            a.WriteU16(c.SP + 66u, (ushort)c.V0);
            c.V0 = c.V1 >> 31;
            c.A0 = a.ReadU32(c.S1);
            c.V1 = c.V1 + c.V0;
            c.A1 = a.ReadU16(c.A0 + 44u);
            c.V1 = (uint)((int)c.V1 >> 1);
            c.A1 = c.A1 + c.V1;
            a.WriteU16(c.SP + 68u, (ushort)c.A1);
            // Each midpoint coordinate is then moved toward the object at S1+8. The gap is
            // multiplied by T0, and the high word of the product minus the gap's sign is added
            // back; subtracting -1 adds one for negative gaps.
            c.V1 = a.ReadU32(c.A3 + 4u);
            c.V0 = c.A2 << 16;
            c.A0 = a.ReadU32(c.V1 + 36u);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.A0 - c.V0;
            long b = (long)(int)c.A0 * (long)(int)c.T0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            a.WriteU32(c.SP + 52u, 0u);
            a.WriteU32(c.SP + 48u, c.A0);
            c.V0 = a.ReadU32(c.A3 + 4u);
            c.V1 = c.A1 << 16;
            c.V0 = a.ReadU32(c.V0 + 44u);
            c.T1 = c.HI;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V0 - c.V1;
            long e = (long)(int)c.V0 * (long)(int)c.T0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
            c.A0 = (uint)((int)c.A0 >> 31);
            a.WriteU32(c.SP + 56u, c.V0);
            c.A0 = c.T1 - c.A0;
            c.A2 = c.A2 + c.A0;
            c.V0 = (uint)((int)c.V0 >> 31);
            a.WriteU16(c.SP + 64u, (ushort)c.A2);
            c.A2 = c.A2 << 16;
            c.V1 = c.HI;
            c.V0 = c.V1 - c.V0;
            c.A1 = c.A1 + c.V0;
            a.WriteU16(c.SP + 68u, (ushort)c.A1);
            // The target x and z are compared with the stored halfwords at S1+16 and S1+20. The
            // differences form a vector at SP+80/84/88 with y forced to zero.
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 16u);
            c.A2 = (uint)((int)c.A2 >> 16);
            c.A2 = c.A2 - c.V0;
            long n = (long)(int)c.A2 * (long)(int)c.A2;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.A1 = c.A1 << 16;
            a.WriteU32(c.SP + 84u, 0u);
            a.WriteU32(c.SP + 80u, c.A2);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 20u);
            c.V1 = c.LO;
            c.A1 = (uint)((int)c.A1 >> 16);
            c.A1 = c.A1 - c.V0;
            long p = (long)(int)c.A1 * (long)(int)c.A1;
            c.LO = (uint)p;
            c.HI = (uint)(p >> 32);
            c.T0 = c.LO;
            c.V0 = c.V1 + c.T0;
            // If the squared horizontal distance is at most 256 (dx 10 and dz 12 give 100 + 144 =
            // 244), the stored point snaps to the target. The word copy moves both x and the y
            // from SP+66 into S1+16/18, and z is copied separately.
            c.V0 = (uint)((int)c.V0 < 257 ? 1 : 0);
            if (c.V0 != 0u) {
                a.WriteU32(c.SP + 88u, c.A1);
                c.V0 = a.ReadU32(c.SP + 64u);
                a.WriteU32(c.S1 + 16u, c.V0);
                c.V0 = a.ReadU16(c.SP + 68u);
                a.WriteU16(c.S1 + 20u, (ushort)c.V0);
            } else {
                // Otherwise func_8005BFD8 gets the vector at SP+80 and SP+72 as its output. The
                // halfwords at SP+72 and SP+76 are sign-extended and shifted right by 8 before
                // being added to x and z, so 4096 moves the point by 16 and -256 by -1. S1+18 is
                // left unchanged in this branch.
                a.WriteU32(c.SP + 88u, c.A1);
                c.A0 = c.SP + 80u;
                c.A1 = c.SP + 72u;
                c.RA = 2147560208u;
                MediEvil_game.func_8005BFD8(c, m);
                c.V0 = a.ReadU16(c.SP + 72u);
                c.V1 = a.ReadU16(c.S1 + 16u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.S1 + 16u, (ushort)c.V1);
                c.V0 = a.ReadU16(c.SP + 76u);
                c.V1 = a.ReadU16(c.S1 + 20u);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = c.V1 + c.V0;
                a.WriteU16(c.S1 + 20u, (ushort)c.V1);
            }
            // The updated point at S1+16, 18 and 20 is written, sign-extended, into fields 36, 40
            // and 44 of the object at S1+12.
            c.V1 = a.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 16u);
            a.WriteU32(c.V1 + 36u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 18u);
            a.WriteU32(c.V1 + 40u, c.V0);
            c.V1 = a.ReadU32(c.S1 + 12u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 20u);
            a.WriteU32(c.V1 + 44u, c.V0);
            // func_8009B1AC is called with the sum of squares of the first difference vector, then
            // with that of the second. The first result is held in S0 across the second call.
            c.V0 = a.ReadU32(c.SP + 16u);
            long r = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)r;
            c.HI = (uint)(r >> 32);
            c.A0 = c.LO;
            c.V0 = a.ReadU32(c.SP + 20u);
            long v = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)v;
            c.HI = (uint)(v >> 32);
            c.V1 = c.LO;
            c.V0 = a.ReadU32(c.SP + 24u);
            long x = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)x;
            c.HI = (uint)(x >> 32);
            c.A0 = c.A0 + c.V1;
            c.T0 = c.LO;
            c.A0 = c.A0 + c.T0;
            c.RA = 2147560392u;
            MediEvil_game.func_8009B1AC(c, m);
            c.V1 = a.ReadU32(c.SP + 32u);
            long y = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)y;
            c.HI = (uint)(y >> 32);
            c.A1 = c.LO;
            c.V1 = a.ReadU32(c.SP + 36u);
            long z = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)z;
            c.HI = (uint)(z >> 32);
            c.A0 = c.LO;
            c.V1 = a.ReadU32(c.SP + 40u);
            long @as = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)@as;
            c.HI = (uint)(@as >> 32);
            c.S0 = c.V0;
            c.A0 = c.A1 + c.A0;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            c.RA = 2147560456u;
            MediEvil_game.func_8009B1AC(c, m);
            // When the second result is smaller, the first vector's sum of squares is rebuilt;
            // otherwise the second's is, so a tie picks the second vector. The chosen sum goes to
            // func_8009B1AC once more, and its result is kept in S0.
            c.V0 = (uint)((int)c.V0 < (int)c.S0 ? 1 : 0);
            long by, @do, dx, dy, dz, fx;
            if (c.V0 != 0u) {
                c.V0 = a.ReadU32(c.SP + 16u);
                by = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)by;
                c.HI = (uint)(by >> 32);
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.SP + 20u);
                @do = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)@do;
                c.HI = (uint)(@do >> 32);
                c.V1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 24u);
                dx = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)dx;
                c.HI = (uint)(dx >> 32);
            } else {
                c.V0 = a.ReadU32(c.SP + 32u);
                dy = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)dy;
                c.HI = (uint)(dy >> 32);
                c.A0 = c.LO;
                c.V0 = a.ReadU32(c.SP + 36u);
                dz = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)dz;
                c.HI = (uint)(dz >> 32);
                c.V1 = c.LO;
                c.V0 = a.ReadU32(c.SP + 40u);
                fx = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)fx;
                c.HI = (uint)(fx >> 32);
            }
            c.A0 = c.A0 + c.V1;
            c.T0 = c.LO;
            c.A0 = c.A0 + c.T0;
            c.RA = 2147560572u;
            MediEvil_game.func_8009B1AC(c, m);
            c.S0 = c.V0;
            c.V1 = 274857984u;
            c.V1 = c.V1 | 19923u;
            // The shift-and-add chain multiplies S0 by 750, stepping through 3, 48, 47, 376 and
            // 375 times S0. For S0 = 2 it yields 1500. The product is then scaled by the high word
            // of a 64-bit multiply with V1's constant, shifted right by 7 and sign-corrected.
            c.V0 = c.S0 << 1;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 1;
            long fy = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)fy;
            c.HI = (uint)(fy >> 32);
            c.V0 = (uint)((int)c.V0 >> 31);
            c.A0 = a.ReadU32(c.S1 + 4u);
            c.T2 = c.HI;
            c.V1 = (uint)((int)c.T2 >> 7);
            c.V1 = c.V1 - c.V0;
            // One unsigned test detects a byte of 11 or 12 at offset 92 of the object at S1+4.
            // After subtracting 11, every other value, including those below 11 that wrap around,
            // is at least 2.
            c.V0 = a.ReadU8(c.A0 + 92u);
            c.V0 = c.V0 - 11u;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (c.V0 == 0u) {
                // In both branches S2 becomes the scaled value plus 900, and it later multiplies
                // the table entries.
                c.S2 = c.V1 + 900u;
                c.V0 = 2148466688u;
                c.V0 = a.ReadU32(c.V0 - 4496u);
                // The counter at S1+52 advances only while the global word at base minus 4496 is
                // zero. Only its low byte decides whether the call below runs, while the full word
                // keeps growing.
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU32(c.S1 + 52u);
                    c.V0 = c.V0 + 1u;
                    c.A3 = c.V0 & 255u;
                    a.WriteU32(c.S1 + 52u, c.V0);
                    // For low-byte counts 0 to 29, func_8005AF44 gets 2, 1024, 30 and that count,
                    // and its result is added to S1+56. The mask built from two halves keeps the
                    // low 28 bits, so the sum wraps. From 30 on, S1+56 stays unchanged until the
                    // low byte wraps past 255 back to 0.
                    c.V0 = (uint)(c.A3 < 30u ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.A0 = 2u;
                    } else {
                        c.A0 = 2u;
                        c.A1 = 1024u;
                        c.A2 = 30u;
                        c.RA = 2147560736u;
                        MediEvil_game.func_8005AF44(c, m);
                        c.A0 = 268369920u;
                        c.V1 = a.ReadU32(c.S1 + 56u);
                        c.A0 = c.A0 | 65535u;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.V1 & c.A0;
                        a.WriteU32(c.S1 + 56u, c.V1);
                    }
                }
            } else {
                // For bytes 11 and 12, the word at S1+56 is set to a fixed value instead, which
                // fixes the table index derived from it.
                c.S2 = c.V1 + 900u;
                c.V0 = 225247232u;
                a.WriteU32(c.S1 + 56u, c.V0);
            }
            // The object behind the pointer at base minus 9656 receives the point's x and z, which
            // are then offset by table entries scaled by S2.
            c.V0 = 2148466688u;
            c.A1 = a.ReadU32(c.V0 - 9656u);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 16u);
            c.A3 = c.S2 << 16;
            a.WriteU32(c.A1 + 36u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 20u);
            // The halfword two bytes into S1+56 is masked to 0..4095 and times four indexes a
            // table of halfword pairs. Each entry times the sign-extended low 16 bits of S2,
            // shifted right by 12, is added to x (first half) or z (second half). S2 = 1000 with
            // an entry of 2048 gives 500.
            c.A2 = 2148401152u;
            a.WriteU32(c.A1 + 44u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 58u);
            c.A2 = c.A2 + 4576u;
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.V0 = (uint)(short)a.ReadU16(c.V0);
            c.A3 = (uint)((int)c.A3 >> 16);
            long fz = (long)(int)c.A3 * (long)(int)c.V0;
            c.LO = (uint)fz;
            c.HI = (uint)(fz >> 32);
            // 750 times S0 is rebuilt for y. After a 64-bit multiply with another constant, the
            // high word plus that value, shifted right by 9 and sign-corrected, is subtracted from
            // -1200 (the literal is 2^32 - 1200) to give field 40.
            c.V1 = c.S0 << 1;
            c.V1 = c.V1 + c.S0;
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 - c.S0;
            c.V1 = c.V1 << 3;
            c.V1 = c.V1 - c.S0;
            c.V1 = c.V1 << 1;
            c.T1 = c.LO;
            c.V0 = 2443313152u;
            c.V0 = c.V0 | 46021u;
            long gx = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)gx;
            c.HI = (uint)(gx >> 32);
            c.V0 = a.ReadU32(c.A1 + 36u);
            c.A0 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.A1 + 36u, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 58u);
            c.V0 = c.V0 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A2;
            c.T0 = c.HI;
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            long gy = (long)(int)c.A3 * (long)(int)c.V0;
            c.LO = (uint)gy;
            c.HI = (uint)(gy >> 32);
            c.A0 = c.T0 + c.V1;
            c.A0 = (uint)((int)c.A0 >> 9);
            c.V1 = (uint)((int)c.V1 >> 31);
            c.A0 = c.A0 - c.V1;
            c.V0 = 4294966096u;
            c.V0 = c.V0 - c.A0;
            // The final x, y and z of that object are mirrored into fields 24, 28 and 32 of the
            // object behind the pointer at base minus 9660.
            c.V1 = 2148466688u;
            a.WriteU32(c.A1 + 40u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 44u);
            c.V1 = a.ReadU32(c.V1 - 9660u);
            c.A0 = a.ReadU32(c.A1 + 36u);
            c.T1 = c.LO;
            c.A2 = (uint)((int)c.T1 >> 12);
            c.V0 = c.V0 + c.A2;
            a.WriteU32(c.A1 + 44u, c.V0);
            a.WriteU32(c.V1 + 24u, c.A0);
            c.V0 = a.ReadU32(c.A1 + 40u);
            a.WriteU32(c.V1 + 28u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 44u);
            a.WriteU32(c.V1 + 32u, c.V0);
            c.RA = a.ReadU32(c.SP + 108u);
            c.S2 = a.ReadU32(c.SP + 104u);
            c.S1 = a.ReadU32(c.SP + 100u);
            c.S0 = a.ReadU32(c.SP + 96u);
            c.SP = c.SP + 112u;
        }
        /// <summary>
        /// Reads two globals before building its 24-byte frame: a pointer at base minus 9640, whose
        /// field 12 is followed one level further, and a word at base minus 9456. Only when that
        /// word is nonzero is func_80042A34 called, with that inner field 12 and A1 = 4294967293,
        /// which is -3 as a signed value. In every case it then passes field 1328 of the structure
        /// behind the pointer at base minus 9412 to func_8002D0F4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012E48(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V1 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9640u);
            c.V1 = a.ReadU32(c.V1 - 9456u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.V0 = a.ReadU32(c.V0 + 12u);
            if (c.V1 != 0u) {
                c.A0 = a.ReadU32(c.V0 + 12u);
                c.A1 = 4294967293u;
                c.RA = 2147561080u;
                MediEvil_game.func_80042A34(c, m);
            }
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 9412u);
            c.A0 = a.ReadU32(c.V0 + 1328u);
            c.RA = 2147561104u;
            MediEvil_game.func_8002D0F4(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Only reloads RA from SP+16 and releases 24 bytes. It must therefore be entered with SP
        /// at a 24-byte frame holding the return link at that slot, the layout func_80012E48
        /// builds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012E90_gy2(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Reads a pointer at offset 164 from a fixed base and takes the object at its field 144
        /// into S1. It passes a stack triple of halfwords (1024, 0, 0) at SP+16 and that pointer
        /// plus 16 to func_800A7A3C. func_8008C700 then gets a fixed address, the object and the
        /// pointer plus 16, which is reloaded because V0 is not kept across calls. The result of
        /// func_80048548(192, 1) goes to the object's field 52.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012EA0_gy2(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 24u, c.S0);
            c.S0 = 528482304u;
            c.V0 = a.ReadU32(c.S0 + 164u);
            c.A0 = c.SP + 16u;
            a.WriteU32(c.SP + 32u, c.RA);
            a.WriteU32(c.SP + 28u, c.S1);
            c.A1 = c.V0 + 16u;
            c.S1 = a.ReadU32(c.V0 + 144u);
            c.V0 = 1024u;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            a.WriteU16(c.SP + 18u, (ushort)0);
            a.WriteU16(c.SP + 20u, (ushort)0);
            c.RA = 2147561176u;
            MediEvil_game.func_800A7A3C(c, m);
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 29416u;
            c.A2 = a.ReadU32(c.S0 + 164u);
            c.A1 = c.S1;
            c.A2 = c.A2 + 16u;
            c.RA = 2147561200u;
            MediEvil_game.func_8008C700(c, m);
            c.A0 = 192u;
            c.A1 = 1u;
            c.RA = 2147561212u;
            MediEvil_game.func_80048548(c, m);
            a.WriteU32(c.S1 + 52u, c.V0);
            c.RA = a.ReadU32(c.SP + 32u);
            c.S1 = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
        }
        /// <summary>
        /// Reaches the same object through field 144, passes it to func_8008C7E4, then reads the
        /// value func_80012EA0_gy2 stored at its field 52. Only when that value is not
        /// uint.MaxValue is it passed with A1 = 1 to func_8006820C. S0 keeps the object across the
        /// first call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012F14(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = c.S0;
            c.RA = 2147561268u;
            MediEvil_game.func_8008C7E4(c, m);
            c.A0 = a.ReadU32(c.S0 + 52u);
            c.V0 = uint.MaxValue;
            if (c.A0 != c.V0) {
                c.A1 = 1u;
                c.RA = 2147561292u;
                MediEvil_game.func_8006820C(c, m);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Passes the same object to func_8008D474 and then to func_8008C830. It is held in S0 so
        /// A0 can be refilled for the second call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012F5C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = c.S0;
            c.RA = 2147561340u;
            MediEvil_game.func_8008D474(c, m);
            c.A0 = c.S0;
            c.RA = 2147561348u;
            MediEvil_game.func_8008C830(c, m);
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Passes the same object, reached through field 144, as the only argument to func_8008CFE0
        /// inside a 24-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012F94(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A0 = a.ReadU32(c.V0 + 144u);
            c.RA = 2147561392u;
            MediEvil_game.func_8008CFE0(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Forwards the caller's A0 to func_8004E730 with A1 = 16384 and A2 = 1; func_80012FE4
        /// makes the same call with A2 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012FC0_gy2(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = 16384u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A2 = 1u;
            c.RA = 2147561428u;
            MediEvil_game.func_8004E730(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012FE4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 24u;
            c.A1 = 16384u;
            a.WriteU32(c.SP + 16u, c.RA);
            c.A2 = 0u;
            c.RA = 2147561464u;
            MediEvil_game.func_8004E730(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Works on the object at field 1328 of the structure behind the pointer at base minus
        /// 9412, the same value func_80012E48 passes on. If bit 11 or bit 20 of its word at field
        /// 80 is set, it does nothing. Otherwise it sets bits 4 and 11 (2064 = 2048 + 16), so
        /// repeat calls skip the work while bit 11 stays set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80013008_gy2(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            c.V0 = 2148466688u;
            c.A0 = a.ReadU32(c.V0 - 9412u);
            c.SP = c.SP - 40u;
            a.WriteU32(c.SP + 36u, c.RA);
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = a.ReadU32(c.A0 + 1328u);
            c.V1 = 1048576u;
            c.V0 = a.ReadU32(c.S0 + 80u);
            c.V1 = c.V1 | 2048u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) {
                c.V1 = c.S0;
            } else {
                c.V1 = c.S0;
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.V0 = c.V0 | 2064u;
                a.WriteU32(c.V1 + 80u, c.V0);
                // Two halfword triples are built: SP+16/18/20 from the object's fields 20, 26 and
                // 32, and SP+24/26/28 from fields 4, 10 and 16 of the structure behind the pointer
                // at base minus 9192. The word at base minus 9200 is set to 1 before func_800B2B68
                // gets both triples.
                c.V0 = a.ReadU16(c.S0 + 20u);
                a.WriteU16(c.SP + 16u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.S0 + 26u);
                a.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.V0 = 2148466688u;
                c.A0 = a.ReadU16(c.S0 + 32u);
                c.V1 = a.ReadU32(c.V0 - 9192u);
                a.WriteU16(c.SP + 20u, (ushort)c.A0);
                c.V0 = a.ReadU16(c.V1 + 4u);
                c.A1 = c.SP + 24u;
                a.WriteU16(c.SP + 24u, (ushort)c.V0);
                c.V0 = a.ReadU16(c.V1 + 10u);
                c.A0 = 2148466688u;
                a.WriteU16(c.SP + 26u, (ushort)c.V0);
                c.V1 = a.ReadU16(c.V1 + 16u);
                c.V0 = 1u;
                a.WriteU32(c.A0 - 9200u, c.V0);
                c.A0 = c.SP + 16u;
                a.WriteU16(c.SP + 28u, (ushort)c.V1);
                c.RA = 2147561632u;
                MediEvil_game.func_800B2B68(c, m);
                // The result, read as a signed 16-bit value, is applied only when it is 513 or
                // more. It is added to the halfword at field 66 of the object behind field 128,
                // and the sum is masked to 0..4095 so it wraps: 4000 plus 600 gives 4600 & 4095 =
                // 504.
                c.A0 = c.V0;
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 513 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = a.ReadU32(c.S0 + 128u);
                    c.V0 = a.ReadU16(c.V1 + 66u);
                    c.V0 = c.V0 + c.A0;
                    a.WriteU16(c.V1 + 66u, (ushort)c.V0);
                    c.V1 = a.ReadU32(c.S0 + 128u);
                    c.V0 = a.ReadU16(c.V1 + 66u);
                    c.V0 = c.V0 & 4095u;
                    a.WriteU16(c.V1 + 66u, (ushort)c.V0);
                }
            }
            c.RA = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 40u;
        }
    }
}
