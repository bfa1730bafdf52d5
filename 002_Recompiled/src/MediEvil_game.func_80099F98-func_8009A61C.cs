/*
 * These routines run on a shared CpuContext register set and PSMemory; values come in through
 * argument and temporary registers and leave in V0 or in memory. Six record fillers step through
 * destination records at A1 and source records at T1. Each one stamps two constant bytes into
 * every record and, in most cases, copies or fetches halfword and word fields. A 16-bit countdown
 * in T0 ends each loop, and T2 counts records left. All of them, plus func_8009A260, then run one
 * shared tail: a nonzero T2 hands off to func_80099E58; otherwise, when A2 is 1, words are copied
 * from T7 up to A1, and V0 gets the distance A1−T7 rounded down to a multiple of 4. func_8009A2C0
 * calls func_8009A344 to collect per-component minima and maxima of signed 16-bit triples, then
 * stores max−min for each component.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Fills 40-byte destination records at A1 from 28-byte source records at T1, then runs the
    /// shared tail. Callers set T0 (record count), T6 (the masked value that means no records), T1,
    /// A1, T2, A2 and T7 beforehand.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80099F98(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; every read and write below
        // goes through p.
        var p = (PSMemory)m;
        // T0 is decremented before the test and only its low 16 bits are compared, so a count of 0
        // becomes 0xFFFF after masking.
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 == c.T6)
        {
            c.T5 = 9;
        }
        else
        {
            c.T5 = 9;
            c.T4 = 44;
            c.T3 = 65535;
            // A3 and A0 are biased pointers (A3 = T1+22, A0 = A1+28), so the negative offsets
            // below land on fixed fields: A0-25 is A1+3, A0-21 is A1+7, and A3-10 is T1+12.
            c.A3 = unchecked(c.T1 + 22);
            c.A0 = unchecked(c.A1 + 28);
            while (true)
            {
                Interrupts.Poll(c, m);
                // A1 and T1 move a full record ahead at the start of each pass, while the field
                // accesses use A0 and A3, which advance separately by the same strides.
                c.A1 = unchecked(c.A1 + 40);
                c.T1 = unchecked(c.T1 + 28);
                // T2 drops once for each record written; the tail checks it after the loop.
                c.T2 = unchecked(c.T2 - 1);
                // Every destination record gets the constant bytes 9 at offset 3 and 44 at offset
                // 7.
                p.WriteU8(unchecked(c.A0 - 25), (byte)c.T5);
                p.WriteU8(unchecked(c.A0 - 21), (byte)c.T4);
                // Source words at +12 and +16 go to destination +12 and +20; source halfwords at
                // +20 and +22 go to destination +36 and +28.
                c.V0 = p.ReadU32(unchecked(c.A3 - 10));
                // The next counter value is computed early, masked at the halfword step and tested
                // at the end of the pass.
                c.V1 = unchecked(c.T0 - 0x00000001U);
                p.WriteU32(unchecked(c.A0 - 16), c.V0);
                c.V0 = p.ReadU32(unchecked(c.A3 - 6));
                c.T0 = c.V1;
                p.WriteU32(unchecked(c.A0 - 8), c.V0);
                c.V0 = p.ReadU16(unchecked(c.A3 - 2));
                c.V1 = c.V1 & 0x0000FFFF;
                p.WriteU16(unchecked(c.A0 + 8), (ushort)c.V0);
                c.V0 = p.ReadU16(unchecked(c.A3));
                c.A3 = unchecked(c.A3 + 28);
                p.WriteU16(unchecked(c.A0), (ushort)c.V0);
                // With T0 = 2, the entry decrement leaves 1. Pass one computes 0 and continues;
                // pass two computes 0xFFFF and stops. So exactly two records are written.
                if (c.V1 == c.T3)
                {
                    break;
                }
                c.A0 = unchecked(c.A0 + 40);
            }
            // A0 advances on the break path as well, so it ends one record past the last one, just
            // as a continuing pass would leave it.
            c.A0 = unchecked(c.A0 + 40);
        }
        // A nonzero T2 passes the whole context to func_80099E58 and returns at once, skipping
        // both the word copy and the V0 result below.
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        // Only A2 equal to 1 selects the word copy; any other value just computes V0 from A1−T7.
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // The arithmetic shift turns the byte distance into a signed word count, and one is
            // subtracted for the countdown. A distance of 16 gives 4 words and a counter of 3.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            // A distance of 0 gives a counter of 0xFFFF after masking, and the copy is skipped.
            // Only the low 16 bits of the word count steer the loop, so 0x10000 words also copies
            // nothing.
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // One word moves from T7 to A1 per pass. Both pointers advance by 4, so A1−T7
                    // is the same after the loop as before it; a counter of 3 copies 4 words.
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                // On the break path A1 still advances, leaving it just past the last word written.
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        // Shifting right then left rounds the distance down to a multiple of 4: 18 becomes 16 and
        // -2 becomes -4. The result is left in V0.
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Works like func_80099F98, but with 28-byte destination records and a 16-byte source stride.
    /// It copies no fields; it only writes the constant bytes 6 at offset 3 and 48 at offset 7.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A010(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 == c.T6)
        {
            c.V1 = unchecked(c.A1 + 7);
        }
        else
        {
            // V1 starts at A1+7, so V1-4 is offset 3 of the current record; V1 moves with A1 by 28
            // each pass.
            c.V1 = unchecked(c.A1 + 7);
            c.T3 = 6;
            c.A3 = 48;
            c.A0 = 65535;
            while (true)
            {
                Interrupts.Poll(c, m);
                p.WriteU8(unchecked(c.V1 - 4), (byte)c.T3);
                p.WriteU8(c.V1, (byte)c.A3);
                c.V1 = unchecked(c.V1 + 28);
                c.A1 = unchecked(c.A1 + 28);
                // T1 advances by 16 per record even though nothing is read from it here, so
                // callers see it positioned past the consumed source.
                c.T1 = unchecked(c.T1 + 16);
                c.V0 = unchecked(c.T0 - 0x00000001U);
                c.T0 = c.V0;
                c.V0 = c.V0 & 0x0000FFFF;
                if (c.V0 == c.A0)
                {
                    break;
                }
                // T2 is decremented after the break test inside the loop and once more after it,
                // so it drops exactly once per record on either path.
                c.T2 = unchecked(c.T2 - 1);
            }
            c.T2 = unchecked(c.T2 - 1);
        }
        // From here on the tail matches the one in func_80099F98: a nonzero T2 hands off, and A2
        // equal to 1 copies words before V0 gets the aligned distance.
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // The word count for the copy comes from the same A1−T7 distance that V0 returns, so
            // the copy fills exactly the span up to A1.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Same shape as func_8009A010, with 36-byte destination records, a 20-byte source stride and
    /// the constant bytes 8 and 56 at offsets 3 and 7.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A060(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 == c.T6)
        {
            c.V1 = unchecked(c.A1 + 7);
        }
        else
        {
            c.V1 = unchecked(c.A1 + 7);
            c.T3 = 8;
            c.A3 = 56;
            c.A0 = 65535;
            while (true)
            {
                Interrupts.Poll(c, m);
                p.WriteU8(unchecked(c.V1 - 4), (byte)c.T3);
                p.WriteU8(c.V1, (byte)c.A3);
                // V1 and A1 step together by 36, so V1 keeps pointing at offset 7 of the next
                // record.
                c.V1 = unchecked(c.V1 + 36);
                c.A1 = unchecked(c.A1 + 36);
                c.T1 = unchecked(c.T1 + 20);
                c.V0 = unchecked(c.T0 - 0x00000001U);
                c.T0 = c.V0;
                c.V0 = c.V0 & 0x0000FFFF;
                if (c.V0 == c.A0)
                {
                    break;
                }
                c.T2 = unchecked(c.T2 - 1);
            }
            // This decrement pairs with the one inside the loop, giving one decrement of T2 per
            // record.
            c.T2 = unchecked(c.T2 - 1);
        }
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // Arithmetic shift: if A1 is below T7, the count is negative and its masked low 16
            // bits decide how many words the loop moves.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Fills 40-byte destination records from 28-byte source records, as func_80099F98 does, but
    /// with constant byte 52 at offset 7 and three copied fields instead of four.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A0B0(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 == c.T6)
        {
            c.T5 = 9;
        }
        else
        {
            c.T5 = 9;
            c.T4 = 52;
            c.T3 = 65535;
            // A3 = T1+20 and A0 = A1+36. Here A3-8 is source +12, A0-33 is destination +3, and
            // A0-24 is destination +12.
            c.A3 = unchecked(c.T1 + 20);
            c.A0 = unchecked(c.A1 + 36);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = unchecked(c.A1 + 40);
                c.T1 = unchecked(c.T1 + 28);
                c.T2 = unchecked(c.T2 - 1);
                c.V1 = unchecked(c.T0 - 0x00000001U);
                p.WriteU8(unchecked(c.A0 - 33), (byte)c.T5);
                p.WriteU8(unchecked(c.A0 - 29), (byte)c.T4);
                // Source words at +12 and +16 go to destination +12 and +24, and the source
                // halfword at +20 goes to destination +36.
                c.V0 = p.ReadU32(unchecked(c.A3 - 8));
                c.T0 = c.V1;
                p.WriteU32(unchecked(c.A0 - 24), c.V0);
                c.V0 = p.ReadU32(unchecked(c.A3 - 4));
                c.V1 = c.V1 & 0x0000FFFF;
                p.WriteU32(unchecked(c.A0 - 12), c.V0);
                c.V0 = p.ReadU16(unchecked(c.A3));
                c.A3 = unchecked(c.A3 + 28);
                p.WriteU16(unchecked(c.A0), (ushort)c.V0);
                // The loop ends when the masked counter reaches 0xFFFF, after exactly the original
                // low-16 count of records.
                if (c.V1 == c.T3)
                {
                    break;
                }
                c.A0 = unchecked(c.A0 + 40);
            }
            c.A0 = unchecked(c.A0 + 40);
        }
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // The word count here also comes from A1−T7, and one is subtracted so the masked
            // countdown stops after the last word.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Fills 52-byte destination records from 36-byte source records, stamping 12 at offset 3 and
    /// 60 at offset 7, and copies two words and two halfwords per record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A120(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 == c.T6)
        {
            c.T5 = 12;
        }
        else
        {
            c.T5 = 12;
            c.T4 = 60;
            c.T3 = 65535;
            // With A3 = T1+26 and A0 = A1+36: source +16 and +20 go to destination +12 and +24,
            // source +24 goes to destination +48 (A0+12), and source +26 goes to destination +36.
            c.A3 = unchecked(c.T1 + 26);
            c.A0 = unchecked(c.A1 + 36);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = unchecked(c.A1 + 52);
                c.T1 = unchecked(c.T1 + 36);
                c.T2 = unchecked(c.T2 - 1);
                p.WriteU8(unchecked(c.A0 - 33), (byte)c.T5);
                p.WriteU8(unchecked(c.A0 - 29), (byte)c.T4);
                c.V0 = p.ReadU32(unchecked(c.A3 - 10));
                c.V1 = unchecked(c.T0 - 0x00000001U);
                p.WriteU32(unchecked(c.A0 - 24), c.V0);
                c.V0 = p.ReadU32(unchecked(c.A3 - 6));
                c.T0 = c.V1;
                p.WriteU32(unchecked(c.A0 - 12), c.V0);
                c.V0 = p.ReadU16(unchecked(c.A3 - 2));
                c.V1 = c.V1 & 0x0000FFFF;
                p.WriteU16(unchecked(c.A0 + 12), (ushort)c.V0);
                c.V0 = p.ReadU16(unchecked(c.A3));
                // A3 advances by 36 and A0 by 52, matching the source and destination strides kept
                // in T1 and A1.
                c.A3 = unchecked(c.A3 + 36);
                p.WriteU16(unchecked(c.A0), (ushort)c.V0);
                if (c.V1 == c.T3)
                {
                    break;
                }
                c.A0 = unchecked(c.A0 + 52);
            }
            c.A0 = unchecked(c.A0 + 52);
        }
        // A nonzero T2 leaves the remaining work to func_80099E58, which gets the advanced A1 and
        // T1.
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            // A distance of 8 bytes gives 2 words and a counter of 1, so the loop below runs
            // twice.
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Fills 40-byte destination records without reading the source: offsets 3 and 7 get 9 and 52,
    /// and two halfwords come from a structure whose address is stored at GP+1988.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A198(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 != c.T6)
        {
            c.T4 = 9;
            c.T3 = 52;
            c.A3 = 65535;
            // A0 = A1+14, so A0-11 is offset 3, A0-7 is offset 7, A0 is offset 14 and A0+12 is
            // offset 26.
            c.A0 = unchecked(c.A1 + 14);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = unchecked(c.A1 + 40);
                p.WriteU8(unchecked(c.A0 - 11), (byte)c.T4);
                p.WriteU8(unchecked(c.A0 - 7), (byte)c.T3);
                // The pointer at GP+1988 is read again on every pass, so each record gets whatever
                // that structure holds at the time of the write.
                c.V1 = p.ReadU32(unchecked(c.GP + 1988));
                // T1 only advances, by 24 per record; nothing is read through it.
                c.T1 = unchecked(c.T1 + 24);
                // The halfword at +10 of that structure goes to record offset 26, and the one at
                // +6 goes to offset 14.
                c.V0 = p.ReadU16(unchecked(c.V1 + 10));
                c.T2 = unchecked(c.T2 - 1);
                p.WriteU16(unchecked(c.A0 + 12), (ushort)c.V0);
                c.V0 = unchecked(c.T0 - 0x00000001U);
                c.T0 = c.V0;
                c.V1 = p.ReadU16(unchecked(c.V1 + 6));
                c.V0 = c.V0 & 0x0000FFFF;
                p.WriteU16(unchecked(c.A0), (ushort)c.V1);
                if (c.V0 == c.A3)
                {
                    break;
                }
                c.A0 = unchecked(c.A0 + 40);
            }
            c.A0 = unchecked(c.A0 + 40);
        }
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // The same aligned A1−T7 count drives the word copy as in the other fillers.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Same as func_8009A198, but with 52-byte destination records, a source stride of 28, and the
    /// constant bytes 12 and 60.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A200(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        c.V0 = unchecked(c.T0 - 0x00000001U);
        c.T0 = c.V0;
        c.V0 = c.V0 & 0x0000FFFF;
        if (c.V0 != c.T6)
        {
            c.T4 = 12;
            c.T3 = 60;
            c.A3 = 65535;
            c.A0 = unchecked(c.A1 + 14);
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A1 = unchecked(c.A1 + 52);
                p.WriteU8(unchecked(c.A0 - 11), (byte)c.T4);
                p.WriteU8(unchecked(c.A0 - 7), (byte)c.T3);
                // Each pass reloads the pointer at GP+1988 and copies its halfwords at +10 and +6
                // into record offsets 26 and 14.
                c.V1 = p.ReadU32(unchecked(c.GP + 1988));
                c.T1 = unchecked(c.T1 + 28);
                c.V0 = p.ReadU16(unchecked(c.V1 + 10));
                c.T2 = unchecked(c.T2 - 1);
                p.WriteU16(unchecked(c.A0 + 12), (ushort)c.V0);
                c.V0 = unchecked(c.T0 - 0x00000001U);
                c.T0 = c.V0;
                c.V1 = p.ReadU16(unchecked(c.V1 + 6));
                c.V0 = c.V0 & 0x0000FFFF;
                p.WriteU16(unchecked(c.A0), (ushort)c.V1);
                if (c.V0 == c.A3)
                {
                    break;
                }
                // A0 tracks A1 with the same 52-byte stride, so the fixed offsets stay aligned
                // with each record.
                c.A0 = unchecked(c.A0 + 52);
            }
            c.A0 = unchecked(c.A0 + 52);
        }
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // The copy counter comes from the A1−T7 distance, as in the fillers above.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Runs only the shared tail, with no record pass, so T2, A1, A2 and T7 must already be set by
    /// the caller.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A260(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // A nonzero T2 hands off to func_80099E58 and ends this call.
        if (c.T2 != 0)
        {
            func_80099E58(c, m);
            return;
        }
        c.V0 = 0x00000001U;
        if (c.A2 != c.V0)
        {
            c.V0 = unchecked(c.A1 - c.T7);
        }
        else
        {
            c.V0 = unchecked(c.A1 - c.T7);
            // A distance of 12 bytes gives 3 words, a counter of 2, and three words copied from T7
            // to A1.
            c.V0 = unchecked((uint)((int)c.V0 >> 2));
            c.V0 = unchecked(c.V0 - 0x00000001U);
            c.T0 = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            c.V1 = 65535U;
            if (c.V0 == c.V1)
            {
                c.A0 = c.V1;
            }
            else
            {
                c.A0 = c.V1;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = p.ReadU32(c.T7);
                    c.T7 = unchecked(c.T7 + 4);
                    c.V0 = unchecked(c.T0 - 0x00000001U);
                    c.T0 = c.V0;
                    c.V0 = c.V0 & 0x0000FFFF;
                    p.WriteU32(c.A1, c.V1);
                    if (c.V0 == c.A0)
                    {
                        break;
                    }
                    c.A1 = unchecked(c.A1 + 4);
                }
                c.A1 = unchecked(c.A1 + 4);
            }
            c.V0 = unchecked(c.A1 - c.T7);
        }
        c.V0 = unchecked((uint)((int)c.V0 >> 2));
        c.V0 = c.V0 << 2;
    }

    /// <summary>
    /// Writes to the three words at A1 the max−min of each of the three halfword components that
    /// func_8009A344 collects from the structure at A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A2C0(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // This sets up a 56-byte frame. RA and S0 are saved at +52 and +48 and restored before
        // return; bytes 16–27 receive the maxima and bytes 32–43 the minima.
        c.SP = unchecked(c.SP - 0x00000038);
        p.WriteU32(unchecked(c.SP + 52), c.RA);
        p.WriteU32(unchecked(c.SP + 48), c.S0);
        c.V0 = p.ReadU32(unchecked(c.A0 + 8));
        // When bit 3 of the word at A0+8 is set, the scan runs on the word found by reading the
        // pointer at A0+24 and then the word it points to. Otherwise it runs on A0 itself.
        c.V0 = c.V0 & 0x00000008;
        if (c.V0 == 0)
        {
            // S0 holds the output pointer across the call, because func_8009A344 overwrites A1.
            c.S0 = c.A1;
        }
        else
        {
            c.S0 = c.A1;
            c.V0 = p.ReadU32(unchecked(c.A0 + 24));
            c.A0 = p.ReadU32(c.V0);
        }
        c.A1 = unchecked(c.SP + 16);
        c.A2 = unchecked(c.SP + 32);
        // RA is loaded the way a call would load it before control passes to func_8009A344; the
        // saved RA is restored from the stack afterward.
        c.RA = 0x8009A2F8;
        func_8009A344(c, m);
        c.V0 = p.ReadU32(unchecked(c.SP + 16));
        c.V1 = p.ReadU32(unchecked(c.SP + 32));
        // Each component is max minus min; a max of 120 and a min of -30 store 150. If nothing was
        // scanned, the seeds remain and the result is -32768 − 32767 = -65535.
        c.V0 = unchecked(c.V0 - c.V1);
        p.WriteU32(c.S0, c.V0);
        c.V0 = p.ReadU32(unchecked(c.SP + 20));
        c.V1 = p.ReadU32(unchecked(c.SP + 36));
        c.V0 = unchecked(c.V0 - c.V1);
        p.WriteU32(unchecked(c.S0 + 4), c.V0);
        c.V0 = p.ReadU32(unchecked(c.SP + 24));
        c.V1 = p.ReadU32(unchecked(c.SP + 40));
        c.V0 = unchecked(c.V0 - c.V1);
        p.WriteU32(unchecked(c.S0 + 8), c.V0);
        c.RA = p.ReadU32(unchecked(c.SP + 52));
        c.S0 = p.ReadU32(unchecked(c.SP + 48));
        c.SP = unchecked(c.SP + 56);
    }

    /// <summary>
    /// Collects running maxima into A1[0..2] and minima into A2[0..2], as 32-bit signed words. Its
    /// input: a group count at A0+12; 44-byte groups starting at A0+18, each with an item count at
    /// +0, a point count at +2 and a pointer at +10 to 16-byte items; each item's first word points
    /// to 8-byte points.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A344(CpuContext c, IMemory m)
    {
        var p = (PSMemory)m;
        // Seeds A1 with -32768 (0xFFFF8000 as signed) and A2 with 32767, the extremes of a signed
        // 16-bit value, so the first point scanned replaces both.
        c.V0 = 4294934528U;
        c.V1 = 32767U;
        p.WriteU32(c.A1, c.V0);
        p.WriteU32(c.A2, c.V1);
        p.WriteU32(unchecked(c.A1 + 4), c.V0);
        p.WriteU32(unchecked(c.A2 + 4), c.V1);
        p.WriteU32(unchecked(c.A1 + 8), c.V0);
        p.WriteU32(unchecked(c.A2 + 8), c.V1);
        c.V0 = p.ReadU32(unchecked(c.A0 + 12));
        // With zero groups the seeds are left in place and T6 is 0.
        if (c.V0 == 0)
        {
            c.T6 = 0;
            return;
        }
        c.T6 = 0;
        c.T8 = 0;
        c.T3 = unchecked(c.A0 + 18);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU16(c.T3);
            c.T4 = p.ReadU32(unchecked(c.T3 + 10));
            // T8 stays 0, so this checks whether the group's unsigned item count is nonzero.
            c.V0 = c.T8 < c.V0 ? 1U : 0U;
            if (c.V0 == 0)
            {
                c.T5 = 0;
            }
            else
            {
                c.T5 = 0;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 65535U;
                    // The point count is read from the group (T3+2), not from the item, so every
                    // item in a group is scanned for the same number of points.
                    c.T2 = p.ReadU16(unchecked(c.T3 + 2));
                    c.T1 = p.ReadU32(c.T4);
                    c.V1 = unchecked(c.T2 - 0x00000001U);
                    c.T2 = c.V1;
                    c.V1 = c.V1 & 0x0000FFFF;
                    // A point count of 0 masks to 0xFFFF and skips the item; otherwise the inner
                    // loop runs exactly count times.
                    if (c.V1 != c.V0)
                    {
                        c.T7 = c.V0;
                        c.T0 = unchecked(c.T1 + 4);
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            // The halfword is sign-extended before the signed compare, so 0x8000
                            // counts as -32768.
                            c.V1 = (uint)((short)p.ReadU16(c.T1));
                            c.A3 = p.ReadU32(c.A2);
                            // The stored minimum is kept unless the point is smaller, and the
                            // result is written back on every pass.
                            c.V0 = (int)c.A3 < (int)c.V1 ? 1U : 0U;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3;
                            }
                            p.WriteU32(c.A2, c.V1);
                            c.V1 = (uint)((short)p.ReadU16(c.T1));
                            c.A3 = p.ReadU32(c.A1);
                            // The stored maximum is kept unless the point is larger.
                            c.V0 = (int)c.V1 < (int)c.A3 ? 1U : 0U;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3;
                            }
                            p.WriteU32(c.A1, c.V1);
                            // T0 = T1+4, so T0-2 and T0 address the second and third halfwords of
                            // the same point.
                            c.V1 = (uint)((short)p.ReadU16(unchecked(c.T0 - 2)));
                            c.A3 = p.ReadU32(unchecked(c.A2 + 4));
                            c.V0 = (int)c.A3 < (int)c.V1 ? 1U : 0U;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3;
                            }
                            p.WriteU32(unchecked(c.A2 + 4), c.V1);
                            c.V1 = (uint)((short)p.ReadU16(unchecked(c.T0 - 2)));
                            c.A3 = p.ReadU32(unchecked(c.A1 + 4));
                            c.V0 = (int)c.V1 < (int)c.A3 ? 1U : 0U;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3;
                            }
                            p.WriteU32(unchecked(c.A1 + 4), c.V1);
                            c.V1 = (uint)((short)p.ReadU16(c.T0));
                            c.A3 = p.ReadU32(unchecked(c.A2 + 8));
                            c.V0 = (int)c.A3 < (int)c.V1 ? 1U : 0U;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3;
                            }
                            p.WriteU32(unchecked(c.A2 + 8), c.V1);
                            c.V1 = (uint)((short)p.ReadU16(c.T0));
                            c.A3 = p.ReadU32(unchecked(c.A1 + 8));
                            c.V0 = (int)c.V1 < (int)c.A3 ? 1U : 0U;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3;
                            }
                            p.WriteU32(unchecked(c.A1 + 8), c.V1);
                            // Points are 8 bytes apart, and their halfword at +6 is never read.
                            c.T0 = unchecked(c.T0 + 8);
                            c.V0 = unchecked(c.T2 - 0x00000001U);
                            c.T2 = c.V0;
                            c.V0 = c.V0 & 0x0000FFFF;
                            if (c.V0 == c.T7)
                            {
                                break;
                            }
                            c.T1 = unchecked(c.T1 + 8);
                        }
                        c.T1 = unchecked(c.T1 + 8);
                    }
                    c.T5 = unchecked(c.T5 + 1);
                    c.V1 = p.ReadU16(c.T3);
                    // The item index is masked to 16 bits and compared against the item count,
                    // which is re-read from the group on each pass.
                    c.V0 = c.T5 & 0x0000FFFF;
                    c.V0 = c.V0 < c.V1 ? 1U : 0U;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // Items are 16 bytes apart, and each item's first word is the address of its
                    // point array.
                    c.T4 = unchecked(c.T4 + 16);
                }
                c.T4 = unchecked(c.T4 + 16);
            }
            c.T6 = unchecked(c.T6 + 1);
            c.V1 = p.ReadU32(unchecked(c.A0 + 12));
            // Only the low 16 bits of the group index count, and they are compared unsigned with
            // the 32-bit group count at A0+12.
            c.V0 = c.T6 & 0x0000FFFF;
            c.V0 = c.V0 < c.V1 ? 1U : 0U;
            if (c.V0 == 0)
            {
                break;
            }
            // Groups are 44 bytes apart, starting at A0+18.
            c.T3 = unchecked(c.T3 + 44);
        }
        c.T3 = unchecked(c.T3 + 44);
    }

    /// <summary>
    /// Passes the same context and memory straight to CullPatch.func_8009A4C8, which does all of
    /// the work.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A4C8(CpuContext c, IMemory m) => CullPatch.func_8009A4C8(c, m);

    /// <summary>
    /// Passes the same context and memory straight to CullPatch.func_8009A61C, which does all of
    /// the work.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8009A61C(CpuContext c, IMemory m) => CullPatch.func_8009A61C(c, m);
}
