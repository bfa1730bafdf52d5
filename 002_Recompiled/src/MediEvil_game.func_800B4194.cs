/*
 * Performs the same closing step that ends func_800B4078 and the other loop methods. S1 is counted
 * against the word at S2+12 and S0 moves 44 bytes. Below that limit work goes on in func_800B3FF4;
 * otherwise S0 to S4 come back from the stack and the 56-byte frame is freed.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B4194(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        c.S1 = c.S1 + 1u;
        c.V1 = memory.ReadU32(c.S2 + 12u);
        c.V0 = c.S1 & 65535u;
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.S0 = c.S0 + 44u;
            func_800B3FF4(c, m);
            return;
        }
        c.S0 = c.S0 + 44u;
        c.S4 = memory.ReadU32(c.SP + 48u);
        c.S3 = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;

    }
}
