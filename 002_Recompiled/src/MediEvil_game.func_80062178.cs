using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Fills the two 28-byte packets at [A0+12] and [A0+12]+28 from the same source A1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062178(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u; // addiu    $sp, $sp, -0x20
        a.WriteU32(c.SP + 16u, c.S0); // sw       $s0, 0x10($sp)
        // A0 and A1 are not kept across the call, so they are held in S0 and S1. Those are saved
        // and restored for the caller.
        c.S0 = c.A0; // addu     $s0, $zero, $a0
        a.WriteU32(c.SP + 20u, c.S1); // sw       $s1, 0x14($sp)
        a.WriteU32(c.SP + 24u, c.RA); // sw       $ra, 0x18($sp)
        c.A0 = a.ReadU32(c.S0 + 12u); // lw       $a0, 0xC($s0)
        c.S1 = c.A1; // addu     $s1, $zero, $a1
        c.RA = 2147885464u; // jal      func_800621BC
        func_800621BC(c, m);
        c.A0 = a.ReadU32(c.S0 + 12u); // lw       $a0, 0xC($s0)
        c.A1 = c.S1; // addu     $a1, $zero, $s1
        c.A0 = c.A0 + 28u; // addiu    $a0, $a0, 0x1C
        c.RA = 2147885480u; // jal      func_800621BC
        func_800621BC(c, m);
        c.RA = a.ReadU32(c.SP + 24u); // lw       $ra, 0x18($sp)
        c.S1 = a.ReadU32(c.SP + 20u); // lw       $s1, 0x14($sp)
        c.S0 = a.ReadU32(c.SP + 16u); // lw       $s0, 0x10($sp)
        c.SP = c.SP + 32u; // addiu    $sp, $sp, 0x20
    }
}
