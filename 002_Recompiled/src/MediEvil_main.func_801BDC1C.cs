/*
 * Spins, calling the interrupt poll on each pass, until bit 0x2 of halfword +0x04 in the block at
 * *(0x801D0490) is set. The pointer is read once, and there is no other exit.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801BDC1C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = 0x801D_0000;
        c.V1 = mem.ReadU32(c.V1 + 0x0490);
        // loop_1:
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = mem.ReadU16(c.V1 + 0x04);
            c.V0 &= 0x2;
        } while (c.V0 == 0);
    }
}
