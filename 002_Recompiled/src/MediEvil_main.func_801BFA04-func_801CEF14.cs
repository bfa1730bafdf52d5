/*
 * Advances state machines for an object passed in A0 and offers two helpers that record and later
 * test the 16-bit reading at 0x1F801120. In the object, the byte at +0x46 acts as a state value,
 * +0x3C points at a source byte run and +0x30 at a destination buffer. func_801BFB14 copies source
 * data and moves the state on, while func_801BFA04 and func_801BFD78 react to the state and to a
 * first source byte of 0xF3. Several paths notify through the function pointer stored at
 * 0x801D0430. func_801BFE90 must run before func_801BFEB0, which compares against the start
 * reading and limit it saved at 0x801D4FD0 and 0x801D4FD4.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Recompiled {
    public static partial class MediEvil_main {
        /// <summary>
        /// Chooses one outcome for the object in A0 from the state byte at +0x46 and the first
        /// source byte at *(+0x3C), and always leaves 0 in V0. When that source byte is 0xF3, a
        /// zero +0xE8 or a state of 0xFF forces a reset, and a +0x49 value of 2 fires the
        /// 0x801D0430 callback before the normal state check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BFA04(CpuContext c, IMemory m) {
                    PSMemory _psmem = Unsafe.As<PSMemory>(m);

            // The checks below set next once, and the tail runs the matching action; the starting
            // value sends control to the normal state check.
            const int Done = 0, ResetWithObject = 1, Reset = 2, CallHandler = 3, CheckState = 4;
            int next = CheckState;

            // Reserves a 0x18-byte frame and saves S0 and RA, restored at the end, because S0
            // holds the object across the calls below.
            c.SP = c.SP - 0x18;
            _psmem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            _psmem.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
            c.V1 = _psmem.ReadU8(c.V0);
            c.V0 = 0xF3;
            // Only a first source byte of 0xF3 takes the special checks; any other value goes
            // straight to the state check.
            if (c.V1 == c.V0) {
                c.V0 = _psmem.ReadU8(c.S0 + 0xE8);
                // A zero +0xE8 resets without reloading A0, which still holds the object because
                // nothing has been called yet.
                if (c.V0 == 0) {
                    c.V0 = 0xFF;
                    next = Reset;
                } else {
                    c.V0 = 0xFF;
                    c.V1 = _psmem.ReadU8(c.S0 + 0x46);
                    if (c.V1 == c.V0) {
                        c.V0 = 2;
                        next = ResetWithObject;
                    } else {
                        c.V0 = 2;
                        c.V1 = _psmem.ReadU8(c.S0 + 0x49);
                        // Only +0x49 equal to 2 fires the callback, and execution then continues
                        // into the state check rather than returning.
                        if (c.V1 == c.V0) {
                            c.V0 = 0x801D0000;
                            c.V0 = _psmem.ReadU32(c.V0 + 0x430);
                            c.A0 = c.S0;
                            c.RA = 0x801BFA70;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    }
                }
            }
            if (next == CheckState) {
                c.V1 = _psmem.ReadU8(c.S0 + 0x46);
                c.V0 = 1;
                // State 1 calls func_801BF294 with A1 = 1 and ends, while other states take the
                // reset path (A1 = 0) or the handler path.
                if (c.V1 == c.V0) {
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    c.A0 = c.S0;
                    c.A1 = 1;
                    c.RA = 0x801BFABC;
                    func_801BF294(c, m);
                    c.V0 = 0;
                    next = Done;
                } else {
                    // The signed test splits the byte into 0 versus 2..255, since 1 is handled
                    // above; for example 0xFE resets, 0xFF does nothing and 7 runs the handler.
                    c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = 0xFE;
                        if (c.V1 == c.V0) {
                            c.V0 = 0xFF;
                            next = ResetWithObject;
                        } else {
                            c.V0 = 0xFF;
                            if (c.V1 == c.V0) {
                                c.V0 = 0;
                                next = Done;
                            } else {
                                c.V0 = 0;
                                next = CallHandler;
                            }
                        }
                    } else {
                        c.V0 = 0xFE;
                        if (c.V1 == 0) {
                            c.V0 = 0;
                            next = Done;
                        } else {
                            c.V0 = 0;
                            next = CallHandler;
                        }
                    }
                }
            }
            // A0 is reloaded from S0 so func_801BF294 receives the object even after the callback
            // above has run, since a callee may leave A0 changed.
            if (next == ResetWithObject) {
                c.A0 = c.S0;
            }
            if (next == ResetWithObject || next == Reset) {
                c.A1 = 0;
                c.RA = 0x801BFAD0;
                func_801BF294(c, m);
                c.V0 = 0;
            } else if (next == CallHandler) {
                // A nonzero word at +0x14 is called as a per-object handler with the object in A0;
                // zero falls back to func_801BE75C.
                c.V0 = _psmem.ReadU32(c.S0 + 0x14);
                if (c.V0 != 0) {
                    c.A0 = c.S0;
                    c.RA = 0x801BFAF0;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 0;
                } else {
                    c.A0 = c.S0;
                    c.RA = 0x801BFB00;
                    func_801BE75C(c, m);
                    c.V0 = 0;
                }
            }
            c.RA = _psmem.ReadU32(c.SP + 0x14);
            c.S0 = _psmem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }
        /// <summary>
        /// Consumes the current source record for the object in A0. The high nibble of its first
        /// byte decides whether the destination buffer is cleared or filled from the record. Then
        /// the 0x801D0430 callback may fire, and the state byte at +0x46 is advanced, possibly
        /// through a step handler at +0x18 or func_801BE7E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BFB14(CpuContext c, IMemory m) {
                    PSMemory _psmem = Unsafe.As<PSMemory>(m);

            // These are the possible state updates; exactly one is chosen and applied after the
            // callback checks.
            const int StepHandler = 0, ClearAndAdvance = 1, MarkAndAdvance = 2, Finish = 3;

            c.SP = c.SP - 0x18;
            _psmem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            _psmem.WriteU32(c.SP + 0x14, c.RA);
            c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
            c.V1 = _psmem.ReadU8(c.V0);
            c.V0 = c.V1 & 0xF0;
            // A first byte below 0x10 clears the object: destination bytes 0 and 1 become 0xFF and
            // 0, +0xE8 and +0x35 become 0, and the callback runs with A0 still holding the object.
            // Nothing else happens on this path.
            if (c.V0 == 0) {
                c.V1 = c.V1 >> 4;
                c.V1 = _psmem.ReadU32(c.S0 + 0x30);
                c.V0 = 0xFF;
                _psmem.WriteU8(c.V1, (byte)c.V0);
                c.V0 = _psmem.ReadU32(c.S0 + 0x30);
                _psmem.WriteU8(c.V0 + 1, 0);
                _psmem.WriteU8(c.S0 + 0xE8, 0);
                _psmem.WriteU8(c.S0 + 0x35, 0);
                c.V0 = 0x801D0000;
                c.V0 = _psmem.ReadU32(c.V0 + 0x430);
                c.RA = 0x801BFB74;
                Dispatcher.Call(c, m, c.V0);
            } else {
                c.V1 = c.V1 >> 4;
                // The previous +0xE8 is kept in A1 so the callback decision below can tell whether
                // it changed.
                c.A1 = _psmem.ReadU8(c.S0 + 0xE8);
                c.V0 = 0xF;
                // For high nibbles 1..14 the nibble goes to +0xE8 and the buffer receives 0
                // followed by the whole first byte; for example 0x53 stores 5 in +0xE8 and writes
                // 00 53.
                if (c.V1 != c.V0) {
                    _psmem.WriteU8(c.S0 + 0xE8, (byte)c.V1);
                    c.V0 = _psmem.ReadU32(c.S0 + 0x30);
                    _psmem.WriteU8(c.V0, 0);
                    c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
                    c.V1 = _psmem.ReadU32(c.S0 + 0x30);
                    c.V0 = _psmem.ReadU8(c.V0);
                    c.A0 = 2;
                    _psmem.WriteU8(c.V1 + 1, (byte)c.V0);
                    // +0x44 acts as the record length. It is copied to +0x35, and bytes from index
                    // 2 up to length-1 are copied, so a length of 5 copies indices 2, 3 and 4, and
                    // a length of 2 or less copies none.
                    c.V0 = _psmem.ReadU8(c.S0 + 0x44);
                    c.V1 = _psmem.ReadU8(c.S0 + 0x44);
                    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0) {
                        _psmem.WriteU8(c.S0 + 0x35, (byte)c.V1);
                    } else {
                        _psmem.WriteU8(c.S0 + 0x35, (byte)c.V1);
                        do {
                            // Each pass polls interrupts before copying, and the source and
                            // destination pointers are reread from the object every time.
                            Interrupts.Poll(c, m);
                            c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
                            c.V1 = _psmem.ReadU32(c.S0 + 0x30);
                            c.V0 = c.V0 + c.A0;
                            c.V0 = _psmem.ReadU8(c.V0);
                            c.V1 = c.V1 + c.A0;
                            _psmem.WriteU8(c.V1, (byte)c.V0);
                            c.V0 = _psmem.ReadU8(c.S0 + 0x44);
                            c.A0 = c.A0 + 1;
                            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
                        } while (c.V0 != 0);
                    }
                } else {
                    // With a high nibble of 15 the nibble is written and then the old value
                    // restored, so +0xE8 ends unchanged and the buffer stays as it was.
                    _psmem.WriteU8(c.S0 + 0xE8, (byte)c.V1);
                    _psmem.WriteU8(c.S0 + 0xE8, (byte)c.A1);
                }

                // The callback fires when +0xE8 changed. It also fires with no change when source
                // byte 1 is 0, byte +0x50 is 0, and the object is not in state 1 with a zero +0x14
                // handler.
                bool checkChange = true;
                c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
                c.V0 = _psmem.ReadU8(c.V0 + 1);
                if (c.V0 != 0) {
                    c.V0 = 1;
                } else {
                    c.V0 = 1;
                    bool noHandler = false;
                    c.V1 = _psmem.ReadU8(c.S0 + 0x46);
                    if (c.V1 == c.V0) {
                        c.V0 = _psmem.ReadU32(c.S0 + 0x14);
                        noHandler = c.V0 == 0;
                    }
                    if (!noHandler) {
                        c.V0 = _psmem.ReadU8(c.S0 + 0x50);
                        if (c.V0 == 0) {
                            checkChange = false;
                        }
                    }
                }
                bool notify = true;
                if (checkChange) {
                    c.V0 = _psmem.ReadU8(c.S0 + 0xE8);
                    if (c.V0 == c.A1) {
                        notify = false;
                    }
                }
                if (notify) {
                    c.V0 = 0x801D0000;
                    c.V0 = _psmem.ReadU32(c.V0 + 0x430);
                    c.A0 = c.S0;
                    c.RA = 0x801BFC60;
                    Dispatcher.Call(c, m, c.V0);
                }

                // Loading the state into A0 overwrites the object pointer, so A0 is set again
                // before the later calls. +0x4A is zeroed for every state, and state 0xFF stops
                // here.
                c.A0 = _psmem.ReadU8(c.S0 + 0x46);
                c.V0 = 0xFF;
                c.V1 = c.A0 & 0xFF;
                if (c.V1 == c.V0) {
                    _psmem.WriteU8(c.S0 + 0x4A, 0);
                } else {
                    _psmem.WriteU8(c.S0 + 0x4A, 0);
                    bool advance = true;
                    // State 0 always goes on, while any other state goes on only when byte +0x37
                    // is nonzero.
                    if (c.V1 == 0) {
                        c.V0 = c.A0 - 2;
                    } else {
                        c.V0 = c.A0 - 2;
                        c.V0 = _psmem.ReadU8(c.S0 + 0x37);
                        advance = c.V0 != 0;
                        c.V0 = c.A0 - 2;
                    }
                    if (advance) {
                        // Subtracting 2 and masking to a byte maps states 2..253 to 0..251, so
                        // only those pass the < 252 test; state 0 gives 254 and 0xFE gives 252.
                        // For the passing states, a first source byte other than 0xF3 fires the
                        // callback and stops without changing the state.
                        c.V0 = c.V0 & 0xFF;
                        c.V0 = (uint)(c.V0 < 252 ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
                            c.V1 = _psmem.ReadU8(c.V0);
                            c.V0 = 0xF3;
                            if (c.V1 != c.V0) {
                                c.V0 = 0x801D0000;
                                c.V0 = _psmem.ReadU32(c.V0 + 0x430);
                                c.A0 = c.S0;
                                c.RA = 0x801BFCC8;
                                Dispatcher.Call(c, m, c.V0);
                                advance = false;
                            }
                        }
                    }
                    if (advance) {
                        int action;
                        // State 0 sets +0x49 to 1 and moves to 1, state 1 clears +0x47 and moves
                        // to 2, 0xFE becomes 0xFF, and any other state runs the step handler.
                        c.V1 = _psmem.ReadU8(c.S0 + 0x46);
                        c.A0 = 1;
                        if (c.V1 == c.A0) {
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            action = ClearAndAdvance;
                        } else {
                            c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                            if (c.V0 == 0) {
                                c.V0 = 0xFE;
                                if (c.V1 == c.V0) {
                                    c.V0 = 0xFF;
                                    action = Finish;
                                } else {
                                    c.V0 = 0xFF;
                                    action = StepHandler;
                                }
                            } else {
                                c.V0 = 0xFE;
                                action = c.V1 != 0 ? StepHandler : MarkAndAdvance;
                            }
                        }
                        if (action == ClearAndAdvance || action == MarkAndAdvance) {
                            c.V0 = _psmem.ReadU8(c.S0 + 0x46);
                            if (action == MarkAndAdvance) {
                                _psmem.WriteU8(c.S0 + 0x49, (byte)c.A0);
                            } else {
                                _psmem.WriteU8(c.S0 + 0x47, 0);
                            }
                            c.V0 = c.V0 + 1;
                            _psmem.WriteU8(c.S0 + 0x46, (byte)c.V0);
                        } else if (action == Finish) {
                            _psmem.WriteU8(c.S0 + 0x46, (byte)c.V0);
                        } else {
                            // The V0 result of the step handler is added to the state as a byte.
                            // For example, state 3 with a result of 1 becomes 4, and a result of 0
                            // leaves the state unchanged.
                            c.V0 = _psmem.ReadU32(c.S0 + 0x18);
                            if (c.V0 != 0) {
                                c.A0 = c.S0;
                                c.RA = 0x801BFD48;
                                Dispatcher.Call(c, m, c.V0);
                            } else {
                                c.A0 = c.S0;
                                c.RA = 0x801BFD58;
                                func_801BE7E0(c, m);
                            }
                            c.V1 = _psmem.ReadU8(c.S0 + 0x46);
                            c.V1 = c.V1 + c.V0;
                            _psmem.WriteU8(c.S0 + 0x46, (byte)c.V1);
                        }
                    }
                }
            }
            c.RA = _psmem.ReadU32(c.SP + 0x14);
            c.S0 = _psmem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }
        /// <summary>
        /// Runs once per call for the object in A0, always incrementing the word at +0x4C. In
        /// states other than 0, the byte at +0x4A counts up to 11. Once that count is done, or in
        /// state 0, it clears the destination buffer, +0xE8 and +0x35 as func_801BFB14 does, unless
        /// the first source byte is 0xF3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BFD78(CpuContext c, IMemory m) {
                    PSMemory _psmem = Unsafe.As<PSMemory>(m);

            bool finished = false;

            c.SP = c.SP - 0x18;
            _psmem.WriteU32(c.SP + 0x10, c.S0);
            c.S0 = c.A0;
            _psmem.WriteU32(c.SP + 0x14, c.RA);
            // The increment is computed before the state test and stored on both branches, so
            // +0x4C grows on every call.
            c.V0 = _psmem.ReadU32(c.S0 + 0x4C);
            c.V1 = _psmem.ReadU8(c.S0 + 0x46);
            c.V0 = c.V0 + 1;
            if (c.V1 == 0) {
                _psmem.WriteU32(c.S0 + 0x4C, c.V0);
            } else {
                _psmem.WriteU32(c.S0 + 0x4C, c.V0);
                c.V0 = 1;
                // In state 1 the counter is bumped while it is below 11. A counter starting at 0
                // reaches 11 after 11 calls, and the 12th call sets +0x49 to 2 and the state to
                // 0xFF; either way nothing else is done.
                if (c.V1 == c.V0) {
                    c.V1 = _psmem.ReadU8(c.S0 + 0x4A);
                    c.V0 = (uint)(c.V1 < 11 ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.V1 + 1;
                        _psmem.WriteU8(c.S0 + 0x4A, (byte)c.V0);
                    } else {
                        c.V0 = c.V1 + 1;
                        c.V0 = 2;
                        _psmem.WriteU8(c.S0 + 0x49, (byte)c.V0);
                        c.V0 = 0xFF;
                        _psmem.WriteU8(c.S0 + 0x46, (byte)c.V0);
                    }
                    finished = true;
                } else {
                    // Other nonzero states also count +0x4A up to 11. Once it has reached 11, a
                    // nonzero +0x49 fires the 0x801D0430 callback, and the clearing below runs.
                    c.V1 = _psmem.ReadU8(c.S0 + 0x4A);
                    c.V0 = (uint)(c.V1 < 11 ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.V1 + 1;
                        c.V0 = _psmem.ReadU8(c.S0 + 0x49);
                        if (c.V0 != 0) {
                            c.V0 = 0x801D0000;
                            c.V0 = _psmem.ReadU32(c.V0 + 0x430);
                            c.A0 = c.S0;
                            c.RA = 0x801BFE10;
                            Dispatcher.Call(c, m, c.V0);
                        }
                    } else {
                        c.V0 = c.V1 + 1;
                        _psmem.WriteU8(c.S0 + 0x4A, (byte)c.V0);
                        finished = true;
                    }
                }
            }
            // Reached for state 0 or a finished count; a first source byte of 0xF3 leaves the
            // buffer and fields untouched.
            if (!finished) {
                c.V0 = _psmem.ReadU32(c.S0 + 0x3C);
                c.V1 = _psmem.ReadU8(c.V0);
                c.V0 = 0xF3;
                if (c.V1 == c.V0) {
                    c.V1 = 0xFF;
                } else {
                    c.V1 = 0xFF;
                    c.V0 = _psmem.ReadU32(c.S0 + 0x30);
                    _psmem.WriteU8(c.V0, (byte)c.V1);
                    c.V0 = _psmem.ReadU32(c.S0 + 0x30);
                    _psmem.WriteU8(c.V0 + 1, 0);
                    _psmem.WriteU8(c.S0 + 0xE8, 0);
                    _psmem.WriteU8(c.S0 + 0x35, 0);
                }
            }
            c.RA = _psmem.ReadU32(c.SP + 0x14);
            c.S0 = _psmem.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }
        /// <summary>
        /// Returns in V0 a value of 0 only when the halfword at +0xE6 of the object in A0 is
        /// nonzero and its state byte at +0x46 is 0xFF. Every other case returns 1, so +0xE6 = 0
        /// gives 1 whatever the state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BFE58(CpuContext c, IMemory m) {
                    PSMemory _psmem = Unsafe.As<PSMemory>(m);

            c.V0 = _psmem.ReadU16(c.A0 + 0xE6);
            if (c.V0 == 0) {
                c.V0 = 0xFF;
            } else {
                c.V0 = 0xFF;
                c.V1 = _psmem.ReadU8(c.A0 + 0x46);
                if (c.V1 == c.V0) {
                    c.V0 = 0;
                    return;
                }
                c.V0 = 0;
            }
            c.V0 = 1;
        }
        /// <summary>
        /// Saves a start point for func_801BFEB0: the limit passed in A0 goes to 0x801D4FD4, and
        /// the current halfword at 0x1F801120, zero-extended to a word, goes to 0x801D4FD0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BFE90(CpuContext c, IMemory m) {
                    PSMemory _psmem = Unsafe.As<PSMemory>(m);

            c.V0 = 0x1F800000;
            c.V0 = c.V0 | 0x1120;
            c.V0 = _psmem.ReadU16(c.V0);
            c.At = 0x801D0000;
            _psmem.WriteU32(c.At + 0x4FD4, c.A0);
            c.At = 0x801D0000;
            _psmem.WriteU32(c.At + 0x4FD0, c.V0);
        }
        /// <summary>
        /// Returns 1 in V0 when the amount counted at 0x1F801120 since func_801BFE90 has reached
        /// the saved limit, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801BFEB0(CpuContext c, IMemory m) {
             PSMemory _psmem = Unsafe.As<PSMemory>(m);

            c.V0 = 0x1F800000;
            c.V0 = c.V0 | 0x1120;
            c.V1 = _psmem.ReadU16(c.V0);
            c.V0 = 0x801D0000;
            c.V0 = _psmem.ReadU32(c.V0 + 0x4FD0);
            c.A0 = c.V1 & 0xFFFF;
            // A reading below the start is treated as a wrap, so the span is added: the halfword
            // at 0x1F801128, or 65536 when that is 0. For example, start 0xFF00 and reading 0x0100
            // with a zero span give 0x10100.
            c.V0 = (uint)(c.A0 < c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = 0x1F800000;
            } else {
                c.V1 = 0x1F800000;
                c.V1 = c.V1 | 0x1128;
                c.V0 = _psmem.ReadU16(c.V1);
                if (c.V0 == 0) {
                    c.V0 = 65536;
                } else {
                    c.V0 = 65536;
                    c.V0 = _psmem.ReadU16(c.V1);
                }
                c.A0 = c.A0 + c.V0;
            }
            c.V0 = 0x1F800000;
            c.V0 = c.V0 | 0x1124;
            c.V0 = _psmem.ReadU16(c.V0);
            // When bit 0x200 of the halfword at 0x1F801124 is clear, the difference is shifted
            // right by 3; when set, it is used as is. Continuing the example, the difference 0x200
            // becomes 64 when the bit is clear.
            c.V0 = c.V0 & 0x200;
            if (c.V0 == 0) {
                c.V0 = 0x801D0000;
                c.V0 = _psmem.ReadU32(c.V0 + 0x4FD0);
                c.V1 = 0x801D0000;
                c.V1 = _psmem.ReadU32(c.V1 + 0x4FD4);
                c.V0 = c.A0 - c.V0;
                c.V0 = c.V0 >> 3;
            } else {
                c.V0 = 0x801D0000;
                c.V0 = _psmem.ReadU32(c.V0 + 0x4FD0);
                c.V1 = 0x801D0000;
                c.V1 = _psmem.ReadU32(c.V1 + 0x4FD4);
                c.V0 = c.A0 - c.V0;
            }
            // Unsigned compare then flip gives difference >= limit, so a limit of 64 with the 64
            // above returns 1, and a limit of 0 always returns 1.
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
            c.V0 = c.V0 ^ 1;
        }
        /// <summary>
        /// When GP, read as signed, is greater than 0, it calls the code at 0x801D5F18 through the
        /// dispatcher and returns; otherwise it makes a dispatcher call with address 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801CEF14(CpuContext c, IMemory m) {
            if ((int)c.GP > 0) {
                Dispatcher.Call(c, m, 0x801D5F18);
                return;
            }
            if ((int)c.GP > 0) {
                Dispatcher.Call(c, m, 0x801D321C);
                return;
            }
            if ((int)c.GP > 0) {
                Dispatcher.Call(c, m, 0x801D3230);
                return;
            }
            if ((int)c.GP > 0) {
                Dispatcher.Call(c, m, 0x801D3244);
                return;
            }
            if ((int)c.GP > 0) {
                Dispatcher.Call(c, m, 0x801D32E8);
                return;
            }
            if ((int)c.GP > 0) {
                Dispatcher.Call(c, m, 0x801D2F7C);
                return;
            }
            Dispatcher.Call(c, m, 0);
        }
    }
}
