/*
 * Calls func_8005E37C with arguments 375, 1, 0 and 32767, then closes a 24-byte stack frame that
 * was opened before this code runs.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082F80(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 375u;
        c.A1 = 1u;
        c.A2 = 0u;
        c.A3 = 32767u;
        c.RA = 2148020180u;
        func_8005E37C(c, m);
        // The return address comes from SP+16 of that earlier frame.
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}
