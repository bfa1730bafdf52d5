/*
 * Formats one argument as an unsigned base-10 number, emits it through func_800C1994, and
 * continues the format loop in func_800BF5B4. Flag bit 1 is first set in S3, and a 32-bit value is
 * read from the slot at S1. Repeated division by 10 turns the value into digits, which are stored
 * backward in the stack buffer ending at SP+56 using the table address in SP+72. The precision,
 * width, prefix, zero and padding steps then run in a fixed order: left spaces, sign, prefix, zero
 * fill, digits, trailing zeros, right spaces. SP+56 receives the character total.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

/// <summary>
/// Recompiled function.
/// Original address: 0x800BF8A0
/// </summary>
public static unsafe partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF8A0(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // --- Statement-level recompilation ---
        c.S3 |= 1u;
        c.V0 = c.S3 & 1u;
        if (c.V0 == 0u)
        {
            c.V0 = c.S3 & 4u;
            c.A1 = 10u;
            if (c.V0 != 0u)
            {
                c.S1 += 4u;
                c.V1 = (uint)(short)psm.ReadU16(c.S1 - 4u);
                c.FP = 0u;
            }
            else
            {
                c.S1 += 4u;
                c.V1 = psm.ReadU32(c.S1 - 4u);
                c.A1 = 10u;
                c.FP = 0u;
            }
        }
        else
        {
            // Reads a full 32-bit word and advances S1 by one 4-byte slot. A1 = 10 sets the
            // divisor, and FP = 0 means no sign character.
            c.V0 = c.S3 & 4u;
            c.S1 += 4u;
            c.V1 = psm.ReadU32(c.S1 - 4u);
            c.A1 = 10u;
            c.FP = 0u;
        }
        // A non-negative precision clears flag bit 32, which disables the later zero fill to
        // width; SP+60 gets S4 on both paths.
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
        // A zero value with precision 0 leaves S6 = 0 and prints no digits; a zero value with
        // another precision yields one digit.
        if (c.V1 == 0u)
        {
            c.S2 = c.SP + 56u;
            c.A3 = psm.ReadU32(c.SP + 60u);
            c.V0 = c.SP - c.S2;
            hasDigits = c.A3 != 0u;
        }
        else
        {
            c.S2 = c.SP + 56u;
        }
        if (hasDigits)
        {
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // A1 is 10 here, so the division always runs; only a zero divisor would reach
                // Bios.Break.
                if (c.A1 != 0)
                {
                    c.LO = c.V1 / c.A1;
                    c.HI = c.V1 % c.A1;
                }
                if (c.A1 == 0)
                {
                    Bios.Break(c, m);
                }

                // The quotient is carried into the next iteration, and the remainder selects a
                // byte from the table at SP+72.
                c.V1 = c.LO;
                c.V0 = c.HI;
                c.A3 = psm.ReadU32(c.SP + 72u);
                c.V0 = c.A3 + c.V0;
                c.A0 = psm.ReadU8(c.V0);
                c.S2 -= 1u;
                // The final digit, reached when the quotient is 0, is stored after the loop.
                // Example: 305 stores table[5] at SP+55 and table[0] at SP+54, then table[3] at
                // SP+53 after the break.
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
            // A fixed table address is stored back into SP+72 on both branches.
            c.A3 = 2148270080u;
            c.A3 += 31216u;
            // A leading 48 is added only when flag 8 is set and the base is 8, and only when the
            // top digit is not already 48.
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
            c.V0 = c.SP - c.S2;
        }
        // S6 is the digit count, measured from S2 up to SP+56; for 305 it is 3.
        c.S6 = c.V0 + 56u;
        c.A3 = psm.ReadU32(c.SP + 64u);
        // S4 adds the SP+64 count to the digits, plus 1 for a sign and 2 for a flag-64 prefix.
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
        // S5, the signed maximum of precision and S4, is the number of characters written before
        // width padding.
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
        // Left spaces are written only when flags 16 and 32 are both clear, and their number is
        // width minus S5.
        if (c.V0 != 0u)
        {
            c.A0 = c.FP;
        }
        else
        {
            c.A0 = c.FP;
            c.A3 = psm.ReadU32(c.SP + 68u);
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
        // A nonzero A0 is written as the sign; here FP was set to 0.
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
        // Flag 64 writes 48 and then the format character at S7.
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
        // When exactly flag 32 of the pair is set, zeros fill the width gap after any prefix.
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
        // Writes 48 until S4 reaches the precision. Example: 305 with precision 6 is written as
        // 000305.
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
        // Copies exactly S6 digit bytes from S2 upward.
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
        // Writes the SP+64 count of 48 characters, leaving -1 in that slot for a non-negative
        // start.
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
        // Flag 16 adds width minus S5 spaces on the right.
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
        // Adds the larger of the width and S5 to SP+56. Example: width 8 with 305 adds 8.
        c.V1 = psm.ReadU32(c.SP + 68u);
        c.V0 = (int)c.V1 < (int)c.S5 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V1 = c.S5;
        }
        c.A3 = psm.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        psm.WriteU32(c.SP + 56u, c.A3);
        // Skips the format character and hands control to func_800BF5B4.
        c.S7 = c.S7 + 1u;
        func_800BF5B4(c, m);
    }
}
