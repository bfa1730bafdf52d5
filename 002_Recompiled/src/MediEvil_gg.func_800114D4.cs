/*
 * Changes flags on the current object according to its signed state byte at 92. State 2 sets bit 9
 * (512) of word 40 in the offset-12 record and bit 4 (16) of the object's word 80. State 3 clears
 * bit 4 of word 80 again, and any other state leaves everything unchanged. No frame is built and
 * nothing is called.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800114D4(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 528482304;
            c.A0 = cm.ReadU32((uint)(c.V0 + 164));
            c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.A0 + 92));
            c.V0 = 2;
            if (c.V1 == c.V0) {
                c.V0 = 3;
            }
            else {
                c.V0 = 3;
                if (c.V1 == c.V0) {
                    // 4294967279 has every bit set except bit 4, the value 16 that state 2 sets.
                    c.V1 = 4294967279;
                    goto block_7;
                }
                c.V1 = 4294967279;
                return;
            }
            c.V0 = cm.ReadU32((uint)(c.A0 + 12));
            c.V1 = cm.ReadU32((uint)(c.V0 + 40));
            // func_80011418 tests this same bit 9 to choose its code.
            c.V1 = c.V1 | 512;
            cm.WriteU32((uint)(c.V0 + 40), (uint)c.V1);
            c.V0 = cm.ReadU32((uint)(c.A0 + 80));
            c.V0 = c.V0 | 16;
            cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
            return;
            block_7: ;
            c.V0 = cm.ReadU32((uint)(c.A0 + 80));
            c.V0 = c.V0 & c.V1;
            cm.WriteU32((uint)(c.A0 + 80), (uint)c.V0);
            return;
        }
    }
}
