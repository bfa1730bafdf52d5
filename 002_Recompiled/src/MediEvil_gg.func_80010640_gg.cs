/*
 * Stores 65536 as word 108 of the record S1 points at, then restores RA and S0–S2 and pops the
 * 56-byte frame laid out by func_800103E4_gg. S1 must hold that method's offset-128 pointer.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010640_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 0;
            c.V0 = c.V0 | 65536;
            cm.WriteU32((uint)(c.S1 + 108), (uint)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
