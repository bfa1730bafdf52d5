/*
 * Routines that set up and step a state block reached through the word at 0x1F8000A4 (called P
 * below) and the pointer at P+0x90, which every routine loads into S0. func_8007CF90 fills the
 * block: points, an index table, 40-byte records, three small offsets and a target at +0x1654.
 * func_8007D338 sets starting values for the counter at +0x165C, the accumulator at +0x1658, the
 * phase at +0x1660 and the value at +0x1650, depending on the signed byte at P+0x5C. func_8007D568
 * with its four tail routines, func_8007D60C and func_8007D6E8 then advance those values once per
 * call. The byte values 13, 14, 15 and 16 that func_8007D338 tests are the same first arguments
 * that func_8007CF90, func_8007D568, func_8007D60C and func_8007D6E8 pass to func_80046D74, each
 * with A1 = 1.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using uint32_t = System.UInt32;
using uint16_t = System.UInt16;
using uint8_t = System.Byte;
using int32_t = System.Int32;
using int16_t = System.Int16;
using int8_t = System.SByte;
using float32 = System.Single;
using double64 = System.Double;
using float64 = System.Double;
using int64_t = System.Int64;
using uint64_t = System.UInt64;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Sets starting values in the S0 block from the signed byte at P+0x5C, then rebuilds a
        /// diagonal at P+0x10 for func_800A8C80. Byte 14 sets +0x165C = 2 and the phase +0x1660 =
        /// 0. Byte 13 sets +0x165C = -10, +0x1658 = 0 and +0x1650 = 0x100. Byte 15 zeroes +0x165C
        /// and +0x1658 and sets +0x1650 = 0x100. Byte 16 sets +0x165C = -8 and +0x1658 = 0 and does
        /// the extra work below. Any other value writes nothing to S0 before the common tail.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D338(CpuContext c, IMemory m)
        {
            // Assumes m is a PSMemory; the cast throws InvalidCastException for any other IMemory.
            PSMemory a = (PSMemory)m;
            c.SP -= 0x30U;
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = 0xEU;
            a.WriteU32(c.SP + 0x2CU, c.RA);
            a.WriteU32(c.SP + 0x28U, c.S0);
            // The byte is sign-extended, so 0x80..0xFF compare as negative numbers and fall into
            // the below-15 branch without matching 13.
            c.A0 = (uint32_t)((sbyte)a.ReadU8(c.V0 + 0x5C));
            c.S0 = a.ReadU32(c.V0 + 0x90);
            if (c.A0 == c.V1)
            {
                c.V0 = (uint32_t)(((int32_t)c.A0 < 0xF) ? 1 : 0);
                c.V0 = 0x2U;
                a.WriteU32(c.S0 + 0x165CU, c.V0);
                a.WriteU32(c.S0 + 0x1660U, 0U);
            }
            else
            {
                // Values below 15 other than 13, and byte 14, leave +0x1650 alone, so the tail
                // uses whatever value it already holds.
                c.V0 = (uint32_t)(((int32_t)c.A0 < 0xF) ? 1 : 0);
                if (c.V0 != 0U)
                {
                    c.V0 = 0xDU;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 0xFFFFFFF6U;
                        a.WriteU32(c.S0 + 0x165CU, c.V0);
                        c.V0 = 0x100U;
                        a.WriteU32(c.S0 + 0x1658U, 0U);
                        a.WriteU32(c.S0 + 0x1650U, c.V0);
                    }
                    else
                    {
                        c.V0 = 0xFFFFFFF6U;
                    }
                }
                else
                {
                    c.V0 = 0xDU;
                    c.V0 = 0xFU;
                    if (c.A0 == c.V0)
                    {
                        c.V0 = 0x10U;
                        c.V0 = 0x100U;
                        a.WriteU32(c.S0 + 0x1658U, 0U);
                        a.WriteU32(c.S0 + 0x165CU, 0U);
                        a.WriteU32(c.S0 + 0x1650U, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x10U;
                        if (c.A0 == c.V0)
                        {
                            c.V0 = 0xFFFFFFF8U;
                            a.WriteU32(c.S0 + 0x1658U, 0U);
                            a.WriteU32(c.S0 + 0x165CU, c.V0);
                            // +0x1664 and +0x166C get the same word from GP+0x34C; func_8007CF90
                            // does the same with GP+0x350.
                            c.V0 = a.ReadU32(c.GP + 0x34C);
                            a.WriteU32(c.S0 + 0x1664U, c.V0);
                            c.V0 = a.ReadU32(c.GP + 0x34C);
                            a.WriteU32(c.S0 + 0x166CU, c.V0);
                            // Each of the six bytes below is (first - second) / 8, truncated
                            // toward zero. The bytes are read unsigned, so the difference runs
                            // from -255 to 255, and adding 7 to a negative one before the
                            // arithmetic shift turns flooring into truncation. Example: 10 - 29 =
                            // -19, -19 + 7 = -12, -12 >> 3 = -2, where a plain -19 >> 3 would give
                            // -3; 40 - 3 = 37 gives 4.
                            c.V1 = a.ReadU8(c.GP + 0x34C);
                            c.V0 = a.ReadU8(c.GP + 0x344);
                            c.V0 = c.V1 - c.V0;
                            if ((int32_t)c.V0 < 0)
                            {
                                c.V0 = c.V0 + 0x7;
                            }
                            c.V0 = (uint32_t)((int32_t)c.V0 >> 3);
                            a.WriteU8(c.S0 + 0x1668U, (uint8_t)c.V0);
                            // Bytes GP+0x34C..0x34E are compared one by one with GP+0x344..0x346,
                            // and the results go to +0x1668..0x166A.
                            c.V1 = a.ReadU8(c.GP + 0x34D);
                            c.V0 = a.ReadU8(c.GP + 0x345);
                            c.V0 = c.V1 - c.V0;
                            if ((int32_t)c.V0 < 0)
                            {
                                c.V0 = c.V0 + 0x7;
                            }
                            c.V0 = (uint32_t)((int32_t)c.V0 >> 3);
                            a.WriteU8(c.S0 + 0x1669U, (uint8_t)c.V0);
                            c.V1 = a.ReadU8(c.GP + 0x34E);
                            c.V0 = a.ReadU8(c.GP + 0x346);
                            c.V0 = c.V1 - c.V0;
                            if ((int32_t)c.V0 < 0)
                            {
                                c.V0 = c.V0 + 0x7;
                            }
                            c.V0 = (uint32_t)((int32_t)c.V0 >> 3);
                            a.WriteU8(c.S0 + 0x166AU, (uint8_t)c.V0);
                            // The second set compares the same GP+0x34C..0x34E bytes with
                            // GP+0x348..0x34A and writes +0x1670..0x1672.
                            c.V1 = a.ReadU8(c.GP + 0x34C);
                            c.V0 = a.ReadU8(c.GP + 0x348);
                            c.V0 = c.V1 - c.V0;
                            if ((int32_t)c.V0 < 0)
                            {
                                c.V0 = c.V0 + 0x7;
                            }
                            c.V0 = (uint32_t)((int32_t)c.V0 >> 3);
                            a.WriteU8(c.S0 + 0x1670U, (uint8_t)c.V0);
                            c.V1 = a.ReadU8(c.GP + 0x34D);
                            c.V0 = a.ReadU8(c.GP + 0x349);
                            c.V0 = c.V1 - c.V0;
                            if ((int32_t)c.V0 < 0)
                            {
                                c.V0 = c.V0 + 0x7;
                            }
                            c.V0 = (uint32_t)((int32_t)c.V0 >> 3);
                            a.WriteU8(c.S0 + 0x1671U, (uint8_t)c.V0);
                            c.V1 = a.ReadU8(c.GP + 0x34E);
                            c.V0 = a.ReadU8(c.GP + 0x34A);
                            c.V0 = c.V1 - c.V0;
                            if ((int32_t)c.V0 < 0)
                            {
                                c.V0 = c.V0 + 0x7;
                            }
                            // func_8002EB88 gets A0 = 1, A1 = 2, A2 = -1; these are set around the
                            // last shift and store.
                            c.A0 = 0x1U;
                            c.A1 = 0x2U;
                            c.A2 = 0xFFFFFFFFU;
                            c.V0 = (uint32_t)((int32_t)c.V0 >> 3);
                            a.WriteU8(c.S0 + 0x1672U, (uint8_t)c.V0);
                            c.RA = 0x8007D4D4U;
                            func_8002EB88(c, m);
                            // func_80066E28 is called twice, with codes 0x3B and 0x3C, zero A1-A3,
                            // and a zero word at SP+0x10 that is rewritten before each call.
                            c.A0 = 0x3BU;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 0x10U, 0U);
                            c.RA = 0x8007D4ECU;
                            func_80066E28(c, m);
                            c.A0 = 0x3CU;
                            c.A1 = 0U;
                            c.A2 = c.A1;
                            c.A3 = c.A1;
                            a.WriteU32(c.SP + 0x10U, 0U);
                            c.RA = 0x8007D504U;
                            func_80066E28(c, m);
                            // 0x800E0000 - 0x2304 = 0x800DDCFC is the address passed to
                            // func_8004E820.
                            c.A0 = 0x800E0000U;
                            c.A0 = c.A0 - 0x2304;
                            c.RA = 0x8007D510U;
                            func_8004E820(c, m);
                        }
                        else
                        {
                            c.V0 = 0xFFFFFFF8U;
                        }
                    }
                }
            }
            // Common tail for every byte value. P is read again into A0, because A0 held the byte
            // until here. With little-endian words, the nine halfwords P+0x10..0x20 become
            // 0x1000,0,0, 0,0x1000,0, 0,0,0x1000: a 3x3 diagonal with 0x1000 on the diagonal.
            c.A0 = 0x1F800000U;
            c.A0 = a.ReadU32(c.A0 + 0xA4);
            c.V0 = 0x1000U;
            a.WriteU32(c.A0 + 0x10, c.V0);
            a.WriteU32(c.A0 + 0x14, 0U);
            a.WriteU32(c.A0 + 0x18, c.V0);
            a.WriteU32(c.A0 + 0x1C, 0U);
            a.WriteU16(c.A0 + 0x20, (uint16_t)c.V0);
            // Three copies of +0x1650 form a vector at SP+0x18..0x20. func_800A8C80 gets the
            // diagonal's address in A0 and the vector's address in A1, so after byte 13 or 15 all
            // three components are 0x100.
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            a.WriteU32(c.SP + 0x18, c.V0);
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            c.A1 = c.SP + 0x18U;
            a.WriteU32(c.SP + 0x1C, c.V0);
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            c.A0 = c.A0 + 0x10U;
            a.WriteU32(c.SP + 0x20, c.V0);
            c.RA = 0x8007D558U;
            func_800A8C80(c, m);
            c.RA = a.ReadU32(c.SP + 0x2C);
            c.S0 = a.ReadU32(c.SP + 0x28);
            c.SP = c.SP + 0x30;
        }

        /// <summary>
        /// Steps the value at +0x1658 according to the counter at +0x165C, through one of three
        /// tail routines that inherit this 0x18-byte frame and S0. Every path increments the
        /// counter, calls func_800485EC and returns 0. Counter below 0: subtract 0x20000. Counter
        /// 0..9: add 0x20000. Counter 10 or more: +0x1658 is left alone and func_80046D74(14, 1) is
        /// called. Starting from the -10 set for byte 13, ten calls lower the upper half by 2 each,
        /// the next ten raise it back, and every later call takes the third path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D568(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x18U;
            a.WriteU32(c.SP + 0x14U, c.RA);
            a.WriteU32(c.SP + 0x10U, c.S0);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            c.V0 = a.ReadU32(c.S0 + 0x165C);
            // Signed test, so 0xFFFFFFF6 (-10) takes this branch.
            if ((int32_t)c.V0 < 0)
            {
                c.V0 = (uint32_t)(((int32_t)c.V0 < 0xA) ? 1 : 0);
                c.V0 = a.ReadU32(c.S0 + 0x1658);
                // V0 holds the old +0x1658 and V1 the step; func_8007D5AC adds them, so these
                // registers are its inputs.
                c.V1 = 0xFFFE0000U;
                func_8007D5AC(c, m);
                return;
            }
            c.V0 = (uint32_t)(((int32_t)c.V0 < 0xA) ? 1 : 0);
            if (c.V0 == 0U)
            {
                // func_8007D5BC does not touch +0x1658, so it does not need V0.
                c.V1 = 0x20000U;
                func_8007D5BC(c, m);
                return;
            }
            c.V1 = 0x20000U;
            c.V0 = a.ReadU32(c.S0 + 0x1658);
            func_8007D5B0(c, m);
        }
        
        /// <summary>
        /// Tail of func_8007D568 for a negative counter. It expects V0 = old +0x1658, V1 = step,
        /// and the S0 and 0x18-byte frame set by func_8007D568, because it restores RA and S0 from
        /// SP+0x14 and SP+0x10. The halfword at +0x165A overlaps the upper half of the +0x1658
        /// word, so going from 0x00050000 to 0x00030000 changes the offset added to P+0x28 from 5
        /// to 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D5AC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 0x1658U, c.V0);
            c.V0 = a.ReadU32(c.S0 + 0x165C);
            c.A3 = 0x1U;
            c.V0 = c.V0 + 0x1;
            a.WriteU32(c.S0 + 0x165CU, c.V0);
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            // func_800485EC gets A0 = [P+0x24], A1 = [P+0x28] + offset, A2 = [P+0x2C], A3 = 1;
            // func_8007D5BC, func_8007D5C8 and func_8007D6E8 build the same pattern.
            c.V1 = (uint32_t)((int16_t)a.ReadU16(c.S0 + 0x165A));
            c.A1 = a.ReadU32(c.V0 + 0x28);
            c.A0 = a.ReadU32(c.V0 + 0x24);
            c.A2 = a.ReadU32(c.V0 + 0x2C);
            c.A1 = c.A1 + c.V1;
            c.RA = 0x8007D5F8U;
            func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            // 0 becomes func_8007D568's return value.
            c.V0 = 0U;
            c.SP = c.SP + 0x18;
        }
        
        /// <summary>
        /// Tail for a counter of 0..9: stores V0 + V1 (the 0x20000 step) to +0x1658, then continues
        /// in func_8007D5C8, which increments the counter, makes the call and releases the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D5B0(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = c.V0 + c.V1;
            a.WriteU32(c.S0 + 0x1658U, c.V0);
            func_8007D5C8(c, m);
        }
        
        /// <summary>
        /// Tail for a counter of 10 or above: calls func_80046D74(14, 1), leaves +0x1658 unchanged,
        /// then increments the counter and calls func_800485EC exactly as func_8007D5C8 does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D5BC(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.A0 = 0xEU;
            c.A1 = 0x1U;
            c.RA = 0x8007D5C8U;
            func_80046D74(c, m);
            c.V0 = a.ReadU32(c.S0 + 0x165C);
            c.A3 = 0x1U;
            c.V0 = c.V0 + 0x1;
            a.WriteU32(c.S0 + 0x165CU, c.V0);
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = (uint32_t)((int16_t)a.ReadU16(c.S0 + 0x165A));
            c.A1 = a.ReadU32(c.V0 + 0x28);
            c.A0 = a.ReadU32(c.V0 + 0x24);
            c.A2 = a.ReadU32(c.V0 + 0x2C);
            c.A1 = c.A1 + c.V1;
            c.RA = 0x8007D5F8U;
            func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.V0 = 0U;
            c.SP = c.SP + 0x18;
        }
        
        /// <summary>
        /// Shared finish: increments +0x165C, calls func_800485EC with the upper half of +0x1658
        /// added to [P+0x28], restores the RA and S0 saved by func_8007D568, and releases its 0x18
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D5C8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = a.ReadU32(c.S0 + 0x165C);
            c.A3 = 0x1U;
            c.V0 = c.V0 + 0x1;
            a.WriteU32(c.S0 + 0x165CU, c.V0);
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.V1 = (uint32_t)((int16_t)a.ReadU16(c.S0 + 0x165A));
            c.A1 = a.ReadU32(c.V0 + 0x28);
            c.A0 = a.ReadU32(c.V0 + 0x24);
            c.A2 = a.ReadU32(c.V0 + 0x2C);
            c.A1 = c.A1 + c.V1;
            c.RA = 0x8007D5F8U;
            func_800485EC(c, m);
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.V0 = 0U;
            c.SP = c.SP + 0x18;
        }
        
        /// <summary>
        /// Advances the phase at +0x1660 by 0x19A per call, keeping it within 0..0xFFF, and derives
        /// +0x1650 from the table at 0x800E11E0. It then builds the same diagonal and three-copy
        /// vector as func_8007D338's tail. Each wrap past 0x1000 decrements +0x165C. Starting from
        /// the phase 0 and counter 2 set for byte 14, wraps happen on calls 10 and 20 (9 x 0x19A =
        /// 0xE6A, 10 x 0x19A = 0x1004), so func_80046D74(15, 1) runs on call 20.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D60C(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            c.SP -= 0x28U;
            a.WriteU32(c.SP + 0x24U, c.RA);
            a.WriteU32(c.SP + 0x20U, c.S0);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            c.V1 = a.ReadU32(c.S0 + 0x1660);
            c.V0 = c.V1 + 0x19AU;
            a.WriteU32(c.S0 + 0x1660U, c.V0);
            c.V0 = (uint32_t)(((int32_t)c.V0 < 0x1000) ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.V1 = c.V1 - 0xE66;
            }
            else
            {
                // 0xE66 = 0x1000 - 0x19A, so old - 0xE66 equals new - 0x1000 and the remainder is
                // kept: old 0xE6A gives 4.
                c.V1 = c.V1 - 0xE66;
                c.V0 = a.ReadU32(c.S0 + 0x165C);
                a.WriteU32(c.S0 + 0x1660U, c.V1);
                c.V0 = c.V0 - 0x1;
                // Only the wrap that reaches exactly 0 makes the call; after that the counter goes
                // negative and later wraps do not call.
                if (c.V0 != 0U)
                {
                    a.WriteU32(c.S0 + 0x165CU, c.V0);
                }
                else
                {
                    a.WriteU32(c.S0 + 0x165CU, c.V0);
                    c.A0 = 0xFU;
                    c.A1 = 0x1U;
                    c.RA = 0x8007D664U;
                    func_80046D74(c, m);
                }
            }
            // Entry n is 4 bytes at 0x800E11E0 + 4n, with n = phase & 0xFFF; only its first signed
            // halfword is used. It is shifted right by 5 (floor of /32) and offset by 0x100, so
            // the result lies between -768 and 1279; an entry of 0x800 gives 0x40 + 0x100 = 0x140.
            c.V1 = 0x800E0000U;
            c.V0 = a.ReadU32(c.S0 + 0x1660);
            c.V1 = c.V1 + 0x11E0U;
            c.V0 = c.V0 & 0xFFFU;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint32_t)((int16_t)a.ReadU16(c.V0));
            c.A0 = 0x1F800000U;
            c.A0 = a.ReadU32(c.A0 + 0xA4);
            c.V0 = (uint32_t)((int32_t)c.V0 >> 5);
            c.V0 = c.V0 + 0x100;
            a.WriteU32(c.S0 + 0x1650U, c.V0);
            // Same diagonal and vector as in func_8007D338, with the vector here at SP+0x10..0x18.
            c.V0 = 0x1000U;
            a.WriteU32(c.A0 + 0x10, c.V0);
            a.WriteU32(c.A0 + 0x14, 0U);
            a.WriteU32(c.A0 + 0x18, c.V0);
            a.WriteU32(c.A0 + 0x1C, 0U);
            a.WriteU16(c.A0 + 0x20, (uint16_t)c.V0);
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            a.WriteU32(c.SP + 0x10, c.V0);
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            c.A1 = c.SP + 0x10U;
            a.WriteU32(c.SP + 0x14, c.V0);
            c.V0 = a.ReadU32(c.S0 + 0x1650);
            c.A0 = c.A0 + 0x10U;
            a.WriteU32(c.SP + 0x18, c.V0);
            c.RA = 0x8007D6D4U;
            func_800A8C80(c, m);
            c.RA = a.ReadU32(c.SP + 0x24);
            c.S0 = a.ReadU32(c.SP + 0x20);
            c.V0 = 0U;
            c.SP = c.SP + 0x28;
        }
        
        /// <summary>
        /// Compares the word at P+0x28 with the target at +0x1654 set by func_8007CF90. While it is
        /// below (signed), the routine adds 0xA0000 to +0x1658, calls func_800485EC with [P+0x28]
        /// plus the upper 16 bits, and returns 0. At or above the target, it calls
        /// func_80046D74(16, 1), then func_800485EC with the target itself, and returns 1. This
        /// routine never writes P+0x28.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007D6E8(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.T0 = 0x1F800000U;
            c.T0 = a.ReadU32(c.T0 + 0xA4);
            c.SP -= 0x18U;
            a.WriteU32(c.SP + 0x14U, c.RA);
            a.WriteU32(c.SP + 0x10U, c.S0);
            c.S0 = a.ReadU32(c.T0 + 0x90);
            c.V0 = a.ReadU32(c.T0 + 0x28);
            c.V1 = a.ReadU32(c.S0 + 0x1654);
            c.V0 = (uint32_t)(((int32_t)c.V0 < (int32_t)c.V1) ? 1 : 0);
            if (c.V0 != 0U)
            {
                c.A3 = 0x1U;
                c.A1 = a.ReadU32(c.S0 + 0x1658);
                c.V0 = 0xA0000U;
                // The step is 10 in the upper 16 bits, so from +0x1658 = 0 the offsets passed on
                // successive calls are 10, 20, 30; the shift is arithmetic, so a negative
                // accumulator stays negative.
                c.A1 = c.A1 + c.V0;
                a.WriteU32(c.S0 + 0x1658U, c.A1);
                c.A1 = (uint32_t)((int32_t)c.A1 >> 16);
                c.A0 = a.ReadU32(c.T0 + 0x24);
                c.V0 = a.ReadU32(c.T0 + 0x28);
                c.A2 = a.ReadU32(c.T0 + 0x2C);
                c.A1 = c.V0 + c.A1;
                c.RA = 0x8007D770U;
                func_800485EC(c, m);
                c.V0 = 0U;
            }
            else
            {
                c.A3 = 0x1U;
                c.A0 = 0x10U;
                c.A1 = 0x1U;
                c.RA = 0x8007D724U;
                func_80046D74(c, m);
                // P is read again after func_80046D74, and func_800485EC receives the exact target
                // in A1 rather than an offset value.
                c.V0 = 0x1F800000U;
                c.V0 = a.ReadU32(c.V0 + 0xA4);
                c.A1 = a.ReadU32(c.S0 + 0x1654);
                c.A0 = a.ReadU32(c.V0 + 0x24);
                c.A2 = a.ReadU32(c.V0 + 0x2C);
                c.A3 = 0x1U;
                c.RA = 0x8007D740U;
                func_800485EC(c, m);
                // Returns 1 once the target is met; the other branch returns 0.
                c.V0 = 0x1U;
            }
            c.RA = a.ReadU32(c.SP + 0x14);
            c.S0 = a.ReadU32(c.SP + 0x10);
            c.SP = c.SP + 0x18;
        }
        
        /// <summary>
        /// Builds the S0 block. It calls func_80046D74(13, 1), writes two fixed points and 50
        /// computed ones as 8-byte records, a 60-entry index table at +0x1A0, and 120 records of 40
        /// bytes at +0x380. It then sets three offsets at +0x1648..0x164C and the target at
        /// +0x1654, and finishes with func_8007DEDC and func_8003C344.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8007CF90(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            c.SP -= 0x38U;
            c.A0 = 0xDU;
            c.V0 = 0x1F800000U;
            c.V0 = a.ReadU32(c.V0 + 0xA4);
            a.WriteU32(c.SP + 0x34U, c.RA);
            a.WriteU32(c.SP + 0x30U, c.S0);
            c.S0 = a.ReadU32(c.V0 + 0x90);
            c.A1 = 0x1U;
            c.RA = 0x8007CFB4U;
            func_80046D74(c, m);
            c.T3 = 0xFFFFFC00U;
            c.T6 = 0x155U;
            c.T5 = 0x199U;
            c.T2 = 0U;
            c.V0 = 0x800E0000U;
            c.T4 = c.V0 + 0x11E0U;
            c.V0 = 0xFFFFFED4U;
            c.T1 = c.S0 + 0x10U;
            // Records hold halfwords at +0, +2 and +4: record 0 becomes (0, -300, 0) and record 1
            // (0, 300, 0); +0x6 is not written.
            a.WriteU16(c.S0 + 0x2U, (uint16_t)c.V0);
            c.V0 = 0x12CU;
            a.WriteU16(c.S0 + 0x0U, 0);
            a.WriteU16(c.S0 + 0x4U, 0);
            a.WriteU16(c.S0 + 0x8U, 0);
            a.WriteU16(c.S0 + 0xAU, (uint16_t)c.V0);
            a.WriteU16(c.S0 + 0xCU, 0);
            // T3 = -0x400 + 0x155 = -0x2AB and gains 0x155 per row, so the five rows use indices
            // 0xD55, 0xEAA, 0xFFF, 0x154 and 0x2A9 after & 0xFFF. T0 restarts at 0 for each row
            // and gains 0x199 per column.
            c.T3 = c.T3 + c.T6;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A2 = 0U;
                c.T0 = c.A2;
                c.V0 = c.T3 & 0xFFFU;
                c.V0 = c.V0 << 2;
                c.A3 = c.V0 + c.T4;
                c.A1 = c.T1 + 0x4U;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.T0 & 0xFFFU;
                    c.A0 = c.A0 << 2;
                    c.V1 = (uint32_t)((int16_t)a.ReadU16(c.A3 + 0x2));
                    c.A0 = c.A0 + c.T4;
                    // x*5, then *16 - x*5, gives x*75, and >>10 divides by 1024, so a table value
                    // of 0x1000 becomes 300, matching the fixed points. Row factor r =
                    // (row[+2]*75) >> 10, and record +0 = (r * column[+0]) >> 12.
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = c.V0 << 4;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = (uint32_t)((int16_t)a.ReadU16(c.A0));
                    c.V1 = (uint32_t)((int32_t)c.V1 >> 10);
                    int64_t product1 = (int64_t)(int32_t)c.V1 * (int64_t)(int32_t)c.V0;
                    c.LO = (uint32_t)product1;
                    c.HI = (uint32_t)(product1 >> 32);
                    c.T7 = c.LO;
                    c.V0 = (uint32_t)((int32_t)c.T7 >> 12);
                    a.WriteU16(c.T1, (uint16_t)c.V0);
                    // Record +2 is (row[+0]*75) >> 10, the same for all ten columns of a row.
                    c.V0 = (uint32_t)((int16_t)a.ReadU16(c.A3));
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = (uint32_t)((int32_t)c.V0 >> 10);
                    a.WriteU16(c.A1 - 0x2U, (uint16_t)c.V0);
                    c.V0 = (uint32_t)((int16_t)a.ReadU16(c.A3 + 0x2));
                    c.V1 = c.V0 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    // Record +4 = (r * column[+2]) >> 12. T1 has already moved to the next record,
                    // so A1 (kept at the current record's +4) is the address used.
                    c.V1 = (uint32_t)((int16_t)a.ReadU16(c.A0 + 0x2));
                    c.V0 = (uint32_t)((int32_t)c.V0 >> 10);
                    int64_t product2 = (int64_t)(int32_t)c.V0 * (int64_t)(int32_t)c.V1;
                    c.LO = (uint32_t)product2;
                    c.HI = (uint32_t)(product2 >> 32);
                    c.A2 = c.A2 + 0x1;
                    c.T0 = c.T0 + c.T5;
                    c.T1 = c.T1 + 0x8U;
                    c.T7 = c.LO;
                    c.V0 = (uint32_t)((int32_t)c.T7 >> 12);
                    a.WriteU16(c.A1, (uint16_t)c.V0);
                    // 10 columns by 5 rows give 50 records, from S0+0x10 up to S0+0x1A0, where the
                    // index table starts.
                    c.V0 = (uint32_t)(((int32_t)c.A2 < 0xA) ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 0x8U;
                }
                c.A1 = c.A1 + 0x8U;
                c.T2 = c.T2 + 0x1;
                c.V0 = (uint32_t)(((int32_t)c.T2 < 0x5) ? 1 : 0);
                if (c.V0 == 0U)
                {
                    break;
                }
                c.T3 = c.T3 + c.T6;
            }
            c.T3 = c.T3 + c.T6;
            // Index table: 60 entries of four halfwords at S0+0x1A0 + 8k, in six rows of ten. For
            // row r and column j, with a = 10(r-1) + j, an entry is (a+2, a+3, a+12, a+13) for j <
            // 9 and (a+2, a-7, a+12, a+3) for j = 9, so the last column wraps to the row's start.
            // For r = 1, j = 9: (11, 2, 21, 12). Record n sits at S0 + 8n, so index 2 is the first
            // computed point.
            c.T2 = 0U;
            c.T1 = 0xFFFFFFF6U;
            c.T0 = c.T2;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A2 = 0U;
                c.T4 = c.T0;
                c.T3 = c.T1;
                c.A3 = c.T4 + c.A2;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.T3 + c.A2;
                    c.A1 = c.A0 + 0x2U;
                    c.V0 = c.A3 << 3;
                    c.V1 = c.S0 + c.V0;
                    c.V0 = (uint32_t)(((int32_t)c.A2 < 0x9) ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        a.WriteU16(c.V1 + 0x1A0, (uint16_t)c.A1);
                        c.V0 = c.A0 - 0x7U;
                    }
                    else
                    {
                        a.WriteU16(c.V1 + 0x1A0, (uint16_t)c.A1);
                        c.V0 = c.A0 + 0x3U;
                    }
                    a.WriteU16(c.V1 + 0x1A2, (uint16_t)c.V0);
                    c.V0 = c.A3 << 3;
                    c.V1 = c.S0 + c.V0;
                    c.V0 = c.A1 + 0xAU;
                    a.WriteU16(c.V1 + 0x1A4, (uint16_t)c.V0);
                    c.V0 = (uint32_t)(((int32_t)c.A2 < 0x9) ? 1 : 0);
                    if (c.V0 != 0U)
                    {
                        c.V0 = c.A1 + 0xBU;
                    }
                    else
                    {
                        c.V0 = c.A1 + 0xBU;
                        c.V0 = c.A1 + 0x1U;
                    }
                    a.WriteU16(c.V1 + 0x1A6, (uint16_t)c.V0);
                    c.A2 = c.A2 + 0x1;
                    c.V0 = (uint32_t)(((int32_t)c.A2 < 0xA) ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        break;
                    }
                    c.A3 = c.T4 + c.A2;
                }
                c.A3 = c.T4 + c.A2;
                c.T1 = c.T1 + 0xAU;
                c.T2 = c.T2 + 0x1;
                c.V0 = (uint32_t)(((int32_t)c.T2 < 0x6) ? 1 : 0);
                if (c.V0 == 0U)
                {
                    break;
                }
                c.T0 = c.T0 + 0xAU;
            }
            c.T0 = c.T0 + 0xAU;
            c.A2 = 0U;
            c.T0 = 0x1U;
            // Adjusts both ends. Entries 0-9 become (old +6, old +4, 0, 0), which is (j+3, j+2, 0,
            // 0) for j < 9 and (2, 11, 0, 0) for j = 9. Entries 50-59, reached through A0 = S0 +
            // 0x190 + 8j, get 1 in their +4 and +6 halves.
            c.A3 = 0x190U;
            c.A1 = c.S0;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.A0 = c.S0 + c.A3;
                c.A3 = c.A3 + 0x8U;
                c.V0 = a.ReadU16(c.A1 + 0x1A6);
                c.V1 = a.ReadU16(c.A1 + 0x1A4);
                c.A2 = c.A2 + 0x1;
                a.WriteU16(c.A1 + 0x1A4U, 0);
                a.WriteU16(c.A1 + 0x1A6U, 0);
                a.WriteU16(c.A1 + 0x1A0U, (uint16_t)c.V0);
                a.WriteU16(c.A1 + 0x1A2U, (uint16_t)c.V1);
                c.A1 = c.A1 + 0x8U;
                c.V0 = (uint32_t)(((int32_t)c.A2 < 0xA) ? 1 : 0);
                a.WriteU16(c.A0 + 0x1A4U, (uint16_t)c.T0);
                if (c.V0 == 0U)
                {
                    break;
                }
                a.WriteU16(c.A0 + 0x1A6U, (uint16_t)c.T0);
            }
            // This store sets the last entry's +6, which the break skips inside the loop.
            a.WriteU16(c.A0 + 0x1A6U, (uint16_t)c.T0);
            c.A1 = 0x0U;
            c.A3 = 0x9U;
            c.A2 = 0x2CU;
            // 120 records of 40 bytes from S0+0x380 to S0+0x1640 each get byte 9 at +3 and 0x2C at
            // +7. They also get 12 bytes from one source (the word at +0x580 of the pointer at
            // GP+0x7C0). A0 never advances, so every record receives the same copy.
            c.V0 = a.ReadU32(c.GP + 0x7C0);
            c.V1 = c.S0 + 0x3A5U;
            c.A0 = a.ReadU32(c.V0 + 0x580);
            while (true)
            {
                Interrupts.Poll(c, m);
                // V1 points at record +0x25. Source bytes 4-7 go to +0xC..0xF, bytes 8-11 to
                // +0x14..0x17, bytes 12-13 to +0x1C..0x1D, and bytes 14-15 to +0x24..0x25.
                a.WriteU8(c.V1 - 0x22U, (uint8_t)c.A3);
                a.WriteU8(c.V1 - 0x1EU, (uint8_t)c.A2);
                c.V0 = a.ReadU16(c.A0 + 0x6);
                a.WriteU16(c.V1 - 0x17U, (uint16_t)c.V0);
                c.V0 = a.ReadU16(c.A0 + 0xA);
                a.WriteU16(c.V1 - 0xFU, (uint16_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0x4);
                a.WriteU8(c.V1 - 0x19U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0x5);
                a.WriteU8(c.V1 - 0x18U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0x8);
                a.WriteU8(c.V1 - 0x11U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0x9);
                a.WriteU8(c.V1 - 0x10U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0xC);
                a.WriteU8(c.V1 - 0x9U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0xD);
                a.WriteU8(c.V1 - 0x8U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0xE);
                a.WriteU8(c.V1 - 0x1U, (uint8_t)c.V0);
                c.V0 = a.ReadU8(c.A0 + 0xF);
                c.A1 = c.A1 + 0x1;
                a.WriteU8(c.V1 - 0x0U, (uint8_t)c.V0);
                c.V0 = (uint32_t)(((int32_t)c.A1 < 0x78) ? 1 : 0);
                if (c.V0 == 0U)
                {
                    break;
                }
                c.V1 = c.V1 + 0x28U;
            }
            c.V1 = c.V1 + 0x28U;
            // Clears +0x1640..0x1644. Each of the three func_800A43B8 results is masked to 0..63
            // and lowered by 32 to -32..31; 0x47 & 0x3F = 7 gives -25.
            a.WriteU16(c.S0 + 0x1640U, 0);
            a.WriteU16(c.S0 + 0x1642U, 0);
            a.WriteU16(c.S0 + 0x1644U, 0);
            c.RA = 0x8007D248U;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 0x3FU;
            c.V0 = c.V0 - 0x20U;
            a.WriteU16(c.S0 + 0x1648U, (uint16_t)c.V0);
            c.RA = 0x8007D258U;
            func_800A43B8(c, m);
            c.V0 = c.V0 & 0x3FU;
            c.V0 = c.V0 - 0x20U;
            a.WriteU16(c.S0 + 0x164AU, (uint16_t)c.V0);
            c.RA = 0x8007D268U;
            func_800A43B8(c, m);
            c.A0 = c.SP + 0x28U;
            c.V0 = c.V0 & 0x3FU;
            c.A1 = 0x1F800000U;
            c.A1 = a.ReadU32(c.A1 + 0xA4);
            c.V0 = c.V0 - 0x20U;
            a.WriteU16(c.S0 + 0x164CU, (uint16_t)c.V0);
            // The three halfwords at SP+0x28 hold [P+0x24], -0x8000 and [P+0x2C]; their address
            // goes to func_800342B0 with A1 = 0.
            c.V1 = a.ReadU16(c.A1 + 0x24);
            c.V0 = 0xFFFF8000U;
            a.WriteU16(c.SP + 0x2AU, (uint16_t)c.V0);
            a.WriteU16(c.SP + 0x28U, (uint16_t)c.V1);
            c.V0 = a.ReadU16(c.A1 + 0x2C);
            c.A1 = 0x0U;
            a.WriteU16(c.SP + 0x2CU, (uint16_t)c.V0);
            c.RA = 0x8007D2A0U;
            func_800342B0(c, m);
            // The low 16 bits of the result pick a 1-based slot in the word table at 0x800E0000 -
            // 0x1CB8 = 0x800DE348; result 3 reads the pointer at 0x800DE350. The signed halfword
            // at +0x10 of that object becomes the target at +0x1654 used by func_8007D6E8.
            c.V1 = 0x800E0000U;
            c.V1 = c.V1 - 0x1CB8;
            c.V0 = c.V0 & 0xFFFFU;
            c.V0 = c.V0 - 0x1U;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = a.ReadU32(c.V0);
            c.A1 = (uint32_t)((int16_t)a.ReadU16(c.V0 + 0x10));
            c.A3 = 0x1U;
            a.WriteU32(c.S0 + 0x1654U, c.A1);
            c.A0 = (uint32_t)((int16_t)a.ReadU16(c.SP + 0x28));
            c.A2 = (uint32_t)((int16_t)a.ReadU16(c.SP + 0x2C));
            // func_800485EC gets the SP+0x28 and SP+0x2C halfwords sign-extended and the target
            // minus 150, so the value passed here starts 150 below the target.
            c.A1 = c.A1 - 0x96;
            c.RA = 0x8007D2DCU;
            func_800485EC(c, m);
            // As in func_8007D338's byte-16 branch, +0x1664 and +0x166C get the same word, here
            // from GP+0x350.
            c.V0 = a.ReadU32(c.GP + 0x350);
            a.WriteU32(c.S0 + 0x1664U, c.V0);
            c.V0 = a.ReadU32(c.GP + 0x350);
            a.WriteU32(c.S0 + 0x166CU, c.V0);
            c.RA = 0x8007D2F4U;
            func_8007DEDC(c, m);
            // func_8003C344 gets 0x1004, 0x25, 0, 0 in A0-A3 and six stack words: zeros at
            // SP+0x10..0x1C, 10 at SP+0x20, and the address S0+0x1674 at SP+0x24.
            c.A0 = 0x1004U;
            c.A1 = 0x25U;
            c.A2 = 0x0U;
            c.A3 = c.A2;
            c.V0 = 0xAU;
            a.WriteU32(c.SP + 0x20U, c.V0);
            c.V0 = c.S0 + 0x1674U;
            a.WriteU32(c.SP + 0x10U, 0U);
            a.WriteU32(c.SP + 0x14U, 0U);
            a.WriteU32(c.SP + 0x18U, 0U);
            a.WriteU32(c.SP + 0x1CU, 0U);
            a.WriteU32(c.SP + 0x24U, c.V0);
            c.RA = 0x8007D328U;
            func_8003C344(c, m);
            c.RA = a.ReadU32(c.SP + 0x34);
            c.S0 = a.ReadU32(c.SP + 0x30);
            c.SP = c.SP + 0x38;
        }
    }
}
