/*
 * Runs a second per-child pass over the current node's children, making each child current while
 * it is handled. For each child not marked by bit 524288 at +80, it calls the handler at +148 of
 * the child's record at +8, and then the handler at +8 of the object at +108. As in func_80047770,
 * the parent is parked at GP + 1388 and restored when the walk ends.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8004788C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 20u, c.RA);
        a.WriteU32(c.SP + 16u, c.S0);
        c.V1 = a.ReadU32(c.V0 + 60u);
        c.S0 = 524288u;
        a.WriteU32(c.GP + 1388u, c.V0);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V1);
        // The body runs before any test, so the parent's first-child word at +60 must be nonzero
        // on entry.
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 & c.S0;
            if (c.V0 == 0u)
            {
                c.V0 = a.ReadU32(c.V1 + 8u);
                c.A0 = a.ReadU32(c.V0 + 148u);
                if (c.A0 != 0u)
                {
                    c.V1 = a.ReadU32(c.V1 + 128u);
                    if (c.V1 != 0u)
                    {
                        c.V0 = a.ReadU8(c.V1 + 164u);
                        // 179 clears bits 2, 3 and 6 of the byte at +164; for example 0xFF becomes
                        // 0xB3. This happens only when a +148 handler exists.
                        c.V0 = c.V0 & 179u;
                        a.WriteU8(c.V1 + 164u, (byte)c.V0);
                    }
                    c.RA = 0x80047914u;
                    Dispatcher.Call(c, m, c.A0);
                }
                c.V0 = 528482304u;
                c.V0 = a.ReadU32(c.V0 + 164u);
                c.V0 = a.ReadU32(c.V0 + 108u);
                // The +108 pointer is also left at GP + 1392, where it stays after the walk.
                a.WriteU32(c.GP + 1392u, c.V0);
                if (c.V0 != 0u)
                {
                    c.A0 = a.ReadU32(c.V0 + 8u);
                    if (c.A0 != 0u)
                    {
                        c.RA = 0x8004794Cu;
                        Dispatcher.Call(c, m, c.A0);
                    }
                }
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            // Unlike func_80047770, the next sibling is read through the current-node slot after
            // the handlers. A handler that changes that slot therefore changes where the walk
            // goes.
            c.V0 = a.ReadU32(c.V0 + 4u);
            c.At = 528482304u;
            a.WriteU32(c.At + 164u, c.V0);
        } while (c.V0 != 0u);
        c.V0 = a.ReadU32(c.GP + 1388u);
        c.RA = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        c.SP = c.SP + 24u;
    }
}
