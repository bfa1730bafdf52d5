/*
 * Runs one step of a state machine: the current state is the word at S2-4508, and the next state
 * is built in the word at GP+1488. When the word at GP+248 is zero, it counts how many of 25 flag
 * bytes, found at offset 52 from the pointer at GP+1384, have bit value 2 set, then hands off to
 * func_8005A030 with V1 set to 17 or 18. Otherwise it runs setup calls and loops, running a
 * handler chosen from a table by the state, until some handler leaves GP+1488 nonzero. A second
 * table, and sometimes a third or fourth keyed by the new GP+1488 value, then picks follow-up
 * work. Paths that reach L27 copy GP+1488 into the state word and end in func_80059EAC. S0, S2, S3
 * and S5 are read here but never set, so the caller must load them.
 */
#pragma warning disable CS8981

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime;

namespace Recompiled {

    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005A060(CpuContext c, IMemory m) {
            // Every read and write goes through PSMemory, so an IMemory of another type makes this
            // cast throw InvalidCastException.
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.GP + 248u);
            // The word at GP+248 selects between the flag-counting path below and the
            // state-machine path that starts after this block.
            if (c.V0 == 0u) {
                c.A0 = a.ReadU32(c.GP + 1384u);
                // GP+1496 is the loop index and GP+1488 the count; both must start at zero,
                // because the loop reads and updates them in memory on each pass.
                a.WriteU32(c.GP + 1496u, 0u);
                a.WriteU32(c.GP + 1488u, 0u);
                // Visits entries 0 to 24 of the byte array at base+52, where the base is the
                // pointer held in A0.
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = a.ReadU32(c.GP + 1496u);
                    c.V0 = c.A0 + c.V1;
                    c.V0 = a.ReadU8(c.V0 + 52u);
                    // Only bit value 2 of each byte is tested; an entry with just bit value 1 set
                    // is not counted.
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0u) {
                        c.V0 = c.V1 + 1u;
                    }
                    else {
                        c.V0 = c.V1 + 1u;
                        c.V0 = a.ReadU32(c.GP + 1488u);
                        c.V0 = c.V0 + 1u;
                        a.WriteU32(c.GP + 1488u, c.V0);
                        c.V0 = c.V1 + 1u;
                    }
                    // The index is written back before the test, so after the loop GP+1496 holds
                    // 25.
                    a.WriteU32(c.GP + 1496u, c.V0);
                    // Signed compare: the loop stops once the index reaches 25.
                    c.V0 = unchecked((int)c.V0 < 25) ? 1u : 0u;
                }
                while (c.V0 != 0u);
                c.V0 = a.ReadU32(c.GP + 1488u);
                // For example, 19 flagged entries give 19 < 20, so V1 is 17; 20 or more give V1 of
                // 18. V0 is left as 1 or 0 from this compare when func_8005A030 is called.
                c.V0 = unchecked(c.V0 < 20u) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V1 = 17u;
                    func_8005A030(c, m);
                    return;
                }
                // V1 is set to 17 and then to 18, so this path always passes 18.
                c.V1 = 17u;
                c.V1 = 18u;
                func_8005A030(c, m);
                return;
            }
            // Setup before the loop: func_800A8FEC is called with A0 of 25, and then a dispatched
            // call is made.
            c.A0 = 25u;
            c.RA = 2147852516u;
            func_800A8FEC(c, m);
            c.RA = 2147852524u;
            Dispatcher.Call(c, m, 2147552728u);
            // GP+1488 is cleared so that the loop below keeps running until a handler stores a
            // nonzero next state.
            a.WriteU32(c.GP + 1488u, 0u);
            c.V0 = 2148270080u;
            // S4 is the base of the first jump table, which holds one word per state from 2 to 9.
            c.S4 = c.V0 + 23908u;
            c.V0 = 2148466688u;
            // S1 is the base of the record whose word at offset 20 the L2 handler increments.
            c.S1 = c.V0 - 4532u;
            uint b;
            do {
                Interrupts.Poll(c, m);
                // S2 comes from the caller; the state is re-read on every pass because handlers
                // can change it.
                c.V0 = a.ReadU32(c.S2 - 4508u);
                c.V1 = c.V0 - 2u;
                // The subtraction is unsigned, so states 0 and 1 wrap to large values and fail the
                // test, just like states of 10 or more. For example, state 1 gives V1 of
                // 0xFFFFFFFF.
                c.V0 = unchecked(c.V1 < 8u) ? 1u : 0u;
                // For a state outside 2 to 9, no handler runs, and the pass only re-checks
                // GP+1488.
                if (c.V0 == 0u) {
                    c.V0 = c.V1 << 2;
                }
                else {
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = a.ReadU32(c.V0);
                    b = c.V0;
                    // This chain of compares acts as a switch on the table word, and each matching
                    // value jumps to its labeled block.
                    if (b <= 2147853060u) {
                        if (b <= 2147852780u) {
                            if (b <= 2147852608u) {
                                if (b == 2147852588u) goto L0;
                                if (b == 2147852608u) goto L1;
                            }
                            else {
                                if (b == 2147852628u) goto L2;
                                if (b == 2147852660u) goto L3;
                                if (b == 2147852780u) goto L6;
                            }
                        }
                        else if (b <= 2147852944u) {
                            if (b == 2147852796u) goto L7;
                            if (b == 2147852876u) goto L11;
                            if (b == 2147852944u) goto L12;
                        }
                        else {
                            if (b == 2147853004u) goto L13;
                            if (b == 2147853016u) goto L14;
                            if (b == 2147853060u) goto L15;
                        }
                    }
                    else if (b <= 2147853496u) {
                        if (b <= 2147853108u) {
                            if (b == 2147853076u) goto L16;
                            if (b == 2147853092u) goto L17;
                            if (b == 2147853108u) goto L18;
                        }
                        else {
                            if (b == 2147853168u) goto L19;
                            if (b == 2147853196u) goto L20;
                            if (b == 2147853496u) goto L21;
                        }
                    }
                    else if (b <= 2147853536u) {
                        if (b == 2147853512u) goto L22;
                        if (b == 2147853520u) goto L23;
                        if (b == 2147853536u) goto L24;
                    }
                    else {
                        if (b == 2147853560u) goto L25;
                        if (b == 2147853588u) goto L26;
                        if (b == 2147853628u) goto L27;
                    }
                    // A table word that matches no label is called through the dispatcher, and the
                    // method returns without writing the state word or calling func_80059EAC.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                    L0:
                    c.RA = 2147852596u;
                    // The L0, L1 and L2 handlers store the V0 result of their call as the next
                    // state.
                    Dispatcher.Call(c, m, 2147557436u);
                    a.WriteU32(c.GP + 1488u, c.V0);
                    goto L11;
                    L1:
                    c.RA = 2147852616u;
                    func_8002364C(c, m);
                    a.WriteU32(c.GP + 1488u, c.V0);
                    goto L11;
                    L2:
                    c.V0 = a.ReadU32(c.S1 + 20u);
                    c.V0 = c.V0 + 1u;
                    a.WriteU32(c.S1 + 20u, c.V0);
                    c.RA = 2147852648u;
                    Dispatcher.Call(c, m, 2147549656u);
                    a.WriteU32(c.GP + 1488u, c.V0);
                    goto L11;
                    L3:
                    c.A0 = 528482304u;
                    L4:
                    Interrupts.Poll(c, m);
                    // The A0 value is built from the constant plus 1004. The V0 result of the
                    // first func_800A3D8C call is saved at the fixed address 528482304 and read
                    // back as A0 for the second call.
                    c.A0 = c.A0 | 1004u;
                    c.RA = 2147852672u;
                    func_800A3D8C(c, m);
                    c.A0 = a.ReadU32(c.S5 + 4u);
                    c.At = 528482304u;
                    a.WriteU32(c.At, c.V0);
                    c.RA = 2147852692u;
                    Dispatcher.Call(c, m, 0x800795E0u);
                    c.A0 = 528482304u;
                    c.A0 = a.ReadU32(c.A0);
                    c.RA = 2147852708u;
                    func_800A3D8C(c, m);
                    // The outcome depends on the state read after the calls. State 6 gives 2,
                    // state 5 gives 3 and state 8 gives 8 (through L10, which writes V1). Any
                    // other state leaves GP+1488 unchanged.
                    c.V1 = a.ReadU32(c.S2 - 4508u);
                    c.V0 = 6u;
                    if (c.V1 == c.V0) {
                        c.V0 = unchecked(c.V1 < 7u) ? 1u : 0u;
                        goto L8;
                    }
                    else {
                        c.V0 = unchecked(c.V1 < 7u) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.V0 = 5u;
                        }
                        else {
                            c.V0 = 5u;
                            if (c.V1 == c.V0) {
                                c.V0 = 3u;
                                goto L5;
                            }
                            else {
                                c.V0 = 3u;
                                goto L11;
                            }
                        }
                        c.V0 = 8u;
                        if (c.V1 != c.V0) {
                            goto L11;
                        }
                        goto L10;
                    }
                    L5:
                    a.WriteU32(c.GP + 1488u, c.V0);
                    goto L11;
                    L6:
                    c.V0 = a.ReadU32(c.GP + 248u);
                    if (c.V0 == 0u) {
                        c.A0 = 528482304u;
                        goto L4;
                    }
                    c.A0 = 528482304u;
                    L7:
                    c.RA = 2147852804u;
                    // The result becomes the next state. Only when it equals S3 does the handler
                    // go on: state 8 then gives 2, and other states go to L9.
                    Dispatcher.Call(c, m, 2147553944u);
                    a.WriteU32(c.GP + 1488u, c.V0);
                    if (c.V0 != c.S3) {
                        c.V0 = 8u;
                        goto L11;
                    }
                    c.V0 = 8u;
                    c.V1 = a.ReadU32(c.S2 - 4508u);
                    if (c.V1 != c.V0) {
                        goto L9;
                    }
                    L8:
                    c.V0 = 2u;
                    a.WriteU32(c.GP + 1488u, c.V0);
                    goto L11;
                    L9:
                    c.V0 = a.ReadU32(c.S0 + 8u);
                    // Bit value 4096 in the word at S0+8 selects a next state of 2; without that
                    // bit the next state is 6.
                    c.V0 = c.V0 & 4096u;
                    if (c.V0 == 0u) {
                        c.V1 = 6u;
                    }
                    else {
                        c.V1 = 6u;
                        c.V1 = 2u;
                    }
                    // Stores whatever V1 holds, which is the state itself when this is reached
                    // from the state-8 path of L4.
                    L10:
                    a.WriteU32(c.GP + 1488u, c.V1);
                }
                L11:
                c.V0 = a.ReadU32(c.GP + 1488u);
            }
            while (c.V0 == 0u);
            // The state is re-read after the loop and used, with the same 2 to 9 range test, to
            // index a second table 32 bytes past the first.
            c.V0 = a.ReadU32(c.S2 - 4508u);
            c.V1 = c.V0 - 2u;
            c.V0 = unchecked(c.V1 < 8u) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2148270080u;
                goto L27;
            }
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 23940u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            b = c.V0;
            if (b <= 2147853168u) {
                if (b <= 2147853060u) {
                    if (b <= 2147853004u) {
                        if (b == 2147852944u) goto L12;
                        if (b == 2147853004u) goto L13;
                    }
                    else {
                        if (b == 2147853016u) goto L14;
                        if (b == 2147853060u) goto L15;
                    }
                }
                else if (b <= 2147853092u) {
                    if (b == 2147853076u) goto L16;
                    if (b == 2147853092u) goto L17;
                }
                else {
                    if (b == 2147853108u) goto L18;
                    if (b == 2147853168u) goto L19;
                }
            }
            else if (b <= 2147853520u) {
                if (b <= 2147853496u) {
                    if (b == 2147853196u) goto L20;
                    if (b == 2147853496u) goto L21;
                }
                else {
                    if (b == 2147853512u) goto L22;
                    if (b == 2147853520u) goto L23;
                }
            }
            else if (b <= 2147853560u) {
                if (b == 2147853536u) goto L24;
                if (b == 2147853560u) goto L25;
            }
            else {
                if (b == 2147853588u) goto L26;
                if (b == 2147853628u) goto L27;
            }
            // As in the loop, an unmatched table word is dispatched, and the method returns early.
            Dispatcher.Call(c, m, c.V0);
            return;
            L12:
            c.RA = 2147852952u;
            // After the dispatched call, GP+1488 from 1 to 12 indexes a third table. For example,
            // a value of 4 gives V1 of 3 and reads the word at offset 12. Other values go straight
            // to L27.
            Dispatcher.Call(c, m, 2147556792u);
            c.V0 = a.ReadU32(c.GP + 1488u);
            c.V1 = c.V0 - 1u;
            c.V0 = unchecked(c.V1 < 12u) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2148270080u;
                goto L27;
            }
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 23972u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            b = c.V0;
            if (b <= 2147853092u) {
                if (b <= 2147853016u) {
                    if (b == 2147853004u) goto L13;
                    if (b == 2147853016u) goto L14;
                }
                else {
                    if (b == 2147853060u) goto L15;
                    if (b == 2147853076u) goto L16;
                    if (b == 2147853092u) goto L17;
                }
            }
            else if (b <= 2147853196u) {
                if (b == 2147853168u) goto L19;
                if (b == 2147853196u) goto L20;
            }
            else {
                if (b == 2147853496u) goto L21;
                if (b == 2147853520u) goto L23;
                if (b == 2147853628u) goto L27;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            L13:
            c.V0 = 6u;
            a.WriteU32(c.S0 + 20u, c.V0);
            goto L23;
            L14:
            c.V0 = a.ReadU32(c.S0 + 8u);
            // Sets bit value 1024 in the word at S0+8. After func_8005A6B0, the handler stores S3
            // in GP+252, clears GP+1492 and sets the next state to 4.
            c.V0 = c.V0 | 1024u;
            a.WriteU32(c.S0 + 8u, c.V0);
            c.RA = 2147853036u;
            func_8005A6B0(c, m);
            c.V0 = 4u;
            a.WriteU32(c.GP + 252u, c.S3);
            a.WriteU32(c.GP + 1488u, c.V0);
            a.WriteU32(c.GP + 1492u, 0u);
            goto L27;
            L15:
            c.V0 = 9u;
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L16:
            c.V0 = 6u;
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L17:
            c.V0 = 2u;
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L18:
            c.RA = 2147853116u;
            // After func_80023A30, GP+1488 from 3 to 8 indexes a fourth table, and values outside
            // that range go to L27.
            func_80023A30(c, m);
            c.V0 = a.ReadU32(c.GP + 1488u);
            c.V1 = c.V0 - 3u;
            c.V0 = unchecked(c.V1 < 6u) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 2148270080u;
                goto L27;
            }
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 24020u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU32(c.V1);
            b = c.V0;
            if (b <= 2147853196u) {
                if (b == 2147853168u) goto L19;
                if (b == 2147853196u) goto L20;
            }
            else {
                if (b == 2147853496u) goto L21;
                if (b == 2147853520u) goto L23;
                if (b == 2147853628u) goto L27;
            }
            Dispatcher.Call(c, m, c.V0);
            return;
            L19:
            c.RA = 2147853176u;
            // Calls func_80069B8C, clears GP+252 and sets the next state to 2.
            func_80069B8C(c, m);
            c.V0 = 2u;
            a.WriteU32(c.GP + 252u, 0u);
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L20:
            c.V1 = a.ReadU32(c.GP + 1384u);
            c.V0 = a.ReadU32(c.S0 + 16u);
            a.WriteU32(c.GP + 1492u, 0u);
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU8(c.V1 + 52u);
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                a.WriteU32(c.GP + 1492u, c.S3);
                c.A0 = a.ReadU8(c.V1 + 52u);
                c.V0 = c.A0 & 8u;
                if (c.V0 != 0u) {
                    c.V0 = c.A0 | 1u;
                }
                else {
                    c.V0 = c.A0 | 1u;
                    a.WriteU8(c.V1 + 52u, (byte)c.V0);
                }
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V0 = a.ReadU32(c.S0 + 16u);
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 247u;
                a.WriteU8(c.V1 + 52u, (byte)c.V0);
            }
            c.V1 = a.ReadU32(c.S0 + 16u);
            c.V0 = 23u;
            // An index of 23 makes the next state 8 and skips the remaining steps of this handler.
            if (c.V1 != c.V0) {
                c.A0 = 2148401152u;
            }
            else {
                c.A0 = 2148401152u;
                c.V0 = 8u;
                a.WriteU32(c.GP + 1488u, c.V0);
                goto L27;
            }
            // The next state is set to 3 before func_80069B34 is called, so any later path that
            // does not overwrite it keeps 3.
            c.V0 = 3u;
            a.WriteU32(c.GP + 1488u, c.V0);
            c.A0 = c.A0 - 15008u;
            c.RA = 2147853340u;
            func_80069B34(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 5756u);
            // When the word read here equals S3 and the index differs from the word at base+1332,
            // the handler sets S0+20 to 18, saves the low 16 bits of the index at S0+26 and stops.
            if (c.V0 == c.S3) {
                c.V0 = a.ReadU32(c.GP + 1384u);
                c.V1 = a.ReadU32(c.V0 + 1332u);
                c.V0 = a.ReadU32(c.S0 + 16u);
                if (c.V1 == c.V0) {
                    c.V0 = 18u;
                }
                else {
                    c.V0 = 18u;
                    c.V1 = a.ReadU16(c.S0 + 16u);
                    a.WriteU32(c.S0 + 20u, c.V0);
                    a.WriteU16(c.S0 + 26u, (ushort)c.V1);
                    goto L27;
                }
            }
            c.V1 = a.ReadU32(c.S0 + 16u);
            c.V0 = 18u;
            // When the index is 18, the handler restores the index saved at S0+26, clears bit
            // value 16 in that entry's flag byte and sets GP+1492 to S3.
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU16(c.S0 + 26u);
                c.V1 = a.ReadU32(c.GP + 1384u);
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.S0 + 16u, c.V0);
                c.V0 = a.ReadU8(c.V1 + 52u);
                c.V0 = c.V0 & 239u;
                a.WriteU8(c.V1 + 52u, (byte)c.V0);
                a.WriteU32(c.GP + 1492u, c.S3);
            }
            c.A0 = a.ReadU32(c.S0 + 16u);
            c.RA = 2147853472u;
            // A nonzero result from func_8005A898 is stored at S0+20. A zero result is also stored
            // there and makes the next state 4.
            func_8005A898(c, m);
            if (c.V0 != 0u) {
                a.WriteU32(c.S0 + 20u, c.V0);
                goto L27;
            }
            a.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = 4u;
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L21:
            c.V0 = 5u;
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L22:
            c.RA = 2147853520u;
            // After its dispatched call, L22 falls into L23, which sets the next state to 3.
            Dispatcher.Call(c, m, 2147559632u);
            L23:
            c.V0 = 3u;
            a.WriteU32(c.GP + 1488u, c.V0);
            goto L27;
            L24:
            Interrupts.Poll(c, m);
            c.RA = 2147853544u;
            func_8009BBFC(c, m);
            c.A0 = 3u;
            c.RA = 2147853552u;
            func_8009B84C(c, m);
            goto L27;
            L25:
            c.V0 = a.ReadU32(c.GP + 248u);
            if (c.V0 == 0u) {
                a.WriteU32(c.GP + 248u, c.S3);
                goto L24;
            }
            L26:
            c.RA = 2147853596u;
            // After the dispatched call, if GP+252 equals S3, it calls func_80069B8C and clears
            // both GP+252 and GP+248.
            Dispatcher.Call(c, m, 2147554704u);
            c.V0 = a.ReadU32(c.GP + 252u);
            if (c.V0 == c.S3) {
                c.RA = 2147853620u;
                func_80069B8C(c, m);
                a.WriteU32(c.GP + 252u, 0u);
                a.WriteU32(c.GP + 248u, 0u);
            }
            L27:
            c.V0 = a.ReadU32(c.GP + 1488u);
            a.WriteU32(c.S2 - 4508u, c.V0);
            func_80059EAC(c, m);
        }
    }
}
