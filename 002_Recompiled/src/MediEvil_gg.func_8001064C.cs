/*
 * Runs the state-table branch that calls func_8004A62C with byte 91 of the offset-8 record, S1's
 * halfword at 66 shifted by 2048 within 0–4095, and offset 28 of the offset-140 record. It stores
 * the result as word 24 of that record and pops func_800103E4_gg's 56-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8001064C(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.S0 = 528482304;
            c.A1 = cm.ReadU16((uint)(c.S1 + 66));
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.A1 = c.A1 - 2048;
            // The mask keeps the result in 0–4095 even when the halfword is below 2048; for
            // example, 1000 becomes 3048.
            c.A1 = c.A1 & 4095;
            c.V1 = cm.ReadU32((uint)(c.V0 + 8));
            c.A2 = cm.ReadU32((uint)(c.V0 + 140));
            c.A0 = cm.ReadU8((uint)(c.V1 + 91));
            c.A2 = c.A2 + 28;
            c.RA = 2147550836;
            MediEvil_game.func_8004A62C(c, m);
            c.V1 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = cm.ReadU32((uint)(c.V1 + 140));
            cm.WriteU32((uint)(c.V1 + 24), (uint)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
