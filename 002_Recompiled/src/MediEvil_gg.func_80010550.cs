/*
 * Runs the state-table branch that sets bits 2 and 3 of the current object's byte at 52 and clears
 * bit 1 of its word at 80. It then calls a fixed target through the dispatcher and restores RA and
 * S0–S2 from the 56-byte frame that func_800103E4_gg built.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010550(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A0 = 528482304;
            c.V1 = cm.ReadU32((uint)(c.A0 + 164));
            c.V0 = cm.ReadU8((uint)(c.V1 + 52));
            c.V0 = c.V0 | 12;
            cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
            c.A0 = cm.ReadU32((uint)(c.A0 + 164));
            c.V0 = cm.ReadU32((uint)(c.A0 + 80));
            // 4294967293 has every bit set except bit 1.
            c.V1 = 4294967293;
            c.V0 = c.V0 & c.V1;
            cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
            c.RA = 2147550600;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147552340);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
