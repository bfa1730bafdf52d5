/*
 * Makes each child of the current node current in turn and calls func_80047B1C on it. Every child
 * gets bit 524288 of +80 set and its +160 handler run. The parent is parked at GP + 1388 and
 * restored at the end.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047ABC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.V1 = a.ReadU32(c.V0 + 60u);
        a.WriteU32(c.GP + 1388u, c.V0);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V1);
        // There is no empty-list test, so the first child at +60 must be nonzero. The next child
        // is read through the current slot after the call.
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x80047AE4u;
            func_80047B1C(c, m);
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.At = 528482304u;
            a.WriteU32(c.At + 164u, c.V0);
        } while (c.V0 != 0u);
        c.V0 = a.ReadU32(c.GP + 1388u);
        c.RA = a.ReadU32(c.SP + 16u);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        c.SP = c.SP + 24u;
    }
}
