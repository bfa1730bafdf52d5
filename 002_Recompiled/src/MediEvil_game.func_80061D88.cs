using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Walks back from group index A0 to mark one earlier group. It then sets or clears bit 0x80 in
    /// the second halfword of every entry of the -1-terminated list at [obj+0x20], where obj is
    /// [GP+0x610].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80061D88(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        c.A1 = c.A0; // addu     $a1, $zero, $a0
        // A negative start index skips the backward walk entirely.
        if ((int)c.A1 < 0) // bltz     $a1
        {
            c.T0 = c.A1; // addu     $t0, $zero, $a1
        }
        else
        {
            c.T0 = c.A1; // addu     $t0, $zero, $a1
            c.A3 = a.ReadU32(c.GP + 1552u); // lw       $a3, 0x610($gp)
            c.T4 = 4u; // addiu    $t4, $zero, 0x4
            c.T3 = 128u; // addiu    $t3, $zero, 0x80
            c.T2 = 132u; // addiu    $t2, $zero, 0x84
            c.T1 = 2097152u; // lui      $t1, 0x20
            // Group records lie 24 bytes apart in the array at [[obj+8]+8]: index 5 sits at offset
            // 120.
            c.V0 = c.A1 << 1; // sll      $v0, $a1, 1
            c.V0 = c.V0 + c.A0; // addu     $v0, $v0, $a0
            c.A2 = c.V0 << 3; // sll      $a2, $v0, 3
            do
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
                c.V0 = a.ReadU32(c.A3 + 8u); // lw       $v0, 0x8($a3)
                c.V0 = a.ReadU32(c.V0 + 8u); // lw       $v0, 0x8($v0)
                c.V1 = c.V0 + c.A2; // addu     $v1, $v0, $a2
                c.V0 = a.ReadU32(c.V1 + 20u); // lw       $v0, 0x14($v1)
                // Only flags 0x04 and 0x80 matter here. Groups with 0x80 are stepped over, and the
                // walk stops at the first group without it or once the index drops below 0.
                c.A0 = c.V0 & 132u; // andi     $a0, $v0, 0x84
                if (c.A0 != c.T4) // beq      $a0, $t4
                {
                    c.V0 = (uint)((int)c.A0 < 5 ? 1 : 0); // slti     $v0, $a0, 0x5
                    if (c.V0 == 0u) // bnez     $v0
                    {
                        if (c.A0 == c.T3 || c.A0 == c.T2) // beq      $a0, $t3 / bne      $a0, $t2
                        {
                            c.A2 = c.A2 - 24u; // addiu    $a2, $a2, -0x18
                            c.A1 = c.A1 - 1u; // addiu    $a1, $a1, -0x1
                        }
                        continue;
                    }
                    if (c.A0 != 0u) // bnez     $a0
                    {
                        continue;
                    }
                }
                else if (c.A1 == c.T0) // beq      $a1, $t0
                {
                    // If the stopping group is the start group itself, the OR is discarded and
                    // nothing is written. An earlier group with flag 0x04 gets bit 0x200000
                    // stored.
                    c.V0 = c.V0 | c.T1; // or       $v0, $v0, $t1
                }
                else
                {
                    c.V0 = c.V0 | c.T1; // or       $v0, $v0, $t1
                    a.WriteU32(c.V1 + 20u, c.V0); // sw       $v0, 0x14($v1)
                }
                // Forcing A1 to -1 ends the walk after the first group without flag 0x80.
                c.A2 = 4294967272u; // addiu    $a2, $zero, -0x18
                c.A1 = uint.MaxValue; // addiu    $a1, $zero, -0x1
            } while ((int)c.A1 >= 0); // bgez     $a1
        }
        c.A1 = a.ReadU32(c.GP + 1552u); // lw       $a1, 0x610($gp)
        c.A2 = a.ReadU32(c.A1 + 32u); // lw       $a2, 0x20($a1)
        c.V0 = uint.MaxValue; // addiu    $v0, $zero, -0x1
        // An empty list, one starting with -1, returns at once.
        c.V1 = (uint)(short)a.ReadU16(c.A2); // lh       $v1, 0x0($a2)
        c.A0 = a.ReadU16(c.A2); // lhu      $a0, 0x0($a2)
        if (c.V1 == c.V0) // beq      $v1, $v0
        {
            c.T4 = c.A1;
            return;
        }
        c.T4 = c.A1; // addu     $t4, $zero, $a1
        c.V0 = 2148466688u; // lui      $v0, 0x800F
        // T6 and T5 address the words at 0x800EEE1C and 0x800EEE64 that each group's flags are
        // tested against.
        c.T6 = c.V0 - 4580u; // addiu    $t6, $v0, -0x11E4
        c.V0 = 2148466688u; // lui      $v0, 0x800F
        c.T5 = c.V0 - 4508u; // addiu    $t5, $v0, -0x119C
        c.T3 = 1u; // addiu    $t3, $zero, 0x1
        c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
        while (true)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
            c.V0 = (uint)((int)c.V0 >> 16); // sra      $v0, $v0, 16
            c.V1 = c.V0 << 1; // sll      $v1, $v0, 1
            c.A0 = a.ReadU32(c.T4 + 8u); // lw       $a0, 0x8($t4)
            c.V1 = c.V1 + c.V0; // addu     $v1, $v1, $v0
            c.V0 = a.ReadU32(c.A0 + 8u); // lw       $v0, 0x8($a0)
            c.V1 = c.V1 << 3; // sll      $v1, $v1, 3
            c.V1 = c.V0 + c.V1; // addu     $v1, $v0, $v1
            c.A0 = a.ReadU32(c.V1 + 20u); // lw       $a0, 0x14($v1)
            c.A3 = 0u; // addu     $a3, $zero, $zero
            // T1 holds group flag 0x04 and T0 holds group flag 0x80.
            c.T1 = c.A0 >> 2; // srl      $t1, $a0, 2
            c.T1 = c.T1 & 1u; // andi     $t1, $t1, 0x1
            c.T0 = c.A0 >> 7; // srl      $t0, $a0, 7
            c.V0 = c.A0 & 256u; // andi     $v0, $a0, 0x100
            bool setFlag = false;
            // A3 becomes 1 when flag 0x100, 0x200, 0x400 or 0x1000 is set while its matching bit
            // is clear. The matching bits are 0x1 and 0x2 of halfword [T6+0x22], then 0x40 and
            // 0x8000 of word [T5+0x10], and the first match wins.
            if (c.V0 == 0u) // beqz     $v0
            {
                c.T0 = c.T0 & 1u; // andi     $t0, $t0, 0x1
            }
            else
            {
                c.T0 = c.T0 & 1u; // andi     $t0, $t0, 0x1
                c.V0 = a.ReadU16(c.T6 + 34u); // lhu      $v0, 0x22($t6)
                c.V0 = c.V0 & 1u; // andi     $v0, $v0, 0x1
                if (c.V0 == 0u) // beqz     $v0
                {
                    setFlag = true;
                }
            }
            if (!setFlag)
            {
                c.V0 = c.A0 & 512u; // andi     $v0, $a0, 0x200
                if (c.V0 == 0u) // beqz     $v0
                {
                    c.V0 = c.A0 & 1024u; // andi     $v0, $a0, 0x400
                }
                else
                {
                    c.V0 = c.A0 & 1024u; // andi     $v0, $a0, 0x400
                    c.V0 = a.ReadU16(c.T6 + 34u); // lhu      $v0, 0x22($t6)
                    c.V0 = c.V0 & 2u; // andi     $v0, $v0, 0x2
                    if (c.V0 == 0u) // beqz     $v0
                    {
                        setFlag = true;
                    }
                    c.V0 = c.A0 & 1024u; // andi     $v0, $a0, 0x400
                }
            }
            if (!setFlag)
            {
                if (c.V0 == 0u) // beqz     $v0
                {
                    c.V0 = c.A0 & 4096u; // andi     $v0, $a0, 0x1000
                }
                else
                {
                    c.V0 = c.A0 & 4096u; // andi     $v0, $a0, 0x1000
                    c.V0 = a.ReadU32(c.T5 + 16u); // lw       $v0, 0x10($t5)
                    c.V0 = c.V0 & 64u; // andi     $v0, $v0, 0x40
                    if (c.V0 == 0u) // beqz     $v0
                    {
                        setFlag = true;
                    }
                    c.V0 = c.A0 & 4096u; // andi     $v0, $a0, 0x1000
                }
            }
            if (!setFlag)
            {
                c.T2 = c.A2;
                if (c.V0 != 0u) // beqz     $v0
                {
                    c.V0 = a.ReadU32(c.T5 + 16u); // lw       $v0, 0x10($t5)
                    c.V0 = c.V0 & 32768u; // andi     $v0, $v0, 0x8000
                    if (c.V0 == 0u) // bnez     $v0
                    {
                        setFlag = true;
                    }
                }
            }
            if (setFlag)
            {
                c.A3 = 1u; // addiu    $a3, $zero, 0x1
                c.T2 = c.A2; // addu     $t2, $zero, $a2
            }
            // Entries sharing a group index must be consecutive; a run ends at the first entry
            // with a different index.
            c.A1 = (uint)(short)a.ReadU16(c.A2); // lh       $a1, 0x0($a2)
            c.A0 = c.A2 + 2u; // addiu    $a0, $a2, 0x2
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
                // A3 = 1 sets bit 0x80. A3 = 0 clears it only for groups without flag 0x80, so
                // those groups keep whatever bit an earlier group passed on.
                if (c.A3 == c.T3 || c.T0 == 0u) // bne      $a3, $t3 / bnez     $t0
                {
                    if (c.A3 == c.T3)
                    {
                        c.V0 = a.ReadU16(c.A0); // lhu      $v0, 0x0($a0)
                        // 0x0123 becomes 0x01A3; clearing with 0xFF7F turns it back into 0x0123.
                        c.V0 = c.V0 | 128u; // ori      $v0, $v0, 0x80
                    }
                    else
                    {
                        c.V0 = a.ReadU16(c.A0); // lhu      $v0, 0x0($a0)
                        c.V0 = c.V0 & 65407u; // andi     $v0, $v0, 0xFF7F
                    }
                    a.WriteU16(c.A0, (ushort)c.V0); // sh       $v0, 0x0($a0)
                }
                c.A2 = c.A2 + 24u; // addiu    $a2, $a2, 0x18
                c.V0 = (uint)(short)a.ReadU16(c.A2); // lh       $v0, 0x0($a2)
                if (c.V0 != c.A1) // beq      $v0, $a1
                {
                    break;
                }
                c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
            }
            c.A0 = c.A0 + 24u; // addiu    $a0, $a0, 0x18
            // Only groups with flag 0x04 pass their result on. A3 is 1 if the run's first entry
            // already has bit 0x80, otherwise 1 when group flag 0x200000, set by the backward
            // walk, is clear.
            if (c.T1 != c.T3) // bne      $t1, $t3
            {
                c.V0 = uint.MaxValue; // addiu    $v0, $zero, -0x1
            }
            else
            {
                c.V0 = uint.MaxValue; // addiu    $v0, $zero, -0x1
                c.V0 = a.ReadU16(c.T2 + 2u); // lhu      $v0, 0x2($t2)
                c.V0 = c.V0 & 128u; // andi     $v0, $v0, 0x80
                if (c.V0 != 0u) // bnez     $v0
                {
                    c.A3 = 1u; // addiu    $a3, $zero, 0x1
                }
                else
                {
                    c.A3 = 1u; // addiu    $a3, $zero, 0x1
                    c.V0 = a.ReadU32(c.V1 + 20u); // lw       $v0, 0x14($v1)
                    c.A3 = c.V0 >> 21; // srl      $a3, $v0, 21
                    c.A3 = c.A3 ^ 1u; // xori     $a3, $a3, 0x1
                    c.A3 = c.A3 & 1u; // andi     $a3, $a3, 0x1
                }
                c.V0 = uint.MaxValue; // addiu    $v0, $zero, -0x1
                c.V1 = (uint)(short)a.ReadU16(c.A2); // lh       $v1, 0x0($a2)
                c.A0 = a.ReadU16(c.A2); // lhu      $a0, 0x0($a2)
                if (c.V1 == c.V0) // beq      $v1, $v0
                {
                    c.T2 = c.A2;
                }
                else
                {
                    c.T2 = c.A2; // addu     $t2, $zero, $a2
                    c.T0 = c.V0; // addu     $t0, $zero, $v0
                    c.A1 = c.A2 + 2u; // addiu    $a1, $a2, 0x2
                    // Following entries take the same bit while their groups have flag 0x80. This
                    // stops at the first group without it or at the -1 terminator.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m); // Poll for interrupts on back-branches
                        c.V1 = c.A0 << 16; // sll      $v1, $a0, 16
                        c.V1 = (uint)((int)c.V1 >> 16); // sra      $v1, $v1, 16
                        c.V0 = c.V1 << 1; // sll      $v0, $v1, 1
                        c.A0 = a.ReadU32(c.T4 + 8u); // lw       $a0, 0x8($t4)
                        c.V0 = c.V0 + c.V1; // addu     $v0, $v0, $v1
                        c.V1 = a.ReadU32(c.A0 + 8u); // lw       $v1, 0x8($a0)
                        c.V0 = c.V0 << 3; // sll      $v0, $v0, 3
                        c.V1 = c.V1 + c.V0; // addu     $v1, $v1, $v0
                        c.V0 = a.ReadU32(c.V1 + 20u); // lw       $v0, 0x14($v1)
                        c.V0 = c.V0 & 128u; // andi     $v0, $v0, 0x80
                        if (c.V0 == 0u) // beqz     $v0
                        {
                            break;
                        }
                        if (c.A3 == c.T3) // bne      $a3, $t3
                        {
                            c.V0 = a.ReadU16(c.A1); // lhu      $v0, 0x0($a1)
                            c.V0 = c.V0 | 128u; // ori      $v0, $v0, 0x80
                        }
                        else
                        {
                            c.V0 = a.ReadU16(c.A1); // lhu      $v0, 0x0($a1)
                            c.V0 = c.V0 & 65407u; // andi     $v0, $v0, 0xFF7F
                        }
                        a.WriteU16(c.A1, (ushort)c.V0); // sh       $v0, 0x0($a1)
                        c.A2 = c.A2 + 24u; // addiu    $a2, $a2, 0x18
                        c.V0 = (uint)(short)a.ReadU16(c.A2); // lh       $v0, 0x0($a2)
                        c.A0 = a.ReadU16(c.A2); // lhu      $a0, 0x0($a2)
                        c.A1 = c.A1 + 24u; // addiu    $a1, $a1, 0x18
                        if (c.V0 == c.T0) // beq      $v0, $t0
                        {
                            break;
                        }
                    }
                }
                // A2 rewinds to the first following entry, so the outer loop still visits those
                // runs. Those with A3 = 0 and flag 0x80 keep the passed-on bit.
                c.A2 = c.T2; // addu     $a2, $zero, $t2
                c.V0 = uint.MaxValue; // addiu    $v0, $zero, -0x1
            }
            c.V1 = (uint)(short)a.ReadU16(c.A2); // lh       $v1, 0x0($a2)
            c.A0 = a.ReadU16(c.A2); // lhu      $a0, 0x0($a2)
            // The outer loop ends on the -1 entry.
            if (c.V1 == c.V0) // bne      $v1, $v0
            {
                break;
            }
            c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
        }
        c.V0 = c.A0 << 16; // sll      $v0, $a0, 16
    }
}
