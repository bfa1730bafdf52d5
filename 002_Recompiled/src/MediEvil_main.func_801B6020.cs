/*
 * Formats text by walking a format string one byte at a time and passing every output character to
 * func_801B6730, returning how many characters were produced. Plain bytes are printed directly; a
 * 0x25 byte starts an inner loop that reads flag, width, precision and size bytes through a jump
 * table until a conversion byte is reached. Each conversion reads from an argument list, builds
 * its text in a stack buffer, then joins one shared padding and output path that applies sign,
 * prefix, zero fill and space fill. At the terminating zero byte, func_801B682C runs, the count is
 * returned in V0 and the saved registers are restored.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel;

public static partial class MediEvil_main
{
    /// <summary>
    /// S7 points at the current format byte, and S1 walks the argument list in 4-byte slots, each
    /// read taking the slot just passed. The frame holds the running output count at SP+0x38,
    /// precision at SP+0x3C, an extra-zero count at SP+0x40, field width at SP+0x44, the
    /// digit-table address at SP+0x48, and a digit buffer growing downward from SP+0x38. S3
    /// collects flag bits, S4 the precision (-1 when none), FP the sign character.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6020(CpuContext c, IMemory m)
    {
        PSMemory r = (PSMemory)m;
        while (true) {
            Interrupts.Poll(c, m);
            // A zero byte ends the string; every other byte is either a literal or the start of a
            // directive.
            c.A0 = r.ReadU8(c.S7 + 0x0);
            if (c.A0 == 0x0U) {
                c.V0 = (uint)(0x25);
                goto finish;
            }
            c.V0 = (uint)(0x25);
            // Any byte other than 0x25 is counted before printing, and A0 still holds the byte for
            // func_801B6730.
            if (c.A0 != c.V0) {
                c.S3 = (uint)(0x0);
                c.A3 = r.ReadU32(c.SP + 0x38);
                c.A3 = c.A3 + 0x1;
                r.WriteU32(c.SP + 0x38, c.A3);
                goto emit_char;
            }
            // A directive starts with no flags, precision -1 (none), no sign, and zeroed
            // precision, extra-zero and width slots.
            c.S3 = (uint)(0x0);
            c.S4 = 0xFFFFFFFFU;
            c.FP = 0x0U;
            r.WriteU32(c.SP + 0x3C, (uint)(0x0));
            r.WriteU32(c.SP + 0x40, (uint)(0x0));
            r.WriteU32(c.SP + 0x44, (uint)(0x0));
            while (true) {
                Interrupts.Poll(c, m);
                c.S7 = c.S7 + 0x1;
                c.V1 = r.ReadU8(c.S7 + 0x0);
                // Bytes at 0x79 or above have no table entry and are printed literally; others
                // index a 4-byte table at 0x801C0278, so byte 0x64 reads the word at 0x801C0278 +
                // 0x190.
                c.V0 = (c.V1 < 0x79U) ? 1U : 0U;
                if (c.V0 == 0x0U) {
                    c.V0 = c.V1 << 2;
                    goto emit_format_char;
                }
                c.V0 = c.V1 << 2;
                c.At = (uint)(0x801C0000U);
                c.At = c.At + c.V0;
                c.V0 = r.ReadU32(c.At + 0x278);
                // Each table word is a code address mapped to a handler label; flag and size
                // handlers continue the inner loop to read the next byte, while conversions leave
                // it. A word outside this list is passed to Dispatcher.Call and the function
                // returns at once.
                switch (c.V0) {
                    case 0x801B607C:
                        goto flag_space;
                    case 0x801B608C:
                        goto flag_alternate;
                    case 0x801B6094:
                        goto width_from_arg;
                    case 0x801B60B0:
                        goto flag_left;
                    case 0x801B60B8:
                        goto flag_plus;
                    case 0x801B60C0:
                        goto precision;
                    case 0x801B6148:
                        goto flag_zero;
                    case 0x801B6150:
                        goto width_digits;
                    case 0x801B61AC:
                        goto size_L;
                    case 0x801B61B4:
                        goto size_short;
                    case 0x801B61BC:
                        goto size_long;
                    case 0x801B61C4:
                        goto conv_char;
                    case 0x801B61E0:
                        goto conv_D;
                    case 0x801B61E4:
                        goto conv_d;
                    case 0x801B6228:
                        goto conv_n;
                    case 0x801B6264:
                        goto conv_O;
                    case 0x801B6268:
                        goto conv_o;
                    case 0x801B629C:
                        goto conv_p;
                    case 0x801B62AC:
                        goto conv_s;
                    case 0x801B630C:
                        goto conv_U;
                    case 0x801B6310:
                        goto conv_u;
                    case 0x801B6344:
                        goto conv_X;
                    case 0x801B6350:
                        goto conv_x;
                    case 0x801B6600:
                        goto finish;
                    case 0x801B6614:
                        goto emit_format_char;
                    default:
                        Dispatcher.Call(c, m, c.V0);
                        return;
                }
                // A space sign is set only when no sign is set yet, so an earlier '+' wins over a
                // later space, while a later '+' overwrites a space.
                flag_space:
                if (c.FP != 0x0U) {
                    continue;
                }
                c.FP = (uint)(0x20);
                continue;
                flag_alternate:
                c.S3 = c.S3 | 0x8U;
                continue;
                // Width comes from the next argument; a negative value is stored negated and falls
                // through to set left justification, so -5 gives width 5 with left alignment.
                width_from_arg:
                c.S1 = c.S1 + 0x4;
                c.A3 = r.ReadU32(c.S1 - 0x4);
                if ((int)(c.A3) >= 0) {
                    r.WriteU32(c.SP + 0x44, c.A3);
                    continue;
                }
                r.WriteU32(c.SP + 0x44, c.A3);
                c.A3 = 0x0U - c.A3;
                r.WriteU32(c.SP + 0x44, c.A3);
                flag_left:
                c.S3 = c.S3 | 0x10U;
                continue;
                flag_plus:
                c.FP = (uint)(0x2B);
                continue;
                // After the precision byte, an asterisk (0x2A) takes the precision from the next
                // argument; otherwise bytes are accumulated in decimal. The < 0x80 tests keep the
                // lookup in the table at 0x801D0000 - 0x121B within its first 128 entries.
                precision:
                c.S7 = c.S7 + 0x1;
                c.V1 = r.ReadU8(c.S7 + 0x0);
                c.V0 = 0x2AU;
                if (c.V1 == c.V0) {
                    c.V0 = (c.V1 < 0x80U) ? 1U : 0U;
                    c.S1 = c.S1 + 0x4;
                    c.S0 = r.ReadU32(c.S1 - 0x4);
                    c.S4 = c.S0;
                    goto precision_check;
                }
                c.V0 = (c.V1 < 0x80U) ? 1U : 0U;
                c.S0 = 0x0U;
                if (c.V0 != 0x0U) {
                    // Accumulation is s*10 + byte - 0x30, built as ((s<<2)+s)<<1, so bytes '1','2'
                    // give 1 then 12. The loop stops when the byte's table entry lacks bit 0x4 or
                    // the next byte is 0x80 or above.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = r.ReadU8(c.S7 + 0x0);
                        c.V0 = (uint)(0x801D0000U);
                        c.V0 = c.V0 + c.A0;
                        c.V0 = r.ReadU8(c.V0 - 0x121B);
                        c.V0 = c.V0 & 0x4;
                        if (c.V0 == 0x0U) {
                            c.V0 = c.S0 << 2;
                            goto precision_parsed;
                        }
                        c.V0 = c.S0 << 2;
                        c.S7 = c.S7 + 0x1;
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.V0 << 1;
                        c.V0 = c.V0 - 0x30;
                        c.V1 = r.ReadU8(c.S7 + 0x0);
                        c.V1 = (c.V1 < 0x80U) ? 1U : 0U;
                        if (c.V1 == 0x0U) {
                            break;
                        }
                        c.S0 = c.V0 + c.A0;
                    }
                    c.S0 = c.V0 + c.A0;
                }
                // S7 is backed up by one because the inner loop advances it before reading the
                // next byte.
                precision_parsed:
                c.S7 = c.S7 - 0x1;
                c.S4 = c.S0;
                // A negative precision is treated as none (-1).
                precision_check:
                if ((int)(c.S0) >= 0) {
                    continue;
                }
                c.S4 = 0xFFFFFFFFU;
                continue;
                flag_zero:
                c.S3 = c.S3 | 0x20U;
                continue;
                // Width digits begin at the current byte and use the same decimal accumulation,
                // continuing while the following byte is below 0x80 and has bit 0x4 in the table.
                // The stored width replaces any earlier width.
                width_digits:
                c.S0 = 0x0U;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = r.ReadU8(c.S7 + 0x0);
                    c.S7 = c.S7 + 0x1;
                    c.V1 = c.S0 << 2;
                    c.V1 = c.V1 + c.S0;
                    c.V1 = c.V1 << 1;
                    c.V1 = c.V1 - 0x30;
                    c.A0 = r.ReadU8(c.S7 + 0x0);
                    c.A0 = (c.A0 < 0x80U) ? 1U : 0U;
                    if (c.A0 == 0x0U) {
                        c.S0 = c.V1 + c.V0;
                        break;
                    }
                    c.S0 = c.V1 + c.V0;
                    c.V0 = r.ReadU8(c.S7 + 0x0);
                    c.At = (uint)(0x801D0000U);
                    c.At = c.At + c.V0;
                    c.V0 = r.ReadU8(c.At - 0x121B);
                    c.V0 = c.V0 & 0x4;
                } while (c.V0 != 0x0U);
                r.WriteU32(c.SP + 0x44, c.S0);
                c.S7 = c.S7 - 0x1;
                continue;
                size_L:
                c.S3 = c.S3 | 0x2U;
                continue;
                size_short:
                c.S3 = c.S3 | 0x4U;
                continue;
                // Falls off the end of the loop body, so this case continues like the other size
                // handlers.
                size_long:
                c.S3 = c.S3 | 0x1U;
            }
            // A single byte from the argument slot goes into the buffer at SP+0x10 with length 1
            // and no sign.
            conv_char:
            c.S2 = c.SP + 0x10;
            c.S1 = c.S1 + 0x4;
            c.S6 = 0x1U;
            c.V0 = r.ReadU8(c.S1 - 0x4);
            c.FP = 0x0U;
            r.WriteU8(c.SP + 0x10, (byte)(c.V0));
            goto emit_field;
            // Sets the long bit, then falls into the handling below.
            conv_D:
            c.S3 = c.S3 | 0x1U;
            // The long bit overrides the short bit: only short without long reads a sign-extended
            // 16-bit value, and each case still consumes a 4-byte slot. A negative value is
            // negated and the sign becomes 0x2D; base is 10.
            conv_d:
            c.V0 = c.S3 & 0x1U;
            if (c.V0 != 0x0U) {
                c.V0 = c.S3 & 0x4U;
            } else {
                c.V0 = c.S3 & 0x4U;
                if (c.V0 != 0x0U) {
                    c.S1 = c.S1 + 0x4;
                    c.V1 = (uint)(short)r.ReadU16(c.S1 - 0x4);
                    goto signed_loaded;
                }
            }
            c.S1 = c.S1 + 0x4;
            c.V1 = r.ReadU32(c.S1 - 0x4);
            signed_loaded:
            c.A1 = 0xAU;
            if ((int)(c.V1) < 0) {
                c.V1 = 0x0U - c.V1;
                c.FP = 0x2DU;
            }
            goto number_convert;
            // Stores the count printed so far into the address from the next argument, as 16 bits
            // when only the short bit is set and 32 bits otherwise; nothing is printed.
            conv_n:
            c.V0 = c.S3 & 0x1U;
            if (c.V0 != 0x0U) {
                c.V0 = c.S3 & 0x4U;
            } else {
                c.V0 = c.S3 & 0x4U;
                if (c.V0 != 0x0U) {
                    c.S1 = c.S1 + 0x4;
                    c.V0 = r.ReadU32(c.S1 - 0x4);
                    c.A3 = r.ReadU16(c.SP + 0x38);
                    r.WriteU16(c.V0, (ushort)(c.A3));
                    goto next_char;
                }
            }
            c.S1 = c.S1 + 0x4;
            c.V0 = r.ReadU32(c.S1 - 0x4);
            c.A3 = r.ReadU32(c.SP + 0x38);
            r.WriteU32(c.V0, c.A3);
            goto next_char;
            conv_O:
            c.S3 = c.S3 | 0x1U;
            // Base 8; the short path keeps sign extension and clears the sign itself, while the
            // 32-bit path clears it at number_unsigned.
            conv_o:
            c.V0 = c.S3 & 0x1U;
            if (c.V0 != 0x0U) {
                c.V0 = c.S3 & 0x4U;
            } else {
                c.V0 = c.S3 & 0x4U;
                if (c.V0 == 0x0U) {
                    c.A1 = 0x8U;
                } else {
                    c.A1 = 0x8U;
                    c.S1 = c.S1 + 0x4;
                    c.V1 = (uint)(short)r.ReadU16(c.S1 - 0x4);
                    c.FP = 0x0U;
                    goto number_convert;
                }
            }
            c.S1 = c.S1 + 0x4;
            c.V1 = r.ReadU32(c.S1 - 0x4);
            c.A1 = 0x8U;
            goto number_unsigned;
            // The argument is printed as an unsigned base-16 value.
            conv_p:
            c.S1 = c.S1 + 0x4;
            c.V1 = r.ReadU32(c.S1 - 0x4);
            c.A1 = 0x10U;
            goto number_unsigned;
            // A zero pointer is replaced with the string at 0x801C025C. With a precision,
            // func_801B66E0 gets the string, 0 and the precision; a nonzero result minus the start
            // is the length unless it exceeds the precision, and a zero result uses the precision.
            // Without a precision, func_801B5F50's result is the length.
            conv_s:
            c.S1 = c.S1 + 0x4;
            c.S2 = r.ReadU32(c.S1 - 0x4);
            if (c.S2 == 0x0U) {
                c.S2 = (uint)(0x801C0000U);
                c.S2 = c.S2 + 0x25C;
            }
            c.A0 = c.S2;
            if ((int)(c.S4) >= 0) {
                c.A1 = 0x0U;
                c.A2 = c.S4;
                c.RA = (uint)(0x801B62DC);
                func_801B66E0(c, m);
                c.S6 = c.V0 - c.S2;
                if (c.V0 != 0x0U) {
                    c.V0 = ((int)(c.S4) < (int)(c.S6)) ? 1U : 0U;
                    if (c.V0 == 0x0U) {
                        c.FP = 0x0U;
                        goto emit_field;
                    }
                    c.FP = 0x0U;
                }
                c.S6 = c.S4;
                goto string_done;
            }
            c.RA = (uint)(0x801B6300);
            func_801B5F50(c, m);
            c.S6 = c.V0;
            string_done:
            c.FP = 0x0U;
            goto emit_field;
            conv_U:
            c.S3 = c.S3 | 0x1U;
            // Same structure as the octal handler, with base 10.
            conv_u:
            c.V0 = c.S3 & 0x1U;
            if (c.V0 != 0x0U) {
                c.V0 = c.S3 & 0x4U;
            } else {
                c.V0 = c.S3 & 0x4U;
                if (c.V0 == 0x0U) {
                    c.A1 = 0xAU;
                } else {
                    c.A1 = 0xAU;
                    c.S1 = c.S1 + 0x4;
                    c.V1 = (uint)(short)r.ReadU16(c.S1 - 0x4);
                    c.FP = 0x0U;
                    goto number_convert;
                }
            }
            c.S1 = c.S1 + 0x4;
            c.V1 = r.ReadU32(c.S1 - 0x4);
            c.A1 = 0xAU;
            goto number_unsigned;
            // Points the digit table at 0x801C0264 for this conversion; the digit loop below
            // resets it to 0x801C0248.
            conv_X:
            c.A3 = (uint)(0x801C0000U);
            c.A3 = c.A3 + 0x264;
            r.WriteU32(c.SP + 0x48, c.A3);
            conv_x:
            c.V0 = c.S3 & 0x1U;
            if (c.V0 != 0x0U) {
                c.V0 = c.S3 & 0x4U;
            } else {
                c.V0 = c.S3 & 0x4U;
                if (c.V0 == 0x0U) {
                    c.A1 = 0x10U;
                } else {
                    c.A1 = 0x10U;
                    c.S1 = c.S1 + 0x4;
                    c.V1 = (uint)(short)r.ReadU16(c.S1 - 0x4);
                    c.V0 = c.S3 & 0x8U;
                    goto hex_loaded;
                }
            }
            c.S1 = c.S1 + 0x4;
            c.V1 = r.ReadU32(c.S1 - 0x4);
            c.A1 = 0x10U;
            c.V0 = c.S3 & 0x8U;
            // With the 0x8 flag and a nonzero value, bit 0x40 requests a two-character prefix; a
            // zero value gets none.
            hex_loaded:
            if (c.V0 == 0x0U) {
                c.FP = 0x0U;
                goto number_convert;
            }
            c.FP = 0x0U;
            if (c.V1 == 0x0U) {
                goto number_convert;
            }
            c.S3 = c.S3 | 0x40U;
            number_unsigned:
            c.FP = 0x0U;
            // A precision is saved for the padding step and cancels zero fill (bit 0x20). Digits
            // are written backward ending just below SP+0x38. A zero value with precision 0
            // produces no digits: V0 = SP - (SP+0x38) = -0x38, so the length becomes 0.
            number_convert:
            r.WriteU32(c.SP + 0x3C, c.S4);
            if ((int)(c.S4) >= 0) {
                c.V0 = 0xFFFFFFDFU;
                c.S3 = c.S3 & c.V0;
            }
            c.S2 = c.SP + 0x38;
            if (c.V1 == 0x0U) {
                c.A3 = r.ReadU32(c.SP + 0x3C);
                if (c.A3 == 0x0U) {
                    c.V0 = c.SP - c.S2;
                    goto digits_done;
                }
                c.V0 = c.SP - c.S2;
            }
            // Each pass divides by the base in A1 and looks up the remainder in the digit table;
            // the last, most significant digit is stored after the loop, so at least one digit is
            // written. For 255 in base 16, digits land at SP+0x37 and SP+0x36, giving length 2.
            while (true) {
                Interrupts.Poll(c, m);
                if (c.A1 != 0x0U) {
                    c.LO = c.V1 / c.A1;
                    c.HI = c.V1 % c.A1;
                } else {
                    Bios.Break(c, m);
                }
                c.V1 = c.LO;
                c.V0 = c.HI;
                c.A3 = r.ReadU32(c.SP + 0x48);
                c.V0 = c.A3 + c.V0;
                c.A0 = r.ReadU8(c.V0 + 0x0);
                c.S2 = c.S2 - 0x1;
                if (c.V1 == 0x0U) {
                    break;
                }
                r.WriteU8(c.S2 + 0x0, (byte)(c.A0));
            }
            r.WriteU8(c.S2 + 0x0, (byte)(c.A0));
            c.A3 = (uint)(0x801C0000U);
            c.A3 = c.A3 + 0x248;
            c.V0 = c.S3 & 0x8U;
            r.WriteU32(c.SP + 0x48, c.A3);
            // With the 0x8 flag in base 8, a '0' is put in front unless the leading digit already
            // is '0'.
            if (c.V0 != 0x0U) {
                c.V0 = 0x8U;
                if (c.A1 == c.V0) {
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)(c.V0) >> 24);
                    c.V1 = 0x30U;
                    if (c.V0 != c.V1) {
                        c.S2 = c.S2 - 0x1;
                        r.WriteU8(c.S2 + 0x0, (byte)(c.V1));
                    }
                }
            }
            // Length is (SP+0x38) - S2.
            c.V0 = c.SP - c.S2;
            digits_done:
            c.S6 = c.V0 + 0x38;
            // S4 becomes the body width: text length plus extra zeros, plus 1 for a sign and 2 for
            // a prefix; S5 is the larger of that and the value at SP+0x3C.
            emit_field:
            c.A3 = r.ReadU32(c.SP + 0x40);
            c.S4 = c.S6 + c.A3;
            if (c.FP != 0x0U) {
                c.S4 = c.S4 + 0x1;
            }
            c.V0 = c.S3 & 0x40U;
            if (c.V0 != 0x0U) {
                c.S4 = c.S4 + 0x2;
            }
            c.S5 = r.ReadU32(c.SP + 0x3C);
            c.V0 = ((int)(c.S5) < (int)(c.S4)) ? 1U : 0U;
            if (c.V0 != 0x0U) {
                c.S5 = c.S4;
            }
            // Right alignment with space fill applies only when neither left (0x10) nor zero
            // (0x20) is set and a width is given; A0 is reloaded with the sign after the calls
            // because func_801B6730 takes its character in A0.
            c.V0 = c.S3 & 0x30U;
            c.A0 = c.FP;
            if (c.V0 == 0x0U) {
                c.A3 = r.ReadU32(c.SP + 0x44);
                c.V0 = ((int)(c.S5) < (int)(c.A3)) ? 1U : 0U;
                if (c.A3 != 0x0U) {
                    c.S0 = c.S5;
                    if (c.V0 != 0x0U) {
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = 0x20U;
                            c.RA = (uint)(0x801B649C);
                            func_801B6730(c, m);
                            c.A3 = r.ReadU32(c.SP + 0x44);
                            c.S0 = c.S0 + 0x1;
                            c.V0 = ((int)(c.S0) < (int)(c.A3)) ? 1U : 0U;
                            if (c.V0 == 0x0U) {
                                break;
                            }
                            c.A0 = c.FP;
                        }
                        c.A0 = c.FP;
                    }
                }
            }
            c.V0 = c.S3 & 0x40U;
            if (c.A0 != 0x0U) {
                c.RA = (uint)(0x801B64C0);
                func_801B6730(c, m);
                c.V0 = c.S3 & 0x40U;
            }
            c.V1 = c.S3 & 0x30U;
            // The prefix is '0' followed by the conversion byte itself, read from the format at
            // S7.
            if (c.V0 != 0x0U) {
                c.A0 = 0x30U;
                c.RA = (uint)(0x801B64D4);
                func_801B6730(c, m);
                c.A0 = (uint)(sbyte)r.ReadU8(c.S7 + 0x0);
                c.RA = (uint)(0x801B64E0);
                func_801B6730(c, m);
                c.V1 = c.S3 & 0x30U;
            }
            // Zero fill goes between sign or prefix and the text, from S5 up to the width.
            c.V0 = 0x20U;
            if (c.V1 == c.V0) {
                c.A3 = r.ReadU32(c.SP + 0x44);
                c.V0 = ((int)(c.S5) < (int)(c.A3)) ? 1U : 0U;
                c.S0 = c.S5;
                if (c.V0 != 0x0U) {
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 0x30U;
                        c.RA = (uint)(0x801B650C);
                        func_801B6730(c, m);
                        c.A3 = r.ReadU32(c.SP + 0x44);
                        c.S0 = c.S0 + 0x1;
                        c.V0 = ((int)(c.S0) < (int)(c.A3)) ? 1U : 0U;
                    } while (c.V0 != 0x0U);
                }
            }
            // Leading zeros run from the body width up to the stored precision.
            c.A3 = r.ReadU32(c.SP + 0x3C);
            c.S0 = c.S4;
            c.V0 = ((int)(c.S0) < (int)(c.A3)) ? 1U : 0U;
            if (c.V0 != 0x0U) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 0x30U;
                    c.RA = (uint)(0x801B653C);
                    func_801B6730(c, m);
                    c.A3 = r.ReadU32(c.SP + 0x3C);
                    c.S0 = c.S0 + 0x1;
                    c.V0 = ((int)(c.S0) < (int)(c.A3)) ? 1U : 0U;
                } while (c.V0 != 0x0U);
            }
            // Emits S6 bytes starting at S2, each sign-extended into A0.
            c.S0 = c.S6 - 0x1;
            if ((int)(c.S0) >= 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = (uint)(sbyte)r.ReadU8(c.S2 + 0x0);
                    c.S2 = c.S2 + 0x1;
                    c.S0 = c.S0 - 0x1;
                    c.RA = (uint)(0x801B656C);
                    func_801B6730(c, m);
                } while ((int)(c.S0) >= 0);
            }
            // Emits one '0' per count stored at SP+0x40, decrementing the slot until it goes
            // negative, so it ends at -1.
            while (true) {
                c.A3 = r.ReadU32(c.SP + 0x40);
                c.A3 = c.A3 - 0x1;
                r.WriteU32(c.SP + 0x40, c.A3);
                if ((int)(c.A3) < 0) {
                    break;
                }
                Interrupts.Poll(c, m);
                c.A0 = 0x30U;
                c.RA = (uint)(0x801B6584);
                func_801B6730(c, m);
            }
            // Left alignment pads with trailing spaces up to the width.
            c.V0 = c.S3 & 0x10U;
            if (c.V0 != 0x0U) {
                c.A3 = r.ReadU32(c.SP + 0x44);
                c.V0 = ((int)(c.S5) < (int)(c.A3)) ? 1U : 0U;
                c.S0 = c.S5;
                if (c.V0 != 0x0U) {
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 0x20U;
                        c.RA = (uint)(0x801B65C0);
                        func_801B6730(c, m);
                        c.A3 = r.ReadU32(c.SP + 0x44);
                        c.S0 = c.S0 + 0x1;
                        c.V0 = ((int)(c.S0) < (int)(c.A3)) ? 1U : 0U;
                    } while (c.V0 != 0x0U);
                }
            }
            // The output count grows by the larger of the width and S5.
            c.V1 = r.ReadU32(c.SP + 0x44);
            c.V0 = ((int)(c.V1) < (int)(c.S5)) ? 1U : 0U;
            if (c.V0 != 0x0U) {
                c.V1 = c.S5;
            }
            c.A3 = r.ReadU32(c.SP + 0x38);
            c.A3 = c.A3 + c.V1;
            r.WriteU32(c.SP + 0x38, c.A3);
            goto next_char;
            // At the terminating zero byte, func_801B682C runs and the total count becomes the
            // return value in V0.
            finish:
            c.RA = (uint)(0x801B6608);
            func_801B682C(c, m);
            c.V0 = r.ReadU32(c.SP + 0x38);
            break;
            // A directive byte without a handler is printed literally and counted.
            emit_format_char:
            c.A3 = r.ReadU32(c.SP + 0x38);
            c.A0 = (uint)(sbyte)r.ReadU8(c.S7 + 0x0);
            c.A3 = c.A3 + 0x1;
            r.WriteU32(c.SP + 0x38, c.A3);
            emit_char:
            c.RA = (uint)(0x801B662C);
            func_801B6730(c, m);
            // Every path resumes at the byte after the one just handled.
            next_char:
            c.S7 = c.S7 + 0x1;
        }
        // Restores the saved registers and return address and releases the 0x78-byte frame.
        c.RA = r.ReadU32(c.SP + 0x74);
        c.FP = r.ReadU32(c.SP + 0x70);
        c.S7 = r.ReadU32(c.SP + 0x6C);
        c.S6 = r.ReadU32(c.SP + 0x68);
        c.S5 = r.ReadU32(c.SP + 0x64);
        c.S4 = r.ReadU32(c.SP + 0x60);
        c.S3 = r.ReadU32(c.SP + 0x5C);
        c.S2 = r.ReadU32(c.SP + 0x58);
        c.S1 = r.ReadU32(c.SP + 0x54);
        c.S0 = r.ReadU32(c.SP + 0x50);
        c.SP = c.SP + 0x78;
        return;
    }
}
