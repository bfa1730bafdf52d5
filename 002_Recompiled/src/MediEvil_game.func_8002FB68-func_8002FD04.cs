/*
 * Fills a record reached through the word at GP+1156 from two lookup tables. func_8002FB68 scans a
 * ten-entry table, last entry first, for a halfword key equal to the record's first word, stores
 * the chosen entry and clears flag bits, then walks a zero-terminated second table for a matching
 * descriptor. A found descriptor supplies two halfwords, flag bits and a word written into a slot
 * picked through a pointer array; otherwise the flags take a word from the chosen entry and the
 * slot gets a fixed value.
 */
namespace Recompiled
{
    using System.Runtime.CompilerServices;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Memory;
    
    #pragma warning disable CS0219
    
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002FB68(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.V1 = 9u;
            c.V0 = 2148335616u;
            c.A3 = c.V0 + 19944u;
            c.V0 = mem.ReadU32(c.GP + 1156u);
            // A0 starts at entry 9 (9 × 8 = 72) and V1 holds that index, so the scan runs from
            // index 9 down to 0.
            c.A0 = c.A3 + 72u;
            c.A2 = mem.ReadU32(c.V0 + 12u);
            c.A1 = mem.ReadU32(c.V0);
            bool found = false;
            while (true)
    {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ((uint)((short)(mem.ReadU16(c.A0 + 4u))));
                if (c.V0 == c.A1)
                {
                    c.V0 = c.V1 << 3;
                    found = true;
                    break;
                }
                c.V0 = c.V1 << 3;
                c.V1 = c.V1 - 1u;
                if (((int)c.V1) < 0)
                {
                    break;
                }
                c.A0 = c.A0 - 8u;
            }
            // With no match V1 ends at -1, so V0 becomes 0xFFFFFFF8 and the stored pointer is A3 -
            // 8, one entry before the table; a match at index 3 gives A3 + 24.
            if (!found)
            {
                c.A0 = c.A0 - 8u;
                c.V0 = c.V1 << 3;
            }
            c.V0 = c.V0 + c.A3;
            // The mask is the complement of 0x3FF8, so bits 3 through 13 of the flag word at A2+4
            // are cleared.
            c.V1 = 4294950919u;
            mem.WriteU32(c.A2 + 0u, c.V0);
            c.V0 = mem.ReadU32(c.A2 + 4u);
            c.A0 = mem.ReadU32(c.A2 + 0u);
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A2 + 4u, c.V0);
            c.V0 = mem.ReadU16(c.A0 + 6u);
            c.A3 = 0u;
            mem.WriteU16(c.A2 + 16u, ((ushort)(c.V0 & 0xFFFF)));
            c.V0 = 2148335616u;
            c.V1 = ((uint)((short)(mem.ReadU16(c.V0 + 20024u))));
            if (c.V1 == 0u)
            {
                c.A0 = c.V0 + 20024u;
            }
            else
            {
                c.A0 = c.V0 + 20024u;
                // A descriptor whose first halfword is -2 matches without being compared to the
                // word at T0+84.
                c.T2 = 4294967294u;
                c.V0 = 2148466688u;
                c.T1 = mem.ReadU32(c.V0 - 4564u);
                c.T0 = mem.ReadU32(c.GP + 1136u);
                c.V0 = ((uint)((short)(mem.ReadU16(c.A0 + 0u))));
                // Entries are 8 bytes, with a key halfword at +0 and a descriptor pointer at +4; a
                // zero key ends the table and the first matching descriptor wins.
                do
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    if (c.V0 == c.T1)
                    {
                        c.A1 = mem.ReadU32(c.A0 + 4u);
                        c.V1 = ((uint)((short)(mem.ReadU16(c.A1 + 0u))));
                        if (c.V1 != c.T2)
                        {
                            c.V0 = mem.ReadU32(c.T0 + 84u);
                        }
                        if (c.V1 == c.T2 || c.V1 == c.V0)
                        {
                            c.A3 = c.A1;
                            break;
                        }
                    }
                    c.A0 = c.A0 + 8u;
                    c.V0 = ((uint)((short)(mem.ReadU16(c.A0 + 0u))));
                }
                while (c.V0 != 0u);
            }
            if (c.A3 != 0u)
            {
                c.V0 = mem.ReadU16(c.A3 + 2u);
                mem.WriteU16(c.A2 + 24u, ((ushort)(c.V0 & 0xFFFF)));
                c.V0 = mem.ReadU16(c.A3 + 4u);
                c.V1 = ((uint)((short)(mem.ReadU16(c.A2 + 24u))));
                mem.WriteU16(c.A2 + 26u, ((ushort)(c.V0 & 0xFFFF)));
                c.V0 = c.V0 << 16;
                c.V0 = ((uint)(((int)c.V0) >> 16));
                // Bit 3 is set only when the halfwords copied to +24 and +26 differ as signed
                // values.
                if (c.V1 != c.V0)
                {
                    c.V0 = mem.ReadU32(c.A2 + 4u);
                    c.V0 = c.V0 | 8u;
                    mem.WriteU32(c.A2 + 4u, c.V0);
                }
                c.V0 = mem.ReadU32(c.A2 + 4u);
                c.V1 = mem.ReadU32(c.A3 + 8u);
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A2 + 4u, c.V0);
                // The signed halfword at +4 of the chosen first-table entry indexes a 4-byte
                // pointer array, so index 5 reads the pointer at base + 20, and that object's +12
                // word is replaced.
                c.V0 = mem.ReadU32(c.A2 + 0u);
                c.V1 = 2148335616u;
                c.V0 = ((uint)((short)(mem.ReadU16(c.V0 + 4u))));
                c.V1 = c.V1 + 19568u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.V0 + 0u);
                c.V0 = mem.ReadU32(c.A3 + 12u);
                mem.WriteU32(c.V1 + 12u, c.V0);
                return;
            }
            // Reached when no descriptor matched or the second table is empty; the flags take the
            // chosen entry's first word instead.
            c.V1 = mem.ReadU32(c.A2 + 0u);
            c.V0 = mem.ReadU32(c.A2 + 4u);
            c.V1 = mem.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 | c.V1;
            c.V1 = mem.ReadU32(c.A2 + 0u);
            mem.WriteU32(c.A2 + 4u, c.V0);
            c.V0 = 2148335616u;
            c.V1 = ((uint)((short)(mem.ReadU16(c.V1 + 4u))));
            c.V0 = c.V0 + 19568u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = 2147680256u;
            c.V1 = mem.ReadU32(c.V1 + 0u);
            c.V0 = c.V0 - 756u;
            mem.WriteU32(c.V1 + 12u, c.V0);
        }
        /// <summary>
        /// Returns at once without touching registers or memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8002FD04(CpuContext c, IMemory m)
        {
        }
    }
}
