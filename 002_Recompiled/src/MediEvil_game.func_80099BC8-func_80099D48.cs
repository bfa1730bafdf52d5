/*
 * Walks a buffer of records grouped under 4-byte headers, each header holding a halfword type and
 * a halfword count, with per-type halfword tables giving each record's length in words.
 * func_80099C0C sums a per-type weight over such a group list. func_80099C80 walks the whole list
 * and stamps a byte at the end of every record whose type is below 16, setting value 2 in that
 * byte when a flag found through the word at GP+1984 is set. func_80099D08, func_80099D48,
 * func_80099CDC and func_80099CA0 run the same per-record steps as separate entries that chain
 * into each other, so they rely on T1, T4, T5, T6, A0 to A3 holding what those steps of
 * func_80099C80 would hold. All state passes through CpuContext registers, and func_80099BC8 only
 * picks one of two other routines by a bit in the word at A0+8.
 */
using Recompiled;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Numerics;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled {
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Chooses func_800A2150 when bit 3 (mask 8) of the word at A0+8 is set and func_800B36CC
        /// otherwise. A0 reaches the chosen routine unchanged, and V0 then holds the masked value,
        /// 8 or 0. RA is saved at SP+16 inside a 24-byte frame before being overwritten for the
        /// call and restored afterwards, so the caller's RA survives; the two SP adjustments must
        /// stay balanced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099BC8(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.SP = c.SP - 24u;
            memory.WriteU32((uint)(c.SP + 16u), (uint)c.RA);
            c.V0 = memory.ReadU32((uint)(c.A0 + 8u));
            c.V0 = c.V0 & 8u;
            if (c.V0 != 0u)
            {
                c.RA = 2148113388u;
                func_800A2150(c, m);
            }
            else
            {
                c.RA = 2148113404u;
                func_800B36CC(c, m);
            }
            c.RA = memory.ReadU32((uint)(c.SP + 16u));
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns in V0 the sum, over the group headers at the pointer stored at A0+16, of each
        /// group's count times a per-type halfword from the T1 table, until the counts use up the
        /// total halfword at A0+8. Each group's body of count times the T0-table entry words is
        /// skipped. Example: total 5, groups (type 2, count 3) and (type 4, count 2) give 3*T1[2] +
        /// 2*T1[4], and A1 ends past both bodies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099C0C(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.A2 = memory.ReadU16((uint)(c.A0 + 8u));
            c.A1 = memory.ReadU32((uint)(c.A0 + 16u));
            // An empty total returns 0 without reading the list.
            if (c.A2 == 0u)
            {
                c.A3 = 0u;
            }
            else
            {
                c.A3 = 0u;
                c.V0 = 2148401152u;
                c.T1 = c.V0 + 2836u;
                c.V0 = 2148401152u;
                c.T0 = c.V0 + 2868u;
                // The loop ends only when A2 reaches exactly zero; a group count larger than what
                // remains wraps A2 around instead of ending the walk.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = memory.ReadU16((uint)c.A1);
                    c.V1 = memory.ReadU16((uint)(c.A1 + 2u));
                    // The type is doubled to index halfword tables, and the same byte offset is
                    // used for both the T1 and the T0 table.
                    c.V0 = c.V0 << 1;
                    c.A0 = c.V0 + c.T1;
                    c.A0 = memory.ReadU16((uint)c.A0);
                    c.V1 = c.V1 & 65535u;
                    {
                        // Signed 32x32 product split into HI and LO; only LO is used afterwards,
                        // so any high part of the product is dropped.
                        long __mult = (long)(int)c.V1 * (long)(int)c.A0;
                        c.LO = (uint)__mult;
                        c.HI = (uint)(__mult >> 32);
                    }
                    c.V0 = c.V0 + c.T0;
                    c.A0 = c.LO;
                    c.V0 = memory.ReadU16((uint)c.V0);
                    {
                        long __mult = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)__mult;
                        c.HI = (uint)(__mult >> 32);
                    }
                    // A1 passes the 4-byte header here; the body is skipped either inside the loop
                    // or, for the last group, after it, so A1 always ends past the final body.
                    c.A1 = c.A1 + 4u;
                    c.A2 = c.A2 - c.V1;
                    c.A3 = c.A3 + c.A0;
                    c.T3 = c.LO;
                    // Body length in bytes: count times words per record, times 4.
                    c.V0 = c.T3 << 2;
                    if (c.A2 == 0u)
                    {
                        break;
                    }

                    c.A1 = c.A1 + c.V0;
                }

                c.A1 = c.A1 + c.V0;
            }

            c.V0 = c.A3;
        }

        /// <summary>
        /// Walks T1 records, grouped under 4-byte headers read from the pointer at A0+16, and
        /// writes one byte at the last byte of each record whose type is below 16. The byte comes
        /// from a per-type table at A2. It gets value 2 OR-ed in when A1 is nonzero and a flag
        /// reached through a halfword inside the record, at a type-dependent distance from its end,
        /// has bit 0 set. If a type's word in the T5 table is none of the five handled values, the
        /// walk switches to a block phase that fills fixed-size entries, dispatches or copies
        /// words, according to that value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099C80(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            c.T1 = memory.ReadU16((uint)(c.A0 + 8u));
            c.A0 = memory.ReadU32((uint)(c.A0 + 16u));
            // With a zero count only the two header fields are read; T4 is still set to 65535
            // before returning.
            if (c.T1 == 0u)
            {
                c.T4 = 65535u;
                return;
            }
            // T4 is the value a halfword counter takes when decremented from 0; each group-end
            // test in the first phase compares a masked decrement against it.
            c.T4 = 65535u;
            // T6 points at the halfword table of record sizes in words, and T5 at the word table
            // holding one 4-byte entry per type.
            c.V0 = 2148401152u;
            c.T6 = c.V0 + 2868u;
            c.V0 = 2148270080u;
            c.T5 = c.V0 + 27140u;

            const uint noBlock = 2148115040u;
            uint block = noBlock;
            bool enterBlocks = false;
            do
            {
                Interrupts.Poll(c, m);
                // Header layout is a halfword type at offset 0 and a halfword count at offset 2.
                // A3 holds count minus 1, so a group ends when A3 wraps to 65535.
                c.A3 = memory.ReadU16((uint)(c.A0 + 2u));
                c.V1 = memory.ReadU16((uint)c.A0);
                c.V0 = c.A3 - 1u;
                c.A3 = c.V0;
                c.V0 = c.V0 & 65535u;
                // A header whose count is 0 is only skipped. It uses up none of T1.
                if (c.V0 == c.T4)
                {
                    c.A0 = c.A0 + 4u;
                }
                else
                {
                    c.A0 = c.A0 + 4u;
                    // For type n: T3 = T6 + 2n, T2 = T5 + 4n, and A2 = table base + 2900 + 2n. A2
                    // is read with ReadU8, so only the first byte of each 2-byte slot is used.
                    c.T0 = c.V1 & 65535u;
                    c.V1 = c.T0 << 1;
                    c.T3 = c.V1 + c.T6;
                    c.V0 = c.T0 << 2;
                    c.T2 = c.V0 + c.T5;
                    c.V0 = 2148401152u;
                    c.V0 = c.V0 + 2900u;
                    c.A2 = c.V1 + c.V0;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // A0 moves past the whole record first, so the later offsets A0-1 and
                        // A0-flagOffset count back from the record's end. Example: a header at
                        // 0x100 and a 5-word record leave A0 at 0x118, and the stamped byte at
                        // 0x117.
                        c.V0 = memory.ReadU16((uint)c.T3);
                        c.V0 = c.V0 << 2;
                        c.A0 = c.A0 + c.V0;
                        // Types 16 and above have no entry read from the T5 table and get no
                        // write, but they still count toward A3 and T1.
                        c.V0 = (uint)(c.T0 < 16u ? 1 : 0);
                        if (c.V0 == 0u)
                        {
                            c.V0 = c.A3 - 1u;
                        }
                        else
                        {
                            c.V0 = c.A3 - 1u;
                            c.V0 = memory.ReadU32((uint)c.T2);
                            uint entry = c.V0;
                            uint flagOffset;
                            // Each recognised entry selects how far back from the record's end the
                            // flag index halfword sits, and offset 0 means no flag lookup. Any
                            // other entry ends the first phase with block set to it.
                            if (entry == 2148113672u || entry == 2148113800u)
                            {
                                flagOffset = 6u;
                            }
                            else if (entry == 2148113736u)
                            {
                                flagOffset = 18u;
                            }
                            else if (entry == 2148113864u)
                            {
                                flagOffset = 8u;
                            }
                            else if (entry == 2148113928u)
                            {
                                flagOffset = 0u;
                            }
                            else
                            {
                                block = entry;
                                enterBlocks = true;
                                break;
                            }

                            bool flagged = false;
                            // The flag is looked up only when A1 is nonzero. The halfword at
                            // A0-flagOffset indexes the word array whose address is at GP+1984;
                            // that word is a pointer, and bit 0 of the halfword it points at is
                            // the flag.
                            if (flagOffset != 0u && c.A1 != 0u)
                            {
                                c.V0 = memory.ReadU16((uint)(c.A0 - flagOffset));
                                c.V1 = memory.ReadU32((uint)(c.GP + 1984u));
                                c.V0 = c.V0 << 2;
                                c.V0 = c.V0 + c.V1;
                                c.V0 = memory.ReadU32((uint)c.V0);
                                c.V0 = memory.ReadU16((uint)c.V0);
                                c.V0 = c.V0 & 1u;
                                flagged = c.V0 != 0u;
                            }
                            c.V0 = memory.ReadU8((uint)c.A2);
                            if (flagged)
                            {
                                c.V0 = c.V0 | 2u;
                            }
                            // The stamped byte is the type's table byte with 2 OR-ed in when
                            // flagged. For example, table byte 0x24 becomes 0x26.
                            memory.WriteU8((uint)(c.A0 - 1u), unchecked((byte)(c.V0)));
                            c.V0 = c.A3 - 1u;
                        }
                        c.A3 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T4)
                        {
                            break;
                        }
                        // T1 drops once per packet. The outer decrement covers the last packet of
                        // a group. The walk ends when T1 is exactly 0.
                        c.T1 = c.T1 - 1u;
                    }
                    // A break out of the inner loop for an unhandled entry must also leave the
                    // outer loop, which skips the decrement of T1.
                    if (enterBlocks)
                    {
                        break;
                    }
                    c.T1 = c.T1 - 1u;
                }
            } while (c.T1 != 0u);

            // Arriving here with enterBlocks false means T1 reached exactly 0 and every record was
            // handled.
            if (!enterBlocks)
            {
                return;
            }

            // Block phase: block holds a table entry, and each known value selects a fill routine.
            // After each routine the next header is read from T1 and its type's entry is fetched
            // from the word table at T9. T1 walks the source headers, A1 walks the output entries,
            // and T2 counts down the records still to process.
            while (true)
            {
                switch (block)
                {
                    // Each fill case decrements T0 and skips its loop when the masked result
                    // equals T6. Otherwise the loop runs once per record until T0, decremented
                    // from 0, becomes 65535. This case writes the low byte of T8 at A1+3 and 32 at
                    // A1+7 for each 20-byte entry, and moves T1 on by 12 per record.
                    case 2148114060u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.V1 = c.A1 + 7u;
                            break;
                        }
                        c.V1 = c.A1 + 7u;
                        c.A3 = 32u;
                        c.A0 = 65535u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            memory.WriteU8((uint)(c.V1 - 4u), unchecked((byte)(c.T8)));
                            memory.WriteU8((uint)c.V1, unchecked((byte)(c.A3)));
                            c.V1 = c.V1 + 20u;
                            c.A1 = c.A1 + 20u;
                            c.T1 = c.T1 + 12u;
                            c.V0 = c.T0 - 1u;
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 65535u;
                            if (c.V0 == c.A0)
                            {
                                break;
                            }
                            // T2 falls once per extra record inside the loop and once after it, so
                            // a run of n records lowers T2 by exactly n.
                            c.T2 = c.T2 - 1u;
                        }
                        c.T2 = c.T2 - 1u;
                        break;

                    // Same pattern with 24-byte entries: 5 at A1+3 and 40 at A1+7, with T1
                    // advancing 16 per record.
                    case 2148114136u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.V1 = c.A1 + 7u;
                            break;
                        }
                        c.V1 = c.A1 + 7u;
                        c.T3 = 5u;
                        c.A3 = 40u;
                        c.A0 = 65535u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            memory.WriteU8((uint)(c.V1 - 4u), unchecked((byte)(c.T3)));
                            memory.WriteU8((uint)c.V1, unchecked((byte)(c.A3)));
                            c.V1 = c.V1 + 24u;
                            c.A1 = c.A1 + 24u;
                            c.T1 = c.T1 + 16u;
                            c.V0 = c.T0 - 1u;
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 65535u;
                            if (c.V0 == c.A0)
                            {
                                break;
                            }
                            c.T2 = c.T2 - 1u;
                        }
                        c.T2 = c.T2 - 1u;
                        break;

                    // For each 32-byte entry this case writes 7 at A1+3 and 36 at A1+7. It copies
                    // words from T1+8 and T1+12 to A1+12 and A1+20, and a halfword from T1+16 to
                    // A1+28, with T1 advancing 24 per record. T2 drops once per pass inside the
                    // loop.
                    case 2148114216u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.T5 = 7u;
                            break;
                        }
                        c.T5 = 7u;
                        c.T4 = 36u;
                        c.T3 = 65535u;
                        c.A3 = c.T1 + 16u;
                        c.A0 = c.A1 + 28u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.A1 + 32u;
                            c.T1 = c.T1 + 24u;
                            c.T2 = c.T2 - 1u;
                            c.V1 = c.T0 - 1u;
                            memory.WriteU8((uint)(c.A0 - 25u), unchecked((byte)(c.T5)));
                            memory.WriteU8((uint)(c.A0 - 21u), unchecked((byte)(c.T4)));
                            c.V0 = memory.ReadU32((uint)(c.A3 - 8u));
                            c.T0 = c.V1;
                            memory.WriteU32((uint)(c.A0 - 16u), c.V0);
                            c.V0 = memory.ReadU32((uint)(c.A3 - 4u));
                            c.V1 = c.V1 & 65535u;
                            memory.WriteU32((uint)(c.A0 - 8u), c.V0);
                            c.V0 = memory.ReadU16((uint)c.A3);
                            c.A3 = c.A3 + 24u;
                            memory.WriteU16((uint)c.A0, unchecked((ushort)(c.V0)));
                            if (c.V1 == c.T3)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 32u;
                        }
                        c.A0 = c.A0 + 32u;
                        break;

                    // For each 40-byte entry this case writes 9 at A1+3 and 44 at A1+7. It copies
                    // words from T1+12 and T1+16 to A1+12 and A1+20, the halfword at T1+20 to
                    // A1+36 and the halfword at T1+22 to A1+28, with T1 advancing 28 per record.
                    case 2148114328u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.T5 = 9u;
                            break;
                        }
                        c.T5 = 9u;
                        c.T4 = 44u;
                        c.T3 = 65535u;
                        c.A3 = c.T1 + 22u;
                        c.A0 = c.A1 + 28u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.A1 + 40u;
                            c.T1 = c.T1 + 28u;
                            c.T2 = c.T2 - 1u;
                            memory.WriteU8((uint)(c.A0 - 25u), unchecked((byte)(c.T5)));
                            memory.WriteU8((uint)(c.A0 - 21u), unchecked((byte)(c.T4)));
                            c.V0 = memory.ReadU32((uint)(c.A3 - 10u));
                            c.V1 = c.T0 - 1u;
                            memory.WriteU32((uint)(c.A0 - 16u), c.V0);
                            c.V0 = memory.ReadU32((uint)(c.A3 - 6u));
                            c.T0 = c.V1;
                            memory.WriteU32((uint)(c.A0 - 8u), c.V0);
                            c.V0 = memory.ReadU16((uint)(c.A3 - 2u));
                            c.V1 = c.V1 & 65535u;
                            memory.WriteU16((uint)(c.A0 + 8u), unchecked((ushort)(c.V0)));
                            c.V0 = memory.ReadU16((uint)c.A3);
                            c.A3 = c.A3 + 28u;
                            memory.WriteU16((uint)c.A0, unchecked((ushort)(c.V0)));
                            if (c.V1 == c.T3)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 40u;
                        }
                        c.A0 = c.A0 + 40u;
                        break;

                    // Same tagging pattern with 28-byte entries: 6 at A1+3 and 48 at A1+7, with T1
                    // advancing 16 per record.
                    case 2148114448u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.V1 = c.A1 + 7u;
                            break;
                        }
                        c.V1 = c.A1 + 7u;
                        c.T3 = 6u;
                        c.A3 = 48u;
                        c.A0 = 65535u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            memory.WriteU8((uint)(c.V1 - 4u), unchecked((byte)(c.T3)));
                            memory.WriteU8((uint)c.V1, unchecked((byte)(c.A3)));
                            c.V1 = c.V1 + 28u;
                            c.A1 = c.A1 + 28u;
                            c.T1 = c.T1 + 16u;
                            c.V0 = c.T0 - 1u;
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 65535u;
                            if (c.V0 == c.A0)
                            {
                                break;
                            }
                            c.T2 = c.T2 - 1u;
                        }
                        c.T2 = c.T2 - 1u;
                        break;

                    // Same tagging pattern with 36-byte entries: 8 at A1+3 and 56 at A1+7, with T1
                    // advancing 20 per record.
                    case 2148114528u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.V1 = c.A1 + 7u;
                            break;
                        }
                        c.V1 = c.A1 + 7u;
                        c.T3 = 8u;
                        c.A3 = 56u;
                        c.A0 = 65535u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            memory.WriteU8((uint)(c.V1 - 4u), unchecked((byte)(c.T3)));
                            memory.WriteU8((uint)c.V1, unchecked((byte)(c.A3)));
                            c.V1 = c.V1 + 36u;
                            c.A1 = c.A1 + 36u;
                            c.T1 = c.T1 + 20u;
                            c.V0 = c.T0 - 1u;
                            c.T0 = c.V0;
                            c.V0 = c.V0 & 65535u;
                            if (c.V0 == c.A0)
                            {
                                break;
                            }
                            c.T2 = c.T2 - 1u;
                        }
                        c.T2 = c.T2 - 1u;
                        break;

                    // For each 40-byte entry this case writes 9 at A1+3 and 52 at A1+7. It copies
                    // words from T1+12 and T1+16 to A1+12 and A1+24, and the halfword at T1+20 to
                    // A1+36, with T1 advancing 28 per record.
                    case 2148114608u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.T5 = 9u;
                            break;
                        }
                        c.T5 = 9u;
                        c.T4 = 52u;
                        c.T3 = 65535u;
                        c.A3 = c.T1 + 20u;
                        c.A0 = c.A1 + 36u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.A1 + 40u;
                            c.T1 = c.T1 + 28u;
                            c.T2 = c.T2 - 1u;
                            c.V1 = c.T0 - 1u;
                            memory.WriteU8((uint)(c.A0 - 33u), unchecked((byte)(c.T5)));
                            memory.WriteU8((uint)(c.A0 - 29u), unchecked((byte)(c.T4)));
                            c.V0 = memory.ReadU32((uint)(c.A3 - 8u));
                            c.T0 = c.V1;
                            memory.WriteU32((uint)(c.A0 - 24u), c.V0);
                            c.V0 = memory.ReadU32((uint)(c.A3 - 4u));
                            c.V1 = c.V1 & 65535u;
                            memory.WriteU32((uint)(c.A0 - 12u), c.V0);
                            c.V0 = memory.ReadU16((uint)c.A3);
                            c.A3 = c.A3 + 28u;
                            memory.WriteU16((uint)c.A0, unchecked((ushort)(c.V0)));
                            if (c.V1 == c.T3)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 40u;
                        }
                        c.A0 = c.A0 + 40u;
                        break;

                    // For each 52-byte entry this case writes 12 at A1+3 and 60 at A1+7. It copies
                    // words from T1+16 and T1+20 to A1+12 and A1+24, the halfword at T1+24 to
                    // A1+48 and the halfword at T1+26 to A1+36, with T1 advancing 36 per record.
                    case 2148114720u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            c.T5 = 12u;
                            break;
                        }
                        c.T5 = 12u;
                        c.T4 = 60u;
                        c.T3 = 65535u;
                        c.A3 = c.T1 + 26u;
                        c.A0 = c.A1 + 36u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.A1 + 52u;
                            c.T1 = c.T1 + 36u;
                            c.T2 = c.T2 - 1u;
                            memory.WriteU8((uint)(c.A0 - 33u), unchecked((byte)(c.T5)));
                            memory.WriteU8((uint)(c.A0 - 29u), unchecked((byte)(c.T4)));
                            c.V0 = memory.ReadU32((uint)(c.A3 - 10u));
                            c.V1 = c.T0 - 1u;
                            memory.WriteU32((uint)(c.A0 - 24u), c.V0);
                            c.V0 = memory.ReadU32((uint)(c.A3 - 6u));
                            c.T0 = c.V1;
                            memory.WriteU32((uint)(c.A0 - 12u), c.V0);
                            c.V0 = memory.ReadU16((uint)(c.A3 - 2u));
                            c.V1 = c.V1 & 65535u;
                            memory.WriteU16((uint)(c.A0 + 12u), unchecked((ushort)(c.V0)));
                            c.V0 = memory.ReadU16((uint)c.A3);
                            c.A3 = c.A3 + 36u;
                            memory.WriteU16((uint)c.A0, unchecked((ushort)(c.V0)));
                            if (c.V1 == c.T3)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 52u;
                        }
                        c.A0 = c.A0 + 52u;
                        break;

                    // For each 40-byte entry this case writes 9 at A1+3 and 52 at A1+7. It then
                    // copies the halfwords at offsets 10 and 6 of the structure whose address is
                    // at GP+1988 to A1+26 and A1+14. It reads nothing from the T1 records, but
                    // still advances T1 by 24 per record.
                    case 2148114840u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 == c.T6)
                        {
                            break;
                        }
                        c.T4 = 9u;
                        c.T3 = 52u;
                        c.A3 = 65535u;
                        c.A0 = c.A1 + 14u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = c.A1 + 40u;
                            memory.WriteU8((uint)(c.A0 - 11u), unchecked((byte)(c.T4)));
                            memory.WriteU8((uint)(c.A0 - 7u), unchecked((byte)(c.T3)));
                            c.V1 = memory.ReadU32((uint)(c.GP + 1988u));
                            c.T1 = c.T1 + 24u;
                            c.V0 = memory.ReadU16((uint)(c.V1 + 10u));
                            c.T2 = c.T2 - 1u;
                            memory.WriteU16((uint)(c.A0 + 12u), unchecked((ushort)(c.V0)));
                            c.V0 = c.T0 - 1u;
                            c.T0 = c.V0;
                            c.V1 = memory.ReadU16((uint)(c.V1 + 6u));
                            c.V0 = c.V0 & 65535u;
                            memory.WriteU16((uint)c.A0, unchecked((ushort)(c.V1)));
                            if (c.V0 == c.A3)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 40u;
                        }
                        c.A0 = c.A0 + 40u;
                        break;

                    // Same as the previous case with 52-byte entries, tags 12 and 60, and T1
                    // advancing 28 per record.
                    case 2148114944u:
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (c.V0 != c.T6)
                        {
                            c.T4 = 12u;
                            c.T3 = 60u;
                            c.A3 = 65535u;
                            c.A0 = c.A1 + 14u;
                            while (true)
                            {
                                Interrupts.Poll(c, m);
                                c.A1 = c.A1 + 52u;
                                memory.WriteU8((uint)(c.A0 - 11u), unchecked((byte)(c.T4)));
                                memory.WriteU8((uint)(c.A0 - 7u), unchecked((byte)(c.T3)));
                                c.V1 = memory.ReadU32((uint)(c.GP + 1988u));
                                c.T1 = c.T1 + 28u;
                                c.V0 = memory.ReadU16((uint)(c.V1 + 10u));
                                c.T2 = c.T2 - 1u;
                                memory.WriteU16((uint)(c.A0 + 12u), unchecked((ushort)(c.V0)));
                                c.V0 = c.T0 - 1u;
                                c.T0 = c.V0;
                                c.V1 = memory.ReadU16((uint)(c.V1 + 6u));
                                c.V0 = c.V0 & 65535u;
                                memory.WriteU16((uint)c.A0, unchecked((ushort)(c.V1)));
                                if (c.V0 == c.A3)
                                {
                                    break;
                                }
                                c.A0 = c.A0 + 52u;
                            }
                            c.A0 = c.A0 + 52u;
                        }
                        break;

                    // noBlock is used after a header whose type is 16 or more. Nothing is written
                    // for it, and only the T2 test follows.
                    case noBlock:
                        break;

                    // An entry with no case here goes to Dispatcher.Call through V0, which holds
                    // the same word as block. This method then returns without running its final
                    // copy step.
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }

                // T2 is tested only between blocks, and reaching 0 ends the block phase.
                if (c.T2 == 0u)
                {
                    break;
                }

                Interrupts.Poll(c, m);
                // Next header at T1: its count goes into T0, and its type is checked against 16
                // before it indexes the T9 table at 4 bytes per type.
                c.T0 = memory.ReadU16((uint)(c.T1 + 2u));
                c.V0 = memory.ReadU16((uint)c.T1);
                c.V1 = c.V0 & 65535u;
                c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.T1 = c.T1 + 4u;
                    block = noBlock;
                    continue;
                }
                c.T1 = c.T1 + 4u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.T9;
                c.V0 = memory.ReadU32((uint)c.V0);
                block = c.V0;
            }

            // When A2 is 1, (A1 - T7)/4 words are copied forward from T7 to A1, and both pointers
            // end past the copy. Example: A1 - T7 = 12 copies 3 words, and V0 still comes out as
            // 12. Otherwise no copy is done.
            c.V0 = 1u;
            if (c.A2 != c.V0)
            {
                c.V0 = c.A1 - c.T7;
            }
            else
            {
                c.V0 = c.A1 - c.T7;
                // Signed shift, so a negative distance stays negative, and a word count of 0 wraps
                // to 65535 and skips the loop.
                c.V0 = (uint)(unchecked((int)c.V0) >> 2);
                c.V0 = c.V0 - 1u;
                c.T0 = c.V0;
                c.V0 = c.V0 & 65535u;
                c.V1 = 65535u;
                if (c.V0 == c.V1)
                {
                    c.A0 = c.V1;
                }
                else
                {
                    c.A0 = c.V1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V1 = memory.ReadU32((uint)c.T7);
                        c.T7 = c.T7 + 4u;
                        c.V0 = c.T0 - 1u;
                        c.T0 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        memory.WriteU32((uint)c.A1, c.V1);
                        if (c.V0 == c.A0)
                        {
                            break;
                        }

                        c.A1 = c.A1 + 4u;
                    }

                    c.A1 = c.A1 + 4u;
                }

                c.V0 = c.A1 - c.T7;
            }

            // Shifting right and then left clears the low two bits, rounding toward minus
            // infinity: 14 becomes 12, and -6 becomes -8.
            c.V0 = (uint)(unchecked((int)c.V0) >> 2);
            c.V0 = c.V0 << 2;
        }

        /// <summary>
        /// Resumes the record walk at a header boundary, using T4, T5 and T6 as func_80099C80 sets
        /// them. A zero-count header is stepped over and work passes to func_80099E28. Otherwise
        /// the record's size and table slots are computed and A0 is moved past it, and a type of 16
        /// or more goes to func_80099E18 with V0 = A3-1. For a type below 16, the type's word entry
        /// is read: one value restarts from the next header at A0, another repeats the record step
        /// starting from the current V1, and any other value goes to Dispatcher.Call with that
        /// entry in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099CA0(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            while (true)
            {
                c.A3 = memory.ReadU16((uint)(c.A0 + 2u));
                c.V1 = memory.ReadU16((uint)(c.A0 + 0u));
                c.V0 = c.A3 - 1u;
                c.A3 = c.V0;
                c.V0 = c.V0 & 65535u;
                if (c.V0 == c.T4)
                {
                    c.A0 = c.A0 + 4u;
                    func_80099E28(c, m);
                    return;
                }

                c.A0 = c.A0 + 4u;
                bool restart = false;
                while (true)
                {
                    c.T0 = c.V1 & 65535u;
                    c.V1 = c.T0 << 1;
                    c.T3 = c.V1 + c.T6;
                    c.V0 = c.T0 << 2;
                    c.T2 = c.V0 + c.T5;
                    c.V0 = 2148401152u;
                    c.V0 = c.V0 + 2900u;
                    c.A2 = c.V1 + c.V0;
                    c.V0 = memory.ReadU16((uint)c.T3);
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = (uint)(c.T0 < 16u ? 1 : 0);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.A3 - 1u;
                        func_80099E18(c, m);
                        return;
                    }

                    c.V0 = c.A3 - 1u;
                    uint b;
                    // The read repeats while the entry equals one particular value, and the same
                    // address is read each time.
                    do {
                        c.V0 = memory.ReadU32((uint)c.T2);
                        b = c.V0;
                    } while (b == 2148113656u);

                    if (b == 2148113568u)
                    {
                        restart = true;
                        break;
                    }

                    if (b == 2148113596u)
                    {
                        continue;
                    }

                    break;
                }

                if (!restart)
                {
                    break;
                }
            }

            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Handles the next record of the current group, and T3, T2, T0 and A3 must already
        /// describe it. A0 moves past the record by T3's size in words, and a type of 16 or more
        /// goes to func_80099E18. For a lower type, one entry value repeats the step for another
        /// record of the same type, and any other entry is dispatched through V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099CDC(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            while (true)
            {
                c.V0 = memory.ReadU16((uint)c.T3);
                c.V0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V0 = (uint)(c.T0 < 16u ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.A3 - 1u;
                    func_80099E18(c, m);
                    return;
                }

                c.V0 = c.A3 - 1u;
                uint b;
                do {
                    c.V0 = memory.ReadU32((uint)c.T2);
                    b = c.V0;
                } while (b == 2148113656u);

                if (b == 2148113628u)
                {
                    continue;
                }

                break;
            }

            Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Finishes one record the way func_80099C80 does for entries with flag offset 6. It stamps
        /// the A2 table byte at A0-1, with 2 OR-ed in when A1 is nonzero and the flag found through
        /// the halfword at A0-6 has bit 0 set. It then counts down A3 and T1: a record left in the
        /// group continues at func_80099CDC, a finished group with T1 still nonzero continues at
        /// func_80099CA0, and T1 reaching 0 returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099D08(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            if (c.A1 != 0u)
            {
                c.V0 = memory.ReadU16((uint)(c.A0 - 6u));
                c.V1 = memory.ReadU32((uint)(c.GP + 1984u));
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = memory.ReadU32((uint)c.V0);
                c.V0 = memory.ReadU16((uint)c.V0);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = memory.ReadU8((uint)c.A2);
                    c.V0 = c.V0 | 2u;
                }
                else
                {
                    c.V0 = memory.ReadU8((uint)c.A2);
                }
            }
            else
            {
                c.V0 = memory.ReadU8((uint)c.A2);
            }
            // The write lands on the last byte of the record that A0 has just moved past.
            memory.WriteU8((uint)(c.A0 - 1u), unchecked((byte)(c.V0)));
            c.V0 = c.A3 - 1u;
            c.A3 = c.V0;
            c.V0 = c.V0 & 65535u;
            // Example: A3 = 1 on entry becomes 0, not 65535, so one more record remains and
            // func_80099CDC takes it.
            if (c.V0 != c.T4)
            {
                c.T1 = c.T1 - 1u;
                func_80099CDC(c, m);
                return;
            }

            c.T1 = c.T1 - 1u;
            if (c.T1 != 0u)
            {
                func_80099CA0(c, m);
                return;
            }
        }

        /// <summary>
        /// Same as func_80099D08, except that the flag index halfword is read 18 bytes before the
        /// record's end, matching flag offset 18 in func_80099C80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80099D48(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            if (c.A1 != 0u)
            {
                c.V0 = memory.ReadU16((uint)(c.A0 - 18u));
                c.V1 = memory.ReadU32((uint)(c.GP + 1984u));
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = memory.ReadU32((uint)c.V0);
                c.V0 = memory.ReadU16((uint)c.V0);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u)
                {
                    c.V0 = memory.ReadU8((uint)c.A2);
                    c.V0 = c.V0 | 2u;
                }
                else
                {
                    c.V0 = memory.ReadU8((uint)c.A2);
                }
            }
            else
            {
                c.V0 = memory.ReadU8((uint)c.A2);
            }
            memory.WriteU8((uint)(c.A0 - 1u), unchecked((byte)(c.V0)));
            c.V0 = c.A3 - 1u;
            c.A3 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (c.V0 != c.T4)
            {
                c.T1 = c.T1 - 1u;
                func_80099CDC(c, m);
                return;
            }

            c.T1 = c.T1 - 1u;
            if (c.T1 != 0u)
            {
                func_80099CA0(c, m);
                return;
            }
        }
    }
}
