/*
 * Reads the context pointer stored at 164 past the fixed base 528482304, takes its +144 holder,
 * and runs three MediEvil_game routines in turn: the second gets the +60 word of the structure at
 * holder +52, and the third gets that structure itself.
 */
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class MediEvil_pg {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014BFC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 20u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            // S0 keeps the holder across the calls, so its caller value is saved at SP+16 and
            // restored before returning.
            c.S0 = mem.ReadU32(c.V0 + 144u);
            c.RA = 2147568668u;
            MediEvil_game.func_80048214(c, m);
            c.V0 = mem.ReadU32(c.S0 + 52u);
            c.A0 = mem.ReadU32(c.V0 + 60u);
            c.RA = 2147568688u;
            MediEvil_game.func_800524D8(c, m);
            c.A0 = mem.ReadU32(c.S0 + 52u);
            c.RA = 2147568700u;
            MediEvil_game.func_80053A48(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }
    }
}
