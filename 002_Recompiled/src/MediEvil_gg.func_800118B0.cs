/*
 * Uses word 48 of the current object's offset-12 record as a byte offset from 2148466688 − 5844.
 * When the byte 8 past that point is non-zero, it calls func_80046D74(2, 1). V0 is 0 on return,
 * and only RA is saved.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800118B0(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.V1 = cm.ReadU32((uint)(c.V0 + 12));
            c.V0 = 2148466688;
            c.V1 = cm.ReadU32((uint)(c.V1 + 48));
            c.V0 = c.V0 - 5844;
            // No scaling is applied, so a word of 24 reads the byte at base − 5844 + 32.
            c.V1 = c.V1 + c.V0;
            c.V0 = cm.ReadU8((uint)(c.V1 + 8));
            if (c.V0 == 0) {
                c.A0 = 2;
            }
            else {
                c.A0 = 2;
                c.A1 = 1;
                c.RA = 2147555564;
                MediEvil_game.func_80046D74(c, m);
            }
            c.RA = cm.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
    }
}
