/*
 * Copies a 30-byte block from the current object's offset-144 record (offsets 24–52) into the
 * buffer named by that record's offset-20 pointer, unless the object's signed byte at 92 equals
 * 13. It is the reverse of func_80010C54_gg, which fills offsets 24–52 from that same buffer. No
 * frame is built.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010340_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.V0 + 164));
            c.A0 = 13;
            c.V1 = (uint)(sbyte)cm.ReadU8((uint)(c.V0 + 92));
            c.A1 = cm.ReadU32((uint)(c.V0 + 144));
            // Kind 13 skips the copy entirely. Any other value, including negatives produced by
            // the sign extension, writes the block back.
            if (c.V1 != c.A0) {
                // The destination pointer at offset 20 is re-read before every store, and source
                // offsets 24–52 map in order to destination offsets 0–28.
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 24));
                cm.WriteU32((uint)(c.V1 + 0), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 28));
                cm.WriteU32((uint)(c.V1 + 4), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 32));
                cm.WriteU32((uint)(c.V1 + 8), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 36));
                cm.WriteU32((uint)(c.V1 + 12), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                // Offset 40 is moved as a halfword, so bytes 18–19 of the destination are left
                // untouched.
                c.V0 = cm.ReadU16((uint)(c.A1 + 40));
                cm.WriteU16((uint)(c.V1 + 16), (ushort)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 44));
                cm.WriteU32((uint)(c.V1 + 20), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 48));
                cm.WriteU32((uint)(c.V1 + 24), (uint)c.V0);
                c.V1 = cm.ReadU32((uint)(c.A1 + 20));
                c.V0 = cm.ReadU32((uint)(c.A1 + 52));
                cm.WriteU32((uint)(c.V1 + 28), (uint)c.V0);
            }
        }
    }
}
