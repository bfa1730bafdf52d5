/*
 * Pushes the current-node slot onto a stack of words at 2148466688 − 6180, indexed by the count at
 * GP + 1380. It then makes A0 the current node. func_80047F98 pops the entry back.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047F60(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.GP + 1380u);
        c.A2 = 528482304u;
        c.A2 = a.ReadU32(c.A2 + 164u);
        c.V0 = c.V0 - 6180u;
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.A0);
        // Each entry is 4 bytes, so with a count of 2 the old value goes to base + 8 and the count
        // becomes 3.
        c.V1 = c.A1 << 2;
        c.A1 = c.A1 + 1u;
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.V1, c.A2);
        a.WriteU32(c.GP + 1380u, c.A1);
    }
}
