/*
 * Loads a base pointer from 0x1F800000+0xA4 and works on the object at base+0x90, which it holds
 * in S2. It first reads a halfword through a byte-indexed table and calls func_80048214 when that
 * halfword is nonzero. Next, unless bit 0x200 of the word at (base+0xC)+0x28 is set, it calls
 * func_8002BA9C for each entry chosen by a bitmask, then calls func_80027888. Finally it clears
 * the field at +0x50 once, using 0xFFFFFFFF to mean empty.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800531E8(CpuContext c, IMemory m)
    {
        var a = (PSMemory)m;
        c.V1 = 0x1F800000U;
        c.V1 = a.ReadU32(c.V1 + 0xA4U);
        c.SP = unchecked(c.SP - 32U);
        a.WriteU32(c.SP + 0x1CU, c.RA);
        a.WriteU32(c.SP + 0x18U, c.S2);
        a.WriteU32(c.SP + 0x14U, c.S1);
        a.WriteU32(c.SP + 0x10U, c.S0);
        c.V0 = a.ReadU32(c.V1 + 0xCU);
        c.A0 = a.ReadU32(c.V1 + 0x8U);
        c.V0 = a.ReadU8(c.V0 + 0x6U);
        c.A0 = a.ReadU32(c.A0 + 0xB0U);
        // The table at (base+0x8)+0xB0 has 8-byte entries, and only the first halfword of an entry
        // is tested. For example, a byte of 3 reads the halfword at table+24.
        c.V0 = c.V0 << 3;
        c.V0 = unchecked(c.V0 + c.A0);
        c.V0 = a.ReadU16(c.V0 + 0x0000U);
        c.S2 = a.ReadU32(c.V1 + 0x90U);
        if (c.V0 != 0U)
        {
            c.RA = 0x80053234U;
            func_80048214(c, m);
        }

        // The chain is reloaded from memory because V0, V1 and A0 do not survive the call to
        // func_80048214.
        c.V0 = 0x1F800000U;
        c.V0 = a.ReadU32(c.V0 + 0xA4U);
        c.V0 = a.ReadU32(c.V0 + 0xCU);
        c.V0 = a.ReadU32(c.V0 + 0x28U);
        c.V0 = c.V0 & 0x200U;
        if (c.V0 == 0U)
        {
            c.V0 = a.ReadU32(c.S2 + 4U);
            c.V0 = a.ReadU8(c.V0 + 4U);
            if (c.V0 == 0U)
            {
                c.S0 = 0x00000000U;
            }
            else
            {
                c.S0 = 0x00000000U;
                c.S1 = c.S2;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Bit i of the byte at S2+8 selects entry i. Because the byte is shifted right
                    // by i, index 8 and above always read 0.
                    c.V0 = a.ReadU8(c.S2 + 0x8U);
                    c.V0 = (uint)((int)c.V0 >> (int)(c.S0 & 0x1F));
                    c.V0 = c.V0 & 0x1U;
                    if (c.V0 != 0U)
                    {
                        // S1 moves up by 4 on each pass, so entry i passes the word at
                        // S2+0x3C+4*i. For example, mask 0x05 with a count of 3 calls
                        // func_8002BA9C for the words at +0x3C and +0x44.
                        c.A0 = a.ReadU32(c.S1 + 0x3CU);
                        c.RA = 0x8005329CU;
                        func_8002BA9C(c, m);
                    }

                    c.V0 = a.ReadU32(c.S2 + 4U);
                    c.V0 = a.ReadU8(c.V0 + 4U);
                    c.S0 = c.S0 + 1U;
                    c.V0 = (uint)(c.S0 < c.V0 ? 1 : 0);
                    if (c.V0 == 0U)
                    {
                        break;
                    }

                    c.S1 = c.S1 + 4U;
                }

                c.S1 = c.S1 + 4U;
            }

            c.A0 = a.ReadU32(c.S2 + 0x4CU);
            c.RA = 0x800532C4U;
            func_80027888(c, m);
        }

        c.A0 = a.ReadU32(c.S2 + 0x50U);
        // 0xFFFFFFFF means empty. Any other value is passed to func_8006820C with A1 = 1 and then
        // reset, so a later run skips the call.
        c.S0 = 0xFFFFFFFFU;
        if (c.A0 != c.S0)
        {
            c.A1 = 0x00000001U;
            c.RA = 0x800532DCU;
            func_8006820C(c, m);
            a.WriteU32(c.S2 + 0x50U, c.S0);
        }

        c.RA = a.ReadU32(c.SP + 0x1CU);
        c.S2 = a.ReadU32(c.SP + 0x18U);
        c.S1 = a.ReadU32(c.SP + 0x14U);
        c.S0 = a.ReadU32(c.SP + 0x10U);
        c.SP = unchecked(c.SP + 32U);
    }
}
