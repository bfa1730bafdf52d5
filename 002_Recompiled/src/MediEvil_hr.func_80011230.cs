/*
 * Forwards the caller's A0 to func_8003BDC8 with A1 = 1, A2 = 0 and A3 = 1, saving RA in a
 * 0x18-byte frame around the call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011230(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.SP -= 0x18;
        c.A1 = 0x1;
        c.A2 = 0;
        ps.WriteU32(c.SP + 0x10, c.RA);
        c.A3 = c.A1;
        c.RA = 0x80011248;
        MediEvil_game.func_8003BDC8(c, m);
        c.RA = ps.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
