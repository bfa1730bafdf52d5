/*
 * Clears the first halfword of entry A0 (low 16 bits) in the 16-byte-entry table addressed through
 * base (2148466688) - 12232 and returns 1. Indices 3 and up return 0 without writing.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BED7C
    public static void func_800BED7C(CpuContext c, IMemory m) {
        c.V1 = c.A0 & 65535u;
        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
        if (c.V0 != 0u) {
            c.V0 = 1u;
            c.A0 = 2148466688u;
            c.A0 = m.ReadU32(c.A0 - 12232u);
            c.V1 = c.V1 << 4;
            c.V1 = c.V1 + c.A0;
            m.WriteU16(c.V1, (ushort)0);
            return;
        }
        c.V0 = 0u;
    }
}
