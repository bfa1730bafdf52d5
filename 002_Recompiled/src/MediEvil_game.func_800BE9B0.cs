/*
 * Returns 1 at once when either the word at base (2148466688) - 13772 or the latch word at base -
 * 13832 already holds 1. Otherwise it calls func_800C1BC8 with the word at base - 13780. With an
 * argument of 1, it keeps polling that call until it returns nonzero, then stores 1 in the latch
 * and returns 1. With any other argument, it returns the single result and stores it in the latch
 * only when that result equals 1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    // func_800BE9B0
    public static void func_800BE9B0(CpuContext c, IMemory m) {
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 - 13772u);
        c.SP = c.SP - 32u;
        m.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 1u;
        m.WriteU32(c.SP + 24u, c.RA);
        // The latch at base - 13832 is read only when the first word is not 1, so either word
        // being 1 short-circuits the call.
        if (c.V0 != c.S0) {
            c.V0 = 2148466688u;
            c.V0 = m.ReadU32(c.V0 - 13832u);
        }
        if (c.V0 == c.S0) {
            c.V0 = 1u;
        } else {
            c.A0 = 2148466688u;
            c.A0 = m.ReadU32(c.A0 - 13780u);
            c.RA = 0x800BEA00u;
            func_800C1BC8(c, m);
            if (c.S1 == c.S0) {
                if (c.V0 == 0u) {
                    c.V0 = 1u;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = 2148466688u;
                        c.A0 = m.ReadU32(c.A0 - 13780u);
                        c.RA = 0x800BEA20u;
                        func_800C1BC8(c, m);
                        if (c.V0 != 0u) {
                            break;
                        }
                        c.V0 = 1u;
                    }
                }
                c.V0 = 1u;
            }
            if (c.S1 == c.S0 || c.V0 == c.S0) {
                c.At = 2148466688u;
                m.WriteU32(c.At - 13832u, c.V0);
            }
        }
        c.RA = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
