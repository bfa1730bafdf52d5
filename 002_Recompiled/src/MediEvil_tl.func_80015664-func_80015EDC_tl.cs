/*
 * Runs game logic on a shared record, reached through the pointer stored at offset -9188 of a
 * fixed global base, using MIPS-style registers in CpuContext and memory in PSMemory. Arguments go
 * in A0–A3, with a fifth at SP+16, and results come back in V0. Each method that calls others
 * builds a stack frame, saves RA and any S registers it uses, and restores them before returning.
 * Most methods branch on the record's +392 field, and several write the +384/+392 pair. Others
 * move eight 32-byte entries, walk a command cursor at +376, or end with a call through the
 * dispatcher. The last method is empty.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        // VRAM: 0x80015664 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015664(CpuContext c, IMemory memory)
        {
            // Calls func_800A43B8 and, when its result is a multiple of 20, calls
            // func_80066E28(124, 0, 0, 0). It then adds a blended offset and three cubed table
            // terms to fields +20, +24 and +28 of each of eight 32-byte entries. Finally it sets
            // flag bits in the record's +4 word and makes a dispatched call.
            PSMemory m = (PSMemory)memory;
            
            // The 40-byte frame keeps RA at SP+32 because every nested call overwrites RA.
            c.SP -= 40u;
            m.WriteU32(c.SP + 32u, c.RA);
            // RA is loaded with the emulated return address before each call, so callees that read
            // or save RA see the value they expect.
            c.RA = 2147571316u;
            MediEvil_game.func_800A43B8(c, memory);
            c.V1 = 1717960704u;  // 0x66660000
            c.V1 |= 26215u;      // 0x66666667
            long mulTemp = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
            c.V1 = (uint)((int)c.V0 >> 31);
            c.T6 = c.HI;
            c.A0 = (uint)((int)c.T6 >> 3);
            c.A0 = c.A0 - c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 << 2;
            if (c.V0 != c.V1)
            {
                // Both arms load the same base, so the code after the if can use V0 whichever way
                // it went.
                c.V0 = 2148466688u;
            }
            else
            {
                c.V0 = 2148466688u;
                // The fifth argument goes on the stack at SP+16 and is 0 here, like A1–A3; only A0
                // = 124 differs from the later calls with 130 and 131.
                m.WriteU32(c.SP + 16u, 0u);
                c.A0 = 124u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 2147571388u;
                MediEvil_game.func_80066E28(c, memory);
                c.V0 = 2148466688u;
            }
            c.A0 = m.ReadU32(c.V0 - 9188u);
            c.V0 = m.ReadU32(c.A0 + 392u);
            c.T0 = c.V0 - 60u;
            c.V0 = 2147614720u;
            // V1 is the base of the eight entries, read from the -29996 slot of the other global
            // base. func_80015968 hands the same pointer to func_800A42B4 and then zeroes the
            // slot.
            c.V1 = m.ReadU32(c.V0 - 29996u);
            if ((int)c.T0 >= 0)
            {
                c.T1 = 0u;
            }
            else
            {
                c.T1 = 0u;
                c.T0 = 0u;
            }
            c.A3 = c.A0;
            c.V0 = 60u;
            c.T3 = c.V0 - c.T0;
            // 0x88888889 is a reciprocal: HI plus the dividend, shifted right by 5, minus the sign
            // word, divides by 60 rounding toward zero.
            c.T2 = 2290614272u;
            c.T2 |= 34953u;
            c.V0 = 2148401152u;
            // T5 is the base of a 4096-entry table with 4-byte stride, and T4 reaches the global
            // multiplier word at -4580. A2 walks one word per entry. A1 points at entry+24, so
            // offsets -4, 0 and +4 address fields +20, +24 and +28.
            c.T5 = c.V0 + 4576u;
            c.T4 = 2148466688u;
            c.V0 = 2147614720u;
            c.A2 = c.V0 - 28856u;
            c.A1 = c.V1 + 24u;
                
            while (true)
            {
                // Interrupts are polled once per pass of the eight-pass loop.
                Interrupts.Poll(c, memory);
                // X = (−s16[+124]·T3 + s16[+120]·T0) / 60. With +392 ≤ 60, T0 is 0 and X =
                // −s16[+124]. At 120, T3 is 0 and X = s16[+120]. At 90 the two are averaged. A3 is
                // not changed inside the loop, so X and Z are the same on all eight passes.
                c.V0 = (uint)(short)m.ReadU16(c.A3 + 124u);
                c.V0 = 0u - c.V0;
                mulTemp = (long)(int)c.V0 * (long)(int)c.T3;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                c.V0 = (uint)(short)m.ReadU16(c.A3 + 120u);
                mulTemp = (long)(int)c.V0 * (long)(int)c.T0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.T7 = c.LO;
                c.V0 = c.V1 + c.T7;
                mulTemp = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.HI;
                c.A0 = c.V1 + c.V0;
                c.A0 = (uint)((int)c.A0 >> 5);
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.A0 - c.V0;
                m.WriteU16(c.SP + 24u, (ushort)c.A0);
                // Z uses the same formula from the +136 and +132 halfwords and is kept at SP+28.
                c.V0 = (uint)(short)m.ReadU16(c.A3 + 136u);
                c.V0 = 0u - c.V0;
                mulTemp = (long)(int)c.V0 * (long)(int)c.T3;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                c.V0 = (uint)(short)m.ReadU16(c.A3 + 132u);
                mulTemp = (long)(int)c.V0 * (long)(int)c.T0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.T7 = c.LO;
                c.V1 = c.V1 + c.T7;
                mulTemp = (long)(int)c.V1 * (long)(int)c.T2;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.A0 = c.A0 << 16;
                c.A0 = (uint)((int)c.A0 >> 16);
                c.T7 = c.HI;
                c.V0 = c.T7 + c.V1;
                c.V0 = (uint)((int)c.V0 >> 5);
                c.V1 = (uint)((int)c.V1 >> 31);
                c.V0 = c.V0 - c.V1;
                m.WriteU16(c.SP + 28u, (ushort)c.V0);

                // Field +20 gains X·5 >> 9; X = 1024 gives 5120 >> 9 = 10.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = m.ReadU32(c.A1 - 4u);
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A1 - 4u, c.V1);

                // Field +28 gains Z·5 >> 9 in the same way.
                c.V1 = (uint)(short)m.ReadU16(c.SP + 28u);
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = m.ReadU32(c.A1 + 4u);
                c.V0 = (uint)((int)c.V0 >> 9);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A1 + 4u, c.V1);

                // The phase is (A2 word & 127) + 160, and the index is (global · phase) & 4095
                // into the T5 table. The entry's halfword, shifted left 16 then arithmetic right
                // 20, is the signed halfword divided by 16. That value is cubed and shifted right
                // 19. A halfword of 4096 gives 256, 256³ = 16777216, >> 19 = 32; −4096 gives −32.
                // The result is added to field +20.
                c.V0 = m.ReadU32(c.A2);
                c.V1 = m.ReadU32(c.T4 - 4580u);
                c.V0 = c.V0 & 127u;
                c.V0 = c.V0 + 160u;
                mulTemp = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                c.V0 = c.V1 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T5;
                c.V0 = m.ReadU16(c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                mulTemp = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                mulTemp = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V0 = m.ReadU32(c.A1 - 4u);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 19);
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.A1 - 4u, c.V0);

                // The same term with phase offset 192 goes into field +28.
                c.V0 = m.ReadU32(c.A2);
                c.V1 = m.ReadU32(c.T4 - 4580u);
                c.V0 = c.V0 & 127u;
                c.V0 = c.V0 + 192u;
                mulTemp = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                c.V0 = c.V1 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T5;
                c.V0 = m.ReadU16(c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                mulTemp = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                mulTemp = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V0 = m.ReadU32(c.A1 + 4u);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 19);
                c.V0 = c.V0 + c.V1;
                m.WriteU32(c.A1 + 4u, c.V0);

                // Phase offset 224 feeds field +24, which also gains a fixed 4 on every pass.
                c.V0 = m.ReadU32(c.A2);
                c.V1 = m.ReadU32(c.T4 - 4580u);
                c.V0 = c.V0 & 127u;
                c.V0 = c.V0 + 224u;
                mulTemp = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                c.V0 = c.V1 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T5;
                c.V0 = m.ReadU16(c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 20);
                mulTemp = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                c.V1 = c.LO;
                mulTemp = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);

                // T1 counts passes and the loop stops after the eighth. A2 steps 4 bytes per pass,
                // and A1 steps 32 bytes only when another pass follows.
                c.T1++;
                c.V1 = m.ReadU32(c.A1);
                c.A2 += 4u;
                c.V1 += 4u;
                c.T7 = c.LO;
                c.V0 = (uint)((int)c.T7 >> 19);
                c.V1 = c.V1 + c.V0;
                m.WriteU32(c.A1, c.V1);
                c.V0 = (uint)((int)c.T1 < 8 ? 1 : 0);
                if (c.V0 == 0)
                    break;
                c.A1 += 32u;
            }
            c.A1 = c.A1 + 32u;
            // The record is reloaded. If +392 equals 45, bit 128 of its +4 word is set; bit 4096
            // is set in every case.
            c.A1 = 2148466688u;
            c.A0 = m.ReadU32(c.A1 - 9188u);
            c.V1 = m.ReadU32(c.A0 + 392u);
            c.V0 = 45u;
            if (c.V1 == c.V0)
            {
                c.V0 = m.ReadU32(c.A0 + 4u);
                c.V0 |= 128u;
                m.WriteU32(c.A0 + 4u, c.V0);
            }
            c.V1 = m.ReadU32(c.A1 - 9188u);
            c.V0 = m.ReadU32(c.V1 + 4u);
            c.V0 |= 4096u;
            m.WriteU32(c.V1 + 4u, c.V0);
            // The dispatcher call goes to the same fixed target that func_80015AA4 and
            // func_80015D10 use.
            c.RA = 2147572056u;
            Dispatcher.Call(c, memory, 2147559324u);
            c.RA = m.ReadU32(c.SP + 32u);
            c.SP += 40u;
        }

        // VRAM: 0x80015968 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015968(CpuContext c, IMemory memory)
        {
            // Passes each of the eight words at -28888 to func_800A394C; these sit just before the
            // array func_80015664 reads at -28856. It then gives the entry-block pointer at -29996
            // to func_800A42B4, zeroes that slot and resets record +384/+392. If +852 is not -1,
            // it calls func_8006820C(that value, 1) and resets +852 to -1.
            PSMemory m = (PSMemory)memory;
            c.SP -= 32u;
            // S0 and S1 are callee-saved, so their old values go into the frame before they serve
            // as array cursor and pass counter.
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 0u;
            c.V0 = 2147614720u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.V0 - 28888u;
            m.WriteU32(c.SP + 24u, c.RA);
            // The cursor and counter live in S registers because they must survive each call to
            // func_800A394C.
            do
            {
                Interrupts.Poll(c, memory);
                c.A0 = m.ReadU32(c.S0);
                c.S0 += 4u;
                c.S1 += 1u;
                c.RA = 2147572116u;
                MediEvil_game.func_800A394C(c, memory);
                c.V0 = (uint)((int)c.S1 < 8 ? 1 : 0);
            }
            while (c.V0 != 0);
            c.S0 = 2147614720u;
            c.A0 = m.ReadU32(c.S0 - 29996u);
            c.S1 = 2148466688u;
            c.RA = 2147572144u;
            MediEvil_game.func_800A42B4(c, memory);
            c.V0 = 2147549184u;
            c.V1 = m.ReadU32(c.S1 - 9188u);
            c.V0 = c.V0 + 10140u;
            m.WriteU32(c.S0 - 29996u, 0u);
            c.A0 = m.ReadU32(c.V1 + 852u);
            // S0 = -1 serves both as the value written into +392 and as the empty marker compared
            // with +852.
            c.S0 = 0xFFFFFFFF;
            m.WriteU32(c.V1 + 384u, c.V0);
            // Both arms write -1 to +392. Only a +852 value other than -1 reaches func_8006820C,
            // and resetting +852 afterwards makes a repeat call skip it.
            if (c.A0 == c.S0)
            {
                m.WriteU32(c.V1 + 392u, c.S0);
            }
            else
            {
                m.WriteU32(c.V1 + 392u, c.S0);
                c.A1 = 1u;
                c.RA = 2147572188u;
                MediEvil_game.func_8006820C(c, memory);
                c.V0 = m.ReadU32(c.S1 - 9188u);
                m.WriteU32(c.V0 + 852u, c.S0);
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 32u;
        }

        // VRAM: 0x800159FC 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800159FC(CpuContext c, IMemory memory)
        {
            // Writes 2560 into three halfwords 8 bytes apart at base+14788 and passes them, with
            // record+732, to func_800A4F4C. It then calls func_800B2F7C(6, 2, record+732) and
            // stores the V0 result at +32 of the object reached through record+784 → +20 → word 0.
            // Finally it writes -128 at +40 of that stored result.
            PSMemory m = (PSMemory)memory;
            c.SP -= 32u;
            c.V1 = 2148466688u;
            c.A0 = c.V1 + 14788u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = 2148466688u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = m.ReadU32(c.S1 - 9188u);
            c.V0 = 2560u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU16(c.V1 + 14788u, (ushort)c.V0);
            m.WriteU16(c.A0 + 8u, (ushort)c.V0);
            m.WriteU16(c.A0 + 16u, (ushort)c.V0);
            // S0 keeps record+732 across the first call so it can be passed again as A2 of the
            // second.
            c.S0 += 732u;
            c.A1 = c.S0;
            c.RA = 2147572280u;
            MediEvil_game.func_800A4F4C(c, memory);
            c.A0 = 6u;
            c.A1 = 2u;
            c.A2 = c.S0;
            c.RA = 2147572296u;
            MediEvil_game.func_800B2F7C(c, memory);
            // The record is reread after the calls. V0 still holds func_800B2F7C's result, which
            // is written at +32 of the object at the end of the three-step chain.
            c.A0 = m.ReadU32(c.S1 - 9188u);
            c.V1 = m.ReadU32(c.A0 + 784u);
            c.V1 = m.ReadU32(c.V1 + 20u);
            c.V1 = m.ReadU32(c.V1);
            m.WriteU32(c.V1 + 32u, c.V0);
            // The chain is walked again, the value just stored is used as a pointer, and -128
            // (0xFFFFFF80) goes into its +40 word.
            c.V0 = m.ReadU32(c.A0 + 784u);
            c.V0 = m.ReadU32(c.V0 + 20u);
            c.V0 = m.ReadU32(c.V0);
            c.V1 = m.ReadU32(c.V0 + 32u);
            c.V0 = 0xFFFFFF80;
            m.WriteU32(c.V1 + 40u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        // VRAM: 0x80015AA4 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015AA4(CpuContext c, IMemory memory)
        {
            // Branches on record +392. Exactly 75 runs a three-call sequence. Below 75, the words
            // at record+752/756/760 move by a fraction of the halfwords at record+736/742/748.
            // Above 75, those words may be set from an object's direction. Every path then
            // dispatches only if the word at base-9356 is 0.
            PSMemory m = (PSMemory)memory;
            c.SP -= 32u;
            c.V0 = 2148466688u;
            c.V1 = m.ReadU32(c.V0 - 9188u);
            c.V0 = 75u;
            m.WriteU32(c.SP + 24u, c.RA);
            c.A0 = m.ReadU32(c.V1 + 392u);
            // A2 holds the object pointer at +448, used only when +392 is above 75.
            c.A2 = m.ReadU32(c.V1 + 448u);
            if (c.A0 != c.V0)
            {
                c.T0 = c.V1 + 732u;
                // The compare is signed, so negative values, including the -1 that other methods
                // store in +392, take the below-75 branch.
                c.V0 = (uint)((int)c.A0 < 75 ? 1 : 0);
                c.A3 = 1717960704u;
                if (c.V0 != 0)
                {
                    // Each halfword is divided by 320 rounding toward zero (HI of x·0x66666667, >>
                    // 7, minus the sign word). 640 adds 2, −640 adds −2, and anything from −319 to
                    // 319 adds nothing. The three multiplies are interleaved, so each HI is copied
                    // before the next multiply overwrites it.
                    c.A0 = m.ReadU16(c.T0 + 4u);
                    c.A3 |= 26215u;
                    c.A0 = c.A0 << 16;
                    c.V0 = (uint)((int)c.A0 >> 16);
                    long mulTemp = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                    c.A1 = m.ReadU16(c.T0 + 10u);
                    c.V1 = c.HI;
                    c.A1 = c.A1 << 16;
                    c.V0 = (uint)((int)c.A1 >> 16);
                    mulTemp = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                    c.A2 = m.ReadU16(c.T0 + 16u);
                    c.A2 = c.A2 << 16;
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.A1 = (uint)((int)c.A1 >> 31);
                    c.T1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 7);
                    c.V0 = (uint)((int)c.A2 >> 16);
                    mulTemp = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
                    c.V1 = c.V1 - c.A0;
                    c.V0 = m.ReadU32(c.T0 + 20u);
                    c.A2 = (uint)((int)c.A2 >> 31);
                    c.V0 = c.V0 + c.V1;
                    c.V1 = (uint)((int)c.T1 >> 7);
                    m.WriteU32(c.T0 + 20u, c.V0);
                    c.V0 = m.ReadU32(c.T0 + 24u);
                    c.V1 = c.V1 - c.A1;
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.T0 + 24u, c.V0);
                    c.V0 = m.ReadU32(c.T0 + 28u);
                    c.T3 = c.HI;
                    c.V1 = (uint)((int)c.T3 >> 7);
                    c.V1 = c.V1 - c.A2;
                    c.V0 = c.V0 + c.V1;
                    m.WriteU32(c.T0 + 28u, c.V0);
                    c.V0 = 2148466688u;
                }
                else
                {
                    // Both bit value 2 of the object's first word and a nonzero +172 word are
                    // required; otherwise nothing is written.
                    c.V0 = m.ReadU32(c.A2);
                    c.V0 = c.V0 & 2u;
                    if (c.V0 == 0)
                    {
                        c.V0 = 2148466688u;
                    }
                    else
                    {
                        c.V0 = 2148466688u;
                        c.A1 = m.ReadU32(c.A2 + 172u);
                        if (c.A1 == 0)
                        {
                            c.V0 = 2148466688u;
                        }
                        else
                        {
                            c.V0 = 2148466688u;
                            // Two phases, global(-4580)·object[+160] and ·object[+164], are each
                            // offset by 720 and masked to 12 bits. They index the same 4096-entry
                            // table as func_80015664. The sum of the two signed halfwords, times
                            // object[+172], shifted right 12, gives the distance A1.
                            c.V1 = m.ReadU32(c.V0 - 4580u);
                            c.V0 = m.ReadU32(c.A2 + 160u);
                            long mulTemp2 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mulTemp2; c.HI = (uint)(mulTemp2 >> 32);
                            c.A0 = c.LO;
                            c.V0 = m.ReadU32(c.A2 + 164u);
                            mulTemp2 = (long)(int)c.V1 * (long)(int)c.V0;
                            c.LO = (uint)mulTemp2; c.HI = (uint)(mulTemp2 >> 32);
                            c.V0 = c.A0 + 720u;
                            c.A0 = 2148401152u;
                            c.A0 = c.A0 + 4576u;
                            c.V0 = c.V0 & 4095u;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = (uint)(short)m.ReadU16(c.V0);
                            c.V1 = c.LO;
                            c.V1 = c.V1 + 720u;
                            c.V1 = c.V1 & 4095u;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.A0;
                            c.V1 = (uint)(short)m.ReadU16(c.V1);
                            c.V0 = c.V0 + c.V1;
                            mulTemp2 = (long)(int)c.V0 * (long)(int)c.A1;
                            c.LO = (uint)mulTemp2; c.HI = (uint)(mulTemp2 >> 32);
                            // Each of T0+20/24/28 is replaced with s16 at a fixed base +48/+50/+52
                            // plus (A1 · s16 at +4/+10/+16 of the object's +4 pointer) >> 12.
                            // Example: lookups 2048 and 2048 with +172 = 100 give A1 = 100, and a
                            // component of 2048 adds 50 to the base value.
                            c.V0 = m.ReadU32(c.A2 + 4u);
                            c.V1 = c.LO;
                            c.V0 = (uint)(short)m.ReadU16(c.V0 + 4u);
                            c.A1 = (uint)((int)c.V1 >> 12);
                            mulTemp2 = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)mulTemp2; c.HI = (uint)(mulTemp2 >> 32);
                            c.A0 = 2147614720u;
                            c.A0 = c.A0 - 30068u;
                            c.V0 = (uint)(short)m.ReadU16(c.A0 + 48u);
                            c.V1 = c.LO;
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V0 = c.V0 + c.V1;
                            m.WriteU32(c.T0 + 20u, c.V0);
                            c.V0 = m.ReadU32(c.A2 + 4u);
                            c.V0 = (uint)(short)m.ReadU16(c.V0 + 10u);
                            mulTemp2 = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)mulTemp2; c.HI = (uint)(mulTemp2 >> 32);
                            c.V0 = (uint)(short)m.ReadU16(c.A0 + 50u);
                            c.V1 = c.LO;
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V0 = c.V0 + c.V1;
                            m.WriteU32(c.T0 + 24u, c.V0);
                            c.V0 = m.ReadU32(c.A2 + 4u);
                            c.V0 = (uint)(short)m.ReadU16(c.V0 + 16u);
                            mulTemp2 = (long)(int)c.A1 * (long)(int)c.V0;
                            c.LO = (uint)mulTemp2; c.HI = (uint)(mulTemp2 >> 32);
                            c.V0 = (uint)(short)m.ReadU16(c.A0 + 52u);
                            c.V1 = c.LO;
                            c.V1 = (uint)((int)c.V1 >> 12);
                            c.V0 = c.V0 + c.V1;
                            m.WriteU32(c.T0 + 28u, c.V0);
                            c.V0 = 2148466688u;
                        }
                    }
                }
            }
            else
            {
                // When +392 is exactly 75, the calls run in this order: func_800A2BD4(word +772,
                // 1024), func_80066E28(130, 0, 0, 0, stack 0), then func_8006D9BC(11).
                c.T0 = c.V1 + 732u;
                c.A0 = m.ReadU32(c.V1 + 772u);
                c.A1 = 1024u;
                c.RA = 2147572436u;
                MediEvil_game.func_800A2BD4(c, memory);
                c.A0 = 130u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                m.WriteU32(c.SP + 16u, c.A1);
                c.RA = 2147572460u;
                MediEvil_game.func_80066E28(c, memory);
                c.A0 = 11u;
                c.RA = 2147572468u;
                MediEvil_game.func_8006D9BC(c, memory);
                c.V0 = 2148466688u;
            }
            // Every path reaches here with V0 set to the base, and any nonzero word at -9356 skips
            // the dispatch.
            c.V0 = m.ReadU32(c.V0 - 9356u);
            if (c.V0 == 0)
            {
                c.RA = 2147572912u;
                Dispatcher.Call(c, memory, 2147559324u);
            }
            c.RA = m.ReadU32(c.SP + 24u);
            c.SP += 32u;
        }

        // VRAM: 0x80015CC0 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CC0(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            // Stores the fixed value 2147549184 + 10140 in record +384 and -1 in +392, the same
            // pair func_80015968 and func_80015D94 write. Since -1 is below 75, func_80015AA4 then
            // takes its divide-by-320 branch.
            c.V1 = 2148466688u;
            c.V0 = 2147549184u;
            c.V1 = m.ReadU32(c.V1 - 9188u);
            c.V0 = c.V0 + 10140u;
            m.WriteU32(c.V1 + 384u, c.V0);
            c.V0 = 0xFFFFFFFF;
            m.WriteU32(c.V1 + 392u, c.V0);
            return;
        }

        // VRAM: 0x80015CE0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015CE0_tl(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            // Calls func_80066E28 with A0 = 131 and A1–A3 plus the stack fifth argument all 0, in
            // a 32-byte frame that preserves only RA.
            c.SP -= 32u;
            c.A0 = 131u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 16u, c.A1);
            c.RA = 2147572992u;
            MediEvil_game.func_80066E28(c, memory);
            c.RA = m.ReadU32(c.SP + 24u);
            c.SP += 32u;
            return;
        }
        
        // VRAM: 0x80015D10
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015D10(CpuContext c, IMemory memory)
        {
            // Reads record +392 as n. When n = 5q + 4, it calls func_80017B24(7 − q, 2, 1) and
            // then func_80017B24(15 − q, 1, 1). The dispatched call follows in every case.
            PSMemory m = (PSMemory)memory;
            
            c.SP -= 24u;
            c.V0 = 2148466688u;
            c.V0 = m.ReadU32(c.V0 - 9188u);
            // HI of n·0x66666667, shifted right 1 and minus the sign word, divides by 5. V1 is
            // lowered by 4 after the multiply, so the branch compares 5q with n − 4. For n = 9: q
            // = 1, 5 equals 5, and the calls receive 6 and 14. For n = 10: q = 2, 10 ≠ 6, and both
            // calls are skipped.
            c.A0 = 1717960704u;  // 0x66660000
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V1 = m.ReadU32(c.V0 + 392u);
            c.A0 |= 26215u;      // 0x66666667
            long mulTemp = (long)(int)c.V1 * (long)(int)c.A0;
            c.LO = (uint)mulTemp; c.HI = (uint)(mulTemp >> 32);
            c.V0 = (uint)((int)c.V1 >> 31);
            c.V1 -= 4u;
            c.A3 = c.HI;
            c.A0 = (uint)((int)c.A3 >> 1);
            c.A0 -= c.V0;
            c.V0 = c.A0 << 2;
            c.V0 += c.A0;
            if (c.V0 != c.V1)
            {
                // Both arms start S0 at 8.
                c.S0 = 8u;
            }
            else
            {
                c.S0 = 8u;
                // S0 = 8 − q lives in a callee-saved register so the second argument, 15 − q, can
                // be formed after the first call returns.
                c.S0 = c.S0 - c.A0;
                c.A0 = c.S0 - 1u;
                c.A1 = 2u;
                c.A2 = 1u;
                c.RA = 2147573100u;
                func_80017B24(c, memory);
                c.A0 = c.S0 + 7u;
                c.A1 = 1u;
                c.A2 = c.A1;
                c.RA = 2147573116u;
                func_80017B24(c, memory);
            }
            c.RA = 2147573124u;
            Dispatcher.Call(c, memory, 2147559324u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP += 24u;
        }

        // VRAM: 0x80015D94
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015D94(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;

            // Performs the same two stores as func_80015CC0: the fixed value in +384 and -1 in
            // +392.
            c.V1 = 2148466688u;
            c.V0 = 2147549184u;
            c.V1 = m.ReadU32(c.V1 - 9188u);
            c.V0 = c.V0 + 10140u;
            m.WriteU32(c.V1 + 384u, c.V0);
            c.V0 = 0xFFFFFFFF;
            m.WriteU32(c.V1 + 392u, c.V0);
            return;
        }
        
        // VRAM: 0x80015DB4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015DB4(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            
            // Consumes one 20-byte entry at the cursor in record +376. Word +4 picks the target:
            // record+68 if nonzero, else record+16. func_80013CB4 gets the target and words +8 and
            // +12. The target's first two words then become word +16 and word +16 + 1, the cursor
            // advances 20 bytes and V0 = 1 is returned.
            c.V0 = 2148466688u;
            c.A0 = m.ReadU32(c.V0 - 9188u);
            c.SP -= 32u;
            m.WriteU32(c.SP + 24u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.V0 = m.ReadU32(c.A0 + 376u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            // Both arms first set record+68; only a zero word moves the target to record+16.
            if (c.V0 != 0)
            {
                c.S1 = c.A0 + 68u;
            }
            else
            {
                c.S1 = c.A0 + 68u;
                c.S1 = c.A0 + 16u;
            }
            c.S0 = 2148466688u;
            c.V0 = m.ReadU32(c.S0 - 9188u);
            c.V0 = m.ReadU32(c.V0 + 376u);
            c.A1 = m.ReadU32(c.V0 + 8u);
            c.A2 = m.ReadU32(c.V0 + 12u);
            c.A0 = c.S1;
            c.RA = 2147573260u;
            func_80013CB4(c, memory);
            // The record and cursor are reread after the call, so any change func_80013CB4 made to
            // them is seen here.
            c.V1 = m.ReadU32(c.S0 - 9188u);
            c.V0 = m.ReadU32(c.V1 + 376u);
            c.V0 = m.ReadU32(c.V0 + 16u);
            m.WriteU32(c.S1, c.V0);
            c.V0 = m.ReadU32(c.V1 + 376u);
            c.V0 = m.ReadU32(c.V0 + 16u);
            c.V0 = c.V0 + 1u;
            m.WriteU32(c.S1 + 4u, c.V0);
            c.V0 = m.ReadU32(c.V1 + 376u);
            c.V0 = c.V0 + 20u;
            // The cursor is advanced only after every field of the current entry has been read.
            m.WriteU32(c.V1 + 376u, c.V0);
            c.RA = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            // V0 = 1 is the return value, set after the saved registers are restored.
            c.V0 = 1u;
            c.SP = c.SP + 32u;
        }

        // VRAM: 0x80015E68 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015E68(CpuContext c, IMemory memory)
        {
            PSMemory m = (PSMemory)memory;
            // Uses the same target choice as func_80015DB4 but consumes a 12-byte entry. Word +8
            // is copied into both the target's +24 and +28 words, the cursor advances 12 bytes and
            // V0 = 1 is returned. It calls nothing, so it builds no frame.
            c.V0 = 2148466688u;
            c.V1 = m.ReadU32(c.V0 - 9188u);
            c.V0 = m.ReadU32(c.V1 + 376u);
            c.V0 = m.ReadU32(c.V0 + 4u);
            if (c.V0 != 0)
            {
                c.A0 = c.V1 + 68u;
            }
            else
            {
                c.A0 = c.V1 + 68u;
                c.A0 = c.V1 + 16u;
            }
            c.V0 = 2148466688u;
            c.V1 = m.ReadU32(c.V0 - 9188u);
            c.V0 = m.ReadU32(c.V1 + 376u);
            c.V0 = m.ReadU32(c.V0 + 8u);
            m.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = m.ReadU32(c.V1 + 376u);

            c.V0 = m.ReadU32(c.V0 + 8u);
            m.WriteU32(c.A0 + 28u, c.V0);
            c.V0 = m.ReadU32(c.V1 + 376u);
            c.V0 = c.V0 + 12u;
            m.WriteU32(c.V1 + 376u, c.V0);
            c.V0 = 1u;
        }

        // VRAM: 0x80015EDC 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80015EDC_tl(CpuContext c, IMemory memory)
        {
        }
    }
}
