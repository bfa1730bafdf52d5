/*
 * Calls three routines in order: func_8002EB88 with A0, A1 and A2 all 0, then func_8003C3F4 with
 * state + 0x1674 (the address func_8007DA10 passes to func_80048758), then func_80057104 with the
 * handle that func_8007DEDC stores at state + 0x1698.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled;

/// <summary>
/// The aggregated actions for the game
/// </summary>
public static partial class MediEvil_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8007DE90(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x18;
        c.A0 = 0;
        c.A1 = c.A0;
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        a.WriteU32(c.SP + 0x14, c.RA);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        c.A2 = c.A0;
        c.RA = 0x8007DEB8;
        func_8002EB88(c, m);
        c.A0 = unchecked(c.S0 + 0x1674);
        c.RA = 0x8007DEC0;
        func_8003C3F4(c, m);
        c.A0 = a.ReadU32(c.S0 + 0x1698);
        c.RA = 0x8007DECC;
        func_80057104(c, m);
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP += 0x18;
        return;
    }
}
