/*
 * Calls func_8005E37C with arguments 376, 1, 0 and 32767, then pops a 24-byte frame that this code
 * did not itself open.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082F88(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A0 = 376u;
        c.A1 = 1u;
        c.A2 = 0u;
        c.A3 = 32767u;
        c.RA = 2148020180u;
        func_8005E37C(c, m);
        // RA is reloaded from SP+16, so the caller must have saved it there.
        c.RA = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
        return;
    }
}
