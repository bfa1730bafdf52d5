/*
 * Finishes a layout pass inside a 272-byte stack frame whose saved registers it restores at the
 * end. It closes the current 24-byte record (pointer at SP+76, base at SP+84) and folds running
 * values into frame slots. Unless S4 is nonzero, it then sizes a block obtained from
 * func_800A403C, keeps its address at GP+1552, and fills that block's regions, record positions
 * and created items. Values pass only through CpuContext registers, frame slots and that block, so
 * the stages depend on their order: SP+192, SP+200 and S6 must be final before the size is
 * computed, and the block must exist before the later loops write into it.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F864(CpuContext c, IMemory m) {
        // The memory interface is cast once and every access below goes through a; the cast throws
        // InvalidCastException if m is some other IMemory implementation.
        PSMemory a = (PSMemory)m;
        // func_80060D48 gets the address of the frame slot SP+72 in A0, and only the low 16 bits
        // of its V0 result are kept, at SP+192; later stages round and clamp that slot.
        c.A0 = c.SP + 72;
        // RA is loaded with a return address before each call to mirror the MIPS call sequence;
        // the callee sees it through c.
        c.RA = 0x8005F86C;
        func_80060D48(c, m);
        a.WriteU16((uint)(c.SP + 192), (ushort)c.V0);
        // SP+112 and SP+108 are flag words compared with 1. When SP+112 is not 1, a record is
        // appended only if SP+108 is 1. When SP+112 is 1, the values tracked in S6, S3 and FP are
        // folded into frame maxima and totals and then reset.
        c.T2 = a.ReadU32((uint)(c.SP + 112));
        c.T3 = 1;
        if (c.T2 != c.T3) {
            c.T2 = 1;
            c.T3 = a.ReadU32((uint)(c.SP + 108));
            if (c.T3 == c.T2) {
                // Appending a record: the counter at SP+168 rises by one, SP+104 and SP+108 are
                // cleared, and SP+80 becomes 2. The record at the SP+76 pointer gets FP in its
                // first halfword, zeros in the next three and the SP+72 word at +8.
                c.T3 = a.ReadU16((uint)(c.SP + 168));
                c.V0 = a.ReadU32((uint)(c.SP + 76));
                c.V1 = a.ReadU32((uint)(c.SP + 72));
                a.WriteU32((uint)(c.SP + 104), 0);
                a.WriteU32((uint)(c.SP + 108), 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                a.WriteU16((uint)(c.SP + 168), (ushort)c.T3);
                a.WriteU32((uint)(c.SP + 80), c.T2);
                a.WriteU16((uint)c.V0, (ushort)c.FP);
                a.WriteU16((uint)(c.V0 + 2), (ushort)0);
                a.WriteU16((uint)(c.V0 + 4), (ushort)0);
                a.WriteU16((uint)(c.V0 + 6), (ushort)0);
                a.WriteU32((uint)(c.V0 + 8), c.V1);
                // Shifting left 16 and then arithmetic right 14 sign-extends the SP+160 halfword
                // and multiplies it by 4, so the zero word lands at record + 12 + 4*n; n = 2 gives
                // record + 20.
                c.T3 = a.ReadU16((uint)(c.SP + 160));
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // Adding 24 moves SP+76 to the next record slot, whose flag halfword at +2 is
                // cleared before anything else is written there.
                c.V0 = c.V0 + 24;
                a.WriteU32((uint)(c.V1 + 12), 0);
                a.WriteU32((uint)(c.SP + 76), c.V0);
                a.WriteU16((uint)(c.V0 + 2), (ushort)0);
            }
        } else {
            // The 1 loaded into T2 is replaced at once; T3 still holds 1 from before the branch,
            // so this tests SP+116 against 1.
            c.T2 = 1;
            c.T2 = a.ReadU32((uint)(c.SP + 116));
            // When SP+116 is not 1, the SP+72 pointer steps back two bytes. When it is 1, the byte
            // 64 is written at the address that pointer holds, and the pointer stays put.
            if (c.T2 != c.T3) {
                c.V0 = 64;
                c.V0 = a.ReadU32((uint)(c.SP + 72));
                c.V0 = c.V0 - 2;
                a.WriteU32((uint)(c.SP + 72), c.V0);
            } else {
                c.V0 = 64;
                c.V1 = a.ReadU32((uint)(c.SP + 72));
                a.WriteU8((uint)c.V1, (byte)c.V0);
            }
            // Both operands are shifted left 16 before the signed compare, so only their low
            // halfwords count, as signed 16-bit values. SP+136 becomes the larger of itself and
            // S6, and SP+100 receives the SP+72 pointer on either path.
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16((uint)(c.SP + 136));
            c.T3 = a.ReadU32((uint)(c.SP + 72));
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0) {
                a.WriteU32((uint)(c.SP + 100), c.T3);
            } else {
                a.WriteU32((uint)(c.SP + 100), c.T3);
                a.WriteU16((uint)(c.SP + 136), (ushort)c.S6);
            }
            // The same signed 16-bit maximum is applied again, folding S3 into SP+152.
            c.T3 = a.ReadU16((uint)(c.SP + 152));
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0) {
                a.WriteU16((uint)(c.SP + 152), (ushort)c.S3);
            }
            // SP+128 accumulates the just-updated SP+152 and wraps at 16 bits.
            c.T2 = a.ReadU16((uint)(c.SP + 128));
            c.T3 = a.ReadU16((uint)(c.SP + 152));
            c.T2 = c.T2 + c.T3;
            a.WriteU16((uint)(c.SP + 128), (ushort)c.T2);
            c.T2 = a.ReadU16((uint)(c.SP + 144));
            // FP is incremented before the compare, so SP+144 ends holding the largest FP seen.
            // For example, with SP+144 = 2 and FP going from 2 to 3, SP+144 becomes 3.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            if (c.V0 == 0) {
                // S6 and S3 restart at 0, SP+160 and SP+112 are cleared, and SP+80 is set to 1.
                c.S6 = 0;
            } else {
                c.S6 = 0;
                a.WriteU16((uint)(c.SP + 144), (ushort)c.FP);
            }
            c.S3 = c.S6;
            c.T3 = 1;
            a.WriteU16((uint)(c.SP + 160), (ushort)0);
            a.WriteU32((uint)(c.SP + 80), c.T3);
            a.WriteU32((uint)(c.SP + 112), 0);
        }
        
        // A nonzero SP+120 is ORed into the flag halfword of the nearest earlier record whose bit
        // 0 is clear. The search runs back from SP+76 - 24 toward the base at SP+84 using unsigned
        // compares and skips records that have bit 0 set. SP+120 is cleared afterwards whether or
        // not a record was found.
        c.T2 = a.ReadU32((uint)(c.SP + 120));
        if (c.T2 != 0) {
            c.V1 = a.ReadU32((uint)(c.SP + 76));
            c.T3 = a.ReadU32((uint)(c.SP + 84));
            c.V1 = c.V1 - 24;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0) {
                do {
                    // Interrupts.Poll is called at the head of every loop pass in this method, so
                    // each walk reaches the runtime at regular points.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16((uint)(c.V1 + 2));
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.T2 = a.ReadU32((uint)(c.SP + 120));
                        c.V0 = c.A0 | c.T2;
                        a.WriteU16((uint)(c.V1 + 2), (ushort)c.V0);
                        break;
                    }
                    c.T2 = a.ReadU32((uint)(c.SP + 84));
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0);
            }
            a.WriteU32((uint)(c.SP + 120), 0);
        }
        
        // A nonzero S4 hands control to func_8005F7B4 and returns at once, skipping the block
        // construction and the register restore at the end of this method.
        if (c.S4 != 0) {
            func_8005F7B4(c, m);
            return;
        }
        
        // SP+184 gets the record count plus one without a divide. The chain multiplies the byte
        // distance d by 0x55555555, and negating gives d * 0xAAAAAAAB, which is exactly d / 3 when
        // d is a multiple of 3; the result is then shifted right 3 and incremented. For d = 48:
        // 16, then 2, then 3.
        c.A0 = a.ReadU32((uint)(c.SP + 76));
        c.T3 = a.ReadU32((uint)(c.SP + 84));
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
        a.WriteU16((uint)(c.SP + 184), (ushort)c.V0);
        // The record at the current pointer, the last one counted in SP+184, gets 0xFFFF in its
        // first halfword and cleared flags.
        c.V0 = 0xFFFFFFFF;
        a.WriteU16((uint)c.A0, (ushort)c.V0);
        a.WriteU16((uint)(c.A0 + 2), (ushort)0);
        // When SP+208 exceeds SP+152 (signed 16-bit), SP+152 is raised to it and SP+136 is reset
        // to 13 times it, computed as (3x << 2) + x; SP+208 = 8 gives 104.
        c.T2 = a.ReadU16((uint)(c.SP + 152));
        c.T3 = a.ReadU16((uint)(c.SP + 208));
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.A0 = (uint)((int)c.V1 >> 16);
        } else {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            a.WriteU16((uint)(c.SP + 152), (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            a.WriteU16((uint)(c.SP + 136), (ushort)c.V0);
        }
        
        // The struct pointed to by SP+96 holds an entry count at +4, a running maximum at +8 and,
        // later, a quotient at +12. Nothing below runs unless the count is positive.
        c.T3 = a.ReadU32((uint)(c.SP + 96));
        c.V0 = a.ReadU32((uint)(c.T3 + 4));
        if ((int)c.V0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            c.V0 = a.ReadU32((uint)(c.SP + 92));
            c.T3 = a.ReadU32((uint)(c.SP + 88));
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                a.WriteU32((uint)(c.SP + 92), c.T2);
            } else {
                a.WriteU32((uint)(c.SP + 92), c.T2);
                c.A0 = c.T2;
                // Each 12-byte entry, from SP+92 - 12 back to SP+88, has a record count at +8 and
                // a first record index at +10. A1 collects the largest count, and each record's
                // +16 target contributes the byte at its offset 2 to the maximum word at +8, which
                // is only ever raised.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.A0 + 8));
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = a.ReadU16((uint)(c.A0 + 8));
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.A0 + 8));
                    c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.A0 + 10));
                    c.T2 = a.ReadU32((uint)(c.SP + 84));
                    // The first record's address is base + 24*start, built as ((start << 1) +
                    // start) << 3. The inner walk starts at the entry's last record (start + count
                    // - 1) and ends at its first, while SP+76 stays at the first.
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    // A count of zero or less makes S3 negative, so the inner walk is skipped, but
                    // SP+76 is still set.
                    if ((int)c.S3 < 0) {
                        a.WriteU32((uint)(c.SP + 76), c.V1);
                    } else {
                        a.WriteU32((uint)(c.SP + 76), c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32((uint)(c.V1 + 16));
                            c.T3 = a.ReadU32((uint)(c.SP + 96));
                            c.S1 = a.ReadU8((uint)(c.V0 + 2));
                            c.V0 = a.ReadU32((uint)(c.T3 + 8));
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0) {
                                a.WriteU32((uint)(c.T3 + 8), c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    // The outer walk ends after handling the entry exactly at SP+88. SP+92 steps
                    // down 12 in step with A0 and is left at SP+88 - 12, the same value the
                    // empty-list path stores.
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = a.ReadU32((uint)(c.SP + 92));
                    c.T3 = a.ReadU32((uint)(c.SP + 88));
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    a.WriteU32((uint)(c.SP + 92), c.T2);
                }
                a.WriteU32((uint)(c.SP + 92), c.T2);
            }
            
            // S1 is the largest count times the largest byte. If it exceeds SP+136, SP+136 takes
            // S1. If SP+192 is also below S1, SP+192 is rounded up to an odd multiple of the
            // maximum: (max + SP+192 - 1) / max, ORed with 1 and multiplied back. With max 10 and
            // SP+192 = 35: 44 / 10 = 4, 4 | 1 = 5, giving 50.
            c.T2 = a.ReadU32((uint)(c.SP + 96));
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32((uint)(c.T2 + 8));
            c.V0 = (uint)((int)c.V0 >> 16);
            c.HI = (uint)((long)(int)c.A0 * (long)(int)c.V0 >> 32);
            c.LO = (uint)((int)c.A0 * (int)c.V0);
            c.T2 = a.ReadU16((uint)(c.SP + 136));
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = a.ReadU16((uint)(c.SP + 192));
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (c.V0 == 0) {
                    a.WriteU16((uint)(c.SP + 136), (ushort)c.S1);
                } else {
                    a.WriteU16((uint)(c.SP + 136), (ushort)c.S1);
                    c.T2 = a.ReadU32((uint)(c.SP + 96));
                    c.V0 = a.ReadU16((uint)(c.T2 + 8));
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // Every division guard here follows MIPS behaviour. A zero divisor skips the
                    // divide and leaves LO unchanged, and int.MinValue / -1 gets a fixed result
                    // instead of throwing OverflowException in C#. A zero maximum leaves LO at the
                    // product just formed, which is 0.
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    c.HI = (uint)((long)(int)c.S1 * (long)(int)c.A0 >> 32);
                    c.LO = (uint)((int)c.S1 * (int)c.A0);
                    c.T2 = c.LO;
                    a.WriteU16((uint)(c.SP + 192), (ushort)c.T2);
                }
            }
            // SP+200 starts from the S5+72 halfword plus 15 only when the SP+96 count is positive;
            // otherwise it keeps its frame value.
            c.V0 = a.ReadU16((uint)(c.S5 + 72));
            c.V0 = c.V0 + 15;
            a.WriteU16((uint)(c.SP + 200), (ushort)c.V0);
        }
        
        // SP+192 is lowered to SP+136 when that is smaller. SP+200 is then lowered to rows*line
        // height (SP+144 * S5+72) when that is smaller.
        c.T2 = a.ReadU16((uint)(c.SP + 136));
        // A2 keeps the S5+72 halfword as the divisor used below. A1 keeps the sign-extended
        // product SP+144 * S5+72, which is later shifted left 12 for the S5+90 update.
        c.A2 = a.ReadU16((uint)(c.S5 + 72));
        c.V0 = c.T2 << 16;
        c.T2 = a.ReadU16((uint)(c.SP + 144));
        c.HI = (uint)((long)(int)c.T2 * (long)(int)c.A2 >> 32);
        c.LO = (uint)((int)c.T2 * (int)c.A2);
        c.T3 = a.ReadU16((uint)(c.SP + 192));
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = a.ReadU16((uint)(c.SP + 136));
            a.WriteU16((uint)(c.SP + 192), (ushort)c.T3);
        }
        
        c.T2 = a.ReadU16((uint)(c.SP + 200));
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            a.WriteU16((uint)(c.SP + 200), (ushort)c.A0);
        }
        
        // S6 becomes ceil(SP+200 / h) for positive values, computed as (SP+200 - 1 + h) / h;
        // SP+200 = 50 and h = 12 give 61 / 12 = 5. When h is 0 the divide is skipped, LO still
        // holds SP+144 * 0 = 0, and S6 is 0.
        c.T3 = a.ReadU16((uint)(c.SP + 200));
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            }
            else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        
        c.V0 = c.LO;
        // S5+90 is rewritten only when bit 0 of the S5+68 halfword is set, as A1 << 12 divided by
        // a divisor chosen by whether S5+90 is currently zero.
        c.V1 = a.ReadU16((uint)(c.S5 + 68));
        c.V1 = c.V1 & 1;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)(int)(short)a.ReadU16((uint)(c.S5 + 90));
            if (c.A0 == 0) {
                // With S5+90 zero, the divisor is 60 * ((75 * SP+128) >> 10), built from shifts
                // and adds. SP+128 = 100 gives 7500 >> 10 = 7 and a divisor of 420, so a product
                // of 120 stores 491520 / 420 = 1170. A zero divisor stores the value S6 was just
                // given.
                c.V1 = c.A1 << 12;
                c.T2 = a.ReadU16((uint)(c.SP + 128));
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
                    }
                    else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16((uint)(c.S5 + 90), (ushort)c.A1);
            } else {
                // With S5+90 nonzero, the divisor is (15 * S5+90) >> 6. S5+90 = 256 gives 3840 >>
                // 6 = 60, so a product of 120 stores 491520 / 60 = 8192; a zero divisor again
                // stores the S6 value.
                c.V1 = c.A1 << 12;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                a.WriteU16((uint)(c.S5 + 90), (ushort)c.V1);
            }
        }
        
        // The block size adds a 196-byte head, 24 per counted record (S4), and 56 per unit of
        // SP+176 (S3, as (16x - 2x) << 2). It also adds 4 * (S6 + 3), 4 * (SP+168 + 1) and 64,
        // plus 16 more and 12 per entry when the SP+96 count is positive. Three records, SP+176 =
        // 0, S6 = 5, SP+168 = 1 and no entries give 196 + 72 + 0 + 32 + 8 + 64 = 372.
        c.T2 = a.ReadU16((uint)(c.SP + 184));
        c.T3 = a.ReadU16((uint)(c.SP + 176));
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
        c.T2 = a.ReadU16((uint)(c.SP + 168));
        c.T3 = a.ReadU32((uint)(c.SP + 96));
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = a.ReadU32((uint)(c.T3 + 4));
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
        
        // func_800A403C is called with that size and A1 = 0. Its result is stored at GP+1552,
        // which every later stage reloads instead of keeping it in a register across calls.
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32((uint)(c.GP + 1552), c.A0);
        // func_800234C4 receives the block, S5 and 196, the same length as the head placed before
        // the first region.
        c.A2 = 196;
        c.RA = 0x800605C4;
        func_800234C4(c, m);
        // The region pointers follow the order of the size terms, each starting where the previous
        // one ends: +32 at the head's end, +44 after 24 * records, +36 after the SP+176 part, +40
        // after 4 * (S6 + 3), and +24 after 4 * (SP+168 + 1).
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << (int)(c.A2 & 31);
        c.T0 = a.ReadU32((uint)(c.GP + 1552));
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        a.WriteU32((uint)(c.T0 + 32), c.V1);
        c.V1 = c.V1 + c.S4;
        a.WriteU32((uint)(c.T0 + 44), c.V1);
        c.V1 = c.V1 + c.S3;
        a.WriteU32((uint)(c.T0 + 36), c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << (int)(c.A2 & 31);
        c.V0 = c.V0 + 4;
        a.WriteU32((uint)(c.T0 + 40), c.V1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32((uint)(c.T0 + 24), c.V1);
        // +84 and +86 take the final SP+192 and SP+200. func_8009EFC4 then gets block + 80 with A1
        // = 0, A2 = 2 and A3 = 0, and its V0 is stored at +28.
        c.T2 = a.ReadU16((uint)(c.SP + 192));
        c.A3 = c.A1;
        a.WriteU16((uint)(c.T0 + 84), (ushort)c.T2);
        c.T3 = a.ReadU16((uint)(c.SP + 200));
        c.A0 = c.T0 + 80;
        a.WriteU16((uint)(c.T0 + 86), (ushort)c.T3);
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = a.ReadU32((uint)(c.GP + 1552));
        c.A0 = a.ReadU16((uint)(c.A1 + 86));
        a.WriteU32((uint)(c.A1 + 28), c.V0);
        // +86 then grows by 4 plus the S5+104 and S5+106 halfwords, and by 40 more when the
        // block's +8 word equals the address 0x800E0000 - 23524.
        c.A0 = c.A0 + 4;
        a.WriteU16((uint)(c.A1 + 86), (ushort)c.A0);
        c.V0 = a.ReadU16((uint)(c.S5 + 104));
        c.V1 = a.ReadU16((uint)(c.S5 + 106));
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000;
        c.V1 = a.ReadU32((uint)(c.A1 + 8));
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0) {
            a.WriteU16((uint)(c.A1 + 86), (ushort)c.A0);
        } else {
            a.WriteU16((uint)(c.A1 + 86), (ushort)c.A0);
            c.V0 = c.A0 + 40;
            a.WriteU16((uint)(c.A1 + 86), (ushort)c.V0);
        }
        
        // +80 = 256 - SP+192 / 2, using an arithmetic shift of the sign-extended halfword; SP+192
        // = 100 gives 206.
        c.V0 = 256;
        c.T2 = a.ReadU16((uint)(c.SP + 192));
        c.A0 = a.ReadU32((uint)(c.GP + 1552));
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        a.WriteU16((uint)(c.A0 + 80), (ushort)c.V0);
        // +82 depends on SP+216: nonzero gives 120 - +86 / 2, and zero gives 208 - +86 without
        // halving. A +86 of 60 yields 90 or 148.
        c.T3 = a.ReadU32((uint)(c.SP + 216));
        if (c.T3 != 0) {
            c.V0 = 120;
            c.V1 = a.ReadU16((uint)(c.A0 + 86));
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V0 = 120;
            c.V1 = a.ReadU16((uint)(c.A0 + 86));
            c.V0 = 208;
        }
        
        c.V0 = c.V0 - c.V1;
        a.WriteU16((uint)(c.A0 + 82), (ushort)c.V0);
        // With a positive count, +12 of the SP+96 struct receives SP+192 / max. Each entry's
        // cells, each max wide, are then centered in SP+192, with offset (SP+192 - count * max) >>
        // 1, or 0 when the cells are wider than SP+192.
        c.T2 = a.ReadU32((uint)(c.SP + 96));
        c.V0 = a.ReadU32((uint)(c.T2 + 4));
        if ((int)c.V0 > 0) {
            c.T3 = a.ReadU16((uint)(c.SP + 192));
            c.V0 = a.ReadU32((uint)(c.T2 + 8));
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            
            c.V0 = c.LO;
            c.V1 = a.ReadU32((uint)(c.T2 + 4));
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                a.WriteU32((uint)(c.T2 + 12), c.V0);
            } else {
                a.WriteU32((uint)(c.T2 + 12), c.V0);
                c.T2 = a.ReadU32((uint)(c.SP + 92));
                c.T1 = c.A0;
                // A3 starts at SP+92 + 20; because the entry walk left SP+92 at SP+88 - 12, this
                // is the count field of the first entry, and A3 moves 12 per entry.
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = a.ReadU32((uint)(c.SP + 96));
                
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = (uint)(int)(short)a.ReadU16((uint)c.A3);
                    c.V0 = a.ReadU32((uint)(c.T3 + 8));
                    c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32);
                    c.LO = (uint)((int)c.V1 * (int)c.V0);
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
                    
                    a.WriteU16((uint)(c.SP + 136), (ushort)c.V0);
                    c.V0 = (uint)(int)(short)a.ReadU16((uint)c.A3);
                    c.V1 = (uint)(int)(short)a.ReadU16((uint)(c.A3 + 2));
                    c.T3 = a.ReadU32((uint)(c.SP + 84));
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        a.WriteU32((uint)(c.SP + 76), c.V0);
                    } else {
                        a.WriteU32((uint)(c.SP + 76), c.V0);
                        c.T2 = a.ReadU16((uint)(c.SP + 136));
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.T3 = a.ReadU32((uint)(c.SP + 96));
                            c.A0 = a.ReadU32((uint)(c.T3 + 8));
                            // LO takes the index before its decrement times max, so position =
                            // offset + index * max + (max - own byte) / 2. With max 16, SP+192 =
                            // 100, count 3 and index 2 holding a byte of 10: offset 26, position
                            // 26 + 32 + 3 = 61. +4 and +8 both get it, and byte +11 gets the entry
                            // number S3.
                            c.HI = (uint)((long)(int)c.A1 * (long)(int)c.A0 >> 32);
                            c.LO = (uint)((int)c.A1 * (int)c.A0);
                            c.V1 = a.ReadU32((uint)(c.SP + 76));
                            c.V1 = c.A2 + c.V1;
                            c.V0 = a.ReadU32((uint)(c.V1 + 16));
                            c.A2 = c.A2 - 24;
                            c.V0 = a.ReadU8((uint)(c.V0 + 2));
                            c.A1 = c.A1 - 1;
                            a.WriteU8((uint)(c.V1 + 11), (byte)c.S3);
                            c.A0 = c.A0 - c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            a.WriteU16((uint)(c.V1 + 4), (ushort)c.S1);
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            a.WriteU16((uint)(c.V1 + 8), (ushort)c.S1);
                        }
                        a.WriteU16((uint)(c.V1 + 8), (ushort)c.S1);
                    }
                    
                    c.T3 = a.ReadU32((uint)(c.SP + 96));
                    c.V0 = a.ReadU32((uint)(c.T3 + 4));
                    c.S3 = c.S3 + 1;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            
            // The region at +48 begins 64 bytes past the +24 area and the one at +52 begins 80
            // past it. func_800234C4 is called for each, with the SP+96 struct and 16, and with
            // SP+88 and 12 per entry, matching the space reserved in the size sum.
            c.A3 = a.ReadU32((uint)(c.GP + 1552));
            c.A2 = 16;
            c.V1 = a.ReadU32((uint)(c.A3 + 24));
            c.A1 = a.ReadU32((uint)(c.SP + 96));
            c.V0 = c.V1 + 64;
            a.WriteU32((uint)(c.A3 + 48), c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            a.WriteU32((uint)(c.A3 + 52), c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = a.ReadU32((uint)(c.SP + 88));
            c.T2 = a.ReadU32((uint)(c.SP + 96));
            c.V0 = a.ReadU32((uint)(c.GP + 1552));
            c.V1 = a.ReadU32((uint)(c.T2 + 4));
            c.A0 = a.ReadU32((uint)(c.V0 + 52));
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        
        // +134 takes the S6 quotient and +136 the SP+168 counter.
        c.V1 = a.ReadU32((uint)(c.GP + 1552));
        a.WriteU16((uint)(c.V1 + 134), (ushort)c.S6);
        c.T3 = a.ReadU16((uint)(c.SP + 168));
        c.V0 = 0x800E0000;
        a.WriteU16((uint)(c.V1 + 136), (ushort)c.T3);
        // Unless SP+220 equals the address 0x800E0000 + 21032, each of its first three bytes is
        // inverted, doubled and capped at 255 into +128 to +130. A byte of 200 gives 2 * 55 = 110;
        // a byte of 100 gives 310, which is capped to 255.
        c.T2 = a.ReadU32((uint)(c.SP + 220));
        c.V0 = c.V0 + 21032;
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = a.ReadU8((uint)c.T2);
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255 | 0;
            }
            
            a.WriteU8((uint)(c.A0 + 128), (byte)c.V0);
            c.T3 = a.ReadU32((uint)(c.SP + 220));
            c.V0 = a.ReadU8((uint)(c.T3 + 1));
            c.A0 = a.ReadU32((uint)(c.GP + 1552));
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255 | 0;
            }
            
            a.WriteU8((uint)(c.A0 + 129), (byte)c.V0);
            c.T2 = a.ReadU32((uint)(c.SP + 220));
            c.V0 = a.ReadU8((uint)(c.T2 + 2));
            c.A0 = a.ReadU32((uint)(c.GP + 1552));
            c.V1 = ~(0 | c.V0);
            c.V0 = c.V1 & 255;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255 | 0;
            }
            
            a.WriteU8((uint)(c.A0 + 130), (byte)c.V0);
        }
        
        // +124 = 128 and +180 = 6. +96 takes the word at GP+2008, and +100 keeps only the bits of
        // the word at 0x800F0000 + 6444 selected by the mask 786432.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = a.ReadU32((uint)(c.GP + 1552));
        c.V1 = a.ReadU32((uint)(c.GP + 2008));
        c.V0 = 128;
        a.WriteU16((uint)(c.A0 + 124), (ushort)c.V0);
        c.V0 = 6;
        a.WriteU32((uint)(c.A0 + 180), c.V0);
        c.V0 = 0x800F0000;
        a.WriteU32((uint)(c.A0 + 96), c.V1);
        c.V1 = 786432;
        c.V0 = a.ReadU32((uint)(c.V0 + 6444));
        c.S0 = a.ReadU32((uint)(c.A0 + 36));
        c.V0 = c.V0 & c.V1;
        // S3 counts down from S6 to -1, so S6 + 1 items are created, one per pass, by
        // func_800A6758 with A0 = 0, the fixed A1 address, A2 = the +28 value and A3 = SP+152.
        // SP+16 to SP+28 carry the fifth to eighth arguments as in the MIPS o32 convention. Each
        // result fills the next +36 slot, gets 0 at +22 and goes to func_800A78C0 twice, with A1 =
        // 0 and then 1.
        if ((int)c.S3 < 0) {
            a.WriteU32((uint)(c.A0 + 100), c.V0);
        } else {
            a.WriteU32((uint)(c.A0 + 100), c.V0);
            c.A0 = 0;
            
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = a.ReadU32((uint)(c.GP + 1552));
                c.T3 = a.ReadU16((uint)(c.SP + 152));
                c.A1 = c.A1 - 6928;
                a.WriteU32((uint)(c.SP + 16), 0);
                a.WriteU32((uint)(c.SP + 20), 0);
                c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V1 + 84));
                c.S3 = c.S3 - 1;
                a.WriteU32((uint)(c.SP + 24), c.V0);
                c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.S5 + 72));
                c.A3 = c.T3 << 16;
                a.WriteU32((uint)(c.SP + 28), c.V0);
                c.A2 = a.ReadU32((uint)(c.V1 + 28));
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                a.WriteU32((uint)c.S0, c.V0);
                a.WriteU16((uint)(c.V0 + 22), (ushort)0);
                c.A0 = a.ReadU32((uint)c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = a.ReadU32((uint)c.S0);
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
        
        // +120 starts at S6 + 1. Two optional items follow, from the halfwords at SP+34 and then
        // SP+32, paired with S5+106 and then S5+104. A zero halfword is skipped; otherwise bit 15
        // picks one of two fixed A1 addresses, the low 15 bits go in A3, and the eighth argument
        // is S5+72 times the paired halfword. Each item adds 1 to +120, so the +36 array uses at
        // most S6 + 3 slots.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = a.ReadU32((uint)(c.GP + 1552));
        c.V0 = c.S6 + c.S3;
        a.WriteU16((uint)(c.V1 + 120), (ushort)c.V0);
        
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(int)(short)a.ReadU16((uint)c.S1);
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
                
                c.A3 = a.ReadU16((uint)c.S1);
                c.V0 = a.ReadU32((uint)(c.GP + 1552));
                a.WriteU32((uint)(c.SP + 16), 0);
                a.WriteU32((uint)(c.SP + 20), 0);
                c.V0 = (uint)(int)(short)a.ReadU16((uint)(c.V0 + 84));
                a.WriteU32((uint)(c.SP + 24), c.V0);
                c.V1 = a.ReadU16((uint)(c.S5 + 72));
                c.V0 = a.ReadU16((uint)(c.S2 + 104));
                c.HI = (uint)((long)(int)c.V1 * (long)(int)c.V0 >> 32);
                c.LO = (uint)((int)c.V1 * (int)c.V0);
                c.A0 = 0;
                c.A2 = a.ReadU32((uint)(c.GP + 1504));
                c.A3 = c.A3 & 32767;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32((uint)(c.SP + 28), c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                a.WriteU32((uint)c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = a.ReadU32((uint)c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = a.ReadU32((uint)(c.GP + 1552));
                c.V0 = a.ReadU16((uint)(c.V1 + 120));
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                a.WriteU16((uint)(c.V1 + 120), (ushort)c.V0);
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        // The placement pass walks all SP+184 records from the base, using S4 as a cursor into the
        // +44 area. Each record with flag bit 0 set takes two 28-byte entries, and its +12 word
        // points at the first of them. S6 stays 0 here, so adding it changes nothing.
        c.S1 = c.S1 - 2;
        c.T3 = a.ReadU16((uint)(c.SP + 184));
        c.V1 = a.ReadU32((uint)(c.GP + 1552));
        c.T2 = a.ReadU32((uint)(c.SP + 84));
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        a.WriteU32((uint)(c.SP + 76), c.T2);
        c.S4 = a.ReadU32((uint)(c.V1 + 44));
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = a.ReadU16((uint)(c.SP + 192));
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            // SP+228 caches half of SP+192, and FP and S7 hold constants written into every
            // 28-byte entry.
            a.WriteU32((uint)(c.SP + 228), c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000;
            c.S7 = c.S7 | 512;
            
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S1 = a.ReadU32((uint)(c.SP + 76));
                c.V0 = a.ReadU16((uint)(c.S1 + 2));
                c.V0 = c.V0 & 1;
                if (c.V0 != 0) {
                    c.V0 = a.ReadU32((uint)(c.S1 + 16));
                    // +6 = S5+74 minus half the byte at target+3. Flag bit 1 sets +4 so that the
                    // target's +2 byte is centered on SP+228, and bit 2 sets +4 = SP+192 minus
                    // that byte. Otherwise +4 only moves right by half the byte's last decimal
                    // digit.
                    c.V1 = a.ReadU16((uint)(c.S5 + 74));
                    c.A0 = a.ReadU16((uint)(c.S1 + 2));
                    c.V0 = a.ReadU8((uint)(c.V0 + 3));
                    a.WriteU32((uint)(c.S1 + 12), c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2;
                    if (c.V0 != 0) {
                        a.WriteU16((uint)(c.S1 + 6), (ushort)c.V1);
                        c.V0 = a.ReadU32((uint)(c.S1 + 16));
                        c.V0 = a.ReadU8((uint)(c.V0 + 2));
                        c.T2 = a.ReadU32((uint)(c.SP + 228));
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16((uint)(c.S1 + 4), (ushort)c.V0);
                    } else {
                        a.WriteU16((uint)(c.S1 + 6), (ushort)c.V1);
                        c.V0 = c.A0 & 4;
                        if (c.V0 != 0) {
                            c.V0 = a.ReadU32((uint)(c.S1 + 16));
                            c.T3 = a.ReadU16((uint)(c.SP + 192));
                            c.V0 = a.ReadU8((uint)(c.V0 + 2));
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            a.WriteU16((uint)(c.S1 + 4), (ushort)c.V0);
                        } else {
                            c.V0 = a.ReadU32((uint)(c.S1 + 16));
                            c.V1 = a.ReadU8((uint)(c.V0 + 2));
                            // b % 10 without a divide: the high word of b * 0xCCCCCCCD shifted
                            // right 3 is b / 10, and b - 10 * (b / 10) is the remainder. b = 27
                            // gives 2 and 7, so +4 grows by 3.
                            c.V0 = 3435921408 | 0;
                            c.V0 = c.V0 | 52429;
                            c.HI = (uint)((ulong)c.V1 * (ulong)c.V0 >> 32);
                            c.LO = c.V1 * c.V0;
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255;
                            c.V0 = a.ReadU16((uint)(c.S1 + 4));
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            a.WriteU16((uint)(c.S1 + 4), (ushort)c.V1);
                        }
                    }
                    
                    // Each 28-byte entry gets byte 1 at +3, the S7 word at +4, byte 4 at +11 and
                    // byte 100 at +15 before func_800A4CBC(entry, entry + 8). Afterwards bit 1 is
                    // set in +15 and the record's +4 position is written at +16; S0 tracks entry +
                    // 16 while S4 advances by 28.
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        a.WriteU8((uint)(c.S0 - 5), (byte)c.V0);
                        c.V0 = 100;
                        a.WriteU8((uint)(c.S0 - 13), (byte)c.FP);
                        a.WriteU32((uint)(c.S0 - 12), c.S7);
                        a.WriteU8((uint)(c.S0 - 1), (byte)c.V0);
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = a.ReadU8((uint)(c.S0 - 1));
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2;
                        a.WriteU8((uint)(c.S0 - 1), (byte)c.V0);
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16((uint)(c.S1 + 4));
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        a.WriteU16((uint)c.S0, (ushort)c.V1);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    
                    c.S0 = c.S0 + 28;
                    // func_80062178 then receives the record and its +16 target.
                    c.A1 = a.ReadU32((uint)(c.S1 + 16));
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    func_80062178(c, m);
                }
                
                c.V0 = a.ReadU32((uint)(c.SP + 76));
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                }
                a.WriteU32((uint)(c.SP + 76), c.V0);
            }
            a.WriteU32((uint)(c.SP + 76), c.V0);
        }
        
        // func_800234C4 is called with the +32 region, the record base and 24 * SP+184 bytes, the
        // space reserved for records, after the placement pass has written the records' position
        // fields.
        c.V0 = a.ReadU32((uint)(c.GP + 1552));
        c.A1 = a.ReadU32((uint)(c.SP + 84));
        c.T3 = a.ReadU16((uint)(c.SP + 184));
        c.A0 = a.ReadU32((uint)(c.V0 + 32));
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        // func_80060DB8 gets block + 80 and the frame buffer at SP+40. Then the word at block +
        // 128 is stored at 0x800E0000 - 23488, and func_80025BD8 is called with SP+40, 4 and that
        // address minus 8. Its result goes to +60, and +88 becomes its +26 halfword minus +82.
        c.S0 = c.SP + 40;
        c.A0 = a.ReadU32((uint)(c.GP + 1552));
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000;
        c.V0 = a.ReadU32((uint)(c.GP + 1552));
        c.A2 = c.V1 - 23488;
        c.V0 = a.ReadU32((uint)(c.V0 + 128));
        c.A2 = c.A2 - 8;
        a.WriteU32((uint)(c.V1 - 23488), c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = a.ReadU32((uint)(c.GP + 1552));
        a.WriteU32((uint)(c.A0 + 60), c.V0);
        c.V0 = a.ReadU16((uint)(c.V0 + 26));
        c.V1 = a.ReadU16((uint)(c.A0 + 82));
        c.V0 = c.V0 - c.V1;
        a.WriteU16((uint)(c.A0 + 88), (ushort)c.V0);
        // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run with
        // whatever argument registers are left from the steps above.
        c.V0 = a.ReadU32((uint)(c.S5 + 8));
        if (c.V0 == 0) {
            a.WriteU32((uint)(c.A0 + 56), 0);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        
        // func_800A42B4 receives S5. Then RA, FP and S7 through S0 are reloaded from SP+232 to
        // SP+268, and the 272-byte frame is released.
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        c.RA = a.ReadU32((uint)(c.SP + 268));
        c.FP = a.ReadU32((uint)(c.SP + 264));
        c.S7 = a.ReadU32((uint)(c.SP + 260));
        c.S6 = a.ReadU32((uint)(c.SP + 256));
        c.S5 = a.ReadU32((uint)(c.SP + 252));
        c.S4 = a.ReadU32((uint)(c.SP + 248));
        c.S3 = a.ReadU32((uint)(c.SP + 244));
        c.S2 = a.ReadU32((uint)(c.SP + 240));
        c.S1 = a.ReadU32((uint)(c.SP + 236));
        c.S0 = a.ReadU32((uint)(c.SP + 232));
        c.SP = c.SP + 272;
    }
}
