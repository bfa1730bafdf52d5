/*
 * Walks a square bit grid and, for each set bit, toggles the bit at the transposed position, fills
 * a 0x24-byte entry from two word tables and pushes it onto a chain whose head word is T6.
 * func_800115B0 does the whole job in one pass unless bit 0x40 is set, and ends by pushing a base
 * entry. The other methods each resume that same walk at one stage: row, column, bit test, fill,
 * next bit or exit. They read the registers and the 0x50-byte frame func_800115B0 built, so they
 * are valid only on that frame, and their exit paths pop it.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
        // Static C# method for func_800115B0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800115B0(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            
            // Opens a 0x50-byte frame. RA, FP and S0–S7 are saved at 0x28–0x4C. Slots 0x10–0x20
            // hold walk locals: the base entry, the row count, the row stride in words, the second
            // table base and the per-row second-table pointer. The resume entry points below read
            // the same slots.
            c.SP -= 0x50;
            mem.WriteU32(c.SP + 0x2C, c.S1);
            c.S1 = c.A0;
            mem.WriteU32(c.SP + 0x4C, c.RA);
            mem.WriteU32(c.SP + 0x48, c.FP);
            mem.WriteU32(c.SP + 0x44, c.S7);
            mem.WriteU32(c.SP + 0x40, c.S6);
            mem.WriteU32(c.SP + 0x3C, c.S5);
            mem.WriteU32(c.SP + 0x38, c.S4);
            mem.WriteU32(c.SP + 0x34, c.S3);
            mem.WriteU32(c.SP + 0x30, c.S2);
            mem.WriteU32(c.SP + 0x28, c.S0);
            // If bit 0x40 of the halfword at +0xA of the record at [A0+8] is set, no work is done
            // and the function only restores registers and returns.
            c.V0 = mem.ReadU32(c.S1 + 0x8);
            c.V0 = mem.ReadU16(c.V0 + 0xA); // LHU
            c.V0 &= 0x40;
            if (c.V0 != 0)
            {
                c.S0 = c.A1;
            }
            else
            {
                c.S0 = c.A1;
                // S1 and S0 keep the two arguments across the call at 0x800102E8. That call
                // receives the original A0 and A1 with A2 = 8.
                c.A2 = 8;
                c.RA = 0x80011604;
                Dispatcher.Call(c, m, 0x800102E8);
                // The record at [A0+8] is re-read after the call. Its word at +0x2C is the
                // descriptor whose halfwords 0x18, 0x1C and 0x1E size the walk, and whose word
                // +0x20 decides how T6 is found.
                c.V0 = mem.ReadU32(c.S1 + 0x8);
                c.A1 = mem.ReadU32(c.V0 + 0x2C);
                c.A0 = mem.ReadU32(c.A1 + 0x20);
                if (c.A0 == 0)
                {
                    // With a zero word at +0x20, T6 is a slot in the table at [second argument +
                    // 0x78], indexed by the word at 0x80020000 - 15872. For example, index 5 gives
                    // +20 bytes.
                    c.V0 = 0x80020000u;
                    c.V0 = mem.ReadU32(c.V0 - 15872);
                    c.V1 = mem.ReadU32(c.S0 + 0x78);
                    c.V0 <<= 2;
                    c.T6 = c.V1 + c.V0;
                }
                else
                {
                    // Otherwise T6 is the last word of a block of 2^s words. The block base is the
                    // word at A0 + 0x20 + 4·k, where k is the word at 0x1F800004, and s is the
                    // halfword at +0xC. For s = 3 the block spans 32 bytes and T6 = base + 28.
                    c.V0 = 0x1F800000;
                    c.V0 = mem.ReadU32(c.V0 + 0x4);
                    c.V1 = 4;
                    c.V0 <<= 2;
                    c.V0 = c.A0 + c.V0;
                    c.A0 = mem.ReadU16(c.A0 + 0xC); // LHU
                    c.V0 = mem.ReadU32(c.V0 + 0x20);
                    c.V1 <<= (int)(c.A0 & 31);  // SLLV
                    c.V0 = c.V0 + c.V1;
                    c.T6 = c.V0 - 4;
                }
                c.S0 = 0;
                c.V0 = 0x1F800000;
                c.A0 = 0x80020000u;
                c.A2 = c.A0 - 15888;
                c.V0 = mem.ReadU32(c.V0 + 0x4);
                // FP walks the mask rows, starting at the pointer at +0xC of the record at
                // 0x80020000 - 15888. The bit toggles below use that same pointer, so the scan
                // sees its own earlier toggles.
                c.FP = mem.ReadU32(c.A2 + 0xC);
                c.V1 = mem.ReadU16(c.A1 + 0x18); // LHU
                c.V0 <<= 2;
                c.V0 = c.S1 + c.V0;
                c.V0 = mem.ReadU32(c.V0 + 0xC);
                // T9 counts the entries still allowed: the halfword at +0x18 less two. A halfword
                // of 2 or less starts T9 at zero or a wrapped value, which the first decrement
                // makes huge, so no early stop happens.
                c.T9 = c.V1 - 2;
                // The base entry comes from slot k of the table at A0 + 0xC and is saved at
                // SP+0x10 for the final push. New entries start 0x48 bytes (two 0x24 strides) past
                // it.
                c.T2 = c.V0 + 0x48;
                mem.WriteU32(c.SP + 0x10, c.V0);
                // The second table B starts n words into the first table A (S2), where n is the
                // first word of the shared record, so B[i] = A[n + i].
                c.V0 = mem.ReadU32(c.A0 - 15888);
                c.S2 = mem.ReadU32(c.A2 + 0x8);
                c.V0 <<= 2;
                c.V0 = c.S2 + c.V0;
                mem.WriteU32(c.SP + 0x1C, c.V0);
                // S1 is the row stride in bits and S3 = S1/32 the stride in words. The halfword at
                // +0x1C is the row count, and that count divided by 32 (S7) is the number of mask
                // words scanned per row. A count of 40 scans 40 rows but only one word (32
                // columns) of each.
                c.S1 = mem.ReadU16(c.A1 + 0x1E); // LHU
                c.A1 = mem.ReadU16(c.A1 + 0x1C); // LHU
                c.S3 = (uint)((int)c.S1 >> 5);
                c.S7 = c.A1 >> 5;
                mem.WriteU32(c.SP + 0x14, c.A1);
                // A row count of zero skips the walk and goes straight to the final push.
                if (c.A1 == 0)
                {
                    mem.WriteU32(c.SP + 0x18, c.S3);
                }
                else
                {
                    mem.WriteU32(c.SP + 0x18, c.S3);
                    // T7 and S6 split a link word into its low 24-bit pointer field and its high
                    // byte. S5 walks table B one word per row.
                    c.T7 = 0xFF0000;
                    c.T7 |= 0xFFFF;
                    c.S6 = 0xFF000000;
                    c.S5 = c.V0;
                    do
                    {
                        Interrupts.Poll(c, m);
                        c.T8 = c.FP;
                        // With a count below 32, S7 is zero, so no columns are scanned in any row,
                        // though rows are still stepped.
                        if (c.S7 == 0)
                        {
                            c.T1 = 0;
                        }
                        else
                        {
                            c.T1 = 0;
                            // S4 = row·4 indexes A by row. The row's B pointer is parked at
                            // SP+0x20 because S3 is reused as scratch and reloads it for each
                            // entry.
                            c.S4 = c.S0 << 2;
                            mem.WriteU32(c.SP + 0x20, c.S5);
                            do
                            {
                                Interrupts.Poll(c, m);
                                c.T0 = mem.ReadU32(c.T8);
                                if (c.T0 == 0)
                                {
                                    c.V0 = c.T1 << 5;
                                }
                                else
                                {
                                    c.V0 = c.T1 << 5;
                                    // Column word T1 starts at column T1·32, so A2 = T1·32·S1 +
                                    // row is the linear index of the transposed bit. T3 and T4
                                    // point at A[T1·32] and B[T1·32], A3 sits at +0x20 of the next
                                    // entry, and T5 = 31 caps the bit loop at 32 passes. Example:
                                    // T1 = 1, S1 = 64, row 2 gives A2 = 2050.
                                    long product = (long)(int)c.V0 * (long)(int)c.S1;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                    c.T5 = 0x1F;
                                    c.V0 = c.T1 << 7;
                                    c.S3 = mem.ReadU32(c.SP + 0x1C);
                                    c.T3 = c.V0 + c.S2;
                                    c.A3 = c.T2 + 0x20;
                                    c.T4 = c.V0 + c.S3;
                                    c.S3 = c.LO;
                                    c.A2 = c.S3 + c.S0;
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        // Pass b tests bit b of T0, since T0 is shifted right
                                        // after each pass.
                                        c.V0 = c.T0 & 1u;
                                        if (c.V0 == 0)
                                        {
                                            c.A0 = c.A2;
                                        }
                                        else
                                        {
                                            c.A0 = c.A2;
                                            c.S3 = 0x80020000u;
                                            c.S3 -= 15888;
                                            c.V1 = mem.ReadU32(c.S3 + 0xC);
                                            // The toggled bit lives in byte A2 >> 3 at bit A2 −
                                            // 8·trunc(A2/8); the +7 makes the remainder truncate
                                            // toward zero for negative A2. For A2 = 2050 that is
                                            // byte 256 with mask 1 << 2 = 4.
                                            c.V0 = (uint)((int)c.A2 >> 3);
                                            if ((int)c.A2 >= 0)
                                            {
                                                c.A1 = c.V1 + c.V0;
                                            }
                                            else
                                            {
                                                c.A1 = c.V1 + c.V0;
                                                c.A0 = c.A2 + 7;
                                            }
                                            c.A0 = (uint)((int)c.A0 >> 3);
                                            c.A0 <<= 3;
                                            c.A0 = c.A2 - c.A0;
                                            c.V0 = 1;
                                            c.V1 = mem.ReadU8(c.A1);  // LBU
                                            c.V0 <<= (int)(c.A0 & 31);  // SLLV
                                            // XOR clears the transposed bit if it was set, so a
                                            // set pair (r, c) and (c, r) with r < c yields one
                                            // entry. With S1 = 32, scanning row 1 bit 3 toggles
                                            // linear bit 97, which is row 3 bit 1, and row 3 then
                                            // skips it. If that bit was clear, the toggle sets it
                                            // and row c visits it later.
                                            c.V1 = c.V1 ^ c.V0;
                                            c.V0 = c.S4 + c.S2;
                                            mem.WriteU8(c.A1, (byte)c.V1);
                                            c.V0 = mem.ReadU32(c.V0);
                                            // The entry gets A[row] at +0x8, A[column] at +0x10,
                                            // B[row] at +0x18 and B[column] at +0x20.
                                            mem.WriteU32(c.A3 - 0x18, c.V0);
                                            c.V0 = mem.ReadU32(c.T3);
                                            mem.WriteU32(c.A3 - 0x10, c.V0);
                                            c.S3 = mem.ReadU32(c.SP + 0x20);
                                            c.V0 = mem.ReadU32(c.S3);
                                            mem.WriteU32(c.A3 - 0x8, c.V0);
                                            c.V0 = mem.ReadU32(c.T4);
                                            c.T9 = c.T9 - 1;
                                            mem.WriteU32(c.A3, c.V0);
                                            c.A3 = c.A3 + 0x24;
                                            // Pushes the entry onto the chain at T6. The entry's
                                            // low 24 bits take T6's old link and T6's low 24 bits
                                            // take the entry's address, with both high bytes kept.
                                            // Entries end up chained newest first.
                                            c.V1 = mem.ReadU32(c.T2);
                                            c.V0 = mem.ReadU32(c.T6);
                                            c.V1 = c.V1 & c.S6;
                                            c.V0 = c.V0 & c.T7;
                                            c.V1 = c.V1 | c.V0;
                                            mem.WriteU32(c.T2, c.V1);
                                            c.V1 = c.T2 & c.T7;
                                            c.V0 = mem.ReadU32(c.T6);
                                            c.T2 = c.T2 + 0x24;
                                            c.V0 = c.V0 & c.S6;
                                            c.V0 = c.V0 | c.V1;
                                            // Once the entry limit is reached, all three loops are
                                            // abandoned at once.
                                            if (c.T9 == 0)
                                            {
                                                mem.WriteU32(c.T6, c.V0);
                                                goto label_L2;
                                            }
                                            mem.WriteU32(c.T6, c.V0);
                                        }
                                        // An empty T0 ends the word early. Otherwise T3, T4 step
                                        // one column, A2 steps one stride, and T5 reaching zero
                                        // after 32 passes also ends the word.
                                        c.T0 >>= 1;
                                        if (c.T0 == 0)
                                        {
                                            c.V0 = c.T5;
                                            break;
                                        }
                                        c.V0 = c.T5;
                                        c.T4 = c.T4 + 4;
                                        c.T3 = c.T3 + 4;
                                        c.A2 = c.A2 + c.S1;
                                        if (c.V0 == 0)
                                        {
                                            c.T5--;
                                            break;
                                        }
                                        c.T5--;
                                    } while (true);
                                }
                                c.T1++;
                                // The loop runs while T1 is below S7 in a signed compare; T8 moves
                                // one mask word per step.
                                c.V0 = (uint)((int)c.T1 < (int)c.S7 ? 1u : 0u);
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                c.T8 = c.T8 + 4;
                            } while (true);
                            c.T8 = c.T8 + 4;
                        }
                        // Next row: FP advances by four times the word stride at SP+0x18, and rows
                        // continue while S0 is below the count at SP+0x14.
                        c.S3 = mem.ReadU32(c.SP + 0x18);
                        c.S0++;
                        c.V0 = c.S3 << 2;
                        c.S3 = mem.ReadU32(c.SP + 0x14);
                        c.FP = c.FP + c.V0;
                        c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1u : 0u);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.S5 = c.S5 + 4;
                    } while (true);
                    c.S5 = c.S5 + 4;
                }
            label_L2:
                c.A0 = 0xFF0000;
                c.A0 |= 0xFFFF;
                c.A1 = 0xFF000000;
                c.S3 = mem.ReadU32(c.SP + 0x10);
                c.V0 = mem.ReadU32(c.T6);
                c.V1 = mem.ReadU32(c.S3);
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 & c.A1;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(c.S3, c.V1);
                c.V0 = mem.ReadU32(c.T6);
                c.A0 = c.S3 & c.A0;
                c.V0 = c.V0 & c.A1;
                c.V0 = c.V0 | c.A0;
                mem.WriteU32(c.T6, c.V0);
            }
            // The early return for bit 0x40 also lands here.
            c.RA = mem.ReadU32(c.SP + 0x4C);
            c.FP = mem.ReadU32(c.SP + 0x48);
            c.S7 = mem.ReadU32(c.SP + 0x44);
            c.S6 = mem.ReadU32(c.SP + 0x40);
            c.S5 = mem.ReadU32(c.SP + 0x3C);
            c.S4 = mem.ReadU32(c.SP + 0x38);
            c.S3 = mem.ReadU32(c.SP + 0x34);
            c.S2 = mem.ReadU32(c.SP + 0x30);
            c.S1 = mem.ReadU32(c.SP + 0x2C);
            c.S0 = mem.ReadU32(c.SP + 0x28);
            c.SP += 0x50;
        }

        // Row entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800116D4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Restarts T8 at the row's first mask word. With no column words, control goes
            // straight to the row step; otherwise S5 is parked at SP+0x20 and columns are scanned
            // from T1 = 0.
            c.T8 = c.FP;
            if (c.S7 == 0)
            {
                c.T1 = 0;
                func_80011808(c, m);
                return;
            }
            c.T1 = 0;
            c.S4 = c.S0 << 2;
            mem.WriteU32(c.SP + 0x20, c.S5);
            func_800116E8(c, m);
        }

        // Column entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800116E8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // A zero column word goes to the next-column step. Otherwise the per-word setup
            // matches the main loop: A2, T3, T4 and A3 are derived and T5 = 31.
            c.T0 = mem.ReadU32(c.T8);
            if (c.T0 == 0)
            {
                c.V0 = c.T1 << 5;
                func_800117F8(c, m);
                return;
            }
            c.V0 = c.T1 << 5;
            long product = (long)(int)c.V0 * (long)(int)c.S1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T5 = 0x1F;
            c.V0 = c.T1 << 7;
            c.S3 = mem.ReadU32(c.SP + 0x1C);
            c.T3 = c.V0 + c.S2;
            c.A3 = c.T2 + 0x20;
            c.T4 = c.V0 + c.S3;
            c.S3 = c.LO;
            c.A2 = c.S3 + c.S0;
            func_8001171C_hh(c, m);
        }

        // Bit test entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_8001171C_hh(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // A clear low bit goes to the next-bit step. A set bit first computes the byte address
            // (A1) and bit number (A0) of transposed index A2, then continues through the
            // dispatcher at 0x80011750.
            c.V0 = c.T0 & 1u;
            if (c.V0 == 0)
            {
                c.A0 = c.A2;
                func_800117D8(c, m);
                return;
            }
            c.A0 = c.A2;
            c.S3 = 0x80020000u;
            c.S3 -= 15888;
            c.V1 = mem.ReadU32(c.S3 + 0xC);
            c.V0 = (uint)((int)c.A2 >> 3);
            if ((int)c.A2 >= 0)
            {
                c.A1 = c.V1 + c.V0;
            }
            else
            {
                c.A1 = c.V1 + c.V0;
                c.A0 = c.A2 + 7;
            }
            c.A0 = (uint)((int)c.A0 >> 3);
            c.A0 <<= 3;
            c.A0 = c.A2 - c.A0;
            Dispatcher.Call(c, m, 0x80011750);
        }

        // Flag toggle and entry fill of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011750_hh(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Toggles bit A0 of byte A1 and fills and pushes one entry as the main loop does, then
            // decrements the entry count T9.
            c.V0 = 1;
            c.V1 = mem.ReadU8(c.A1);  // LBU
            c.V0 <<= (int)(c.A0 & 31);  // SLLV
            c.V1 = c.V1 ^ c.V0;
            c.V0 = c.S4 + c.S2;
            mem.WriteU8(c.A1, (byte)c.V1);
            c.V0 = mem.ReadU32(c.V0);
            mem.WriteU32(c.A3 - 0x18, c.V0);
            c.V0 = mem.ReadU32(c.T3);
            mem.WriteU32(c.A3 - 0x10, c.V0);
            c.S3 = mem.ReadU32(c.SP + 0x20);
            c.V0 = mem.ReadU32(c.S3);
            mem.WriteU32(c.A3 - 0x8, c.V0);
            c.V0 = mem.ReadU32(c.T4);
            c.T9 = c.T9 - 1;
            mem.WriteU32(c.A3, c.V0);
            c.A3 = c.A3 + 0x24;
            c.V1 = mem.ReadU32(c.T2);
            c.V0 = mem.ReadU32(c.T6);
            c.V1 = c.V1 & c.S6;
            c.V0 = c.V0 & c.T7;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.T2, c.V1);
            c.V1 = c.T2 & c.T7;
            c.V0 = mem.ReadU32(c.T6);
            c.T2 = c.T2 + 0x24;
            c.V0 = c.V0 & c.S6;
            c.V0 = c.V0 | c.V1;
            // While T9 is nonzero, the walk continues at the next bit through the dispatcher at
            // 0x8001171C, with T5 decremented first, or moves to the next column.
            if (c.T9 != 0)
            {
                mem.WriteU32(c.T6, c.V0);
                c.T0 >>= 1;
                if (c.T0 == 0)
                {
                    c.V0 = c.T5;
                }
                else
                {
                    c.V0 = c.T5;
                    c.T4 = c.T4 + 4;
                    c.T3 = c.T3 + 4;
                    c.A2 = c.A2 + c.S1;
                    if (c.V0 != 0)
                    {
                        c.T5--;
                        Dispatcher.Call(c, m, 0x8001171C);
                        return;
                    }
                    c.T5--;
                }
                func_800117F8(c, m);
                return;
            }
            // The limit was reached, so this path does the base-entry push, restores the ten saved
            // registers and pops the frame, ending the walk here.
            mem.WriteU32(c.T6, c.V0);
            c.A0 = 0xFF0000;
            c.A0 |= 0xFFFF;
            c.A1 = 0xFF000000;
            c.S3 = mem.ReadU32(c.SP + 0x10);
            c.V0 = mem.ReadU32(c.T6);
            c.V1 = mem.ReadU32(c.S3);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.S3, c.V1);
            c.V0 = mem.ReadU32(c.T6);
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            mem.WriteU32(c.T6, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x4C);
            c.FP = mem.ReadU32(c.SP + 0x48);
            c.S7 = mem.ReadU32(c.SP + 0x44);
            c.S6 = mem.ReadU32(c.SP + 0x40);
            c.S5 = mem.ReadU32(c.SP + 0x3C);
            c.S4 = mem.ReadU32(c.SP + 0x38);
            c.S3 = mem.ReadU32(c.SP + 0x34);
            c.S2 = mem.ReadU32(c.SP + 0x30);
            c.S1 = mem.ReadU32(c.SP + 0x2C);
            c.S0 = mem.ReadU32(c.SP + 0x28);
            c.SP += 0x50;
        }

        // Next bit entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800117D8(CpuContext c, IMemory m)
        {
            // Steps past a clear bit. An empty T0 goes to the next column. Otherwise T3, T4 and A2
            // advance one column, and control continues through the dispatcher at 0x8001171C while
            // T5 is nonzero, or at 0x800117F4 when it is zero.
            c.T0 >>= 1;
            if (c.T0 == 0)
            {
                c.V0 = c.T5;
                func_800117F8(c, m);
                return;
            }
            c.V0 = c.T5;
            c.T4 = c.T4 + 4;
            c.T3 = c.T3 + 4;
            c.A2 = c.A2 + c.S1;
            if (c.V0 != 0)
            {
                Dispatcher.Call(c, m, 0x8001171C);
                return;
            }
            Dispatcher.Call(c, m, 0x800117F4);
        }

        // Bit loop exit entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800117F4_hh(CpuContext c, IMemory m)
        {
            // T5 is decremented before the column step; each new column word resets it to 31.
            c.T5--;
            func_800117F8(c, m);
        }

        // Next column entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_800117F8(CpuContext c, IMemory m)
        {
            // Moves to the next mask word while T1 is below S7 in a signed compare, otherwise to
            // the row step. T8 advances one word either way.
            c.T1++;
            c.V0 = (uint)((int)c.T1 < (int)c.S7 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.T8 = c.T8 + 4;
                func_800116E8(c, m);
                return;
            }
            c.T8 = c.T8 + 4;
            func_80011808(c, m);
        }

        // Next row entry of the grid walk
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void func_80011808(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // Advances FP by the word stride at SP+0x18 and S0 by one. While rows remain, the row
            // entry runs again; otherwise this path does the base-entry push and pops the
            // 0x50-byte frame, finishing as func_800115B0 does.
            c.S3 = mem.ReadU32(c.SP + 0x18);
            c.S0++;
            c.V0 = c.S3 << 2;
            c.S3 = mem.ReadU32(c.SP + 0x14);
            c.FP = c.FP + c.V0;
            c.V0 = (uint)((int)c.S0 < (int)c.S3 ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.S5 = c.S5 + 4;
                func_800116D4(c, m);
                return;
            }
            c.S5 = c.S5 + 4;
            c.A0 = 0xFF0000;
            c.A0 |= 0xFFFF;
            c.A1 = 0xFF000000;
            c.S3 = mem.ReadU32(c.SP + 0x10);
            c.V0 = mem.ReadU32(c.T6);
            c.V1 = mem.ReadU32(c.S3);
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 & c.A1;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.S3, c.V1);
            c.V0 = mem.ReadU32(c.T6);
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A1;
            c.V0 = c.V0 | c.A0;
            mem.WriteU32(c.T6, c.V0);
            c.RA = mem.ReadU32(c.SP + 0x4C);
            c.FP = mem.ReadU32(c.SP + 0x48);
            c.S7 = mem.ReadU32(c.SP + 0x44);
            c.S6 = mem.ReadU32(c.SP + 0x40);
            c.S5 = mem.ReadU32(c.SP + 0x3C);
            c.S4 = mem.ReadU32(c.SP + 0x38);
            c.S3 = mem.ReadU32(c.SP + 0x34);
            c.S2 = mem.ReadU32(c.SP + 0x30);
            c.S1 = mem.ReadU32(c.SP + 0x2C);
            c.S0 = mem.ReadU32(c.SP + 0x28);
            c.SP += 0x50;
        }

    }
}
