/*
 * Forwards A1 to func_8005CEE0 as its A0 argument, leaving V0 as that call returns it, with RA
 * saved in a 24-byte frame around the call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800233AC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24U;
        a.WriteU32(c.SP + 16U, c.RA);
        c.A0 = c.A1;
        c.RA = 2147627964U;
        func_8005CEE0(c, m);
        c.RA = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
}
