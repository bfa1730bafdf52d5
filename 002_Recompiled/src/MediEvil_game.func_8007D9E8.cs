/*
 * Calls func_8004847C with the shared structure pointer from scratchpad word 0x1F8000A4 in A0 and
 * 3 in A1, then returns 0; RA is kept in a 0x18-byte frame around the call.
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
    public static void func_8007D9E8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x18;
        c.A0 = 0x1F800000;
        c.A0 = a.ReadU32(c.A0 + 0xA4);
        a.WriteU32(c.SP + 0x10, c.RA);
        c.A1 = 3;
        c.RA = 0x8007DA00;
        func_8004847C(c, m);
        c.RA = a.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP += 0x18;
        return;
    }
}
