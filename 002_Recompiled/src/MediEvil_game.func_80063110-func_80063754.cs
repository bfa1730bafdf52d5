/*
 * Builds a text listing and a matching array of 24-byte records from three groups of indexed
 * entries, and tests or updates the per-entry state that the listing reflects. func_80063110 walks
 * a three-row group table. For each group with at least one index that func_8006337C accepts, it
 * appends a header string and a record, then appends a line through func_8006342C and a record for
 * every accepted index. Indexes select 8-byte rows of one shared entry table whose first byte is
 * an id. That id in turn selects a 20-byte row of a second table and a 4-byte slot 128 bytes into
 * the block pointed to by the word at GP+1384. func_800635D4 and func_80063754 take their index
 * from byte 23 of an object reached through GP+1552 or GP+1584, treat 255 as no entry, and compare
 * the halfword 152 bytes into that slot area against the entry's halfword at +4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes a record owner in A0 and, in A1, the address of a byte cursor. It appends text at
        /// the cursor, fills a newly obtained record block, and on exit stores the advanced cursor
        /// back through A1. S0–S7, FP and RA are saved in the 64-byte frame and restored before
        /// returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063110(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = (c.SP - 64);
            a.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A0;
            c.A0 = 528;
            a.WriteU32(c.SP + 20, c.A1);
            // The cursor value is kept at SP+16 for the whole run, so helpers that are handed
            // SP+16 advance the same cursor this method later writes back.
            c.A3 = a.ReadU32(c.SP + 20);
            c.A1 = 0;
            a.WriteU32(c.SP + 56, c.FP);
            // FP holds the constant 1 throughout, and every result of func_8006337C is compared
            // against it to decide whether an index is accepted.
            c.FP = 1;
            a.WriteU32(c.SP + 60, c.RA);
            a.WriteU32(c.SP + 52, c.S7);
            a.WriteU32(c.SP + 48, c.S6);
            a.WriteU32(c.SP + 44, c.S5);
            a.WriteU32(c.SP + 40, c.S4);
            a.WriteU32(c.SP + 36, c.S3);
            a.WriteU32(c.SP + 32, c.S2);
            a.WriteU32(c.SP + 28, c.S1);
            c.V0 = a.ReadU32(c.A3);
            // S6 is the byte offset of the current group row; it starts at 0 and grows by 8 per
            // group.
            c.S6 = c.A1;
            a.WriteU32(c.SP + 16, c.V0);
            c.RA = 2147889508;
            // Called with 528 and 0; its result is the record block, saved at offset 8 of the
            // owner and walked 24 bytes at a time, so 528 bytes has room for 22 records.
            func_800A403C(c, m);
            c.S2 = c.V0;
            c.A0 = c.S2;
            c.A1 = 0;
            c.V0 = c.FP;
            c.A2 = 528;
            // The first record's word at offset 20 gets 1 before func_8002348C receives the block,
            // 0 and 528.
            a.WriteU32(c.S0 + 8, c.S2);
            a.WriteU32(c.S2 + 20, c.V0);
            c.RA = 2147889540;
            func_8002348C(c, m);
            // S4 walks a group table of 8-byte rows: word +0 points to a NUL-terminated header
            // string, and signed halfwords +4 and +6 give the first and last index of the group,
            // both inclusive.
            c.S4 = 2148401152;
            c.S4 = (c.S4 - 23364);
            // S3 always equals S2 + 20, the flag word of the next free record; both advance by 24
            // for each record written.
            c.S3 = (c.S2 + 20);
            // The halfword at GP+1532 counts the records written during this call: one per header
            // and one per accepted index.
            a.WriteU16(c.GP + 1532, (ushort)(0));
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // A group whose last index is below its first (for example +4 = 5 and +6 = 3) is
                // skipped with V1 = 0, which later takes the jump to L3.
                c.S0 = (uint)(short)a.ReadU16(c.S4 + 4);
                c.V0 = (uint)(short)a.ReadU16(c.S4 + 6);
                c.V0 = (uint)((int)(c.V0) < (int)(c.S0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V1 = 0;
                }
                else
                {
                    c.V1 = 0;
                    c.V0 = 2148401152;
                    c.V0 = (c.V0 - 23364);
                    c.S1 = (c.S6 + c.V0);
                    // Scans the group for the first index that func_8006337C accepts. A hit jumps
                    // to L0 to emit the header; if the scan reaches past the last index, the group
                    // produces nothing.
                    do 
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S0;
                        c.RA = 2147889600;
                        func_8006337C(c, m);
                        c.V1 = c.V0;
                        if (c.V1 == c.FP)
                        {
                            // S0 is advanced before leaving, but it is reloaded from the row's +4
                            // below, so the item pass restarts from the group's first index.
                            c.S0 = (c.S0 + 1);
                            goto L0;
                        } 
                        else
                        {
                            c.S0 = (c.S0 + 1);
                            c.V0 = (uint)(short)a.ReadU16(c.S1 + 6);
                            c.V0 = (uint)((int)(c.V0) < (int)(c.S0) ? 1 : 0);
                        }
                    } while (c.V0 == 0);
                }
                // V1 equals 1 only when the scan broke out on a hit, so an empty range or a scan
                // with no hit goes to the next group.
                if (c.V1 != c.FP)
                {
                    goto L3;
                }
                L0:
                c.V0 = a.ReadU16(c.GP + 1532);
                c.V1 = a.ReadU32(c.SP + 16);
                c.V0 = (c.V0 + 1);
                a.WriteU16(c.GP + 1532, (ushort)(c.V0));
                c.V0 = 64;
                a.WriteU8(c.V1, (byte)(c.V0));
                c.V1 = a.ReadU32(c.SP + 16);
                c.V0 = (c.V1 + 1);
                a.WriteU32(c.SP + 16, c.V0);
                c.V0 = 62;
                a.WriteU8((c.V1 + 1), (byte)(c.V0));
                c.V0 = a.ReadU32(c.SP + 16);
                c.A0 = a.ReadU32(c.S4);
                c.V0 = (c.V0 + 1);
                goto L2;
                // Copy loop shared with the header path: L2 stores the advanced cursor and L1
                // writes one byte. It stops at the NUL, which is not copied, so the text is left
                // unterminated.
                L1:
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.SP + 16);
                a.WriteU8(c.V0, (byte)(c.V1));
                c.V0 = a.ReadU32(c.SP + 16);
                c.A0 = (c.A0 + 1);
                c.V0 = (c.V0 + 1);
                L2:
                a.WriteU32(c.SP + 16, c.V0);
                c.V1 = a.ReadU8(c.A0);
                if (c.V1 != 0)
                {
                    goto L1;
                }
                // For the header record, words +0 and +4 are cleared and +16 gets a fixed
                // constant. The flag word at +20 keeps its bits and gains 0xFF000004, so its top
                // byte becomes 0xFF.
                c.V1 = 4278190080;
                c.V1 = (c.V1 | 4);
                a.WriteU32(c.S2, 0);
                c.S2 = (c.S2 + 24);
                c.V0 = a.ReadU32(c.S3);
                c.A3 = 2147876864;
                c.A3 = (c.A3 + 13780);
                a.WriteU32(c.S3 - 16, 0);
                a.WriteU32(c.S3 - 4, c.A3);
                c.V0 = (c.V0 | c.V1);
                a.WriteU32(c.S3, c.V0);
                // The group's index range is read again for the item pass. An empty range only
                // moves S3 past the header record.
                c.S0 = (uint)(short)a.ReadU16(c.S4 + 4);
                c.V0 = (uint)(short)a.ReadU16(c.S4 + 6);
                c.V0 = (uint)((int)(c.V0) < (int)(c.S0) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S3 = (c.S3 + 24);
                }
                else
                {
                    c.S3 = (c.S3 + 24);
                    c.V0 = 2147876864;
                    // S7 is the constant stored at +4 of each item record, where header records
                    // get 0.
                    c.S7 = (c.V0 + 14164);
                    c.V0 = 2148401152;
                    c.V0 = (c.V0 - 23364);
                    c.S5 = (c.S6 + c.V0);
                    // S1 follows the flag word of the next item record, in step with S3.
                    c.S1 = (c.S2 + 20);
                    do 
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // Each index in the group is retested. Accepted ones get a text line and a
                        // record; rejected ones only advance S0.
                        c.A0 = c.S0;
                        c.RA = 2147889848;
                        func_8006337C(c, m);
                        if (c.V0 != c.FP)
                        {
                            c.A0 = (c.SP + 16);
                        }
                        else
                        {
                            c.A0 = (c.SP + 16);
                            c.A1 = c.S0;
                            c.V0 = a.ReadU16(c.GP + 1532);
                            c.V0 = (c.V0 + 1);
                            a.WriteU16(c.GP + 1532, (ushort)(c.V0));
                            c.S3 = (c.S3 + 24);
                            c.RA = 2147889884;
                            // Receives the cursor slot SP+16 and the index, so the item line lands
                            // after the header text and the advanced cursor stays in the slot read
                            // at the end.
                            func_8006342C(c, m);
                            a.WriteU32(c.S2, 0);
                            c.S2 = (c.S2 + 24);
                            c.A3 = 2147876864;
                            c.A3 = (c.A3 + 13780);
                            c.V1 = a.ReadU32(c.S1);
                            // The item flag word keeps its bits, gains 128, and carries the index
                            // in its top byte: index 3 ORs in 0x03000080.
                            c.V0 = (c.S0 << 24);
                            a.WriteU32(c.S1 - 16, c.S7);
                            a.WriteU32(c.S1 - 4, c.A3);
                            c.V1 = (c.V1 | 128);
                            c.V1 = (c.V1 | c.V0);
                            a.WriteU32(c.S1, c.V1);
                            c.S1 = (c.S1 + 24);
                        }
                        c.V0 = (uint)(short)a.ReadU16(c.S5 + 6);
                        c.S0 = (c.S0 + 1);
                        c.V0 = (uint)((int)(c.V0) < (int)(c.S0) ? 1 : 0);
                    } while (c.V0 == 0);
                }
                L3:
                c.S4 = (c.S4 + 8);
                c.A3 = 2148401152;
                c.A3 = (c.A3 - 23364);
                c.V0 = (c.A3 + 24);
                c.V0 = (uint)((int)(c.S4) < (int)(c.V0) ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.S6 = (c.S6 + 8);
            }
            c.S6 = (c.S6 + 8);
            c.V0 = a.ReadU32(c.SP + 16);
            c.A3 = a.ReadU32(c.SP + 20);
            // The final cursor is written back through the pointer passed in A1, so the caller
            // sees where the text ends.
            a.WriteU32(c.A3, c.V0);
            c.RA = a.ReadU32(c.SP + 60);
            c.FP = a.ReadU32(c.SP + 56);
            c.S7 = a.ReadU32(c.SP + 52);
            c.S6 = a.ReadU32(c.SP + 48);
            c.S5 = a.ReadU32(c.SP + 44);
            c.S4 = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = (c.SP + 64);
        }

        /// <summary>
        /// Returns 1 in V0 if index A0 is accepted, else 0. The index picks an 8-byte row of the
        /// shared entry table (index 3 gives offset 24), whose first byte is the id used by every
        /// test below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006337C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = (c.SP - 24);
            c.V1 = 2148401152;
            c.V1 = (c.V1 - 23900);
            c.V0 = (c.A0 << 3);
            c.V0 = (c.V0 + c.V1);
            // Indexes 0–7 and indexes 8 and up take different tests; negative indexes count as
            // below 8 because the compare is signed.
            c.A0 = (uint)((int)(c.A0) < 8 ? 1 : 0);
            a.WriteU32(c.SP + 20, c.RA);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = a.ReadU8(c.V0);
            if (c.A0 != 0)
            {
                c.V1 = (c.S0 << 2);
            }
            else
            {
                c.V1 = (c.S0 << 2);
                // For index 8 or more, the result is bit 0 of the halfword at id × 4 + 130 in the
                // block at GP+1384, the same bit func_80063754 tests and clears.
                c.V0 = a.ReadU32(c.GP + 1384);
                c.V0 = (c.V0 + c.V1);
                c.V0 = a.ReadU16(c.V0 + 130);
                c.V0 = (c.V0 & 1);
                goto L0;
            }
            c.V0 = 5;
            // Id 5 is accepted without any further test.
            if (c.S0 == c.V0)
            {
                c.V0 = 1;
                goto L1;
            }
            c.V0 = 1;
            c.A0 = c.S0;
            c.RA = 2147890132;
            // func_8005E1DC is called with the id. Any non-negative result accepts, -2 falls
            // through to the flag test, and any other negative value rejects.
            func_8005E1DC(c, m);
            c.V1 = c.V0;
            if ((int)(c.V1) >= 0)
            {
                c.V0 = 1;
                goto L1;
            }
            c.V0 = 1;
            c.V0 = 4294967294;
            if (c.V1 != c.V0)
            {
                c.V0 = 0;
                goto L1;
            }
            c.V0 = 0;
            c.V0 = 2148401152;
            c.V0 = (c.V0 - 24760);
            // id × 5 × 4 gives the 20-byte row stride (id 3 gives offset 60), and bit 0x4000 of
            // that row's first word decides the result.
            c.V1 = (c.S0 << 2);
            c.V1 = (c.V1 + c.S0);
            c.V1 = (c.V1 << 2);
            c.V1 = (c.V1 + c.V0);
            c.V0 = a.ReadU32(c.V1);
            c.V0 = (c.V0 & 16384);
            L0:
            if ((uint)(c.V0) != 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.V0 = 0;
            }
            L1:
            c.RA = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (c.SP + 24);
        }

        /// <summary>
        /// Appends one item line for entry index A1 at the cursor whose address arrives in A0,
        /// storing the cursor back after every byte. The output is byte 64 and byte 62, a name
        /// string, an optional fixed string, output from func_8005C5D8, another string, more output
        /// from func_8005C5D8, and finally byte 71.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8006342C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = (c.SP - 32);
            a.WriteU32(c.SP + 16, c.S0);
            c.S0 = c.A0;
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            c.V0 = a.ReadU32(c.S0);
            c.V1 = 64;
            a.WriteU8(c.V0, (byte)(c.V1));
            c.V0 = (c.V0 + 1);
            c.V1 = 62;
            a.WriteU32(c.S0, c.V0);
            a.WriteU8(c.V0, (byte)(c.V1));
            c.V0 = (c.V0 + 1);
            c.V1 = (c.A1 << 3);
            a.WriteU32(c.S0, c.V0);
            c.V0 = 2148401152;
            c.V0 = (c.V0 - 23900);
            // S1 is the entry row. Its signed halfword at +2 indexes a table of 4-byte string
            // pointers, so 7 selects the pointer at offset 28.
            c.S1 = (c.V1 + c.V0);
            c.V1 = 2148401152;
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 2);
            c.V1 = (c.V1 - 26436);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 + c.V1);
            c.A0 = a.ReadU32(c.V0);
            c.V1 = a.ReadU8(c.A0);
            // Copying stops at the NUL and writes no terminator; an empty string copies nothing.
            if (c.V1 != 0)
            {
                do 
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0);
                    c.A0 = (c.A0 + 1);
                    a.WriteU8(c.V0, (byte)(c.V1));
                    c.V0 = (c.V0 + 1);
                    a.WriteU32(c.S0, c.V0);
                    c.V1 = a.ReadU8(c.A0);
                } while (c.V1 != 0);
            }
            c.V0 = a.ReadU8(c.GP + 476);
            c.A0 = 2148466688;
            c.A0 = (c.A0 - 10320);
            // This copy is gated by the byte at GP+476 rather than by the string's own first byte,
            // so once entered the first byte is copied before any NUL check.
            if (c.V0 != 0)
            {
                do 
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU8(c.A0);
                    c.A0 = (c.A0 + 1);
                    a.WriteU8(c.V0, (byte)(c.V1));
                    c.V0 = (c.V0 + 1);
                    a.WriteU32(c.S0, c.V0);
                    c.V0 = a.ReadU8(c.A0);
                } while (c.V0 != 0);
            }
            c.A0 = c.S0;
            c.A2 = 3;
            c.RA = 2147890444;
            // Called with the cursor slot, with A1 still holding the entry index passed in, and
            // with 3.
            func_8005C5D8(c, m);
            c.V0 = 2148401152;
            c.V1 = a.ReadU8(c.V0 - 23340);
            // The string at this fixed address is copied only if its first byte is nonzero.
            if (c.V1 == 0)
            {
                c.A0 = (c.V0 - 23340);
            }
            else
            {
                c.A0 = (c.V0 - 23340);
                do 
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU8(c.A0);
                    c.A0 = (c.A0 + 1);
                    a.WriteU8(c.V0, (byte)(c.V1));
                    c.V0 = (c.V0 + 1);
                    a.WriteU32(c.S0, c.V0);
                    c.V0 = a.ReadU8(c.A0);
                } while (c.V0 != 0);
            }
            c.A0 = c.S0;
            c.A1 = (uint)(short)a.ReadU16(c.S1 + 4);
            c.A2 = 4;
            c.RA = 2147890520;
            // The second call passes the row's signed halfword at +4 in place of the index, with
            // 4.
            func_8005C5D8(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.V1 = 71;
            // The line ends with byte 71, and the cursor slot is advanced past it.
            a.WriteU8(c.V0, (byte)(c.V1));
            c.V0 = (c.V0 + 1);
            a.WriteU32(c.S0, c.V0);
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (c.SP + 32);
        }

        /// <summary>
        /// Returns in V0 the first word of the 20-byte row for entry A0's id, with the bits of
        /// 0x3D0 cleared, and stores the entry's halfword at +6 in GP+1100. An entry whose +6
        /// halfword is zero returns 0 at once and leaves GP+1100 unchanged. It uses no stack frame
        /// and makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063580(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 2148401152;
            c.V0 = (c.V0 - 23900);
            c.A0 = (c.A0 << 3);
            c.A0 = (c.A0 + c.V0);
            c.A1 = (uint)(short)a.ReadU16(c.A0 + 6);
            if (c.A1 != 0)
            {
                c.V1 = 2148401152;
            }
            else
            {
                c.V1 = 2148401152;
                c.V0 = 0;
                return;
            }
            c.A0 = a.ReadU8(c.A0);
            c.V1 = (c.V1 - 24760);
            // The row offset is id × 20, so id 2 gives 40.
            c.V0 = (c.A0 << 2);
            c.V0 = (c.V0 + c.A0);
            c.V0 = (c.V0 << 2);
            c.V0 = (c.V0 + c.V1);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 4294966319;
            a.WriteU32(c.GP + 1100, c.A1);
            c.V0 = (c.V0 & c.V1);
        }

        /// <summary>
        /// Fills halfwords 28 and 30 of the record in A0, which are offsets 4 and 6 of its
        /// sub-record at +24. The entry is selected by byte 23 of the object at GP+1584; GP+1544
        /// and GP+1568 may be set along the way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800635D4(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = (c.SP - 32);
            c.V0 = a.ReadU32(c.GP + 1552);
            c.V1 = a.ReadU32(c.GP + 1584);
            a.WriteU32(c.SP + 24, c.RA);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = a.ReadU32(c.V0 + 12);
            c.A2 = a.ReadU8(c.V1 + 23);
            // GP+1544 is written only when the GP+1584 object is the one referenced at offset 12
            // of the GP+1552 object. It gets the entry's id byte, or 43 when the index is 255.
            if (c.V1 != c.V0)
            {
                c.T0 = c.A0;
            }
            else
            {
                c.T0 = c.A0;
                c.V0 = 255;
                if (c.A2 == c.V0)
                {
                    c.V0 = 2148401152;
                }
                else
                {
                    c.V0 = 2148401152;
                    c.V0 = (c.V0 - 23900);
                    c.V1 = (c.A2 << 3);
                    c.V1 = (c.V1 + c.V0);
                    c.V0 = a.ReadU8(c.V1);
                    goto L0;
                }
                c.V0 = 43;
                L0:
                a.WriteU16(c.GP + 1544, (ushort)(c.V0));
            }
            // Index 255 means no entry, so nothing else is done.
            c.V0 = 255;
            if (c.A2 == c.V0)
            {
                c.A0 = (c.A2 << 3);
            }
            else
            {
                c.A0 = (c.A2 << 3);
                c.V0 = 2148401152;
                c.V0 = (c.V0 - 23900);
                c.V1 = a.ReadU32(c.GP + 1384);
                c.A3 = (c.A0 + c.V0);
                c.A1 = (c.V1 + 128);
                c.V0 = (uint)(short)a.ReadU16(c.A1 + 152);
                c.V1 = (uint)(short)a.ReadU16(c.A3 + 4);
                // GP+1568 becomes 1 in three cases: the halfword at +152 of the slot area is below
                // the entry's +4 value; the id's slot halfword is not below the 20-byte row's
                // halfword at +10; or, for index 8 and up, bit 0 of the slot's second halfword is
                // clear. Otherwise GP+1568 is left untouched.
                c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.S1 = (c.T0 + 24);
                }
                else
                {
                    c.S1 = (c.T0 + 24);
                    c.V1 = 2148401152;
                    c.A0 = a.ReadU8(c.A3);
                    c.V1 = (c.V1 - 24760);
                    c.V0 = (c.A0 << 2);
                    c.A1 = (c.V0 + c.A1);
                    c.V0 = (c.V0 + c.A0);
                    c.V0 = (c.V0 << 2);
                    c.V0 = (c.V0 + c.V1);
                    c.V1 = (uint)(short)a.ReadU16(c.A1);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 10);
                    c.V1 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
                    if (c.V1 == 0)
                    {
                        c.V0 = (uint)((int)(c.A2) < 8 ? 1 : 0);
                    }
                    else
                    {
                        c.V0 = (uint)((int)(c.A2) < 8 ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = 2148401152;
                            goto L1;
                        }
                        c.V1 = 2148401152;
                        c.V0 = a.ReadU16(c.A1 + 2);
                        c.V0 = (c.V0 & 1);
                        if (c.V0 != 0)
                        {
                            c.V1 = (c.V1 - 23692);
                            goto L2;
                        }
                        c.V1 = (c.V1 - 23692);
                    }
                }
                c.V0 = 1;
                a.WriteU16(c.GP + 1568, (ushort)(c.V0));
                // Every path reaches L2 with V1 at the same halfword table base, whichever label
                // it entered by.
                c.V1 = 2148401152;
                L1:
                c.V1 = (c.V1 - 23692);
                L2:
                c.V0 = a.ReadU8(c.A3 + 1);
                c.A1 = 528482304;
                c.A1 = a.ReadU32(c.A1 + 4);
                c.V0 = (c.V0 << 1);
                c.V0 = (c.V0 + c.V1);
                // A0 becomes the word at the record's offset 36 plus 28 × the word at 528482304 +
                // 4; a value of 2 adds 56.
                c.A0 = (c.A1 << 3);
                c.A0 = (c.A0 - c.A1);
                c.A0 = (c.A0 << 2);
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.V1 = a.ReadU32(c.GP + 1984);
                c.V0 = (c.V0 << 2);
                c.V0 = (c.V0 + c.V1);
                c.V1 = a.ReadU32(c.S1 + 12);
                c.S0 = a.ReadU32(c.V0);
                c.A0 = (c.V1 + c.A0);
                c.A1 = c.S0;
                c.RA = 2147890952;
                func_800621BC(c, m);
                c.A0 = a.ReadU32(c.GP + 1552);
                c.V0 = a.ReadU8(c.S0 + 3);
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 72);
                c.V0 = (c.V0 - c.V1);
                // Offset 30 gets minus half of (byte +3 of S0 minus the halfword at +72 of the
                // GP+1552 object), using an arithmetic shift. For example, 20 and 100 give (20 −
                // 100) >> 1 = −40, stored as 40.
                c.V0 = (uint)((int)(c.V0) >> 1);
                c.V0 = (0 - c.V0);
                a.WriteU16(c.S1 + 6, (ushort)(c.V0));
                c.V1 = a.ReadU8(c.S0 + 2);
                c.V0 = a.ReadU16(c.A0 + 84);
                c.V0 = (c.V0 - c.V1);
                // Offset 28 gets the halfword at +84 minus byte +2 of S0 minus 58, so 200 and 30
                // give 112.
                c.V0 = (c.V0 - 58);
                a.WriteU16(c.S1 + 4, (ushort)(c.V0));
            }
            c.RA = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = (c.SP + 32);
        }

        /// <summary>
        /// Acts on the entry selected by byte 23 of the object referenced at offset 12 of the
        /// GP+1552 object; 255 does nothing. S3 records whether the entry was applied. On success
        /// func_80066E28 gets 112 and the entry's +4 value is subtracted from the halfword at +152
        /// of the slot area at [GP+1384]+128. Otherwise it gets 111 and nothing is subtracted. Both
        /// calls pass zeros for the other three arguments and for the stack argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063754(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 1552);
            c.V1 = a.ReadU32(c.GP + 1384);
            c.SP = (c.SP - 48);
            a.WriteU32(c.SP + 36, c.S3);
            c.S3 = 0;
            a.WriteU32(c.SP + 40, c.RA);
            a.WriteU32(c.SP + 32, c.S2);
            a.WriteU32(c.SP + 28, c.S1);
            a.WriteU32(c.SP + 24, c.S0);
            c.V0 = a.ReadU32(c.V0 + 12);
            c.A0 = a.ReadU8(c.V0 + 23);
            c.V0 = 255;
            if (c.A0 == c.V0)
            {
                c.S1 = (c.V1 + 128);
            }
            else
            {
                c.S1 = (c.V1 + 128);
                c.V1 = (c.A0 << 3);
                c.V0 = 2148401152;
                c.V0 = (c.V0 - 23900);
                c.S2 = (c.V1 + c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 152);
                c.V1 = (uint)(short)a.ReadU16(c.S2 + 4);
                // If the halfword at +152 is below the entry's +4 value, the entry fails with S3
                // still 0.
                c.V0 = (uint)((int)(c.V0) < (int)(c.V1) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V0 = 1;
                }
                else
                {
                    c.V0 = 1;
                    c.S0 = a.ReadU8(c.S2);
                    c.V0 = (uint)((int)(c.A0) < 8 ? 1 : 0);
                    if (c.V0 != 0)
                    {
                        c.A1 = (c.S0 << 2);
                    }
                    else
                    {
                        // For index 8 and up, the entry applies only if bit 0 of the slot's second
                        // halfword is set. It then clears that bit and copies the 20-byte row's
                        // +10 halfword into the slot's first halfword.
                        c.A1 = (c.S0 << 2);
                        c.A0 = (c.A1 + c.S1);
                        c.V1 = a.ReadU16(c.A0 + 2);
                        c.V0 = (c.V1 & 1);
                        if (c.V0 == 0)
                        {
                            c.V0 = (c.V1 & 65534);
                            goto L1;
                        }
                        c.V0 = (c.V1 & 65534);
                        c.V1 = 2148401152;
                        c.V1 = (c.V1 - 24760);
                        a.WriteU16(c.A0 + 2, (ushort)(c.V0));
                        c.V0 = (c.A1 + c.S0);
                        c.V0 = (c.V0 << 2);
                        c.V0 = (c.V0 + c.V1);
                        c.V0 = a.ReadU16(c.V0 + 10);
                        c.S3 = 1;
                        a.WriteU16(c.A0, (ushort)(c.V0));
                        goto L1;
                    }
                    // For index below 8, func_8005E1DC is called with the id. A result of -2
                    // zeroes the slot's first halfword and applies; other results apply only if
                    // that slot halfword is below the row's +10 halfword.
                    c.A0 = c.S0;
                    c.RA = 2147891216;
                    func_8005E1DC(c, m);
                    c.V1 = 4294967294;
                    if (c.V0 == c.V1)
                    {
                        c.V0 = (c.S0 << 2);
                    }
                    else
                    {
                        c.V0 = (c.S0 << 2);
                        c.A0 = (c.V0 + c.S1);
                        c.V1 = 2148401152;
                        c.V1 = (c.V1 - 24760);
                        c.V0 = (c.V0 + c.S0);
                        c.V0 = (c.V0 << 2);
                        c.V0 = (c.V0 + c.V1);
                        c.V1 = (uint)(short)a.ReadU16(c.A0);
                        c.V0 = (uint)(short)a.ReadU16(c.V0 + 10);
                        c.V1 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
                        if (c.V1 == 0)
                        {
                            c.V0 = 1;
                            goto L2;
                        }
                        c.V0 = 1;
                        goto L0;
                    }
                    c.V0 = (c.V0 + c.S1);
                    a.WriteU16(c.V0, (ushort)(0));
                    L0:
                    c.A0 = a.ReadU8(c.S2);
                    c.A1 = (uint)(short)a.ReadU16(c.S2 + 6);
                    c.S3 = 1;
                    c.RA = 2147891308;
                    // Applying an index below 8 also calls func_8005E07C with the id and the
                    // entry's signed +6 halfword.
                    func_8005E07C(c, m);
                    L1:
                    c.V0 = 1;
                }
                L2:
                if (c.S3 != c.V0)
                {
                    c.A0 = 111;
                }
                else
                {
                    c.A0 = 111;
                    c.A0 = 112;
                    c.A1 = 0;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    a.WriteU32(c.SP + 16, 0);
                    c.RA = 2147891344;
                    func_80066E28(c, m);
                    c.V0 = a.ReadU16(c.S1 + 152);
                    c.V1 = a.ReadU16(c.S2 + 4);
                    // For example, 500 at +152 and an entry value of 120 leave 380; the result is
                    // stored as an unsigned 16-bit halfword.
                    c.V0 = (c.V0 - c.V1);
                    a.WriteU16(c.S1 + 152, (ushort)(c.V0));
                    goto L3;
                }
                a.WriteU32(c.SP + 16, 0);
                c.A1 = 0;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147891388;
                func_80066E28(c, m);
            }
            L3:
            c.RA = a.ReadU32(c.SP + 40);
            c.S3 = a.ReadU32(c.SP + 36);
            c.S2 = a.ReadU32(c.SP + 32);
            c.S1 = a.ReadU32(c.SP + 28);
            c.S0 = a.ReadU32(c.SP + 24);
            c.SP = (c.SP + 48);
        }
    }
}
