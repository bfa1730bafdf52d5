using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Returns in V0 the array position of group A0, or of the last group before the first larger
    /// one. For groups [2,5,9,-1], 5 and 6 give 1, 1 gives -1 and 12 gives 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800620D0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = 0u; // addu     $a1, $zero, $zero
        c.V0 = a.ReadU32(c.GP + 1552u); // lw       $v0, 0x610($gp)
        c.A3 = uint.MaxValue; // addiu    $a3, $zero, -0x1
        c.A2 = a.ReadU32(c.V0 + 40u); // lw       $a2, 0x28($v0)
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
            c.V0 = c.A1 << 2; // sll      $v0, $a1, 2
            c.V0 = c.V0 + c.A2; // addu     $v0, $v0, $a2
            c.V0 = a.ReadU32(c.V0); // lw       $v0, 0x0($v0)
            c.V1 = (uint)(short)a.ReadU16(c.V0); // lh       $v1, 0x0($v0)
            c.V0 = (uint)((int)c.A0 < (int)c.V1 ? 1 : 0); // slt      $v0, $a0, $v1
            if (c.V1 == c.A3 || c.V0 != 0u) // bne      $v1, $a3 / beqz     $v0
            {
                c.A1 = c.A1 - 1u; // addiu    $a1, $a1, -0x1
                break;
            }
            if (c.V1 == c.A0) // beq      $v1, $a0
            {
                break;
            }
            c.A1 = c.A1 + 1u; // addiu    $a1, $a1, 0x1
        }
        c.V0 = c.A1; // addu     $v0, $zero, $a1
    }
}
