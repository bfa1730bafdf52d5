/*
 * Two entry points into one routine that works on a register context: CpuContext holds the
 * registers, PSMemory reads and writes memory, and calls pass their arguments in A0–A3 with RA
 * set. func_80069D3C runs only while bit 0x100000 is set in the word at offset 84 of the structure
 * whose pointer is stored at 528482304 + 164. When it runs, it picks a new state code for the
 * halfword at offset 1696 of the record pointed to by GP + 1384, and it places three vectors
 * either near a stored position or at a fixed offset from it. func_80069FC4 stores 6 to a global
 * only when GP + 1440 holds zero. Both then share one tail: check S4 against the state code, count
 * down the record's counter at 1684, update flag words and a bit at a fixed address, and restore
 * S0–S7 and RA from a 64-byte frame that must already be filled in on entry.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled  {
    public static partial class MediEvil_game {
        /// <summary>
        /// The branches decide between three outcomes. State 1 means call func_8004E7B0 and set
        /// 0x80 flags. States 2 or 3 come from a distance test. State 5 comes from func_8006AA94
        /// returning 1. After any of these, control reaches the shared tail at L4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069D3C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // 528482304 is a fixed base address. The word at +164 is a structure pointer that this
            // method re-reads several times. Call it P below.
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 84);
            c.V1 = 1048576;
            c.V0 = c.V0 & c.V1;
            // Bit 0x100000 of P+84 gates the whole state-selection block. The L2 path clears that
            // bit again, so it runs once each time the bit is set.
            if (c.V0 != 0) {
                // The record pointer at GP + 1384 is kept in V1 for the L0/L1 checks and reloaded
                // after each call.
                c.V1 = a.ReadU32(c.GP + 1384);
                c.V0 = a.ReadU32(c.V1 + 4);
                // L0 is taken when either (record+4 is zero and bit 0x80 of S6+44 is clear) or bit
                // 2 of record+1768 is set. Every other case falls through to L1. A0 is set to 3 on
                // every path either way.
                if (c.V0 == 0) {
                    c.V0 = a.ReadU32(c.S6 + 44);
                    c.V0 = c.V0 & 128;
                    if (c.V0 == 0) {
                        c.A0 = 3;
                        goto L0;
                    }
                    c.A0 = 3;
                }
                c.V0 = a.ReadU32(c.V1 + 1768);
                c.V0 = c.V0 & 2;
                if (c.V0 == 0) {
                    c.A0 = 3;
                    goto L1;
                }
                c.A0 = 3;
                L0:
                c.A1 = 1;
                c.A2 = 40;
                c.RA = 2147917224;
                // The call is func_8004E7B0(3, 1, 40). Afterward, bit 0x80 is set both in S6+8 and
                // in P+80.
                func_8004E7B0(c, m);
                c.V0 = a.ReadU32(c.S6 + 8);
                c.V1 = 528482304;
                c.V1 = a.ReadU32(c.V1 + 164);
                c.V0 = c.V0 | 128;
                a.WriteU32(c.S6 + 8, c.V0);
                c.V0 = a.ReadU32(c.V1 + 80);
                c.V0 = c.V0 | 128;
                a.WriteU32(c.V1 + 80, c.V0);
                c.V1 = a.ReadU32(c.GP + 1384);
                c.V0 = 1;
                // Writing 1 to the state halfword records that the L0 path was taken.
                a.WriteU16(c.V1 + 1696, (ushort)c.V0);
                goto L4;
                L1:
                c.V0 = a.ReadU16(c.V1 + 1698);
                c.S0 = 1;
                if (c.V0 != c.S0) {
                    c.A0 = c.S0;
                    c.RA = 2147917300;
                    func_8006AA94(c, m);
                    if (c.V0 == c.S0) {
                        goto L3;
                    }
                }
                c.V0 = 528482304;
                c.V0 = a.ReadU32(c.V0 + 164);
                // Q = the pointer at P+128. Its signed halfword at +66, shifted into the high 16
                // bits, goes to GP+1680. GP+1688 is cleared first.
                c.V0 = a.ReadU32(c.V0 + 128);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 66);
                a.WriteU32(c.GP + 1688, 0);
                c.V0 = c.V0 << 16;
                a.WriteU32(c.GP + 1680, c.V0);
                c.A0 = 36;
                c.RA = 2147917352;
                // func_8006A77C is called with 36. A1 and A2 are reloaded afterward because the
                // call may change them.
                func_8006A77C(c, m);
                c.A1 = a.ReadU32(c.GP + 1384);
                c.A2 = 528482304;
                c.A2 = a.ReadU32(c.A2 + 164);
                // This builds the squared horizontal distance between the record's signed
                // halfwords at 1754/1758 and P+36/P+44, using 64-bit products in HI/LO as a
                // multiply would.
                c.T0 = (uint)(short)a.ReadU16(c.A1 + 1754);
                c.A3 = a.ReadU32(c.A2 + 36);
                c.V0 = c.T0 - c.A3;
                long b = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)b;
                c.HI = (uint)(b >> 32);
                c.V1 = a.ReadU32(c.A2 + 44);
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 1758);
                c.A0 = c.LO;
                c.V0 = c.V0 - c.V1;
                long d = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)d;
                c.HI = (uint)(d >> 32);
                // 1900544 | 59455 is 1960000, which equals 1400 squared. For example, dx = 1000
                // and dz = 1000 give 2000000, which is over the limit, so the far branch (state 3)
                // runs. dx = 1000 and dz = 900 give 1810000, so the near branch (state 2) runs.
                c.V0 = 1900544;
                c.V0 = c.V0 | 59455;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.T0 << 16;
                } else {
                    // Near branch. The vectors at S3+2364 and S1+4/S1+8 get P+36, P+40 and P+44 in
                    // 16.16 form (value << 16).
                    c.V0 = c.T0 << 16;
                    c.V0 = c.A3 << 16;
                    a.WriteU32(c.S3 + 2364, c.V0);
                    c.V0 = a.ReadU32(c.A2 + 40);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S1 + 4, c.V0);
                    c.V0 = a.ReadU32(c.A2 + 44);
                    // A0 = 0x66666667. Taking the high word of (x << 16) times this, shifting it
                    // right by 5, and subtracting the sign bit divides by 80, rounding toward
                    // zero. For example, dx = 10 gives 655360 / 80 = 8192, which is stored at
                    // S7+2380.
                    c.A0 = 1717960704;
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S1 + 8, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 1754);
                    c.V1 = a.ReadU32(c.A2 + 36);
                    c.A0 = c.A0 | 26215;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 16;
                    long n = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)n;
                    c.HI = (uint)(n >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.V1 = (uint)((int)c.T2 >> 5);
                    c.V1 = c.V1 - c.V0;
                    a.WriteU32(c.S7 + 2380, c.V1);
                    c.V0 = a.ReadU32(c.A2 + 40);
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 1756);
                    // S2+4 gets the record's halfword at 1756 minus (P+40 + 300). This value is
                    // not shifted, unlike the neighbouring fields.
                    c.V0 = c.V0 + 300;
                    c.V1 = c.V1 - c.V0;
                    a.WriteU32(c.S2 + 4, c.V1);
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 1758);
                    c.V1 = a.ReadU32(c.A2 + 44);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 16;
                    // dz gets the same divide-by-80 as dx, and the result goes to S2+8.
                    long p = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.T2 = c.HI;
                    c.V1 = (uint)((int)c.T2 >> 5);
                    c.V1 = c.V1 - c.V0;
                    a.WriteU32(c.S2 + 8, c.V1);
                    c.V0 = a.ReadU32(c.A2 + 128);
                    // State 2 is written. V1 becomes half the signed difference between
                    // record+1760 and Q+66, using an arithmetic shift, so -5 becomes -3.
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 1760);
                    c.A0 = (uint)(short)a.ReadU16(c.V0 + 66);
                    c.V0 = 2;
                    a.WriteU16(c.A1 + 1696, (ushort)c.V0);
                    c.V1 = c.V1 - c.A0;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    goto L2;
                }
                // Far branch. Here V0 still holds the record's 1754 coordinate << 16.
                a.WriteU32(c.S3 + 2364, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 1756);
                // The second component is the record's 1756 coordinate minus 600, in 16.16 form.
                // S2 receives a constant 600 in its +4 slot, and its +8 slot and S7+2380 are
                // zeroed.
                c.V0 = c.V0 - 600;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.S1 + 4, c.V0);
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 1758);
                c.V0 = 600;
                a.WriteU32(c.S7 + 2380, 0);
                a.WriteU32(c.S2 + 4, c.V0);
                a.WriteU32(c.S2 + 8, 0);
                c.V1 = c.V1 << 16;
                a.WriteU32(c.S1 + 8, c.V1);
                c.V0 = a.ReadU32(c.A2 + 128);
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 1760);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 66);
                // State 3 is written. Unlike the near branch, V1 is the full difference, not
                // halved.
                c.V0 = 3;
                a.WriteU16(c.A1 + 1696, (ushort)c.V0);
                c.V1 = c.V1 - c.A0;
                L2:
                a.WriteU32(c.GP + 1684, c.V1);
                // P+80 loses bit 0x08000000 (mask 0xF7FFFFFF) and gains bits 0x001048D0. P+84
                // gains 0x8000 and loses 0x100000, which is the entry bit tested at the top.
                c.V1 = 4160684032;
                c.V1 = c.V1 | 65535;
                c.A1 = 1048576;
                c.A1 = c.A1 | 18640;
                c.A0 = 528482304;
                c.A0 = a.ReadU32(c.A0 + 164);
                c.A2 = 4293853184;
                c.V0 = a.ReadU32(c.A0 + 80);
                c.A2 = c.A2 | 65535;
                c.V0 = c.V0 & c.V1;
                c.V1 = a.ReadU32(c.A0 + 84);
                c.V0 = c.V0 | c.A1;
                a.WriteU32(c.A0 + 80, c.V0);
                c.V1 = c.V1 | 32768;
                c.V1 = c.V1 & c.A2;
                a.WriteU32(c.A0 + 84, c.V1);
                goto L4;
                // This is reached only when func_8006AA94 returned 1. It sets state 5 and skips
                // the vector setup.
                L3:
                c.V1 = a.ReadU32(c.GP + 1384);
                c.V0 = 5;
                a.WriteU16(c.V1 + 1696, (ushort)c.V0);
            }
            // The tail continues only if S4 equals the current state code or S4 is 8. Otherwise
            // control passes to func_80069D04 and this method returns at once, skipping the
            // epilogue below.
            L4:
            c.V0 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU16(c.V0 + 1696);
            if (c.S4 == c.V0) {
                c.V0 = 8;
            } else {
                c.V0 = 8;
                if (c.S4 != c.V0) {
                    func_80069D04(c, m);
                    return;
                }
            }
            // The record's counter at 1684 is decremented only when it is positive. A value of
            // zero or less is left unchanged and goes straight to the check at 1628.
            c.A0 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU32(c.A0 + 1684);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V0 - 1;
            } else {
                c.V0 = c.V0 - 1;
                // When the decrement reaches zero or below, the expiry path at 275 runs. When the
                // counter stays positive, the per-step update below runs.
                if ((int)c.V0 <= 0) {
                    a.WriteU32(c.A0 + 1684, c.V0);
                } else {
                    a.WriteU32(c.A0 + 1684, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 1648);
                    // Bit 0x2000 of record+1648 suppresses creating the object held at S5+1476.
                    c.V0 = c.V0 & 8192;
                    if (c.V0 == 0) {
                        c.V0 = a.ReadU32(c.S5 + 1476);
                        if (c.V0 != 0) {
                            c.A0 = 2148401152;
                        } else {
                            // If S5+1476 is empty, func_8002BF28 is called with three fixed
                            // addresses and its result is stored there. Then
                            // func_80080180(0xA0002) is called, followed by func_80066E28(99, 0,
                            // 0, 0) with a zero fifth argument at SP+16.
                            c.A0 = 2148401152;
                            c.A1 = 2148466688;
                            c.A1 = c.A1 - 9132;
                            c.A2 = 2148466688;
                            c.A2 = c.A2 - 9124;
                            c.A0 = c.A0 - 14940;
                            c.RA = 2147918852;
                            func_8002BF28(c, m);
                            c.A0 = 655360;
                            c.A0 = c.A0 | 2;
                            a.WriteU32(c.S5 + 1476, c.V0);
                            c.RA = 2147918868;
                            func_80080180(c, m);
                            c.A0 = 99;
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16, 0);
                            c.RA = 2147918892;
                            func_80066E28(c, m);
                        }
                    }
                    // These copy P's halfwords at 36/40/44 and S5's at 300/304/308 into six
                    // consecutive globals from GP+1664.
                    c.A1 = 528482304;
                    c.A1 = a.ReadU32(c.A1 + 164);
                    c.V1 = a.ReadU32(c.GP + 1384);
                    c.V0 = a.ReadU16(c.A1 + 36);
                    a.WriteU16(c.GP + 1664, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 40);
                    a.WriteU16(c.GP + 1666, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 44);
                    a.WriteU16(c.GP + 1668, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S5 + 300);
                    a.WriteU16(c.GP + 1672, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S5 + 304);
                    a.WriteU16(c.GP + 1674, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S5 + 308);
                    c.A0 = 2290614272;
                    a.WriteU16(c.GP + 1676, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.V1 + 1684);
                    // A0 = 0x88888889. Taking the high word of (counter << 16) times this, adding
                    // the value back, shifting right by 4, and subtracting the sign bit divides by
                    // 30. For example, a counter of 3 gives 196608 / 30 = 6553.
                    c.A0 = c.A0 | 34953;
                    c.V0 = c.V0 << 16;
                    long q = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)q;
                    c.HI = (uint)(q >> 32);
                    c.T2 = c.HI;
                    c.V1 = c.T2 + c.V0;
                    c.V1 = (uint)((int)c.V1 >> 4);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.A0 = c.V1 - c.V0;
                    // The object at S5+1476 gets that quotient >> 7 at +8, so 6553 becomes 51.
                    // Q+108 gets the quotient plus 65536.
                    c.V1 = a.ReadU32(c.S5 + 1476);
                    c.V0 = (uint)((int)c.A0 >> 7);
                    a.WriteU16(c.V1 + 8, (ushort)c.V0);
                    c.V0 = 65536;
                    c.V1 = a.ReadU32(c.A1 + 128);
                    c.V0 = c.A0 + c.V0;
                    a.WriteU32(c.V1 + 108, c.V0);
                    goto L5;
                }
                // On expiry, bit 0x2000 of record+1652 is cleared (mask 0xFFFFDFFF).
                c.V0 = a.ReadU32(c.A0 + 1652);
                c.V1 = 4294959103;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 1652, c.V0);
                c.V1 = a.ReadU32(c.S5 + 1476);
                // If an object is held, bit 8 is set and bit 1 is cleared in its word at +28, and
                // the S5+1476 slot is emptied so a later run can create a new one.
                if (c.V1 != 0) {
                    c.V0 = a.ReadU32(c.V1 + 28);
                    c.V0 = c.V0 | 8;
                    a.WriteU32(c.V1 + 28, c.V0);
                    c.A0 = a.ReadU32(c.S5 + 1476);
                    c.V0 = a.ReadU32(c.A0 + 28);
                    c.V1 = 4294967294;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A0 + 28, c.V0);
                    a.WriteU32(c.S5 + 1476, 0);
                }
                // A0 is reloaded because the calls and branches above have overwritten it.
                L5:
                c.A0 = a.ReadU32(c.GP + 1384);
            }
            // func_8006CD00 runs only when record+1628 is above 65536 as a signed value and none
            // of the bits in 0x01FE0000 are set in record+1652.
            c.V1 = a.ReadU32(c.A0 + 1628);
            c.V0 = 65536;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 33423360;
            } else {
                c.V1 = 33423360;
                c.V0 = a.ReadU32(c.A0 + 1652);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    c.RA = 2147919176;
                    func_8006CD00(c, m);
                }
            }
            // Bit 0x200 of the word at 2148466688 - 4580 + 8 is set when record+1660 is non-zero,
            // or when bit 0x100000 is set in the word at offset 80 behind the pointer at
            // record+1328. It is cleared (mask 0xFFFFFDFF) only when both of those are zero.
            c.V1 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU32(c.V1 + 1660);
            if (c.V0 == 0) {
                c.V0 = a.ReadU32(c.V1 + 1328);
                c.V0 = a.ReadU32(c.V0 + 80);
                c.V1 = 1048576;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    c.V0 = 2148466688;
                    goto L6;
                }
                c.V0 = 2148466688;
            }
            c.V1 = 2148466688;
            c.V1 = c.V1 - 4580;
            c.V0 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 | 512;
            a.WriteU32(c.V1 + 8, c.V0);
            goto L7;
            L6:
            c.V0 = c.V0 - 4580;
            c.V1 = a.ReadU32(c.V0 + 8);
            c.A0 = 4294966783;
            c.V1 = c.V1 & c.A0;
            a.WriteU32(c.V0 + 8, c.V1);
            L7:
            c.A0 = a.ReadU32(c.GP + 1384);
            // Mask 0xFBFFFFFF clears bit 0x04000000 of record+1652 on every path that reaches
            // here.
            c.V1 = 4227792896;
            c.V0 = a.ReadU32(c.A0 + 1652);
            c.V1 = c.V1 | 65535;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 1652, c.V0);
            // S0–S7 and RA are restored from SP+24..SP+56 and SP is raised by 64. The caller's
            // frame must already hold these values, because nothing in this method stores them.
            c.RA = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }
        /// <summary>
        /// Differs from func_80069D3C only at entry: it skips the state selection. It then runs the
        /// same tail, which uses the same S4, S5 and stack-frame preconditions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80069FC4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // When the word at GP+1440 is zero, 6 is written to 2148466688 - 4500. When it is
            // non-zero, nothing is stored.
            c.V0 = a.ReadU32(c.GP + 1440);
            if (c.V0 != 0) {
                c.V1 = 2148466688;
            } else {
                c.V1 = 2148466688;
                c.V0 = 6;
                a.WriteU32(c.V1 - 4500, c.V0);
            }
            // From here on the code matches the tail of func_80069D3C. That includes the S4 check,
            // the early exit to func_80069D04, and the counter at record+1684.
            c.V0 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU16(c.V0 + 1696);
            if (c.S4 == c.V0) {
                c.V0 = 8;
            } else {
                c.V0 = 8;
                if (c.S4 != c.V0) {
                    func_80069D04(c, m);
                    return;
                }
            }
            // The counter is again decremented only when it is positive. Expiry at zero or below
            // runs the cleanup at 448.
            c.A0 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU32(c.A0 + 1684);
            if ((int)c.V0 <= 0) {
                c.V0 = c.V0 - 1;
            } else {
                c.V0 = c.V0 - 1;
                if ((int)c.V0 <= 0) {
                    a.WriteU32(c.A0 + 1684, c.V0);
                } else {
                    a.WriteU32(c.A0 + 1684, c.V0);
                    c.V0 = a.ReadU32(c.A0 + 1648);
                    c.V0 = c.V0 & 8192;
                    if (c.V0 == 0) {
                        c.V0 = a.ReadU32(c.S5 + 1476);
                        if (c.V0 != 0) {
                            c.A0 = 2148401152;
                        } else {
                            c.A0 = 2148401152;
                            c.A1 = 2148466688;
                            c.A1 = c.A1 - 9132;
                            c.A2 = 2148466688;
                            c.A2 = c.A2 - 9124;
                            c.A0 = c.A0 - 14940;
                            c.RA = 2147918852;
                            func_8002BF28(c, m);
                            c.A0 = 655360;
                            c.A0 = c.A0 | 2;
                            a.WriteU32(c.S5 + 1476, c.V0);
                            c.RA = 2147918868;
                            func_80080180(c, m);
                            c.A0 = 99;
                            c.A1 = 0;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 16, 0);
                            c.RA = 2147918892;
                            func_80066E28(c, m);
                        }
                    }
                    c.A1 = 528482304;
                    c.A1 = a.ReadU32(c.A1 + 164);
                    c.V1 = a.ReadU32(c.GP + 1384);
                    c.V0 = a.ReadU16(c.A1 + 36);
                    a.WriteU16(c.GP + 1664, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 40);
                    a.WriteU16(c.GP + 1666, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A1 + 44);
                    a.WriteU16(c.GP + 1668, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S5 + 300);
                    a.WriteU16(c.GP + 1672, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S5 + 304);
                    a.WriteU16(c.GP + 1674, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S5 + 308);
                    // The same divide-by-30 of counter << 16 is used, so a counter of 3 again
                    // gives 6553, which is written as 51 to the object and as 6553 + 65536 to
                    // Q+108.
                    c.A0 = 2290614272;
                    a.WriteU16(c.GP + 1676, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.V1 + 1684);
                    c.A0 = c.A0 | 34953;
                    c.V0 = c.V0 << 16;
                    long b = (long)(int)c.V0 * (long)(int)c.A0;
                    c.LO = (uint)b;
                    c.HI = (uint)(b >> 32);
                    c.T2 = c.HI;
                    c.V1 = c.T2 + c.V0;
                    c.V1 = (uint)((int)c.V1 >> 4);
                    c.V0 = (uint)((int)c.V0 >> 31);
                    c.A0 = c.V1 - c.V0;
                    c.V1 = a.ReadU32(c.S5 + 1476);
                    c.V0 = (uint)((int)c.A0 >> 7);
                    a.WriteU16(c.V1 + 8, (ushort)c.V0);
                    c.V0 = 65536;
                    c.V1 = a.ReadU32(c.A1 + 128);
                    c.V0 = c.A0 + c.V0;
                    a.WriteU32(c.V1 + 108, c.V0);
                    goto L0;
                }
                // Expiry clears bit 0x2000 of record+1652 and releases the object in S5+1476, just
                // as in the first method.
                c.V0 = a.ReadU32(c.A0 + 1652);
                c.V1 = 4294959103;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 1652, c.V0);
                c.V1 = a.ReadU32(c.S5 + 1476);
                if (c.V1 != 0) {
                    c.V0 = a.ReadU32(c.V1 + 28);
                    c.V0 = c.V0 | 8;
                    a.WriteU32(c.V1 + 28, c.V0);
                    c.A0 = a.ReadU32(c.S5 + 1476);
                    c.V0 = a.ReadU32(c.A0 + 28);
                    c.V1 = 4294967294;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A0 + 28, c.V0);
                    a.WriteU32(c.S5 + 1476, 0);
                }
                L0:
                c.A0 = a.ReadU32(c.GP + 1384);
            }
            // As before, func_8006CD00 needs record+1628 above 65536 and no bits of 0x01FE0000 set
            // in record+1652.
            c.V1 = a.ReadU32(c.A0 + 1628);
            c.V0 = 65536;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 33423360;
            } else {
                c.V1 = 33423360;
                c.V0 = a.ReadU32(c.A0 + 1652);
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    c.RA = 2147919176;
                    func_8006CD00(c, m);
                }
            }
            // Bit 0x200 at the fixed address is set unless both record+1660 and the 0x100000 flag
            // behind record+1328 are zero.
            c.V1 = a.ReadU32(c.GP + 1384);
            c.V0 = a.ReadU32(c.V1 + 1660);
            if (c.V0 == 0) {
                c.V0 = a.ReadU32(c.V1 + 1328);
                c.V0 = a.ReadU32(c.V0 + 80);
                c.V1 = 1048576;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0) {
                    c.V0 = 2148466688;
                    goto L1;
                }
                c.V0 = 2148466688;
            }
            c.V1 = 2148466688;
            c.V1 = c.V1 - 4580;
            c.V0 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 | 512;
            a.WriteU32(c.V1 + 8, c.V0);
            goto L2;
            L1:
            c.V0 = c.V0 - 4580;
            c.V1 = a.ReadU32(c.V0 + 8);
            c.A0 = 4294966783;
            c.V1 = c.V1 & c.A0;
            a.WriteU32(c.V0 + 8, c.V1);
            L2:
            c.A0 = a.ReadU32(c.GP + 1384);
            // This clears bit 0x04000000 of record+1652, then restores S0–S7 and RA from the
            // caller's 64-byte frame.
            c.V1 = 4227792896;
            c.V0 = a.ReadU32(c.A0 + 1652);
            c.V1 = c.V1 | 65535;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 1652, c.V0);
            c.RA = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = c.SP + 64;
        }
    }
}
