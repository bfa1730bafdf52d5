/*
 * Clears one word in the structure that S2 points to, reloads the return address and callee-saved
 * registers from the stack, then releases the frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using static Recompiled.MediEvil_game;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80071D48(CpuContext c, IMemory m) {
            PSMemory __ = (PSMemory) m;
            // This must come first because the S2 reload below replaces the pointer it uses.
            __.WriteU32(c.S2 + 0x00000098, 0);
            c.RA = __.ReadU32(c.SP + 0x000000EC);
            c.FP = __.ReadU32(c.SP + 0x000000E8);
            c.S7 = __.ReadU32(c.SP + 0x000000E4);
            c.S6 = __.ReadU32(c.SP + 0x000000E0);
            c.S5 = __.ReadU32(c.SP + 0x000000DC);
            c.S4 = __.ReadU32(c.SP + 0x000000D8);
            c.S3 = __.ReadU32(c.SP + 0x000000D4);
            c.S2 = __.ReadU32(c.SP + 0x000000D0);
            c.S1 = __.ReadU32(c.SP + 0x000000CC);
            c.S0 = __.ReadU32(c.SP + 0x000000C8);
            // The frame is 240 (0xF0) bytes, and its top ten words, 0xC8 through 0xEC, hold the
            // registers restored above.
            c.SP = c.SP + 240;
        }
    }
}
