/*
 * Advances a byte-coded instruction stream kept in a state record whose address is stored at
 * GP+1192. A fixed-point accumulator at offset 40, raised by the rate at offset 38, sets how many
 * whole steps (S2) this call may spend. In simple mode those steps move a counter at offset 26
 * against a count at offset 24. Otherwise instructions at the pointer in offset 44 are dispatched
 * through a 71-entry address table to the labelled handlers, which steer the loop through S1 and
 * S2 and keep cross-call state in flag bits at offset 36. The routine stored at offset 60 is
 * called first on every call.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using static ZalriVel.Runtime.Interrupts;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// Registers stand for the machine state: A0–A3 carry arguments to called routines, V0 carries
    /// their results, and S0–S3 hold values that survive those calls. Inside the loop S3 is fixed
    /// at 1 and only serves as the bit shifted to build masks, while S1 and S2 form the loop's
    /// control protocol described at the advance step L83. The method ends by reloading RA and
    /// S0–S3 from the stack and popping 56 bytes, except on the one path that hands an unmatched
    /// handler address to the dispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80032DE4(CpuContext c, IMemory m) {

        // All memory access goes through the PSMemory view; the cast assumes the caller passes
        // that implementation of IMemory.
        PSMemory g = (PSMemory)m;
        // Offset 60 of the state record holds a routine address and the signed byte at offset 65
        // its argument; both are written by the wait handler at L50, which also stores 5 at offset
        // 64.
        c.V0 = g.ReadU32(c.GP + 1192);
        // The byte is sign-extended, so values 128–255 reach the routine as negative numbers.
        c.A0 = (uint)(sbyte)g.ReadU8(c.V0 + 65);
        c.V0 = g.ReadU32(c.V0 + 60);
        c.RA = 0x80032E00;
        // The routine's result comes back in V0 and decides whether the reset block below runs.
        Call(c, m, c.V0);
        // A nonzero result forces S1 to 1 so the equality test below succeeds; on a zero result S1
        // keeps the value it arrived with.
        if (c.V0 == 0x0) {
            c.V0 = 1;
        } else {
            c.V0 = 1;
            c.S1 = 1;
            c.V0 = 1;
        }
        // Reset after the pending routine reports success: func_80033EF8 runs first, then offsets
        // 64 and 65 and the routine pointer at 60 are cleared, and the accumulator at 40 is set to
        // 256, exactly one whole step, so execution resumes during this same call.
        if (c.S1 == c.V0) {
            c.RA = 0x80032E20;
            func_80033EF8(c, m);
            c.V1 = g.ReadU32(c.GP + 1192);
            g.WriteU8(c.V1 + 64, 0);
            c.A0 = g.ReadU32(c.GP + 1192);
            c.V0 = 256;
            g.WriteU16(c.V1 + 40, (ushort)c.V0);
            g.WriteU8(c.A0 + 65, 0);
            c.V0 = g.ReadU32(c.GP + 1192);
            g.WriteU32(c.V0 + 60, 0);
        }
        // Offset 40 is an accumulator with eight fractional bits and offset 38 the amount added
        // per call. The shift pair keeps bits 8–15 of the 16-bit sum as a signed byte, which
        // becomes S2, the number of whole steps due now. Example: 0x0080 + 0x0100 = 0x0180 gives
        // S2 = 1; an accumulator of 0xFD00 gives S2 = -3, so nothing runs until additions carry it
        // above 0x00FF.
        c.A2 = g.ReadU32(c.GP + 1192);
        c.V0 = g.ReadU16(c.A2 + 40);
        c.V1 = g.ReadU16(c.A2 + 38);
        c.V0 += c.V1;
        c.V1 = c.V0 << 16;
        c.S2 = (uint)((int)c.V1 >> 24);
        // With no whole step due only the new sum is stored; no counter moves, no instruction runs
        // and func_800A39D4 is not called.
        if ((int)c.S2 <= 0) {
            g.WriteU16(c.A2 + 40, (ushort)c.V0);
        } else {
            g.WriteU16(c.A2 + 40, (ushort)c.V0);
            c.V0 = g.ReadU16(c.A2 + 36);

            // Bit 0x8 of the 16-bit flags at offset 36 marks the stream as stopped; while it is
            // set the accumulator still grows but no step is taken and the final func_800A39D4
            // call is skipped.
            c.V0 = c.V0 & 0x8;
            if (c.V0 == 0x0) {
                // Offset 22 remembers the last value of offset 20 passed to func_800A3980, so that
                // call is made only when offset 20 has changed since; the handler at L18 writes
                // both fields together for the same reason.
                c.V1 = g.ReadU16(c.A2 + 20);
                c.V0 = g.ReadU16(c.A2 + 22);
                if (c.V0 != c.V1) {
                    c.A0 = g.ReadU32(c.GP + 1172);
                    c.A1 = (uint)(short)g.ReadU16(c.A2 + 20);
                    // Copying before the call keeps the remembered value in step even if the
                    // called routine changes offset 20.
                    g.WriteU16(c.A2 + 22, (ushort)c.V1);
                    c.RA = 0x80032EA8;
                    func_800A3980(c, m);
                }
                c.A1 = g.ReadU32(c.GP + 1192);
                // The whole steps about to be spent are removed from the accumulator, leaving only
                // its fraction; with a sum of 0x0180 and S2 = 1 the stored value becomes 0x0080.
                c.V0 = c.S2 << 8;
                c.V1 = g.ReadU16(c.A1 + 40);
                c.A0 = g.ReadU16(c.A1 + 36);
                c.V1 = c.V1 - c.V0;
                // Bit 0x1 of the flags selects simple mode, in which the counter at offset 26
                // moves by S2 directly and no instructions are read.
                c.A0 = c.A0 & 0x1;
                if (c.A0 == 0x0) {
                    g.WriteU16(c.A1 + 40, (ushort)c.V1);
                } else {
                    g.WriteU16(c.A1 + 40, (ushort)c.V1);
                    c.V0 = g.ReadU16(c.A1 + 26);
                    c.V1 = g.ReadU16(c.A1 + 24);
                    // The counter moves by S2 and is compared, as a signed 16-bit value, with the
                    // count at offset 24; while still below it, control goes straight to the final
                    // call at L84.
                    c.V0 += c.S2;
                    g.WriteU16(c.A1 + 26, (ushort)c.V0);
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0x0) {
                        goto L84;
                    }
                    // Reaching or passing the count sets the stopped bit. Bit 0x4 then decides the
                    // end position: set, the counter holds at count - 1; clear, it wraps by
                    // subtracting the count. Example: count 10, counter 8, S2 = 3 gives 11, which
                    // becomes 9 with bit 0x4 and 1 without.
                    c.V0 = g.ReadU16(c.A1 + 36);

                    c.V0 = c.V0 | 0x8;
                    g.WriteU16(c.A1 + 36, (ushort)c.V0);
                    c.V0 = c.V0 & 0x4;
                    if (c.V0 != 0x0) {
                        c.V0 = g.ReadU16(c.A1 + 24);

                        c.V0 = c.V0 - 1;
                        g.WriteU16(c.A1 + 26, (ushort)c.V0);
                        goto L84;
                    }
                    c.V0 = g.ReadU16(c.A1 + 26);
                    c.V1 = g.ReadU16(c.A1 + 24);

                    c.V0 = c.V0 - c.V1;
                    g.WriteU16(c.A1 + 26, (ushort)c.V0);
                    goto L84;
                }
                // Instruction mode. S3 stays 1 as the mask bit for every bit-numbered operand; S1
                // = 1 is the default request to advance one instruction, which each handler may
                // override.
                c.S1 = 1;
                c.S3 = c.S1;
                // Each pass runs one instruction. A handler that leaves S2 unchanged does not use
                // up a step, so several such instructions can run within one step; the loop ends
                // only when a handler decrements S2 to zero or sets it to 0, or when opcode 0
                // breaks out.
                do {
                    Poll(c, m);
                    c.V1 = g.ReadU32(c.GP + 1192);

                    // Offset 44 points at the current instruction: byte 0 is its opcode, byte 1
                    // its length in 4-byte words, and bytes 2 onward, or the words at offsets 4
                    // and 8, are its operands as each handler reads them.
                    c.V0 = g.ReadU32(c.V1 + 44);

                    c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 0);
                    // Opcode 0 ends the stream: the stopped bit is set, and bit 0x4 chooses
                    // between leaving the loop and restarting.
                    if (c.V0 == 0x0) {
                        c.V0 = g.ReadU16(c.V1 + 36);

                        c.V0 = c.V0 | 0x8;
                        g.WriteU16(c.V1 + 36, (ushort)c.V0);
                        c.V0 = c.V0 & 0x4;
                        if (c.V0 != 0x0) {
                            break;
                        }
                        // Restart places the pointer back at the first instruction, whose address
                        // is kept at offset 48, and resets the instruction index at offset 42 to
                        // 0.
                        c.V0 = g.ReadU32(c.V1 + 48);
                        g.WriteU16(c.V1 + 42, (ushort)0);
                        g.WriteU32(c.V1 + 44, c.V0);
                    }
                    c.V0 = g.ReadU32(c.GP + 1192);

                    c.V0 = g.ReadU32(c.V0 + 44);
                    // Opcodes 1 through 71 index the handler table. Subtracting 1 and comparing
                    // unsigned sends opcode 0, which becomes -1, and any opcode above 71 to the
                    // advance step with no handler run. Example: opcode 5 reads the entry at
                    // 0x800C567C + 16.
                    c.V0 = g.ReadU8(c.V0 + 0);
                    c.V0 = c.V0 - 1;
                    c.V0 = c.V0 << 24;
                    c.V1 = (uint)((int)c.V0 >> 24);
                    c.V0 = (uint)(c.V1 < 71 ? 1 : 0);
                    if (c.V0 == 0x0) {
                        c.V0 = 0x800c0000;
                    } else {
                        c.V0 = 0x800c0000;
                        c.V0 = c.V0 + 22140;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = g.ReadU32(c.V1 + 0);
                        // Each table entry is a handler address. The nested range tests find the
                        // matching label in a few comparisons, each leaf holding two or three
                        // exact matches.
                        uint b = c.V0;
                        if (b <= 0x80033610u) {
                            if (b <= 0x80033344u) {
                                if (b <= 0x80033198u) {
                                    if (b <= 0x80033034u) {
                                        if (b <= 0x80032ff8u) {
                                            if (b == 0x80032fd0u) {
                                                goto L0;
                                            }
                                            if (b == 0x80032ff8u) {
                                                goto L1;
                                            }
                                        } else {
                                            if (b == 0x8003301cu) {
                                                goto L2;
                                            }
                                            if (b == 0x80033034u) {
                                                goto L3;
                                            }
                                        }
                                    } else if (b <= 0x800330acu) {
                                        if (b == 0x8003305cu) {
                                            goto L4;
                                        }
                                        if (b == 0x800330acu) {
                                            goto L5;
                                        }
                                    } else {
                                        if (b == 0x8003310cu) {
                                            goto L10;
                                        }
                                        if (b == 0x80033198u) {
                                            goto L11;
                                        }
                                    }
                                } else if (b <= 0x8003326cu) {
                                    if (b <= 0x8003320cu) {
                                        if (b == 0x800331f0u) {
                                            goto L12;
                                        }
                                        if (b == 0x8003320cu) {
                                            goto L13;
                                        }
                                    } else {
                                        if (b == 0x8003323cu) {
                                            goto L14;
                                        }
                                        if (b == 0x8003326cu) {
                                            goto L15;
                                        }
                                    }
                                } else if (b <= 0x800332e4u) {
                                    if (b == 0x800332a8u) {
                                        goto L16;
                                    }
                                    if (b == 0x800332e4u) {
                                        goto L17;
                                    }
                                } else {
                                    if (b == 0x80033300u) {
                                        goto L18;
                                    }
                                    if (b == 0x80033344u) {
                                        goto L19;
                                    }
                                }
                            } else if (b <= 0x80033448u) {
                                if (b <= 0x800333b0u) {
                                    if (b <= 0x8003337cu) {
                                        if (b == 0x80033364u) {
                                            goto L20;
                                        }
                                        if (b == 0x8003337cu) {
                                            goto L21;
                                        }
                                    } else {
                                        if (b == 0x8003339cu) {
                                            goto L22;
                                        }
                                        if (b == 0x800333b0u) {
                                            goto L23;
                                        }
                                    }
                                } else if (b <= 0x80033408u) {
                                    if (b == 0x800333d8u) {
                                        goto L24;
                                    }
                                    if (b == 0x80033408u) {
                                        goto L26;
                                    }
                                } else {
                                    if (b == 0x8003342cu) {
                                        goto L27;
                                    }
                                    if (b == 0x80033448u) {
                                        goto L28;
                                    }
                                }
                            } else if (b <= 0x80033504u) {
                                if (b <= 0x80033494u) {
                                    if (b == 0x8003346cu) {
                                        goto L29;
                                    }
                                    if (b == 0x80033494u) {
                                        goto L30;
                                    }
                                } else {
                                    if (b == 0x800334c0u) {
                                        goto L31;
                                    }
                                    if (b == 0x80033504u) {
                                        goto L32;
                                    }
                                }
                            } else if (b <= 0x80033558u) {
                                if (b == 0x8003352cu) {
                                    goto L33;
                                }
                                if (b == 0x80033558u) {
                                    goto L34;
                                }
                            } else {
                                if (b == 0x80033574u) {
                                    goto L35;
                                }
                                if (b == 0x80033598u) {
                                    goto L36;
                                }
                                if (b == 0x80033610u) {
                                    goto L38;
                                }
                            }
                        } else if (b <= 0x800339b4u) {
                            if (b <= 0x80033828u) {
                                if (b <= 0x800336f8u) {
                                    if (b <= 0x80033698u) {
                                        if (b == 0x80033670u) {
                                            goto L39;
                                        }
                                        if (b == 0x80033698u) {
                                            goto L40;
                                        }
                                    } else {
                                        if (b == 0x800336bcu) {
                                            goto L41;
                                        }
                                        if (b == 0x800336f8u) {
                                            goto L43;
                                        }
                                    }
                                } else if (b <= 0x80033774u) {
                                    if (b == 0x8003375cu) {
                                        goto L44;
                                    }
                                    if (b == 0x80033774u) {
                                        goto L45;
                                    }
                                } else {
                                    if (b == 0x800337d4u) {
                                        goto L49;
                                    }
                                    if (b == 0x80033828u) {
                                        goto L50;
                                    }
                                }
                            } else if (b <= 0x800338c0u) {
                                if (b <= 0x80033890u) {
                                    if (b == 0x80033878u) {
                                        goto L51;
                                    }
                                    if (b == 0x80033890u) {
                                        goto L52;
                                    }
                                } else {
                                    if (b == 0x800338a8u) {
                                        goto L53;
                                    }
                                    if (b == 0x800338c0u) {
                                        goto L54;
                                    }
                                }
                            } else if (b <= 0x80033978u) {
                                if (b == 0x8003394cu) {
                                    goto L59;
                                }
                                if (b == 0x80033978u) {
                                    goto L61;
                                }
                            } else {
                                if (b == 0x8003399cu) {
                                    goto L62;
                                }
                                if (b == 0x800339b4u) {
                                    goto L63;
                                }
                            }
                        } else if (b <= 0x80033b3cu) {
                            if (b <= 0x80033a64u) {
                                if (b <= 0x800339e4u) {
                                    if (b == 0x800339ccu) {
                                        goto L64;
                                    }
                                    if (b == 0x800339e4u) {
                                        goto L65;
                                    }
                                } else {
                                    if (b == 0x80033a2cu) {
                                        goto L67;
                                    }
                                    if (b == 0x80033a64u) {
                                        goto L70;
                                    }
                                }
                            } else if (b <= 0x80033ae0u) {
                                if (b == 0x80033a94u) {
                                    goto L71;
                                }
                                if (b == 0x80033ae0u) {
                                    goto L72;
                                }
                            } else {
                                if (b == 0x80033b0cu) {
                                    goto L73;
                                }
                                if (b == 0x80033b3cu) {
                                    goto L74;
                                }
                            }
                        } else if (b <= 0x80033c30u) {
                            if (b <= 0x80033b98u) {
                                if (b == 0x80033b68u) {
                                    goto L75;
                                }
                                if (b == 0x80033b98u) {
                                    goto L76;
                                }
                            } else {
                                if (b == 0x80033be0u) {
                                    goto L77;
                                }
                                if (b == 0x80033c30u) {
                                    goto L78;
                                }
                            }
                        } else if (b <= 0x80033cfcu) {
                            if (b == 0x80033c8cu) {
                                goto L79;
                            }
                            if (b == 0x80033cfcu) {
                                goto L80;
                            }
                        } else {
                            if (b == 0x80033db8u) {
                                goto L81;
                            }
                            if (b == 0x80033de0u) {
                                goto L82;
                            }
                            if (b == 0x80033de8u) {
                                goto L83;
                            }
                        }
                        // An entry matching none of the known handlers is handed to the dispatcher
                        // as an address, and the method returns at once without the register
                        // restore at its end.
                        Call(c, m, c.V0);
                        return;
                        // L0 sets the counter at offset 26 to the signed operand byte 2 and spends
                        // one step.
                        L0: ;
                        c.V1 = g.ReadU32(c.GP + 1192);
                        c.V0 = g.ReadU32(c.V1 + 44);
                        c.V0 = g.ReadU8(c.V0 + 2);
                        c.S2 = c.S2 - 1;
                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        g.WriteU16(c.V1 + 26, (ushort)c.V0);
                        goto L83;
                        // L1 stores the signed operand byte 2 into the word at GP+1164 and
                        // advances.
                        L1: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        g.WriteU32(c.GP + 1164, c.V0);
                        goto L83;
                        // L2 sets the rate at offset 38 to 1, so the accumulator gains 1/256 of a
                        // step per call, and ends the loop with S1 = 0, leaving this same
                        // instruction current for the next step.
                        L2: ;
                        c.S2 = 0;
                        c.S1 = c.S2;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = 1;
                        g.WriteU16(c.V1 + 38, (ushort)c.V0);
                        goto L83;
                        // L3 is a delay: the accumulator becomes minus operand byte 2 whole steps
                        // and the loop ends, though the instruction still advances. Example:
                        // operand 3 stores 0xFD00; with a rate of 0x100 the sums 0xFE00, 0xFF00
                        // and 0x0000 give no step, so the next instruction runs on the fourth
                        // call.
                        L3: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU8(c.V0 + 2);

                        c.S2 = 0;
                        c.V0 = c.V0 << 8;
                        c.V0 = 0 - c.V0;
                        g.WriteU16(c.V1 + 40, (ushort)c.V0);
                        goto L83;
                        // L4 is a wait whose length adds a value from func_800A43B8: when the
                        // counter at offset 68 is 0 it is loaded with operand byte 2 plus the
                        // remainder of V0 divided by operand byte 3. An active countdown skips the
                        // reload and goes to L6.
                        L4: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU16(c.V0 + 68);
                        if (c.V0 != 0x0) {
                            goto L6;
                        }
                        c.RA = 0x8003307C;
                        func_800A43B8(c, m);
                        c.A1 = g.ReadU32(c.GP + 1192);

                        c.A0 = g.ReadU32(c.A1 + 44);

                        c.V1 = g.ReadU8(c.A0 + 3);

                        // A zero divisor skips the division, so HI keeps whatever it held before.
                        // C# throws for int.MinValue / -1, so that pair gets a fixed quotient and
                        // a zero remainder.
                        if (c.V1 != 0x0) {
                            if (c.V0 == 0x80000000 && c.V1 == 0xffffffffu) {
                                c.LO = 0x80000000;
                                c.HI = 0x0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        // Only the remainder in HI is used; the quotient in LO is discarded.
                        c.V1 = c.HI;
                        c.V0 = g.ReadU8(c.A0 + 2);

                        c.V0 = c.V0 + c.V1;
                        g.WriteU16(c.A1 + 68, (ushort)c.V0);
                        // L5 is a fixed-length wait: a zero counter at offset 68 is loaded with
                        // operand byte 2 before the shared countdown.
                        L5: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU16(c.V1 + 68);
                        if (c.V0 != 0x0) {
                            goto L7;
                        }
                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU8(c.V0 + 2);

                        g.WriteU16(c.V1 + 68, (ushort)c.V0);
                        L6: ;
                        c.V1 = g.ReadU32(c.GP + 1192);
                        // L7 is the shared countdown: while the decremented counter is nonzero the
                        // accumulator is set to 256 and the loop ends with S1 = 0, so this
                        // instruction repeats on the next step. Example: a load of 3 gives counts
                        // 2, 1 and 0 across three executions, and only the third advances.
                        L7: ;
                        c.V0 = g.ReadU16(c.V1 + 68);

                        c.V0 = c.V0 - 1;
                        g.WriteU16(c.V1 + 68, (ushort)c.V0);
                        c.V0 = c.V0 & 0xffff;
                        if (c.V0 != 0x0) {
                            c.V0 = 256;
                            goto L9;
                        }
                        // Once the count reaches zero the countdown spends one step and falls into
                        // L8, so the instruction advances normally.
                        c.V0 = 256;
                        L8: ;
                        // L8 is the tail for step-consuming handlers: one unit of S2 is spent
                        // before the advance check.
                        Poll(c, m);
                        c.S2 = c.S2 - 1;
                        goto L83;
                        L9: ;
                        g.WriteU16(c.V1 + 40, (ushort)c.V0);
                        goto L68;
                        // L10 steps the counter at offset 26 forward once per step until it equals
                        // the target in operand byte 2; a target of -1 means the last position,
                        // the low byte of offset 24 minus 1.
                        L10: ;
                        c.A1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.A1 + 44);

                        c.A0 = 0xffffffff;
                        c.V1 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V0 = g.ReadU8(c.V0 + 2);
                        if (c.V1 != c.A0) {
                            c.A1 = c.V0;
                        } else {
                            c.V0 = g.ReadU8(c.A1 + 24);
                            c.A1 = c.V0 - 1;
                        }
                        c.A0 = g.ReadU32(c.GP + 1192);
                        c.V0 = g.ReadU16(c.A0 + 26);
                        c.V1 = g.ReadU16(c.A0 + 24);
                        c.V0 = c.V0 + 1;
                        g.WriteU16(c.A0 + 26, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // Reaching the count at offset 24 wraps the counter to 0 and sets the
                        // stopped bit 0x8.
                        if (c.V0 == c.V1) {
                            c.V0 = g.ReadU16(c.A0 + 36);
                            g.WriteU16(c.A0 + 26, (ushort)0);
                            c.V0 = c.V0 | 0x8;
                            g.WriteU16(c.A0 + 36, (ushort)c.V0);
                        }
                        c.V0 = g.ReadU32(c.GP + 1192);

                        // The target is compared as a signed byte against the signed counter; a
                        // mismatch sets S1 = 0 so the instruction repeats. Example: count 8,
                        // target -1, counter 5: it becomes 6 and repeats, then 7 and advances.
                        c.V1 = c.A1 << 24;
                        c.V0 = (uint)(short)g.ReadU16(c.V0 + 26);

                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (c.V0 == c.V1) {
                            goto L8;
                        }
                        c.S1 = 0;
                        goto L8;
                        // L11 mirrors L10 moving backward: a decrement below zero wraps to count -
                        // 1, and the instruction repeats, spending one step each time, until the
                        // counter equals the signed operand byte 2.
                        L11: ;
                        c.A0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.A0 + 44);

                        c.V0 = g.ReadU16(c.A0 + 26);
                        c.A1 = g.ReadU8(c.V1 + 2);

                        c.V0 = c.V0 - 1;
                        g.WriteU16(c.A0 + 26, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        // Shifting left by 16 moves bit 15 of the new counter into the sign bit,
                        // so this test catches a step down from 0.
                        if ((int)c.V0 < 0) {
                            c.V0 = g.ReadU16(c.A0 + 24);

                            c.V0 = c.V0 - 1;
                            g.WriteU16(c.A0 + 26, (ushort)c.V0);
                        }
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = c.A1 << 24;
                        c.V0 = (uint)(short)g.ReadU16(c.V0 + 26);

                        c.V1 = (uint)((int)c.V1 >> 24);
                        if (c.V0 == c.V1) {
                            goto L8;
                        }
                        c.S1 = 0;
                        goto L8;
                        // L12 sets the rate at offset 38 from the 16-bit operand at instruction
                        // offset 2.
                        L12: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.V0 + 44);

                        c.V1 = g.ReadU16(c.V1 + 2);
                        g.WriteU16(c.V0 + 38, (ushort)c.V1);
                        goto L83;
                        // L13 clears bit 0 of the byte at index signed operand 2 in the array
                        // whose address is at offset 20 of the record pointed to by GP+1180; L14
                        // sets the same bit.
                        L13: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.GP + 1180);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V1 = g.ReadU32(c.V1 + 20);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = g.ReadU8(c.V1 + 0);

                        c.V0 = c.V0 & 0xfe;
                        g.WriteU8(c.V1 + 0, (byte)c.V0);
                        goto L83;
                        L14: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.GP + 1180);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V1 = g.ReadU32(c.V1 + 20);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = g.ReadU8(c.V1 + 0);

                        c.V0 = c.V0 | 0x1;
                        g.WriteU8(c.V1 + 0, (byte)c.V0);
                        goto L83;
                        // L15 is a conditional jump: when the byte at state offset 88 plus operand
                        // 2 equals operand 3, S1 becomes the signed operand byte 4, a jump
                        // relative to the current index; otherwise S1 = 1 and execution simply
                        // advances. L16 jumps on inequality instead. L26 writes the bytes compared
                        // here.
                        L15: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.A0 = g.ReadU32(c.V1 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.A0 + 2);

                        c.V1 = c.V1 + c.V0;
                        c.V1 = (uint)(sbyte)g.ReadU8(c.V1 + 88);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.A0 + 3);
                        if (c.V1 != c.V0) {
                            c.S1 = 1;
                            goto L83;
                        }
                        c.S1 = 1;
                        c.S1 = (uint)(sbyte)g.ReadU8(c.A0 + 4);
                        goto L83;
                        L16: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.A0 = g.ReadU32(c.V1 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.A0 + 2);

                        c.V1 = c.V1 + c.V0;
                        c.V1 = (uint)(sbyte)g.ReadU8(c.V1 + 88);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.A0 + 3);
                        if (c.V1 == c.V0) {
                            c.S1 = 1;
                            goto L83;
                        }
                        c.S1 = 1;
                        c.S1 = (uint)(sbyte)g.ReadU8(c.A0 + 4);
                        goto L83;
                        // L17 is an unconditional relative jump by the signed operand byte 2,
                        // carried out at the advance step; 1 behaves like a normal advance and 0
                        // leaves the position unchanged.
                        L17: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.S1 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        goto L83;
                        // L18 sets offsets 20 and 22 to the signed operand 2 and calls
                        // func_800A3980 with it and the word at GP+1172. Writing offset 22 too
                        // keeps the change check near the top of the method from repeating the
                        // call.
                        L18: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU8(c.V0 + 2);
                        c.A0 = g.ReadU32(c.GP + 1172);

                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        g.WriteU16(c.V1 + 20, (ushort)c.V0);
                        c.A1 = (uint)(short)g.ReadU16(c.V1 + 20);
                        g.WriteU16(c.V1 + 22, (ushort)c.V0);
                        c.RA = 0x80033330;
                        func_800A3980(c, m);
                        // The count at offset 24 is then taken from the 16-bit value at offset 10
                        // of the record at GP+1180.
                        c.V0 = g.ReadU32(c.GP + 1180);

                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU16(c.V0 + 10);
                        g.WriteU16(c.V1 + 24, (ushort)c.V0);
                        goto L83;
                        // L19 stores operand byte 2 at state offset 32 and ends the loop after
                        // advancing.
                        L19: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.V0 + 44);

                        c.V1 = g.ReadU8(c.V1 + 2);

                        c.S2 = 0;
                        g.WriteU8(c.V0 + 32, (byte)c.V1);
                        goto L83;
                        // L20 calls func_8004847C with the word at 0x1F800000 + 164 and 2; L21
                        // passes 3 instead and also ends the loop with S1 = 0, so it runs again on
                        // the next step.
                        L20: ;
                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);
                        c.A1 = 2;
                        c.RA = 0x80033374;
                        func_8004847C(c, m);
                        goto L83;
                        L21: ;
                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);
                        c.A1 = 3;
                        c.S2 = 0;
                        c.S1 = c.S2;
                        c.RA = 0x80033394;
                        func_8004847C(c, m);
                        goto L83;
                        // L22 calls func_80048548 with operand byte 2 and 1 by way of L25.
                        L22: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        goto L25;
                        // L23 calls func_80066E28 with operand byte 2 in A0, zeros in A1–A3 and a
                        // zero fifth argument stored at SP+16.
                        L23: ;
                        c.V0 = g.ReadU32(c.GP + 1192);
                        c.A1 = 0;
                        c.V0 = g.ReadU32(c.V0 + 44);
                        c.A2 = c.A1;

                        c.A0 = g.ReadU8(c.V0 + 2);
                        c.A3 = c.A1;
                        g.WriteU32(c.SP + 16, 0);
                        c.RA = 0x800333D0;
                        func_80066E28(c, m);
                        goto L83;
                        // L24 picks one of operand bytes 2 to 5 by the low two bits of
                        // func_800A43B8's V0 and passes it on through L25; for example a value of
                        // 6 selects byte 4.
                        L24: ;
                        c.RA = 0x800333E0;
                        func_800A43B8(c, m);
                        c.V1 = g.ReadU32(c.GP + 1192);
                        c.V1 = g.ReadU32(c.V1 + 44);
                        c.V0 = c.V0 & 3;

                        c.V0 = c.V0 + c.V1;
                        L25: ;
                        c.A0 = g.ReadU8(c.V0 + 2);
                        c.A1 = 1;
                        c.RA = 0x80033400;
                        func_80048548(c, m);
                        goto L83;
                        // L26 writes operand byte 3 into the byte array at state offset 88,
                        // indexed by signed operand 2.
                        L26: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.V0 + 44);

                        c.A0 = (uint)(sbyte)g.ReadU8(c.V1 + 2);

                        c.V1 = g.ReadU8(c.V1 + 3);

                        c.V0 = c.V0 + c.A0;
                        g.WriteU8(c.V0 + 88, (byte)c.V1);
                        goto L83;
                        // L27 calls func_8002348C with the address of state offset 92, 0 and 4;
                        // L28 writes operand byte 3 into the byte at offset 92 plus signed operand
                        // 2.
                        L27: ;
                        c.A1 = 0;
                        c.A0 = g.ReadU32(c.GP + 1192);

                        c.A2 = 4;
                        c.A0 = c.A0 + 92;
                        c.RA = 0x80033440;
                        func_8002348C(c, m);
                        goto L83;
                        L28: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.V0 + 44);

                        c.A0 = (uint)(sbyte)g.ReadU8(c.V1 + 2);

                        c.V1 = g.ReadU8(c.V1 + 3);

                        c.V0 = c.V0 + c.A0;
                        g.WriteU8(c.V0 + 92, (byte)c.V1);
                        goto L83;
                        // L29 calls the routine whose address is the word at instruction offset 4;
                        // L30 also passes the word at offset 8 in A0.
                        L29: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V0 = g.ReadU32(c.V0 + 4);
                        c.RA = 0x8003348C;
                        Call(c, m, c.V0);
                        goto L83;
                        L30: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.A0 = g.ReadU32(c.V0 + 8);

                        c.V0 = g.ReadU32(c.V0 + 4);
                        c.RA = 0x800334B8;
                        Call(c, m, c.V0);
                        goto L83;
                        // L31 works like L30, but the routine's result sets the condition bit 0x10
                        // in the flags when nonzero and clears it when zero, for the conditional
                        // jumps at L40 and L41.
                        L31: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.A0 = g.ReadU32(c.V0 + 8);

                        c.V0 = g.ReadU32(c.V0 + 4);
                        c.RA = 0x800334E4;
                        Call(c, m, c.V0);
                        if (c.V0 == 0x0) {
                            c.V1 = g.ReadU32(c.GP + 1192);
                            goto L48;
                        }
                        c.V1 = g.ReadU32(c.GP + 1192);
                        goto L47;
                        // L32 sets flag bit number operand 2 in the 16-bit flags at offset 36; L33
                        // clears it. The mask is 1 shifted by the low five bits of the operand, so
                        // operand 4 gives 0x10, the condition bit.
                        L32: ;
                        c.A0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.A0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = g.ReadU16(c.A0 + 36);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        g.WriteU16(c.A0 + 36, (ushort)c.V1);
                        goto L83;
                        L33: ;
                        c.A0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.A0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = g.ReadU16(c.A0 + 36);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = ~(0 | c.V0);
                        c.V1 = c.V1 & c.V0;
                        g.WriteU16(c.A0 + 36, (ushort)c.V1);
                        goto L83;
                        // L34 restarts the stream at the address in offset 48 with index 0; S1 = 0
                        // keeps the advance step from skipping the first instruction.
                        L34: ;
                        c.V0 = g.ReadU32(c.GP + 1192);
                        c.V1 = g.ReadU32(c.V0 + 48);
                        c.S1 = 0;
                        g.WriteU16(c.V0 + 42, (ushort)0);
                        g.WriteU32(c.V0 + 44, c.V1);
                        goto L83;
                        // L35 opens a counted loop in slot operand 2: its count, operand byte 3,
                        // goes into the byte at offset 80 plus the slot.
                        L35: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.V0 + 44);

                        c.A0 = (uint)(sbyte)g.ReadU8(c.V1 + 2);

                        c.V1 = g.ReadU8(c.V1 + 3);

                        c.V0 = c.V0 + c.A0;
                        g.WriteU8(c.V0 + 80, (byte)c.V1);
                        goto L37;
                        // L36 opens the same loop with a count of signed operand 3 plus the
                        // remainder of func_800A43B8's V0 by signed operand 4. A zero count
                        // becomes 1, since L38 decrements before testing and a byte count of 0
                        // would wrap to 255.
                        L36: ;
                        c.RA = 0x800335A0;
                        func_800A43B8(c, m);
                        c.A1 = g.ReadU32(c.GP + 1192);

                        c.A0 = g.ReadU32(c.A1 + 44);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.A0 + 4);
                        if (c.V1 != 0x0) {
                            if (c.V0 == 0x80000000 && c.V1 == 0xffffffffu) {
                                c.LO = 0x80000000;
                                c.HI = 0x0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.V0 = (uint)(sbyte)g.ReadU8(c.A0 + 3);

                        c.S0 = c.V0 + c.V1;
                        if (c.S0 == 0x0) {
                            c.S0 = 1;
                        }
                        c.V0 = (uint)(sbyte)g.ReadU8(c.A0 + 2);

                        c.V0 = c.A1 + c.V0;
                        g.WriteU8(c.V0 + 80, (byte)c.S0);
                        // L37 stores the index of the following instruction, offset 42 plus 1, as
                        // the slot's return point at offset 84 plus the slot; only the low byte is
                        // kept, so return indexes above 255 do not survive.
                        L37: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.A0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);

                        c.V0 = g.ReadU8(c.V1 + 42);

                        c.V1 = c.V1 + c.A0;
                        c.V0 = c.V0 + 1;
                        g.WriteU8(c.V1 + 84, (byte)c.V0);
                        goto L83;
                        // L38 closes the loop: the slot's count is decremented, and while it is
                        // nonzero control jumps to the stored return index. A count of 3 runs the
                        // body three times: 3 to 2 and 2 to 1 jump back, 1 to 0 falls through.
                        L38: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);

                        c.V1 = c.V1 + c.V0;
                        c.V0 = g.ReadU8(c.V1 + 80);

                        c.V0 = c.V0 - 1;
                        g.WriteU8(c.V1 + 80, (byte)c.V0);
                        c.V0 = c.V0 & 0xff;
                        if (c.V0 == 0x0) {
                            goto L83;
                        }
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.V0 + 44);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.V1 + 2);

                        c.V0 = c.V0 + c.V1;
                        c.A0 = g.ReadU8(c.V0 + 84);
                        goto L60;
                        // L39 copies the word at instruction offset 4 to state offset 52 and the
                        // 16-bit operand at offset 2 to state offset 56.
                        L39: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.A0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU32(c.V0 + 4);
                        g.WriteU32(c.V1 + 52, c.V0);
                        c.V0 = g.ReadU16(c.A0 + 2);
                        g.WriteU16(c.V1 + 56, (ushort)c.V0);
                        goto L83;
                        // L40 jumps when the condition bit 0x10 is set; L41 jumps when it is
                        // clear.
                        L40: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU16(c.V1 + 36);

                        c.V0 = c.V0 & 0x10;
                        if (c.V0 != 0x0) {
                            goto L42;
                        }
                        goto L83;
                        L41: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU16(c.V1 + 36);

                        c.V0 = c.V0 & 0x10;
                        if (c.V0 != 0x0) {
                            goto L83;
                        }
                        // L42 calls func_80033EA8 with the signed index at offset 42 plus signed
                        // operand 2, and S1 = 0 stops the advance step from moving again; operand
                        // -3 at index 10 targets index 7.
                        L42: ;
                        c.V0 = g.ReadU32(c.V1 + 44);
                        c.V1 = (uint)(short)g.ReadU16(c.V1 + 42);

                        c.A0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.S1 = 0;
                        c.A0 = c.V1 + c.A0;
                        c.RA = 0x800336F0;
                        func_80033EA8(c, m);
                        goto L83;
                        // L43 sets the condition bit when the remainder of func_800A43B8's V0 by
                        // operand byte 2 is below operand byte 3 and clears it otherwise. Example:
                        // operands 100 and 25 set it for remainders 0 to 24.
                        L43: ;
                        c.RA = 0x80033700;
                        func_800A43B8(c, m);
                        c.A1 = g.ReadU32(c.GP + 1192);

                        c.A0 = g.ReadU32(c.A1 + 44);

                        c.V1 = g.ReadU8(c.A0 + 2);

                        if (c.V1 != 0x0) {
                            if (c.V0 == 0x80000000 && c.V1 == 0xffffffffu) {
                                c.LO = 0x80000000;
                                c.HI = 0x0;
                            } else {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V1 = c.HI;
                        c.V0 = g.ReadU8(c.A0 + 3);

                        c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                        if (c.V1 != 0x0) {
                            c.V0 = g.ReadU16(c.A1 + 36);
                            c.V0 = c.V0 | 0x10;
                            g.WriteU16(c.A1 + 36, (ushort)c.V0);
                            goto L83;
                        }
                        c.V0 = g.ReadU16(c.A1 + 36);

                        c.V0 = c.V0 & 0xffef;
                        g.WriteU16(c.A1 + 36, (ushort)c.V0);
                        goto L83;
                        // L44 and L45 load S0 from offset 80 or 84 of the record whose address is
                        // the word at 0x1F800000 + 164; L46 then copies bit number operand 2 of S0
                        // into the condition bit.
                        L44: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.S0 = g.ReadU32(c.V0 + 80);
                        goto L46;
                        L45: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.S0 = g.ReadU32(c.V0 + 84);
                        L46: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 == 0x0) {
                            goto L48;
                        }
                        L47: ;
                        c.V0 = g.ReadU16(c.V1 + 36);

                        c.V0 = c.V0 | 0x10;
                        g.WriteU16(c.V1 + 36, (ushort)c.V0);
                        goto L83;
                        L48: ;
                        c.V0 = g.ReadU16(c.V1 + 36);

                        c.V0 = c.V0 & 0xffef;
                        g.WriteU16(c.V1 + 36, (ushort)c.V0);
                        goto L83;
                        // L49 sets the condition bit when the byte at 0x800F0000 - 5844 + 8 plus
                        // signed operand 2 is nonzero and clears it otherwise.
                        L49: ;
                        c.A0 = g.ReadU32(c.GP + 1192);

                        c.V1 = g.ReadU32(c.A0 + 44);

                        c.V0 = 0x800F0000;
                        c.V1 = (uint)(sbyte)g.ReadU8(c.V1 + 2);

                        c.V0 = c.V0 - 5844;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = g.ReadU8(c.V1 + 8);
                        if (c.V0 != 0x0) {
                            c.V0 = g.ReadU16(c.A0 + 36);
                            c.V0 = c.V0 | 0x10;
                            g.WriteU16(c.A0 + 36, (ushort)c.V0);
                            goto L83;
                        }
                        c.V0 = g.ReadU16(c.A0 + 36);

                        c.V0 = c.V0 & 0xffef;
                        g.WriteU16(c.A0 + 36, (ushort)c.V0);
                        goto L83;
                        // L50 calls the routine at instruction offset 4 with signed operand 2; a
                        // nonzero result goes to L58.
                        L50: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.S0 = g.ReadU32(c.V0 + 4);

                        c.A0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.RA = 0x80033848;
                        Call(c, m, c.S0);
                        if (c.V0 != 0x0) {
                            c.V0 = 5;
                            goto L58;
                        }
                        // On a zero result the routine is parked at offset 60 with its operand at
                        // 65 and 5 at 64, so the call at the start of later updates retries it;
                        // L57 then saves the resume index.
                        c.V0 = 5;
                        c.V1 = g.ReadU32(c.GP + 1192);
                        g.WriteU8(c.V1 + 64, (byte)c.V0);
                        c.A0 = g.ReadU32(c.GP + 1192);
                        g.WriteU32(c.V1 + 60, c.S0);
                        c.V0 = g.ReadU32(c.A0 + 44);

                        c.V0 = g.ReadU8(c.V0 + 2);

                        g.WriteU8(c.A0 + 65, (byte)c.V0);
                        goto L57;
                        // L51 to L54 test bit operand 2 of the word at offset 80 or 84 of the
                        // shared record, used directly or inverted, and carry a code from 1 to 4
                        // in A0.
                        L51: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.S0 = g.ReadU32(c.V0 + 80);
                        c.A0 = 1;
                        goto L56;
                        L52: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.S0 = g.ReadU32(c.V0 + 84);
                        c.A0 = 2;
                        goto L56;
                        L53: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.V0 = g.ReadU32(c.V0 + 80);
                        c.A0 = 3;
                        goto L55;
                        L54: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.V0 = g.ReadU32(c.V0 + 84);
                        c.A0 = 4;
                        L55: ;
                        // L53 and L54 invert the word before the bit test, so a clear bit counts
                        // as a match.
                        c.S0 = ~(0 | c.V0);
                        L56: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = c.S0 & c.V0;
                        // A set bit stores the code at offset 64 and the operand at 65, followed
                        // by L57; a clear bit goes to L58.
                        if (c.V0 == 0x0) {
                            goto L58;
                        }
                        g.WriteU8(c.V1 + 64, (byte)c.A0);
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU8(c.V0 + 2);

                        g.WriteU8(c.V1 + 65, (byte)c.V0);
                        // L57 saves the index after this instruction, offset 42 plus 1, at offset
                        // 66; L59 jumps there later while offset 64 is nonzero.
                        L57: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU16(c.V1 + 42);

                        c.V0 = c.V0 + 1;
                        g.WriteU16(c.V1 + 66, (ushort)c.V0);
                        goto L83;
                        // L58 ends the wait with S1 = 0 and calls func_80033EF8, the same call the
                        // reset block near the top makes.
                        L58: ;
                        c.S1 = 0;
                        c.RA = 0x80033944;
                        func_80033EF8(c, m);
                        goto L83;
                        // L59 jumps to the index saved at offset 66 when the code at offset 64 is
                        // nonzero; with a zero code execution just advances.
                        L59: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU8(c.V1 + 64);

                        if (c.V0 == 0x0) {
                            goto L83;
                        }
                        c.A0 = g.ReadU16(c.V1 + 66);

                        // L60 is the jump path shared with L38: S1 = 0 and func_80033EA8 receives
                        // the target index in A0.
                        L60: ;
                        c.S1 = 0;
                        c.RA = 0x80033970;
                        func_80033EA8(c, m);
                        goto L83;
                        // L61 clears the code and operand at offsets 64 and 65, sets S1 = 0 and
                        // calls func_80033EF8.
                        L61: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        g.WriteU8(c.V0 + 64, (byte)0);
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.S1 = 0;
                        g.WriteU8(c.V0 + 65, (byte)0);
                        c.RA = 0x80033994;
                        func_80033EF8(c, m);
                        goto L83;
                        // L62 to L65 wait on a bit: they pick the word at offset 80 or 84, plain
                        // or inverted, and when bit operand 2 of it is set the instruction
                        // advances; otherwise L66 ends the loop with S1 = 0, so the test repeats
                        // on the next step.
                        L62: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.S0 = g.ReadU32(c.V0 + 80);
                        goto L66;
                        L63: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.V0 = g.ReadU32(c.V0 + 80);

                        c.S0 = ~(0 | c.V0);
                        goto L66;
                        L64: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.S0 = g.ReadU32(c.V0 + 84);
                        goto L66;
                        L65: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.V0 = g.ReadU32(c.V0 + 84);

                        c.S0 = ~(0 | c.V0);
                        L66: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V0 = c.S0 & c.V0;
                        if (c.V0 != 0x0) {
                            goto L83;
                        }
                        c.S2 = 0;
                        goto L69;
                        // L67 waits until the signed 16-bit value at offset 78 of the record at
                        // offset 128 of the shared record reaches signed operand 2; while it is
                        // smaller the loop ends without advancing.
                        L67: ;
                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 128);

                        c.V1 = g.ReadU32(c.V1 + 44);

                        c.V0 = (uint)(short)g.ReadU16(c.V0 + 78);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.V1 + 2);

                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (c.V0 == 0x0) {
                            goto L83;
                        }
                        // L68 ends the loop and keeps the instruction current; L69 only keeps it
                        // current.
                        L68: ;
                        c.S2 = 0;
                        L69: ;
                        c.S1 = 0;
                        goto L83;
                        // L70 sets bit operand 2 + 17 of the word at GP+1168; operand 2 gives bit
                        // 19.
                        L70: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = g.ReadU32(c.GP + 1168);

                        c.V0 = c.V0 + 17;
                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        g.WriteU32(c.GP + 1168, c.V1);
                        goto L83;
                        // L71 stops the stream when bit operand 2 + 17 of the word at offset 84 is
                        // set: the loop ends, the instruction stays current and the stopped bit
                        // 0x8 is set; otherwise it advances.
                        L71: ;
                        c.A0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.A0 + 44);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.V0 + 2);

                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.V1 = c.V1 + 17;
                        c.V0 = g.ReadU32(c.V0 + 84);

                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0x0) {
                            goto L83;
                        }
                        c.S2 = 0;
                        c.V0 = g.ReadU16(c.A0 + 36);

                        c.S1 = c.S2;
                        c.V0 = c.V0 | 0x8;
                        g.WriteU16(c.A0 + 36, (ushort)c.V0);
                        goto L83;
                        // L72 and L73 set and clear bit operand 2 in the word at offset 80 of the
                        // shared record; L74 and L75 do the same at offset 84.
                        L72: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = g.ReadU32(c.A0 + 80);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        g.WriteU32(c.A0 + 80, c.V1);
                        goto L83;
                        L73: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V0 = g.ReadU32(c.A0 + 80);

                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.V1 = ~(0 | c.V1);
                        c.V0 = c.V0 & c.V1;
                        g.WriteU32(c.A0 + 80, c.V0);
                        goto L83;
                        L74: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V1 = g.ReadU32(c.A0 + 84);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        g.WriteU32(c.A0 + 84, c.V1);
                        goto L83;
                        L75: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        c.V0 = g.ReadU32(c.A0 + 84);

                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.V1 = ~(0 | c.V1);
                        c.V0 = c.V0 & c.V1;
                        g.WriteU32(c.A0 + 84, c.V0);
                        goto L83;
                        // L76 addresses element operand 2 of an array with 96-byte elements (index
                        // times 3, then shifted left by 5) that starts at the word at offset 4 of
                        // the record at offset 124, and sets bit operand 3 of its 16-bit field at
                        // 78; L77 clears it. Example: operand 2 = 2 addresses byte 192.
                        L76: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.A1 = g.ReadU32(c.V0 + 44);

                        c.V0 = 0x1F800000;
                        c.V0 = g.ReadU32(c.V0 + 164);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.A1 + 2);

                        c.V0 = g.ReadU32(c.V0 + 124);
                        c.A0 = c.V1 << 1;

                        c.A0 = c.A0 + c.V1;

                        c.V0 = g.ReadU32(c.V0 + 4);

                        c.A0 = c.A0 << 5;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = (uint)(sbyte)g.ReadU8(c.A1 + 3);

                        c.V1 = g.ReadU16(c.A0 + 78);

                        c.V0 = c.S3 << ((int)c.V0 & 31);
                        c.V1 = c.V1 | c.V0;
                        g.WriteU16(c.A0 + 78, (ushort)c.V1);
                        goto L83;
                        L77: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.A1 = g.ReadU32(c.V0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.A1 + 2);
                        c.V1 = 0x1F800000;

                        c.V1 = g.ReadU32(c.V1 + 164);

                        c.A0 = c.V0 << 1;
                        c.A0 = c.A0 + c.V0;
                        c.A0 = c.A0 << 5;
                        c.V0 = g.ReadU32(c.V1 + 124);

                        c.V1 = (uint)(sbyte)g.ReadU8(c.A1 + 3);

                        c.V0 = g.ReadU32(c.V0 + 4);

                        c.V1 = c.S3 << ((int)c.V1 & 31);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = g.ReadU16(c.A0 + 78);

                        c.V1 = ~(0 | c.V1);
                        c.V0 = c.V0 & c.V1;
                        g.WriteU16(c.A0 + 78, (ushort)c.V0);
                        goto L83;
                        // L78 acts only for operand 2 = 0: when the 16-bit value at offset 30 of
                        // the record at offset 8 is neither 0 nor 4, func_80027F40 is called with
                        // 1 in A0 and the shared record in A1.
                        L78: ;
                        c.V0 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 44);

                        c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 2);
                        if (c.V0 != 0x0) {
                            goto L83;
                        }
                        c.A1 = 0x1F800000;
                        c.A1 = g.ReadU32(c.A1 + 164);

                        c.V0 = g.ReadU32(c.A1 + 8);

                        c.V1 = g.ReadU16(c.V0 + 30);
                        if (c.V1 == 0x0) {
                            c.V0 = 4;
                            goto L83;
                        }
                        c.V0 = 4;
                        if (c.V1 == c.V0) {
                            goto L83;
                        }
                        c.A0 = 1;
                        c.RA = 0x80033C84;
                        func_80027F40(c, m);
                        goto L83;
                        // L79 follows the words at offsets 116, 8, 20 and 0 from the shared record
                        // to another record and clears bits 1–5 of its 16-bit field at 14 with the
                        // mask 0xffc1 before ORing in the operand halfword at instruction offset
                        // 2.
                        L79: ;
                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);

                        c.V0 = g.ReadU32(c.A0 + 116);

                        c.V0 = g.ReadU32(c.V0 + 8);

                        c.V0 = g.ReadU32(c.V0 + 20);

                        c.V1 = g.ReadU32(c.V0 + 0);
                        c.V0 = g.ReadU16(c.V1 + 14);
                        c.V0 = c.V0 & 0xffc1;
                        g.WriteU16(c.V1 + 14, (ushort)c.V0);
                        c.V0 = g.ReadU32(c.A0 + 116);

                        c.V0 = g.ReadU32(c.V0 + 8);
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V0 + 20);

                        c.V1 = g.ReadU32(c.V1 + 44);
                        c.A0 = g.ReadU32(c.V0 + 0);

                        c.V1 = g.ReadU16(c.V1 + 2);
                        c.V0 = g.ReadU16(c.A0 + 14);

                        c.V0 = c.V0 | c.V1;
                        g.WriteU16(c.A0 + 14, (ushort)c.V0);
                        goto L83;
                        // L80 does nothing when bit 0x10000000 of the word at offset 84 is set.
                        L80: ;
                        c.A0 = 0x1F800000;
                        c.A0 = g.ReadU32(c.A0 + 164);

                        c.V0 = g.ReadU32(c.A0 + 84);
                        c.V1 = 0x10000000;

                        c.V0 = c.V0 & c.V1;
                        if (c.V0 != 0x0) {
                            goto L83;
                        }
                        c.V0 = g.ReadU32(c.A0 + 116);
                        // A nonzero address at offset 116 leads, through the same chain as L79, to
                        // a record that gets bit 0x10 set at offset 14 and is passed to
                        // func_8003BAF0.
                        if (c.V0 != 0x0) {
                            c.V0 = g.ReadU32(c.V0 + 8);

                            c.V0 = g.ReadU32(c.V0 + 20);

                            c.V1 = g.ReadU32(c.V0 + 0);
                            c.V0 = g.ReadU16(c.V1 + 14);

                            c.V0 = c.V0 | 0x10;
                            g.WriteU16(c.V1 + 14, (ushort)c.V0);
                            c.V0 = g.ReadU32(c.A0 + 116);

                            c.V0 = g.ReadU32(c.V0 + 8);

                            c.V0 = g.ReadU32(c.V0 + 20);

                            c.A0 = g.ReadU32(c.V0 + 0);
                            c.RA = 0x80033D78;
                            func_8003BAF0(c, m);
                        }
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU8(c.V0 + 2);

                        // Operand byte 2 is written three times at SP+24 to SP+26, and
                        // func_8004B54C receives 2, that stack address and signed operand 3.
                        g.WriteU8(c.SP + 26, (byte)c.V0);
                        g.WriteU8(c.SP + 25, (byte)c.V0);
                        g.WriteU8(c.SP + 24, (byte)c.V0);
                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.A0 = 2;
                        c.A2 = (uint)(sbyte)g.ReadU8(c.V0 + 3);
                        c.A1 = c.SP + 24;
                        c.RA = 0x80033DB0;
                        func_8004B54C(c, m);
                        goto L83;
                        // L81 copies the instruction's words at offsets 4 and 8 to state offsets
                        // 72 and 76.
                        L81: ;
                        c.V1 = g.ReadU32(c.GP + 1192);

                        c.V0 = g.ReadU32(c.V1 + 44);

                        c.A0 = g.ReadU32(c.V1 + 44);

                        c.V0 = g.ReadU32(c.V0 + 4);
                        g.WriteU32(c.V1 + 72, c.V0);
                        c.V0 = g.ReadU32(c.A0 + 8);
                        g.WriteU32(c.V1 + 76, c.V0);
                        goto L83;
                        // L82 calls func_80033F30 and advances.
                        L82: ;
                        c.RA = 0x80033DE8;
                        func_80033F30(c, m);
                    }
                    // L83 is the advance step. S1 = 0 leaves the position to the handler. S1 = 1
                    // moves to the next instruction by adding one to the index at offset 42 and
                    // the byte-1 length times 4 to the pointer. Any other S1 is a jump of that
                    // many instructions relative to the current index, made through func_80033EA8.
                    // Example: a length byte of 3 moves the pointer 12 bytes.
                    L83: ;
                    if (c.S1 != 0x0) {
                        if (c.S1 == c.S3) {
                            c.A0 = g.ReadU32(c.GP + 1192);

                            c.V0 = g.ReadU16(c.A0 + 42);

                            c.V1 = g.ReadU32(c.A0 + 44);

                            c.V0 = c.V0 + 1;
                            g.WriteU16(c.A0 + 42, (ushort)c.V0);
                            // The length byte is sign-extended, so a value of 128 or more would
                            // move the pointer backward.
                            c.V0 = (uint)(sbyte)g.ReadU8(c.V1 + 1);
                            c.V0 = c.V0 << 2;
                            c.V1 = c.V1 + c.V0;
                            g.WriteU32(c.A0 + 44, c.V1);
                            // The continue goes straight to the S2 test; S1 is already 1, so
                            // skipping the reset below changes nothing.
                            continue;
                        }
                        c.V0 = g.ReadU32(c.GP + 1192);

                        // The jump target is the signed current index plus S1; S1 = 2 at index 5
                        // targets index 7.
                        c.A0 = (uint)(short)g.ReadU16(c.V0 + 42);

                        c.A0 = c.A0 + c.S1;
                        c.RA = 0x80033E3C;
                        func_80033EA8(c, m);
                    }
                    // Restores the default advance request for the next pass.
                    c.S1 = 1;
                } while ((int)c.S2 > 0);
                // After the loop, an instruction left at opcode 0 marks the stream stopped,
                // whichever way the loop ended.
                c.V1 = g.ReadU32(c.GP + 1192);

                c.V0 = g.ReadU32(c.V1 + 44);

                c.V0 = (uint)(sbyte)g.ReadU8(c.V0 + 0);
                if (c.V0 == 0x0) {
                    c.V0 = g.ReadU16(c.V1 + 36);

                    c.V0 = c.V0 | 0x8;
                    g.WriteU16(c.V1 + 36, (ushort)c.V0);
                }
                // L84: both modes finish by calling func_800A39D4 with the word at GP+1172 and the
                // signed counter at offset 26.
                L84: ;
                c.V0 = g.ReadU32(c.GP + 1192);

                c.A0 = g.ReadU32(c.GP + 1172);

                c.A1 = (uint)(short)g.ReadU16(c.V0 + 26);
                c.RA = 0x80033E8C;
                func_800A39D4(c, m);
            }
        }
        // Reloads RA and S0–S3 from this method's stack frame and pops its 56 bytes; the early
        // return after an unmatched handler address does not reach this.
        c.RA = g.ReadU32(c.SP + 48);

        c.S3 = g.ReadU32(c.SP + 44);

        c.S2 = g.ReadU32(c.SP + 40);

        c.S1 = g.ReadU32(c.SP + 36);

        c.S0 = g.ReadU32(c.SP + 32);

        c.SP = c.SP + 56;
    }
}
