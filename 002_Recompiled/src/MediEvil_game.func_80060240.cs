/*
 * Builds a block whose pointer is kept in the word at GP+1552, sizing it from a list of 12-byte
 * records (bounded by SP+88 and SP+92), 24-byte entries (at the pointer in SP+84) and the
 * structure in S5. It first measures the input: the largest per-record entry count, and the
 * largest byte at offset 2 of any entry's pointed data, kept at SP+96 struct +8. It also clamps
 * several signed halfword limits held in stack slots. From those values it asks func_800A403C for
 * the block, lays out sub-regions inside it and writes positions into each entry. It then creates
 * row objects through func_800A6758 and func_800A78C0, and hands lists to func_800234C4. Last, it
 * calls a fixed sequence of helpers and pops the 272-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80060240(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory; mem and m are the same
            // object, so writes made here are visible to every callee that receives m.
            var mem = (PSMemory)m;
            // Holds each full signed 64-bit product before it is split into LO (low word) and HI
            // (high word).
            long product;
            // V0+V1 is multiplied by 257 and then by 65537 in shift-and-add steps, then negated,
            // shifted right arithmetically by 3 and incremented. Its low 16 bits become the entry
            // count at SP+184, which later sizes the 24-byte entry region and bounds the per-entry
            // pass.
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = (uint)(c.V0 << 8);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V1 = (uint)(c.V0 << 16);
            c.V0 = (uint)(c.V0 + c.V1);
            c.V0 = (uint)(-c.V0);
            c.V0 = (uint)(((int)c.V0) >> (int)(3 & 31));
            c.V0 = (uint)(c.V0 + 1);
            mem.WriteU16(c.SP + 184, (ushort)(c.V0));
            // Stores the low half of the all-ones word (0xFFFF) at A0 and zero at A0+2; A0 is then
            // free for reuse.
            c.V0 = 4294967295;
            mem.WriteU16(c.A0, (ushort)(c.V0));
            mem.WriteU16(c.A0 + 2, (ushort)(0));
            // If the signed halfword at SP+152 is below the one at SP+208, SP+152 is raised to it
            // and SP+136 becomes 13 times it, built as ((x*2+x)*4)+x; 10 gives 130.
            c.T2 = mem.ReadU16(c.SP + 152);
            c.T3 = mem.ReadU16(c.SP + 208);
            c.V0 = (uint)(c.T2 << 16);
            c.V1 = (uint)(c.T3 << 16);
            // Shifting both values left by 16 before a signed compare compares them as signed
            // 16-bit numbers; the same pattern recurs throughout.
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            c.A0 = (uint)(((int)c.V1 >> 16));
            if (c.V0 != 0) {
                c.T2 = c.T3;
                mem.WriteU16(c.SP + 152, (ushort)(c.T2));
                c.V0 = (uint)(c.A0 << 1);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.A0);
                mem.WriteU16(c.SP + 136, (ushort)(c.V0));
            }
            // The word at +4 of the structure pointed to by SP+96 is the record count. The
            // measuring pass and the clamps depending on it are skipped when it is zero or
            // negative. A1 collects the largest entry count, starting at 0.
            c.T3 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.T3 + 4);
            c.A1 = 0;
            if ((int)c.V0 > 0) {
                // The walk starts one record below SP+92 and moves down 12 bytes at a time.
                // Whether or not the loop runs, SP+92 ends holding SP+88 minus 12, and the forward
                // pass later relies on that.
                c.V0 = mem.ReadU32(c.SP + 92);
                c.T3 = mem.ReadU32(c.SP + 88);
                c.T2 = c.V0;
                c.T2 = (uint)(c.T2 - 12);
                if (c.V0 != c.T3) {
                    mem.WriteU32(c.SP + 92, c.T2);
                    c.A0 = c.T2;
                    while (true) {
                        // Poll is called at the top of every loop iteration, here and in each loop
                        // below.
                        Poll(c, m);
                        // Keeps the larger of A1 and the halfword at record+8, the record's entry
                        // count, comparing both as signed 16-bit values.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.V0 = (uint)(((int)c.V0 >> 16));
                        c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                        c.V1 = mem.ReadU16(c.A0 + 8);
                        if (c.V0 != 0) {
                            c.A1 = c.V1;
                        }
                        // Record+10 is the index of the record's first entry in the SP+84 array.
                        // Index*24 is built as ((i*2+i)<<3), and the resulting address is cached
                        // at SP+76. S3 starts at the record's last entry.
                        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                        c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                        c.T2 = mem.ReadU32(c.SP + 84);
                        c.S3 = (uint)(c.V0 - 1);
                        c.V0 = (uint)(c.V1 << 1);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 3);
                        c.V1 = (uint)(c.T2 + c.V0);
                        mem.WriteU32(c.SP + 76, c.V1);
                        // A negative S3 means the record has no entries. Otherwise each entry,
                        // from last to first, follows its pointer at +16. It raises the word at
                        // struct+8 to the byte at offset 2 of the pointed data, so that word ends
                        // as the largest such byte.
                        if ((int)c.S3 >= 0) {
                            c.V0 = (uint)(c.S3 << 1);
                            c.V0 = (uint)(c.V0 + c.S3);
                            c.V0 = (uint)(c.V0 << 3);
                            c.V1 = (uint)(c.V0 + c.V1);
                            while (true) {
                                Poll(c, m);
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.T3 = mem.ReadU32(c.SP + 96);
                                c.S1 = mem.ReadU8(c.V0 + 2);
                                c.V0 = mem.ReadU32(c.T3 + 8);
                                c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                                if (c.V0 != 0) {
                                    mem.WriteU32(c.T3 + 8, c.S1);
                                }
                                c.S3 = (uint)(c.S3 - 1);
                                if ((int)c.S3 < 0) break;
                                c.V1 = (uint)(c.V1 - 24);
                            }
                            c.V1 = (uint)(c.V1 - 24);
                        }
                        // The exit test uses the record just handled, so the record at SP+88
                        // itself is processed before the loop stops.
                        c.V0 = c.A0;
                        c.A0 = (uint)(c.A0 - 12);
                        c.T2 = mem.ReadU32(c.SP + 92);
                        c.T3 = mem.ReadU32(c.SP + 88);
                        c.T2 = (uint)(c.T2 - 12);
                        if (c.V0 == c.T3) break;
                        mem.WriteU32(c.SP + 92, c.T2);
                    }
                }
                mem.WriteU32(c.SP + 92, c.T2);
                c.T2 = mem.ReadU32(c.SP + 96);
                // S1 = largest byte times largest entry count; 8 and 12 give 96. If that exceeds
                // the signed halfword at SP+136, SP+136 takes it.
                c.V0 = c.A1 << 16;
                c.A0 = mem.ReadU32(c.T2 + 8);
                c.V0 = (uint)(((int)c.V0 >> 16));
                product = (long)(int)(c.A0) * (long)(int)(c.V0);
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T2 = mem.ReadU16(c.SP + 136);
                c.V0 = (uint)(c.T2 << 16);
                c.V0 = (uint)(((int)c.V0 >> 16));
                c.S1 = (uint)(c.LO);
                c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                c.V1 = (uint)(c.S1 << 16);
                if (c.V0 != 0) {
                    // When SP+192 is also below the product, it is rounded up to a multiple of the
                    // largest byte with an odd quotient: (halfword at struct+8 + SP+192 - 1) /
                    // largest, with bit 0 forced on, times largest. With largest 8 and SP+192 of
                    // 20: (8+19)/8 = 3, and 3*8 = 24.
                    c.T3 = mem.ReadU16(c.SP + 192);
                    c.V0 = (uint)(c.T3 << 16);
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    mem.WriteU16(c.SP + 136, (ushort)(c.S1));
                    if (c.V0 != 0) {
                        c.T2 = mem.ReadU32(c.SP + 96);
                        c.V0 = mem.ReadU16(c.T2 + 8);
                        c.V1 = (uint)(c.T3 - 1);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 16);
                        c.V0 = (uint)(((int)c.V0 >> 16));
                        // A zero largest byte skips the division, and LO keeps the product from
                        // above.
                        if (c.A0 != 0) Divide(c, c.V0, c.A0);
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1;
                        product = (long)(int)(c.S1) * (long)(int)(c.A0);
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T2 = c.LO;
                        mem.WriteU16(c.SP + 192, (ushort)(c.T2));
                    }
                }
                // SP+200 starts as the halfword at S5+72 plus 15; it is set here only when records
                // exist.
                c.V0 = mem.ReadU16(c.S5 + 72);
                c.V0 = (uint)(c.V0 + 15);
                mem.WriteU16(c.SP + 200, (ushort)(c.V0));
            }
            // A0 becomes the halfword at SP+144 times the halfword at S5+72, the step. SP+192 is
            // then lowered to SP+136 when SP+136 is smaller.
            c.T2 = mem.ReadU16(c.SP + 136);
            c.A2 = mem.ReadU16(c.S5 + 72);
            c.V0 = (uint)(c.T2 << 16);
            c.T2 = mem.ReadU16(c.SP + 144);
            product = (long)(int)(c.T2) * (long)(int)(c.A2);
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V1 = (uint)(c.T3 << 16);
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0) {
                c.T3 = mem.ReadU16(c.SP + 136);
                mem.WriteU16(c.SP + 192, (ushort)(c.T3));
            }
            // SP+200 is lowered to that product when the product is smaller. A1 keeps the product
            // sign-extended for the S5+90 calculation.
            c.T2 = mem.ReadU16(c.SP + 200);
            c.V0 = (uint)(c.A0 << 16);
            c.A1 = (uint)(((int)c.V0 >> 16));
            c.V1 = (uint)(c.T2 << 16);
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            c.V1 = (uint)(c.A2 << 16);
            if (c.V0 != 0) {
                mem.WriteU16(c.SP + 200, (ushort)(c.A0));
            }
            // S6 is the ceiling of SP+200 divided by the step, computed as (value - 1 + step) /
            // step; 50 with a step of 16 gives 65/16 = 4. S6 sizes the row pointer array and the
            // row loop. A zero step skips the division, so LO still holds the earlier product.
            c.T3 = mem.ReadU16(c.SP + 200);
            c.V1 = (uint)(((int)c.V1 >> 16));
            c.V0 = (uint)(c.T3 << 16);
            c.V0 = (uint)(((int)c.V0 >> 16));
            c.V0 = (uint)(c.V0 - 1);
            c.V0 = (uint)(c.V0 + c.V1);
            if (c.V1 != 0) Divide(c, c.V0, c.V1);
            c.V0 = c.LO;
            // S5+90 is recomputed only when bit 0 of the halfword at S5+68 is set; the dividend is
            // the product in A1 scaled by 4096.
            c.V1 = mem.ReadU16(c.S5 + 68);
            c.V1 = (uint)(c.V1 & 1);
            c.S6 = c.V0;
            if (c.V1 != 0) {
                c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
                c.V1 = (uint)(c.A1 << 12);
                if (c.A0 != 0) {
                    // With a nonzero S5+90 value v, the divisor is (v*15)>>6. For 64 that is
                    // 960>>6 = 15, so S5+90 becomes A1*4096/15.
                    c.V0 = (uint)(c.A0 << 4);
                    c.V0 = (uint)(c.V0 - c.A0);
                    c.V0 = (uint)(((int)c.V0 >> (int)(6 & 31)));
                    if (c.V0 != 0) Divide(c, c.V1, c.V0);
                    c.V1 = c.LO;
                    mem.WriteU16(c.S5 + 90, (ushort)(c.V1));
                } else {
                    // With S5+90 zero, the divisor comes from the halfword x at SP+128: x*5, times
                    // 15, shifted right by 10, then times 60. For x = 100: 500*15 = 7500, >>10 =
                    // 7, *60 = 420. A zero divisor skips the division, and S5+90 gets whatever LO
                    // already held.
                    c.T2 = mem.ReadU16(c.SP + 128);
                    c.A1 = (uint)(c.A1 << 12);
                    c.V0 = (uint)(c.T2 << 16);
                    c.V0 = (uint)(((int)c.V0 >> 16));
                    c.A0 = (uint)(c.V0 << 2);
                    c.A0 = (uint)(c.A0 + c.V0);
                    c.V1 = (uint)(c.A0 << 4);
                    c.V1 = (uint)(c.V1 - c.A0);
                    c.V1 = (uint)(((int)c.V1 >> (int)(10 & 31)));
                    c.V0 = (uint)(c.V1 << 4);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V0 = (uint)(c.V0 << 2);
                    if (c.V0 != 0) Divide(c, c.A1, c.V0);
                    c.A1 = c.LO;
                    mem.WriteU16(c.S5 + 90, (ushort)(c.A1));
                }
            }
            // Block size is the sum of 196 header bytes, S4 (SP+184 entries * 24) and S3 (halfword
            // SP+176 * 56, built as (x*16 - x*2)*4). It adds (S6+3)*4 and (SP+168+1)*4, then 64
            // more, or 80 plus 12 per record when records exist. Example: 2 entries, 1 at SP+176,
            // S6 = 4, SP+168 = 3 and no records give 196+48+56+28+16+64 = 408.
            c.T2 = mem.ReadU16(c.SP + 184);
            c.T3 = mem.ReadU16(c.SP + 176);
            c.V1 = (uint)(c.T2 << 16);
            c.V1 = (uint)(((int)c.V1 >> 16));
            c.V0 = (uint)(c.V1 << 1);
            c.V0 = (uint)(c.V0 + c.V1);
            c.S4 = (uint)(c.V0 << 3);
            c.V0 = (uint)(c.T3 << 16);
            c.V0 = (uint)(((int)c.V0 >> 16));
            c.V1 = (uint)(c.V0 << 1);
            c.V0 = (uint)(c.V0 << 4);
            c.V0 = (uint)(c.V0 - c.V1);
            c.S3 = (uint)(c.V0 << 2);
            c.V1 = (uint)(c.S3 + 196);
            c.V1 = (uint)(c.S4 + c.V1);
            c.V0 = (uint)(c.S6 << 16);
            c.S2 = (uint)(((int)c.V0 >> 16));
            c.V0 = (uint)(c.S2 + 3);
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.T2 = mem.ReadU16(c.SP + 168);
            c.T3 = mem.ReadU32(c.SP + 96);
            c.V0 = (uint)(c.T2 << 16);
            c.S0 = (uint)(((int)c.V0 >> 16));
            c.V0 = (uint)(c.S0 + 1);
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = (uint)(c.V1 + c.V0);
            c.A0 = mem.ReadU32(c.T3 + 4);
            c.S1 = (uint)(c.V1 + 64);
            if ((int)c.A0 > 0) {
                c.V1 = (uint)(c.V1 + 80);
                c.V0 = (uint)(c.A0 << 1);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V0 = (uint)(c.V0 << 2);
                c.S1 = (uint)(c.V1 + c.V0);
            }
            // func_800A403C is passed the size and zero. Its V0 result is the block pointer, kept
            // at GP+1552 and reloaded from there after later calls.
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 2147878320;
            func_800A403C(c, m);
            c.A0 = c.V0;
            // The 196 passed to func_800234C4 with the block and S5 equals the header size that
            // the region pointers below skip.
            c.A1 = c.S5;
            mem.WriteU32(c.GP + 1552, c.A0);
            c.A2 = 196;
            c.RA = 2147878340;
            func_800234C4(c, m);
            // Regions are laid out back to back after the header, in the same order as the size
            // sum. They are: +32 the entries (S4 bytes), +44 the 56-per-unit region (S3 bytes),
            // +36 the row pointer array of S6+3 words, +40 the SP+168+1 words, and +24 the tail.
            c.A1 = 0;
            c.A2 = 2;
            c.V0 = (uint)(c.S2 << ((int)c.A2 & 31));
            c.T0 = mem.ReadU32(c.GP + 1552);
            c.V0 = (uint)(c.V0 + 12);
            c.V1 = (uint)(c.T0 + 196);
            mem.WriteU32(c.T0 + 32, c.V1);
            c.V1 = (uint)(c.V1 + c.S4);
            mem.WriteU32(c.T0 + 44, c.V1);
            c.V1 = (uint)(c.V1 + c.S3);
            mem.WriteU32(c.T0 + 36, c.V1);
            c.V1 = (uint)(c.V1 + c.V0);
            c.V0 = (uint)(c.S0 << ((int)c.A2 & 31));
            c.V0 = (uint)(c.V0 + 4);
            mem.WriteU32(c.T0 + 40, c.V1);
            c.V1 = (uint)(c.V1 + c.V0);
            mem.WriteU32(c.T0 + 24, c.V1);
            // Block+84 and +86 take the final SP+192 and SP+200. func_8009EFC4 is then called with
            // block+80, 0, 2 and 0, and its V0 is stored at block+28.
            c.T2 = mem.ReadU16(c.SP + 192);
            c.A3 = c.A1;
            mem.WriteU16(c.T0 + 84, (ushort)(c.T2));
            c.T3 = mem.ReadU16(c.SP + 200);
            c.A0 = c.T0 + 80;
            mem.WriteU16(c.T0 + 86, (ushort)(c.T3));
            c.RA = 2147878436;
            func_8009EFC4(c, m);
            // Block+86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more
            // when the word at block+8 equals a fixed address.
            c.A1 = mem.ReadU32(c.GP + 1552);
            c.A0 = mem.ReadU16(c.A1 + 86);
            mem.WriteU32(c.A1 + 28, c.V0);
            c.A0 = (uint)(c.A0 + 4);
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
            c.V0 = mem.ReadU16(c.S5 + 104);
            c.V1 = mem.ReadU16(c.S5 + 106);
            c.V0 = (uint)(c.V0 + c.V1);
            c.A0 = (uint)(c.A0 + c.V0);
            c.V0 = 2148401152;
            c.V1 = mem.ReadU32(c.A1 + 8);
            c.V0 = (uint)(c.V0 - 23524);
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0));
            if (c.V1 == c.V0) {
                c.V0 = (uint)(c.A0 + 40);
                mem.WriteU16(c.A1 + 86, (ushort)(c.V0));
            }
            // Block+80 = 256 minus half of SP+192; the >>17 of a <<16 value is a signed halving,
            // so 200 gives 156.
            c.V0 = 256;
            c.T2 = mem.ReadU16(c.SP + 192);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = (uint)(c.T2 << 16);
            c.V1 = (uint)(((int)c.V1 >> 17));
            c.V0 = (uint)(c.V0 - c.V1);
            mem.WriteU16(c.A0 + 80, (ushort)(c.V0));
            // Block+82 depends on the word at SP+216. When it is nonzero, the value is 120 minus
            // half of block+86 (60 gives 90). When it is zero, the value is 208 minus block+86
            // unhalved (60 gives 148).
            c.T3 = mem.ReadU32(c.SP + 216);
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            if (c.T3 == 0) {
                c.V0 = 208;
            } else {
                c.V1 = (uint)(c.V1 << 16);
                c.V1 = (uint)(((int)c.V1 >> 17));
            }
            c.V0 = (uint)(c.V0 - c.V1);
            mem.WriteU16(c.A0 + 82, (ushort)(c.V0));
            // Second pass, again only with records. Struct+12 gets SP+192 divided by the largest
            // byte. Records are then walked forward from SP+88, with A3 pointing at each record's
            // +8 halfword and S3 counting record indices.
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.T2 + 4);
            if ((int)c.V0 > 0) {
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = mem.ReadU32(c.T2 + 8);
                c.V1 = (uint)(c.T3 << 16);
                c.A0 = (uint)(((int)c.V1 >> 16));
                if (c.V0 != 0) Divide(c, c.A0, c.V0);
                c.V0 = c.LO;
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.S3 = 0;
                mem.WriteU32(c.T2 + 12, c.V0);
                if ((int)c.V1 > 0) {
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = (uint)(c.A3 + 12);
                    c.T3 = mem.ReadU32(c.SP + 96);
                    while (true) {
                        Poll(c, m);
                        // The record's span is its entry count times the largest byte, kept as
                        // signed 16-bit. SP+136 gets half the space that SP+192 leaves over the
                        // span, or 0 when the span is wider. With SP+192 of 96 and a span of 80,
                        // the offset is 8.
                        c.V1 = (uint)(short)mem.ReadU16(c.A3);
                        c.V0 = mem.ReadU32(c.T3 + 8);
                        product = (long)(int)(c.V1) * (long)(int)(c.V0);
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.T2 = c.LO;
                        c.V0 = (uint)(c.T2 << 16);
                        c.V1 = (uint)(((int)c.V0 >> 16));
                        c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = 0;
                        } else {
                            c.V0 = (uint)(c.T1 - c.V1);
                            c.V0 = c.V0 >> 1;
                        }
                        mem.WriteU16(c.SP + 136, (ushort)(c.V0));
                        c.V0 = (uint)(short)mem.ReadU16(c.A3);
                        c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                        c.T3 = mem.ReadU32(c.SP + 84);
                        c.A1 = (uint)(c.V0 - 1);
                        c.V0 = (uint)(c.V1 << 1);
                        c.V0 = (uint)(c.V0 + c.V1);
                        c.V0 = (uint)(c.V0 << 3);
                        c.V0 = (uint)(c.T3 + c.V0);
                        mem.WriteU32(c.SP + 76, c.V0);
                        // Each entry of the record, from last to first, gets the record index in
                        // byte +11 and a position written to both +4 and +8. The position is entry
                        // index * largest + (largest - its own byte at pointed +2)/2 + the record
                        // offset. With largest 8, own byte 6, index 2 and offset 8: 16+1+8 = 25.
                        if ((int)c.A1 >= 0) {
                            c.T2 = mem.ReadU16(c.SP + 136);
                            c.V0 = (uint)(c.T2 << 16);
                            c.T0 = (uint)(((int)c.V0 >> 16));
                            c.V0 = (uint)(c.A1 << 1);
                            c.V0 = (uint)(c.V0 + c.A1);
                            c.A2 = (uint)(c.V0 << 3);
                            while (true) {
                                Poll(c, m);
                                c.T3 = mem.ReadU32(c.SP + 96);
                                c.A0 = mem.ReadU32(c.T3 + 8);
                                product = (long)(int)(c.A1) * (long)(int)(c.A0);
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                c.V1 = mem.ReadU32(c.SP + 76);
                                c.V1 = (uint)(c.A2 + c.V1);
                                c.V0 = mem.ReadU32(c.V1 + 16);
                                c.A2 = (uint)(c.A2 - 24);
                                c.V0 = mem.ReadU8(c.V0 + 2);
                                c.A1 = (uint)(c.A1 - 1);
                                mem.WriteU8(c.V1 + 11, (byte)(c.S3));
                                c.A0 = (uint)(c.A0 - c.V0);
                                c.S1 = (uint)(((int)c.A0 >> (int)(1 & 31)));
                                c.T2 = c.LO;
                                c.V0 = (uint)(c.T2 + c.S1);
                                c.S1 = (uint)(c.V0 + c.T0);
                                mem.WriteU16(c.V1 + 4, (ushort)(c.S1));
                                mem.WriteU16(c.V1 + 8, (ushort)(c.S1));
                                if ((int)c.A1 < 0) break;
                            }
                        }
                        c.T3 = mem.ReadU32(c.SP + 96);
                        c.V0 = mem.ReadU32(c.T3 + 4);
                        c.S3 = (uint)(c.S3 + 1);
                        c.V0 = (uint)(((int)c.S3 < (int)c.V0) ? 1 : 0);
                        c.A3 = (uint)(c.A3 + 12);
                        if (c.V0 == 0) break;
                    }
                }
                // Block+48 and block+52 point 64 and 80 bytes into the tail. func_800234C4 gets
                // block+48 with the SP+96 structure and 16, which is the gap between those two
                // pointers. It then gets block+52 with the SP+88 records and count*12 bytes.
                c.A3 = mem.ReadU32(c.GP + 1552);
                c.A2 = 16;
                c.V1 = mem.ReadU32(c.A3 + 24);
                c.A1 = mem.ReadU32(c.SP + 96);
                c.V0 = (uint)(c.V1 + 64);
                mem.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 = (uint)(c.V1 + 80);
                mem.WriteU32(c.A3 + 52, c.V1);
                c.RA = 2147878948;
                func_800234C4(c, m);
                c.A1 = mem.ReadU32(c.SP + 88);
                c.T2 = mem.ReadU32(c.SP + 96);
                c.V0 = mem.ReadU32(c.GP + 1552);
                c.V1 = mem.ReadU32(c.T2 + 4);
                c.A0 = mem.ReadU32(c.V0 + 52);
                c.A2 = (uint)(c.V1 << 1);
                c.A2 = (uint)(c.A2 + c.V1);
                c.A2 = (uint)(c.A2 << 2);
                c.RA = 2147878984;
                func_800234C4(c, m);
            }
            // Block+134 gets the row count S6, and block+136 gets the halfword at SP+168.
            c.V1 = mem.ReadU32(c.GP + 1552);
            mem.WriteU16(c.V1 + 134, (ushort)(c.S6));
            c.T3 = mem.ReadU16(c.SP + 168);
            c.V0 = 2148401152;
            mem.WriteU16(c.V1 + 136, (ushort)(c.T3));
            // Unless SP+220 holds a fixed address, each of its first three bytes b is inverted and
            // doubled into block+128..130, saturating at 255. For example, b = 200 gives 55*2 =
            // 110, while b = 50 gives 205*2 = 410, stored as 255.
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = (uint)(c.V0 + 21032);
            c.A0 = c.V1;
            if (c.T2 != c.V0) {
                c.V0 = mem.ReadU8(c.T2);
                c.V1 = (uint)(~(c.V0));
                c.V0 = (uint)(c.V1 & 255);
                c.V0 = (uint)(c.V0 << 1);
                c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = (uint)(c.V1 << 1);
                } else {
                    c.V0 = 255;
                }
                mem.WriteU8(c.A0 + 128, (byte)(c.V0));
                c.T3 = mem.ReadU32(c.SP + 220);
                c.V0 = mem.ReadU8(c.T3 + 1);
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = (uint)(~(c.V0));
                c.V0 = (uint)(c.V1 & 255);
                c.V0 = (uint)(c.V0 << 1);
                c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = (uint)(c.V1 << 1);
                } else {
                    c.V0 = 255;
                }
                mem.WriteU8(c.A0 + 129, (byte)(c.V0));
                c.T2 = mem.ReadU32(c.SP + 220);
                c.V0 = mem.ReadU8(c.T2 + 2);
                c.A0 = mem.ReadU32(c.GP + 1552);
                c.V1 = (uint)(~(c.V0));
                c.V0 = (uint)(c.V1 & 255);
                c.V0 = (uint)(c.V0 << 1);
                c.V0 = (uint)(((int)c.V0 < 256) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = (uint)(c.V1 << 1);
                } else {
                    c.V0 = 255;
                }
                mem.WriteU8(c.A0 + 130, (byte)(c.V0));
            }
            // Sets fixed header values: 128 at +124, 6 at +180, the GP+2008 word at +96, and at
            // +100 a word from a fixed address masked with 786432. S0 starts at the row pointer
            // array at block+36.
            c.V0 = (uint)(c.S6 << 16);
            c.S3 = (uint)(((int)c.V0 >> 16));
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.GP + 2008);
            c.V0 = 128;
            mem.WriteU16(c.A0 + 124, (ushort)(c.V0));
            c.V0 = 6;
            mem.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 2148466688;
            mem.WriteU32(c.A0 + 96, c.V1);
            c.V1 = 786432;
            c.V0 = mem.ReadU32(c.V0 + 6444);
            c.S0 = mem.ReadU32(c.A0 + 36);
            c.V0 = (uint)(c.V0 & c.V1);
            mem.WriteU32(c.A0 + 100, c.V0);
            // Runs S6+1 times as S3 counts down from S6 to 0, and not at all when S6 is negative.
            // Each pass calls func_800A6758 with zero, a fixed address, block+28, the signed
            // SP+152 halfword, and stack arguments 0, 0, block+84 and the step. It stores the
            // returned pointer in the next array slot, clears that object's halfword +22, and
            // calls func_800A78C0 on it with (0,1), then (1,1).
            if ((int)c.S3 >= 0) {
                c.A0 = 0;
                while (true) {
                    Poll(c, m);
                    c.A1 = 2148335616;
                    c.V1 = mem.ReadU32(c.GP + 1552);
                    c.T3 = mem.ReadU16(c.SP + 152);
                    c.A1 = (uint)(c.A1 - 6928);
                    mem.WriteU32(c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
                    c.S3 = (uint)(c.S3 - 1);
                    mem.WriteU32(c.SP + 24, (uint)(c.V0));
                    c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
                    c.A3 = (uint)(c.T3 << 16);
                    mem.WriteU32(c.SP + 28, (uint)(c.V0));
                    c.A2 = mem.ReadU32(c.V1 + 28);
                    c.A3 = (uint)(((int)c.A3 >> 16));
                    c.RA = 2147879288;
                    func_800A6758(c, m);
                    c.A1 = 0;
                    mem.WriteU32(c.S0, c.V0);
                    mem.WriteU16(c.V0 + 22, (ushort)(0));
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = 1;
                    c.RA = 2147879312;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A2 = c.A1;
                    c.A0 = mem.ReadU32(c.S0);
                    c.S0 = (uint)(c.S0 + 4);
                    c.RA = 2147879332;
                    func_800A78C0(c, m);
                    c.A0 = 0;
                    if ((int)c.S3 < 0) break;
                }
            }
            // Block+120 starts as S6+1, matching the objects just made, and counts up for each one
            // added below.
            c.S3 = 1;
            c.S2 = (uint)(c.S5 + 2);
            c.S1 = (uint)(c.SP + 34);
            c.V1 = mem.ReadU32(c.GP + 1552);
            c.V0 = (uint)(c.S6 + c.S3);
            mem.WriteU16(c.V1 + 120, (ushort)(c.V0));
            // Two more candidates follow: the halfword at SP+34 with S5+106, then SP+32 with
            // S5+104. A zero halfword adds nothing. Otherwise bit 15 picks one of two fixed
            // addresses, the low 15 bits go in A3, and the step times the S5 halfword becomes the
            // last stack argument. With the S6+1 slots above, at most S6+3 words are used, the
            // size of the array.
            while (true) {
                Poll(c, m);
                c.V0 = (uint)(short)mem.ReadU16(c.S1);
                if (c.V0 != 0) {
                    c.V0 = c.V0 & 32768;
                    if (c.V0 != 0) {
                        c.V0 = 2148335616;
                        c.A1 = (uint)(c.V0 - 6916);
                    } else {
                        c.V0 = 2148335616;
                        c.A1 = (uint)(c.V0 - 6928);
                    }
                    c.A3 = mem.ReadU16(c.S1);
                    c.V0 = mem.ReadU32(c.GP + 1552);
                    mem.WriteU32(c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                    mem.WriteU32(c.SP + 24, (uint)(c.V0));
                    c.V1 = mem.ReadU16(c.S5 + 72);
                    c.V0 = mem.ReadU16(c.S2 + 104);
                    product = (long)(int)(c.V1) * (long)(int)(c.V0);
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = 0;
                    c.A2 = mem.ReadU32(c.GP + 1504);
                    c.A3 = (uint)(c.A3 & 32767);
                    c.T2 = c.LO;
                    c.V0 = (uint)(c.T2 << 16);
                    c.V0 = (uint)(((int)c.V0 >> 16));
                    mem.WriteU32(c.SP + 28, (uint)(c.V0));
                    c.RA = 2147879480;
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.A2 = 1;
                    mem.WriteU32(c.S0, c.A0);
                    c.RA = 2147879500;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A0 = mem.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 2147879516;
                    func_800A78C0(c, m);
                    c.V1 = mem.ReadU32(c.GP + 1552);
                    c.V0 = mem.ReadU16(c.V1 + 120);
                    c.S0 = (uint)(c.S0 + 4);
                    c.V0 = (uint)(c.V0 + 1);
                    mem.WriteU16(c.V1 + 120, (ushort)(c.V0));
                }
                c.S2 = (uint)(c.S2 - 2);
                c.S3 = (uint)(c.S3 - 1);
                c.S1 = (uint)(c.S1 - 2);
                if ((int)c.S3 < 0) break;
            }
            // Third pass, over all SP+184 entries at a 24-byte stride from SP+84, using
            // consecutive 28-byte sub-records from block+44. SP+228 holds half of SP+192.
            c.T3 = mem.ReadU16(c.SP + 184);
            c.V1 = mem.ReadU32(c.GP + 1552);
            c.T2 = mem.ReadU32(c.SP + 84);
            c.V0 = (uint)(c.T3 << 16);
            c.S3 = (uint)(((int)c.V0 >> 16));
            mem.WriteU32(c.SP + 76, c.T2);
            c.S4 = mem.ReadU32(c.V1 + 44);
            c.S6 = 0;
            if ((int)c.S3 > 0) {
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = (uint)(c.T3 << 16);
                c.V0 = (uint)(((int)c.V0 >> 17));
                mem.WriteU32(c.SP + 228, (uint)(c.V0));
                c.FP = 1;
                c.S7 = 3774873600;
                c.S7 = c.S7 | 512;
                while (true) {
                    Poll(c, m);
                    c.S1 = mem.ReadU32(c.SP + 76);
                    // Only entries with bit 0 of their +2 halfword set are handled. Each gets the
                    // current block+44 position in +12, and +6 becomes S5+74 minus half of the
                    // byte at pointed +3.
                    c.V0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0) {
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V1 = mem.ReadU16(c.S5 + 74);
                        c.A0 = mem.ReadU16(c.S1 + 2);
                        c.V0 = mem.ReadU8(c.V0 + 3);
                        mem.WriteU32(c.S1 + 12, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = (uint)(c.V1 - c.V0);
                        c.V0 = c.A0 & 2;
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        // Bit 1 centres the entry: half of SP+192 minus half of the byte at
                        // pointed +2. Bit 2 right-aligns it: SP+192 minus that byte. S6, cleared
                        // before the loop, is added in each case.
                        if (c.V0 != 0) {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.T2 = mem.ReadU32(c.SP + 228);
                            c.V0 = c.V0 >> 1;
                            c.V0 = (uint)(c.T2 - c.V0);
                            c.V0 = (uint)(c.S6 + c.V0);
                            mem.WriteU16(c.S1 + 4, (ushort)(c.V0));
                        } else {
                            c.V0 = c.A0 & 4;
                            if (c.V0 != 0) {
                                c.V0 = mem.ReadU32(c.S1 + 16);
                                c.T3 = mem.ReadU16(c.SP + 192);
                                c.V0 = mem.ReadU8(c.V0 + 2);
                                c.V0 = (uint)(c.T3 - c.V0);
                                c.V0 = (uint)(c.S6 + c.V0);
                                mem.WriteU16(c.S1 + 4, (ushort)(c.V0));
                            } else {
                                // Otherwise +4 grows by half of the byte's last decimal digit. The
                                // high word of byte*3435973837, shifted right 3, is byte/10 for
                                // byte values, so 37 gives 3, 37-30 = 7, and 7>>1 = 3 is added.
                                c.V0 = mem.ReadU32(c.S1 + 16);
                                c.V1 = mem.ReadU8(c.V0 + 2);
                                c.V0 = 3435921408;
                                c.V0 = c.V0 | 52429;
                                ulong wideProduct = (ulong)c.V1 * c.V0;
                                c.LO = (uint)wideProduct;
                                c.HI = (uint)(wideProduct >> 32);
                                c.T2 = c.HI;
                                c.A0 = c.T2 >> 3;
                                c.V0 = (uint)(c.A0 << 2);
                                c.V0 = (uint)(c.V0 + c.A0);
                                c.V0 = (uint)(c.V0 << 1);
                                c.V1 = (uint)(c.V1 - c.V0);
                                c.V1 = c.V1 & 255;
                                c.V0 = mem.ReadU16(c.S1 + 4);
                                c.V1 = c.V1 >> 1;
                                c.V1 = (uint)(c.V1 + c.V0);
                                c.V1 = (uint)(c.S6 + c.V1);
                                mem.WriteU16(c.S1 + 4, (ushort)(c.V1));
                            }
                        }
                        // Two 28-byte sub-records per handled entry, 56 bytes each time, are taken
                        // from the region sized as 56 times SP+176. Each gets byte +3 = 1, word +4
                        // = the S7 constant, byte +11 = 4 and byte +15 = 100, then
                        // func_800A4CBC(sub, sub+8). After the call, bit 1 is set in byte +15 and
                        // the entry's +4 halfword is copied to +16.
                        c.S2 = 0;
                        c.S0 = (uint)(c.S4 + 16);
                        while (true) {
                            Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = (uint)(c.S4 + 8);
                            c.V0 = 4;
                            mem.WriteU8(c.S0 - 5, (byte)(c.V0));
                            c.V0 = 100;
                            mem.WriteU8(c.S0 - 13, (byte)(c.FP));
                            mem.WriteU32(c.S0 - 12, (uint)(c.S7));
                            mem.WriteU8(c.S0 - 1, (byte)(c.V0));
                            c.RA = 2147879880;
                            func_800A4CBC(c, m);
                            c.V0 = mem.ReadU8(c.S0 - 1);
                            c.S4 = (uint)(c.S4 + 28);
                            c.V0 = c.V0 | 2;
                            mem.WriteU8(c.S0 - 1, (byte)(c.V0));
                            c.V0 = (uint)(c.S2 + 1);
                            c.S2 = c.V0;
                            c.V0 = (uint)(c.V0 << 16);
                            c.V0 = (uint)(((int)c.V0 >> 16));
                            c.V1 = mem.ReadU16(c.S1 + 4);
                            c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                            mem.WriteU16(c.S0, (ushort)(c.V1));
                            c.S0 = (uint)(c.S0 + 28);
                            if (c.V0 == 0) break;
                        }
                        // func_80062178 receives the entry and its +16 pointer once both
                        // sub-records are set.
                        c.A1 = mem.ReadU32(c.S1 + 16);
                        c.A0 = c.S1;
                        c.RA = 2147879944;
                        func_80062178(c, m);
                    }
                    // The loop stops after SP+184 entries; a count of zero or less skips it
                    // entirely.
                    c.V0 = mem.ReadU32(c.SP + 76);
                    c.S3 = (uint)(c.S3 - 1);
                    c.V0 = (uint)(c.V0 + 24);
                    mem.WriteU32(c.SP + 76, c.V0);
                    if ((int)c.S3 <= 0) break;
                }
            }
            // Passes the entries region at block+32, the SP+84 array and count*24 to
            // func_800234C4, after all per-entry fields above are written.
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A1 = mem.ReadU32(c.SP + 84);
            c.T3 = mem.ReadU16(c.SP + 184);
            c.A0 = mem.ReadU32(c.V0 + 32);
            c.V0 = (uint)(c.T3 << 16);
            c.V0 = (uint)(((int)c.V0 >> 16));
            c.A2 = (uint)(c.V0 << 1);
            c.A2 = (uint)(c.A2 + c.V0);
            c.A2 = (uint)(c.A2 << 3);
            c.RA = 2147880004;
            func_800234C4(c, m);
            c.RA = 2147880012;
            func_80062040(c, m);
            // func_80060DB8 gets block+80 and a stack buffer at SP+40. That buffer then goes to
            // func_80025BD8 with 4 and a fixed address minus 8, after the word at block+128 is
            // stored at that fixed address.
            c.S0 = (uint)(c.SP + 40);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.A1 = c.S0;
            c.A0 = (uint)(c.A0 + 80);
            c.RA = 2147880032;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 2148401152;
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.A2 = (uint)(c.V1 - 23488);
            c.V0 = mem.ReadU32(c.V0 + 128);
            c.A2 = (uint)(c.A2 - 8);
            mem.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 2147880068;
            func_80025BD8(c, m);
            // The returned pointer is kept at block+60, and block+88 becomes its halfword +26
            // minus block+82.
            c.A0 = mem.ReadU32(c.GP + 1552);
            mem.WriteU32(c.A0 + 60, c.V0);
            c.V0 = mem.ReadU16(c.V0 + 26);
            c.V1 = mem.ReadU16(c.A0 + 82);
            c.V0 = (uint)(c.V0 - c.V1);
            mem.WriteU16(c.A0 + 88, (ushort)(c.V0));
            // A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 run
            // instead.
            c.V0 = mem.ReadU32(c.S5 + 8);
            if (c.V0 == 0) {
                mem.WriteU32(c.A0 + 56, 0);
            } else {
                c.RA = 2147880132;
                func_80062798(c, m);
                c.RA = 2147880140;
                func_80062A98(c, m);
            }
            // func_800A42B4 receives S5, after every other use of S5 here.
            c.A0 = c.S5;
            c.RA = 2147880148;
            func_800A42B4(c, m);
            // Restores RA, FP, S7 and S6..S0 from the frame and pops its 272 bytes.
            c.RA = mem.ReadU32(c.SP + 268);
            c.FP = mem.ReadU32(c.SP + 264);
            c.S7 = mem.ReadU32(c.SP + 260);
            c.S6 = mem.ReadU32(c.SP + 256);
            c.S5 = mem.ReadU32(c.SP + 252);
            c.S4 = mem.ReadU32(c.SP + 248);
            c.S3 = mem.ReadU32(c.SP + 244);
            c.S2 = mem.ReadU32(c.SP + 240);
            c.S1 = mem.ReadU32(c.SP + 236);
            c.S0 = mem.ReadU32(c.SP + 232);
            c.SP = (uint)(c.SP + 272);
            return;

            // Signed division into LO (quotient) and HI (remainder), truncating toward zero as C#
            // int / and % do. int.MinValue / -1 would throw OverflowException in C#, so that case
            // yields LO = int.MinValue and HI = 0. Callers skip the call on a zero divisor,
            // leaving LO and HI unchanged.
            static void Divide(CpuContext ctx, uint dividend, uint divisor) {
                if (dividend == 2147483648 && divisor == 4294967295) {
                    ctx.LO = 2147483648;
                    ctx.HI = 0;
                } else {
                    ctx.LO = (uint)((int)dividend / (int)divisor);
                    ctx.HI = (uint)((int)dividend % (int)divisor);
                }
            }
        }
    }
}
