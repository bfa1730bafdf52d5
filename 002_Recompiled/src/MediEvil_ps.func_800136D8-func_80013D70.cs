/*
 * Per-update routines that work on a shared state block P, whose address is the word at offset 164
 * of a fixed base address; most of them also use an object O read from P+144. func_800136D8 and
 * func_800139D4 each gate on func_80048DB8, step three counters and an amplitude in O, rewrite two
 * 16-bit fields of every 48-byte record after the first in a buffer from weighted lookups into a
 * signed halfword table, and may call func_80096848. func_80013CE8 lowers the halfword at P+90 and
 * calls func_8004847C once it drops below 500, and func_80013D04_ps repeats that method's second
 * half on a frame already pushed. func_80013D34 copies that halfword into another structure, and
 * func_80013D70 sets up O and the structure at P+140. Arguments and results pass through
 * CpuContext registers; methods that push a frame save RA and the S registers they use below SP
 * and reload them before returning.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_ps
{
    /// <summary>
    /// Pushes a 40-byte frame with S0..S3 at SP+16..28 and RA at SP+32, and reloads them at the
    /// end. Every return path leaves 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800136D8(CpuContext c, IMemory m)
    {
        // The cast requires the PSMemory implementation of IMemory; any other implementation makes
        // the cast throw.
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 20u, c.S1);
        // S1 keeps the fixed base, and P is the word at base+164. Later steps read P from memory
        // again instead of reusing this register value.
        c.S1 = 528482304u;
        c.A3 = a.ReadU32(c.S1 + 164u);
        c.A0 = 0u;
        a.WriteU32(c.SP + 32u, c.RA);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 16u, c.S0);
        // func_80048DB8 receives A0=0, A1=O+4, A2=P+16 and A3=P+36, with S0 holding O.
        c.A2 = c.A3 + 16u;
        c.S0 = a.ReadU32(c.A3 + 144u);
        c.A3 = c.A3 + 36u;
        c.A1 = c.S0 + 4u;
        c.RA = 2147563280u;
        MediEvil_game.func_80048DB8(c, m);
        bool done = false;
        // The update is skipped only when func_80048DB8 returns nonzero and the bit with value 16
        // in the word at P+80 is clear; that case calls func_80046D74 with A0=4 and A1=1. A zero
        // return, or the bit set, falls through to the update.
        if (c.V0 != 0u)
        {
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 80u);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u)
            {
                c.A0 = 4u;
            }
            else
            {
                c.A0 = 4u;
                c.A1 = 1u;
                c.RA = 2147563324u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 0u;
                done = true;
            }
        }
        if (!done)
        {
            // A1, A0 and A3 keep the counters at O+40, O+44 and O+52 as they were before this
            // call's increments, and the loop seeds its phases from these old values.
            c.A1 = a.ReadU32(c.S0 + 40u);
            c.A0 = a.ReadU32(c.S0 + 44u);
            c.A3 = a.ReadU32(c.S0 + 52u);
            // Per call, O+40 grows by 7, O+44 by 13 and O+52 by 3.
            c.V0 = c.A1 + 7u;
            a.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = c.A0 + 13u;
            a.WriteU32(c.S0 + 44u, c.V0);
            c.V0 = a.ReadU32(c.S0 + 48u);
            c.V1 = c.A3 + 3u;
            // The amplitude at O+48 is clamped to 511 by an unsigned compare, so any value of 512
            // or more becomes 511.
            c.V0 = (c.V0 < 512u ? 1u : 0u);
            if (c.V0 != 0u)
            {
                a.WriteU32(c.S0 + 52u, c.V1);
            }
            else
            {
                a.WriteU32(c.S0 + 52u, c.V1);
                c.V0 = 511u;
                a.WriteU32(c.S0 + 48u, c.V0);
            }
            // The amplitude then drops by 3 while it is at least 128: 511 becomes 508, 130 becomes
            // 127, and 127 stays 127. The V0 computed in the first branch is discarded.
            c.V1 = a.ReadU32(c.S0 + 48u);
            c.V0 = (c.V1 < 128u ? 1u : 0u);
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 - 3u;
            }
            else
            {
                c.V0 = c.V1 - 3u;
                a.WriteU32(c.S0 + 48u, c.V0);
            }
            // Q is the word at O+0 and R is the word at Q+8. A2 takes the amplitude, S1 the record
            // count from byte R+3, and T9 a base value from halfword R+0 that is added to the
            // first field only.
            c.V0 = a.ReadU32(c.S0);
            c.T0 = 1u;
            c.V1 = a.ReadU32(c.V0 + 8u);
            c.A2 = a.ReadU32(c.S0 + 48u);
            c.S1 = a.ReadU8(c.V1 + 3u);
            c.T9 = a.ReadU16(c.V1);
            // With a count of 0 or 1 the loop is skipped and no record is written.
            c.V0 = (c.T0 < c.S1 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = 2148401152u;
            }
            else
            {
                c.V0 = 2148401152u;
                // T2 is the base of a table of signed halfwords. T3/T4/T5 drive the first field
                // and T6/T7/T8 the second, each seeded from an old counter plus a fixed offset. A3
                // is the byte offset of the current 48-byte record and starts at record 1.
                c.T2 = c.V0 + 4576u;
                c.T8 = c.A0 + 17u;
                c.T7 = c.A1 + 15u;
                c.T6 = c.A0 + 1037u;
                c.T5 = c.A3 + 7u;
                c.T4 = c.A0 + 21u;
                c.T3 = c.A1 + 1031u;
                c.A3 = 48u;
                while (true)
                {
                    // Interrupts.Poll is called once per record, before that record's reads.
                    Interrupts.Poll(c, m);
                    // A1 = min(T0, count >> 1), the weight for the second and third lookups. It
                    // rises with the record index up to half the count and then stays flat; with
                    // count 6, records 1..5 get weights 1, 2, 3, 3, 3.
                    c.A1 = c.S1 >> 1;
                    c.V0 = (c.T0 < c.A1 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.T3 & 4095u;
                    }
                    else
                    {
                        c.V0 = c.T3 & 4095u;
                        c.A1 = c.T0;
                    }
                    // First lookup: byte offset (T3 & 4095) * 4 into the table. The entry is
                    // sign-extended and multiplied by the amplitude, and the low 32 bits go to T1.
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long b = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)b; c.HI = (uint)(b >> 32);
                    // Second lookup: T4 << 4 masked to 16368 equals (T4 & 1023) * 16. The third
                    // lookup uses (T5 & 511) * 32. Both stay within the same 16 KiB span of the
                    // table as the first.
                    c.V0 = c.T4 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long e = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)e; c.HI = (uint)(e >> 32);
                    c.V0 = c.T5 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long n = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)n; c.HI = (uint)(n >> 32);
                    c.S3 = c.LO;
                    // The second and third products are shifted right by 16 as unsigned values and
                    // multiplied by the weight. The first product is shifted right by 12 and gets
                    // no weight.
                    c.V0 = c.V1 >> 16;
                    long p = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)p; c.HI = (uint)(p >> 32);
                    c.A0 = c.LO;
                    c.V0 = c.S3 >> 16;
                    long r = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)r; c.HI = (uint)(r >> 32);
                    // The record address is the word at Q+44 plus A3, and that pointer is reloaded
                    // before each write. The sum plus T9 is truncated to 16 bits and stored at
                    // record offset 32.
                    c.V0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S3 = c.LO;
                    c.V0 = c.V0 + c.S3;
                    c.V0 = c.V0 + c.T9;
                    a.WriteU16(c.V1 + 32u, (ushort)c.V0);
                    // The second field repeats the three lookups with T6, T7 and T8, leaves out
                    // T9, and is stored at record offset 34.
                    c.V0 = c.T6 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long v = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)v; c.HI = (uint)(v >> 32);
                    c.V0 = c.T7 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long x = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)x; c.HI = (uint)(x >> 32);
                    c.V0 = c.T8 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long y = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)y; c.HI = (uint)(y >> 32);
                    c.S3 = c.LO;
                    c.V0 = c.V1 >> 16;
                    long z = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)z; c.HI = (uint)(z >> 32);
                    c.A0 = c.LO;
                    c.V0 = c.S3 >> 16;
                    long @as = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)@as; c.HI = (uint)(@as >> 32);
                    // Phase steps per record: T3 and T6 advance by 1024, so their masked index
                    // cycles through four values. T4 and T7 advance by 8, and T5 and T8 by 4.
                    c.T3 = c.T3 + 1024u;
                    c.T0 = c.T0 + 1u;
                    c.T4 = c.T4 + 8u;
                    c.T5 = c.T5 + 4u;
                    c.V0 = a.ReadU32(c.S0);
                    c.T6 = c.T6 + 1024u;
                    c.V1 = a.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S3 = c.LO;
                    c.V0 = c.V0 + c.S3;
                    a.WriteU16(c.V1 + 34u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S0);
                    c.T7 = c.T7 + 8u;
                    c.V0 = a.ReadU32(c.V0 + 44u);
                    c.T8 = c.T8 + 4u;
                    c.V0 = c.A3 + c.V0;
                    // Record offset 36 is set to zero for each record written.
                    a.WriteU16(c.V0 + 36u, (ushort)0);
                    // The loop runs while T0 < count, so records 1..count-1 are written and record
                    // 0 is untouched. With count 4, records at byte offsets 48, 96 and 144 are
                    // written.
                    c.V0 = (c.T0 < c.S1 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A3 = c.A3 + 48u;
                }
                c.A3 = c.A3 + 48u;
            }
            // P is read again from the fixed base. If the signed halfword at P+98 is zero,
            // func_80096848 is called without the other tests.
            c.V0 = 528482304u;
            c.A2 = a.ReadU32(c.V0 + 164u);
            c.V0 = (uint)((short)a.ReadU16(c.A2 + 98u));
            if (c.V0 == 0u)
            {
                c.A0 = 65536u;
            }
            else
            {
                // Otherwise, bit 16 of the word at P+72 must equal bit 0 of a word at a fixed
                // address; if they differ, the method returns without the call.
                c.A0 = 65536u;
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.A2 + 72u);
                c.V0 = a.ReadU32(c.V0 - 4580u);
                c.V1 = c.V1 & c.A0;
                c.V0 = c.V0 & 1u;
                c.V0 = c.V0 << 16;
                if (c.V1 != c.V0)
                {
                    c.V0 = 0u;
                    done = true;
                }
                else
                {
                    // The call also requires the word at offset 4 of the structure pointed to by
                    // O+36 to be below twice the word at offset 84 of the structure pointed to by
                    // P+8, compared unsigned. If that second word is 10, values 0..19 pass.
                    c.V0 = 0u;
                    c.V0 = a.ReadU32(c.A2 + 8u);
                    c.V1 = a.ReadU32(c.S0 + 36u);
                    c.V0 = a.ReadU32(c.V0 + 84u);
                    c.V1 = a.ReadU32(c.V1 + 4u);
                    c.V0 = c.V0 << 1;
                    c.V1 = (c.V1 < c.V0 ? 1u : 0u);
                    if (c.V1 == 0u)
                    {
                        c.V0 = 0u;
                        done = true;
                    }
                    else
                    {
                        c.V0 = 0u;
                    }
                }
            }
            if (!done)
            {
                // func_80096848 receives Q in A0, 1 in A1 and P+16 in A2.
                c.A0 = a.ReadU32(c.S0);
                c.A1 = 1u;
                c.A2 = c.A2 + 16u;
                c.RA = 2147563956u;
                MediEvil_game.func_80096848(c, m);
                c.V0 = 0u;
            }
        }
        c.RA = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Follows the layout of func_800136D8 with different steps and a countdown added at the end.
    /// It pushes a 40-byte frame holding S0..S4 and RA, and returns 0 in V0 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800139D4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.A3 = a.ReadU32(c.S1 + 164u);
        c.A0 = 0u;
        a.WriteU32(c.SP + 36u, c.RA);
        a.WriteU32(c.SP + 32u, c.S4);
        a.WriteU32(c.SP + 28u, c.S3);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 16u, c.S0);
        c.A2 = c.A3 + 16u;
        c.S0 = a.ReadU32(c.A3 + 144u);
        c.A3 = c.A3 + 36u;
        // S2 is the word at O+56, a structure whose halfwords at +8 and +10 form the countdown
        // handled at the end.
        c.S2 = a.ReadU32(c.S0 + 56u);
        c.A1 = c.S0 + 4u;
        c.RA = 2147564052u;
        MediEvil_game.func_80048DB8(c, m);
        // update becomes true only when func_80048DB8 returns nonzero and the bit with value 16 in
        // the word at P+80 is clear. Every other case calls func_80046D74 with A0=A1=1 and
        // returns.
        bool update = false;
        if (c.V0 == 0u)
        {
            c.A0 = 1u;
        }
        else
        {
            c.A0 = 1u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V0 = a.ReadU32(c.V0 + 80u);
            c.V0 = c.V0 & 16u;
            if (c.V0 == 0u)
            {
                update = true;
            }
        }
        if (!update)
        {
            c.A1 = c.A0;
            c.RA = 2147564096u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0u;
        }
        else
        {
            // The counters advance by 14, 10 and 6 here. As before, the loop seeds its phases from
            // the old values held in A1, A0 and A3.
            c.A1 = a.ReadU32(c.S0 + 40u);
            c.A0 = a.ReadU32(c.S0 + 44u);
            c.A3 = a.ReadU32(c.S0 + 52u);
            c.V1 = a.ReadU32(c.S0 + 48u);
            c.V0 = c.A1 + 14u;
            a.WriteU32(c.S0 + 40u, c.V0);
            c.V0 = c.A0 + 10u;
            a.WriteU32(c.S0 + 44u, c.V0);
            c.V0 = c.A3 + 6u;
            a.WriteU32(c.S0 + 52u, c.V0);
            // The amplitude grows by 7 only while it is below 511, so it can reach up to 517: 507
            // becomes 514, 510 becomes 517, and 514 stays.
            c.V0 = (c.V1 < 511u ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = c.V1 + 7u;
            }
            else
            {
                c.V0 = c.V1 + 7u;
                a.WriteU32(c.S0 + 48u, c.V0);
            }
            c.V0 = a.ReadU32(c.S0);
            c.T0 = 1u;
            c.V1 = a.ReadU32(c.V0 + 8u);
            c.A2 = a.ReadU32(c.S0 + 48u);
            // Here T9 holds the record count and S1 the base value for the first field, the
            // reverse of func_800136D8. The loop body is otherwise the same and uses S4 as
            // scratch.
            c.T9 = a.ReadU8(c.V1 + 3u);
            c.S1 = a.ReadU16(c.V1);
            c.V0 = (c.T0 < c.T9 ? 1u : 0u);
            if (c.V0 == 0u)
            {
                c.V0 = 2148401152u;
            }
            else
            {
                c.V0 = 2148401152u;
                c.T2 = c.V0 + 4576u;
                // The phases use different fixed offsets from the old counters, so the pattern
                // differs from func_800136D8 even with equal counters.
                c.T8 = c.A0 + 14u;
                c.T7 = c.A1 + 22u;
                c.T6 = c.A0 + 1034u;
                c.T5 = c.A3 + 10u;
                c.T4 = c.A0 + 18u;
                c.T3 = c.A1 + 1038u;
                c.A3 = 48u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A1 = c.T9 >> 1;
                    c.V0 = (c.T0 < c.A1 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.T3 & 4095u;
                    }
                    else
                    {
                        c.V0 = c.T3 & 4095u;
                        c.A1 = c.T0;
                    }
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long b = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)b; c.HI = (uint)(b >> 32);
                    c.V0 = c.T4 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long e = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)e; c.HI = (uint)(e >> 32);
                    c.V0 = c.T5 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long n = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)n; c.HI = (uint)(n >> 32);
                    c.S4 = c.LO;
                    c.V0 = c.V1 >> 16;
                    long p = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)p; c.HI = (uint)(p >> 32);
                    c.A0 = c.LO;
                    c.V0 = c.S4 >> 16;
                    long r = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)r; c.HI = (uint)(r >> 32);
                    c.V0 = a.ReadU32(c.S0);
                    c.V1 = a.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S4 = c.LO;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = c.V0 + c.S1;
                    a.WriteU16(c.V1 + 32u, (ushort)c.V0);
                    c.V0 = c.T6 & 4095u;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T2;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long v = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)v; c.HI = (uint)(v >> 32);
                    c.V0 = c.T7 << 4;
                    c.V0 = c.V0 & 16368u;
                    c.V0 = c.V0 + c.T2;
                    c.T1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long x = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)x; c.HI = (uint)(x >> 32);
                    c.V0 = c.T8 << 5;
                    c.V0 = c.V0 & 16352u;
                    c.V0 = c.V0 + c.T2;
                    c.V1 = c.LO;
                    c.V0 = (uint)((short)a.ReadU16(c.V0));
                    long y = (long)(int)c.V0 * (long)(int)c.A2; c.LO = (uint)y; c.HI = (uint)(y >> 32);
                    c.S4 = c.LO;
                    c.V0 = c.V1 >> 16;
                    long z = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)z; c.HI = (uint)(z >> 32);
                    c.A0 = c.LO;
                    c.V0 = c.S4 >> 16;
                    long @as = (long)(int)c.V0 * (long)(int)c.A1; c.LO = (uint)@as; c.HI = (uint)(@as >> 32);
                    c.T3 = c.T3 + 1024u;
                    c.T0 = c.T0 + 1u;
                    c.T4 = c.T4 + 8u;
                    c.T5 = c.T5 + 4u;
                    c.V0 = a.ReadU32(c.S0);
                    c.T6 = c.T6 + 1024u;
                    c.V1 = a.ReadU32(c.V0 + 44u);
                    c.V0 = c.T1 >> 12;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = c.A3 + c.V1;
                    c.S4 = c.LO;
                    c.V0 = c.V0 + c.S4;
                    a.WriteU16(c.V1 + 34u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S0);
                    c.T7 = c.T7 + 8u;
                    c.V0 = a.ReadU32(c.V0 + 44u);
                    c.T8 = c.T8 + 4u;
                    c.V0 = c.A3 + c.V0;
                    a.WriteU16(c.V0 + 36u, (ushort)0);
                    c.V0 = (c.T0 < c.T9 ? 1u : 0u);
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.A3 = c.A3 + 48u;
                }
                c.A3 = c.A3 + 48u;
            }
            // No halfword at P+98 is checked here. Both the bit match and the size comparison must
            // hold before func_80096848 is called with Q, 1 and P+16.
            c.V0 = 528482304u;
            c.A2 = a.ReadU32(c.V0 + 164u);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 4580u);
            c.A0 = 65536u;
            c.V0 = c.V0 & 1u;
            c.V1 = a.ReadU32(c.A2 + 72u);
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 & c.A0;
            if (c.V1 == c.V0)
            {
                c.V0 = a.ReadU32(c.A2 + 8u);
                c.V1 = a.ReadU32(c.S0 + 36u);
                c.V0 = a.ReadU32(c.V0 + 84u);
                c.V1 = a.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 << 1;
                c.V1 = (c.V1 < c.V0 ? 1u : 0u);
                if (c.V1 == 0u)
                {
                    c.A1 = 1u;
                }
                else
                {
                    c.A1 = 1u;
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = c.A2 + 16u;
                    c.RA = 2147564684u;
                    MediEvil_game.func_80096848(c, m);
                }
            }
            // Countdown: the halfword at S2+8 is decremented on every update. When it becomes
            // negative as a signed 16-bit value (0 stepping to -1, for example) and the signed
            // halfword at S2+10 equals 2, S2+10 is cleared and S2+8 is reloaded with 30. Otherwise
            // the negative value stays.
            c.V0 = a.ReadU16(c.S2 + 8u);
            c.V0 = c.V0 - 1u;
            a.WriteU16(c.S2 + 8u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.V1 = (uint)((short)a.ReadU16(c.S2 + 10u));
                c.V0 = 2u;
                if (c.V1 != c.V0)
                {
                    c.V0 = 0u;
                }
                else
                {
                    c.V0 = 0u;
                    c.V0 = 30u;
                    a.WriteU16(c.S2 + 10u, (ushort)0);
                    a.WriteU16(c.S2 + 8u, (ushort)c.V0);
                    c.V0 = 0u;
                }
            }
        }
        // The saved registers are reloaded from the same slots they were written to, and the
        // 40-byte frame is popped.
        c.RA = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Lowers the halfword at P+90 by 5 and, if the new signed value is below 500, calls
    /// func_8004847C with A0 = P and A1 = 3. For example, 503 becomes 498 and triggers the call,
    /// while 505 becomes 500 and does not. Values below 5 wrap to negatives, which also trigger it.
    /// Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013CE8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.A0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU16(c.A0 + 90u);
        c.V0 = c.V0 - 5u;
        a.WriteU16(c.A0 + 90u, (ushort)c.V0);
        // Shifting left 16 and then arithmetically right 16 sign-extends the stored halfword, so
        // the compare with 500 is signed.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 500 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A1 = 3u;
            c.RA = 2147564836u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Performs only the store, test and call of func_80013CE8's second half. It expects A0 = P, V0
    /// = the already lowered value, and a 24-byte frame already pushed with RA at SP+16, because it
    /// pops that frame without pushing one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D04_ps(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        a.WriteU16(c.A0 + 90u, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)((int)c.V0 < 500 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.A1 = 3u;
            c.RA = 2147564836u;
            MediEvil_game.func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Stores the sign-extended halfword at P+90 into the word at offset 48 of the structure
    /// pointed to by P+12, then calls func_800A42B4 with A0 = the word at O+56. Only RA is saved,
    /// and V0 is whatever the callee leaves.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D34(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A0 = a.ReadU32(c.V0 + 12u);
        c.V1 = (uint)((short)a.ReadU16(c.V0 + 90u));
        c.V0 = a.ReadU32(c.V0 + 144u);
        a.WriteU32(c.A0 + 48u, c.V1);
        c.A0 = a.ReadU32(c.V0 + 56u);
        c.RA = 2147564896u;
        MediEvil_game.func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Sets up O and the structure at P+140 from the structure at P+8, kept in S1, using a fixed
    /// sequence of calls. It pushes a 32-byte frame holding S0..S2 and RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013D70(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S2);
        c.S2 = 528482304u;
        c.V0 = a.ReadU32(c.S2 + 164u);
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.S1 = a.ReadU32(c.V0 + 8u);
        c.RA = 2147564956u;
        // func_80047FC8 runs with whatever argument registers the caller left. Then func_80046D74
        // is called with A0 = A1 = 1.
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 1u;
        c.A1 = c.A0;
        c.RA = 2147564968u;
        MediEvil_game.func_80046D74(c, m);
        c.A1 = 0u;
        c.V0 = a.ReadU32(c.S2 + 164u);
        c.A0 = c.S0;
        // Clears the halfword at P+98, the value func_800136D8 tests, and sets the word at O+4 to
        // 1 before calling func_80015B28 with O and 0.
        a.WriteU16(c.V0 + 98u, (ushort)0);
        c.V0 = 1u;
        a.WriteU32(c.S0 + 4u, c.V0);
        c.RA = 2147564996u;
        func_80015B28(c, m);
        // func_8003B27C receives P, the halfword at O+24 and 0, and its V0 result is stored at
        // O+44.
        c.A0 = a.ReadU32(c.S2 + 164u);
        c.A1 = a.ReadU16(c.S0 + 24u);
        c.A2 = 0u;
        c.RA = 2147565012u;
        MediEvil_game.func_8003B27C(c, m);
        a.WriteU32(c.S0 + 44u, c.V0);
        c.V0 = 32u;
        c.A3 = a.ReadU32(c.S2 + 164u);
        // Fills words 40..68 of the structure at P+140, reading that pointer again before each
        // store. The values are 32, 0, the word at S1+100, 62500, a packed pair of table
        // halfwords, the halfword at S1+98 ORed with a fixed constant, the byte at S1+90, and 0.
        c.A0 = 2147614720u;
        c.V1 = a.ReadU32(c.A3 + 140u);
        c.A0 = c.A0 - 18528u;
        a.WriteU32(c.V1 + 40u, c.V0);
        c.V0 = a.ReadU32(c.A3 + 140u);
        c.A2 = 2148401152u;
        a.WriteU32(c.V0 + 44u, 0u);
        c.V1 = a.ReadU32(c.A3 + 140u);
        c.V0 = a.ReadU32(c.S1 + 100u);
        c.A2 = c.A2 + 4576u;
        a.WriteU32(c.V1 + 48u, c.V0);
        c.V1 = a.ReadU32(c.A3 + 140u);
        c.V0 = 62500u;
        a.WriteU32(c.V1 + 52u, c.V0);
        // Each index halfword, S1+94 for the low half and S1+96 for the high half, is doubled and
        // masked to 16380. This drops its lowest bit and keeps the offset within the first 16 KiB
        // of the table; 5 gives byte offset 8, the same entry as 4.
        c.V1 = a.ReadU16(c.S1 + 94u);
        c.V0 = a.ReadU16(c.S1 + 96u);
        c.V1 = c.V1 << 1;
        c.V1 = c.V1 & 16380u;
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 & 16380u;
        c.V0 = c.V0 + c.A2;
        c.V1 = c.V1 + c.A2;
        c.A1 = a.ReadU16(c.V0);
        c.V0 = a.ReadU16(c.V1);
        c.V1 = a.ReadU32(c.A3 + 140u);
        // The entry chosen by S1+96 goes into the high 16 bits and the one chosen by S1+94 into
        // the low 16 bits. Both are read unsigned.
        c.A1 = c.A1 << 16;
        c.V0 = c.V0 | c.A1;
        c.A1 = 10747904u;
        a.WriteU32(c.V1 + 56u, c.V0);
        c.V0 = a.ReadU16(c.S1 + 98u);
        c.V1 = a.ReadU32(c.A3 + 140u);
        c.V0 = c.V0 | c.A1;
        a.WriteU32(c.V1 + 60u, c.V0);
        c.V1 = a.ReadU32(c.A3 + 140u);
        c.V0 = a.ReadU8(c.S1 + 90u);
        // func_8008C700 is called with a fixed address in A0, O+92 in A1 and O+60 in A2.
        c.A2 = c.S0 + 60u;
        a.WriteU32(c.V1 + 64u, c.V0);
        c.V0 = a.ReadU32(c.A3 + 140u);
        c.A1 = c.S0 + 92u;
        a.WriteU32(c.V0 + 68u, 0u);
        c.RA = 2147565188u;
        MediEvil_game.func_8008C700(c, m);
        c.V0 = a.ReadU32(c.S2 + 164u);
        c.V1 = a.ReadU16(c.V0 + 90u);
        // O+32 is set to 4096, and the halfword at O+8 takes the current halfword at P+90.
        c.V0 = 4096u;
        a.WriteU32(c.S0 + 32u, c.V0);
        a.WriteU16(c.S0 + 8u, (ushort)c.V1);
        c.RA = 2147565216u;
        // Four successive func_800A43B8 results, each masked to 0..4095, fill the halfwords at
        // O+36, O+38, O+40 and O+42 in call order.
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.S0 + 36u, (ushort)c.V0);
        c.RA = 2147565228u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.S0 + 38u, (ushort)c.V0);
        c.RA = 2147565240u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.S0 + 40u, (ushort)c.V0);
        c.RA = 2147565252u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 4095u;
        a.WriteU16(c.S0 + 42u, (ushort)c.V0);
        // The saved registers are reloaded and the 32-byte frame is popped. V0 still holds the
        // last masked value.
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
