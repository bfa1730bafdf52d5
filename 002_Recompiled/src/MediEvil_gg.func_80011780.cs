/*
 * Moves func_80011540's walk to the next node by following word 4 of S1. If that is not the list
 * head at 2148466688 − 6012, the node loop is re-entered through the dispatcher; otherwise RA and
 * S0–S4 are restored from the 56-byte frame and SP is released.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011780(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.S1 = cm.ReadU32((uint)(c.S1 + 4));
            c.V0 = 2148466688;
            c.V0 = c.V0 - 6012;
            if (c.S1 != c.V0) {
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554796);
                return;
            }
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S4 = cm.ReadU32((uint)(c.SP + 48));
            c.S3 = cm.ReadU32((uint)(c.SP + 44));
            c.S2 = cm.ReadU32((uint)(c.SP + 40));
            c.S1 = cm.ReadU32((uint)(c.SP + 36));
            c.S0 = cm.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 56;
            return;
        }
    }
}
