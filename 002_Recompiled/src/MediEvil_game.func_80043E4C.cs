/*
 * Advances one record's motion each call. It builds a stack vector D from the words at record +16,
 * +20 and +24, scaling two of them by table entries chosen by the halfword at +66. It reduces the
 * length-like result of func_8009B1AC to a target S1. Mode bits in S2, taken from block P (the
 * word at 528482304+164) and from the record, decide which branches run: the +150 reduction, the
 * quartering, and whether +184 ramps, decays or drops. +184 steps toward S1 by a per-call limit,
 * and +188..196 collects impulses and shrinks each call. The velocity at +72..80 is rebuilt from
 * D, +184 and +188..196, then added to the position at +48..56, whose upper halfwords go back to
 * P.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80043E4C(CpuContext c, IMemory m) {
            // Every memory access goes through this PSMemory view. The pointer at 528482304+164
            // (called P here) is read again after each group of calls rather than kept in a
            // register.
            PSMemory a = (PSMemory)m;
            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 164);
            // Opens a 120-byte frame. Saved registers sit at 96..112. The scratch vectors sit at
            // 16..24, 32..40, 48..56, 64..72 and 80..88.
            c.SP = c.SP - 120;
            a.WriteU32(c.SP + 104, c.S2);
            // S2 holds the mode bits tested later: 1, 2, 4, 8 and 16. It starts at 23, which is
            // 1+2+4+16, so bit 8 is off until the next test adds it.
            c.S2 = 23;
            a.WriteU32(c.SP + 112, c.RA);
            a.WriteU32(c.SP + 108, c.S3);
            a.WriteU32(c.SP + 100, c.S1);
            a.WriteU32(c.SP + 96, c.S0);
            // S0 is the record read from P+128. S3 is S0+128, so S3+20, +22 and +24 are the
            // record's offsets 148, 150 and 152.
            c.V0 = a.ReadU32(c.A0 + 128);
            c.V1 = a.ReadU32(c.A0 + 12);
            c.S3 = c.V0 + 128;
            c.V1 = a.ReadU16(c.V1 + 4);
            // A zero halfword at offset 4 of the block at P+12 raises S2 to 31, adding bit 8.
            if (c.V1 != 0) {
                c.S0 = c.V0;
            } else {
                c.S0 = c.V0;
                c.S2 = 31;
            }
            c.V1 = a.ReadU32(c.A0 + 80);
            c.V0 = c.V1 & 16384;
            // Bit 16384 of the word at P+80 clears bit 1 through the mask 4294967294.
            if (c.V0 == 0) {
                c.V0 = 4294967294;
            } else {
                c.V0 = 4294967294;
                c.S2 = c.S2 & c.V0;
            }
            // The mask 4294967277 clears bits 2 and 16. It is applied when bit 1048576 of P+80 is
            // set, or when the word at S0+128 is zero. A nonzero word with the flag clear jumps to
            // L0 and keeps both bits.
            c.V0 = 1048576;
            c.V0 = c.V1 & c.V0;
            if (c.V0 != 0) {
                c.V0 = 4294967277;
            } else {
                c.V0 = 4294967277;
                c.V0 = a.ReadU32(c.S0 + 128);
                if (c.V0 != 0) {
                    c.V0 = 4294967277;
                    goto L0;
                }
                c.V0 = 4294967277;
            }
            c.S2 = c.S2 & c.V0;
        L0:
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 80);
            // Bit 128 of P+80 clears bit 4 through the mask 4294967291.
            c.V0 = c.V0 & 128;
            if (c.V0 == 0) {
                c.V0 = 4294967291;
            } else {
                c.V0 = 4294967291;
                c.S2 = c.S2 & c.V0;
            }
            // The three slots are zeroed first, so a zero input word at +16 or +24 adds nothing to
            // them.
            a.WriteU32(c.SP + 16, 0);
            a.WriteU32(c.SP + 20, 0);
            a.WriteU32(c.SP + 24, 0);
            c.A2 = a.ReadU32(c.S0 + 16);
            // The first term runs only when +16 is nonzero. Its index is (halfword +66 + 1024) &
            // 4095, and each entry is 4 bytes. Example: 3500 gives 4524 & 4095 = 428, which is
            // byte 1712 from 2148401152+4576. Sign extension is harmless because the mask drops
            // the high bits.
            if (c.A2 == 0) {
                c.V1 = 2148401152;
            } else {
                c.V1 = 2148401152;
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 66);
                c.V1 = c.V1 + 4576;
                c.V0 = c.V0 + 1024;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                // The input is shifted right by 12 before multiplying, keeping its sign. Only LO,
                // the low 32 bits of the product, is kept. The first halfword of the entry feeds
                // SP+16 and the second feeds SP+24.
                c.A0 = (uint)((int)c.A2 >> 12);
                {
                    long product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.LO;
                a.WriteU32(c.SP + 16, c.T0);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 66);
                c.V0 = c.V0 + 1024;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                {
                    long product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.LO;
                a.WriteU32(c.SP + 24, c.T0);
            }
            // The word at +20 goes to the middle slot unchanged. A3 keeps it as the source of D's
            // middle component.
            c.A3 = a.ReadU32(c.S0 + 20);
            a.WriteU32(c.SP + 20, c.A3);
            c.A2 = a.ReadU32(c.S0 + 24);
            // The second term uses the same halfword without the 1024 offset. Its two products are
            // added onto the values already in SP+16 and SP+24.
            if (c.A2 == 0) {
                c.V1 = 2148401152;
            } else {
                c.V1 = 2148401152;
                c.V0 = a.ReadU16(c.S0 + 66);
                c.V1 = c.V1 + 4576;
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.A0 = (uint)((int)c.A2 >> 12);
                {
                    long product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = a.ReadU32(c.SP + 16);
                c.T0 = c.LO;
                c.V0 = c.V0 + c.T0;
                a.WriteU32(c.SP + 16, c.V0);
                c.V0 = a.ReadU16(c.S0 + 66);
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                {
                    long product = (long)(int)c.A0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = a.ReadU32(c.SP + 24);
                c.T0 = c.LO;
                c.V0 = c.V0 + c.T0;
                a.WriteU32(c.SP + 24, c.V0);
            }
            c.V0 = a.ReadU32(c.SP + 16);
            c.V1 = a.ReadU32(c.SP + 24);
            // D at SP+32..40 is the summed vector divided by 256, using arithmetic shifts.
            c.A0 = (uint)((int)c.V0 >> 8);
            c.V1 = (uint)((int)c.V1 >> 8);
            a.WriteU32(c.SP + 32, c.A0);
            a.WriteU32(c.SP + 40, c.V1);
            c.V0 = a.ReadU32(c.S0 + 4);
            c.V0 = c.V0 & 4096;
            // Bit 4096 of the word at S0+4 forces D's middle component to zero. Otherwise it is
            // the word from +20 shifted right by 8.
            if (c.V0 != 0) {
                c.A1 = 0;
            } else {
                c.A1 = 0;
                c.A1 = (uint)((int)c.A3 >> 8);
            }
            {
                // The components are squared and summed into A0 for func_8009B1AC, and its V0
                // result becomes S1. Only the low 32 bits of each square are kept, so components
                // beyond 46340 in size wrap. func_800A4B9C then gets D's address in both A0 and
                // A1.
                long product = (long)(int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A0 = c.LO;
            {
                long product = (long)(int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A2 = c.LO;
            {
                long product = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU32(c.SP + 36, c.A1);
            c.A0 = c.A0 + c.A2;
            c.V0 = c.LO;
            c.A0 = c.A0 + c.V0;
            c.RA = 2147762248;
            func_8009B1AC(c, m);
            c.S1 = c.V0;
            c.A0 = c.SP + 32;
            c.A1 = c.A0;
            c.RA = 2147762264;
            func_800A4B9C(c, m);
            // The reduction block needs bit 1. If bit 2 is clear, it also needs bit 0 of the byte
            // at S0+165.
            c.V0 = c.S2 & 1;
            if (c.V0 == 0) {
                c.V1 = c.S2 & 2;
            } else {
                c.V1 = c.S2 & 2;
                if (c.V1 == 0) {
                    c.V0 = a.ReadU8(c.S0 + 165);
                    c.V0 = c.V0 & 1;
                    if (c.V0 == 0) {
                        goto L1;
                    }
                }
                // The signed halfword at S3+22 (record +150) is checked against -3848 and then
                // against -2896.
                c.V0 = (uint)(short)a.ReadU16(c.S3 + 22);
                c.V0 = (uint)((int)c.V0 < -3848 ? 1 : 0);
                if (c.V0 != 0) {
                    // Below -3848, bit 0 of byte +165 is cleared when bit 2 is set, and S1 is left
                    // unchanged.
                    if (c.V1 == 0) {
                        c.V1 = c.S2 & 10;
                        goto L2;
                    }
                    c.V1 = c.S2 & 10;
                    c.V0 = a.ReadU8(c.S0 + 165);
                    c.V0 = c.V0 & 254;
                    a.WriteU8(c.S0 + 165, (byte)c.V0);
                    goto L2;
                }
                // At or above -3848, bit 2 sets bit 0 of byte +165. That lets later calls with bit
                // 2 clear still pass the test above.
                if (c.V1 != 0) {
                    c.V0 = a.ReadU8(c.S0 + 165);
                    c.V0 = c.V0 | 1;
                    a.WriteU8(c.S0 + 165, (byte)c.V0);
                }
                c.V0 = (uint)(short)a.ReadU16(c.S3 + 22);
                c.V0 = (uint)((int)c.V0 < -2896 ? 1 : 0);
                // S1 is reduced only when the value lies from -3848 to -2897.
                if (c.V0 == 0) {
                    c.V1 = c.S2 & 10;
                    goto L2;
                }
                c.V1 = c.S2 & 10;
                // Shifting left by 16 and then right by 20 sign-extends a halfword and divides it
                // by 16. The signed sum of (+72>>8)×(S3+20) and (+80>>8)×(S3+24) is formed. When
                // it is 0 or more, S1 is left as it is.
                c.A1 = a.ReadU32(c.S0 + 72);
                c.V0 = a.ReadU16(c.S3 + 20);
                c.V1 = (uint)((int)c.A1 >> 8);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                {
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V1 = a.ReadU32(c.S0 + 80);
                c.V0 = a.ReadU16(c.S3 + 24);
                c.V1 = (uint)((int)c.V1 >> 8);
                c.A0 = c.LO;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                {
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V1 = c.LO;
                c.A2 = c.A0 + c.V1;
                if ((int)c.A2 >= 0) {
                    c.A0 = c.SP + 64;
                } else {
                    c.A0 = c.SP + 64;
                    // Two vectors with a zero middle are built: one from +72 and +80 shifted right
                    // by 12, and one from S3+20 and S3+24 scaled as above. Each goes through
                    // func_800A4B9C in place before their products are summed.
                    c.V0 = (uint)((int)c.A1 >> 12);
                    a.WriteU32(c.SP + 64, c.V0);
                    a.WriteU32(c.SP + 68, 0);
                    c.V0 = a.ReadU32(c.S0 + 80);
                    c.A1 = c.A0;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    a.WriteU32(c.SP + 72, c.V0);
                    c.RA = 2147762496;
                    func_800A4B9C(c, m);
                    c.V0 = a.ReadU16(c.S3 + 20);
                    c.A0 = c.SP + 80;
                    a.WriteU32(c.SP + 84, 0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 20);
                    a.WriteU32(c.SP + 80, c.V0);
                    c.V0 = a.ReadU16(c.S3 + 24);
                    c.A1 = c.A0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 20);
                    a.WriteU32(c.SP + 88, c.V0);
                    c.RA = 2147762544;
                    func_800A4B9C(c, m);
                    c.V1 = a.ReadU32(c.SP + 64);
                    c.V0 = a.ReadU32(c.SP + 80);
                    {
                        long product = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V1 = a.ReadU32(c.SP + 72);
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 88);
                    {
                        long product = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V0 = (uint)((int)c.A0 >> 12);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.V0 = c.V0 + c.V1;
                    // The negated sum is clamped to 0..4096 in V1 and later A2. Example: a sum of
                    // -2048 gives 2048, -5000 gives 4096, and any positive sum gives 0.
                    c.A2 = 0 - c.V0;
                    c.A0 = (uint)((int)c.A2 < 4097 ? 1 : 0);
                    if (c.A0 != 0) {
                        c.V1 = c.A2;
                    } else {
                        c.V1 = c.A2;
                        c.V1 = 4096;
                    }
                    if (c.A0 != 0) {
                        c.V0 = c.A2;
                    } else {
                        c.V0 = c.A2;
                        c.V0 = 4096;
                    }
                    if ((int)c.V0 < 0) {
                        c.V1 = 0;
                    }
                    // A3 = value+3849, clamped to 0..953. The index i = A3>>8 is 0..3 and selects
                    // words i and i+1 at 2148401152-32136. The result is interpolated with the
                    // fraction A3-256i. Example: -3000 gives 849, i=3 and fraction 81, so the
                    // result is t3 + ((t4-t3)×81>>8).
                    c.V0 = (uint)(short)a.ReadU16(c.S3 + 22);
                    c.A3 = c.V0 + 3849;
                    c.V0 = (uint)((int)c.A3 < 954 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A2 = c.V1;
                    } else {
                        c.A2 = c.V1;
                        c.A3 = 953;
                    }
                    if ((int)c.A3 >= 0) {
                        c.V1 = (uint)((int)c.A3 >> 8);
                    } else {
                        c.V1 = (uint)((int)c.A3 >> 8);
                        c.A3 = 0;
                        c.V1 = (uint)((int)c.A3 >> 8);
                    }
                    c.A0 = 2148401152;
                    c.A0 = c.A0 - 32136;
                    c.A1 = c.V1 << 2;
                    c.A1 = c.A1 + c.A0;
                    c.V0 = c.V1 + 1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.V1 << 8;
                    c.V0 = a.ReadU32(c.V0);
                    c.A0 = a.ReadU32(c.A1);
                    c.V1 = c.A3 - c.V1;
                    c.V0 = c.V0 - c.A0;
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 >> 8);
                    c.A0 = c.A0 + c.V0;
                    {
                        // The factor is 256 minus (interpolated value × clamped value >> 12), and
                        // S1 is scaled by it >>8. Example: 512 and 2048 give 256, so the factor is
                        // 0 and S1 becomes 0. A clamped value of 0 leaves S1 unchanged.
                        long product = (long)(int)c.A0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V0 = 256;
                    c.T0 = c.LO;
                    c.V1 = (uint)((int)c.T0 >> 12);
                    c.A3 = c.V0 - c.V1;
                    {
                        long product = (long)(int)c.S1 * (long)(int)c.A3;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.T0 = c.LO;
                    c.S1 = (uint)((int)c.T0 >> 8);
                }
            }
        L1:
            c.V1 = c.S2 & 10;
        L2:
            c.V0 = 10;
            // This runs only when bits 2 and 8 are both set. A halfword from the record at S0+128
            // indexes the pointer table at GP+1984. Bits 12..14 of the halfword it points to pick
            // a byte from 2148466688-10300. If bit 16 of that byte is set, S1 is shifted right by
            // 2.
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU32(c.S0 + 128);
                c.V0 = a.ReadU16(c.V0 + 8);
                c.V1 = a.ReadU32(c.GP + 1984);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU32(c.V0);
                c.V0 = a.ReadU16(c.V0);
                c.V1 = 2148466688;
                c.V1 = c.V1 - 10300;
                c.V0 = c.V0 & 28672;
                c.V0 = c.V0 >> 12;
                c.V0 = c.V0 + c.V1;
                c.V0 = a.ReadU8(c.V0);
                c.V0 = c.V0 & 16;
                if (c.V0 != 0) {
                    c.S1 = (uint)((int)c.S1 >> 2);
                }
            }
            // A0 is the step limit, read from word 56 of the block at P+8.
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V0 = a.ReadU32(c.V0 + 8);
            c.A0 = a.ReadU32(c.V0 + 56);
            // With a nonzero S1, D is stored at +168..176. The difference S1 - (+184) is clamped
            // to the range ±limit and added. Example: 100 with target 500 and limit 64 gives 164.
            // A target of 120 gives 120.
            if (c.S1 != 0) {
                c.V0 = a.ReadU32(c.SP + 32);
                a.WriteU32(c.S0 + 168, c.V0);
                c.V0 = a.ReadU32(c.SP + 36);
                a.WriteU32(c.S0 + 172, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 184);
                c.V1 = a.ReadU32(c.SP + 40);
                c.A2 = c.S1 - c.V0;
                c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
                a.WriteU32(c.S0 + 176, c.V1);
                c.V1 = a.ReadU16(c.S0 + 184);
                if (c.V0 == 0) {
                    // -limit is taken here, before A0 can be replaced by the difference.
                    c.A1 = 0 - c.A0;
                } else {
                    c.A1 = 0 - c.A0;
                    c.A0 = c.A2;
                }
                c.A2 = c.A0;
                c.V0 = (uint)((int)c.A2 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = c.V1 + c.A2;
                } else {
                    c.V0 = c.V1 + c.A2;
                    c.A2 = c.A1;
                    c.V0 = c.V1 + c.A2;
                }
            } else {
                // With S1 at zero, a +184 value that is already zero skips straight to L6 without
                // writing.
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 184);
                c.A1 = a.ReadU16(c.S0 + 184);
                if (c.V1 == 0) {
                    c.V0 = c.S2 & 1;
                    goto L6;
                }
                c.V0 = c.S2 & 1;
                // With bit 1 clear, +184 decays by the limit down to a floor of 0 (the code at
                // 521). Example: 100 with limit 64 gives 36, and 30 gives 0. A negative signed
                // value also becomes 0.
                if (c.V0 == 0) {
                    c.A2 = c.V1;
                } else {
                    // With bit 1 set, +184 drops to zero at once. Only when bit 16 is also set is
                    // the old value carried over into +188..196.
                    c.A2 = c.V1;
                    c.V0 = c.S2 & 16;
                    if (c.V0 == 0) {
                        a.WriteU16(c.S0 + 184, 0);
                        goto L6;
                    }
                    a.WriteU16(c.S0 + 184, 0);
                    // The halfwords at +190, +194 and +198 lie inside the words at +188, +192 and
                    // +196. Their products with the stored D are summed and shifted right by 4 to
                    // give d.
                    c.V1 = (uint)(short)a.ReadU16(c.S0 + 190);
                    a.WriteU32(c.SP + 64, c.V1);
                    c.A0 = (uint)(short)a.ReadU16(c.S0 + 194);
                    a.WriteU32(c.SP + 68, c.A0);
                    c.A1 = (uint)(short)a.ReadU16(c.S0 + 198);
                    a.WriteU32(c.SP + 72, c.A1);
                    c.V0 = a.ReadU32(c.S0 + 168);
                    {
                        long product = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.A3 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 172);
                    {
                        long product = (long)(int)c.A0 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V1 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 176);
                    {
                        long product = (long)(int)c.A1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V0 = c.A3 + c.V1;
                    c.T1 = c.LO;
                    c.A3 = c.V0 + c.T1;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    // Leftover A0 from old value s and d: if d≥0 it is max(s-d, 0); if d<0 and s≥0
                    // it is s; if both are negative it is 0. Example: s=100 with d=30 gives 70,
                    // and with d=-20 gives 100.
                    if ((int)c.V0 < 0) {
                        c.V0 = c.A2 - c.V0;
                    } else {
                        c.V0 = c.A2 - c.V0;
                        if ((int)c.V0 >= 0) {
                            c.V0 = (uint)((int)c.A3 >> 4);
                            goto L3;
                        }
                        c.V0 = (uint)((int)c.A3 >> 4);
                        c.A0 = 0;
                        goto L5;
                    }
                    if ((int)c.A2 < 0) {
                        c.V0 = (uint)((int)c.A3 >> 4);
                        goto L4;
                    }
                    c.V0 = (uint)((int)c.A3 >> 4);
                L3:
                    if ((int)c.V0 < 0) {
                        c.A0 = c.A2;
                        goto L5;
                    }
                    c.A0 = c.A2;
                    c.A0 = c.A2 - c.V0;
                    goto L5;
                L4:
                    c.A0 = 0;
                L5:
                    c.V0 = a.ReadU32(c.S0 + 168);
                    c.A2 = c.A0;
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V1 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 172);
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 176);
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V0 = a.ReadU32(c.S0 + 188);
                    c.V1 = (uint)((int)c.V1 >> 4);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 + 188, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 192);
                    c.V1 = (uint)((int)c.A0 >> 4);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 + 192, c.V0);
                    c.V0 = a.ReadU32(c.S0 + 196);
                    c.A1 = c.LO;
                    c.V1 = (uint)((int)c.A1 >> 4);
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 + 196, c.V0);
                    goto L6;
                }
                c.V0 = c.V1 - c.A0;
                if ((int)c.V0 >= 0) {
                    c.V0 = c.A1 - c.A0;
                } else {
                    c.V0 = c.A1 - c.A0;
                    c.V0 = 0;
                }
            }
            // Stores the low 16 bits of the new value at +184.
            a.WriteU16(c.S0 + 184, (ushort)c.V0);
        L6:
            c.A0 = 528482304;
            c.A0 = a.ReadU32(c.A0 + 164);
            c.V0 = a.ReadU32(c.A0 + 84);
            c.V0 = c.V0 & 32768;
            if (c.V0 != 0) {
                c.V1 = 65536;
            } else {
                c.V1 = 65536;
                // When bit 65536 of S0+4 is set, A2 = 65536 / (word 32 of the block at P+8);
                // example: 2 gives 32768. The words at +88, +92 and +96 times A2 are added to
                // +188, to +192 (or to +76 when bit 4 is set), and to +196. They are then zeroed,
                // so each is used only once.
                c.V0 = a.ReadU32(c.S0 + 4);
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0) {
                    c.V0 = a.ReadU32(c.A0 + 8);
                    c.V0 = a.ReadU32(c.V0 + 32);
                    if (c.V0 != 0) {
                        if (c.V1 == 2147483648 && c.V0 == 0xFFFFFFFF) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.A2 = c.LO;
                    c.V0 = a.ReadU32(c.S0 + 88);
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    c.V0 = a.ReadU32(c.S0 + 188);
                    c.V1 = c.LO;
                    c.V0 = c.V0 + c.V1;
                    a.WriteU32(c.S0 + 188, c.V0);
                    c.V0 = c.S2 & 4;
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.S0 + 92);
                        {
                            long product = (long)(int)c.V0 * (long)(int)c.A2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.V0 = a.ReadU32(c.S0 + 76);
                        c.T0 = c.LO;
                        c.V0 = c.V0 + c.T0;
                        a.WriteU32(c.S0 + 76, c.V0);
                    } else {
                        c.V0 = a.ReadU32(c.S0 + 92);
                        {
                            long product = (long)(int)c.V0 * (long)(int)c.A2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                        }
                        c.V0 = a.ReadU32(c.S0 + 192);
                        c.T0 = c.LO;
                        c.V0 = c.V0 + c.T0;
                        a.WriteU32(c.S0 + 192, c.V0);
                    }
                    c.V0 = a.ReadU32(c.S0 + 96);
                    {
                        long product = (long)(int)c.V0 * (long)(int)c.A2;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    a.WriteU32(c.S0 + 88, 0);
                    a.WriteU32(c.S0 + 92, 0);
                    a.WriteU32(c.S0 + 96, 0);
                    c.V0 = a.ReadU32(c.S0 + 196);
                    c.T0 = c.LO;
                    c.V0 = c.V0 + c.T0;
                    a.WriteU32(c.S0 + 196, c.V0);
                }
                // Byte +166 counts down by one per call and stops at 0.
                c.V0 = a.ReadU8(c.S0 + 166);
                if (c.V0 == 0) {
                    c.V0 = c.V0 - 1;
                } else {
                    c.V0 = c.V0 - 1;
                    a.WriteU8(c.S0 + 166, (byte)c.V0);
                }
            }
            // The velocity is D times +184, shifted right by 4. With bit 4 set, the middle term is
            // added to the existing +76 instead of replacing it. Example: a component of 4096 with
            // 164 gives 41984.
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 184);
            c.V0 = a.ReadU32(c.S0 + 168);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            a.WriteU32(c.S0 + 72, c.V0);
            c.V0 = c.S2 & 4;
            if (c.V0 != 0) {
                c.V0 = a.ReadU32(c.S0 + 172);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.V0 = a.ReadU32(c.S0 + 76);
                c.T0 = c.LO;
                c.V1 = (uint)((int)c.T0 >> 4);
                c.V0 = c.V0 + c.V1;
            } else {
                c.V1 = (uint)(short)a.ReadU16(c.S0 + 184);
                c.V0 = a.ReadU32(c.S0 + 172);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 4);
            }
            a.WriteU32(c.S0 + 76, c.V0);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 184);
            c.V0 = a.ReadU32(c.S0 + 176);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // The words +188..196 are added into the velocity. Their values shifted right by 12
            // form SP+48..56. The sum of their squares goes to func_8009B1AC, whose result shifted
            // left by 4 becomes S1. func_800A4B9C then gets SP+48 in both A0 and A1.
            c.V0 = a.ReadU32(c.S0 + 72);
            c.V1 = a.ReadU32(c.S0 + 188);
            c.A1 = a.ReadU32(c.S0 + 192);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V1;
            c.A2 = c.LO;
            c.A0 = (uint)((int)c.A0 >> 12);
            a.WriteU32(c.S0 + 72, c.V0);
            {
                long product = (long)(int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V0 = (uint)((int)c.A2 >> 4);
            a.WriteU32(c.S0 + 80, c.V0);
            c.V0 = a.ReadU32(c.S0 + 76);
            c.V1 = a.ReadU32(c.S0 + 80);
            c.A2 = a.ReadU32(c.S0 + 196);
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A2;
            a.WriteU32(c.S0 + 76, c.V0);
            a.WriteU32(c.S0 + 80, c.V1);
            a.WriteU32(c.SP + 48, c.A0);
            c.V0 = a.ReadU32(c.S0 + 192);
            c.A3 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 12);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU32(c.SP + 52, c.V0);
            c.V0 = a.ReadU32(c.S0 + 196);
            c.V1 = c.LO;
            c.V0 = (uint)((int)c.V0 >> 12);
            {
                long product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            a.WriteU32(c.SP + 56, c.V0);
            c.A0 = c.A3 + c.V1;
            c.A2 = c.LO;
            c.A0 = c.A0 + c.A2;
            c.RA = 2147763792;
            func_8009B1AC(c, m);
            c.S1 = c.V0 << 4;
            c.A0 = c.SP + 48;
            c.A1 = c.A0;
            c.RA = 2147763808;
            func_800A4B9C(c, m);
            // When S1 is 0 or less, +188..196 are zeroed at the code after the block. Otherwise A2
            // is subtracted from S1. A2 is 512 when bit 2 is clear.
            if ((int)c.S1 <= 0) {
                c.V0 = c.S2 & 2;
            } else {
                c.V0 = c.S2 & 2;
                if (c.V0 == 0) {
                    c.A2 = 512;
                } else {
                    c.A2 = 512;
                    // With bit 2 set, a nonzero word at S3 whose halfword +10 has bit 2 set uses
                    // bits 10..11 of the lookup halfword, giving byte offsets 0, 4, 8 or 12 into
                    // 2148401152-32116. In every other case the first word of that table is used.
                    c.V0 = a.ReadU32(c.S3);
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU16(c.V0 + 10);
                        c.V0 = c.V0 & 2;
                        if (c.V0 == 0) {
                            c.V0 = 2148401152;
                            goto L7;
                        }
                        c.V0 = 2148401152;
                        c.V0 = a.ReadU32(c.S0 + 128);
                        c.V0 = a.ReadU16(c.V0 + 8);
                        c.V1 = a.ReadU32(c.GP + 1984);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.V0);
                        c.V1 = 2148401152;
                        c.V0 = a.ReadU16(c.V0);
                        c.V1 = c.V1 - 32116;
                        c.V0 = c.V0 & 3072;
                        c.V0 = c.V0 >> 8;
                        c.V0 = c.V0 + c.V1;
                        c.A2 = a.ReadU32(c.V0);
                        c.A0 = c.S1 - c.A2;
                        goto L8;
                    }
                    c.V0 = 2148401152;
                L7:
                    c.A2 = a.ReadU32(c.V0 - 32116);
                    c.A0 = c.S1 - c.A2;
                    goto L8;
                }
                c.A0 = c.S1 - c.A2;
            L8:
                c.V0 = (uint)((int)c.A0 < 16385 ? 1 : 0);
                if (c.V0 != 0) {
                    c.V1 = c.S1 - c.A2;
                } else {
                    c.V1 = c.S1 - c.A2;
                    c.A0 = 16384;
                }
                c.V0 = (uint)((int)c.V1 < 16385 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V1 = 16384;
                }
                if ((int)c.V1 < 0) {
                    c.A0 = 0;
                }
                // The words +188..196 are rebuilt from SP+48..56 times S1, shifted right by 4.
                c.V0 = a.ReadU32(c.SP + 48);
                c.S1 = c.A0;
                {
                    long product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 4);
                a.WriteU32(c.S0 + 188, c.V0);
                c.V0 = a.ReadU32(c.SP + 52);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 4);
                a.WriteU32(c.S0 + 192, c.V0);
                c.V0 = a.ReadU32(c.SP + 56);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.S1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 4);
                a.WriteU32(c.S0 + 196, c.V0);
                goto L9;
            }
            a.WriteU32(c.S0 + 188, 0);
            a.WriteU32(c.S0 + 192, 0);
            a.WriteU32(c.S0 + 196, 0);
        L9:
            c.V0 = c.S2 & 4;
            if (c.V0 == 0) {
                c.V0 = 2148466688;
            } else {
                c.V0 = 2148466688;
                c.V1 = a.ReadU32(c.V0 - 5840);
                c.V0 = a.ReadU32(c.S0 + 76);
                c.V1 = a.ReadU32(c.V1 + 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0 + 76, c.V0);
            }
            c.V0 = a.ReadU32(c.GP + 1384);
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 164);
            c.V0 = a.ReadU32(c.V0 + 1328);
            // The cap applies only when P equals word 1328 of the block at GP+1384. It works on
            // the halfwords +74, +78 and +82 that lie inside the velocity words.
            if (c.V1 == c.V0) {
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 74);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                a.WriteU32(c.SP + 64, c.V0);
                c.A0 = c.LO;
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 78);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                a.WriteU32(c.SP + 68, c.V0);
                c.V1 = c.LO;
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 82);
                {
                    long product = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                a.WriteU32(c.SP + 72, c.V0);
                c.V0 = c.A0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 + c.A2;
                // A sum of squares of 10000 or less leaves the velocity unchanged. Otherwise the
                // halfword vector goes through func_800A4B9C in place, and each component is
                // multiplied by 1600 through 3v, then ×8 to 24v, then +v to 25v, then ×64.
                c.V0 = (uint)((int)c.V0 < 10001 ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = c.SP + 64;
                } else {
                    c.A0 = c.SP + 64;
                    c.A1 = c.A0;
                    c.RA = 2147764228;
                    func_800A4B9C(c, m);
                    c.V1 = a.ReadU32(c.SP + 64);
                    // Example: a component of 4096 becomes 6553600, which is 100<<16, so its upper
                    // halfword reads 100, the square root of the 10000 threshold.
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 6;
                    a.WriteU32(c.S0 + 72, c.V0);
                    c.V1 = a.ReadU32(c.SP + 68);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 6;
                    a.WriteU32(c.S0 + 76, c.V0);
                    c.V1 = a.ReadU32(c.SP + 72);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 6;
                    a.WriteU32(c.S0 + 80, c.V0);
                }
            }
            // The position words +48..56 each gain the matching velocity word, with ordinary
            // 32-bit wraparound.
            c.V0 = a.ReadU32(c.S0 + 48);
            c.A0 = a.ReadU32(c.S0 + 72);
            c.V1 = a.ReadU32(c.S0 + 52);
            c.A1 = a.ReadU32(c.S0 + 76);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.S0 + 48, c.V0);
            c.V0 = a.ReadU32(c.S0 + 56);
            c.A0 = a.ReadU32(c.S0 + 80);
            c.V1 = c.V1 + c.A1;
            a.WriteU32(c.S0 + 52, c.V1);
            c.V1 = 528482304;
            c.V1 = a.ReadU32(c.V1 + 164);
            // The sign-extended halfwords at +50, +54 and +58 are copied into words 36, 40 and 44
            // of P.
            c.A1 = (uint)(short)a.ReadU16(c.S0 + 50);
            c.V0 = c.V0 + c.A0;
            a.WriteU32(c.S0 + 56, c.V0);
            a.WriteU32(c.V1 + 36, c.A1);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 54);
            a.WriteU32(c.V1 + 40, c.V0);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 58);
            a.WriteU32(c.V1 + 44, c.V0);
            // Restores the saved registers from the same slots the prologue used and releases the
            // 120-byte frame.
            c.RA = a.ReadU32(c.SP + 112);
            c.S3 = a.ReadU32(c.SP + 108);
            c.S2 = a.ReadU32(c.SP + 104);
            c.S1 = a.ReadU32(c.SP + 100);
            c.S0 = a.ReadU32(c.SP + 96);
            c.SP = c.SP + 120;
        }
    }
}
