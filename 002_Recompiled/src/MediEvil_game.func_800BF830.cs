/*
 * Formats one unsigned 32-bit argument as base-16 digits and emits it one character at a time
 * through func_800C1994, then continues the format loop in func_800BF5B4. The argument comes from
 * the slot at S1, which advances by 4. Digits are built backward in the stack buffer that ends at
 * SP+56, looked up in the table whose address is at SP+72. S3 holds the flag bits. SP+60, SP+64
 * and SP+68 hold the precision, the count of 48 characters written after the digits, and the field
 * width. SP+56 collects the running character total, and S7 points at the format character.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

/// <summary>
/// Recompiled function.
/// Original address: 0x800BF830
/// </summary>
public static unsafe partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF830(CpuContext c, IMemory m)
    {
        // Every byte and word access below goes through PSMemory; the cast throws if m is any
        // other IMemory implementation.
        PSMemory psm = (PSMemory)m;
        // --- Statement-level recompilation ---
        c.S1 += 4u;
        // The value is read from the slot just passed, so S1 already points at the next argument.
        c.V1 = psm.ReadU32(c.S1 - 4u);
        // A1 is the divisor of the digit loop, so each iteration yields one base-16 digit.
        c.A1 = 16u;
        // FP holds the sign character; zero means no sign is emitted and no extra length is
        // counted for it.
        c.FP = 0u;
        // A non-negative precision clears flag bit 32 (the mask is ~32), which turns off the zero
        // fill to width later on. Both paths store S4 at SP+60 for the later reads.
        if ((int)c.S4 >= 0)
        {
            psm.WriteU32(c.SP + 60u, c.S4);
            c.V0 = 4294967263u;
            c.S3 &= c.V0;
        }
        else
        {
            psm.WriteU32(c.SP + 60u, c.S4);
        }
        bool hasDigits = true;
        // A zero value with precision 0 produces no digits: V0 becomes SP-(SP+56), so the digit
        // count S6 below comes out 0. A zero value with any other precision still runs the loop
        // once and yields one digit.
        if (c.V1 == 0u)
        {
            c.S2 = c.SP + 56u;
            c.A3 = psm.ReadU32(c.SP + 60u);
            c.V0 = c.SP - c.S2;
            hasDigits = c.A3 != 0u;
        }
        else
        {
            // S2 starts at the end of the buffer, and each digit is stored one byte lower.
            c.S2 = c.SP + 56u;
        }
        if (hasDigits)
        {
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // With A1 set to 16 above, the division always runs; a zero divisor would call
                // Bios.Break instead.
                if (c.A1 != 0)
                {
                    c.LO = c.V1 / c.A1;
                    c.HI = c.V1 % c.A1;
                }
                if (c.A1 == 0)
                {
                    Bios.Break(c, m);
                }

                // The quotient becomes the next value, and the remainder indexes the byte table at
                // the address held in SP+72.
                c.V1 = c.LO;
                c.V0 = c.HI;
                c.A3 = psm.ReadU32(c.SP + 72u);
                c.V0 = c.A3 + c.V0;
                c.A0 = psm.ReadU8(c.V0);
                c.S2 -= 1u;
                // The most significant digit, where the quotient is 0, is stored after the loop
                // ends. Example: 0x2F stores table[15] at SP+55, then table[2] at SP+54 after the
                // break.
                if (c.V1 == 0u)
                {
                    break;
                }
                else
                {
                    psm.WriteU8(c.S2, (byte)c.A0);
                }
            }
            psm.WriteU8(c.S2, (byte)c.A0);
            // Both branches store this fixed address at SP+72, replacing the table pointer the
            // digit loop read.
            c.A3 = 2148270080u;
            c.A3 += 31216u;
            // A leading 48 is prepended only when flag 8 is set, the base is 8, and the top digit,
            // compared after sign extension, is not already 48.
            c.V0 = c.S3 & 8u;
            if (c.V0 != 0u)
            {
                psm.WriteU32(c.SP + 72u, c.A3);
                c.V0 = 8u;
                if (c.A1 == c.V0)
                {
                    c.V0 = c.A0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = 48u;
                    if (c.V0 != c.V1)
                    {
                        c.S2 -= 1u;
                        psm.WriteU8(c.S2, (byte)c.V1);
                    }
                }
            }
            else
            {
                psm.WriteU32(c.SP + 72u, c.A3);
            }
            // Adding 56 to SP-S2 gives the number of digit bytes from S2 up to SP+56, so 0x2F
            // gives S6 = 2.
            c.V0 = c.SP - c.S2;
        }
        c.S6 = c.V0 + 56u;
        c.A3 = psm.ReadU32(c.SP + 64u);
        // S4 is the content length: the digits, plus the SP+64 count, plus 1 for a sign in FP,
        // plus 2 below when flag 64 adds a prefix.
        if (c.FP != 0u)
        {
            c.S4 = c.S6 + c.A3;
            c.S4 += 1u;
        }
        else
        {
            c.S4 = c.S6 + c.A3;
        }
        c.V0 = c.S3 & 64u;
        if (c.V0 != 0u)
        {
            c.S4 += 2u;
        }
        // S5 becomes the larger of the stored precision and S4, compared as signed values. It
        // equals the number of characters written before width padding.
        c.S5 = psm.ReadU32(c.SP + 60u);
        c.V0 = (int)c.S5 < (int)c.S4 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = c.S3 & 48u;
            c.S5 = c.S4;
        }
        else
        {
            c.V0 = c.S3 & 48u;
        }
        // Leading spaces are written only when neither flag 16 nor flag 32 is set. Their number is
        // width minus S5: width 8 with S5 2 gives 6.
        if (c.V0 != 0u)
        {
            c.A0 = c.FP;
        }
        else
        {
            c.A0 = c.FP;
            c.A3 = psm.ReadU32(c.SP + 68u);
            // A zero width skips the padding entirely.
            if (c.A3 == 0u)
            {
                c.V0 = (int)c.S5 < (int)c.A3 ? 1u : 0u;
            }
            else
            {
                c.V0 = (int)c.S5 < (int)c.A3 ? 1u : 0u;
                if (c.V0 != 0u)
                {
                    c.S0 = c.S5;
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = 32u;
                        c.RA = 2148268592u;
                        func_800C1994(c, m);
                        c.A3 = psm.ReadU32(c.SP + 68u);
                        c.S0 += 1u;
                        c.V0 = (int)c.S0 < (int)c.A3 ? 1u : 0u;
                        if (c.V0 == 0u)
                        {
                            break;
                        }
                        // A0 is reset to FP after each space, so the check after the padding tests
                        // the sign character and not the last space.
                        c.A0 = c.FP;
                    }
                    c.A0 = c.FP;
                }
                else
                {
                    c.S0 = c.S5;
                }
            }
        }
        // A nonzero FP is passed in A0 and written as the sign character.
        if (c.A0 == 0u)
        {
            c.V0 = c.S3 & 64u;
        }
        else
        {
            c.V0 = c.S3 & 64u;
            c.RA = 2148268628u;
            func_800C1994(c, m);
            c.V0 = c.S3 & 64u;
        }
        // Flag 64 writes a two-character prefix: 48, then the sign-extended format character at
        // S7.
        if (c.V0 != 0u)
        {
            c.V1 = c.S3 & 48u;
            c.A0 = 48u;
            c.RA = 2148268648u;
            func_800C1994(c, m);
            c.A0 = (uint)(sbyte)psm.ReadU8(c.S7);
            c.RA = 2148268660u;
            func_800C1994(c, m);
            c.V1 = c.S3 & 48u;
        }
        else
        {
            c.V1 = c.S3 & 48u;
        }
        c.V0 = 32u;
        // When exactly flag 32 of the 16/32 pair is set, the width gap is filled with 48 after the
        // sign and prefix rather than with spaces before them.
        if (c.V1 == c.V0)
        {
            c.A3 = psm.ReadU32(c.SP + 68u);
            c.V0 = (int)c.S5 < (int)c.A3 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S0 = c.S5;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = 48u;
                    c.RA = 2148268704u;
                    func_800C1994(c, m);
                    c.A3 = psm.ReadU32(c.SP + 68u);
                    c.S0 += 1u;
                    c.V0 = (int)c.S0 < (int)c.A3 ? 1u : 0u;
                } while (c.V0 != 0u);
            }
            else
            {
                c.S0 = c.S5;
            }
        }
        // Writes 48 from S4 up to the stored precision. Example: precision 5 with 2 digits and no
        // sign or prefix gives 3 zeros.
        c.A3 = psm.ReadU32(c.SP + 60u);
        c.S0 = c.S4;
        c.V0 = (int)c.S0 < (int)c.A3 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = 48u;
                c.RA = 2148268752u;
                func_800C1994(c, m);
                c.A3 = psm.ReadU32(c.SP + 60u);
                c.S0 += 1u;
                c.V0 = (int)c.S0 < (int)c.A3 ? 1u : 0u;
            } while (c.V0 != 0u);
        }
        // S0 counts down from S6-1, so exactly S6 bytes are read upward from S2; a count of zero
        // skips the loop.
        c.S0 = c.S6 - 1u;
        if ((int)c.S0 >= 0)
        {
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = (uint)(sbyte)psm.ReadU8(c.S2);
                c.S2 += 1u;
                c.S0 -= 1u;
                c.RA = 2148268800u;
                func_800C1994(c, m);
            } while ((int)c.S0 >= 0);
        }
        // Writes the SP+64 count of 48 characters and stores the decremented count back after each
        // step. For a non-negative start, -1 is left there.
        while (true)
        {
            c.A3 = psm.ReadU32(c.SP + 64u);
            c.A3 -= 1u;
            if ((int)c.A3 < 0)
            {
                break;
            }
            psm.WriteU32(c.SP + 64u, c.A3);
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = 48u;
            c.RA = 2148268824u;
            func_800C1994(c, m);
        }
        psm.WriteU32(c.SP + 64u, c.A3);
        // Flag 16 pads on the right with spaces, using the same width-minus-S5 count.
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0u)
        {
            c.A3 = psm.ReadU32(c.SP + 68u);
            c.V0 = (int)c.S5 < (int)c.A3 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.S0 = c.S5;
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = 32u;
                    c.RA = 2148268884u;
                    func_800C1994(c, m);
                    c.A3 = psm.ReadU32(c.SP + 68u);
                    c.S0 += 1u;
                    c.V0 = (int)c.S0 < (int)c.A3 ? 1u : 0u;
                } while (c.V0 != 0u);
            }
            else
            {
                c.S0 = c.S5;
            }
        }
        // Adds the larger of the width and S5 to the total at SP+56, which is the number of
        // characters this conversion wrote.
        c.V1 = psm.ReadU32(c.SP + 68u);
        c.V0 = (int)c.V1 < (int)c.S5 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V1 = c.S5;
        }
        c.A3 = psm.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        psm.WriteU32(c.SP + 56u, c.A3);
        // Steps S7 past the format character before handing control to func_800BF5B4.
        c.S7 = c.S7 + 1u;
        func_800BF5B4(c, m);
    }
}
