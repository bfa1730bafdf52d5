/*
 * Walks a bit grid row by row. For each set bit it flips the bit at the transposed position, fills
 * a 36-byte entry from a word table and splices that entry into a chain whose head word is picked
 * by a global index. func_80011750_td does the whole walk in nested loops. func_800117DC,
 * func_800117F0_td, func_800117F4_td and func_80011910 re-enter that walk at a row, word, bit or
 * tail step, using the registers and stack slots it leaves. func_8001199C fills a record reached
 * through a global pointer with six 32-byte blocks of looked-up data, and func_80011B3C later
 * hands the value it stored at +264 to another routine.
 */
namespace Recompiled
{
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using ZalriVel.Runtime.Dispatch;

    using static ZalriVel.Runtime.Interrupts;

    public static partial class MediEvil_td
    {
        /// <summary>
        /// Expects an 80-byte frame at SP whose saved registers at SP+40..76 are already written.
        /// It also expects S0 (a record with a pointer at +120), S1 (a word array) and A1 (a
        /// descriptor whose halfwords at +24, +28 and +30 are used below). The tail restores those
        /// registers and pops the frame, so every exit path must pass through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011750_td(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            c.T6 = c.V0 - 4u;
            c.V0 = 2147614720u;
            // T6 becomes the address of the chain-head word: the pointer at S0+120 plus four times
            // a global index. Every link made below goes through this one word.
            c.V0 = psx.ReadU32(c.V0 - 9616u);
            c.V1 = psx.ReadU32(c.S0 + 120u);
            c.V0 = c.V0 << 2;
            c.T6 = c.V1 + c.V0;
            // S0 is reused as the row counter from here on; the record pointer is not needed
            // again.
            c.S0 = 0u;
            c.V0 = 528482304u;
            c.A0 = 2147614720u;
            c.A2 = c.A0 - 9632u;
            // The entry area base P is the word at +12 of S1's slot, which a second index selects.
            // P is saved at SP+16 for the tail, and the per-bit entries start 72 bytes into it
            // (T2).
            c.V0 = psx.ReadU32(c.V0 + 4u);
            // FP points at the bit grid, the word at +12 of the global block at A2. The toggling
            // below re-reads that same +12 word, so the rows being scanned and the bits being
            // flipped share one buffer.
            c.FP = psx.ReadU32(c.A2 + 12u);
            c.V1 = psx.ReadU16(c.A1 + 24u);
            c.V0 = c.V0 << 2;
            c.V0 = c.S1 + c.V0;
            c.V0 = psx.ReadU32(c.V0 + 12u);
            // T9 is the entry budget: the halfword at +24 minus 2. For example, 10 allows 8
            // entries before the walk stops early.
            c.T9 = c.V1 - 2u;
            c.T2 = c.V0 + 72u;
            psx.WriteU32(c.SP + 16u, c.V0);
            c.V0 = psx.ReadU32(c.A0 - 9632u);
            // S2 is the word table at +8. SP+28 holds &S2[k], where k is the word at +0 of the
            // same block; it is the base for the third and fourth entry fields.
            c.S2 = psx.ReadU32(c.A2 + 8u);
            c.V0 = c.V0 << 2;
            c.V0 = c.S2 + c.V0;
            psx.WriteU32(c.SP + 28u, c.V0);
            // S1 becomes the row stride in bits and A1 the row count. S3 = S1/32 is the stride in
            // words, and S7 = A1/32 is the number of 32-bit words scanned per row. For example, 64
            // rows give 2 words; fewer than 32 rows give 0, so rows are stepped through but no
            // bits are read.
            c.S1 = psx.ReadU16(c.A1 + 30u);
            c.A1 = psx.ReadU16(c.A1 + 28u);
            c.S3 = (uint)((int)c.S1 >> 5);
            c.S7 = c.A1 >> 5;
            // The row count and word stride are kept in stack slots because S3 is borrowed as
            // scratch inside the loops.
            psx.WriteU32(c.SP + 20u, c.A1);
            // With zero rows, no entry is built and only the tail links P.
            if (c.A1 == 0u)
            {
                psx.WriteU32(c.SP + 24u, c.S3);
            }
            else
            {
                psx.WriteU32(c.SP + 24u, c.S3);
                // T7 = 16711680 | 65535 = 0x00FFFFFF selects the low 24 link bits, and S6 =
                // 0xFF000000 keeps the top byte of each linked word.
                c.T7 = 16711680u;
                c.T7 = c.T7 | 65535u;
                c.S6 = 4278190080u;
                // S5 walks &S2[k + row], one word per row.
                c.S5 = c.V0;
                while (true)
                {
                    // Poll runs at the top of every loop pass.
                    Poll(c, m);
                    c.T8 = c.FP;
                    if (c.S7 == 0u)
                    {
                        c.T1 = 0u;
                    }
                    else
                    {
                        c.T1 = 0u;
                        // S4 = row*4 selects S2[row] for the first entry field.
                        c.S4 = c.S0 << 2;
                        // S5 is parked at SP+32 because S3 is borrowed to read it back inside the
                        // bit loop.
                        psx.WriteU32(c.SP + 32u, c.S5);
                        while (true)
                        {
                            Poll(c, m);
                            // A zero word has no set bits and goes straight to the next word.
                            c.T0 = psx.ReadU32(c.T8);
                            if (c.T0 == 0u)
                            {
                                c.V0 = c.T1 << 5;
                            }
                            else
                            {
                                c.V0 = c.T1 << 5;
                                // The first bit position in the flipped buffer is column*stride +
                                // row, with column = word*32. For example, word 1 with stride 64
                                // at row 3 gives 32*64+3 = 2051. HI receives the upper half of the
                                // 64-bit product.
                                long product = (long)(int)c.V0 * (long)(int)c.S1;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                                // T5 counts down from 31, so at most 32 bits of this word are
                                // visited.
                                c.T5 = 31u;
                                c.V0 = c.T1 << 7;
                                c.S3 = psx.ReadU32(c.SP + 28u);
                                // T3 = &S2[column] and T4 = &S2[k + column]; both move by 4 per
                                // bit. A3 points at the last field (+32) of the current entry.
                                c.T3 = c.V0 + c.S2;
                                c.A3 = c.T2 + 32u;
                                c.T4 = c.V0 + c.S3;
                                c.S3 = c.LO;
                                c.A2 = c.S3 + c.S0;
                                while (true)
                                {
                                    Poll(c, m);
                                    // Bits are consumed from the low end. A clear bit only
                                    // advances the positions.
                                    c.V0 = c.T0 & 1u;
                                    if (c.V0 == 0u)
                                    {
                                        c.A0 = c.A2;
                                    }
                                    else
                                    {
                                        c.A0 = c.A2;
                                        c.S3 = 2147614720u;
                                        c.S3 = c.S3 - 9632u;
                                        c.V1 = psx.ReadU32(c.S3 + 12u);
                                        c.V0 = (uint)((int)c.A2 >> 3);
                                        // For a non-negative position, the byte offset is A2>>3
                                        // and the bit is A2&7; for example, 2051 gives byte 256,
                                        // bit 3.
                                        if ((int)c.A2 >= 0)
                                        {
                                            c.A1 = c.V1 + c.V0;
                                        }
                                        else
                                        {
                                            c.A1 = c.V1 + c.V0;
                                            c.A0 = c.A2 + 7u;
                                        }
                                        c.A0 = (uint)((int)c.A0 >> 3);
                                        c.A0 = c.A0 << 3;
                                        c.A0 = c.A2 - c.A0;
                                        c.V0 = 1u;
                                        c.V1 = psx.ReadU8(c.A1);
                                        c.V0 = c.V0 << ((int)c.A0 & 31);
                                        // XOR flips the bit, so a bit flipped twice returns to its
                                        // old value.
                                        c.V1 = c.V1 ^ c.V0;
                                        c.V0 = c.S4 + c.S2;
                                        psx.WriteU8(c.A1, (byte)c.V1);
                                        // The 36-byte entry at T2 gets +8 from S2[row], +16 from
                                        // S2[column], +24 from S2[k + row] and +32 from S2[k +
                                        // column].
                                        c.V0 = psx.ReadU32(c.V0);
                                        psx.WriteU32(c.A3 - 24u, c.V0);
                                        c.V0 = psx.ReadU32(c.T3);
                                        psx.WriteU32(c.A3 - 16u, c.V0);
                                        c.S3 = psx.ReadU32(c.SP + 32u);
                                        c.V0 = psx.ReadU32(c.S3);
                                        psx.WriteU32(c.A3 - 8u, c.V0);
                                        c.V0 = psx.ReadU32(c.T4);
                                        c.T9 = c.T9 - 1u;
                                        psx.WriteU32(c.A3, c.V0);
                                        c.A3 = c.A3 + 36u;
                                        // Splices the entry in front of the chain at T6. The
                                        // entry's first word keeps its top byte and takes the
                                        // current head's low 24 bits; then the head keeps its top
                                        // byte and takes the low 24 bits of the entry's address.
                                        c.V1 = psx.ReadU32(c.T2);
                                        c.V0 = psx.ReadU32(c.T6);
                                        c.V1 = c.V1 & c.S6;
                                        c.V0 = c.V0 & c.T7;
                                        c.V1 = c.V1 | c.V0;
                                        psx.WriteU32(c.T2, c.V1);
                                        c.V1 = c.T2 & c.T7;
                                        c.V0 = psx.ReadU32(c.T6);
                                        c.T2 = c.T2 + 36u;
                                        c.V0 = c.V0 & c.S6;
                                        c.V0 = c.V0 | c.V1;
                                        // When the budget reaches zero, the head write still
                                        // happens and the walk then jumps to the tail, leaving the
                                        // rest of the row and grid unvisited.
                                        if (c.T9 == 0u)
                                        {
                                            psx.WriteU32(c.T6, c.V0);
                                            goto Finish;
                                        }
                                        psx.WriteU32(c.T6, c.V0);
                                    }
                                    // The word ends as soon as no set bits remain. For example,
                                    // 0b101 visits columns 0 and 2 and leaves after the third
                                    // shift.
                                    c.T0 = c.T0 >> 1;
                                    if (c.T0 == 0u)
                                    {
                                        c.V0 = c.T5;
                                        goto NextWord;
                                    }
                                    c.V0 = c.T5;
                                    // The positions advance before the count check. After the 32nd
                                    // bit, T5 is 0 and the loop exits.
                                    c.T4 = c.T4 + 4u;
                                    c.T3 = c.T3 + 4u;
                                    c.A2 = c.A2 + c.S1;
                                    if (c.V0 == 0u)
                                    {
                                        break;
                                    }
                                    c.T5 = c.T5 - 1u;
                                }
                                c.T5 = c.T5 - 1u;
                            }
                        NextWord: ;
                            c.T1 = c.T1 + 1u;
                            // Words per row are compared signed against S7.
                            c.V0 = (uint)((int)c.T1 < (int)c.S7 ? 1 : 0);
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.T8 = c.T8 + 4u;
                        }
                        c.T8 = c.T8 + 4u;
                    }
                    // For the next row, FP moves by the stride in words (SP+24 times 4), not by
                    // the number of words scanned, so a row's stride can exceed its scanned part.
                    c.S3 = psx.ReadU32(c.SP + 24u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = c.S3 << 2;
                    c.S3 = psx.ReadU32(c.SP + 20u);
                    c.FP = c.FP + c.V0;
                    c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.S5 = c.S5 + 4u;
                }
                c.S5 = c.S5 + 4u;
            }
        Finish: ;
            // The tail links P itself (saved at SP+16) in front of the chain in the same way, so P
            // becomes the head ahead of every entry added above.
            c.A0 = 16711680u;
            c.A0 = c.A0 | 65535u;
            c.A1 = 4278190080u;
            c.S3 = psx.ReadU32(c.SP + 16u);
            c.V0 = psx.ReadU32(c.T6);
            c.V1 = psx.ReadU32(c.S3);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            psx.WriteU32(c.S3, c.V1);
            c.V0 = psx.ReadU32(c.T6);
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            psx.WriteU32(c.T6, c.V0);
            // Restores the saved registers from the caller's frame and pops its 80 bytes.
            c.RA = psx.ReadU32(c.SP + 76u);
            c.FP = psx.ReadU32(c.SP + 72u);
            c.S7 = psx.ReadU32(c.SP + 68u);
            c.S6 = psx.ReadU32(c.SP + 64u);
            c.S5 = psx.ReadU32(c.SP + 60u);
            c.S4 = psx.ReadU32(c.SP + 56u);
            c.S3 = psx.ReadU32(c.SP + 52u);
            c.S2 = psx.ReadU32(c.SP + 48u);
            c.S1 = psx.ReadU32(c.SP + 44u);
            c.S0 = psx.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Resumes the walk at the start of a row, using the registers that func_80011750_td's
        /// setup leaves (FP, S0, S2, S5, S7, T6, T7, S6 and the frame slots). With zero words per
        /// row it goes straight to the row step in func_80011910. Otherwise it resets the column
        /// word count, parks S5 at SP+32, loads the first word and continues in
        /// MediEvil_hh.func_800117F8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117DC(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            c.T8 = c.FP;
            if (c.S7 == 0u)
            {
                c.T1 = 0u;
                func_80011910(c, m);
                return;
            }
            c.T1 = 0u;
            c.S4 = c.S0 << 2;
            psx.WriteU32(c.SP + 32u, c.S5);
            c.T0 = psx.ReadU32(c.T8);
            MediEvil_hh.func_800117F8(c, m);
        }

        /// <summary>
        /// Loads the row word at T8 into T0 and continues in MediEvil_hh.func_800117F8, resuming at
        /// a word boundary.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F0_td(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            c.T0 = psx.ReadU32(c.T8);
            MediEvil_hh.func_800117F8(c, m);
        }

        /// <summary>
        /// Runs the per-bit steps of func_80011750_td's innermost loop for the word already in T0,
        /// with the same field layout, budget and links. It then picks the continuation: another
        /// word of the row through the dispatcher, the next row through func_800117DC, or the tail
        /// that links P and pops the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F4_td(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            if (c.T0 == 0u)
            {
                c.V0 = c.T1 << 5;
            }
            else
            {
                c.V0 = c.T1 << 5;
                long product = (long)(int)c.V0 * (long)(int)c.S1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                c.T5 = 31u;
                c.V0 = c.T1 << 7;
                c.S3 = psx.ReadU32(c.SP + 28u);
                c.T3 = c.V0 + c.S2;
                c.A3 = c.T2 + 32u;
                c.T4 = c.V0 + c.S3;
                c.S3 = c.LO;
                c.A2 = c.S3 + c.S0;
                while (true)
                {
                    Poll(c, m);
                    c.V0 = c.T0 & 1u;
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.A2;
                    }
                    else
                    {
                        c.A0 = c.A2;
                        c.S3 = 2147614720u;
                        c.S3 = c.S3 - 9632u;
                        c.V1 = psx.ReadU32(c.S3 + 12u);
                        c.V0 = (uint)((int)c.A2 >> 3);
                        if ((int)c.A2 >= 0)
                        {
                            c.A1 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A1 = c.V1 + c.V0;
                            c.A0 = c.A2 + 7u;
                        }
                        c.A0 = (uint)((int)c.A0 >> 3);
                        c.A0 = c.A0 << 3;
                        c.A0 = c.A2 - c.A0;
                        c.V0 = 1u;
                        c.V1 = psx.ReadU8(c.A1);
                        c.V0 = c.V0 << ((int)c.A0 & 31);
                        c.V1 = c.V1 ^ c.V0;
                        c.V0 = c.S4 + c.S2;
                        psx.WriteU8(c.A1, (byte)c.V1);
                        c.V0 = psx.ReadU32(c.V0);
                        psx.WriteU32(c.A3 - 24u, c.V0);
                        c.V0 = psx.ReadU32(c.T3);
                        psx.WriteU32(c.A3 - 16u, c.V0);
                        c.S3 = psx.ReadU32(c.SP + 32u);
                        c.V0 = psx.ReadU32(c.S3);
                        psx.WriteU32(c.A3 - 8u, c.V0);
                        c.V0 = psx.ReadU32(c.T4);
                        c.T9 = c.T9 - 1u;
                        psx.WriteU32(c.A3, c.V0);
                        c.A3 = c.A3 + 36u;
                        c.V1 = psx.ReadU32(c.T2);
                        c.V0 = psx.ReadU32(c.T6);
                        c.V1 = c.V1 & c.S6;
                        c.V0 = c.V0 & c.T7;
                        c.V1 = c.V1 | c.V0;
                        psx.WriteU32(c.T2, c.V1);
                        c.V1 = c.T2 & c.T7;
                        c.V0 = psx.ReadU32(c.T6);
                        c.T2 = c.T2 + 36u;
                        c.V0 = c.V0 & c.S6;
                        c.V0 = c.V0 | c.V1;
                        // Running out of budget skips the remaining bits, words and rows alike.
                        if (c.T9 == 0u)
                        {
                            psx.WriteU32(c.T6, c.V0);
                            goto Finish;
                        }
                        psx.WriteU32(c.T6, c.V0);
                    }
                    c.T0 = c.T0 >> 1;
                    if (c.T0 == 0u)
                    {
                        c.V0 = c.T5;
                        goto NextWord;
                    }
                    c.V0 = c.T5;
                    c.T4 = c.T4 + 4u;
                    c.T3 = c.T3 + 4u;
                    c.A2 = c.A2 + c.S1;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.T5 = c.T5 - 1u;
                }
                c.T5 = c.T5 - 1u;
            }
        NextWord: ;
            c.T1 = c.T1 + 1u;
            c.V0 = (uint)((int)c.T1 < (int)c.S7 ? 1 : 0);
            // When words remain in this row, T8 steps on and control leaves through the dispatcher
            // at a fixed target instead of looping here.
            if (c.V0 != 0u)
            {
                c.T8 = c.T8 + 4u;
                Dispatcher.Call(c, m, 2147555312u);
                return;
            }
            c.T8 = c.T8 + 4u;
            c.S3 = psx.ReadU32(c.SP + 24u);
            c.S0 = c.S0 + 1u;
            c.V0 = c.S3 << 2;
            c.S3 = psx.ReadU32(c.SP + 20u);
            c.FP = c.FP + c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
            // When rows remain, control moves on through func_800117DC; only the final row falls
            // through to the tail.
            if (c.V0 != 0u)
            {
                c.S5 = c.S5 + 4u;
                func_800117DC(c, m);
                return;
            }
            c.S5 = c.S5 + 4u;
        Finish: ;
            c.A0 = 16711680u;
            c.A0 = c.A0 | 65535u;
            c.A1 = 4278190080u;
            c.S3 = psx.ReadU32(c.SP + 16u);
            c.V0 = psx.ReadU32(c.T6);
            c.V1 = psx.ReadU32(c.S3);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            psx.WriteU32(c.S3, c.V1);
            c.V0 = psx.ReadU32(c.T6);
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            psx.WriteU32(c.T6, c.V0);
            c.RA = psx.ReadU32(c.SP + 76u);
            c.FP = psx.ReadU32(c.SP + 72u);
            c.S7 = psx.ReadU32(c.SP + 68u);
            c.S6 = psx.ReadU32(c.SP + 64u);
            c.S5 = psx.ReadU32(c.SP + 60u);
            c.S4 = psx.ReadU32(c.SP + 56u);
            c.S3 = psx.ReadU32(c.SP + 52u);
            c.S2 = psx.ReadU32(c.SP + 48u);
            c.S1 = psx.ReadU32(c.SP + 44u);
            c.S0 = psx.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Combines the row step and the tail. While rows remain, it advances FP and S5 and
        /// re-enters func_800117DC; otherwise it links P into the chain at T6 and restores the
        /// 80-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011910(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            c.S3 = psx.ReadU32(c.SP + 24u);
            c.S0 = c.S0 + 1u;
            c.V0 = c.S3 << 2;
            c.S3 = psx.ReadU32(c.SP + 20u);
            c.FP = c.FP + c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.S5 = c.S5 + 4u;
                func_800117DC(c, m);
                return;
            }
            c.S5 = c.S5 + 4u;
            c.A0 = 16711680u;
            c.A0 = c.A0 | 65535u;
            c.A1 = 4278190080u;
            c.S3 = psx.ReadU32(c.SP + 16u);
            c.V0 = psx.ReadU32(c.T6);
            c.V1 = psx.ReadU32(c.S3);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            psx.WriteU32(c.S3, c.V1);
            c.V0 = psx.ReadU32(c.T6);
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            psx.WriteU32(c.T6, c.V0);
            c.RA = psx.ReadU32(c.SP + 76u);
            c.FP = psx.ReadU32(c.SP + 72u);
            c.S7 = psx.ReadU32(c.SP + 68u);
            c.S6 = psx.ReadU32(c.SP + 64u);
            c.S5 = psx.ReadU32(c.SP + 60u);
            c.S4 = psx.ReadU32(c.SP + 56u);
            c.S3 = psx.ReadU32(c.SP + 52u);
            c.S2 = psx.ReadU32(c.SP + 48u);
            c.S1 = psx.ReadU32(c.SP + 44u);
            c.S0 = psx.ReadU32(c.SP + 40u);
            c.SP = c.SP + 80u;
        }

        /// <summary>
        /// Initializes the record whose pointer is read from a fixed global and keeps it in S2
        /// throughout, inside its own 56-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001199C(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            c.SP = c.SP - 56u;
            c.V0 = 2148466688u;
            psx.WriteU32(c.SP + 44u, c.S3);
            c.S3 = 0u;
            psx.WriteU32(c.SP + 40u, c.S2);
            c.S2 = psx.ReadU32(c.V0 - 5768u);
            c.V0 = 2u;
            psx.WriteU32(c.SP + 32u, c.S0);
            c.S0 = 1u;
            psx.WriteU32(c.SP + 52u, c.RA);
            psx.WriteU32(c.SP + 48u, c.S4);
            psx.WriteU32(c.SP + 36u, c.S1);
            // Header bytes +16..+19 become 0, 2, 3 and 1, and the words at +8 and +12 are cleared
            // before func_80011EB4 runs.
            psx.WriteU8(c.S2 + 17u, (byte)c.V0);
            c.V0 = 3u;
            psx.WriteU32(c.S2 + 8u, 0u);
            psx.WriteU32(c.S2 + 12u, 0u);
            psx.WriteU8(c.S2 + 16u, (byte)0);
            psx.WriteU8(c.S2 + 18u, (byte)c.V0);
            psx.WriteU8(c.S2 + 19u, (byte)c.S0);
            c.RA = 2147555820u;
            func_80011EB4(c, m);
            // A0 points at a local parameter block at SP+16..26 holding bytes 1, 4, 0 and 80, a
            // word of all ones and three bytes of 64. func_8002B980 receives it, and its V0 result
            // is stored at +264, where func_80011B3C reads it back.
            c.A0 = c.SP + 16u;
            c.V0 = 32767u;
            psx.WriteU16(c.S2 + 36u, (ushort)c.V0);
            c.V0 = uint.MaxValue;
            psx.WriteU16(c.S2 + 34u, (ushort)c.V0);
            c.V0 = 4u;
            psx.WriteU16(c.S2 + 260u, (ushort)0);
            psx.WriteU8(c.SP + 17u, (byte)c.V0);
            c.V0 = 80u;
            psx.WriteU8(c.SP + 19u, (byte)c.V0);
            c.V0 = uint.MaxValue;
            psx.WriteU32(c.SP + 20u, c.V0);
            c.V0 = 64u;
            psx.WriteU8(c.SP + 16u, (byte)c.S0);
            psx.WriteU8(c.SP + 18u, (byte)0);
            psx.WriteU8(c.SP + 24u, (byte)c.V0);
            psx.WriteU8(c.SP + 25u, (byte)c.V0);
            psx.WriteU8(c.SP + 26u, (byte)c.V0);
            c.RA = 2147555896u;
            MediEvil_game.func_8002B980(c, m);
            c.V1 = 2147614720u;
            // S4 is a table of halfword ids, one per block.
            c.S4 = c.V1 - 17480u;
            psx.WriteU32(c.S2 + 264u, c.V0);
            c.V0 = 1u;
            psx.WriteU32(c.S2 + 40u, c.V0);
            c.V0 = 4096u;
            psx.WriteU16(c.S2 + 38u, (ushort)c.V0);
            while (true)
            {
                Poll(c, m);
                // The counter i is sign-extended from 16 bits, matching the halfword compare
                // below, and runs from 0 to 5.
                c.S0 = c.S3 << 16;
                c.S0 = (uint)((int)c.S0 >> 16);
                c.S1 = c.S0 << 1;
                c.S1 = c.S1 + c.S4;
                c.A0 = psx.ReadU16(c.S1);
                c.RA = 2147555952u;
                // func_8005BB9C returns in V0 a source record for the id.
                MediEvil_game.func_8005BB9C(c, m);
                // Block i starts at +44 + i*32. The nine halfwords at src+0..16 are laid out
                // transposed as a 3-by-3 grid (source element r,c goes to destination c,r); for
                // example, src+2 goes to dest+6.
                c.A1 = c.S0 << 5;
                c.A2 = c.A1 + 44u;
                c.A2 = c.S2 + c.A2;
                c.T4 = psx.ReadU16(c.V0 + 2u);
                c.T5 = psx.ReadU16(c.V0 + 6u);
                c.T6 = psx.ReadU16(c.V0 + 4u);
                c.T7 = psx.ReadU16(c.V0 + 12u);
                psx.WriteU16(c.A2 + 6u, (ushort)c.T4);
                psx.WriteU16(c.A2 + 2u, (ushort)c.T5);
                psx.WriteU16(c.A2 + 12u, (ushort)c.T6);
                psx.WriteU16(c.A2 + 4u, (ushort)c.T7);
                c.T4 = psx.ReadU16(c.V0 + 10u);
                c.T5 = psx.ReadU16(c.V0 + 14u);
                c.T6 = psx.ReadU16(c.V0);
                c.T7 = psx.ReadU16(c.V0 + 8u);
                psx.WriteU16(c.A2 + 14u, (ushort)c.T4);
                psx.WriteU16(c.A2 + 10u, (ushort)c.T5);
                psx.WriteU16(c.A2, (ushort)c.T6);
                psx.WriteU16(c.A2 + 8u, (ushort)c.T7);
                c.T4 = psx.ReadU16(c.V0 + 16u);
                psx.WriteU16(c.A2 + 16u, (ushort)c.T4);
                // The three words at src+20..28 are copied unchanged to block+20..28, which is
                // record +64..72 plus i*32.
                c.V1 = psx.ReadU32(c.V0 + 20u);
                c.A1 = c.A1 + c.S2;
                psx.WriteU32(c.A1 + 64u, c.V1);
                c.V1 = psx.ReadU32(c.V0 + 24u);
                psx.WriteU32(c.A1 + 68u, c.V1);
                c.V0 = psx.ReadU32(c.V0 + 28u);
                psx.WriteU32(c.A1 + 72u, c.V0);
                // func_8009582C gets A0 = 1 and the same id. Its V0 result goes to the word slot
                // at +236 + i*4, just after the last block (44 + 6*32 = 236).
                c.A1 = psx.ReadU16(c.S1);
                c.A0 = 1u;
                c.RA = 2147556088u;
                MediEvil_game.func_8009582C(c, m);
                c.V1 = c.S3 + 1u;
                c.S3 = c.V1;
                c.S0 = c.S0 << 2;
                c.S0 = c.S2 + c.S0;
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = (uint)((int)c.V1 < 6 ? 1 : 0);
                // The store at +236 appears on both paths so that the sixth result is kept when
                // the loop ends.
                if (c.V1 == 0u)
                {
                    break;
                }
                psx.WriteU32(c.S0 + 236u, c.V0);
            }
            psx.WriteU32(c.S0 + 236u, c.V0);
            c.RA = psx.ReadU32(c.SP + 52u);
            c.S4 = psx.ReadU32(c.SP + 48u);
            c.S3 = psx.ReadU32(c.SP + 44u);
            c.S2 = psx.ReadU32(c.SP + 40u);
            c.S1 = psx.ReadU32(c.SP + 36u);
            c.S0 = psx.ReadU32(c.SP + 32u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Passes the word that func_8001199C stored at +264 of the same global record to
        /// MediEvil_game.func_8002BA9C. RA is held in a 24-byte frame around the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011B3C(CpuContext c, IMemory m)
        {
            PSMemory psx = (PSMemory)m; // psx will be used for explicit PSX memory accesses.
            c.V0 = 2148466688u;
            c.V0 = psx.ReadU32(c.V0 - 5768u);
            c.SP = c.SP - 24u;
            psx.WriteU32(c.SP + 16u, c.RA);
            c.A0 = psx.ReadU32(c.V0 + 264u);
            c.RA = 2147556184u;
            MediEvil_game.func_8002BA9C(c, m);
            c.RA = psx.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
