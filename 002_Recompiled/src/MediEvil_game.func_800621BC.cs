using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Copies fields from source A1 into the packet at A0. The first word keeps only bits 0x19F of
    /// the source halfword at +10: 0x0FFF gives 0xE10003BF.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800621BC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.V1 = 3774873600u; // lui      $v1, 0xE100
        c.V0 = a.ReadU16(c.A1 + 10u); // lhu      $v0, 0xA($a1)
        c.V1 = c.V1 | 544u; // ori      $v1, $v1, 0x220
        c.V0 = c.V0 & 415u; // andi     $v0, $v0, 0x19F
        c.V0 = c.V0 | c.V1; // or       $v0, $v0, $v1
        a.WriteU32(c.A0 + 4u, c.V0); // sw       $v0, 0x4($a0)
        c.V0 = a.ReadU32(c.A1 + 4u); // lw       $v0, 0x4($a1)
        a.WriteU32(c.A0 + 20u, c.V0); // sw       $v0, 0x14($a0)
        c.V0 = a.ReadU16(c.A1 + 6u); // lhu      $v0, 0x6($a1)
        a.WriteU16(c.A0 + 22u, (ushort)c.V0); // sh       $v0, 0x16($a0)
        // Bytes at +2 and +3 are widened to halfwords with zero extension.
        c.V0 = a.ReadU8(c.A1 + 2u); // lbu      $v0, 0x2($a1)
        a.WriteU16(c.A0 + 24u, (ushort)c.V0); // sh       $v0, 0x18($a0)
        c.V0 = a.ReadU8(c.A1 + 3u); // lbu      $v0, 0x3($a1)
        a.WriteU16(c.A0 + 26u, (ushort)c.V0); // sh       $v0, 0x1A($a0)
        return;
    }
}
