/*
 * Calls func_800A43B8. When the low five bits of its result are zero (a multiple of 32), it sets
 * bits 64 and 8192 (mask 8256) in the word at +4 of the object reached through 2148466688 - 9188.
 * Either way it then dispatches to the routine at 2147559324.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015454(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u;
        a.WriteU32(c.SP + 16u, c.RA);
        c.RA = 2147570788u;
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 31u;
        if (c.V0 != 0u) {
            c.V0 = 2148466688u;
        } else {
            c.V0 = 2148466688u;
            c.V1 = a.ReadU32(c.V0 - 9188u);
            c.V0 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 | 8256u;
            a.WriteU32(c.V1 + 4u, c.V0);
        }
        c.RA = 2147570832u;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147559324u);
        c.RA = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
