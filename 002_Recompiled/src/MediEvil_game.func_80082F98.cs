/*
 * Calls func_8005E37C with 378, 1, 0 and 32767 as its four arguments, then removes a 24-byte frame
 * opened earlier.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082F98(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 378u;
        c.A1 = 1u;
        c.A2 = 0u;
        c.A3 = 32767u;
        c.RA = 2148020180u;
        func_8005E37C(c, m);
        // RA comes back from SP+16, which must already hold it.
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}
