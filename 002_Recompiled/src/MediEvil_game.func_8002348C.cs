/*
 * Fills A2 bytes at A0 with the low byte of A1, writing whole 32-bit words of that byte repeated.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8002348C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A1 = c.A1 & 255U;
        // The byte is replicated into all four bytes of the word, so 0x5A becomes 0x5A5A5A5A.
        c.V0 = c.A1 << 24;
        c.V1 = c.A1 << 16;
        c.V0 = c.V0 | c.V1;
        c.V1 = c.A1 << 8;
        c.V0 = c.V0 | c.V1;
        // A zero count writes nothing. Otherwise A2 is counted down by 4 until it is exactly zero,
        // so it must be a multiple of 4; for example, 8 writes two words.
        if (c.A2 != 0)
        {
            c.V0 = c.V0 | c.A1;

            do
            {
                Interrupts.Poll(c, m);
                a.WriteU32(c.A0, c.V0);
                c.A2 = c.A2 - 4U;
                if (c.A2 == 0)
                {
                    break;
                }

                c.A0 = c.A0 + 4U;
            } while (true);

            c.A0 = c.A0 + 4U;
        }
        else
        {
            c.V0 = c.V0 | c.A1;
        }
    }
}
