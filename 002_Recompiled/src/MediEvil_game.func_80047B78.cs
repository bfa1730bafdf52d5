/*
 * Clears bit 524288 from the current node's flags at +80, undoing func_80047B1C. It then calls the
 * +160 handler of the node's record at +8 with A0 = 1, and func_800482FC with A0 = 1.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047B78(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 24u;
        c.A1 = 4294377472u;
        c.V1 = 528482304u;
        c.V1 = a.ReadU32(c.V1 + 164u);
        // 4294377472 is 0xFFF70000, so with 65535 the mask is 0xFFF7FFFF. That mask differs from
        // all ones only in bit 524288 (0x80000).
        c.A1 = c.A1 | 65535u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V0 = a.ReadU32(c.V1 + 80u);
        c.A0 = a.ReadU32(c.V1 + 8u);
        c.V0 = c.V0 & c.A1;
        a.WriteU32(c.V1 + 80u, c.V0);
        c.V0 = a.ReadU32(c.A0 + 160u);
        if (c.V0 != 0u)
        {
            c.A0 = 1u;
            c.RA = 0x80047BB8u;
            Dispatcher.Call(c, m, c.V0);
        }
        c.A0 = 1u;
        c.RA = 0x80047BC0u;
        func_800482FC(c, m);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
