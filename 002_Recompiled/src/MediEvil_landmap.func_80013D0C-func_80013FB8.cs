/*
 * Three routines that fill records of 16-bit coordinate pairs in emulated memory through a
 * CpuContext register set, passing values only in registers and stack slots. func_80013D0C ends
 * one inner pass: it takes three values from func_800A43B8, turns them into two fixed-point
 * offsets, mixes them with halfword pairs from a table at 0x800E0000+4576, and writes two 32-byte
 * records. It then tail-calls func_80013CCC while a stack counter is below 40, else links an entry
 * and either tail-calls func_80013C08 or unwinds an 88-byte frame. func_80013F6C runs only that
 * outer-loop tail. func_80013FB8 builds one 112-byte record per source point and links each, plus
 * a per-index slot, into a list reached through 0x1F800000+136.
 */
using System.Runtime.CompilerServices;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{
    public static unsafe partial class MediEvil_landmap
    {
        /// <summary>
        /// Reads per-record words at S3-16..S3 and walks the pointers S7, S4, S5 and S2 plus stack
        /// slots SP+16..SP+28, moving them on so the next pass reaches the next elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013D0C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            // T0 is parked at SP+40 because the three calls below can overwrite it; it is read
            // back before it is used as a pointer.
            a.WriteU32(c.SP + 40, c.T0);
            c.RA = 0x80013D14;
            MediEvil_game.func_800A43B8(c, m);
            // The first result, masked to 12 bits (0..4095), becomes the index of the first table
            // entry.
            c.S0 = c.V0 & 0xFFF;
            c.RA = 0x80013D1C;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7FF;
            c.V1 = a.ReadU32(c.S3 - 12);
            // The second result is masked to 0..2047 and raised by 0xCCC, so the factor lies in
            // 3276..5323 before it scales the word at S3-12.
            c.V0 = c.V0 + 0xCCC;
            // Signed 32x32 multiply into 64 bits: LO gets the low 32 bits and HI the high ones.
            // Only LO is used, so the result is exact only when the product fits in 32 bits. Later
            // multiplies follow the same pattern.
            ulong v0_mult = (ulong)((long)(int)(c.V1) * (long)(int)(c.V0));
            c.LO = (uint)v0_mult;
            c.HI = (uint)(v0_mult >> 32);
            c.V1 = c.LO;
            // An arithmetic shift by 13 divides by 8192 and keeps the sign; e.g. a word of 8192
            // times 4096 gives 4096.
            c.S1 = (uint)((int)c.V1 >> 13);
            c.RA = 0x80013D38;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 0x7FF;
            c.V1 = a.ReadU32(c.S3 - 8);
            // The third factor lies in 2048..4095 and scales the word at S3-8; that product is
            // shifted down by 13 later, into V0.
            c.V0 = c.V0 + 0x800;
            ulong v0_mult_3 = (ulong)((long)(int)(c.V1) * (long)(int)(c.V0));
            c.LO = (uint)v0_mult_3;
            c.HI = (uint)(v0_mult_3 >> 32);
            // The index is multiplied by 4 because each table entry is four bytes: a halfword at
            // +0 and one at +2, each sign-extended after the 16-bit read.
            c.S0 = c.S0 << 2;
            c.T1 = 0x800E0000;
            c.T1 = c.T1 + 4576;
            c.S0 = c.S0 + c.T1;
            c.A1 = c.LO;
            c.V0 = a.ReadU16(c.S0 + 2);
            c.V0 = (uint)(short)(c.V0);
            // The first entry's +2 half scales S1 and its +0 half scales the second scaled word.
            // Both products are shifted down by 12 below, so 4096 acts as a factor of one.
            ulong v0_mult_0 = (ulong)((long)(int)(c.V0) * (long)(int)(c.S1));
            c.LO = (uint)v0_mult_0;
            c.HI = (uint)(v0_mult_0 >> 32);
            c.A0 = c.LO;
            c.V1 = a.ReadU16(c.S0);
            c.V1 = (uint)(short)(c.V1);
            c.V0 = (uint)((int)c.A1 >> 13);
            ulong v0_mult_1 = (ulong)((long)(int)(c.V1) * (long)(int)(c.V0));
            c.LO = (uint)v0_mult_1;
            c.HI = (uint)(v0_mult_1 >> 32);
            c.T1 = 0x800E0000;
            // A second entry is chosen by the low 12 bits of the word at S3-4.
            c.V0 = a.ReadU32(c.S3 - 4);
            c.T1 = c.T1 + 4576;
            c.V0 = c.V0 & 0xFFF;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T1;
            c.A2 = c.LO;
            c.V1 = a.ReadU16(c.V0 + 2);
            c.V1 = (uint)(short)(c.V1);
            c.A1 = (uint)((int)c.A0 >> 12);
            ulong v1_mult = (ulong)((long)(int)(c.V1) * (long)(int)(c.A1));
            c.LO = (uint)v1_mult;
            c.HI = (uint)(v1_mult >> 32);
            c.V1 = c.LO;
            c.V0 = a.ReadU16(c.V0);
            c.V0 = (uint)(short)(c.V0);
            c.A0 = (uint)((int)c.A2 >> 12);
            ulong v1_mult_0 = (ulong)((long)(int)(c.V0) * (long)(int)(c.A0));
            c.LO = (uint)v1_mult_0;
            c.HI = (uint)(v1_mult_0 >> 32);
            c.T0 = a.ReadU32(c.SP + 40);
            c.T1 = 0x800E0000;
            c.A2 = c.LO;
            // Let p be the second entry's +2 half, q its +0 half, x = A1 and y = A0. The halfword
            // at S7 becomes the halfword at T0 plus (p*x - q*y) >> 12, and the one at S4 becomes
            // the halfword at S3-16 plus (q*x + p*y) >> 12, the form of a fixed-point 2-D
            // rotation. With p = 4096 and q = 0, x and y pass through unchanged.
            c.V0 = c.V1 - c.A2;
            c.V1 = a.ReadU16(c.T0);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            // Only the low 16 bits are stored, so sums past the halfword range wrap.
            a.WriteU16(c.S7, (ushort)c.V1);
            c.V0 = a.ReadU32(c.S3 - 4);
            c.T1 = c.T1 + 4576;
            c.V0 = c.V0 & 0xFFF;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T1;
            c.V1 = a.ReadU16(c.V0);
            c.V1 = (uint)(short)(c.V1);
            ulong v1_mult_1 = (ulong)((long)(int)(c.V1) * (long)(int)(c.A1));
            c.LO = (uint)v1_mult_1;
            c.HI = (uint)(v1_mult_1 >> 32);
            c.V1 = c.LO;
            c.V0 = a.ReadU16(c.V0 + 2);
            c.V0 = (uint)(short)(c.V0);
            ulong v0_mult_2 = (ulong)((long)(int)(c.V0) * (long)(int)(c.A0));
            c.LO = (uint)v0_mult_2;
            c.HI = (uint)(v0_mult_2 >> 32);
            c.A0 = c.LO;
            c.V0 = c.V1 + c.A0;
            c.V1 = a.ReadU16(c.S3 - 16);
            c.V0 = (uint)((int)c.V0 >> 12);
            c.V1 = c.V1 + c.V0;
            a.WriteU16(c.S4, (ushort)c.V1);
            // Clears bit 1 of the word at S3 and leaves every other bit as it was.
            c.V0 = a.ReadU32(c.S3);
            c.V1 = 0xFFFFFFFD;
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.S3, c.V0);
            c.V0 = 0x80010000;
            // A1 is the pointer read from 0x80010000+20376; its halfwords at +0 and +4 are
            // subtracted from the new point, so the records hold positions relative to that point.
            c.A1 = a.ReadU32(c.V0 + 20376);
            c.V0 = a.ReadU16(c.S7);
            c.V1 = a.ReadU16(c.A1);
            c.V0 = c.V0 - c.V1;
            // First record around S2 holds the relative point (x, y) at S2+4, (x, y - h) at S2-4
            // and (x + h, y) at S2+12, where h is the halfword at S5. The word at S2 is copied
            // from the word that SP+28 points to.
            a.WriteU16(c.S2 + 4, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S4);
            c.V1 = a.ReadU16(c.A1 + 4);
            c.A0 = a.ReadU16(c.S2 + 4);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S2 + 6, (ushort)c.V0);
            a.WriteU16(c.S2 - 4, (ushort)c.A0);
            c.V1 = a.ReadU16(c.S5);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S2 - 2, (ushort)c.V0);
            c.V0 = c.A0;
            c.A0 = a.ReadU16(c.S5);
            c.V1 = a.ReadU16(c.S2 + 6);
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.S2 + 14, (ushort)c.V1);
            a.WriteU16(c.S2 + 12, (ushort)c.V0);
            c.T1 = a.ReadU32(c.SP + 28);
            // Per pass, S6 steps 64, FP steps 16 and the count at SP+24 goes up by one;
            // func_80013CCC picks these up.
            c.S6 = c.S6 + 64;
            c.V0 = a.ReadU32(c.T1);
            c.T1 = a.ReadU32(c.SP + 24);
            c.FP = c.FP + 16;
            c.T1 = c.T1 + 1;
            a.WriteU32(c.SP + 24, c.T1);
            a.WriteU32(c.S2, c.V0);
            c.V0 = a.ReadU16(c.S7);
            c.V1 = a.ReadU16(c.A1);
            // Second record, 32 bytes further on, repeats the point with mirrored offsets: (x, y +
            // h) at S2-4 and (x - h, y) at S2+12. S7 and S4 then step to the next 4-byte element
            // and S5 to the next halfword.
            c.S2 = c.S2 + 32;
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S2 + 4, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S4);
            c.V1 = a.ReadU16(c.A1 + 4);
            c.A0 = a.ReadU16(c.S2 + 4);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S2 + 6, (ushort)c.V0);
            a.WriteU16(c.S2 - 4, (ushort)c.A0);
            c.V1 = a.ReadU16(c.S5);
            c.S7 = c.S7 + 4;
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S2 - 2, (ushort)c.V0);
            c.V0 = c.A0;
            c.V1 = a.ReadU16(c.S5);
            c.A0 = a.ReadU16(c.S2 + 6);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.S2 + 12, (ushort)c.V0);
            a.WriteU16(c.S2 + 14, (ushort)c.A0);
            c.T1 = a.ReadU32(c.SP + 28);
            c.S4 = c.S4 + 4;
            c.V0 = a.ReadU32(c.T1);
            c.S5 = c.S5 + 2;
            a.WriteU32(c.S2, c.V0);
            c.T1 = a.ReadU32(c.SP + 24);
            // The loop goes on while the count is below 40. A count that reaches 40 on this pass
            // falls through to the link step; a lower one tail-calls func_80013CCC with S2 already
            // past the second record.
            c.V0 = (uint)((int)c.T1 < 40 ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S2 = c.S2 + 32;
                func_80013CCC(c, m);
                return; // Tail call
            }
            // S2 is advanced on this path too, so both exits leave it past the second record.
            c.S2 = c.S2 + 32;
            // Here the low 24 bits of a word serve as a link and the top byte is kept. The word at
            // S6-32 takes the link now held at offset 36 of the block reached through
            // 0x1F800000+136 and then +120. That slot then takes the low 24 bits of the value
            // saved at SP+16.
            c.A0 = 0xFF0000;
            c.A0 = c.A0 | 0xFFFF;
            c.V0 = 0x1F800000;
            c.A1 = a.ReadU32(c.V0 + 136);
            c.A2 = 0xFF000000;
            c.V0 = a.ReadU32(c.A1 + 120);
            c.V1 = a.ReadU32(c.S6 - 32);
            c.V0 = a.ReadU32(c.V0 + 36);
            c.V1 = c.V1 & c.A2;
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32(c.S6 - 32, c.V1);
            c.V1 = a.ReadU32(c.A1 + 120);
            c.T1 = a.ReadU32(c.SP + 16);
            c.V0 = a.ReadU32(c.V1 + 36);
            c.A0 = c.T1 & c.A0;
            c.V0 = c.V0 & c.A2;
            c.V0 = c.V0 | c.A0;
            a.WriteU32(c.V1 + 36, c.V0);
            // Both S3 and T0 step 5452 bytes before the outer-loop test.
            c.S3 = c.S3 + 5452;
            // The outer count at SP+20 is stored back less one on both paths, and func_80013C08
            // runs another pass while the old value was nonzero. A count of 2 gives two more
            // passes and ends at -1.
            c.V0 = a.ReadU32(c.SP + 20);
            c.T0 = c.T0 + 5452;
            c.T1 = c.V0;
            c.T1 = c.T1 - 1;
            if (c.V0 != 0)
            {
                a.WriteU32(c.SP + 20, c.T1);
                func_80013C08(c, m);
                return; // Tail call
            }
            a.WriteU32(c.SP + 20, c.T1);
            // Restores RA, FP and S0 to S7 from SP+48..SP+84 and drops the 88-byte frame before
            // returning.
            c.RA = a.ReadU32(c.SP + 84);
            c.FP = a.ReadU32(c.SP + 80);
            c.S7 = a.ReadU32(c.SP + 76);
            c.S6 = a.ReadU32(c.SP + 72);
            c.S5 = a.ReadU32(c.SP + 68);
            c.S4 = a.ReadU32(c.SP + 64);
            c.S3 = a.ReadU32(c.SP + 60);
            c.S2 = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Steps S3 and T0 by 5452 and runs the same counter test and exit that end func_80013D0C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013F6C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.S3 = c.S3 + 5452;
            c.V0 = a.ReadU32(c.SP + 20);
            c.T0 = c.T0 + 5452;
            c.T1 = c.V0;
            c.T1 = c.T1 - 1;
            if (c.V0 != 0)
            {
                a.WriteU32(c.SP + 20, c.T1);
                func_80013C08(c, m);
                return; // Tail call
            }
            a.WriteU32(c.SP + 20, c.T1);
            c.RA = a.ReadU32(c.SP + 84);
            c.FP = a.ReadU32(c.SP + 80);
            c.S7 = a.ReadU32(c.SP + 76);
            c.S6 = a.ReadU32(c.SP + 72);
            c.S5 = a.ReadU32(c.SP + 68);
            c.S4 = a.ReadU32(c.SP + 64);
            c.S3 = a.ReadU32(c.SP + 60);
            c.S2 = a.ReadU32(c.SP + 56);
            c.S1 = a.ReadU32(c.SP + 52);
            c.S0 = a.ReadU32(c.SP + 48);
            c.SP = c.SP + 88;
        }

        /// <summary>
        /// Everything but the save and restore of S0 to S3 is skipped when the word at
        /// A1+0x8000+3228 is zero, where A1 is the pointer at 0x80010000+20376. Otherwise it builds
        /// one 112-byte record per 4-byte source point at A1+0x8CAC, up to the count at
        /// +0x8000+3240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013FB8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 16;
            c.V0 = 0x80010000;
            c.A1 = a.ReadU32(c.V0 + 20376);
            c.V0 = 0x8000;
            a.WriteU32(c.SP + 12, c.S3);
            a.WriteU32(c.SP + 8, c.S2);
            a.WriteU32(c.SP + 4, c.S1);
            a.WriteU32(c.SP + 0, c.S0);
            c.A2 = c.A1 + c.V0;
            c.V0 = a.ReadU32(c.A2 + 3228);
            if (c.V0 == 0)
            {
                c.V0 = 0x8CAC;
            }
            else
            {
                c.V0 = 0x8CAC;
                c.T7 = c.A1 + c.V0;
                c.V0 = 0x1F800000;
                c.T5 = 0;
                c.V1 = 0x8D6C;
                // k, the word at 0x1F800000+4, picks the record area at A1 + 0x8D6C + k*3584 (k*7
                // shifted left 9) and a slot at A1 + 0x8D2C + k*32. For k = 1 the slot is A1 +
                // 0x8D4C.
                c.A0 = a.ReadU32(c.V0 + 4);
                c.T9 = a.ReadU32(c.A2 + 3240);
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 9;
                c.V0 = c.V0 + c.V1;
                c.T4 = c.A1 + c.V0;
                // T6 is the link word at offset 84 of the current record. T0 to T3 point 12, 40,
                // 68 and 96 bytes in, 28 bytes apart, each part holding a word and three
                // coordinate pairs.
                c.T6 = c.T4 + 84;
                c.A0 = c.A0 << 5;
                c.V0 = 0x8D2C;
                c.A0 = c.A0 + c.V0;
                // A count of zero or less builds no records, but the slot at S0 is still linked
                // below.
                if ((int)c.T9 <= 0)
                {
                    c.S0 = c.A1 + c.A0;
                }
                else
                {
                    c.S0 = c.A1 + c.A0;
                    c.S2 = 0x8000;
                    c.T8 = 0xFF0000;
                    c.T8 = c.T8 | 0xFFFF;
                    c.S1 = 0xFF000000;
                    c.T3 = c.T4 + 96;
                    c.T2 = c.T4 + 68;
                    c.T1 = c.T4 + 40;
                    c.T0 = c.T4 + 12;
                    for (; ; )
                    {
                        // Interrupts.Poll runs at the top of every pass, before any of that pass's
                        // work.
                        Interrupts.Poll(c, m);
                        // The point (x, y) is the source halfword pair at T7 minus the halfwords
                        // at +0 and +4 of the global block, whose pointer is re-read on every
                        // pass.
                        c.V0 = 0x80010000;
                        c.A3 = a.ReadU32(c.V0 + 20376);
                        c.V0 = a.ReadU16(c.T7);
                        c.V1 = a.ReadU16(c.A3);
                        c.V0 = c.V0 - c.V1;
                        a.WriteU16(c.T0 + 4, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.T7 + 2);
                        c.A1 = a.ReadU16(c.T0 + 4);
                        c.A0 = a.ReadU16(c.A3 + 4);
                        c.V1 = c.A1;
                        c.V0 = c.V0 - c.A0;
                        c.V1 = c.V1 + 5;
                        // The four parts fan round (x, y) on a 5-unit diamond. Part 0 holds (x,
                        // y-5), (x, y), (x+5, y); part 1 holds (x+5, y), (x, y), (x, y+5); part 2
                        // holds (x, y+5), (x, y), (x-5, y); part 3 holds (x-5, y), (x, y), (x,
                        // y-5). Several pairs are copied as whole words from earlier parts, so
                        // this fill order is needed.
                        a.WriteU16(c.T0 + 6, (ushort)c.V0);
                        a.WriteU16(c.T0 + 12, (ushort)c.V1);
                        c.V1 = c.V0;
                        c.A0 = a.ReadU32(c.T0 + 4);
                        c.V0 = c.V0 - 5;
                        a.WriteU16(c.T0 - 4, (ushort)c.A1);
                        a.WriteU16(c.T0 - 2, (ushort)c.V0);
                        a.WriteU16(c.T0 + 14, (ushort)c.V1);
                        a.WriteU32(c.T1 + 4, c.A0);
                        c.V1 = a.ReadU32(c.T0 + 12);
                        c.V0 = a.ReadU16(c.T1 + 6);
                        c.A0 = a.ReadU16(c.T1 + 4);
                        c.V0 = c.V0 + 5;
                        a.WriteU32(c.T1 - 4, c.V1);
                        a.WriteU16(c.T1 + 12, (ushort)c.A0);
                        a.WriteU16(c.T1 + 14, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.T0 + 4);
                        a.WriteU32(c.T2 + 4, c.V0);
                        c.V0 = a.ReadU32(c.T1 + 12);
                        c.V1 = a.ReadU16(c.T2 + 6);
                        a.WriteU32(c.T2 - 4, c.V0);
                        c.V0 = a.ReadU16(c.T2 + 4);
                        a.WriteU16(c.T2 + 14, (ushort)c.V1);
                        c.V0 = c.V0 - 5;
                        a.WriteU16(c.T2 + 12, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.T0 + 4);
                        a.WriteU32(c.T3 + 4, c.V0);
                        c.V0 = a.ReadU32(c.T2 + 12);
                        a.WriteU32(c.T3 - 4, c.V0);
                        c.V0 = a.ReadU32(c.T0 - 4);
                        a.WriteU32(c.T3 + 12, c.V0);
                        c.V1 = a.ReadU32(c.A3 + 16);
                        // Mode 3 (the word at +16 of the global block) builds the shared value
                        // from the words at +36 (A2) and +32 (L).
                        c.V0 = 0x3;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = c.A3 + c.S2;
                        }
                        else
                        {
                            c.A0 = c.A3 + c.S2;
                            c.A2 = a.ReadU32(c.A3 + 36);
                            // t = A2 * T5 / count, so t grows by A2/count with each record index.
                            ulong s0_mult = (ulong)((long)(int)(c.A2) * (long)(int)(c.T5));
                            c.LO = (uint)s0_mult;
                            c.HI = (uint)(s0_mult >> 32);
                            c.V0 = c.A3 + c.S2;
                            c.V1 = c.LO;
                            c.V0 = a.ReadU32(c.V0 + 3240);
                            // Every divide here is guarded the same way. A zero divisor skips the
                            // divide and leaves LO as it was. int.MinValue / -1 sets LO =
                            // 0x80000000 and HI = 0 instead of raising the C# overflow.
                            if (c.V0 != ((long)(int)0))
                            {
                                if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                                }
                            }
                            c.A0 = c.LO;
                            c.A3 = a.ReadU32(c.A3 + 32);
                            // L - t is clamped to 0..4: 5 or more becomes 4 and negatives become
                            // 0. base = 160 - 40 times that, so base is 160, 120, 80, 40 or 0.
                            c.A1 = c.A3 - c.A0;
                            c.V0 = (uint)((int)c.A1 < (int)5 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V1 = c.A3 - c.A0;
                            }
                            else
                            {
                                c.V1 = c.A3 - c.A0;
                                c.A1 = 0x4;
                            }
                            c.V0 = (uint)((int)c.V1 < (int)5 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V1 = 0x4;
                            }
                            if ((int)c.V1 < (int)0)
                            {
                                c.A1 = 0;
                            }
                            c.V0 = c.A1 << 2;
                            c.V0 = c.V0 + c.A1;
                            c.A0 = c.V0 << 3;
                            c.V0 = 0xA0;
                            c.A0 = c.V0 - c.A0;
                            // A2/4 is rounded toward zero by adding 3 to a negative value before
                            // the arithmetic shift.
                            if ((int)c.A2 >= (int)0)
                            {
                                c.V0 = c.A2;
                            }
                            else
                            {
                                c.V0 = c.A2;
                                c.V0 = c.A2 + 0x3;
                            }
                            c.A1 = (uint)((int)c.V0 >> 2);
                            // If L is at least A2/4, the value is base * L / (A2/4), stored at
                            // once. Example: base 160, L = 50 and A2 = 400 give 160*50/100 = 80.
                            c.V0 = (uint)((int)c.A1 < (int)c.A3 ? 1 : 0);
                            if (c.V0 != 0)
                            {
                                c.V0 = c.A2 << 1;
                            }
                            else
                            {
                                c.V0 = c.A2 << 1;
                                ulong a0_mult = (ulong)((long)(int)(c.A0) * (long)(int)(c.A3));
                                c.LO = (uint)a0_mult;
                                c.HI = (uint)(a0_mult >> 32);
                                c.V0 = c.LO;
                                if (c.A1 != ((long)(int)0))
                                {
                                    if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF)
                                    {
                                        c.LO = 0x80000000;
                                        c.HI = 0;
                                    }
                                    else
                                    {
                                        c.LO = (uint)((int)c.V0 / (int)c.A1);
                                        c.HI = (uint)((int)c.V0 % (int)c.A1);
                                    }
                                }
                                c.A0 = c.LO;
                                a.WriteU32(c.T0, c.A0);
                                goto L1;
                            }
                            // Otherwise, an L no greater than 3*A2/4 keeps base as is; a larger L
                            // scales base by ((A2 - L) << 12) / (A2/4) and shifts down 12,
                            // rounding toward zero. Example: A2 = 400, T5 = 7 and count 8 give t =
                            // 350; L = 352 gives base 80, factor 196608/100 = 1966, and 80*1966 >>
                            // 12 = 38.
                            c.V0 = c.V0 + c.A2;
                            if ((int)c.V0 < (int)0)
                            {
                                c.V0 = c.V0 + 0x3;
                            }
                            c.V0 = (uint)((int)c.V0 >> 2);
                            c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = c.A2 - c.A3;
                                goto L0;
                            }
                            c.V0 = c.A2 - c.A3;
                            c.V0 = c.V0 << 12;
                            if (c.A1 != ((long)(int)0))
                            {
                                if (c.V0 == 0x80000000 && c.A1 == 0xFFFFFFFF)
                                {
                                    c.LO = 0x80000000;
                                    c.HI = 0;
                                }
                                else
                                {
                                    c.LO = (uint)((int)c.V0 / (int)c.A1);
                                    c.HI = (uint)((int)c.V0 % (int)c.A1);
                                }
                            }
                            c.V0 = c.LO;
                            ulong a0_mult_0 = (ulong)((long)(int)(c.A0) * (long)(int)(c.V0));
                            c.LO = (uint)a0_mult_0;
                            c.HI = (uint)(a0_mult_0 >> 32);
                            c.V0 = c.LO;
                            if ((int)c.V0 >= (int)0)
                            {
                                c.A0 = (uint)((int)c.V0 >> 12);
                                goto L0;
                            }
                            c.A0 = (uint)((int)c.V0 >> 12);
                            c.V0 = c.V0 + 0xFFF;
                            c.A0 = (uint)((int)c.V0 >> 12);
                            goto L0;
                        }
                        // Other modes: value = 20 * clamp(G - T5*8/count, 0..8), where G is the
                        // gate word at +0x8000+3228, giving 0..160 that falls as the index grows.
                        // Example: count 4, T5 = 1 and G = 5 give 5 - 2 = 3, so 60.
                        c.V1 = a.ReadU32(c.A0 + 3240);
                        c.V0 = c.T5 << 3;
                        if (c.V1 != ((long)(int)0))
                        {
                            if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF)
                            {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V0 = c.LO;
                        c.V1 = a.ReadU32(c.A0 + 3228);
                        c.A0 = c.V1 - c.V0;
                        c.V1 = (uint)((int)c.A0 < (int)9 ? 1 : 0);
                        if (c.V1 != 0)
                        {
                            c.A1 = c.A0;
                        }
                        else
                        {
                            c.A1 = c.A0;
                            c.A1 = 0x8;
                        }
                        if (c.V1 != 0)
                        {
                            c.V0 = c.A0;
                        }
                        else
                        {
                            c.V0 = c.A0;
                            c.V0 = 0x8;
                        }
                        if ((int)c.V0 >= (int)0)
                        {
                            c.V0 = c.A1 << 2;
                        }
                        else
                        {
                            c.V0 = c.A1 << 2;
                            c.A1 = 0;
                            c.V0 = c.A1 << 2;
                        }
                        c.V0 = c.V0 + c.A1;
                        c.A0 = c.V0 << 2;
                        // L0 stores the value in part 0; the mode-3 path that stores it itself
                        // joins at L1. The same value then goes into parts 1 to 3, and each part
                        // pointer steps 112 bytes to the next record.
                        L0:
                        a.WriteU32(c.T0, c.A0);
                        L1:
                        c.T0 = c.T0 + 112;
                        // The record's link word at T6 takes the link held at offset 28 of the
                        // block reached through 0x1F800000+136 and +120. That slot then takes the
                        // low 24 bits of the record's own start address; top bytes are kept in
                        // both.
                        c.A1 = c.T4 & c.T8;
                        c.T4 = c.T4 + 112;
                        a.WriteU32(c.T1, c.A0);
                        c.T1 = c.T1 + 112;
                        a.WriteU32(c.T2, c.A0);
                        c.T2 = c.T2 + 112;
                        a.WriteU32(c.T3, c.A0);
                        c.T3 = c.T3 + 112;
                        c.V0 = 0x1F800000;
                        c.A0 = a.ReadU32(c.V0 + 136);
                        c.T7 = c.T7 + 4;
                        c.V0 = a.ReadU32(c.A0 + 120);
                        c.V1 = a.ReadU32(c.T6);
                        c.V0 = a.ReadU32(c.V0 + 28);
                        c.V1 = c.V1 & c.S1;
                        c.V0 = c.V0 & c.T8;
                        c.V1 = c.V1 | c.V0;
                        a.WriteU32(c.T6, c.V1);
                        c.V1 = a.ReadU32(c.A0 + 120);
                        c.T5 = c.T5 + 1;
                        c.V0 = a.ReadU32(c.V1 + 28);
                        c.V0 = c.V0 & c.S1;
                        c.V0 = c.V0 | c.A1;
                        a.WriteU32(c.V1 + 28, c.V0);
                        // The loop ends after T9 records; T6 steps 112 on either exit path.
                        c.V0 = (uint)((int)c.T5 < (int)c.T9 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        else
                        {
                            c.T6 = c.T6 + 112;
                        }
                    }
                    c.T6 = c.T6 + 112;
                }
                // The slot at S0 is linked into the same place in the same way, after the records
                // and whether or not any were built.
                c.A0 = 0xFF0000;
                c.A0 = c.A0 | 0xFFFF;
                c.V0 = 0x1F800000;
                c.A1 = a.ReadU32(c.V0 + 136);
                c.A2 = 0xFF000000;
                c.V0 = a.ReadU32(c.A1 + 120);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = a.ReadU32(c.V0 + 28);
                c.V1 = c.V1 & c.A2;
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 | c.V0;
                a.WriteU32(c.S0, c.V1);
                c.V1 = a.ReadU32(c.A1 + 120);
                c.V0 = a.ReadU32(c.V1 + 28);
                c.A0 = c.S0 & c.A0;
                c.V0 = c.V0 & c.A2;
                c.V0 = c.V0 | c.A0;
                a.WriteU32(c.V1 + 28, c.V0);
            }
            // Restores S0 to S3 and drops the 16-byte frame on both the gated and the working
            // path.
            c.S3 = a.ReadU32(c.SP + 12);
            c.S2 = a.ReadU32(c.SP + 8);
            c.S1 = a.ReadU32(c.SP + 4);
            c.S0 = a.ReadU32(c.SP + 0);
            c.SP = c.SP + 16;
        }
    }
}
