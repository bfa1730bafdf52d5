/*
 * Each routine handles one conversion of a format-driven output loop. It takes the next argument
 * word from the list at S1 and advances S1 by 4. The printing routines build their text in a stack
 * buffer and lay it out as a field: leading spaces or zeros, a sign byte from FP, an optional
 * two-byte prefix, zero fill, the text, further zeros and trailing spaces. They pass each output
 * byte to func_801B6730 in A0. They then add the field length to the total at SP+56, step S7 past
 * the format byte and tail-call func_801B6020. Flags arrive in S3, and the width, precision and
 * zero-count slots at SP+60 to SP+72 are shared between the routines and that caller.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime;
using System.Runtime.CompilerServices;
namespace Recompiled;
public static partial class MediEvil_main {
    /// <summary>
    /// Prints one byte argument as a one-byte field, using the same padding tail as the numeric
    /// routines.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B61C4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // S2 points at a one-byte buffer at SP+16. S1 moves a full word per argument, and the byte
        // is read from the lowest address of that slot.
        c.S2 = (uint)(c.SP + 16U);
        c.S1 = (uint)(c.S1 + 4U);
        // The text length S6 is 1. FP is 0, so no sign byte is counted or emitted.
        c.S6 = 1U;
        c.V0 = a.ReadU8(c.S1 - 4U);
        c.FP = 0U;
        a.WriteU8((uint)(c.SP + 16U), (byte)c.V0);
        // S4 is the minimum content length: the text length plus the extra-zero count at SP+64,
        // plus 1 for a sign and plus 2 when bit 64 requests a prefix.
        c.A3 = a.ReadU32((uint)(c.SP + 64U));
        if (c.FP == 0U) {
            c.S4 = (uint)(c.S6 + c.A3);
        } else {
            c.S4 = (uint)(c.S6 + c.A3);
            c.S4 = (uint)(c.S4 + 1U);
        }
        c.V0 = c.S3 & 64U;
        if (c.V0 != 0U) {
            c.S4 = (uint)(c.S4 + 2U);
        }
        // S5 becomes the larger of SP+60 and S4, compared signed, so a negative SP+60 leaves S5
        // equal to S4.
        c.S5 = a.ReadU32((uint)(c.SP + 60U));
        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0U) {
            c.V0 = c.S3 & 48U;
        } else {
            c.V0 = c.S3 & 48U;
            c.S5 = (uint)(c.S4);
        }
        // With neither bit 16 nor bit 32 set, the field is right-justified. A space is emitted for
        // each count from S5 up to the width at SP+68, and none if the width is not above S5. A0
        // is reloaded from FP after every call because the space overwrote it.
        if (c.V0 != 0U) {
            c.A0 = c.FP;
        } else {
            c.A0 = (uint)(c.FP);
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            if (c.A3 == 0U) {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.S0 = (uint)(c.S5);
                } else {
                    c.S0 = (uint)(c.S5);
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 32U;
                        c.RA = 2149278876U;
                        func_801B6730(c, m);
                        c.A3 = a.ReadU32((uint)(c.SP + 68U));
                        c.S0 = (uint)(c.S0 + 1U);
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                        c.A0 = (uint)(c.FP);
                    } while (c.V0 != 0U);
                }
            }
        }
        // A nonzero A0 here is the pending sign byte, passed on unchanged.
        if (c.A0 == 0U) {
            c.V0 = c.S3 & 64U;
        } else {
            c.V0 = c.S3 & 64U;
            c.RA = 2149278912U;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64U;
        }
        // Bit 64 emits '0' followed by the current format byte at S7, sign-extended. These are the
        // two bytes counted in S4.
        if (c.V0 == 0U) {
            c.V1 = c.S3 & 48U;
        } else {
            c.V1 = c.S3 & 48U;
            c.A0 = 48U;
            c.RA = 2149278932U;
            func_801B6730(c, m);
            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S7));
            c.RA = 2149278944U;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48U;
        }
        // Only the exact combination bit 32 without bit 16 fills the same width gap with '0'
        // bytes, placed after the sign and prefix.
        c.V0 = 32U;
        if (c.V1 == c.V0) {
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0U) {
                c.S0 = (uint)(c.S5);
            } else {
                c.S0 = (uint)(c.S5);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48U;
                    c.RA = 2149278988U;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32((uint)(c.SP + 68U));
                    c.S0 = (uint)(c.S0 + 1U);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0U);
            }
        }
        // Zeros are emitted for each count from S4 up to SP+60, so the content reaches the length
        // stored there.
        c.A3 = a.ReadU32((uint)(c.SP + 60U));
        c.S0 = (uint)(c.S4);
        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0U) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48U;
                c.RA = 2149279036U;
                func_801B6730(c, m);
                c.A3 = a.ReadU32((uint)(c.SP + 60U));
                c.S0 = (uint)(c.S0 + 1U);
                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
            } while (c.V0 != 0U);
        }
        // S6 bytes are emitted from S2 upward. The countdown runs from S6-1 to 0, so a length of 0
        // emits nothing.
        c.S0 = (uint)(c.S6 - 1U);
        if ((int)c.S0 >= 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S2));
                c.S2 = (uint)(c.S2 + 1U);
                c.S0 = (uint)(c.S0 - 1U);
                c.RA = 2149279084U;
                func_801B6730(c, m);
            } while ((int)c.S0 >= 0);
        }
        // Zeros are emitted for the count at SP+64. The slot is decremented in memory on every
        // pass, so it ends at -1 whenever it started at 0 or above.
        c.A3 = a.ReadU32((uint)(c.SP + 64U));
        c.A3 = (uint)(c.A3 - 1U);
        while ((int)c.A3 >= 0) {
            a.WriteU32((uint)(c.SP + 64U), (uint)(c.A3));
            Interrupts.Poll(c, m);
            c.A0 = 48U;
            c.RA = 2149279108U;
            func_801B6730(c, m);
            c.A3 = a.ReadU32((uint)(c.SP + 64U));
            c.A3 = (uint)(c.A3 - 1U);
        }
        a.WriteU32((uint)(c.SP + 64U), (uint)(c.A3));
        // Bit 16 left-justifies by emitting the width gap as trailing spaces.
        c.V0 = c.S3 & 16U;
        if (c.V0 != 0U) {
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0U) {
                c.S0 = (uint)(c.S5);
            } else {
                c.S0 = (uint)(c.S5);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32U;
                    c.RA = 2149279168U;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32((uint)(c.SP + 68U));
                    c.S0 = (uint)(c.S0 + 1U);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0U);
            }
        }
        // The total grows by the larger of the width at SP+68 and S5. For example, width 6 with S5
        // 3 adds 6, and width 0 with S5 3 adds 3.
        c.V1 = a.ReadU32((uint)(c.SP + 68U));
        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
        if (c.V0 != 0U) {
            c.V1 = (uint)(c.S5);
        }
        c.A3 = a.ReadU32((uint)(c.SP + 56U));
        c.A3 = (uint)(c.A3 + c.V1);
        a.WriteU32((uint)(c.SP + 56U), (uint)(c.A3));
        // S7 steps past the conversion byte before control returns to func_801B6020.
        c.S7 = (uint)(c.S7 + 1U);
        func_801B6020(c, m);
    }
    /// <summary>
    /// Prints a signed decimal number, taking the sign into FP and the magnitude into the digit
    /// buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B61E0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // Bit 1 is set just before the test, so halfWord stays false and the argument is always
        // read as a 32-bit word.
        c.S3 = c.S3 | 1U;
        c.V0 = c.S3 & 1U;
        bool halfWord = false;
        if (c.V0 != 0U) {
            c.V0 = c.S3 & 4U;
        } else {
            c.V0 = c.S3 & 4U;
            halfWord = c.V0 != 0U;
        }
        if (halfWord) {
            c.S1 = (uint)(c.S1 + 4U);
            c.V1 = (uint)(short)a.ReadU16(c.S1 - 4U);
        } else {
            c.S1 = (uint)(c.S1 + 4U);
            c.V1 = a.ReadU32(c.S1 - 4U);
        }
        // A negative value is negated and FP is set to 45, the '-' byte. Because the later
        // division is unsigned, 0x80000000 negates to itself and still prints as 2147483648.
        if ((int)c.V1 >= 0) {
            c.A1 = 10U;
        } else {
            c.A1 = 10U;
            c.V1 = (uint)(0U - c.V1);
            c.FP = 45U;
        }
        // Incoming S4 is saved as SP+60. When it is non-negative, the mask 4294967263 clears only
        // bit 32, so zero padding of the width is dropped and only the SP+60 zero fill pads the
        // digits.
        if ((int)c.S4 < 0) {
            a.WriteU32((uint)(c.SP + 60U), (uint)(c.S4));
        } else {
            a.WriteU32((uint)(c.SP + 60U), (uint)(c.S4));
            c.V0 = (uint)(4294967263U);
            c.S3 = c.S3 & c.V0;
        }
        // Digits are written downward from SP+55, leaving the total word at SP+56 intact. A zero
        // value with SP+60 equal to 0 skips the loop entirely, giving a text length of 0.
        bool emitDigits = true;
        if (c.V1 != 0U) {
            c.S2 = (uint)(c.SP + 56U);
        } else {
            c.S2 = (uint)(c.SP + 56U);
            c.A3 = a.ReadU32((uint)(c.SP + 60U));
            c.V0 = (uint)(c.SP - c.S2);
            emitDigits = c.A3 != 0U;
        }
        if (emitDigits) {
            // Each pass divides V1 unsigned by A1 and uses the remainder to index the byte table
            // whose address is at SP+72. The do-while form yields one digit for a zero value. For
            // example, 123 stores 3, 2 and 1 at SP+55, SP+54 and SP+53.
            do {
                Interrupts.Poll(c, m);
                if (c.A1 != 0U) {
                    c.LO = (uint)(c.V1 / c.A1);
                    c.HI = (uint)(c.V1 % c.A1);
                }
                // A zero divisor goes to Bios.Break instead of dividing. A1 is 10 here, so the
                // divide always runs.
                if (c.A1 == 0U) {
                    Bios.Break(c, m);
                }
                c.V1 = (uint)(c.LO);
                c.V0 = (uint)(c.HI);
                c.A3 = a.ReadU32((uint)(c.SP + 72U));
                c.V0 = (uint)(c.A3 + c.V0);
                c.A0 = (uint)a.ReadU8(c.V0);
                c.S2 = (uint)(c.S2 - 1U);
                a.WriteU8((uint)(c.S2), (byte)(c.A0));
            } while (c.V1 != 0U);
            // SP+72 is reset to the fixed address 2149318656+584 on both paths, after the digits
            // have used the previous table.
            c.A3 = (uint)(2149318656U);
            c.A3 = (uint)(c.A3 + 584U);
            // Bit 8 can add a leading '0' only when the base in A1 is 8, so in this decimal
            // routine it changes nothing.
            c.V0 = c.S3 & 8U;
            if (c.V0 == 0U) {
                a.WriteU32((uint)(c.SP + 72U), (uint)(c.A3));
            } else {
                a.WriteU32((uint)(c.SP + 72U), (uint)(c.A3));
                c.V0 = 8U;
                if (c.A1 == c.V0) {
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = 48U;
                    if (c.V0 != c.V1) {
                        c.S2 = (uint)(c.S2 - 1U);
                        a.WriteU8((uint)(c.S2), (byte)(c.V1));
                    }
                }
            }
        }
        // S6 is the number of bytes from S2 up to SP+56. For 123, S2 is SP+53 and S6 is 3.
        c.V0 = (uint)(c.SP - c.S2);
        c.S6 = (uint)(c.V0 + 56U);
        c.A3 = a.ReadU32((uint)(c.SP + 64U));
        // The layout from here matches func_801B61C4. For -42 with no precision (SP+60 is -1),
        // width 6 and no flags, S4 is 2+0+1=3, so three spaces, '-' and "42" are emitted, and 6 is
        // added to the total.
        if (c.FP == 0U) {
            c.S4 = (uint)(c.S6 + c.A3);
        } else {
            c.S4 = (uint)(c.S6 + c.A3);
            c.S4 = (uint)(c.S4 + 1U);
        }
        c.V0 = c.S3 & 64U;
        if (c.V0 != 0U) {
            c.S4 = (uint)(c.S4 + 2U);
        }
        c.S5 = a.ReadU32((uint)(c.SP + 60U));
        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0U) {
            c.V0 = c.S3 & 48U;
        } else {
            c.V0 = c.S3 & 48U;
            c.S5 = (uint)(c.S4);
        }
        if (c.V0 != 0U) {
            c.A0 = c.FP;
        } else {
            c.A0 = (uint)(c.FP);
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            if (c.A3 == 0U) {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.S0 = (uint)(c.S5);
                } else {
                    c.S0 = (uint)(c.S5);
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 32U;
                        c.RA = 2149278876U;
                        func_801B6730(c, m);
                        c.A3 = a.ReadU32((uint)(c.SP + 68U));
                        c.S0 = (uint)(c.S0 + 1U);
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                        c.A0 = (uint)(c.FP);
                    } while (c.V0 != 0U);
                }
            }
        }
        // The sign follows the leading spaces but precedes any prefix and zero fill.
        if (c.A0 == 0U) {
            c.V0 = c.S3 & 64U;
        } else {
            c.V0 = c.S3 & 64U;
            c.RA = 2149278912U;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64U;
        }
        if (c.V0 == 0U) {
            c.V1 = c.S3 & 48U;
        } else {
            c.V1 = c.S3 & 48U;
            c.A0 = 48U;
            c.RA = 2149278932U;
            func_801B6730(c, m);
            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S7));
            c.RA = 2149278944U;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48U;
        }
        c.V0 = 32U;
        if (c.V1 == c.V0) {
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0U) {
                c.S0 = (uint)(c.S5);
            } else {
                c.S0 = (uint)(c.S5);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48U;
                    c.RA = 2149278988U;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32((uint)(c.SP + 68U));
                    c.S0 = (uint)(c.S0 + 1U);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0U);
            }
        }
        c.A3 = a.ReadU32((uint)(c.SP + 60U));
        c.S0 = (uint)(c.S4);
        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0U) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48U;
                c.RA = 2149279036U;
                func_801B6730(c, m);
                c.A3 = a.ReadU32((uint)(c.SP + 60U));
                c.S0 = (uint)(c.S0 + 1U);
                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
            } while (c.V0 != 0U);
        }
        // The digits are emitted in reading order because S2 points at the most significant one.
        c.S0 = (uint)(c.S6 - 1U);
        if ((int)c.S0 >= 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S2));
                c.S2 = (uint)(c.S2 + 1U);
                c.S0 = (uint)(c.S0 - 1U);
                c.RA = 2149279084U;
                func_801B6730(c, m);
            } while ((int)c.S0 >= 0);
        }
        c.A3 = a.ReadU32((uint)(c.SP + 64U));
        c.A3 = (uint)(c.A3 - 1U);
        while ((int)c.A3 >= 0) {
            a.WriteU32((uint)(c.SP + 64U), (uint)(c.A3));
            Interrupts.Poll(c, m);
            c.A0 = 48U;
            c.RA = 2149279108U;
            func_801B6730(c, m);
            c.A3 = a.ReadU32((uint)(c.SP + 64U));
            c.A3 = (uint)(c.A3 - 1U);
        }
        // SP+64 is written back after the zero loop and is left at -1 when it started at 0 or
        // above.
        a.WriteU32((uint)(c.SP + 64U), (uint)(c.A3));
        c.V0 = c.S3 & 16U;
        if (c.V0 != 0U) {
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0U) {
                c.S0 = (uint)(c.S5);
            } else {
                c.S0 = (uint)(c.S5);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32U;
                    c.RA = 2149279168U;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32((uint)(c.SP + 68U));
                    c.S0 = (uint)(c.S0 + 1U);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0U);
            }
        }
        // The field length added here includes any padding emitted above.
        c.V1 = a.ReadU32((uint)(c.SP + 68U));
        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
        if (c.V0 != 0U) {
            c.V1 = (uint)(c.S5);
        }
        c.A3 = a.ReadU32((uint)(c.SP + 56U));
        c.A3 = (uint)(c.A3 + c.V1);
        a.WriteU32((uint)(c.SP + 56U), (uint)(c.A3));
        c.S7 = (uint)(c.S7 + 1U);
        func_801B6020(c, m);
    }
    /// <summary>
    /// Emits nothing. It stores the total at SP+56 through the pointer taken from the argument
    /// list. When bit 4 is set and bit 1 is clear, only the low 16 bits are stored; otherwise the
    /// full word is.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6228(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = c.S3 & 1U;
        bool halfWord = false;
        if (c.V0 != 0U) {
            c.V0 = c.S3 & 4U;
        } else {
            c.V0 = c.S3 & 4U;
            halfWord = c.V0 != 0U;
        }
        if (halfWord) {
            c.S1 = (uint)(c.S1 + 4U);
            c.V0 = a.ReadU32(c.S1 - 4U);
            c.A3 = a.ReadU16((uint)(c.SP + 56U));
            a.WriteU16((uint)(c.V0), (ushort)(c.A3));
        } else {
            c.S1 = (uint)(c.S1 + 4U);
            c.V0 = a.ReadU32(c.S1 - 4U);
            c.A3 = a.ReadU32((uint)(c.SP + 56U));
            a.WriteU32((uint)(c.V0), (uint)(c.A3));
        }
        // This routine consumes one pointer argument and advances S7 exactly like the printing
        // routines.
        c.S7 = (uint)(c.S7 + 1U);
        func_801B6020(c, m);
    }
    /// <summary>
    /// Prints the argument in base 8 as an unsigned number. FP is cleared, so no sign is produced
    /// and a set top bit is not negated: 0xFFFFFFFF prints as 37777777777.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B6264(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // As in the decimal routine, bit 1 is forced on, so the 16-bit read is never taken and A1
        // is 8 on every path.
        c.S3 = c.S3 | 1U;
        c.V0 = c.S3 & 1U;
        bool halfWord = false;
        if (c.V0 != 0U) {
            c.V0 = c.S3 & 4U;
        } else {
            c.V0 = c.S3 & 4U;
            c.A1 = 8U;
            halfWord = c.V0 != 0U;
        }
        if (halfWord) {
            c.A1 = 8U;
            c.S1 = (uint)(c.S1 + 4U);
            c.V1 = (uint)(short)a.ReadU16(c.S1 - 4U);
            c.FP = 0U;
        } else {
            c.S1 = (uint)(c.S1 + 4U);
            c.V1 = a.ReadU32(c.S1 - 4U);
            c.A1 = 8U;
            c.FP = 0U;
        }
        // A non-negative S4 again clears bit 32, so a given precision replaces width zero padding.
        if ((int)c.S4 < 0) {
            a.WriteU32((uint)(c.SP + 60U), (uint)(c.S4));
        } else {
            a.WriteU32((uint)(c.SP + 60U), (uint)(c.S4));
            c.V0 = (uint)(4294967263U);
            c.S3 = c.S3 & c.V0;
        }
        bool emitDigits = true;
        if (c.V1 != 0U) {
            c.S2 = (uint)(c.SP + 56U);
        } else {
            c.S2 = (uint)(c.SP + 56U);
            c.A3 = a.ReadU32((uint)(c.SP + 60U));
            c.V0 = (uint)(c.SP - c.S2);
            emitDigits = c.A3 != 0U;
        }
        // Base-8 digits are produced the same way. For example, 8 gives remainders 0 and 1, stored
        // as "10".
        if (emitDigits) {
            do {
                Interrupts.Poll(c, m);
                if (c.A1 != 0U) {
                    c.LO = (uint)(c.V1 / c.A1);
                    c.HI = (uint)(c.V1 % c.A1);
                }
                if (c.A1 == 0U) {
                    Bios.Break(c, m);
                }
                c.V1 = (uint)(c.LO);
                c.V0 = (uint)(c.HI);
                c.A3 = a.ReadU32((uint)(c.SP + 72U));
                c.V0 = (uint)(c.A3 + c.V0);
                c.A0 = (uint)a.ReadU8(c.V0);
                c.S2 = (uint)(c.S2 - 1U);
                a.WriteU8((uint)(c.S2), (byte)(c.A0));
            } while (c.V1 != 0U);
            c.A3 = (uint)(2149318656U);
            c.A3 = (uint)(c.A3 + 584U);
            // Since A1 is always 8, bit 8 prepends '0' unless the leftmost digit, the last one
            // written and still in A0, is already '0'. So 8 becomes "010", while a printed zero
            // stays "0".
            c.V0 = c.S3 & 8U;
            if (c.V0 == 0U) {
                a.WriteU32((uint)(c.SP + 72U), (uint)(c.A3));
            } else {
                a.WriteU32((uint)(c.SP + 72U), (uint)(c.A3));
                c.V0 = 8U;
                if (c.A1 == c.V0) {
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = 48U;
                    if (c.V0 != c.V1) {
                        c.S2 = (uint)(c.S2 - 1U);
                        a.WriteU8((uint)(c.S2), (byte)(c.V1));
                    }
                }
            }
        }
        // S6 includes the extra '0' when it was added, so the padding below accounts for it.
        c.V0 = (uint)(c.SP - c.S2);
        c.S6 = (uint)(c.V0 + 56U);
        c.A3 = a.ReadU32((uint)(c.SP + 64U));
        if (c.FP == 0U) {
            c.S4 = (uint)(c.S6 + c.A3);
        } else {
            c.S4 = (uint)(c.S6 + c.A3);
            c.S4 = (uint)(c.S4 + 1U);
        }
        c.V0 = c.S3 & 64U;
        if (c.V0 != 0U) {
            c.S4 = (uint)(c.S4 + 2U);
        }
        c.S5 = a.ReadU32((uint)(c.SP + 60U));
        c.V0 = (uint)((int)c.S5 < (int)c.S4 ? 1 : 0);
        if (c.V0 == 0U) {
            c.V0 = c.S3 & 48U;
        } else {
            c.V0 = c.S3 & 48U;
            c.S5 = (uint)(c.S4);
        }
        // FP is 0, so A0 is 0 and the sign emission below is skipped.
        if (c.V0 != 0U) {
            c.A0 = c.FP;
        } else {
            c.A0 = (uint)(c.FP);
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            if (c.A3 == 0U) {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
                if (c.V0 == 0U) {
                    c.S0 = (uint)(c.S5);
                } else {
                    c.S0 = (uint)(c.S5);
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = 32U;
                        c.RA = 2149278876U;
                        func_801B6730(c, m);
                        c.A3 = a.ReadU32((uint)(c.SP + 68U));
                        c.S0 = (uint)(c.S0 + 1U);
                        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                        c.A0 = (uint)(c.FP);
                    } while (c.V0 != 0U);
                }
            }
        }
        if (c.A0 == 0U) {
            c.V0 = c.S3 & 64U;
        } else {
            c.V0 = c.S3 & 64U;
            c.RA = 2149278912U;
            func_801B6730(c, m);
            c.V0 = c.S3 & 64U;
        }
        if (c.V0 == 0U) {
            c.V1 = c.S3 & 48U;
        } else {
            c.V1 = c.S3 & 48U;
            c.A0 = 48U;
            c.RA = 2149278932U;
            func_801B6730(c, m);
            c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S7));
            c.RA = 2149278944U;
            func_801B6730(c, m);
            c.V1 = c.S3 & 48U;
        }
        c.V0 = 32U;
        // Exact bit 32 without bit 16 zero-fills the width, unless the precision check above
        // already cleared bit 32.
        if (c.V1 == c.V0) {
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0U) {
                c.S0 = (uint)(c.S5);
            } else {
                c.S0 = (uint)(c.S5);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 48U;
                    c.RA = 2149278988U;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32((uint)(c.SP + 68U));
                    c.S0 = (uint)(c.S0 + 1U);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0U);
            }
        }
        c.A3 = a.ReadU32((uint)(c.SP + 60U));
        c.S0 = (uint)(c.S4);
        c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
        if (c.V0 != 0U) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = 48U;
                c.RA = 2149279036U;
                func_801B6730(c, m);
                c.A3 = a.ReadU32((uint)(c.SP + 60U));
                c.S0 = (uint)(c.S0 + 1U);
                c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
            } while (c.V0 != 0U);
        }
        // The base-8 bytes, including any alternate-form '0', are emitted from S2 upward.
        c.S0 = (uint)(c.S6 - 1U);
        if ((int)c.S0 >= 0) {
            do {
                Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)a.ReadU8((uint)(c.S2));
                c.S2 = (uint)(c.S2 + 1U);
                c.S0 = (uint)(c.S0 - 1U);
                c.RA = 2149279084U;
                func_801B6730(c, m);
            } while ((int)c.S0 >= 0);
        }
        // The SP+64 zero count applies after the digits and is consumed in memory as in the other
        // routines.
        c.A3 = a.ReadU32((uint)(c.SP + 64U));
        c.A3 = (uint)(c.A3 - 1U);
        while ((int)c.A3 >= 0) {
            a.WriteU32((uint)(c.SP + 64U), (uint)(c.A3));
            Interrupts.Poll(c, m);
            c.A0 = 48U;
            c.RA = 2149279108U;
            func_801B6730(c, m);
            c.A3 = a.ReadU32((uint)(c.SP + 64U));
            c.A3 = (uint)(c.A3 - 1U);
        }
        a.WriteU32((uint)(c.SP + 64U), (uint)(c.A3));
        c.V0 = c.S3 & 16U;
        if (c.V0 != 0U) {
            c.A3 = a.ReadU32((uint)(c.SP + 68U));
            c.V0 = (uint)((int)c.S5 < (int)c.A3 ? 1 : 0);
            if (c.V0 == 0U) {
                c.S0 = (uint)(c.S5);
            } else {
                c.S0 = (uint)(c.S5);
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = 32U;
                    c.RA = 2149279168U;
                    func_801B6730(c, m);
                    c.A3 = a.ReadU32((uint)(c.SP + 68U));
                    c.S0 = (uint)(c.S0 + 1U);
                    c.V0 = (uint)((int)c.S0 < (int)c.A3 ? 1 : 0);
                } while (c.V0 != 0U);
            }
        }
        // The width or the content length, whichever is larger, is what the total at SP+56 gains.
        c.V1 = a.ReadU32((uint)(c.SP + 68U));
        c.V0 = (uint)((int)c.V1 < (int)c.S5 ? 1 : 0);
        if (c.V0 != 0U) {
            c.V1 = (uint)(c.S5);
        }
        c.A3 = a.ReadU32((uint)(c.SP + 56U));
        c.A3 = (uint)(c.A3 + c.V1);
        a.WriteU32((uint)(c.SP + 56U), (uint)(c.A3));
        // Control returns to func_801B6020 with S7 past the conversion byte and S1 past the
        // argument.
        c.S7 = (uint)(c.S7 + 1U);
        func_801B6020(c, m);
    }
}
