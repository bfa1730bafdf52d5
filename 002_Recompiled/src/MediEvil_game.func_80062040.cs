using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Stores in the pointer array at [obj+0x28] the first entry without bit 0x80 from each run of
    /// equal group indices in the list at [obj+0x20]. The runs are counted in the halfword at
    /// obj+0x84, which is zeroed first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062040(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V0 = a.ReadU32(c.GP + 1552u); // lw       $v0, 0x610($gp)
        c.A0 = a.ReadU32(c.V0 + 32u); // lw       $a0, 0x20($v0)
        c.A2 = a.ReadU32(c.V0 + 40u); // lw       $a2, 0x28($v0)
        c.A3 = uint.MaxValue; // addiu    $a3, $zero, -0x1
        a.WriteU16(c.V0 + 132u, (ushort)0); // sh       $zero, 0x84($v0)
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
            c.V0 = a.ReadU16(c.A0 + 2u); // lhu      $v0, 0x2($a0)
            c.V0 = c.V0 & 128u; // andi     $v0, $v0, 0x80
            if (c.V0 != 0u) // beqz     $v0
            {
                c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
            }
            else
            {
                c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
                c.A0 = c.A0 - 24u; // addiu    $a0, $a0, -0x18
                a.WriteU32(c.A2, c.A0); // sw       $a0, 0x0($a2)
                c.A1 = (uint)(short)a.ReadU16(c.A0); // lh       $a1, 0x0($a0)
                if (c.A1 == c.A3) // beq      $a1, $a3
                {
                    // The -1 entry's address is also stored and ends the array, but it is not
                    // counted.
                    c.A2 = c.A2 + 4u;
                    return;
                }
                c.A2 = c.A2 + 4u; // addiu    $a2, $a2, 0x4
                c.V0 = a.ReadU32(c.GP + 1552u); // lw       $v0, 0x610($gp)
                c.V1 = a.ReadU16(c.V0 + 132u); // lhu      $v1, 0x84($v0)
                // The count is 16 bits wide and wraps past 65535.
                c.V1 = c.V1 + 1u; // addiu    $v1, $v1, 0x1
                a.WriteU16(c.V0 + 132u, (ushort)c.V1); // sh       $v1, 0x84($v0)
                c.V0 = (uint)(short)a.ReadU16(c.A0); // lh       $v0, 0x0($a0)
                // The rest of a recorded run is skipped, so each group index is stored at most
                // once.
                if (c.V0 == c.A1) // beq      $v0, $a1
                {
                    c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
                        c.V0 = (uint)(short)a.ReadU16(c.A0); // lh       $v0, 0x0($a0)
                        if (c.V0 != c.A1) // beq      $v0, $a1
                        {
                            break;
                        }
                        c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
                    }
                    c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
                    c.A0 = c.A0 - 24u; // addiu    $a0, $a0, -0x18
                }
            }
        }
    }
}
