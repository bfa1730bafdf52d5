/*
 * Passes A1 as the argument first to func_80099B84 and then to func_80099BC8, and always returns
 * V0 = 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023358(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24U;
        a.WriteU32(c.SP + 16U, c.S0);
        // A1 is kept in S0, which is saved and restored around the calls, so the second call gets
        // the same argument even if the first changes A0 or A1.
        c.S0 = c.A1;
        a.WriteU32(c.SP + 20U, c.RA);
        c.A0 = c.S0;
        c.RA = 2147627888U;
        func_80099B84(c, m);
        c.A0 = c.S0;
        c.RA = 2147627896U;
        func_80099BC8(c, m);
        c.RA = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        c.V0 = 1U;
        c.SP = c.SP + 24U;
    }
}
