/*
 * Performs the tail of func_800100A4 from its record-kind-5 check onward. A0 must already point at
 * the global record, and the caller's 24-byte frame (RA at SP+20, S0 at SP+16) must be in place,
 * because this method pops that frame without pushing it.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010180_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V1 = cm.ReadU32((uint)(c.A0 + 12));
            c.V0 = 5;
            // Only a word value of exactly 5 at offset 12 arms the timer; every other value goes
            // straight to the epilogue.
            if (c.V1 == c.V0) {
                c.A0 = cm.ReadU32((uint)(c.A0 + 1328));
                c.RA = 2147549600;
                MediEvil_game.func_80047F60(c, m);
                c.A0 = 11;
                c.A1 = 0;
                c.RA = 2147549612;
                MediEvil_game.func_80047CF4(c, m);
                c.S0 = c.V0;
                c.RA = 2147549620;
                MediEvil_game.func_80047F98(c, m);
                if (c.S0 == 0) {
                    c.V1 = 0 + 1;
                }
                else {
                    // When func_80047CF4 finds an object, word 60 of the record behind its
                    // offset-144 pointer becomes 1 and halfword 64 becomes 450.
                    c.V1 = 1;
                    c.V0 = cm.ReadU32((uint)(c.S0 + 144));
                    cm.WriteU32((uint)(c.V0 + 60), (uint)c.V1);
                    c.V1 = 450;
                    cm.WriteU16((uint)(c.V0 + 64), (ushort)c.V1);
                }
            }
            c.RA = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
