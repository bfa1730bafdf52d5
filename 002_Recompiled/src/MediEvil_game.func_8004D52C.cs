/*
 * Stores a 16-bit value from func_8004E270 at offset 0x650 of the object pointed to by GP+0x568,
 * or 0xFFFF when there is none, and keeps bit 0x400000 of a flags word in step with it. A new
 * value that is not a repeat is also passed through func_80034828 and func_8006ABE0. The method
 * then walks a table of 12-byte records from the last to the first. Each record heads a linked
 * list of nodes, and each node points at an entry whose flags word at +4 decides whether it fires,
 * which target func_8004E340 receives, and whether the record's word at +4 moves forward or back,
 * is reset or is cleared. GP-relative words carry the walk's state between steps: 0x598 holds the
 * current node, 0x59C the current record, 0x580, 0x584 and 0x588 one-bit outcomes, and 0xC4 and
 * 0xC8 a condition and an argument. Interrupts are polled in every loop.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004D52C(CpuContext c, IMemory m) {
        // All memory access goes through the PSMemory view, but each callee still receives the
        // original IMemory argument.
        PSMemory a = (PSMemory)m;
        // GP+1384 is the same slot as GP+0x568. The halfword at 1618 of this object is set to 1,
        // and the halfword at 0x650 holds the last value kept from func_8004E270.
        c.V1 = a.ReadU32(c.GP + 1384u);
        c.V0 = 1u;
        a.WriteU16(c.V1 + 1618u, (ushort)c.V0);
        // func_8004E270 gets A0 = 0, A1 = 0x24 bytes into the object whose pointer sits at
        // 0x1F8000A4, and A2 = SP+0x18, a stack slot the callee can fill. That slot is later read
        // back as the argument to func_80034828.
        c.A0 = 0u;
        c.A1 = 0x1F800000u;
        c.A1 = a.ReadU32(c.A1 + 0xA4u);
        c.A2 = c.SP + 0x18u;
        c.A1 = c.A1 + 0x24u;
        c.RA = 0x8004D6F0u;
        func_8004E270(c, m);
        // Only the low 16 bits of the result are compared. The value 0xFFFF takes the clearing
        // path, and A1 is preloaded with 0xFFBF0000 so that path can build the mask 0xFFBFFFFF.
        c.A2 = c.V0;
        c.A0 = c.A2 & 0xFFFFu;
        c.V0 = 0xFFFFu;
        if (c.A0 == c.V0) {
            c.A1 = 0xFFBF0000u;
        } else {
            c.A1 = 0xFFBF0000u;
            c.V1 = 0x1F800000u;
            c.V1 = a.ReadU32(c.V1 + 0xA4u);
            c.V0 = (uint)(sbyte)a.ReadU8(c.V1 + 0x36u);
            // The test yields 1 only for signed bytes from -128 to -2, which also send control to
            // the clearing path. For example, 0xFF (-1) gives 0 and continues, while 0xFE (-2)
            // gives 1.
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = a.ReadU32(c.V1 + 0x54u);
                c.A1 = 0x400000u;
                c.V0 = c.V0 & c.A1;
                // If bit 0x400000 is already set and the stored halfword equals the new value, the
                // store and both calls are skipped and the walk starts at once. If the bit is
                // clear, the comparison is skipped and A1 keeps 0x400000 for the OR below.
                if (c.V0 != 0u) {
                    c.V0 = a.ReadU32(c.GP + 0x568u);
                    c.V0 = a.ReadU16(c.V0 + 0x650u);
                    if (c.V0 == c.A0) {
                        c.V0 = 0x800F0000u;
                        goto table_base_ready;
                    }
                    c.V0 = 0x800F0000u;
                }
                // The new value is recorded and bit 0x400000 is set, so the same value on a later
                // call takes the early exit above.
                c.V0 = a.ReadU32(c.GP + 0x568u);
                a.WriteU16(c.V0 + 0x650u, (ushort)c.A2);
                c.V0 = a.ReadU32(c.V1 + 0x54u);
                // The argument comes from the stack slot filled by func_8004E270. A zero result is
                // written back to the slot and jumps past the clearing path, so bit 0x400000 and
                // the stored halfword stay set.
                c.A0 = a.ReadU32(c.SP + 0x18u);
                c.V0 = c.V0 | c.A1;
                a.WriteU32(c.V1 + 0x54u, c.V0);
                c.RA = 0x8004D770u;
                func_80034828(c, m);
                c.A0 = c.V0;
                if (c.A0 == 0u) {
                    a.WriteU32(c.SP + 0x18u, c.A0);
                    goto reset_table_base;
                }
                // A nonzero result is kept in the slot and passed to func_8006ABE0 together with
                // the word loaded from 0x800F0000 - 0x1CC0.
                a.WriteU32(c.SP + 0x18u, c.A0);
                c.V0 = 0x800F0000u;
                c.A1 = a.ReadU32(c.V0 - 0x1CC0u);
                c.RA = 0x8004D78Cu;
                func_8006ABE0(c, m);
                c.V0 = 0x800F0000u;
                goto table_base_ready;
            }
        }
        // On the clearing path, 0xFFFF is stored at 0x650 and bit 0x400000 of the word at +0x54 is
        // cleared with 0xFFBF0000 | 0xFFFF. This keeps the next non-0xFFFF value from being taken
        // for a repeat.
        c.V1 = a.ReadU32(c.GP + 0x568u);
        c.A0 = 0x1F800000u;
        c.A0 = a.ReadU32(c.A0 + 0xA4u);
        c.V0 = 0xFFFFu;
        a.WriteU16(c.V1 + 0x650u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A0 + 0x54u);
        c.A1 = c.A1 | 0xFFFFu;
        c.V0 = c.V0 & c.A1;
        a.WriteU32(c.A0 + 0x54u, c.V0);
        // Every path reaches the table walk with V0 = 0x800F0000.
        reset_table_base: ;
        c.V0 = 0x800F0000u;
        table_base_ready: ;
        // The table header lies at 0x800F0000 - 0x1610. Its signed halfword at +4 is the record
        // count and its word at +0xC is the address of record 0. S3 starts at count-1, so a count
        // of zero or less skips the whole walk.
        c.V1 = c.V0 - 0x1610u;
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x4u);
        c.S3 = c.V0 - 1u;
        if ((int)c.S3 < 0) {
            c.S7 = c.V1;
        } else {
            c.S7 = c.V1;
            // The loop constants are S6 = 0x40000 (the bit that skips entries), S2 = 1 (the value
            // each one-bit flag is compared with) and S4 = 0x10000. S5 = S3*3*4 is the byte offset
            // of the last record; with a count of 4, S3 = 3 and S5 = 36.
            c.S6 = 0x40000u;
            c.S2 = 1u;
            c.S4 = 0x10000u;
            c.V0 = c.S3 << ((int)c.S2 & 31);
            c.V0 = c.V0 + c.S3;
            c.S5 = c.V0 << 2;
            // Records are visited from the highest index down to 0, with S5 dropping by 12 on each
            // pass.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S7 + 0xCu);
                c.V0 = c.V0 + c.S5;
                c.V1 = a.ReadU32(c.V0 + 0x4u);
                // GP+0x59C keeps the record address and GP+0x598 the current node, which starts at
                // the record's word at +4. A record whose word at +4 is zero is passed over
                // without resetting the three result flags.
                a.WriteU32(c.GP + 0x59Cu, c.V0);
                a.WriteU32(c.GP + 0x598u, c.V1);
                if (c.V1 != 0u) {
                    a.WriteU32(c.GP + 0x588u, 0u);
                    a.WriteU32(c.GP + 0x584u, 0u);
                    a.WriteU32(c.GP + 0x580u, 0u);
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = a.ReadU32(c.GP + 0x598u);
                        // Each node holds its entry pointer at +0xC and its next node at +8. S0 is
                        // the entry and V1 is the entry's flags word at +4.
                        c.S0 = a.ReadU32(c.A0 + 0xCu);
                        c.V1 = a.ReadU32(c.S0 + 0x4u);
                        c.V0 = c.V1 & 0x1u;
                        // Entries with bit 0 set are not evaluated. Unless bit 0x40000 is set,
                        // they go to func_8004E340 with A0 = node, A1 = entry and A2 = 1, and the
                        // walk moves on. S1 is cleared because it carries a match into target
                        // selection.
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
                            c.RA = 0x8004D850u;
                            func_8004E340(c, m);
                            goto next_entry;
                        }
                        // Entries with bit 0 clear reset the fired flag at 0x580 and are then
                        // tested in one of two ways, chosen by bit 4.
                        c.V0 = a.ReadU32(c.S0 + 0x4u);
                        a.WriteU32(c.GP + 0x580u, 0u);
                        c.V0 = c.V0 & 0x4u;
                        // With bit 4 set, func_8004DFA0's result in A2 is compared with the word
                        // at +8 of each of the next N entries. N is the halfword at +8 of this
                        // entry, and each following entry lies the byte count at its +3 past the
                        // previous one. A count of zero tests nothing.
                        if (c.V0 != 0u) {
                            c.RA = 0x8004D874u;
                            func_8004DFA0(c, m);
                            c.A1 = a.ReadU16(c.S0 + 0x8u);
                            c.A0 = c.S0;
                            c.A2 = c.V0;
                            c.V1 = c.A1;
                            if (c.V1 == 0u) {
                                c.A1 = c.A1 - 1u;
                                goto check_conditions;
                            }
                            c.A1 = c.A1 - 1u;
                            // The loop tests A1 before decrementing, so it runs exactly N times;
                            // with N = 3, A1 takes the values 2, 1 and 0, and the third pass
                            // breaks.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU8(c.A0 + 0x3u);
                                c.A0 = c.A0 + c.V0;
                                c.V0 = a.ReadU32(c.A0 + 0x4u);
                                // Entries with bit 0x40000 set are stepped over without being
                                // compared.
                                c.V0 = c.V0 & c.S6;
                                if (c.V0 != 0u) {
                                    c.V0 = c.A1;
                                } else {
                                    c.V0 = c.A1;
                                    c.V0 = a.ReadU32(c.A0 + 0x8u);
                                    if (c.A2 != c.V0) {
                                        c.V0 = c.A1;
                                    } else {
                                        c.V0 = c.A1;
                                        // The first match ends the scan. It becomes the target S1
                                        // and sets both 0xC8 and the fired flag 0x580 to 1; a
                                        // matched entry with bit 0x10000 set does nothing more.
                                        c.S1 = c.A0;
                                        c.V0 = a.ReadU32(c.S1 + 0x4u);
                                        a.WriteU32(c.GP + 0xC8u, c.S2);
                                        a.WriteU32(c.GP + 0x580u, c.S2);
                                        c.V0 = c.V0 & c.S4;
                                        if (c.V0 != 0u) {
                                            goto check_conditions;
                                        }
                                        // Otherwise the upper half of this entry's word at +8
                                        // grows by one and is compared with its lower half, and
                                        // bit 0x8000 is stored once the two are equal. For
                                        // example, 0x00010003 becomes 0x00020003 and is not yet
                                        // equal; the third such match reaches 0x00030003 and sets
                                        // the bit.
                                        c.V0 = a.ReadU32(c.S0 + 0x8u);
                                        c.V0 = c.V0 + c.S4;
                                        c.V1 = c.V0 & 0xFFFFu;
                                        a.WriteU32(c.S0 + 0x8u, c.V0);
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        if (c.V1 != c.V0) {
                                            goto check_conditions;
                                        }
                                        c.V0 = a.ReadU32(c.S0 + 0x4u);
                                        c.V0 = c.V0 | 0x8000u;
                                        goto store_flags;
                                    }
                                }
                                if (c.V0 == 0u) {
                                    break;
                                }
                                c.A1 = c.A1 - 1u;
                            }
                            c.A1 = c.A1 - 1u;
                            goto check_conditions;
                        }
                        // With bit 4 clear, func_8004DCCC's result is kept at 0x57C. The entry
                        // fires when the result is 1 and bit 0x10 is set, or when it is 0 and bit
                        // 0x20 is set; a result of 2, or of 1 without bit 0x10, does not fire.
                        c.RA = 0x8004D91Cu;
                        func_8004DCCC(c, m);
                        c.V1 = c.V0;
                        a.WriteU32(c.GP + 0x57Cu, c.V0);
                        if (c.V1 == c.S2) {
                            c.V0 = a.ReadU32(c.S0 + 0x4u);
                            c.V0 = c.V0 & 0x10u;
                            if (c.V0 != 0u) {
                                goto set_triggered;
                            }
                        }
                        if (c.V1 != 0u) {
                            goto check_conditions;
                        }
                        c.V0 = a.ReadU32(c.S0 + 0x4u);
                        c.V0 = c.V0 & 0x20u;
                        if (c.V0 == 0u) {
                            goto check_conditions;
                        }
                        set_triggered: ;
                        // Firing sets 0x580 to 1 and ORs 0x8000 into the flags, but the new flags
                        // are written back only when bit 0x80 is clear.
                        c.V1 = a.ReadU32(c.S0 + 0x4u);
                        a.WriteU32(c.GP + 0x580u, c.S2);
                        c.V0 = c.V1 & 0x80u;
                        if (c.V0 != 0u) {
                            c.V0 = c.V1 | 0x8000u;
                            goto check_conditions;
                        }
                        c.V0 = c.V1 | 0x8000u;
                        store_flags: ;
                        a.WriteU32(c.S0 + 0x4u, c.V0);
                        check_conditions: ;
                        // The bits in 0x1F00 choose the condition stored at 0xC4. With none set it
                        // is 0; bit 0x100 gives 1 when the current node's word at +4 is nonzero;
                        // bit 0x200 alone gives 1 when the node's word at +0 is nonzero. Otherwise
                        // bit 0x1000 gives 1, and with only 0x400 or 0x800 set, 0xC4 keeps its
                        // earlier value.
                        c.V1 = a.ReadU32(c.S0 + 0x4u);
                        c.V0 = c.V1 & 0x1F00u;
                        if (c.V0 == 0u) {
                            c.V0 = c.V1 & 0x100u;
                        } else {
                            c.V0 = c.V1 & 0x100u;
                            if (c.V0 == 0u) {
                                c.V0 = c.V1 & 0x200u;
                            } else {
                                c.V0 = c.V1 & 0x200u;
                                c.V0 = a.ReadU32(c.GP + 0x598u);
                                c.V0 = a.ReadU32(c.V0 + 0x4u);
                                c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                                goto store_condition;
                            }
                            if (c.V0 == 0u) {
                                c.V0 = c.V1 & 0x1000u;
                                goto check_always;
                            }
                            c.V0 = c.V1 & 0x1000u;
                            c.V0 = a.ReadU32(c.GP + 0x598u);
                            c.V0 = a.ReadU32(c.V0);
                            c.V0 = (uint)(0u < c.V0 ? 1 : 0);
                            store_condition: ;
                            a.WriteU32(c.GP + 0xC4u, c.V0);
                            goto evaluate;
                            check_always: ;
                            if (c.V0 == 0u) {
                                goto evaluate;
                            }
                            a.WriteU32(c.GP + 0xC4u, c.S2);
                            goto evaluate;
                        }
                        a.WriteU32(c.GP + 0xC4u, 0u);
                        evaluate: ;
                        // Only an entry that fired (0x580 = 1) selects a target and may advance
                        // its record.
                        c.V0 = a.ReadU32(c.GP + 0x580u);
                        if (c.V0 == c.S2) {
                            // With bit 2 set, the target is the entry directly after this one (S0
                            // plus the byte at +3) and 0xC8 is set to 1. If bit 0x80 is also set,
                            // bit 0x10000 is set in that next entry, so a later count match on it
                            // does nothing more.
                            c.V0 = a.ReadU32(c.S0 + 0x4u);
                            c.V0 = c.V0 & 0x2u;
                            if (c.V0 != 0u) {
                                c.V1 = a.ReadU8(c.S0 + 0x3u);
                                c.V0 = a.ReadU32(c.S0 + 0x4u);
                                a.WriteU32(c.GP + 0xC8u, c.S2);
                                c.V0 = c.V0 & 0x80u;
                                if (c.V0 == 0u) {
                                    c.S1 = c.S0 + c.V1;
                                } else {
                                    c.S1 = c.S0 + c.V1;
                                    c.V0 = a.ReadU32(c.S1 + 0x4u);
                                    c.V0 = c.V0 | c.S4;
                                    a.WriteU32(c.S1 + 0x4u, c.V0);
                                }
                            } else {
                                // With bit 2 clear, a match from the count scan is used as is.
                                // Otherwise the target is the pointer at +8 with 0xC8 = 0, and a
                                // null pointer skips the call and sets 0x584 to 1.
                                if (c.S1 != 0u) {
                                    goto have_target;
                                }
                                c.S1 = a.ReadU32(c.S0 + 0x8u);
                                a.WriteU32(c.GP + 0xC8u, 0u);
                            }
                            if (c.S1 == 0u) {
                                goto no_target;
                            }
                            have_target: ;
                            // A target whose first halfword is 99 is replaced by the pointer at
                            // its +0xC, and 0xC8 is reset to 0.
                            c.V1 = (uint)(short)a.ReadU16(c.S1);
                            c.V0 = 99u;
                            if (c.V1 == c.V0) {
                                c.S1 = a.ReadU32(c.S1 + 0xCu);
                                a.WriteU32(c.GP + 0xC8u, 0u);
                            }
                            // func_8004E340 gets the current node, the target and 0xC8. Its result
                            // becomes the advance flag 0x584 only when the condition at 0xC4 is 1;
                            // otherwise 0x584 is set to 0.
                            c.V0 = a.ReadU32(c.GP + 0xC4u);
                            if (c.V0 == c.S2) {
                                c.A0 = a.ReadU32(c.GP + 0x598u);
                                c.A2 = a.ReadU32(c.GP + 0xC8u);
                                c.A1 = c.S1;
                                c.RA = 0x8004DA84u;
                                func_8004E340(c, m);
                                a.WriteU32(c.GP + 0x584u, c.V0);
                                goto check_finish;
                            }
                            c.A0 = a.ReadU32(c.GP + 0x598u);
                            c.A2 = a.ReadU32(c.GP + 0xC8u);
                            c.A1 = c.S1;
                            c.RA = 0x8004DAA0u;
                            func_8004E340(c, m);
                            a.WriteU32(c.GP + 0x584u, 0u);
                            goto check_finish;
                            no_target: ;
                            a.WriteU32(c.GP + 0x584u, c.S2);
                            check_finish: ;
                            // When both 0x8000 and 0x2000 are set, the record is marked finished
                            // at 0x588 and is not advanced.
                            c.V0 = a.ReadU32(c.S0 + 0x4u);
                            c.V1 = 0xA000u;
                            c.V0 = c.V0 & 0xA000u;
                            if (c.V0 == c.V1) {
                                a.WriteU32(c.GP + 0x588u, c.S2);
                                a.WriteU32(c.GP + 0x584u, 0u);
                            }
                        }
                        // An advance (0x584 = 1) is cancelled if any node in the record, walked
                        // from its word at +4 along the +8 links, points at an entry whose 0xC000
                        // bits are exactly 0x4000.
                        c.V0 = a.ReadU32(c.GP + 0x584u);
                        if (c.V0 != c.S2) {
                            c.A0 = 0x4000u;
                        } else {
                            c.A0 = 0x4000u;
                            c.V0 = a.ReadU32(c.GP + 0x59Cu);
                            c.V1 = a.ReadU32(c.V0 + 0x4u);
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1 + 0xCu);
                                c.V0 = a.ReadU32(c.V0 + 0x4u);
                                c.V0 = c.V0 & 0xC000u;
                                if (c.V0 == c.A0) {
                                    a.WriteU32(c.GP + 0x584u, 0u);
                                }
                                c.V1 = a.ReadU32(c.V1 + 0x8u);
                            } while (c.V1 != 0u);
                            c.V0 = a.ReadU32(c.GP + 0x584u);
                            if (c.V0 == c.S2) {
                                c.V0 = a.ReadU32(c.GP + 0x598u);
                                c.S0 = a.ReadU32(c.V0 + 0xCu);
                                c.V1 = a.ReadU32(c.S0 + 0x4u);
                                // Bit 0x1000 copies the record's word at +0 into its word at +4
                                // and ends this record's node walk at once.
                                c.V0 = c.V1 & 0x1000u;
                                if (c.V0 == 0u) {
                                    // Otherwise the step count is 1, or 2 with bit 0x400, or 3
                                    // with bit 0x800 and not 0x400.
                                    c.A0 = 1u;
                                } else {
                                    c.A0 = 1u;
                                    c.V0 = a.ReadU32(c.GP + 0x59Cu);
                                    c.V1 = a.ReadU32(c.V0);
                                    a.WriteU32(c.V0 + 0x4u, c.V1);
                                    break;
                                }
                                c.V0 = c.V1 & 0x400u;
                                if (c.V0 == 0u) {
                                    c.V0 = c.V1 & 0x800u;
                                } else {
                                    c.V0 = c.V1 & 0x800u;
                                    c.A0 = 2u;
                                    goto apply_steps;
                                }
                                if (c.V0 != 0u) {
                                    c.A0 = 3u;
                                }
                                apply_steps: ;
                                c.A1 = a.ReadU32(c.S0 + 0x4u);
                                // Bit 0x100 moves forward by the step count. Each step follows the
                                // node's word at +4; where that word is zero, it follows +8 links
                                // to the first node whose word at +4 is nonzero and takes that
                                // word. For example, with 3 steps and a +4 chain A to B to C to D,
                                // the walk ends at D.
                                c.V0 = c.A1 & 0x100u;
                                if (c.V0 == 0u) {
                                    c.V0 = c.A0;
                                } else {
                                    c.V0 = c.A0;
                                    goto step_test;
                                    step_next: ;
                                    Interrupts.Poll(c, m);
                                    c.V0 = a.ReadU32(c.GP + 0x598u);
                                    c.V0 = a.ReadU32(c.V0 + 0x4u);
                                    if (c.V0 == 0u) {
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            c.V0 = a.ReadU32(c.GP + 0x598u);
                                            c.V1 = a.ReadU32(c.V0 + 0x8u);
                                            c.V0 = a.ReadU32(c.V1 + 0x4u);
                                            if (c.V0 != 0u) {
                                                break;
                                            }
                                            a.WriteU32(c.GP + 0x598u, c.V1);
                                        }
                                    } else {
                                        c.V0 = a.ReadU32(c.GP + 0x598u);
                                        c.V0 = a.ReadU32(c.V0 + 0x4u);
                                    }
                                    a.WriteU32(c.GP + 0x598u, c.V0);
                                    c.V0 = c.A0;
                                    step_test: ;
                                    if (c.V0 != 0u) {
                                        c.A0 = c.A0 - 1u;
                                        goto step_next;
                                    }
                                    c.A0 = c.A0 - 1u;
                                    goto store_position;
                                }
                                // Bit 0x200 without 0x100 moves back by the same count along each
                                // node's word at +0. With neither bit set, nothing is stored and
                                // the walk continues with the next node.
                                c.V0 = c.A1 & 0x200u;
                                if (c.V0 == 0u) {
                                    c.V0 = c.A0;
                                    goto next_entry;
                                }
                                c.V0 = c.A0;
                                // The countdown checks A0 before decrementing, so the body runs A0
                                // times; with A0 = 2, the node moves back twice.
                                if (c.V0 == 0u) {
                                    c.A0 = c.A0 - 1u;
                                } else {
                                    c.A0 = c.A0 - 1u;
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = a.ReadU32(c.GP + 0x598u);
                                        c.V1 = c.A0;
                                        c.V0 = a.ReadU32(c.V0);
                                        a.WriteU32(c.GP + 0x598u, c.V0);
                                        if (c.V1 == 0u) {
                                            break;
                                        }
                                        c.A0 = c.A0 - 1u;
                                    }
                                    c.A0 = c.A0 - 1u;
                                }
                                store_position: ;
                                // The node reached is stored as the record's word at +4, and the
                                // walk over this record ends.
                                c.V1 = a.ReadU32(c.GP + 0x59Cu);
                                c.V0 = a.ReadU32(c.GP + 0x598u);
                                a.WriteU32(c.V1 + 0x4u, c.V0);
                                break;
                            }
                        }
                        next_entry: ;
                        // A finished record (0x588 set) stops its walk. Otherwise the next node
                        // comes from +8, and a zero link ends the walk.
                        c.V0 = a.ReadU32(c.GP + 0x588u);
                        if (c.V0 != 0u) {
                            goto entries_done;
                        }
                        c.V0 = a.ReadU32(c.GP + 0x598u);
                        c.V0 = a.ReadU32(c.V0 + 0x8u);
                        a.WriteU32(c.GP + 0x598u, c.V0);
                    } while (c.V0 != 0u);
                    c.V0 = a.ReadU32(c.GP + 0x588u);
                    entries_done: ;
                    // A finished record has its word at +4 cleared after its walk ends.
                    if (c.V0 == c.S2) {
                        c.V0 = a.ReadU32(c.GP + 0x59Cu);
                        a.WriteU32(c.V0 + 0x4u, 0u);
                    }
                }
                c.S3 = c.S3 - 1u;
                if ((int)c.S3 < 0) {
                    break;
                }
                c.S5 = c.S5 - 0xCu;
            }
            c.S5 = c.S5 - 0xCu;
        }
        // RA and S0 to S7 are reloaded from SP+0x20 through SP+0x40 and 0x48 bytes of stack are
        // released; the walk above used S0 to S7 freely.
        c.RA = a.ReadU32(c.SP + 0x40u);
        c.S7 = a.ReadU32(c.SP + 0x3Cu);
        c.S6 = a.ReadU32(c.SP + 0x38u);
        c.S5 = a.ReadU32(c.SP + 0x34u);
        c.S4 = a.ReadU32(c.SP + 0x30u);
        c.S3 = a.ReadU32(c.SP + 0x2Cu);
        c.S2 = a.ReadU32(c.SP + 0x28u);
        c.S1 = a.ReadU32(c.SP + 0x24u);
        c.S0 = a.ReadU32(c.SP + 0x20u);
        c.SP = c.SP + 0x48u;
    }
}
