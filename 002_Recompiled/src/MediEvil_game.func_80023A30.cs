/*
 * Calls eleven functions in a fixed order, setting no arguments and checking no results, with RA
 * saved in a 24-byte frame across them. Since no register is set between calls, whatever one call
 * leaves in the argument registers reaches the next, so their order matters.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80023A30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.SP = c.SP - 24U;
        a.WriteU32(c.SP + 16U, c.RA);
        c.RA = 2147629632U;
        func_800646B4(c, m);
        c.RA = 2147629640U;
        func_8004EC8C(c, m);
        c.RA = 2147629648U;
        func_8002D0A0(c, m);
        c.RA = 2147629656U;
        func_80040B5C(c, m);
        c.RA = 2147629664U;
        func_80065904(c, m);
        c.RA = 2147629672U;
        func_80075A88(c, m);
        c.RA = 2147629680U;
        func_8004D3D8(c, m);
        c.RA = 2147629688U;
        func_8005E314(c, m);
        c.RA = 2147629696U;
        func_80069BB8(c, m);
        c.RA = 2147629704U;
        func_800716FC(c, m);
        c.RA = 2147629712U;
        func_8009BF68(c, m);
        c.RA = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
}
