/*
 * Clears bit 3 (value 8) in the byte at +51 of every node on the two circular lists that
 * func_80047E20 marks. Unlike func_80047E20, it clears the bit on all nodes of the second list,
 * including those with flag 4096. It calls nothing else.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80047EE8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6164u;
        c.V1 = a.ReadU32(c.V0 + 4u);
        if (c.V1 == c.V0)
        {
            c.A0 = c.V0;
        }
        else
        {
            c.A0 = c.V0;
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.V1 + 51u);
                // 247 is 0xF7, all bits but 8; for example 0x0B becomes 0x03.
                c.V0 = c.V0 & 247u;
                a.WriteU8(c.V1 + 51u, (byte)c.V0);
                c.V1 = a.ReadU32(c.V1 + 4u);
            } while (c.V1 != c.A0);
        }
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6012u;
        c.V1 = a.ReadU32(c.V0 + 4u);
        if (c.V1 == c.V0)
        {
            c.A0 = c.V0;
            return;
        }
        c.A0 = c.V0;
        do
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.V1 + 51u);
            c.V0 = c.V0 & 247u;
            a.WriteU8(c.V1 + 51u, (byte)c.V0);
            c.V1 = a.ReadU32(c.V1 + 4u);
        } while (c.V1 != c.A0);
    }
}
