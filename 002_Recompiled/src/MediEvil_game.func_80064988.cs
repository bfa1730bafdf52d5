/*
 * Increments the word at offset 52 of the object found at GP+1604, calls func_8002D0F4, then calls
 * func_800646B4 unless S7 became nonzero, and unwinds an 88-byte stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {

    // Address: 0x80064988
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80064988(CpuContext c, IMemory m) {
        PSMemory p = (PSMemory)m;
        Interrupts.Poll(c, m);

        // Cleared so the check after func_8002D0F4 sees only a value that call left in S7.
        c.S7 = 0x0;
        c.A0 = p.ReadU32(c.GP + 1604);
        c.V0 = p.ReadU32(c.A0 + 52);
        c.V1 = p.ReadU32(c.A0 + 32);
        c.V0 = c.V0 + 1;
        c.V1 = c.V1 & 512;
        // Bit 512 selects the A0 argument: offset 44 of the object when clear, the word at GP+1144
        // when set.
        if (c.V1 == 0) {
            p.WriteU32(c.A0 + 52, c.V0);
            c.A0 = p.ReadU32(c.A0 + 44);
        } else {
            p.WriteU32(c.A0 + 52, c.V0);
            c.A0 = p.ReadU32(c.GP + 1144);
        }
        c.RA = 0x8006538C;
        func_8002D0F4(c, m);
        if (c.S7 == 0) {
            c.RA = 0x8006539C;
            func_800646B4(c, m);
        }
        // Restores RA, FP and S0 through S7 from the frame before popping it.
        c.RA = p.ReadU32(c.SP + 84);
        c.FP = p.ReadU32(c.SP + 80);
        c.S7 = p.ReadU32(c.SP + 76);
        c.S6 = p.ReadU32(c.SP + 72);
        c.S5 = p.ReadU32(c.SP + 68);
        c.S4 = p.ReadU32(c.SP + 64);
        c.S3 = p.ReadU32(c.SP + 60);
        c.S2 = p.ReadU32(c.SP + 56);
        c.S1 = p.ReadU32(c.SP + 52);
        c.S0 = p.ReadU32(c.SP + 48);
        c.SP = c.SP + 88;
        return;
    }
}
