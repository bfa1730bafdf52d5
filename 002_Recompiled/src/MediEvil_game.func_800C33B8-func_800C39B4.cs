/*
 * Maintains a table of 8-byte entries and wraps several small helpers that work on an object
 * passed in A0. The table's base pointer sits at 2148466688 - 11972 and its last index at
 * 2148466688 - 11976. In each entry, word 0 holds flag bits 31 and 30 above a 28-bit address, and
 * word 1 holds a size. func_800C33B8 rebuilds this table in five passes: merge, mark, sort,
 * truncate and fold. The other methods are a byte search, two calls through address 192, a pair
 * that records and checks elapsed time from a 16-bit hardware reading, and wrappers that call
 * function pointers stored near 2148466688 before passing the object to func_800C06AC.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Rebuilds the table in place. First, each bit-31 entry absorbs the following bit-31
        /// entries whose addresses continue it. Next, every entry of size 0 is marked with
        /// 0x2FFFFFFF. The entries are then sorted by address, the table is cut at the first
        /// marker, and trailing bit-31 entries are folded into the last entry. Each pass reads the
        /// count from memory again, because the passes before it may have changed the count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C33B8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 2148466688;
            // The value is the index of the last entry, not the number of entries: the loops run
            // while index <= count, so a count of 4 covers entries 0 to 4. A negative count means
            // the table is empty, and the pass is skipped.
            c.V0 = a.ReadU32(c.V0 - 11976);
            bool after_14 = (int)c.V0 < 0;
            if (after_14)
            {
                c.T1 = 0;
            }
            else
            {
                c.T1 = 0;
                // T4 selects flag bit 31, T2 is the marker word 0x2FFFFFFF used for dead slots,
                // and T3 (0x0FFFFFFF) extracts the 28-bit address.
                c.T4 = 2147483648;
                c.T2 = 805240832;
                c.T2 = c.T2 | 65535;
                c.T3 = 268369920;
                c.T3 = c.T3 | 65535;
                c.T0 = 2148466688;
                c.T0 = a.ReadU32(c.T0 - 11972);
                c.T5 = c.V0;
                c.A3 = c.T0;
                do
                {
                    Interrupts.Poll(c, m);
                    // Only entries with bit 31 set try to absorb the entries after them. Any other
                    // entry just advances.
                    c.V0 = a.ReadU32(c.A3);
                    c.V0 = c.V0 & c.T4;
                    bool merged = false;
                    bool after_23 = c.V0 == 0;
                    if (after_23)
                    {
                        c.A2 = c.T1 + 1;
                    }
                    else
                    {
                        // Starts at the entry after the current one and steps 8 bytes at a time
                        // past slots whose word 0 equals the marker, so A2 ends on the next live
                        // entry.
                        c.A2 = c.T1 + 1;
                        c.V0 = c.A2 << 3;
                        c.V1 = c.V0 + c.T0;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1);
                            bool after_33 = c.V0 != c.T2;
                            if (after_33)
                            {
                                c.V1 = c.V1 + 8;
                                break;
                            }
                            c.V1 = c.V1 + 8;
                            c.A2 = c.A2 + 1;
                        }
                        // A1 addresses the live neighbour. It is merged only if it also has bit 31
                        // set.
                        c.V0 = c.A2 << 3;
                        c.A1 = c.V0 + c.T0;
                        c.V1 = a.ReadU32(c.A1);
                        c.V0 = c.V1 & c.T4;
                        bool after_45 = c.V0 == 0;
                        if (after_45)
                        {
                            c.V0 = c.V1 & c.T3;
                        }
                        else
                        {
                            // Merges when the neighbour starts exactly where the current entry
                            // ends. For example, address 0x1000 with size 0x200 merges with a
                            // neighbour whose address is 0x1200.
                            c.V0 = c.V1 & c.T3;
                            c.V1 = a.ReadU32(c.A3);
                            c.A0 = a.ReadU32(4 + c.A3);
                            c.V1 = c.V1 & c.T3;
                            c.V1 = c.V1 + c.A0;
                            bool after_58 = c.V0 == c.V1;
                            if (after_58)
                            {
                                // The neighbour becomes a marker and its size is added to the
                                // current entry. The index is not advanced, so the next iteration
                                // tests the same entry against the next neighbour and can merge a
                                // chain of blocks.
                                a.WriteU32(c.A1, c.T2);
                                c.V0 = a.ReadU32(4 + c.A3);
                                c.V1 = a.ReadU32(4 + c.A1);
                                c.V0 = c.V0 + c.V1;
                                a.WriteU32(4 + c.A3, c.V0);
                                merged = true;
                            }
                        }
                    }
                    if (!merged)
                    {
                        c.A3 = c.A3 + 8;
                        c.T1 = c.T1 + 1;
                    }
                    // T5 holds the count as it was read before the loop. Merging only marks slots
                    // and never changes the count.
                    c.V0 = (uint)(((int)c.T5 < (int)c.T1) ? 1 : 0);
                } while (c.V0 == 0);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 11976);
            }
            bool after_70 = (int)c.V0 < 0;
            if (after_70)
            {
                c.T1 = 0;
            }
            else
            {
                c.T1 = 0;
                // Second pass: any entry whose size word is 0 gets the marker in word 0. This
                // includes entries emptied by merging, whose sizes were left unchanged.
                c.A1 = 805240832;
                c.A1 = c.A1 | 65535;
                c.A0 = c.V0;
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 11972);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(4 + c.V1);
                    bool after_74 = c.V0 == 0;
                    if (after_74)
                    {
                        a.WriteU32(c.V1, c.A1);
                    }
                    c.T1 = c.T1 + 1;
                    c.V0 = (uint)(((int)c.A0 < (int)c.T1) ? 1 : 0);
                    bool after_86 = c.V0 != 0;
                    if (after_86)
                    {
                        break;
                    }
                    c.V1 = c.V1 + 8;
                }
                c.V1 = c.V1 + 8;
            }
            c.V1 = 2148466688;
            c.V1 = a.ReadU32(c.V1 - 11976);
            bool after_89 = (int)c.V1 < 0;
            if (after_89)
            {
                c.T1 = 0;
            }
            else
            {
                c.T1 = 0;
                // Third pass: an exchange sort that orders entries by their 28-bit address. The
                // marker's address bits are all ones, so markers sink to the end. The first entry
                // with bit 30 (T6) set stops the sort, and entries from that point on stay where
                // they are.
                c.T6 = 1073741824;
                c.T4 = 268369920;
                c.T5 = 2148466688;
                c.T5 = a.ReadU32(c.T5 - 11972);
                c.T4 = c.T4 | 65535;
                c.T2 = c.T5;
                bool hitLocked = false;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // An outer entry with bit 30 set ends the whole pass.
                    c.V0 = a.ReadU32(c.T2);
                    c.V0 = c.V0 & c.T6;
                    bool after_97 = c.V0 != 0;
                    if (after_97)
                    {
                        hitLocked = true;
                        break;
                    }
                    c.A2 = c.T1 + 1;
                    c.V0 = (uint)(((int)c.V1 < (int)c.A2) ? 1 : 0);
                    bool after_109 = c.V0 != 0;
                    if (after_109)
                    {
                        c.V0 = c.A2 << 3;
                    }
                    else
                    {
                        // The inner scan runs from i+1 to the current count. It stops early if it
                        // meets a bit-30 entry, so entries beyond that entry never swap with
                        // earlier ones.
                        c.V0 = c.A2 << 3;
                        c.T0 = c.T2;
                        c.T3 = 2148466688;
                        c.T3 = a.ReadU32(c.T3 - 11976);
                        c.A0 = c.V0 + c.T5;
                        bool innerLocked = false;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.A1 = a.ReadU32(c.A0);
                            c.V0 = c.A1 & c.T6;
                            bool after_127 = c.V0 != 0;
                            if (after_127)
                            {
                                c.V0 = c.A1 & c.T4;
                                innerLocked = true;
                                break;
                            }
                            c.V0 = c.A1 & c.T4;
                            // If entry j's address is below entry i's, both words of the two
                            // entries are swapped. Entry i therefore holds the smallest address
                            // seen so far.
                            c.A3 = a.ReadU32(c.T0);
                            c.V1 = c.A3 & c.T4;
                            c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
                            bool after_135 = c.V0 != 0;
                            if (after_135)
                            {
                                a.WriteU32(c.T0, c.A1);
                                c.V0 = a.ReadU32(4 + c.A0);
                                c.V1 = a.ReadU32(4 + c.T0);
                                a.WriteU32(4 + c.T0, c.V0);
                                a.WriteU32(c.A0, c.A3);
                                a.WriteU32(4 + c.A0, c.V1);
                            }
                            c.A2 = c.A2 + 1;
                            c.V0 = (uint)(((int)c.T3 < (int)c.A2) ? 1 : 0);
                            bool after_145 = c.V0 != 0;
                            if (after_145)
                            {
                                break;
                            }
                            c.A0 = c.A0 + 8;
                        }
                        if (!innerLocked)
                        {
                            c.A0 = c.A0 + 8;
                        }
                    }
                    // The count is re-read from memory at the end of each outer iteration.
                    c.V1 = 2148466688;
                    c.V1 = a.ReadU32(c.V1 - 11976);
                    c.T1 = c.T1 + 1;
                    c.V0 = (uint)(((int)c.V1 < (int)c.T1) ? 1 : 0);
                    bool after_150 = c.V0 != 0;
                    if (after_150)
                    {
                        break;
                    }
                    c.T2 = c.T2 + 8;
                }
                if (!hitLocked)
                {
                    c.T2 = c.T2 + 8;
                }
            }
            c.A1 = 2148466688;
            c.A1 = a.ReadU32(c.A1 - 11976);
            bool after_91 = (int)c.A1 < 0;
            if (after_91)
            {
                c.T1 = 0;
            }
            else
            {
                c.T1 = 0;
                // Fourth pass: scans from entry 0 for the first marker and stops without change at
                // a bit-30 entry.
                c.T0 = 1073741824;
                c.A3 = 805240832;
                c.A2 = 2148466688;
                c.A2 = a.ReadU32(c.A2 - 11972);
                c.A3 = c.A3 | 65535;
                c.A0 = c.A2;
                bool leftEarly = false;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.A0);
                    c.V0 = c.V1 & c.T0;
                    bool after_155 = c.V0 != 0;
                    if (after_155)
                    {
                        leftEarly = true;
                        break;
                    }
                    bool is_11_25 = c.V1 == c.A3;
                    if (!is_11_25)
                    {
                        c.V0 = c.A1 << 3;
                    }
                    else
                    {
                        // At the first marker, the last entry (index = count) is copied into this
                        // slot, and the slot's index becomes the new count. After sorting, every
                        // entry past this point is a marker, so those entries are dropped.
                        c.V0 = c.A1 << 3;
                        c.V0 = c.V0 + c.A2;
                        c.V1 = a.ReadU32(c.V0);
                        a.WriteU32(c.A0, c.V1);
                        c.V0 = a.ReadU32(4 + c.V0);
                        c.At = 2148466688;
                        a.WriteU32(c.At - 11976, c.T1);
                        a.WriteU32(4 + c.A0, c.V0);
                        leftEarly = true;
                        break;
                    }
                    c.A1 = 2148466688;
                    c.A1 = a.ReadU32(c.A1 - 11976);
                    c.T1 = c.T1 + 1;
                    c.V0 = (uint)(((int)c.A1 < (int)c.T1) ? 1 : 0);
                    bool after_167 = c.V0 != 0;
                    if (after_167)
                    {
                        break;
                    }
                    c.A0 = c.A0 + 8;
                }
                if (!leftEarly)
                {
                    c.A0 = c.A0 + 8;
                }
            }
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 11976);
            // Fifth pass: walks backward from the entry before the last. T1 is count - 1, so a
            // count of 0 returns at once.
            c.T1 = c.V0 - 1;
            bool after_163 = (int)c.T1 < 0;
            if (after_163)
            {
                c.V0 = c.T1 << 3;
                return;
            }
            c.V0 = c.T1 << 3;
            c.T0 = 2147483648;
            c.A2 = 268369920;
            c.A2 = c.A2 | 65535;
            c.A3 = 1073741824;
            c.A1 = 2148466688;
            c.A1 = a.ReadU32(c.A1 - 11972);
            c.A0 = c.V0 + c.A1;
            while (true)
            {
                Interrupts.Poll(c, m);
                // Stops at the first entry, going backward, whose bit 31 is clear.
                c.V1 = a.ReadU32(c.A0);
                c.V0 = c.V1 & c.T0;
                bool after_177 = c.V0 == 0;
                if (after_177)
                {
                    c.V0 = c.V1 & c.A2;
                    return;
                }
                // The entry gets bit 31 cleared and bit 30 set, and the size of the entry at the
                // old last index is added to its size. It then becomes the new last entry. For
                // example, with count 4, entry 3 of size 0x100 and entry 4 of size 0x800, entry 3
                // becomes size 0x900 and the count becomes 3.
                c.V0 = c.V1 & c.A2;
                c.V1 = 2148466688;
                c.V1 = a.ReadU32(c.V1 - 11976);
                c.V0 = c.V0 | c.A3;
                a.WriteU32(c.A0, c.V0);
                c.V0 = a.ReadU32(4 + c.A0);
                c.At = 2148466688;
                a.WriteU32(c.At - 11976, c.T1);
                c.V1 = c.V1 << 3;
                c.V1 = c.V1 + c.A1;
                c.V1 = a.ReadU32(4 + c.V1);
                c.T1 = c.T1 - 1;
                c.V0 = c.V0 + c.V1;
                a.WriteU32(4 + c.A0, c.V0);
                bool after_183 = (int)c.T1 < 0;
                if (after_183)
                {
                    break;
                }
                c.A0 = c.A0 - 8;
            }
            c.A0 = c.A0 - 8;
            return;
        }

        /// <summary>
        /// Searches at most A2 bytes starting at A0 for the low byte of A1. It returns the address
        /// of the first match in V0. It returns 0 when A0 is 0, when A2 &lt;= 0, or when no byte
        /// matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C36B8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            bool after_5 = c.A0 == 0;
            if (after_5)
            {
                c.V0 = 0;
                return;
            }
            c.V0 = 0;
            bool is_3_3 = (int)c.A2 > 0;
            if (is_3_3)
            {
                c.A2 = c.A2 - 1;
                bool is_2_12 = (int)c.A2 < 0;
                if (is_2_12)
                {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
                // Only the low 8 bits of A1 are compared, so a value of 0x141 searches for 0x41.
                c.A1 = c.A1 & 255;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8(c.A0);
                    bool after_19 = c.V0 == c.A1;
                    if (after_19)
                    {
                        // A0 has already moved past the match, so subtracting 1 gives the matching
                        // byte's own address.
                        c.A0 = c.A0 + 1;
                        Interrupts.Poll(c, m);
                        c.V0 = c.A0 - 1;
                        return;
                    }
                    c.A0 = c.A0 + 1;
                    c.A2 = c.A2 - 1;
                    bool after_17 = (int)c.A2 < 0;
                    if (after_17)
                    {
                        break;
                    }
                    c.V0 = 0;
                }
                c.V0 = 0;
            }
        }

        /// <summary>
        /// Enters the code at address 192 with T1 = 3 as the selector. This follows the PlayStation
        /// convention of passing the function number in T1 for table calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3708(CpuContext c, IMemory m)
        {
            c.T2 = 192;
            c.T1 = 3;
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        /// <summary>
        /// The same call through address 192 as func_800C3708, but with selector 2 in T1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3718(CpuContext c, IMemory m)
        {
            c.T2 = 192;
            c.T1 = 2;
            Dispatcher.Call(c, m, c.T2);
            return;
        }

        /// <summary>
        /// Records a start point for func_800C3748. The 16-bit reading at 528482304 | 4384 goes to
        /// 2148532224 - 32500, and A0 goes to 2148532224 - 32504 as the limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3728(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = c.V0 | 4384;
            c.V0 = a.ReadU16(c.V0);
            c.At = 2148532224;
            a.WriteU32(c.At - 32504, c.A0);
            c.At = 2148532224;
            a.WriteU32(c.At - 32500, c.V0);
            return;
        }

        /// <summary>
        /// Returns 1 once the time elapsed since func_800C3728 reaches the stored limit, and 0
        /// before then. The elapsed count is the current 16-bit reading minus the saved one,
        /// corrected for wrap-around.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3748(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = c.V0 | 4384;
            c.V1 = a.ReadU16(c.V0);
            c.V0 = 2148532224;
            c.V0 = a.ReadU32(c.V0 - 32500);
            c.A0 = c.V1 & 65535;
            c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
            bool after_2 = c.V0 == 0;
            // If the reading is below the saved start, the value wrapped, so one period is added.
            // The period is the 16-bit value at 4392, or 65536 if that value is 0. For example,
            // with start 0xFF00, a reading of 0x0100 and period 0, the elapsed count is 0x10100 -
            // 0xFF00 = 0x200.
            if (after_2)
            {
                c.V1 = 528482304;
            }
            else
            {
                c.V1 = 528482304;
                c.V1 = c.V1 | 4392;
                c.V0 = a.ReadU16(c.V1);
                bool after_7 = c.V0 == 0;
                if (after_7)
                {
                    c.V0 = 65536;
                }
                else
                {
                    c.V0 = 65536;
                    c.V0 = a.ReadU16(c.V1);
                }
                c.A0 = c.A0 + c.V0;
            }
            c.V0 = 528482304;
            c.V0 = c.V0 | 4388;
            c.V0 = a.ReadU16(c.V0);
            // When bit 512 of the register at 4388 is clear, the elapsed count is divided by 8
            // before the comparison. With this bit clear, 0x200 becomes 64.
            c.V0 = c.V0 & 512;
            bool after_15 = c.V0 == 0;
            if (after_15)
            {
                c.V0 = 2148532224;
                c.V0 = a.ReadU32(c.V0 - 32500);
                c.V1 = 2148532224;
                c.V1 = a.ReadU32(c.V1 - 32504);
                c.V0 = c.A0 - c.V0;
                c.V0 = c.V0 >> 3;
            }
            else
            {
                c.V0 = 2148532224;
                c.V0 = a.ReadU32(c.V0 - 32500);
                c.V1 = 2148532224;
                c.V1 = a.ReadU32(c.V1 - 32504);
                c.V0 = c.A0 - c.V0;
            }
            // The unsigned elapsed < limit test is inverted, so the result is 1 when elapsed >=
            // limit. An elapsed count of 64 against a limit of 100 gives 0.
            c.V0 = (uint)((c.V0 < c.V1) ? 1 : 0);
            c.V0 = c.V0 ^ 1;
            return;
        }

        /// <summary>
        /// Calls the function pointer at 2148466688 - 12108 with the object in A0 and keeps the
        /// result in a global. It then clears the byte that the object's field at offset 60 points
        /// to, and passes the object to func_800C049C with A1 = -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C37E8(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(16 + c.SP, c.S0);
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 12108);
            a.WriteU32(20 + c.SP, c.RA);
            c.S0 = c.A0;
            c.RA = 2148284420;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            c.V1 = a.ReadU32(60 + c.S0);
            c.A1 = 4294967294;
            c.At = 2148466688;
            // The stored result decides whether func_800C3830 and func_800C3908 call the 12108
            // pointer again.
            a.WriteU32(c.At - 11124, c.V0);
            // func_800C39B4 later reads the high nibble of this same byte.
            a.WriteU8(c.V1, (byte)0);
            c.RA = 2148284448;
            func_800C049C(c, m);
            c.RA = a.ReadU32(20 + c.SP);
            c.S0 = a.ReadU32(16 + c.SP);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Runs optional hooks and then hands the object to func_800C06AC, whose V0 is left as this
        /// method's result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3830(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V1 = 2148466688;
            c.V1 = a.ReadU32(c.V1 - 12068);
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 12052);
            c.SP = c.SP - 24;
            a.WriteU32(16 + c.SP, c.S0);
            c.S0 = c.A0;
            // Both hooks, the pointers at -12084 and then -12088, run only when the words at
            // -12068 and -12052 are equal and the word at -12072 is nonzero.
            bool after_18 = c.V1 != c.V0;
            if (after_18)
            {
                a.WriteU32(20 + c.SP, c.RA);
            }
            else
            {
                a.WriteU32(20 + c.SP, c.RA);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 12072);
                bool after_25 = c.V0 != 0;
                if (after_25)
                {
                    c.V0 = 2148466688;
                    c.V0 = a.ReadU32(c.V0 - 12084);
                    c.RA = 2148284540;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 2148466688;
                    c.V0 = a.ReadU32(c.V0 - 12088);
                    c.RA = 2148284560;
                    Dispatcher.Call(c, m, c.V0);
                }
            }
            // When func_800C37E8's stored result is nonzero, the 12108 pointer is called with the
            // object's word at offset 12 and then with that value + 240. func_800C3908 continues
            // with offsets 480 and 720.
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 11124);
            bool after_32 = c.V0 != 0;
            if (after_32)
            {
                c.A0 = a.ReadU32(12 + c.S0);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 12108);
                c.RA = 2148284604;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = a.ReadU32(12 + c.S0);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 12108);
                c.A0 = c.A0 + 240;
                c.RA = 2148284628;
                Dispatcher.Call(c, m, c.V0);
            }
            // The byte at offset 55 of the object is passed to func_800C06AC as A1, and 66 is used
            // when that byte is 0.
            c.V0 = a.ReadU8(55 + c.S0);
            bool after_37 = c.V0 != 0;
            if (after_37)
            {
                c.A0 = c.S0;
                c.A1 = a.ReadU8(55 + c.S0);
            }
            else
            {
                c.A0 = c.S0;
                c.A1 = 66;
            }
            c.RA = 2148284664;
            func_800C06AC(c, m);
            c.RA = a.ReadU32(20 + c.SP);
            c.S0 = a.ReadU32(16 + c.SP);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Does the same conditional calls as func_800C3830, at offsets 480 and 720. It then calls
        /// func_800C06AC and turns a non-negative result into a stored value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C3908(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 11124);
            c.SP = c.SP - 24;
            a.WriteU32(16 + c.SP, c.S0);
            c.S0 = c.A0;
            bool after_6 = c.V0 == 0;
            if (after_6)
            {
                a.WriteU32(20 + c.SP, c.RA);
            }
            else
            {
                a.WriteU32(20 + c.SP, c.RA);
                c.A0 = a.ReadU32(12 + c.S0);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 12108);
                c.A0 = c.A0 + 480;
                c.RA = 2148284732;
                Dispatcher.Call(c, m, c.V0);
                c.A0 = a.ReadU32(12 + c.S0);
                c.V0 = 2148466688;
                c.V0 = a.ReadU32(c.V0 - 12108);
                c.A0 = c.A0 + 720;
                c.RA = 2148284756;
                Dispatcher.Call(c, m, c.V0);
            }
            // A1 is 0 when the object's byte at offset 55 is nonzero. Otherwise A1 is the word at
            // 2148466688 - 12056.
            c.V0 = a.ReadU8(55 + c.S0);
            bool after_21 = c.V0 != 0;
            if (after_21)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.A1 = 2148466688;
                c.A1 = a.ReadU32(c.A1 - 12056);
            }
            c.A0 = c.S0;
            c.RA = 2148284788;
            func_800C06AC(c, m);
            // A negative result is returned unchanged and nothing is stored. A non-negative result
            // stores (low nibble × 2) at -11132 and returns 0. For example, 0x13 stores 6, and
            // 0x10 would store 0, which is replaced by 32.
            bool after_27 = (int)c.V0 >= 0;
            if (after_27)
            {
                c.V0 = c.V0 & 15;
                c.V0 = c.V0 << 1;
                c.At = 2148466688;
                a.WriteU32(c.At - 11132, c.V0);
                bool after_31 = c.V0 != 0;
                if (after_31)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    c.V0 = 32;
                    c.At = 2148466688;
                    a.WriteU32(c.At - 11132, c.V0);
                    c.V0 = 0;
                }
            }
            c.RA = a.ReadU32(20 + c.SP);
            c.S0 = a.ReadU32(16 + c.SP);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Calls the pointer at 2148466688 - 12124 and passes the low byte of its result to
        /// func_800C06AC. It then maps that outcome: 90 and 0 pass through unchanged, other
        /// positive values become -4, and negative values are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800C39B4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24;
            a.WriteU32(16 + c.SP, c.S0);
            c.S0 = c.A0;
            a.WriteU32(20 + c.SP, c.RA);
            // The flag in A1 is 1 only when the high nibble of the byte that field 60 points to is
            // 8 and the byte at offset 55 is 0. In every other case it is 0.
            c.V0 = a.ReadU32(60 + c.S0);
            c.V0 = a.ReadU8(c.V0);
            c.V1 = 8;
            c.V0 = c.V0 >> 4;
            bool after_6 = c.V0 != c.V1;
            if (after_6)
            {
                c.A1 = 0;
            }
            else
            {
                c.A1 = 0;
                c.V0 = a.ReadU8(55 + c.S0);
                c.A1 = (uint)((c.V0 < 1) ? 1 : 0);
            }
            c.V0 = 2148466688;
            c.V0 = a.ReadU32(c.V0 - 12124);
            c.A0 = c.S0;
            c.RA = 2148284928;
            Dispatcher.Call(c, m, c.V0);
            c.A0 = c.S0;
            c.A1 = c.V0 & 255;
            c.RA = 2148284940;
            func_800C06AC(c, m);
            // For example, 90 returns 90, 0 returns 0, 7 returns 0xFFFFFFFC (-4), and -2 returns
            // -2.
            c.V1 = c.V0;
            c.V0 = 90;
            bool after_32 = c.V1 == c.V0;
            if (after_32)
            {
                c.V0 = c.V1;
            }
            else
            {
                c.V0 = c.V1;
                bool after_31 = c.V1 != 0;
                if (after_31)
                {
                    bool after_33 = (int)c.V1 >= 0;
                    if (after_33)
                    {
                        c.V0 = 4294967292;
                    }
                    else
                    {
                        c.V0 = 4294967292;
                        c.V0 = c.V1;
                    }
                }
            }
            c.RA = a.ReadU32(20 + c.SP);
            c.S0 = a.ReadU32(16 + c.SP);
            c.SP = c.SP + 24;
            return;
        }
    }
}
