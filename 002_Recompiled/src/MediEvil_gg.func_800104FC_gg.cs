/*
 * Runs the state-table branch of func_800103E4_gg that clears bits 2 and 3 of the current object's
 * byte at 52, sets bit 1 of its word at 80, and stores 1.5 times word 100 of the offset-8 record
 * as word 48 of the offset-140 record. It then pops that method's 56-byte frame, so it must be
 * entered with that frame live.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800104FC_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A0 = 528482304;
            c.V1 = cm.ReadU32((uint)(c.A0 + 164));
            c.V0 = cm.ReadU8((uint)(c.V1 + 52));
            c.V0 = c.V0 & 243;
            cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
            c.A0 = cm.ReadU32((uint)(c.A0 + 164));
            c.V0 = cm.ReadU32((uint)(c.A0 + 80));
            c.V1 = cm.ReadU32((uint)(c.A0 + 8));
            c.V0 = c.V0 | 2;
            cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.V1 + 100));
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = cm.ReadU32((uint)(c.A0 + 140));
            // The shift is logical and rounds down: a word of 7 gives 21 and then 10.
            c.V0 = c.V0 >> 1;
            cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
