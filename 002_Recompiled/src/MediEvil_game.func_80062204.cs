using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Fills one packet through func_800621BC. A1 == 1 picks the source at [[GP+0x7C0]+0x2B1C]; any
    /// other value picks +0x2B18.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062204(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 24u; // addiu    $sp, $sp, -0x18
        a.WriteU32(c.SP + 16u, c.RA); // sw       $ra, 0x10($sp)
        c.V0 = 1u; // addiu    $v0, $zero, 0x1
        if (c.A1 != c.V0) // bne      $a1, $v0
        {
            c.A2 = c.A0; // addu     $a2, $zero, $a0
            c.V1 = 528482304u; // lui      $v1, 0x1F80
            c.V1 = a.ReadU32(c.V1 + 4u); // lw       $v1, 0x4($v1)
            c.V0 = a.ReadU32(c.GP + 1984u); // lw       $v0, 0x7C0($gp)
            // The word at 0x1F800004 selects a 28-byte slot, (v*8 - v)*4, so v = 2 starts 56 bytes
            // into the buffer at [A0+12].
            c.A0 = c.V1 << 3; // sll      $a0, $v1, 3
            c.A0 = c.A0 - c.V1; // subu     $a0, $a0, $v1
            c.A1 = a.ReadU32(c.V0 + 11032u); // lw       $a1, 0x2B18($v0)
        }
        else
        {
            c.A2 = c.A0; // addu     $a2, $zero, $a0
            c.V1 = 528482304u; // lui      $v1, 0x1F80
            c.V1 = a.ReadU32(c.V1 + 4u); // lw       $v1, 0x4($v1)
            c.V0 = a.ReadU32(c.GP + 1984u); // lw       $v0, 0x7C0($gp)
            c.A0 = c.V1 << 3; // sll      $a0, $v1, 3
            c.A1 = a.ReadU32(c.V0 + 11036u); // lw       $a1, 0x2B1C($v0)
            c.A0 = c.A0 - c.V1; // subu     $a0, $a0, $v1
        }
        c.V0 = a.ReadU32(c.A2 + 12u); // lw       $v0, 0xC($a2)
        c.A0 = c.A0 << 2; // sll      $a0, $a0, 2
        c.A0 = c.V0 + c.A0; // addu     $a0, $v0, $a0
        c.RA = 2147885660u; // jal      func_800621BC
        func_800621BC(c, m);
        c.RA = a.ReadU32(c.SP + 16u); // lw       $ra, 0x10($sp)
        c.SP = c.SP + 24u; // addiu    $sp, $sp, 0x18
    }
}
