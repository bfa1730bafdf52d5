/*
 * Resumes func_80012718 partway through its distance test, so it depends on that function's
 * registers and its 40-byte frame. LO holds the last square, A0 the sum of the other two, V1 the
 * first comparison, V0 the limit and T2 the record. It calls func_8004847C(T2, 3) when both sums
 * exceed the limit, then restores RA and S0–S2 and returns 0.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_ee {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.T4 = c.LO;
        if (c.V1 == 0u) {
            c.A0 = c.A0 + c.T4;
        } else {
            c.A0 = c.A0 + c.T4;
            c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = c.T2;
            } else {
                c.A0 = c.T2;
                c.A1 = 3u;
                c.RA = 2147559664u;
                MediEvil_game.func_8004847C(c, m);
            }
        }
        // lw   $ra, 0x24($sp)
        c.RA = a.ReadU32(c.SP + 36u);
        // lw   $s2, 0x20($sp)
        c.S2 = a.ReadU32(c.SP + 32u);
        // lw   $s1, 0x1c($sp)
        c.S1 = a.ReadU32(c.SP + 28u);
        // lw   $s0, 0x18($sp)
        c.S0 = a.ReadU32(c.SP + 24u);
        c.V0 = 0u;
        // addiu $sp, $sp, 0x28
        c.SP = c.SP + 40u;
        return;
    }
}
