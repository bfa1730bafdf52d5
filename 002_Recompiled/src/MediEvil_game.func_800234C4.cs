/*
 * Copies A2 bytes from A1 to A0 one 32-bit word at a time, advancing both addresses by 4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800234C4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // A zero count copies nothing. A nonzero count must be a multiple of 4, because the loop
        // stops only when it reaches exactly zero.
        if (c.A2 != 0)
        {
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A1);
                c.A1 = c.A1 + 4U;
                c.A2 = c.A2 - 4U;
                a.WriteU32(c.A0, c.V0);
                if (c.A2 == 0)
                {
                    break;
                }

                c.A0 = c.A0 + 4U;
            } while (true);

            c.A0 = c.A0 + 4U;
        }
    }
}
