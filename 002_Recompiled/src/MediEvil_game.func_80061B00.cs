using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Calls func_80077BC4 once for each set bit of a 4-bit mask. It does nothing unless the word
    /// at +0x40 of the object at [GP+0x610] is non-zero and its halfword at +0x46 is exactly -1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80061B00(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException when m is any other IMemory implementation.
        PSMemory a = (PSMemory)m;
        c.A1 = a.ReadU32(c.GP + 1552u); // lw       $a1, 0x610($gp)
        // 64-byte frame. 0x10-0x18 carry the fifth to seventh arguments of func_80077BC4, and
        // 0x20-0x38 keep S0-S5 and RA. These are restored from the same slots before returning.
        c.SP = c.SP - 64u; // addiu    $sp, $sp, -0x40
        a.WriteU32(c.SP + 56u, c.RA); // sw       $ra, 0x38($sp)
        a.WriteU32(c.SP + 52u, c.S5); // sw       $s5, 0x34($sp)
        a.WriteU32(c.SP + 48u, c.S4); // sw       $s4, 0x30($sp)
        a.WriteU32(c.SP + 44u, c.S3); // sw       $s3, 0x2C($sp)
        a.WriteU32(c.SP + 40u, c.S2); // sw       $s2, 0x28($sp)
        a.WriteU32(c.SP + 36u, c.S1); // sw       $s1, 0x24($sp)
        a.WriteU32(c.SP + 32u, c.S0); // sw       $s0, 0x20($sp)
        c.A0 = a.ReadU32(c.A1 + 64u); // lw       $a0, 0x40($a1)
        if (c.A0 == 0u) // beq      $a0, $zero
        {
            c.A2 = 0u; // addu     $a2, $zero, $zero
        }
        else
        {
            c.A2 = 0u; // addu     $a2, $zero, $zero
            // Any value other than -1 here skips straight to the register restore.
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 70u); // lh       $v1, 0x46($a1)
            c.V0 = uint.MaxValue; // addiu    $v0, $zero, -0x1
            if (c.V1 != c.V0) // bne      $v1, $v0
            {
                c.V0 = 3u; // addiu    $v0, $zero, 0x3
            }
            else
            {
                c.V0 = 3u; // addiu    $v0, $zero, 0x3
                // When +0x40 holds 3, the mask comes from the 12-byte record selected by [A3]. Any
                // other non-zero value uses the fields at +0x84, +0x86 and +0xA0 instead.
                if (c.A0 == c.V0) // bne      $a0, $v0
                {
                    c.A3 = a.ReadU32(c.A1 + 48u); // lw       $a3, 0x30($a1)
                    c.A1 = a.ReadU32(c.A1 + 52u); // lw       $a1, 0x34($a1)
                    c.A0 = a.ReadU32(c.A3); // lw       $a0, 0x0($a3)
                    c.V0 = a.ReadU32(c.A3 + 4u); // lw       $v0, 0x4($a3)
                    // Bit 0 is set when the index at [A3] is above zero, and bit 1 when it is
                    // below [A3+4]-1. With a count of 3, index 0 gives 2, index 1 gives 3 and
                    // index 2 gives 1.
                    c.T0 = (uint)(0 < (int)c.A0 ? 1 : 0); // slt      $t0, $zero, $a0
                    c.A2 = c.T0; // addu     $a2, $zero, $t0
                    // Record stride is 12 bytes, (i*2 + i)*4, so index 5 lands at offset 60.
                    c.V1 = c.A0 << 1; // sll      $v1, $a0, 1
                    c.V1 = c.V1 + c.A0; // addu     $v1, $v1, $a0
                    c.V1 = c.V1 << 2; // sll      $v1, $v1, 2
                    c.V0 = c.V0 - 1u; // addiu    $v0, $v0, -0x1
                    c.A0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0); // slt      $a0, $a0, $v0
                    if (c.A0 == 0u) // beq      $a0, $zero
                    {
                        c.A1 = c.A1 + c.V1; // addu     $a1, $a1, $v1
                    }
                    else
                    {
                        c.A1 = c.A1 + c.V1; // addu     $a1, $a1, $v1
                        c.A2 = c.T0 | 2u; // ori      $a2, $t0, 0x2
                    }
                    // The halfword at +8 of the selected record is the limit. Bits 2 and 3 are
                    // only considered while the word at [A3+12] is below it.
                    c.T0 = (uint)(short)a.ReadU16(c.A1 + 8u); // lh       $t0, 0x8($a1)
                    c.A0 = a.ReadU32(c.A3 + 12u); // lw       $a0, 0xC($a3)
                    c.V0 = (uint)((int)c.A0 < (int)c.T0 ? 1 : 0); // slt      $v0, $a0, $t0
                    if (c.V0 == 0u) // beq      $v0, $zero
                    {
                        c.S0 = 3u; // addiu    $s0, $zero, 0x3
                    }
                    else
                    {
                        c.S0 = 3u; // addiu    $s0, $zero, 0x3
                        c.V0 = (uint)(short)a.ReadU16(c.A1 + 2u); // lh       $v0, 0x2($a1)
                        c.V1 = a.ReadU32(c.A3 + 8u); // lw       $v1, 0x8($a3)
                        if (c.V1 != 0u) // bne      $v1, $zero
                        {
                            // The divide is skipped for a zero divisor, and int.MinValue / -1 is
                            // special-cased. C# would throw in both cases; the special case gives
                            // the CPU's result.
                            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) // div      $zero, $v0, $v1
                            {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V0 / (int)c.V1);
                                c.HI = (uint)((int)c.V0 % (int)c.V1);
                            }
                        }
                        c.V0 = c.LO; // mflo     $v0
                        // Only the low 16 bits of the quotient count, sign-extended: 0x18000
                        // becomes -32768. A positive result sets bit 2.
                        c.V0 = c.V0 << 16; // sll      $v0, $v0, 16
                        c.V0 = (uint)((int)c.V0 >> 16); // sra      $v0, $v0, 16
                        if ((int)c.V0 > 0) // bgtz     $v0
                        {
                            c.A2 = c.A2 | 4u; // ori      $a2, $a2, 0x4
                        }
                        c.V0 = c.V0 + c.A0; // addu     $v0, $v0, $a0
                        // Bit 3 is set when [A3+12] plus that quotient stays below the limit.
                        // Value 10, step 4, limit 16 gives 14 < 16.
                        c.V0 = (uint)((int)c.V0 < (int)c.T0 ? 1 : 0); // slt      $v0, $v0, $t0
                        if (c.V0 == 0u) // beq      $v0, $zero
                        {
                            c.S0 = 3u; // addiu    $s0, $zero, 0x3
                        }
                        else
                        {
                            c.S0 = 3u; // addiu    $s0, $zero, 0x3
                            c.A2 = c.A2 | 8u; // ori      $a2, $a2, 0x8
                        }
                    }
                }
                else
                {
                    // Bit 0 is set when the word at +0xA0 is positive. Bit 1 is set when that word
                    // plus the halfword at +0x86 is below the halfword at +0x84, which
                    // func_80062040 fills with its run count.
                    c.A0 = a.ReadU32(c.A1 + 160u); // lw       $a0, 0xA0($a1)
                    if ((int)c.A0 > 0) // bgtz     $a0
                    {
                        c.A2 = 1u; // addiu    $a2, $zero, 0x1
                    }
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 134u); // lh       $v0, 0x86($a1)
                    c.V1 = (uint)(short)a.ReadU16(c.A1 + 132u); // lh       $v1, 0x84($a1)
                    c.V0 = c.A0 + c.V0; // addu     $v0, $a0, $v0
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0); // slt      $v0, $v0, $v1
                    if (c.V0 == 0u) // beqz     $v0
                    {
                        c.S0 = 3u; // addiu    $s0, $zero, 0x3
                    }
                    else
                    {
                        c.S0 = 3u; // addiu    $s0, $zero, 0x3
                        c.A2 = c.A2 | 2u; // ori      $a2, $a2, 0x2
                    }
                }
                c.V0 = c.A2 << 16; // sll      $v0, $a2, 16
                c.A0 = a.ReadU32(c.GP + 1552u); // lw       $a0, 0x610($gp)
                // Sign-extending keeps bits 0-3 of the mask intact; only those bits are tested
                // below.
                c.S5 = (uint)((int)c.V0 >> 16); // sra      $s5, $v0, 16
                c.V1 = (uint)(short)a.ReadU16(c.A0 + 122u); // lh       $v1, 0x7A($a0)
                c.A0 = a.ReadU32(c.A0 + 28u); // lw       $a0, 0x1C($a0)
                c.V0 = c.V1 << 8; // sll      $v0, $v1, 8
                // The halfword at +0x7A is copied into both low bytes: 0x40 becomes 0x4040.
                c.S4 = c.V0 | c.V1; // or       $s4, $v0, $v1
                c.V1 = 2148401152u; // lui      $v1, 0x800E
                c.V0 = 2148466688u; // lui      $v0, 0x800F
                c.V0 = a.ReadU32(c.V0 - 4576u); // lw       $v0, -0x11E0($v0)
                c.V1 = c.V1 + 4576u; // addiu    $v1, $v1, 0x11E0
                // Picks a halfword from a 16-entry table at 0x800E11E0 with a 512-byte stride,
                // indexed by the low 4 bits of the word at 0x800EEE20. A value of 3 reads offset
                // 0x600, and a table value of 1024 gives S3 = 3072.
                c.V0 = c.V0 << 9; // sll      $v0, $v0, 9
                c.V0 = c.V0 & 7680u; // andi     $v0, $v0, 0x1E00
                c.V0 = c.V0 + c.V1; // addu     $v0, $v0, $v1
                c.V1 = a.ReadU16(c.V0); // lhu      $v1, 0x0($v0)
                c.V0 = 4096u; // addiu    $v0, $zero, 0x1000
                c.V0 = c.V0 - c.V1; // subu     $v0, $v0, $v1
                c.V0 = c.V0 << 16; // sll      $v0, $v0, 16
                c.S3 = (uint)((int)c.V0 >> 16); // sra      $s3, $v0, 16
                c.V1 = a.ReadU16(c.A0 + 16u); // lhu      $v1, 0x10($a0)
                c.V0 = a.ReadU16(c.A0 + 18u); // lhu      $v0, 0x12($a0)
                c.V1 = c.V1 << 16; // sll      $v1, $v1, 16
                // Half of the signed halfwords at +0x10 and +0x12 of [obj+0x1C], rounded down: 64
                // gives 32, -5 gives -3.
                c.S2 = (uint)((int)c.V1 >> 17); // sra      $s2, $v1, 17
                c.V0 = c.V0 << 16; // sll      $v0, $v0, 16
                c.S1 = (uint)((int)c.V0 >> 17); // sra      $s1, $v0, 17
                // Bits are tested from 3 down to 0, so calls happen in descending bit order. S0 is
                // also the index into the byte tables.
                c.V0 = (uint)((int)c.S5 >> ((int)c.S0 & 31)); // srav     $v0, $s5, $s0
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
                    c.V0 = c.V0 & 1u; // andi     $v0, $v0, 0x1
                    if (c.V0 == 0u) // beql     $v0, $zero
                    {
                        c.A3 = 12u; // addiu    $a3, $zero, 0xC
                    }
                    else
                    {
                        c.A3 = 12u; // addiu    $a3, $zero, 0xC
                        c.V0 = 2148466688u; // lui      $v0, 0x800F
                        c.V0 = c.V0 - 10348u; // addiu    $v0, $v0, -0x286C
                        c.V0 = c.S0 + c.V0; // addu     $v0, $s0, $v0
                        // X, Y and third factors are signed bytes from four-byte tables at
                        // 0x800ED794, 0x800ED798 and 0x800ED79C, indexed by S0.
                        c.V0 = a.ReadU8(c.V0); // lb       $v0, 0x0($v0)
                        c.V0 = c.V0 << 24; // sll      $v0, $v0, 24
                        c.V0 = (uint)((int)c.V0 >> 24); // sra      $v0, $v0, 24
                        long b = (long)(int)c.S2 * (long)(int)c.V0; // mult     $s2, $v0
                        c.LO = (uint)b;
                        c.HI = (uint)(b >> 32);
                        c.V1 = 2148466688u; // lui      $v1, 0x800F
                        c.V1 = c.V1 - 10340u; // addiu    $v1, $v1, -0x2864
                        c.V1 = c.S0 + c.V1; // addu     $v1, $s0, $v1
                        c.A0 = a.ReadU32(c.GP + 1552u); // lw       $a0, 0x610($gp)
                        c.V0 = 2148466688u; // lui      $v0, 0x800F
                        c.V0 = c.V0 - 10344u; // addiu    $v0, $v0, -0x2868
                        c.V0 = c.S0 + c.V0; // addu     $v0, $s0, $v0
                        c.V0 = a.ReadU8(c.V0); // lb       $v0, 0x0($v0)
                        c.A2 = c.LO; // mflo     $a2
                        c.V0 = c.V0 << 24; // sll      $v0, $v0, 24
                        c.V0 = (uint)((int)c.V0 >> 24); // sra      $v0, $v0, 24
                        long e = (long)(int)c.S1 * (long)(int)c.V0; // mult     $s1, $v0
                        c.LO = (uint)e;
                        c.HI = (uint)(e >> 32);
                        c.V0 = a.ReadU8(c.V1); // lb       $v0, 0x0($v1)
                        c.V1 = a.ReadU32(c.A0 + 28u); // lw       $v1, 0x1C($a0)
                        // Keeps the low six bits of the byte as a signed value times 1024: 2 gives
                        // 2048, 0x3F gives -1024.
                        c.V0 = c.V0 << 26; // sll      $v0, $v0, 26
                        c.A0 = a.ReadU16(c.V1 + 12u); // lhu      $a0, 0xC($v1)
                        c.A1 = a.ReadU16(c.V1 + 14u); // lhu      $a1, 0xE($v1)
                        c.V0 = (uint)((int)c.V0 >> 16); // sra      $v0, $v0, 16
                        a.WriteU32(c.SP + 16u, c.V0); // sw       $v0, 0x10($sp)
                        a.WriteU32(c.SP + 20u, c.S3); // sw       $s3, 0x14($sp)
                        a.WriteU32(c.SP + 24u, c.S4); // sw       $s4, 0x18($sp)
                        // X = base halfword at +0xC + half width + half width * factor, cut to 16
                        // bits. Base 100 with half width 32 gives 164 for factor 1 and 100 for
                        // factor -1. Y is built the same way from +0xE.
                        c.A0 = c.A0 + c.S2; // addu     $a0, $a0, $s2
                        c.A0 = c.A0 + c.A2; // addu     $a0, $a0, $a2
                        c.A0 = c.A0 << 16; // sll      $a0, $a0, 16
                        c.A1 = c.A1 + c.S1; // addu     $a1, $a1, $s1
                        c.A0 = (uint)((int)c.A0 >> 16); // sra      $a0, $a0, 16
                        c.A2 = 24u; // addiu    $a2, $zero, 0x18
                        c.T0 = c.LO; // mflo     $t0
                        c.A1 = c.A1 + c.T0; // addu     $a1, $a1, $t0
                        c.A1 = c.A1 << 16; // sll      $a1, $a1, 16
                        c.A1 = (uint)((int)c.A1 >> 16); // sra      $a1, $a1, 16
                        c.RA = 2147884324u; // jal      func_80077BC4
                        func_80077BC4(c, m);
                    }
                    // S0 reaching -1 ends the loop after bit 0 has been handled.
                    c.S0 = c.S0 - 1u; // addiu    $s0, $s0, -0x1
                    if ((int)c.S0 < 0) // bgez     $s0
                    {
                        break;
                    }
                    c.V0 = (uint)((int)c.S5 >> ((int)c.S0 & 31)); // srav     $v0, $s5, $s0
                }
                c.V0 = (uint)((int)c.S5 >> ((int)c.S0 & 31)); // srav     $v0, $s5, $s0
            }
        }
        c.RA = a.ReadU32(c.SP + 56u); // lw       $ra, 0x38($sp)
        c.S5 = a.ReadU32(c.SP + 52u); // lw       $s5, 0x34($sp)
        c.S4 = a.ReadU32(c.SP + 48u); // lw       $s4, 0x30($sp)
        c.S3 = a.ReadU32(c.SP + 44u); // lw       $s3, 0x2C($sp)
        c.S2 = a.ReadU32(c.SP + 40u); // lw       $s2, 0x28($sp)
        c.S1 = a.ReadU32(c.SP + 36u); // lw       $s1, 0x24($sp)
        c.S0 = a.ReadU32(c.SP + 32u); // lw       $s0, 0x20($sp)
        c.SP = c.SP + 64u; // addiu    $sp, $sp, 0x40
    }
}
