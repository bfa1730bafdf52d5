/*
 * Calls func_80046D74 with the caller's A0 and A1 = 1, sets V0 to 0, then passes the same context
 * to func_80040178.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80040028(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = 1;
        c.RA = 0x80040030;
        func_80046D74(c, m);
        c.V0 = 0;
        func_80040178(c, m);
    }
}
