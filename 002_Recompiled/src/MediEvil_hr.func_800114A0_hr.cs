/*
 * Calls func_8003C3F4 on the record at +0x90 of the object pointed to at 0x1F8000A4, then
 * func_8008C7E4 on that record's +0x38 area. The record pointer is kept in S0, saved in the frame,
 * so it is still valid after the first call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800114A0_hr(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = ps.ReadU32(c.V0 + 0xA4);
        c.SP -= 0x18;
        ps.WriteU32(c.SP + 0x14, c.RA);
        ps.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = ps.ReadU32(c.V0 + 0x90);
        c.A0 = c.S0;
        c.RA = 0x800114C0;
        MediEvil_game.func_8003C3F4(c, m);
        c.A0 = c.S0 + 0x38;
        c.RA = 0x800114C8;
        MediEvil_game.func_8008C7E4(c, m);
        c.RA = ps.ReadU32(c.SP + 0x14);
        c.S0 = ps.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
    }
}
