/*
 * Works over two circular lists whose head words sit at 2148466688 − 6164 and 2148466688 − 6012.
 * Each is chained through +4, and a walk ends when it returns to the head. Every node of the first
 * list gets bit 3 (value 8) set in its byte at +51. In the second list, each node without bit 4096
 * in its flags at +80 gets the same bit. It is then passed to func_800429A0, to func_800428B0 with
 * A1 = 0, and to func_80043A98. Nodes with 4096 set are left alone.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047E20(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 32u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6164u;
        a.WriteU32(c.SP + 28u, c.RA);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 4u);
        // A list whose head points back to itself is empty and is skipped.
        if (c.S0 != c.V0)
        {
            c.V1 = c.V0;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.S0 + 51u);
                c.V0 = c.V0 | 8u;
                a.WriteU8(c.S0 + 51u, (byte)c.V0);
                c.S0 = a.ReadU32(c.S0 + 4u);
            } while (c.S0 != c.V1);
        }
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6012u;
        c.S0 = a.ReadU32(c.V0 + 4u);
        if (c.S0 == c.V0)
        {
            c.S2 = c.V0;
        }
        else
        {
            c.S2 = c.V0;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.S0 + 80u);
                // The next node is saved before the calls, so a call that unlinks this node does
                // not break the walk.
                c.S1 = a.ReadU32(c.S0 + 4u);
                c.V0 = c.V0 & 4096u;
                if (c.V0 == 0u)
                {
                    c.V0 = a.ReadU8(c.S0 + 51u);
                    c.A0 = c.S0;
                    c.V0 = c.V0 | 8u;
                    a.WriteU8(c.S0 + 51u, (byte)c.V0);
                    c.RA = 0x80047EB0u;
                    func_800429A0(c, m);
                    c.A0 = c.S0;
                    c.A1 = 0u;
                    c.RA = 0x80047EBCu;
                    func_800428B0(c, m);
                    c.A0 = c.S0;
                    c.RA = 0x80047EC4u;
                    func_80043A98(c, m);
                }
                c.S0 = c.S1;
            } while (c.S0 != c.S2);
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
