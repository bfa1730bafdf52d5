/*
 * func_800703B0 runs one step of a memory-card state machine. It zeroes two stack words, calls
 * MemCardSync with mode 1, and branches on the result. A result of 1 passes the two words to
 * func_8006F5A8. A result of -1 uses the signed halfword at +1254 of the block whose address is
 * stored at GP+1848 to pick a step from a table of addresses. Steps are switch cases keyed by
 * address inside one loop, sharing that block's fields: flags at +0, slot words at +1236/+1240,
 * bits at +1244, a substate at +1248, a channel at +1256 and a retry counter at +1258. A second
 * group of cases walks 8-byte command records through the pointer at S2+160.
 */
namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

public static unsafe partial class MediEvil_game {
    /// <summary>
    /// Addresses that a lookup in the state table (indexed by the halfword at +1254) may yield and
    /// still be run by this method's own switch. Each of the 23 entries has a matching case below.
    /// </summary>
    static readonly uint[] CardStateTargets = {
        0x80070448u, 0x80070480u, 0x80070498u, 0x80070520u, 0x80070550u, 0x8007056Cu,
        0x800705D0u, 0x80070600u, 0x80070710u, 0x8007072Cu, 0x800707DCu, 0x80070860u,
        0x800708E4u, 0x8007094Cu, 0x80070A80u, 0x80070B38u, 0x80070B8Cu, 0x80070BE0u,
        0x80070C40u, 0x80070C58u, 0x80070C64u, 0x80070D64u, 0x80070D90u,
    };

    /// <summary>
    /// Addresses the substate table (indexed by the word at +1248) may yield. Every entry is also
    /// in CardStateTargets and has a case in the switch.
    /// </summary>
    static readonly uint[] CardCheckTargets = {
        0x80070480u, 0x80070498u, 0x80070520u, 0x80070550u, 0x8007056Cu, 0x800705D0u,
        0x80070600u, 0x80070710u, 0x80070BE0u, 0x80070C40u, 0x80070C58u, 0x80070D90u,
    };

    /// <summary>
    /// Addresses the MemCardCreateFile result table may yield. All four are shared with the other
    /// card lists and lead to the create, format-message and exit steps.
    /// </summary>
    static readonly uint[] CreateFileTargets = {
        0x80070BE0u, 0x80070C40u, 0x80070C58u, 0x80070D90u,
    };

    /// <summary>
    /// Addresses of the command-record handlers. IsJumpTarget accepts these for every table, while
    /// the command dispatch in ScriptNextStep checks only this list.
    /// </summary>
    static readonly uint[] ScriptTargets = {
        0x80071840u, 0x8007187Cu, 0x800718B8u, 0x8007191Cu, 0x8007193Cu, 0x80071988u,
        0x80071A1Cu, 0x80071A48u, 0x80071A74u, 0x80071AB8u, 0x80071ADCu, 0x80071AF0u,
        0x80071B0Cu, 0x80071B4Cu, 0x80071B80u, 0x80071BB4u, 0x80071BF4u, 0x80071C28u,
        0x80071C5Cu, 0x80071C9Cu, 0x80071D18u, 0x80071D24u, 0x80071D48u, 0x80071D50u,
    };

    /// <summary>
    /// Linear search of both the given list and ScriptTargets. An address found in neither makes
    /// the caller hand control to Dispatcher.Call and return.
    /// </summary>
    static bool IsJumpTarget(uint[] targets, uint address) {
        return Array.IndexOf(targets, address) >= 0 || Array.IndexOf(ScriptTargets, address) >= 0;
    }

    /// <summary>
    /// Runs in place of a single routine whose control flow is rebuilt as a loop over addresses.
    /// Registers live in c and memory in m, so every step reads and writes the same CpuContext the
    /// callers see.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800703B0(CpuContext c, IMemory m) {
        const uint IncrementSubstateStep = 0x80070710u;
        const uint ExitStep = 0x80070D90u;
        const uint ScriptNextStep = 0x80071D50u;

        // A 40-byte frame holds RA at SP+36 and S0 at SP+32. ExitStep restores both, which matters
        // because several steps overwrite S0. SP+16 and SP+20 carry the fifth and sixth arguments
        // of the file calls, and SP+24/SP+28 hold the two MemCardSync output words.
        c.SP -= 40;
        ((PSMemory)m).WriteU32(c.SP + 36, (uint)(c.RA));
        ((PSMemory)m).WriteU32(c.SP + 32, (uint)(c.S0));
        // Paired with func_8009B844, which ExitStep calls before unwinding the frame.
        c.RA = 0x800703C0u; func_8009B83C(c, m);
        c.A0 = 1u;
        c.A1 = (uint)(c.SP + 24);
        c.A2 = (uint)(c.SP + 28);
        ((PSMemory)m).WriteU32(c.SP + 28, (uint)(0x0));
        ((PSMemory)m).WriteU32(c.SP + 24, (uint)(0x0));
        // A0 is 1, and A1/A2 point at the two stack words zeroed just above. If the call leaves a
        // word unwritten, func_8006F5A8 reads 0 from it rather than stale stack data.
        c.RA = 0x800703D8u; MemCardSync(c, m);
        c.V1 = c.V0;

        // ExitStep is the default, so a result of 0, any positive result other than 1, and any
        // negative result other than -1 all unwind without further work. A result of 1 still ends
        // at ExitStep after func_8006F5A8.
        uint target = ExitStep;
        if (c.V1 != 0u) {
            if ((int)c.V1 > 0) {
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.A0 = ((PSMemory)m).ReadU32(c.SP + 24);
                    c.A1 = ((PSMemory)m).ReadU32(c.SP + 28);
                    c.RA = 0x80070D90u; func_8006F5A8(c, m);
                }
            } else {
                c.V0 = 1u;
                c.V0 = uint.MaxValue;
                if (c.V1 == c.V0) {
                    // Only the -1 result reaches the state table. The state is read as a signed
                    // halfword from +1254 of the block.
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 1254);
                    // The bound is checked unsigned after sign extension, so a stored 0xFFFF
                    // becomes 0xFFFFFFFF and fails just like 12 or more, skipping straight to
                    // ExitStep. For state 5, the entry is read from 0x800C0000 + 26072 + 5*4.
                    c.V0 = c.V1 < 12u ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 0x800C0000u;
                    } else {
                        c.V0 = 0x800C0000u;
                        c.V0 = c.V0 + 26072;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = ((PSMemory)m).ReadU32(c.V1);
                        // An address in the listed set becomes the next case. Any other address is
                        // run through Dispatcher.Call, and this method returns at once without
                        // reaching ExitStep.
                        if (!IsJumpTarget(CardStateTargets, c.V0)) {
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                        target = c.V0;
                    }
                }
            }
        }

        // Each case sets target and breaks, and the loop re-enters the switch, so chained steps
        // run without nesting calls. The loop is left only by ExitStep, the Dispatcher.Call
        // handoffs, and the func_80072CCC and func_80071FB8 tail calls.
        while (true) {
            switch (target) {
                // Substate dispatch: the word at +1248 selects one of 14 entries read from
                // 0x800C0000 + 26120. A substate of 14 or more only advances by one through
                // IncrementSubstateStep and exits.
                case 0x80070448u:
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 1248);
                    c.V0 = c.V1 < 14u ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 0x800C0000u;
                        target = IncrementSubstateStep;
                        break;
                    }
                    c.V0 = 0x800C0000u;
                    c.V0 = c.V0 + 26120;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = ((PSMemory)m).ReadU32(c.V1);
                    if (!IsJumpTarget(CardCheckTargets, c.V0)) {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    target = c.V0;
                    break;

                // Substate step: clears the channel halfword at +1256 and calls MemCardExist with
                // channel 0, then advances the substate by one.
                case 0x80070480u:
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A0 = 0u;
                    ((PSMemory)m).WriteU16(c.V0 + 1256, (ushort)0);
                    c.RA = 0x80070490u; MemCardExist(c, m);
                    target = IncrementSubstateStep;
                    break;

                // Checks the first slot word at +1236. With bit 0 clear, bit 1 picks the path:
                // set, it goes to RetryCardCheck (substate +2 in total); clear, it goes to
                // AcceptFirstCard (MemCardAccept on channel 0, then substate +1).
                case 0x80070498u:
                    c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = ((PSMemory)m).ReadU32(c.A0 + 1236);
                    c.V0 = c.V1 & 1u;
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 & 2u;
                        if (c.V0 == 0u) {
                            target = AcceptFirstCard();
                        } else {
                            target = RetryCardCheck();
                        }
                        break;
                    }
                    // With bit 0 set, bit 0 of the word at +1244 is cleared. This bit pairs with
                    // the one set by the 0x80070520 step.
                    c.V0 = c.V1 & 2u;
                    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1244);
                    c.V1 = 0xFFFFFFFEu;
                    c.V0 = c.V0 & c.V1;
                    ((PSMemory)m).WriteU32(c.A0 + 1244, c.V0);
                    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1236);
                    c.V0 = c.V0 & 256u;
                    // With bit 256 set, the substate is stored as 12 and then raised to 13 by
                    // IncrementSubstateStep. Otherwise AdvanceCardSubstate adds one, and the
                    // shared tail adds another. For example, substate 2 with slot word 0x1 ends at
                    // 4, while slot word 0x101 ends at 13.
                    if (c.V0 != 0u) {
                        c.V1 = c.A0;
                        c.V0 = 12u;
                        target = StoreCardSubstate();
                        break;
                    }
                    c.V1 = c.A0;
                    target = AdvanceCardSubstate();
                    break;

                // Both branches advance the substate by exactly one. The only difference is that
                // bit 1 of the first slot word also sets bit 0 of the word at +1244.
                case 0x80070520u:
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 1236);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0u) {
                        target = IncrementCardSubstate();
                        break;
                    }
                    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 1244);
                    c.V0 = c.V0 | 1u;
                    ((PSMemory)m).WriteU32(c.V1 + 1244, c.V0);
                    target = IncrementSubstateStep;
                    break;

                // Same as the 0x80070480 step but for the second channel: the channel halfword at
                // +1256 becomes 16 before MemCardExist(16).
                case 0x80070550u:
                    c.A0 = 16u;
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = c.A0;
                    ((PSMemory)m).WriteU16(c.V1 + 1256, (ushort)c.V0);
                    c.RA = 0x80070564u; MemCardExist(c, m);
                    target = IncrementSubstateStep;
                    break;

                // Mirrors the 0x80070498 step for the second slot word at +1240 and channel 16. On
                // bit 0 set, it clears bit 1 of +1244 and chooses between substate 12 (then 13)
                // and two increments, according to bit 256.
                case 0x8007056Cu:
                    c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = ((PSMemory)m).ReadU32(c.A0 + 1240);
                    c.V0 = c.V1 & 1u;
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 & 2u;
                    } else {
                        c.V0 = c.V1 & 2u;
                        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1244);
                        c.V1 = 0xFFFFFFFDu;
                        c.V0 = c.V0 & c.V1;
                        ((PSMemory)m).WriteU32(c.A0 + 1244, c.V0);
                        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1240);
                        c.V0 = c.V0 & 256u;
                        if (c.V0 == 0u) {
                            c.V1 = c.A0;
                            target = AdvanceCardSubstate();
                            break;
                        }
                        c.V1 = c.A0;
                        c.V0 = 12u;
                        target = StoreCardSubstate();
                        break;
                    }
                    // Bit 0 clear and bit 1 set retries through RetryCardCheck, which uses the
                    // block address still held in A0. The 16 written to V0 is not read on that
                    // path.
                    if (c.V0 != 0u) {
                        c.V0 = 16u;
                        target = RetryCardCheck();
                        break;
                    }
                    // Bit 0 and bit 1 both clear: sets channel 16 at +1256, calls
                    // MemCardAccept(16), then advances the substate by one.
                    c.V0 = 16u;
                    ((PSMemory)m).WriteU16(c.A0 + 1256, (ushort)c.V0);
                    c.A0 = 16u;
                    c.RA = 0x800705C8u; MemCardAccept(c, m);
                    target = IncrementSubstateStep;
                    break;

                // Mirrors the 0x80070520 step for the second slot word: bit 1 sets bit 1 of +1244.
                // In every case the substate advances by one.
                case 0x800705D0u:
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 1240);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0u) {
                        target = IncrementCardSubstate();
                        break;
                    }
                    c.V0 = ((PSMemory)m).ReadU32(c.V1 + 1244);
                    c.V0 = c.V0 | 2u;
                    ((PSMemory)m).WriteU32(c.V1 + 1244, c.V0);
                    target = IncrementSubstateStep;
                    break;

                // Final substate step. Only when both slot words have bit 0 or bit 1 set are the
                // block flags at +0 examined. Every path then resets the substate at +1248 to 0
                // and exits.
                case 0x80070600u:
                    c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1236);
                    c.V0 = c.V0 & 3u;
                    if (c.V0 != 0u) {
                        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1240);
                        c.V0 = c.V0 & 3u;
                        if (c.V0 != 0u) {
                            c.V1 = ((PSMemory)m).ReadU32(c.A0);
                            c.V0 = c.V1 & 72u;
                            // Flags with neither bit 8 nor bit 64 set move the state at +1254 to 3
                            // without calling anything.
                            if (c.V0 == 0u) {
                                c.V0 = c.V1 & 16u;
                                c.V0 = 3u;
                                ((PSMemory)m).WriteU16(c.A0 + 1254, (ushort)c.V0);
                            } else {
                                // Bit 16 takes priority and calls func_80070F6C. Otherwise bit 64
                                // must be set for anything further to happen; a flags value with
                                // only bit 8 of the pair set does nothing here.
                                c.V0 = c.V1 & 16u;
                                if (c.V0 != 0u) {
                                    c.V0 = c.V1 & 64u;
                                    c.RA = 0x80070660u; func_80070F6C(c, m);
                                } else {
                                    c.V0 = c.V1 & 64u;
                                    if (c.V0 == 0u) {
                                        c.V0 = c.V1 & 1u;
                                    } else {
                                        c.V0 = c.V1 & 1u;
                                        if (c.V0 != 0u) {
                                            c.V0 = c.V1 & 128u;
                                            // With bit 1 of the flags set, the selected slot word
                                            // is read from +1236 + 4 * index, where the index is
                                            // the signed halfword at GP+1852. For example, index 1
                                            // reads +1240.
                                            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                                            c.V0 = c.V0 << 2;
                                            c.V0 = c.A0 + c.V0;
                                            c.V1 = ((PSMemory)m).ReadU32(c.V0 + 1236);
                                            c.V0 = c.V1 & 1u;
                                            if (c.V0 == 0u) {
                                                c.V0 = c.V1 & 256u;
                                            } else {
                                                c.V0 = c.V1 & 256u;
                                                // A selected slot with bit 256 calls
                                                // func_80070F00(0). Without it, the code calls
                                                // func_800710F8(0, 16) and then clears bit 0 of the
                                                // flags.
                                                if (c.V0 != 0u) {
                                                    c.A0 = 0u;
                                                    c.RA = 0x800706D0u; func_80070F00(c, m);
                                                } else {
                                                    c.A0 = 0u;
                                                    c.A1 = 16u;
                                                    c.RA = 0x800706ACu; func_800710F8(c, m);
                                                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                                                    c.V1 = ((PSMemory)m).ReadU32(c.V0);
                                                    c.A0 = 0xFFFFFFFEu;
                                                    c.V1 = c.V1 & c.A0;
                                                    ((PSMemory)m).WriteU32(c.V0, c.V1);
                                                }
                                            }
                                        } else {
                                            // With bit 1 of the flags clear and bit 128 set,
                                            // action happens only when the word at +1244 is
                                            // nonzero. It then clears bit 128 and calls
                                            // func_800710F8(1, 503). When +1244 is 0, the flags
                                            // stay as they are.
                                            c.V0 = c.V1 & 128u;
                                            if (c.V0 != 0u) {
                                                c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1244);
                                                if (c.V0 == 0u) {
                                                    c.V0 = 0xFFFFFF7Fu;
                                                } else {
                                                    c.V0 = 0xFFFFFF7Fu;
                                                    c.V0 = c.V1 & c.V0;
                                                    ((PSMemory)m).WriteU32(c.A0, c.V0);
                                                    c.A0 = 1u;
                                                    c.A1 = 503u;
                                                    c.RA = 0x80070704u; func_800710F8(c, m);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    ((PSMemory)m).WriteU32(c.V0 + 1248, 0u);
                    target = ExitStep;
                    break;

                // Shared tail for many steps. It loads the block address into V1, because
                // IncrementCardSubstate addresses the substate through V1 before adding one and
                // exiting.
                case IncrementSubstateStep:
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    target = IncrementCardSubstate();
                    break;

                // Bit 8 of the flags ends the step immediately. If bit 16 is also set, the state
                // at +1254 first becomes 6.
                case 0x8007072Cu:
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A0 = ((PSMemory)m).ReadU32(c.V1);
                    c.V0 = c.A0 & 8u;
                    if (c.V0 == 0u) {
                        c.V0 = c.A0 & 16u;
                    } else {
                        c.V0 = c.A0 & 16u;
                        if (c.V0 == 0u) {
                            c.V0 = 6u;
                            target = ExitStep;
                            break;
                        }
                        c.V0 = 6u;
                        ((PSMemory)m).WriteU16(c.V1 + 1254, (ushort)c.V0);
                        target = ExitStep;
                        break;
                    }
                    // Without bit 1 of the flags, or when the selected slot word lacks bit 0, the
                    // step ends through CloseCardMenu, which calls func_80070F00.
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u) {
                        target = CloseCardMenu();
                        break;
                    }
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V1 + c.V0;
                    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 1236);
                    c.V0 = c.V1 & 1u;
                    if (c.V0 == 0u) {
                        c.V0 = c.A0 & 2u;
                        target = CloseCardMenu();
                        break;
                    }
                    // Flags bit 2 set: func_800710F8 is called with (1, 397) if the slot word has
                    // bit 256, or (1, 125) if not, before the flags' bit 0 is cleared.
                    c.V0 = c.A0 & 2u;
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 & 256u;
                    } else {
                        c.V0 = c.V1 & 256u;
                        if (c.V0 == 0u) {
                            c.A1 = 125u;
                        } else {
                            c.A1 = 125u;
                            c.A1 = 397u;
                        }
                        c.A0 = 1u;
                        target = ReportAndReleaseCard();
                        break;
                    }
                    // Flags bit 2 clear: a slot with bit 256 goes to func_80070F00 with A0 = 1.
                    // Otherwise func_800710F8(1, 16) runs and bit 0 of the flags is cleared.
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                        target = CloseCardMenu();
                        break;
                    }
                    c.A0 = 1u;
                    c.A1 = 16u;
                    target = ReportAndReleaseCard();
                    break;

                // Sets bit 128 of the flags, then branches on the whole word at +1244. Its bits 0
                // and 1 come from the 0x80070520 and 0x800705D0 steps, so the values 0 to 3 cover
                // every combination.
                case 0x800707DCu:
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = ((PSMemory)m).ReadU32(c.V0);
                    c.V1 = c.V1 | 128u;
                    ((PSMemory)m).WriteU32(c.V0, c.V1);
                    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 1244);
                    c.V0 = 1u;
                    // 1 calls func_80070310(0), 2 calls func_80070310(1), 0 shows message (1,
                    // 395), 3 ends through func_80070F00, and any other value just exits.
                    if (c.V1 != c.V0) {
                        if (c.V1 == 0u) {
                            c.V0 = 2u;
                        } else {
                            c.V0 = 2u;
                            if (c.V1 == c.V0) {
                                c.V0 = 3u;
                                c.A0 = 1u;
                                c.RA = 0x80070848u; func_80070310(c, m);
                                target = ExitStep;
                                break;
                            }
                            c.V0 = 3u;
                            if (c.V1 != c.V0) {
                                target = ExitStep;
                                break;
                            }
                            target = CloseCardMenu();
                            break;
                        }
                        c.A0 = 1u;
                        c.A1 = 395u;
                        target = ShowCardMessage();
                        break;
                    }
                    c.A0 = 0u;
                    c.RA = 0x80070838u; func_80070310(c, m);
                    target = ExitStep;
                    break;

                // S0 is loaded with 0x800C0000 + 25912 and used as the transfer address for the
                // read below. That is why S0 is saved in the frame.
                case 0x80070860u:
                    c.S0 = 0x800C0000u;
                    c.S0 = c.S0 + 25912;
                    c.A2 = c.S0;
                    c.V0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                    c.A3 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    // The channel stored at +1256 is the index times 16, matching the 0 and 16
                    // passed to MemCardExist earlier. Index 1 gives 16.
                    c.V1 = c.V0 << 4;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    ((PSMemory)m).WriteU16(c.A3 + 1256, (ushort)c.V1);
                    // A1 becomes the block address + 600 * index + 24 through shifts: index*5,
                    // times 16, minus index*5, times 8. For index 1 that is 80 - 5 = 75, then 600,
                    // then 624.
                    c.V1 = c.V0 << 2;
                    c.A0 = c.A3 + c.V1;
                    c.V1 = c.V1 + c.V0;
                    c.A1 = c.V1 << 4;
                    c.A1 = c.A1 - c.V1;
                    c.A1 = c.A1 << 3;
                    c.A1 = c.A1 + 24;
                    c.A0 = ((PSMemory)m).ReadU32(c.A0 + 1228);
                    c.A1 = c.A3 + c.A1;
                    // func_800700E4 receives the word at +1228 + 4 * index, the per-index area,
                    // the transfer address and the block address. Its V0 result is stored as a
                    // halfword at +20.
                    c.RA = 0x800708ACu; func_800700E4(c, m);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    ((PSMemory)m).WriteU16(c.V1 + 20, (ushort)c.V0);
                    c.RA = 0x800708B8u; func_8006F4D8(c, m);
                    c.A0 = 1u;
                    c.A1 = 7u;
                    c.RA = 0x800708C4u; func_800710F8(c, m);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A1 = c.S0;
                    // MemCardReadFile arguments: the channel from +1256, the transfer address, the
                    // word at +4, 0, and a fifth stack argument of 4608. ReadCardFile then sets
                    // the state to 5.
                    c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 1256);
                    c.V0 = 4608u;
                    ((PSMemory)m).WriteU32(c.SP + 16, c.V0);
                    c.A2 = ((PSMemory)m).ReadU32(c.V1 + 4);
                    c.A3 = 0u;
                    target = ReadCardFile();
                    break;

                // func_80070E84 is checked against the word at +4. A zero result calls
                // func_80070DF0 and leaves the state unchanged.
                case 0x800708E4u:
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A0 = ((PSMemory)m).ReadU32(c.V0 + 4);
                    c.RA = 0x800708F8u; func_80070E84(c, m);
                    if (c.V0 == 0u) {
                        c.RA = 0x80070908u; func_80070DF0(c, m);
                        target = ExitStep;
                        break;
                    }
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = ((PSMemory)m).ReadU32(c.V0);
                    c.V0 = c.V0 & 4u;
                    // A nonzero result with flags bit 4 set (set by the 0x80070B38 step) calls
                    // func_800710F8(1, 15) and moves to state 11. Without bit 4, message (1, 507)
                    // is shown.
                    if (c.V0 == 0u) {
                        c.A0 = 1u;
                    } else {
                        c.A0 = 1u;
                        c.A1 = 15u;
                        c.RA = 0x80070934u; func_800710F8(c, m);
                        c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        c.V0 = 11u;
                        ((PSMemory)m).WriteU16(c.V1 + 1254, (ushort)c.V0);
                        target = ExitStep;
                        break;
                    }
                    c.A1 = 507u;
                    target = ShowCardMessage();
                    break;

                // Works on the selected slot word at +1236 + 4 * index. The file check runs only
                // when bits 0 and 3 are both clear and bit 16 is set. Otherwise bit 32 of the
                // flags is set and the step finishes.
                case 0x8007094Cu: {
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                    c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = c.V0 << 2;
                    c.A1 = c.A0 + c.V0;
                    c.V1 = ((PSMemory)m).ReadU32(c.A1 + 1236);
                    c.V0 = c.V1 & 9u;
                    bool checkFile;
                    if (c.V0 != 0u) {
                        c.V0 = c.V1 & 16u;
                        checkFile = false;
                    } else {
                        c.V0 = c.V1 & 16u;
                        checkFile = c.V0 != 0u;
                    }
                    if (!checkFile) {
                        c.V0 = ((PSMemory)m).ReadU32(c.A0);
                        c.V0 = c.V0 | 32u;
                        ((PSMemory)m).WriteU32(c.A0, c.V0);
                        target = FinishCardCheck();
                        break;
                    }
                    // func_80070E84 is given the word at +12 + 4 * index. A nonzero result clears
                    // bit 32 and sets bit 128 in the slot word before finishing.
                    c.A0 = ((PSMemory)m).ReadU32(c.A1 + 12);
                    c.RA = 0x80070998u; func_80070E84(c, m);
                    if (c.V0 != 0u) {
                        c.V1 = 0xFFFFFFDFu;
                    } else {
                        c.V1 = 0xFFFFFFDFu;
                        // On a zero result the retry counter at +1258 drops by one. The 0x80070A80
                        // step starts it at 3, so three failures reissue the read, and a fourth
                        // failure, which takes 0 to 0xFFFF (-1 after sign extension), gives up.
                        c.A2 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        c.V0 = ((PSMemory)m).ReadU16(c.A2 + 1258);
                        c.V1 = uint.MaxValue;
                        c.V0 = c.V0 - 1;
                        ((PSMemory)m).WriteU16(c.A2 + 1258, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // Giving up sets bit 32 in both the slot word and the flags, then finishes
                        // through FinishCardCheck.
                        if (c.V0 == c.V1) {
                            c.A1 = 0x800C0000u;
                        } else {
                            // Retry path: issues MemCardReadFile again with channel index*16, the
                            // transfer address, the word at +12 + 4 * index, 0 and length 4608.
                            // The state at +1254 is left unchanged, so this step runs again when
                            // the state table is next consulted.
                            c.A1 = 0x800C0000u;
                            c.A1 = c.A1 + 25912;
                            c.A0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                            c.A3 = 0u;
                            c.V0 = c.A0 << 4;
                            ((PSMemory)m).WriteU16(c.A2 + 1256, (ushort)c.V0);
                            c.V0 = 4608u;
                            ((PSMemory)m).WriteU32(c.SP + 16, c.V0);
                            // Shifting left 16 and then arithmetically right 14 sign-extends the
                            // index and multiplies it by 4 in one step.
                            c.V0 = c.A0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 14);
                            c.V0 = c.A2 + c.V0;
                            c.A0 = c.A0 << 20;
                            c.A2 = ((PSMemory)m).ReadU32(c.V0 + 12);
                            c.A0 = (uint)((int)c.A0 >> 16);
                            c.RA = 0x80070A00u; MemCardReadFile(c, m);
                            target = ExitStep;
                            break;
                        }
                        c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.A2 + c.V0;
                        c.V1 = ((PSMemory)m).ReadU32(c.V0 + 1236);
                        c.V1 = c.V1 | 32u;
                        ((PSMemory)m).WriteU32(c.V0 + 1236, c.V1);
                        c.V0 = ((PSMemory)m).ReadU32(c.A2);
                        c.V0 = c.V0 | 32u;
                        ((PSMemory)m).WriteU32(c.A2, c.V0);
                        target = FinishCardCheck();
                        break;
                    }
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                    c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1236);
                    c.V0 = c.V0 & c.V1;
                    c.V0 = c.V0 | 128u;
                    ((PSMemory)m).WriteU32(c.A0 + 1236, c.V0);
                    target = FinishCardCheck();
                    break;
                }

                // Prepares and starts a write. The preparation block runs only while flags bit 1
                // is clear, and it sets that bit itself, so repeat visits go straight to
                // MemCardWriteFile.
                case 0x80070A80u:
                    c.A0 = 1u;
                    c.A1 = 8u;
                    c.RA = 0x80070A8Cu; func_800710F8(c, m);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                    c.A1 = ((PSMemory)m).ReadU32(c.V1);
                    c.V0 = c.V0 << 4;
                    ((PSMemory)m).WriteU16(c.V1 + 1256, (ushort)c.V0);
                    c.V0 = c.A1 & 2u;
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                    } else {
                        c.A0 = 1u;
                        // On first entry the retry counter at +1258 is set to 3. Then come
                        // func_8006F8F8(1), func_8006FA68 with the halfword at +1252 and 0,
                        // func_8006FBF0, and func_800234C4 with the words at +8 and +4 and 4608,
                        // the same length as the transfer below.
                        c.V0 = c.A1 | 2u;
                        ((PSMemory)m).WriteU32(c.V1, c.V0);
                        c.V0 = 3u;
                        ((PSMemory)m).WriteU16(c.V1 + 1258, (ushort)c.V0);
                        c.RA = 0x80070AC0u; func_8006F8F8(c, m);
                        c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 1252);
                        c.A1 = 0u;
                        c.RA = 0x80070AD4u; func_8006FA68(c, m);
                        c.RA = 0x80070ADCu; func_8006FBF0(c, m);
                        c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        c.A0 = ((PSMemory)m).ReadU32(c.V0 + 8);
                        c.A1 = ((PSMemory)m).ReadU32(c.V0 + 4);
                        c.A2 = 4608u;
                        c.RA = 0x80070AF4u; func_800234C4(c, m);
                    }
                    // MemCardWriteFile takes channel index*16, the transfer address, the word at
                    // +8, 0, and a fifth stack argument of 4608. The state then becomes 8.
                    c.A1 = 0x800C0000u;
                    c.A1 = c.A1 + 25912;
                    c.A3 = 0u;
                    c.A0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = c.A0 << 4;
                    ((PSMemory)m).WriteU16(c.V1 + 1256, (ushort)c.V0);
                    c.V0 = 4608u;
                    // Shifting left 20 and arithmetically right 16 gives index*16 with the sign of
                    // the 16-bit index. Index 1 yields 16.
                    c.A0 = c.A0 << 20;
                    ((PSMemory)m).WriteU32(c.SP + 16, c.V0);
                    c.A2 = ((PSMemory)m).ReadU32(c.V1 + 8);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.RA = 0x80070B28u; MemCardWriteFile(c, m);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V0 = 8u;
                    ((PSMemory)m).WriteU16(c.V1 + 1254, (ushort)c.V0);
                    target = ExitStep;
                    break;

                // Sets bit 4 of the flags, which the 0x800708E4 step later tests, then reads into
                // the word at +4 through ReadCardFile, which sets state 5.
                case 0x80070B38u:
                    c.A1 = 0x800C0000u;
                    c.A1 = c.A1 + 25912;
                    c.A3 = 0u;
                    c.A0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                    c.A2 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = c.A0 << 4;
                    c.V0 = ((PSMemory)m).ReadU32(c.A2);
                    c.A0 = c.A0 << 20;
                    ((PSMemory)m).WriteU16(c.A2 + 1256, (ushort)c.V1);
                    c.V0 = c.V0 | 4u;
                    ((PSMemory)m).WriteU32(c.A2, c.V0);
                    c.V0 = 4608u;
                    ((PSMemory)m).WriteU32(c.SP + 16, c.V0);
                    c.A2 = ((PSMemory)m).ReadU32(c.A2 + 4);
                    c.A0 = (uint)((int)c.A0 >> 16);
                    target = ReadCardFile();
                    break;

                // MemCardCreateFile is called with channel index*16, the transfer address and 1.
                // Results 0 to 7 index a table at 0x800C0000 + 26176. A result of 8 or more,
                // compared unsigned, exits.
                case 0x80070B8Cu:
                    c.A1 = 0x800C0000u;
                    c.A1 = c.A1 + 25912;
                    c.A2 = 1u;
                    c.V0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A0 = c.V0 << 20;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.V0 = c.V0 << 4;
                    ((PSMemory)m).WriteU16(c.V1 + 1256, (ushort)c.V0);
                    c.RA = 0x80070BB4u; MemCardCreateFile(c, m);
                    c.V1 = c.V0;
                    c.V0 = c.V1 < 8u ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 0x800C0000u;
                        target = ExitStep;
                        break;
                    }
                    c.V0 = 0x800C0000u;
                    c.V0 = c.V0 + 26176;
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = ((PSMemory)m).ReadU32(c.V1);
                    if (!IsJumpTarget(CreateFileTargets, c.V0)) {
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
                    target = c.V0;
                    break;

                // S0 counts down from 2, so func_8006FA68 is called with A0 = 2, 1 and 0 (A1 = 0
                // each time). The loop leaves when S0 goes negative, so func_8006FB10 then
                // receives 0xFFFFFFFF.
                case 0x80070BE0u:
                    c.S0 = 2u;
                    c.RA = 0x80070BE8u; func_8006F4D8(c, m);
                    c.A0 = 0u;
                    c.RA = 0x80070BF0u; func_8006F8F8(c, m);
                    c.A0 = c.S0;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A1 = 0u;
                        c.RA = 0x80070BFCu; func_8006FA68(c, m);
                        c.S0 = c.S0 - 1;
                        if ((int)c.S0 < 0) {
                            break;
                        }
                        c.A0 = c.S0;
                    }
                    c.A0 = c.S0;
                    c.RA = 0x80070C10u; func_8006FB10(c, m);
                    // Resets the halfword at +1252 to 0, moves to state 7, sets bit 0 of the
                    // flags, and calls func_800710F8(1, 8) with A2 = 7 still loaded.
                    c.A0 = 1u;
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A1 = 8u;
                    c.V1 = ((PSMemory)m).ReadU32(c.V0);
                    c.A2 = 7u;
                    ((PSMemory)m).WriteU16(c.V0 + 1252, (ushort)0);
                    ((PSMemory)m).WriteU16(c.V0 + 1254, (ushort)c.A2);
                    c.V1 = c.V1 | c.A0;
                    ((PSMemory)m).WriteU32(c.V0, c.V1);
                    c.RA = 0x80070C38u; func_800710F8(c, m);
                    target = ExitStep;
                    break;

                // Sets the first slot word at +1236 to exactly 1 and moves to state 2.
                case 0x80070C40u:
                    c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.V1 = 1u;
                    ((PSMemory)m).WriteU32(c.V0 + 1236, c.V1);
                    c.V1 = 2u;
                    ((PSMemory)m).WriteU16(c.V0 + 1254, (ushort)c.V1);
                    target = ExitStep;
                    break;

                // Shows message (1, 397) through ShowCardMessage.
                case 0x80070C58u:
                    c.A0 = 1u;
                    c.A1 = 397u;
                    target = ShowCardMessage();
                    break;

                // Unless func_80062488(11) returns 1, the step exits with the state unchanged, so
                // it is retried on a later call.
                case 0x80070C64u:
                    c.A0 = 11u;
                    c.RA = 0x80070C6Cu; func_80062488(c, m);
                    c.V1 = 1u;
                    if (c.V0 != c.V1) {
                        target = ExitStep;
                        break;
                    }
                    c.V0 = ((PSMemory)m).ReadU16(c.GP + 1852);
                    c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
                    c.A0 = c.V0 << 20;
                    c.A0 = (uint)((int)c.A0 >> 16);
                    c.V0 = c.V0 << 4;
                    ((PSMemory)m).WriteU16(c.V1 + 1256, (ushort)c.V0);
                    // A nonzero MemCardFormat result shows message (1, 12). On 0, the code clears
                    // bits 4 and 8 of the selected slot word (mask 0xFFFFFFF3) and reads the card
                    // directory.
                    c.RA = 0x80070C94u; MemCardFormat(c, m);
                    if (c.V0 != 0u) {
                        c.A0 = 1u;
                    } else {
                        c.A0 = 1u;
                        c.A1 = 0x800F0000u;
                        c.A1 = c.A1 - 10092;
                        c.V1 = 0xFFFFFFF3u;
                        c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                        c.T0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        // MemCardGetDirentry receives the channel, the address 0x800F0000 - 10092,
                        // the per-index area at +600 * index + 24, and the address of the word at
                        // +1228 + 4 * index. Stack arguments are 0 and 15.
                        c.A3 = c.V0 << 2;
                        c.V0 = c.A3 + c.V0;
                        c.A2 = c.V0 << 4;
                        c.A2 = c.A2 - c.V0;
                        c.A2 = c.A2 << 3;
                        c.A2 = c.A2 + 24;
                        c.A2 = c.T0 + c.A2;
                        c.A0 = c.T0 + c.A3;
                        c.A3 = c.A3 + 1228;
                        c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1236);
                        c.A3 = c.T0 + c.A3;
                        c.V0 = c.V0 & c.V1;
                        ((PSMemory)m).WriteU32(c.A0 + 1236, c.V0);
                        c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.T0 + 1256);
                        c.V0 = 15u;
                        ((PSMemory)m).WriteU32(c.SP + 16, 0u);
                        ((PSMemory)m).WriteU32(c.SP + 20, c.V0);
                        c.RA = 0x80070CF8u; MemCardGetDirentry(c, m);
                        c.A1 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                        c.A2 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        c.V0 = c.A1 << 2;
                        c.V1 = c.A2 + c.V0;
                        c.V0 = c.V0 + c.A1;
                        c.A1 = c.V0 << 4;
                        c.A1 = c.A1 - c.V0;
                        c.A1 = c.A1 << 3;
                        c.A1 = c.A1 + 24;
                        c.A0 = ((PSMemory)m).ReadU32(c.V1 + 1228);
                        c.A1 = c.A2 + c.A1;
                        // func_80070090 takes the word stored at the address passed as
                        // MemCardGetDirentry's fourth argument, plus the same per-index area.
                        c.RA = 0x80070D28u; func_80070090(c, m);
                        // The result is saved as a halfword at +1224 + 2 * index, and the state
                        // moves to 9.
                        c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.GP + 1852);
                        c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
                        c.V1 = c.V1 << 1;
                        c.V1 = c.A0 + c.V1;
                        ((PSMemory)m).WriteU16(c.V1 + 1224, (ushort)c.V0);
                        c.V0 = 9u;
                        ((PSMemory)m).WriteU16(c.A0 + 1254, (ushort)c.V0);
                        target = ExitStep;
                        break;
                    }
                    c.A1 = 12u;
                    target = ShowCardMessage();
                    break;

                // Calls func_800710F8(1, 0) and func_80071250, then exits.
                case 0x80070D64u:
                    c.A0 = 1u;
                    c.A1 = 0u;
                    c.RA = 0x80070D70u; func_800710F8(c, m);
                    c.RA = 0x80070D78u; func_80071250(c, m);
                    target = ExitStep;
                    break;

                // The only normal exit. It calls func_8009B844 and restores RA and S0 from the
                // frame before releasing its 40 bytes.
                case ExitStep:
                    c.RA = 0x80070D98u; func_8009B844(c, m);
                    c.RA = ((PSMemory)m).ReadU32(c.SP + 36);
                    c.S0 = ((PSMemory)m).ReadU32(c.SP + 32);
                    c.SP += 40;
                    return;

                // Command-record handlers start here. Each record is 8 bytes with halfword
                // arguments at +2, +4 and +6. This handler stores the three sign-extended
                // arguments in the upper 16 bits of the words at S5, S5+4 and S5+8, so 3 becomes
                // 0x30000 and -1 becomes 0xFFFF0000.
                case 0x80071840u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 4, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 8, c.V0);
                    target = ScriptNextStep;
                    break;

                // Same as the previous handler but writes to the words at S4, S4+4 and S4+8.
                case 0x8007187Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 4, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 8, c.V0);
                    target = ScriptNextStep;
                    break;

                // The record's first argument selects an entry 44 bytes long: ((i*3)*4 - i)*4 =
                // 44*i. The second and third arguments go to S2 + 44*i + 206 and + 208. For i = 2
                // these are S2+294 and S2+296.
                case 0x800718B8u:
                    c.A0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 2);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V1 = ((PSMemory)m).ReadU16(c.A0 + 4);
                    c.V0 = c.V0 + c.S2;
                    ((PSMemory)m).WriteU16(c.V0 + 206, (ushort)c.V1);
                    c.A0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 2);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    c.V1 = ((PSMemory)m).ReadU16(c.A0 + 6);
                    c.V0 = c.V0 + c.S2;
                    ((PSMemory)m).WriteU16(c.V0 + 208, (ushort)c.V1);
                    target = ScriptNextStep;
                    break;

                // Stores the sign-extended first and second arguments as words at S2+260 and
                // S2+264.
                case 0x8007191Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    ((PSMemory)m).WriteU32(c.S2 + 260, c.V1);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 4);
                    ((PSMemory)m).WriteU32(c.S2 + 264, c.V0);
                    target = ScriptNextStep;
                    break;

                // ANDs the words at S4, S4+4 and S4+8 with the shifted arguments. Because each
                // mask has its low 16 bits clear, the low halves of all three words always become
                // 0.
                case 0x8007193Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.A0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V0 = ((PSMemory)m).ReadU32(c.S4);
                    c.V1 = c.V1 << 16;
                    c.V0 = c.V0 & c.V1;
                    ((PSMemory)m).WriteU32(c.S4, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 4);
                    c.V0 = ((PSMemory)m).ReadU32(c.S4 + 4);
                    c.A0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = c.V1 << 16;
                    c.V0 = c.V0 & c.V1;
                    ((PSMemory)m).WriteU32(c.S4 + 4, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 6);
                    c.V1 = ((PSMemory)m).ReadU32(c.S4 + 8);
                    c.V0 = c.V0 << 16;
                    c.V1 = c.V1 & c.V0;
                    ((PSMemory)m).WriteU32(c.S4 + 8, c.V1);
                    target = ScriptNextStep;
                    break;

                // Reads a count from the halfword at +4 of the structure pointed to by S2+4, and
                // the entry list through the pointer at +12. Output goes to the halfwords at
                // S2+20, S2+20+16 and so on. A count of 0 skips the loop.
                case 0x80071988u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 4);
                    c.S3 = ((PSMemory)m).ReadU32(c.S2 + 20);
                    c.V1 = ((PSMemory)m).ReadU32(c.V0 + 12);
                    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.V1);
                    if (c.V0 == 0u) {
                        c.S0 = 0u;
                    } else {
                        c.S0 = 0u;
                        c.S1 = c.V1;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.S1);
                            // For each 8-byte entry, the first and third signed halfwords are
                            // squared and summed into A0. For example, 3 and 4 give 9 + 16 = 25.
                            // Two squares of at most 32768² add up to at most 2^31, which still
                            // fits an unsigned 32-bit value.
                            long squareX = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)squareX;
                            c.HI = (uint)(squareX >> 32);
                            c.V1 = c.LO;
                            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.S1 + 4);
                            long squareZ = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)squareZ;
                            c.HI = (uint)(squareZ >> 32);
                            c.A3 = c.LO;
                            c.A0 = c.V1 + c.A3;
                            c.RA = 0x800719D0u; func_8009B1AC(c, m);
                            c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                            c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 2);
                            c.S1 = c.S1 + 8;
                            // func_8009B1AC's result is shifted right arithmetically by the
                            // record's first argument (only the low 5 bits count) and masked to
                            // 0..63. The count is re-read from S2+4 on every pass.
                            c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                            c.V0 = c.V0 & 63u;
                            ((PSMemory)m).WriteU16(c.S3, (ushort)c.V0);
                            c.V0 = ((PSMemory)m).ReadU32(c.S2 + 4);
                            c.S0 = c.S0 + 1;
                            c.V0 = ((PSMemory)m).ReadU16(c.V0 + 4);
                            c.V0 = (int)c.S0 < (int)c.V0 ? 1u : 0u;
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S3 = c.S3 + 16;
                        }
                        c.S3 = c.S3 + 16;
                    }
                    // After the loop, the record's second argument is stored at S2+276.
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 4);
                    ((PSMemory)m).WriteU16(c.S2 + 276, (ushort)c.V0);
                    target = ScriptNextStep;
                    break;

                // Copies the bytes at record offsets +2, +4 and +6 to S2+268, S2+269 and S2+270.
                case 0x80071A1Cu:
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 2);
                    ((PSMemory)m).WriteU8(c.S2 + 268, (byte)c.V0);
                    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 4);
                    ((PSMemory)m).WriteU8(c.S2 + 269, (byte)c.V0);
                    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 6);
                    ((PSMemory)m).WriteU8(c.S2 + 270, (byte)c.V0);
                    target = ScriptNextStep;
                    break;

                // Copies the same three record bytes to S2+272, S2+273 and S2+274.
                case 0x80071A48u:
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 2);
                    ((PSMemory)m).WriteU8(c.S2 + 272, (byte)c.V0);
                    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 4);
                    ((PSMemory)m).WriteU8(c.S2 + 273, (byte)c.V0);
                    c.V0 = ((PSMemory)m).ReadU8(c.V1 + 6);
                    ((PSMemory)m).WriteU8(c.S2 + 274, (byte)c.V0);
                    target = ScriptNextStep;
                    break;

                // Shifts each byte at S2+268 to S2+270 right by the matching argument (low 5 bits
                // only). The values start from unsigned bytes, so no sign bits are shifted in.
                case 0x80071A74u:
                    c.A0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = ((PSMemory)m).ReadU8(c.S2 + 268);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 2);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                    ((PSMemory)m).WriteU8(c.S2 + 268, (byte)c.V0);
                    c.V0 = ((PSMemory)m).ReadU8(c.S2 + 269);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 4);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                    ((PSMemory)m).WriteU8(c.S2 + 269, (byte)c.V0);
                    c.V0 = ((PSMemory)m).ReadU8(c.S2 + 270);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.A0 + 6);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.V1 & 31));
                    ((PSMemory)m).WriteU8(c.S2 + 270, (byte)c.V0);
                    target = ScriptNextStep;
                    break;

                // Any nonzero first argument stores 255 at S2+278; zero stores 0.
                case 0x80071AB8u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    if (c.V0 == 0u) {
                        c.V1 = 0u;
                    } else {
                        c.V1 = 0u;
                        c.V1 = 255u;
                    }
                    ((PSMemory)m).WriteU8(c.S2 + 278, (byte)c.V1);
                    target = ScriptNextStep;
                    break;

                // Sets the wait counter at S2+170 that the mode-2 wait in 0x80071C9C counts down.
                case 0x80071ADCu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 2);
                    ((PSMemory)m).WriteU16(c.S2 + 170, (ushort)c.V0);
                    target = ScriptNextStep;
                    break;

                // Marks a loop start: S2+164 gets the address of the next record and S2+168 gets
                // the repeat count.
                case 0x80071AF0u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = c.V0 + 8;
                    ((PSMemory)m).WriteU32(c.S2 + 164, c.V1);
                    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 2);
                    ((PSMemory)m).WriteU16(c.S2 + 168, (ushort)c.V0);
                    target = ScriptNextStep;
                    break;

                // Loop end. A nonzero argument always jumps back. With a zero argument, the count
                // at S2+168 is decremented and the loop stops once the count, read as a signed
                // 16-bit value, is 0 or less. A count of 3 jumps back twice and stops on the third
                // pass.
                case 0x80071B0Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    if (c.V0 == 0u) {
                        c.V0 = ((PSMemory)m).ReadU16(c.S2 + 168);
                        c.V0 = c.V0 - 1;
                        ((PSMemory)m).WriteU16(c.S2 + 168, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        if ((int)c.V0 <= 0) {
                            target = StopScript();
                            break;
                        }
                    }
                    // Jumping back stores the loop start minus 8, because ScriptNextStep adds one
                    // record (8 bytes, when S6 is 1) before reading the next opcode.
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 164);
                    c.V0 = c.V0 - 8;
                    target = SetScriptPointer();
                    break;

                // The three handlers from here each store the first two arguments, shifted into
                // the upper 16 bits, at S5+16 and S5+20. They then pass a mode of 1, 2 or 3 to
                // StoreModeAtS5 with the third argument.
                case 0x80071B4Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 16, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 20, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = 1u;
                    target = StoreModeAtS5();
                    break;

                case 0x80071B80u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 16, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 20, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = 2u;
                    target = StoreModeAtS5();
                    break;

                case 0x80071BB4u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 16, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S5 + 20, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = 3u;
                    target = StoreModeAtS5();
                    break;

                // The three handlers from here do the same as the 0x80071B4C group but against S4,
                // through StoreModeAtS4.
                case 0x80071BF4u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 16, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 20, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = 1u;
                    target = StoreModeAtS4();
                    break;

                case 0x80071C28u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 16, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 20, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = 2u;
                    target = StoreModeAtS4();
                    break;

                case 0x80071C5Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 16, c.V0);
                    c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 4);
                    c.V1 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V0 = c.V0 << 16;
                    ((PSMemory)m).WriteU32(c.S4 + 20, c.V0);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V1 + 6);
                    c.V0 = 3u;
                    target = StoreModeAtS4();
                    break;

                // Wait command. Argument 1 tests the mode at S5+32, argument 0 tests the mode at
                // S4+32, and argument 2 decrements S2+170 and tests the result. Any other value
                // continues. A nonzero tested value stops stepping with the pointer left on this
                // record.
                case 0x80071C9Cu:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                        c.V0 = ((PSMemory)m).ReadU16(c.S5 + 32);
                        target = CheckScriptCounter();
                        break;
                    }
                    c.V0 = (int)c.V1 < 2 ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 2u;
                        if (c.V1 != c.V0) {
                            target = ScriptNextStep;
                            break;
                        }
                        // With S2+170 set to 3, the first two passes stop (2, then 1) and the
                        // third continues (0). A counter already at 0 wraps to 0xFFFF and stops.
                        c.V0 = ((PSMemory)m).ReadU16(c.S2 + 170);
                        c.V0 = c.V0 - 1;
                        ((PSMemory)m).WriteU16(c.S2 + 170, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        target = CheckScriptCounter();
                        break;
                    }
                    c.V0 = 2u;
                    if (c.V1 != 0u) {
                        target = ScriptNextStep;
                        break;
                    }
                    c.V0 = ((PSMemory)m).ReadU16(c.S4 + 32);
                    target = CheckScriptCounter();
                    break;

                // Jumps to the record at the address held in S2+156. The 8 is subtracted because
                // ScriptNextStep adds it back.
                case 0x80071D18u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 156);
                    c.V0 = c.V0 - 8;
                    target = SetScriptPointer();
                    break;

                // Jumps to record number arg1 counted from S2+156. For example, arg1 = 5 lands at
                // S2+156 + 40 once ScriptNextStep adds its 8.
                case 0x80071D24u:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = (uint)(short)((PSMemory)m).ReadU16(c.V0 + 2);
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 156);
                    c.V1 = c.V1 << 3;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 - 8;
                    target = SetScriptPointer();
                    break;

                // Clears the word at S2+152 and hands off to func_80072CCC, returning without
                // reaching ExitStep.
                case 0x80071D48u:
                    ((PSMemory)m).WriteU32(c.S2 + 152, 0u);
                    func_80072CCC(c, m);
                    return;

                // Advances the record pointer by S6 records of 8 bytes. When S6 is nonzero, it
                // reads the new record's opcode; opcodes below 27 index a table at 0x800C0000 +
                // 26208. Any other opcode loops back here and skips one more record.
                case ScriptNextStep:
                    c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                    c.V1 = c.S6 << 3;
                    c.V0 = c.V0 + c.V1;
                    if (c.S6 != 0u) {
                        ((PSMemory)m).WriteU32(c.S2 + 160, c.V0);
                        Interrupts.Poll(c, m);
                        c.V0 = ((PSMemory)m).ReadU32(c.S2 + 160);
                        c.V1 = ((PSMemory)m).ReadU16(c.V0);
                        c.V0 = c.V1 < 27u ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.V0 = 0x800C0000u;
                            target = ScriptNextStep;
                            break;
                        }
                        c.V0 = 0x800C0000u;
                        c.V0 = c.V0 + 26208;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = ((PSMemory)m).ReadU32(c.V1);
                        // An address outside ScriptTargets is run through Dispatcher.Call, and
                        // this method returns.
                        if (Array.IndexOf(ScriptTargets, c.V0) < 0) {
                            Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                        target = c.V0;
                        break;
                    }
                    ((PSMemory)m).WriteU32(c.S2 + 160, c.V0);
                    // With S6 at 0 the pointer is stored back unchanged. Five stack words are
                    // zeroed, and the halfword at S0+24 (with S0 = 0x800F0000 + 4232 + 8) decides
                    // between tail-calling func_80071FB8 and dispatching to 0x80071DA8.
                    c.S2 = 0u;
                    c.V0 = 0x800F0000u;
                    c.S3 = c.V0 + 4232;
                    c.S0 = c.S3 + 8;
                    ((PSMemory)m).WriteU32(c.SP + 44, 0u);
                    ((PSMemory)m).WriteU32(c.SP + 48, 0u);
                    ((PSMemory)m).WriteU32(c.SP + 56, 0u);
                    ((PSMemory)m).WriteU32(c.SP + 60, 0u);
                    ((PSMemory)m).WriteU32(c.SP + 64, 0u);
                    c.V0 = ((PSMemory)m).ReadU16(c.S0 + 24);
                    if (c.V0 == 0u) {
                        c.V0 = c.S2 << 4;
                        func_80071FB8(c, m);
                        return;
                    }
                    // V0 and V1 are loaded here for the code at 0x80071DA8: V0 is the word at
                    // S0+8, and V1 is the word at SP+40 plus 16 times S2, where S2 is 0.
                    c.V0 = c.S2 << 4;
                    c.A1 = c.SP + 40;
                    c.A1 = c.A1 + c.V0;
                    c.V0 = ((PSMemory)m).ReadU32(c.S0 + 8);
                    c.V1 = ((PSMemory)m).ReadU32(c.A1);
                    Dispatcher.Call(c, m, 0x80071DA8u);
                    return;
            }
        }

        // Reads the substate through A0 and stores it plus one through V1. Both must hold the
        // block address. IncrementSubstateStep then adds one more.
        uint AdvanceCardSubstate() {
            Interrupts.Poll(c, m);
            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1248);
            c.V0 = c.V0 + 1;
            return StoreCardSubstate();
        }

        // Writes V0 as the substate through V1. Callers set V0 to either 12 or the current value
        // plus one, and the IncrementSubstateStep they return to adds one more.
        uint StoreCardSubstate() {
            Interrupts.Poll(c, m);
            ((PSMemory)m).WriteU32(c.V1 + 1248, c.V0);
            return IncrementSubstateStep;
        }

        // Adds one to the substate through A0, and the returned IncrementSubstateStep adds
        // another, so a retry skips two substates.
        uint RetryCardCheck() {
            Interrupts.Poll(c, m);
            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 1248);
            c.V0 = c.V0 + 1;
            ((PSMemory)m).WriteU32(c.A0 + 1248, c.V0);
            return IncrementSubstateStep;
        }

        // Clears the channel at +1256, calls MemCardAccept(0), and returns to
        // IncrementSubstateStep for a single increment.
        uint AcceptFirstCard() {
            ((PSMemory)m).WriteU16(c.A0 + 1256, (ushort)0);
            c.A0 = 0u;
            c.RA = 0x80070518u; MemCardAccept(c, m);
            return IncrementSubstateStep;
        }

        // Adds one to the substate through V1, which callers must load with the block address, and
        // ends the call.
        uint IncrementCardSubstate() {
            c.V0 = ((PSMemory)m).ReadU32(c.V1 + 1248);
            c.V0 = c.V0 + 1;
            ((PSMemory)m).WriteU32(c.V1 + 1248, c.V0);
            return ExitStep;
        }

        // Calls func_800710F8 with the caller's A0/A1, clears bit 0 of the flags, calls
        // func_80070DA8, and exits.
        uint ReportAndReleaseCard() {
            c.RA = 0x800707B8u; func_800710F8(c, m);
            c.V0 = ((PSMemory)m).ReadU32(c.GP + 1848);
            c.V1 = ((PSMemory)m).ReadU32(c.V0);
            c.A0 = 0xFFFFFFFEu;
            c.V1 = c.V1 & c.A0;
            ((PSMemory)m).WriteU32(c.V0, c.V1);
            c.RA = 0x800707D4u; func_80070DA8(c, m);
            return ExitStep;
        }

        // Calls func_80070F00 with whatever A0 holds and exits. Callers load A0 with 1 or leave it
        // as it was.
        uint CloseCardMenu() {
            c.RA = 0x80070858u; func_80070F00(c, m);
            return ExitStep;
        }

        // Sets state 1 and clears bit 16 of the flags. It reloads the block address itself,
        // because callers leave other values in A0.
        uint FinishCardCheck() {
            c.A0 = ((PSMemory)m).ReadU32(c.GP + 1848);
            c.V0 = 1u;
            ((PSMemory)m).WriteU16(c.A0 + 1254, (ushort)c.V0);
            c.V0 = ((PSMemory)m).ReadU32(c.A0);
            c.V1 = 0xFFFFFFEFu;
            c.V0 = c.V0 & c.V1;
            ((PSMemory)m).WriteU32(c.A0, c.V0);
            return ExitStep;
        }

        // Callers load every MemCardReadFile argument, including the 4608 at SP+16. Afterwards the
        // state becomes 5 whatever the call returns.
        uint ReadCardFile() {
            c.RA = 0x80070B7Cu; MemCardReadFile(c, m);
            c.V1 = ((PSMemory)m).ReadU32(c.GP + 1848);
            c.V0 = 5u;
            ((PSMemory)m).WriteU16(c.V1 + 1254, (ushort)c.V0);
            return ExitStep;
        }

        // Calls func_800710F8 with the caller's A0/A1 pair, then func_80070DA8, and exits.
        uint ShowCardMessage() {
            c.RA = 0x80070D54u; func_800710F8(c, m);
            c.RA = 0x80070D5Cu; func_80070DA8(c, m);
            return ExitStep;
        }

        // Stores the mode (1 to 3) as a halfword at S5+32, where the wait command tests it, and
        // the third argument, shifted into the upper 16 bits, at S5+24.
        uint StoreModeAtS5() {
            ((PSMemory)m).WriteU16(c.S5 + 32, (ushort)c.V0);
            c.V1 = c.V1 << 16;
            ((PSMemory)m).WriteU32(c.S5 + 24, c.V1);
            return ScriptNextStep;
        }

        // Same as StoreModeAtS5 but for S4+32 and S4+24.
        uint StoreModeAtS4() {
            ((PSMemory)m).WriteU16(c.S4 + 32, (ushort)c.V0);
            c.V1 = c.V1 << 16;
            ((PSMemory)m).WriteU32(c.S4 + 24, c.V1);
            return ScriptNextStep;
        }

        // Zero continues with the next record. Any other value stops stepping, leaving the pointer
        // on the wait record.
        uint CheckScriptCounter() {
            if (c.V0 == 0u) {
                return ScriptNextStep;
            }
            return StopScript();
        }

        // With S6 at 0, ScriptNextStep adds nothing to the pointer and takes its closing path
        // instead of reading another opcode.
        uint StopScript() {
            c.S6 = 0u;
            return ScriptNextStep;
        }

        // Stores the target minus 8 computed by the caller. ScriptNextStep then advances by S6
        // records, which lands on the intended record when S6 is 1.
        uint SetScriptPointer() {
            ((PSMemory)m).WriteU32(c.S2 + 160, c.V0);
            return ScriptNextStep;
        }
    }
}
