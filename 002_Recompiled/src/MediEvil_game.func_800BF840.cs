/*
 * Formats one string argument and emits it through func_800C1994, then continues the format loop
 * in func_800BF5B4. The string pointer comes from the slot at S1, which advances by 4, and a fixed
 * address replaces it when it is null. The precision in S4 decides how many bytes are printed.
 * After that, the padding, prefix, output and total steps use the same stack slots and flag tests
 * as the numeric formatters in this class. FP is forced to zero, so no sign character is emitted.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static Recompiled.MediEvil_game;

namespace Recompiled;

/// <summary>
/// Recompiled function.
/// Original address: 0x800BF840
/// </summary>
public static unsafe partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BF840(CpuContext c, IMemory m)
    {
        PSMemory psm = (PSMemory)m;
        // --- Statement-level recompilation ---
        c.S1 += 4u;
        // S2 is the string pointer itself, so the bytes are later read straight from it rather
        // than from a stack buffer.
        c.S2 = psm.ReadU32(c.S1 - 4u);
        // A null pointer is replaced by a fixed address, and the output loop reads from that
        // address instead.
        if (c.S2 == 0u)
        {
            c.S2 = 2148270080u;
            c.S2 += 31236u;
        }
        // With a non-negative precision, func_800C36B8 receives the string, 0 and the precision. A
        // nonzero result is taken as a position in the string, and S6 is its offset from the
        // start, capped at the precision. Example: a result at start+3 with precision 10 gives S6
        // = 3. A zero result makes the length equal to the precision.
        if ((int)c.S4 >= 0)
        {
            c.A0 = c.S2;
            c.A1 = 0u;
            c.A2 = c.S4;
            c.RA = 2148268144u;
            func_800C36B8(c, m);
            c.S6 = c.V0 - c.S2;
            if (c.V0 != 0u)
            {
                c.V0 = (int)c.S4 < (int)c.S6 ? 1u : 0u;
                c.FP = 0u;
                if (c.V0 != 0u)
                {
                    c.S6 = c.S4;
                }
            }
            else
            {
                c.S6 = c.S4;
            }
        }
        else
        {
            // With a negative precision, the length is whatever func_800B33E0 returns for the
            // string pointer.
            c.A0 = c.S2;
            c.RA = 2148268180u;
            func_800B33E0(c, m);
            c.S6 = c.V0;
        }
        // Clearing FP means no sign is counted or written; A0 stays 0 through the padding, so the
        // sign call below is skipped.
        c.FP = 0u;
        // S4 is the content length: S6 bytes plus the SP+64 count, plus 2 below when flag 64 adds
        // a prefix. This overwrites the precision that S4 held.
        c.A3 = psm.ReadU32(c.SP + 64u);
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
        // S5 becomes the larger of the value at SP+60 and S4; this method reads SP+60 but never
        // writes it.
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
        // Leading spaces are written only when neither flag 16 nor flag 32 is set, and their
        // number is width minus S5.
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
        // Flag 64 writes 48 and then the sign-extended format character at S7 before the string.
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
        // When exactly flag 32 of the 16/32 pair is set, the width gap is filled with 48 instead
        // of spaces.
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
        // Writes 48 from S4 up to the value at SP+60, so the string is preceded by zeros when that
        // value is larger.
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
        // Writes S6 bytes from the string, each sign-extended into A0; a length of 0 writes
        // nothing.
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
        // Writes the SP+64 count of 48 characters, storing the count back after each step; for a
        // non-negative start, -1 is left there.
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
        // Flag 16 pads on the right with width minus S5 spaces.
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
        // The total at SP+56 grows by the larger of the width and S5.
        c.V1 = psm.ReadU32(c.SP + 68u);
        c.V0 = (int)c.V1 < (int)c.S5 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V1 = c.S5;
        }
        c.A3 = psm.ReadU32(c.SP + 56u);
        c.A3 = c.A3 + c.V1;
        psm.WriteU32(c.SP + 56u, c.A3);
        // Skips the format character and continues in func_800BF5B4.
        c.S7 = c.S7 + 1u;
        func_800BF5B4(c, m);
    }
}
