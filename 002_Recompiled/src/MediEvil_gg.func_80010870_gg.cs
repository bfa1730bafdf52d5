/*
 * Compares the signed first halfword of the current object's offset-144 record with the signed
 * halfword at 66 of its offset-128 record. When they are equal it calls func_80046D74(4, 1).
 * Otherwise it copies the value into halfword 10 of the offset-128 record and sets bit 9 (512) of
 * that record's word 0. V0 is 0 on return.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010870_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 528482304;
            c.V0 = cm.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.V1 = cm.ReadU32((uint)(c.V0 + 144));
            c.A1 = cm.ReadU32((uint)(c.V0 + 128));
            c.A0 = (uint)(short)cm.ReadU16((uint)(c.V1 + 0));
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.A1 + 66));
            // The unsigned copy of the same halfword is what gets stored, so the 16 bits written
            // are the ones just compared.
            c.V1 = cm.ReadU16((uint)(c.V1 + 0));
            if (c.A0 != c.V0) {
                c.A0 = 4;
            }
            else {
                c.A0 = 4;
                c.A1 = 1;
                c.RA = 2147551396;
                MediEvil_game.func_80046D74(c, m);
                goto block_2;
            }
            c.V0 = cm.ReadU32((uint)(c.A1 + 0));
            cm.WriteU16((uint)(c.A1 + 10), (ushort)c.V1);
            c.V0 = c.V0 | 512;
            cm.WriteU32((uint)(c.A1 + 0), (uint)c.V0);
            block_2: ;
            c.RA = cm.ReadU32((uint)(c.SP + 16));
            c.V0 = 0;
            c.SP = c.SP + 24;
            return;
        }
    }
}
