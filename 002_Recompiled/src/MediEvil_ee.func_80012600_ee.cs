namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_ee {
    /// <summary>
    /// Tail of func_800123BC's loop exit. It assumes that routine's 0x30-byte frame, with RA, S2,
    /// S1 and S0 at +44, +40, +36 and +32, and pops it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // addiu $a2, $a2, 8
        c.A2 = c.A2 + 8u;
        // lw   $ra, 0x2c($sp)
        c.RA = a.ReadU32(c.SP + 44u);
        // lw   $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40u);
        // lw   $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36u);
        // lw   $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32u);
        // addiu $sp, $sp, 0x30
        c.SP = c.SP + 48u;
        return;
    }
}
