/*
 * Runs a three-phase ramp on a state block and then spreads the ramp value across a run of 48-byte
 * elements. The state word at offset 24 selects the phase. Phase 1 raises offset 12 by 1024 per
 * call up to 12288 and then switches to phase 2. Phase 2 lowers offset 12 by 8 per call while the
 * counter at offset 16 is positive, and drops to phase 3 at 3072. Every phase then divides offset
 * 12 into whole steps of 3072 plus a remainder fraction. Elements past the whole-step boundary get
 * a full byte value, one element gets a partial value and the rest get zero, each followed by a
 * call to func_800966E8. The last element's three words are copied out when func_80049B64 returns
 * nonzero.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015DB0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        // The 56-byte frame holds RA, FP and S0 through S7, and every one is restored before the
        // single return.
        c.SP = c.SP - 56u;
        c.V0 = 2148466688u;
        c.V1 = 528482304u;
        a.WriteU32(c.SP + 28, c.S3);
        // S3 holds the state block for the whole method; S6 holds the object whose offset-0 word
        // leads to the element descriptor and array.
        c.S3 = a.ReadU32(c.V0 - 5768);
        c.V0 = a.ReadU32(c.V1 + 164);
        c.A0 = 1u;
        a.WriteU32(c.SP + 52, c.RA);
        a.WriteU32(c.SP + 48, c.FP);
        a.WriteU32(c.SP + 44, c.S7);
        a.WriteU32(c.SP + 40, c.S6);
        a.WriteU32(c.SP + 36, c.S5);
        a.WriteU32(c.SP + 32, c.S4);
        a.WriteU32(c.SP + 24, c.S2);
        a.WriteU32(c.SP + 20, c.S1);
        a.WriteU32(c.SP + 16, c.S0);
        c.V1 = a.ReadU32(c.S3 + 24);
        c.S6 = a.ReadU32(c.V0 + 144);
        // A0 stays 1 through the phase-2 path, where it is compared against the offset-28 flag.
        // Phase values other than 1 and 2 skip straight to the fraction and element update.
        if (c.V1 == c.A0)
        {
            c.V0 = 2u;
        }
        else
        {
            c.V0 = 2u;
            if (c.V1 == c.V0)
            {
                c.V0 = 715784192u;
                goto L1;
            }
            c.V0 = 715784192u;
            goto L2;
        }
        c.V1 = a.ReadU32(c.S3 + 12);
        c.V0 = ((int) c.V1 < 12288 ? 1u : 0u);
        // In phase 1 the value grows by 1024 until it reaches 12288. It is clamped there and the
        // phase becomes 2, so 11776 becomes 12288 on the same call. A value already at 12288 or
        // above is left unchanged.
        if (c.V0 == 0u)
        {
            c.V0 = c.V1 + 1024u;
        }
        else
        {
            c.V0 = c.V1 + 1024u;
            a.WriteU32(c.S3 + 12, c.V0);
            c.V0 = ((int) c.V0 < 12288 ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V0 = 528482304u;
                goto L0;
            }
            c.V0 = 528482304u;
            c.V0 = 12288u;
            a.WriteU32(c.S3 + 12, c.V0);
            c.V0 = 2u;
            a.WriteU32(c.S3 + 24, c.V0);
        }
        c.V0 = 528482304u;
        L0:
        c.A1 = a.ReadU32(c.V0 + 164);
        // func_80016B94 is called on every phase-1 call with the state word at offset 4, the base
        // structure plus 36, the constant 50, and a pointer 16 bytes past the word at offset 4 of
        // the structure's offset-112 pointer.
        c.A2 = 50u;
        c.V0 = a.ReadU32(c.A1 + 112);
        c.A0 = a.ReadU32(c.S3 + 4);
        c.A3 = a.ReadU32(c.V0 + 4);
        c.A1 = c.A1 + 36u;
        c.A3 = c.A3 + 16u;
        c.RA = 2147573352u;
        func_80016B94(c, m);
        c.V0 = 715784192u;
        goto L2;
        L1:
        c.V0 = a.ReadU32(c.S3 + 16);
        // Phase 2 does nothing while the offset-16 counter is zero or negative, and the decrement
        // at the end consumes one count per call.
        if ((int) c.V0 <= 0)
        {
            c.V0 = 715784192u;
        }
        else
        {
            c.V0 = 715784192u;
            c.V0 = a.ReadU32(c.S3 + 12);
            c.V1 = a.ReadU32(c.S3 + 28);
            c.V0 = c.V0 - 8u;
            // When the offset-28 flag equals 1, func_8004B54C is called once with 1, a fixed table
            // pointer and 3, and the flag is cleared so the call is not repeated.
            if (c.V1 != c.A0)
            {
                a.WriteU32(c.S3 + 12, c.V0);
            }
            else
            {
                a.WriteU32(c.S3 + 12, c.V0);
                c.A0 = 1u;
                c.A1 = 2148466688u;
                c.A1 = c.A1 - 10560u;
                c.A2 = 3u;
                c.RA = 2147573416u;
                MediEvil_game.func_8004B54C(c, m);
                a.WriteU32(c.S3 + 28, 0u);
            }
            c.V0 = a.ReadU32(c.S3 + 12);
            // Falling below 3072 calls func_80046D74 with 11 and 1, sets phase 3 and clamps offset
            // 12 to exactly 3072.
            c.V0 = ((int) c.V0 < 3072 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.A0 = 11u;
            }
            else
            {
                c.A0 = 11u;
                c.A1 = 1u;
                c.RA = 2147573448u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 3u;
                a.WriteU32(c.S3 + 24, c.V0);
                c.V0 = 3072u;
                a.WriteU32(c.S3 + 12, c.V0);
            }
            c.V0 = a.ReadU32(c.S3 + 16);
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.S3 + 16, c.V0);
            c.V0 = 715784192u;
        }
        L2:
        c.A1 = a.ReadU32(c.S3 + 12);
        // The multiply by this constant keeps the high word, shifts it by 9 and corrects for sign,
        // which divides A1 by 3072 rounding toward zero. For example 7000 gives A2 = 2 and 12288
        // gives 4.
        c.V0 = c.V0 | 43691u;
        long temp_lo = (long) (int) c.A1 * (long) (int) c.V0;
        c.LO = (uint) temp_lo;
        c.HI = (uint) ((ulong) temp_lo >> 32);
        c.A0 = a.ReadU32(c.S6);
        c.V0 = (uint) ((int) c.A1 >> 31);
        c.A3 = a.ReadU32(c.A0 + 4);
        c.T1 = c.HI;
        c.V1 = (uint) ((int) c.T1 >> 9);
        c.A2 = c.V1 - c.V0;
        c.V0 = a.ReadU32(c.A0 + 8);
        // Below 12288 the remainder A1 minus A2 times 3072 is turned into a 16.16 fraction; a
        // remainder of 1536 gives 32768. At 12288 or above the fraction is a full 65536.
        c.V1 = ((int) c.A1 < 12288 ? 1u : 0u);
        c.T0 = a.ReadU8(c.V0 + 2);
        if (c.V1 == 0u)
        {
            c.V0 = c.A2 << 1;
        }
        else
        {
            c.V0 = c.A2 << 1;
            c.V0 = c.V0 + c.A2;
            c.V0 = c.V0 << 10;
            c.A0 = c.A1 - c.V0;
            // A zero remainder is replaced by 1, so the fraction is never zero.
            if (c.A0 != 0u)
            {
                c.V1 = c.A0 << 16;
            }
            else
            {
                c.V1 = c.A0 << 16;
                c.A0 = 1u;
                c.V1 = c.A0 << 16;
            }
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            ulong temp_lo_1 = (ulong) c.V1 * (ulong) c.V0;
            c.LO = (uint) temp_lo_1;
            c.HI = (uint) ((ulong) temp_lo_1 >> 32);
            c.T1 = c.HI;
            c.A0 = c.T1 >> 11;
            goto L9;
        }
        c.A0 = 65536u;
        L9:
        c.V0 = a.ReadU32(c.S6);
        c.V1 = a.ReadU32(c.V0 + 8);
        c.V1 = a.ReadU8(c.V1 + 3);
        // S5 is the element count byte minus 1, so the last element is left out of the loop.
        c.S5 = c.V1 - 1u;
        c.V1 = a.ReadU32(c.V0 + 44);
        if ((int) c.S5 <= 0)
        {
            c.S0 = 0u;
        }
        else
        {
            c.S0 = 0u;
            // S7 is the byte at descriptor offset 2 times the object's offset-4 word, shifted down
            // by 16. FP is S7 scaled by the fraction, so with A0 = 65536 FP equals S7.
            long temp_lo_2 = (long) (int) c.T0 * (long) (int) c.A3;
            c.LO = (uint) temp_lo_2;
            c.HI = (uint) ((ulong) temp_lo_2 >> 32);
            c.T1 = c.LO;
            c.S7 = c.T1 >> 16;
            long temp_lo_3 = (long) (int) c.S7 * (long) (int) c.A0;
            c.LO = (uint) temp_lo_3;
            c.HI = (uint) ((ulong) temp_lo_3 >> 32);
            // S4 marks the one element that gets the partial value. For example, with S5 = 6 and
            // A2 = 2, S4 = 3, so elements 0 to 2 get 0, element 3 gets FP, and elements 4 and 5
            // get S7.
            c.V0 = c.S5 - c.A2;
            c.S4 = c.V0 - 1u;
            // S1 walks the byte at offset 41 of each element in 48-byte steps, and S2 walks a
            // fixed word table in 4-byte steps, advancing for every element even when its entry is
            // not read.
            c.S1 = c.V1 + 41u;
            c.V0 = 2147614720u;
            c.S2 = c.V0 - 28004u;
            c.T1 = c.LO;
            c.FP = c.T1 >> 16;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The comparisons are signed, so when A2 is at least S5, S4 is negative and every
                // element takes S7.
                c.V0 = ((int) c.S0 < (int) c.S4 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    c.A1 = c.S0;
                }
                else
                {
                    c.A1 = c.S0;
                    // Elements before the boundary also pass 0 instead of a table word as the
                    // third argument to func_800966E8.
                    a.WriteU8(c.S1, (byte) 0);
                    c.A0 = a.ReadU32(c.S6);
                    c.A2 = 0u;
                    goto L4;
                }
                if (c.S0 == c.S4)
                {
                    a.WriteU8(c.S1, (byte) c.FP);
                }
                else
                {
                    a.WriteU8(c.S1, (byte) c.S7);
                }
                c.A0 = a.ReadU32(c.S6);
                c.A2 = a.ReadU32(c.S2);
                c.A1 = c.S0;
                L4:
                c.S2 = c.S2 + 4u;
                c.RA = 2147573752u;
                MediEvil_game.func_800966E8(c, m);
                c.S0 = c.S0 + 1u;
                c.V0 = ((int) c.S0 < (int) c.S5 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                else
                {
                    c.S1 = c.S1 + 48u;
                    continue;
                }
            }
            c.S1 = c.S1 + 48u;
        }
        c.S0 = 528482304u;
        c.A0 = a.ReadU32(c.S0 + 164);
        c.A1 = a.ReadU32(c.S6);
        c.RA = 2147573788u;
        MediEvil_game.func_80096AF4(c, m);
        c.A1 = 1u;
        c.A2 = a.ReadU32(c.S0 + 164);
        c.A0 = a.ReadU32(c.S6);
        c.A2 = c.A2 + 16u;
        c.RA = 2147573808u;
        MediEvil_game.func_80096848(c, m);
        // func_80049B64 is passed the state word at offset 20 and 0. A nonzero result is treated
        // as a structure whose offset-144 word points at the destination of the copy.
        c.A0 = a.ReadU32(c.S3 + 20);
        c.A1 = 0u;
        c.RA = 2147573820u;
        MediEvil_game.func_80049B64(c, m);
        c.A1 = c.V0;
        if (c.A1 != 0u)
        {
            c.A0 = a.ReadU32(c.S6);
            c.V0 = a.ReadU32(c.A0 + 8);
            c.V1 = a.ReadU8(c.V0 + 3);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 144);
            // The count byte times 48 minus 28 addresses offset 20 of the last element, counted by
            // the full count byte, so its words at offsets 20, 24 and 28 are copied.
            c.V0 = a.ReadU32(c.V0 - 28);
            a.WriteU32(c.V1, c.V0);
            c.A0 = a.ReadU32(c.S6);
            c.V0 = a.ReadU32(c.A0 + 8);
            c.V1 = a.ReadU8(c.V0 + 3);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 144);
            c.V0 = a.ReadU32(c.V0 - 24);
            a.WriteU32(c.V1 + 4, c.V0);
            c.A0 = a.ReadU32(c.S6);
            c.V0 = a.ReadU32(c.A0 + 8);
            c.V1 = a.ReadU8(c.V0 + 3);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.A1 + 144);
            c.V0 = a.ReadU32(c.V0 - 20);
            a.WriteU32(c.V1 + 8, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 52);
        c.FP = a.ReadU32(c.SP + 48);
        c.S7 = a.ReadU32(c.SP + 44);
        c.S6 = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 56u;
        return;
    }
}
