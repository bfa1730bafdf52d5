/*
 * Closes the 24-byte frame opened by func_80082FE4, restoring RA and S0. This runs when the global
 * word that function tests is zero.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80083084(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
    }

}
