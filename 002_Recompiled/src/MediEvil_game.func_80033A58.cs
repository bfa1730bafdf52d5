/*
 * Zeroes S2 and S1, then tail-calls func_80033DE8 with the same context and memory, and returns
 * when that call returns.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    // VRAM: 0x80033A58
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033A58(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.S2 = 0; //ADDU
        c.S1 = 0; //ADDU
        func_80033DE8(c, m); return;
    }

}
