/*
 * Lays out a block of records in emulated memory. It measures widths from a chain of 12-byte
 * groups and their 24-byte entries, then sizes a block and gets it from func_800A403C, keeping its
 * address at GP+1552. It then divides that block into sub-areas and places each entry inside them.
 * All work goes through the shared CpuContext registers and through SP-relative stack slots, which
 * must already hold values on entry because they are read here before being written. Results pass
 * between steps through those slots and through fields of the new block, so the steps must run in
 * the order written. The routine ends by restoring the saved registers and releasing its 272-byte
 * frame.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80060260(CpuContext c, IMemory m) {
        // The cast assumes the memory passed in is a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;

        // The incoming V0 is saved as a 16-bit count at SP+184. Later it sets how many 24-byte
        // entries are positioned, and the count*24 bytes reserved for and passed with them.
        mem.WriteU16(c.SP + 184, (ushort)c.V0);
        // 0xFFFF goes into the halfword at A0, and 0 goes into the halfword after it.
        c.V0 = 0xFFFFFFFF;
        mem.WriteU16(c.A0, (ushort)c.V0);
        mem.WriteU16(c.A0 + 2, (ushort)0);

        // Keeps the larger of the signed halfwords at SP+152 and SP+208 in SP+152. Only when
        // SP+208 is larger is SP+136 reset to 13 times it, built as ((x*2+x)<<2)+x, so 10 gives
        // 130.
        c.T2 = mem.ReadU16(c.SP + 152);
        c.T3 = mem.ReadU16(c.SP + 208);
        // Shifting both values left by 16 before a signed compare compares their low 16 bits as
        // signed numbers; the same pattern recurs throughout.
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
        if (c.V0 == 0) {
            c.A0 = (uint)((int)c.V1 >> 16);
        } else {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 152, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136, (ushort)c.V0);
        }
        // SP+96 holds a pointer to a descriptor: the word at +4 is a group count, +8 a running
        // maximum and +12 a quotient written later. Everything up to the SP+200 update runs only
        // when the count is positive.
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.V0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            // Walks the 12-byte groups backwards, from the one before SP+92 down to and including
            // the one at SP+88, stepping the saved SP+92 pointer back by 12 as it goes. If SP+92
            // already equals SP+88, the pointer is stepped and no group is visited.
            c.V0 = mem.ReadU32(c.SP + 92);
            c.T3 = mem.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                mem.WriteU32(c.SP + 92, c.T2);
            } else {
                mem.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                while (true) {
                    // Every loop pass calls Interrupts.Poll, so long loops still give pending
                    // interrupts a chance to run.
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed halfword at +8, the group's entry count, seen so
                    // far.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                    // The group's entries start at the pointer in SP+84 plus the halfword at +10
                    // times 24 (v*2+v, then <<3). S3 runs from count-1 down to 0, so a count of 0
                    // skips the inner loop.
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0) {
                        mem.WriteU32(c.SP + 76, c.V1);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Each 24-byte entry points at +16 to an object, and that object's
                            // byte at +2 is compared with the descriptor's +8 word, which ends as
                            // the largest such byte. The word is not cleared here, so any value
                            // already there acts as a floor.
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0;
                            if (c.V0 != 0) {
                                mem.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    // The loop test uses the address from before the 12-byte step, so the group at
                    // SP+88 is still processed.
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T3 = mem.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                mem.WriteU32(c.SP + 92, c.T2);
            }
            // LO becomes the largest byte width times the largest entry count, which is the widest
            // row the groups need.
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            {
                long product = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)((ulong)product >> 32);
            }
            c.T2 = mem.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0;
            // Nothing changes unless that row width exceeds the signed halfword at SP+136. Then
            // SP+136 takes the row width, and if the row width also exceeds SP+192, SP+192 is
            // widened too.
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                if (c.V0 == 0) {
                    mem.WriteU16(c.SP + 136, (ushort)c.S1);
                } else {
                    mem.WriteU16(c.SP + 136, (ushort)c.S1);
                    c.T2 = mem.ReadU32(c.SP + 96);
                    // The new SP+192 is the old value rounded up to a multiple of the maximum byte
                    // width with an odd multiplier. For example, width 6 and old 20 give (6+19)/6
                    // = 4, then 4|1 = 5, then 5*6 = 30.
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.A0 != 0) {
                        // Division guard: a zero divisor leaves LO and HI untouched, and
                        // int.MinValue / -1 gets a fixed result because C# throws on that case.
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    {
                        long product = (long)(int)c.S1 * (long)(int)c.A0;
                        c.LO = (uint)product;
                        c.HI = (uint)((ulong)product >> 32);
                    }
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // SP+200 becomes the halfword at S5+72 plus 15.
            c.V0 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            mem.WriteU16(c.SP + 200, (ushort)c.V0);
        }
        // A0 = SP+144 times the halfword at S5+72. This product feeds both the SP+200 cap and the
        // S5+90 value.
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 144);
        {
            long product = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)product;
            c.HI = (uint)((ulong)product >> 32);
        }
        // SP+192 is lowered to SP+136 when SP+136 is the smaller signed value, so SP+192 never
        // exceeds it.
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = mem.ReadU16(c.SP + 136);
            mem.WriteU16(c.SP + 192, (ushort)c.T3);
        }
        // SP+200 is likewise capped at the low 16 bits of the product.
        c.T2 = mem.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            mem.WriteU16(c.SP + 200, (ushort)c.A0);
        }
        // S6 = ceil(SP+200 / h), with h the halfword at S5+72, computed as (SP+200 - 1 + h) / h;
        // 100 and 16 give 115/16 = 7. When h is 0 the division is skipped and LO still holds the
        // earlier product, which is 0 because h was a factor.
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // Bit 0 of the halfword at S5+68 enables a second result stored at S5+90, computed from
        // the product shifted left by 12.
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
            // When S5+90 is 0, the divisor comes from SP+128 as ((x*75)>>10)*60. For x = 100 that
            // is 7500>>10 = 7, then 420, and a product of 160 gives (160<<12)/420 = 1560.
            if (c.A0 == 0) {
                c.V1 = c.A1 << 12;
                c.T2 = mem.ReadU16(c.SP + 128);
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
                if (c.V0 != 0) {
                    if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.A1);
            } else {
                // Otherwise the divisor is (v*15)>>6 of the current S5+90 value, so the stored
                // value is recomputed from itself; 64 gives a divisor of 15.
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)c.V1);
            }
        }
        // Sizes the block from sign-extended values: S4 = SP+184 * 24, S3 = SP+176 * 56 (14x, then
        // <<2), S2 = S6 and S0 = SP+168. The total is 196 + S4 + S3 + (S2+3)*4 + (S0+1)*4 + 64,
        // plus 16 and 12 per group when the descriptor count is positive.
        c.T2 = mem.ReadU16(c.SP + 184);
        c.T3 = mem.ReadU16(c.SP + 176);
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
        c.T2 = mem.ReadU16(c.SP + 168);
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4);
        // For example, 3 entries, SP+176 = 2, S6 = 5, SP+168 = 4 and no groups give
        // 196+72+112+32+20+64 = 496 bytes.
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
        // func_800A403C receives the size in A0 and 0 in A1. Its V0 result is kept at GP+1552,
        // which every later step re-reads to find the block.
        c.A0 = c.S1;
        c.A1 = 0;
        // Each call first loads RA with its return address, so the callee sees the register state
        // it expects.
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        // func_800234C4 is passed the block, S5 and 196, matching the 196 bytes at the front of
        // the block before the first sub-area.
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << ((int)c.A2 & 31);
        // Sub-area pointers follow the order of the size sum: +32 points at offset 196, +44 is S4
        // bytes later, +36 is S3 bytes after that, +40 is (S2+3) words after that, and +24 is
        // (S0+1) words after that.
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        mem.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 = c.V0 + 4;
        mem.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 24, c.V1);
        // SP+192 and SP+200 go to the halfwords at +84 and +86. Then func_8009EFC4 is called with
        // block+80, 0, 2 and 0, and its V0 is stored at +28.
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        mem.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        // The halfword at +86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40
        // more when the word at +8 equals the fixed address formed just below.
        c.A1 = mem.ReadU32(c.GP + 1552);
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        c.A0 = c.A0 + 4;
        mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 0x5BE4;
        if (c.V1 != c.V0) {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
        } else {
            mem.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)c.V0);
        }
        // +80 = 256 - (SP+192 >> 1), so a width of 200 gives 156 and the span sits symmetrically
        // around 256.
        c.V0 = 256;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)c.V0);
        // A nonzero word at SP+216 sets +82 to 120 minus half of +86, so a height of 60 gives 90.
        // Otherwise +82 is 208 minus the full +86, which gives 148.
        c.T3 = mem.ReadU32(c.SP + 216);
        if (c.T3 != 0) {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 208;
        }
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)c.V0);
        // When groups are present, the descriptor's +12 word becomes SP+192 divided by the maximum
        // byte width, and then each group's entries are given positions.
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0) {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                mem.WriteU32(c.T2 + 12, c.V0);
            } else {
                mem.WriteU32(c.T2 + 12, c.V0);
                // A3 starts at the count halfword of the group 12 bytes past the SP+92 pointer and
                // walks forward by 12. S3 counts groups and is written into each entry's byte at
                // +11.
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                while (true) {
                    Interrupts.Poll(c, m);
                    // Left padding is half the unused width, (SP+192 - count*max) >> 1, or 0 when
                    // the row is wider than SP+192. A width of 30 with 3 entries of width 6 gives
                    // 6.
                    c.V1 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    {
                        long product = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)product;
                        c.HI = (uint)((ulong)product >> 32);
                    }
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.T1 < (int)c.V1) ? 1u : 0;
                    if (c.V0 != 0) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    mem.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                    c.T3 = mem.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        mem.WriteU32(c.SP + 76, c.V0);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V0);
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            {
                                // Each entry's x is pad + slot*max + ((max - own width) >> 1),
                                // stored at +4 and +8. With max 6, own width 4, slot 2 and pad 6,
                                // that is 6 + 12 + 1 = 19. Slots are filled from last to first.
                                long product = (long)(int)c.A1 * (long)(int)c.A0;
                                c.LO = (uint)product;
                                c.HI = (uint)((ulong)product >> 32);
                            }
                            c.V1 = mem.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.V1 + 11, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4, (ushort)c.S1);
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        mem.WriteU16(c.V1 + 8, (ushort)c.S1);
                    }
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // +48 and +52 are set 64 and 80 bytes into the area at +24. Then func_800234C4 is
            // called for +48 with the descriptor and 16 bytes, and for +52 with the SP+88 group
            // list and count*12 bytes, matching the space reserved for them.
            c.A3 = mem.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = mem.ReadU32(c.A3 + 24);
            c.A1 = mem.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            mem.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            mem.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88);
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.A0 = mem.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        // S6 goes to +134, and SP+168 goes to +136.
        c.V1 = mem.ReadU32(c.GP + 1552);
        mem.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000;
        mem.WriteU16(c.V1 + 136, (ushort)c.T3);
        // Unless SP+220 points at the fixed address formed here, each of its first three bytes b
        // becomes min(2*(255 - b), 255) at +128..+130. So 200 gives 110, and 100 gives 255.
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 0x5228;
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 0xFF;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 0xFF;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 0xFF;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 130, (byte)c.V0);
        }
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = 128;
        mem.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 786432;
        c.V0 = mem.ReadU32(c.V0 + 0x192C);
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        // Runs S6+1 times, writing each func_800A6758 result into consecutive words of the area at
        // +36 and clearing the result's halfword at +22. The register arguments are 0, a fixed
        // address, the +28 word and SP+152; the stack words are 0, 0, the width at +84 and the
        // halfword at S5+72.
        if ((int)c.S3 < 0) {
            mem.WriteU32(c.A0 + 100, c.V0);
        } else {
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.T3 = mem.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 0x1B10;
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                // Each result is then passed to func_800A78C0 twice, with (0, 1) and then (1, 1).
                c.A1 = 0;
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // Checks two optional halfwords, SP+34 then SP+32, paired with S5+106 then S5+104. Their
        // results fill the two extra words reserved in the +36 area, and +120 starts at S6+1 and
        // counts each one made.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)c.V0);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            // A zero halfword is skipped. Bit 15 picks one of two fixed addresses, and the low 15
            // bits are passed in A3.
            if (c.V0 == 0) {
                c.V0 = c.V0 & 32768;
            } else {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0) {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 0x1B10;
                } else {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 0x1B04;
                }
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                mem.WriteU32(c.SP + 24, c.V0);
                // The last stack argument is S5+72 times the paired halfword, truncated to 16
                // bits.
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                {
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)((ulong)product >> 32);
                }
                c.A0 = 0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.V1 + 120, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // Positions the SP+184 entries at SP+84 in order. Each entry whose flag bit 0 is set takes
        // two 28-byte blocks from the +44 area, so S4 advances 56 per such entry.
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            // SP+228 holds half of SP+192 for centring.
            mem.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 512;
            while (true) {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    // +6 = the halfword at S5+74 minus half the object's byte at +3.
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    // Flag bit 1 centres the entry (half width minus half own width), and bit 2
                    // right-aligns it (width minus own width). With neither bit set, half the last
                    // decimal digit of the own width is added to the existing x.
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0) {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V1 = mem.ReadU8(c.V0 + 2);
                            // Multiply-high by 0xCCCCCCCD followed by >>3 gives v/10 for a byte v,
                            // so the subtraction leaves v mod 10. For 37 the quotient is 3, the
                            // remainder 7, and 7>>1 = 3 is added.
                            c.V0 = 0xCCCCCCCDu;
                            {
                                ulong product = (ulong)c.V1 * (ulong)c.V0;
                                c.LO = (uint)product;
                                c.HI = (uint)((ulong)product >> 32);
                            }
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255;
                            c.V0 = mem.ReadU16(c.S1 + 4);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            mem.WriteU16(c.S1 + 4, (ushort)c.V1);
                        } else {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.T3 = mem.ReadU16(c.SP + 192);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                    } else {
                        mem.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4, (ushort)c.V0);
                    }
                    // Fills two 28-byte blocks: byte +3 = 1, byte +11 = 4, byte +15 = 100, word +4
                    // = 0xE1000200. After func_800A4CBC(block, block+8), +15 is ORed with 2 and
                    // halfword +16 takes the entry's x.
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        mem.WriteU8(c.S0 - 5, (byte)c.V0);
                        c.V0 = 100;
                        mem.WriteU8(c.S0 - 13, (byte)c.FP);
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        mem.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = ((int)c.V0 < 2) ? 1u : 0;
                        mem.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    // func_80062178 is then passed the entry and its object pointer.
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                // The pointer at SP+76 steps 24 bytes per entry whether or not bit 0 was set.
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                }
                mem.WriteU32(c.SP + 76, c.V0);
            }
            mem.WriteU32(c.SP + 76, c.V0);
        }
        // func_800234C4 gets the +32 area, the SP+84 list and count*24 bytes, which is the size
        // reserved as S4.
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A1 = mem.ReadU32(c.SP + 84);
        c.T3 = mem.ReadU16(c.SP + 184);
        c.A0 = mem.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        // func_80060DB8 takes block+80 and a buffer at SP+40. After the +128 word is stored at a
        // fixed address, the buffer is handed to func_80025BD8 with 4 and that address minus 8.
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 0x5BC0;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        mem.WriteU32(c.V1 - 0x5BC0, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        // The result is kept at +60, and +88 = its halfword at +26 minus +82.
        c.A0 = mem.ReadU32(c.GP + 1552);
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)c.V0);
        // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run.
        c.V0 = mem.ReadU32(c.S5 + 8);
        if (c.V0 == 0) {
            mem.WriteU32(c.A0 + 56, 0);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // Restores RA, FP and S7..S0 from the frame and releases its 272 bytes, so the offsets
        // must match where they were saved.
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
        c.SP = c.SP + 272;
    }
}
