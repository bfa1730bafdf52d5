/*
 * When the halfword behind a fixed pointer equals 1, sets the state block's offset-28 flag to 1
 * and adds 15 to its offset-16 counter, then always calls func_80047210. Those are the flag and
 * counter that func_80015DB0's phase 2 consumes: the flag triggers one func_8004B54C call, and
 * each count lets offset 12 drop by another 8.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class MediEvil_pg
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001612C_pg(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory) m;
        c.SP = c.SP - 24u;
        c.A0 = 2148466688u;
        c.V0 = 2148466688u;
        c.V0 = a.ReadU32(c.V0 - 9432);
        c.V1 = 1u;
        a.WriteU32(c.SP + 16, c.RA);
        c.A1 = a.ReadU16(c.V0);
        c.A0 = a.ReadU32(c.A0 - 5768);
        if (c.A1 == c.V1)
        {
            c.V0 = a.ReadU32(c.A0 + 16);
            a.WriteU32(c.A0 + 28, c.A1);
            c.V0 = c.V0 + 15u;
            a.WriteU32(c.A0 + 16, c.V0);
        }
        c.RA = 2147574124u;
        MediEvil_game.func_80047210(c, m);
        c.RA = a.ReadU32(c.SP + 16);
        c.SP = c.SP + 24u;
        return;
    }
}
