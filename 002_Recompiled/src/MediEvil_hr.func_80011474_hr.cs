/*
 * Passes the +0x38 area of the record at +0x90 of the object pointed to at 0x1F8000A4 to
 * func_8008CFE0. This is the same area func_8001133C hands to func_8008D474 and func_8008C830.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011474_hr(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ps.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18;
        ps.WriteU32(c.SP + 0x10, c.RA);
        c.A0 = ps.ReadU32(c.V0 + 0x90);
        c.A0 = c.A0 + 0x38;
        c.RA = 0x80011490;
        MediEvil_game.func_8008CFE0(c, m);
        c.RA = ps.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
