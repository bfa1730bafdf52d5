/*
 * Clears bit 3 (mask 247) of byte 52 in the record at the sum of the words at 2148466688 − 9412
 * and − 4564, the bit func_80010078_gg sets. It then sets bit 23 of word 48 of the global record
 * named at 2148466688 − 9412.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011A04_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A0 = 2148466688;
            c.V0 = 2148466688;
            c.V1 = cm.ReadU32((uint)(c.A0 + (-9412)));
            c.V0 = cm.ReadU32((uint)(c.V0 + (-4564)));
            c.V1 = c.V1 + c.V0;
            c.V0 = cm.ReadU8((uint)(c.V1 + 52));
            c.V0 = c.V0 & 247;
            cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
            c.A0 = cm.ReadU32((uint)(c.A0 + (-9412)));
            c.V0 = cm.ReadU32((uint)(c.A0 + 48));
            c.V1 = 8388608;
            // 8388608 is bit 23; OR-ing it leaves the other bits of word 48 as they were.
            c.V0 = c.V0 | c.V1;
            cm.WriteU32((uint)(c.A0 + 48), (uint)c.V0);
            return;
        }
    }
}
