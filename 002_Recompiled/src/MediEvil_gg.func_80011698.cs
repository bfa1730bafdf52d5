/*
 * Tests one entry of the current node's offset-124 table for func_80011540's walk. S1 must hold
 * the node, S2 the 96-byte entry, S0 its index, S3 the value 1 and S4 the fixed base, inside the
 * live 56-byte frame. A skipped entry goes to func_80011764 to advance. A hit with func_80049150
 * result 1 calls func_8003C74C and then func_80011780 for the next node, and other hits finish
 * through the dispatcher.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011698(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            // The entry's halfword at 78 must have bit 1 set and bit 0 clear to be tested.
            c.V1 = cm.ReadU16((uint)(c.S2 + 78));
            c.V0 = c.V1 & 1;
            if (c.V0 != 0) {
                c.V0 = c.V1 & 2;
                func_80011764(c, m);
                return;
            }
            c.V0 = c.V1 & 2;
            if (c.V0 == 0) {
                c.A0 = c.S1 + 0;
                func_80011764(c, m);
                return;
            }
            c.A0 = c.S1 + 0;
            c.A1 = c.S0 + 0;
            c.A2 = cm.ReadU32((uint)(c.S4 + 164));
            c.A3 = 0;
            c.RA = 2147555012;
            // func_800388CC receives the node, the entry index, the current object reloaded
            // through S4, and 0.
            MediEvil_game.func_800388CC(c, m);
            if (c.V0 != c.S3) {
                func_80011764(c, m);
                return;
            }
            c.V0 = cm.ReadU8((uint)(c.S1 + 52));
            c.V0 = c.V0 & 32;
            // Bit 5 (32) of the node's byte 52 picks func_80047F60 followed by func_80047F98;
            // otherwise func_8004847C is called with the node and 2.
            if (c.V0 != 0) {
                c.A0 = c.S1 + 0;
                c.RA = 2147555048;
                MediEvil_game.func_80047F60(c, m);
                c.RA = 2147555056;
                MediEvil_game.func_80047F98(c, m);
            }
            else {
                c.A0 = c.S1 + 0;
                c.A1 = 2;
                c.RA = 2147555076;
                MediEvil_game.func_8004847C(c, m);
            }
            c.A0 = cm.ReadU32((uint)(c.S4 + 164));
            c.A1 = c.S1 + 36;
            c.A0 = c.A0 + 36;
            c.RA = 2147555092;
            MediEvil_game.func_80049150(c, m);
            if (c.V0 != c.S3) {
                c.A0 = c.S1 + 0;
            }
            else {
                c.A0 = c.S1 + 0;
                c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
                c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
                c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
                cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
                cm.WriteU32((uint)(c.SP + 20), 0);
                // A1 becomes −h2, so the vector passed is (−h2, 0, h0).
                c.A1 = 0 - c.A1;
                c.RA = 2147555128;
                MediEvil_game.func_8003C74C(c, m);
                func_80011780(c, m);
                return;
            }
            c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
            c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
            c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147555152);
            return;
        }
    }
}
