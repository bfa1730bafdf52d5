/*
 * Builds linked records from bit masks and drives a step sequence, using the registers held in c
 * and the PSMemory behind m. func_80011750_zl scans rows of 32-bit mask words. For each set bit it
 * flips the matching bit in a byte bitmap, fills a 36-byte record and splices that record into a
 * chain at the link word T6. func_800117F4_zl runs the same scan with its loop registers already
 * live. func_800119B4_zl resets a state record whose pointer is the word at 2148466688-5844+76,
 * func_80011A68_zl acts on that record's field +12, and func_80011AA0 advances the record's step
 * and runs per-step work.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_zl {
        /// <summary>
        /// Scans row S0 from 0 while S0 is below the halfword at A1+28. Each row reads (that
        /// halfword &gt;&gt; 5) mask words from FP onward, and each set bit, lowest first, becomes
        /// one record. T9 starts at the halfword at A1+24 minus 2 and drops by one per record;
        /// reaching zero ends every loop at once. No frame is pushed here, so the 80 bytes at SP
        /// must already hold the saved S0–S7, FP and RA, which are restored and popped at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011750_zl(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            // T6 comes from the word at +32 of A0+V0, plus V1 shifted by the halfword at the
            // incoming A0+12 (count masked to 0–31), minus 4. Every record and the header are
            // spliced into that link word. E.g. V1 = 3 with a count of 4 adds 48.
            c.V0 = c.A0 + c.V0;
            c.A0 = p.ReadU16((uint)(c.A0 + 12));
            c.V0 = p.ReadU32((uint)(c.V0 + 32));
            c.V1 = c.V1 << ((int)c.A0 & 31);
            c.V0 = c.V0 + c.V1;
            c.T6 = c.V0 - 4;
            // S0 is the row and also the low term of every bit position (A2 = column*S1 + S0), so
            // rows interleave in the bitmap.
            c.S0 = 0;
            // The word at 528482304+4 indexes the pointer table at S1. That entry's word at +12 is
            // the record area base, kept at SP+16 for the final link.
            c.V0 = 528482304;
            c.A0 = 2147614720;
            c.A2 = c.A0 + 5968;
            c.V0 = p.ReadU32((uint)(c.V0 + 4));
            c.FP = p.ReadU32((uint)(c.A2 + 12));
            c.V1 = p.ReadU16((uint)(c.A1 + 24));
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.V0 = p.ReadU32((uint)(c.V0 + 12));
            // T9 is the record budget. A halfword of 10 at A1+24 gives T9 = 8, and writing the
            // eighth record stops the scan.
            c.T9 = c.V1 - 2;
            // Records begin 72 bytes past the base and are 36 bytes each. The base itself is the
            // header linked last at L1.
            c.T2 = c.V0 + 72;
            p.WriteU32((uint)(c.SP + 16), c.V0);
            // S2 (the word at 2147614720+5968+8) and SP+28 (S2 plus four times the word at
            // 2147614720+5968) are the two tables that each record copies from.
            c.V0 = p.ReadU32((uint)(c.A0 + 5968));
            c.S2 = p.ReadU32((uint)(c.A2 + 8));
            c.V0 = c.V0 << 2;
            c.V0 = c.S2 + c.V0;
            p.WriteU32((uint)(c.SP + 28), c.V0);
            // S1 is the bit-position step per mask bit, and S1>>5 is the row stride in mask words.
            // The halfword at +28 is both the row count (SP+20) and, shifted by 5, the words read
            // per row (S7).
            c.S1 = p.ReadU16((uint)(c.A1 + 30));
            c.A1 = p.ReadU16((uint)(c.A1 + 28));
            c.S3 = (uint)((int)c.S1 >> 5);
            c.S7 = c.A1 >> 5;
            p.WriteU32((uint)(c.SP + 20), c.A1);
            // A row count of zero reads no masks and goes straight to the header link at L1.
            if (c.A1 == 0) {
                p.WriteU32((uint)(c.SP + 24), c.S3);
            } else {
                p.WriteU32((uint)(c.SP + 24), c.S3);
                // T7 = 0x00FFFFFF and S6 = 0xFF000000 split a link word into its low 24 bits and
                // the top byte that the splice keeps.
                c.T7 = 16711680;
                c.T7 = c.T7 | 65535;
                c.S6 = 4278190080u;
                // S5 walks the second table one word per row. It is parked at SP+32 because the
                // inner loop reuses S3.
                c.S5 = c.V0;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.T8 = c.FP;
                    // With S7 == 0 a row reads nothing and only FP and S5 advance.
                    if (c.S7 == 0) {
                        c.T1 = 0;
                    } else {
                        c.T1 = 0;
                        // S4 = S0*4 picks this row's entry in S2 for the record's first copied
                        // word.
                        c.S4 = c.S0 << 2;
                        p.WriteU32((uint)(c.SP + 32), c.S5);
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.T0 = p.ReadU32((uint)(c.T8));
                            // A zero mask word has no set bits and is passed over without touching
                            // the bitmap.
                            if (c.T0 == 0) {
                                c.V0 = c.T1 << 5;
                            } else {
                                c.V0 = c.T1 << 5;
                                // A2 starts at T1*32*S1 + S0, the position of this word's bit 0;
                                // only the low 32 bits of the signed product (LO) are used. E.g.
                                // T1 = 2, S1 = 64, S0 = 3 gives 4099, and each following bit adds
                                // S1.
                                long _mult = (long)(int)c.V0 * (long)(int)c.S1;
                                c.LO = (uint)_mult;
                                c.HI = (uint)(_mult >> 32);
                                // T5 counts the bits left, 31 down to 0, which caps the walk at 32
                                // bits per word.
                                c.T5 = 31;
                                // T1<<7 skips 32 four-byte entries per mask word. T3 and T4 thus
                                // point at bit 0's entry in each table and move by 4 per bit.
                                c.V0 = c.T1 << 7;
                                c.S3 = p.ReadU32((uint)(c.SP + 28));
                                c.T3 = c.V0 + c.S2;
                                // A3 sits 32 bytes into the current record, so the four copies
                                // land at record offsets 8, 16, 24 and 32.
                                c.A3 = c.T2 + 32;
                                c.T4 = c.V0 + c.S3;
                                c.S3 = c.LO;
                                c.A2 = c.S3 + c.S0;
                                while (true) {
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = c.T0 & 1;
                                    if (c.V0 == 0) {
                                        c.A0 = c.A2;
                                    } else {
                                        c.A0 = c.A2;
                                        c.S3 = 2147614720;
                                        c.S3 = c.S3 + 5968;
                                        c.V1 = p.ReadU32((uint)(c.S3 + 12));
                                        // The byte offset is A2>>3. A0 ends as A2 minus A2 rounded
                                        // toward zero to a multiple of 8 (the +7 handles
                                        // negatives), which for non-negative A2 is A2 mod 8. E.g.
                                        // A2 = 4099 gives byte 512, bit 3.
                                        c.V0 = (uint)((int)c.A2 >> 3);
                                        if ((int)c.A2 >= 0) {
                                            c.A1 = c.V1 + c.V0;
                                        } else {
                                            c.A1 = c.V1 + c.V0;
                                            c.A0 = c.A2 + 7;
                                        }
                                        c.A0 = (uint)((int)c.A0 >> 3);
                                        c.A0 = c.A0 << 3;
                                        c.A0 = c.A2 - c.A0;
                                        c.V0 = 1;
                                        c.V1 = p.ReadU8((uint)(c.A1));
                                        c.V0 = c.V0 << ((int)c.A0 & 31);
                                        // XOR toggles the bit, so a position reached twice returns
                                        // to its earlier value.
                                        c.V1 = c.V1 ^ c.V0;
                                        // Copies S2[S0] to +8, S2's entry for this bit to +16, the
                                        // second table's row entry (via SP+32) to +24, and its
                                        // entry for this bit to +32.
                                        c.V0 = c.S4 + c.S2;
                                        p.WriteU8((uint)(c.A1), (byte)c.V1);
                                        c.V0 = p.ReadU32((uint)(c.V0));
                                        p.WriteU32((uint)(c.A3 - 24), c.V0);
                                        c.V0 = p.ReadU32((uint)(c.T3));
                                        p.WriteU32((uint)(c.A3 - 16), c.V0);
                                        c.S3 = p.ReadU32((uint)(c.SP + 32));
                                        c.V0 = p.ReadU32((uint)(c.S3));
                                        p.WriteU32((uint)(c.A3 - 8), c.V0);
                                        c.V0 = p.ReadU32((uint)(c.T4));
                                        c.T9 = c.T9 - 1;
                                        p.WriteU32((uint)(c.A3), c.V0);
                                        c.A3 = c.A3 + 36;
                                        // Splices the record ahead of T6's current target. The
                                        // record's low 24 bits take T6's old low 24 bits, keeping
                                        // the record's own top byte, and then T6's low 24 bits
                                        // take the record's address. With T6 pointing at X and a
                                        // record at R, R then points at X and T6 at R, so the
                                        // newest record comes first.
                                        c.V1 = p.ReadU32((uint)(c.T2));
                                        c.V0 = p.ReadU32((uint)(c.T6));
                                        c.V1 = c.V1 & c.S6;
                                        c.V0 = c.V0 & c.T7;
                                        c.V1 = c.V1 | c.V0;
                                        p.WriteU32((uint)(c.T2), c.V1);
                                        c.V1 = c.T2 & c.T7;
                                        c.V0 = p.ReadU32((uint)(c.T6));
                                        c.T2 = c.T2 + 36;
                                        c.V0 = c.V0 & c.S6;
                                        c.V0 = c.V0 | c.V1;
                                        // Even when the budget runs out, the T6 link is written
                                        // before leaving all three loops for L1.
                                        if (c.T9 == 0) {
                                            p.WriteU32((uint)(c.T6), c.V0);
                                            goto L1;
                                        }
                                        p.WriteU32((uint)(c.T6), c.V0);
                                    }
                                    // Shifting right ends the walk as soon as no higher set bit
                                    // remains, jumping straight to the next word.
                                    c.T0 = c.T0 >> 1;
                                    if (c.T0 == 0) {
                                        c.V0 = c.T5;
                                        goto L0;
                                    }
                                    c.V0 = c.T5;
                                    c.T4 = c.T4 + 4;
                                    c.T3 = c.T3 + 4;
                                    c.A2 = c.A2 + c.S1;
                                    // After bit 31 the word is finished. T5 is reset to 31 for
                                    // every word, so the decrement after the loop carries nothing
                                    // forward.
                                    if (c.V0 == 0) {
                                        break;
                                    }
                                    c.T5 = c.T5 - 1;
                                }
                                c.T5 = c.T5 - 1;
                            }
                            L0:
                            c.T1 = c.T1 + 1;
                            // Signed comparison, so a column count read as negative ends the row
                            // after one word.
                            c.V0 = ((int)c.T1 < (int)c.S7) ? 1u : 0u;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.T8 = c.T8 + 4;
                        }
                        c.T8 = c.T8 + 4;
                    }
                    // S3 is reloaded from SP+24 because the inner loop overwrote it. FP moves by
                    // (S1>>5)*4 bytes per row.
                    c.S3 = p.ReadU32((uint)(c.SP + 24));
                    c.S0 = c.S0 + 1;
                    c.V0 = c.S3 << 2;
                    c.S3 = p.ReadU32((uint)(c.SP + 20));
                    c.FP = c.FP + c.V0;
                    c.V0 = ((int)c.S0 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.S5 = c.S5 + 4;
                }
                c.S5 = c.S5 + 4;
            }
            // Links the header at SP+16 the same way as each record, so the header is first in the
            // chain at T6, ahead of all records.
            L1:
            c.A0 = 16711680;
            c.A0 = c.A0 | 65535;
            c.A1 = 4278190080u;
            c.S3 = p.ReadU32((uint)(c.SP + 16));
            c.V0 = p.ReadU32((uint)(c.T6));
            c.V1 = p.ReadU32((uint)(c.S3));
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            p.WriteU32((uint)(c.S3), c.V1);
            c.V0 = p.ReadU32((uint)(c.T6));
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            p.WriteU32((uint)(c.T6), c.V0);
            // Restores the saved registers from the frame and releases its 80 bytes.
            c.RA = p.ReadU32((uint)(c.SP + 76));
            c.FP = p.ReadU32((uint)(c.SP + 72));
            c.S7 = p.ReadU32((uint)(c.SP + 68));
            c.S6 = p.ReadU32((uint)(c.SP + 64));
            c.S5 = p.ReadU32((uint)(c.SP + 60));
            c.S4 = p.ReadU32((uint)(c.SP + 56));
            c.S3 = p.ReadU32((uint)(c.SP + 52));
            c.S2 = p.ReadU32((uint)(c.SP + 48));
            c.S1 = p.ReadU32((uint)(c.SP + 44));
            c.S0 = p.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 80;
        }

        /// <summary>
        /// Resumes the row loop of func_80011750_zl from its top with no setup of its own. FP, S0,
        /// S5, S7, S1, S2, T2, T6, T7, S6, T9 and the stack slots at SP+16, +20, +24 and +28 must
        /// hold what func_80011750_zl would have put there. From then on it builds, budgets and
        /// links records exactly as that method does and pops the same 80-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800117F4_zl(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.T8 = c.FP;
                if (c.S7 == 0) {
                    c.T1 = 0;
                } else {
                    c.T1 = 0;
                    c.S4 = c.S0 << 2;
                    p.WriteU32((uint)(c.SP + 32), c.S5);
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.T0 = p.ReadU32((uint)(c.T8));
                        if (c.T0 == 0) {
                            c.V0 = c.T1 << 5;
                        } else {
                            c.V0 = c.T1 << 5;
                            long _mult = (long)(int)c.V0 * (long)(int)c.S1;
                            c.LO = (uint)_mult;
                            c.HI = (uint)(_mult >> 32);
                            c.T5 = 31;
                            c.V0 = c.T1 << 7;
                            c.S3 = p.ReadU32((uint)(c.SP + 28));
                            c.T3 = c.V0 + c.S2;
                            c.A3 = c.T2 + 32;
                            c.T4 = c.V0 + c.S3;
                            c.S3 = c.LO;
                            // Same start position as in func_80011750_zl: column T1 times 32 times
                            // S1, plus row S0.
                            c.A2 = c.S3 + c.S0;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = c.T0 & 1;
                                if (c.V0 == 0) {
                                    c.A0 = c.A2;
                                } else {
                                    c.A0 = c.A2;
                                    c.S3 = 2147614720;
                                    c.S3 = c.S3 + 5968;
                                    c.V1 = p.ReadU32((uint)(c.S3 + 12));
                                    c.V0 = (uint)((int)c.A2 >> 3);
                                    if ((int)c.A2 >= 0) {
                                        c.A1 = c.V1 + c.V0;
                                    } else {
                                        c.A1 = c.V1 + c.V0;
                                        c.A0 = c.A2 + 7;
                                    }
                                    c.A0 = (uint)((int)c.A0 >> 3);
                                    c.A0 = c.A0 << 3;
                                    c.A0 = c.A2 - c.A0;
                                    c.V0 = 1;
                                    c.V1 = p.ReadU8((uint)(c.A1));
                                    c.V0 = c.V0 << ((int)c.A0 & 31);
                                    c.V1 = c.V1 ^ c.V0;
                                    c.V0 = c.S4 + c.S2;
                                    p.WriteU8((uint)(c.A1), (byte)c.V1);
                                    c.V0 = p.ReadU32((uint)(c.V0));
                                    p.WriteU32((uint)(c.A3 - 24), c.V0);
                                    c.V0 = p.ReadU32((uint)(c.T3));
                                    p.WriteU32((uint)(c.A3 - 16), c.V0);
                                    c.S3 = p.ReadU32((uint)(c.SP + 32));
                                    c.V0 = p.ReadU32((uint)(c.S3));
                                    p.WriteU32((uint)(c.A3 - 8), c.V0);
                                    c.V0 = p.ReadU32((uint)(c.T4));
                                    // The budget is shared across all rows, so a call that enters
                                    // with T9 at 1 writes one record and stops.
                                    c.T9 = c.T9 - 1;
                                    p.WriteU32((uint)(c.A3), c.V0);
                                    c.A3 = c.A3 + 36;
                                    c.V1 = p.ReadU32((uint)(c.T2));
                                    c.V0 = p.ReadU32((uint)(c.T6));
                                    c.V1 = c.V1 & c.S6;
                                    c.V0 = c.V0 & c.T7;
                                    c.V1 = c.V1 | c.V0;
                                    p.WriteU32((uint)(c.T2), c.V1);
                                    c.V1 = c.T2 & c.T7;
                                    c.V0 = p.ReadU32((uint)(c.T6));
                                    c.T2 = c.T2 + 36;
                                    c.V0 = c.V0 & c.S6;
                                    c.V0 = c.V0 | c.V1;
                                    if (c.T9 == 0) {
                                        p.WriteU32((uint)(c.T6), c.V0);
                                        goto L1;
                                    }
                                    p.WriteU32((uint)(c.T6), c.V0);
                                }
                                c.T0 = c.T0 >> 1;
                                if (c.T0 == 0) {
                                    c.V0 = c.T5;
                                    goto L0;
                                }
                                c.V0 = c.T5;
                                c.T4 = c.T4 + 4;
                                c.T3 = c.T3 + 4;
                                c.A2 = c.A2 + c.S1;
                                if (c.V0 == 0) {
                                    break;
                                }
                                c.T5 = c.T5 - 1;
                            }
                            c.T5 = c.T5 - 1;
                        }
                        L0:
                        c.T1 = c.T1 + 1;
                        c.V0 = ((int)c.T1 < (int)c.S7) ? 1u : 0u;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.T8 = c.T8 + 4;
                    }
                    c.T8 = c.T8 + 4;
                }
                c.S3 = p.ReadU32((uint)(c.SP + 24));
                c.S0 = c.S0 + 1;
                c.V0 = c.S3 << 2;
                c.S3 = p.ReadU32((uint)(c.SP + 20));
                c.FP = c.FP + c.V0;
                c.V0 = ((int)c.S0 < (int)c.S3) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.S5 = c.S5 + 4;
            }
            // Only a normal end of the row loop steps S5 once more; the budget exit reaches L1
            // without it, and S5 is restored from the frame either way.
            c.S5 = c.S5 + 4;
            L1:
            c.A0 = 16711680;
            c.A0 = c.A0 | 65535;
            c.A1 = 4278190080u;
            c.S3 = p.ReadU32((uint)(c.SP + 16));
            c.V0 = p.ReadU32((uint)(c.T6));
            c.V1 = p.ReadU32((uint)(c.S3));
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            p.WriteU32((uint)(c.S3), c.V1);
            c.V0 = p.ReadU32((uint)(c.T6));
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            p.WriteU32((uint)(c.T6), c.V0);
            c.RA = p.ReadU32((uint)(c.SP + 76));
            c.FP = p.ReadU32((uint)(c.SP + 72));
            c.S7 = p.ReadU32((uint)(c.SP + 68));
            c.S6 = p.ReadU32((uint)(c.SP + 64));
            c.S5 = p.ReadU32((uint)(c.SP + 60));
            c.S4 = p.ReadU32((uint)(c.SP + 56));
            c.S3 = p.ReadU32((uint)(c.SP + 52));
            c.S2 = p.ReadU32((uint)(c.SP + 48));
            c.S1 = p.ReadU32((uint)(c.SP + 44));
            c.S0 = p.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 80;
        }

        /// <summary>
        /// Resets the state record for a new run and issues fixed-argument calls in a set order. S0
        /// is the base 2148466688-5844, and S1 is the record pointer read from base+76.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800119B4_zl(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = c.SP - 32;
            p.WriteU32((uint)(c.SP + 16), c.S0);
            c.S0 = 2148466688;
            c.S0 = c.S0 - 5844;
            p.WriteU32((uint)(c.SP + 24), c.RA);
            p.WriteU32((uint)(c.SP + 20), c.S1);
            // The record pointer is read before any call, so the calls below cannot change which
            // record gets reset.
            c.S1 = p.ReadU32((uint)(c.S0 + 76));
            c.A0 = 384;
            c.RA = 2147555800u;
            Dispatcher.Call(c, m, 2147549600u);
            // Step 0 makes func_80011AA0 start its sequence from the first table entry.
            p.WriteU32((uint)(c.S1), 0);
            c.RA = 2147555808u;
            Dispatcher.Call(c, m, 2147580608u);
            c.A0 = 46568;
            c.A1 = 32768;
            c.A2 = 0;
            c.V0 = 1;
            // Sets the byte at base+17 to 1. A0–A2 for the next call are already loaded because
            // this store does not touch them.
            p.WriteU8((uint)(c.S0 + 17), (byte)c.V0);
            // Both S1+12 and S1+16 get -1, the value func_80011A68_zl treats as nothing to act on.
            c.V0 = 4294967295u;
            p.WriteU32((uint)(c.S1 + 12), c.V0);
            p.WriteU32((uint)(c.S1 + 16), c.V0);
            c.RA = 2147555844u;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 46017;
            c.RA = 2147555852u;
            MediEvil_game.func_8005BBE0(c, m);
            // func_8005BBE0 returns an object pointer in V0. Bit 0 of its word at +40 is set and
            // the other bits are kept, for id 46017 and then id 46018.
            c.V1 = c.V0;
            c.V0 = p.ReadU32((uint)(c.V1 + 40));
            c.A0 = 46018;
            c.V0 = c.V0 | 1;
            p.WriteU32((uint)(c.V1 + 40), c.V0);
            c.RA = 2147555876u;
            MediEvil_game.func_8005BBE0(c, m);
            c.V1 = c.V0;
            c.A0 = 46814;
            c.A1 = 49152;
            c.V0 = p.ReadU32((uint)(c.V1 + 40));
            c.A2 = 0;
            c.V0 = c.V0 | 1;
            p.WriteU32((uint)(c.V1 + 40), c.V0);
            c.RA = 2147555908u;
            MediEvil_game.func_8004E730(c, m);
            c.A0 = 46815;
            c.A1 = 49152;
            c.A2 = 0;
            c.RA = 2147555924u;
            MediEvil_game.func_8004E730(c, m);
            c.RA = p.ReadU32((uint)(c.SP + 24));
            c.S1 = p.ReadU32((uint)(c.SP + 20));
            c.S0 = p.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Reads the record pointer from 2148466688-5768, the same word the other two methods reach
        /// as base-5844+76. Unless the record's field +12 is -1, it calls func_8006820C with that
        /// field in A0 and 1 in A1. The 24-byte frame only saves RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011A68_zl(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = p.ReadU32((uint)(c.V0 - 5768));
            c.SP = c.SP - 24;
            p.WriteU32((uint)(c.SP + 16), c.RA);
            c.A0 = p.ReadU32((uint)(c.V0 + 12));
            c.V0 = 4294967295u;
            if (c.A0 != c.V0) {
                c.A1 = 1;
                c.RA = 2147555984u;
                MediEvil_game.func_8006820C(c, m);
            }
            c.RA = p.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
        }

        /// <summary>
        /// Moves a step sequence forward and runs follow-up work for the new step. S1 is the state
        /// record from base+76, where base = 2148466688-5844. Steps 0–8 pick a case through the
        /// jump table before advancing. Afterwards the new step decides the follow-up: 2 counts
        /// list entries, 4 walks eight slots, and 5 and 7 run a countdown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011AA0(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = c.SP - 40;
            c.V0 = 2148466688;
            c.A1 = c.V0 - 5844;
            p.WriteU32((uint)(c.SP + 36), c.RA);
            p.WriteU32((uint)(c.SP + 32), c.S2);
            p.WriteU32((uint)(c.SP + 28), c.S1);
            p.WriteU32((uint)(c.SP + 24), c.S0);
            c.S1 = p.ReadU32((uint)(c.A1 + 76));
            c.V1 = 2147614720;
            // A0 is the step before this call; it indexes both the halfword table and the jump
            // table.
            c.A0 = p.ReadU32((uint)(c.S1));
            c.V1 = c.V1 - 14036;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.V1;
            // Sign extension keeps -1 as the marker of a step that never advances. Any other value
            // is an offset from base, and the byte 8 past it must be nonzero for the step to move
            // on. E.g. step 3 reads the halfword at 2147614720-14036+6.
            c.V1 = (uint)(short)p.ReadU16((uint)(c.V0));
            c.V0 = 4294967295u;
            if (c.V1 == c.V0) {
                c.V0 = c.V1 + c.A1;
            } else {
                c.V0 = c.V1 + c.A1;
                c.V0 = p.ReadU8((uint)(c.V0 + 8));
                if (c.V0 == 0) {
                    c.V0 = c.A0 + 1;
                } else {
                    c.V0 = c.A0 + 1;
                    // The next step is stored before the case runs, so the checks from L9 on see
                    // the new value.
                    p.WriteU32((uint)(c.S1), c.V0);
                    // Unsigned test: steps 9 and above skip the jump table and only advance.
                    c.V0 = (c.A0 < 9) ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = 2147549184;
                    } else {
                        c.V0 = 2147549184;
                        c.V0 = c.V0 + 168;
                        c.V1 = c.A0 << 2;
                        c.V1 = c.V1 + c.V0;
                        // The table word is compared with the known case addresses. A word
                        // matching none goes to Dispatcher.Call, and the method returns right
                        // after.
                        c.V0 = p.ReadU32((uint)(c.V1));
                        uint _t2 = c.V0;
                        if (_t2 <= 2147556276u) {
                            if (_t2 <= 2147556220u) {
                                if (_t2 == 2147556128u) goto L0;
                                if (_t2 == 2147556220u) goto L1;
                            } else {
                                if (_t2 == 2147556232u) goto L2;
                                if (_t2 == 2147556276u) goto L4;
                            }
                        } else if (_t2 <= 2147556336u) {
                            if (_t2 == 2147556296u) goto L5;
                            if (_t2 == 2147556336u) goto L6;
                        } else {
                            if (_t2 == 2147556376u) goto L8;
                            if (_t2 == 2147556388u) goto L9;
                        }
                        Dispatcher.Call(c, m, c.V0);
                        return;
                        L0:
                        c.A0 = 2147614720;
                        c.A0 = c.A0 - 9376;
                        c.A1 = 0;
                        c.RA = 2147556144u;
                        MediEvil_game.func_80064148(c, m);
                        c.V0 = 30;
                        p.WriteU32((uint)(c.SP + 16), c.V0);
                        c.A0 = 0;
                        c.A1 = 4095;
                        c.A2 = 3072;
                        c.A3 = c.A1;
                        c.RA = 2147556172u;
                        MediEvil_game.func_8007A25C(c, m);
                        c.A0 = 46116;
                        c.A1 = 1;
                        c.A2 = 0;
                        c.A3 = c.A1;
                        c.RA = 2147556192u;
                        MediEvil_game.func_8003BDC8(c, m);
                        c.A0 = 46114;
                        c.A1 = 1;
                        c.A2 = 0;
                        c.A3 = c.A1;
                        c.RA = 2147556212u;
                        MediEvil_game.func_8003BDC8(c, m);
                        goto L9;
                        L1:
                        c.A0 = 2147614720;
                        c.A0 = c.A0 - 9276;
                        goto L3;
                        L2:
                        c.V1 = p.ReadU32((uint)(c.S1 + 4));
                        c.V0 = 1;
                        if (c.V1 != c.V0) {
                            c.A0 = 2147614720;
                        } else {
                            c.A0 = 2147614720;
                            p.WriteU16((uint)(c.S1 + 8), 0);
                            goto L9;
                        }
                        c.A0 = c.A0 - 8912;
                        L3:
                        c.A1 = 0;
                        c.RA = 2147556268u;
                        MediEvil_game.func_80064148(c, m);
                        goto L9;
                        L4:
                        c.V0 = 5;
                        p.WriteU16((uint)(c.S1 + 10), (ushort)c.V0);
                        c.V0 = 2148466688;
                        p.WriteU8((uint)(c.V0 - 5818), 0);
                        goto L9;
                        L5:
                        c.A0 = 2147614720;
                        c.A0 = c.A0 - 8460;
                        c.A1 = 0;
                        c.RA = 2147556312u;
                        MediEvil_game.func_80064148(c, m);
                        c.A0 = 45896;
                        c.A1 = 32768;
                        c.A2 = 0;
                        c.RA = 2147556328u;
                        MediEvil_game.func_8004E730(c, m);
                        c.A0 = 46568;
                        goto L7;
                        L6:
                        c.A0 = 2147614720;
                        c.A0 = c.A0 - 6372;
                        c.A1 = 0;
                        c.RA = 2147556352u;
                        MediEvil_game.func_80064148(c, m);
                        c.A0 = 46568;
                        L7:
                        c.A1 = 32768;
                        c.A2 = 1;
                        c.RA = 2147556368u;
                        MediEvil_game.func_8004E730(c, m);
                        goto L9;
                        L8:
                        c.V1 = 2148466688;
                        c.V0 = 5;
                        p.WriteU32((uint)(c.V1 - 4500), c.V0);
                    }
                }
            }
            L9:
            c.V1 = p.ReadU32((uint)(c.S1));
            c.V0 = 4;
            if (c.V1 == c.V0) {
                c.V0 = (c.V1 < 5) ? 1u : 0u;
            } else {
                c.V0 = (c.V1 < 5) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = 2;
                } else {
                    c.V0 = 2;
                    if (c.V1 == c.V0) {
                        c.A0 = 0;
                        goto L10;
                    }
                    c.A0 = 0;
                    goto L16;
                }
                c.V0 = 5;
                if (c.V1 == c.V0) {
                    c.V0 = 7;
                    goto L14;
                }
                c.V0 = 7;
                if (c.V1 != c.V0) {
                    goto L16;
                }
                goto L14;
                L10:
                c.V0 = 2148466688;
                c.S0 = c.V0 - 6012;
                c.S0 = p.ReadU32((uint)(c.S0 + 4));
                c.V0 = c.V0 - 6012;
                if (c.S0 == c.V0) {
                    c.A1 = c.A0;
                } else {
                    c.A1 = c.A0;
                    c.A3 = 3;
                    c.A2 = c.V0;
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // Counts only entries whose object (word at +12) has halfword 3 at +4. A0
                        // counts those with a zero byte at +6, and A1 those with a nonzero one.
                        c.V1 = p.ReadU32((uint)(c.S0 + 12));
                        c.V0 = p.ReadU16((uint)(c.V1 + 4));
                        if (c.V0 == c.A3) {
                            c.V0 = p.ReadU8((uint)(c.V1 + 6));
                            if (c.V0 == 0) {
                                c.A0 = c.A0 + 1;
                            } else {
                                c.A1 = c.A1 + 1;
                            }
                        }
                        c.S0 = p.ReadU32((uint)(c.S0 + 4));
                    } while (c.S0 != c.A2);
                }
                // When both counts are nonzero, nothing is written. Otherwise S1+4 becomes 1 if
                // only zero-byte entries were found and 0 if none were, and the byte at
                // 2148466688-5823 is set to 1. E.g. counts 2 and 0 give 1; counts 0 and 5 give 0.
                if (c.A0 != 0) {
                    if (c.A1 != 0) {
                        c.V0 = 1;
                        goto L16;
                    }
                    c.V0 = 1;
                    p.WriteU32((uint)(c.S1 + 4), c.V0);
                } else {
                    p.WriteU32((uint)(c.S1 + 4), 0);
                }
                c.V1 = 2148466688;
                c.V0 = 1;
                p.WriteU8((uint)(c.V1 - 5823), (byte)c.V0);
                goto L16;
            }
            // Step 4 does nothing unless step 2 left the flag at S1+4 equal to 1.
            c.V1 = p.ReadU32((uint)(c.S1 + 4));
            c.V0 = 1;
            if (c.V1 != c.V0) {
                goto L16;
            }
            // S1+8 is a slot index into eight 12-byte entries at 2147614720-14000, and each slot's
            // value is the word at +8. Empty slots are skipped and the index is saved after each
            // one, so a later call resumes where this one stopped.
            c.V0 = p.ReadU16((uint)(c.S1 + 8));
            c.V0 = (c.V0 < 8) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 2147614720;
            } else {
                c.V0 = 2147614720;
                c.A0 = c.V0 - 14000;
                c.S2 = 2148466688;
                do {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = p.ReadU16((uint)(c.S1 + 8));
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    // Offset is idx*3*4 = idx*12, so slot 5 sits at 60.
                    c.V0 = c.V0 + c.A0;
                    c.S0 = p.ReadU32((uint)(c.V0 + 8));
                    if (c.S0 == 0) {
                        c.V0 = c.V1 + 1;
                    } else {
                        c.V0 = c.V1 + 1;
                        c.V0 = p.ReadU32((uint)(c.S2 - 9420));
                        // A slot equal to the word at 2148466688-9420 stops the walk without
                        // advancing. The index, still below 8, then sends L13 to the epilogue.
                        if (c.S0 == c.V0) {
                            c.V0 = 8;
                            goto L13;
                        }
                        c.V0 = 8;
                        // For any other nonzero slot, func_80047F60 gets the slot. Then
                        // func_80046D74 gets A1 = 1 and A0 = 21 when the word at -9420 equals
                        // field +1328 of the object at -9412, or 20 otherwise. After that come
                        // func_80047F98 and func_8002D0F4 with the slot, and the index is left
                        // unchanged for the next call.
                        c.A0 = c.S0;
                        c.RA = 2147556708u;
                        MediEvil_game.func_80047F60(c, m);
                        c.V0 = 2148466688;
                        c.V0 = p.ReadU32((uint)(c.V0 - 9412));
                        c.V1 = p.ReadU32((uint)(c.S2 - 9420));
                        c.V0 = p.ReadU32((uint)(c.V0 + 1328));
                        if (c.V1 != c.V0) {
                            c.A0 = 20;
                        } else {
                            c.A0 = 20;
                            c.A0 = 21;
                        }
                        c.A1 = 1;
                        c.RA = 2147556748u;
                        MediEvil_game.func_80046D74(c, m);
                        c.RA = 2147556756u;
                        MediEvil_game.func_80047F98(c, m);
                        c.A0 = c.S0;
                        c.RA = 2147556764u;
                        MediEvil_game.func_8002D0F4(c, m);
                        break;
                    }
                    p.WriteU16((uint)(c.S1 + 8), (ushort)c.V0);
                    c.V0 = c.V0 & 65535;
                    c.V0 = (c.V0 < 8) ? 1u : 0u;
                } while (c.V0 != 0);
            }
            // Only an index of exactly 8, meaning every slot was passed, calls func_8002D0F4 with
            // field +1328 of the object at 2148466688-9412 and sets the byte at -5821. An index
            // above 8 does nothing.
            c.V1 = p.ReadU16((uint)(c.S1 + 8));
            c.V0 = 8;
            L13:
            if (c.V1 != c.V0) {
                c.V0 = 2148466688;
                goto L16;
            }
            c.V0 = 2148466688;
            c.V0 = p.ReadU32((uint)(c.V0 - 9412));
            c.A0 = p.ReadU32((uint)(c.V0 + 1328));
            c.RA = 2147556828u;
            MediEvil_game.func_8002D0F4(c, m);
            c.V1 = 2148466688;
            c.V0 = 1;
            p.WriteU8((uint)(c.V1 - 5821), (byte)c.V0);
            goto L16;
            L14:
            c.V1 = (uint)(short)p.ReadU16((uint)(c.S1 + 10));
            c.V0 = p.ReadU16((uint)(c.S1 + 10));
            if ((int)c.V1 > 0) {
                c.V0 = c.V0 - 1;
            } else {
                c.V0 = c.V0 - 1;
                if (c.V1 != 0) {
                    c.V0 = 2148466688;
                    goto L15;
                }
                c.V0 = 2148466688;
                c.RA = 2147556876u;
                MediEvil_game.func_8003226C(c, m);
                c.V0 = p.ReadU16((uint)(c.S1 + 10));
                c.V0 = c.V0 - 1;
            }
            p.WriteU16((uint)(c.S1 + 10), (ushort)c.V0);
            goto L16;
            L15:
            c.V1 = p.ReadU32((uint)(c.V0 - 4360));
            c.V0 = 8;
            if (c.V1 != c.V0) {
                c.V1 = 2148466688;
            } else {
                c.V1 = 2148466688;
                c.V0 = 1;
                p.WriteU8((uint)(c.V1 - 5818), (byte)c.V0);
            }
            L16:
            c.RA = p.ReadU32((uint)(c.SP + 36));
            c.S2 = p.ReadU32((uint)(c.SP + 32));
            c.S1 = p.ReadU32((uint)(c.SP + 28));
            c.S0 = p.ReadU32((uint)(c.SP + 24));
            c.SP = c.SP + 40;
        }
    }
}
