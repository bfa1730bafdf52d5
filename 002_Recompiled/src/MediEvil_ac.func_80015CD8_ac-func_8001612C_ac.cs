/*
 * Sets up and updates a moving object reached through the record pointer stored at 528482304+164,
 * using the state block whose pointer sits at that record's offset 144. func_80015CD8_ac prepares
 * the block once: it flags the record, seeds halfwords at block+48..52, fills the area at block+16
 * through func_800A7C4C, copies the record's position into the block and calls func_800162AC. Each
 * call to func_80015F40 moves a counter and a path index held in the block and interpolates a
 * point between two table entries. It then adjusts block+48 by an amount from func_8009B1AC,
 * rebuilds block+16 and passes the point on. func_80015E30 runs its call sequence only when the
 * record's byte at 92 equals 2. func_80016108_ac and func_8001612C_ac repeat later stretches of
 * func_80015F40 and depend on the registers and stack frame that function has already set up.
 */
#pragma warning disable CS8625

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_ac
    {
        /// <summary>
        /// Saves S0, S1, S2 and RA in a 32-byte frame and restores them on exit. S1 holds the base
        /// 528482304 throughout and S2 holds the block pointer read from record+144. The record
        /// pointer at base+164 is read again after each call rather than kept in a register, so a
        /// value changed by a callee is picked up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CD8_ac(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32;
            a.WriteU32(c.SP + 20, c.S1);
            c.S1 = 528482304;
            c.V1 = a.ReadU32(c.S1 + 164);
            a.WriteU32(c.SP + 28, c.RA);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 16, c.S0);
            c.V0 = a.ReadU32(c.V1 + 76);
            c.S2 = a.ReadU32(c.V1 + 144);
            // Sets bit 32768 in the record's word at 76, keeping its other bits, before
            // func_80047FC8 runs.
            c.V0 = c.V0 | 32768;
            a.WriteU32(c.V1 + 76, c.V0);
            c.RA = 2147573000;
            MediEvil_game.func_80047FC8(c, m);
            // Follows record+112 to a pointer and then to a structure whose word at 12 is set to
            // the address block+16, so that structure refers to the area func_800A7C4C fills
            // below.
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V1 + 112);
            c.V0 = a.ReadU32(c.V0 + 0);
            c.S0 = c.S2 + 16;
            a.WriteU32(c.V0 + 12, c.S0);
            // Clears the halfword at block+4 and the word at block+68, and sets block+56 to 4096.
            c.V0 = 4096;
            a.WriteU16(c.S2 + 4, 0);
            a.WriteU32(c.S2 + 56, c.V0);
            a.WriteU32(c.S2 + 68, 0);
            // Bytes 16, 17 and 18 of the structure at record+12 are each shifted left by 4 into
            // halfwords at block+48, +50 and +52; a byte of 255 gives 4080, so each result stays
            // below 4096.
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = a.ReadU8(c.V0 + 16);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S2 + 48, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = a.ReadU8(c.V0 + 17);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S2 + 50, (ushort)c.V0);
            c.V0 = a.ReadU32(c.V1 + 12);
            c.A0 = c.S2 + 48;
            c.V0 = a.ReadU8(c.V0 + 18);
            c.A1 = c.S0;
            c.V0 = c.V0 << 4;
            a.WriteU16(c.S2 + 52, (ushort)c.V0);
            // func_800A7C4C gets the three halfwords at block+48 in A0 and the block+16 area in
            // A1; the update path makes the same call after changing block+48 and block+50.
            c.RA = 2147573120;
            MediEvil_game.func_800A7C4C(c, m);
            // The halfword at block+56 is read after that call and stored at 2148466688+14788 and
            // at offsets 8 and 16 past it. That address then goes with block+16 to func_800A4F4C.
            c.V0 = a.ReadU16(c.S2 + 56);
            c.A0 = 2148466688;
            a.WriteU16(c.A0 + 14788, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 56);
            c.A0 = c.A0 + 14788;
            a.WriteU16(c.A0 + 8, (ushort)c.V0);
            c.V0 = a.ReadU16(c.S2 + 56);
            c.A1 = c.S0;
            a.WriteU16(c.A0 + 16, (ushort)c.V0);
            c.RA = 2147573160;
            MediEvil_game.func_800A4F4C(c, m);
            // Copies the record's words at 36, 40 and 44 into block+36..44, then lowers the copied
            // middle word by 96; the update path ends with the same copy.
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S2 + 36, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S2 + 40, c.V0);
            c.A0 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 96;
            a.WriteU32(c.S2 + 40, c.V0);
            a.WriteU32(c.S2 + 44, c.A0);
            // The word at offset 48 of the structure at record+12 chooses what is stored at
            // block+60: nonzero gives 2147614720-16424, zero gives 2147614720-16456.
            c.V0 = a.ReadU32(c.V1 + 12);
            c.V0 = a.ReadU32(c.V0 + 48);
            if (c.V0 != 0) {
                c.V0 = 2147614720;
                c.V0 = 2147614720;
                c.V0 = c.V0 - 16424;
            } else {
                c.V0 = 2147614720;
                c.V0 = c.V0 - 16456;
            }
            a.WriteU32(c.S2 + 60, c.V0);
            c.RA = 2147573256;
            func_800162AC(c, m);
            // Block+64 is cleared before func_80048548 is called with A0=142 and A1=0.
            c.A0 = 142;
            c.A1 = 0;
            a.WriteU32(c.S2 + 64, 0);
            c.RA = 2147573272;
            MediEvil_game.func_80048548(c, m);
            c.RA = a.ReadU32(c.SP + 28);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S0 = a.ReadU32(c.SP + 16);
            c.SP = c.SP + 32;
            return;
        }

        /// <summary>
        /// Does work only when the signed byte at record+92 equals 2; for any other value it just
        /// saves and restores RA, S1 and S0 in a 72-byte frame. Inside the branch, S0 first holds
        /// the block pointer and is then replaced by func_8002B980's result; the caller's S0 is
        /// restored from the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015E30(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 72;
            a.WriteU32(c.SP + 60, c.S1);
            c.S1 = 528482304;
            c.V0 = a.ReadU32(c.S1 + 164);
            c.A0 = 2;
            a.WriteU32(c.SP + 64, c.RA);
            a.WriteU32(c.SP + 56, c.S0);
            c.V1 = (uint)(sbyte)a.ReadU8(c.V0 + 92);
            c.S0 = a.ReadU32(c.V0 + 144);
            if (c.V1 == c.A0) {
                c.A0 = 0;
                c.RA = 2147573348;
                MediEvil_game.func_800482FC(c, m);
                c.V1 = a.ReadU32(c.S1 + 164);
                // After func_800482FC(0) has run, bit 16 is set in the record's word at 80.
                c.V0 = a.ReadU32(c.V1 + 80);
                c.A0 = c.SP + 24;
                c.V0 = c.V0 | 16;
                a.WriteU32(c.V1 + 80, c.V0);
                // Builds the argument record at SP+24 for func_800580B8: halfword 0 at +0, bytes
                // 50 at +2, 10 at +4 and 60 at +5, the halfword from record+40 at +6, word 247 at
                // +8 and the record pointer at +12.
                c.V0 = 50;
                a.WriteU8(c.SP + 26, (byte)c.V0);
                c.V0 = 10;
                a.WriteU8(c.SP + 28, (byte)c.V0);
                c.V0 = 60;
                a.WriteU16(c.SP + 24, 0);
                a.WriteU8(c.SP + 29, (byte)c.V0);
                c.A1 = a.ReadU16(c.V1 + 40);
                c.V0 = 247;
                a.WriteU32(c.SP + 32, c.V0);
                a.WriteU32(c.SP + 36, c.V1);
                a.WriteU16(c.SP + 30, (ushort)c.A1);
                c.RA = 2147573424;
                MediEvil_game.func_800580B8(c, m);
                // func_800580B8's result goes into block+68. A second record at SP+40 gets bytes
                // 1, 7, 0 and 0, the word 0xFFFFFFFF at +4 and three bytes of 48 at +8..+10, and
                // is passed to func_8002B980.
                c.A0 = c.SP + 40;
                a.WriteU32(c.S0 + 68, c.V0);
                c.V0 = 1;
                a.WriteU8(c.SP + 40, (byte)c.V0);
                c.V0 = 7;
                a.WriteU8(c.SP + 41, (byte)c.V0);
                c.V0 = uint.MaxValue;
                a.WriteU32(c.SP + 44, c.V0);
                c.V0 = 48;
                a.WriteU8(c.SP + 42, 0);
                a.WriteU8(c.SP + 43, 0);
                a.WriteU8(c.SP + 48, (byte)c.V0);
                a.WriteU8(c.SP + 49, (byte)c.V0);
                a.WriteU8(c.SP + 50, (byte)c.V0);
                c.RA = 2147573484;
                MediEvil_game.func_8002B980(c, m);
                // func_8002B980's result is kept in S0 and passed first to func_80054904, with the
                // record pointer in A1, zero in A2 and A3, and 20 in the stack slot at SP+16 that
                // carries the fifth argument. It is then passed to func_8002BA9C.
                c.S0 = c.V0;
                c.A0 = c.S0;
                c.V0 = 20;
                c.A2 = 0;
                c.A1 = a.ReadU32(c.S1 + 164);
                c.A3 = c.A2;
                a.WriteU32(c.SP + 16, c.V0);
                c.RA = 2147573516;
                MediEvil_game.func_80054904(c, m);
                c.A0 = c.S0;
                c.RA = 2147573524;
                MediEvil_game.func_8002BA9C(c, m);
                // The branch ends with two calls to func_80048548, first with (143, 1) and then
                // with (121, 1).
                c.A0 = 143;
                c.A1 = 1;
                c.RA = 2147573536;
                MediEvil_game.func_80048548(c, m);
                c.A0 = 121;
                c.A1 = 1;
                c.RA = 2147573548;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = a.ReadU32(c.SP + 64);
            c.S1 = a.ReadU32(c.SP + 60);
            c.S0 = a.ReadU32(c.SP + 56);
            c.SP = c.SP + 72;
            return;
        }

        /// <summary>
        /// Each call moves the block's counter and path index one step, interpolates a point,
        /// updates block+48 and block+50, rebuilds block+16, hands the point to func_800485EC and
        /// refreshes the block's position copy. It uses a 120-byte frame, keeps S0 as the block and
        /// returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015F40(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = a.ReadU32(c.V0 + 164);
            c.SP = c.SP - 120;
            a.WriteU32(c.SP + 112, c.RA);
            a.WriteU32(c.SP + 108, c.S1);
            a.WriteU32(c.SP + 104, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144);
            // Bit 0 of block+11 selects the direction. When it is set, the halfword counter at
            // block+6 counts down and the signed index byte at block+8 is lowered; when it is
            // clear, both are raised.
            c.V0 = a.ReadU8(c.S0 + 11);
            c.V0 = c.V0 & 1;
            bool stepDone = false;
            if (c.V0 != 0) {
                // Counting down, the counter is reloaded with 5 only on reaching 0, and then the
                // index drops by one. stepDone is set when the new sign-extended index is below
                // the byte at block+9. Example: counter 1, index 0, bound 0 gives counter 0,
                // reload to 5, index -1, and -1 < 0 sets stepDone.
                c.V0 = a.ReadU16(c.S0 + 6);
                c.V0 = c.V0 - 1;
                a.WriteU16(c.S0 + 6, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                if (c.V0 != 0) {
                    c.V1 = 5;
                } else {
                    c.V1 = 5;
                    c.V0 = a.ReadU8(c.S0 + 8);
                    a.WriteU16(c.S0 + 6, (ushort)c.V1);
                    c.V1 = a.ReadU8(c.S0 + 9);
                    c.V0 = c.V0 - 1;
                    a.WriteU8(c.S0 + 8, (byte)c.V0);
                    c.V0 = c.V0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    stepDone = c.V0 != 0;
                }
            } else {
                // Counting up, the counter is reset to 0 once it reaches 5 and the index rises by
                // one. stepDone is set when the byte at block+10 is less than the new index.
                // Example: counter 4, index 3, bound 3 gives counter 5, reset to 0, index 4, and 3
                // < 4 sets stepDone.
                c.V0 = a.ReadU16(c.S0 + 6);
                c.V0 = c.V0 + 1;
                a.WriteU16(c.S0 + 6, (ushort)c.V0);
                c.V0 = c.V0 & 65535;
                c.V0 = (uint)(c.V0 < 5 ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = a.ReadU8(c.S0 + 8);
                    c.V1 = a.ReadU8(c.S0 + 10);
                    a.WriteU16(c.S0 + 6, 0);
                    c.V0 = c.V0 + 1;
                    a.WriteU8(c.S0 + 8, (byte)c.V0);
                    c.V0 = c.V0 << 24;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                    stepDone = c.V1 != 0;
                }
            }
            // func_800162AC runs only when the index has passed a bound. Because block+8 is read
            // afresh below, whatever index the callee leaves is the one used.
            if (stepDone) {
                c.RA = 2147573776;
                func_800162AC(c, m);
            }
            // Table entries lie 8 bytes apart at the address in word 8 of the structure that
            // block+0 points to. Entry index*8 yields signed halfwords at +0, +2 and +4 (kept at
            // SP+16..24), while +8, +10 and +12 read the next entry's first three halfwords (kept
            // at SP+32..40).
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 8);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A3 = (uint)(short)a.ReadU16(c.V0 + 0);
            a.WriteU32(c.SP + 16, c.A3);
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 8);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.T0 = (uint)(short)a.ReadU16(c.V0 + 2);
            a.WriteU32(c.SP + 20, c.T0);
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 8);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A2 = (uint)(short)a.ReadU16(c.V0 + 4);
            a.WriteU32(c.SP + 24, c.A2);
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 8);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 8);
            a.WriteU32(c.SP + 32, c.A0);
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 8);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A1 = (uint)(short)a.ReadU16(c.V0 + 10);
            // The differences next minus current for the three components end up at SP+48, +52 and
            // +56.
            c.A0 = c.A0 - c.A3;
            a.WriteU32(c.SP + 36, c.A1);
            c.V1 = a.ReadU32(c.S0 + 0);
            c.V0 = (uint)(sbyte)a.ReadU8(c.S0 + 8);
            c.V1 = a.ReadU32(c.V1 + 8);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 12);
            c.A1 = c.A1 - c.T0;
            a.WriteU32(c.SP + 48, c.A0);
            a.WriteU32(c.SP + 52, c.A1);
            a.WriteU32(c.SP + 40, c.V1);
            c.V1 = c.V1 - c.A2;
            a.WriteU32(c.SP + 56, c.V1);
            // The first component becomes x0 + dx*counter/5. Multiplying by the constant built in
            // T0, shifting the high word right by 1 and subtracting the sign bit divides by 5,
            // rounding toward zero. Example: dx=100, counter 2 gives 200, then 40, so SP+64 =
            // x0+40; dx=-100 gives -40.
            c.V0 = a.ReadU16(c.S0 + 6);
            { long r = (long)(int)c.A0 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.A0 = c.LO;
            c.T0 = 1717960704;
            c.T0 = c.T0 | 26215;
            { long r = (long)(int)c.A0 * (long)(int)c.T0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.A0 = (uint)((int)c.A0 >> 31);
            c.T2 = c.HI;
            c.V0 = (uint)((int)c.T2 >> 1);
            c.V0 = c.V0 - c.A0;
            c.A3 = c.A3 + c.V0;
            c.V0 = 528482304;
            a.WriteU32(c.SP + 64, c.A3);
            // The middle component is not interpolated: SP+68 takes the record's own word at 40,
            // so only the first and third components follow the path.
            c.A1 = a.ReadU32(c.V0 + 164);
            c.A0 = a.ReadU32(c.A1 + 40);
            a.WriteU32(c.SP + 68, c.A0);
            // The third component uses the same divide-by-5 step, z0 + dz*counter/5, into SP+72;
            // T0 still holds the multiplier.
            c.V0 = a.ReadU16(c.S0 + 6);
            { long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.V1 = c.LO;
            { long r = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 1);
            c.V0 = c.V0 - c.V1;
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.SP + 72, c.A2);
            // Subtracts the record's words at 36, 40 and 44 from the point, keeping the
            // differences at SP+80..88, and passes the sum of their squares in A0 to
            // func_8009B1AC. Example: differences 3, 0 and 4 give 25. Only the low 32 bits of each
            // square are kept.
            c.V0 = a.ReadU32(c.A1 + 36);
            c.A3 = c.A3 - c.V0;
            { long r = (long)(int)c.A3 * (long)(int)c.A3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 80, c.A3);
            c.V0 = a.ReadU32(c.A1 + 40);
            c.T0 = c.LO;
            c.A0 = c.A0 - c.V0;
            { long r = (long)(int)c.A0 * (long)(int)c.A0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 84, c.A0);
            c.V0 = a.ReadU32(c.A1 + 44);
            c.V1 = c.LO;
            c.A2 = c.A2 - c.V0;
            { long r = (long)(int)c.A2 * (long)(int)c.A2; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 88, c.A2);
            c.A0 = c.T0 + c.V1;
            c.T2 = c.LO;
            c.A0 = c.A0 + c.T2;
            c.RA = 2147574196;
            MediEvil_game.func_8009B1AC(c, m);
            // The func_8009B1AC result is held in S1. Bit 0 of block+11 decides whether the
            // current or the next entry goes first to func_8003B088, which writes its output
            // starting at SP+96.
            c.V1 = a.ReadU8(c.S0 + 11);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0) {
                c.S1 = c.V0;
                c.A0 = c.SP + 16;
                c.A1 = c.SP + 32;
            } else {
                c.S1 = c.V0;
                c.A0 = c.SP + 32;
                c.A1 = c.SP + 16;
            }
            c.A2 = c.SP + 96;
            c.A3 = 0;
            c.RA = 2147574248;
            MediEvil_game.func_8003B088(c, m);
            // Block+48 is lowered by four times the func_8009B1AC result and wrapped to 0..4095 by
            // the mask; for example 100 - 4*30 = -20 becomes 4076. Block+50 takes the halfword at
            // SP+98, then func_800A7C4C rebuilds block+16.
            c.A0 = c.S0 + 48;
            c.V0 = a.ReadU16(c.S0 + 48);
            c.V1 = c.S1 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 4095;
            a.WriteU16(c.S0 + 48, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 98);
            c.A1 = c.S0 + 16;
            a.WriteU16(c.S0 + 50, (ushort)c.V0);
            c.RA = 2147574288;
            MediEvil_game.func_800A7C4C(c, m);
            // func_800485EC receives the point from SP+64, +68 and +72, with zero in A3.
            c.A0 = a.ReadU32(c.SP + 64);
            c.A1 = a.ReadU32(c.SP + 68);
            c.A2 = a.ReadU32(c.SP + 72);
            c.A3 = 0;
            c.RA = 2147574308;
            MediEvil_game.func_800485EC(c, m);
            // S1 is set back to the base so the record pointer can be read again; the position
            // copy matches the one in setup.
            c.S1 = 528482304;
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S0 + 36, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S0 + 40, c.V0);
            c.A0 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 96;
            a.WriteU32(c.S0 + 40, c.V0);
            a.WriteU32(c.S0 + 44, c.A0);
            // func_80048548(142, 0) is called only when the record's word at 64 is 0xFFFFFFFF;
            // otherwise A0 is set and no call follows.
            c.V1 = a.ReadU32(c.V1 + 64);
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0) {
                c.A0 = 142;
            } else {
                c.A0 = 142;
                c.A1 = 0;
                c.RA = 2147574384;
                MediEvil_game.func_80048548(c, m);
            }
            // func_80023058 is called with 9 and the address record+36 only when the low two bits
            // of func_800A43B8's result equal 1.
            c.RA = 2147574392;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.A0 = 9;
            } else {
                c.A0 = 9;
                c.A1 = a.ReadU32(c.S1 + 164);
                c.A1 = c.A1 + 36;
                c.RA = 2147574420;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 112);
            c.S1 = a.ReadU32(c.SP + 108);
            c.S0 = a.ReadU32(c.SP + 104);
            // V0 is cleared before the frame is released, so the caller sees 0.
            c.V0 = 0;
            c.SP = c.SP + 120;
            return;
        }

        /// <summary>
        /// Starts at the sign correction of the first component's divide by 5 and then runs the
        /// rest of func_80015F40's body. It allocates no frame, yet it restores RA, S1 and S0 from
        /// SP+112..104 and pops 120 bytes. It must therefore be entered with func_80015F40's frame
        /// in place and with V0, A0, A3, V1, A2, T0 and S0 holding that function's values at this
        /// point.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80016108_ac(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = c.V0 - c.A0;
            c.A3 = c.A3 + c.V0;
            c.V0 = 528482304;
            a.WriteU32(c.SP + 64, c.A3);
            c.A1 = a.ReadU32(c.V0 + 164);
            c.A0 = a.ReadU32(c.A1 + 40);
            a.WriteU32(c.SP + 68, c.A0);
            // V1 must already hold the third difference and A2 its start value; the counter is
            // read again from block+6 for the third component.
            c.V0 = a.ReadU16(c.S0 + 6);
            { long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.V1 = c.LO;
            { long r = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 1);
            c.V0 = c.V0 - c.V1;
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.SP + 72, c.A2);
            c.V0 = a.ReadU32(c.A1 + 36);
            c.A3 = c.A3 - c.V0;
            { long r = (long)(int)c.A3 * (long)(int)c.A3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 80, c.A3);
            c.V0 = a.ReadU32(c.A1 + 40);
            c.T0 = c.LO;
            c.A0 = c.A0 - c.V0;
            { long r = (long)(int)c.A0 * (long)(int)c.A0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 84, c.A0);
            c.V0 = a.ReadU32(c.A1 + 44);
            c.V1 = c.LO;
            c.A2 = c.A2 - c.V0;
            { long r = (long)(int)c.A2 * (long)(int)c.A2; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 88, c.A2);
            c.A0 = c.T0 + c.V1;
            c.T2 = c.LO;
            c.A0 = c.A0 + c.T2;
            c.RA = 2147574196;
            // A0 carries the sum of squared differences from the record's position, as in
            // func_80015F40.
            MediEvil_game.func_8009B1AC(c, m);
            c.V1 = a.ReadU8(c.S0 + 11);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0) {
                c.S1 = c.V0;
                c.A0 = c.SP + 16;
                c.A1 = c.SP + 32;
            } else {
                c.S1 = c.V0;
                c.A0 = c.SP + 32;
                c.A1 = c.SP + 16;
            }
            c.A2 = c.SP + 96;
            c.A3 = 0;
            c.RA = 2147574248;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = c.S0 + 48;
            c.V0 = a.ReadU16(c.S0 + 48);
            c.V1 = c.S1 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 4095;
            a.WriteU16(c.S0 + 48, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 98);
            c.A1 = c.S0 + 16;
            a.WriteU16(c.S0 + 50, (ushort)c.V0);
            c.RA = 2147574288;
            MediEvil_game.func_800A7C4C(c, m);
            c.A0 = a.ReadU32(c.SP + 64);
            c.A1 = a.ReadU32(c.SP + 68);
            c.A2 = a.ReadU32(c.SP + 72);
            c.A3 = 0;
            c.RA = 2147574308;
            MediEvil_game.func_800485EC(c, m);
            c.S1 = 528482304;
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S0 + 36, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S0 + 40, c.V0);
            c.A0 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 96;
            a.WriteU32(c.S0 + 40, c.V0);
            a.WriteU32(c.S0 + 44, c.A0);
            c.V1 = a.ReadU32(c.V1 + 64);
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0) {
                c.A0 = 142;
            } else {
                c.A0 = 142;
                c.A1 = 0;
                c.RA = 2147574384;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 2147574392;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.A0 = 9;
            } else {
                c.A0 = 9;
                c.A1 = a.ReadU32(c.S1 + 164);
                c.A1 = c.A1 + 36;
                c.RA = 2147574420;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 112);
            c.S1 = a.ReadU32(c.SP + 108);
            c.S0 = a.ReadU32(c.SP + 104);
            c.V0 = 0;
            c.SP = c.SP + 120;
            return;
        }

        /// <summary>
        /// Picks up func_80015F40 at the third component's interpolation. SP+64 and SP+68 must
        /// already be written, V1 must hold the third difference, A2 its start value, T0 the
        /// divide-by-5 multiplier, A3 and A0 the first two point components, A1 the record pointer
        /// and S0 the block. Like func_80016108_ac, it releases a 120-byte frame it did not create.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001612C_ac(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.V0 = a.ReadU16(c.S0 + 6);
            { long r = (long)(int)c.V1 * (long)(int)c.V0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.V1 = c.LO;
            { long r = (long)(int)c.V1 * (long)(int)c.T0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            c.V1 = (uint)((int)c.V1 >> 31);
            c.T0 = c.HI;
            c.V0 = (uint)((int)c.T0 >> 1);
            c.V0 = c.V0 - c.V1;
            c.A2 = c.A2 + c.V0;
            a.WriteU32(c.SP + 72, c.A2);
            c.V0 = a.ReadU32(c.A1 + 36);
            c.A3 = c.A3 - c.V0;
            { long r = (long)(int)c.A3 * (long)(int)c.A3; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 80, c.A3);
            c.V0 = a.ReadU32(c.A1 + 40);
            c.T0 = c.LO;
            c.A0 = c.A0 - c.V0;
            { long r = (long)(int)c.A0 * (long)(int)c.A0; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 84, c.A0);
            c.V0 = a.ReadU32(c.A1 + 44);
            c.V1 = c.LO;
            c.A2 = c.A2 - c.V0;
            { long r = (long)(int)c.A2 * (long)(int)c.A2; c.LO = (uint)r; c.HI = (uint)(r >> 32); }
            a.WriteU32(c.SP + 88, c.A2);
            c.A0 = c.T0 + c.V1;
            c.T2 = c.LO;
            c.A0 = c.A0 + c.T2;
            c.RA = 2147574196;
            MediEvil_game.func_8009B1AC(c, m);
            c.V1 = a.ReadU8(c.S0 + 11);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0) {
                c.S1 = c.V0;
                c.A0 = c.SP + 16;
                c.A1 = c.SP + 32;
            } else {
                c.S1 = c.V0;
                c.A0 = c.SP + 32;
                c.A1 = c.SP + 16;
            }
            c.A2 = c.SP + 96;
            c.A3 = 0;
            c.RA = 2147574248;
            MediEvil_game.func_8003B088(c, m);
            c.A0 = c.S0 + 48;
            c.V0 = a.ReadU16(c.S0 + 48);
            c.V1 = c.S1 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 4095;
            a.WriteU16(c.S0 + 48, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 98);
            c.A1 = c.S0 + 16;
            a.WriteU16(c.S0 + 50, (ushort)c.V0);
            c.RA = 2147574288;
            MediEvil_game.func_800A7C4C(c, m);
            // The point read back from SP+64..72 combines the caller-written first two components
            // with the third computed above.
            c.A0 = a.ReadU32(c.SP + 64);
            c.A1 = a.ReadU32(c.SP + 68);
            c.A2 = a.ReadU32(c.SP + 72);
            c.A3 = 0;
            c.RA = 2147574308;
            MediEvil_game.func_800485EC(c, m);
            c.S1 = 528482304;
            c.V1 = a.ReadU32(c.S1 + 164);
            c.V0 = a.ReadU32(c.V1 + 36);
            a.WriteU32(c.S0 + 36, c.V0);
            c.V0 = a.ReadU32(c.V1 + 40);
            a.WriteU32(c.S0 + 40, c.V0);
            c.A0 = a.ReadU32(c.V1 + 44);
            c.V0 = c.V0 - 96;
            a.WriteU32(c.S0 + 40, c.V0);
            a.WriteU32(c.S0 + 44, c.A0);
            c.V1 = a.ReadU32(c.V1 + 64);
            c.V0 = uint.MaxValue;
            if (c.V1 != c.V0) {
                c.A0 = 142;
            } else {
                c.A0 = 142;
                c.A1 = 0;
                c.RA = 2147574384;
                MediEvil_game.func_80048548(c, m);
            }
            c.RA = 2147574392;
            MediEvil_game.func_800A43B8(c, m);
            c.V0 = c.V0 & 3;
            c.V1 = 1;
            if (c.V0 != c.V1) {
                c.A0 = 9;
            } else {
                // This path and the one above both end with V0 cleared and the caller's RA, S1 and
                // S0 taken from the inherited frame.
                c.A0 = 9;
                c.A1 = a.ReadU32(c.S1 + 164);
                c.A1 = c.A1 + 36;
                c.RA = 2147574420;
                MediEvil_game.func_80023058(c, m);
            }
            c.RA = a.ReadU32(c.SP + 112);
            c.S1 = a.ReadU32(c.SP + 108);
            c.S0 = a.ReadU32(c.SP + 104);
            c.V0 = 0;
            c.SP = c.SP + 120;
            return;
        }
    }
}
