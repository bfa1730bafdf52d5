/*
 * Four entry points that share one 360-byte stack frame, with callee-saved registers at
 * SP+320..356 and a loop counter at SP+288. func_80013384_landmap fills a stack buffer with 20
 * groups of three points, each point produced by func_800A4E0C. It then copies those points into
 * two strided entry arrays at T1 and T2 and links entries into a chain reached through 0x1F800000.
 * func_800136F4 and func_80013714 run into the same tail, which either jumps back to 0x80012F58 or
 * unwinds the frame. func_80013754 stands alone: it flags an indexed object and adds that index's
 * record into running totals.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_landmap
    {
        /// <summary>
        /// Expects FP, T1, T2, T3, T4, T5, T7, T8 and S6 to be set up by the code that jumps here.
        /// The word at FP+24 decides whether points are regenerated. When it is non-zero, the first
        /// loop and the chain splice are skipped, so T1, T2 and S6 keep their incoming values and
        /// only the copy loop and counter tail run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013384_landmap(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.T6 = mem.ReadU32(c.T8 + 16);
            // Loads GTE control registers 2, 3 and 4 from T4, T5 and the word at T8+16 before any
            // point is transformed.
            Gte.WriteControl(2, c.T4, 0x80013388u);
            Gte.WriteControl(3, c.T5, 0x8001338Cu);
            Gte.WriteControl(4, c.T6, 0x80013390u);
            c.V0 = mem.ReadU32(c.FP + 24);
            if (c.V0 != 0)
            {
                c.V1 = c.SP + 52;
            }
            else
            {
                // S7 counts groups from 0 to 19, and A2 walks a halfword per group starting at FP,
                // reaching FP+2*S7.
                c.V1 = c.SP + 52;
                c.S7 = 0;
                c.A2 = c.FP;
                while(true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x80100000;
                    // First scale step: the word at 0x80100000-4580 times the signed halfword at
                    // A2+3812, masked to 12 bits, indexes a 4-byte-entry table at T3. Entry
                    // halfword 0 times the halfword at A2+3772, shifted right 12 and plus 1024,
                    // gives a factor that scales both FP+8 and FP+12.
                    c.V1 = (uint)(short)mem.ReadU16(c.A2 + 3812);
                    c.V0 = mem.ReadU32((uint)((int)c.V0 + -4580));
                    {
                        long _prod = (long)((int)c.V0) * (long)((int)c.V1);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.V1 = c.LO;
                    c.V0 = c.V1 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T3;
                    c.V1 = (uint)(short)mem.ReadU16(c.A2 + 3772);
                    c.V0 = (uint)(short)mem.ReadU16(c.V0);
                    {
                        long _prod = (long)((int)c.V1) * (long)((int)c.V0);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.S1 = mem.ReadU32(c.FP + 8);
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    c.V0 = c.V0 + 1024;
                    {
                        long _prod = (long)((int)c.S1) * (long)((int)c.V0);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    // Multiplying S7<<12 by 0x66666667, taking HI, shifting right 3 and
                    // subtracting the sign bit divides by 20 without a divide instruction. For
                    // example, S7=5 gives 20480/20 = 1024, and the masked value times 4 picks that
                    // table entry at T3.
                    c.A0 = 0x66660000;
                    c.S1 = c.LO;
                    c.A0 = c.A0 | 0x6667;
                    c.V1 = c.S7 << 12;
                    {
                        long _prod = (long)((int)c.V1) * (long)((int)c.A0);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.A3 = c.HI;
                    c.S0 = mem.ReadU32(c.FP + 12);
                    {
                        long _prod = (long)((int)c.S0) * (long)((int)c.V0);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.V1 = (uint)((int)c.V1 >> 31);
                    c.V0 = (uint)((int)c.A3 >> 3);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 & 0xFFF;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.T3;
                    c.S0 = c.LO;
                    // S3 and S2 are the two signed halfwords of the chosen T3 entry. Each one is
                    // multiplied by a scaled radius, and the product is shifted right 12 to give
                    // one input coordinate.
                    c.S3 = (uint)(short)mem.ReadU16(c.V0 + 2);
                    c.V1 = (uint)((int)c.S1 >> 12);
                    {
                        long _prod = (long)((int)c.S3) * (long)((int)c.V1);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.V1 = c.LO;
                    c.S2 = (uint)(short)mem.ReadU16(c.V0);
                    c.V0 = (uint)((int)c.S0 >> 12);
                    {
                        long _prod = (long)((int)c.S2) * (long)((int)c.V0);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.A1 = mem.ReadU32(c.SP + 300);
                    c.A0 = c.SP + 16;
                    // The three radii for one group are the scaled products shifted right by 12,
                    // 11 and 10, so each is double the one before. The >>12 pair feeds the first
                    // call, >>11 the second, and >>10 the third.
                    c.S4 = (uint)((int)c.S1 >> 10);
                    c.S1 = (uint)((int)c.S1 >> 11);
                    // A2, T3 and T7 are parked at SP+304..312 because func_800A4E0C may overwrite
                    // them. A2 is reloaded after the second call, and all three are restored after
                    // the third.
                    mem.WriteU32(c.SP + 304, c.A2);
                    mem.WriteU32(c.SP + 308, c.T3);
                    mem.WriteU32(c.SP + 312, c.T7);
                    c.S5 = (uint)((int)c.S0 >> 10);
                    c.S0 = (uint)((int)c.S0 >> 11);
                    c.V0 = (uint)((int)c.V1 >> 12);
                    // The two coordinates go to SP+16 and SP+18. func_800A4E0C takes A0=SP+16 and
                    // A1 as the word at SP+300, and its halfword results at SP+24 and SP+28 are
                    // copied to S6 and S6+2 as one 4-byte point.
                    mem.WriteU16(c.SP + 16, unchecked((ushort)(short)c.V0));
                    c.A3 = c.LO;
                    c.V0 = (uint)((int)c.A3 >> 12);
                    mem.WriteU16(c.SP + 18, unchecked((ushort)(short)c.V0));
                    c.RA = 0x8001348C;
                    MediEvil_game.func_800A4E0C(c, m);
                    {
                        long _prod = (long)((int)c.S3) * (long)((int)c.S1);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.A3 = c.LO;
                    {
                        long _prod = (long)((int)c.S2) * (long)((int)c.S0);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.V0 = mem.ReadU16(c.SP + 24);
                    mem.WriteU16(c.S6, unchecked((ushort)c.V0));
                    c.V0 = mem.ReadU16(c.SP + 28);
                    c.A1 = mem.ReadU32(c.SP + 300);
                    c.A0 = c.SP + 16;
                    mem.WriteU16(c.S6 + 2, unchecked((ushort)c.V0));
                    c.V0 = (uint)((int)c.A3 >> 12);
                    mem.WriteU16(c.SP + 16, unchecked((ushort)c.V0));
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    mem.WriteU16(c.SP + 18, unchecked((ushort)c.V0));
                    c.RA = 0x800134D4;
                    MediEvil_game.func_800A4E0C(c, m);
                    {
                        long _prod = (long)((int)c.S3) * (long)((int)c.S4);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.A3 = c.LO;
                    c.S6 = c.S6 + 4;
                    {
                        long _prod = (long)((int)c.S2) * (long)((int)c.S5);
                        c.LO = (uint)(_prod & 0xFFFFFFFFU);
                        c.HI = (uint)(_prod >> 32);
                    }
                    c.A2 = mem.ReadU32(c.SP + 304);
                    c.V0 = mem.ReadU16(c.SP + 24);
                    c.A0 = c.SP + 16;
                    mem.WriteU16(c.S6, unchecked((ushort)c.V0));
                    c.V0 = mem.ReadU16(c.SP + 28);
                    c.A1 = mem.ReadU32(c.SP + 300);
                    // A2 advances by 2 per group so the next pass reads the next halfwords at
                    // +3812 and +3772. Storing it back at SP+304 keeps it across the third call.
                    c.A2 = c.A2 + 2;
                    mem.WriteU16(c.S6 + 2, unchecked((ushort)c.V0));
                    mem.WriteU32(c.SP + 304, c.A2);
                    c.V0 = (uint)((int)c.A3 >> 12);
                    mem.WriteU16(c.SP + 16, unchecked((ushort)c.V0));
                    c.V1 = c.LO;
                    c.V0 = (uint)((int)c.V1 >> 12);
                    mem.WriteU16(c.SP + 18, unchecked((ushort)c.V0));
                    c.RA = 0x80013524;
                    MediEvil_game.func_800A4E0C(c, m);
                    c.V0 = mem.ReadU16(c.SP + 24);
                    c.S6 = c.S6 + 4;
                    mem.WriteU16(c.S6, unchecked((ushort)c.V0));
                    c.V0 = mem.ReadU16(c.SP + 28);
                    c.S7 = c.S7 + 1;
                    mem.WriteU16(c.S6 + 2, unchecked((ushort)c.V0));
                    // The loop ends after the group with S7=19, having written 20 groups of three
                    // points, 240 bytes in all, starting at the incoming S6.
                    c.V0 = (uint)((int)c.S7 < 20 ? 1 : 0);
                    c.A2 = mem.ReadU32(c.SP + 304);
                    c.T3 = mem.ReadU32(c.SP + 308);
                    c.T7 = mem.ReadU32(c.SP + 312);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S6 = c.S6 + 4;
                }
                c.S6 = c.S6 + 4;
                c.A2 = 0xFF0000;
                c.V0 = 0x1F800000;
                c.A2 = c.A2 | 0xFFFF;
                // n is the word at 0x1F800000+4. For n=1, T2 = FP+400*1+92 = FP+492, T1 =
                // FP+1440*1+892 = FP+2332, and A1 = FP+32*1+28 = FP+60. The shift-and-add chains
                // compute 400n, 1440n and 32n.
                c.A1 = mem.ReadU32(c.V0 + 4);
                c.T0 = 0xFF000000;
                c.A0 = c.A1 << 1;
                c.A0 = c.A0 + c.A1;
                c.V0 = c.A0 << 3;
                c.V0 = c.V0 + c.A1;
                c.V0 = c.V0 << 4;
                c.V0 = c.V0 + 92;
                c.T2 = c.FP + c.V0;
                c.V0 = 0x1F800000;
                c.A1 = c.A1 << 5;
                // The chain head is the word at P+32, where P is the word at A3+120 and A3 is the
                // word at 0x1F800000+136. Each link word keeps its own top byte and takes a 24-bit
                // address in its low bits.
                c.A3 = mem.ReadU32(c.V0 + 136);
                c.A1 = c.A1 + 28;
                c.V0 = mem.ReadU32(c.A3 + 120);
                // The word at T2+380 takes the head's current low 24 bits, then the head takes
                // T2's low 24 bits, which inserts T2 at the front. The same two steps then insert
                // T1 using the word at T1+1404.
                c.V1 = mem.ReadU32(c.T2 + 380);
                c.V0 = mem.ReadU32(c.V0 + 32);
                c.V1 = c.V1 & c.T0;
                c.V0 = c.V0 & c.A2;
                c.V1 = c.V1 | c.V0;
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 5;
                c.V0 = c.V0 + 892;
                mem.WriteU32(c.T2 + 380, c.V1);
                c.A0 = mem.ReadU32(c.A3 + 120);
                c.T1 = c.FP + c.V0;
                c.V1 = mem.ReadU32(c.A0 + 32);
                c.V0 = c.T2 & c.A2;
                c.V1 = c.V1 & c.T0;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(c.A0 + 32, c.V1);
                c.V0 = mem.ReadU32(c.A3 + 120);
                c.V1 = mem.ReadU32(c.T1 + 1404);
                c.V0 = mem.ReadU32(c.V0 + 32);
                c.V1 = c.V1 & c.T0;
                c.V0 = c.V0 & c.A2;
                c.V1 = c.V1 | c.V0;
                mem.WriteU32(c.T1 + 1404, c.V1);
                // The final step points the head at FP+32n+28 while keeping the head's top byte.
                c.V1 = mem.ReadU32(c.A3 + 120);
                c.A1 = c.FP + c.A1;
                c.V0 = mem.ReadU32(c.V1 + 32);
                c.A2 = c.A1 & c.A2;
                c.V0 = c.V0 & c.T0;
                c.V0 = c.V0 | c.A2;
                mem.WriteU32(c.V1 + 32, c.V0);
                // The copy loop reads points starting at SP+40 through S6 and three words further
                // on through V1.
                c.S6 = c.SP + 40;
                c.V1 = c.SP + 52;
            }
            // S7 runs from 19 down to 0, giving 20 passes, one for each point group.
            c.S7 = 19;
            c.A2 = c.T1 + 752;
            c.A1 = c.T1 + 16;
            c.A0 = c.T2 + 16;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32(c.FP + 24);
                // When FP+24 is zero, a 20-byte entry at A0-8 also gets halfwords from SP+292 and
                // SP+296 plus the current S6 and V1 words.
                if (c.V0 == 0)
                {
                    c.T8 = mem.ReadU16(c.SP + 292);
                    mem.WriteU16(c.A0 - 8, unchecked((ushort)c.T8));
                    c.T8 = mem.ReadU16(c.SP + 296);
                    mem.WriteU16(c.A0 - 6, unchecked((ushort)c.T8));
                    c.V0 = mem.ReadU32(c.S6);
                    mem.WriteU32(c.A0 - 4, c.V0);
                    c.V0 = mem.ReadU32(c.V1);
                    mem.WriteU32(c.A0, c.V0);
                    c.A0 = c.A0 + 20;
                }
                // Each pass consumes three words from S6 and three from V1, 12 bytes each. The
                // middle point lands in both the A1 entry and the A2 entry. A1 and A2 step 36
                // bytes per entry.
                c.V0 = mem.ReadU32(c.S6);
                mem.WriteU32(c.A1 + 8, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                c.S6 = c.S6 + 4;
                mem.WriteU32(c.A1 + 16, c.V0);
                c.V0 = mem.ReadU32(c.S6);
                c.V1 = c.V1 + 4;
                mem.WriteU32(c.A1 - 8, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                c.T8 = 1;
                mem.WriteU32(c.A1, c.V0);
                c.V0 = mem.ReadU32(c.S6);
                c.S6 = c.S6 + 4;
                c.A1 = c.A1 + 36;
                mem.WriteU32(c.A2 - 24, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                c.V1 = c.V1 + 4;
                mem.WriteU32(c.A2 - 16, c.V0);
                c.V0 = mem.ReadU32(c.S6);
                c.S6 = c.S6 + 4;
                mem.WriteU32(c.A2 - 8, c.V0);
                c.V0 = mem.ReadU32(c.V1);
                c.V1 = c.V1 + 4;
                mem.WriteU32(c.A2, c.V0);
                // After the pass with S7=1, V1 has reached SP+52+19*12 = SP+280. Resetting it to
                // SP+40 makes the last group pair with the first group, so the sequence closes
                // into a ring.
                if (c.S7 != c.T8)
                {
                    c.A2 = c.A2 + 36;
                }
                else
                {
                    c.A2 = c.A2 + 36;
                    c.V1 = c.SP + 40;
                }
                c.V0 = c.S7;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S7 = c.S7 - 1;
            }
            // Leaves S7 at 0xFFFFFFFF on the dispatch path; the unwinding path reloads S7 from the
            // stack.
            c.S7 = c.S7 - 1;
            // Shared tail: decrement the counter at SP+288 and store it back. While it stays at or
            // above zero, control jumps to 0x80012F58 for another outer pass. For example, a
            // counter of 1 becomes 0 and loops once more, while 0 becomes -1 and falls through to
            // restore S0–S7, FP and RA and pop the 360-byte frame.
            c.T8 = mem.ReadU32(c.SP + 288);
            c.T8 = c.T8 - 1;
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.SP + 288, c.T8);
                Dispatcher.Call(c, m, 0x80012F58);
                return;
            }
            mem.WriteU32(c.SP + 288, c.T8);
            c.RA = mem.ReadU32(c.SP + 356);
            c.FP = mem.ReadU32(c.SP + 352);
            c.S7 = mem.ReadU32(c.SP + 348);
            c.S6 = mem.ReadU32(c.SP + 344);
            c.S5 = mem.ReadU32(c.SP + 340);
            c.S4 = mem.ReadU32(c.SP + 336);
            c.S3 = mem.ReadU32(c.SP + 332);
            c.S2 = mem.ReadU32(c.SP + 328);
            c.S1 = mem.ReadU32(c.SP + 324);
            c.S0 = mem.ReadU32(c.SP + 320);
            c.SP = c.SP + 360;
        }

        /// <summary>
        /// Clears bits 0 and 3 of the word at FP+20 only when both are set, for example 0x0D
        /// becomes 0x04 while 0x08 stays unchanged. It then runs the same counter tail as
        /// func_80013384_landmap, either jumping to 0x80012F58 or unwinding the shared frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800136F4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.FP + 20);
            c.V0 = 9;
            c.V1 = c.A0 & 9;
            if (c.V1 != c.V0)
            {
                c.V0 = 0xFFFFFFF6;
            }
            else
            {
                c.V0 = 0xFFFFFFF6;
                c.V0 = c.A0 & c.V0;
                mem.WriteU32(c.FP + 20, c.V0);
            }
            c.T8 = mem.ReadU32(c.SP + 288);
            c.T8 = c.T8 - 1;
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.SP + 288, c.T8);
                Dispatcher.Call(c, m, 0x80012F58);
                return;
            }
            mem.WriteU32(c.SP + 288, c.T8);
            c.RA = mem.ReadU32(c.SP + 356);
            c.FP = mem.ReadU32(c.SP + 352);
            c.S7 = mem.ReadU32(c.SP + 348);
            c.S6 = mem.ReadU32(c.SP + 344);
            c.S5 = mem.ReadU32(c.SP + 340);
            c.S4 = mem.ReadU32(c.SP + 336);
            c.S3 = mem.ReadU32(c.SP + 332);
            c.S2 = mem.ReadU32(c.SP + 328);
            c.S1 = mem.ReadU32(c.SP + 324);
            c.S0 = mem.ReadU32(c.SP + 320);
            c.SP = c.SP + 360;
        }

        /// <summary>
        /// Runs the shared counter tail but decrements T8 as it arrives instead of reloading
        /// SP+288, so the caller must already hold the counter in T8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013714(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.T8 = c.T8 - 1;
            if ((int)c.T8 >= 0)
            {
                mem.WriteU32(c.SP + 288, c.T8);
                Dispatcher.Call(c, m, 0x80012F58);
                return;
            }
            mem.WriteU32(c.SP + 288, c.T8);
            c.RA = mem.ReadU32(c.SP + 356);
            c.FP = mem.ReadU32(c.SP + 352);
            c.S7 = mem.ReadU32(c.SP + 348);
            c.S6 = mem.ReadU32(c.SP + 344);
            c.S5 = mem.ReadU32(c.SP + 340);
            c.S4 = mem.ReadU32(c.SP + 336);
            c.S3 = mem.ReadU32(c.SP + 332);
            c.S2 = mem.ReadU32(c.SP + 328);
            c.S1 = mem.ReadU32(c.SP + 324);
            c.S0 = mem.ReadU32(c.SP + 320);
            c.SP = c.SP + 360;
        }

        /// <summary>
        /// A0 is an index into the pointer table whose base is the word at 0x80010000+20376, at
        /// entry offset 124+4*A0. A null pointer returns V0=1 with no changes. With A1==1 it clears
        /// bit 0 of the object's word at +20 and returns that new word in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80013754(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.T0 = 0x80010000;
            c.V0 = mem.ReadU32(c.T0 + 20376);
            c.A3 = c.A0 << 2;
            c.V0 = c.V0 + c.A3;
            c.A2 = mem.ReadU32(c.V0 + 124);
            if (c.A2 == 0)
            {
                c.V0 = 1;
                return;
            }
            c.V0 = 1;
            if (c.A1 != c.V0)
            {
                c.V0 = 0x80100000;
            }
            else
            {
                c.V0 = 0x80100000;
                c.V0 = mem.ReadU32(c.A2 + 20);
                c.V1 = 0xFFFFFFFE;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A2 + 20, c.V0);
                return;
            }
            // Otherwise it sets bit 0 of the byte at A0+80 inside the block that 0x80100000-9412
            // points to, and sets bit 3 of the object's word at +20.
            c.V1 = mem.ReadU32(c.V0 - 9412);
            c.V1 = c.V1 + c.A0;
            c.V0 = mem.ReadU8(c.V1 + 80);
            c.V0 = c.V0 | 1;
            mem.WriteU8(c.V1 + 80, unchecked((byte)c.V0));
            c.V0 = mem.ReadU32(c.T0 + 20376);
            c.V0 = c.V0 + c.A3;
            c.V1 = mem.ReadU32(c.V0 + 124);
            c.V0 = mem.ReadU32(c.V1 + 20);
            c.A1 = 0x80010000;
            c.V0 = c.V0 | 8;
            mem.WriteU32(c.V1 + 20, c.V0);
            c.V0 = 0x80010000;
            c.V0 = c.V0 + 18708;
            // The 36-byte record for index A0 sits at 0x80010000+18708+36*A0, so A0=2 lands 72
            // bytes in. Its signed halfwords at +12 and +14 are added to the words at
            // 0x80010000+20280 and +20284. The word at +20272 is incremented and its new value is
            // left in V0.
            c.V1 = c.A0 << 3;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 12);
            c.V0 = mem.ReadU32(c.A1 + 20280);
            c.V0 = c.V0 + c.A0;
            c.A0 = 0x80010000;
            mem.WriteU32(c.A1 + 20280, c.V0);
            c.A1 = c.A1 + 20280;
            c.V0 = mem.ReadU32(c.A0 + 20272);
            c.A2 = (uint)(short)mem.ReadU16(c.V1 + 14);
            c.V1 = mem.ReadU32(c.A1 + 4);
            c.V0 = c.V0 + 1;
            c.V1 = c.V1 + c.A2;
            mem.WriteU32(c.A0 + 20272, c.V0);
            mem.WriteU32(c.A1 + 4, c.V1);
        }
    }
}
