/*
 * Runs per-frame steps and setup for records reached through the pointer word at 528482304+164,
 * using the CpuContext registers and PSMemory with a MIPS-style call and stack layout.
 * func_80012758 advances a three-state value held in the record's +144 block, builds a halfword
 * vector from it for func_800A7C4C, then may pass the record's position, with the middle word
 * lowered by block+18, to func_800485EC. func_800128D0_td repeats that method's state-1 step and
 * tail for a caller that already built the frame. func_800129FC and func_80012D30 initialise the
 * +144 block; the latter copies the record's fields from +16 to +47 twice and hands both copies to
 * func_800A8DC0. func_80012A7C, func_80012B6C and func_80012C50 test the signed byte at record+92
 * and call func_80046D74 with 1 to 4, the same values that byte is compared against.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// Per-frame step. It builds a three-word vector at SP+32 and lets func_8003B088 fill
        /// SP+24. It then updates the 12-bit value at block+0 according to the state word at
        /// block+4, and passes a vector made from SP+24 and that value to func_800A7C4C. Block
        /// fields used: +0 value, +4 state, +8 signed speed, +10 set to 150, +12 signed
        /// acceleration, +14 amplitude, +16 phase, +18 lift. Returns V0 = 0 and releases its
        /// 64-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012758(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // A3 holds the record whose +1328 pointer supplies the vector; A1 holds the record
            // from 528482304+164, whose +144 word is the state block kept in S0 for the rest of
            // the method.
            c.V0 = 2148466688u;
            c.A3 = a.ReadU32(c.V0 - 9412u);
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            // The 64-byte frame holds halfword vectors at SP+16..20 and SP+24..26, a word vector
            // at SP+32..40, and the saved S0, S1 and RA at SP+48..56, which are restored at the
            // end.
            c.SP = c.SP - 64u;
            a.WriteU32(c.SP + 56u, c.RA);
            a.WriteU32(c.SP + 52u, c.S1);
            a.WriteU32(c.SP + 48u, c.S0);
            c.V1 = a.ReadU32(c.A3 + 1328u);
            c.S0 = a.ReadU32(c.A1 + 144u);
            c.V0 = a.ReadU32(c.V1 + 36u);
            a.WriteU32(c.SP + 32u, c.V0);
            c.V0 = a.ReadU32(c.A3 + 1328u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.SP + 36u, c.V0);
            c.V1 = a.ReadU32(c.A3 + 1328u);
            c.A0 = c.SP + 32u;
            c.V1 = a.ReadU32(c.V1 + 44u);
            c.A2 = c.SP + 24u;
            a.WriteU32(c.SP + 40u, c.V1);
            c.V1 = a.ReadU32(c.A3 + 1328u);
            c.A1 = c.A1 + 36u;
            c.V1 = a.ReadU32(c.V1 + 8u);
            // Middle component = source word at +40, plus 32, minus the signed halfword at +88 of
            // the record behind [A3+1328]+8. Example: 1000 + 32 - 200 = 832.
            c.V0 = c.V0 + 32u;
            c.V1 = (uint)(short)a.ReadU16(c.V1 + 88u);
            c.A3 = 1u;
            c.V0 = c.V0 - c.V1;
            a.WriteU32(c.SP + 36u, c.V0);
            // func_8003B088 gets A0 = SP+32 as input, A1 = record+36, A2 = SP+24 as output (read
            // back from SP+24 and SP+26 below) and A3 = 1. RA is loaded with the address after
            // each call site before every call.
            c.RA = 2147559384u;
            MediEvil_game.func_8003B088(c, m);
            // Dispatch on block+4: state 0 runs the step below, state 1 jumps to L0, and any other
            // value goes straight to L2 with block+0 left unchanged.
            c.V1 = a.ReadU32(c.S0 + 4u);
            if (c.V1 == 0u) {
                c.V0 = 1u;
            }
            else {
                c.V0 = 1u;
                if (c.V1 == c.V0) {
                    c.A0 = c.SP + 16u;
                    goto L0;
                }
                c.A0 = c.SP + 16u;
                c.S1 = 528482304u;
                goto L2;
            }
            // State 0: A0 = old value + old speed. Speed += acceleration is stored back before the
            // cap test.
            c.V0 = a.ReadU16(c.S0 + 8u);
            c.V1 = a.ReadU16(c.S0 + 12u);
            c.A0 = a.ReadU16(c.S0 + 0u);
            c.V1 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            a.WriteU16(c.S0 + 8u, (ushort)c.V1);
            // The shift pair sign-extends the 16-bit speed. Above 400 the speed is clamped to 400
            // and the acceleration set to 65532, which is -4 as a signed halfword, so from then on
            // the speed falls by 4 each frame.
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = (uint)((int)c.V1 < 401 ? 1 : 0);
            if (c.V1 != 0u) {
                c.A1 = c.A0;
            }
            else {
                c.A1 = c.A0;
                c.V0 = 400u;
                a.WriteU16(c.S0 + 8u, (ushort)c.V0);
                c.V0 = 4294967292u;
                a.WriteU16(c.S0 + 12u, (ushort)c.V0);
            }
            // Once the speed goes negative, the state becomes 2, block+10 gets 150 and the speed
            // is zeroed. The sum in A0 is still stored below.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 8u);
            if ((int)c.V0 >= 0) {
                c.V0 = c.A0 << 16;
            }
            else {
                c.V0 = c.A0 << 16;
                c.V0 = 2u;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = 150u;
                a.WriteU16(c.S0 + 10u, (ushort)c.V0);
                a.WriteU16(c.S0 + 8u, (ushort)0);
                c.V0 = c.A0 << 16;
            }
            // State 1 starts only when, on the same frame, the unwrapped sum read as signed 16-bit
            // is 4096 or more, the acceleration is negative and the speed is below 300; otherwise
            // the sum wrapped to 12 bits is stored. Example: value 4000, speed 200 and
            // acceleration -4 give speed 196 and sum 4200, so amplitude 1600 and phase 100 are set
            // and L0 runs on this same frame.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < 4096 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = c.A1 & 4095u;
                goto L1;
            }
            c.V0 = c.A1 & 4095u;
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 12u);
            if ((int)c.V0 >= 0) {
                c.V0 = c.A1 & 4095u;
                goto L1;
            }
            c.V0 = c.A1 & 4095u;
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 8u);
            c.V0 = (uint)((int)c.V0 < 300 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
            }
            else {
                c.V0 = 1u;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = 1600u;
                a.WriteU16(c.S0 + 14u, (ushort)c.V0);
                c.V0 = 100u;
                a.WriteU16(c.S0 + 16u, (ushort)c.V0);
                goto L0;
            }
            c.V0 = c.A1 & 4095u;
            goto L1;
            // State 1: takes the first halfword of the 4-byte entry at 2148401152+4576 + (phase &
            // 4095)*4 and multiplies it by the signed amplitude at block+14. The 64-bit product
            // goes into HI:LO, and only LO is used.
            L0: ;
            c.V1 = 2148401152u;
            c.A1 = a.ReadU16(c.S0 + 16u);
            c.V1 = c.V1 + 4576u;
            c.V0 = c.A1 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(short)a.ReadU16(c.V0 + 0u);
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 14u);
            long tmpMul = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)tmpMul;
            c.HI = (uint)(tmpMul >> 32);
            c.A0 = c.LO;
            // Adding 4095 to a negative product before the arithmetic shift by 12 makes the
            // division by 4096 round toward zero. For example -5000 becomes -905, and >>12 gives
            // -1 rather than -2.
            if ((int)c.A0 >= 0) {
                c.V0 = c.A1 + 100u;
            }
            else {
                c.V0 = c.A1 + 100u;
                c.A0 = c.A0 + 4095u;
            }
            // Each frame the phase advances by 100 modulo 4096 and the amplitude drops by 10.
            // Starting from 1600, the amplitude reaches 0 on the 160th frame; the state then
            // becomes 2, block+10 gets 150 and the speed is zeroed.
            c.V0 = c.V0 & 4095u;
            c.V1 = a.ReadU16(c.S0 + 14u);
            a.WriteU16(c.S0 + 16u, (ushort)c.V0);
            c.V1 = c.V1 - 10u;
            a.WriteU16(c.S0 + 14u, (ushort)c.V1);
            // Shifting left by 16 tests the stored halfword as signed, so an amplitude that wraps
            // below 0 also ends state 1.
            c.V1 = c.V1 << 16;
            if ((int)c.V1 > 0) {
                c.A0 = (uint)((int)c.A0 >> 12);
            }
            else {
                c.A0 = (uint)((int)c.A0 >> 12);
                c.V0 = 2u;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = 150u;
                a.WriteU16(c.S0 + 10u, (ushort)c.V0);
                a.WriteU16(c.S0 + 8u, (ushort)0);
            }
            // The result is stored as value & 4095; for example -1 is stored as 4095.
            c.V0 = c.A0 & 4095u;
            L1: ;
            a.WriteU16(c.S0 + 0u, (ushort)c.V0);
            c.A0 = c.SP + 16u;
            c.S1 = 528482304u;
            L2: ;
            // Output vector at SP+16: first halfword = negated SP+24, second = SP+26 + block value
            // + 2048, third = 0, each truncated to 16 bits. Example: SP+26 = 100 and value 300
            // give 2448. It is passed as A0, with A1 = record+16, to func_800A7C4C.
            c.V0 = a.ReadU16(c.SP + 24u);
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V0 = 0u - c.V0;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 26u);
            c.V1 = a.ReadU16(c.S0 + 0u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.SP + 20u, (ushort)0);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + 2048u;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.RA = 2147559772u;
            MediEvil_game.func_800A7C4C(c, m);
            // If the byte at 2148466688-5815 is nonzero and block+18 is 0, this block sets
            // block+18 to 32 and sets bit 4096 in the record's +80 word. It then calls
            // func_8004E730(43745, 49152, 0) and func_80048548(167, 1). A nonzero block+18 skips
            // this setup and goes straight to L3.
            c.V0 = 2148466688u;
            c.V0 = a.ReadU8(c.V0 - 5815u);
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 18u);
                if (c.V0 != 0u) {
                    c.V0 = 528482304u;
                    goto L3;
                }
                c.V0 = 528482304u;
                c.A0 = 43745u;
                c.A1 = 49152u;
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V0 = 32u;
                a.WriteU16(c.S0 + 18u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.A2 = 0u;
                c.V0 = c.V0 | 4096u;
                a.WriteU32(c.V1 + 80u, c.V0);
                c.RA = 2147559848u;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 167u;
                c.A1 = 1u;
                c.RA = 2147559860u;
                MediEvil_game.func_80048548(c, m);
            }
            // When block+18 is zero, the final call is skipped.
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 18u);
            if (c.V0 == 0u) {
                c.V0 = 528482304u;
                goto L4;
            }
            c.V0 = 528482304u;
            // func_800485EC gets the record's words at +36, +40 and +44, with the middle one
            // lowered by the signed block+18, plus A3 = 1. Example: +40 = 500 and block+18 = 32
            // give 468.
            L3: ;
            c.A3 = 1u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 18u);
            c.A0 = a.ReadU32(c.V0 + 36u);
            c.A1 = a.ReadU32(c.V0 + 40u);
            c.A2 = a.ReadU32(c.V0 + 44u);
            c.A1 = c.A1 - c.V1;
            c.RA = 2147559908u;
            MediEvil_game.func_800485EC(c, m);
            L4: ;
            // Restores S0, S1 and RA from the frame and returns 0 in V0.
            c.RA = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.V0 = 0u;
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Runs func_80012758's state-1 step from the multiply onward, then the same tail. It
        /// allocates no frame, yet restores RA, S1 and S0 from SP+56, +52 and +48 and pops 64
        /// bytes. The caller must therefore have reserved that frame, saved those registers there
        /// and filled SP+24..26. On entry V1 must hold the table halfword, V0 the amplitude, A1 the
        /// phase and S0 the state block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800128D0_td(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            // Negative products get 4095 added so that the later >>12 truncates toward zero, as in
            // func_80012758.
            long b = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A0 = c.LO;
            if ((int)c.A0 >= 0) {
                c.V0 = c.A1 + 100u;
            }
            else {
                c.V0 = c.A1 + 100u;
                c.A0 = c.A0 + 4095u;
            }
            c.V0 = c.V0 & 4095u;
            c.V1 = a.ReadU16(c.S0 + 14u);
            a.WriteU16(c.S0 + 16u, (ushort)c.V0);
            // Amplitude drops by 10. When the 16-bit result is no longer positive, state 2 begins
            // with block+10 = 150 and speed 0.
            c.V1 = c.V1 - 10u;
            a.WriteU16(c.S0 + 14u, (ushort)c.V1);
            c.V1 = c.V1 << 16;
            if ((int)c.V1 > 0) {
                c.A0 = (uint)((int)c.A0 >> 12);
            }
            else {
                c.A0 = (uint)((int)c.A0 >> 12);
                c.V0 = 2u;
                a.WriteU32(c.S0 + 4u, c.V0);
                c.V0 = 150u;
                a.WriteU16(c.S0 + 10u, (ushort)c.V0);
                a.WriteU16(c.S0 + 8u, (ushort)0);
            }
            c.V0 = c.A0 & 4095u;
            a.WriteU16(c.S0, (ushort)c.V0);
            c.A0 = c.SP + 16u;
            c.S1 = 528482304u;
            // Builds (-SP+24, SP+26 + value + 2048, 0) at SP+16 for func_800A7C4C, with A1 =
            // record+16.
            c.V0 = a.ReadU16(c.SP + 24u);
            c.A1 = a.ReadU32(c.S1 + 164u);
            c.V0 = 0u - c.V0;
            a.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = a.ReadU16(c.SP + 26u);
            c.V1 = a.ReadU16(c.S0);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.SP + 20u, (ushort)0);
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + 2048u;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.RA = 2147559772u;
            MediEvil_game.func_800A7C4C(c, m);
            c.V0 = 2148466688u;
            // Same one-time setup as in func_80012758, keyed on block+18 being zero while the byte
            // at 2148466688-5815 is set.
            c.V0 = a.ReadU8(c.V0 - 5815u);
            if (c.V0 != 0u) {
                c.V0 = (uint)(short)a.ReadU16(c.S0 + 18u);
                if (c.V0 != 0u) {
                    c.V0 = 528482304u;
                    goto L3;
                }
                c.V0 = 528482304u;
                c.A0 = 43745u;
                c.A1 = 49152u;
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V0 = 32u;
                a.WriteU16(c.S0 + 18u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.V1 + 80u);
                c.A2 = 0u;
                c.V0 = c.V0 | 4096u;
                a.WriteU32(c.V1 + 80u, c.V0);
                c.RA = 2147559848u;
                MediEvil_game.func_8004E730(c, m);
                c.A0 = 167u;
                c.A1 = 1u;
                c.RA = 2147559860u;
                MediEvil_game.func_80048548(c, m);
            }
            c.V0 = (uint)(short)a.ReadU16(c.S0 + 18u);
            if (c.V0 == 0u) {
                c.V0 = 528482304u;
                goto L4;
            }
            c.V0 = 528482304u;
            L3: ;
            c.A3 = 1u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = (uint)(short)a.ReadU16(c.S0 + 18u);
            c.A0 = a.ReadU32(c.V0 + 36u);
            c.A1 = a.ReadU32(c.V0 + 40u);
            c.A2 = a.ReadU32(c.V0 + 44u);
            c.A1 = c.A1 - c.V1;
            c.RA = 2147559908u;
            MediEvil_game.func_800485EC(c, m);
            L4: ;
            c.RA = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.V0 = 0u;
            c.SP = c.SP + 64u;
        }

        /// <summary>
        /// Initialises the +144 block of the record at 528482304+164 after calling func_80047FC8
        /// with the incoming argument registers unchanged. Block+0 becomes the address
        /// record[+12]+48, which func_80012A7C and func_80012C50 read back. Block+4, the halfword
        /// func_80012B6C steps, starts at 0 after func_80046D74(1, 1). It starts at 2048, after a
        /// further func_80046D74(3, 1), when bit 512 of the word at record[+12]+40 is set;
        /// func_80012C50 sets and clears that bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800129FC(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147559952u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.S0 = 528482304u;
            c.V1 = a.ReadU32(c.S0 + 164u);
            c.A1 = c.A0;
            c.V0 = a.ReadU32(c.V1 + 12u);
            c.S1 = a.ReadU32(c.V1 + 144u);
            c.V0 = c.V0 + 48u;
            a.WriteU32(c.S1, c.V0);
            c.RA = 2147559988u;
            MediEvil_game.func_80046D74(c, m);
            // The record is fetched again after the call instead of reusing V1, which the call may
            // have changed.
            c.V0 = a.ReadU32(c.S0 + 164u);
            a.WriteU16(c.S1 + 4u, (ushort)0);
            c.V0 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.V0 + 40u);
            c.V0 = c.V0 & 512u;
            if (c.V0 == 0u) {
                c.A0 = 3u;
            }
            else {
                c.A0 = 3u;
                c.A1 = 1u;
                c.RA = 2147560032u;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 2048u;
                a.WriteU16(c.S1 + 4u, (ushort)c.V0);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Dispatches on the signed byte at record+92. State 2 calls func_8004E730 with the
        /// halfword at [block+0]+6, 49152 and 0. States 1 and 3 first pass (0, byte at
        /// record[+12]+17 times 16, 0) to func_800A7A3C with A1 = record+16; state 3 adds 1024 to
        /// the middle value. They then call func_8004E730 with A2 = 1 for state 1 and 0 for state
        /// 3. Any other value returns without calls. Example: byte 4 gives 64 in state 1 and 1088
        /// in state 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012A7C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V0 = 2u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92u);
            c.S0 = a.ReadU32(c.A1 + 144u);
            // The chain tests 2 first. Values of 3 or more then reach the test for 3, and values
            // below 3 reach the test for 1. Zero, negatives and values above 3 all end at L3.
            if (c.V1 == c.V0) {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
            }
            else {
                c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                }
                else {
                    c.V0 = 1u;
                    if (c.V1 == c.V0) {
                        c.A0 = c.SP + 16u;
                        goto L1;
                    }
                    c.A0 = c.SP + 16u;
                    goto L3;
                }
                c.V0 = 3u;
                if (c.V1 == c.V0) {
                    c.A0 = c.SP + 16u;
                    goto L0;
                }
                c.A0 = c.SP + 16u;
                goto L3;
            }
            c.V0 = a.ReadU32(c.S0);
            c.A1 = 49152u;
            c.A0 = a.ReadU16(c.V0 + 6u);
            c.A2 = 0u;
            goto L2;
            // State 3 path.
            L0: ;
            a.WriteU16(c.SP + 16u, (ushort)0);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.SP + 20u, (ushort)0);
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 + 1024u;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.RA = 2147560204u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.A1 = 49152u;
            c.A0 = a.ReadU16(c.V0 + 6u);
            c.A2 = 0u;
            goto L2;
            // State 1 path; it sets A2 = 1 for the func_8004E730 call at L2.
            L1: ;
            a.WriteU16(c.SP + 16u, (ushort)0);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.SP + 20u, (ushort)0);
            c.V0 = c.V0 << 4;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.RA = 2147560260u;
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = a.ReadU32(c.S0);
            c.A1 = 49152u;
            c.A0 = a.ReadU16(c.V0 + 6u);
            c.A2 = 1u;
            L2: ;
            c.RA = 2147560284u;
            MediEvil_game.func_8004E730(c, m);
            L3: ;
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Steps the halfword phase at block+4 by 256 per call: up while the byte at record+92 is
        /// 2, down otherwise. Going up, it calls func_80046D74(3, 1) once the phase is not below
        /// 2048. Going down, it calls func_80046D74(1, 1) once the phase is 0 or less. Either trip
        /// between 0 and 2048 takes 8 calls. It then passes (0, middle, 0) to func_800A7A3C with A1
        /// = record+16, and returns V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012B6C(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            c.V0 = 528482304u;
            c.A1 = a.ReadU32(c.V0 + 164u);
            c.V1 = 2148401152u;
            a.WriteU32(c.SP + 28u, c.RA);
            a.WriteU32(c.SP + 24u, c.S0);
            c.A3 = a.ReadU32(c.A1 + 144u);
            c.V1 = c.V1 + 4576u;
            c.A2 = a.ReadU16(c.A3 + 4u);
            c.A0 = a.ReadU32(c.A1 + 12u);
            // The table read uses the phase from before this call's step: the second halfword of
            // the 4-byte entry at 2148401152+4576 + (phase & 4095)*4.
            c.V0 = c.A2 & 4095u;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU8(c.A0 + 17u);
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 2u);
            // S0 = byte at record[+12]+17 times 16, plus (4096 - t) >> 3 with an arithmetic shift.
            // The middle value below adds byte*16 once more. Example: byte 4 and t = 0 give S0 =
            // 64 + 512 = 576 and middle 640.
            c.V1 = c.V1 << 4;
            c.V0 = 0u - c.V0;
            c.V0 = c.V0 + 4096u;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.S0 = c.V1 + c.V0;
            c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92u);
            c.V0 = 2u;
            if (c.V1 != c.V0) {
                c.V0 = c.A2 - 256u;
            }
            else {
                c.V0 = c.A2 - 256u;
                c.V0 = c.A2 + 256u;
                a.WriteU16(c.A3 + 4u, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V0 < 2048 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = 528482304u;
                    goto L1;
                }
                c.V0 = 528482304u;
                c.A0 = 3u;
                goto L0;
            }
            // Shifting left by 16 tests the stored 16-bit phase as signed. So 0 - 256, stored as
            // 65280, counts as -256 and triggers the call.
            a.WriteU16(c.A3 + 4u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if ((int)c.V0 > 0) {
                c.V0 = 528482304u;
                goto L1;
            }
            c.V0 = 528482304u;
            c.A0 = 1u;
            L0: ;
            c.A1 = 1u;
            c.RA = 2147560460u;
            MediEvil_game.func_80046D74(c, m);
            // The record is fetched again after the optional call, and its +17 byte is read again
            // rather than reused.
            c.V0 = 528482304u;
            L1: ;
            c.A1 = a.ReadU32(c.V0 + 164u);
            a.WriteU16(c.SP + 16u, (ushort)0);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.A0 = c.SP + 16u;
            c.V0 = a.ReadU8(c.V0 + 17u);
            c.A1 = c.A1 + 16u;
            a.WriteU16(c.SP + 20u, (ushort)0);
            c.V0 = c.V0 << 4;
            c.V0 = c.S0 + c.V0;
            a.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.RA = 2147560508u;
            MediEvil_game.func_800A7A3C(c, m);
            c.RA = a.ReadU32(c.SP + 28u);
            c.S0 = a.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Acts only when the byte at record[+12]+6 is 2. A signed index from the halfword at
        /// [block+0]+4 selects the byte at 2148466688-5844 + index + 8, one byte per index. If that
        /// byte is nonzero and record+92 is 1, it calls func_80046D74(2, 1), sets bit 512 in
        /// record[+12]+40 and calls func_80048548(152, 1). If the byte is zero and record+92 is 3,
        /// it calls func_80046D74(4, 1) and clears that bit with 4294966783, which is every bit but
        /// 512. Other combinations do nothing. Returns V0 = 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012C50(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u;
            c.A1 = a.ReadU32(c.S0 + 164u);
            a.WriteU32(c.SP + 20u, c.RA);
            c.V0 = a.ReadU32(c.A1 + 12u);
            c.V1 = 2u;
            c.V0 = a.ReadU8(c.V0 + 6u);
            c.A0 = a.ReadU32(c.A1 + 144u);
            if (c.V0 != c.V1) {
                c.V0 = 2148466688u;
            }
            else {
                c.V0 = 2148466688u;
                c.V1 = a.ReadU32(c.A0);
                c.V1 = (uint)(short)a.ReadU16(c.V1 + 4u);
                c.V0 = c.V0 - 5844u;
                c.V1 = c.V1 + c.V0;
                c.V0 = a.ReadU8(c.V1 + 8u);
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                }
                else {
                    c.V0 = 1u;
                    c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92u);
                    if (c.V1 != c.V0) {
                        c.A0 = 2u;
                        goto L0;
                    }
                    c.A0 = 2u;
                    c.A1 = c.V0;
                    c.RA = 2147560632u;
                    MediEvil_game.func_80046D74(c, m);
                    // A1 was overwritten with the call arguments, so the record is fetched again
                    // from 528482304+164 before the flag update; the state-3 branch does the same.
                    c.V0 = a.ReadU32(c.S0 + 164u);
                    c.V1 = a.ReadU32(c.V0 + 12u);
                    c.A0 = 152u;
                    c.V0 = a.ReadU32(c.V1 + 40u);
                    c.A1 = 1u;
                    c.V0 = c.V0 | 512u;
                    a.WriteU32(c.V1 + 40u, c.V0);
                    c.RA = 2147560668u;
                    MediEvil_game.func_80048548(c, m);
                    goto L0;
                }
                c.V1 = (uint)(sbyte)a.ReadU8(c.A1 + 92u);
                c.V0 = 3u;
                if (c.V1 != c.V0) {
                    c.A0 = 4u;
                }
                else {
                    c.A0 = 4u;
                    c.A1 = 1u;
                    c.RA = 2147560700u;
                    MediEvil_game.func_80046D74(c, m);
                    c.V0 = a.ReadU32(c.S0 + 164u);
                    c.A0 = a.ReadU32(c.V0 + 12u);
                    c.V0 = a.ReadU32(c.A0 + 40u);
                    c.V1 = 4294966783u;
                    c.V0 = c.V0 & c.V1;
                    a.WriteU32(c.A0 + 40u, c.V0);
                }
            }
            L0: ;
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Sets up the +144 block. It calls func_80047FC8 with the incoming arguments, then
        /// func_80046D74(1, 1), stores the address record[+12]+48 at block+80 and copies the word
        /// found there into block+4. It fills block+16 and block+48 from record+16 and lowers one
        /// word in each. It then gives each copy to func_800A8DC0 together with the results of
        /// func_800A8648(721) and func_800A8648(692), keeping the results at block+8 and block+12
        /// for func_8009F530. Finally the return value of func_80048548(125, 1) goes to block+84.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80012D30(CpuContext c, IMemory m)
        {
            var a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147560772u;
            MediEvil_game.func_80047FC8(c, m);
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147560784u;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.S1 = a.ReadU32(c.V0 + 144u);
            c.V0 = c.V1 + 48u;
            a.WriteU32(c.S1 + 80u, c.V0);
            c.V0 = a.ReadU32(c.V1 + 48u);
            // One of the halfwords at block+0 and block+2 becomes 4096 and the other 0: block+0
            // gets 4096 when the word at record[+12]+48 is nonzero, block+2 when it is zero.
            if (c.V0 == 0u) {
                a.WriteU32(c.S1 + 4u, c.V0);
            }
            else {
                a.WriteU32(c.S1 + 4u, c.V0);
                c.V0 = 4096u;
                a.WriteU16(c.S1 + 2u, (ushort)0);
                a.WriteU16(c.S1, (ushort)c.V0);
                goto L0;
            }
            c.V0 = 4096u;
            a.WriteU16(c.S1 + 2u, (ushort)c.V0);
            a.WriteU16(c.S1, (ushort)0);
            L0: ;
            // Each copy takes the record's words at +16, +20, +24, +28, the halfword at +32 and
            // the words at +36, +40, +44, keeping the same relative offsets from block+16 and from
            // block+48.
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V1 = a.ReadU32(c.V0 + 16u);
            a.WriteU32(c.S1 + 16u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 20u);
            a.WriteU32(c.S1 + 20u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 24u);
            a.WriteU32(c.S1 + 24u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 28u);
            a.WriteU32(c.S1 + 28u, c.V1);
            c.V1 = a.ReadU16(c.V0 + 32u);
            a.WriteU16(c.S1 + 32u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.S1 + 36u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.S1 + 40u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 44u);
            a.WriteU32(c.S1 + 44u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 16u);
            a.WriteU32(c.S1 + 48u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 20u);
            a.WriteU32(c.S1 + 52u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 24u);
            a.WriteU32(c.S1 + 56u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 28u);
            a.WriteU32(c.S1 + 60u, c.V1);
            c.V1 = a.ReadU16(c.V0 + 32u);
            a.WriteU16(c.S1 + 64u, (ushort)c.V1);
            c.V1 = a.ReadU32(c.V0 + 36u);
            a.WriteU32(c.S1 + 68u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 40u);
            a.WriteU32(c.S1 + 72u, c.V1);
            c.V1 = a.ReadU32(c.V0 + 44u);
            // After copying, block+40 in the first copy is lowered by 256 and block+72 in the
            // second copy by 96. For example, a source value of 1000 gives 744 and 904.
            c.V0 = a.ReadU32(c.S1 + 40u);
            c.V0 = c.V0 - 256u;
            a.WriteU32(c.S1 + 76u, c.V1);
            a.WriteU32(c.S1 + 40u, c.V0);
            c.V0 = a.ReadU32(c.S1 + 72u);
            c.A0 = 721u;
            c.V0 = c.V0 - 96u;
            a.WriteU32(c.S1 + 72u, c.V0);
            c.RA = 2147561092u;
            // The first func_800A8648 result is kept in S0 because the second call also returns in
            // V0. It becomes A0 for the first func_800A8DC0, and the second result then moves into
            // S0 for the next call.
            MediEvil_game.func_800A8648(c, m);
            c.A0 = 692u;
            c.S0 = c.V0;
            c.RA = 2147561104u;
            MediEvil_game.func_800A8648(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1 + 16u;
            c.A2 = 128u;
            c.A3 = 0u;
            c.S0 = c.V0;
            c.RA = 2147561128u;
            // func_800A8DC0(item, copy address, 128, 0). The first result is stored at block+8
            // while the second call is set up; the second result goes to block+12.
            MediEvil_game.func_800A8DC0(c, m);
            c.A0 = c.S0;
            c.A1 = c.S1 + 48u;
            c.A2 = 128u;
            c.A3 = 0u;
            a.WriteU32(c.S1 + 8u, c.V0);
            c.RA = 2147561152u;
            MediEvil_game.func_800A8DC0(c, m);
            // S0 now holds the base for the word at 2148466688-9292, which is passed as A1, with
            // A2 = 0, to both func_8009F530 calls.
            c.S0 = 2148466688u;
            c.A0 = a.ReadU32(c.S1 + 8u);
            c.A1 = a.ReadU32(c.S0 - 9292u);
            c.A2 = 0u;
            a.WriteU32(c.S1 + 12u, c.V0);
            c.RA = 2147561176u;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = a.ReadU32(c.S1 + 12u);
            c.A1 = a.ReadU32(c.S0 - 9292u);
            c.A2 = 0u;
            c.RA = 2147561192u;
            MediEvil_game.func_8009F530(c, m);
            c.A0 = 125u;
            c.A1 = 1u;
            c.RA = 2147561204u;
            MediEvil_game.func_80048548(c, m);
            // The V0 returned by func_80048548(125, 1) is kept at block+84.
            a.WriteU32(c.S1 + 84u, c.V0);
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }
    }
}
