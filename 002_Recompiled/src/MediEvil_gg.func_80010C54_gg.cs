/*
 * Calls func_8003B27C with the current object in A0 and 0 in A1 and A2, and keeps the returned
 * pointer as word 20 of the object's offset-144 record. It then copies 30 bytes from that pointer
 * (words 0–12, halfword 16 and words 20–28) into offsets 24–52 of the same record.
 * func_80010340_gg writes these same fields back through word 20.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010C54_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 528482304;
            c.A1 = 0;
            c.A0 = cm.ReadU32((uint)(c.V0 + 164));
            cm.WriteU32((uint)(c.SP + 20), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S0);
            c.S0 = cm.ReadU32((uint)(c.A0 + 144));
            c.A2 = c.A1 + 0;
            c.RA = 2147552376;
            MediEvil_game.func_8003B27C(c, m);
            cm.WriteU32((uint)(c.S0 + 20), (uint)c.V0);
            // The first word is read through V0 directly, and the later reads go through the
            // stored copy reloaded into V1.
            c.V0 = cm.ReadU32((uint)(c.V0 + 0));
            c.V1 = cm.ReadU32((uint)(c.S0 + 20));
            cm.WriteU32((uint)(c.S0 + 24), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 4));
            cm.WriteU32((uint)(c.S0 + 28), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 8));
            cm.WriteU32((uint)(c.S0 + 32), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 12));
            cm.WriteU32((uint)(c.S0 + 36), (uint)c.V0);
            // Offset 16 is a halfword, so bytes 18–19 of the source are not copied.
            c.V0 = cm.ReadU16((uint)(c.V1 + 16));
            cm.WriteU16((uint)(c.S0 + 40), (ushort)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 20));
            cm.WriteU32((uint)(c.S0 + 44), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 24));
            cm.WriteU32((uint)(c.S0 + 48), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.V1 + 28));
            cm.WriteU32((uint)(c.S0 + 52), (uint)c.V0);
            c.RA = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
