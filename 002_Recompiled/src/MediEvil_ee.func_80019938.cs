/*
 * Calls func_80047FC8 and then func_80046D74 with A0 = A1 = 1. func_80019314 makes the same
 * func_80046D74 call with 3 or 2 and 1. RA is kept in the 24-byte frame across both calls.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80019938(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = c.SP - 24;
            m.WriteU32(c.SP + 16, c.RA);
            c.RA = 0x80019948;
            MediEvil_game.func_80047FC8(c, memory);
            c.A0 = 1;
            c.A1 = c.A0;
            c.RA = 0x80019954;
            MediEvil_game.func_80046D74(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
    }
}
