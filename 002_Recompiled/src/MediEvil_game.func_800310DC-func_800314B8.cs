/*
 * Four routines share a record whose address is read from GP+1136, a fixed block at
 * 0x800F0000+5436, and an object pointer at GP+1156. func_800312C8 resets the record from the
 * fixed block. func_8003131C then moves the record's words +24..+32 from its base point at
 * +40..+48 toward the block's target words +104..+112, scaled by a capped distance factor.
 * func_800310DC scans a table of entry pointers for a band around its second input, clamps that
 * value, and may store it into record+28. func_800314B8 stores two constants through the object at
 * GP+1156.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Takes three halfwords in A0, A1 and A2 and returns them in V0 packed with a halfword in
        /// the upper 16 bits and flag bits in the low bits. Flag 1 means the value was raised to a
        /// lower bound, flag 2 that it was lowered to an upper bound, flag 4 that no table entry
        /// was chosen, and flag 8 that the gap between neighbouring entries was 251 to 599.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800310DC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 32;
            mem.WriteU32(c.SP + 24, c.S0);
            c.S0 = c.A1;
            // The three inputs form a halfword triple at SP+16..20, and its address is passed to
            // func_800342B0. SP+18 holds the A1 value and later receives the clamped result.
            mem.WriteU16(c.SP + 16, (ushort)c.A0);
            c.A0 = c.SP + 16;
            c.A1 = 1;
            mem.WriteU32(c.SP + 28, c.RA);
            mem.WriteU16(c.SP + 18, (ushort)c.S0);
            mem.WriteU16(c.SP + 20, (ushort)c.A2);
            c.RA = 0x80031104;
            // Only the low 16 bits of V0 are used afterwards, as an entry count n. When n is zero,
            // the result is the original A1 shifted into the upper half with flag 4.
            func_800342B0(c, m);
            c.A2 = 0;
            c.T1 = c.A2;
            c.V1 = c.V0;
            c.V0 = c.V1 & 0xFFFF;
            bool useArgument = false;
            if (c.V0 == 0x0)
            {
                c.A3 = c.A2;
                useArgument = true;
            }
            else
            {
                c.A3 = c.A2;
                c.V0 = c.V1 - 1;
                c.A0 = c.V0;
                c.V0 = c.V0 << 16;
                if ((int)c.V0 < 0)
                {
                    c.A1 = 0xFFFFFFFF;
                }
                else
                {
                    c.A1 = 0xFFFFFFFF;
                    // T2 points at a table of 32-bit entry pointers at 0x800F0000-7352. The scan
                    // starts at index n-1 and walks down toward 0.
                    c.V0 = 0x800F0000;
                    c.T2 = c.V0 - 7352;
                    c.T0 = (uint)(short)mem.ReadU16(c.SP + 18);
                    c.V0 = c.A0 << 16;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Shifting the 16-bit index left by 16 and then arithmetic-right by 14
                        // gives the signed index times 4, which is the byte offset of the table
                        // slot.
                        c.V0 = (uint)((int)c.V0 >> 14);
                        c.V0 = c.V0 + c.T2;
                        c.V1 = mem.ReadU32(c.V0);
                        c.V0 = mem.ReadU16(c.V1 + 18);
                        // An entry with bit 0 of its halfword at +18 set is skipped and never
                        // recorded.
                        c.V0 = c.V0 & 0x1;
                        if (c.V0 != 0x0)
                        {
                            c.V0 = c.A0 - 1;
                        }
                        else
                        {
                            c.V0 = c.A0 - 1;
                            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 16);
                            // The first non-skipped entry whose signed halfword at +16 is below
                            // the second input ends the scan. It is recorded only if no earlier
                            // entry was.
                            c.V0 = (uint)(((int)c.V0 < (int)c.T0) ? 1 : 0);
                            if (c.V0 == 0x0)
                            {
                                c.V0 = c.A0 - 1;
                            }
                            else
                            {
                                c.V0 = c.A0 - 1;
                                c.V0 = c.A1 << 16;
                                if (c.A2 == 0x0)
                                {
                                    c.A1 = c.A0;
                                    c.A2 = c.V1;
                                }
                                break;
                            }
                            // An entry at or above the second input becomes the current choice,
                            // with its index kept in A1. After the loop, A2 therefore holds the
                            // last such entry visited, which is the lowest-indexed one above the
                            // stopping point.
                            c.A1 = c.A0;
                            c.A2 = c.V1;
                        }
                        c.A0 = c.V0;
                        c.V0 = c.V0 << 16;
                        // The loop also ends once the index drops below zero: after index 0 the
                        // 16-bit value 0xFFFF is negative.
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = c.A0 << 16;
                            break;
                        }
                        c.V0 = c.A0 << 16;
                    }
                }
                c.V0 = c.A1 << 16;
                // If every entry was skipped, nothing is recorded and the input is returned with
                // flag 4.
                if (c.A2 == 0x0)
                {
                    useArgument = true;
                }
                else
                {
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = 0x800F0000;
                    // T1 becomes the table entry just below the chosen index. For index 0, T1
                    // stays zero and the lower-bound checks are skipped.
                    if ((int)c.V0 > 0x0)
                    {
                        c.V1 = c.V1 - 7352;
                        c.V0 = c.V0 - 1;
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.T1 = mem.ReadU32(c.V0);
                    }
                    if (c.T1 != 0x0)
                    {
                        c.V0 = mem.ReadU16(c.A2 + 16);
                        c.V1 = mem.ReadU16(c.T1 + 16);
                        // The gap between the chosen entry's +16 value and the lower neighbour's
                        // is kept at SP+22. A gap under 251 skips the lower clamp, and a gap of
                        // 251 to 599 adds flag 8.
                        c.V0 = c.V0 - c.V1;
                        mem.WriteU16(c.SP + 22, (ushort)c.V0);
                        c.V0 = c.V0 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(((int)c.V1 < 251) ? 1 : 0);
                        if (c.V0 != 0x0)
                        {
                            c.V0 = (uint)(((int)c.V1 < 600) ? 1 : 0);
                        }
                        else
                        {
                            c.V0 = (uint)(((int)c.V1 < 600) ? 1 : 0);
                            if (c.V0 != 0x0)
                            {
                                c.A3 = c.A3 | 8;
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.T1 + 16);
                            c.V1 = (uint)(short)mem.ReadU16(c.SP + 18);
                            // A value below the neighbour's +16 value plus 300 is raised to that
                            // bound and gets flag 1.
                            c.V0 = c.V0 + 300;
                            c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                            c.V0 = mem.ReadU16(c.T1 + 16);
                            if (c.V1 == 0x0)
                            {
                                c.V0 = c.V0 + 300;
                            }
                            else
                            {
                                c.V0 = c.V0 + 300;
                                c.A3 = c.A3 | 1;
                                mem.WriteU16(c.SP + 18, (ushort)c.V0);
                            }
                        }
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 16);
                    c.V1 = (uint)(short)mem.ReadU16(c.SP + 18);
                    // Independently of the lower clamp, a value above the chosen entry's +16 value
                    // minus 300 is lowered to that bound with flag 2. For example, a chosen value
                    // of 1000 and an input of 800 give 700.
                    c.V0 = c.V0 - 300;
                    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                    c.V1 = mem.ReadU16(c.A2 + 16);
                    if (c.V0 == 0x0)
                    {
                        c.V0 = c.V1 - 300;
                    }
                    else
                    {
                        c.V0 = c.V1 - 300;
                        c.A3 = c.A3 | 2;
                        mem.WriteU16(c.SP + 18, (ushort)c.V0);
                    }
                    c.A0 = c.A3 & 3;
                    c.V0 = 3;
                    // When both clamps fired, the value is set to the midpoint of the two entries.
                    // With chosen 800 and neighbour 400, an input of 500 is raised to 700, then
                    // lowered to 500, and finally set to 800-(400>>1)=600.
                    if (c.A0 == c.V0)
                    {
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 16);
                        c.V1 = (uint)(short)mem.ReadU16(c.T1 + 16);
                        c.V0 = c.V0 - c.V1;
                        c.V1 = mem.ReadU16(c.A2 + 16);
                        c.V0 = (uint)((int)c.V0 >> 1);
                        c.V1 = c.V1 - c.V0;
                        mem.WriteU16(c.SP + 18, (ushort)c.V1);
                    }
                    if (c.A0 != 0x0)
                    {
                        // Any clamp writes the sign-extended value into word +28 of the record
                        // found at GP+1136.
                        c.V1 = mem.ReadU32(c.GP + 1136);
                        c.V0 = (uint)(short)mem.ReadU16(c.SP + 18);
                        mem.WriteU32(c.V1 + 28, c.V0);
                    }
                }
            }
            if (useArgument)
            {
                c.A3 = c.A3 | 4;
                c.V0 = c.S0 << 16;
            }
            else
            {
                // The returned upper half is the chosen entry's +16 value, not the clamped input.
                c.V0 = (uint)(short)mem.ReadU16(c.A2 + 16);
                c.V0 = c.V0 << 16;
            }
            c.V0 = c.A3 | c.V0;
            // Restores RA and S0 and pops the 32-byte frame, while V0 keeps the packed result.
            c.RA = mem.ReadU32(c.SP + 28);
            c.S0 = mem.ReadU32(c.SP + 24);
            c.SP = c.SP + 32;
        }

        /// <summary>
        /// Resets the record at GP+1136 from the fixed block. Halfwords at +42, +46 and +50 are
        /// sign-extended into words +40, +44 and +48, and words +104..+112 are copied to +24..+32,
        /// which are the two triples func_8003131C later works from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800312C8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = 0x800F0000;
            c.V0 = c.V0 + 5436;
            c.A0 = mem.ReadU32(c.GP + 1136);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 42);
            mem.WriteU32(c.A0 + 40, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 46);
            mem.WriteU32(c.A0 + 44, c.V1);
            c.V1 = (uint)(short)mem.ReadU16(c.V0 + 50);
            mem.WriteU32(c.A0 + 48, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 104);
            mem.WriteU32(c.A0 + 24, c.V1);
            c.V1 = mem.ReadU32(c.V0 + 108);
            mem.WriteU32(c.A0 + 28, c.V1);
            c.V0 = mem.ReadU32(c.V0 + 112);
            mem.WriteU32(c.A0 + 32, c.V0);
            return;
        }

        /// <summary>
        /// Places the record's point at +24..+32 along the offset from its base point toward the
        /// block's target, using a distance factor capped by a value reached through GP+1156.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8003131C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 48;
            c.A0 = 0x800F0000;
            c.A1 = mem.ReadU32(c.GP + 1136);
            c.A0 = c.A0 + 5436;
            mem.WriteU32(c.SP + 40, c.RA);
            mem.WriteU32(c.SP + 36, c.S1);
            mem.WriteU32(c.SP + 32, c.S0);
            // Each axis difference between the block's target word and the record's base word is
            // squared in LO and also stored in a stack vector at SP+16..24. Only the low 32 bits
            // of each product are used.
            c.V1 = mem.ReadU32(c.A0 + 104);
            c.V0 = mem.ReadU32(c.A1 + 40);
            c.V1 = c.V1 - c.V0;
            long local = (long)(int)(c.V1) * (int)(c.V1);
            c.LO = (uint)local;
            c.HI = (uint)(local >> 32);
            c.V0 = mem.ReadU32(c.GP + 1156);
            c.V0 = mem.ReadU32(c.V0 + 4);
            // S1, the signed halfword at +16 of the object found at word +4 of the GP+1156 object,
            // is the upper cap on the distance factor.
            c.S1 = (uint)(short)mem.ReadU16(c.V0 + 16);
            mem.WriteU32(c.SP + 16, c.V1);
            c.V0 = mem.ReadU32(c.A0 + 108);
            c.V1 = mem.ReadU32(c.A1 + 44);
            c.A3 = c.LO;
            c.V0 = c.V0 - c.V1;
            long local1 = (long)(int)(c.V0) * (int)(c.V0);
            c.LO = (uint)local1;
            c.HI = (uint)(local1 >> 32);
            mem.WriteU32(c.SP + 20, c.V0);
            c.V1 = mem.ReadU32(c.A1 + 48);
            c.V0 = mem.ReadU32(c.A0 + 112);
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long local2 = (long)(int)(c.V0) * (int)(c.V0);
            c.LO = (uint)local2;
            c.HI = (uint)(local2 >> 32);
            mem.WriteU32(c.SP + 24, c.V0);
            c.A0 = c.A3 + c.A2;
            c.V1 = c.LO;
            c.A0 = c.A0 + c.V1;
            // The sum of squares is divided by 4 with an arithmetic shift before func_8009B1AC is
            // called, and that call's result is doubled into S0.
            c.A0 = (uint)((int)c.A0 >> 2);
            c.RA = 0x800313B0;
            func_8009B1AC(c, m);
            c.S0 = c.V0 << 1;
            c.A0 = c.SP + 16;
            c.A1 = c.A0;
            c.RA = 0x800313C0;
            // func_800A4B9C gets the same address as source and destination, so the offset vector
            // at SP+16 is overwritten in place before it is scaled below.
            func_800A4B9C(c, m);
            c.V0 = (uint)(((int)c.S1 < (int)c.S0) ? 1 : 0);
            if (c.V0 != 0x0)
            {
                c.S0 = c.S1;
            }
            c.V1 = mem.ReadU32(c.GP + 1136);
            c.A0 = mem.ReadU32(c.V1 + 72);
            // A nonzero word at record+72 sets flag 0x10 in record+20 and is added to S0. The sum
            // is capped at S1 again only when flag 0x80000 is clear.
            if (c.A0 != 0x0)
            {
                c.V0 = mem.ReadU32(c.V1 + 20);
                c.V0 = c.V0 | 0x10;
                mem.WriteU32(c.V1 + 20, c.V0);
                c.V1 = 0x80000;
                c.V0 = c.V0 & c.V1;
                if (c.V0 != 0x0)
                {
                    c.A0 = c.S0 + c.A0;
                }
                else
                {
                    c.A0 = c.S0 + c.A0;
                    c.V0 = (uint)(((int)c.S1 < (int)c.A0) ? 1 : 0);
                    if (c.V0 != 0x0)
                    {
                        c.S0 = c.A0;
                        c.A0 = c.S1;
                    }
                }
                c.S0 = c.A0;
            }
            c.V0 = mem.ReadU32(c.SP + 16);
            // Each new word is the base coordinate plus the vector component times S0, shifted
            // right by 12, so 4096 in S0 acts as 1. For example, a component of 2048 with S0 of
            // 4096 adds 2048.
            long local3 = (long)(int)(c.V0) * (int)(c.S0);
            c.LO = (uint)local3;
            c.HI = (uint)(local3 >> 32);
            c.A0 = mem.ReadU32(c.GP + 1136);
            c.V0 = mem.ReadU32(c.A0 + 40);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 24, c.V0);
            c.V0 = mem.ReadU32(c.SP + 20);
            long local4 = (long)(int)(c.V0) * (int)(c.S0);
            c.LO = (uint)local4;
            c.HI = (uint)(local4 >> 32);
            c.V0 = mem.ReadU32(c.A0 + 44);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 28, c.V0);
            c.V0 = mem.ReadU32(c.SP + 24);
            long local5 = (long)(int)(c.V0) * (int)(c.S0);
            c.LO = (uint)local5;
            c.HI = (uint)(local5 >> 32);
            c.V0 = mem.ReadU32(c.A0 + 48);
            c.T0 = c.LO;
            c.V1 = (uint)((int)c.T0 >> 12);
            c.V0 = c.V0 + c.V1;
            c.V1 = 0x800F0000;
            mem.WriteU32(c.A0 + 32, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 28);
            // The word at 0x800F0000+5544 is the block's word +108, so record+28 is never left
            // below the target's second coordinate.
            c.V1 = mem.ReadU32(c.V1 + 5544);
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0x0)
            {
                mem.WriteU32(c.A0 + 28, c.V1);
            }
            c.RA = mem.ReadU32(c.SP + 40);
            c.S1 = mem.ReadU32(c.SP + 36);
            c.S0 = mem.ReadU32(c.SP + 32);
            c.SP = c.SP + 48;
        }

        /// <summary>
        /// Writes 350 and 1400 into the first two words of the structure pointed to by word +12 of
        /// the object at GP+1156.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800314B8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.GP + 1156);
            c.V1 = mem.ReadU32(c.V0 + 12);
            c.V0 = 350;
            mem.WriteU32(c.V1, c.V0);
            c.V0 = 1400;
            mem.WriteU32(c.V1 + 4, c.V0);
            return;
        }
    }
}
