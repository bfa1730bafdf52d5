using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Stores at +4 of the record 24 bytes past A0 the value ((104 - byte) &lt;&lt; 16) / A1 * A2
    /// &gt;&gt; 16, minus 107, plus halfword obj+0x54. Byte 40, A1 2, A2 3 and base 200 give 64/2*3
    /// = 96, then 96 - 107 + 200 = 189.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80062128(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
        c.V0 = a.ReadU32(c.A0 + 16u); // lw       $v0, 0x10($a0)
        c.V1 = a.ReadU8(c.V0 + 2u); // lbu      $v1, 0x2($v0)
        c.V0 = 104u; // addiu    $v0, $zero, 0x68
        c.A3 = c.V0 - c.V1; // subu     $a3, $v0, $v1
        c.V0 = c.A3 << 16; // sll      $v0, $a3, 16
        if (c.A1 != 0u) // bnez     $a1
        {
            if (c.V0 == 2147483648u && c.A1 == uint.MaxValue) // div      $zero, $v0, $a1
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.V0 / (int)c.A1);
                c.HI = (uint)((int)c.V0 % (int)c.A1);
            }
        }
        c.V0 = c.LO; // mflo     $v0
        long b = (long)(int)c.V0 * (long)(int)c.A2; // mult     $v0, $a2
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V0 = a.ReadU32(c.GP + 1552u); // lw       $v0, 0x610($gp)
        c.V1 = c.LO; // mflo     $v1
        c.A3 = (uint)((int)c.V1 >> 16); // sra      $a3, $v1, 16
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 84u); // lh       $v1, 0x54($v0)
        c.V0 = c.A3 - 107u; // addiu    $v0, $a3, -0x6B
        c.A3 = c.V1 + c.V0; // addu     $a3, $v1, $v0
        a.WriteU16(c.A0 + 4u, (ushort)c.A3); // sh       $a3, 0x4($a0)
        return;
    }
}
