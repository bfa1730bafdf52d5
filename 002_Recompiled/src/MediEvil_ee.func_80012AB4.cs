/*
 * Calls func_80046D74(1, 1) once the signed 16-bit counter at offset 98 of the record at base+164
 * is zero or negative. V0 is 0 on return.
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
    public static void func_80012AB4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.V0 = 528482304u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        // addiu $sp, $sp, -0x18
        c.SP = c.SP - 24u;
        // sw $ra, 0x10($sp)
        a.WriteU32(c.SP + 16u, c.RA);
        // Sign extension matters here: 0xFFFF reads as −1 and triggers the call.
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 98u);
        if ((int)c.V0 > 0) {
            c.A0 = 1u;
        } else {
            c.A0 = 1u;
            c.A1 = c.A0;
            c.RA = 2147560156u;
            MediEvil_game.func_80046D74(c, m);
        }
        // lw   $ra, 0x10($sp)
        c.RA = a.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        // addiu $sp, $sp, 0x18
        c.SP = c.SP + 24u;
        return;
    }
}
