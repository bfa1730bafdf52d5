/*
 * Updates a list of 24-byte records kept in the current stack frame and, unless S4 is nonzero,
 * turns that list into a newly laid-out block. It first calls func_80060D48 and func_80060D04. It
 * then either opens a record at the cursor word SP+76 or ends a run, folding its counters into
 * running maxima at SP+136, SP+144 and SP+152. The later part counts the records between the base
 * at SP+84 and the cursor, reads the 12-byte entries between SP+88 and SP+92, and derives widths
 * and positions. It gets a block from func_800A403C, keeps its address at GP+1552 and fills the
 * block's sub-areas through helper calls in a fixed order. The frame and the registers saved at
 * SP+232..268 must already be in place: the normal path restores them and releases 272 bytes,
 * while the S4 path hands over to func_8005F7B4 without doing so.
 */
using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005FD18(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = c.SP + 72;
        c.RA = 0x8005FD20;
        func_80060D48(c, m);
        // The result of func_80060D48, which got SP+72 in A0, is doubled to index a table of
        // 16-bit entries at 0x800E0000 - 23596. The entry read is sign-extended into S1 and passed
        // on as the first argument of func_80060D04.
        c.V0 = c.V0 << 1;
        c.T2 = 0x800E0000;
        c.T2 = c.T2 - 23596;
        c.V0 = c.V0 + c.T2;
        c.S1 = (uint)(short)a.ReadU16(c.V0);
        c.S2 = 1;
        c.A0 = c.S1;
        c.A1 = c.SP + 76;
        c.A2 = c.S2;
        // A3 receives the low 16 bits of S6 sign-extended, and FP is stored at SP+16 alongside the
        // four register arguments before the call.
        c.A3 = c.S6 << 16;
        c.A3 = (uint)((int)c.A3 >> 16);
        a.WriteU32(c.SP + 16, c.FP);
        c.RA = 0x8005FE1C;
        func_80060D04(c, m);
        // The halfword counter at SP+176 goes up by one on every call that reaches this point;
        // further down it scales the area reserved at block offset +44, at 56 bytes per unit.
        c.T2 = a.ReadU16(c.SP + 176);
        c.T2 = c.T2 + 1;
        a.WriteU16(c.SP + 176, (ushort)c.T2);
        c.T2 = a.ReadU32(c.SP + 112);
        c.T3 = 1;
        // There are two paths. When SP+112 is not 1 and SP+108 is 1, a new record is opened at the
        // cursor. When SP+112 is 1, the current run is ended and its counters are folded into
        // running maxima.
        if (c.T2 != c.T3) {
            c.T2 = 1;
            c.T3 = a.ReadU32(c.SP + 108);
            if (c.T3 == c.T2) {
                // SP+168 goes up by one and SP+80 becomes 2. SP+104 and SP+108 are cleared, so a
                // later call takes this path only if SP+108 has been set to 1 again.
                c.T3 = a.ReadU16(c.SP + 168);
                c.V0 = a.ReadU32(c.SP + 76);
                c.V1 = a.ReadU32(c.SP + 72);
                a.WriteU32(c.SP + 104, 0);
                a.WriteU32(c.SP + 108, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                a.WriteU16(c.SP + 168, (ushort)c.T3);
                a.WriteU32(c.SP + 80, c.T2);
                // The record at the cursor gets FP at +0, zeroed halfwords at +2..+6 (so its flag
                // bit 0 starts clear) and the pointer from SP+72 at +8.
                a.WriteU16(c.V0, (ushort)c.FP);
                a.WriteU16(c.V0 + 2, (ushort)0);
                a.WriteU16(c.V0 + 4, (ushort)0);
                a.WriteU16(c.V0 + 6, (ushort)0);
                a.WriteU32(c.V0 + 8, c.V1);
                // The halfword at SP+160 is sign-extended and scaled by 4 in one step (<<16, then
                // arithmetic >>14), which selects the word at record + 12 + 4n to clear. For
                // example, n = 2 clears +20.
                c.T3 = a.ReadU16(c.SP + 160);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // The cursor at SP+76 moves on to the next 24-byte slot, and that slot's flag
                // halfword at +2 is cleared before any use.
                c.V0 = c.V0 + 24;
                a.WriteU32(c.V1 + 12, 0);
                a.WriteU32(c.SP + 76, c.V0);
                a.WriteU16(c.V0 + 2, (ushort)0);
            }
        } else {
            c.T2 = 1;
            c.T2 = a.ReadU32(c.SP + 116);
            // When SP+116 is not 1, the pointer at SP+72 steps back by two bytes. When it is 1,
            // the byte 64 is written where it points instead. In both cases SP+100 then receives
            // the pointer.
            if (c.T2 != c.T3) {
                c.V0 = 64;
                c.V0 = a.ReadU32(c.SP + 72);
                c.V0 = c.V0 - 2;
                a.WriteU32(c.SP + 72, c.V0);
            } else {
                c.V0 = 64;
                c.V1 = a.ReadU32(c.SP + 72);
                a.WriteU8(c.V1, (byte)c.V0);
            }
            // SP+136 keeps a running maximum: it takes S6 when S6 is larger, and both are compared
            // as signed 16-bit values by shifting them to the top of the word. With SP+136 = 5 and
            // S6 = 9 it becomes 9; with S6 = 3 it stays 5.
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16(c.SP + 136);
            c.T3 = a.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU32(c.SP + 100, c.T3);
            } else {
                a.WriteU32(c.SP + 100, c.T3);
                a.WriteU16(c.SP + 136, (ushort)c.S6);
            }
            // SP+152 likewise keeps the signed 16-bit maximum of itself and S3. The result is then
            // added into the running total at SP+128.
            c.T3 = a.ReadU16(c.SP + 152);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                a.WriteU16(c.SP + 152, (ushort)c.S3);
            }
            c.T2 = a.ReadU16(c.SP + 128);
            c.T3 = a.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            a.WriteU16(c.SP + 128, (ushort)c.T2);
            c.T2 = a.ReadU16(c.SP + 144);
            // FP is incremented, and SP+144 keeps the largest FP seen, read sign-extended for the
            // comparison.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                a.WriteU16(c.SP + 144, (ushort)c.FP);
            }
            // S6 and S3 are zeroed for the next run, SP+160 is cleared and SP+80 is set to 1.
            // SP+112 is cleared, so the next call does not repeat this path unless SP+112 is set
            // to 1 again.
            c.S3 = c.S6;
            c.T3 = 1;
            a.WriteU16(c.SP + 160, (ushort)0);
            a.WriteU32(c.SP + 80, c.T3);
            a.WriteU32(c.SP + 112, 0);
        }
        // A nonzero SP+120 holds flag bits for the nearest earlier record whose flag bit 0 is
        // clear. The search starts one record behind the cursor and walks back 24 bytes at a time
        // while the address stays at or above the base at SP+84 (unsigned compare). SP+120 is
        // cleared whether or not such a record was found.
        c.T2 = a.ReadU32(c.SP + 120);
        if (c.T2 != 0) {
            c.V1 = a.ReadU32(c.SP + 76);
            c.T3 = a.ReadU32(c.SP + 84);
            c.V1 = c.V1 - 24;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0) {
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.T2 = a.ReadU32(c.SP + 120);
                        c.V0 = c.A0 | c.T2;
                        a.WriteU16(c.V1 + 2, (ushort)c.V0);
                        break;
                    }
                    c.T2 = a.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0);
            }
            a.WriteU32(c.SP + 120, 0);
        }
        // A nonzero S4 ends here by passing control to func_8005F7B4. On this path the register
        // restore and frame release at the end of the method are skipped.
        if (c.S4 != 0) {
            func_8005F7B4(c, m);
            return;
        }
        // The byte distance from base to cursor is divided by 24 without a divide instruction. The
        // shifts and adds multiply it by 0x55555555; negating, shifting right by 3 and adding 1
        // then counts the records plus the cursor slot. For a distance of 48: the product wraps to
        // -16, negation gives 16, >>3 gives 2, and SP+184 becomes 3.
        c.A0 = a.ReadU32(c.SP + 76);
        c.T3 = a.ReadU32(c.SP + 84);
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = 0 - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 = c.V0 + 1;
        a.WriteU16(c.SP + 184, (ushort)c.V0);
        // The cursor slot becomes a terminator, with 0xFFFF in its first halfword and 0 in its
        // flags, so the layout pass further down skips it.
        c.V0 = 0xFFFFFFFF;
        a.WriteU16(c.A0, (ushort)c.V0);
        a.WriteU16(c.A0 + 2, (ushort)0);
        // When SP+208 exceeds SP+152 (signed 16-bit), SP+152 is raised to it and SP+136 becomes 13
        // times that value, computed as ((x*2 + x) << 2) + x. For example, x = 10 gives 130.
        c.T2 = a.ReadU16(c.SP + 152);
        c.T3 = a.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = (uint)((int)c.V1 >> 16);
        } else {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            a.WriteU16(c.SP + 152, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.SP + 136, (ushort)c.V0);
        }
        // The structure addressed by SP+96 holds an entry count at +4 and a running width at +8.
        // When the count is positive, the 12-byte entries below SP+92 are walked down to the one
        // at SP+88. In each entry, the signed halfword at +8 is a record count and the one at +10
        // is a starting record index.
        c.T3 = a.ReadU32(c.SP + 96);
        c.V0 = a.ReadU32(c.T3 + 4);
        if ((int)c.V0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            c.V0 = a.ReadU32(c.SP + 92);
            c.T3 = a.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                a.WriteU32(c.SP + 92, c.T2);
            } else {
                a.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // A1 keeps the largest record count over all entries, starting from 0.
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = a.ReadU16(c.A0 + 8);
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)a.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 10);
                    c.T2 = a.ReadU32(c.SP + 84);
                    // The records in the entry's range are visited from the last one (start +
                    // count - 1) back to the first, through each record's pointer at +16. The
                    // structure's +8 word is raised to the byte at offset 2 of the pointed-to data
                    // whenever that byte is larger. A count of 0 or less visits no records.
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0) {
                        a.WriteU32(c.SP + 76, c.V1);
                    } else {
                        a.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1 + 16);
                            c.T3 = a.ReadU32(c.SP + 96);
                            c.S1 = a.ReadU8(c.V0 + 2);
                            c.V0 = a.ReadU32(c.T3 + 8);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0) {
                                a.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    // The walk stops after the entry at SP+88. SP+92 drops by 12 per entry and
                    // ends 12 below SP+88. The placement loop further down relies on this,
                    // starting at SP+92 + 20, which is the +8 field of the first entry.
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = a.ReadU32(c.SP + 92);
                    c.T3 = a.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    a.WriteU32(c.SP + 92, c.T2);
                }
                a.WriteU32(c.SP + 92, c.T2);
            }
            // S1 is the largest group size times the width at +8. When SP+136 is below S1 it is
            // raised to S1. When SP+192 is also below S1, SP+192 is instead rounded up to a
            // multiple of the width with an odd quotient: (ceil(SP+192 / width) | 1) times the
            // width. SP+192 = 100 with width 8 gives 13 × 8 = 104; 96 gives 12 | 1 = 13, also 104.
            c.T2 = a.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            long m0 = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)m0;
            c.HI = (uint)(m0 >> 32);
            c.T2 = a.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = a.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    a.WriteU16(c.SP + 136, (ushort)c.S1);
                } else {
                    a.WriteU16(c.SP + 136, (ushort)c.S1);
                    c.T2 = a.ReadU32(c.SP + 96);
                    c.V0 = a.ReadU16(c.T2 + 8);
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Each guarded division in this method leaves LO and HI unchanged when the
                    // divisor is 0. For -2147483648 / -1, which C# would throw on, it yields
                    // 0x80000000.
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    long m1 = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)m1;
                    c.HI = (uint)(m1 >> 32);
                    c.T2 = c.LO;
                    a.WriteU16(c.SP + 192, (ushort)c.T2);
                }
            }
            // SP+200 starts as the value at S5+72 plus 15 on this path only. The minimum taken
            // below, against SP+144 times S5+72, applies on both paths.
            c.V0 = a.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            a.WriteU16(c.SP + 200, (ushort)c.V0);
        }
        c.T2 = a.ReadU16(c.SP + 136);
        c.A2 = a.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = a.ReadU16(c.SP + 144);
        // LO holds SP+144 times S5+72, with both read as unsigned halfwords. Its low 16 bits,
        // sign-extended, are compared against SP+200 and kept in A1 for the S5+90 update.
        long m2 = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)m2;
        c.HI = (uint)(m2 >> 32);
        // SP+192 ends as at most SP+136, and SP+200 ends as at most the line count times the
        // value at S5+72.
        c.T3 = a.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = a.ReadU16(c.SP + 136);
            a.WriteU16(c.SP + 192, (ushort)c.T3);
        }
        c.T2 = a.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            a.WriteU16(c.SP + 200, (ushort)c.A0);
        }
        // S6 becomes SP+200 divided by S5+72, rounded up: (SP+200 - 1 + S5+72) / S5+72. With
        // SP+200 = 50 and S5+72 = 16, that is 65 / 16 = 4.
        c.T3 = a.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // The halfword at S5+90 is recomputed only when bit 0 of the halfword at S5+68 is set. The
        // new value is A1 shifted left by 12, divided by a divisor chosen by whether S5+90 is
        // currently zero.
        c.V1 = a.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)(short)a.ReadU16(c.S5 + 90);
            if (c.A0 == 0) {
                // With S5+90 zero, the divisor comes from the SP+128 total x as ((75x) >> 10) ×
                // 60, built from shifts and subtractions. For example, x = 1024 gives 75 × 60 =
                // 4500.
                c.V1 = c.A1 << 12;
                c.T2 = a.ReadU16(c.SP + 128);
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
                    if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16(c.S5 + 90, (ushort)c.A1);
            } else {
                // Otherwise the current S5+90 value v gives the divisor (15v) >> 6. For example, v
                // = 64 gives 960 >> 6 = 15.
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                a.WriteU16(c.S5 + 90, (ushort)c.V1);
            }
        }
        // The byte size for func_800A403C is a sum. It adds 24 per record in SP+184 (S4), 56 per
        // unit of SP+176 (S3), 196 fixed, 4 × (S6 + 3) and 4 × (SP+168 + 1). It then adds 64, or,
        // when the SP+96 count is positive, 80 plus 12 per entry. With 3 records, SP+176 = 2, S6 =
        // 4, SP+168 = 1 and no entries: 72 + 112 + 196 + 28 + 8 + 64 = 480.
        c.T2 = a.ReadU16(c.SP + 184);
        c.T3 = a.ReadU16(c.SP + 176);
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
        c.T2 = a.ReadU16(c.SP + 168);
        c.T3 = a.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = a.ReadU32(c.T3 + 4);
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
        c.A1 = 0;
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        // The returned address is stored at GP+1552, and each later step reloads it from there.
        // func_800234C4 is then called with the block, S5 and 196.
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 0x000000C4;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << (int)(c.A2 & 31);
        // The block is divided into areas from offset 196 upward, and each area's start is
        // recorded in the block header. +32 holds the records (S4 bytes), +44 the 56-byte-per-unit
        // area (S3 bytes), +36 the pointer slots (4 × S6 + 12 bytes) and +40 the next 4 × SP+168 +
        // 4 bytes. +24 holds the first byte after all of these.
        c.T0 = a.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        a.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        a.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        a.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << (int)(c.A2 & 31);
        c.V0 = c.V0 + 4;
        a.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.T0 + 24, c.V1);
        // SP+192 and SP+200 go to +84 and +86. func_8009EFC4 is then called on the block at +80
        // with A1, A2, A3 = 0, 2, 0, and its result is kept at +28.
        c.T2 = a.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        a.WriteU16(c.T0 + 84, (ushort)c.T2);
        c.T3 = a.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        a.WriteU16(c.T0 + 86, (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = a.ReadU32(c.GP + 1552);
        // The halfword at +86 grows by 4 and by the halfwords at S5+104 and S5+106. It grows by 40
        // more when the word at +8 equals 0x800E0000 - 23524.
        c.A0 = a.ReadU16(c.A1 + 86);
        a.WriteU32(c.A1 + 28, c.V0);
        c.A0 = c.A0 + 4;
        a.WriteU16(c.A1 + 86, (ushort)c.A0);
        c.V0 = a.ReadU16(c.S5 + 104);
        c.V1 = a.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = a.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0) {
            a.WriteU16(c.A1 + 86, (ushort)c.A0);
        } else {
            a.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = c.A0 + 40;
            a.WriteU16(c.A1 + 86, (ushort)c.V0);
        }
        // +80 becomes 256 minus half of SP+192 (signed); SP+192 = 100 gives 206. +82 becomes 120
        // minus half of +86 when SP+216 is nonzero, and 208 minus the unhalved +86 otherwise.
        c.V0 = 256;
        c.T2 = a.ReadU16(c.SP + 192);
        c.A0 = a.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.A0 + 80, (ushort)c.V0);
        c.T3 = a.ReadU32(c.SP + 216);
        if (c.T3 != 0) {
            c.V0 = 120;
            c.V1 = a.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V0 = 120;
            c.V1 = a.ReadU16(c.A0 + 86);
            c.V0 = 208;
        }
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.A0 + 82, (ushort)c.V0);
        // When entries exist, SP+192 divided by the width at +8 is stored at +12 of the SP+96
        // structure. Then every record of every entry gets its +4, +8 and +11 fields set.
        c.T2 = a.ReadU32(c.SP + 96);
        c.V0 = a.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0) {
            c.T3 = a.ReadU16(c.SP + 192);
            c.V0 = a.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                a.WriteU32(c.T2 + 12, c.V0);
            } else {
                a.WriteU32(c.T2 + 12, c.V0);
                c.T2 = a.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = a.ReadU32(c.SP + 96);
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // For each entry, its count times the width, truncated to signed 16 bits, is
                    // compared with SP+192. Half the leftover, or 0 when the group is wider,
                    // becomes the offset, and SP+136 is reused to hold it. SP+192 = 104, width 8
                    // and count 10 give (104 - 80) >> 1 = 12.
                    c.V1 = (uint)(short)a.ReadU16(c.A3);
                    c.V0 = a.ReadU32(c.T3 + 8);
                    long m3 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)m3;
                    c.HI = (uint)(m3 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    a.WriteU16(c.SP + 136, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A3);
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + 2);
                    c.T3 = a.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        a.WriteU32(c.SP + 76, c.V0);
                    } else {
                        a.WriteU32(c.SP + 76, c.V0);
                        c.T2 = a.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        // Records are placed from the last in the entry down to the first, with A2
                        // stepping back 24 bytes. Record i gets the entry index at +11. At +4 and
                        // +8 it gets i × width + (width - item byte at +2) / 2 + offset. With
                        // width 8, item 6, i = 2 and offset 12, that is 16 + 1 + 12 = 29.
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.T3 = a.ReadU32(c.SP + 96);
                            c.A0 = a.ReadU32(c.T3 + 8);
                            long m4 = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)m4;
                            c.HI = (uint)(m4 >> 32);
                            c.V1 = a.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = a.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = a.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            a.WriteU8(c.V1 + 11, (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            a.WriteU16(c.V1 + 4, (ushort)c.S1);
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            a.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        a.WriteU16(c.V1 + 8, (ushort)c.S1);
                    }
                    c.T3 = a.ReadU32(c.SP + 96);
                    c.V0 = a.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // The areas at +64 and +80 past the +24 end mark are saved at block +48 and +52.
            // func_800234C4 is called first with +64, the SP+96 structure and 16, then with +80,
            // the SP+88 entries and 12 bytes per entry. These sizes match the 80 + 12-per-entry
            // bytes reserved when entries exist.
            c.A3 = a.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = a.ReadU32(c.A3 + 24);
            c.A1 = a.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            a.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            a.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = a.ReadU32(c.SP + 88);
            c.T2 = a.ReadU32(c.SP + 96);
            c.V0 = a.ReadU32(c.GP + 1552);
            c.V1 = a.ReadU32(c.T2 + 4);
            c.A0 = a.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        c.V1 = a.ReadU32(c.GP + 1552);
        a.WriteU16(c.V1 + 134, (ushort)c.S6);
        c.T3 = a.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000;
        a.WriteU16(c.V1 + 136, (ushort)c.T3);
        c.T2 = a.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        // Unless the pointer at SP+220 equals 0x800E0000 + 21032, its first three bytes b each
        // become min(2 × (255 - b), 255) at block +128, +129 and +130. For example, b = 200 gives
        // 110 and b = 50 gives 255.
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = a.ReadU8(c.T2);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            a.WriteU8(c.A0 + 128, (byte)c.V0);
            c.T3 = a.ReadU32(c.SP + 220);
            c.V0 = a.ReadU8(c.T3 + 1);
            c.A0 = a.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            a.WriteU8(c.A0 + 129, (byte)c.V0);
            c.T2 = a.ReadU32(c.SP + 220);
            c.V0 = a.ReadU8(c.T2 + 2);
            c.A0 = a.ReadU32(c.GP + 1552);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            a.WriteU8(c.A0 + 130, (byte)c.V0);
        }
        // Fixed fields are set first: +124 = 128, +180 = 6, +96 from GP+2008, and +100 = the word
        // at 0x800F0000 + 6444 masked with 0x000C0000. Then, for S6 ≥ 0, the loop calls
        // func_800A6758 S6 + 1 times.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = a.ReadU32(c.GP + 1552);
        c.V1 = a.ReadU32(c.GP + 2008);
        c.V0 = 128;
        a.WriteU16(c.A0 + 124, (ushort)c.V0);
        c.V0 = 6;
        a.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000;
        a.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 0x000C0000;
        c.V0 = a.ReadU32(c.V0 + 6444);
        c.S0 = a.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        if ((int)c.S3 < 0) {
            a.WriteU32(c.A0 + 100, c.V0);
        } else {
            a.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            // Each pass puts SP+152 in A3 and the block's +28 value in A2, with 0, 0, the +84
            // value and S5+72 in the stack slots SP+16..28. The returned pointer goes into the
            // next +36 slot and has its halfword +22 cleared. func_800A78C0 is then called on it
            // with (0, 1) and then (1, 1). S6 = 2 makes three passes.
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = a.ReadU32(c.GP + 1552);
                c.T3 = a.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 6928;
                a.WriteU32(c.SP + 16, 0);
                a.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                a.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                a.WriteU32(c.SP + 28, c.V0);
                c.A2 = a.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                a.WriteU32(c.S0, c.V0);
                a.WriteU16(c.V0 + 22, (ushort)0);
                c.A0 = a.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = a.ReadU32(c.S0);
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
        // Two more optional slots follow, driven by the halfwords at SP+34 and then SP+32. +120
        // starts at S6 + 1 and counts each slot filled, so the +36 area holds at most S6 + 3
        // pointers, the number reserved.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = a.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        a.WriteU16(c.V1 + 120, (ushort)c.V0);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // A zero halfword skips its slot. Otherwise bit 15 selects one of two fixed addresses
            // for A1, and the low 15 bits go in A3. The SP+28 argument is S5+72 times S5+106 for
            // SP+34, or times S5+104 for SP+32, truncated to signed 16 bits.
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            if (c.V0 == 0) {
                c.V0 = c.V0 & 32768;
            } else {
                c.V0 = c.V0 & 32768;
                if (c.V0 == 0) {
                    c.V0 = 0x800D0000;
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6928;
                } else {
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6916;
                }
                c.A3 = a.ReadU16(c.S1);
                c.V0 = a.ReadU32(c.GP + 1552);
                a.WriteU32(c.SP + 16, 0);
                a.WriteU32(c.SP + 20, 0);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 84);
                a.WriteU32(c.SP + 24, c.V0);
                c.V1 = a.ReadU16(c.S5 + 72);
                c.V0 = a.ReadU16(c.S2 + 104);
                long m5 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)m5;
                c.HI = (uint)(m5 >> 32);
                c.A0 = 0;
                c.A2 = a.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                a.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = a.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = a.ReadU32(c.GP + 1552);
                c.V0 = a.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                a.WriteU16(c.V1 + 120, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        // The records are then visited from the base forward, SP+184 of them including the
        // terminator. S4 walks the +44 area, and S7 holds the constant 0xE1000200 written into
        // each item.
        c.T3 = a.ReadU16(c.SP + 184);
        c.V1 = a.ReadU32(c.GP + 1552);
        c.T2 = a.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 76, c.T2);
        c.S4 = a.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = a.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            a.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 512;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S1 = a.ReadU32(c.SP + 76);
                c.V0 = a.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1;
                // Only records with flag bit 0 set are laid out. Each gets the current +44 pointer
                // at +12, and S5+74 minus half the byte at offset 3 of the record's data at +6.
                // Bits 1 and 2 of the flags choose how +4 is set.
                if (c.V0 != 0) {
                    c.V0 = a.ReadU32(c.S1 + 16);
                    c.V1 = a.ReadU16(c.S5 + 74);
                    c.A0 = a.ReadU16(c.S1 + 2);
                    c.V0 = a.ReadU8(c.V0 + 3);
                    a.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2;
                    if (c.V0 == 0) {
                        a.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0) {
                            // With bits 1 and 2 clear, +4 grows by half of (the byte at offset 2
                            // modulo 10). Multiplying by 0xCCCCCCCD, keeping the high word and
                            // shifting right by 3 is an unsigned division by 10. Byte 37 gives
                            // quotient 3 and remainder 7, so +4 grows by 3.
                            c.V0 = a.ReadU32(c.S1 + 16);
                            c.V1 = a.ReadU8(c.V0 + 2);
                            c.V0 = 0xCCCC0000;
                            c.V0 = c.V0 | 0xCCCD;
                            ulong m6 = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)m6;
                            c.HI = (uint)(m6 >> 32);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255;
                            c.V0 = a.ReadU16(c.S1 + 4);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            a.WriteU16(c.S1 + 4, (ushort)c.V1);
                        } else {
                            // With bit 2 set, +4 becomes SP+192 minus the byte at offset 2; S6 is
                            // 0 here, so adding it changes nothing.
                            c.V0 = a.ReadU32(c.S1 + 16);
                            c.T3 = a.ReadU16(c.SP + 192);
                            c.V0 = a.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            a.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                    } else {
                        // With bit 1 set, +4 becomes half of SP+192 (kept in SP+228) minus half
                        // the byte at offset 2. For example, SP+192 = 104 and byte 20 give 52 - 10
                        // = 42.
                        a.WriteU16(c.S1 + 6, (ushort)c.V1);
                        c.V0 = a.ReadU32(c.S1 + 16);
                        c.V0 = a.ReadU8(c.V0 + 2);
                        c.T2 = a.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16(c.S1 + 4, (ushort)c.V0);
                    }
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    // Two 28-byte items are filled per record: byte +3 = 1, word +4 = S7, byte +11
                    // = 4 and byte +15 = 100. Then func_800A4CBC(item, item + 8) is called, bit 1
                    // of +15 is set, and the record's +4 is copied to +16. Each laid-out record
                    // uses 56 bytes of the +44 area, the amount reserved per unit of SP+176.
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        a.WriteU8(c.S0 - 5, (byte)c.V0);
                        c.V0 = 100;
                        a.WriteU8(c.S0 - 13, (byte)c.FP);
                        a.WriteU32(c.S0 - 12, c.S7);
                        a.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = a.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        a.WriteU8(c.S0 - 1, (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S1 + 4);
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        a.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    // After its items are filled, func_80062178 receives the record and the
                    // record's data pointer.
                    c.A1 = a.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                c.V0 = a.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                }
                a.WriteU32(c.SP + 76, c.V0);
            }
            a.WriteU32(c.SP + 76, c.V0);
        }
        // func_800234C4 is given the block's +32 area, the record base at SP+84 and SP+184 × 24
        // bytes, which is the size reserved for records.
        c.V0 = a.ReadU32(c.GP + 1552);
        c.A1 = a.ReadU32(c.SP + 84);
        c.T3 = a.ReadU16(c.SP + 184);
        c.A0 = a.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        // func_80060DB8 gets the block's +80 fields and the buffer at SP+40. The block's +128
        // word, holding the three bytes set above plus +131, is stored at 0x800E0000 - 23488.
        // func_80025BD8 is then called with SP+40, 4 and that address minus 8.
        c.S0 = c.SP + 40;
        c.A0 = a.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = a.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = a.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        a.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        // The result of func_80025BD8 is kept at +60, and +88 becomes its halfword at +26 minus
        // +82.
        c.A0 = a.ReadU32(c.GP + 1552);
        a.WriteU32(c.A0 + 60, c.V0);
        c.V0 = a.ReadU16(c.V0 + 26);
        c.V1 = a.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.A0 + 88, (ushort)c.V0);
        // When the word at S5+8 is zero, +56 is cleared; otherwise func_80062798 and func_80062A98
        // are called. func_800A42B4 then receives S5 on both paths.
        c.V0 = a.ReadU32(c.S5 + 8);
        if (c.V0 == 0) {
            a.WriteU32(c.A0 + 56, 0);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 268);
        c.FP = a.ReadU32(c.SP + 264);
        c.S7 = a.ReadU32(c.SP + 260);
        c.S6 = a.ReadU32(c.SP + 256);
        c.S5 = a.ReadU32(c.SP + 252);
        c.S4 = a.ReadU32(c.SP + 248);
        c.S3 = a.ReadU32(c.SP + 244);
        c.S2 = a.ReadU32(c.SP + 240);
        c.S1 = a.ReadU32(c.SP + 236);
        c.S0 = a.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
    }
}
