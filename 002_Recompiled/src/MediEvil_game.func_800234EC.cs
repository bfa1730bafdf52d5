/*
 * Copies bytes from A1 to the cursor stored in the word at A0, stopping at the first byte below 2
 * or when the limit in A2 runs out, then writes a 0 terminator. It returns in V0 the number of
 * bytes copied and stores back a cursor just past the terminator.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800234EC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A3 = a.ReadU8(c.A1);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = c.A3 < 2U ? 1U : 0U;
        if (c.V0 == 0)
        {
            // A2 is lowered once here and once per pass, so at most A2-2 bytes are copied; with A2
            // of 5 and a long source, 3 bytes are copied.
            c.A2 = c.A2 - 1U;
            do
            {
                Interrupts.Poll(c, m);
                c.A2 = c.A2 - 1U;
                if (c.A2 == 0)
                {
                    c.A1 = c.A1 + 1U;
                    break;
                }

                c.A1 = c.A1 + 1U;
                a.WriteU8(c.V1, (byte)c.A3);
                c.A3 = a.ReadU8(c.A1);
                c.V0 = c.A3 < 2U ? 1U : 0U;
                if (c.V0 != 0)
                {
                    c.V1 = c.V1 + 1U;
                    break;
                }

                c.V1 = c.V1 + 1U;
            } while (true);
        }
        else
        {
            c.A2 = c.A2 - 1U;
        }

        c.V0 = a.ReadU32(c.A0);
        a.WriteU8(c.V1, (byte)0);
        // For example, a source of 'AB' followed by 0 returns 2 and moves the stored cursor
        // forward by 3.
        c.V0 = c.V1 - c.V0;
        c.V1 = c.V1 + 1U;
        a.WriteU32(c.A0, c.V1);
    }
}
