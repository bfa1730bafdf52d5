/*
 * Three handlers that format one value each and share one CPU state. S1 walks a list of argument
 * words, S3 holds flag bits, S4 holds a precision where a negative value means none, and S7 points
 * at the current format byte. Stack words at SP+56, SP+60, SP+64, SP+68 and SP+72 hold a running
 * count, a minimum, a trailing-zero count, a width and a digit-table pointer. func_801B629C and
 * func_801B630C write base-16 or base-10 digits backwards into bytes just below SP+56, and
 * func_801B62AC measures a string instead. Each then runs the same padding sequence, sending
 * characters one at a time through func_801B6730 in A0, and continues in func_801B6020.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    /// <summary>
    /// Converts the next 32-bit word to hexadecimal digits, looked up in the table whose address is
    /// at SP+72, then pads and emits them. FP is set to 0 and stays 0, so no leading sign byte is
    /// printed here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801B629C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // S1 is advanced first and the word is read from S1 - 4, so S1 ends pointing at the
        // following argument.
        c.S1 = c.S1 + 4u;
        c.V1 = a.ReadU32(c.S1 - 4u);
        // A1 is the divisor for each digit step, so 16 yields one hex digit per pass.
        c.A1 = 16u;
        c.FP = 0u;
        // S4 is stored at SP+60 on both paths. A non-negative S4 also clears the flag with value
        // 32, because 4294967263 has only that bit clear. This keeps the later zero-fill branch,
        // which needs (S3 & 48) == 32, from running.
        if ((int)c.S4 < 0) {
            a.WriteU32(c.SP + 60u, c.S4);
        } else {
            a.WriteU32(c.SP + 60u, c.S4);
            c.V0 = 4294967263u;
            c.S3 = c.S3 & c.V0;
        }
        // A zero value with a stored precision of 0 skips digit generation. Then V0 = SP - (SP +
        // 56) = -56, so S6 becomes 0 and no digits are printed. A zero value with any other
        // precision still yields one digit.
        if (c.V1 != 0u) {
            c.S2 = c.SP + 56u;
        } else {
            c.S2 = c.SP + 56u;
            c.A3 = a.ReadU32(c.SP + 60u);
            if (c.A3 == 0u) {
                c.V0 = c.SP - c.S2;
                goto L0;
            }
            c.V0 = c.SP - c.S2;
        }

        // Digits come out least significant first. Each pass divides V1 by A1, reads the table
        // byte at the remainder and moves S2 down one byte. The byte is stored inside the loop
        // only while the quotient is nonzero, and the last one is stored after the break, so S2
        // ends at the most significant digit.
        while (true) {
            Interrupts.Poll(c, m);
            if (c.A1 != 0u) {
                c.LO = c.V1 / c.A1;
                c.HI = c.V1 % c.A1;
            }

            if (c.A1 == 0) {
                Bios.Break(c, m);
            }

            // Example: 47 gives quotient 2 and remainder 15, so table[15] is stored at SP+55. Then
            // 2 gives quotient 0 and remainder 2, so table[2] is stored at SP+54 after the break,
            // leaving S2 = SP + 54.
            c.V1 = c.LO;
            c.V0 = c.HI;
            c.A3 = a.ReadU32(c.SP + 72u);
            c.V0 = c.A3 + c.V0;
            c.A0 = a.ReadU8(c.V0);
            c.S2 = c.S2 - 1u;
            if (c.V1 == 0u) {
                break;
            }

            a.WriteU8(c.S2, (byte)(c.A0));
        }

        a.WriteU8(c.S2, (byte)(c.A0));
        // SP+72 is overwritten with a fixed table address once the digits are built, so later
        // conversions read from there unless it is replaced.
        c.A3 = 2149318656u;
        c.A3 = c.A3 + 584u;
        // Flag 8 prepends one '0' (48) only when the divisor is 8 and the leading digit, compared
        // as a sign-extended byte, is not already '0'. With a divisor of 16 this path jumps to L0
        // and adds nothing.
        c.V0 = c.S3 & 8u;
        if (c.V0 == 0u) {
            a.WriteU32(c.SP + 72u, c.A3);
        } else {
            a.WriteU32(c.SP + 72u, c.A3);
            c.V0 = 8u;
            if (c.A1 != c.V0) {
                c.V0 = c.SP - c.S2;
                goto L0;
            }
            c.V0 = c.SP - c.S2;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = 48u;
            if (c.V0 == c.V1) {
                c.V0 = c.SP - c.S2;
                goto L0;
            }
            c.V0 = c.SP - c.S2;
            c.S2 = c.S2 - 1u;
            a.WriteU8(c.S2, (byte)(c.V1));
        }

        c.V0 = c.SP - c.S2;
        // S6 is the digit count, SP + 56 - S2; in the example above that is 2.
        L0:
        c.S6 = c.V0 + 56u;
        // S4 totals the fixed part of the output. It counts the digits and the trailing zeros
        // stored at SP+64. It adds 1 when FP holds a leading byte and 2 for the two-byte prefix
        // that flag 64 emits.
        c.A3 = a.ReadU32(c.SP + 64u);
        if (c.FP == 0u) {
            c.S4 = c.S6 + c.A3;
        } else {
            c.S4 = c.S6 + c.A3;
            c.S4 = c.S4 + 1u;
        }

        c.V0 = c.S3 & 64u;
        if (c.V0 != 0u) {
            c.S4 = c.S4 + 2u;
        }

        // S5 becomes the larger of the value at SP+60 and S4, compared as signed ints, so a
        // negative stored precision leaves S5 = S4. Example: a precision of 5 and an S4 of 2 give
        // S5 = 5.
        c.S5 = a.ReadU32(c.SP + 60u);
        c.V0 = (int)(c.S5) < (int)(c.S4) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = c.S3 & 48u;
        } else {
            c.V0 = c.S3 & 48u;
            c.S5 = c.S4;
        }

        // When neither flag 16 nor flag 32 is set, spaces (32) fill from S5 up to the width at
        // SP+68 before anything else. A0 is reloaded from FP after each call because func_801B6730
        // takes its character in A0.
        if (c.V0 != 0u) {
            c.A0 = c.FP;
        } else {
            c.A0 = c.FP;
            c.A3 = a.ReadU32(c.SP + 68u);
            if (c.A3 == 0u) {
                c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            } else {
                c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.S0 = c.S5;
                } else {
                    c.S0 = c.S5;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = 32u;
                        c.RA = 0x801B649C;
                        func_801B6730(c, m);
                        c.A3 = a.ReadU32(c.SP + 68u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            break;
                        }

                        c.A0 = c.FP;
                    }

                    c.A0 = c.FP;
                }
            }
        }

        // A nonzero FP is itself the byte handed to func_801B6730, so it is printed after any left
        // padding and before any prefix or zeros.
        if (c.A0 == 0u) {
            c.V0 = c.S3 & 64u;
        } else {
            c.V0 = c.S3 & 64u;
            c.RA = 0x801B64C0;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64u;
        }

        // Flag 64 prints '0' and then the byte at S7, the current format character, as a two-byte
        // prefix.
        if (c.V0 == 0u) {
            c.V1 = c.S3 & 48u;
        } else {
            c.V1 = c.S3 & 48u;
            c.A0 = 48u;
            c.RA = 0x801B64D4;
            func_801B6730(c, m);
            c.A0 = (uint)((sbyte)(a.ReadU8(c.S7)));
            c.RA = 0x801B64E0;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48u;
        }

        // When only the 32 bit of the 48 mask is set, the gap from S5 to the width is filled with
        // '0' after the prefix instead of with spaces before it.
        c.V0 = 32u;
        if (c.V1 == c.V0) {
            c.A3 = a.ReadU32(c.SP + 68u);
            c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48u;
                    c.RA = 0x801B650C;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                } while (c.V0 != 0u);
            }
        }

        // Zeros are emitted from S4 up to the value at SP+60. Because S4 already counts the sign
        // and prefix, SP+60 = 5 with S4 = 2 gives three '0' bytes.
        c.A3 = a.ReadU32(c.SP + 60u);
        c.S0 = c.S4;
        c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48u;
                c.RA = 0x801B653C;
                func_801B6730(c, m);
                c.A3 = a.ReadU32(c.SP + 60u);
                c.S0 = c.S0 + 1u;
                c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
            } while (c.V0 != 0u);
        }

        // S0 counts down from S6 - 1, so S6 bytes are sent from S2 upward with the most
        // significant digit first. When S6 is 0 the loop is skipped.
        c.S0 = c.S6 - 1u;
        if ((int)(c.S0) < 0) {
            goto L2;
        }

        do {
            Interrupts.Poll(c, m);
            c.A0 = (uint)((sbyte)(a.ReadU8(c.S2)));
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 - 1u;
            c.RA = 0x801B656C;
            func_801B6730(c, m);
        } while ((int)(c.S0) >= 0);
        goto L2;

        // Each pass emits one '0' and decrements the count at SP+64 in memory. A starting value of
        // 0 or more leaves -1 there on exit.
        L1:
        Interrupts.Poll(c, m);
        c.A0 = 48u;
        c.RA = 0x801B6584;
        func_801B6730(c, m);
        L2:
        c.A3 = a.ReadU32(c.SP + 64u);
        c.A3 = c.A3 - 1u;
        if ((int)(c.A3) >= 0) {
            a.WriteU32(c.SP + 64u, c.A3);
            goto L1;
        }

        a.WriteU32(c.SP + 64u, c.A3);
        // Flag 16 pads with spaces after the content, up to the width, instead of before it.
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0u) {
            c.A3 = a.ReadU32(c.SP + 68u);
            c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32u;
                    c.RA = 0x801B65C0;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                } while (c.V0 != 0u);
            }
        }

        // The count at SP+56 grows by the larger of the width at SP+68 and S5. Example: a width of
        // 6 and an S5 of 2 add 6.
        c.V1 = a.ReadU32(c.SP + 68u);
        c.V0 = (int)(c.V1) < (int)(c.S5) ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V1 = c.S5;
        }

        c.A3 = a.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        a.WriteU32(c.SP + 56u, c.A3);
        // S7 steps past the format character and control continues in func_801B6020. RA is not set
        // for that call, so it keeps the value it had on entry.
        c.S7 = c.S7 + 1u;
        func_801B6020(c, m);
    }

    /// <summary>
    /// Prints the string whose address is the next argument word. Its length comes from
    /// func_801B5F50 or func_801B66E0, and its bytes go through the same padding sequence as the
    /// numeric handlers with FP forced to 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801B62AC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.S1 = c.S1 + 4u;
        c.S2 = a.ReadU32(c.S1 - 4u);
        // A zero address is replaced by a fixed address, so bytes are read from there instead of
        // from address 0.
        if (c.S2 == 0u) {
            c.S2 = 2149318656u;
            c.S2 = c.S2 + 604u;
        }

        // A negative S4 means no limit, and the count is the V0 that func_801B5F50 returns for the
        // string in A0. Otherwise func_801B66E0 gets the string, 0 and S4. A nonzero pointer it
        // returns is turned into an offset from the string start.
        if ((int)c.S4 < 0) {
            c.A0 = c.S2;
        } else {
            c.A0 = c.S2;
            c.A1 = 0u;
            c.A2 = c.S4;
            c.RA = 0x801B62DC;
            func_801B66E0(c, m);
            if (c.V0 == 0u) {
                c.S6 = c.V0 - c.S2;
            } else {
                c.S6 = c.V0 - c.S2;
                // The offset is kept only when it does not exceed S4. Example: with S4 = 10, a
                // return of S2 + 4 gives S6 = 4, while a zero return or an offset above 10 gives
                // S6 = 10.
                c.V0 = (int)(c.S4) < (int)(c.S6) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.FP = 0u;
                    goto L1;
                }

                c.FP = 0u;
            }

            c.S6 = c.S4;
            goto L0;
        }

        c.A0 = c.S2;
        c.RA = 0x801B6300;
        func_801B5F50(c, m);
        c.S6 = c.V0;
        L0:
        c.FP = 0u;
        L1:
        c.A3 = a.ReadU32(c.SP + 64u);
        if (c.FP == 0u) {
            c.S4 = c.S6 + c.A3;
        } else {
            c.S4 = c.S6 + c.A3;
            c.S4 = c.S4 + 1u;
        }

        c.V0 = c.S3 & 64u;
        if (c.V0 != 0u) {
            c.S4 = c.S4 + 2u;
        }

        c.S5 = a.ReadU32(c.SP + 60u);
        c.V0 = (int)(c.S5) < (int)(c.S4) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = c.S3 & 48u;
        } else {
            c.V0 = c.S3 & 48u;
            c.S5 = c.S4;
        }

        if (c.V0 != 0u) {
            c.A0 = c.FP;
        } else {
            c.A0 = c.FP;
            c.A3 = a.ReadU32(c.SP + 68u);
            if (c.A3 == 0u) {
                c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            } else {
                c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.S0 = c.S5;
                } else {
                    c.S0 = c.S5;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = 32u;
                        c.RA = 0x801B649C;
                        func_801B6730(c, m);
                        c.A3 = a.ReadU32(c.SP + 68u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            break;
                        }

                        c.A0 = c.FP;
                    }

                    c.A0 = c.FP;
                }
            }
        }

        if (c.A0 == 0u) {
            c.V0 = c.S3 & 64u;
        } else {
            c.V0 = c.S3 & 64u;
            c.RA = 0x801B64C0;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64u;
        }

        if (c.V0 == 0u) {
            c.V1 = c.S3 & 48u;
        } else {
            c.V1 = c.S3 & 48u;
            c.A0 = 48u;
            c.RA = 0x801B64D4;
            func_801B6730(c, m);
            c.A0 = (uint)((sbyte)(a.ReadU8(c.S7)));
            c.RA = 0x801B64E0;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48u;
        }

        c.V0 = 32u;
        if (c.V1 == c.V0) {
            c.A3 = a.ReadU32(c.SP + 68u);
            c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48u;
                    c.RA = 0x801B650C;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                } while (c.V0 != 0u);
            }
        }

        c.A3 = a.ReadU32(c.SP + 60u);
        c.S0 = c.S4;
        c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48u;
                c.RA = 0x801B653C;
                func_801B6730(c, m);
                c.A3 = a.ReadU32(c.SP + 60u);
                c.S0 = c.S0 + 1u;
                c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
            } while (c.V0 != 0u);
        }

        // The byte loop here copies S6 bytes of the string itself, starting at its first byte,
        // rather than a digit buffer.
        c.S0 = c.S6 - 1u;
        if ((int)(c.S0) < 0) {
            goto L3;
        }

        do {
            Interrupts.Poll(c, m);
            c.A0 = (uint)((sbyte)(a.ReadU8(c.S2)));
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 - 1u;
            c.RA = 0x801B656C;
            func_801B6730(c, m);
        } while ((int)(c.S0) >= 0);
        goto L3;

        L2:
        Interrupts.Poll(c, m);
        c.A0 = 48u;
        c.RA = 0x801B6584;
        func_801B6730(c, m);
        L3:
        c.A3 = a.ReadU32(c.SP + 64u);
        c.A3 = c.A3 - 1u;
        if ((int)(c.A3) >= 0) {
            a.WriteU32(c.SP + 64u, c.A3);
            goto L2;
        }

        a.WriteU32(c.SP + 64u, c.A3);
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0u) {
            c.A3 = a.ReadU32(c.SP + 68u);
            c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32u;
                    c.RA = 0x801B65C0;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                } while (c.V0 != 0u);
            }
        }

        c.V1 = a.ReadU32(c.SP + 68u);
        c.V0 = (int)(c.V1) < (int)(c.S5) ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V1 = c.S5;
        }

        // The running count grows by the larger of width and S5, the same as for numbers.
        c.A3 = a.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        a.WriteU32(c.SP + 56u, c.A3);
        c.S7 = c.S7 + 1u;
        func_801B6020(c, m);
    }

    /// <summary>
    /// Decimal form of the hex handler. It sets flag 1 in S3, reads the next 32-bit word and
    /// divides by 10 before the shared padding sequence. FP is 0, so no leading byte is printed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801B630C(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.S3 = c.S3 | 1u;
        c.V0 = c.S3 & 1u;
        if (c.V0 != 0u) {
            c.V0 = c.S3 & 4u;
        } else {
            c.V0 = c.S3 & 4u;
            if (c.V0 == 0u) {
                c.A1 = 10u;
            } else {
                c.A1 = 10u;
                c.S1 = c.S1 + 4u;
                c.V1 = (uint)((short)(a.ReadU16(c.S1 - 4u)));
                c.FP = 0u;
                goto L0;
            }
        }

        c.S1 = c.S1 + 4u;
        c.V1 = a.ReadU32(c.S1 - 4u);
        c.A1 = 10u;
        c.FP = 0u;
        L0:
        if ((int)c.S4 < 0) {
            a.WriteU32(c.SP + 60u, c.S4);
        } else {
            a.WriteU32(c.SP + 60u, c.S4);
            c.V0 = 4294967263u;
            c.S3 = c.S3 & c.V0;
        }

        if (c.V1 != 0u) {
            c.S2 = c.SP + 56u;
        } else {
            c.S2 = c.SP + 56u;
            c.A3 = a.ReadU32(c.SP + 60u);
            if (c.A3 == 0u) {
                c.V0 = c.SP - c.S2;
                goto L1;
            }

            c.V0 = c.SP - c.S2;
        }

        // Example: 305 gives remainders 5, 0 and 3, stored at SP+55, SP+54 and SP+53, so S2 = SP +
        // 53 and S6 = 3.
        while (true) {
            Interrupts.Poll(c, m);
            // The division runs only for a nonzero divisor, and a zero divisor goes to Bios.Break.
            // A1 is 10 here, so every pass divides.
            if (c.A1 != 0u) {
                c.LO = c.V1 / c.A1;
                c.HI = c.V1 % c.A1;
            }

            if (c.A1 == 0) {
                Bios.Break(c, m);
            }

            c.V1 = c.LO;
            c.V0 = c.HI;
            c.A3 = a.ReadU32(c.SP + 72u);
            c.V0 = c.A3 + c.V0;
            c.A0 = a.ReadU8(c.V0);
            c.S2 = c.S2 - 1u;
            if (c.V1 == 0u) {
                break;
            }

            a.WriteU8(c.S2, (byte)(c.A0));
        }

        a.WriteU8(c.S2, (byte)(c.A0));
        c.A3 = 2149318656u;
        c.A3 = c.A3 + 584u;
        // With a divisor of 10 the flag-8 branch always jumps to L1 without adding a '0'.
        c.V0 = c.S3 & 8u;
        if (c.V0 == 0u) {
            a.WriteU32(c.SP + 72u, c.A3);
        } else {
            a.WriteU32(c.SP + 72u, c.A3);
            c.V0 = 8u;
            if (c.A1 != c.V0) {
                c.V0 = c.SP - c.S2;
                goto L1;
            }
            c.V0 = c.SP - c.S2;
            c.V0 = c.A0 << 24;
            c.V0 = (uint)((int)c.V0 >> 24);
            c.V1 = 48u;
            if (c.V0 == c.V1) {
                c.V0 = c.SP - c.S2;
                goto L1;
            }
            c.V0 = c.SP - c.S2;
            c.S2 = c.S2 - 1u;
            a.WriteU8(c.S2, (byte)(c.V1));
        }

        c.V0 = c.SP - c.S2;
        L1:
        c.S6 = c.V0 + 56u;
        // Example: three digits, SP+64 = 0 and flag 64 clear give S4 = 3. With a stored precision
        // of 5, S5 becomes 5 and two '0' bytes come before the digits.
        c.A3 = a.ReadU32(c.SP + 64u);
        if (c.FP == 0u) {
            c.S4 = c.S6 + c.A3;
        } else {
            c.S4 = c.S6 + c.A3;
            c.S4 = c.S4 + 1u;
        }

        c.V0 = c.S3 & 64u;
        if (c.V0 != 0u) {
            c.S4 = c.S4 + 2u;
        }

        c.S5 = a.ReadU32(c.SP + 60u);
        c.V0 = (int)(c.S5) < (int)(c.S4) ? 1u : 0u;
        if (c.V0 == 0u) {
            c.V0 = c.S3 & 48u;
        } else {
            c.V0 = c.S3 & 48u;
            c.S5 = c.S4;
        }

        if (c.V0 != 0u) {
            c.A0 = c.FP;
        } else {
            c.A0 = c.FP;
            c.A3 = a.ReadU32(c.SP + 68u);
            if (c.A3 == 0u) {
                c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            } else {
                c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.S0 = c.S5;
                } else {
                    c.S0 = c.S5;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = 32u;
                        c.RA = 0x801B649C;
                        func_801B6730(c, m);
                        c.A3 = a.ReadU32(c.SP + 68u);
                        c.S0 = c.S0 + 1u;
                        c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            break;
                        }

                        c.A0 = c.FP;
                    }

                    c.A0 = c.FP;
                }
            }
        }

        if (c.A0 == 0u) {
            c.V0 = c.S3 & 64u;
        } else {
            c.V0 = c.S3 & 64u;
            c.RA = 0x801B64C0;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64u;
        }

        if (c.V0 == 0u) {
            c.V1 = c.S3 & 48u;
        } else {
            c.V1 = c.S3 & 48u;
            c.A0 = 48u;
            c.RA = 0x801B64D4;
            func_801B6730(c, m);
            c.A0 = (uint)((sbyte)(a.ReadU8(c.S7)));
            c.RA = 0x801B64E0;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48u;
        }

        c.V0 = 32u;
        // Example: with no precision (S4 = -1 on entry), S5 = 3, a width of 8 and only flag 32
        // set, five '0' bytes come before the digits.
        if (c.V1 == c.V0) {
            c.A3 = a.ReadU32(c.SP + 68u);
            c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48u;
                    c.RA = 0x801B650C;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                } while (c.V0 != 0u);
            }
        }

        c.A3 = a.ReadU32(c.SP + 60u);
        c.S0 = c.S4;
        c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
        if (c.V0 != 0u) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48u;
                c.RA = 0x801B653C;
                func_801B6730(c, m);
                c.A3 = a.ReadU32(c.SP + 60u);
                c.S0 = c.S0 + 1u;
                c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
            } while (c.V0 != 0u);
        }

        c.S0 = c.S6 - 1u;
        if ((int)(c.S0) < 0) {
            goto L3;
        }

        do {
            Interrupts.Poll(c, m);
            c.A0 = (uint)((sbyte)(a.ReadU8(c.S2)));
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 - 1u;
            c.RA = 0x801B656C;
            func_801B6730(c, m);
        } while ((int)(c.S0) >= 0);
        goto L3;

        L2:
        Interrupts.Poll(c, m);
        c.A0 = 48u;
        c.RA = 0x801B6584;
        func_801B6730(c, m);
        L3:
        c.A3 = a.ReadU32(c.SP + 64u);
        c.A3 = c.A3 - 1u;
        if ((int)(c.A3) >= 0) {
            a.WriteU32(c.SP + 64u, c.A3);
            goto L2;
        }

        a.WriteU32(c.SP + 64u, c.A3);
        // With flag 16 set, a width of 8 and an S5 of 3, five spaces follow the digits.
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0u) {
            c.A3 = a.ReadU32(c.SP + 68u);
            c.V0 = (int)(c.S5) < (int)(c.A3) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = c.S5;
            } else {
                c.S0 = c.S5;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32u;
                    c.RA = 0x801B65C0;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32(c.SP + 68u);
                    c.S0 = c.S0 + 1u;
                    c.V0 = (int)(c.S0) < (int)(c.A3) ? 1u : 0u;
                } while (c.V0 != 0u);
            }
        }

        c.V1 = a.ReadU32(c.SP + 68u);
        c.V0 = (int)(c.V1) < (int)(c.S5) ? 1u : 0u;
        if (c.V0 != 0u) {
            c.V1 = c.S5;
        }

        // In that case SP+56 grows by 8, the larger of the width and S5.
        c.A3 = a.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        a.WriteU32(c.SP + 56u, c.A3);
        c.S7 = c.S7 + 1u;
        func_801B6020(c, m);
    }
}
