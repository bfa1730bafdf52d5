/*
 * Runs an update over a table of records, each holding a linked list of nodes whose entries carry
 * a flag word, and moves each record's start-node pointer according to those flags. It first calls
 * func_800483F8 and func_8004E270 on the structure whose pointer sits at offset 164 of a fixed
 * address. It caches the low half of the value returned, so that func_80034828 and func_8006ABE0
 * are skipped when that value is unchanged and bit 22 is set. It then visits the records from last
 * to first, testing each node's entry through func_8004E340, func_8004DFA0 or func_8004DCCC, and
 * the outcome decides whether a target is chosen and whether the record's start node advances,
 * steps back, jumps or is cleared. Iteration state lives in global words at GP offsets 196, 200
 * and 1404–1436 rather than in registers, and every loop calls Interrupts.Poll at the top of each
 * pass.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D53C(CpuContext c, IMemory m)
    {
        // Saves S0–S7 and RA in a 72-byte frame, restored at the end, so the S registers can carry
        // loop state across the calls below.
        var memory = (PSMemory)m;
        c.SP = c.SP - 72u;
        memory.WriteU32(c.SP + 32u, c.S0);
        memory.WriteU32(c.SP + 36u, c.S1);
        memory.WriteU32(c.SP + 40u, c.S2);
        memory.WriteU32(c.SP + 44u, c.S3);
        memory.WriteU32(c.SP + 48u, c.S4);
        memory.WriteU32(c.SP + 52u, c.S5);
        memory.WriteU32(c.SP + 56u, c.S6);
        memory.WriteU32(c.SP + 60u, c.S7);
        memory.WriteU32(c.SP + 64u, c.RA);
        // Arguments for func_800483F8: A0 is the pointer read from offset 164 of the fixed
        // address, A1 = 8, A2 = A3 = 0, and the word at SP+16 passes a fifth, stack argument of 0.
        c.A1 = 8u; // 8 (dec: 8, hex: 0x8)
        c.A2 = 0u; // 0
        c.A0 = 528482304u;
        c.A0 = memory.ReadU32(c.A0 + 164u);
        c.A3 = c.A2;
        memory.WriteU32(c.SP + 16u, 0u);
        c.RA = 0x8004d558u;
        func_800483F8(c, m);
        c.A0 = 528482304u;
        c.A0 = memory.ReadU32(c.A0 + 164u);
        // 4292804608 is 0xFFDF0000; OR-ing 0xFFFF gives 0xFFDFFFFF, so the AND clears only bit 21
        // of the flag word at offset 84.
        c.V1 = 4292804608u;
        c.V0 = memory.ReadU32(c.A0 + 84u);
        c.V1 = c.V1 | 65535u;
        c.V0 = c.V0 & c.V1;
        memory.WriteU32(c.A0 + 84u, c.V0);
        c.A0 = 0u;
        c.A1 = 528482304u;
        c.A1 = memory.ReadU32(c.A1 + 164u);
        // func_8004E270 gets A0 = 0, A1 = the structure plus 36 and A2 = SP+24, a local slot whose
        // word is read back later and passed to func_80034828.
        c.A2 = c.SP + 24u;
        c.A1 = c.A1 + 36u;
        c.RA = 0x8004d6f0u;
        func_8004E270(c, m);
        c.A2 = c.V0;
        // Only the low 16 bits of the result are compared; 0xFFFF sends control to the reset path.
        c.A0 = c.A2 & 65535u;
        c.V0 = 65535u; // 65535 (dec: 65535, hex: 0xFFFF)
        if (c.A0 == c.V0) {
            // A1 is preset to 0xFFBF0000 so that the reset path's OR with 0xFFFF yields
            // 0xFFBFFFFF, which clears bit 22.
            c.A1 = 4290707456u;
        } else {
            c.A1 = 4290707456u;
            c.V1 = 528482304u;
            c.V1 = memory.ReadU32(c.V1 + 164u);
            // The byte at offset 54 is read as signed; any value below -1, for example -2, also
            // takes the reset path, while -1 and above continue.
            c.V0 = (uint)(sbyte)memory.ReadU8(c.V1 + 54u);
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = memory.ReadU32(c.V1 + 84u);
                // Bit 22 of the flag word marks the halfword at [GP+1384]+1616 as a valid cache:
                // when it is set and equals the new low half, the calls below are skipped and
                // control goes straight to the table scan.
                c.A1 = 4194304u;
                c.V0 = c.V0 & c.A1;
                if (c.V0 != 0u) {
                    c.V0 = memory.ReadU32(c.GP + 1384u);
                    c.V0 = memory.ReadU16(c.V0 + 1616u);
                    if (c.V0 == c.A0) {
                        c.V0 = 2148466688u;
                        goto table_base_ready;
                    }
                    c.V0 = 2148466688u;
                }
                // Reached when bit 22 is clear or the cached value differs: the new low half is
                // cached, bit 22 is set, and func_80034828 is called with the word from SP+24.
                c.V0 = memory.ReadU32(c.GP + 1384u);
                memory.WriteU16(c.V0 + 1616u, (ushort)(c.A2));
                c.V0 = memory.ReadU32(c.V1 + 84u);
                c.A0 = memory.ReadU32(c.SP + 24u);
                c.V0 = c.V0 | c.A1;
                memory.WriteU32(c.V1 + 84u, c.V0);
                c.RA = 0x8004d770u;
                func_80034828(c, m);
                c.A0 = c.V0;
                // A zero result is stored back and func_8006ABE0 is skipped; otherwise
                // func_8006ABE0 gets that result in A0 and the word 7360 below the fixed base in
                // A1.
                if (c.A0 == 0u) {
                    memory.WriteU32(c.SP + 24u, c.A0);
                    goto set_table_base;
                }
                memory.WriteU32(c.SP + 24u, c.A0);
                c.V0 = 2148466688u;
                c.A1 = memory.ReadU32(c.V0 - 7360u);
                c.RA = 0x8004d78cu;
                func_8006ABE0(c, m);
                c.V0 = 2148466688u;
                goto table_base_ready;
            }
        }
        // Reset path: caching 0xFFFF and clearing bit 22 means the next call that gets a usable
        // value runs func_80034828 again.
        c.V1 = memory.ReadU32(c.GP + 1384u);
        c.A0 = 528482304u;
        c.A0 = memory.ReadU32(c.A0 + 164u);
        c.V0 = 65535u; // 65535 (dec: 65535, hex: 0xFFFF)
        memory.WriteU16(c.V1 + 1616u, (ushort)(c.V0));
        c.V0 = memory.ReadU32(c.A0 + 84u);
        c.A1 = c.A1 | 65535u;
        c.V0 = c.V0 & c.A1;
        memory.WriteU32(c.A0 + 84u, c.V0);
    set_table_base:
        c.V0 = 2148466688u;
    table_base_ready:
        c.V1 = c.V0 - 5648u;
        c.V0 = (uint)(short)memory.ReadU16(c.V1 + 4u);
        c.S3 = c.V0 - 1u;
        if ((int)c.S3 < 0) {
            c.S7 = c.V1;
        } else {
            c.S7 = c.V1;
            // Constants held for the whole scan: S6 is bit 18, S2 is 1 (used both as the value
            // true and as a stored flag), and S4 is bit 16.
            c.S6 = 262144u;
            c.S2 = 1u; // 1 (dec: 1, hex: 0x1)
            c.S4 = 65536u;
            // S5 = (S3 << 1) + S3, shifted left by 2, which is S3 * 12, the offset of the last
            // 12-byte record; with a count of 3, S3 = 2 and the records are visited at offsets 24,
            // 12 and 0, with S5 dropping by 12 each pass.
            c.V0 = c.S3 << ((int)(c.S2 & 31));
            c.V0 = c.V0 + c.S3;
            c.S5 = c.V0 << 2;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Record word +4 is the node where the walk starts and is rewritten below; word +0
                // is copied into +4 on the bit 12 path. GP+1436 keeps the record address and
                // GP+1432 the node cursor.
                c.V0 = memory.ReadU32(c.S7 + 12u);
                c.V0 = c.V0 + c.S5;
                c.V1 = memory.ReadU32(c.V0 + 4u);
                memory.WriteU32(c.GP + 1436u, c.V0);
                memory.WriteU32(c.GP + 1432u, c.V1);
                // A zero start node skips the record. Otherwise GP+1408 (set when the entry
                // matches or fires), GP+1412 (whether the start node moves) and GP+1416 (whether
                // the record's start node is cleared) are reset.
                if (c.V1 != 0u) {
                    memory.WriteU32(c.GP + 1416u, 0u);
                    memory.WriteU32(c.GP + 1412u, 0u);
                    memory.WriteU32(c.GP + 1408u, 0u);
                    do {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = memory.ReadU32(c.GP + 1432u);
                        // Node layout: +0 and +4 are the links used for stepping back and forward,
                        // +8 is the next node in the list, and +12 points at the entry whose word
                        // +4 holds the flags tested below.
                        c.S0 = memory.ReadU32(c.A0 + 12u);
                        c.V1 = memory.ReadU32(c.S0 + 4u);
                        // Bit 0 set: the entry is not evaluated; unless bit 18 is set, it is
                        // handed to func_8004E340 with A0 = node, A1 = entry and A2 = 1, and the
                        // walk moves to the next node.
                        c.V0 = c.V1 & 1u;
                        if (c.V0 == 0u) {
                            c.S1 = 0u;
                        } else {
                            c.S1 = 0u;
                            c.V0 = c.V1 & c.S6;
                            if (c.V0 != 0u) {
                                c.A1 = c.S0;
                                goto next_entry;
                            }
                            c.A1 = c.S0;
                            c.A2 = 1u;
                            c.RA = 0x8004d850u;
                            func_8004E340(c, m);
                            goto next_entry;
                        }
                        c.V0 = memory.ReadU32(c.S0 + 4u);
                        memory.WriteU32(c.GP + 1408u, 0u);
                        c.V0 = c.V0 & 4u;
                        // Bit 2 set: the result of func_8004DFA0 is matched against the
                        // sub-entries that follow the entry; the halfword at +8 gives their count,
                        // and the byte at +3 of each one gives the distance to the next.
                        if (c.V0 != 0u) {
                            c.RA = 0x8004d874u;
                            func_8004DFA0(c, m);
                            c.A1 = memory.ReadU16(c.S0 + 8u);
                            c.A0 = c.S0;
                            c.A2 = c.V0;
                            c.V1 = c.A1;
                            // With A1 = count - 1 and the test made on the value before each
                            // decrement, exactly count sub-entries are visited: for a count of 2
                            // the loop runs with A1 = 1, then 0, and stops. A count of 0 visits
                            // none.
                            if (c.V1 == 0u) {
                                c.A1 = c.A1 - 1u;
                                goto flags_done;
                            }
                            c.A1 = c.A1 - 1u;
                            while (true) {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU8(c.A0 + 3u);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = memory.ReadU32(c.A0 + 4u);
                                // A sub-entry with bit 18 set is passed over; one whose word +8
                                // equals the result becomes the target in S1 and sets GP+200 and
                                // GP+1408 to 1.
                                c.V0 = c.V0 & c.S6;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A1;
                                } else {
                                    c.V0 = c.A1;
                                    c.V0 = memory.ReadU32(c.A0 + 8u);
                                    if (c.A2 != c.V0) {
                                        c.V0 = c.A1;
                                    } else {
                                        c.V0 = c.A1;
                                        c.S1 = c.A0;
                                        c.V0 = memory.ReadU32(c.S1 + 4u);
                                        memory.WriteU32(c.GP + 200u, c.S2);
                                        memory.WriteU32(c.GP + 1408u, c.S2);
                                        c.V0 = c.V0 & c.S4;
                                        if (c.V0 != 0u) {
                                            goto flags_done;
                                        }
                                        // Unless the match has bit 16 set, the upper half of the
                                        // entry's word +8 counts matches by adding 0x10000, and
                                        // bit 15 is set once it equals the count in the lower
                                        // half. Starting from an upper half of 0 with a count of
                                        // 3, this happens on the third match (0x00030003).
                                        c.V0 = memory.ReadU32(c.S0 + 8u);
                                        c.V0 = c.V0 + c.S4;
                                        c.V1 = c.V0 & 65535u;
                                        memory.WriteU32(c.S0 + 8u, c.V0);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        if (c.V1 != c.V0) {
                                            goto flags_done;
                                        }
                                        c.V0 = memory.ReadU32(c.S0 + 4u);
                                        c.V0 = c.V0 | 32768u;
                                        goto store_flags;
                                    }
                                }
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.A1 = c.A1 - 1u;
                            }
                            c.A1 = c.A1 - 1u;
                            goto flags_done;
                        }
                        c.RA = 0x8004d91cu;
                        // Without bit 2, func_8004DCCC decides, and its result is also kept at
                        // GP+1404. Result 1 fires the entry when flag bit 4 is set, and result 0
                        // fires it when bit 5 is set; any other result, or a missing bit, leaves
                        // the entry unfired.
                        func_8004DCCC(c, m);
                        c.V1 = c.V0;
                        memory.WriteU32(c.GP + 1404u, c.V0);
                        if (c.V1 == c.S2) {
                            c.V0 = memory.ReadU32(c.S0 + 4u);
                            c.V0 = c.V0 & 16u;
                            if (c.V0 != 0u) {
                                goto mark_triggered;
                            }
                        }
                        if (c.V1 != 0u) {
                            goto flags_done;
                        }
                        c.V0 = memory.ReadU32(c.S0 + 4u);
                        c.V0 = c.V0 & 32u;
                        if (c.V0 == 0u) {
                            goto flags_done;
                        }
                    mark_triggered:
                        c.V1 = memory.ReadU32(c.S0 + 4u);
                        memory.WriteU32(c.GP + 1408u, c.S2);
                        c.V0 = c.V1 & 128u;
                        if (c.V0 != 0u) {
                            c.V0 = c.V1 | 32768u;
                            goto flags_done;
                        }
                        c.V0 = c.V1 | 32768u;
                    store_flags:
                        memory.WriteU32(c.S0 + 4u, c.V0);
                    flags_done:
                        c.V1 = memory.ReadU32(c.S0 + 4u);
                        // GP+196 is derived from bits 8–12. None set gives 0. Bit 8 gives whether
                        // the node's +4 link is non-zero; otherwise bit 9 gives whether its +0
                        // link is non-zero; otherwise bit 12 gives 1. With only bit 10 or 11 set,
                        // GP+196 keeps its earlier value.
                        c.V0 = c.V1 & 7936u;
                        if (c.V0 == 0u) {
                            c.V0 = c.V1 & 256u;
                        } else {
                            c.V0 = c.V1 & 256u;
                            if (c.V0 == 0u) {
                                c.V0 = c.V1 & 512u;
                            } else {
                                c.V0 = c.V1 & 512u;
                                c.V0 = memory.ReadU32(c.GP + 1432u);
                                c.V0 = memory.ReadU32(c.V0 + 4u);
                                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                                goto store_state;
                            }
                            if (c.V0 == 0u) {
                                c.V0 = c.V1 & 4096u;
                                goto check_bit_12;
                            }
                            c.V0 = c.V1 & 4096u;
                            c.V0 = memory.ReadU32(c.GP + 1432u);
                            c.V0 = memory.ReadU32(c.V0);
                            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                        store_state:
                            memory.WriteU32(c.GP + 196u, c.V0);
                            goto state_done;
                        check_bit_12:
                            if (c.V0 == 0u) {
                                goto state_done;
                            }
                            memory.WriteU32(c.GP + 196u, c.S2);
                            goto state_done;
                        }
                        memory.WriteU32(c.GP + 196u, 0u);
                    state_done:
                        c.V0 = memory.ReadU32(c.GP + 1408u);
                        // Only a fired or matched entry chooses a target. With flag bit 1, the
                        // target is the item one +3 step past the entry, GP+200 becomes 1, and bit
                        // 7 also sets bit 16 on that target. Without bit 1, a sub-entry match in
                        // S1 is used, or else the pointer in the entry's word +8 with GP+200 = 0.
                        if (c.V0 == c.S2) {
                            c.V0 = memory.ReadU32(c.S0 + 4u);
                            c.V0 = c.V0 & 2u;
                            if (c.V0 != 0u) {
                                c.V1 = memory.ReadU8(c.S0 + 3u);
                                c.V0 = memory.ReadU32(c.S0 + 4u);
                                memory.WriteU32(c.GP + 200u, c.S2);
                                c.V0 = c.V0 & 128u;
                                if (c.V0 == 0u) {
                                    c.S1 = c.S0 + c.V1;
                                } else {
                                    c.S1 = c.S0 + c.V1;
                                    c.V0 = memory.ReadU32(c.S1 + 4u);
                                    c.V0 = c.V0 | c.S4;
                                    memory.WriteU32(c.S1 + 4u, c.V0);
                                }
                            } else {
                                if (c.S1 != 0u) {
                                    goto have_target;
                                }
                                c.S1 = memory.ReadU32(c.S0 + 8u);
                                memory.WriteU32(c.GP + 200u, 0u);
                            }
                            // A null target sets GP+1412 to 1 directly, letting the start node
                            // move without calling func_8004E340.
                            if (c.S1 == 0u) {
                                goto no_target;
                            }
                        have_target:
                            c.V1 = (uint)(short)memory.ReadU16(c.S1);
                            c.V0 = 99u;
                            if (c.V1 == c.V0) {
                                c.S1 = memory.ReadU32(c.S1 + 12u);
                                memory.WriteU32(c.GP + 200u, 0u);
                            }
                            // func_8004E340 is called with the node, the target and GP+200 either
                            // way; its result becomes GP+1412 only when GP+196 is 1, and otherwise
                            // GP+1412 is set to 0.
                            c.V0 = memory.ReadU32(c.GP + 196u);
                            if (c.V0 == c.S2) {
                                c.A0 = memory.ReadU32(c.GP + 1432u);
                                c.A2 = memory.ReadU32(c.GP + 200u);
                                c.A1 = c.S1;
                                c.RA = 0x8004da84u;
                                func_8004E340(c, m);
                                memory.WriteU32(c.GP + 1412u, c.V0);
                                goto target_done;
                            }
                            c.A0 = memory.ReadU32(c.GP + 1432u);
                            c.A2 = memory.ReadU32(c.GP + 200u);
                            c.A1 = c.S1;
                            c.RA = 0x8004daa0u;
                            func_8004E340(c, m);
                            memory.WriteU32(c.GP + 1412u, 0u);
                            goto target_done;
                        no_target:
                            memory.WriteU32(c.GP + 1412u, c.S2);
                        target_done:
                            c.V0 = memory.ReadU32(c.S0 + 4u);
                            // When flag bits 13 and 15 are both set (mask 0xA000), the record is
                            // marked finished through GP+1416 and the start-node move is
                            // cancelled.
                            c.V1 = 40960u;
                            c.V0 = c.V0 & 40960u;
                            if (c.V0 == c.V1) {
                                memory.WriteU32(c.GP + 1416u, c.S2);
                                memory.WriteU32(c.GP + 1412u, 0u);
                            }
                        }
                        // Before moving, every node of the record is checked from its start node
                        // along the +8 links; any entry with bit 14 set and bit 15 clear (mask
                        // 0xC000 equal to 0x4000) cancels the move.
                        c.V0 = memory.ReadU32(c.GP + 1412u);
                        if (c.V0 != c.S2) {
                            c.A0 = 16384u;
                        } else {
                            c.A0 = 16384u;
                            c.V0 = memory.ReadU32(c.GP + 1436u);
                            c.V1 = memory.ReadU32(c.V0 + 4u);
                            do {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU32(c.V1 + 12u);
                                c.V0 = memory.ReadU32(c.V0 + 4u);
                                c.V0 = c.V0 & 49152u;
                                if (c.V0 == c.A0) {
                                    memory.WriteU32(c.GP + 1412u, 0u);
                                }
                                c.V1 = memory.ReadU32(c.V1 + 8u);
                            } while (c.V1 != 0u);
                            c.V0 = memory.ReadU32(c.GP + 1412u);
                            if (c.V0 == c.S2) {
                                c.V0 = memory.ReadU32(c.GP + 1432u);
                                c.S0 = memory.ReadU32(c.V0 + 12u);
                                c.V1 = memory.ReadU32(c.S0 + 4u);
                                // Bit 12 copies the record's word +0 into its start node and ends
                                // this record's walk. Otherwise the step count is 1, or 2 with bit
                                // 10, or 3 with bit 11; bit 10 wins if both are set.
                                c.V0 = c.V1 & 4096u;
                                if (c.V0 == 0u) {
                                    c.A0 = 1u;
                                } else {
                                    c.A0 = 1u;
                                    c.V0 = memory.ReadU32(c.GP + 1436u);
                                    c.V1 = memory.ReadU32(c.V0);
                                    memory.WriteU32(c.V0 + 4u, c.V1);
                                    break;
                                }
                                c.V0 = c.V1 & 1024u;
                                if (c.V0 == 0u) {
                                    c.V0 = c.V1 & 2048u;
                                } else {
                                    c.V0 = c.V1 & 2048u;
                                    c.A0 = 2u;
                                    goto step_count_ready;
                                }
                                if (c.V0 != 0u) {
                                    c.A0 = 3u;
                                }
                            step_count_ready:
                                c.A1 = memory.ReadU32(c.S0 + 4u);
                                // Bit 8 steps forward through each node's +4 link. When a node's
                                // +4 is zero, the walk follows +8 to the first later node with a
                                // non-zero +4 and takes that link. The step_check loop makes
                                // exactly A0 steps, for example 2 steps when A0 = 2.
                                c.V0 = c.A1 & 256u;
                                if (c.V0 == 0u) {
                                    c.V0 = c.A0;
                                } else {
                                    c.V0 = c.A0;
                                    goto step_check;
                                advance_step:
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU32(c.GP + 1432u);
                                    c.V0 = memory.ReadU32(c.V0 + 4u);
                                    if (c.V0 == 0u) {
                                        while (true) {
                                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                                            c.V0 = memory.ReadU32(c.GP + 1432u);
                                            c.V1 = memory.ReadU32(c.V0 + 8u);
                                            c.V0 = memory.ReadU32(c.V1 + 4u);
                                            if (c.V0 != 0u) {
                                                break;
                                            }
                                            memory.WriteU32(c.GP + 1432u, c.V1);
                                        }
                                    } else {
                                        c.V0 = memory.ReadU32(c.GP + 1432u);
                                        c.V0 = memory.ReadU32(c.V0 + 4u);
                                    }
                                    memory.WriteU32(c.GP + 1432u, c.V0);
                                    c.V0 = c.A0;
                                step_check:
                                    if (c.V0 != 0u) {
                                        c.A0 = c.A0 - 1u;
                                        goto advance_step;
                                    }
                                    c.A0 = c.A0 - 1u;
                                    goto commit_next;
                                }
                                // Bit 9 steps back the same number of times through each node's +0
                                // link; with neither bit 8 nor bit 9 set, the start node stays and
                                // the walk continues with the next node.
                                c.V0 = c.A1 & 512u;
                                if (c.V0 == 0u) {
                                    c.V0 = c.A0;
                                    goto next_entry;
                                }
                                c.V0 = c.A0;
                                if (c.V0 == 0u) {
                                    c.A0 = c.A0 - 1u;
                                } else {
                                    c.A0 = c.A0 - 1u;
                                    while (true) {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        c.V0 = memory.ReadU32(c.GP + 1432u);
                                        c.V1 = c.A0;
                                        c.V0 = memory.ReadU32(c.V0);
                                        memory.WriteU32(c.GP + 1432u, c.V0);
                                        if (c.V1 == 0u) {
                                            break;
                                        }
                                        c.A0 = c.A0 - 1u;
                                    }
                                    c.A0 = c.A0 - 1u;
                                }
                            commit_next:
                                c.V1 = memory.ReadU32(c.GP + 1436u);
                                c.V0 = memory.ReadU32(c.GP + 1432u);
                                memory.WriteU32(c.V1 + 4u, c.V0);
                                break;
                            }
                        }
                    next_entry:
                        c.V0 = memory.ReadU32(c.GP + 1416u);
                        if (c.V0 != 0u) {
                            goto list_done;
                        }
                        c.V0 = memory.ReadU32(c.GP + 1432u);
                        c.V0 = memory.ReadU32(c.V0 + 8u);
                        memory.WriteU32(c.GP + 1432u, c.V0);
                    } while (c.V0 != 0u);
                    c.V0 = memory.ReadU32(c.GP + 1416u);
                list_done:
                    if (c.V0 == c.S2) {
                        c.V0 = memory.ReadU32(c.GP + 1436u);
                        memory.WriteU32(c.V0 + 4u, 0u);
                    }
                }
                // S3 counts down to -1, so the record at offset 0 is the last one visited.
                c.S3 = c.S3 - 1u;
                if ((int)c.S3 < 0) {
                    break;
                }
                c.S5 = c.S5 - 12u;
            }
            c.S5 = c.S5 - 12u;
        }
        // Restores the saved registers and frees the 72-byte frame.
        c.RA = memory.ReadU32(c.SP + 64u);
        c.S7 = memory.ReadU32(c.SP + 60u);
        c.S6 = memory.ReadU32(c.SP + 56u);
        c.S5 = memory.ReadU32(c.SP + 52u);
        c.S4 = memory.ReadU32(c.SP + 48u);
        c.S3 = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
    }
}
