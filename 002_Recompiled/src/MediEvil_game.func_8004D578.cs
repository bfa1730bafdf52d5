/*
 * Runs an update pass in two stages. First it asks func_8004E270 for a 16-bit value tied to the
 * structure whose pointer sits at 0x1F800000+164. When that value is valid and the signed byte at
 * +54 is -1 or higher, it stores the value in a halfword reached through GP+1384 and sets bit
 * 0x400000 in the word at +84; otherwise it writes 0xFFFF there and clears that bit. Second, it
 * walks a table of 12-byte entries from last to first, steps through each entry's linked nodes and
 * tests and updates the flag word of the record each node points to. Depending on those flags it
 * keeps, moves or clears the entry's list head, passing results between steps through scratch
 * words at fixed GP offsets.
 */
namespace Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static partial class MediEvil_game {


[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

public static void func_8004D578(CpuContext c, IMemory m) {
                PSMemory a = (PSMemory)m;
    c.A0 = 0u;
    c.RA = 0x8004D580u; func_80046138(c, m);
    c.A0 = 0u;
    // A1 becomes the word at +36 past the pointer stored at 0x1F800000+164. A2 passes the address
    // of the slot SP+24, which the update branch below reads back and then replaces.
    c.A1 = 0x1F800000u;
    c.A1 = a.ReadU32(c.A1 + 164u);
    c.A2 = c.SP + 24u;
    c.A1 = c.A1 + 36u;
    c.RA = 0x8004D6F0u; func_8004E270(c, m);
    c.A2 = c.V0;
    // Only the low 16 bits of the result count, and 0xFFFF means no value, which sends control to
    // the reset branch.
    c.A0 = c.A2 & 0xFFFFu;
    c.V0 = 0xFFFFu;
    c.A1 = 0xFFBF0000u;
    bool keepArea = false;
    if (c.A0 != c.V0) {
        c.V1 = 0x1F800000u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        // keepArea needs the signed byte at +54 to be -1 or higher, so 0xFF (-1) keeps the value
        // and 0xFE (-2) resets it. V1 still holds the structure pointer when keepArea is true, and
        // the update branch depends on that.
        c.V0 = (uint)(int)(sbyte)a.ReadU8(c.V1 + 54u);
        c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
        keepArea = c.V0 == 0u;
    }
    if (keepArea) {
        // With bit 0x400000 at +84 set and the halfword at +1616 (under the GP+1384 pointer)
        // already equal to the new value, nothing further is done.
        c.V0 = a.ReadU32(c.V1 + 84u);
        c.A1 = 0x400000u;
        c.V0 &= c.A1;
        bool unchanged = false;
        if (c.V0 != 0u) {
            c.V0 = a.ReadU32(c.GP + 1384u);
            c.V0 = a.ReadU16(c.V0 + 1616u);
            unchanged = c.V0 == c.A0;
        }
        if (!unchanged) {
            c.V0 = a.ReadU32(c.GP + 1384u);
            // For a new value, the code stores the halfword, sets the bit and passes the word at
            // SP+24 to func_80034828, keeping its result in that slot. Only a nonzero result goes
            // on to func_8006ABE0, with A1 taken from the word at 0x800EE340.
            a.WriteU16(c.V0 + 1616u, (ushort)c.A2);
            c.V0 = a.ReadU32(c.V1 + 84u);
            c.A0 = a.ReadU32(c.SP + 24u);
            c.V0 |= c.A1;
            a.WriteU32(c.V1 + 84u, c.V0);
            c.RA = 0x8004D770u; func_80034828(c, m);
            c.A0 = c.V0;
            a.WriteU32(c.SP + 24u, c.A0);
            if (c.A0 != 0u) {
                c.V0 = 0x800F0000u;
                c.A1 = a.ReadU32(c.V0 - 7360u);
                c.RA = 0x8004D78Cu; func_8006ABE0(c, m);
            }
        }
    } else {
        // The halfword becomes 0xFFFF, and the word at +84 is masked with 0xFFBFFFFF (upper half
        // set earlier, lower half filled in here), which clears only bit 0x400000.
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.A0 = 0x1F800000u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.V0 = 0xFFFFu;
        a.WriteU16(c.V1 + 1616u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 84u);
        c.A1 |= 0xFFFFu;
        c.V0 &= c.A1;
        a.WriteU32(c.A0 + 84u, c.V0);
    }
    c.V0 = 0x800F0000u;
    // The table header sits at 0x800EE9F0: a signed halfword count at +4 and a pointer to 12-byte
    // entries at +12.
    c.V1 = c.V0 - 5648u;
    c.V0 = (uint)(int)(short)a.ReadU16(c.V1 + 4u);
    // Entries are visited from index count-1 down to 0, and a count of zero or less skips the
    // loop. S5 is the byte offset 12*index, built as ((index<<1)+index)<<2; a count of 3 gives
    // offsets 24, 12, then 0.
    c.S3 = c.V0 - 1u;
    c.S7 = c.V1;
    if ((int)c.S3 >= 0) {
        c.S6 = 0x40000u;
        // S2 holds the constant 1 throughout, both as a value written to GP slots and for
        // comparisons.
        c.S2 = 1u;
        c.S4 = 0x10000u;
        c.V0 = c.S3 << (int)c.S2;
        c.V0 = c.V0 + c.S3;
        c.S5 = c.V0 << 2;
        do {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S7 + 12u);
            c.V0 = c.V0 + c.S5;
            c.V1 = a.ReadU32(c.V0 + 4u);
            // GP+1436 keeps the entry address and GP+1432 the current node, which starts at the
            // entry's head word at +4. A null head skips the entry.
            a.WriteU32(c.GP + 1436u, c.V0);
            a.WriteU32(c.GP + 1432u, c.V1);
            if (c.V1 != 0u) {
                // Per-entry flags are reset here. GP+1416 ends the walk and clears the head,
                // GP+1412 requests a head move, and GP+1408 gates the follow-up step.
                a.WriteU32(c.GP + 1416u, 0u);
                a.WriteU32(c.GP + 1412u, 0u);
                a.WriteU32(c.GP + 1408u, 0u);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU32(c.GP + 1432u);
                    // Each node points at +12 to a record whose flag word is at +4. S1 will hold a
                    // chosen target record, with 0 meaning none.
                    c.S0 = a.ReadU32(c.A0 + 12u);
                    c.V1 = a.ReadU32(c.S0 + 4u);
                    c.V0 = c.V1 & 1u;
                    c.S1 = 0u;
                    // Records with bit 1 set only get func_8004E340(node, record, 1), and only
                    // while bit 0x40000 is clear. The flag handling below is skipped for them.
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 & c.S6;
                        c.A1 = c.S0;
                        if (c.V0 == 0u) {
                            c.A2 = 1u;
                            c.RA = 0x8004D850u; func_8004E340(c, m);
                        }
                    } else {
                        c.V0 = a.ReadU32(c.S0 + 4u);
                        a.WriteU32(c.GP + 1408u, 0u);
                        c.V0 &= 4u;
                        bool store = false;
                        if (c.V0 != 0u) {
                            // For bit-4 records, the result of func_8004DFA0 is searched among
                            // sub-records. The halfword at +8 gives how many to visit, and each
                            // step advances by the byte at +3 of the current one.
                            c.RA = 0x8004D874u; func_8004DFA0(c, m);
                            c.A1 = a.ReadU16(c.S0 + 8u);
                            c.A0 = c.S0;
                            c.A2 = c.V0;
                            c.V1 = c.A1;
                            c.A1 = c.A1 - 1u;
                            if (c.V1 != 0u) {
                                // The loop runs exactly count times, because V0 takes the
                                // remaining count before the decrement: count 2 gives 1, then 0. A
                                // sub-record matches when its bit 0x40000 is clear and its word at
                                // +8 equals the search value, and the first match ends the scan.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU8(c.A0 + 3u);
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = a.ReadU32(c.A0 + 4u);
                                    c.V0 &= c.S6;
                                    bool match = false;
                                    if (c.V0 == 0u) {
                                        c.V0 = a.ReadU32(c.A0 + 8u);
                                        match = c.A2 == c.V0;
                                    }
                                    c.V0 = c.A1;
                                    if (match) {
                                        c.S1 = c.A0;
                                        c.V0 = a.ReadU32(c.S1 + 4u);
                                        // A match sets GP+200 and GP+1408 to 1. Unless the match
                                        // has bit 0x10000, 0x10000 is added to the parent's word
                                        // at +8. When the upper half then equals the lower half
                                        // (lower 3, upper going from 2 to 3), bit 0x8000 is set on
                                        // the parent's flags.
                                        a.WriteU32(c.GP + 200u, c.S2);
                                        a.WriteU32(c.GP + 1408u, c.S2);
                                        c.V0 &= c.S4;
                                        if (c.V0 == 0u) {
                                            c.V0 = a.ReadU32(c.S0 + 8u);
                                            c.V0 = c.V0 + c.S4;
                                            c.V1 = c.V0 & 0xFFFFu;
                                            a.WriteU32(c.S0 + 8u, c.V0);
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            if (c.V1 == c.V0) {
                                                c.V0 = a.ReadU32(c.S0 + 4u);
                                                c.V0 |= 0x8000u;
                                                store = true;
                                            }
                                        }
                                        break;
                                    }
                                    c.A1 = c.A1 - 1u;
                                    if (c.V0 == 0u) break;
                                }
                            }
                        } else {
                            // For records without bit 4, the result of func_8004DCCC is also kept
                            // at GP+1404. A result of 1 triggers if flag bit 16 is set, a result
                            // of 0 if bit 32 is set, and any other result triggers nothing. A
                            // trigger sets GP+1408 and adds 0x8000, but the flags are written back
                            // only when bit 128 is clear.
                            c.RA = 0x8004D91Cu; func_8004DCCC(c, m);
                            c.V1 = c.V0;
                            a.WriteU32(c.GP + 1404u, c.V0);
                            bool triggered = false;
                            if (c.V1 == c.S2) {
                                c.V0 = a.ReadU32(c.S0 + 4u);
                                c.V0 &= 16u;
                                triggered = c.V0 != 0u;
                            } else if (c.V1 == 0u) {
                                c.V0 = a.ReadU32(c.S0 + 4u);
                                c.V0 &= 32u;
                                triggered = c.V0 != 0u;
                            }
                            if (triggered) {
                                c.V1 = a.ReadU32(c.S0 + 4u);
                                a.WriteU32(c.GP + 1408u, c.S2);
                                c.V0 = c.V1 & 128u;
                                store = c.V0 == 0u;
                                c.V0 = c.V1 | 0x8000u;
                            }
                        }
                        // One write serves both the counter path and the result path. When store
                        // stayed false, the flags keep the value read.
                        if (store) a.WriteU32(c.S0 + 4u, c.V0);
                        // GP+196 comes from bits 0x1F00, tested in order. None set gives 0; bit
                        // 256 gives whether the current node's word at +4 is nonzero; bit 512
                        // gives whether its word at +0 is nonzero; bit 4096 gives 1. If only 1024
                        // or 2048 is set, the old value stays.
                        c.V1 = a.ReadU32(c.S0 + 4u);
                        c.V0 = c.V1 & 0x1F00u;
                        if (c.V0 == 0u) {
                            a.WriteU32(c.GP + 196u, 0u);
                        } else {
                            c.V0 = c.V1 & 256u;
                            if (c.V0 != 0u) {
                                c.V0 = a.ReadU32(c.GP + 1432u);
                                c.V0 = a.ReadU32(c.V0 + 4u);
                                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                                a.WriteU32(c.GP + 196u, c.V0);
                            } else {
                                c.V0 = c.V1 & 512u;
                                if (c.V0 != 0u) {
                                    c.V0 = a.ReadU32(c.GP + 1432u);
                                    c.V0 = a.ReadU32(c.V0);
                                    c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                                    a.WriteU32(c.GP + 196u, c.V0);
                                } else {
                                    c.V0 = c.V1 & 4096u;
                                    if (c.V0 != 0u) a.WriteU32(c.GP + 196u, c.S2);
                                }
                            }
                        }
                        c.V0 = a.ReadU32(c.GP + 1408u);
                        // With flag bit 2, the target is the next sub-record, GP+200 becomes 1,
                        // and bit 128 gives that target bit 0x10000, the same bit that makes a
                        // matching sub-record skip the counter increment. Without bit 2 and
                        // without a match, the target is the pointer at +8 and GP+200 becomes 0.
                        if (c.V0 == c.S2) {
                            c.V0 = a.ReadU32(c.S0 + 4u);
                            c.V0 &= 2u;
                            if (c.V0 != 0u) {
                                c.V1 = a.ReadU8(c.S0 + 3u);
                                c.V0 = a.ReadU32(c.S0 + 4u);
                                a.WriteU32(c.GP + 200u, c.S2);
                                c.V0 &= 128u;
                                c.S1 = c.S0 + c.V1;
                                if (c.V0 != 0u) {
                                    c.V0 = a.ReadU32(c.S1 + 4u);
                                    c.V0 |= c.S4;
                                    a.WriteU32(c.S1 + 4u, c.V0);
                                }
                            } else if (c.S1 == 0u) {
                                c.S1 = a.ReadU32(c.S0 + 8u);
                                a.WriteU32(c.GP + 200u, 0u);
                            }
                            // No target sets GP+1412 to 1. A target whose signed halfword at +0 is
                            // 99 is replaced by the pointer at its +12, and GP+200 is cleared.
                            // func_8004E340(node, target, GP+200) then runs either way, and its
                            // result becomes GP+1412 only when GP+196 is 1.
                            if (c.S1 == 0u) {
                                a.WriteU32(c.GP + 1412u, c.S2);
                            } else {
                                c.V1 = (uint)(int)(short)a.ReadU16(c.S1);
                                c.V0 = 99u;
                                if (c.V1 == c.V0) {
                                    c.S1 = a.ReadU32(c.S1 + 12u);
                                    a.WriteU32(c.GP + 200u, 0u);
                                }
                                c.V0 = a.ReadU32(c.GP + 196u);
                                if (c.V0 == c.S2) {
                                    c.A0 = a.ReadU32(c.GP + 1432u);
                                    c.A2 = a.ReadU32(c.GP + 200u);
                                    c.A1 = c.S1;
                                    c.RA = 0x8004DA84u; func_8004E340(c, m);
                                    a.WriteU32(c.GP + 1412u, c.V0);
                                } else {
                                    c.A0 = a.ReadU32(c.GP + 1432u);
                                    c.A2 = a.ReadU32(c.GP + 200u);
                                    c.A1 = c.S1;
                                    c.RA = 0x8004DAA0u; func_8004E340(c, m);
                                    a.WriteU32(c.GP + 1412u, 0u);
                                }
                            }
                            // Flags with both 0x8000 and 0x2000 set make the walk stop and the
                            // head be cleared, and any head move is dropped.
                            c.V0 = a.ReadU32(c.S0 + 4u);
                            c.V1 = 0xA000u;
                            c.V0 &= 0xA000u;
                            if (c.V0 == c.V1) {
                                a.WriteU32(c.GP + 1416u, c.S2);
                                a.WriteU32(c.GP + 1412u, 0u);
                            }
                        }
                        // The head move is cancelled if any node reached from the head through +8
                        // links has a record with 0x4000 set and 0x8000 clear. The head is
                        // non-null here, because the entry was skipped otherwise and the head is
                        // not rewritten before this point.
                        c.V0 = a.ReadU32(c.GP + 1412u);
                        c.A0 = 0x4000u;
                        if (c.V0 == c.S2) {
                            c.V0 = a.ReadU32(c.GP + 1436u);
                            c.V1 = a.ReadU32(c.V0 + 4u);
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1 + 12u);
                                c.V0 = a.ReadU32(c.V0 + 4u);
                                c.V0 &= 0xC000u;
                                if (c.V0 == c.A0) a.WriteU32(c.GP + 1412u, 0u);
                                c.V1 = a.ReadU32(c.V1 + 8u);
                            } while (c.V1 != 0u);
                            c.V0 = a.ReadU32(c.GP + 1412u);
                            if (c.V0 == c.S2) {
                                c.V0 = a.ReadU32(c.GP + 1432u);
                                c.S0 = a.ReadU32(c.V0 + 12u);
                                c.V1 = a.ReadU32(c.S0 + 4u);
                                // Bit 4096 replaces the head with the entry's word at +0 and ends
                                // the walk. Otherwise the step count is 1, or 2 with bit 1024, or
                                // 3 with bit 2048, and 1024 wins when both are set.
                                c.V0 = c.V1 & 4096u;
                                c.A0 = 1u;
                                if (c.V0 != 0u) {
                                    c.V0 = a.ReadU32(c.GP + 1436u);
                                    c.V1 = a.ReadU32(c.V0);
                                    a.WriteU32(c.V0 + 4u, c.V1);
                                    break;
                                }
                                c.V0 = c.V1 & 1024u;
                                if (c.V0 != 0u) {
                                    c.A0 = 2u;
                                } else {
                                    c.V0 = c.V1 & 2048u;
                                    if (c.V0 != 0u) c.A0 = 3u;
                                }
                                // With bit 256, the current node moves step-count times along +4
                                // pointers. Where a node's +4 is null, it first follows +8 links
                                // to the first node whose +4 is non-null and takes that pointer.
                                // With neither 256 nor 512 set, walked is false and the walk goes
                                // on to the next node.
                                c.A1 = a.ReadU32(c.S0 + 4u);
                                c.V0 = c.A1 & 256u;
                                bool walked = true;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A0;
                                    while (c.V0 != 0u) {
                                        c.A0 = c.A0 - 1u;
                                        Interrupts.Poll(c, m);
                                        c.V0 = a.ReadU32(c.GP + 1432u);
                                        c.V0 = a.ReadU32(c.V0 + 4u);
                                        if (c.V0 == 0u) {
                                            while (true) {
                                                Interrupts.Poll(c, m);
                                                c.V0 = a.ReadU32(c.GP + 1432u);
                                                c.V1 = a.ReadU32(c.V0 + 8u);
                                                c.V0 = a.ReadU32(c.V1 + 4u);
                                                if (c.V0 != 0u) break;
                                                a.WriteU32(c.GP + 1432u, c.V1);
                                            }
                                        } else {
                                            c.V0 = a.ReadU32(c.GP + 1432u);
                                            c.V0 = a.ReadU32(c.V0 + 4u);
                                        }
                                        a.WriteU32(c.GP + 1432u, c.V0);
                                        c.V0 = c.A0;
                                    }
                                    c.A0 = c.A0 - 1u;
                                } else {
                                    c.V0 = c.A1 & 512u;
                                    walked = c.V0 != 0u;
                                    if (walked) {
                                        c.V0 = c.A0;
                                        // A0 counts down and the old value is tested after each
                                        // move along the +0 pointers, so a count of 2 moves twice
                                        // (V1 = 1, then 0).
                                        c.A0 = c.A0 - 1u;
                                        if (c.V0 != 0u) {
                                            while (true) {
                                                Interrupts.Poll(c, m);
                                                c.V0 = a.ReadU32(c.GP + 1432u);
                                                c.V1 = c.A0;
                                                c.V0 = a.ReadU32(c.V0);
                                                a.WriteU32(c.GP + 1432u, c.V0);
                                                c.A0 = c.A0 - 1u;
                                                if (c.V1 == 0u) break;
                                            }
                                        }
                                    }
                                }
                                // The node reached becomes the entry's new head, and the walk for
                                // this entry ends.
                                if (walked) {
                                    c.V1 = a.ReadU32(c.GP + 1436u);
                                    c.V0 = a.ReadU32(c.GP + 1432u);
                                    a.WriteU32(c.V1 + 4u, c.V0);
                                    break;
                                }
                            }
                        }
                    }
                    // A set GP+1416 stops the walk early. Otherwise the next node comes from the
                    // +8 link, and a null link ends the list.
                    c.V0 = a.ReadU32(c.GP + 1416u);
                    if (c.V0 != 0u) break;
                    c.V0 = a.ReadU32(c.GP + 1432u);
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    a.WriteU32(c.GP + 1432u, c.V0);
                } while (c.V0 != 0u);
                c.V0 = a.ReadU32(c.GP + 1416u);
                // A stopped entry's head becomes 0, so a later pass skips it at the null-head
                // check.
                if (c.V0 == c.S2) {
                    c.V0 = a.ReadU32(c.GP + 1436u);
                    a.WriteU32(c.V0 + 4u, 0u);
                }
            }
            // The loop moves on to the previous 12-byte entry.
            c.S3 = c.S3 - 1u;
            c.S5 = c.S5 - 12u;
        } while ((int)c.S3 >= 0);
    }
    // RA and S0 to S7 are reloaded from SP+32 to SP+64, and SP advances by 72.
    c.RA = a.ReadU32(c.SP + 64u);
    c.S7 = a.ReadU32(c.SP + 60u);
    c.S6 = a.ReadU32(c.SP + 56u);
    c.S5 = a.ReadU32(c.SP + 52u);
    c.S4 = a.ReadU32(c.SP + 48u);
    c.S3 = a.ReadU32(c.SP + 44u);
    c.S2 = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.SP += 72u;
}

}
