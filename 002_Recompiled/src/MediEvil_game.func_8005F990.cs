/*
 * Finishes a run of 24-byte records kept between the addresses held at SP+84 and SP+76, and builds
 * one allocated block from them. It first folds running maxima into frame slots, may open a new
 * record, and ORs the bits held at SP+120 into the last record whose bit 0 is clear. When S4 is
 * nonzero it hands off to func_8005F7B4. Otherwise it writes a terminating record, derives widths
 * and region sizes, and stores the block from func_800A403C at GP+1552, which later steps re-read
 * rather than keep in a register. It then places every record, creates items through func_800A6758
 * and fills two 28-byte items per flagged record before restoring the saved registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /* 8005F990 */
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005F990(CpuContext c, IMemory m) {
            // Sets bits 0x004 and 0x200 (516) in the halfword at S5+68 and clears the word at
            // S5+164. Bit 0 of the same halfword is tested further down, and OR-ing 516 leaves it
            // as it was.
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU16(c.S5 + 68u);
            a.WriteU32(c.S5 + 164u, 0u);
            c.V0 = c.V0 | 516u;
            a.WriteU16(c.S5 + 68u, (ushort)c.V0);
            // When the word at SP+112 is not 1, control goes straight to L2 with T2 = 1, the value
            // L2 compares SP+108 against.
            c.T2 = a.ReadU32(c.SP + 112u);
            c.T3 = 1u;
            if (c.T2 != c.T3) {
                c.T2 = 1u;
                goto L2;
            }
            c.T2 = 1u;
            // With SP+112 equal to 1, SP+116 picks the branch. If it is also 1, the byte 64 is
            // stored at the address held in SP+72 and that address is kept. Otherwise nothing is
            // stored and SP+72 is moved back by 2.
            c.T2 = a.ReadU32(c.SP + 116u);
            if (c.T2 != c.T3) {
                c.V0 = 64u;
            } else {
                c.V0 = 64u;
                c.V1 = a.ReadU32(c.SP + 72u);
                a.WriteU8(c.V1, (byte)c.V0);
                goto L0;
            }
            c.V0 = a.ReadU32(c.SP + 72u);
            c.V0 = c.V0 - 2u;
            a.WriteU32(c.SP + 72u, c.V0);
            L0: ;
            // A comparison of the form (int)(x << 16) < (int)(y << 16) compares only the low 16
            // bits as signed values. Here SP+136 is raised to S6 when it is smaller, so it keeps a
            // running maximum. SP+100 receives the SP+72 address on both branches.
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
            // This is the same signed 16-bit maximum, for SP+152 against S3. The result is then
            // added into the halfword total at SP+128.
            c.T3 = a.ReadU16(c.SP + 152u);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0u) {
                a.WriteU16(c.SP + 152u, (ushort)c.S3);
            }
            c.T2 = a.ReadU16(c.SP + 128u);
            c.T3 = a.ReadU16(c.SP + 152u);
            c.T2 = c.T2 + c.T3;
            a.WriteU16(c.SP + 128u, (ushort)c.T2);
            // FP is advanced first and SP+144 is raised to it. The sign-extended halfword is
            // compared with the full 32-bit FP; for example, SP+144 = 3 with FP going from 3 to 4
            // stores 4.
            c.T2 = a.ReadU16(c.SP + 144u);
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
            // Per-line state is reset before the jump to L3, which applies any pending bits: S6
            // and S3 become 0, SP+160 becomes 0, SP+80 becomes 1 and SP+112 becomes 0.
            c.S3 = c.S6;
            c.T3 = 1u;
            a.WriteU16(c.SP + 160u, (ushort)0);
            a.WriteU32(c.SP + 80u, c.T3);
            a.WriteU32(c.SP + 112u, 0u);
            goto L3;

            // Reached from the backward scan with V1 at a record whose flags halfword (in A0) has
            // bit 0 clear. The SP+120 bits are OR-ed into that record's flags and the scan ends,
            // after which L4 clears SP+120.
            L1: ;
            Interrupts.Poll(c, m);
            c.T2 = a.ReadU32(c.SP + 120u);
            c.V0 = c.A0 | c.T2;
            a.WriteU16(c.V1 + 2u, (ushort)c.V0);
            goto L4;

            // Entered with T2 = 1. A new record is opened at the address in SP+76 only when SP+108
            // equals 1.
            L2: ;
            c.T3 = a.ReadU32(c.SP + 108u);
            if (c.T3 == c.T2) {
                // The count at SP+168 grows by one, SP+104 and SP+108 are cleared and SP+80
                // becomes 2.
                c.T3 = a.ReadU16(c.SP + 168u);
                c.V0 = a.ReadU32(c.SP + 76u);
                c.V1 = a.ReadU32(c.SP + 72u);
                a.WriteU32(c.SP + 104u, 0u);
                a.WriteU32(c.SP + 108u, 0u);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                a.WriteU16(c.SP + 168u, (ushort)c.T3);
                a.WriteU32(c.SP + 80u, c.T2);
                // Record header layout: the halfword FP at +0, three zero halfwords covering +2 to
                // +7, and the SP+72 address at +8.
                a.WriteU16(c.V0, (ushort)c.FP);
                a.WriteU16(c.V0 + 2u, (ushort)0);
                a.WriteU16(c.V0 + 4u, (ushort)0);
                a.WriteU16(c.V0 + 6u, (ushort)0);
                a.WriteU32(c.V0 + 8u, c.V1);
                // Shifting left 16 and then arithmetically right 14 sign-extends SP+160 and
                // multiplies it by 4. The word at +12 plus that offset is zeroed; for example,
                // SP+160 = 0 clears +12.
                c.T3 = a.ReadU16(c.SP + 160u);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // SP+76 advances by one 24-byte record. The flags halfword of the next slot is
                // cleared so that later bit-0 tests on it see 0.
                c.V0 = c.V0 + 24u;
                a.WriteU32(c.V1 + 12u, 0u);
                a.WriteU32(c.SP + 76u, c.V0);
                a.WriteU16(c.V0 + 2u, (ushort)0);
            }
            L3: ;
            // A zero SP+120 means there are no bits to apply, so L5 is taken without touching the
            // records.
            c.T2 = a.ReadU32(c.SP + 120u);
            if (c.T2 == 0u) {
                goto L5;
            }
            // Walks back from the last written record (SP+76 − 24) toward the first one at SP+84,
            // using unsigned address comparisons. If no record lies in that range the loop is
            // skipped, and L4 drops the pending bits.
            c.V1 = a.ReadU32(c.SP + 76u);
            c.T3 = a.ReadU32(c.SP + 84u);
            c.V1 = c.V1 - 24u;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0u) {
                do {
                    Interrupts.Poll(c, m);
                    // A record whose flags have bit 0 set is passed over. The first record found
                    // from the end without bit 0 receives the bits through L1.
                    c.A0 = a.ReadU16(c.V1 + 2u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u) {
                        goto L1;
                    }
                    c.T2 = a.ReadU32(c.SP + 84u);
                    c.V1 = c.V1 - 24u;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0u);
            }
            L4: ;
            // SP+120 is cleared on every path through here, whether or not a record took the bits.
            a.WriteU32(c.SP + 120u, 0u);
            L5: ;
            // A nonzero S4 ends this function: control transfers to func_8005F7B4 and returns
            // straight after it, so none of the layout below runs.
            if (c.S4 != 0u) {
                func_8005F7B4(c, m);
                return;
            }
            // SP+184 = (SP+76 − SP+84)/24 + 1, computed without a divide. The shift-add chain
            // multiplies by 0x55555555, and negating turns that into a multiply by 0xAAAAAAAB, the
            // inverse of 3 modulo 2^32. The result is exact because the difference is a multiple
            // of 24, and >> 3 finishes the division by 24. For example, a difference of 48 gives
            // 16, then 2, then 3. The +1 counts the terminator written next.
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
            // The terminating record gets 0xFFFF at +0 and 0 in its flags, so every bit-0 test
            // skips it.
            c.V0 = uint.MaxValue;
            a.WriteU16(c.A0, (ushort)c.V0);
            a.WriteU16(c.A0 + 2u, (ushort)0);
            // If SP+152 is below SP+208 (compared as signed 16-bit values), SP+152 takes that
            // value. SP+136 then becomes 13 times it, computed as ((v·2 + v) << 2) + v; for
            // example, 10 gives 130.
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
            // The structure pointed to by SP+96 has a signed count at +4. When that count is zero
            // or less, the whole width pass is skipped, including the SP+200 update at its end.
            c.T3 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T3 + 4u);
            if ((int)(c.V0) <= 0) {
                c.A1 = 0u;
            } else {
                c.A1 = 0u;
                // Entries are 12 bytes each, from SP+88 (the first) up to SP+92 (the end). SP+92
                // is stepped down by 12 before each entry, so the loop runs from the last entry to
                // the first and leaves SP+92 one entry below SP+88. An empty range, where the end
                // equals the start, skips the loop.
                c.V0 = a.ReadU32(c.SP + 92u);
                c.T3 = a.ReadU32(c.SP + 88u);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12u;
                if (c.V0 == c.T3) {
                    a.WriteU32(c.SP + 92u, c.T2);
                } else {
                    a.WriteU32(c.SP + 92u, c.T2);
                    c.A0 = c.T2;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // A1 keeps the largest signed halfword found at entry +8 across all
                        // entries, starting from 0.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 8u);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = a.ReadU16(c.A0 + 8u);
                        if (c.V0 != 0u) {
                            c.A1 = c.V1;
                        }
                        // Entry +8 is a record count and +10 is a record index. The entry's first
                        // record sits at SP+84 + index × 24, which is stored in SP+76, and S3 =
                        // count − 1 aims the inner loop at the entry's last record.
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 8u);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 10u);
                        c.T2 = a.ReadU32(c.SP + 84u);
                        c.S3 = c.V0 - 1u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        if ((int)(c.S3) < 0) {
                            a.WriteU32(c.SP + 76u, c.V1);
                        } else {
                            a.WriteU32(c.SP + 76u, c.V1);
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            // The entry's records are visited from last to first. For each one,
                            // the byte at +2 of the object addressed by record+16 raises the word
                            // at SP+96 +8, which ends up holding the largest such byte.
                            while (true) {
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
                                if ((int)(c.S3) < 0) {
                                    break;
                                }
                                c.V1 = c.V1 - 24u;
                            }
                            c.V1 = c.V1 - 24u;
                        }
                        // A0 steps back by 12, and the loop stops after the entry whose address
                        // equals SP+88, so the first entry is the last one visited.
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12u;
                        c.T2 = a.ReadU32(c.SP + 92u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        c.T2 = c.T2 - 12u;
                        if (c.V0 == c.T3) {
                            break;
                        }
                        a.WriteU32(c.SP + 92u, c.T2);
                    }
                    a.WriteU32(c.SP + 92u, c.T2);
                }
                // S1 = the widest byte (SP+96 +8) × the largest entry count. If S1 exceeds the
                // signed value at SP+136, SP+136 takes it.
                c.T2 = a.ReadU32(c.SP + 96u);
                c.V0 = c.A1 << 16;
                c.A0 = a.ReadU32(c.T2 + 8u);
                c.V0 = (uint)((int)c.V0 >> 16);
                long _s0 = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)(_s0);
                c.HI = (uint)(_s0 >> 32);
                c.T2 = a.ReadU16(c.SP + 136u);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S1 = c.LO;
                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = c.S1 << 16;
                } else {
                    c.V1 = c.S1 << 16;
                    // When SP+192 is also below S1, SP+192 is rounded up to a multiple of the
                    // width w with an odd quotient. ceil(SP+192 / w) is forced odd by |1 and then
                    // multiplied back by w. With w = 8: 40 gives 5 and stays 40; 48 gives 6, then
                    // 7, then 56; 100 gives 13 and becomes 104.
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
                        if (c.A0 != 0u) {
                            if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1u;
                        long _s1 = (long)(int)c.S1 * (long)(int)c.A0;
                        c.LO = (uint)(_s1);
                        c.HI = (uint)(_s1 >> 32);
                        c.T2 = c.LO;
                        a.WriteU16(c.SP + 192u, (ushort)c.T2);
                    }
                }
                // SP+200 is set to the halfword at S5+72 plus 15.
                c.V0 = a.ReadU16(c.S5 + 72u);
                c.V0 = c.V0 + 15u;
                a.WriteU16(c.SP + 200u, (ushort)c.V0);
            }
            // SP+192 becomes min(SP+192, SP+136), and SP+200 becomes min(SP+200, SP+144 × S5+72).
            c.T2 = a.ReadU16(c.SP + 136u);
            c.A2 = a.ReadU16(c.S5 + 72u);
            c.V0 = c.T2 << 16;
            c.T2 = a.ReadU16(c.SP + 144u);
            long _s36 = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)(_s36);
            c.HI = (uint)(_s36 >> 32);
            c.T3 = a.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0u) {
                c.T3 = a.ReadU16(c.SP + 136u);
                a.WriteU16(c.SP + 192u, (ushort)c.T3);
            }
            // A1 keeps the signed low 16 bits of the SP+144 × S5+72 product. It is reused below
            // when S5+90 is rewritten.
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
            // S6 = ceil(SP+200 / S5+72), computed on signed 16-bit values as (v − 1 + d) / d; for
            // example, 50 and 16 give 65 / 16 = 4. A zero divisor leaves LO holding the product
            // from above, which is 0 because that divisor was one of its factors.
            c.T3 = a.ReadU16(c.SP + 200u);
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                } else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // S5+90 is rewritten only when bit 0 of S5+68 is set. The dividend is A1 << 12, where
            // A1 is the low 16 bits of SP+144 × S5+72.
            c.V1 = a.ReadU16(c.S5 + 68u);
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
            } else {
                c.S6 = c.V0;
                // When the signed S5+90 is nonzero, the divisor is (S5+90 × 15) >> 6; for example,
                // 64 gives 960 and then 15. The quotient replaces S5+90 and control jumps to L6.
                c.A0 = (uint)(short)a.ReadU16(c.S5 + 90u);
                if (c.A0 == 0u) {
                    c.V1 = c.A1 << 12;
                } else {
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0u) {
                        if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                            c.LO = 2147483648u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    a.WriteU16(c.S5 + 90u, (ushort)c.V1);
                    goto L6;
                }
                // When S5+90 is zero, the divisor comes from the signed total at SP+128 as ((v ×
                // 75) >> 10) × 60; for example, v = 1024 gives 76800 >> 10 = 75, then 4500. Any v
                // from 0 to 13 makes the divisor 0, and the divide is skipped.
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
                    if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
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
            L6: ;
            // Region sizes for the block: S4 = SP+184 × 24, covering all records including the
            // terminator, and S3 = SP+176 × 56, computed as (v·16 − v·2)·4. S2 is the signed S6
            // and S0 the signed SP+168.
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
            // The requested size is 196 + S4 + S3 + (S2 + 3)·4 + (S0 + 1)·4 + 64, plus 16 + count
            // × 12 when the SP+96 count is positive. For example, S4 = 72, S3 = 112, S2 = 2, S0 =
            // 1 and no entries give 196 + 72 + 112 + 20 + 8 + 64 = 472.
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
            if ((int)(c.A0) <= 0) {
                c.S1 = c.V1 + 64u;
            } else {
                c.S1 = c.V1 + 64u;
                c.V1 = c.V1 + 80u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            // func_800A403C gets that size in A0 and 0 in A1. Its result is kept at GP+1552 and
            // passed with S5 and 196 to func_800234C4, matching the 196-byte head included in the
            // size.
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 2147878320u;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            a.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196u;
            c.RA = 2147878340u;
            func_800234C4(c, m);
            c.A1 = 0u;
            c.A2 = 2u;
            // Regions follow the order in which the size was summed. The pointer at +32 starts an
            // S4-byte area right after the 196-byte head. +44 starts an S3-byte area, +36 a (S2 +
            // 3)·4-byte area and +40 a (S0 + 1)·4-byte area. +24 marks the remaining tail.
            c.V0 = c.S2 << ((int)(c.A2 & 31u));
            c.T0 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12u;
            c.V1 = c.T0 + 196u;
            a.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            a.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            a.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)(c.A2 & 31u));
            c.V0 = c.V0 + 4u;
            a.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.T0 + 24u, c.V1);
            // SP+192 and SP+200 are copied to block+84 and block+86. func_8009EFC4 is then called
            // with A0 = block+80, A1 = 0, A2 = 2 (still set from above) and A3 = 0, and its V0 is
            // stored at block+28.
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            a.WriteU16(c.T0 + 84u, (ushort)c.T2);
            c.T3 = a.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80u;
            a.WriteU16(c.T0 + 86u, (ushort)c.T3);
            c.RA = 2147878436u;
            func_8009EFC4(c, m);
            // block+86 then grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40
            // more when the word at block+8 equals the constant built from 2148401152 − 23524.
            c.A1 = a.ReadU32(c.GP + 1552u);
            c.A0 = a.ReadU16(c.A1 + 86u);
            a.WriteU32(c.A1 + 28u, c.V0);
            c.A0 = c.A0 + 4u;
            a.WriteU16(c.A1 + 86u, (ushort)c.A0);
            c.V0 = a.ReadU16(c.S5 + 104u);
            c.V1 = a.ReadU16(c.S5 + 106u);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2148401152u;
            c.V1 = a.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                a.WriteU16(c.A1 + 86u, (ushort)c.A0);
            } else {
                a.WriteU16(c.A1 + 86u, (ushort)c.A0);
                c.V0 = c.A0 + 40u;
                a.WriteU16(c.A1 + 86u, (ushort)c.V0);
            }
            // block+80 = 256 − SP+192/2. The half comes from the arithmetic >> 17 applied to the
            // value shifted left 16; for example, 100 gives 206.
            c.V0 = 256u;
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 80u, (ushort)c.V0);
            // block+82 depends on SP+216. A nonzero SP+216 gives 120 − block+86/2, while zero
            // gives 208 − block+86 without halving. For example, a block+86 of 60 gives 90 or 148.
            c.T3 = a.ReadU32(c.SP + 216u);
            if (c.T3 != 0u) {
                c.V0 = 120u;
            } else {
                c.V0 = 120u;
                c.V1 = a.ReadU16(c.A0 + 86u);
                c.V0 = 208u;
                goto L7;
            }
            c.V1 = a.ReadU16(c.A0 + 86u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            L7: ;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 82u, (ushort)c.V0);
            // This branch runs only for a positive count and places each record along a line.
            // SP+96 +12 receives SP+192 divided by the width at +8.
            c.T2 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T2 + 4u);
            if ((int)(c.V0) > 0) {
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = a.ReadU32(c.T2 + 8u);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u) {
                    if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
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
                if ((int)(c.V1) <= 0) {
                    a.WriteU32(c.T2 + 12u, c.V0);
                } else {
                    a.WriteU32(c.T2 + 12u, c.V0);
                    // A3 starts at the +8 field of the first entry. The width pass left SP+92 one
                    // entry below SP+88, so adding 20 lands on SP+88 +8, and each pass advances A3
                    // by 12.
                    c.T2 = a.ReadU32(c.SP + 92u);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8u;
                    c.A3 = c.A3 + 12u;
                    c.T3 = a.ReadU32(c.SP + 96u);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // The row width is the low 16 bits of count × byte width. SP+136 gets half
                        // the space left in SP+192, or 0 when the row is wider than SP+192. For
                        // example, SP+192 = 104 with 3 records of width 16 gives (104 − 48) >> 1 =
                        // 28.
                        c.V1 = (uint)(short)a.ReadU16(c.A3);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        long _s15 = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)(_s15);
                        c.HI = (uint)(_s15 >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = c.T1 - c.V1;
                        } else {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                            goto L8;
                        }
                        c.V0 = 0u;
                        L8: ;
                        a.WriteU16(c.SP + 136u, (ushort)c.V0);
                        // The entry's records are visited from last to first. Each gets the entry
                        // index S3 as its byte +11, and the same x value at +4 and +8: A1 × width
                        // + (width − object byte +2)/2 + SP+136. For example, index 2, width 16,
                        // byte 10 and offset 28 give 32 + 3 + 28 = 63.
                        c.V0 = (uint)(short)a.ReadU16(c.A3);
                        c.V1 = (uint)(short)a.ReadU16(c.A3 + 2u);
                        c.T3 = a.ReadU32(c.SP + 84u);
                        c.A1 = c.V0 - 1u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)(c.A1) < 0) {
                            a.WriteU32(c.SP + 76u, c.V0);
                        } else {
                            a.WriteU32(c.SP + 76u, c.V0);
                            c.T2 = a.ReadU16(c.SP + 136u);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.T3 = a.ReadU32(c.SP + 96u);
                                c.A0 = a.ReadU32(c.T3 + 8u);
                                long _s19 = (long)(int)c.A1 * (long)(int)c.A0;
                                c.LO = (uint)(_s19);
                                c.HI = (uint)(_s19 >> 32);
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
                                if ((int)(c.A1) < 0) {
                                    break;
                                }
                                a.WriteU16(c.V1 + 8u, (ushort)c.S1);
                            }
                            // The last record's +8 is stored after the break, so +4 and +8 are
                            // written for every record, including index 0.
                            a.WriteU16(c.V1 + 8u, (ushort)c.S1);
                        }
                        c.T3 = a.ReadU32(c.SP + 96u);
                        c.V0 = a.ReadU32(c.T3 + 4u);
                        c.S3 = c.S3 + 1u;
                        c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.A3 = c.A3 + 12u;
                    }
                    c.A3 = c.A3 + 12u;
                }
                // block+48 and block+52 are set to the tail pointer plus 64 and plus 80.
                // func_800234C4 is then called with (the +48 area, the SP+96 structure, 16) and
                // with (the +52 area, the SP+88 entries, count × 12), matching the 16 + count × 12
                // bytes added to the size.
                c.A3 = a.ReadU32(c.GP + 1552u);
                c.A2 = 16u;
                c.V1 = a.ReadU32(c.A3 + 24u);
                c.A1 = a.ReadU32(c.SP + 96u);
                c.V0 = c.V1 + 64u;
                a.WriteU32(c.A3 + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80u;
                a.WriteU32(c.A3 + 52u, c.V1);
                c.RA = 2147878948u;
                func_800234C4(c, m);
                c.A1 = a.ReadU32(c.SP + 88u);
                c.T2 = a.ReadU32(c.SP + 96u);
                c.V0 = a.ReadU32(c.GP + 1552u);
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.A0 = a.ReadU32(c.V0 + 52u);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 2147878984u;
                func_800234C4(c, m);
            }
            // The S6 value and the SP+168 count are stored at block+134 and block+136.
            c.V1 = a.ReadU32(c.GP + 1552u);
            a.WriteU16(c.V1 + 134u, (ushort)c.S6);
            c.T3 = a.ReadU16(c.SP + 168u);
            c.V0 = 2148401152u;
            a.WriteU16(c.V1 + 136u, (ushort)c.T3);
            // Unless SP+220 equals the fixed constant, three bytes from it become block+128 to
            // block+130. Each byte is inverted and doubled, capped at 255; for example, 200 gives
            // 55 and then 110, while 100 gives 155, then 310, which is capped to 255.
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
            // Fixed fields are set: +124 = 128, +180 = 6, +96 is taken from GP+2008, and +100 is a
            // word from a fixed address masked with 786432. S0 starts at the slot area pointed to
            // by block+36.
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = a.ReadU32(c.GP + 2008u);
            c.V0 = 128u;
            a.WriteU16(c.A0 + 124u, (ushort)c.V0);
            c.V0 = 6u;
            a.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = 2148466688u;
            a.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            c.S0 = a.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            // Runs S6 + 1 times, with S3 counting down from S6 to 0; a negative S6 skips it. Each
            // pass calls func_800A6758 with A0 = 0, a fixed A1, block+28 as A2, the signed SP+152
            // as A3, and stack words 0, 0, block+84 and S5+72. The result is saved in the next
            // slot and its halfword +22 is cleared. func_800A78C0 is then called with (result, 0,
            // 1) and (result, 1, 1).
            if ((int)(c.S3) < 0) {
                a.WriteU32(c.A0 + 100u, c.V0);
            } else {
                a.WriteU32(c.A0 + 100u, c.V0);
                c.A0 = 0u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 2148335616u;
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
                    c.RA = 2147879288u;
                    func_800A6758(c, m);
                    c.A1 = 0u;
                    a.WriteU32(c.S0, c.V0);
                    a.WriteU16(c.V0 + 22u, (ushort)0);
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = 1u;
                    c.RA = 2147879312u;
                    func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A2 = c.A1;
                    c.A0 = a.ReadU32(c.S0);
                    c.S0 = c.S0 + 4u;
                    c.RA = 2147879332u;
                    func_800A78C0(c, m);
                    if ((int)(c.S3) < 0) {
                        break;
                    }
                    c.A0 = 0u;
                }
                c.A0 = 0u;
            }
            // block+120 starts at S6 + 1, the number of slots just filled. It is incremented for
            // each extra item made below.
            c.S3 = 1u;
            c.S2 = c.S5 + 2u;
            c.S1 = c.SP + 34u;
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.S6 + c.S3;
            a.WriteU16(c.V1 + 120u, (ushort)c.V0);
            // Two passes read the halfwords at SP+34 and then SP+32, with S2 at S5+2 and then S5;
            // a zero halfword is skipped. Otherwise bit 15 selects the fixed A1 value (−6916 when
            // set, −6928 when clear), and the low 15 bits go into A3. A2 comes from GP+1504, and
            // the last stack word is the low 16 bits of S5+72 × the halfword at S2+104, which is
            // S5+106 and then S5+104.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)a.ReadU16(c.S1);
                if (c.V0 == 0u) {
                    c.V0 = c.V0 & 32768u;
                } else {
                    c.V0 = c.V0 & 32768u;
                    if (c.V0 == 0u) {
                        c.V0 = 2148335616u;
                    } else {
                        c.V0 = 2148335616u;
                        c.A1 = c.V0 - 6916u;
                        goto L9;
                    }
                    c.V0 = 2148335616u;
                    c.A1 = c.V0 - 6928u;
                    L9: ;
                    c.A3 = a.ReadU16(c.S1);
                    c.V0 = a.ReadU32(c.GP + 1552u);
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, 0u);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 84u);
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V1 = a.ReadU16(c.S5 + 72u);
                    c.V0 = a.ReadU16(c.S2 + 104u);
                    long _s40 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(_s40);
                    c.HI = (uint)(_s40 >> 32);
                    c.A0 = 0u;
                    c.A2 = a.ReadU32(c.GP + 1504u);
                    c.A3 = c.A3 & 32767u;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.RA = 2147879480u;
                    // The item is stored in the next slot after the S6 + 1 items above and gets
                    // the same two func_800A78C0 calls. S0 moves on so the slots stay consecutive.
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u;
                    c.A2 = 1u;
                    a.WriteU32(c.S0, c.A0);
                    c.RA = 2147879500u;
                    func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 2147879516u;
                    func_800A78C0(c, m);
                    c.V1 = a.ReadU32(c.GP + 1552u);
                    c.V0 = a.ReadU16(c.V1 + 120u);
                    c.S0 = c.S0 + 4u;
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.V1 + 120u, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2u;
                c.S3 = c.S3 - 1u;
                if ((int)(c.S3) < 0) {
                    break;
                }
                c.S1 = c.S1 - 2u;
            }
            c.S1 = c.S1 - 2u;
            // The record loop runs SP+184 times from the first record at SP+84. It also visits the
            // terminator, which is skipped because its flags are 0. S4 walks the area at block+44
            // and takes two 28-byte items for each flagged record.
            c.T3 = a.ReadU16(c.SP + 184u);
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.T2 = a.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 76u, c.T2);
            c.S4 = a.ReadU32(c.V1 + 44u);
            if ((int)(c.S3) <= 0) {
                c.S6 = 0u;
            } else {
                c.S6 = 0u;
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                // SP+228 holds half of the signed SP+192. FP = 1 and the constant in S7 stay fixed
                // for the item fields filled below.
                a.WriteU32(c.SP + 228u, c.V0);
                c.FP = 1u;
                c.S7 = 3774873600u;
                c.S7 = c.S7 | 512u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S1 = a.ReadU32(c.SP + 76u);
                    c.V0 = a.ReadU16(c.S1 + 2u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 != 0u) {
                        // For a record with bit 0 of its flags set, record+12 gets the current S4
                        // item pointer. Record+6 is set to S5+74 − (object byte +3)/2.
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.V1 = a.ReadU16(c.S5 + 74u);
                        c.A0 = a.ReadU16(c.S1 + 2u);
                        c.V0 = a.ReadU8(c.V0 + 3u);
                        a.WriteU32(c.S1 + 12u, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // Flag bit 1 sets +4 to S6 + SP+228 − (object byte +2)/2. Otherwise, bit 2
                        // sets it to S6 + SP+192 − object byte +2. With neither bit set, the
                        // existing +4 is adjusted at L11.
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
                            goto L10;
                        }
                        c.V0 = c.A0 & 4u;
                        if (c.V0 == 0u) {
                            goto L11;
                        }
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.T3 = a.ReadU16(c.SP + 192u);
                        c.V0 = a.ReadU8(c.V0 + 2u);
                        c.V0 = c.T3 - c.V0;
                        L10: ;
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16(c.S1 + 4u, (ushort)c.V0);
                        goto L12;
                        L11: ;
                        // Multiplying by 0xCCCCCCCD and taking HI >> 3 divides by 10, so V1
                        // becomes the byte mod 10. Half of that, plus S6, is added to +4; for
                        // example, byte 37 gives 3, then 37 − 30 = 7, so +3 is added.
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.V1 = a.ReadU8(c.V0 + 2u);
                        c.V0 = 3435921408u;
                        c.V0 = c.V0 | 52429u;
                        ulong _s45 = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)(_s45);
                        c.HI = (uint)(_s45 >> 32);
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
                        L12: ;
                        // Two 28-byte items are filled per record. Each gets byte +11 = 4, byte +3
                        // = FP, word +4 = S7 and byte +15 = 100, then func_800A4CBC is called with
                        // (item, item + 8). Afterwards byte +15 gets bit 1 and halfword +16 takes
                        // the record's +4 value; S0 tracks item + 16.
                        c.S2 = 0u;
                        c.S0 = c.S4 + 16u;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8u;
                            c.V0 = 4u;
                            a.WriteU8(c.S0 - 5u, (byte)c.V0);
                            c.V0 = 100u;
                            a.WriteU8(c.S0 - 13u, (byte)c.FP);
                            a.WriteU32(c.S0 - 12u, c.S7);
                            a.WriteU8(c.S0 - 1u, (byte)c.V0);
                            c.RA = 2147879880u;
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
                                break;
                            }
                            c.S0 = c.S0 + 28u;
                        }
                        // func_80062178 is called with the record and the object pointer from its
                        // +16.
                        c.S0 = c.S0 + 28u;
                        c.A1 = a.ReadU32(c.S1 + 16u);
                        c.A0 = c.S1;
                        c.RA = 2147879944u;
                        func_80062178(c, m);
                    }
                    // SP+76 advances 24 bytes per record. The loop stops when S3 reaches 0, and
                    // the final address is stored once more.
                    c.V0 = a.ReadU32(c.SP + 76u);
                    c.S3 = c.S3 - 1u;
                    c.V0 = c.V0 + 24u;
                    if ((int)(c.S3) <= 0) {
                        break;
                    }
                    a.WriteU32(c.SP + 76u, c.V0);
                }
                a.WriteU32(c.SP + 76u, c.V0);
            }
            // func_800234C4 is called with the area at block+32, the records at SP+84 and SP+184 ×
            // 24 bytes, the same S4 size reserved for them. func_80062040 runs next.
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A1 = a.ReadU32(c.SP + 84u);
            c.T3 = a.ReadU16(c.SP + 184u);
            c.A0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 2147880004u;
            func_800234C4(c, m);
            c.RA = 2147880012u;
            func_80062040(c, m);
            // func_80060DB8 receives block+80 and the frame buffer at SP+40. func_80025BD8 then
            // takes that buffer with A1 = 4 and A2 set to a fixed address minus 8. The word at
            // block+128 is stored at that fixed address first.
            c.S0 = c.SP + 40u;
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80u;
            c.RA = 2147880032u;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            c.V1 = 2148401152u;
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 23488u;
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.A2 = c.A2 - 8u;
            a.WriteU32(c.V1 - 23488u, c.V0);
            c.RA = 2147880068u;
            func_80025BD8(c, m);
            // The result is kept at block+60, and block+88 is set to its halfword +26 minus
            // block+82.
            c.A0 = a.ReadU32(c.GP + 1552u);
            a.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = a.ReadU16(c.V0 + 26u);
            c.V1 = a.ReadU16(c.A0 + 82u);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 88u, (ushort)c.V0);
            // A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 run.
            // func_800A42B4 is then called with S5.
            c.V0 = a.ReadU32(c.S5 + 8u);
            if (c.V0 == 0u) {
                a.WriteU32(c.A0 + 56u, 0u);
            } else {
                c.RA = 2147880132u;
                func_80062798(c, m);
                c.RA = 2147880140u;
                func_80062A98(c, m);
            }
            c.A0 = c.S5;
            c.RA = 2147880148u;
            func_800A42B4(c, m);
            // Restores the saved registers from SP+232 through SP+268 and drops the 272-byte
            // frame.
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
