/*
 * Passes 380, 1, 0 and 32767 to func_8005E37C, then pops a 24-byte frame that this code never
 * pushed.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082FA8(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 380u;
        c.A1 = 1u;
        c.A2 = 0u;
        c.A3 = 32767u;
        c.RA = 2148020180u;
        func_8005E37C(c, m);
        // RA must already have been stored at SP+16.
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}
