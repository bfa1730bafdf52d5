/*
 * Packs A0 into bits 0-10 and A1 into bits 11-21 under 0xE5000000. A negative input keeps its
 * two's-complement low bits, so -8 becomes 0x7F8.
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
    public static void func_8009D484(CpuContext c, IMemory m)
    {
        c.A1 = c.A1 & 0x7FF;
        c.A1 = c.A1 << 11;
        c.V0 = c.A0 & 0x7FF;
        c.V1 = 3841982464;
        c.V0 = c.V0 | c.V1;
        c.V0 = c.A1 | c.V0;
    }
}
