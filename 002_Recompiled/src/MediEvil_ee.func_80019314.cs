/*
 * Gets an object from func_80049B64 (called with 44941 and 0). Between func_80047F60 on that
 * object and func_80047F98, it calls func_80046D74 with A1 = 1, and with A0 = 3 when the word
 * reached through the object's pointer at +144 is nonzero, otherwise 2.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019314(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = c.SP - 24;
            c.A0 = 44941;
            c.A1 = 0;
            m.WriteU32(c.SP + 20, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            c.RA = 0x8001932C;
            MediEvil_game.func_80049B64(c, memory);
            // S0 was saved in the frame so it can hold the returned object across func_80047F60.
            c.S0 = c.V0;
            c.A0 = c.S0;
            c.RA = 0x80019338;
            MediEvil_game.func_80047F60(c, memory);
            c.V0 = m.ReadU32(c.S0 + 144);
            c.V0 = m.ReadU32(c.V0);
            // Both paths load 3, and the zero path then overwrites it with 2, so only a zero word
            // selects 2.
            if (c.V0 != 0) {
                c.A0 = 3;
            } else {
                c.A0 = 3;
                c.A0 = 2;
            }
            c.A1 = 1;
            c.RA = 0x8001935C;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = 0x80019364;
            MediEvil_game.func_80047F98(c, memory);
            c.RA = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
    }
}
