/*
 * Runs a fixed sequence of calls around the record chosen by the word at offset 16 of the
 * structure at base-4580, then clears several flags. It reads that record's words at +20 and +24
 * from a 100-byte-stride table at S0. It hands the first to func_8002CF08 and, when nonzero, the
 * second to func_80064148.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002353C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 32U;
        c.V0 = 2148466688U;
        a.WriteU32(c.SP + 20U, c.S1);
        c.S1 = c.V0 - 4580;
        a.WriteU32(c.SP + 24U, c.RA);
        a.WriteU32(c.SP + 16U, c.S0);
        c.A0 = a.ReadU32(c.S1 + 16U);
        c.S0 = 2148401152U;
        c.RA = 2147628384U;
        func_80065660(c, m);
        c.S0 = c.S0 - 22924;
        c.RA = 2147628392U;
        func_80075958(c, m);
        c.RA = 2147628400U;
        func_80064138(c, m);
        c.RA = 2147628408U;
        func_8004CF90(c, m);
        c.RA = 2147628416U;
        func_80040998(c, m);
        // The shifts and adds compute index*100 as ((i*3)*8+i)*4, so index 2 selects S0+200; the
        // index is read again after the calls rather than reused.
        c.V1 = a.ReadU32(c.S1 + 16U);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32(c.V0 + 20U);
        c.RA = 2147628460U;
        func_8002CF08(c, m);
        c.RA = 2147628468U;
        func_8002D21C(c, m);
        c.V1 = a.ReadU32(c.S1 + 16U);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S0;
        c.A0 = a.ReadU32(c.V0 + 24U);
        if (c.A0 != 0)
        {
            c.A1 = 0U;
            c.RA = 2147628524U;
            func_80064148(c, m);
        }

        c.V0 = a.ReadU32(c.GP + 1504U);
        c.V0 = a.ReadU32(c.V0 + 124U);
        // The halfword is sign-extended and then masked to 12 bits, so the stored value is
        // 0..4095; -1 becomes 4095.
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 54U);
        c.V0 = c.V0 & 4095U;
        a.WriteU32(c.S1 + 12U, c.V0);
        c.RA = 2147628560U;
        func_80022AE8(c, m);
        c.RA = 2147628568U;
        func_80071458(c, m);
        c.V0 = 2148466688U;
        a.WriteU32(c.V0 - 4360, 0U);
        c.V0 = a.ReadU32(c.S1 + 44U);
        // This mask clears only the bit of value 4 in the word at S1+44.
        c.V1 = 4294967291U;
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.S1 + 44U, c.V0);
        c.RA = a.ReadU32(c.SP + 24U);
        c.S1 = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        a.WriteU32(c.GP + 1484U, 0U);
        a.WriteU32(c.GP + 1160U, 0U);
        c.SP = c.SP + 32U;
    }
}
