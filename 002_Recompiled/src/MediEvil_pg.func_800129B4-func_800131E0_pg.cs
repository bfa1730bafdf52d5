/*
 * These routines work on a record P, read from offset 164 of base 528482304, and on a state block
 * read from P+144, updating fields and calling out to other routines. func_800129B4 switches an
 * object between a table entry chosen by a byte index and a fixed entry, adjusts a value under a
 * countdown, and when a second countdown reaches zero runs a test through func_8004C550.
 * func_80012EE0 runs the same test and reloads that second countdown, while func_800131A8 arms the
 * first. func_80012DA0 and func_80013000_pg build a three-word vector from a table-based call plus
 * offsets and pass it on. Apart from func_80012E90_pg, which only unwinds a 40-byte frame it
 * expects to exist, the methods that make calls lower SP, save RA and any S registers they use,
 * and restore them before returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_pg
{
    /// <summary>
    /// func_800129B4 runs in stages: a flag-driven copy of table fields, then value adjustment,
    /// then effects while bit 8192 of P+72 is set, then the countdown and test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800129B4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // P is kept in A1 until the second stage re-reads it. The frame holds RA, S1 and S0 at
        // SP+32, +28 and +24, which are restored in the epilogue.
        c.V0 = 528482304;
        c.A1 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 32, c.RA);
        a.WriteU32(c.SP + 28, c.S1);
        a.WriteU32(c.SP + 24, c.S0);
        // S0 holds the state block for the whole method. Its word 0 is a 0/1 flag, the halfwords
        // at +4, +6 and +8 are counters, and word +20 caches a pointer.
        c.S0 = a.ReadU32(c.A1 + 144);
        c.V1 = a.ReadU32(c.S0);
        c.V0 = 1;
        // If the flag is 1 and bit 8192 of P+72 is set, the fixed table entry is restored and the
        // flag cleared. If the flag is 1 and the bit is clear, both copy blocks are skipped.
        if (c.V1 == c.V0)
        {
            c.V0 = a.ReadU32(c.A1 + 72);
            c.V0 = c.V0 & 8192;
            if (c.V0 == 0)
            {
                c.V1 = 2147614720;
            }
            else
            {
                // T is the table of 16-byte entries at 2147614720 - 29620. Offsets 32 to 44 form
                // its third entry, which is copied field by field into the object read from P+8,
                // at +100, +108, +40, +52 and +48.
                c.V1 = 2147614720;
                c.V1 = c.V1 - 29620;
                c.A0 = a.ReadU32(c.A1 + 8);
                c.V0 = a.ReadU32(c.V1 + 32);
                a.WriteU32(c.A0 + 100, c.V0);
                c.A0 = a.ReadU32(c.A1 + 8);
                c.V0 = a.ReadU32(c.V1 + 36);
                a.WriteU32(c.A0 + 108, c.V0);
                c.A0 = a.ReadU32(c.A1 + 8);
                c.V0 = a.ReadU16(c.V1 + 40);
                a.WriteU16(c.A0 + 40, (ushort)c.V0);
                c.A0 = a.ReadU32(c.A1 + 8);
                c.V0 = a.ReadU16(c.V1 + 42);
                // The halfword from entry+42 is written as a zero-extended full word at object+52.
                // The same happens to entry+10 in the flag-0 branch.
                a.WriteU32(c.A0 + 52, c.V0);
                c.A0 = a.ReadU32(c.A1 + 8);
                c.V0 = a.ReadU32(c.V1 + 44);
                a.WriteU32(c.A0 + 48, c.V0);
                a.WriteU32(c.S0, 0);
                goto L_80012B00;
            }
        }
        // Only a zero flag with bit 8192 clear reaches the copy below. Any nonzero flag, including
        // 1, goes to the second stage.
        c.V0 = a.ReadU32(c.S0);
        if (c.V0 != 0)
        {
            c.V1 = 528482304;
            goto L_80012B0C;
        }
        c.V1 = 528482304;
        c.V0 = 528482304;
        c.A3 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.A3 + 72);
        c.V0 = c.V0 & 8192;
        if (c.V0 != 0)
        {
            c.A2 = 2147614720;
            goto L_80012B0C;
        }
        c.A2 = 2147614720;
        // The byte at (P+12)+6 selects the entry at T + index*16. For example, index 3 gives T+48,
        // whose +0, +4, +8, +10 and +12 fields go to the same object offsets as the fixed-entry
        // copy. P+12, P+8 and the index are re-read for every field.
        c.V0 = a.ReadU32(c.A3 + 12);
        c.A2 = c.A2 - 29620;
        c.V0 = a.ReadU8(c.V0 + 6);
        c.V1 = a.ReadU32(c.A3 + 8);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0);
        a.WriteU32(c.V1 + 100, c.V0);
        c.V0 = a.ReadU32(c.A3 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        c.V1 = a.ReadU32(c.A3 + 8);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0 + 4);
        a.WriteU32(c.V1 + 108, c.V0);
        c.V0 = a.ReadU32(c.A3 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        c.V1 = a.ReadU32(c.A3 + 8);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU16(c.V0 + 8);
        a.WriteU16(c.V1 + 40, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        c.V1 = a.ReadU32(c.A3 + 8);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU16(c.V0 + 10);
        c.A0 = 0;
        a.WriteU32(c.V1 + 52, c.V0);
        c.V0 = a.ReadU32(c.A3 + 12);
        c.A1 = c.SP + 16;
        c.V0 = a.ReadU8(c.V0 + 6);
        c.V1 = a.ReadU32(c.A3 + 8);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.A2;
        c.V0 = a.ReadU32(c.V0 + 12);
        c.A2 = c.A0;
        a.WriteU32(c.V1 + 48, c.V0);
        // Setting the flag to 1 means the next call with bit 8192 set restores the fixed entry
        // instead.
        c.V0 = 1;
        a.WriteU32(c.S0, c.V0);
        // All three bytes at SP+16..18 become 128, and their address goes to func_8004B54C with A0
        // = A2 = 0.
        c.V0 = 128;
        a.WriteU8(c.SP + 18, (byte)c.V0);
        a.WriteU8(c.SP + 17, (byte)c.V0);
        a.WriteU8(c.SP + 16, (byte)c.V0);
        c.RA = 0x80012B54;
        func_8004B54C(c, m);
L_80012B00:
        c.V1 = 528482304;
// Every path reaches this point with V1 equal to base 528482304. A nonzero byte at (P+12)+6 skips
// the value adjustment.
L_80012B0C:
        c.V0 = a.ReadU32(c.V1 + 164);
        c.V0 = a.ReadU32(c.V0 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        if (c.V0 != 0)
        {
            c.S1 = 528482304;
        }
        else
        {
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.S0 + 20);
            // Word S0+20 is filled on demand from the first word of the block at +144 of the
            // record at S0+16. It is reused on later calls while it stays nonzero.
            if (c.V0 == 0)
            {
                c.V0 = a.ReadU32(c.S0 + 16);
                c.V0 = a.ReadU32(c.V0 + 144);
                c.V0 = a.ReadU32(c.V0);
                a.WriteU32(c.S0 + 20, c.V0);
            }
            c.V0 = a.ReadU32(c.V1 + 164);
            c.A1 = a.ReadU32(c.S0 + 20);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.V0 = 11;
            c.A0 = a.ReadU32(c.A1 + 4);
            // When the signed byte at P+92 is 11, the value at (S0+20)+4 is halved with a logical
            // shift and the method returns immediately, skipping every later stage.
            if (c.V1 != c.V0)
            {
                c.V0 = c.A0 >> 1;
            }
            else
            {
                c.V0 = c.A0 >> 1;
                a.WriteU32(c.A1 + 4, c.V0);
                goto L_80012E30;
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 4);
            c.V1 = a.ReadU16(c.S0 + 4);
            // Otherwise the counter at S0+4 decides. While it is positive it is decremented and
            // the value rises by 8192; at zero or below, a positive value drops by 10922. For
            // example, 20000 with counter 0 gives 9078, and with counter 3 gives 28192 and leaves
            // the counter at 2.
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1;
                if ((int)c.A0 > 0)
                {
                    c.A0 = c.A0 - 10922;
                }
            }
            else
            {
                c.V0 = c.V1 - 1;
                c.A0 = c.A0 + 8192;
                a.WriteU16(c.S0 + 4, (ushort)c.V0);
            }
            // A negative result is clamped to 0 before it is stored, so 5000 - 10922 stores 0.
            if ((int)c.A0 < 0)
            {
                c.V0 = a.ReadU32(c.S0 + 20);
                a.WriteU32(c.V0 + 4, 0);
            }
            else
            {
                c.V0 = a.ReadU32(c.S0 + 20);
                a.WriteU32(c.V0 + 4, c.A0);
            }
            c.S1 = 528482304;
        }
        c.V1 = a.ReadU32(c.S1 + 164);
        c.V0 = a.ReadU32(c.V1 + 72);
        c.V0 = c.V0 & 8192;
        // With bit 8192 of P+72 set, only P+92 values 4 and 5 pass the unsigned (x - 4) < 2 test,
        // because smaller values wrap to large numbers. For those values, if the low five bits of
        // func_800A43B8's result are zero, bit 4096 is set in the word at P+128.
        if (c.V0 != 0)
        {
            c.V0 = a.ReadU8(c.V1 + 92);
            c.V0 = c.V0 - 4;
            c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = 528482304;
            }
            else
            {
                c.V0 = 528482304;
                c.RA = 0x80012C50;
                func_800A43B8(c, m);
                c.V0 = c.V0 & 31;
                if (c.V0 != 0)
                {
                    c.V0 = 528482304;
                }
                else
                {
                    c.V0 = 528482304;
                    c.V0 = a.ReadU32(c.S1 + 164);
                    c.V1 = a.ReadU32(c.V0 + 128);
                    c.V0 = a.ReadU32(c.V1);
                    c.V0 = c.V0 | 4096;
                    a.WriteU32(c.V1, c.V0);
                    c.V0 = 528482304;
                }
            }
            // S0+6 is incremented every time this branch runs. Its new value, held in V1, selects
            // the table word below.
            c.V1 = a.ReadU16(c.S0 + 6);
            c.V0 = a.ReadU32(c.V0 + 164);
            c.V1 = c.V1 + 1;
            a.WriteU16(c.S0 + 6, (ushort)c.V1);
            c.V0 = a.ReadU32(c.V0 + 132);
            c.V0 = a.ReadU8(c.V0);
            // This only runs when the byte at P+132 is zero. (count << 5) & 224 equals (count & 7)
            // * 32, so eight words spaced 32 bytes apart from 2148401152 - 11048 are used in turn;
            // count 3 reads offset 96. Bits 8 to 15 of that word fill all three bytes passed to
            // func_8004B54C.
            if (c.V0 != 0)
            {
                c.A0 = 0;
            }
            else
            {
                c.A0 = 0;
                c.A1 = c.SP + 16;
                c.V0 = 2148401152;
                c.V0 = c.V0 - 11048;
                c.V1 = c.V1 << 5;
                c.V1 = c.V1 & 224;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU32(c.V1);
                c.A2 = c.A0;
                c.V0 = (uint)((int)c.V0 >> 8);
                a.WriteU8(c.SP + 18, (byte)c.V0);
                a.WriteU8(c.SP + 17, (byte)c.V0);
                a.WriteU8(c.SP + 16, (byte)c.V0);
                c.RA = 0x80012CDC;
                func_8004B54C(c, m);
            }
        }
        // The countdown at S0+8 decrements while positive and stays at 0; func_80012EE0 reloads
        // it.
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 8);
        c.V1 = a.ReadU16(c.S0 + 8);
        if ((int)c.V0 <= 0)
        {
            c.V0 = c.V1 - 1;
        }
        else
        {
            c.V0 = c.V1 - 1;
            a.WriteU16(c.S0 + 8, (ushort)c.V0);
        }
        // Execution continues only when the signed byte at P+92 is 1, 2, 4 or 12. Any other value
        // goes straight to the epilogue.
        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
        c.V0 = 4;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint)((int)c.V1 < 5 ? 1 : 0);
            if (c.V0 == 0)
            {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                c.V0 = 12;
                if (c.V1 != c.V0) goto L_80012E30;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0 || (int)c.V1 <= 0) goto L_80012E30;
            }
        }
        // When the countdown is zero, func_8004C550 receives A0 = 40, A1 = word P+140 plus 40, A2
        // = P+16 and A3 = P+36. On a nonzero result, func_80046E14(15, 1) runs and bit 2 is set at
        // P+80.
        c.V0 = (uint)(short)a.ReadU16(c.S0 + 8);
        if (c.V0 != 0)
        {
            c.S0 = 528482304;
        }
        else
        {
            c.S0 = 528482304;
            c.A3 = a.ReadU32(c.S0 + 164);
            c.A0 = 40;
            c.A2 = c.A3 + 16;
            c.A1 = a.ReadU32(c.A3 + 140);
            c.A3 = c.A3 + 36;
            c.A1 = c.A1 + c.A0;
            c.RA = 0x80012D64;
            func_8004C550(c, m);
            if (c.V0 == 0)
            {
                c.A0 = 15;
            }
            else
            {
                c.A0 = 15;
                c.A1 = 1;
                c.RA = 0x80012D74;
                func_80046E14(c, m);
                c.V1 = a.ReadU32(c.S0 + 164);
                c.V0 = a.ReadU32(c.V1 + 80);
                c.V0 = c.V0 | 2;
                a.WriteU32(c.V1 + 80, c.V0);
            }
        }
// The 40 added back to SP must match the 40 subtracted at entry.
L_80012E30:
        c.RA = a.ReadU32(c.SP + 32);
        c.S1 = a.ReadU32(c.SP + 28);
        c.S0 = a.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// If the byte at (P+12)+6 is nonzero, only the frame is built and removed. Otherwise
    /// func_800A4880 receives word S0+12, the address 2147614720 - 29628 and SP+16. Words +20, +24
    /// and +28 of the S0+12 object are then added to the three words at SP+16, +20 and +24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012DA0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304;
        c.V1 = a.ReadU32(c.V0 + 164);
        c.SP = c.SP - 40;
        a.WriteU32(c.SP + 36, c.RA);
        a.WriteU32(c.SP + 32, c.S0);
        c.V0 = a.ReadU32(c.V1 + 12);
        c.V0 = a.ReadU8(c.V0 + 6);
        c.S0 = a.ReadU32(c.V1 + 144);
        if (c.V0 != 0)
        {
            c.A1 = 2147614720;
        }
        else
        {
            c.A1 = 2147614720;
            c.A1 = c.A1 - 29628;
            c.A0 = a.ReadU32(c.S0 + 12);
            c.A2 = c.SP + 16;
            c.RA = 0x80012DDC;
            func_800A4880(c, m);
            c.V1 = a.ReadU32(c.S0 + 12);
            c.V0 = a.ReadU32(c.SP + 16);
            c.V1 = a.ReadU32(c.V1 + 20);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 16, c.V0);
            c.V1 = a.ReadU32(c.S0 + 12);
            c.V0 = a.ReadU32(c.SP + 20);
            c.V1 = a.ReadU32(c.V1 + 24);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 20, c.V0);
            c.V1 = a.ReadU32(c.S0 + 12);
            c.V0 = a.ReadU32(c.SP + 24);
            c.V1 = a.ReadU32(c.V1 + 28);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.SP + 24, c.V0);
            // Four words and a halfword (+0 to +16) of the S0+12 object are copied to +16 to +32
            // of the S0+16 object before that object is passed to func_80047F60.
            c.V0 = a.ReadU32(c.S0 + 12);
            c.V1 = a.ReadU32(c.S0 + 16);
            c.V0 = a.ReadU32(c.V0);
            a.WriteU32(c.V1 + 16, c.V0);
            c.V0 = a.ReadU32(c.S0 + 12);
            c.V1 = a.ReadU32(c.S0 + 16);
            c.V0 = a.ReadU32(c.V0 + 4);
            a.WriteU32(c.V1 + 20, c.V0);
            c.V0 = a.ReadU32(c.S0 + 12);
            c.V1 = a.ReadU32(c.S0 + 16);
            c.V0 = a.ReadU32(c.V0 + 8);
            a.WriteU32(c.V1 + 24, c.V0);
            c.V0 = a.ReadU32(c.S0 + 12);
            c.V1 = a.ReadU32(c.S0 + 16);
            c.V0 = a.ReadU32(c.V0 + 12);
            a.WriteU32(c.V1 + 28, c.V0);
            c.V0 = a.ReadU32(c.S0 + 12);
            c.V1 = a.ReadU32(c.S0 + 16);
            c.V0 = a.ReadU16(c.V0 + 16);
            a.WriteU16(c.V1 + 32, (ushort)c.V0);
            c.A0 = a.ReadU32(c.S0 + 16);
            c.RA = 0x80012E94;
            func_80047F60(c, m);
            // The three sums go to func_800485EC with A3 = 0, and then func_80047F98 runs.
            c.A0 = a.ReadU32(c.SP + 16);
            c.A1 = a.ReadU32(c.SP + 20);
            c.A2 = a.ReadU32(c.SP + 24);
            c.A3 = 0;
            c.RA = 0x80012EA8;
            func_800485EC(c, m);
            c.RA = 0x80012EB0;
            func_80047F98(c, m);
        }
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// This method builds no frame. It expects SP to point at a 40-byte frame laid out as in
    /// func_80012DA0, with the vector at SP+16..24, S0 at SP+32 and RA at SP+36, and it pops that
    /// frame after its two calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = a.ReadU32(c.SP + 16);
        c.A1 = a.ReadU32(c.SP + 20);
        c.A2 = a.ReadU32(c.SP + 24);
        c.A3 = 0;
        c.RA = 0x80012EA8;
        func_800485EC(c, m);
        c.RA = 0x80012EB0;
        func_80047F98(c, m);
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
    }

    /// <summary>
    /// Calls func_800403E0 inside a 24-byte frame and returns V0 = 0, whatever that call left in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EC0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.RA = 0x80012ED0;
        func_800403E0(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.V0 = 0;
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// Runs the same func_8004C550 test as func_800129B4 and returns V0 = 0 on every path. A
    /// nonzero result sets bit 8192 in the word at P+128 and reloads the halfword P+98 with 22.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EE0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32;
        a.WriteU32(c.SP + 16, c.S0);
        c.S0 = 528482304;
        c.V0 = a.ReadU32(c.S0 + 164);
        c.A0 = 40;
        a.WriteU32(c.SP + 24, c.RA);
        a.WriteU32(c.SP + 20, c.S1);
        c.A2 = c.V0 + 16;
        c.A3 = c.V0 + 36;
        c.A1 = a.ReadU32(c.V0 + 140);
        c.S1 = a.ReadU32(c.V0 + 144);
        c.A1 = c.A1 + c.A0;
        c.RA = 0x80012F14;
        func_8004C550(c, m);
        // On a zero result P+98 is decremented, and the shift by 16 tests bit 15. Starting from
        // 22, it takes 23 zero results in a row to go negative (21, ..., 0, then 0xFFFF). While
        // the value is non-negative, bit 8192 at P+128 is set.
        if (c.V0 == 0)
        {
            c.V0 = 0;
            c.V1 = a.ReadU32(c.S0 + 164);
            c.V0 = a.ReadU16(c.V1 + 98);
            c.V0 = c.V0 - 1;
            a.WriteU16(c.V1 + 98, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 >= 0)
            {
                c.V0 = 16;
                c.V1 = a.ReadU32(c.V1 + 128);
                c.V0 = a.ReadU32(c.V1);
                c.V0 = c.V0 | 8192;
                a.WriteU32(c.V1, c.V0);
                c.V0 = 0;
            }
            else
            {
                // Once P+98 is negative, the record at P+116 is checked. Only when its signed byte
                // +92 equals 16 is that byte cleared and the S1+8 countdown, which func_800129B4
                // decrements, reseeded before func_80046F04 runs.
                c.V0 = 16;
                c.A0 = a.ReadU32(c.V1 + 116);
                c.V1 = (uint)(sbyte)a.ReadU8(c.A0 + 92);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0;
                }
                else
                {
                    c.V0 = 0;
                    a.WriteU8(c.A0 + 92, (byte)0);
                    c.RA = 0x80012F8C;
                    func_800A43B8(c, m);
                    // The multiply keeps the high word, then adding V0, shifting right 4 and
                    // subtracting the sign bit gives V0 / 30 truncated toward zero. (q << 4) - q,
                    // shifted left once, is q * 30. The stored value is V0 mod 30 plus 10: for 77,
                    // q = 2 and 77 - 60 = 17, so 27 is stored. A non-negative input lands in 10 to
                    // 39.
                    c.V1 = 2290614272;
                    c.V1 = c.V1 | 34953;
                    long product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)c.V0 >> 31);
                    c.T0 = c.HI;
                    c.A0 = c.T0 + c.V0;
                    c.A0 = (uint)((int)c.A0 >> 4);
                    c.A0 = c.A0 - c.V1;
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 - c.A0;
                    c.V1 = c.V1 << 1;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 + 10;
                    a.WriteU16(c.S1 + 8, (ushort)c.V0);
                    c.RA = 0x80012FC8;
                    func_80046F04(c, m);
                    c.V0 = 0;
                }
            }
        }
        else
        {
            c.V0 = 0;
            c.A1 = a.ReadU32(c.S0 + 164);
            c.A0 = a.ReadU32(c.A1 + 128);
            c.V1 = a.ReadU32(c.A0);
            c.V1 = c.V1 | 8192;
            a.WriteU32(c.A0, c.V1);
            c.V1 = 22;
            a.WriteU16(c.A1 + 98, (ushort)c.V1);
        }
        c.RA = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }

    /// <summary>
    /// Builds the same offset vector as func_80012DA0, but at SP+24..32. The halfwords at SP+24,
    /// +28 and +32 go to func_80043434 with A0 = 30, A1 = 0 and stack slot SP+20 = 0. The result of
    /// func_800434EC becomes the new record in S0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80013000_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 72;
        a.WriteU32(c.SP + 60, c.S1);
        c.S1 = 528482304;
        c.V0 = a.ReadU32(c.S1 + 164);
        c.A1 = 2147614720;
        a.WriteU32(c.SP + 64, c.RA);
        a.WriteU32(c.SP + 56, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144);
        c.A1 = c.A1 - 29628;
        c.A0 = a.ReadU32(c.S0 + 12);
        c.A2 = c.SP + 24;
        c.RA = 0x80013030;
        func_800A4880(c, m);
        c.V1 = a.ReadU32(c.S0 + 12);
        c.V0 = a.ReadU32(c.SP + 24);
        c.V1 = a.ReadU32(c.V1 + 20);
        c.A0 = 30;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 24, c.V0);
        c.V1 = a.ReadU32(c.S0 + 12);
        c.V0 = a.ReadU32(c.SP + 28);
        c.V1 = a.ReadU32(c.V1 + 24);
        c.A2 = a.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 28, c.V0);
        c.V1 = a.ReadU32(c.S0 + 12);
        c.V0 = a.ReadU32(c.SP + 32);
        c.V1 = a.ReadU32(c.V1 + 28);
        c.A3 = a.ReadU16(c.SP + 28);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.SP + 32, c.V0);
        c.V0 = a.ReadU16(c.SP + 32);
        c.A1 = 0;
        a.WriteU32(c.SP + 20, 0);
        a.WriteU32(c.SP + 16, c.V0);
        c.RA = 0x8001308C;
        func_80043434(c, m);
        c.RA = 0x80013094;
        func_800434EC(c, m);
        c.S0 = c.V0;
        c.RA = 0x8001309C;
        func_800A43B8(c, m);
        // Three func_800A43B8 results, each masked to 0..1023, offset the signed halfwords at
        // P+20, P+26 and P+32. The first and third have 512 subtracted (range -512..511), while
        // the second does not (range 0..1023). For example, P+20 = 100 with a masked 700 gives
        // 288, and then the SP+24 sum is added.
        c.V1 = a.ReadU32(c.S1 + 164);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 20);
        c.V0 = c.V0 & 1023;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 512;
        a.WriteU32(c.SP + 40, c.V1);
        c.RA = 0x800130BC;
        func_800A43B8(c, m);
        c.V1 = a.ReadU32(c.S1 + 164);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 26);
        c.V0 = c.V0 & 1023;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 44, c.V1);
        c.RA = 0x800130D8;
        func_800A43B8(c, m);
        c.A0 = c.S0 + 16;
        c.A1 = c.SP + 40;
        c.A2 = 2148401152;
        c.A2 = c.A2 - 30900;
        c.V0 = c.V0 & 1023;
        c.V1 = a.ReadU32(c.S1 + 164);
        c.A3 = a.ReadU32(c.SP + 40);
        c.T1 = a.ReadU32(c.SP + 24);
        c.T0 = a.ReadU32(c.SP + 44);
        c.T2 = a.ReadU32(c.SP + 28);
        c.A3 = c.A3 + c.T1;
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 32);
        c.T0 = c.T0 + c.T2;
        a.WriteU32(c.SP + 40, c.A3);
        a.WriteU32(c.SP + 44, c.T0);
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.SP + 32);
        c.V1 = c.V1 - 512;
        a.WriteU32(c.SP + 48, c.V1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.SP + 48, c.V1);
        c.RA = 0x80013130;
        // func_800A0C3C receives the new record's +16 address, the three words at SP+40 and the
        // address 2148401152 - 30900.
        func_800A0C3C(c, m);
        c.V0 = 5;
        // The block at the new record's +144 gets halfword 5 at +2, P at +4 and 97 ORed into +0.
        // Fields +8, +10 and +12 are copied from the table at 2148401152 - 960.
        c.S0 = a.ReadU32(c.S0 + 144);
        c.A0 = a.ReadU32(c.S1 + 164);
        c.V1 = a.ReadU16(c.S0 + 0);
        c.S1 = 2148401152;
        a.WriteU16(c.S0 + 2, (ushort)c.V0);
        a.WriteU32(c.S0 + 4, c.A0);
        c.V1 = c.V1 | 97;
        a.WriteU16(c.S0 + 0, (ushort)c.V1);
        c.V0 = a.ReadU16(c.S1 - 960);
        c.S1 = c.S1 - 960;
        a.WriteU16(c.S0 + 8, (ushort)c.V0);
        c.V0 = a.ReadU8(c.S1 + 2);
        a.WriteU8(c.S0 + 10, (byte)c.V0);
        c.RA = 0x8001316C;
        // Byte +11 is table byte +3, plus a masked 0..31 result, minus 16, truncated to a byte;
        // table value 10 with 3 stores 253. After that, func_80048548(215, 1) is called.
        func_800A43B8(c, m);
        c.A0 = 215;
        c.V1 = a.ReadU8(c.S1 + 3);
        c.V0 = c.V0 & 31;
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 - 16;
        a.WriteU8(c.S0 + 11, (byte)c.V1);
        c.V0 = a.ReadU16(c.S1 + 4);
        c.A1 = 1;
        a.WriteU16(c.S0 + 12, (ushort)c.V0);
        c.RA = 0x80013194;
        func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 64);
        c.S1 = a.ReadU32(c.SP + 60);
        c.S0 = a.ReadU32(c.SP + 56);
        c.SP = c.SP + 72;
    }

    /// <summary>
    /// Sets halfword +4 of the P+144 block to 8. This makes func_800129B4 add 8192 on its next
    /// eight adjustment passes. It then calls func_80048548(216, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131A8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24;
        c.V0 = 528482304;
        c.A0 = 216;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.A1 = 1;
        a.WriteU32(c.SP + 16, c.RA);
        c.V1 = a.ReadU32(c.V0 + 144);
        c.V0 = 8;
        a.WriteU16(c.V1 + 4, (ushort)c.V0);
        c.RA = 0x800131D0;
        func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }

    /// <summary>
    /// func_8001655C receives the word pointed to by the word at 2148466688 - 5768, the word at +12
    /// of the P+144 block, and A2 = 1 when bit 5 (value 32) of word P+76 is clear. For example,
    /// P+76 = 32 gives (1 ^ 1) &amp; 1 = 0. It then calls func_80048548(213, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800131E0_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 528482304;
        c.V0 = 2148466688;
        c.V0 = a.ReadU32(c.V0 - 5768);
        c.V1 = a.ReadU32(c.V1 + 164);
        c.SP = c.SP - 24;
        a.WriteU32(c.SP + 16, c.RA);
        c.A0 = a.ReadU32(c.V0);
        c.A2 = a.ReadU32(c.V1 + 76);
        c.V0 = a.ReadU32(c.V1 + 144);
        c.A2 = c.A2 >> 5;
        c.A2 = c.A2 ^ 1;
        c.A1 = a.ReadU32(c.V0 + 12);
        c.A2 = c.A2 & 1;
        c.RA = 0x80013218;
        func_8001655C(c, m);
        c.A0 = 213;
        c.A1 = 1;
        c.RA = 0x80013224;
        func_80048548(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24;
    }
}
