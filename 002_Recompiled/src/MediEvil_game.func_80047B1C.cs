/*
 * Marks the current node with bit 524288 in its flags at +80, the bit the child walkers use to
 * pass a node over. It then calls the +160 handler of its record at +8 with A0 = 1, func_800482FC
 * with A0 = 0, and func_80047064 with A0 = 1. func_80047B78 clears the flag again.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047B1C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        c.A0 = 524288u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.A1 = a.ReadU32(c.V1 + 8u);
        // OR leaves every other bit in place, so a node that is already marked keeps the same
        // flags.
        c.V0 = c.V0 | c.A0;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 160u);
        if (c.V0 != 0u)
        {
            c.A0 = 1u;
            c.RA = 0x80047B58u;
            Dispatcher.Call(c, m, c.V0);
        }
        c.A0 = 0u;
        c.RA = 0x80047B60u;
        func_800482FC(c, m);
        c.A0 = 1u;
        c.RA = 0x80047B68u;
        func_80047064(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
