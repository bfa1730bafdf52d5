/*
 * Finishes the no-match reaction of func_80011540's walk, with A0 holding the node, A1 and A2 set,
 * and A3 holding the vector's first part. It clears the stacked sixth argument, negates A3 and
 * calls func_8003C74C. It then follows the node link at word 4 and either re-enters the walk
 * through the dispatcher or, back at the list head, restores RA and S0–S4 and pops the 56-byte
 * frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011750_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            cm.WriteU32((uint)(c.SP + 20), 0);
            c.A3 = 0 - c.A3;
            c.RA = 2147555164;
            MediEvil_game.func_8003C74C(c, m);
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
