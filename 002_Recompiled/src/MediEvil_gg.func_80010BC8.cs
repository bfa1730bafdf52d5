/*
 * When the offset-128 record's byte 164 is 0 and the object's signed halfword at 98 is negative,
 * or when the offset-144 record's first halfword already equals the offset-128 record's halfword
 * at 66, it calls func_80046F04 and then func_80046D74(1, 1). Otherwise it copies that first
 * halfword into halfword 10 of the offset-128 record and sets bit 9 (512) of its word 0. V0 is 0
 * on every path.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010BC8(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.V0 = 528482304;
            c.V1 = cm.ReadU32((uint)(c.V0 + 164));
            c.SP = c.SP - 24;
            cm.WriteU32((uint)(c.SP + 16), (uint)c.RA);
            c.A0 = cm.ReadU32((uint)(c.V1 + 128));
            c.V0 = cm.ReadU8((uint)(c.A0 + 164));
            c.A1 = cm.ReadU32((uint)(c.V1 + 144));
            // A non-zero byte at 164 skips the halfword-98 test, so only the halfword comparison
            // can lead to the calls.
            if (c.V0 == 0) {
                c.V0 = (uint)(short)cm.ReadU16((uint)(c.V1 + 98));
                if ((int)c.V0 < 0) {
                    goto block_4;
                }
            }
            c.V1 = (uint)(short)cm.ReadU16((uint)(c.A1 + 0));
            c.V0 = (uint)(short)cm.ReadU16((uint)(c.A0 + 66));
            // The unsigned copy is kept in A1 for the store on the not-equal path.
            c.A1 = cm.ReadU16((uint)(c.A1 + 0));
            if (c.V1 != c.V0) {
                goto block_6;
            }
            block_4: ;
            c.RA = 2147552284;
            MediEvil_game.func_80046F04(c, m);
            c.A0 = 1;
            c.A1 = c.A0 + 0;
            c.RA = 2147552296;
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0;
            goto block_9;
            block_6: ;
            c.V0 = cm.ReadU32((uint)(c.A0 + 0));
            cm.WriteU16((uint)(c.A0 + 10), (ushort)c.A1);
            c.V0 = c.V0 | 512;
            cm.WriteU32((uint)(c.A0 + 0), (uint)c.V0);
            c.V0 = 0;
            block_9: ;
            c.RA = cm.ReadU32((uint)(c.SP + 16));
            c.SP = c.SP + 24;
            return;
        }
    }
}
