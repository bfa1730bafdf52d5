using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80061D70(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = 2148466688u; // lui      $v0, 0x800F
        c.V0 = c.V0 - 9224u; // addiu    $v0, $v0, -0x2408
        a.WriteU32(c.A0, c.V0); // sw       $v0, 0x0($a0)
        // 15 is only left in V0 for the caller. The record gets address 0x800EDBF8 and one zero
        // word.
        c.V0 = 15u; // addiu    $v0, $zero, 0xF
        a.WriteU32(c.A0 + 4u, 0u); // sw       $zero, 0x4($a0)
        return;
    }
}
