/*
 * Applies a one-time change to the object at offset 1328 of the global record (2148466688 − 9412).
 * Unless bit 11 (2048) or bit 20 (1048576) of its word 80 is set, it sets bits 4, 6, 7 and 11
 * there and bit 16 of word 84. It then passes two three-halfword vectors on the stack to
 * func_800B2B68: the object's halfwords 20, 26 and 32, and halfwords 4, 10 and 16 of the record
 * named at 2148466688 − 9192. A result of 513 or more, read as signed 16-bit, is added to halfword
 * 66 of the object's offset-128 record, wrapped to 0–4095.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800118FC(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 2148466688;
            c.A0 = cm.ReadU32((uint)(c.V0 + (-9412)));
            c.SP = c.SP - 40;
            cm.WriteU32((uint)(c.SP + 36), (uint)c.RA);
            cm.WriteU32((uint)(c.SP + 32), (uint)c.S0);
            c.S0 = cm.ReadU32((uint)(c.A0 + 1328));
            c.V1 = 1048576;
            c.V0 = cm.ReadU32((uint)(c.S0 + 80));
            c.V1 = c.V1 | 2048;
            // Because 2256 includes bit 11, the next call exits here unless that bit has been
            // cleared in the meantime.
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0) {
                c.V1 = c.S0 + 0;
                goto block_4;
            }
            c.V1 = c.S0 + 0;
            c.V0 = cm.ReadU32((uint)(c.V1 + 80));
            // 2256 is bits 4, 6, 7 and 11; bit 4 is the flag func_80011540 uses to skip a node in
            // its walk.
            c.V0 = 2256 | c.V0;
            cm.WriteU32((uint)(c.V1 + 80), (uint)c.V0);
            c.A0 = cm.ReadU32((uint)(c.A0 + 1328));
            c.V0 = cm.ReadU32((uint)(c.A0 + 84));
            c.V1 = 65536;
            c.V0 = c.V0 | c.V1;
            cm.WriteU32((uint)(c.A0 + 84), (uint)c.V0);
            c.V0 = cm.ReadU16((uint)(c.S0 + 20));
            cm.WriteU16((uint)(c.SP + 16), (ushort)c.V0);
            c.V0 = cm.ReadU16((uint)(c.S0 + 26));
            cm.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
            c.V0 = 2148466688;
            c.A0 = cm.ReadU16((uint)(c.S0 + 32));
            c.V1 = cm.ReadU32((uint)(c.V0 + (-9192)));
            cm.WriteU16((uint)(c.SP + 20), (ushort)c.A0);
            c.V0 = cm.ReadU16((uint)(c.V1 + 4));
            c.A1 = c.SP + 24;
            cm.WriteU16((uint)(c.SP + 24), (ushort)c.V0);
            c.V0 = cm.ReadU16((uint)(c.V1 + 10));
            c.A0 = 2148466688;
            cm.WriteU16((uint)(c.SP + 26), (ushort)c.V0);
            c.V1 = cm.ReadU16((uint)(c.V1 + 16));
            c.V0 = 0 + 1;
            // Sets the word at 2148466688 − 9200 to 1 before the call.
            cm.WriteU32((uint)(c.A0 + (-9200)), (uint)c.V0);
            c.A0 = c.SP + 16;
            cm.WriteU16((uint)(c.SP + 28), (ushort)c.V1);
            c.RA = 2147555756;
            MediEvil_game.func_800B2B68(c, m);
            c.A0 = c.V0 + 0;
            c.V0 = c.A0 << 16;
            // The result is truncated to a signed 16-bit value before the compare, so 600 passes
            // while 512 and any negative value do not.
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < 513 ? 1u : 0u);
            if (c.V0 == 0) {
                c.V1 = cm.ReadU32((uint)(c.S0 + 128));
                c.V0 = cm.ReadU16((uint)(c.V1 + 66));
                c.V0 = c.V0 + c.A0;
                cm.WriteU16((uint)(c.V1 + 66), (ushort)c.V0);
                c.V1 = cm.ReadU32((uint)(c.S0 + 128));
                c.V0 = cm.ReadU16((uint)(c.V1 + 66));
                // The add is followed by a mask to 0–4095; for example, 4000 plus 600 gives 4600,
                // which is stored as 504.
                c.V0 = c.V0 & 4095;
                cm.WriteU16((uint)(c.V1 + 66), (ushort)c.V0);
            }
            block_4: ;
            c.RA = cm.ReadU32((uint)(c.SP + 36));
            c.S0 = cm.ReadU32((uint)(c.SP + 32));
            c.SP = c.SP + 40;
            return;
        }
    }
}
