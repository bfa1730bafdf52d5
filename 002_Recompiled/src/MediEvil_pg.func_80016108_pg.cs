/*
 * Restores S0 through S6 from the same frame offsets func_80015DB0 uses and releases its 56 bytes,
 * without touching RA, FP or S7.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016108_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        c.S6 = a.ReadU32(c.SP + 40);
        c.S5 = a.ReadU32(c.SP + 36);
        c.S4 = a.ReadU32(c.SP + 32);
        c.S3 = a.ReadU32(c.SP + 28);
        c.S2 = a.ReadU32(c.SP + 24);
        c.S1 = a.ReadU32(c.SP + 20);
        c.S0 = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 56u;
        return;
    }
}
