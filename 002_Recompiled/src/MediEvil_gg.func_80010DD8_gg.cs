/*
 * Finishes func_80010D2C's setup from the store of 62 onward. V1 must already point at the
 * offset-140 record, A2 at the current object and S1 at its offset-8 record. The 32-byte frame (RA
 * at SP+24, S1 at SP+20, S0 at SP+16) must be live, because it is popped here. Words 40–68 of the
 * offset-140 record get the same values func_80010D2C writes.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010DD8_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 62;
            cm.WriteU32((uint)(c.V1 + 40), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A2 + 140));
            c.A1 = 2148401152;
            cm.WriteU32((uint)(c.V0 + 44), 0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = cm.ReadU32((uint)(c.S1 + 100));
            c.A1 = c.A1 + 4576;
            cm.WriteU32((uint)(c.V1 + 48), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = 62500;
            cm.WriteU32((uint)(c.V1 + 52), (uint)c.V0);
            c.V1 = cm.ReadU16((uint)(c.S1 + 94));
            c.V0 = cm.ReadU16((uint)(c.S1 + 96));
            c.V1 = c.V1 << 1;
            c.V1 = c.V1 & 16380;
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 & 16380;
            // Both table offsets use the base 2148401152 + 4576 loaded into A1 above; the entry
            // picked by offset 96 ends up in the upper halfword of word 56.
            c.V0 = c.V0 + c.A1;
            c.V1 = c.V1 + c.A1;
            c.A0 = cm.ReadU16((uint)(c.V0 + 0));
            c.V0 = cm.ReadU16((uint)(c.V1 + 0));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.A0 = c.A0 << 16;
            c.V0 = c.V0 | c.A0;
            c.A0 = 48;
            c.A0 = c.A0 << 16;
            cm.WriteU32((uint)(c.V1 + 56), (uint)c.V0);
            c.V0 = cm.ReadU16((uint)(c.S1 + 98));
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            // Word 60 is halfword 98 of the offset-8 record with 48 in its upper halfword; for
            // example, 7 gives 3145735.
            c.V0 = c.V0 | c.A0;
            cm.WriteU32((uint)(c.V1 + 60), (uint)c.V0);
            c.V1 = cm.ReadU32((uint)(c.A2 + 140));
            c.V0 = cm.ReadU8((uint)(c.S1 + 90));
            cm.WriteU32((uint)(c.V1 + 64), (uint)c.V0);
            c.V0 = cm.ReadU32((uint)(c.A2 + 140));
            cm.WriteU32((uint)(c.V0 + 68), 0);
            c.RA = cm.ReadU32((uint)(c.SP + 24));
            c.S1 = cm.ReadU32((uint)(c.SP + 20));
            c.S0 = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 32;
            return;
        }
    }
}
