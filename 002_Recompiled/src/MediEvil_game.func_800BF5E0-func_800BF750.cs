/*
 * Processes one directive of a format string at S7, taking arguments from 4-byte slots at S1 and
 * passing output characters in A0 to func_800C1994. func_800BF5E0 loops over the modifier bytes
 * and collects their state: flags in S3, the sign character in FP, the width at SP+68 and the
 * precision in S4. The loop stops when a byte's jump-table entry picks a conversion, literal or
 * end case. A conversion builds a body (digits, one character or a string), then a shared emit
 * path writes padding, sign, prefix, body and zeros, and adds the field size to the running count
 * at SP+56. The smaller methods each repeat one modifier step and then re-enter func_800BF5E0, so
 * they can serve as table targets reached through the dispatcher.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
#pragma warning disable CA1716
#pragma warning disable CA1707
#pragma warning disable CA1711
#pragma warning disable CA1050
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Reads the byte after S7 and jumps to the 32-bit target stored for it in the table at
        /// 0x800C7A20. Modifier labels update state and continue the loop. Conversion labels leave
        /// the loop, end in L_next, step past the byte and tail-call func_800BF5B4. Only the end
        /// case restores the saved registers and pops the 120-byte frame. The caller must already
        /// have set up the frame whose offsets SP+56 to SP+116 are used here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF5E0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            while (true) {
                Interrupts.Poll(c, m);
                // S7 is pre-incremented, so it must point at the byte before the one to examine.
                // After a conversion, S7 rests on the conversion byte, which L_next then steps
                // past.
                c.S7 = c.S7 + 1;
                c.V1 = mem.ReadU8(c.S7 + 0x0);
                // Bytes of 0x79 and above have no table slot and are sent to the literal-character
                // path at L_800BFBA8.
                c.V0 = (c.V1 < 0x79) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.V0 = c.V1 << 2;
                    goto L_800BFBA8;
                }
                c.V0 = c.V1 << 2;
                c.At = 0x800C0000;                      // At = 800C0000
                c.At = c.At + c.V0;
                // The index is the byte times 4; e.g. byte 0x64 reads the entry at 0x800C7A20 +
                // 0x190.
                c.V0 = mem.ReadU32(c.At + 0x7A20);
                switch (c.V0) {
                case 0x800BF610: goto L_800BF610;
                case 0x800BF620: goto L_800BF620;
                case 0x800BF628: goto L_800BF628;
                case 0x800BF644: goto L_800BF644;
                case 0x800BF64C: goto L_800BF64C;
                case 0x800BF654: goto L_800BF654;
                case 0x800BF6DC: goto L_800BF6DC;
                case 0x800BF6E4: goto L_800BF6E4;
                case 0x800BF740: goto L_800BF740;
                case 0x800BF748: goto L_800BF748;
                case 0x800BF750: goto L_800BF750;
                case 0x800BF758: goto L_800BF758;
                case 0x800BF774: goto L_800BF774;
                case 0x800BF778: goto L_800BF778;
                case 0x800BF7BC: goto L_800BF7BC;
                case 0x800BF7F8: goto L_800BF7F8;
                case 0x800BF7FC: goto L_800BF7FC;
                case 0x800BF830: goto L_800BF830;
                case 0x800BF840: goto L_800BF840;
                case 0x800BF8A0: goto L_800BF8A0;
                case 0x800BF8A4: goto L_800BF8A4;
                case 0x800BF8D8: goto L_800BF8D8;
                case 0x800BF8E4: goto L_800BF8E4;
                case 0x800BFB94: goto L_800BFB94;
                case 0x800BFBA8: goto L_800BFBA8;
                default:
                    // A table target outside these labels is handed to the dispatcher, and this
                    // method returns at once.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                L_800BF610:
                if (c.FP != 0) {
                    continue;
                }
                c.FP = 32;                              // FP = 00000020
                continue;
                L_800BF620:
                c.S3 = c.S3 | 8;                        // S3 = 00000008
                continue;
                L_800BF628:
                c.S1 = c.S1 + 4;
                c.A3 = mem.ReadU32(c.S1 - 4);
                // A negative width is stored, negated and stored again, and control falls into
                // L_800BF644 to set flag 16. E.g. -5 gives width 5 with flag 16 set.
                if ((int)c.A3 >= 0) {
                    mem.WriteU32(c.SP + 68, c.A3);
                    continue;
                }
                mem.WriteU32(c.SP + 68, c.A3);
                c.A3 = 0u - c.A3;
                mem.WriteU32(c.SP + 68, c.A3);
                L_800BF644:
                c.S3 = c.S3 | 16;                       // S3 = 00000010
                continue;
                L_800BF64C:
                c.FP = 43;                              // FP = 0000002B
                continue;
                L_800BF654:
                c.S7 = c.S7 + 1;
                c.V1 = mem.ReadU8(c.S7 + 0x0);
                c.V0 = 0x2A;                            // V0 = 0000002A
                if (c.V1 != c.V0) {
                    c.V0 = (c.V1 < 0x80) ? 1u : 0u;
                } else {
                    c.V0 = (c.V1 < 0x80) ? 1u : 0u;
                    c.S1 = c.S1 + 4;
                    c.S0 = mem.ReadU32(c.S1 - 4);
                    c.S4 = c.S0;
                    goto L_precision_check;
                }
                if (c.V0 == 0) {
                    c.S0 = 0;                           // S0 = 00000000
                } else {
                    c.S0 = 0;                           // S0 = 00000000
                    // Each pass looks up the current byte in the table at 0x800F0000 - 0x2C0B and
                    // stops when bit 4 of that entry is clear. Otherwise S0 becomes S0 * 10 + byte
                    // - 0x30, computed as (S0 * 4 + S0) * 2. For "12" this gives 0 + 49 - 48 = 1,
                    // then 10 + 50 - 48 = 12.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = mem.ReadU8(c.S7 + 0x0);
                        c.V0 = 0x800F0000;              // V0 = 800F0000
                        c.V0 = c.V0 + c.A0;
                        c.V0 = mem.ReadU8(c.V0 - 0x2C0B);
                        c.V0 = c.V0 & 4;
                        if (c.V0 == 0) {
                            c.V0 = c.S0 << 2;
                            goto L_precision_parsed;
                        }
                        c.V0 = c.S0 << 2;
                        c.S7 = c.S7 + 1;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 - 0x30;
                        c.V1 = mem.ReadU8(c.S7 + 0x0);
                        c.V1 = (c.V1 < 0x80) ? 1u : 0u;
                        // A next byte of 0x80 or above ends the scan after the current digit has
                        // been folded in.
                        if (c.V1 == 0) {
                            break;
                        }
                        c.S0 = c.V0 + c.A0;
                    }
                    c.S0 = c.V0 + c.A0;
                }
                L_precision_parsed:
                c.S7 = c.S7 - 1;
                c.S4 = c.S0;
                L_precision_check:
                if ((int)c.S0 >= 0) {
                    continue;
                }
                c.S4 = 0xFFFFFFFF;                      // S4 = FFFFFFFF
                continue;
                L_800BF6DC:
                c.S3 = c.S3 | 32;                       // S3 = 00000020
                continue;
                L_800BF6E4:
                c.S0 = 0;                               // S0 = 00000000
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU8(c.S7 + 0x0);
                    c.S7 = c.S7 + 1;
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 - 0x30;
                    c.A0 = mem.ReadU8(c.S7 + 0x0);
                    c.A0 = (c.A0 < 0x80) ? 1u : 0u;
                    if (c.A0 == 0) {
                        c.S0 = c.V1 + c.V0;
                        break;
                    }
                    c.S0 = c.V1 + c.V0;
                    c.V0 = mem.ReadU8(c.S7 + 0x0);
                    c.At = 0x800F0000;                  // At = 800F0000
                    c.At = c.At + c.V0;
                    c.V0 = mem.ReadU8(c.At - 0x2C0B);
                    c.V0 = c.V0 & 4;
                } while (c.V0 != 0);
                mem.WriteU32(c.SP + 68, c.S0);
                // Steps back so the next pre-increment reads the byte just after the last digit.
                c.S7 = c.S7 - 1;
                continue;
                L_800BF740:
                c.S3 = c.S3 | 2;                        // S3 = 00000002
                continue;
                L_800BF748:
                c.S3 = c.S3 | 4;                        // S3 = 00000004
                continue;
                L_800BF750:
                c.S3 = c.S3 | 1;                        // S3 = 00000001
            }
            L_800BF758:
            c.S2 = c.SP + 16;
            c.S1 = c.S1 + 4;
            c.S6 = 1;                                   // S6 = 00000001
            c.V0 = mem.ReadU8(c.S1 - 4);
            c.FP = 0;                                   // FP = 00000000
            mem.WriteU8(c.SP + 16, (byte)c.V0);
            goto L_emit;
            L_800BF774:
            c.S3 = c.S3 | 1;                            // S3 = 00000001
            L_800BF778:
            c.V0 = c.S3 & 1;
            if (c.V0 != 0) {
                c.V0 = c.S3 & 4;
            } else {
                c.V0 = c.S3 & 4;
                if (c.V0 != 0) {
                    c.S1 = c.S1 + 4;
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                    goto L_signed_loaded;
                }
            }
            c.S1 = c.S1 + 4;
            c.V1 = mem.ReadU32(c.S1 - 4);
            L_signed_loaded:
            if ((int)c.V1 >= 0) {
                c.A1 = 10;                              // A1 = 0000000A
                goto L_convert;
            }
            c.A1 = 10;                                  // A1 = 0000000A
            c.V1 = 0u - c.V1;
            c.FP = 45;                                  // FP = 0000002D
            goto L_convert;
            L_800BF7BC:
            c.V0 = c.S3 & 1;
            if (c.V0 != 0) {
                c.V0 = c.S3 & 4;
            } else {
                c.V0 = c.S3 & 4;
                if (c.V0 != 0) {
                    c.S1 = c.S1 + 4;
                    c.V0 = mem.ReadU32(c.S1 - 4);
                    c.A3 = mem.ReadU16(c.SP + 56);
                    mem.WriteU16(c.V0, (ushort)c.A3);
                    goto L_next;
                }
            }
            c.S1 = c.S1 + 4;
            c.V0 = mem.ReadU32(c.S1 - 4);
            c.A3 = mem.ReadU32(c.SP + 56);
            mem.WriteU32(c.V0, c.A3);
            goto L_next;
            L_800BF7F8:
            c.S3 = c.S3 | 1;                            // S3 = 00000001
            L_800BF7FC:
            c.V0 = c.S3 & 1;
            if (c.V0 != 0) {
                c.V0 = c.S3 & 4;
            } else {
                c.V0 = c.S3 & 4;
                if (c.V0 == 0) {
                    c.A1 = 8;                           // A1 = 00000008
                } else {
                    c.A1 = 8;                           // A1 = 00000008
                    c.S1 = c.S1 + 4;
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                    c.FP = 0;                           // FP = 00000000
                    goto L_convert;
                }
            }
            c.S1 = c.S1 + 4;
            c.V1 = mem.ReadU32(c.S1 - 4);
            c.A1 = 8;                                   // A1 = 00000008
            goto L_clear_sign;
            L_800BF830:
            c.S1 = c.S1 + 4;
            c.V1 = mem.ReadU32(c.S1 - 4);
            c.A1 = 16;                                  // A1 = 00000010
            goto L_clear_sign;
            L_800BF840:
            c.S1 = c.S1 + 4;
            c.S2 = mem.ReadU32(c.S1 - 4);
            if (c.S2 == 0) {
                c.S2 = 0x800C0000;                      // S2 = 800C0000
                c.S2 = c.S2 + 0x7A04;
            }
            // With a precision, func_800C36B8 is called with (string, 0, precision). A nonzero
            // result minus the string start is the length, capped at the precision; a zero result
            // uses the precision. E.g. a result at start+3 gives 3 under precision 5, or 2 under
            // precision 2.
            if ((int)c.S4 < 0) {
                c.A0 = c.S2;
            } else {
                c.A0 = c.S2;
                c.A1 = 0;                               // A1 = 00000000
                c.A2 = c.S4;
                c.RA = 0x800BF870;
                func_800C36B8(c, m);
                if (c.V0 == 0) {
                    c.S6 = c.V0 - c.S2;
                } else {
                    c.S6 = c.V0 - c.S2;
                    c.V0 = ((int)c.S4 < (int)c.S6) ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.FP = 0;                       // FP = 00000000
                        goto L_emit;
                    }
                    c.FP = 0;                           // FP = 00000000
                }
                c.S6 = c.S4;
                goto L_string_measured;
            }
            // With no precision, the length is the value returned by func_800B33E0(string). The
            // body is then emitted from S2 with no sign.
            c.A0 = c.S2;
            c.RA = 0x800BF894;
            func_800B33E0(c, m);
            c.S6 = c.V0;
            L_string_measured:
            c.FP = 0;                                   // FP = 00000000
            goto L_emit;
            L_800BF8A0:
            c.S3 = c.S3 | 1;                            // S3 = 00000001
            L_800BF8A4:
            c.V0 = c.S3 & 1;
            if (c.V0 != 0) {
                c.V0 = c.S3 & 4;
            } else {
                c.V0 = c.S3 & 4;
                if (c.V0 == 0) {
                    c.A1 = 10;                          // A1 = 0000000A
                } else {
                    c.A1 = 10;                          // A1 = 0000000A
                    c.S1 = c.S1 + 4;
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                    c.FP = 0;                           // FP = 00000000
                    goto L_convert;
                }
            }
            c.S1 = c.S1 + 4;
            c.V1 = mem.ReadU32(c.S1 - 4);
            c.A1 = 10;                                  // A1 = 0000000A
            goto L_clear_sign;
            L_800BF8D8:
            c.A3 = 0x800C0000;                          // A3 = 800C0000
            c.A3 = c.A3 + 0x7A0C;
            mem.WriteU32(c.SP + 72, c.A3);
            L_800BF8E4:
            c.V0 = c.S3 & 1;
            if (c.V0 != 0) {
                c.V0 = c.S3 & 4;
            } else {
                c.V0 = c.S3 & 4;
                if (c.V0 == 0) {
                    c.A1 = 16;                          // A1 = 00000010
                } else {
                    c.A1 = 16;                          // A1 = 00000010
                    c.S1 = c.S1 + 4;
                    c.V1 = (uint)(short)mem.ReadU16(c.S1 - 4);
                    c.V0 = c.S3 & 8;
                    goto L_hex_loaded;
                }
            }
            c.S1 = c.S1 + 4;
            c.V1 = mem.ReadU32(c.S1 - 4);
            c.A1 = 16;                                  // A1 = 00000010
            c.V0 = c.S3 & 8;
            L_hex_loaded:
            if (c.V0 == 0) {
                c.FP = 0;                               // FP = 00000000
                goto L_convert;
            }
            c.FP = 0;                                   // FP = 00000000
            // A zero value gets no prefix even with flag 8.
            if (c.V1 == 0) {
                goto L_convert;
            }
            c.S3 = c.S3 | 64;                           // S3 = 00000040
            L_clear_sign:
            c.FP = 0;                                   // FP = 00000000
            L_convert:
            if ((int)c.S4 < 0) {
                mem.WriteU32(c.SP + 60, c.S4);
            } else {
                mem.WriteU32(c.SP + 60, c.S4);
                c.V0 = 0xFFFFFFDF;                      // V0 = FFFFFFDF
                c.S3 = c.S3 & c.V0;
            }
            // A value of 0 with precision 0 produces no digits: S6 becomes 56 - 56 = 0 and only
            // padding is emitted.
            if (c.V1 != 0) {
                c.S2 = c.SP + 56;
            } else {
                c.S2 = c.SP + 56;
                c.A3 = mem.ReadU32(c.SP + 60);
                if (c.A3 == 0) {
                    c.V0 = c.SP - c.S2;
                    goto L_digits_done;
                }
                c.V0 = c.SP - c.S2;
            }
            // Digits come least significant first. V1 is divided by the base in A1, and the byte
            // at SP+72 plus the remainder is written while S2 moves down from SP+56. E.g. 255 in
            // base 16 writes remainder 15 at SP+55, then remainder 15 at SP+54 with quotient 0,
            // giving two digits.
            while (true) {
                Interrupts.Poll(c, m);
                if (c.A1 != 0) {
                    c.LO = c.V1 / c.A1;
                    c.HI = c.V1 % c.A1;
                }
                if (c.A1 == 0) {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.V0 = c.HI;
                c.A3 = mem.ReadU32(c.SP + 72);
                c.V0 = c.A3 + c.V0;
                c.A0 = mem.ReadU8(c.V0);
                c.S2 = c.S2 - 1;
                if (c.V1 == 0) {
                    break;
                }
                mem.WriteU8(c.S2, (byte)c.A0);
            }
            // The final digit is stored here because the loop breaks before writing it.
            mem.WriteU8(c.S2, (byte)c.A0);
            c.A3 = 0x800C0000;                          // A3 = 800C0000
            // SP+72 is reset to the digit table at 0x800C79F0 after each numeric conversion, which
            // is why the L_800BF8D8 choice lasts for one value only.
            c.A3 = c.A3 + 0x79F0;
            c.V0 = c.S3 & 8;
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 72, c.A3);
            } else {
                mem.WriteU32(c.SP + 72, c.A3);
                // With flag 8 in base 8, a '0' is written before the digits unless the first digit
                // byte is already 48 ('0').
                c.V0 = 8;                               // V0 = 00000008
                if (c.A1 != c.V0) {
                    c.V0 = c.SP - c.S2;
                    goto L_digits_done;
                }
                c.V0 = c.SP - c.S2;
                c.V0 = c.A0 << 24;
                c.V0 = (uint)((int)c.V0 >> 24);
                c.V1 = 48;                              // V1 = 00000030
                if (c.V0 == c.V1) {
                    c.V0 = c.SP - c.S2;
                    goto L_digits_done;
                }
                c.V0 = c.SP - c.S2;
                c.S2 = c.S2 - 1;
                mem.WriteU8(c.S2, (byte)c.V1);
            }
            c.V0 = c.SP - c.S2;
            L_digits_done:
            c.S6 = c.V0 + 56;
            L_emit:
            c.A3 = mem.ReadU32(c.SP + 64);
            if (c.FP == 0) {
                c.S4 = c.S6 + c.A3;
            } else {
                c.S4 = c.S6 + c.A3;
                c.S4 = c.S4 + 1;
            }
            c.V0 = c.S3 & 64;
            if (c.V0 != 0) {
                c.S4 = c.S4 + 2;
            }
            c.S5 = mem.ReadU32(c.SP + 60);
            // S5 is the larger of the precision at SP+60 and S4. The space and zero padding loops
            // fill from S5 up to the width at SP+68.
            c.V0 = ((int)c.S5 < (int)c.S4) ? 1u : 0u;
            if (c.V0 == 0) {
                c.V0 = c.S3 & 48;
            } else {
                c.V0 = c.S3 & 48;
                c.S5 = c.S4;
            }
            // Leading spaces are written only when neither flag 16 nor flag 32 is set. E.g. width
            // 6 and S5 4 give two spaces.
            if (c.V0 != 0) {
                c.A0 = c.FP;
            } else {
                c.A0 = c.FP;
                c.A3 = mem.ReadU32(c.SP + 68);
                if (c.A3 == 0) {
                    c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
                    if (c.V0 == 0) {
                        c.S0 = c.S5;
                    } else {
                        c.S0 = c.S5;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = 32;                  // A0 = 00000020
                            c.RA = 0x800BFA30;
                            func_800C1994(c, m);
                            c.A3 = mem.ReadU32(c.SP + 68);
                            c.S0 = c.S0 + 1;
                            c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
                            if (c.V0 == 0) {
                                break;
                            }
                            c.A0 = c.FP;
                        }
                        c.A0 = c.FP;
                    }
                }
            }
            // The sign character in FP follows, if it is nonzero.
            if (c.A0 == 0) {
                c.V0 = c.S3 & 64;
            } else {
                c.V0 = c.S3 & 64;
                c.RA = 0x800BFA54;
                func_800C1994(c, m);
                c.V0 = c.S3 & 64;
            }
            // The prefix is '0' followed by the conversion byte at S7, taken sign-extended.
            if (c.V0 == 0) {
                c.V1 = c.S3 & 48;
            } else {
                c.V1 = c.S3 & 48;
                c.A0 = 48;                              // A0 = 00000030
                c.RA = 0x800BFA68;
                func_800C1994(c, m);
                c.A0 = (uint)(sbyte)mem.ReadU8(c.S7 + 0x0);
                c.RA = 0x800BFA74;
                func_800C1994(c, m);
                c.V1 = c.S3 & 48;
            }
            c.V0 = 32;                                  // V0 = 00000020
            // Zero padding to the width happens only when (S3 & 48) == 32, i.e. flag 32 set and
            // flag 16 clear.
            if (c.V1 == c.V0) {
                c.A3 = mem.ReadU32(c.SP + 68);
                c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.S0 = c.S5;
                } else {
                    c.S0 = c.S5;
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 48;                      // A0 = 00000030
                        c.RA = 0x800BFAA0;
                        func_800C1994(c, m);
                        c.A3 = mem.ReadU32(c.SP + 68);
                        c.S0 = c.S0 + 1;
                        c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
                    } while (c.V0 != 0);
                }
            }
            // Precision zeros: one '0' for each position from S4 up to the precision. E.g.
            // precision 5 with length 2 writes three zeros.
            c.A3 = mem.ReadU32(c.SP + 60);
            c.S0 = c.S4;
            c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
            if (c.V0 != 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48;                          // A0 = 00000030
                    c.RA = 0x800BFAD0;
                    func_800C1994(c, m);
                    c.A3 = mem.ReadU32(c.SP + 60);
                    c.S0 = c.S0 + 1;
                    c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
                } while (c.V0 != 0);
            }
            // The body: S6 bytes from S2 in order. A length of zero emits nothing.
            c.S0 = c.S6 - 1;
            if ((int)c.S0 < 0) {
                goto L_pad_check;
            }
            do {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)mem.ReadU8(c.S2 + 0x0);
                c.S2 = c.S2 + 1;
                c.S0 = c.S0 - 1;
                c.RA = 0x800BFB00;
                func_800C1994(c, m);
            } while ((int)c.S0 >= 0);
            goto L_pad_check;
            L_pad_loop:
            Interrupts.Poll(c, m);
            c.A0 = 48;                                  // A0 = 00000030
            c.RA = 0x800BFB18;
            func_800C1994(c, m);
            L_pad_check:
            c.A3 = mem.ReadU32(c.SP + 64);
            c.A3 = c.A3 - 1;
            if ((int)c.A3 >= 0) {
                mem.WriteU32(c.SP + 64, c.A3);
                goto L_pad_loop;
            }
            mem.WriteU32(c.SP + 64, c.A3);
            c.V0 = c.S3 & 16;
            // Trailing spaces up to the width are written only when flag 16 is set.
            if (c.V0 != 0) {
                c.A3 = mem.ReadU32(c.SP + 68);
                c.V0 = ((int)c.S5 < (int)c.A3) ? 1u : 0u;
                if (c.V0 == 0) {
                    c.S0 = c.S5;
                } else {
                    c.S0 = c.S5;
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 32;                      // A0 = 00000020
                        c.RA = 0x800BFB54;
                        func_800C1994(c, m);
                        c.A3 = mem.ReadU32(c.SP + 68);
                        c.S0 = c.S0 + 1;
                        c.V0 = ((int)c.S0 < (int)c.A3) ? 1u : 0u;
                    } while (c.V0 != 0);
                }
            }
            // The running count at SP+56 grows by the larger of the width and S5; e.g. width 8 and
            // S5 3 add 8.
            c.V1 = mem.ReadU32(c.SP + 68);
            c.V0 = ((int)c.V1 < (int)c.S5) ? 1u : 0u;
            if (c.V0 != 0) {
                c.V1 = c.S5;
            }
            c.A3 = mem.ReadU32(c.SP + 56);
            c.A3 = c.A3 + c.V1;
            mem.WriteU32(c.SP + 56, c.A3);
            goto L_next;
            L_800BFB94:
            c.RA = 0x800BFB9C;
            func_800C1A90(c, m);
            c.V0 = mem.ReadU32(c.SP + 56);
            goto L_epilogue;
            L_800BFBA8:
            c.A3 = mem.ReadU32(c.SP + 56);
            c.A0 = (uint)(sbyte)mem.ReadU8(c.S7 + 0x0);
            c.A3 = c.A3 + 1;
            mem.WriteU32(c.SP + 56, c.A3);
            c.RA = 0x800BFBC0;
            func_800C1994(c, m);
            L_next:
            c.S7 = c.S7 + 1;
            func_800BF5B4(c, m);
            return;
            L_epilogue:
            c.RA = mem.ReadU32(c.SP + 116);
            c.FP = mem.ReadU32(c.SP + 112);
            c.S7 = mem.ReadU32(c.SP + 108);
            c.S6 = mem.ReadU32(c.SP + 104);
            c.S5 = mem.ReadU32(c.SP + 100);
            c.S4 = mem.ReadU32(c.SP + 96);
            c.S3 = mem.ReadU32(c.SP + 92);
            c.S2 = mem.ReadU32(c.SP + 88);
            c.S1 = mem.ReadU32(c.SP + 84);
            c.S0 = mem.ReadU32(c.SP + 80);
            c.SP = c.SP + 120;
            return;
        }

        /// <summary>
        /// Same step as L_800BF610: sets FP to a space unless a sign character is already chosen,
        /// then resumes parsing in func_800BF5E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF610(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            if (c.FP != 0)
            {
                func_800BF5E0(c, m);
                return;
            }
            c.FP = 32;                              // FP = 00000020
            func_800BF5E0(c, m);
        }

        /// <summary>
        /// Sets flag 8 and resumes parsing in func_800BF5E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF620(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S3 = c.S3 | 8;                        // S3 = 00000008
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Reads the width from the next argument into SP+68. A negative width is negated and flag
        /// 16 is set, matching L_800BF628 and L_800BF644, before parsing resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF628(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S1 = c.S1 + 4;
            c.A3 = mem.ReadU32(c.S1 - 4);
            if ((int)c.A3 >= 0)
            {
                mem.WriteU32(c.SP + 68, c.A3);
                func_800BF5E0(c, m);
                return;
            }
            mem.WriteU32(c.SP + 68, c.A3);
            c.A3 = 0u - c.A3;
            mem.WriteU32(c.SP + 68, c.A3);
            c.S3 = c.S3 | 16;                       // S3 = 00000010
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Chooses '+' as the sign character and resumes parsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF64C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.FP = 43;                              // FP = 0000002B
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Precision step matching L_800BF654: '*' reads the next argument, other bytes start a
        /// digit scan, and any negative result becomes -1 in S4. Each branch ends by re-entering
        /// func_800BF5E0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF654(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S7 = c.S7 + 1;
            c.V1 = mem.ReadU8(c.S7 + 0x0);
            c.V0 = 0x2A;                            // V0 = 0000002A
            if (c.V1 != c.V0)
            {
                c.V0 = (c.V1 < 0x80) ? 1u : 0u;
            }
            else
            {
                c.V0 = (c.V1 < 0x80) ? 1u : 0u;
                c.S1 = c.S1 + 4;
                c.S0 = mem.ReadU32(c.S1 - 4);
                c.S4 = c.S0;
                goto L_precision_check;
            }
            if (c.V0 == 0)
            {
                c.S0 = 0;                           // S0 = 00000000
            }
            else
            {
                c.S0 = 0;                           // S0 = 00000000
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU8(c.S7 + 0x0);
                    c.V0 = 0x800F0000;              // V0 = 800F0000
                    c.V0 = c.V0 + c.A0;
                    c.V0 = mem.ReadU8(c.V0 - 0x2C0B);
                    c.V0 = c.V0 & 4;
                    if (c.V0 == 0)
                    {
                        c.V0 = c.S0 << 2;
                        goto L_precision_parsed;
                    }
                    c.V0 = c.S0 << 2;
                    c.S7 = c.S7 + 1;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 - 0x30;
                    c.V1 = mem.ReadU8(c.S7 + 0x0);
                    c.V1 = (c.V1 < 0x80) ? 1u : 0u;
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    c.S0 = c.V0 + c.A0;
                }
                c.S0 = c.V0 + c.A0;
            }
// Leaves S7 on the last digit so the loop's pre-increment reads the following byte.
L_precision_parsed:
            c.S7 = c.S7 - 1;
            c.S4 = c.S0;
L_precision_check:
            if ((int)c.S0 >= 0)
            {
                func_800BF5E0(c, m);
                return;
            }
            c.S4 = 0xFFFFFFFF;                      // S4 = FFFFFFFF
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Sets flag 32 for zero padding and resumes parsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF6DC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S3 = c.S3 | 32;                       // S3 = 00000020
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Parses the width digits into SP+68 as value * 10 + byte - 0x30, steps S7 back to the
        /// last digit and resumes parsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF6E4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S0 = 0;                               // S0 = 00000000
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.S7 + 0x0);
                c.S7 = c.S7 + 1;
                c.V1 = c.S0 << 2;
                c.V1 = c.V1 + c.S0;
                c.V1 = c.V1 << 1;
                c.V1 = c.V1 - 0x30;
                c.A0 = mem.ReadU8(c.S7 + 0x0);
                c.A0 = (c.A0 < 0x80) ? 1u : 0u;
                if (c.A0 == 0)
                {
                    c.S0 = c.V1 + c.V0;
                    mem.WriteU32(c.SP + 68, c.S0);
                    c.S7 = c.S7 - 1;
                    func_800BF5E0(c, m);
                    return;
                }
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU8(c.S7 + 0x0);
                c.At = 0x800F0000;                  // At = 800F0000
                c.At = c.At + c.V0;
                c.V0 = mem.ReadU8(c.At - 0x2C0B);
                c.V0 = c.V0 & 4;
            } while (c.V0 != 0);
            mem.WriteU32(c.SP + 68, c.S0);
            c.S7 = c.S7 - 1;
            func_800BF5E0(c, m);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF740(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S3 = c.S3 | 2;                        // S3 = 00000002
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Sets flag 4 (16-bit values unless flag 1) and resumes parsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF748(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S3 = c.S3 | 4;                        // S3 = 00000004
            func_800BF5E0(c, m);
            return;
        }

        /// <summary>
        /// Sets flag 1 (forces 32-bit values) and resumes parsing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800BF750(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.S3 = c.S3 | 1;                        // S3 = 00000001
            func_800BF5E0(c, m);
            return;
        }

    }
}
