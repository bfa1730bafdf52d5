using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80061D54(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // Fills three words at A0: address 0x800EDBF0, the value 5, then zero.
        c.V0 = 2148466688u; // lui      $v0, 0x800F
        c.V0 = c.V0 - 9232u; // addiu    $v0, $v0, -0x2410
        a.WriteU32(c.A0, c.V0); // sw       $v0, 0x0($a0)
        c.V0 = 5u; // addiu    $v0, $zero, 0x5
        a.WriteU32(c.A0 + 4u, c.V0); // sw       $v0, 0x4($a0)
        a.WriteU32(c.A0 + 8u, 0u); // sw       $zero, 0x8($a0)
    }
}
