/*
 * Finishes the counter-advance path of func_800117B4 from the point where byte 16 of the offset-12
 * record is in V0 and the counter is in V1. S0 must hold the offset-144 record, A1 the object plus
 * 16 and A0 the record plus 4 for func_800A7C4C. The 48-byte frame (RA at SP+44, S0 at SP+40) must
 * be live, since it is popped here. V0 is 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800117F4_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 4095;
            cm.WriteU16((uint)(c.S0 + 4), (ushort)c.V0);
            c.RA = 2147555336;
            MediEvil_game.func_800A7C4C(c, m);
            c.V1 = 2148401152;
            c.A0 = cm.ReadU16((uint)(c.S0 + 0));
            c.V1 = c.V1 + 4576;
            c.V0 = c.A0 & 4095;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = cm.ReadU16((uint)(c.V0 + 0));
            c.A0 = c.A0 + 2;
            c.V0 = c.V0 << 16;
            // The signed table halfword is divided by 64 (left 16, arithmetic right 22) and
            // rounded down. For example, −128 gives −2, so a counter of 50 stays at 50.
            c.V0 = (uint)((int)c.V0 >> 22);
            c.A0 = c.A0 + c.V0;
            cm.WriteU16((uint)(c.S0 + 0), (ushort)c.A0);
            c.RA = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.V0 = 0;
            c.SP = c.SP + 48;
            return;
        }
    }
}
