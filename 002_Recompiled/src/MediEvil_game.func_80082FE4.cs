/*
 * Opens a 24-byte frame, saving S0 and RA, and keeps the argument in S0. It then hands off to
 * func_8008300C, or to func_80083084 when a global word is zero; either of these closes the frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80082FE4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
            c.V0 = 2148466688u;
            c.V0 = mem.ReadU32(c.V0 - 8056u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            // When the word is zero, all the work is skipped, because func_80083084 only unwinds.
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.SP + 20u, c.RA);
                func_80083084(c, m);
                return;
            }
            mem.WriteU32(c.SP + 20u, c.RA);
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            func_8008300C(c, m);
            return;
    }

}
