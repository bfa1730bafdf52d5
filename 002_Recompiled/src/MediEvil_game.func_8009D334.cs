/*
 * Builds a word from 0xE1000000, A2 masked with 0x9FF, bit 10 when A0 is nonzero and bit 9 when A1
 * is nonzero; for example, A0=1, A1=0, A2=0x123 gives 0xE1000523.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using Recompiled;
using static Recompiled.MediEvil_game;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009D334(CpuContext c, IMemory m)
    {
        if (c.A1 == 0)
        {
            c.V1 = 3774873600;
        }
        else
        {
            c.V1 = 3774873600;
            c.V1 = c.V1 | 512;
        }
        if (c.A0 == 0)
        {
            c.V0 = c.A2 & 0x9FF;
        }
        else
        {
            c.V0 = c.A2 & 0x9FF;
            c.V0 = c.V0 | 1024;
        }
        c.V0 = c.V1 | c.V0;
    }
}
