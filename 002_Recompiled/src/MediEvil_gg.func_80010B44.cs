/*
 * Calls func_8004A2E0 with a fixed address (2148401152 + 4144) in A0, word 112 of the current
 * object's offset-8 record in A1, 0 in A2, offset 28 of the offset-140 record in A3, and 1025 as a
 * fifth argument at SP+16. The result is stored as word 24 of the offset-140 record, and a zero
 * result triggers func_80046D74(1, 1). V0 is 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010B44(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 32;
            cm.WriteU32((uint)(c.SP + 24), (uint)c.S0);
            c.S0 = 528482304;
            c.A0 = 2148401152;
            c.A0 = c.A0 + 4144;
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.A2 = 0;
            cm.WriteU32((uint)(c.SP + 28), (uint)c.RA);
            c.V1 = cm.ReadU32((uint)(c.V0 + 8));
            c.A3 = cm.ReadU32((uint)(c.V0 + 140));
            c.V0 = 1025;
            // The fifth argument goes in the outgoing slot at SP+16, above the 16 bytes reserved
            // for the four register arguments.
            cm.WriteU32((uint)(c.SP + 16), (uint)c.V0);
            c.A1 = cm.ReadU32((uint)(c.V1 + 112));
            c.A3 = c.A3 + 28;
            c.RA = 2147552128;
            MediEvil_game.func_8004A2E0(c, m);
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = cm.ReadU32((uint)(c.A0 + 140));
            cm.WriteU32((uint)(c.V1 + 24), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 140));
            // The test reads the stored value back from memory rather than reusing V0.
            c.V0 = cm.ReadU32((uint)(c.V0 + 24));
            if (c.V0 != 0) {
                c.A0 = 1;
            }
            else {
                c.A0 = 1;
                c.A1 = c.A0 + 0;
                c.RA = 2147552180;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = cm.ReadU32((uint)(c.SP + 28));
            c.S0 = cm.ReadU32((uint)(c.SP + 24));
            c.V0 = 0;
            c.SP = c.SP + 32;
            return;
        }
    }
}
