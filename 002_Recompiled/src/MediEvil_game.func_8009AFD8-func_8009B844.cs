/*
 * Manages fixed-layout records and linked lists in emulated memory, using a register context:
 * arguments come in A0–A3, results go out in V0, and callee-saved registers are kept in a stack
 * frame. One routine updates one 64-byte record or four of them through func_800B5404,
 * func_800B54D0 and func_800B56D4. A second group keeps a doubly linked list rooted at GP+1996,
 * with an init flag at GP+996 and a node count at GP+1992. func_8009B23C creates this list on
 * first use and fills the table at GP+1984 with 16-byte records. func_8009B5B4 and func_8009B67C
 * remove or move list nodes, and only do so once the flag is set. The rest are a table-driven
 * value transform using the GTE leading-bit counter, and routines that reset or bump counters near
 * GP+2000.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    using static ZalriVel.Runtime.Interrupts;

    public static partial class MediEvil_game {
        /// <summary>
        /// Takes a key in A0 and a record pointer in A1. If bit 0x80 of the record's first halfword
        /// is clear, it calls func_8009B04C once with both values unchanged. If the bit is set, it
        /// calls func_8009B04C four times, on consecutive 64-byte records with keys A0..A0+3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009AFD8(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = (uint)((c.SP - 32));
            p.WriteU32((c.SP + 28), c.RA);
            p.WriteU32((c.SP + 24), c.S2);
            p.WriteU32((c.SP + 20), c.S1);
            p.WriteU32((c.SP + 16), c.S0);
            c.V0 = p.ReadU16((c.A1));
            // Only the first record's flag is tested, so in four-record mode the flags of the
            // other three records are never checked here.
            c.V0 = (c.V0 & 128);
            if (c.V0 == 0) {
                c.S2 = c.A0;
                c.A0 = c.S2;
                c.RA = 0x8009B034;
                func_8009B04C(c, m);
            } else {
                c.S2 = c.A0;
                c.S0 = 0;
                c.S1 = c.A1;
                // Trace with A0=5 and A1=0x1000: the calls get (5,0x1000), (6,0x1040), (7,0x1080)
                // and (8,0x10C0). The loop stops once S0 reaches 4.
                while (true) {
                    // Poll runs on every pass so pending interrupts can be serviced during the
                    // loop.
                    Poll(c, m);
                    c.A0 = (c.S2 + c.S0);
                    c.A1 = c.S1;
                    c.RA = 0x8009B014;
                    func_8009B04C(c, m);
                    c.S0 = (c.S0 + 1);
                    c.V0 = (uint)(c.S0 < 4 ? 1 : 0);
                    if (c.V0 == 0) break;
                    c.S1 = (c.S1 + 64);
                }
                c.S1 = (c.S1 + 64);
            }
            // S0–S2 and RA are restored from the frame, so the caller's saved registers survive
            // the nested calls.
            c.RA = p.ReadU32((c.SP + 28));
            c.S2 = p.ReadU32((c.SP + 24));
            c.S1 = p.ReadU32((c.SP + 20));
            c.S0 = p.ReadU32((c.SP + 16));
            c.SP = (uint)((c.SP + 32));
            return;
        }
        
        /// <summary>
        /// Updates the record at A1 for key A0. The result of func_800B5404 picks the branch; 0
        /// leaves the record untouched. Bit 0 of the halfword at +2 is a latch: while it is set,
        /// the func_800B56D4 send is skipped, and a result of 1 from func_800B5404 clears it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B04C(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = (uint)((c.SP - 40));
            p.WriteU32((c.SP + 24), c.S2);
            c.S2 = c.A0;
            p.WriteU32((c.SP + 16), c.S0);
            c.S0 = c.A1;
            p.WriteU32((c.SP + 32), c.RA);
            p.WriteU32((c.SP + 28), c.S3);
            p.WriteU32((c.SP + 20), c.S1);
            c.RA = 0x8009B070;
            // func_800B5404 gets the same A0 and A1 this method received. Its result is kept in S1
            // and checked several times below.
            func_800B5404(c, m);
            c.S1 = c.V0;
            c.S3 = 1;
            if (c.S1 != 0) {
                // S3 holds 1 here, so this branch runs only for result 1. It clears the latch and
                // lets the send below run again.
                if (c.S1 == c.S3) {
                    c.V0 = p.ReadU16((c.S0 + 2));
                    c.V0 = (c.V0 & 65534);
                    p.WriteU16((c.S0 + 2), (ushort)(c.V0));
                }
                c.A0 = c.S2;
                c.A1 = 2;
                c.A2 = 0;
                c.RA = 0x8009B0A0;
                // Called as (key, 2, 0). Its result decides how the two bytes at +6/+7 are filled.
                func_800B54D0(c, m);
                c.V1 = 64;
                // When nonzero, bytes +4/+5 are copied to +6/+7 and bit 15 of the halfword at +0
                // is set. This method never clears that bit.
                if (c.V0 != 0) {
                    c.V0 = p.ReadU8((c.S0 + 4));
                    c.V1 = p.ReadU16((c.S0));
                    c.A0 = p.ReadU8((c.S0 + 5));
                    c.V1 = (c.V1 | 32768);
                    p.WriteU8((c.S0 + 6), (byte)(c.V0));
                    p.WriteU8((c.S0 + 7), (byte)(c.A0));
                    p.WriteU16((c.S0), (ushort)(c.V1));
                } else {
                    // When zero, +6 is set to 64 and +7 to 1 if either +4 or +5 is nonzero,
                    // otherwise 0. For example +4=0 and +5=3 gives +6=64 and +7=1.
                    c.V0 = p.ReadU8((c.S0 + 4));
                    c.A0 = p.ReadU8((c.S0 + 5));
                    c.V0 = (c.V0 | c.A0);
                    p.WriteU8((c.S0 + 6), (byte)(c.V1));
                    if (c.V0 != 0) {
                        p.WriteU8((c.S0 + 7), (byte)(c.S3));
                    } else {
                        p.WriteU8((c.S0 + 7), 0);
                    }
                }
                c.V0 = p.ReadU16((c.S0 + 2));
                c.V0 = (c.V0 & 1);
                // A1 points at the two bytes +6/+7, which are passed to func_800B56D4 with a
                // length of 2 in A2.
                c.A1 = (c.S0 + 6);
                if (c.V0 == 0) {
                    c.A0 = c.S2;
                    c.A2 = 2;
                    c.RA = 0x8009B10C;
                    func_800B56D4(c, m);
                    bool setFlag;
                    // A result of 2 sets the latch at once. A result of 6 sets it only when
                    // func_800B569C, called with the key and a fixed address, returns nonzero. Any
                    // other result leaves the latch clear, so the send repeats on the next call.
                    c.V0 = 2;
                    if (c.S1 == c.V0) {
                        c.V0 = 6;
                        setFlag = true;
                    } else {
                        c.V0 = 6;
                        setFlag = false;
                        if (c.S1 == c.V0) {
                            c.A1 = (0x800F0000u - 9808);
                            c.A0 = c.S2;
                            c.RA = 0x8009B130;
                            func_800B569C(c, m);
                            setFlag = c.V0 != 0;
                        }
                    }
                    if (setFlag) {
                        c.V0 = p.ReadU16((c.S0 + 2));
                        c.V0 = (c.V0 | 1);
                        p.WriteU16((c.S0 + 2), (ushort)(c.V0));
                    }
                }
            }
            c.RA = p.ReadU32((c.SP + 32));
            c.S3 = p.ReadU32((c.SP + 28));
            c.S2 = p.ReadU32((c.SP + 24));
            c.S1 = p.ReadU32((c.SP + 20));
            c.S0 = p.ReadU32((c.SP + 16));
            c.SP = (uint)((c.SP + 40));
            return;
        }
        
        /// <summary>
        /// Sets up the structure at A0. The halfword at +0 is set to 1, the halfword at +2 to 0,
        /// and the five words from +8 to +24 to zero. func_8002348C is then called on the area
        /// starting at +32. Bytes +4..+7 are not written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B164(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = (uint)((c.SP - 24));
            c.V0 = 1;
            p.WriteU32((c.SP + 16), c.RA);
            p.WriteU16((c.A0), (ushort)(c.V0));
            p.WriteU16((c.A0 + 2), 0);
            p.WriteU32((c.A0 + 8), 0);
            p.WriteU32((c.A0 + 12), 0);
            p.WriteU32((c.A0 + 16), 0);
            p.WriteU32((c.A0 + 20), 0);
            p.WriteU32((c.A0 + 24), 0);
            c.A0 = (uint)((int)c.A0 + 32);
            c.A1 = 0;
            c.A2 = 32;
            // func_8002348C receives the address of offset 32, then 0, then 32.
            c.RA = 0x8009B19C;
            func_8002348C(c, m);
            c.RA = p.ReadU32((c.SP + 16));
            c.SP = (uint)((c.SP + 24));
            return;
        }
        
        /// <summary>
        /// Maps A0 to a value from a 16-bit signed table. It normalises A0 by an even shift, looks
        /// up the table, then shifts by half that amount. Returns 0 when the GTE leading-bit count
        /// is 32.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B1AC(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            // Writing GTE register 30 (LZCS) makes register 31 (LZCR) hold the number of leading
            // bits equal to the sign bit.
            Gte.Write(30, c.A0);
            c.V0 = Gte.Read(31);
            c.At = 32;
            // A count of 32 happens only for 0 or all-ones input, and returns 0.
            if (c.V0 != c.At) {
                c.T0 = (c.V0 & 1);
                c.At = 4294967294;
                // T2 is the count with bit 0 cleared, so it is always even. T1=(31-T2)>>1 is the
                // half-size shift used at the end.
                c.T2 = (c.V0 & c.At);
                c.T1 = 31;
                c.T1 = (uint)((c.T1 - c.T2));
                c.T1 = (uint)((int)c.T1 >> 1);
                c.T3 = (uint)((c.T2 - 24));
                // Shifting A0 so that T2 becomes 24 leaves the top set bit at position 6 or 7. A
                // non-negative input therefore lands in 64..255.
                if ((int)c.T3 >= 0) {
                    c.T4 = (c.A0 << (int)(c.T3 & 31));
                    c.T3 = 24;
                } else {
                    c.T3 = 24;
                    c.T3 = (uint)((c.T3 - c.T2));
                    c.T4 = (uint)((int)c.A0 >> (int)(c.T3 & 31));
                }
                // Subtracting 64 and doubling turns the value into a byte offset into a table of
                // up to 192 halfwords.
                c.T4 = (c.T4 - 64);
                c.T4 = (c.T4 << 1);
                c.T5 = (0x800F0000u - 14476);
                c.T5 = (uint)((int)c.T5 + c.T4);
                c.T5 = (uint)(short)p.ReadU16((c.T5));
                // Example A0=256: the count is 23, so T2=22 and T1=4. T4=256>>2=64, giving index
                // 0. The result is table[0]<<4>>12, using a logical shift on the sign-extended
                // entry.
                c.T5 = (c.T5 << (int)(c.T1 & 31));
                c.V0 = c.T5 >> 12;
                return;
            }
            c.V0 = 0;
            return;
        }
        
        /// <summary>
        /// Takes a key in A0 and a header in A1. If the header is valid and the key is not yet
        /// listed, it records the header's entries in a new list node, fills their table records,
        /// uploads the images, and returns 1. Returns 0 if the first word is wrong or the key is
        /// already in the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B23C(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = (uint)((c.SP - 48));
            p.WriteU32((c.SP + 36), c.S5);
            c.S5 = c.A0;
            p.WriteU32((c.SP + 28), c.S3);
            c.S3 = c.A1;
            // The first word of the header must equal this fixed constant. Otherwise the method
            // returns 0 and nothing is touched.
            c.V1 = 1448214528;
            c.V1 = (c.V1 | 18226);
            p.WriteU32((c.SP + 40), c.RA);
            p.WriteU32((c.SP + 32), c.S4);
            p.WriteU32((c.SP + 24), c.S2);
            p.WriteU32((c.SP + 20), c.S1);
            p.WriteU32((c.SP + 16), c.S0);
            c.V0 = p.ReadU32((c.S3));
            c.S4 = c.S3;
            if (c.V0 != c.V1) {
                c.V0 = 0;
            } else {
                c.S0 = 0;
                // +4 holds the entry count and +8 the offset of an array of 24-byte entries. The
                // offset is relative to the header.
                c.V0 = p.ReadU32((c.S3 + 8));
                c.S1 = p.ReadU32((c.S3 + 4));
                c.S2 = (uint)((int)c.V0 + c.S3);
                // This first pass counts the entries whose halfword at +18 has bit 0x10 clear.
                // Only those entries get table records.
                while (true) {
                    c.V0 = c.S1;
                    if (c.V0 == 0) break;
                    c.S1 = (uint)((int)c.S1 - 1);
                    Poll(c, m);
                    c.V0 = p.ReadU16((c.S2 + 18));
                    c.V0 = (c.V0 & 16);
                    if (c.V0 == 0) {
                        c.S0 = (uint)((int)c.S0 + 1);
                    }
                    c.S2 = (uint)((int)c.S2 + 24);
                }
                c.S1 = (uint)((int)c.S1 - 1);
                bool alreadyLoaded = false;
                // With no qualifying entries, the node step and the duplicate check are skipped,
                // but the upload passes below still run.
                if (c.S0 != 0) {
                    c.V0 = p.ReadU32((c.GP + 996));
                    // The list is created lazily: a sentinel at 0x800F0000+7008 gets null links,
                    // GP+1996 points to it, the count is set to 0, and the flag is set.
                    if (c.V0 != 0) {
                        c.V0 = 0x800F0000;
                    } else {
                        c.V0 = 0x800F0000;
                        c.V1 = (c.V0 + 7008);
                        p.WriteU32((c.V0 + 7008), 0);
                        c.V0 = 1;
                        p.WriteU32((c.GP + 1996), c.V1);
                        p.WriteU32((c.V1 + 4), 0);
                        p.WriteU32((c.GP + 1992), 0);
                        p.WriteU32((c.GP + 996), c.V0);
                    }
                    c.A1 = p.ReadU32((c.GP + 1996));
                    c.A1 = p.ReadU32((c.A1));
                    // Walks from the sentinel's next link. A node whose key at +8 matches stops
                    // everything and returns 0.
                    if (c.A1 == 0) {
                        c.V0 = (uint)((int)c.S0 + 1);
                    } else {
                        c.V0 = (uint)((int)c.S0 + 1);
                        while (true) {
                            Poll(c, m);
                            c.V0 = p.ReadU32((c.A1 + 8));
                            if (c.V0 == c.S5) {
                                c.V0 = 0;
                                alreadyLoaded = true;
                                break;
                            }
                            c.V0 = 0;
                            c.A1 = p.ReadU32((c.A1));
                            if (c.A1 == 0) break;
                            c.V0 = (uint)((int)c.S0 + 1);
                        }
                        if (!alreadyLoaded) {
                            c.V0 = (uint)((int)c.S0 + 1);
                        }
                    }
                    if (!alreadyLoaded) {
                        // Node size is (S0+1)*4 + S0*16 + 20. For S0=3 that is 16+48+20 = 84
                        // bytes, requested from func_800A403C with A1=0.
                        c.V0 = (c.V0 << 2);
                        c.A0 = c.S0 << 4;
                        c.A0 = (uint)((int)c.A0 + 20);
                        c.A0 = (uint)((int)c.V0 + c.A0);
                        c.A1 = 0;
                        c.RA = 0x8009B344;
                        func_800A403C(c, m);
                        // The node is placed at the front: its next is the old first node, whose
                        // +4 back link now points to it. The sentinel's next is then set to the
                        // node.
                        c.A0 = p.ReadU32((c.GP + 1996));
                        c.V1 = p.ReadU32((c.A0));
                        c.A1 = c.V0;
                        if (c.V1 == 0) {
                            p.WriteU32((c.A1), c.V1);
                        } else {
                            p.WriteU32((c.A1), c.V1);
                            c.V0 = p.ReadU32((c.A0));
                            p.WriteU32((c.V0 + 4), c.A1);
                        }
                        // Layout: a 20-byte header (next, prev, key, array pointer, record
                        // pointer), then S0+1 slot pointers at +20, then S0 16-byte records.
                        c.A0 = (uint)((int)c.A1 + 20);
                        c.V0 = c.S0 << 2;
                        c.V0 = (uint)((int)c.V0 + 4);
                        c.V0 = (uint)((int)c.A0 + c.V0);
                        c.A2 = c.V0;
                        c.V1 = p.ReadU32((c.GP + 1996));
                        c.V0 = p.ReadU32((c.GP + 1992));
                        p.WriteU32((c.V1), c.A1);
                        p.WriteU32((c.A1 + 4), c.V1);
                        p.WriteU32((c.A1 + 8), c.S5);
                        p.WriteU32((c.A1 + 12), c.A0);
                        p.WriteU32((c.A1 + 16), c.A2);
                        c.A1 = c.A0;
                        c.S1 = p.ReadU32((c.S4 + 4));
                        c.V1 = p.ReadU32((c.S4 + 8));
                        c.V0 = (uint)((int)c.V0 + 1);
                        // The list count at GP+1992 goes up by one for each node created.
                        p.WriteU32((c.GP + 1992), c.V0);
                        c.S2 = (uint)((int)c.V1 + c.S3);
                        c.V0 = c.S1;
                        if (c.V0 == 0) {
                            c.S1 = (uint)((int)c.S1 - 1);
                        } else {
                            c.S1 = (uint)((int)c.S1 - 1);
                            // The second pass starts at entry+12 and visits only the entries
                            // counted above.
                            c.A0 = (uint)((int)c.S2 + 12);
                            while (true) {
                                Poll(c, m);
                                c.V0 = p.ReadU16((c.A0 + 6));
                                c.V0 = (c.V0 & 16);
                                if (c.V0 == 0) {
                                    // The halfword at entry+12 indexes the table at GP+1984. The
                                    // slot's address goes into the node array, and the next
                                    // 16-byte record's address goes into the slot.
                                    c.V0 = p.ReadU16((c.A0));
                                    c.V1 = p.ReadU32((c.GP + 1984));
                                    c.V0 = (c.V0 << 2);
                                    c.V1 = (uint)((int)c.V1 + c.V0);
                                    p.WriteU32((c.A1), c.V1);
                                    c.A1 = (uint)((int)c.A1 + 4);
                                    c.V0 = p.ReadU16((c.A0));
                                    c.V1 = p.ReadU32((c.GP + 1984));
                                    c.V0 = (c.V0 << 2);
                                    c.V0 = (uint)((int)c.V0 + c.V1);
                                    p.WriteU32((c.V0), c.A2);
                                    c.A2 = (uint)((int)c.A2 + 16);
                                }
                                c.A0 = (uint)((int)c.A0 + 24);
                                c.V0 = c.S1;
                                if (c.V0 == 0) break;
                                c.S1 = (uint)((int)c.S1 - 1);
                            }
                            c.S1 = (uint)((int)c.S1 - 1);
                        }
                        // A zero ends the slot array, which func_8009B5B4 and func_8009B67C walk
                        // up to that zero.
                        p.WriteU32((c.A1), 0);
                    }
                }
                if (!alreadyLoaded) {
                    c.V0 = p.ReadU32((c.S4 + 8));
                    c.S1 = p.ReadU32((c.S4 + 4));
                    c.S2 = (uint)((int)c.V0 + c.S3);
                    c.V0 = c.S1;
                    if (c.V0 == 0) {
                        c.S1 = (uint)((int)c.S1 - 1);
                    } else {
                        c.S1 = (uint)((int)c.S1 - 1);
                        // S0 = entry+21, so S0-13 is entry+8, S0-9 is entry+12, S0-3 is entry+18,
                        // and S0+1/S0+2 are bytes +22/+23.
                        c.S0 = (uint)((int)c.S2 + 21);
                        while (true) {
                            Poll(c, m);
                            c.A0 = 0;
                            c.RA = 0x8009B43C;
                            DrawSync_game(c, m);
                            // The entry itself is passed to LoadImage_game as the rectangle
                            // argument, with the data at header + the word at entry+8.
                            // DrawSync_game(0) is called before and after each upload.
                            c.A1 = p.ReadU32((c.S0 - 13));
                            c.A0 = c.S2;
                            c.A1 = (uint)((int)c.A1 + c.S3);
                            c.RA = 0x8009B44C;
                            LoadImage_game(c, m);
                            // A width or height byte of 0 means 256. Flag bits 2 and 3 subtract 1.
                            // For example, width 0 with bit 2 set stores 255, while width 0 with
                            // bit 2 clear stores byte 256, which is 0.
                            c.A3 = 256;
                            c.A0 = p.ReadU16((c.S0 - 3));
                            c.V1 = p.ReadU8((c.S0 + 1));
                            c.V0 = c.A0 >> 2;
                            c.T1 = (c.V0 & 1);
                            c.V0 = c.A0 >> 3;
                            if (c.V1 == 0) {
                                c.T0 = (c.V0 & 1);
                            } else {
                                c.T0 = (c.V0 & 1);
                                c.A3 = p.ReadU8((c.S0 + 1));
                            }
                            c.V0 = p.ReadU8((c.S0 + 2));
                            if (c.V0 == 0) {
                                c.A1 = 256;
                            } else {
                                c.A1 = 256;
                                c.A1 = p.ReadU8((c.S0 + 2));
                            }
                            // This is done for every entry. The target record is whatever the
                            // table slot indexed by entry+12 currently points to.
                            c.V0 = p.ReadU16((c.S0 - 9));
                            c.V1 = p.ReadU32((c.GP + 1984));
                            c.V0 = (c.V0 << 2);
                            c.V0 = (uint)((int)c.V0 + c.V1);
                            c.A2 = p.ReadU32((c.V0));
                            c.V0 = (uint)((int)c.A3 - c.T1);
                            // The record holds the flags at +0, the size bytes at +2/+3, halfwords
                            // +6/+10 from entry+16/+14, and four byte pairs. The pairs are (x,y),
                            // (x+w,y), (x,y+h) and (x+w,y+h), with x,y from entry+20/+21.
                            p.WriteU8((c.A2 + 2), (byte)(c.V0));
                            c.V0 = (uint)((int)c.A1 - c.T0);
                            p.WriteU16((c.A2), (ushort)(c.A0));
                            p.WriteU8((c.A2 + 3), (byte)(c.V0));
                            c.V0 = p.ReadU8((c.S0 - 1));
                            c.V1 = p.ReadU8((c.A2 + 2));
                            p.WriteU8((c.A2 + 4), (byte)(c.V0));
                            c.V0 = p.ReadU8((c.S0));
                            p.WriteU8((c.A2 + 5), (byte)(c.V0));
                            c.V0 = p.ReadU16((c.S0 - 5));
                            p.WriteU16((c.A2 + 6), (ushort)(c.V0));
                            c.V0 = p.ReadU8((c.S0 - 1));
                            c.V0 = (uint)((int)c.V0 + c.V1);
                            p.WriteU8((c.A2 + 8), (byte)(c.V0));
                            c.V0 = p.ReadU8((c.S0));
                            c.V1 = p.ReadU8((c.A2 + 3));
                            p.WriteU8((c.A2 + 9), (byte)(c.V0));
                            c.V0 = p.ReadU16((c.S0 - 7));
                            p.WriteU16((c.A2 + 10), (ushort)(c.V0));
                            c.V0 = p.ReadU8((c.S0 - 1));
                            p.WriteU8((c.A2 + 12), (byte)(c.V0));
                            c.V0 = p.ReadU8((c.S0));
                            c.S2 = (uint)((int)c.S2 + 24);
                            // The corner sums are bytes and wrap: x=200 with w=100 stores 44.
                            c.V0 = (uint)((int)c.V0 + c.V1);
                            p.WriteU8((c.A2 + 13), (byte)(c.V0));
                            c.V0 = p.ReadU8((c.S0 - 1));
                            c.V1 = p.ReadU8((c.A2 + 2));
                            c.A0 = 0;
                            c.V0 = (uint)((int)c.V0 + c.V1);
                            p.WriteU8((c.A2 + 14), (byte)(c.V0));
                            c.V0 = p.ReadU8((c.S0));
                            c.V1 = p.ReadU8((c.A2 + 3));
                            c.S0 = (uint)((int)c.S0 + 24);
                            c.V0 = (uint)((int)c.V0 + c.V1);
                            p.WriteU8((c.A2 + 15), (byte)(c.V0));
                            c.RA = 0x8009B540;
                            DrawSync_game(c, m);
                            c.V0 = c.S1;
                            if (c.V0 == 0) break;
                            c.S1 = (uint)((int)c.S1 - 1);
                        }
                        c.S1 = (uint)((int)c.S1 - 1);
                    }
                    // A second list of 12-byte entries is counted at header+12 and located at
                    // header+16. Each is uploaded the same way, with no table record.
                    c.V0 = p.ReadU32((c.S4 + 16));
                    c.S1 = p.ReadU32((c.S4 + 12));
                    c.S0 = (uint)((int)c.V0 + c.S3);
                    while (true) {
                        c.V0 = c.S1;
                        if (c.V0 == 0) break;
                        c.S1 = (uint)((int)c.S1 - 1);
                        Poll(c, m);
                        c.A0 = 0;
                        c.RA = 0x8009B564;
                        DrawSync_game(c, m);
                        c.A0 = c.S0;
                        c.A1 = p.ReadU32((c.S0 + 8));
                        c.S0 = (uint)((int)c.S0 + 12);
                        c.A1 = (uint)((int)c.A1 + c.S3);
                        c.RA = 0x8009B578;
                        LoadImage_game(c, m);
                        c.A0 = 0;
                        c.RA = 0x8009B580;
                        DrawSync_game(c, m);
                    }
                    c.S1 = (uint)((int)c.S1 - 1);
                    // V0=1 reports success. On the duplicate and bad-header paths V0 stays 0.
                    c.V0 = 1;
                }
            }
            c.RA = p.ReadU32((c.SP + 40));
            c.S5 = p.ReadU32((c.SP + 36));
            c.S4 = p.ReadU32((c.SP + 32));
            c.S3 = p.ReadU32((c.SP + 28));
            c.S2 = p.ReadU32((c.SP + 24));
            c.S1 = p.ReadU32((c.SP + 20));
            c.S0 = p.ReadU32((c.SP + 16));
            c.SP = (uint)((c.SP + 48));
            return;
        }
        
        /// <summary>
        /// Removes the node with key A0 from the list. It clears every table slot the node filled,
        /// passes the node to func_800A42B4, decrements the count, and returns 1. Returns 0 if the
        /// list was never created or the key is absent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B5B4(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = (uint)((c.SP - 24));
            c.V0 = p.ReadU32((c.GP + 996));
            c.V1 = c.A0;
            p.WriteU32((c.SP + 16), c.RA);
            if (c.V0 == 0) {
                c.V0 = 0;
            } else {
                c.A0 = p.ReadU32((c.GP + 1996));
                bool found = false;
                while (true) {
                    Poll(c, m);
                    // The walk starts with the sentinel's next link. A null link ends the search
                    // with V0=0.
                    c.A0 = p.ReadU32((c.A0));
                    if (c.A0 == 0) {
                        c.V0 = 0;
                        break;
                    }
                    c.V0 = p.ReadU32((c.A0 + 8));
                    if (c.V0 == c.V1) {
                        found = true;
                        break;
                    }
                }
                if (found) {
                    // Unlinking writes the next pointer into the previous node's +0 and, if a next
                    // node exists, writes the previous pointer into its +4. The sentinel works as
                    // a previous node because its +0 is its next link.
                    c.V1 = p.ReadU32((c.A0 + 4));
                    c.V0 = p.ReadU32((c.A0));
                    p.WriteU32((c.V1), c.V0);
                    c.V1 = p.ReadU32((c.A0));
                    if (c.V1 != 0) {
                        c.V0 = p.ReadU32((c.A0 + 4));
                        p.WriteU32((c.V1 + 4), c.V0);
                    }
                    // Each nonzero pointer in the node's slot array is a table slot address, and
                    // each is set to 0. The walk stops at the terminating zero.
                    c.V1 = p.ReadU32((c.A0 + 12));
                    c.V0 = p.ReadU32((c.V1));
                    if (c.V0 == 0) {
                        c.V1 = (uint)((int)c.V1 + 4);
                    } else {
                        c.V1 = (uint)((int)c.V1 + 4);
                        while (true) {
                            Poll(c, m);
                            p.WriteU32((c.V0), 0);
                            c.V0 = p.ReadU32((c.V1));
                            if (c.V0 == 0) break;
                            c.V1 = (uint)((int)c.V1 + 4);
                        }
                        c.V1 = (uint)((int)c.V1 + 4);
                    }
                    c.RA = 0x8009B650;
                    // A0 still holds the unlinked node, so that node is what func_800A42B4
                    // receives.
                    func_800A42B4(c, m);
                    c.V1 = p.ReadU32((c.GP + 1992));
                    c.V1 = (uint)((int)c.V1 - 1);
                    p.WriteU32((c.GP + 1992), c.V1);
                    c.V0 = 1;
                }
            }
            c.RA = p.ReadU32((c.SP + 16));
            c.SP = (uint)((c.SP + 24));
            return;
        }
        
        /// <summary>
        /// Moves the node with key A0 to a new allocation of the same size. The new node takes the
        /// old one's place in the list, its body is copied, the table slots are pointed at the new
        /// records, and the old node goes to func_800A42B4. The list count is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B67C(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.V0 = p.ReadU32((c.GP + 996));
            c.SP = (uint)((c.SP - 48));
            p.WriteU32((c.SP + 36), c.S5);
            c.S5 = c.A0;
            p.WriteU32((c.SP + 40), c.RA);
            p.WriteU32((c.SP + 32), c.S4);
            p.WriteU32((c.SP + 28), c.S3);
            p.WriteU32((c.SP + 24), c.S2);
            p.WriteU32((c.SP + 20), c.S1);
            p.WriteU32((c.SP + 16), c.S0);
            if (c.V0 != 0) {
                c.S1 = p.ReadU32((c.GP + 1996));
                // Search from the sentinel's next node for a matching key at +8.
                c.S1 = p.ReadU32((c.S1));
                if (c.S1 != 0) {
                    do {
                        Poll(c, m);
                        c.V0 = p.ReadU32((c.S1 + 8));
                        if (c.V0 == c.S5) break;
                        c.S1 = p.ReadU32((c.S1));
                    } while (c.S1 != 0);
                }
                // S2 ends as the number of slot pointers before the zero. For [a,b,0], S2 is 2.
                c.V1 = p.ReadU32((c.S1 + 12));
                c.V0 = p.ReadU32((c.V1));
                if (c.V0 == 0) {
                    c.S2 = 0;
                } else {
                    c.S2 = 0;
                    while (true) {
                        Poll(c, m);
                        c.V1 = (uint)((int)c.V1 + 4);
                        c.V0 = p.ReadU32((c.V1));
                        if (c.V0 == 0) break;
                        c.S2 = (uint)((int)c.S2 + 1);
                    }
                    c.S2 = (uint)((int)c.S2 + 1);
                }
                // The size matches func_8009B23C's formula: S2=2 gives 12+32+20 = 64 bytes.
                c.V0 = (uint)((int)c.S2 + 1);
                c.S4 = c.V0 << 2;
                c.S3 = c.S2 << 4;
                c.A0 = (uint)((int)c.S3 + 20);
                c.A0 = (uint)((int)c.S4 + c.A0);
                c.A1 = 0;
                c.RA = 0x8009B728;
                func_800A403C(c, m);
                c.V1 = p.ReadU32((c.S1));
                c.S0 = c.V0;
                // The new node takes over the old node's next and prev links, and both neighbours
                // are updated to point to it.
                if (c.V1 == 0) {
                    p.WriteU32((c.S0), c.V1);
                } else {
                    p.WriteU32((c.S0), c.V1);
                    p.WriteU32((c.V1 + 4), c.S0);
                }
                c.A0 = (uint)((int)c.S0 + 20);
                c.A1 = (uint)((int)c.S1 + 20);
                c.V0 = p.ReadU32((c.S1 + 4));
                // A2 is the body length, which is the size minus the 20-byte header. For S2=2 that
                // is 44.
                c.A2 = (uint)((int)c.S4 + c.S3);
                p.WriteU32((c.S0 + 4), c.V0);
                p.WriteU32((c.V0), c.S0);
                c.V0 = c.S2 << 2;
                c.V0 = (uint)((int)c.V0 + 4);
                c.V0 = (uint)((int)c.A0 + c.V0);
                p.WriteU32((c.S0 + 8), c.S5);
                p.WriteU32((c.S0 + 12), c.A0);
                p.WriteU32((c.S0 + 16), c.V0);
                c.RA = 0x8009B770;
                // func_800234C4 is called with the new body, the old body and that length. The
                // slot pointers and record data are then present in the new node.
                func_800234C4(c, m);
                // Each table slot named in the new array is pointed at the new node's records in
                // order, 16 bytes apart. This keeps the table away from the old memory.
                c.V1 = p.ReadU32((c.S0 + 12));
                c.V0 = p.ReadU32((c.V1));
                c.A0 = p.ReadU32((c.S0 + 16));
                if (c.V0 != 0) {
                    while (true) {
                        Poll(c, m);
                        c.V1 = (uint)((int)c.V1 + 4);
                        p.WriteU32((c.V0), c.A0);
                        c.V0 = p.ReadU32((c.V1));
                        if (c.V0 == 0) break;
                        c.A0 = (uint)((int)c.A0 + 16);
                    }
                    c.A0 = (uint)((int)c.A0 + 16);
                }
                c.A0 = c.S1;
                c.RA = 0x8009B7A8;
                func_800A42B4(c, m);
            }
            c.RA = p.ReadU32((c.SP + 40));
            c.S5 = p.ReadU32((c.SP + 36));
            c.S4 = p.ReadU32((c.SP + 32));
            c.S3 = p.ReadU32((c.SP + 28));
            c.S2 = p.ReadU32((c.SP + 24));
            c.S1 = p.ReadU32((c.SP + 20));
            c.S0 = p.ReadU32((c.SP + 16));
            c.SP = (uint)((c.SP + 48));
            return;
        }
        
        /// <summary>
        /// Calls func_800B5858, then func_800A9280 with a fixed address, then func_800B5728. It
        /// then resets the words near GP+2000: the counter at GP+2008 becomes 0 and four other
        /// words become -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B7CC(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.SP = (uint)((c.SP - 24));
            p.WriteU32((c.SP + 16), c.RA);
            c.RA = 0x8009B7DC;
            func_800B5858(c, m);
            c.A0 = (0x800A0000u - 18396);
            c.RA = 0x8009B7E8;
            func_800A9280(c, m);
            c.RA = 0x8009B7F0;
            func_800B5728(c, m);
            // The word at absolute address 264 is used as a pointer. The word it points to, plus
            // 136, is stored at GP+2012.
            c.V0 = p.ReadU32((264));
            c.RA = p.ReadU32((c.SP + 16));
            p.WriteU32((c.GP + 2008), 0);
            c.V1 = p.ReadU32((c.V0));
            // 4294967295 is -1 as a 32-bit value. It is written to GP+2000, +2004, +2020 and
            // +2024.
            c.V0 = 4294967295;
            p.WriteU32((c.GP + 2004), c.V0);
            p.WriteU32((c.GP + 2024), c.V0);
            p.WriteU32((c.GP + 2000), c.V0);
            p.WriteU32((c.GP + 2020), c.V0);
            c.V1 = (uint)((int)c.V1 + 136);
            p.WriteU32((c.GP + 2012), c.V1);
            c.SP = (uint)((c.SP + 24));
            return;
        }
        
        /// <summary>
        /// Adds 1 to the counter at GP+2008, which func_8009B7CC sets to 0. Uses no stack frame and
        /// makes no calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B824(CpuContext c, IMemory m) {
            PSMemory p = (PSMemory)m;
            c.V0 = p.ReadU32((c.GP + 2008));
            c.V0 = (uint)((int)c.V0 + 1);
            p.WriteU32((c.GP + 2008), c.V0);
        }
        
        /// <summary>
        /// Returns at once without changing the context or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B83C(CpuContext c, IMemory m) {
        }
        
        /// <summary>
        /// Returns at once without changing the context or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009B844(CpuContext c, IMemory m) {
        }
    }
}
