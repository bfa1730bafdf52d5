/*
 * Sets bit 3 of the flag byte at offset 52 of a record found by adding the words stored at
 * 2148466688 − 9412 and 2148466688 − 4564; no frame is built and only V0, V1 and A0 change.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010078_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 2148466688;
            c.A0 = 2148466688;
            c.V1 = cm.ReadU32((uint)(c.V0 - 9412));
            c.V0 = cm.ReadU32((uint)(c.A0 - 4564));
            c.V1 = c.V1 + c.V0;
            c.V0 = cm.ReadU8((uint)(c.V1 + 52));

            c.V0 = c.V0 | 8;
            cm.WriteU8((uint)(c.V1 + 52), (byte)c.V0);
            return;
        }
    }
}
