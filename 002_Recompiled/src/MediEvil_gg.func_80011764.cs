/*
 * Advances func_80011540's entry loop. S0 grows by 1, and while it stays below the halfword count
 * at 48 of the node's offset-124 record, S2 moves 96 bytes on and func_80011698 tests the next
 * entry. When the count is reached, it follows the node link at word 4 and either re-enters the
 * node loop through the dispatcher or, back at the list head, restores RA and S0–S4 and pops the
 * 56-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011764(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = cm.ReadU32((uint)(c.S1 + 124));
            c.S0 = c.S0 + 1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 48));
            // Unsigned compare: with a count of 3, indexes 1 and 2 continue and 3 ends the node.
            c.V0 = (c.S0 < c.V0 ? 1u : 0u);
            if (c.V0 != 0) {
                c.S2 = c.S2 + 96;
                func_80011698(c, m);
                return;
            }
            c.S2 = c.S2 + 96;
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
