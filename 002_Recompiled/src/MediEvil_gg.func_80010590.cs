/*
 * Expects func_800103E4_gg's 56-byte frame, with S2 holding the current object's offset-144
 * pointer. It passes S2+4 and SP+16 to func_8003B088 along with the object's offset 36 and 0,
 * copies the halfword returned at SP+18 into S2's first halfword, and pops the frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010590(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A1 = c.S2 + 4;
            c.A2 = c.SP + 16;
            c.V0 = 528482304;
            c.A0 = cm.ReadU32((uint)(c.V0 + 164));
            c.A3 = 0;
            c.A0 = c.A0 + 36;
            c.RA = 2147550636;
            MediEvil_game.func_8003B088(c, m);
            c.V0 = cm.ReadU16((uint)(c.SP + 18));
            cm.WriteU16((uint)(c.S2 + 0), (ushort)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 52));
            c.S2 = cm.ReadU32((uint)(c.SP + 48));
            c.S1 = cm.ReadU32((uint)(c.SP + 44));
            c.S0 = cm.ReadU32((uint)(c.SP + 40));
            c.SP = c.SP + 56;
            return;
        }
    }
}
