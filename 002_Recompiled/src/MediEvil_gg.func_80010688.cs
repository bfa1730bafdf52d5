/*
 * Runs the state-table branch that copies three sign-extended halfwords (40, 42, 44) of the
 * offset-124 record to SP+24..32. It passes them, together with the object's offset 36 and the
 * output slot at SP+16, to func_8003B088, then mixes in a func_800A43B8 value to set S2's first
 * halfword. It also sets S1's word 104 to an eighth of word 52 of the offset-8 record and pops
 * func_800103E4_gg's 56-byte frame, which must be live with S1 and S2 loaded.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010688(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.S0 = 528482304;
            c.A0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = cm.ReadU32((uint)(c.A0 + 124));
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.V0 + 40));
            cm.WriteU32((uint)(c.SP + 24), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 124));
            c.A1 = c.SP + 24;
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.V0 + 42));
            c.A2 = c.SP + 16;
            cm.WriteU32((uint)(c.SP + 28), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A0 + 124));
            c.A3 = 0;
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.V0 + 44));
            c.A0 = c.A0 + 36;
            cm.WriteU32((uint)(c.SP + 32), (uint)c.V0);
            c.RA = 2147550932;
            MediEvil_game.func_8003B088(c, m);
            c.RA = 2147550940;
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = cm.ReadU16((uint)(c.SP + 18));
            // Only the low 8 bits of the func_800A43B8 result, 0 to 255, are added.
            c.V0 = c.V0 & 255;
            c.V1 = c.V1 + c.V0;
            // The sum is masked to 12 bits after subtracting 2176; for example, 100 + 50 − 2176 =
            // −2026 wraps to 2070.
            c.V1 = c.V1 - 2176;
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V1 = c.V1 & 4095;
            cm.WriteU16((uint)(c.S2 + 0), (ushort)c.V1);
            c.V0 = cm.ReadU32((uint)(c.V0 + 8));
            c.V0 = cm.ReadU32((uint)(c.V0 + 52));
            c.V0 = c.V0 >> 3;
            cm.WriteU32((uint)(c.S1 + 104), (uint)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
