/*
 * Resets the record that func_80019638 drives: the pointer at 0x800F0000-0x1688 is the word at +76
 * of 0x800F0000-0x16D4. Its state at +4, its counter at +8 and the global word at
 * 0x800F0000-0x23F0 are set to 0. It then calls func_8007A5D4 with 3 and a fixed address, and
 * func_8007A578 with 3 and 0.
 */
using System;
using ZalriVel.Runtime.Context;
using MediEvil_game = Recompiled.MediEvil_game;
namespace Recompiled {
    public static partial class MediEvil_ee {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800195EC(CpuContext c, ZalriVel.Runtime.Memory.IMemory memory) {
            ZalriVel.Runtime.Memory.PSMemory m = (ZalriVel.Runtime.Memory.PSMemory)memory;
            c.SP = c.SP - 24;
            c.A0 = 3;
            c.A1 = 0x80020000;
            c.A1 = c.A1 - 0x3428;
            c.V0 = 0x800F0000;
            c.V1 = m.ReadU32(c.V0 - 0x1688);
            c.V0 = 0x800F0000;
            m.WriteU32(c.SP + 16, c.RA);
            // func_80019638 stores 1 in this global word when it moves from state 1 to state 2.
            m.WriteU32(c.V0 - 0x23F0, 0);
            m.WriteU32(c.V1 + 4, 0);
            m.WriteU32(c.V1 + 8, 0);
            c.RA = 0x8001961C;
            MediEvil_game.func_8007A5D4(c, memory);
            c.A0 = 3;
            c.A1 = 0;
            c.RA = 0x80019628;
            MediEvil_game.func_8007A578(c, memory);
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
    }
}
