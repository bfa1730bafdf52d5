/*
 * Runs a fixed chain of calls, skipping some of them when A0 is nonzero; A0 is kept in S0 across
 * the calls. It first increments the counter at offset 4 of the structure at base-4580 and clears
 * the word at GP+1484. With A0 zero, extra calls run before and after func_800610C4, func_800A24AC
 * and func_800A0480, including func_8009FD78 on the word at GP+1892. Every path then passes the
 * word at GP+1504 to func_8009FD78 and func_800514FC.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002395C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24U;
        c.V1 = 2148466688U;
        c.V1 = c.V1 - 4580;
        a.WriteU32(c.SP + 20U, c.RA);
        a.WriteU32(c.SP + 16U, c.S0);
        c.V0 = a.ReadU32(c.V1 + 4U);
        c.S0 = c.A0;
        c.V0 = c.V0 + 1U;
        a.WriteU32(c.V1 + 4U, c.V0);
        c.RA = 2147629444U;
        func_80031D70(c, m);
        a.WriteU32(c.GP + 1484U, 0U);
        c.RA = 2147629456U;
        func_80075B2C(c, m);
        if (c.S0 == 0)
        {
            c.RA = 2147629472U;
            func_800A08EC(c, m);
            c.RA = 2147629480U;
            func_800A3CE4(c, m);
            c.RA = 2147629488U;
            func_8007A4A0(c, m);
            c.A0 = a.ReadU32(c.GP + 1892U);
            c.RA = 2147629500U;
            func_8009FD78(c, m);
        }

        c.RA = 2147629508U;
        func_800610C4(c, m);
        c.RA = 2147629516U;
        func_800A24AC(c, m);
        c.RA = 2147629524U;
        func_800A0480(c, m);
        if (c.S0 == 0)
        {
            c.RA = 2147629540U;
            func_800414D4(c, m);
            c.A0 = a.ReadU32(c.GP + 1504U);
            c.RA = 2147629552U;
            func_800A05A8(c, m);
        }

        // The word at GP+1504 is read again before each call rather than kept in a register.
        c.A0 = a.ReadU32(c.GP + 1504U);
        c.RA = 2147629564U;
        func_8009FD78(c, m);
        c.A0 = a.ReadU32(c.GP + 1504U);
        c.RA = 2147629576U;
        func_800514FC(c, m);
        c.RA = 2147629584U;
        func_80041844(c, m);
        c.RA = 2147629592U;
        func_800246C0(c, m);
        c.RA = 2147629600U;
        func_80071788(c, m);
        c.RA = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
}
