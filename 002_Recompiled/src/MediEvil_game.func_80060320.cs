/*
 * Lays out and fills one block of memory for a set of 24-byte entries and 12-byte row records,
 * continuing inside a 272-byte stack frame that is already set up. It first raises a running
 * maximum from a byte of each entry. Then it either hands the next element to func_800602DC or
 * goes on: it derives widths and counts, requests a block sized from them through func_800A403C
 * and keeps its pointer at GP+1552. Every later step reads and writes that block through the slot:
 * region pointers, 16-bit sizes, per-entry positions, sub-items made by func_800A6758, and 28-byte
 * records filled by func_800A4CBC. It ends by calling finishing helpers and restoring the saved
 * registers.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using Game = Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_game {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060320(CpuContext c, IMemory m) {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // throws InvalidCastException here.
            PSMemory p = (PSMemory)m;
            // SP+76 holds the entry cursor in the frame; the layout loop near the end reuses it as
            // its walking pointer.
            p.WriteU32(c.SP + 76, c.V1);
            // S3*2+S3 then <<3 is S3*24, the entry stride, so V1 starts at entry S3 (S3=2 gives
            // offset 48) and the loop walks down to entry 0.
            c.V0 = c.S3 << 1;
            c.V0 = c.V0 + c.S3;
            c.V0 = c.V0 << 3;
            c.V1 = c.V0 + c.V1;
            // The exit test follows the body, so this runs S3+1 times for S3 >= 0, and once when
            // S3 starts negative.
            while (true) {
                // Every loop in this method polls interrupts once per pass before doing its work.
                Interrupts.Poll(c, m);
                // Each entry holds a pointer at +16; the byte at +2 of the record it points to is
                // compared, signed, with the word at [SP+96]+8, and replaces it only when larger.
                // With 5 stored and 9 read, it becomes 9.
                c.V0 = p.ReadU32(c.V1 + 16);
                c.T3 = p.ReadU32(c.SP + 96);
                c.S1 = p.ReadU8(c.V0 + 2);
                c.V0 = p.ReadU32(c.T3 + 8);
                c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                if (c.V0 != 0u) {
                    p.WriteU32(c.T3 + 8, c.S1);
                }
                c.S3 = c.S3 - 1;
                if ((int)c.S3 < 0) break;
                c.V1 = c.V1 - 24;
            }
            c.V1 = c.V1 - 24;
            // The test uses A0 from before the 12-byte step back, and SP+92 moves back 12 bytes in
            // both paths. Unless the old A0 equals the word at SP+88, control goes to
            // func_800602DC and this method returns without the layout below.
            c.V0 = c.A0;
            c.A0 = c.A0 - 12;
            c.T2 = p.ReadU32(c.SP + 92);
            c.T3 = p.ReadU32(c.SP + 88);
            c.T2 = c.T2 - 12;
            if (c.V0 != c.T3) {
                p.WriteU32(c.SP + 92, c.T2);
                func_800602DC(c, m);
                return;
            }
            p.WriteU32(c.SP + 92, c.T2);
            c.T2 = p.ReadU32(c.SP + 96);
            // The <<16 then arithmetic >>16 pair sign-extends the low half of A1 and is the idiom
            // used throughout; the product with the maximum, low 32 bits from LO, becomes S1.
            c.V0 = c.A1 << 16;
            c.A0 = p.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                long tmp = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            // The halfword at SP+136 is raised to S1 only when it is smaller. The halfword at
            // SP+192 is recomputed only if it is also below S1, both compared as signed 16-bit
            // values.
            c.T2 = p.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = p.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 == 0u) {
                    p.WriteU16(c.SP + 136, (ushort)c.S1);
                } else {
                    p.WriteU16(c.SP + 136, (ushort)c.S1);
                    c.T2 = p.ReadU32(c.SP + 96);
                    // Computes (max + v - 1) / max with v the old SP+192 value. The quotient is
                    // forced odd and multiplied back, so SP+192 becomes an odd multiple of the
                    // maximum: max 6 and v 20 give 25/6=4, then 5, then 30.
                    c.V0 = p.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A zero divisor leaves LO as the line-51 product, which is 0 when the maximum
                    // is 0, so SP+192 becomes 0. The MIN/-1 case is set by hand because C#
                    // division throws on it.
                    if (c.A0 != 0u) {
                        if (c.V0 == 2147483648U && c.A0 == 4294967295U) {
                            c.LO = 2147483648U; c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1u;
                    {
                        long tmp = (long)(int)c.S1 * (long)(int)c.A0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                    }
                    c.T2 = c.LO;
                    p.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // SP+200 starts as [S5+72]+15 and is then lowered to the product [SP+144]*[S5+72] when
            // that is smaller.
            c.V0 = p.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            p.WriteU16(c.SP + 200, (ushort)c.V0);
            c.T2 = p.ReadU16(c.SP + 136);
            c.A2 = p.ReadU16(c.S5 + 72);
            c.V0 = c.T2 << 16;
            c.T2 = p.ReadU16(c.SP + 144);
            {
                long tmp = (long)(int)c.T2 * (long)(int)c.A2; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            // Copying SP+136 over SP+192 when it is smaller leaves SP+192 at the signed 16-bit
            // minimum of the two.
            c.T3 = p.ReadU16(c.SP + 192);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0u) {
                c.T3 = p.ReadU16(c.SP + 136);
                p.WriteU16(c.SP + 192, (ushort)c.T3);
            }
            c.T2 = p.ReadU16(c.SP + 200);
            c.V0 = c.A0 << 16;
            // A1 keeps the sign-extended product; the speed calculation below reuses it.
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.A2 << 16;
            } else {
                c.V1 = c.A2 << 16;
                p.WriteU16(c.SP + 200, (ushort)c.A0);
            }
            // A ceiling division by [S5+72]: S6 = (SP+200 + [S5+72] - 1) / [S5+72]. With 16 and 31
            // this is 46/16 = 2. If [S5+72] is 0, LO is still the line-99 product, which is 0.
            c.T3 = p.ReadU16(c.SP + 200);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
                    c.LO = 2147483648U; c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // Bit 0 of the halfword at S5+68 decides whether the signed halfword at S5+90 is
            // recomputed from A1<<12. It is left unchanged when the bit is clear.
            c.V1 = p.ReadU16(c.S5 + 68);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
            } else {
                c.S6 = c.V0;
                c.A0 = (uint)(short)p.ReadU16(c.S5 + 90);
                // When S5+90 is zero, the divisor comes from [SP+128]: v*5*15, arithmetic >>10,
                // then *15*4. For v=100: 7500>>10=7, times 60 is 420. With A1=32 the result is
                // 131072/420 = 312.
                if (c.A0 == 0u) {
                    c.V1 = c.A1 << 12;
                    c.T2 = p.ReadU16(c.SP + 128);
                    c.A1 = c.A1 << 12;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.A0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 - c.A0;
                    c.V1 = (uint)((int)c.V1 >> 10);
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    if (c.V0 != 0u) {
                        if (c.A1 == 2147483648U && c.V0 == 4294967295U) {
                            c.LO = 2147483648U; c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0);
                        }
                    }
                    c.A1 = c.LO;
                    p.WriteU16(c.S5 + 90, (ushort)c.A1);
                } else {
                    // When S5+90 is nonzero, the divisor is its own value *15 >>6, so 64 gives 15
                    // and A1=32 gives 8738. A divisor of 0 keeps the earlier LO value.
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0u) {
                        if (c.V1 == 2147483648U && c.V0 == 4294967295U) {
                            c.LO = 2147483648U; c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    p.WriteU16(c.S5 + 90, (ushort)c.V1);
                }
            }
            // Region sizes are derived here: S4 = 24*[SP+184] and S3 = 56*[SP+176], since 16x-2x
            // is 14x and <<2 gives 56x. Then 4*(S6+3) and 4*([SP+168]+1) are added on top of 196.
            c.T2 = p.ReadU16(c.SP + 184);
            c.T3 = p.ReadU16(c.SP + 176);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = p.ReadU16(c.SP + 168);
            c.T3 = p.ReadU32(c.SP + 96);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // The tail after the last region is 64 bytes with no rows, or 80 plus 12 per row
            // otherwise. With 2, 1, S6=2, [SP+168]=3 and no rows the request is 196+48+56+20+16+64
            // = 400.
            c.A0 = p.ReadU32(c.T3 + 4);
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64;
            } else {
                c.S1 = c.V1 + 64;
                c.V1 = c.V1 + 80;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 0x800605B0u;
            // The pointer returned by func_800A403C for the requested size is kept at GP+1552.
            // Every later access to the block reloads it from there, because calls replace the
            // registers.
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            p.WriteU32(c.GP + 1552, c.A0);
            // This call gets the new block, S5 and 196. The region pointers below start at
            // block+196, so the first 196 bytes are the header.
            c.A2 = 196;
            c.RA = 0x800605C4u;
            func_800234C4(c, m);
            c.A1 = 0u;
            c.A2 = 2u;
            c.V0 = c.S2 << (int)(c.A2 & 31);
            c.T0 = p.ReadU32(c.GP + 1552);
            c.V0 = c.V0 + 12;
            // Region pointers follow the size sum in order: +32 points at the 24*[SP+184] area and
            // +44 at the 56*[SP+176] area. +36 points at 4*(S6+3) bytes, +40 at 4*([SP+168]+1)
            // bytes, and +24 at the tail.
            c.V1 = c.T0 + 196;
            p.WriteU32(c.T0 + 32, c.V1);
            c.V1 = c.V1 + c.S4;
            p.WriteU32(c.T0 + 44, c.V1);
            c.V1 = c.V1 + c.S3;
            p.WriteU32(c.T0 + 36, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << (int)(c.A2 & 31);
            c.V0 = c.V0 + 4;
            p.WriteU32(c.T0 + 40, c.V1);
            c.V1 = c.V1 + c.V0;
            p.WriteU32(c.T0 + 24, c.V1);
            c.T2 = p.ReadU16(c.SP + 192);
            c.A3 = c.A1;
            // The final SP+192 and SP+200 go into the header at +84 and +86 before func_8009EFC4
            // receives block+80, 0, 2 and 0. Its V0 result is stored at +28.
            p.WriteU16(c.T0 + 84, (ushort)c.T2);
            c.T3 = p.ReadU16(c.SP + 200);
            c.A0 = c.T0 + 80;
            p.WriteU16(c.T0 + 86, (ushort)c.T3);
            c.RA = 0x80060624u;
            func_8009EFC4(c, m);
            c.A1 = p.ReadU32(c.GP + 1552);
            c.A0 = p.ReadU16(c.A1 + 86);
            p.WriteU32(c.A1 + 28, c.V0);
            // +86 grows by 4 plus [S5+104]+[S5+106], and by 40 more when the word at +8 equals the
            // fixed address built on the next lines.
            c.A0 = c.A0 + 4;
            p.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = p.ReadU16(c.S5 + 104);
            c.V1 = p.ReadU16(c.S5 + 106);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000u;
            c.V1 = p.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 23524;
            if (c.V1 != c.V0) {
                p.WriteU16(c.A1 + 86, (ushort)c.A0);
            } else {
                p.WriteU16(c.A1 + 86, (ushort)c.A0);
                c.V0 = c.A0 + 40;
                p.WriteU16(c.A1 + 86, (ushort)c.V0);
            }
            // +80 = 256 minus half of SP+192 (signed; >>17 after <<16 halves it), so 100 gives
            // 206.
            c.V0 = 256u;
            c.T2 = p.ReadU16(c.SP + 192);
            c.A0 = p.ReadU32(c.GP + 1552);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            p.WriteU16(c.A0 + 80, (ushort)c.V0);
            // A nonzero word at SP+216 makes +82 equal to 120 minus half of +86. Otherwise it is
            // 208 minus the full unsigned +86, so 40 gives 100 or 168.
            c.T3 = p.ReadU32(c.SP + 216);
            if (c.T3 != 0u) {
                c.V0 = 120u;
                c.V1 = p.ReadU16(c.A0 + 86);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 17);
            } else {
                c.V0 = 120;
                c.V1 = p.ReadU16(c.A0 + 86);
                c.V0 = 208;
            }
            c.V0 = c.V0 - c.V1;
            p.WriteU16(c.A0 + 82, (ushort)c.V0);
            // Everything up to the copies runs only when the row count at [SP+96]+4 is positive.
            // +12 receives SP+192 divided by the maximum.
            c.T2 = p.ReadU32(c.SP + 96);
            c.V0 = p.ReadU32(c.T2 + 4);
            if ((int)c.V0 > 0) {
                c.T3 = p.ReadU16(c.SP + 192);
                c.V0 = p.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u) {
                    if (c.A0 == 2147483648U && c.V0 == 4294967295U) {
                        c.LO = 2147483648U; c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = p.ReadU32(c.T2 + 4);
                c.S3 = 0u;
                if ((int)c.V1 <= 0) {
                    p.WriteU32(c.T2 + 12, c.V0);
                } else {
                    p.WriteU32(c.T2 + 12, c.V0);
                    c.T2 = p.ReadU32(c.SP + 92);
                    c.T1 = c.A0;
                    // A3 walks the 12-byte row records starting 20 bytes past the SP+92 pointer.
                    // Each record gives an entry count n at +0 and a first index at +2; S3 counts
                    // rows from 0.
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 12;
                    c.T3 = p.ReadU32(c.SP + 96);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V1 = (uint)(short)p.ReadU16(c.A3);
                        c.V0 = p.ReadU32(c.T3 + 8);
                        {
                            long tmp = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                        }
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        // A row of n cells is n*max wide. Its left offset is (SP+192 - width)/2,
                        // or 0 when the row is wider than SP+192.
                        c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = 0u;
                        } else {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                        }
                        p.WriteU16(c.SP + 136, (ushort)c.V0);
                        c.V0 = (uint)(short)p.ReadU16(c.A3);
                        c.V1 = (uint)(short)p.ReadU16(c.A3 + 2);
                        // [SP+84] is the entry table base; the row's first entry, table +
                        // 24*start, goes to SP+76. With n = 0, A1 is -1 and no entry is touched.
                        c.T3 = p.ReadU32(c.SP + 84);
                        c.A1 = c.V0 - 1u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)c.A1 < 0) {
                            p.WriteU32(c.SP + 76, c.V0);
                        } else {
                            p.WriteU32(c.SP + 76, c.V0);
                            c.T2 = p.ReadU16(c.SP + 136);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            // Entries run from index n-1 down to 0 of the row, and each gets the
                            // row number in byte +11. The position written to +4 and +8 is k*max +
                            // (max - byte)/2 + offset. Max 10, offset 10, k 2 and byte 6 give 32.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.T3 = p.ReadU32(c.SP + 96);
                                c.A0 = p.ReadU32(c.T3 + 8);
                                {
                                    long tmp = (long)(int)c.A1 * (long)(int)c.A0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                                }
                                c.V1 = p.ReadU32(c.SP + 76);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = p.ReadU32(c.V1 + 16);
                                c.A2 = c.A2 - 24;
                                c.V0 = p.ReadU8(c.V0 + 2);
                                c.A1 = c.A1 - 1u;
                                p.WriteU8(c.V1 + 11, (byte)c.S3);
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)c.A0 >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                p.WriteU16(c.V1 + 4, (ushort)c.S1);
                                // The break comes before the +8 store, so the store after the loop
                                // gives the last entry handled, index 0, its +8 value too.
                                if ((int)c.A1 < 0) break;
                                p.WriteU16(c.V1 + 8, (ushort)c.S1);
                            }
                            p.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        c.T3 = p.ReadU32(c.SP + 96);
                        c.V0 = p.ReadU32(c.T3 + 4);
                        c.S3 = c.S3 + 1u;
                        c.V0 = (uint)(((int)c.S3 < (int)c.V0) ? 1 : 0);
                        if (c.V0 == 0u) break;
                        c.A3 = c.A3 + 12;
                    }
                    c.A3 = c.A3 + 12;
                }
                // +48 and +52 point 64 and 80 bytes into the tail. The next two calls pass 16
                // bytes from [SP+96] and 12 bytes per row from [SP+88], matching what the size sum
                // reserved.
                c.A3 = p.ReadU32(c.GP + 1552);
                c.A2 = 16;
                c.V1 = p.ReadU32(c.A3 + 24);
                c.A1 = p.ReadU32(c.SP + 96);
                c.V0 = c.V1 + 64;
                p.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                p.WriteU32(c.A3 + 52, c.V1);
                c.RA = 0x80060824u;
                func_800234C4(c, m);
                c.A1 = p.ReadU32(c.SP + 88);
                c.T2 = p.ReadU32(c.SP + 96);
                c.V0 = p.ReadU32(c.GP + 1552);
                c.V1 = p.ReadU32(c.T2 + 4);
                c.A0 = p.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 0x80060848u;
                func_800234C4(c, m);
            }
            // +134 takes S6 and +136 takes [SP+168], the two counts that sized the region at +40.
            c.V1 = p.ReadU32(c.GP + 1552);
            p.WriteU16(c.V1 + 134, (ushort)c.S6);
            c.T3 = p.ReadU16(c.SP + 168);
            c.V0 = 0x800E0000u;
            p.WriteU16(c.V1 + 136, (ushort)c.T3);
            c.T2 = p.ReadU32(c.SP + 220);
            c.V0 = c.V0 + 21032;
            // Bytes +128..+130 are set only when the pointer at SP+220 differs from a fixed
            // address. Each is the inverse of one source byte doubled and capped at 255, so 200
            // gives 110 and 10 gives 490, capped to 255.
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = p.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                p.WriteU8(c.A0 + 128, (byte)c.V0);
                c.T3 = p.ReadU32(c.SP + 220);
                c.V0 = p.ReadU8(c.T3 + 1);
                c.A0 = p.ReadU32(c.GP + 1552);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                p.WriteU8(c.A0 + 129, (byte)c.V0);
                c.T2 = p.ReadU32(c.SP + 220);
                c.V0 = p.ReadU8(c.T2 + 2);
                c.A0 = p.ReadU32(c.GP + 1552);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                p.WriteU8(c.A0 + 130, (byte)c.V0);
            }
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = p.ReadU32(c.GP + 1552);
            c.V1 = p.ReadU32(c.GP + 2008);
            // Fixed header fields: +124 is 128 and +180 is 6. +96 is the word at GP+2008, and +100
            // is the masked word read from a fixed address.
            c.V0 = 128;
            p.WriteU16(c.A0 + 124, (ushort)c.V0);
            c.V0 = 6;
            p.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 0x800F0000u;
            p.WriteU32(c.A0 + 96, c.V1);
            c.V1 = 786432;
            c.V0 = p.ReadU32(c.V0 + 6444);
            c.S0 = p.ReadU32(c.A0 + 36);
            c.V0 = c.V0 & c.V1;
            // Fills S6+1 word slots of the +36 region, counting S3 down from S6. Each gets a
            // result from func_800A6758 with 0, 0, [+84] and [S5+72] in the stack argument slots
            // SP+16..28.
            if ((int)c.S3 < 0) {
                p.WriteU32(c.A0 + 100, c.V0);
            } else {
                p.WriteU32(c.A0 + 100, c.V0);
                c.A0 = 0u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000u;
                    c.V1 = p.ReadU32(c.GP + 1552);
                    c.T3 = p.ReadU16(c.SP + 152);
                    c.A1 = c.A1 - 6928;
                    p.WriteU32(c.SP + 16, (uint)0);
                    p.WriteU32(c.SP + 20, (uint)0);
                    c.V0 = (uint)(short)p.ReadU16(c.V1 + 84);
                    c.S3 = c.S3 - 1u;
                    p.WriteU32(c.SP + 24, c.V0);
                    c.V0 = (uint)(short)p.ReadU16(c.S5 + 72);
                    c.A3 = c.T3 << 16;
                    p.WriteU32(c.SP + 28, c.V0);
                    c.A2 = p.ReadU32(c.V1 + 28);
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.RA = 0x80060978u;
                    func_800A6758(c, m);
                    c.A1 = 0u;
                    // The halfword at +22 of the new item is cleared. func_800A78C0 is then called
                    // on it with second argument 0 and then 1, and third argument 1 both times.
                    p.WriteU32(c.S0, c.V0);
                    p.WriteU16(c.V0 + 22, (ushort)0);
                    c.A0 = p.ReadU32(c.S0);
                    c.A2 = 1u;
                    c.RA = 0x80060990u;
                    func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A2 = c.A1;
                    c.A0 = p.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = 0x800609A4u;
                    func_800A78C0(c, m);
                    if ((int)c.S3 < 0) break;
                    c.A0 = 0u;
                }
                c.A0 = 0u;
            }
            // At most two more slots are added, reading halfwords SP+34 then SP+32 and S5+106 then
            // S5+104. This gives a total of at most S6+3, the count the +36 region was sized for.
            // +120 counts the filled slots, starting at S6+1.
            c.S3 = 1u;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = p.ReadU32(c.GP + 1552);
            c.V0 = c.S6 + c.S3;
            p.WriteU16(c.V1 + 120, (ushort)c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)p.ReadU16(c.S1);
                // A zero halfword is skipped. Bit 15 chooses between two fixed addresses for A1,
                // and the low 15 bits go in A3.
                if (c.V0 == 0u) {
                    c.V0 = c.V0 & 32768;
                } else {
                    c.V0 = c.V0 & 32768;
                    if (c.V0 == 0u) {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 6928;
                    } else {
                        c.V0 = 0x800D0000u;
                        c.A1 = c.V0 - 6916;
                    }
                    c.A3 = p.ReadU16(c.S1);
                    c.V0 = p.ReadU32(c.GP + 1552);
                    p.WriteU32(c.SP + 16, (uint)0);
                    p.WriteU32(c.SP + 20, (uint)0);
                    c.V0 = (uint)(short)p.ReadU16(c.V0 + 84);
                    p.WriteU32(c.SP + 24, c.V0);
                    c.V1 = p.ReadU16(c.S5 + 72);
                    c.V0 = p.ReadU16(c.S2 + 104);
                    {
                        // Here the fourth stack argument is [S5+72] times the paired halfword,
                        // kept to 16 signed bits, and A2 comes from GP+1504.
                        long tmp = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                    }
                    c.A0 = 0u;
                    c.A2 = p.ReadU32(c.GP + 1504);
                    c.A3 = c.A3 & 32767;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    p.WriteU32(c.SP + 28, c.V0);
                    c.RA = 0x80060A38u;
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u;
                    c.A2 = 1u;
                    p.WriteU32(c.S0, c.A0);
                    c.RA = 0x80060A4Cu;
                    func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A0 = p.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 0x80060A5Cu;
                    func_800A78C0(c, m);
                    c.V1 = p.ReadU32(c.GP + 1552);
                    c.V0 = p.ReadU16(c.V1 + 120);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1u;
                    p.WriteU16(c.V1 + 120, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1u;
                if ((int)c.S3 < 0) break;
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // Walks [SP+184] entries from the table base in 24-byte steps. S4 starts at the +44
            // region, and each entry with bit 0 set at +2 uses 56 bytes of it as two 28-byte
            // records.
            c.T3 = p.ReadU16(c.SP + 184);
            c.V1 = p.ReadU32(c.GP + 1552);
            c.T2 = p.ReadU32(c.SP + 84);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            p.WriteU32(c.SP + 76, c.T2);
            c.S4 = p.ReadU32(c.V1 + 44);
            if ((int)c.S3 <= 0) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                c.T3 = p.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                p.WriteU32(c.SP + 228, c.V0);
                c.FP = 1u;
                c.S7 = 0xE1000000u;
                c.S7 = c.S7 | 512;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S1 = p.ReadU32(c.SP + 76);
                    c.V0 = p.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0u) {
                        c.V0 = p.ReadU32(c.S1 + 16);
                        c.V1 = p.ReadU16(c.S5 + 74);
                        // The entry keeps its record pointer at +12. +6 becomes [S5+74] minus half
                        // of byte +3 of the entry's referenced record.
                        c.A0 = p.ReadU16(c.S1 + 2);
                        c.V0 = p.ReadU8(c.V0 + 3);
                        p.WriteU32(c.S1 + 12, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // The entry's flags choose +4. With bit 1 set it becomes SP+192/2 minus
                        // half of byte +2. Without bit 1 but with bit 2 it becomes SP+192 minus
                        // that byte. With neither bit it is increased.
                        c.V0 = c.A0 & 2;
                        if (c.V0 == 0u) {
                            p.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = c.A0 & 4;
                            if (c.V0 != 0u) {
                                c.V0 = p.ReadU32(c.S1 + 16);
                                c.T3 = p.ReadU16(c.SP + 192);
                                c.V0 = p.ReadU8(c.V0 + 2);
                                c.V0 = c.T3 - c.V0;
                                c.V0 = c.S6 + c.V0;
                                p.WriteU16(c.S1 + 4, (ushort)c.V0);
                            } else {
                                c.V0 = p.ReadU32(c.S1 + 16);
                                c.V1 = p.ReadU8(c.V0 + 2);
                                c.V0 = 3435921408u;
                                c.V0 = c.V0 | 52429;
                                { ulong tmp = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32); }
                                c.T2 = c.HI;
                                c.A0 = c.T2 >> 3;
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 1;
                                c.V1 = c.V1 - c.V0;
                                c.V1 = c.V1 & 255;
                                c.V0 = p.ReadU16(c.S1 + 4);
                                c.V1 = c.V1 >> 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.S6 + c.V1;
                                p.WriteU16(c.S1 + 4, (ushort)c.V1);
                            }
                        } else {
                            p.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = p.ReadU32(c.S1 + 16);
                            c.V0 = p.ReadU8(c.V0 + 2);
                            c.T2 = p.ReadU32(c.SP + 228);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            p.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                        c.S2 = 0u;
                        c.S0 = c.S4 + 16;
                        // Each record of the pair gets byte 1 at +3, the S7 word at +4, 4 at +11
                        // and 100 at +15 before func_800A4CBC(record, record+8). Afterwards bit 1
                        // is set in +15 and the entry's +4 value goes to +16.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = 4;
                            p.WriteU8(c.S0 - 5, (byte)c.V0);
                            c.V0 = 100;
                            p.WriteU8(c.S0 - 13, (byte)c.FP);
                            p.WriteU32(c.S0 - 12, c.S7);
                            p.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.RA = 0x80060BC8u;
                            func_800A4CBC(c, m);
                            c.V0 = p.ReadU8(c.S0 - 1);
                            c.S4 = c.S4 + 28;
                            c.V0 = c.V0 | 2;
                            p.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.V0 = c.S2 + 1u;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = p.ReadU16(c.S1 + 4);
                            c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                            p.WriteU16(c.S0, (ushort)c.V1);
                            if (c.V0 == 0u) break;
                            c.S0 = c.S0 + 28;
                        }
                        c.S0 = c.S0 + 28;
                        // With both records filled, func_80062178 receives the entry and its +16
                        // pointer.
                        c.A1 = p.ReadU32(c.S1 + 16);
                        c.A0 = c.S1;
                        c.RA = 0x80060C08u;
                        func_80062178(c, m);
                    }
                    c.V0 = p.ReadU32(c.SP + 76);
                    // The decrement happens before the test, so the loop runs exactly [SP+184]
                    // times.
                    c.S3 = c.S3 - 1u;
                    c.V0 = c.V0 + 24;
                    if ((int)c.S3 <= 0) break;
                    p.WriteU32(c.SP + 76, c.V0);
                }
                p.WriteU32(c.SP + 76, c.V0);
            }
            // The finished entry table, 24*[SP+184] bytes from [SP+84], is handed with the +32
            // region pointer to func_800234C4, after all positions are written.
            c.V0 = p.ReadU32(c.GP + 1552);
            c.A1 = p.ReadU32(c.SP + 84);
            c.T3 = p.ReadU16(c.SP + 184);
            c.A0 = p.ReadU32(c.V0 + 32);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44u;
            func_800234C4(c, m);
            c.RA = 0x80060C4Cu;
            func_80062040(c, m);
            // func_80060DB8 gets block+80 and the frame buffer at SP+40. That buffer then goes to
            // func_80025BD8 with 4 and a fixed address minus 8. The word at +128, covering the
            // bytes set above, is stored at that fixed address first.
            c.S0 = c.SP + 40;
            c.A0 = p.ReadU32(c.GP + 1552);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 0x80060C60u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            c.V1 = 0x800E0000u;
            c.V0 = p.ReadU32(c.GP + 1552);
            c.A2 = c.V1 - 23488;
            c.V0 = p.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8;
            p.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 0x80060C84u;
            func_80025BD8(c, m);
            // The func_80025BD8 result is kept at +60. +88 becomes its halfword +26 minus +82.
            c.A0 = p.ReadU32(c.GP + 1552);
            p.WriteU32(c.A0 + 60, c.V0);
            c.V0 = p.ReadU16(c.V0 + 26);
            c.V1 = p.ReadU16(c.A0 + 82);
            c.V0 = c.V0 - c.V1;
            p.WriteU16(c.A0 + 88, (ushort)c.V0);
            // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run
            // instead.
            c.V0 = p.ReadU32(c.S5 + 8);
            if (c.V0 == 0u) {
                p.WriteU32(c.A0 + 56, (uint)0);
            } else {
                c.RA = 0x80060CC4u;
                func_80062798(c, m);
                c.RA = 0x80060CCCu;
                func_80062A98(c, m);
            }
            c.A0 = c.S5;
            c.RA = 0x80060CD4u;
            func_800A42B4(c, m);
            // Restores RA, FP and S0–S7 from the frame slots SP+232..268 and releases all 272
            // bytes, so the caller sees its registers unchanged.
            c.RA = p.ReadU32(c.SP + 268);
            c.FP = p.ReadU32(c.SP + 264);
            c.S7 = p.ReadU32(c.SP + 260);
            c.S6 = p.ReadU32(c.SP + 256);
            c.S5 = p.ReadU32(c.SP + 252);
            c.S4 = p.ReadU32(c.SP + 248);
            c.S3 = p.ReadU32(c.SP + 244);
            c.S2 = p.ReadU32(c.SP + 240);
            c.S1 = p.ReadU32(c.SP + 236);
            c.S0 = p.ReadU32(c.SP + 232);
            c.SP = c.SP + 272;
        }

    }
}
