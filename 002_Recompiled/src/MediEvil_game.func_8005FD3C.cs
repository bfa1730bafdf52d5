/*
 * Closes the current 24-byte entry of a list and builds one allocated block from the whole list.
 * It adds a terminator entry and takes maxima over groups of entries described by 12-byte records.
 * From those maxima it derives the width, height and row count. It asks func_800A403C for a block
 * holding a 196-byte header plus sections sized from the frame's counts, keeps the block pointer
 * in the global slot at GP+1552, and writes each section's start into the header. It then places
 * every visible entry in its row, gives each two 28-byte records, and creates one handle per row
 * plus up to two extra ones through func_800A6758. All working values live in the 272-byte stack
 * frame, read and updated at SP+72 through SP+228, and the saved registers are restored from it at
 * the end unless S4 is nonzero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// All inputs arrive in the register context: S5 points to a structure read at many
        /// offsets, FP, S3, S4 and S6 carry counters and flags, and SP addresses the working frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_8005FD3C(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // func_80060D48 receives the address of the cursor word at SP+72; its result in V0 is
            // the base index for the two-step table lookup that follows.
            c.A0 = c.SP + 72u;
            c.RA = 0x8005FD44u;
            func_80060D48(c, m);
            // Two-step lookup: a signed byte is read at V0 + 4 × (halfword at 0x800F0000 − 4514)
            // in the byte table at 0x800E0000 − 23572, and that byte, doubled, indexes the signed
            // halfword table at 0x800E0000 − 23596; the halfword becomes S1 and the first argument
            // below.
            c.A0 = 0x800E0000u;
            c.V1 = 0x800F0000u;
            c.A0 = c.A0 - 23572u;
            c.S2 = 1u;
            c.V1 = a.ReadU16(c.V1 - 4514u);
            c.T3 = 0x800E0000u;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.A0;
            c.V0 = (uint)(sbyte)a.ReadU8(c.V0);
            c.T3 = c.T3 - 23596u;
            c.V0 = c.V0 << ((int)c.S2 & 31);
            c.V0 = c.V0 + c.T3;
            c.S1 = (uint)(short)a.ReadU16(c.V0);
            // func_80060D04 gets that halfword, the address of the entry pointer at SP+76, the
            // constant 1, the low 16 bits of S6 sign-extended, and FP as a fifth argument in the
            // outgoing stack slot at SP+16.
            c.A0 = c.S1;
            c.A1 = c.SP + 76u;
            c.A2 = c.S2;
            c.A3 = c.S6 << 16;
            c.A3 = (uint)((int)c.A3 >> 16);
            a.WriteU32(c.SP + 16u, c.FP);
            c.RA = 0x8005FE1Cu;
            func_80060D04(c, m);
            // The halfword at SP+176 grows by one on every pass through here; the allocation later
            // reserves 56 bytes per count for the two 28-byte records each visible entry gets.
            c.T2 = a.ReadU16(c.SP + 176u);
            c.T2 = c.T2 + 1u;
            a.WriteU16(c.SP + 176u, (ushort)c.T2);
            // When the word at SP+112 is not 1, the cursor and running maxima are left alone and
            // control goes to the entry-closing check at L_8006108C with T2 = 1 as the value to
            // compare.
            c.T2 = a.ReadU32(c.SP + 112u);
            c.T3 = 1u;
            if (c.T2 != c.T3) {
                c.T2 = 1u;
                goto L_8006108C;
            }
            c.T2 = 1u;
            // With SP+112 equal to 1, the word at SP+116 picks between writing the byte 64 at the
            // cursor held in SP+72 (when it is 1) and moving that cursor back by 2 bytes (any
            // other value).
            c.T2 = a.ReadU32(c.SP + 116u);
            if (c.T2 != c.T3) {
                c.V0 = 64u;
            } else {
                c.V0 = 64u;
                c.V1 = a.ReadU32(c.SP + 72u);
                a.WriteU8(c.V1, (byte)c.V0);
                goto L_80060E8C;
            }
            c.V0 = a.ReadU32(c.SP + 72u);
            c.V0 = c.V0 - 2u;
            a.WriteU32(c.SP + 72u, c.V0);
        // The comparisons below keep running maxima on signed 16-bit values: SP+136 takes S6 if
        // larger, SP+152 takes S3 if larger, and SP+144 takes the incremented FP if larger; SP+100
        // keeps a copy of the cursor on both paths.
        L_80060E8C:
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16(c.SP + 136u);
            c.T3 = a.ReadU32(c.SP + 72u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 100u, c.T3);
            } else {
                a.WriteU32(c.SP + 100u, c.T3);
                a.WriteU16(c.SP + 136u, (ushort)c.S6);
            }
            c.T3 = a.ReadU16(c.SP + 152u);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                a.WriteU16(c.SP + 152u, (ushort)c.S3);
            }
            // SP+128 accumulates the current maximum from SP+152, so it grows by that maximum on
            // each pass, not by S3 itself.
            c.T2 = a.ReadU16(c.SP + 128u);
            c.T3 = a.ReadU16(c.SP + 152u);
            c.T2 = c.T2 + c.T3;
            a.WriteU16(c.SP + 128u, (ushort)c.T2);
            c.T2 = a.ReadU16(c.SP + 144u);
            // FP is advanced before the comparison, so SP+144 ends up as the largest incremented
            // FP, e.g. FP 4 becomes 5 and replaces a stored 3.
            c.FP = c.FP + 1u;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0u) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                a.WriteU16(c.SP + 144u, (ushort)c.FP);
            }
            // S6 and S3 restart at zero, the count at SP+160 is cleared, SP+80 is set to 1 and
            // SP+112 to 0, so the next pass takes the branch to L_8006108C.
            c.S3 = c.S6;
            c.T3 = 1u;
            a.WriteU16(c.SP + 160u, (ushort)0);
            a.WriteU32(c.SP + 80u, c.T3);
            a.WriteU32(c.SP + 112u, 0u);
            goto L_8006103C;
        // Reached from the backward scan when an entry with bit 0 of its flags clear is found:
        // that entry's flag halfword receives its old value ORed with the word at SP+120, and the
        // pending flags are then cleared.
        L_80060F20:
            Interrupts.Poll(c, m);
            c.T2 = a.ReadU32(c.SP + 120u);
            c.V0 = c.A0 | c.T2;
            a.WriteU16(c.V1 + 2u, (ushort)c.V0);
            goto L_8006127C;
        // When SP+108 equals 1, the entry at the pointer in SP+76 is closed: it records FP, zero
        // halfwords at +2 through +6 and the cursor at +8, the word at +12 + 4 × (count at SP+160)
        // is zeroed, and the pointer moves on 24 bytes to a fresh entry whose flags are cleared.
        L_8006108C:
            c.T3 = a.ReadU32(c.SP + 108u);
            if (c.T3 == c.T2) {
                c.T3 = a.ReadU16(c.SP + 168u);
                c.V0 = a.ReadU32(c.SP + 76u);
                c.V1 = a.ReadU32(c.SP + 72u);
                a.WriteU32(c.SP + 104u, 0u);
                a.WriteU32(c.SP + 108u, 0u);
                // SP+168 counts closed entries; T2 is 1 here, so it grows by one each time.
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                a.WriteU16(c.SP + 168u, (ushort)c.T3);
                a.WriteU32(c.SP + 80u, c.T2);
                a.WriteU16(c.V0, (ushort)c.FP);
                a.WriteU16(c.V0 + 2u, (ushort)0);
                a.WriteU16(c.V0 + 4u, (ushort)0);
                a.WriteU16(c.V0 + 6u, (ushort)0);
                a.WriteU32(c.V0 + 8u, c.V1);
                c.T3 = a.ReadU16(c.SP + 160u);
                c.V1 = c.T3 << 16;
                // Shifting left 16 and then arithmetic right 14 sign-extends the halfword and
                // multiplies it by 4, e.g. 3 becomes 12.
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V0 + 24u;
                a.WriteU32(c.V1 + 12u, 0u);
                a.WriteU32(c.SP + 76u, c.V0);
                a.WriteU16(c.V0 + 2u, (ushort)0);
            }
        L_8006103C:
            c.T2 = a.ReadU32(c.SP + 120u);
            if (c.T2 == 0u) {
                goto L_80061284;
            }
            // Scans entries backward from the last closed one (24 bytes before SP+76) down to the
            // list base at SP+84 and stops at the first entry whose bit 0 is clear; if every entry
            // has bit 0 set, the pending flags are cleared without being applied.
            c.V1 = a.ReadU32(c.SP + 76u);
            c.T3 = a.ReadU32(c.SP + 84u);
            c.V1 = c.V1 - 24u;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.V1 + 2u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u) {
                        goto L_80060F20;
                    }
                    c.T2 = a.ReadU32(c.SP + 84u);
                    c.V1 = c.V1 - 24u;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0u);
            }
        L_8006127C:
            a.WriteU32(c.SP + 120u, 0u);
        L_80061284:
            if (c.S4 != 0u) {
                func_8005F7B4(c, m);
                return;
            }
            // The entry count is (SP+76 − SP+84) / 24 + 1 without a divide: the shift-and-add
            // chain multiplies the byte difference by 0x55555555, and negating gives the
            // difference times 0xAAAAAAAB, which divides an exact multiple of 3 by 3; the
            // arithmetic shift by 3 finishes the division by 24. A 48-byte difference gives 16,
            // then 2, then 3 counting the terminator.
            c.A0 = a.ReadU32(c.SP + 76u);
            c.T3 = a.ReadU32(c.SP + 84u);
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.SP + 184u, (ushort)c.V0);
            // The entry at the end pointer becomes a terminator with 0xFFFF in its first halfword
            // and zero flags; the placement pass, which visits every counted entry, skips it
            // because bit 0 is clear.
            c.V0 = 0xFFFFFFFFu;
            a.WriteU16(c.A0, (ushort)c.V0);
            a.WriteU16(c.A0 + 2u, (ushort)0);
            // If the signed halfword at SP+208 exceeds SP+152, it replaces that maximum and SP+136
            // is set to 13 times it, e.g. 10 gives 130.
            c.T2 = a.ReadU16(c.SP + 152u);
            c.T3 = a.ReadU16(c.SP + 208u);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = (uint)((int)c.V1 >> 16);
            } else {
                c.A0 = (uint)((int)c.V1 >> 16);
                c.T2 = c.T3;
                a.WriteU16(c.SP + 152u, (ushort)c.T2);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                a.WriteU16(c.SP + 136u, (ushort)c.V0);
            }
            // SP+96 points to a summary record: +4 holds a group count, +8 the widest value found,
            // and +12 a figure written later. A count of zero or less skips all group work and
            // leaves A1, the largest group size, at 0.
            c.T3 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T3 + 4u);
            if ((int)c.V0 <= 0) {
                c.A1 = 0u;
                goto L_800615E0;
            }
            // Groups are 12-byte records walked downward from 12 bytes below SP+92 to the record
            // at SP+88; SP+92 steps down alongside and finishes 12 bytes below SP+88, where the
            // placement loop later starts. When SP+92 already equals SP+88 there are no records
            // and only that single step is taken.
            c.A1 = 0u;
            c.V0 = a.ReadU32(c.SP + 92u);
            c.T3 = a.ReadU32(c.SP + 88u);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12u;
            if (c.V0 == c.T3) {
                a.WriteU32(c.SP + 92u, c.T2);
            } else {
                a.WriteU32(c.SP + 92u, c.T2);
                c.A0 = c.T2;
            L_8006157C:
                Interrupts.Poll(c, m);
                // A1 keeps the largest signed entry count seen in any group's +8 halfword.
                c.V0 = c.A1 << 16;
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 8u);
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                c.V1 = a.ReadU16(c.A0 + 8u);
                if (c.V0 != 0u) {
                    c.A1 = c.V1;
                }
                // Each group holds its entry count at +8 and the index of its first entry at +10;
                // the first entry's address is SP+84 + 24 × index, saved in SP+76, and the inner
                // loop visits that group's entries from last to first.
                c.V0 = (uint)(short)a.ReadU16(c.A0 + 8u);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 10u);
                c.T2 = a.ReadU32(c.SP + 84u);
                c.S3 = c.V0 - 1u;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = c.T2 + c.V0;
                if ((int)c.S3 < 0) {
                    a.WriteU32(c.SP + 76u, c.V1);
                } else {
                    a.WriteU32(c.SP + 76u, c.V1);
                    c.V0 = c.S3 << 1;
                    c.V0 = c.V0 + c.S3;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.V0 + c.V1;
                // The summary's +8 word keeps the largest byte found at offset 2 of the data each
                // entry points to through its +16 word, compared as signed.
                L_80061500:
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.V1 + 16u);
                    c.T3 = a.ReadU32(c.SP + 96u);
                    c.S1 = a.ReadU8(c.V0 + 2u);
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        a.WriteU32(c.T3 + 8u, c.S1);
                    }
                    c.S3 = c.S3 - 1u;
                    if ((int)c.S3 < 0) {
                        goto L_80061520;
                    }
                    c.V1 = c.V1 - 24u;
                    goto L_80061500;
                L_80061520:
                    c.V1 = c.V1 - 24u;
                }
                c.V0 = c.A0;
                c.A0 = c.A0 - 12u;
                c.T2 = a.ReadU32(c.SP + 92u);
                c.T3 = a.ReadU32(c.SP + 88u);
                c.T2 = c.T2 - 12u;
                if (c.V0 == c.T3) {
                    goto L_80061594;
                }
                a.WriteU32(c.SP + 92u, c.T2);
                goto L_8006157C;
            L_80061594:
                a.WriteU32(c.SP + 92u, c.T2);
            }
            // S1 = widest value × largest group size is the widest row. When it exceeds SP+136,
            // SP+136 takes it, and if SP+192 is also below it, SP+192 is rounded up to an odd
            // multiple of the widest value: for 100 and width 10, (10 + 99) / 10 = 10, made odd is
            // 11, so 110.
            c.T2 = a.ReadU32(c.SP + 96u);
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32(c.T2 + 8u);
            c.V0 = (uint)((int)c.V0 >> 16);
            long lA0 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)lA0;
            c.HI = (uint)(lA0 >> 32);
            c.T2 = a.ReadU16(c.SP + 136u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0u) {
                    a.WriteU16(c.SP + 136u, (ushort)c.S1);
                } else {
                    a.WriteU16(c.SP + 136u, (ushort)c.S1);
                    c.T2 = a.ReadU32(c.SP + 96u);
                    c.V0 = a.ReadU16(c.T2 + 8u);
                    c.V1 = c.T3 - 1u;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A zero divisor skips the divide, so LO keeps the earlier product, which is
                    // zero because that divisor was one of its factors; the most negative dividend
                    // over −1 gets a fixed result instead of a C# overflow.
                    if (c.A0 != 0u) {
                        if (c.V0 == 2147483648u && c.A0 == 0xFFFFFFFFu) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1u;
                    long lS1 = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)lS1;
                    c.HI = (uint)(lS1 >> 32);
                    c.T2 = c.LO;
                    a.WriteU16(c.SP + 192u, (ushort)c.T2);
                }
            }
            // SP+200 starts at the S5+72 halfword plus 15 only when groups exist; otherwise it
            // keeps the value already in the frame.
            c.V0 = a.ReadU16(c.S5 + 72u);
            c.V0 = c.V0 + 15u;
            a.WriteU16(c.SP + 200u, (ushort)c.V0);
        L_800615E0:
            c.T2 = a.ReadU16(c.SP + 136u);
            c.A2 = a.ReadU16(c.S5 + 72u);
            c.V0 = c.T2 << 16;
            c.T2 = a.ReadU16(c.SP + 144u);
            long lA0b = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)lA0b;
            c.HI = (uint)(lA0b >> 32);
            c.T3 = a.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0u) {
                c.T3 = a.ReadU16(c.SP + 136u);
                a.WriteU16(c.SP + 192u, (ushort)c.T3);
            }
            c.T2 = a.ReadU16(c.SP + 200u);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.A2 << 16;
            } else {
                c.V1 = c.A2 << 16;
                a.WriteU16(c.SP + 200u, (ushort)c.A0);
            }
            // S6 = ceil(SP+200 / S5+72), the row count: for 50 and 12, (50 − 1 + 12) / 12 = 5. A
            // zero at S5+72 skips the divide and LO keeps the product from above, which is then
            // zero.
            c.T3 = a.ReadU16(c.SP + 200u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 2147483648u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // Bit 0 of the halfword at S5+68 asks for the value at S5+90 to be recomputed from A1,
            // the product SP+144 × S5+72 as a signed 16-bit value, scaled by 4096.
            c.V1 = a.ReadU16(c.S5 + 68u);
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
            } else {
                c.S6 = c.V0;
                // A nonzero S5+90 is used as the base: its value × 15 / 64 is the divisor, e.g. 64
                // gives 15, so A1 = 100 stores 409600 / 15 = 27306.
                c.A0 = (uint)(short)a.ReadU16(c.S5 + 90u);
                if (c.A0 == 0u) {
                    c.V1 = c.A1 << 12;
                } else {
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0u) {
                        if (c.V1 == 2147483648u && c.V0 == 0xFFFFFFFFu) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    a.WriteU16(c.S5 + 90u, (ushort)c.V1);
                    goto L_80061790;
                }
                // With S5+90 at zero the divisor comes from SP+128 instead: (SP+128 × 75) >> 10,
                // then × 60; for SP+128 = 1024 that is 75 × 60 = 4500.
                c.T2 = a.ReadU16(c.SP + 128u);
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
                    if (c.A1 == 2147483648u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16(c.S5 + 90u, (ushort)c.A1);
            }
        L_80061790:
            c.T2 = a.ReadU16(c.SP + 184u);
            c.T3 = a.ReadU16(c.SP + 176u);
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
            c.V1 = c.S3 + 196u;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = a.ReadU16(c.SP + 168u);
            c.T3 = a.ReadU32(c.SP + 96u);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = a.ReadU32(c.T3 + 4u);
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64u;
            } else {
                c.S1 = c.V1 + 64u;
                c.V1 = c.V1 + 80u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 0x800605B0u;
            // func_800A403C is given the total size and 0; the pointer it returns is kept in the
            // global slot at GP+1552, and later steps reload it from there.
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            a.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196u;
            c.RA = 0x800605C4u;
            // func_800234C4 is called with the block, S5 and 196, the header size reserved above.
            func_800234C4(c, m);
            c.A1 = 0u;
            c.A2 = 2u;
            // Section starts are written into the header in layout order: +32 the entries, +44 the
            // 28-byte record pairs, +36 the handle slots, +40 the SP+168 words and +24 the tail,
            // each start being the previous one plus its size.
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12u;
            c.V1 = c.T0 + 196u;
            a.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            a.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            a.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4u;
            a.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.T0 + 24u, c.V1);
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            // Header +84 and +86 take the width from SP+192 and height from SP+200 before
            // func_8009EFC4 runs on the area at +80 with A1 and A3 zero and A2 still 2; its result
            // is kept at +28.
            a.WriteU16(c.T0 + 84u, (ushort)c.T2);
            c.T3 = a.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80u;
            a.WriteU16(c.T0 + 86u, (ushort)c.T3);
            c.RA = 0x80060624u;
            func_8009EFC4(c, m);
            c.A1 = a.ReadU32(c.GP + 1552u);
            c.A0 = a.ReadU16(c.A1 + 86u);
            a.WriteU32(c.A1 + 28u, c.V0);
            // The height at +86 grows by 4, by the two halfwords at S5+104 and S5+106, and by 40
            // more when the header word at +8 equals the address 0x800E0000 − 23524.
            c.A0 = c.A0 + 4u;
            a.WriteU16(c.A1 + 86u, (ushort)c.A0);
            c.V0 = a.ReadU16(c.S5 + 104u);
            c.V1 = a.ReadU16(c.S5 + 106u);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000u;
            c.V1 = a.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                a.WriteU16(c.A1 + 86u, (ushort)c.A0);
            } else {
                a.WriteU16(c.A1 + 86u, (ushort)c.A0);
                c.V0 = c.A0 + 40u;
                a.WriteU16(c.A1 + 86u, (ushort)c.V0);
            }
            // Header +80 gets 256 minus half the width, sign-extended, e.g. width 200 gives 156.
            c.V0 = 256u;
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 80u, (ushort)c.V0);
            // Header +82 depends on SP+216: nonzero gives 120 − height / 2 (signed), zero gives
            // 208 − the full height, so a height of 60 yields 90 or 148.
            c.T3 = a.ReadU32(c.SP + 216u);
            if (c.T3 != 0u) {
                c.V0 = 120u;
            } else {
                c.V0 = 120u;
                c.V1 = a.ReadU16(c.A0 + 86u);
                c.V0 = 208u;
                goto L_80061A94;
            }
            c.V1 = a.ReadU16(c.A0 + 86u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        L_80061A94:
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 82u, (ushort)c.V0);
            // Row placement runs only when groups exist; the summary's +12 first gets SP+192
            // divided by the widest value.
            c.T2 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T2 + 4u);
            if ((int)c.V0 > 0) {
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = a.ReadU32(c.T2 + 8u);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u) {
                    if (c.A0 == 2147483648u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.S3 = 0u;
                if ((int)c.V1 <= 0) {
                    a.WriteU32(c.T2 + 12u, c.V0);
                } else {
                    a.WriteU32(c.T2 + 12u, c.V0);
                    // A3 starts at the +8 field of the group at SP+88, because SP+92 ended 12
                    // bytes below it, and advances 12 bytes per group; S3 is the group's row
                    // number.
                    c.T2 = a.ReadU32(c.SP + 92u);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8u;
                    c.A3 = c.A3 + 12u;
                    c.T3 = a.ReadU32(c.SP + 96u);
                L_80061B54:
                    Interrupts.Poll(c, m);
                    // The group's span is its entry count × the widest value; if the width is at
                    // least that, half the leftover becomes the left margin kept in SP+136,
                    // otherwise the margin is 0. For width 110 and 4 entries of widest 20, 30 is
                    // left, so the margin is 15.
                    c.V1 = (uint)(short)a.ReadU16(c.A3);
                    c.V0 = a.ReadU32(c.T3 + 8u);
                    long lV1 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)lV1;
                    c.HI = (uint)(lV1 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.V0 = c.T1 - c.V1;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                        goto L_80061BA0;
                    }
                    c.V0 = 0u;
                L_80061BA0:
                    a.WriteU16(c.SP + 136u, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A3);
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + 2u);
                    c.T3 = a.ReadU32(c.SP + 84u);
                    c.A1 = c.V0 - 1u;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        a.WriteU32(c.SP + 76u, c.V0);
                    } else {
                        a.WriteU32(c.SP + 76u, c.V0);
                        c.T2 = a.ReadU16(c.SP + 136u);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                    // Entries are visited last to first; each gets its row number in byte +11 and
                    // an x of slot index × widest + (widest − own width) / 2 + margin at both +4
                    // and +8, centring it in its slot. With widest 20, own width 12, index 2 and
                    // margin 15: 40 + 4 + 15 = 59.
                    L_80061BF8:
                        Interrupts.Poll(c, m);
                        c.T3 = a.ReadU32(c.SP + 96u);
                        c.A0 = a.ReadU32(c.T3 + 8u);
                        long lA1 = (long)(int)c.A1 * (long)(int)c.A0;
                        c.LO = (uint)lA1;
                        c.HI = (uint)(lA1 >> 32);
                        c.V1 = a.ReadU32(c.SP + 76u);
                        c.V1 = c.A2 + c.V1;
                        c.V0 = a.ReadU32(c.V1 + 16u);
                        c.A2 = c.A2 - 24u;
                        c.V0 = a.ReadU8(c.V0 + 2u);
                        c.A1 = c.A1 - 1u;
                        a.WriteU8(c.V1 + 11u, (byte)c.S3);
                        c.A0 = c.A0 - c.V0;
                        c.S1 = (uint)((int)c.A0 >> 1);
                        c.T2 = c.LO;
                        c.V0 = c.T2 + c.S1;
                        c.S1 = c.V0 + c.T0;
                        a.WriteU16(c.V1 + 4u, (ushort)c.S1);
                        if ((int)c.A1 < 0) {
                            goto L_80061C9C;
                        }
                        a.WriteU16(c.V1 + 8u, (ushort)c.S1);
                        goto L_80061BF8;
                    L_80061C9C:
                        a.WriteU16(c.V1 + 8u, (ushort)c.S1);
                    }
                    c.T3 = a.ReadU32(c.SP + 96u);
                    c.V0 = a.ReadU32(c.T3 + 4u);
                    c.S3 = c.S3 + 1u;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0u) {
                        goto L_80061CFC;
                    }
                    c.A3 = c.A3 + 12u;
                    goto L_80061B54;
                L_80061CFC:
                    c.A3 = c.A3 + 12u;
                }
                // The tail at the +24 pointer is split: func_800234C4 is called with the +48 area
                // (64 bytes in), the summary record and 16, then with the +52 area (80 bytes in),
                // the groups at SP+88 and 12 per group, matching the room reserved at allocation.
                c.A3 = a.ReadU32(c.GP + 1552u);
                c.A2 = 16u;
                c.V1 = a.ReadU32(c.A3 + 24u);
                c.A1 = a.ReadU32(c.SP + 96u);
                c.V0 = c.V1 + 64u;
                a.WriteU32(c.A3 + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80u;
                a.WriteU32(c.A3 + 52u, c.V1);
                c.RA = 0x80060824u;
                func_800234C4(c, m);
                c.A1 = a.ReadU32(c.SP + 88u);
                c.T2 = a.ReadU32(c.SP + 96u);
                c.V0 = a.ReadU32(c.GP + 1552u);
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.A0 = a.ReadU32(c.V0 + 52u);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 0x80060848u;
                func_800234C4(c, m);
            }
            // Header +134 records the row count and +136 the number of closed entries from SP+168.
            c.V1 = a.ReadU32(c.GP + 1552u);
            a.WriteU16(c.V1 + 134u, (ushort)c.S6);
            c.T3 = a.ReadU16(c.SP + 168u);
            c.V0 = 0x800E0000u;
            a.WriteU16(c.V1 + 136u, (ushort)c.T3);
            // Unless SP+220 holds the address 0x800E0000 + 21032, three bytes it points to are
            // inverted and doubled into header bytes +128 to +130, saturating at 255: 200 becomes
            // 55 then 110, while 50 becomes 205 and then 410, so 255.
            c.T2 = a.ReadU32(c.SP + 220u);
            c.V0 = c.V0 + 21032u;
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = a.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 128u, (byte)c.V0);
                c.T3 = a.ReadU32(c.SP + 220u);
                c.V0 = a.ReadU8(c.T3 + 1u);
                c.A0 = a.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 129u, (byte)c.V0);
                c.T2 = a.ReadU32(c.SP + 220u);
                c.V0 = a.ReadU8(c.T2 + 2u);
                c.A0 = a.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 130u, (byte)c.V0);
            }
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            // Fixed header fields are filled before the handle loop; S0 walks the handle slots
            // from the +36 pointer and is never reset, so the second loop below keeps filling
            // after these.
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = a.ReadU32(c.GP + 2008u);
            c.V0 = 128u;
            a.WriteU16(c.A0 + 124u, (ushort)c.V0);
            c.V0 = 6u;
            a.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = 0x800F0000u;
            a.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            c.S0 = a.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            // One handle per row plus one: S3 counts from the row count down to 0, so 3 rows make
            // four calls to func_800A6758, each given the table at 0x800D0000 − 6928, the header
            // +28 result, the maximum from SP+152 and, on the stack, two zeros, the width and the
            // S5+72 halfword.
            if ((int)c.S3 < 0) {
                a.WriteU32(c.A0 + 100u, c.V0);
            } else {
                a.WriteU32(c.A0 + 100u, c.V0);
                c.A0 = 0u;
            L_80061E84:
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000u;
                c.V1 = a.ReadU32(c.GP + 1552u);
                c.T3 = a.ReadU16(c.SP + 152u);
                c.A1 = c.A1 - 6928u;
                a.WriteU32(c.SP + 16u, 0u);
                a.WriteU32(c.SP + 20u, 0u);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 84u);
                c.S3 = c.S3 - 1u;
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S5 + 72u);
                c.A3 = c.T3 << 16;
                a.WriteU32(c.SP + 28u, c.V0);
                c.A2 = a.ReadU32(c.V1 + 28u);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978u;
                func_800A6758(c, m);
                c.A1 = 0u;
                // Each returned handle is stored in its slot, its +22 halfword is zeroed, and
                // func_800A78C0 is called on it twice, first with (0, 1) and then with (1, 1).
                a.WriteU32(c.S0, c.V0);
                a.WriteU16(c.V0 + 22u, (ushort)0);
                c.A0 = a.ReadU32(c.S0);
                c.A2 = 1u;
                c.RA = 0x80060990u;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A2 = c.A1;
                c.A0 = a.ReadU32(c.S0);
                c.S0 = c.S0 + 4u;
                c.RA = 0x800609A4u;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    goto L_80061F68;
                }
                c.A0 = 0u;
                goto L_80061E84;
            L_80061F68:
                c.A0 = 0u;
            }
            // Header +120 counts the handles created, starting at rows + 1 for the loop above.
            c.S3 = 1u;
            c.S2 = c.S5 + 2u;
            c.S1 = c.SP + 34u;
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.S6 + c.S3;
            a.WriteU16(c.V1 + 120u, (ushort)c.V0);
        // Up to two extra handles come from the halfwords at SP+34 and SP+32, paired with S5+106
        // and S5+104; a zero halfword creates nothing, bit 15 selects the table at 0x800D0000 −
        // 6916 instead of − 6928, and only the low 15 bits are passed on.
        L_80061F90:
            Interrupts.Poll(c, m);
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            if (c.V0 == 0u) {
                c.V0 = c.V0 & 32768u;
                goto L_8006200C;
            }
            c.V0 = c.V0 & 32768u;
            if (c.V0 == 0u) {
                c.V0 = 0x800D0000u;
            } else {
                c.V0 = 0x800D0000u;
                c.A1 = c.V0 - 6916u;
                goto L_80061FB0;
            }
            c.V0 = 0x800D0000u;
            c.A1 = c.V0 - 6928u;
        L_80061FB0:
            c.A3 = a.ReadU16(c.S1);
            c.V0 = a.ReadU32(c.GP + 1552u);
            a.WriteU32(c.SP + 16u, 0u);
            a.WriteU32(c.SP + 20u, 0u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 84u);
            a.WriteU32(c.SP + 24u, c.V0);
            c.V1 = a.ReadU16(c.S5 + 72u);
            c.V0 = a.ReadU16(c.S2 + 104u);
            // The last stack argument here is the S5+72 halfword times the paired S5+104 or S5+106
            // halfword, kept as a signed 16-bit value.
            long lV1b = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)lV1b;
            c.HI = (uint)(lV1b >> 32);
            c.A0 = 0u;
            c.A2 = a.ReadU32(c.GP + 1504u);
            c.A3 = c.A3 & 32767u;
            c.T2 = c.LO;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 28u, c.V0);
            c.RA = 0x80060A38u;
            func_800A6758(c, m);
            c.A0 = c.V0;
            c.A1 = 0u;
            c.A2 = 1u;
            a.WriteU32(c.S0, c.A0);
            c.RA = 0x80060A4Cu;
            func_800A78C0(c, m);
            c.A1 = 1u;
            c.A0 = a.ReadU32(c.S0);
            c.A2 = c.A1;
            c.RA = 0x80060A5Cu;
            func_800A78C0(c, m);
            // Only a created handle advances S0 and raises the count at +120, so the slots stay
            // packed with no gaps.
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.V0 = a.ReadU16(c.V1 + 120u);
            c.S0 = c.S0 + 4u;
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.V1 + 120u, (ushort)c.V0);
        L_8006200C:
            c.S2 = c.S2 - 2u;
            c.S3 = c.S3 - 1u;
            if ((int)c.S3 >= 0) {
                c.S1 = c.S1 - 2u;
                goto L_80061F90;
            }
            c.S1 = c.S1 - 2u;
            // The placement pass visits all SP+184 entries, terminator included, with SP+76
            // walking from the base at SP+84 and S4 walking the 28-byte record area from header
            // +44; S7 holds the word 0xE1000200 written into each record.
            c.T3 = a.ReadU16(c.SP + 184u);
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.T2 = a.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 76u, c.T2);
            c.S4 = a.ReadU32(c.V1 + 44u);
            if ((int)c.S3 <= 0) {
                c.S6 = 0u;
                goto L_8006299C;
            }
            c.S6 = 0u;
            c.T3 = a.ReadU16(c.SP + 192u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            a.WriteU32(c.SP + 228u, c.V0);
            c.FP = 1u;
            c.S7 = 0xE1000000u;
            c.S7 = c.S7 | 512u;
        L_8006207C:
            Interrupts.Poll(c, m);
            // Entries with bit 0 of their flags clear are skipped and use no records.
            c.S1 = a.ReadU32(c.SP + 76u);
            c.V0 = a.ReadU16(c.S1 + 2u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                goto L_80062200;
            }
            // A visible entry's +12 points to its first record, and its y at +6 is the S5+74
            // halfword minus half the byte at +3 of its data.
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.V1 = a.ReadU16(c.S5 + 74u);
            c.A0 = a.ReadU16(c.S1 + 2u);
            c.V0 = a.ReadU8(c.V0 + 3u);
            a.WriteU32(c.S1 + 12u, c.S4);
            c.V0 = c.V0 >> 1;
            c.V1 = c.V1 - c.V0;
            // Flag bit 1 centres the entry on half the width (SP+228) less half its own width, and
            // bit 2 aligns it to the width less its own width; both add S6, which is 0 throughout
            // this pass.
            c.V0 = c.A0 & 2u;
            if (c.V0 == 0u) {
                a.WriteU16(c.S1 + 6u, (ushort)c.V1);
            } else {
                a.WriteU16(c.S1 + 6u, (ushort)c.V1);
                c.V0 = a.ReadU32(c.S1 + 16u);
                c.V0 = a.ReadU8(c.V0 + 2u);
                c.T2 = a.ReadU32(c.SP + 228u);
                c.V0 = c.V0 >> 1;
                c.V0 = c.T2 - c.V0;
                goto L_800620F8;
            }
            c.V0 = c.A0 & 4u;
            if (c.V0 == 0u) {
                goto L_80062118;
            }
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.T3 = a.ReadU16(c.SP + 192u);
            c.V0 = a.ReadU8(c.V0 + 2u);
            c.V0 = c.T3 - c.V0;
        L_800620F8:
            c.V0 = c.S6 + c.V0;
            a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            goto L_8006214C;
        L_80062118:
            c.V0 = a.ReadU32(c.S1 + 16u);
            c.V1 = a.ReadU8(c.V0 + 2u);
            c.V0 = 0xCCCC0000u;
            c.V0 = c.V0 | 0xCCCDu;
            ulong lV1u = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)lV1u;
            c.HI = (uint)(lV1u >> 32);
            c.T2 = c.HI;
            c.A0 = c.T2 >> 3;
            c.V0 = c.A0 << 2;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 1;
            c.V1 = c.V1 - c.V0;
            c.V1 = c.V1 & 255u;
            c.V0 = a.ReadU16(c.S1 + 4u);
            c.V1 = c.V1 >> 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.S6 + c.V1;
            a.WriteU16(c.S1 + 4u, (ushort)c.V1);
        L_8006214C:
            c.S2 = 0u;
            c.S0 = c.S4 + 16u;
        L_80062150:
            Interrupts.Poll(c, m);
            c.A0 = c.S4;
            c.A1 = c.S4 + 8u;
            c.V0 = 4u;
            a.WriteU8(c.S0 - 5u, (byte)c.V0);
            c.V0 = 100u;
            a.WriteU8(c.S0 - 13u, (byte)c.FP);
            a.WriteU32(c.S0 - 12u, c.S7);
            a.WriteU8(c.S0 - 1u, (byte)c.V0);
            c.RA = 0x80060BC8u;
            func_800A4CBC(c, m);
            c.V0 = a.ReadU8(c.S0 - 1u);
            c.S4 = c.S4 + 28u;
            c.V0 = c.V0 | 2u;
            a.WriteU8(c.S0 - 1u, (byte)c.V0);
            c.V0 = c.S2 + 1u;
            c.S2 = c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = a.ReadU16(c.S1 + 4u);
            c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
            a.WriteU16(c.S0, (ushort)c.V1);
            if (c.V0 == 0u) {
                goto L_800621E4;
            }
            c.S0 = c.S0 + 28u;
            goto L_80062150;
        L_800621E4:
            c.S0 = c.S0 + 28u;
            // func_80062178 gets the entry and its data pointer once both records are filled.
            c.A1 = a.ReadU32(c.S1 + 16u);
            c.A0 = c.S1;
            c.RA = 0x80060C08u;
            func_80062178(c, m);
        L_80062200:
            c.V0 = a.ReadU32(c.SP + 76u);
            c.S3 = c.S3 - 1u;
            c.V0 = c.V0 + 24u;
            if ((int)c.S3 <= 0) {
                goto L_80062994;
            }
            a.WriteU32(c.SP + 76u, c.V0);
            goto L_8006207C;
        L_80062994:
            a.WriteU32(c.SP + 76u, c.V0);
        L_8006299C:
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A1 = a.ReadU32(c.SP + 84u);
            c.T3 = a.ReadU16(c.SP + 184u);
            c.A0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44u;
            func_800234C4(c, m);
            c.RA = 0x80060C4Cu;
            func_80062040(c, m);
            // func_80060DB8 works on header +80, with the stack area at SP+40 as its second
            // argument.
            c.S0 = c.SP + 40u;
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80u;
            c.RA = 0x80060C60u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            // The header word at +128, holding the bytes set above, is stored at 0x800E0000 −
            // 23488 before func_80025BD8 receives SP+40, 4 and the address 8 bytes below that
            // global.
            c.V1 = 0x800E0000u;
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 23488u;
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.A2 = c.A2 - 8u;
            a.WriteU32(c.V1 - 23488u, c.V0);
            c.RA = 0x80060C84u;
            func_80025BD8(c, m);
            // The result of func_80025BD8 is kept at header +60, and +88 gets its +26 halfword
            // minus the offset at +82.
            c.A0 = a.ReadU32(c.GP + 1552u);
            a.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = a.ReadU16(c.V0 + 26u);
            c.V1 = a.ReadU16(c.A0 + 82u);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 88u, (ushort)c.V0);
            // When the word at S5+8 is zero, header +56 is zeroed; otherwise func_80062798 is
            // called with the block in A0, then func_80062A98.
            c.V0 = a.ReadU32(c.S5 + 8u);
            if (c.V0 == 0u) {
                a.WriteU32(c.A0 + 56u, 0u);
            } else {
                c.RA = 0x80060CC4u;
                func_80062798(c, m);
                c.RA = 0x80060CCCu;
                func_80062A98(c, m);
            }
            // func_800A42B4 gets S5 last, after the block is complete.
            c.A0 = c.S5;
            c.RA = 0x80060CD4u;
            func_800A42B4(c, m);
            // Restores RA, FP and S0 to S7 from the top of the frame and releases its 272 bytes,
            // which also drops every working value kept between SP+72 and SP+228.
            c.RA = a.ReadU32(c.SP + 268u);
            c.FP = a.ReadU32(c.SP + 264u);
            c.S7 = a.ReadU32(c.SP + 260u);
            c.S6 = a.ReadU32(c.SP + 256u);
            c.S5 = a.ReadU32(c.SP + 252u);
            c.S4 = a.ReadU32(c.SP + 248u);
            c.S3 = a.ReadU32(c.SP + 244u);
            c.S2 = a.ReadU32(c.SP + 240u);
            c.S1 = a.ReadU32(c.SP + 236u);
            c.S0 = a.ReadU32(c.SP + 232u);
            c.SP = c.SP + 272u;
        }
    }
}
