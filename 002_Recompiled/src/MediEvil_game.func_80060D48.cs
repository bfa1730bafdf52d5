/*
 * Parses a run of decimal digits from the string whose address is held in the word at A0. It
 * stores the address of the first non-digit back there and returns the number in V0.
 */
using Recompiled;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime;
using System.Runtime.CompilerServices;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80060D48(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.A2 = 0;
        c.A3 = mem.ReadU32(c.A0);
        c.A1 = 1;
        c.V0 = mem.ReadU8(c.A3);
        c.V1 = c.A3;
        while (true)
        {
            c.V0 = c.V0 - 0x30;
            // The compare is unsigned, so bytes below '0' wrap to large values; only '0' to '9'
            // keep the scan going.
            c.V0 = (uint)(c.V0 < 0xa ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.V1 = c.V1 + 1;
            Poll(c, m);
            c.V0 = mem.ReadU8(c.V1);
        }
        c.V1 = c.V1 + 1;
        c.V1 = c.V1 - 1;
        mem.WriteU32(c.A0, c.V1);
        while (true)
        {
            Poll(c, m);
            c.V1 = c.V1 - 1;
            c.V0 = mem.ReadU8(c.V1);
            c.V0 = c.V0 - 0x30;
            {
                var t = (long)((int)c.V0) * (long)((int)c.A1);
                c.LO = (uint)t;
                c.HI = (uint)(t >> 32);
            }
            // A1 becomes A1*4+A1, then doubled, so the place values run 1, 10, 100. For "42x" the
            // backward walk takes 2*1 and then 4*10, and the last product is added after the loop,
            // giving 42.
            c.V0 = c.A1 << 2;
            c.V0 = c.V0 + c.A1;
            c.A1 = c.V0 << 1;
            c.V0 = (uint)(c.A3 < c.V1 ? 1 : 0);
            c.T0 = c.LO;
            if (c.V0 == 0)
            {
                break;
            }
            c.A2 = c.A2 + c.T0;
        }
        c.A2 = c.A2 + c.T0;
        c.V0 = c.A2;
        return;
    }
}
