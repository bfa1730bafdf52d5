/*
 * Runs one pass of func_80011540's node loop for the node in S1, with S4 holding the fixed base,
 * S3 holding 1, the vector at SP+24..28, and the 56-byte frame live. It applies the same skip
 * tests and checks the node's first entry itself. Moving to later entries goes through
 * func_80011764, moving to the next node goes through func_80011780, and the final call of the
 * no-match reaction goes through the dispatcher. Every path ends by calling one of these and
 * returning.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_gg {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800115EC_gg(CpuContext c, IMemory m) {
            PSMemory cm = (PSMemory)m;
            c.A0 = cm.ReadU32((uint)(c.S4 + 164));
            // When the current node is the current object itself, the method skips straight to the
            // next node.
            if (c.S1 == c.A0) {
                func_80011780(c, m);
                return;
            }
            c.V0 = cm.ReadU32((uint)(c.S1 + 80));
            c.V0 = c.V0 & 16;
            // Bit 4 of word 80 excludes the node, as in func_80011540.
            if (c.V0 != 0) {
                func_80011780(c, m);
                return;
            }
            c.V0 = cm.ReadU32((uint)(c.A0 + 36));
            c.V1 = cm.ReadU32((uint)(c.S1 + 36));
            c.V0 = c.V0 - c.V1;
            long tmp_times = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp_times;
            c.HI = (uint)(tmp_times >> 32);
            c.V0 = cm.ReadU32((uint)(c.A0 + 40));
            c.V1 = cm.ReadU32((uint)(c.S1 + 40));
            c.A2 = c.LO;
            c.V0 = c.V0 - c.V1;
            long tmp_times_0 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp_times_0;
            c.HI = (uint)(tmp_times_0 >> 32);
            c.V1 = cm.ReadU32((uint)(c.S1 + 44));
            c.V0 = cm.ReadU32((uint)(c.A0 + 44));
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            long tmp_times_1 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp_times_1;
            c.HI = (uint)(tmp_times_1 >> 32);
            c.V0 = c.A2 + c.A1;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            c.V1 = cm.ReadU32((uint)(c.A0 + 8));
            c.A0 = cm.ReadU32((uint)(c.S1 + 8));
            c.V1 = cm.ReadU32((uint)(c.V1 + 84));
            c.A0 = cm.ReadU32((uint)(c.A0 + 84));
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 - c.A0;
            // The sum of squared differences, minus both objects' word 84 from their offset-8
            // records, skips the node when positive. For example, differences (1, 2, 2) give 9,
            // and values of 4 and 4 leave 1, so the node is skipped.
            if ((int)c.V0 > 0) {
                func_80011780(c, m);
                return;
            }
            c.V0 = cm.ReadU32((uint)(c.S1 + 124));
            c.V1 = cm.ReadU16((uint)(c.V0 + 48));
            c.S2 = cm.ReadU32((uint)(c.V0 + 4));
            // When the node's offset-124 record has no entries, S0 is set to 0 and the walk moves
            // on.
            if (c.V1 == 0) {
                c.S0 = 0;
                func_80011780(c, m);
                return;
            }
            c.S0 = 0;
            // Only entry 0 is tested here, with S2 pointing at it and S0 at 0.
            c.V1 = cm.ReadU16((uint)(c.S2 + 78));
            c.V0 = c.V1 & 1;
            if (c.V0 != 0) {
                c.V0 = c.V1 & 2;
                // When bit 0 is set, the method moves on to the next entry through func_80011764.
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
            // func_800388CC gets the node, index 0, the current object and 0; any result but 1
            // moves to the next entry.
            MediEvil_game.func_800388CC(c, m);
            if (c.V0 != c.S3) {
                func_80011764(c, m);
                return;
            }
            c.V0 = cm.ReadU8((uint)(c.S1 + 52));
            c.V0 = c.V0 & 32;
            // Bit 5 (32) of the node's byte 52 chooses the func_80047F60 / func_80047F98 pair over
            // func_8004847C with A1 2.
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
            // Result 1 sends (−h2, 0, h0) to func_8003C74C and then moves to the next node.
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
                c.A1 = 0 - c.A1;
                c.RA = 2147555128;
                MediEvil_game.func_8003C74C(c, m);
                func_80011780(c, m);
                return;
            }
            // Other results load (h2, 0, h0) and the stacked 1, then continue through the
            // dispatcher at a fixed target instead of calling func_8003C74C here.
            c.A1 = (uint)(short)cm.ReadU16((uint)(c.SP + 28));
            c.A2 = (uint)(short)cm.ReadU16((uint)(c.SP + 26));
            c.A3 = (uint)(short)cm.ReadU16((uint)(c.SP + 24));
            cm.WriteU32((uint)(c.SP + 16), (uint)c.S3);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147555152);
            return;
        }
    }
}
