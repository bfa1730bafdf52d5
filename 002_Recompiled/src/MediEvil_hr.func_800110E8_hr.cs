/*
 * First passes the word at +4 of the global block pointed to by 0x800EE978 to func_80053A48, then
 * releases the two slots at +0x38 and +0x3C of that block. Each slot uses 0xFFFFFFFF as its empty
 * value. A non-empty slot is passed to func_8006820C with A1 = 0 and then reset to 0xFFFFFFFF, so
 * a repeated call skips both slots.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_hr
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110E8_hr(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        c.SP -= 0x20;
        c.V0 = 0x800F0000;
        ps.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = ps.ReadU32(c.V0 - 0x1688);
        ps.WriteU32(c.SP + 0x18, c.RA);
        ps.WriteU32(c.SP + 0x14, c.S1);
        c.A0 = ps.ReadU32(c.S0 + 0x4);
        // The empty value lives in S1, a register preserved across calls, so it stays available
        // for both comparisons and both stores.
        c.S1 = uint.MaxValue;
        c.RA = 0x8001110C;
        MediEvil_game.func_80053A48(c, m);
        c.A0 = ps.ReadU32(c.S0 + 0x38);
        if (c.A0 != c.S1)
        {
            c.A1 = 0;
            c.RA = 0x80011124;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S0 + 0x38, c.S1);
        }
        c.A0 = ps.ReadU32(c.S0 + 0x3C);
        if (c.A0 != c.S1)
        {
            c.A1 = 0;
            c.RA = 0x80011140;
            MediEvil_game.func_8006820C(c, m);
            ps.WriteU32(c.S0 + 0x3C, c.S1);
        }
        c.RA = ps.ReadU32(c.SP + 0x18);
        c.S1 = ps.ReadU32(c.SP + 0x14);
        c.S0 = ps.ReadU32(c.SP + 0x10);
        c.SP += 0x20;
    }
}
