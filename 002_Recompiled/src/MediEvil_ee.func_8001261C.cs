/*
 * Works on the object data reached through base+164 then +144. If the word at offset 92 is not −1,
 * that word is passed with 1 to func_8006820C. The pointers at offsets 16 and 24 are then each
 * passed to func_800A42B4. Last, the dispatched routine's V0 result sets or clears bit 0x200 of
 * the word at offset 40 of the record found at offset 12 of the base+164 record.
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
    public static void func_8001261C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // addiu $sp, $sp, -0x20
        c.SP = c.SP - 32u;
        // sw $s1, 0x14($sp)
        a.WriteU32(c.SP + 20u, c.S1);
        c.S1 = 528482304u;
        c.V0 = a.ReadU32(c.S1 + 164u);
        // sw $ra, 0x18($sp)
        a.WriteU32(c.SP + 24u, c.RA);
        // sw $s0, 0x10($sp)
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144u);
        c.A0 = a.ReadU32(c.S0 + 92u);
        // −1 (all bits set) at offset 92 means nothing is passed to func_8006820C.
        c.V0 = uint.MaxValue; // 0xffffffff
        if (c.A0 != c.V0) {
            c.A1 = 1u;
            c.RA = 2147558996u;
            MediEvil_game.func_8006820C(c, m);
        }
        c.A0 = a.ReadU32(c.S0 + 16u);
        c.RA = 2147559008u;
        MediEvil_game.func_800A42B4(c, m);
        c.A0 = a.ReadU32(c.S0 + 24u);
        c.RA = 2147559020u;
        MediEvil_game.func_800A42B4(c, m);
        c.RA = 2147559028u;
        // Dispatcher.Call runs the guest routine at 2147560808 through the runtime dispatcher, and
        // its V0 result decides the flag below.
        Dispatcher.Call(c, m, 2147560808u);
        c.V1 = 1u;
        // A result of exactly 1 sets bit 0x200. Any other value clears it with the mask
        // 0xFFFFFDFF, and the other bits are kept.
        if (c.V0 != c.V1) {
            c.V1 = 4294966783u; // 0xfffffdff
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.A0 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 & c.V1;
            // sw   $v0, 0x28($a0)
            a.WriteU32(c.A0 + 40u, c.V0);
        } else {
            c.V1 = 4294966783u; // 0xfffffdff
            c.V0 = a.ReadU32(c.S1 + 164u);
            c.V1 = a.ReadU32(c.V0 + 12u);
            c.V0 = a.ReadU32(c.V1 + 40u);
            // ori   $v0, $v0, 0x200
            c.V0 = c.V0 | 512u;
            // sw   $v0, 0x28($v1)
            a.WriteU32(c.V1 + 40u, c.V0);
        }
        // lw   $ra, 0x18($sp)
        c.RA = a.ReadU32(c.SP + 24u);
        // lw   $s1, 0x14($sp)
        c.S1 = a.ReadU32(c.SP + 20u);
        // lw   $s0, 0x10($sp)
        c.S0 = a.ReadU32(c.SP + 16u);
        // addiu $sp, $sp, 0x20
        c.SP = c.SP + 32u;
        return;
    }
}
