/*
 * Manages a pool of 40-byte entries reached through the word at offset 44 of an object.
 * func_800143D8 launches entries into ring slots with randomized starting values, and
 * func_800141C4 steps every entry once per call. The other small methods run pieces of those same
 * two loops with the loop registers already loaded, and chain to each other. func_80014048,
 * func_800140C8 and func_8001417C reach a state record through a fixed base (word +164, then word
 * +144) and use it to start emitting, to emit bursts at a slowing rate, and to release the object.
 * Every random value comes from one seed word in memory, advanced as seed * multiplier + 12345, so
 * the order of draws decides which seed feeds which field.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        /// <summary>
        /// Emits a first burst of two entries for the object in the state record's word +0. Only
        /// when a global byte flag is nonzero does it also call func_80046D74 with (2, 1), reset
        /// the accumulator halfword at +4 to 0 and the step halfword at +6 to 256, and set bit
        /// 0x8000 in word +76 of the block read from base+164. S0, S1 and RA are kept in a 32-byte
        /// stack frame and restored before it returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014048(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 20u, c.S1);
            // S1 keeps the fixed base across the calls, so the block pointer at +164 can be read
            // again after them.
            c.S1 = 528482304u;
            c.V0 = a.ReadU32(c.S1 + 164u);
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            // S0 is the state record: word +0 is the object passed to the pool code, halfwords +4
            // and +6 are an accumulator and its step, and word +8 is a value compared against -1
            // in func_800140C8.
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.S0);
            c.A1 = 2u;
            // RA carries the return address as the callee sees it; the caller's own RA is restored
            // from SP+24 at the end.
            c.RA = 2147565684u;
            func_800143D8(c, m);
            c.V0 = 2148466688u;
            c.V0 = a.ReadU8(c.V0 - 5834u);
            // With the flag at zero, the accumulator, the step and word +76 are left as they were.
            if (c.V0 == 0u)
            {
                c.A0 = 2u;
            }
            else
            {
                c.A0 = 2u;
                c.A1 = 1u;
                c.RA = 2147565712u;
                MediEvil_game.func_80046D74(c, m);
                c.V1 = a.ReadU32(c.S1 + 164u);
                c.V0 = 256u;
                a.WriteU16(c.S0 + 4u, (ushort)0u);
                // A step of 256 makes the next func_800140C8 call reach its threshold at once: 0 +
                // 256 = 256 triggers a burst.
                a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                c.V0 = a.ReadU32(c.V1 + 76u);
                c.V0 = c.V0 | 32768u;
                a.WriteU32(c.V1 + 76u, c.V0);
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Called repeatedly: adds the step at +6 to the accumulator at +4. Once the 16-bit signed
        /// sum reaches 256, it emits two entries, clears the accumulator and lowers the step by 16,
        /// so bursts come less often. Trace from step 256: the first call bursts and the step
        /// becomes 240. The next calls sum to 240 and then 480, so the second of them bursts and
        /// the step becomes 224. The sixteenth burst drops the step to 0, which releases the object
        /// and clears word +0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800140C8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 32u;
            a.WriteU32(c.SP + 24u, c.RA);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU16(c.S0 + 4u);
            c.V1 = a.ReadU16(c.S0 + 6u);
            c.V0 = c.V0 + c.V1;
            a.WriteU16(c.S0 + 4u, (ushort)c.V0);
            // The sum is sign-extended from 16 bits, so a sum above 32767 reads as negative and
            // counts as below the threshold.
            c.V0 = c.V0 << 16; c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 256) ? 1u : 0;
            if (c.V0 == 0u)
            {
                c.A0 = a.ReadU32(c.S0);
                c.A1 = 2u;
                c.RA = 2147565852u;
                func_800143D8(c, m);
                c.V0 = a.ReadU16(c.S0 + 6u);
                a.WriteU16(c.S0 + 4u, (ushort)0u);
                c.V0 = c.V0 - 16u;
                a.WriteU16(c.S0 + 6u, (ushort)c.V0);
                // Shifting left 16 and testing signed <= 0 tests the new step as a signed 16-bit
                // value, so both 0 and a wrapped negative step end the emission.
                c.V0 = c.V0 << 16;
                if ((int)c.V0 <= 0)
                {
                    c.A0 = a.ReadU32(c.S0);
                    // S1 = -1 is kept across func_800A4B40 for both the comparison and the reset
                    // of word +8. A value of -1 there therefore means func_8006820C has already
                    // been called for it, so it runs at most once per stored value.
                    c.S1 = 4294967295u;
                    c.RA = 2147565892u;
                    MediEvil_game.func_800A4B40(c, m);
                    c.A0 = a.ReadU32(c.S0 + 8u);
                    if (c.A0 != c.S1)
                    {
                        c.A1 = 1u;
                        c.RA = 2147565916u;
                        MediEvil_game.func_8006820C(c, m);
                        a.WriteU32(c.S0 + 8u, c.S1);
                    }
                    // A zero in word +0 makes a later func_8001417C call do nothing.
                    a.WriteU32(c.S0, 0u);
                }
            }
            c.RA = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.V0 = 0u;
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Releases the state record's object through func_800A4B40 and zeroes word +0. A zero word
        /// skips the call, so a second call does nothing. Only S0 and RA are saved, in a 24-byte
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001417C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 20u, c.RA);
            a.WriteU32(c.SP + 16u, c.S0);
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.A0 = a.ReadU32(c.S0);
            if (c.A0 != 0u)
            {
                c.RA = 2147566000u;
                MediEvil_game.func_800A4B40(c, m);
                a.WriteU32(c.S0, 0u);
            }
            c.RA = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Steps every entry of the pool belonging to the object in A0, saving no registers. A2 is
        /// the pool record, T1 walks the 40-byte entries from the array pointer at +32, and T0
        /// counts down from the halfword at +24. T3 is the first word of the block pointed to by
        /// +56, shifted left 16, and serves as a limit. Bit 4 of the record's flags at +2 is set
        /// before the loop and cleared by any entry whose counter is nonzero, so it stays set only
        /// when every entry was idle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800141C4(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A2 = a.ReadU32(c.A0 + 44u);
            c.T1 = a.ReadU32(c.A2 + 32u);
            c.V0 = a.ReadU32(c.A2 + 56u);
            c.T0 = a.ReadU16(c.A2 + 24u);
            c.V0 = a.ReadU32(c.V0 + 0u);
            // Signed remaining lifetime. When it is 0 and bit 4 is still set from the previous
            // step, bit 0x100 is raised in the object's halfword at +10.
            c.V1 = (uint)(short)a.ReadU16(c.A2 + 26u);
            if (c.V1 != 0u)
            {
                c.T3 = c.V0 << 16;
            }
            else
            {
                c.T3 = c.V0 << 16;
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 & 4u;
                if (c.V0 != 0u)
                {
                    c.V0 = a.ReadU16(c.A0 + 10u);
                    c.V0 = c.V0 | 256u;
                    a.WriteU16(c.A0 + 10u, (ushort)c.V0);
                }
            }
            // Bit 0x40 in the object's flags, or bit 1 in the record's flags, skips all stepping
            // and the lifetime countdown but still sets bit 4.
            c.V0 = a.ReadU16(c.A0 + 10u);
            c.V0 = c.V0 & 64u;
            if (c.V0 != 0u)
            {
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 4u;
                a.WriteU16(c.A2 + 2u, (ushort)c.V0);
                return;
            }
            c.V1 = a.ReadU16(c.A2 + 2u);
            c.V0 = c.V1 & 1u;
            if (c.V0 != 0u)
            {
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 4u;
                a.WriteU16(c.A2 + 2u, (ushort)c.V0);
                return;
            }
            c.V0 = c.V1 | 4u;
            a.WriteU16(c.A2 + 2u, (ushort)c.V0);
            c.V0 = c.T0;
            // A count of 0 skips the loop. Otherwise T0 starts at count-1 and the loop ends after
            // testing T0 == 0, so it runs count times; for count 3, T0 takes the values 2, 1 and
            // 0.
            if (c.V0 == 0u)
            {
                c.T0 = c.T0 - 1u;
            }
            else
            {
                c.T0 = c.T0 - 1u;
                c.A3 = 2148466688u;
                // T2 holds the seed multiplier. The seed word sits at a fixed negative offset from
                // the base in A3.
                c.T2 = 1103495168u;
                c.T2 = c.T2 | 20077u;
                // A1 points at word +32 of the current entry, its counter. The negative offsets
                // below reach the entry's other words: -28 is +4, -24 is +8, -16 is +16, -12 is
                // +20 and -8 is +24.
                c.A1 = c.T1 + 32u;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.A1 + 0u);
                    // An entry whose counter is 0 is idle and left untouched. A live entry has its
                    // counter decremented and its words advanced.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.V0 - 1u;
                    }
                    else
                    {
                        c.V0 = c.V0 - 1u;
                        a.WriteU32(c.A1 + 0u, c.V0);
                        c.V0 = a.ReadU16(c.A2 + 2u);
                        // Clearing bit 4 (mask 65531) records that at least one entry was live
                        // during this step.
                        c.V0 = c.V0 & 65531u;
                        a.WriteU16(c.A2 + 2u, (ushort)c.V0);
                        // Words +0, +4 and +8 each get the word 16 bytes after them added. Word
                        // +20 then gets the record's word +20 added, so +4 uses the old +20 before
                        // it grows.
                        c.V0 = a.ReadU32(c.T1 + 0u);
                        c.V1 = a.ReadU32(c.A1 + 4294967280u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.T1 + 0u, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 4294967268u);
                        c.V1 = a.ReadU32(c.A1 + 4294967284u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.A1 + 4294967268u, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 4294967272u);
                        c.V1 = a.ReadU32(c.A1 + 4294967288u);
                        c.A0 = a.ReadU32(c.A2 + 20u);
                        c.V0 = c.V0 + c.V1;
                        a.WriteU32(c.A1 + 4294967272u, c.V0);
                        c.V0 = a.ReadU32(c.A1 + 4294967284u);
                        c.V1 = a.ReadU32(c.A1 + 4294967268u);
                        c.V0 = c.V0 + c.A0;
                        // Signed compare: the entry is resampled only when word +4 has moved past
                        // the limit in T3.
                        c.V1 = ((int)c.T3 < (int)c.V1) ? 1u : 0;
                        if (c.V1 == 0u)
                        {
                            a.WriteU32(c.A1 + 4294967284u, c.V0);
                        }
                        else
                        {
                            a.WriteU32(c.A1 + 4294967284u, c.V0);
                            c.V0 = a.ReadU32(c.A3 + 4294957520u);
                            // Seed step: the low 32 bits of the signed product plus 12345. Bit 16
                            // of the new seed decides the entry's fate: 0 re-launches it, 1
                            // retires it.
                            long b1 = (long)(int)c.V0 * (long)(int)c.T2;
                            c.LO = (uint)b1;
                            c.HI = (uint)(b1 >> 32);
                            c.T4 = c.LO;
                            c.V0 = c.T4 + 12345u;
                            a.WriteU32(c.A3 + 4294957520u, c.V0);
                            c.V0 = a.ReadU32(c.A3 + 4294957520u);
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V0 = c.V0 & 1u;
                            if (c.V0 == 0u)
                            {
                                c.V0 = a.ReadU32(c.A3 + 4294957520u);
                                long b2 = (long)(int)c.V0 * (long)(int)c.T2;
                                c.LO = (uint)b2;
                                c.HI = (uint)(b2 >> 32);
                                c.T4 = c.LO;
                                c.V0 = c.T4 + 12345u;
                                a.WriteU32(c.A3 + 4294957520u, c.V0);
                                // V1 keeps the second seed for word +16, while the third seed is
                                // computed from the same value.
                                c.V1 = a.ReadU32(c.A3 + 4294957520u);
                                c.V0 = a.ReadU32(c.A3 + 4294957520u);
                                long b3 = (long)(int)c.V0 * (long)(int)c.T2;
                                c.LO = (uint)b3;
                                c.HI = (uint)(b3 >> 32);
                                // Re-launch: word +20 becomes -15 shifted left 16 (0xFFF10000) and
                                // the counter becomes 12. Words +16 and +24 each get (((seed >>
                                // 16) & 15) - 7) << 16, which ranges from -7 to 8 times 65536,
                                // drawn from two successive seeds.
                                c.V0 = 4293984256u;
                                a.WriteU32(c.A1 + 4294967284u, c.V0);
                                c.V0 = 12u;
                                c.V1 = (uint)((int)c.V1 >> 16);
                                c.V1 = c.V1 & 15u;
                                c.V1 = c.V1 - 7u;
                                a.WriteU32(c.A1 + 0u, c.V0);
                                c.T4 = c.LO;
                                c.V0 = c.T4 + 12345u;
                                a.WriteU32(c.A3 + 4294957520u, c.V0);
                                c.V0 = a.ReadU32(c.A3 + 4294957520u);
                                c.V1 = c.V1 << 16;
                                a.WriteU32(c.A1 + 4294967280u, c.V1);
                                c.V0 = (uint)((int)c.V0 >> 16);
                                c.V0 = c.V0 & 15u;
                                c.V0 = c.V0 - 7u;
                                c.V0 = c.V0 << 16;
                                a.WriteU32(c.A1 + 4294967288u, c.V0);
                            }
                            else
                            {
                                // Retiring zeroes the counter, so later steps skip this entry
                                // until func_800143D8 reuses the slot.
                                a.WriteU32(c.A1 + 0u, 0u);
                            }
                        }
                    }
                    // Move both pointers on by one 40-byte entry.
                    c.A1 = c.A1 + 40u;
                    c.T1 = c.T1 + 40u;
                    c.V0 = c.T0;
                    if (c.V0 == 0u)
                    {
                        break;
                    }
                    c.T0 = c.T0 - 1u;
                }
                c.T0 = c.T0 - 1u;
            }
            // The signed lifetime at +26 counts down only while it is positive. Reaching 0 sets
            // bit 2, which makes func_800143D8 launch nothing more; for example, a lifetime of 1
            // becomes 0 and sets bit 2 on this call.
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 26u);
            c.V1 = a.ReadU16(c.A2 + 26u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
                return;
            }
            c.V0 = c.V1 - 1u;
            a.WriteU16(c.A2 + 26u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 2u;
                a.WriteU16(c.A2 + 2u, (ushort)c.V0);
            }
            return;
        }

        /// <summary>
        /// Processes one entry the same way as the loop body of func_800141C4, expecting that
        /// loop's registers (A1, A2, T0, T1, T2, T3, A3) to be loaded already. It leaves by tail
        /// calls. An idle entry, or one still within the limit, continues through Dispatcher.Call
        /// at one fixed address. A retired entry goes to func_80014388. A re-launched entry
        /// continues through Dispatcher.Call at a second fixed address, with words +16 and +24
        /// still unwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001426C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.A1 + 0u);
            if (c.V0 == 0u)
            {
                c.V0 = c.V0 - 1u;
                Dispatcher.Call(c, m, 2147566476u);
                return;
            }
            c.V0 = c.V0 - 1u;
            a.WriteU32(c.A1 + 0u, c.V0);
            c.V0 = a.ReadU16(c.A2 + 2u);
            c.V0 = c.V0 & 65531u;
            a.WriteU16(c.A2 + 2u, (ushort)c.V0);
            c.V0 = a.ReadU32(c.T1 + 0u);
            c.V1 = a.ReadU32(c.A1 + 4294967280u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.T1 + 0u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 4294967268u);
            c.V1 = a.ReadU32(c.A1 + 4294967284u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A1 + 4294967268u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 4294967272u);
            c.V1 = a.ReadU32(c.A1 + 4294967288u);
            c.A0 = a.ReadU32(c.A2 + 20u);
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.A1 + 4294967272u, c.V0);
            c.V0 = a.ReadU32(c.A1 + 4294967284u);
            c.V1 = a.ReadU32(c.A1 + 4294967268u);
            c.V0 = c.V0 + c.A0;
            c.V1 = ((int)c.T3 < (int)c.V1) ? 1u : 0;
            if (c.V1 == 0u)
            {
                a.WriteU32(c.A1 + 4294967284u, c.V0);
                Dispatcher.Call(c, m, 2147566476u);
                return;
            }
            // From here the draws follow func_800141C4: if bit 16 of the first new seed is set,
            // the entry is retired.
            a.WriteU32(c.A1 + 4294967284u, c.V0);
            c.V0 = a.ReadU32(c.A3 + 4294957520u);
            long b1 = (long)(int)c.V0 * (long)(int)c.T2;
            c.LO = (uint)b1;
            c.HI = (uint)(b1 >> 32);
            c.T4 = c.LO;
            c.V0 = c.T4 + 12345u;
            a.WriteU32(c.A3 + 4294957520u, c.V0);
            c.V0 = a.ReadU32(c.A3 + 4294957520u);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                func_80014388(c, m);
                return;
            }
            c.V0 = a.ReadU32(c.A3 + 4294957520u);
            long b2 = (long)(int)c.V0 * (long)(int)c.T2;
            c.LO = (uint)b2;
            c.HI = (uint)(b2 >> 32);
            c.T4 = c.LO;
            c.V0 = c.T4 + 12345u;
            a.WriteU32(c.A3 + 4294957520u, c.V0);
            c.V1 = a.ReadU32(c.A3 + 4294957520u);
            c.V0 = a.ReadU32(c.A3 + 4294957520u);
            long b3 = (long)(int)c.V0 * (long)(int)c.T2;
            c.LO = (uint)b3;
            c.HI = (uint)(b3 >> 32);
            // Word +20 and the counter are written here but +16 and +24 are not. V1 = ((seed2 >>
            // 16) & 15) - 7 and V0 = seed3 stay in registers for the continuation to finish.
            c.V0 = 4293984256u;
            a.WriteU32(c.A1 + 4294967284u, c.V0);
            c.V0 = 12u;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 15u;
            c.V1 = c.V1 - 7u;
            a.WriteU32(c.A1 + 0u, c.V0);
            c.T4 = c.LO;
            c.V0 = c.T4 + 12345u;
            a.WriteU32(c.A3 + 4294957520u, c.V0);
            c.V0 = a.ReadU32(c.A3 + 4294957520u);
            Dispatcher.Call(c, m, 2147566440u);
            return;
        }

        /// <summary>
        /// Finishes a re-launched entry from the registers left by func_8001426C: V1 shifted left
        /// 16 goes to word +16, and (((V0 &gt;&gt; 16) &amp; 15) - 7) &lt;&lt; 16 goes to word +24.
        /// It then moves to the next entry and, while T0 is nonzero, decrements T0 and steps that
        /// entry through func_8001426C, so each further entry adds one nested call. After the last
        /// entry it runs the same lifetime countdown as func_800141C4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_hr(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = c.V1 << 16;
            a.WriteU32(c.A1 + 4294967280u, c.V1);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 15u;
            c.V0 = c.V0 - 7u;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A1 + 4294967288u, c.V0);
            c.A1 = c.A1 + 40u;
            c.T1 = c.T1 + 40u;
            c.V0 = c.T0;
            if (c.V0 != 0u)
            {
                c.T0 = c.T0 - 1u;
                func_8001426C(c, m);
                return;
            }
            c.T0 = c.T0 - 1u;
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 26u);
            c.V1 = a.ReadU16(c.A2 + 26u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
                return;
            }
            c.V0 = c.V1 - 1u;
            a.WriteU16(c.A2 + 26u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 2u;
                a.WriteU16(c.A2 + 2u, (ushort)c.V0);
            }
            return;
        }

        /// <summary>
        /// Retires the current entry by zeroing its counter at A1, then continues with the next
        /// entry or the lifetime countdown in the same way as func_80014368_hr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014388(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            a.WriteU32(c.A1 + 0u, 0u);
            c.A1 = c.A1 + 40u;
            c.T1 = c.T1 + 40u;
            c.V0 = c.T0;
            if (c.V0 != 0u)
            {
                c.T0 = c.T0 - 1u;
                func_8001426C(c, m);
                return;
            }
            c.T0 = c.T0 - 1u;
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 26u);
            c.V1 = a.ReadU16(c.A2 + 26u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
                return;
            }
            c.V0 = c.V1 - 1u;
            a.WriteU16(c.A2 + 26u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 2u;
                a.WriteU16(c.A2 + 2u, (ushort)c.V0);
            }
            return;
        }

        /// <summary>
        /// Moves to the next entry while leaving the current one as it is, then continues with the
        /// next entry or the lifetime countdown in the same way as func_80014388.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001438C_hr(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;

            c.A1 = c.A1 + 40u;
            c.T1 = c.T1 + 40u;
            c.V0 = c.T0;
            if (c.V0 != 0u)
            {
                c.T0 = c.T0 - 1u;
                func_8001426C(c, m);
                return;
            }
            c.T0 = c.T0 - 1u;
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 26u);
            c.V1 = a.ReadU16(c.A2 + 26u);
            if ((int)c.V0 <= 0)
            {
                c.V0 = c.V1 - 1u;
                return;
            }
            c.V0 = c.V1 - 1u;
            a.WriteU16(c.A2 + 26u, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 | 2u;
                a.WriteU16(c.A2 + 2u, (ushort)c.V0);
            }
            return;
        }

        /// <summary>
        /// Launches A1 entries for the object in A0, taking slots in turn from a ring cursor in the
        /// pool record. Nothing is launched when bit 2 of the record's flags is set, when the
        /// signed lifetime at +26 is 0, or when the low 16 bits of A1 are 0. Each slot gets words
        /// +4, +8 and +16 zeroed, words +0 and +20 randomized, and word +24 set to 6 &lt;&lt; 16.
        /// Its counter at +32 is drawn between the record's halfwords +28 and +30, and the bytes at
        /// +36..+39 are set to 64, 64, 64 and 46.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800143D8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.T0 = a.ReadU32(c.A0 + 44u);
            c.V0 = a.ReadU16(c.T0 + 2u);
            c.V0 = c.V0 & 2u;
            if (c.V0 != 0u) return;
            c.V0 = (uint)(short)a.ReadU16(c.T0 + 26u);
            if (c.V0 == 0u)
            {
                c.V0 = c.A1 - 1u;
                return;
            }
            c.V0 = c.A1 - 1u;
            c.T3 = c.V0;
            // T3 is A1-1 compared as a signed 16-bit value; -1 means A1 was 0. With A1 = 2, T3
            // goes 1, 0, -1, and the loop breaks after the second launch.
            c.V0 = c.V0 << 16; c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = 4294967295u;
            if (c.V0 == c.V1)
            {
                c.T1 = 2148466688u;
                return;
            }
            c.T1 = 2148466688u;
            c.T2 = 1103495168u;
            c.T2 = c.T2 | 20077u;
            c.T4 = 64u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // Slot address = the array at +32 plus cursor * 40, computed as ((cursor << 2) +
                // cursor) << 3; cursor 3 gives offset 120.
                c.V1 = a.ReadU16(c.T0 + 52u);
                c.A0 = c.V1 + 1u;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.T0 + 32u);
                c.V0 = c.V0 << 3;
                a.WriteU16(c.T0 + 52u, (ushort)c.A0);
                c.A3 = c.V1 + c.V0;
                c.V0 = a.ReadU16(c.T0 + 24u);
                c.A0 = c.A0 & 65535u;
                // The cursor wraps to 0 only when the incremented value equals the count at +24
                // exactly. After count launches, new launches therefore start overwriting from
                // slot 0.
                if (c.A0 == c.V0)
                {
                    a.WriteU16(c.T0 + 52u, (ushort)0u);
                }
                c.V0 = a.ReadU32(c.T1 + 4294957520u);
                long b1 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)b1;
                c.HI = (uint)(b1 >> 32);
                c.V1 = a.ReadU16(c.T0 + 30u);
                c.A0 = a.ReadU16(c.T0 + 28u);
                c.V0 = c.LO;
                c.V0 = c.V0 + 12345u;
                a.WriteU32(c.T1 + 4294957520u, c.V0);
                c.V0 = a.ReadU32(c.T1 + 4294957520u);
                // Counter draw: r = (seed >> 16) & 32767, span = halfword +30 minus halfword +28,
                // and HI gets r mod span. With +28 = 20 and +30 = 30, r = 1234 gives 1234 % 10 = 4
                // and a counter of 24.
                c.V1 = c.V1 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 32767u;
                if (c.V1 != 0u)
                {
                    if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                    {
                        c.LO = 2147483648u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.A2 = c.HI;
                c.V0 = a.ReadU32(c.T1 + 4294957520u);
                long b2 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)b2;
                c.HI = (uint)(b2 >> 32);
                c.A1 = a.ReadU16(c.T0 + 28u);
                c.V0 = c.LO;
                c.V0 = c.V0 + 12345u;
                a.WriteU32(c.T1 + 4294957520u, c.V0);
                c.V1 = a.ReadU32(c.T1 + 4294957520u);
                c.V0 = a.ReadU32(c.T1 + 4294957520u);
                a.WriteU32(c.A3 + 4u, 0u);
                a.WriteU32(c.A3 + 8u, 0u);
                a.WriteU32(c.A3 + 16u, 0u);
                long b3 = (long)(int)c.V0 * (long)(int)c.T2;
                c.LO = (uint)b3;
                c.HI = (uint)(b3 >> 32);
                // The launch count in T3 is decremented here, and its sign-extended value is
                // tested at the end of the iteration.
                c.A0 = c.T3 - 1u;
                c.T3 = c.A0;
                c.A0 = c.A0 << 16; c.A0 = (uint)((int)c.A0 >> 16);
                // Word +0 gets (((seed2 >> 16) & 15) - 7) << 16, ranging from -7 to 8 times 65536.
                // Word +24 gets 393216, which is 6 << 16.
                c.V0 = 393216u;
                c.V1 = (uint)((int)c.V1 >> 16);
                c.V1 = c.V1 & 15u;
                c.V1 = c.V1 - 7u;
                c.V1 = c.V1 << 16;
                a.WriteU32(c.A3 + 24u, c.V0);
                a.WriteU32(c.A3 + 0u, c.V1);
                c.T6 = c.LO;
                c.V0 = c.T6 + 12345u;
                a.WriteU32(c.T1 + 4294957520u, c.V0);
                c.V0 = a.ReadU32(c.T1 + 4294957520u);
                c.V1 = c.A3 + 36u;
                a.WriteU8(c.A3 + 36u, (byte)c.T4);
                // Word +20 gets (((seed3 >> 16) & 7) - 3) << 16, ranging from -3 to 4 times 65536.
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = c.V0 & 7u;
                c.V0 = c.V0 - 3u;
                c.V0 = c.V0 << 16;
                a.WriteU32(c.A3 + 20u, c.V0);
                c.V0 = 46u;
                c.A1 = c.A1 + c.A2;
                a.WriteU32(c.A3 + 32u, c.A1);
                a.WriteU8(c.V1 + 3u, (byte)c.V0);
                c.V0 = 4294967295u;
                a.WriteU8(c.V1 + 1u, (byte)c.T4);
                if (c.A0 == c.V0)
                {
                    break;
                }
                // Byte +38 is written before the next iteration. The break skips this write, so it
                // is written once more after the loop for the last slot.
                a.WriteU8(c.V1 + 2u, (byte)c.T4);
            }
            a.WriteU8(c.V1 + 2u, (byte)c.T4);
            return;
        }

        /// <summary>
        /// Does the slot selection of one launch iteration of func_800143D8, with T0 the pool
        /// record, T1 the seed base, and T2, T3 and T4 carried in registers. It then loads the seed
        /// into V0 and continues through Dispatcher.Call at a fixed address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014428(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V1 = a.ReadU16(c.T0 + 52u);
            c.A0 = c.V1 + 1u;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = a.ReadU32(c.T0 + 32u);
            c.V0 = c.V0 << 3;
            a.WriteU16(c.T0 + 52u, (ushort)c.A0);
            c.A3 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.T0 + 24u);
            c.A0 = c.A0 & 65535u;
            if (c.A0 == c.V0)
            {
                a.WriteU16(c.T0 + 52u, (ushort)0u);
            }
            c.V0 = a.ReadU32(c.T1 + 4294957520u);
            Dispatcher.Call(c, m, 2147566696u);
            return;
        }

        /// <summary>
        /// Completes one launch for the slot in A3 with the current seed in V0, making the same
        /// draws and writes as the loop body of func_800143D8. While the sign-extended count in T3
        /// has not reached -1, it hands the next slot to func_80014428, so each launch after the
        /// first adds a nested call. The final slot's byte +38 is written before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_hr(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            long b1 = (long)(int)c.V0 * (long)(int)c.T2;
            c.LO = (uint)b1;
            c.HI = (uint)(b1 >> 32);
            c.V1 = a.ReadU16(c.T0 + 30u);
            c.A0 = a.ReadU16(c.T0 + 28u);
            c.V0 = c.LO;
            c.V0 = c.V0 + 12345u;
            a.WriteU32(c.T1 + 4294957520u, c.V0);
            c.V0 = a.ReadU32(c.T1 + 4294957520u);
            c.V1 = c.V1 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 32767u;
            if (c.V1 != 0u)
            {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u)
                {
                    c.LO = 2147483648u;
                    c.HI = 0u;
                }
                else
                {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.A2 = c.HI;
            c.V0 = a.ReadU32(c.T1 + 4294957520u);
            long b2 = (long)(int)c.V0 * (long)(int)c.T2;
            c.LO = (uint)b2;
            c.HI = (uint)(b2 >> 32);
            c.A1 = a.ReadU16(c.T0 + 28u);
            c.V0 = c.LO;
            c.V0 = c.V0 + 12345u;
            a.WriteU32(c.T1 + 4294957520u, c.V0);
            c.V1 = a.ReadU32(c.T1 + 4294957520u);
            c.V0 = a.ReadU32(c.T1 + 4294957520u);
            a.WriteU32(c.A3 + 4u, 0u);
            a.WriteU32(c.A3 + 8u, 0u);
            a.WriteU32(c.A3 + 16u, 0u);
            long b3 = (long)(int)c.V0 * (long)(int)c.T2;
            c.LO = (uint)b3;
            c.HI = (uint)(b3 >> 32);
            // T3 drops by one per launch; when A0, its sign-extended copy, reaches -1, the chain
            // stops.
            c.A0 = c.T3 - 1u;
            c.T3 = c.A0;
            c.A0 = c.A0 << 16; c.A0 = (uint)((int)c.A0 >> 16);
            c.V0 = 393216u;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V1 = c.V1 & 15u;
            c.V1 = c.V1 - 7u;
            c.V1 = c.V1 << 16;
            a.WriteU32(c.A3 + 24u, c.V0);
            a.WriteU32(c.A3 + 0u, c.V1);
            c.T6 = c.LO;
            c.V0 = c.T6 + 12345u;
            a.WriteU32(c.T1 + 4294957520u, c.V0);
            c.V0 = a.ReadU32(c.T1 + 4294957520u);
            c.V1 = c.A3 + 36u;
            a.WriteU8(c.A3 + 36u, (byte)c.T4);
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 & 7u;
            c.V0 = c.V0 - 3u;
            c.V0 = c.V0 << 16;
            a.WriteU32(c.A3 + 20u, c.V0);
            c.V0 = 46u;
            c.A1 = c.A1 + c.A2;
            a.WriteU32(c.A3 + 32u, c.A1);
            a.WriteU8(c.V1 + 3u, (byte)c.V0);
            c.V0 = 4294967295u;
            a.WriteU8(c.V1 + 1u, (byte)c.T4);
            if (c.A0 != c.V0)
            {
                a.WriteU8(c.V1 + 2u, (byte)c.T4);
                func_80014428(c, m);
                return;
            }
            a.WriteU8(c.V1 + 2u, (byte)c.T4);
        }
    }
}
