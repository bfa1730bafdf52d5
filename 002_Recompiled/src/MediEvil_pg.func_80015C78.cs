/*
 * Moves three words of a state block forward each call, then fills fields of a run of 48-byte
 * elements from a table of signed halfwords. Each halfword is scaled by one of those state words.
 * The block is the word at offset 144 of the structure whose address is stored at offset 164 of a
 * fixed base. The block's offset-0 word leads to both the element array and its count. The method
 * keeps no state of its own and always returns with 0 in V0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015C78(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.A0 = a.ReadU32(c.V0 + 144);
        c.A3 = a.ReadU32(c.A0 + 40);
        c.A1 = a.ReadU32(c.A0 + 44);
        c.V1 = a.ReadU32(c.A0 + 48);
        // The additions use the values read before these writes, so A3 and A1 still hold the old
        // offset-40 and offset-44 words, which become the loop's starting table indices.
        c.V0 = c.A3 + 277u;
        a.WriteU32(c.A0 + 40, c.V0);
        c.V0 = c.A1 + 133u;
        a.WriteU32(c.A0 + 44, c.V0);
        c.V0 = a.ReadU32(c.A0 + 52);
        // Offset 48 is first clamped to at most 511 and then, if it is still at least 128, lowered
        // by 3. For example 600 becomes 511 and then 508, 200 becomes 197, and 100 stays 100.
        c.V1 = (c.V1 < 512u ? 1u : 0u);
        c.V0 = c.V0 + 3u;
        if (c.V1 != 0u)
        {
            a.WriteU32(c.A0 + 52, c.V0);
        }
        else
        {
            a.WriteU32(c.A0 + 52, c.V0);
            c.V0 = 511u;
            a.WriteU32(c.A0 + 48, c.V0);
        }
        c.V1 = a.ReadU32(c.A0 + 48);
        c.V0 = (c.V1 < 128u ? 1u : 0u);
        if (c.V0 != 0u)
        {
            c.V0 = c.V1 - 3u;
        }
        else
        {
            c.V0 = c.V1 - 3u;
            a.WriteU32(c.A0 + 48, c.V0);
        }
        c.V0 = a.ReadU32(c.A0);
        c.V0 = a.ReadU32(c.V0 + 8);
        c.A2 = 1u;
        c.V0 = a.ReadU8(c.V0 + 3);
        // T1 keeps the adjusted offset-48 value as the scale for every element, and T2 is the
        // element count byte minus 2.
        c.T1 = a.ReadU32(c.A0 + 48);
        c.T2 = c.V0 - 2u;
        c.V0 = (c.A2 < c.T2 ? 1u : 0u);
        // The loop is skipped unless 1 < T2, so a count byte of 5 gives T2 = 3 and runs for A2 = 1
        // and 2, filling elements 1 and 2 but not element 0.
        if (c.V0 == 0u)
        {
            c.V0 = 2148401152u;
        }
        else
        {
            c.V0 = 2148401152u;
            c.T3 = c.V0 + 4576u;
            c.T0 = c.A1 + 1157u;
            c.A1 = 48u;
            c.A3 = c.A3 + 1301u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The index is masked to 4096 entries of 4 bytes each, and only the first halfword
                // of each entry is read, sign-extended before the signed multiply.
                c.V0 = c.A3 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T3;
                c.V0 = (uint) (short) a.ReadU16(c.V0);
                long temp_lo = (long) (int) c.V0 * (long) (int) c.T1;
                c.LO = (uint) temp_lo;
                c.HI = (uint) ((ulong) temp_lo >> 32);
                c.V0 = a.ReadU32(c.A0);
                c.V0 = a.ReadU32(c.V0 + 44);
                c.V0 = c.A1 + c.V0;
                c.T4 = c.LO;
                // Only the low 16 bits of the shifted product are stored, and those bits are the
                // same for a signed or an unsigned shift. For example, table value 4096 times
                // scale 200 gives 819200, which shifted right by 13 stores 100.
                c.V1 = c.T4 >> 13;
                a.WriteU16(c.V0 + 32, (ushort) c.V1);
                c.V0 = c.T0 & 4095u;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T3;
                c.V0 = (uint) (short) a.ReadU16(c.V0);
                long temp_lo_1 = (long) (int) c.V0 * (long) (int) c.T1;
                c.LO = (uint) temp_lo_1;
                c.HI = (uint) ((ulong) temp_lo_1 >> 32);
                c.V0 = a.ReadU32(c.A0);
                c.V1 = a.ReadU32(c.V0 + 44);
                // Both indices step by 1024, a quarter of the masked range, for each element.
                c.A3 = c.A3 + 1024u;
                c.V1 = c.A1 + c.V1;
                c.T4 = c.LO;
                c.V0 = c.T4 >> 13;
                a.WriteU16(c.V1 + 34, (ushort) c.V0);
                c.V0 = a.ReadU32(c.A0);
                c.A2 = c.A2 + 1u;
                c.V0 = a.ReadU32(c.V0 + 44);
                c.T0 = c.T0 + 1024u;
                c.V0 = c.A1 + c.V0;
                // Each element's halfword at offset 36 is cleared, so the three halfwords at
                // offsets 32, 34 and 36 are rewritten together.
                a.WriteU16(c.V0 + 36, (ushort) 0);
                c.V0 = (c.A2 < c.T2 ? 1u : 0u);
                if (c.V0 == 0u)
                {
                    break;
                }
                else
                {
                    c.A1 = c.A1 + 48u;
                    continue;
                }
            }
            c.A1 = c.A1 + 48u;
        }
        c.V0 = 0u;
        return;
    }
}
