/*
 * Copies two flag bits from the object (the first word of the holder at context +144) into the
 * context: bit 0x1000 of its +80 word and bit 0x40 of its +76 word replace the same context bits.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class MediEvil_pg {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800150D8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.A0 = mem.ReadU32(c.V0 + 164u);
            // 4294963199 and 4294967231 are ~0x1000 and ~0x40; they clear each target bit before
            // the object's bit is ORed in.
            c.V0 = 4294963199u;
            c.A2 = 4294967231u;
            c.A1 = mem.ReadU32(c.A0 + 80u);
            c.A3 = mem.ReadU32(c.A0 + 144u);
            c.A1 = c.A1 & c.V0;
            mem.WriteU32(c.A0 + 80u, c.A1);
            c.V0 = mem.ReadU32(c.A3);
            c.V1 = mem.ReadU32(c.A0 + 76u);
            c.V0 = mem.ReadU32(c.V0 + 80u);
            c.V1 = c.V1 & c.A2;
            mem.WriteU32(c.A0 + 76u, c.V1);
            c.V0 = c.V0 & 4096u;
            c.A1 = c.A1 | c.V0;
            mem.WriteU32(c.A0 + 80u, c.A1);
            c.V0 = mem.ReadU32(c.A3);
            c.V0 = mem.ReadU32(c.V0 + 76u);
            c.V0 = c.V0 & 64u;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.A0 + 76u, c.V1);
            return;
        }
    }
}
