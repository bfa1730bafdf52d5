using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using Recompiled;
using static Recompiled.MediEvil_game;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Returns in V0 the word at the address held in the pointer at 0x800E0FB0; func_8009D618 reads
    /// the same word and keeps its low 11 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009D520(CpuContext c, IMemory m)
    {
        c.V0 = 2148401152;
        c.V0 = m.ReadU32(c.V0 + 4016);
        c.V0 = m.ReadU32(c.V0);
    }
}
