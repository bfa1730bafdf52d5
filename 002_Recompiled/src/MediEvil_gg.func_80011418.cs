/*
 * Calls func_80047FC8, then func_80046D74 with code 3 when bit 9 (512) of word 40 in the current
 * object's offset-12 record is set and code 1 otherwise, always with A1 1. It then clears the
 * first halfword of the offset-144 record and fills its halfwords 4, 6 and 8 with bytes 16, 17 and
 * 18 of the offset-12 record, each multiplied by 16.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011418(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 32;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            c.S0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            cm.WriteU32((uint)(c.SP + 24), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 20), (uint)c.S1);
            c.S1 = cm.ReadU32((uint)(c.V0 + 144));
            c.RA = 2147554364;
            MediEvil_game.func_80047FC8(c, m);
            c.V0 = cm.ReadU32((uint)(c.S0 + 164));
            c.V0 = cm.ReadU32((uint)(c.V0 + 12));
            c.V0 = cm.ReadU32((uint)(c.V0 + 40));
            c.V0 = c.V0 & 512;
            if (c.V0 == 0) {
                c.A0 = 1;
            }
            else {
                c.A0 = 1;
                // 1 | 2 gives code 3.
                c.A0 = c.A0 | 2;
            }
            c.A1 = 1;
            c.RA = 2147554412;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 528482304;
            c.V1 = cm.ReadU32((uint)(c.V0 + 164));
            // The current object is reloaded after the calls, but S1 still holds the offset-144
            // pointer read before them.
            cm.WriteU16((uint)(c.S1 + 0), (ushort)0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 12));
            c.V0 = cm.ReadU8((uint)(c.V0 + 16));
            // Shifting by 4 scales each byte by 16, so the largest byte, 255, becomes 4080 and
            // always fits the halfword.
            c.V0 = c.V0 << 4;
            cm.WriteU16((uint)(c.S1 + 4), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 12));
            c.V0 = cm.ReadU8((uint)(c.V0 + 17));
            c.V0 = c.V0 << 4;
            cm.WriteU16((uint)(c.S1 + 6), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 12));
            c.V0 = cm.ReadU8((uint)(c.V0 + 18));
            c.V0 = c.V0 << 4;
            cm.WriteU16((uint)(c.S1 + 8), (ushort)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 24));
            c.S1 = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }
    }
}
