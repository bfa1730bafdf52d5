/*
 * Calls func_80062400 with 10, then func_80017B24 for codes 18 through 23, each with A1 = 7 and A2
 * = 1, then dispatches twice to the routine at 2147559612, with A0 = 0 and then 1. It finishes by
 * clearing the word at 2148466688 - 9260 and resetting fields of the object reached through
 * 2148466688 - 9188.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800152AC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.A0 = 10u;
        c.RA = 2147570364u;
        MediEvil_game.func_80062400(c, m);
        c.A0 = 18u;
        c.A1 = 7u;
        c.A2 = 1u;
        c.RA = 2147570380u;
        func_80017B24(c, m);
        c.A0 = 19u;
        c.A1 = 7u;
        c.A2 = 1u;
        c.RA = 2147570396u;
        func_80017B24(c, m);
        c.A0 = 20u;
        c.A1 = 7u;
        c.A2 = 1u;
        c.RA = 2147570412u;
        func_80017B24(c, m);
        c.A0 = 21u;
        c.A1 = 7u;
        c.A2 = 1u;
        c.RA = 2147570428u;
        func_80017B24(c, m);
        c.A0 = 22u;
        c.A1 = 7u;
        c.A2 = 1u;
        c.RA = 2147570444u;
        func_80017B24(c, m);
        c.A0 = 23u;
        c.A1 = 7u;
        c.A2 = 1u;
        c.RA = 2147570460u;
        func_80017B24(c, m);
        c.A0 = 0u;
        c.RA = 2147570468u;
        // A call by address through the runtime dispatcher; the same target runs for A0 = 0 and
        // then A0 = 1.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147559612u);
        c.A0 = 1u;
        c.RA = 2147570476u;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147559612u);
        c.V0 = 2148466688u;
        c.A0 = a.ReadU32(c.V0 - 9188u);
        c.V0 = 2148466688u;
        a.WriteU32(c.V0 - 9260u, 0u);
        c.V0 = a.ReadU32(c.A0 + 4u);
        // The mask has every bit set except 2048, so the AND below clears only that bit of the
        // word at +4, while +296, +300 and +304 are zeroed.
        c.V1 = 4294965247u;
        a.WriteU32(c.A0 + 296u, 0u);
        a.WriteU32(c.A0 + 300u, 0u);
        a.WriteU32(c.A0 + 304u, 0u);
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 4u, c.V0);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
