/*
 * Counts down word 108 of the current object's offset-128 record by 2560, then checks the record
 * behind the object's offset-116 pointer. If that record's signed byte at 92 is 16, the byte is
 * reset to 0, func_80046D74(1, 1) is called and V0 returns 1; otherwise V0 returns 0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010AA8_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.A0 + 164));
            c.SP = c.SP - 24;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.V1 = cm.ReadU32((uint)(c.V0 + 128));
            c.V0 = cm.ReadU32((uint)(c.V1 + 108));
            // A zero word skips both the decrement and the flag update below.
            if (c.V0 == 0) {
                c.V0 = c.V0 - 2560;
            }
            else {
                c.V0 = c.V0 - 2560;
                // The new value is stored only while it stays positive. For example, 3000 becomes
                // 440, but 2000 would give −560, so the word keeps 2000.
                if ((int)c.V0 > 0) {
                    cm.WriteU32((uint)(c.V1 + 108), (uint)c.V0);
                }
                c.V0 = cm.ReadU32((uint)(c.A0 + 164));
                c.V1 = cm.ReadU32((uint)(c.V0 + 128));
                c.V0 = cm.ReadU32((uint)(c.V1 + 0));
                // 1025 sets bits 0 and 10 of the record's word 0 whenever the counter was non-zero
                // on entry.
                c.V0 = c.V0 | 1025;
                cm.WriteU32((uint)(c.V1 + 0), (uint)c.V0);
            }
            c.V0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.V0 + 164));
            c.A0 = cm.ReadU32((uint)(c.V0 + 116));
            c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.A0 + 92));
            c.V0 = 16;
            if (c.V1 != c.V0) {
                c.V0 = 0;
            }
            else {
                c.V0 = 0;
                cm.WriteU8((uint)(c.A0 + 92), (byte)c.V0);
                c.A0 = 1;
                c.A1 = c.A0 + 0;
                c.RA = 2147552048;
                MediEvil_game.func_80046D74(c, m);
                c.V0 = 1;
            }
            c.RA = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
