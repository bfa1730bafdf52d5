/*
 * Walks the child list of the node held in the current-node slot (the word at 528482304 + 164) and
 * runs each child's handlers, making each child current in turn. The parent is parked at GP + 1388
 * for the walk and written back to the slot at the end. Callees find the child through that slot,
 * so the slot must hold the child before each call. Children whose flag word at +80 has bit 524288
 * set are passed over. The first child comes from the parent's +60, and an empty list skips the
 * loop.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047770(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 60u);
        // GP + 1388 is the same word the other child walkers below use to park the parent.
        a.WriteU32(c.GP + 1388u, c.V0);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.S0);
        if (c.S0 == 0u)
        {
            c.S2 = 524288u;
        }
        else
        {
            c.S2 = 524288u;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = 528482304u;
                c.V1 = a.ReadU32(c.V1 + 164u);
                c.V0 = a.ReadU32(c.V1 + 80u);
                // The next sibling (+4) is taken before any handler runs, so a handler that
                // unlinks or relinks this child does not change which child comes next.
                c.S0 = a.ReadU32(c.V1 + 4u);
                c.V0 = c.V0 & c.S2;
                if (c.V0 == 0u)
                {
                    c.A0 = a.ReadU32(c.V1 + 128u);
                    c.S1 = a.ReadU32(c.V1 + 8u);
                    if (c.A0 != 0u)
                    {
                        c.V0 = a.ReadU8(c.A0 + 164u);
                        // 204 keeps bits 2, 3, 6 and 7 and clears bits 0, 1, 4 and 5 of the flag
                        // byte at +164 of the object found at +128; for example 0x3F becomes 0x0C.
                        c.V0 = c.V0 & 204u;
                        a.WriteU8(c.A0 + 164u, (byte)c.V0);
                        c.RA = 0x800477E8u;
                        // func_8004528C is entered with A0 still holding the +128 object.
                        func_8004528C(c, m);
                        c.RA = 0x800477F0u;
                        func_80043E4C(c, m);
                    }
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 132u);
                    if (c.V0 != 0u)
                    {
                        c.RA = 0x80047814u;
                        func_80046408(c, m);
                    }
                    c.V0 = 528482304u;
                    c.V0 = a.ReadU32(c.V0 + 164u);
                    c.V0 = a.ReadU32(c.V0 + 116u);
                    // If +116 is set, the function pointer at +144 of the record at +8 is called
                    // when present, and func_80047124 runs in its place when it is zero.
                    if (c.V0 != 0u)
                    {
                        c.V0 = a.ReadU32(c.S1 + 144u);
                        if (c.V0 != 0u)
                        {
                            c.RA = 0x80047848u;
                            Dispatcher.Call(c, m, c.V0);
                        }
                        else
                        {
                            c.RA = 0x80047858u;
                            func_80047124(c, m);
                        }
                    }
                }
                c.At = 528482304u;
                // Storing the saved sibling advances the walk and also sets the slot that the next
                // pass reads.
                a.WriteU32(c.At + 164u, c.S0);
            } while (c.S0 != 0u);
        }
        c.V0 = a.ReadU32(c.GP + 1388u);
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.At = 528482304u;
        a.WriteU32(c.At + 164u, c.V0);
        c.SP = c.SP + 32u;
    }
}
