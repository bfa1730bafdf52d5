/*
 * Runs a third per-child pass over the current node's children, making each one current while it
 * is handled. A child that is not marked by bit 524288 at +80 and has bit 0 clear in its word at
 * +84 may get func_8003CE2C, and then the handler at +156 of its record at +8. The parent is
 * parked at GP + 1388 and restored afterwards.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047988(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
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
        // The body runs before any test, so the first child at +60 must be nonzero.
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.V0 = c.V0 & c.S0;
            if (c.V0 == 0u)
            {
                c.V1 = a.ReadU32(c.V1 + 84u);
                c.V0 = c.V1 & 1u;
                // With bit 0 of +84 set, nothing is called for this child.
                if (c.V0 != 0u)
                {
                    c.V0 = c.V1 & 48u;
                }
                else
                {
                    c.V0 = c.V1 & 48u;
                    // func_8003CE2C runs when either bit of mask 48 is set (flags 0x10, 0x20 or
                    // 0x30). The +156 handler runs after it either way.
                    if (c.V0 != 0u)
                    {
                        c.RA = 0x800479F4u;
                        func_8003CE2C(c, m);
                    }
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 8u);
                    c.V0 = a.ReadU32(c.V0 + 156u);
                    if (c.V0 != 0u)
                    {
                        c.RA = 0x80047A20u;
                        Dispatcher.Call(c, m, c.V0);
                    }
                }
            }
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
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
