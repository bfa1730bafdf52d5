/*
 * Lays out and fills one memory block from a set of 24-byte records and 12-byte groups that
 * earlier code left in the emulated stack frame, working only through CpuContext registers and
 * PSMemory reads and writes. It first measures the records (how many there are, the longest group,
 * the largest per-object byte) to derive sizes in the frame slots SP+136, SP+192 and SP+200. It
 * then asks func_800A403C for a block of the summed size and keeps its address at GP+1552. Header
 * pointers into the block are written, records are positioned and tagged, and helper objects are
 * created per slot. The saved registers are restored at the end.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80060224(CpuContext c, IMemory m) {
        // The frame at SP is never set up here. Every SP offset read below is a local or saved
        // register that earlier code must already have filled, and the epilogue pops 272 bytes
        // from it.
        var f = (PSMemory) m;
        // SP+84 is the base of an array of 24-byte records and SP+76 points at one of them; the
        // distance between the two is turned into a record count.
        c.A0 = f.ReadU32(c.SP + 76u);
        c.T3 = f.ReadU32(c.SP + 84u);
        // This chain divides the byte distance by 24 without a divide. The shifts and adds
        // multiply by 5, 17, 257 and 65537, which gives distance times 0x55555555. Negating that
        // equals multiplying by 0xAAAAAAAB, an exact divide by 3 for multiples of 3, and the
        // arithmetic shift by 3 finishes the divide. Example: a distance of 48 gives -16 after the
        // chain, 16 after negation, 2 after the shift and 3 after the +1. The result is exact only
        // for multiples of 24.
        c.V1 = (uint) ((uint) (c.A0) - (uint) (c.T3));
        c.V0 = (uint) ((uint) (c.V1) << (int) (2u));
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        c.V1 = (uint) ((uint) (c.V0) << (int) (4u));
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        c.V1 = (uint) ((uint) (c.V0) << (int) (8u));
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        c.V1 = (uint) ((uint) (c.V0) << (int) (16u));
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        c.V0 = (uint) ((uint) 0u - (uint) (c.V0));
        c.V0 = (uint) ((int) (c.V0) >> (int) (3u));
        c.V0 = (uint) ((uint) (c.V0) + 1u);
        // SP+184 now holds the record count from the base up to and including the record at SP+76.
        // The block sizing (S4) and the record positioning pass both use it.
        f.WriteU16(c.SP + 184u, (ushort) c.V0);
        c.V0 = (uint) 65535u;
        // The record at SP+76 gets 0xFFFF in its first halfword and 0 in its flags halfword at +2,
        // so the flag test in the positioning pass sees no bits set for it and passes over it.
        f.WriteU16(c.A0, (ushort) c.V0);
        f.WriteU16(c.A0 + 2u, (ushort) 0u);
        // Shifting left 16 makes this a signed 16-bit compare. SP+152 becomes the larger of SP+152
        // and SP+208, and only when SP+208 wins is SP+136 reset to 13 times it (A0*2+A0, times 4,
        // plus A0). Example: 10 versus 12 gives SP+152 = 12 and SP+136 = 156.
        c.T2 = f.ReadU16(c.SP + 152u);
        c.T3 = f.ReadU16(c.SP + 208u);
        c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
        c.V1 = (uint) ((uint) (c.T3) << (int) (16u));
        c.V0 = (uint) (((int) (c.V0) < (int) (c.V1)) ? 1 : 0);
        if (c.V0 == 0u) {
            c.A0 = (uint) ((int) (c.V1) >> (int) (16u));
        } else {
            c.A0 = (uint) ((int) (c.V1) >> (int) (16u));
            c.T2 = (uint) (c.T3);
            f.WriteU16(c.SP + 152u, (ushort) c.T2);
            c.V0 = (uint) ((uint) (c.A0) << (int) (1u));
            c.V0 = (uint) ((uint) (c.V0) + (uint) (c.A0));
            c.V0 = (uint) ((uint) (c.V0) << (int) (2u));
            c.V0 = (uint) ((uint) (c.V0) + (uint) (c.A0));
            f.WriteU16(c.SP + 136u, (ushort) c.V0);
        }
        // SP+96 points at a 16-byte header: +4 is the group count, +8 a running maximum that the
        // record scan raises, and +12 a quotient stored later. A count of zero or less skips all
        // the measuring, and A1, the longest group, stays 0.
        c.T3 = f.ReadU32(c.SP + 96u);
        c.V0 = f.ReadU32(c.T3 + 4u);
        long tmp;
        if ((int) (c.V0) <= 0) {
            c.A1 = (uint) 0u;
        } else {
            c.A1 = (uint) 0u;
            // SP+92 and SP+88 bound an array of 12-byte groups. The walk starts at the group just
            // below SP+92 and steps down 12 bytes at a time until it has handled the group at
            // SP+88. SP+92 is lowered in step with A0, so on every path through this branch it
            // ends at SP+88 minus 12, which the placement pass relies on.
            c.V0 = f.ReadU32(c.SP + 92u);
            c.T3 = f.ReadU32(c.SP + 88u);
            c.T2 = (uint) (c.V0);
            c.T2 = (uint) ((uint) (c.T2) - 12u);
            // Equal bounds mean there are no groups, but SP+92 is still lowered by 12.
            if (c.V0 == c.T3) {
                f.WriteU32(c.SP + 92u, c.T2);
            } else {
                f.WriteU32(c.SP + 92u, c.T2);
                c.A0 = (uint) (c.T2);
                do {
                    Interrupts.Poll(c, m);
                    // A1 keeps the largest signed group length seen (the halfword at +8). The
                    // compare sign-extends the low 16 bits of A1, while the stored value is the
                    // raw unsigned halfword.
                    c.V0 = (uint) ((uint) (c.A1) << (int) (16u));
                    c.V1 = (uint) ((int) (short) (f.ReadU16(c.A0 + 8u)));
                    c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
                    c.V0 = (uint) (((int) (c.V0) < (int) (c.V1)) ? 1 : 0);
                    c.V1 = (uint) (f.ReadU16(c.A0 + 8u));
                    if (c.V0 != 0u) {
                        c.A1 = (uint) (c.V1);
                    }
                    c.V0 = (uint) ((int) (short) (f.ReadU16(c.A0 + 8u)));
                    // Each group names its records by a first index at +10 and a length at +8. V1
                    // = SP+84 + index*24 (index*3, then *8) is its first record, and S3 = length -
                    // 1 is its last index.
                    c.V1 = (uint) ((int) (short) (f.ReadU16(c.A0 + 10u)));
                    c.T2 = (uint) (f.ReadU32(c.SP + 84u));
                    c.S3 = (uint) ((uint) (c.V0) - 1u);
                    c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
                    c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
                    c.V0 = (uint) ((uint) (c.V0) << (int) (3u));
                    c.V1 = (uint) ((uint) (c.T2) + (uint) (c.V0));
                    // A length of zero or less leaves S3 negative and skips the inner scan; SP+76
                    // is still repointed at the group's first record.
                    if (((int) (c.S3) < 0)) {
                        f.WriteU32(c.SP + 76u, c.V1);
                    } else {
                        f.WriteU32(c.SP + 76u, c.V1);
                        // The inner scan runs from the group's last record back to its first (add
                        // S3*24, then subtract 24 per pass). It reads the object pointer at
                        // record+16 and raises the +8 field of SP+96 to the largest byte found at
                        // offset 2 of those objects.
                        c.V0 = (uint) ((uint) (c.S3) << (int) (1u));
                        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.S3));
                        c.V0 = (uint) ((uint) (c.V0) << (int) (3u));
                        c.V1 = (uint) ((uint) (c.V0) + (uint) (c.V1));
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint) (f.ReadU32(c.V1 + 16u));
                            c.T3 = (uint) (f.ReadU32(c.SP + 96u));
                            c.S1 = (uint) (f.ReadU8(c.V0 + 2u));
                            c.V0 = (uint) (f.ReadU32(c.T3 + 8u));
                            c.V0 = (uint) (((int) (c.V0) < (int) (c.S1)) ? 1 : 0);
                            if (c.V0 != 0u) {
                                f.WriteU32(c.T3 + 8u, c.S1);
                            }
                            c.S3 = (uint) ((uint) (c.S3) - 1u);
                            if (((int) (c.S3) < 0)) {
                                break;
                            }
                            c.V1 = (uint) ((uint) (c.V1) - 24u);
                        } while(true);
                        c.V1 = (uint) ((uint) (c.V1) - 24u);
                    }
                    // The exit test compares the group just handled (V0) with SP+88, so the group
                    // at SP+88 itself is processed before the loop ends.
                    c.V0 = (uint) (c.A0);
                    c.A0 = (uint) ((uint) (c.A0) - 12u);
                    c.T2 = (uint) (f.ReadU32(c.SP + 92u));
                    c.T3 = (uint) (f.ReadU32(c.SP + 88u));
                    c.T2 = (uint) ((uint) (c.T2) - 12u);
                    if (c.V0 == c.T3) {
                        break;
                    }
                    f.WriteU32(c.SP + 92u, c.T2);
                } while(true);
                f.WriteU32(c.SP + 92u, c.T2);
            }
            // S1 = longest group length times largest byte, a full row width. Only its low 16 bits
            // matter to the signed compares that follow.
            c.T2 = (uint) (f.ReadU32(c.SP + 96u));
            c.V0 = (uint) ((uint) (c.A1) << (int) (16u));
            c.A0 = (uint) (f.ReadU32(c.T2 + 8u));
            c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
            tmp = ((long) (int) (c.A0) * (long) (int) (c.V0));
            c.LO = (uint) tmp;
            c.HI = (uint) (tmp >> 32);
            c.T2 = (uint) (f.ReadU16(c.SP + 136u));
            c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
            c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
            c.S1 = (uint) (c.LO);
            // If signed SP+136 is already at least that width, nothing changes here. Otherwise
            // SP+136 takes the width, and if SP+192 is also below it, SP+192 is rounded up to an
            // odd multiple of the largest byte.
            c.V0 = (uint) (((int) (c.V0) < (int) (c.S1)) ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = (uint) ((uint) (c.S1) << (int) (16u));
            } else {
                c.V1 = (uint) ((uint) (c.S1) << (int) (16u));
                c.T3 = (uint) (f.ReadU16(c.SP + 192u));
                c.V0 = (uint) ((uint) (c.T3) << (int) (16u));
                c.V0 = (uint) (((int) (c.V0) < (int) (c.V1)) ? 1 : 0);
                if (c.V0 == 0u) {
                    f.WriteU16(c.SP + 136u, (ushort) c.S1);
                } else {
                    f.WriteU16(c.SP + 136u, (ushort) c.S1);
                    c.T2 = (uint) (f.ReadU32(c.SP + 96u));
                    c.V0 = (uint) (f.ReadU16(c.T2 + 8u));
                    // (SP+192 + max - 1) / max is a ceiling divide, and ORing 1 forces an odd
                    // count before multiplying back. Example: SP+192 = 50 with max 8 gives 57/8 =
                    // 7, which stays 7, so 56. SP+192 = 48 gives 55/8 = 6, then 7, also 56. With
                    // max 0 the divide is skipped and LO still holds the earlier product 0, so
                    // SP+192 becomes 0.
                    c.V1 = (uint) ((uint) (c.T3) - 1u);
                    c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
                    c.V0 = (uint) ((uint) (c.V0) << (int) (16u));
                    c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
                    if (c.A0 != 0u) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xffffffffu) {
                            c.LO = (uint) (0x80000000u);
                            c.HI = (uint) (0u);
                        } else {
                            c.LO = (uint) ((int) (c.V0) / (int) (c.A0));
                            c.HI = (uint) ((int) (c.V0) % (int) (c.A0));
                        }
                    }
                    c.V0 = (uint) (c.LO);
                    c.S1 = (uint) (c.V0 | 1u);
                    tmp = ((long) (int) (c.S1) * (long) (int) (c.A0));
                    c.LO = (uint) tmp;
                    c.HI = (uint) (tmp >> 32);
                    c.T2 = (uint) (c.LO);
                    f.WriteU16(c.SP + 192u, (ushort) c.T2);
                }
            }
            // SP+200 starts as the halfword at S5+72 plus 15. It is set only on this path; with no
            // groups SP+200 keeps what was already in the frame.
            c.V0 = (uint) (f.ReadU16(c.S5 + 72u));
            c.V0 = (uint) ((uint) (c.V0) + 15u);
            f.WriteU16(c.SP + 200u, (ushort) c.V0);
        }
        // SP+192 is clamped down to SP+136 with a signed 16-bit compare. A0 = SP+144 times the
        // halfword at S5+72 is a second candidate for SP+200.
        c.T2 = (uint) (f.ReadU16(c.SP + 136u));
        c.A2 = (uint) (f.ReadU16(c.S5 + 72u));
        c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
        c.T2 = (uint) (f.ReadU16(c.SP + 144u));
        tmp = ((long) (int) (c.T2) * (long) (int) (c.A2));
        c.LO = (uint) tmp;
        c.HI = (uint) (tmp >> 32);
        c.T3 = (uint) (f.ReadU16(c.SP + 192u));
        c.V1 = (uint) ((uint) (c.T3) << (int) (16u));
        c.V0 = (uint) (((int) (c.V0) < (int) (c.V1)) ? 1 : 0);
        c.A0 = (uint) (c.LO);
        if (c.V0 != 0u) {
            c.T3 = (uint) (f.ReadU16(c.SP + 136u));
            f.WriteU16(c.SP + 192u, (ushort) c.T3);
        }
        // SP+200 becomes the smaller of itself and that product, compared as signed 16-bit values.
        // A1 keeps the product sign-extended for the S5+90 computation below.
        c.T2 = (uint) (f.ReadU16(c.SP + 200u));
        c.V0 = (uint) ((uint) (c.A0) << (int) (16u));
        c.A1 = (uint) ((int) (c.V0) >> (int) (16u));
        c.V1 = (uint) ((uint) (c.T2) << (int) (16u));
        c.V0 = (uint) (((int) (c.V0) < (int) (c.V1)) ? 1 : 0);
        if (c.V0 == 0u) {
            c.V1 = (uint) ((uint) (c.A2) << (int) (16u));
        } else {
            c.V1 = (uint) ((uint) (c.A2) << (int) (16u));
            f.WriteU16(c.SP + 200u, (ushort) c.A0);
        }
        // S6 = ceil(SP+200 / S5+72), computed as (a + b - 1) / b. Example: 40 and 12 give 51/12 =
        // 4. When the halfword at S5+72 is 0 the divide is skipped, and LO still holds the earlier
        // product SP+144 times 0, so S6 becomes 0.
        c.T3 = (uint) (f.ReadU16(c.SP + 200u));
        c.V1 = (uint) ((int) (c.V1) >> (int) (16u));
        c.V0 = (uint) ((uint) (c.T3) << (int) (16u));
        c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
        c.V0 = (uint) ((uint) (c.V0) - 1u);
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        if (c.V1 != 0u) {
            if (c.V0 == 0x80000000u && c.V1 == 0xffffffffu) {
                c.LO = (uint) (0x80000000u);
                c.HI = (uint) (0u);
            } else {
                c.LO = (uint) ((int) (c.V0) / (int) (c.V1));
                c.HI = (uint) ((int) (c.V0) % (int) (c.V1));
            }
        }
        c.V0 = (uint) (c.LO);
        // Bit 0 of the halfword at S5+68 selects whether S5+90 is recomputed; when it is clear,
        // S5+90 is left alone.
        c.V1 = (uint) (f.ReadU16(c.S5 + 68u));
        c.V1 = (uint) ((uint) (c.V1) & 1u);
        if (c.V1 == 0u) {
            c.S6 = (uint) (c.V0);
        } else {
            c.S6 = (uint) (c.V0);
            // With a nonzero signed S5+90, the new value is (A1 << 12) / ((S5+90 * 15) >> 6).
            // Example: A1 = 120 and S5+90 = 64 give 491520 / 15 = 32768. A zero divisor skips the
            // divide, and the previous LO is stored.
            c.A0 = (uint) ((int) (short) (f.ReadU16(c.S5 + 90u)));
            if (c.A0 == 0u) {
                c.V1 = (uint) ((uint) (c.A1) << (int) (12u));
            } else {
                c.V1 = (uint) ((uint) (c.A1) << (int) (12u));
                c.V0 = (uint) ((uint) (c.A0) << (int) (4u));
                c.V0 = (uint) ((uint) (c.V0) - (uint) (c.A0));
                c.V0 = (uint) ((int) (c.V0) >> (int) (6u));
                if (c.V0 != 0u) {
                    if (c.V1 == 0x80000000u && c.V0 == 0xffffffffu) {
                        c.LO = (uint) (0x80000000u);
                        c.HI = (uint) (0u);
                    } else {
                        c.LO = (uint) ((int) (c.V1) / (int) (c.V0));
                        c.HI = (uint) ((int) (c.V1) % (int) (c.V0));
                    }
                }
                c.V1 = (uint) (c.LO);
                f.WriteU16(c.S5 + 90u, (ushort) c.V1);
                goto L0;
            }
            // With S5+90 at zero, the divisor comes from signed SP+128 instead: ((v*5*15) >> 10) *
            // 15 * 4. Example: SP+128 = 256 gives 19200 >> 10 = 18, then 1080; with A1 = 120 the
            // result is 491520 / 1080 = 455.
            c.T2 = (uint) (f.ReadU16(c.SP + 128u));
            c.A1 = (uint) ((uint) (c.A1) << (int) (12u));
            c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
            c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
            c.A0 = (uint) ((uint) (c.V0) << (int) (2u));
            c.A0 = (uint) ((uint) (c.A0) + (uint) (c.V0));
            c.V1 = (uint) ((uint) (c.A0) << (int) (4u));
            c.V1 = (uint) ((uint) (c.V1) - (uint) (c.A0));
            c.V1 = (uint) ((int) (c.V1) >> (int) (10u));
            c.V0 = (uint) ((uint) (c.V1) << (int) (4u));
            c.V0 = (uint) ((uint) (c.V0) - (uint) (c.V1));
            c.V0 = (uint) ((uint) (c.V0) << (int) (2u));
            if (c.V0 != 0u) {
                if (c.A1 == 0x80000000u && c.V0 == 0xffffffffu) {
                    c.LO = (uint) (0x80000000u);
                    c.HI = (uint) (0u);
                } else {
                    c.LO = (uint) ((int) (c.A1) / (int) (c.V0));
                    c.HI = (uint) ((int) (c.A1) % (int) (c.V0));
                }
            }
            c.A1 = (uint) (c.LO);
            f.WriteU16(c.S5 + 90u, (ushort) c.A1);
        }
        L0: ;
        // The block size is a sum of parts: 196 bytes, S4 = SP+184 records * 24 (v*3 then *8), S3
        // = SP+176 * 56 (v*16 - v*2, then *4), (S6 + 3) * 4, (SP+168 + 1) * 4, and 64 more. The
        // header offsets written after the block is obtained follow the same order, so any change
        // here must be mirrored there.
        c.T2 = (uint) (f.ReadU16(c.SP + 184u));
        c.T3 = (uint) (f.ReadU16(c.SP + 176u));
        c.V1 = (uint) ((uint) (c.T2) << (int) (16u));
        c.V1 = (uint) ((int) (c.V1) >> (int) (16u));
        c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        c.S4 = (uint) ((uint) (c.V0) << (int) (3u));
        c.V0 = (uint) ((uint) (c.T3) << (int) (16u));
        c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
        c.V1 = (uint) ((uint) (c.V0) << (int) (1u));
        c.V0 = (uint) ((uint) (c.V0) << (int) (4u));
        c.V0 = (uint) ((uint) (c.V0) - (uint) (c.V1));
        c.S3 = (uint) ((uint) (c.V0) << (int) (2u));
        c.V1 = (uint) ((uint) (c.S3) + 196u);
        c.V1 = (uint) ((uint) (c.S4) + (uint) (c.V1));
        c.V0 = (uint) ((uint) (c.S6) << (int) (16u));
        c.S2 = (uint) ((int) (c.V0) >> (int) (16u));
        c.V0 = (uint) ((uint) (c.S2) + 3u);
        c.V0 = (uint) ((uint) (c.V0) << (int) (2u));
        c.V1 = (uint) ((uint) (c.V1) + (uint) (c.V0));
        c.T2 = (uint) (f.ReadU16(c.SP + 168u));
        c.T3 = (uint) (f.ReadU32(c.SP + 96u));
        c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
        c.S0 = (uint) ((int) (c.V0) >> (int) (16u));
        c.V0 = (uint) ((uint) (c.S0) + 1u);
        c.V0 = (uint) ((uint) (c.V0) << (int) (2u));
        c.V1 = (uint) ((uint) (c.V1) + (uint) (c.V0));
        c.A0 = (uint) (f.ReadU32(c.T3 + 4u));
        // When SP+96 reports groups, 16 more bytes plus 12 per group are added (80 instead of 64).
        // This is room for the 16-byte SP+96 header and the group array passed near the end.
        // Example: 3 records, SP+176 = 2, S6 = 4, SP+168 = 1 and 2 groups give
        // 196+72+112+28+8+80+24 = 520.
        if (((int) (c.A0) <= 0)) {
            c.S1 = (uint) ((uint) (c.V1) + 64u);
        } else {
            c.S1 = (uint) ((uint) (c.V1) + 64u);
            c.V1 = (uint) ((uint) (c.V1) + 80u);
            c.V0 = (uint) ((uint) (c.A0) << (int) (1u));
            c.V0 = (uint) ((uint) (c.V0) + (uint) (c.A0));
            c.V0 = (uint) ((uint) (c.V0) << (int) (2u));
            c.S1 = (uint) ((uint) (c.V1) + (uint) (c.V0));
        }
        // func_800A403C receives the size in A0 and 0 in A1. Its V0 result is the block base,
        // which is saved at GP+1552 and read back from there after each later call instead of
        // being kept in a register.
        c.A0 = (uint) (c.S1);
        c.A1 = (uint) (0u);
        c.RA = 0x800605B0u;
        func_800A403C(c, m);
        c.A0 = (uint) (c.V0);
        // func_800234C4 is passed the new block in A0, S5 in A1 and 196 in A2, the size of the
        // block's fixed header.
        c.A1 = (uint) (c.S5);
        f.WriteU32(c.GP + 1552u, c.A0);
        c.A2 = (uint) (196u);
        c.RA = 0x800605C4u;
        func_800234C4(c, m);
        c.A1 = (uint) (0u);
        c.A2 = (uint) (2u);
        // The header pointers are chained. +32 is base+196 (the records), +44 is +32 plus S4, +36
        // is +44 plus S3, +40 is +36 plus S6*4+12, and +24 is +40 plus SP+168*4+4. The tail
        // starting at +24 is the 64 or 80+12n bytes counted last.
        c.V0 = (uint) ((uint) (c.S2) << ((int) ((uint) (c.A2)) & 31));
        c.T0 = (uint) (f.ReadU32(c.GP + 1552u));
        c.V0 = (uint) ((uint) (c.V0) + 12u);
        c.V1 = (uint) ((uint) (c.T0) + 196u);
        f.WriteU32(c.T0 + 32u, c.V1);
        c.V1 = (uint) ((uint) (c.V1) + (uint) (c.S4));
        f.WriteU32(c.T0 + 44u, c.V1);
        c.V1 = (uint) ((uint) (c.V1) + (uint) (c.S3));
        f.WriteU32(c.T0 + 36u, c.V1);
        c.V1 = (uint) ((uint) (c.V1) + (uint) (c.V0));
        c.V0 = (uint) ((uint) (c.S0) << ((int) ((uint) (c.A2)) & 31));
        c.V0 = (uint) ((uint) (c.V0) + 4u);
        f.WriteU32(c.T0 + 40u, c.V1);
        c.V1 = (uint) ((uint) (c.V1) + (uint) (c.V0));
        f.WriteU32(c.T0 + 24u, c.V1);
        // The block's +84 and +86 take SP+192 and SP+200. func_8009EFC4 then gets base+80, A1 = 0,
        // A2 = 2 and A3 = 0, and its V0 is stored at +28.
        c.T2 = (uint) (f.ReadU16(c.SP + 192u));
        c.A3 = (uint) (c.A1);
        f.WriteU16(c.T0 + 84u, (ushort) c.T2);
        c.T3 = (uint) (f.ReadU16(c.SP + 200u));
        c.A0 = (uint) ((uint) (c.T0) + 80u);
        f.WriteU16(c.T0 + 86u, (ushort) c.T3);
        c.RA = 0x80060624u;
        func_8009EFC4(c, m);
        // The halfword at +86 grows by 4 plus S5's halfwords at +104 and +106. It grows by 40 more
        // when the word at block+8 equals a fixed address; both branches store the sum first.
        c.A1 = (uint) (f.ReadU32(c.GP + 1552u));
        c.A0 = (uint) (f.ReadU16(c.A1 + 86u));
        f.WriteU32(c.A1 + 28u, c.V0);
        c.A0 = (uint) ((uint) (c.A0) + 4u);
        f.WriteU16(c.A1 + 86u, (ushort) c.A0);
        c.V0 = (uint) (f.ReadU16(c.S5 + 104u));
        c.V1 = (uint) (f.ReadU16(c.S5 + 106u));
        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
        c.A0 = (uint) ((uint) (c.A0) + (uint) (c.V0));
        c.V0 = (uint) 2148401152u;
        c.V1 = (uint) (f.ReadU32(c.A1 + 8u));
        c.V0 = (uint) ((uint) (c.V0) - 23524u);
        if (c.V1 != c.V0) {
            f.WriteU16(c.A1 + 86u, (ushort) c.A0);
        } else {
            f.WriteU16(c.A1 + 86u, (ushort) c.A0);
            c.V0 = (uint) ((uint) (c.A0) + 40u);
            f.WriteU16(c.A1 + 86u, (ushort) c.V0);
        }
        // +80 becomes 256 minus half of SP+192 (signed, via the shift by 17), so a span of SP+192
        // starting there is centered on 256. Example: SP+192 = 56 gives 228.
        c.V0 = (uint) 256u;
        c.T2 = (uint) (f.ReadU16(c.SP + 192u));
        c.A0 = (uint) (f.ReadU32(c.GP + 1552u));
        c.V1 = (uint) ((uint) (c.T2) << (int) (16u));
        c.V1 = (uint) ((int) (c.V1) >> (int) (17u));
        c.V0 = (uint) ((uint) (c.V0) - (uint) (c.V1));
        f.WriteU16(c.A0 + 80u, (ushort) c.V0);
        // A nonzero word at SP+216 sets +82 to 120 minus half the +86 value. A zero word sets it
        // to 208 minus the full value, so the span ends at 208.
        c.T3 = (uint) (f.ReadU32(c.SP + 216u));
        if (c.T3 != 0u) {
            c.V0 = (uint) 120u;
        } else {
            c.V0 = (uint) 120u;
            c.V1 = (uint) (f.ReadU16(c.A0 + 86u));
            c.V0 = (uint) 208u;
            goto L1;
        }
        c.V1 = (uint) (f.ReadU16(c.A0 + 86u));
        c.V1 = (uint) ((uint) (c.V1) << (int) (16u));
        c.V1 = (uint) ((int) (c.V1) >> (int) (17u));
        L1: ;
        c.V0 = (uint) ((uint) (c.V0) - (uint) (c.V1));
        f.WriteU16(c.A0 + 82u, (ushort) c.V0);
        // The placement pass runs only when SP+96 reports groups. Otherwise the block's +48 and
        // +52 pointers and the two calls at its end are skipped.
        c.T2 = (uint) (f.ReadU32(c.SP + 96u));
        c.V0 = (uint) (f.ReadU32(c.T2 + 4u));
        if (((int) (c.V0) > 0)) {
            c.T3 = (uint) (f.ReadU16(c.SP + 192u));
            // The +12 field of SP+96 gets SP+192 divided by the largest byte, the number of such
            // widths that fit. The divide is skipped when that byte is 0.
            c.V0 = (uint) (f.ReadU32(c.T2 + 8u));
            c.V1 = (uint) ((uint) (c.T3) << (int) (16u));
            c.A0 = (uint) ((int) (c.V1) >> (int) (16u));
            if (c.V0 != 0u) {
                if (c.A0 == 0x80000000u && c.V0 == 0xffffffffu) {
                    c.LO = (uint) (0x80000000u);
                    c.HI = (uint) (0u);
                } else {
                    c.LO = (uint) ((int) (c.A0) / (int) (c.V0));
                    c.HI = (uint) ((int) (c.A0) % (int) (c.V0));
                }
            }
            c.V0 = (uint) (c.LO);
            c.V1 = (uint) (f.ReadU32(c.T2 + 4u));
            c.S3 = (uint) 0u;
            if (((int) (c.V1) <= 0)) {
                f.WriteU32(c.T2 + 12u, c.V0);
            } else {
                f.WriteU32(c.T2 + 12u, c.V0);
                // SP+92 was left at SP+88 minus 12, so SP+92 + 20 is the length halfword (+8) of
                // the group at SP+88. A3 walks forward 12 bytes per group while S3 counts groups
                // from 0.
                c.T2 = (uint) (f.ReadU32(c.SP + 92u));
                c.T1 = (uint) (c.A0);
                c.A3 = (uint) ((uint) (c.T2) + 8u);
                c.A3 = (uint) ((uint) (c.A3) + 12u);
                c.T3 = (uint) (f.ReadU32(c.SP + 96u));
                do {
                    Interrupts.Poll(c, m);
                    // SP+136 is reused here as the group's left offset. It is half of what remains
                    // of SP+192 after the group's length times the largest byte, or 0 when the
                    // group is wider. Example: SP+192 = 56, length 3 and max 16 give (56 - 48) >>
                    // 1 = 4.
                    c.V1 = (uint) ((int) (short) (f.ReadU16(c.A3)));
                    c.V0 = (uint) (f.ReadU32(c.T3 + 8u));
                    tmp = ((long) (int) (c.V1) * (long) (int) (c.V0));
                    c.LO = (uint) tmp;
                    c.HI = (uint) (tmp >> 32);
                    c.T2 = (uint) (c.LO);
                    c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
                    c.V1 = (uint) ((int) (c.V0) >> (int) (16u));
                    c.V0 = (uint) (((int) (c.T1) < (int) (c.V1)) ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = (uint) ((uint) (c.T1) - (uint) (c.V1));
                    } else {
                        c.V0 = (uint) ((uint) (c.T1) - (uint) (c.V1));
                        c.V0 = (uint) ((int) (c.V0) >> (int) (1u));
                        goto L2;
                    }
                    c.V0 = (uint) (0u);
                    L2: ;
                    f.WriteU16(c.SP + 136u, (ushort) c.V0);
                    c.V0 = (uint) ((int) (short) (f.ReadU16(c.A3)));
                    c.V1 = (uint) ((int) (short) (f.ReadU16(c.A3 + 2u)));
                    c.T3 = (uint) (f.ReadU32(c.SP + 84u));
                    c.A1 = (uint) ((uint) (c.V0) - 1u);
                    c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
                    c.V0 = (uint) ((uint) (c.V0) + (uint) (c.V1));
                    c.V0 = (uint) ((uint) (c.V0) << (int) (3u));
                    c.V0 = (uint) ((uint) (c.T3) + (uint) (c.V0));
                    // A group of length zero or less leaves A1 negative, which skips the record
                    // loop.
                    if (((int) (c.A1) < 0)) {
                        f.WriteU32(c.SP + 76u, c.V0);
                    } else {
                        f.WriteU32(c.SP + 76u, c.V0);
                        c.T2 = (uint) (f.ReadU16(c.SP + 136u));
                        c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
                        c.T0 = (uint) ((int) (c.V0) >> (int) (16u));
                        c.V0 = (uint) ((uint) (c.A1) << (int) (1u));
                        c.V0 = (uint) ((uint) (c.V0) + (uint) (c.A1));
                        c.A2 = (uint) ((uint) (c.V0) << (int) (3u));
                        // Records are visited last to first, with A2 as the byte offset A1*24.
                        // Each record's byte +11 gets the group index S3. Its halfwords +4 and +8
                        // both get index*max + (max - object byte +2)/2 + offset, which centers
                        // the object in its cell. Example: max 16, byte 10, index 2 and offset 4
                        // give 32 + 3 + 4 = 39.
                        do {
                            Interrupts.Poll(c, m);
                            c.T3 = (uint) (f.ReadU32(c.SP + 96u));
                            c.A0 = (uint) (f.ReadU32(c.T3 + 8u));
                            tmp = ((long) (int) (c.A1) * (long) (int) (c.A0));
                            c.LO = (uint) tmp;
                            c.HI = (uint) (tmp >> 32);
                            c.V1 = (uint) (f.ReadU32(c.SP + 76u));
                            c.V1 = (uint) ((uint) (c.A2) + (uint) (c.V1));
                            c.V0 = (uint) (f.ReadU32(c.V1 + 16u));
                            c.A2 = (uint) ((uint) (c.A2) - 24u);
                            c.V0 = (uint) (f.ReadU8(c.V0 + 2u));
                            c.A1 = (uint) ((uint) (c.A1) - 1u);
                            f.WriteU8(c.V1 + 11u, (byte) c.S3);
                            c.A0 = (uint) ((uint) (c.A0) - (uint) (c.V0));
                            c.S1 = (uint) ((int) (c.A0) >> (int) (1u));
                            c.T2 = (uint) (c.LO);
                            c.V0 = (uint) ((uint) (c.T2) + (uint) (c.S1));
                            c.S1 = (uint) ((uint) (c.V0) + (uint) (c.T0));
                            // The break comes after +4 is written, and the store after the loop
                            // writes +8, so the first record gets both fields like the others.
                            f.WriteU16(c.V1 + 4u, (ushort) c.S1);
                            if (((int) (c.A1) < 0)) {
                                break;
                            }
                            f.WriteU16(c.V1 + 8u, (ushort) c.S1);
                        } while(true);
                        f.WriteU16(c.V1 + 8u, (ushort) c.S1);
                    }
                    c.T3 = (uint) (f.ReadU32(c.SP + 96u));
                    c.V0 = (uint) (f.ReadU32(c.T3 + 4u));
                    // The exit test re-reads the group count at +4 of SP+96 on every pass and
                    // stops once S3 reaches it.
                    c.S3 = (uint) ((uint) (c.S3) + 1u);
                    c.V0 = (uint) (((int) (c.S3) < (int) (c.V0)) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A3 = (uint) ((uint) (c.A3) + 12u);
                } while(true);
                c.A3 = (uint) ((uint) (c.A3) + 12u);
            }
            // block+48 and block+52 point 64 and 80 bytes into the tail at +24. func_800234C4 is
            // then called with the +48 address, SP+96 and 16, and again with the +52 address,
            // SP+88 and the group count times 12 (v*3, then *4).
            c.A3 = (uint) (f.ReadU32(c.GP + 1552u));
            c.A2 = (uint) (16u);
            c.V1 = (uint) (f.ReadU32(c.A3 + 24u));
            c.A1 = (uint) (f.ReadU32(c.SP + 96u));
            c.V0 = (uint) ((uint) (c.V1) + 64u);
            f.WriteU32(c.A3 + 48u, c.V0);
            c.A0 = (uint) (c.V0);
            c.V1 = (uint) ((uint) (c.V1) + 80u);
            f.WriteU32(c.A3 + 52u, c.V1);
            c.RA = 0x80060824u;
            func_800234C4(c, m);
            c.A1 = (uint) (f.ReadU32(c.SP + 88u));
            c.T2 = (uint) (f.ReadU32(c.SP + 96u));
            c.V0 = (uint) (f.ReadU32(c.GP + 1552u));
            c.V1 = (uint) (f.ReadU32(c.T2 + 4u));
            c.A0 = (uint) (f.ReadU32(c.V0 + 52u));
            c.A2 = (uint) ((uint) (c.V1) << (int) (1u));
            c.A2 = (uint) ((uint) (c.A2) + (uint) (c.V1));
            c.A2 = (uint) ((uint) (c.A2) << (int) (2u));
            c.RA = 0x80060848u;
            func_800234C4(c, m);
        }
        // +134 records S6, the count from the ceiling divide, and +136 records SP+168.
        c.V1 = (uint) (f.ReadU32(c.GP + 1552u));
        f.WriteU16(c.V1 + 134u, (ushort) c.S6);
        c.T3 = (uint) (f.ReadU16(c.SP + 168u));
        c.V0 = (uint) 2148401152u;
        f.WriteU16(c.V1 + 136u, (ushort) c.T3);
        // Unless the pointer at SP+220 equals a fixed address, its first three bytes become block
        // bytes +128..+130 as 2 * (255 - b), capped at 255. The complement is masked to 8 bits and
        // doubled, and any result of 256 or more stores 255. Example: b = 200 gives 110; b = 100
        // gives 310, which is stored as 255.
        c.T2 = (uint) (f.ReadU32(c.SP + 220u));
        c.V0 = (uint) ((uint) (c.V0) + 21032u);
        if (c.T2 == c.V0) {
            c.A0 = (uint) (c.V1);
        } else {
            c.A0 = (uint) (c.V1);
            c.V0 = (uint) (f.ReadU8(c.T2));
            c.V1 = (uint) (~(0u | c.V0));
            c.V0 = (uint) ((uint) (c.V1) & 255u);
            c.V0 = (uint) ((uint) (c.V0) << (int) (1u));
            c.V0 = (uint) (((int) (c.V0) < 256) ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
            } else {
                c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
                c.V0 = (uint) 255u;
            }
            f.WriteU8(c.A0 + 128u, (byte) c.V0);
            c.T3 = (uint) (f.ReadU32(c.SP + 220u));
            c.V0 = (uint) (f.ReadU8(c.T3 + 1u));
            c.A0 = (uint) (f.ReadU32(c.GP + 1552u));
            c.V1 = (uint) (~(0u | c.V0));
            c.V0 = (uint) ((uint) (c.V1) & 255u);
            c.V0 = (uint) ((uint) (c.V0) << (int) (1u));
            c.V0 = (uint) (((int) (c.V0) < 256) ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
            } else {
                c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
                c.V0 = (uint) 255u;
            }
            f.WriteU8(c.A0 + 129u, (byte) c.V0);
            c.T2 = (uint) (f.ReadU32(c.SP + 220u));
            c.V0 = (uint) (f.ReadU8(c.T2 + 2u));
            c.A0 = (uint) (f.ReadU32(c.GP + 1552u));
            c.V1 = (uint) (~(0u | c.V0));
            c.V0 = (uint) ((uint) (c.V1) & 255u);
            c.V0 = (uint) ((uint) (c.V0) << (int) (1u));
            c.V0 = (uint) (((int) (c.V0) < 256) ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
            } else {
                c.V0 = (uint) ((uint) (c.V1) << (int) (1u));
                c.V0 = (uint) 255u;
            }
            f.WriteU8(c.A0 + 130u, (byte) c.V0);
        }
        // The block gets 128 at +124 and 6 at +180. +96 takes the word at GP+2008, and +100 takes
        // a word from a fixed address masked with 786432. S0 walks the (S6 + 3)-word area at +36.
        c.V0 = (uint) ((uint) (c.S6) << (int) (16u));
        c.S3 = (uint) ((int) (c.V0) >> (int) (16u));
        c.A0 = (uint) (f.ReadU32(c.GP + 1552u));
        c.V1 = (uint) (f.ReadU32(c.GP + 2008u));
        c.V0 = (uint) 128u;
        f.WriteU16(c.A0 + 124u, (ushort) c.V0);
        c.V0 = (uint) 6u;
        f.WriteU32(c.A0 + 180u, c.V0);
        c.V0 = (uint) 2148466688u;
        f.WriteU32(c.A0 + 96u, c.V1);
        c.V1 = (uint) 786432u;
        c.V0 = (uint) (f.ReadU32(c.V0 + 6444u));
        c.S0 = (uint) (f.ReadU32(c.A0 + 36u));
        c.V0 = (uint) ((uint) (c.V0) & (uint) (c.V1));
        // S6 + 1 objects are made, with S3 counting from S6 down to -1; a negative S6 makes none.
        // Each func_800A6758 call gets A0 = 0, a fixed address in A1, the +28 value in A2, signed
        // SP+152 in A3, and stack arguments 0, 0, signed +84 and signed S5+72 at SP+16..28.
        if (((int) (c.S3) < 0)) {
            f.WriteU32(c.A0 + 100u, c.V0);
        } else {
            f.WriteU32(c.A0 + 100u, c.V0);
            c.A0 = (uint) 0u;
            do {
                Interrupts.Poll(c, m);
                c.A1 = (uint) 2148335616u;
                c.V1 = (uint) (f.ReadU32(c.GP + 1552u));
                c.T3 = (uint) (f.ReadU16(c.SP + 152u));
                c.A1 = (uint) ((uint) (c.A1) - 6928u);
                f.WriteU32(c.SP + 16u, (uint) 0u);
                f.WriteU32(c.SP + 20u, (uint) 0u);
                c.V0 = (uint) ((int) (short) (f.ReadU16(c.V1 + 84u)));
                c.S3 = (uint) ((uint) (c.S3) - 1u);
                f.WriteU32(c.SP + 24u, c.V0);
                c.V0 = (uint) ((int) (short) (f.ReadU16(c.S5 + 72u)));
                c.A3 = (uint) ((uint) (c.T3) << (int) (16u));
                f.WriteU32(c.SP + 28u, c.V0);
                c.A2 = (uint) (f.ReadU32(c.V1 + 28u));
                c.A3 = (uint) ((int) (c.A3) >> (int) (16u));
                c.RA = 0x80060978u;
                func_800A6758(c, m);
                c.A1 = (uint) (0u);
                // The returned object goes into the next word at S0 and its halfword +22 is
                // cleared. func_800A78C0 is then called on it with (0, 1) and then (1, 1).
                f.WriteU32(c.S0, c.V0);
                f.WriteU16(c.V0 + 22u, (ushort) 0u);
                c.A0 = (uint) (f.ReadU32(c.S0));
                c.A2 = (uint) (1u);
                c.RA = 0x80060990u;
                func_800A78C0(c, m);
                c.A1 = (uint) (1u);
                c.A2 = (uint) (c.A1);
                c.A0 = (uint) (f.ReadU32(c.S0));
                c.S0 = (uint) ((uint) (c.S0) + 4u);
                c.RA = 0x800609A4u;
                func_800A78C0(c, m);
                if (((int) (c.S3) < 0)) {
                    break;
                }
                c.A0 = (uint) 0u;
            } while(true);
            c.A0 = (uint) 0u;
        }
        // Two more optional objects fill the remaining words. S1 reads the halfwords at SP+34 then
        // SP+32, paired through S2 with S5+106 then S5+104. +120 starts at S6 + 1 and is
        // incremented for each object made, so it counts the filled words.
        c.S3 = (uint) 1u;
        c.S2 = (uint) ((uint) (c.S5) + 2u);
        c.S1 = (uint) ((uint) (c.SP) + 34u);
        c.V1 = (uint) (f.ReadU32(c.GP + 1552u));
        c.V0 = (uint) ((uint) (c.S6) + (uint) (c.S3));
        f.WriteU16(c.V1 + 120u, (ushort) c.V0);
        do {
            Interrupts.Poll(c, m);
            // A zero halfword makes no object and does not advance S0. Bit 15 picks one of two
            // fixed addresses for A1, and the low 15 bits go in A3. The last stack argument is
            // signed (S5+72 times the paired halfword) truncated to 16 bits, and A2 is the word at
            // GP+1504.
            c.V0 = (uint) ((int) (short) (f.ReadU16(c.S1)));
            if (c.V0 == 0u) {
                c.V0 = (uint) ((uint) (c.V0) & 32768u);
            } else {
                c.V0 = (uint) ((uint) (c.V0) & 32768u);
                if (c.V0 == 0u) {
                    c.V0 = (uint) 2148335616u;
                } else {
                    c.V0 = (uint) 2148335616u;
                    c.A1 = (uint) ((uint) (c.V0) - 6916u);
                    goto L3;
                }
                c.V0 = (uint) 2148335616u;
                c.A1 = (uint) ((uint) (c.V0) - 6928u);
                L3: ;
                c.A3 = (uint) (f.ReadU16(c.S1));
                c.V0 = (uint) (f.ReadU32(c.GP + 1552u));
                f.WriteU32(c.SP + 16u, (uint) 0u);
                f.WriteU32(c.SP + 20u, (uint) 0u);
                c.V0 = (uint) ((int) (short) (f.ReadU16(c.V0 + 84u)));
                f.WriteU32(c.SP + 24u, c.V0);
                c.V1 = (uint) (f.ReadU16(c.S5 + 72u));
                c.V0 = (uint) (f.ReadU16(c.S2 + 104u));
                tmp = ((long) (int) (c.V1) * (long) (int) (c.V0));
                c.LO = (uint) tmp;
                c.HI = (uint) (tmp >> 32);
                c.A0 = (uint) (0u);
                c.A2 = (uint) (f.ReadU32(c.GP + 1504u));
                c.A3 = (uint) ((uint) (c.A3) & 32767u);
                c.T2 = (uint) (c.LO);
                c.V0 = (uint) ((uint) (c.T2) << (int) (16u));
                c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
                f.WriteU32(c.SP + 28u, c.V0);
                c.RA = 0x80060A38u;
                func_800A6758(c, m);
                c.A0 = (uint) (c.V0);
                c.A1 = (uint) (0u);
                c.A2 = (uint) (1u);
                f.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4Cu;
                func_800A78C0(c, m);
                c.A1 = (uint) (1u);
                c.A0 = (uint) (f.ReadU32(c.S0));
                c.A2 = (uint) (c.A1);
                c.RA = 0x80060A5Cu;
                func_800A78C0(c, m);
                c.V1 = (uint) (f.ReadU32(c.GP + 1552u));
                c.V0 = (uint) (f.ReadU16(c.V1 + 120u));
                c.S0 = (uint) ((uint) (c.S0) + 4u);
                c.V0 = (uint) ((uint) (c.V0) + 1u);
                f.WriteU16(c.V1 + 120u, (ushort) c.V0);
            }
            c.S2 = (uint) ((uint) (c.S2) - 2u);
            c.S3 = (uint) ((uint) (c.S3) - 1u);
            if (((int) (c.S3) < 0)) {
                break;
            }
            c.S1 = (uint) ((uint) (c.S1) - 2u);
        } while(true);
        c.S1 = (uint) ((uint) (c.S1) - 2u);
        // This pass visits all SP+184 records from SP+84 in order, advancing SP+76 by 24 each
        // time. S4 walks the area at block+44 in 28-byte entries.
        c.T3 = (uint) (f.ReadU16(c.SP + 184u));
        c.V1 = (uint) (f.ReadU32(c.GP + 1552u));
        c.T2 = (uint) (f.ReadU32(c.SP + 84u));
        c.V0 = (uint) ((uint) (c.T3) << (int) (16u));
        c.S3 = (uint) ((int) (c.V0) >> (int) (16u));
        f.WriteU32(c.SP + 76u, c.T2);
        c.S4 = (uint) (f.ReadU32(c.V1 + 44u));
        if (((int) (c.S3) <= 0)) {
            c.S6 = (uint) 0u;
        } else {
            c.S6 = (uint) 0u;
            c.T3 = (uint) (f.ReadU16(c.SP + 192u));
            c.V0 = (uint) ((uint) (c.T3) << (int) (16u));
            c.V0 = (uint) ((int) (c.V0) >> (int) (17u));
            // SP+228 caches half of SP+192 for the centered case. FP and S7 hold the byte and the
            // word written into every entry below.
            f.WriteU32(c.SP + 228u, c.V0);
            c.FP = (uint) 1u;
            c.S7 = (uint) 3774873600u;
            c.S7 = (uint) ((uint) (c.S7) | 512u);
            do {
                Interrupts.Poll(c, m);
                c.S1 = (uint) (f.ReadU32(c.SP + 76u));
                // Only records with flag bit 0 set at +2 are touched, so the record marked with
                // flags 0 at the start is passed over. Each one gets S4 at +12, and +6 = S5+74
                // minus half of object byte +3.
                c.V0 = (uint) (f.ReadU16(c.S1 + 2u));
                c.V0 = (uint) ((uint) (c.V0) & 1u);
                if (c.V0 != 0u) {
                    c.V0 = (uint) (f.ReadU32(c.S1 + 16u));
                    c.V1 = (uint) (f.ReadU16(c.S5 + 74u));
                    c.A0 = (uint) (f.ReadU16(c.S1 + 2u));
                    c.V0 = (uint) (f.ReadU8(c.V0 + 3u));
                    f.WriteU32(c.S1 + 12u, c.S4);
                    c.V0 = (uint) ((int) (c.V0) >> (int) (1u));
                    c.V1 = (uint) ((uint) (c.V1) - (uint) (c.V0));
                    // Flag 2 sets +4 to SP+228 minus half of object byte +2 (centered). Flag 4
                    // sets it to SP+192 minus that byte (right edge). With neither flag, the
                    // existing +4 grows by half of (byte mod 10). Flag 2 is tested first and takes
                    // precedence over flag 4.
                    c.V0 = (uint) ((uint) (c.A0) & 2u);
                    if (c.V0 == 0u) {
                        f.WriteU16(c.S1 + 6u, (ushort) c.V1);
                    } else {
                        f.WriteU16(c.S1 + 6u, (ushort) c.V1);
                        c.V0 = (uint) (f.ReadU32(c.S1 + 16u));
                        c.V0 = (uint) (f.ReadU8(c.V0 + 2u));
                        c.T2 = (uint) (f.ReadU32(c.SP + 228u));
                        c.V0 = (uint) ((int) (c.V0) >> (int) (1u));
                        c.V0 = (uint) ((uint) (c.T2) - (uint) (c.V0));
                        goto L4;
                    }
                    c.V0 = (uint) ((uint) (c.A0) & 4u);
                    if (c.V0 == 0u) {
                        goto L5;
                    }
                    c.V0 = (uint) (f.ReadU32(c.S1 + 16u));
                    c.T3 = (uint) (f.ReadU16(c.SP + 192u));
                    c.V0 = (uint) (f.ReadU8(c.V0 + 2u));
                    c.V0 = (uint) ((uint) (c.T3) - (uint) (c.V0));
                    L4: ;
                    c.V0 = (uint) ((uint) (c.S6) + (uint) (c.V0));
                    f.WriteU16(c.S1 + 4u, (ushort) c.V0);
                    goto L6;
                    L5: ;
                    c.V0 = (uint) (f.ReadU32(c.S1 + 16u));
                    c.V1 = (uint) (f.ReadU8(c.V0 + 2u));
                    // Multiplying by 0xCCCCCCCD and shifting HI right by 3 gives byte / 10, so V1
                    // becomes byte mod 10. Example: byte 37 gives 3, then 37 - 30 = 7, and 7 >> 1
                    // = 3 is added.
                    c.V0 = (uint) 3435921408u;
                    c.V0 = (uint) ((uint) (c.V0) | 52429u);
                    ulong _r0 = ((ulong) (c.V1)) * ((ulong) (c.V0));
                    c.LO = (uint) (_r0);
                    c.HI = (uint) (_r0 >> 32);
                    c.T2 = (uint) (c.HI);
                    c.A0 = (uint) ((int) (c.T2) >> (int) (3u));
                    c.V0 = (uint) ((uint) (c.A0) << (int) (2u));
                    c.V0 = (uint) ((uint) (c.V0) + (uint) (c.A0));
                    c.V0 = (uint) ((uint) (c.V0) << (int) (1u));
                    c.V1 = (uint) ((uint) (c.V1) - (uint) (c.V0));
                    c.V1 = (uint) ((uint) (c.V1) & 255u);
                    c.V0 = (uint) (f.ReadU16(c.S1 + 4u));
                    c.V1 = (uint) ((int) (c.V1) >> (int) (1u));
                    c.V1 = (uint) ((uint) (c.V1) + (uint) (c.V0));
                    c.V1 = (uint) ((uint) (c.S6) + (uint) (c.V1));
                    f.WriteU16(c.S1 + 4u, (ushort) c.V1);
                    L6: ;
                    // Each flagged record fills two 28-byte entries. Before func_800A4CBC(entry,
                    // entry+8) is called, byte +3 = 1, word +4 = S7, byte +11 = 4 and byte +15 =
                    // 100. Afterwards bit 1 is set in +15 and the record's +4 halfword is copied
                    // to +16. Two entries use 56 bytes, the same per-unit size the +44 area was
                    // given from SP+176.
                    c.S2 = (uint) 0u;
                    c.S0 = (uint) ((uint) (c.S4) + 16u);
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = (uint) (c.S4);
                        c.A1 = (uint) ((uint) (c.S4) + 8u);
                        c.V0 = (uint) 4u;
                        f.WriteU8(c.S0 - 5u, (byte) c.V0);
                        c.V0 = (uint) 100u;
                        f.WriteU8(c.S0 - 13u, (byte) c.FP);
                        f.WriteU32(c.S0 - 12u, c.S7);
                        f.WriteU8(c.S0 - 1u, (byte) c.V0);
                        c.RA = 0x80060BC8u;
                        func_800A4CBC(c, m);
                        c.V0 = (uint) (f.ReadU8(c.S0 - 1u));
                        c.S4 = (uint) ((uint) (c.S4) + 28u);
                        c.V0 = (uint) ((uint) (c.V0) | 2u);
                        f.WriteU8(c.S0 - 1u, (byte) c.V0);
                        c.V0 = (uint) ((uint) (c.S2) + 1u);
                        c.S2 = (uint) (c.V0);
                        c.V0 = (uint) ((uint) (c.V0) << (int) (16u));
                        c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
                        c.V1 = (uint) (f.ReadU16(c.S1 + 4u));
                        // S2 counts the two entries; the compare against 2 after incrementing
                        // stops the loop after the second.
                        c.V0 = (uint) (((int) (c.V0) < 2) ? 1 : 0);
                        f.WriteU16(c.S0, (ushort) c.V1);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S0 = (uint) ((uint) (c.S0) + 28u);
                    } while(true);
                    c.S0 = (uint) ((uint) (c.S0) + 28u);
                    // func_80062178 is then called with the record and its object pointer from
                    // +16.
                    c.A1 = (uint) (f.ReadU32(c.S1 + 16u));
                    c.A0 = (uint) (c.S1);
                    c.RA = 0x80060C08u;
                    func_80062178(c, m);
                }
                c.V0 = (uint) (f.ReadU32(c.SP + 76u));
                c.S3 = (uint) ((uint) (c.S3) - 1u);
                c.V0 = (uint) ((uint) (c.V0) + 24u);
                // The test follows the decrement, so with SP+184 = 3 the body runs three times; a
                // count of zero or less skips the pass.
                if (((int) (c.S3) <= 0)) {
                    break;
                }
                f.WriteU32(c.SP + 76u, c.V0);
            } while(true);
            f.WriteU32(c.SP + 76u, c.V0);
        }
        // func_800234C4 is called with the record area at block+32, the record base SP+84, and
        // SP+184 * 24 bytes, which matches the S4 part of the block size.
        c.V0 = (uint) (f.ReadU32(c.GP + 1552u));
        c.A1 = (uint) (f.ReadU32(c.SP + 84u));
        c.T3 = (uint) (f.ReadU16(c.SP + 184u));
        c.A0 = (uint) (f.ReadU32(c.V0 + 32u));
        c.V0 = (uint) ((uint) (c.T3) << (int) (16u));
        c.V0 = (uint) ((int) (c.V0) >> (int) (16u));
        c.A2 = (uint) ((uint) (c.V0) << (int) (1u));
        c.A2 = (uint) ((uint) (c.A2) + (uint) (c.V0));
        c.A2 = (uint) ((uint) (c.A2) << (int) (3u));
        c.RA = 0x80060C44u;
        func_800234C4(c, m);
        c.RA = 0x80060C4Cu;
        // func_80062040 is called with no arguments set here. func_80060DB8 then gets block+80 and
        // the frame buffer at SP+40.
        func_80062040(c, m);
        c.S0 = (uint) ((uint) (c.SP) + 40u);
        c.A0 = (uint) (f.ReadU32(c.GP + 1552u));
        c.A1 = (uint) (c.S0);
        c.A0 = (uint) ((uint) (c.A0) + 80u);
        c.RA = 0x80060C60u;
        func_80060DB8(c, m);
        c.A0 = (uint) (c.S0);
        c.A1 = (uint) 4u;
        // The word at block+128 is stored at a fixed address. func_80025BD8 then gets SP+40, 4 and
        // that address minus 8. Its result goes to block+60, and block+88 becomes the result's
        // halfword +26 minus block+82.
        c.V1 = (uint) 2148401152u;
        c.V0 = (uint) (f.ReadU32(c.GP + 1552u));
        c.A2 = (uint) ((uint) (c.V1) - 23488u);
        c.V0 = (uint) (f.ReadU32(c.V0 + 128u));
        c.A2 = (uint) ((uint) (c.A2) - 8u);
        f.WriteU32(c.V1 - 23488u, c.V0);
        c.RA = 0x80060C84u;
        func_80025BD8(c, m);
        c.A0 = (uint) (f.ReadU32(c.GP + 1552u));
        f.WriteU32(c.A0 + 60u, c.V0);
        c.V0 = (uint) (f.ReadU16(c.V0 + 26u));
        c.V1 = (uint) (f.ReadU16(c.A0 + 82u));
        c.V0 = (uint) ((uint) (c.V0) - (uint) (c.V1));
        f.WriteU16(c.A0 + 88u, (ushort) c.V0);
        // A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 run, with
        // no arguments set here.
        c.V0 = (uint) (f.ReadU32(c.S5 + 8u));
        if (c.V0 == 0u) {
            f.WriteU32(c.A0 + 56u, (uint) 0u);
        } else {
            c.RA = 0x80060CC4u;
            func_80062798(c, m);
            c.RA = 0x80060CCCu;
            func_80062A98(c, m);
        }
        c.A0 = (uint) (c.S5);
        c.RA = 0x80060CD4u;
        // func_800A42B4 is given S5 last, after every read of S5's fields above.
        func_800A42B4(c, m);
        // The epilogue reloads RA, FP and S7..S0 from SP+232..268 and drops the 272-byte frame.
        c.RA = f.ReadU32(c.SP + 268u);
        c.FP = f.ReadU32(c.SP + 264u);
        c.S7 = f.ReadU32(c.SP + 260u);
        c.S6 = f.ReadU32(c.SP + 256u);
        c.S5 = f.ReadU32(c.SP + 252u);
        c.S4 = f.ReadU32(c.SP + 248u);
        c.S3 = f.ReadU32(c.SP + 244u);
        c.S2 = f.ReadU32(c.SP + 240u);
        c.S1 = f.ReadU32(c.SP + 236u);
        c.S0 = f.ReadU32(c.SP + 232u);
        c.SP = (uint)c.SP + 272u;
    }
}
