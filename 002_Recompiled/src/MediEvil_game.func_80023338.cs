/*
 * Calls func_8009B23C and turns its V0 into 1 when nonzero and 0 otherwise, keeping the caller's
 * RA in a 24-byte stack frame across the call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023338(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24U;
        a.WriteU32(c.SP + 16U, c.RA);
        c.RA = 2147627848U;
        func_8009B23C(c, m);
        c.RA = a.ReadU32(c.SP + 16U);
        c.V0 = 0U < c.V0 ? 1U : 0U;
        c.SP = c.SP + 24U;
    }
}
