/*
 * Pops the last entry pushed by func_80047F60 back into the current-node slot and decrements the
 * count at GP + 1380. Each call must follow a matching push.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047F98(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.A0 = 2148466688u;
        c.V1 = a.ReadU32(c.GP + 1380u);
        c.A0 = c.A0 - 6180u;
        // With a count of 3, the entry at base + 8 is read and the count becomes 2.
        c.V1 = c.V1 - 1u;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.A0;
        c.V0 = a.ReadU32(c.V0);
        a.WriteU32(c.GP + 1380u, c.V1);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
    }
}
