/*
 * Releases the value kept at +856 of the object reached through 2148466688 - 9188, then sets the
 * object's first word to 5. An all-ones value in +856 counts as empty, so the func_8006820C call
 * (A1 = 1) is skipped. After a release, the slot is set back to all-ones so a second run does not
 * release it again.
 */
namespace Recompiled;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using System.Numerics;
public static partial class MediEvil_tl {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800153F8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = 2148466688u;
        c.V0 = a.ReadU32(c.S0 - 9188u);
        a.WriteU32(c.SP + 24u, c.RA);
        a.WriteU32(c.SP + 20u, c.S1);
        c.A0 = a.ReadU32(c.V0 + 856u);
        // S1 holds the all-ones value across the call because it is a saved register.
        c.S1 = uint.MaxValue;
        if (c.A0 != c.S1) {
            c.A1 = 1u;
            c.RA = 2147570728u;
            MediEvil_game.func_8006820C(c, m);
            c.V0 = a.ReadU32(c.S0 - 9188u);
            a.WriteU32(c.V0 + 856u, c.S1);
        }
        c.V1 = a.ReadU32(c.S0 - 9188u);
        c.V0 = 5u;
        a.WriteU32(c.V1, c.V0);
        c.RA = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 32u;
    }
}
