/*
 * Runs one pass of a state machine whose current state is the word at S2-4508. It clears a few
 * fields, then loops: it polls interrupts and dispatches on the current state through a word table
 * of code addresses, until some handler leaves a nonzero value in the next-state word at GP+1488.
 * A second table, again indexed by the current state, picks a transition handler, and two of those
 * handlers branch again through further tables indexed by the next-state word. Table entries that
 * match a label here run inline via goto. Any other entry is invoked through Dispatcher.Call, and
 * the method returns at once without committing a state. On the normal path the last block copies
 * GP+1488 into the current-state word and calls func_80059EAC.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

#pragma warning disable CS0164
#pragma warning disable CS0219

namespace Recompiled {
    public static unsafe partial class MediEvil_game {
        /// <summary>
        /// Expects S0, S2, S3, S5 and GP to be set by the caller. S0 points at a record whose words
        /// at +8, +16 and +20 and halfword at +26 are read and written here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80059EE4(CpuContext c, IMemory m) {
            // The cast gives access to the PSMemory read and write helpers; any other IMemory
            // implementation makes it throw InvalidCastException.
            PSMemory ram = (PSMemory)m;
            // Clears the word at S0+20 before any handler runs; transition handlers later store 6,
            // 18 or the result of func_8005A898 there.
            ram.WriteU32(c.S0 + 20u, 0);
            c.A0 = 21u;
            // RA is set before every call so the context holds the return address for the duration
            // of the callee.
            c.RA = 0x80059EF0u;
            func_800A8FEC(c, m);
            c.RA = 0x80059EF8u;
            Dispatcher.Call(c, m, 0x80011750u);
            // GP+1488 is the next-state word, and the loop below repeats while it is zero, so it
            // must be cleared before entering.
            ram.WriteU32(c.GP + 1488u, 0);
            c.V0 = 0x800C0000u;
            // S4 holds the base of the first jump table, 0x800C0000 + 23908. S1 is a base whose
            // word at +20 one handler uses as a counter.
            c.S4 = c.V0 + 23908u;
            c.V0 = 0x800F0000u;
            c.S1 = c.V0 - 4532u;
            do {
                // Polling on each iteration lets pending interrupts be handled while the loop
                // waits for a handler to produce a next state.
                Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S2 - 4508u);
                // Unsigned subtraction maps states 2..9 to indices 0..7, while states 0 and 1 wrap
                // to values near 2^32 and fail the < 8 test, so one comparison checks both ends.
                // Example: state 5 gives index 3 and reads the word at S4 + 12.
                c.V1 = c.V0 - 2u;
                c.V0 = c.V1 < 8u ? 1u : 0u;
                // For an out-of-range state no handler runs, and the loop only re-reads GP+1488.
                if (c.V0 == 0) {
                    c.V0 = c.V1 << 2;
                } else {
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = ram.ReadU32(c.V0 + 0u);
                    uint address = c.V0;
                    // The loaded address is matched by a binary search over the label addresses.
                    // Labels placed after the loop, such as L_8005A290, leave the loop directly
                    // and skip the second table.
                    if (address <= 0x8005A304U) {
                        if (address <= 0x8005A1ECU) {
                            if (address <= 0x8005A140U) {
                                if (address == 0x8005A12CU) {
                                    goto L_8005A12C;
                                }
                                if (address == 0x8005A140U) {
                                    goto L_8005A140;
                                }
                            } else {
                                if (address == 0x8005A154U) {
                                    goto L_8005A154;
                                }
                                if (address == 0x8005A174U) {
                                    goto L_8005A174;
                                }
                                if (address == 0x8005A1ECU) {
                                    goto L_8005A1EC;
                                }
                            }
                        } else if (address <= 0x8005A290U) {
                            if (address == 0x8005A1FCU) {
                                goto L_8005A1FC;
                            }
                            if (address == 0x8005A24CU) {
                                goto L_8005A24C;
                            }
                            if (address == 0x8005A290U) {
                                goto L_8005A290;
                            }
                        } else {
                            if (address == 0x8005A2CCU) {
                                goto L_8005A2CC;
                            }
                            if (address == 0x8005A2D8U) {
                                goto L_8005A2D8;
                            }
                            if (address == 0x8005A304U) {
                                goto L_8005A304;
                            }
                        }
                    } else if (address <= 0x8005A4B8U) {
                        if (address <= 0x8005A334U) {
                            if (address == 0x8005A314U) {
                                goto L_8005A314;
                            }
                            if (address == 0x8005A324U) {
                                goto L_8005A324;
                            }
                            if (address == 0x8005A334U) {
                                goto L_8005A334;
                            }
                        } else {
                            if (address == 0x8005A370U) {
                                goto L_8005A370;
                            }
                            if (address == 0x8005A38CU) {
                                goto L_8005A38C;
                            }
                            if (address == 0x8005A4B8U) {
                                goto L_8005A4B8;
                            }
                        }
                    } else if (address <= 0x8005A4E0U) {
                        if (address == 0x8005A4C8U) {
                            goto L_8005A4C8;
                        }
                        if (address == 0x8005A4D0U) {
                            goto L_8005A4D0;
                        }
                        if (address == 0x8005A4E0U) {
                            goto L_8005A4E0;
                        }
                    } else {
                        if (address == 0x8005A4F8U) {
                            goto L_8005A4F8;
                        }
                        if (address == 0x8005A514U) {
                            goto L_8005A514;
                        }
                        if (address == 0x8005A53CU) {
                            goto L_8005A53C;
                        }
                    }
                    // An address with no local label is run through the dispatcher, and the method
                    // returns without committing the state.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    // Each of the three handlers below stores its routine's return value as the
                    // next state, so a zero return keeps the loop going.
                    L_8005A12C:
                    c.RA = 0x8005A134u;
                    Dispatcher.Call(c, m, 0x8001203Cu);
                    ram.WriteU32(c.GP + 1488u, c.V0);
                    goto L_8005A24C;
                    L_8005A140:
                    c.RA = 0x8005A148u;
                    func_8002364C(c, m);
                    ram.WriteU32(c.GP + 1488u, c.V0);
                    goto L_8005A24C;
                    // Increments the counter word at S1+20 before calling the routine, so the
                    // counter rises once per run of this handler.
                    L_8005A154:
                    c.V0 = ram.ReadU32(c.S1 + 20u);
                    c.V0 = c.V0 + 1u;
                    ram.WriteU32(c.S1 + 20u, c.V0);
                    c.RA = 0x8005A168u;
                    Dispatcher.Call(c, m, 0x800101D8u);
                    ram.WriteU32(c.GP + 1488u, c.V0);
                    goto L_8005A24C;
                    // A0 starts at 0x1F800000; the shared code at L_8005A178 ORs in 0x3EC, so
                    // func_800A3D8C first receives 0x1F8003EC.
                    L_8005A174:
                    c.A0 = 0x1F800000u;
                    L_8005A178:
                    Interrupts.Poll(c, m);
                    c.A0 = c.A0 | 0x3ECu;
                    c.RA = 0x8005A180u;
                    func_800A3D8C(c, m);
                    c.A0 = ram.ReadU32(c.S5 + 4u);
                    c.At = 0x1F800000u;
                    // The result of the first call is kept in the word at 0x1F800000 across the
                    // call to 0x800795E0, then reloaded as A0 for the second func_800A3D8C call.
                    ram.WriteU32(c.At, c.V0);
                    c.RA = 0x8005A194u;
                    Dispatcher.Call(c, m, 0x800795E0u);
                    c.A0 = 0x1F800000u;
                    c.A0 = ram.ReadU32(c.A0);
                    c.RA = 0x8005A1A4u;
                    func_800A3D8C(c, m);
                    // Picks the next state from the current one: 6 gives 2, 5 gives 3 and 8 gives
                    // 8. Any other value leaves GP+1488 at zero, so the loop continues.
                    c.V1 = ram.ReadU32(c.S2 - 4508u);
                    c.V0 = 6u;
                    if (c.V1 == c.V0) {
                        c.V0 = c.V1 < 7u ? 1u : 0u;
                        goto L_SetStateTwo;
                    }
                    c.V0 = c.V1 < 7u ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.V0 = 5u;
                    } else {
                        c.V0 = 5u;
                        if (c.V1 == c.V0) {
                            c.V0 = 3u;
                            goto L_StoreV0State;
                        }
                        c.V0 = 3u;
                        goto L_8005A24C;
                    }
                    c.V0 = 8u;
                    if (c.V1 != c.V0) {
                        goto L_8005A24C;
                    }
                    // V1 still holds 8 here, so the shared store writes 8.
                    goto L_StoreV1State;
                    L_StoreV0State:
                    ram.WriteU32(c.GP + 1488u, c.V0);
                    goto L_8005A24C;
                    // When the flag word at GP+248 is zero, this handler reuses the L_8005A178
                    // path; otherwise it falls into L_8005A1FC.
                    L_8005A1EC:
                    c.V0 = ram.ReadU32(c.GP + 248u);
                    if (c.V0 == 0) {
                        c.A0 = 0x1F800000u;
                        goto L_8005A178;
                    }
                    c.A0 = 0x1F800000u;
                    // The routine's result becomes the next state. Only when it equals S3 is it
                    // overwritten below, by 2 or 6, chosen by the current state and bit 0x1000 of
                    // the word at S0+8.
                    L_8005A1FC:
                    c.RA = 0x8005A204u;
                    Dispatcher.Call(c, m, 0x80011298u);
                    ram.WriteU32(c.GP + 1488u, c.V0);
                    if (c.V0 != c.S3) {
                        c.V0 = 8u;
                        goto L_8005A24C;
                    }
                    c.V0 = 8u;
                    // Current state 8 maps to 2 here; any other state goes to the flag test.
                    c.V1 = ram.ReadU32(c.S2 - 4508u);
                    if (c.V1 != c.V0) {
                        goto L_CheckFlag;
                    }
                    L_SetStateTwo:
                    c.V0 = 2u;
                    ram.WriteU32(c.GP + 1488u, c.V0);
                    goto L_8005A24C;
                    L_CheckFlag:
                    c.V0 = ram.ReadU32(c.S0 + 8u);
                    c.V0 = c.V0 & 0x1000u;
                    if (c.V0 == 0) {
                        c.V1 = 6u;
                    } else {
                        c.V1 = 6u;
                        c.V1 = 2u;
                    }
                    L_StoreV1State:
                    ram.WriteU32(c.GP + 1488u, c.V1);
                }
                // Loop test: any nonzero next state ends the loop.
                L_8005A24C:
                c.V0 = ram.ReadU32(c.GP + 1488u);
            } while (c.V0 == 0);
            // The second dispatch uses the same state-2 indexing, but with the table at 0x800C0000
            // + 23940, which starts right after the first table's eight words (23908 + 32).
            c.V0 = ram.ReadU32(c.S2 - 4508u);
            c.V1 = c.V0 - 2u;
            c.V0 = c.V1 < 8u ? 1u : 0u;
            // Out-of-range states skip straight to the commit, which stores GP+1488 as the new
            // state.
            if (c.V0 == 0) {
                c.V0 = 0x800C0000u;
                goto L_8005A53C;
            }
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 23940u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = ram.ReadU32(c.V1);
            uint addrr = c.V0;
            if (addrr <= 0x8005A370u) {
                if (addrr <= 0x8005A304u) {
                    if (addrr <= 0x8005A2CCu) {
                        if (addrr == 0x8005A290u) {
                            goto L_8005A290;
                        }
                        if (addrr == 0x8005A2CCu) {
                            goto L_8005A2CC;
                        }
                    } else {
                        if (addrr == 0x8005A2D8u) {
                            goto L_8005A2D8;
                        }
                        if (addrr == 0x8005A304u) {
                            goto L_8005A304;
                        }
                    }
                } else if (addrr <= 0x8005A324u) {
                    if (addrr == 0x8005A314u) {
                        goto L_8005A314;
                    }
                    if (addrr == 0x8005A324u) {
                        goto L_8005A324;
                    }
                } else {
                    if (addrr == 0x8005A334u) {
                        goto L_8005A334;
                    }
                    if (addrr == 0x8005A370u) {
                        goto L_8005A370;
                    }
                }
            } else if (addrr <= 0x8005A4D0u) {
                if (addrr <= 0x8005A4B8u) {
                    if (addrr == 0x8005A38Cu) {
                        goto L_8005A38C;
                    }
                    if (addrr == 0x8005A4B8u) {
                        goto L_8005A4B8;
                    }
                } else {
                    if (addrr == 0x8005A4C8u) {
                        goto L_8005A4C8;
                    }
                    if (addrr == 0x8005A4D0u) {
                        goto L_8005A4D0;
                    }
                }
            } else if (addrr <= 0x8005A4F8u) {
                if (addrr == 0x8005A4E0u) {
                    goto L_8005A4E0;
                }
                if (addrr == 0x8005A4F8u) {
                    goto L_8005A4F8;
                }
            } else {
                if (addrr == 0x8005A514u) {
                    goto L_8005A514;
                }
                if (addrr == 0x8005A53Cu) {
                    goto L_8005A53C;
                }
            }
            // As in the loop, an unmatched entry is dispatched and no state is committed.
            Dispatcher.Call(c, m, c.V0);
            return;
            // Calls 0x80011DB8, then dispatches on the next-state word. The index is next state -
            // 1, valid for 1..12, in the table at 0x800C0000 + 23972, which follows the second
            // table (23940 + 32). Example: next state 4 reads the word at offset 12.
            L_8005A290:
            c.RA = 0x8005A298u;
            Dispatcher.Call(c, m, 0x80011DB8u);
            c.V0 = ram.ReadU32(c.GP + 1488u);
            c.V1 = c.V0 - 1u;
            c.V0 = c.V1 < 12u ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0x800C0000u;
                goto L_8005A53C;
            }
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 23972u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = ram.ReadU32(c.V1);
            uint addr = c.V0;
            if (addr <= 0x8005A324U) {
                if (addr <= 0x8005A2D8U) {
                    if (addr == 0x8005A2CCU) {
                        goto L_8005A2CC;
                    }
                    if (addr == 0x8005A2D8U) {
                        goto L_8005A2D8;
                    }
                } else {
                    if (addr == 0x8005A304U) {
                        goto L_8005A304;
                    }
                    if (addr == 0x8005A314U) {
                        goto L_8005A314;
                    }
                    if (addr == 0x8005A324U) {
                        goto L_8005A324;
                    }
                }
            } else if (addr <= 0x8005A38CU) {
                if (addr == 0x8005A370U) {
                    goto L_8005A370;
                }
                if (addr == 0x8005A38CU) {
                    goto L_8005A38C;
                }
            } else {
                if (addr == 0x8005A4B8u) {
                    goto L_8005A4B8;
                }
                if (addr == 0x8005A4D0u) {
                    goto L_8005A4D0;
                }
                if (addr == 0x8005A53Cu) {
                    goto L_8005A53C;
                }
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            // Stores 6 into S0+20, then shares the tail that sets next state 3.
            L_8005A2CC:
            c.V0 = 6u;
            ram.WriteU32(c.S0 + 20u, c.V0);
            goto L_8005A4D0;
            // Sets bit 0x400 in the word at S0+8 before calling func_8005A6B0. It then marks
            // GP+252 with S3, sets next state 4 and clears GP+1492.
            L_8005A2D8:
            c.V0 = ram.ReadU32(c.S0 + 8u);
            c.V0 = c.V0 | 0x400u;
            ram.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 0x8005A2ECu;
            func_8005A6B0(c, m);
            c.V0 = 4u;
            ram.WriteU32(c.GP + 252u, c.S3);
            ram.WriteU32(c.GP + 1488u, c.V0);
            ram.WriteU32(c.GP + 1492u, 0);
            goto L_8005A53C;
            // This handler and the next two only set a fixed next state: 9, 6 and 2.
            L_8005A304:
            c.V0 = 9u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A314:
            c.V0 = 6u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A324:
            c.V0 = 2u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            // The next-state word is re-read after func_80023A30. The index is next state - 3,
            // covering 3..8, in the table at 0x800C0000 + 24020, which follows the third table's
            // twelve words (23972 + 48).
            L_8005A334:
            c.RA = 0x8005A33Cu;
            func_80023A30(c, m);
            c.V0 = ram.ReadU32(c.GP + 1488u);
            c.V1 = c.V0 - 3u;
            c.V0 = c.V1 < 6u ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = 0x800C0000u;
                goto L_8005A53C;
            }
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 24020u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = ram.ReadU32(c.V1);
            uint addrrr = c.V0;
            if (addrrr <= 0x8005A38CU) {
                if (addrrr == 0x8005A370U) {
                    goto L_8005A370;
                }
                if (addrrr == 0x8005A38CU) {
                    goto L_8005A38C;
                }
            } else {
                if (addrrr == 0x8005A4B8u) {
                    goto L_8005A4B8;
                }
                if (addrrr == 0x8005A4D0u) {
                    goto L_8005A4D0;
                }
                if (addrrr == 0x8005A53Cu) {
                    goto L_8005A53C;
                }
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            // Calls func_80069B8C, clears the GP+252 marker and sets next state 2.
            L_8005A370:
            c.RA = 0x8005A378u;
            func_80069B8C(c, m);
            c.V0 = 2u;
            ram.WriteU32(c.GP + 252u, 0);
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            // The pointer at GP+1384 plus the index word at S0+16 selects an element, and this
            // handler works on that element's flag byte at offset 52. GP+1492 is cleared first and
            // is set to S3 only on the paths below that change flags.
            L_8005A38C:
            c.V1 = ram.ReadU32(c.GP + 1384u);
            c.V0 = ram.ReadU32(c.S0 + 16u);
            ram.WriteU32(c.GP + 1492u, 0);
            c.V1 = c.V1 + c.V0;
            c.V0 = ram.ReadU8(c.V1 + 52u);
            c.V0 = c.V0 & 0x1u;
            // When bit 0 is clear and bit 3 is clear, the byte gains bit 0. When bit 3 is set, the
            // OR result is not stored, so the byte only loses bit 3 in the mask step below.
            if (c.V0 == 0) {
                ram.WriteU32(c.GP + 1492u, c.S3);
                c.A0 = ram.ReadU8(c.V1 + 52u);
                c.V0 = c.A0 & 0x8u;
                if (c.V0 != 0) {
                    c.V0 = c.A0 | 0x1u;
                } else {
                    c.V0 = c.A0 | 0x1u;
                    ram.WriteU8(c.V1 + 52u, (byte)c.V0);
                }
                c.V1 = ram.ReadU32(c.GP + 1384u);
                c.V0 = ram.ReadU32(c.S0 + 16u);
                c.V1 = c.V1 + c.V0;
                c.V0 = ram.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 0xF7u;
                ram.WriteU8(c.V1 + 52u, (byte)c.V0);
            }
            // Index 23 ends here with next state 8; every other index sets next state 3 and
            // continues.
            c.V1 = ram.ReadU32(c.S0 + 16u);
            c.V0 = 23u;
            if (c.V1 != c.V0) {
                c.A0 = 0x800E0000u;
            } else {
                c.A0 = 0x800E0000u;
                c.V0 = 8u;
                ram.WriteU32(c.GP + 1488u, c.V0);
                goto L_8005A53C;
            }
            c.V0 = 3u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            // func_80069B34 receives 0x800E0000 - 15008 in A0.
            c.A0 = c.A0 - 15008u;
            c.RA = 0x8005A41Cu;
            func_80069B34(c, m);
            c.V0 = 0x800F0000u;
            c.V0 = ram.ReadU32(c.V0 - 5756u);
            // The handler ends early when two things hold: the word at 0x800F0000 - 5756 equals
            // S3, and the word at offset 1332 of the GP+1384 block differs from the current index.
            // In that case the index is saved in the halfword at S0+26 and 18 is stored into
            // S0+20.
            if (c.V0 == c.S3) {
                c.V0 = ram.ReadU32(c.GP + 1384u);
                c.V1 = ram.ReadU32(c.V0 + 1332u);
                c.V0 = ram.ReadU32(c.S0 + 16u);
                if (c.V1 == c.V0) {
                    c.V0 = 18u;
                } else {
                    c.V0 = 18u;
                    c.V1 = ram.ReadU16(c.S0 + 16u);
                    ram.WriteU32(c.S0 + 20u, c.V0);
                    ram.WriteU16(c.S0 + 26u, (ushort)c.V1);
                    goto L_8005A53C;
                }
            }
            c.V1 = ram.ReadU32(c.S0 + 16u);
            c.V0 = 18u;
            // Index 18 is replaced by the halfword saved at S0+26. That saved element then has bit
            // 4 of its flag byte cleared (mask 0xEF), and GP+1492 is set to S3.
            if (c.V1 == c.V0) {
                c.V0 = ram.ReadU16(c.S0 + 26u);
                c.V1 = ram.ReadU32(c.GP + 1384u);
                c.V1 = c.V1 + c.V0;
                ram.WriteU32(c.S0 + 16u, c.V0);
                c.V0 = ram.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 0xEFu;
                ram.WriteU8(c.V1 + 52u, (byte)c.V0);
                ram.WriteU32(c.GP + 1492u, c.S3);
            }
            // func_8005A898 receives the final index. Its result is stored in S0+20 in both
            // branches, and only a zero result moves the next state from 3 to 4.
            c.A0 = ram.ReadU32(c.S0 + 16u);
            c.RA = 0x8005A4A0u;
            func_8005A898(c, m);
            if (c.V0 != 0) {
                ram.WriteU32(c.S0 + 20u, c.V0);
                goto L_8005A53C;
            }
            ram.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = 4u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            L_8005A4B8:
            c.V0 = 5u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            // Calls 0x800128D0, then falls through into L_8005A4D0 to set next state 3.
            L_8005A4C8:
            c.RA = 0x8005A4D0u;
            Dispatcher.Call(c, m, 0x800128D0u);
            L_8005A4D0:
            c.V0 = 3u;
            ram.WriteU32(c.GP + 1488u, c.V0);
            goto L_8005A53C;
            // Writes nothing to GP+1488, so the commit stores whatever value the loop or an
            // earlier handler left there.
            L_8005A4E0:
            Interrupts.Poll(c, m);
            c.RA = 0x8005A4E8u;
            func_8009BBFC(c, m);
            c.A0 = 3u;
            c.RA = 0x8005A4F0u;
            func_8009B84C(c, m);
            goto L_8005A53C;
            // With GP+248 zero, sets it to S3 and runs the L_8005A4E0 calls; otherwise falls into
            // L_8005A514.
            L_8005A4F8:
            c.V0 = ram.ReadU32(c.GP + 248u);
            if (c.V0 == 0) {
                ram.WriteU32(c.GP + 248u, c.S3);
                goto L_8005A4E0;
            }
            L_8005A514:
            c.RA = 0x8005A51Cu;
            // After 0x80011590, a GP+252 marker equal to S3, as set by L_8005A2D8, triggers
            // func_80069B8C and clears both GP+252 and GP+248.
            Dispatcher.Call(c, m, 0x80011590u);
            c.V0 = ram.ReadU32(c.GP + 252u);
            if (c.V0 == c.S3) {
                c.RA = 0x8005A534u;
                func_80069B8C(c, m);
                ram.WriteU32(c.GP + 252u, 0);
                ram.WriteU32(c.GP + 248u, 0);
            }
            // Commit point: the next-state word becomes the current state at S2-4508, and control
            // continues in func_80059EAC.
            L_8005A53C:
            c.V0 = ram.ReadU32(c.GP + 1488u);
            ram.WriteU32(c.S2 - 4508u, c.V0);
            func_80059EAC(c, m);
        }
    }
}
