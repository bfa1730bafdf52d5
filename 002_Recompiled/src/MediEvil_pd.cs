using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_pd {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800104E0(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            // The 32-byte frame saves S0, S1 and RA at +16/+20/+24. They are restored in the exit
            // sequence, so any new saved register needs its own slot here and a matching reload.
            c.SP = c.SP - 32u;
            p.WriteU32(c.SP + 16u, c.S0);
            // Fixed base address. The word at +0xA4 (164) is the pointer that every step of these
            // routines dereferences.
            c.S0 = 528482304u; // 0x1F80_0000
            c.V0 = p.ReadU32(c.S0 + 164u);
            p.WriteU32(c.SP + 24u, c.RA);
            p.WriteU32(c.SP + 20u, c.S1);
            // lw    $s1, 0x8($v0)
            c.S1 = p.ReadU32(c.V0 + 8u);
            // RA is set to the guest return address before every call, as the callee may read or
            // save it.
            c.RA = 0x8001_0504u;
            MediEvil_game.func_80047FC8(c, m);
            // addiu $a0, $zero, 0xD
            c.A0 = 13u; // 13
            // addiu $a1, $zero, 0x1
            c.A1 = 1u; // 1
            c.RA = 0x8001_0510u;
            MediEvil_game.func_80046D74(c, m);
            // jal   0x800A43B8
            c.RA = 0x8001_0518u;
            MediEvil_game.func_800A43B8(c, m);
            // 0x1B4E81B5 is the fixed-point reciprocal of 300 (2^37 / 300, rounded up). The high
            // word of the product shifted right by 5 gives V0 / 300. Subtracting the sign word
            // makes the quotient round toward zero for negative values.
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u; // 33205
            // mult  $v0, $v1
            var i = ((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)i; c.HI = (uint)(i >> 32);
            // sra   $v1, $v0, 31
            c.V1 = (uint)((int)c.V0 >> 31);
            // mfhi  $a3
            c.A3 = c.HI;
            // sra   $a0, $a3, 5
            c.A0 = (uint)((int)c.A3 >> 5);
            // subu  $a0, $a0, $v1
            c.A0 = c.A0 - c.V1;
            // sll   $v1, $a0, 2
            c.V1 = c.A0 << 2;
            // addu  $v1, $v1, $a0
            c.V1 = c.V1 + c.A0;
            // sll   $a0, $v1, 4
            c.A0 = c.V1 << 4;
            // subu  $a0, $a0, $v1
            c.A0 = c.A0 - c.V1;
            // The base+0xA4 pointer is read again after the calls instead of being kept in a
            // register, so any change a callee made to it is seen here.
            c.V1 = p.ReadU32(c.S0 + 164u);
            // sll   $a0, $a0, 2
            c.A0 = c.A0 << 2;
            // lw    $a1, 0x8C($v1)
            c.A1 = p.ReadU32(c.V1 + 140u);
            // subu  $v0, $v0, $a0
            c.V0 = c.V0 - c.A0;
            // sh    $v0, 0x62($v1)
            p.WriteU16(c.V1 + 98u, (ushort)c.V0);
            // sw    $zero, 0x18($a1)
            p.WriteU32(c.A1 + 24u, 0u);
            // lw    $v0, 0x8C($v1)
            c.V0 = p.ReadU32(c.V1 + 140u);
            // sw    $zero, 0x4($v0)
            p.WriteU32(c.V0 + 4u, 0u);
            // sw    $zero, 0x0($v0)
            p.WriteU32(c.V0, 0u);
            // lw    $a1, 0x8C($v1)
            c.A1 = p.ReadU32(c.V1 + 140u);
            // lbu   $a0, 0x5B($s1)
            c.A0 = p.ReadU8(c.S1 + 91u);
            // addiu $a1, $a1, 0x1C
            c.A1 = c.A1 + 28u;
            // jal   0x80068788
            c.RA = 0x8001_057cu;
            MediEvil_game.func_80068788(c, m);
            c.A2 = p.ReadU32(c.S0 + 164u);
            // lw    $v1, 0x8C($a2)
            c.V1 = p.ReadU32(c.A2 + 140u);
            // addiu $v0, $zero, 0x20
            c.V0 = 32u; // 32
            // sw    $v0, 0x28($v1)
            p.WriteU32(c.V1 + 40u, c.V0);
            // lw    $v0, 0x8C($a2)
            c.V0 = p.ReadU32(c.A2 + 140u);
            // A1 ends up as 0x800E0000 + 0x11E0 = 0x800E11E0, the base of a table of halfwords
            // read below.
            c.A1 = 2148401152u; // 2148401152
            // sw    $zero, 0x2C($v0)
            p.WriteU32(c.V0 + 44u, 0u);
            // lw    $v1, 0x8C($a2)
            c.V1 = p.ReadU32(c.A2 + 140u);
            // lw    $v0, 0x64($s1)
            c.V0 = p.ReadU32(c.S1 + 100u);
            // addiu $a1, $a1, 0x11E0
            c.A1 = c.A1 + 4576u;
            // sw    $v0, 0x30($v1)
            p.WriteU32(c.V1 + 48u, c.V0);
            // lw    $v1, 0x8C($a2)
            c.V1 = p.ReadU32(c.A2 + 140u);
            c.V0 = 62500u;
            // sw    $v0, 0x34($v1)
            p.WriteU32(c.V1 + 52u, c.V0);
            // lhu   $v1, 0x5E($s1)
            c.V1 = p.ReadU16(c.S1 + 94u);
            // lhu   $v0, 0x60($s1)
            c.V0 = p.ReadU16(c.S1 + 96u);
            // sll   $v1, $v1, 1
            c.V1 = c.V1 << 1;
            // andi  $v1, $v1, 0x3FFC
            c.V1 = c.V1 & 16380u;
            // sll   $v0, $v0, 1
            c.V0 = c.V0 << 1;
            // andi  $v0, $v0, 0x3FFC
            c.V0 = c.V0 & 16380u;
            // addu  $v0, $v0, $a1
            c.V0 = c.V0 + c.A1;
            // addu  $v1, $v1, $a1
            c.V1 = c.V1 + c.A1;
            // lhu   $a0, 0x0($v0)
            c.A0 = p.ReadU16(c.V0);
            // lhu   $v0, 0x0($v1)
            c.V0 = p.ReadU16(c.V1);
            // lw    $v1, 0x8C($a2)
            c.V1 = p.ReadU32(c.A2 + 140u);
            // sll   $a0, $a0, 16
            c.A0 = c.A0 << 16;
            // or    $v0, $v0, $a0
            c.V0 = c.V0 | c.A0;
            // 0x01300000 is OR'd above the zero-extended halfword from +0x62, so the two halves of
            // the word at +0x3C never overlap.
            c.A0 = 19922944u;
            // sw    $v0, 0x38($v1)
            p.WriteU32(c.V1 + 56u, c.V0);
            // lhu   $v0, 0x62($s1)
            c.V0 = p.ReadU16(c.S1 + 98u);
            // lw    $v1, 0x8C($a2)
            c.V1 = p.ReadU32(c.A2 + 140u);
            // or    $v0, $v0, $a0
            c.V0 = c.V0 | c.A0;
            // sw    $v0, 0x3C($v1)
            p.WriteU32(c.V1 + 60u, c.V0);
            // lw    $v1, 0x8C($a2)
            c.V1 = p.ReadU32(c.A2 + 140u);
            // lbu   $v0, 0x5A($s1)
            c.V0 = p.ReadU8(c.S1 + 90u);
            // sw    $v0, 0x40($v1)
            p.WriteU32(c.V1 + 64u, c.V0);
            // lw    $v0, 0x8C($a2)
            c.V0 = p.ReadU32(c.A2 + 140u);
            // sw    $zero, 0x44($v0)
            p.WriteU32(c.V0 + 68u, 0u);
            // Reloads happen in the reverse of the saves, and SP is raised last, so the frame
            // stays readable until the final load.
            c.RA = p.ReadU32(c.SP + 24u);
            c.S1 = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            // jr    $ra
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010634(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.SP = c.SP - 32u;
            p.WriteU32(c.SP + 16u, c.S0);
            c.S0 = 528482304u; // 0x1F80_0000
            c.V1 = p.ReadU32(c.S0 + 164u);
            p.WriteU32(c.SP + 24u, c.RA);
            p.WriteU32(c.SP + 20u, c.S1);
            // lbu   $v0, 0x5C($v1)
            c.V0 = p.ReadU8(c.V1 + 92u);
            // addiu $v0, $v0, -0x8
            c.V0 = c.V0 - 8u;
            // sltiu $v0, $v0, 0x2
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0); // 0x0000_0002
            // The byte at +0x5C minus 8, compared unsigned, is below 2 only for 8 or 9. Smaller
            // bytes wrap to large values and fail the test. For 8 or 9 the fixed value 5 is stored
            // at +0x62 and func_800A43B8 is not called.
            if (c.V0 != 0u) {
                // addiu $v0, $zero, 0x5
                c.V0 = 5u; // 5
                goto L_80010678;
            }
            // addiu $v0, $zero, 0x5
            c.V0 = 5u; // 5
            // jal   0x800A43B8
            c.RA = 0x8001_066cu;
            // For every other value of +0x5C, the same remainder-by-300 sequence as in
            // func_800104E0 decides +0x62.
            MediEvil_game.func_800A43B8(c, m);
            c.V1 = 458096640u;
            c.V1 = c.V1 | 33205u; // 33205
            // mult  $v0, $v1
            var i = ((long)(int)c.V0 * (long)(int)c.V1);
            c.LO = (uint)i; c.HI = (uint)(i >> 32);
            // sra   $v1, $v0, 31
            c.V1 = (uint)((int)c.V0 >> 31);
            // mfhi  $a1
            c.A1 = c.HI;
            // sra   $a0, $a1, 5
            c.A0 = (uint)((int)c.A1 >> 5);
            // subu  $a0, $a0, $v1
            c.A0 = c.A0 - c.V1;
            // sll   $v1, $a0, 2
            c.V1 = c.A0 << 2;
            // addu  $v1, $v1, $a0
            c.V1 = c.V1 + c.A0;
            // sll   $a0, $v1, 4
            c.A0 = c.V1 << 4;
            // subu  $a0, $a0, $v1
            c.A0 = c.A0 - c.V1;
            // sll   $a0, $a0, 2
            c.A0 = c.A0 << 2;
            c.V1 = p.ReadU32(c.S0 + 164u);
            // subu  $v0, $v0, $a0
            c.V0 = c.V0 - c.A0;
// On the jump from the fixed-value case, V1 still holds the pointer read at the top of the
// function, so the store lands in the same place on both paths.
L_80010678:
            // sh    $v0, 0x62($v1)
            p.WriteU16(c.V1 + 98u, (ushort)c.V0);
            c.S1 = 528482304u; // 0x1F80_0000
            c.A0 = p.ReadU32(c.S1 + 164u);
            // lw    $v0, 0x8C($a0)
            c.V0 = p.ReadU32(c.A0 + 140u);
            // sw    $zero, 0x18($v0)
            p.WriteU32(c.V0 + 24u, 0u);
            // lw    $v0, 0x8($a0)
            c.V0 = p.ReadU32(c.A0 + 8u);
            // lw    $v1, 0x80($a0)
            c.V1 = p.ReadU32(c.A0 + 128u);
            // lw    $v0, 0x34($v0)
            c.V0 = p.ReadU32(c.V0 + 52u);
            // sw    $v0, 0x68($v1)
            p.WriteU32(c.V1 + 104u, c.V0);
            // lb    $s0, 0x5C($a0)
            c.S0 = (uint)(sbyte)p.ReadU8(c.A0 + 92u);
            // addiu $v0, $zero, 0x5
            c.V0 = 5u; // 5
            if (c.S0 == c.V0) {
                // addiu $v0, $zero, 0xD
                c.V0 = 13u; // 13
            } else {
                // addiu $v0, $zero, 0xD
                c.V0 = 13u; // 13
                if (c.S0 != c.V0) {
                    // V0 is loaded with the base on both branches because the code at L_800106E4
                    // reads the pointer through V0.
                    c.V0 = 528482304u; // 0x1F80_0000
                    goto L_800106E4;
                }
                c.V0 = 528482304u; // 0x1F80_0000
                // jal   0x800A43B8
                c.RA = 0x8001_06f4u;
                MediEvil_game.func_800A43B8(c, m);
                // andi  $v0, $v0, 0x1
                c.V0 = c.V0 & 1u; // 1
                // Bit 0 of the returned value picks between keeping 13 and storing 14 in the byte
                // at +0x20.
                if (c.V0 == 0u) {
                    c.V0 = p.ReadU32(c.S1 + 164u);
                    // lw    $v0, 0x74($v0)
                    c.V0 = p.ReadU32(c.V0 + 116u);
                    // sb    $s0, 0x20($v0)
                    p.WriteU8(c.V0 + 32u, (byte)c.S0);
                    goto L_800106E0;
                }
                c.V0 = p.ReadU32(c.S1 + 164u);
                // lw    $v1, 0x74($v0)
                c.V1 = p.ReadU32(c.V0 + 116u);
                // addiu $v0, $zero, 0xE
                c.V0 = 14u; // 14
                // sb    $v0, 0x20($v1)
                p.WriteU8(c.V1 + 32u, (byte)c.V0);
                goto L_800106E0;
            }
            // lw    $v1, 0x80($a0)
            c.V1 = p.ReadU32(c.A0 + 128u);
            // addiu $v0, $zero, 0x23
            c.V0 = 35u; // 35
            // sw    $v0, 0x68($v1)
            p.WriteU32(c.V1 + 104u, c.V0);
L_800106E0:
            c.V0 = 528482304u; // 0x1F80_0000
// Every path ends by setting bit 0 of this byte. The other bits are preserved by the
// read-or-write.
L_800106E4:
            c.V0 = p.ReadU32(c.V0 + 164u);
            // lw    $v0, 0x74($v0)
            c.V0 = p.ReadU32(c.V0 + 116u);
            // lw    $v0, 0x4($v0)
            c.V0 = p.ReadU32(c.V0 + 4u);
            // lw    $v0, 0x20($v0)
            c.V0 = p.ReadU32(c.V0 + 32u);
            // lw    $v1, 0x14($v0)
            c.V1 = p.ReadU32(c.V0 + 20u);
            // lbu   $v0, 0x4($v1)
            c.V0 = p.ReadU8(c.V1 + 4u);
            // ori   $v0, $v0, 0x1
            c.V0 = c.V0 | 1u; // 1
            // sb    $v0, 0x4($v1)
            p.WriteU8(c.V1 + 4u, (byte)c.V0);
            c.RA = p.ReadU32(c.SP + 24u);
            c.S1 = p.ReadU32(c.SP + 20u);
            c.S0 = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            // jr    $ra
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010788(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.SP = c.SP - 56u;
            p.WriteU32(c.SP + 48u, c.S2);
            c.S2 = 528482304u; // 0x1F80_0000
            p.WriteU32(c.SP + 44u, c.S1);
            c.A3 = p.ReadU32(c.S2 + 164u);
            // lui   $v1, 0x200
            c.V1 = 33554432u; // 33554432
            p.WriteU32(c.SP + 52u, c.RA);
            p.WriteU32(c.SP + 40u, c.S0);
            // lw    $v0, 0x54($a3)
            c.V0 = p.ReadU32(c.A3 + 84u);
            // lw    $s0, 0x8($a3)
            c.S0 = p.ReadU32(c.A3 + 8u);
            // and   $v0, $v0, $v1
            c.V0 = c.V0 & c.V1;
            // S1 becomes 1 only when bit 0x02000000 of the word at +0x54 is clear and the signed
            // halfword at +0x96 is below -3848 (-0xF08). A set bit forces 0.
            if (c.V0 != 0u) {
                // addu  $s1, $zero, $zero
                c.S1 = 0u; // 0
            } else {
                // addu  $s1, $zero, $zero
                c.S1 = 0u; // 0
                // lw    $v0, 0x80($a3)
                c.V0 = p.ReadU32(c.A3 + 128u);
                // lh    $v0, 0x96($v0)
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 150u);
                // slti  $s1, $v0, -0xF08
                c.S1 = (uint)((int)c.V0 < -3848 ? 1 : 0);
            }
            // addu  $a0, $zero, $zero
            c.A0 = 0u; // 0
            // addiu $a2, $a3, 0x10
            c.A2 = c.A3 + 16u;
            // lw    $a1, 0x8C($a3)
            c.A1 = p.ReadU32(c.A3 + 140u);
            // addiu $a3, $a3, 0x24
            c.A3 = c.A3 + 36u;
            // jal   0x80048DB8
            // addiu $a1, $a1, 0x28
            c.A1 = c.A1 + 40u;
            c.RA = 0x8001_07e8u;
            // The result of func_80048DB8 is stored at +0 of the +0x8C object whether it is zero
            // or not. Only a nonzero result with S1 == 1 takes the early-return path.
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = p.ReadU32(c.S2 + 164u);
            // lw    $v1, 0x8C($a0)
            c.V1 = p.ReadU32(c.A0 + 140u);
            if (c.V0 == 0u) {
                // sw    $v0, 0x0($v1)
                p.WriteU32(c.V1, c.V0);
            } else {
                // sw    $v0, 0x0($v1)
                p.WriteU32(c.V1, c.V0);
                // addiu $v0, $zero, 0x1
                c.V0 = 1u; // 1
                if (c.S1 != c.V0) {
                    c.S1 = 528482304u; // 0x1F80_0000
                    goto L_80010928;
                }
                c.S1 = 528482304u; // 0x1F80_0000
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v1)
                c.V0 = p.ReadU32(c.V1);
                // lw    $v0, 0x24($v0)
                c.V0 = p.ReadU32(c.V0 + 36u);
                // sw    $v0, 0x8($v1)
                p.WriteU32(c.V1 + 8u, c.V0);
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v1)
                c.V0 = p.ReadU32(c.V1);
                // lw    $v0, 0x28($v0)
                c.V0 = p.ReadU32(c.V0 + 40u);
                // sw    $v0, 0xC($v1)
                p.WriteU32(c.V1 + 12u, c.V0);
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v1)
                c.V0 = p.ReadU32(c.V1);
                // lw    $v0, 0x2C($v0)
                c.V0 = p.ReadU32(c.V0 + 44u);
                // sw    $v0, 0x10($v1)
                p.WriteU32(c.V1 + 16u, c.V0);
                // jal   0x8004084C
                c.RA = 0x8001_085cu;
                MediEvil_game.func_8004084C(c, m);
                // addu  $a0, $v0, $zero
                c.A0 = c.V0;
                // addiu $a1, $zero, 0x1
                c.A1 = 1u; // 1
                c.RA = 0x8001_0868u;
                MediEvil_game.func_80046D74(c, m);
                // addiu $v0, $zero, 0x1
                c.V0 = 1u; // 1
                // This path returns 1 without touching +0x18. All other paths store the last
                // callee's result at +0x18 and return 0.
                goto L_80010990;
            }
            c.S1 = 528482304u; // 0x1F80_0000
L_80010928:
            c.A2 = p.ReadU32(c.S1 + 164u);
            c.A3 = p.ReadU32(c.A2 + 140u);
            // lw    $v0, 0x18($a3)
            c.V0 = p.ReadU32(c.A3 + 24u);
            if (c.V0 != 0u) {
                c.A0 = 2148401152u; // 2148401152
            } else {
                c.A0 = 2148401152u; // 2148401152
                // lw    $v1, 0xC($a2)
                c.V1 = p.ReadU32(c.A2 + 12u);
                // lw    $v0, 0x24($a2)
                c.V0 = p.ReadU32(c.A2 + 36u);
                // lh    $a1, 0x14($v1)
                c.A1 = (uint)(short)p.ReadU16(c.V1 + 20u);
                // subu  $v0, $v0, $a1
                c.V0 = c.V0 - c.A1;
                // mult  $v0, $v0
                var i = ((long)(int)c.V0 * (long)(int)c.V0);
                c.LO = (uint)i; c.HI = (uint)(i >> 32);
                // lh    $v1, 0x18($v1)
                c.V1 = (uint)(short)p.ReadU16(c.V1 + 24u);
                // lw    $v0, 0x2C($a2)
                c.V0 = p.ReadU32(c.A2 + 44u);
                // mflo  $a0
                c.A0 = c.LO;
                // subu  $v0, $v0, $v1
                c.V0 = c.V0 - c.V1;
                // mult  $v0, $v0
                var j = ((long)(int)c.V0 * (long)(int)c.V0);
                c.LO = (uint)j; c.HI = (uint)(j >> 32);
                // lw    $v0, 0x74($s0)
                c.V0 = p.ReadU32(c.S0 + 116u);
                // mflo  $v1
                c.V1 = c.LO;
                // addu  $v1, $a0, $v1
                c.V1 = c.A0 + c.V1;
                // sltu  $v0, $v0, $v1
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                // When the summed squares exceed the word at +0x74, func_8004A184 is called.
                // Otherwise the code continues to the branch driven by func_800A43B8.
                if (c.V0 == 0u) {
                    // addiu $a0, $sp, 0x18
                    c.A0 = c.SP + 24u;
                } else {
                    // addiu $a0, $sp, 0x18
                    c.A0 = c.SP + 24u;
                    // sw    $a1, 0x18($sp)
                    p.WriteU32(c.SP + 24u, c.A1);
                    // lw    $v0, 0xC($a2)
                    c.V0 = p.ReadU32(c.A2 + 12u);
                    // lh    $v0, 0x16($v0)
                    c.V0 = (uint)(short)p.ReadU16(c.V0 + 22u);
                    // sw    $v0, 0x1C($sp)
                    p.WriteU32(c.SP + 28u, c.V0);
                    // lw    $v0, 0xC($a2)
                    c.V0 = p.ReadU32(c.A2 + 12u);
                    // lh    $v0, 0x18($v0)
                    c.V0 = (uint)(short)p.ReadU16(c.V0 + 24u);
                    // sw    $v0, 0x20($sp)
                    p.WriteU32(c.SP + 32u, c.V0);
                    // lw    $a1, 0x68($s0)
                    c.A1 = p.ReadU32(c.S0 + 104u);
                    // lw    $a3, 0x8C($a2)
                    c.A3 = p.ReadU32(c.A2 + 140u);
                    // lw    $a2, 0x6C($s0)
                    c.A2 = p.ReadU32(c.S0 + 108u);
                    // addiu $a3, $a3, 0x1C
                    c.A3 = c.A3 + 28u;
                    // jal   0x8004A184
                    c.RA = 0x8001_091cu;
                    MediEvil_game.func_8004A184(c, m);
                    goto L_800109A8;
                }
                // jal   0x800A43B8
                c.RA = 0x8001_092cu;
                MediEvil_game.func_800A43B8(c, m);
                // A negative value is biased by 4095 before the shift pair, so the result is V0
                // modulo 4096 truncated toward zero and keeps V0's sign. Example: -5000 gives -905
                // >> 12 = -1, then -5000 + 4096 = -904.
                if ((int)c.V0 >= 0) {
                    c.A1 = c.V0;
                } else {
                    c.A1 = c.V0;
                    c.A1 = c.V0 + 4095u;
                }
                c.A1 = (uint)((int)c.A1 >> 12);
                c.A1 = c.A1 << 12;
                c.A1 = c.V0 - c.A1;
                // The remainder lies in -4095..4095, so the shift-left-16 /
                // arithmetic-shift-right-16 sign extension leaves it unchanged.
                c.A1 = c.A1 << 16;
                c.V0 = p.ReadU32(c.S1 + 164u);
                c.A1 = (uint)((int)c.A1 >> 16);
                c.A2 = p.ReadU32(c.V0 + 140u);
                // lbu   $a0, 0x5B($s0)
                c.A0 = p.ReadU8(c.S0 + 91u);
                // addiu $a2, $a2, 0x1C
                c.A2 = c.A2 + 28u;
                // jal   0x8004A62C
                c.RA = 0x8001_0960u;
                MediEvil_game.func_8004A62C(c, m);
                goto L_800109A8;
            }
            // addiu $a0, $a0, 0x1030
            c.A0 = c.A0 + 4144u;
            // addu  $a2, $zero, $zero
            c.A2 = 0u; // 0
            // addiu $v0, $zero, 0x1
            c.V0 = 1u; // 1
            // sw    $v0, 0x10($sp)
            p.WriteU32(c.SP + 16u, c.V0);
            // lw    $a1, 0x70($s0)
            c.A1 = p.ReadU32(c.S0 + 112u);
            // addiu $a3, $a3, 0x1C
            c.A3 = c.A3 + 28u;
            // jal   0x8004A2E0
            c.RA = 0x8001_0984u;
            MediEvil_game.func_8004A2E0(c, m);
// The V0 stored at +0x18 is the result of whichever of func_8004A184, func_8004A62C or
// func_8004A2E0 ran last.
L_800109A8:
            c.V1 = p.ReadU32(c.S1 + 164u);
            // lw    $v1, 0x8C($v1)
            c.V1 = p.ReadU32(c.V1 + 140u);
            // sw    $v0, 0x18($v1)
            p.WriteU32(c.V1 + 24u, c.V0);
            // addu  $v0, $zero, $zero
            c.V0 = 0u; // 0
L_80010990:
            c.RA = p.ReadU32(c.SP + 52u);
            c.S2 = p.ReadU32(c.SP + 48u);
            c.S1 = p.ReadU32(c.SP + 44u);
            c.S0 = p.ReadU32(c.SP + 40u);
            c.SP = c.SP + 56u;
            // jr    $ra
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800109B4(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            c.SP = c.SP - 48u;
            p.WriteU32(c.SP + 28u, c.S1);
            c.S1 = 528482304u; // 0x1F80_0000
            p.WriteU32(c.SP + 36u, c.S3);
            // addu  $s3, $zero, $zero
            c.S3 = 0u; // 0
            c.A3 = p.ReadU32(c.S1 + 164u);
            // lui   $v1, 0x200
            c.V1 = 33554432u; // 33554432
            p.WriteU32(c.SP + 40u, c.RA);
            p.WriteU32(c.SP + 32u, c.S2);
            p.WriteU32(c.SP + 24u, c.S0);
            // lw    $a1, 0x8C($a3)
            c.A1 = p.ReadU32(c.A3 + 140u);
            // lw    $v0, 0x54($a3)
            c.V0 = p.ReadU32(c.A3 + 84u);
            // lw    $s0, 0x8($a3)
            c.S0 = p.ReadU32(c.A3 + 8u);
            // and   $v0, $v0, $v1
            c.V0 = c.V0 & c.V1;
            // S3 is derived from the same flag and +0x96 test as S1 in func_80010788. S2 is
            // computed before func_80048DB8, from the +0x8C pointer read at the top.
            if (c.V0 != 0u) {
                // addiu $s2, $a1, 0x8
                c.S2 = c.A1 + 8u;
            } else {
                // addiu $s2, $a1, 0x8
                c.S2 = c.A1 + 8u;
                // lw    $v0, 0x80($a3)
                c.V0 = p.ReadU32(c.A3 + 128u);
                // lh    $v0, 0x96($v0)
                c.V0 = (uint)(short)p.ReadU16(c.V0 + 150u);
                // slti  $s3, $v0, -0xF08
                c.S3 = (uint)((int)c.V0 < -3848 ? 1 : 0);
            }
            // lh    $v0, 0x62($a3)
            c.V0 = (uint)(short)p.ReadU16(c.A3 + 98u);
            // A negative signed halfword at +0x62 skips all searching and goes straight to
            // func_80046D74 with arguments 2 and 1, returning 0.
            if ((int)c.V0 >= 0) {
                // addu  $a0, $zero, $zero
                c.A0 = 0u; // 0
                goto L_80010ACC;
            }
            // addu  $a0, $zero, $zero
            c.A0 = 0u; // 0
// Interrupts are polled on entry to each shared label, so every path that reaches the
// func_80046D74 call polls at least once.
L_80010A04:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // addiu $a0, $zero, 0x2
            c.A0 = 2u; // 2
L_80010A10:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // addiu $a1, $zero, 0x1
            c.A1 = 1u; // 1
            c.RA = 0x8001_0a24u;
            MediEvil_game.func_80046D74(c, m);
            // addu  $v0, $zero, $zero
            c.V0 = 0u; // 0
            goto L_80010BC8;
L_80010ACC:
            // addiu $a1, $a1, 0x28
            c.A1 = c.A1 + 40u;
            // addiu $a2, $a3, 0x10
            c.A2 = c.A3 + 16u;
            // addiu $a3, $a3, 0x24
            c.A3 = c.A3 + 36u;
            // jal   0x80048DB8
            c.RA = 0x8001_0a3cu;
            MediEvil_game.func_80048DB8(c, m);
            c.A0 = p.ReadU32(c.S1 + 164u);
            // lw    $v1, 0x8C($a0)
            c.V1 = p.ReadU32(c.A0 + 140u);
            if (c.V0 == 0u) {
                // sw    $v0, 0x0($v1)
                p.WriteU32(c.V1, c.V0);
            } else {
                // sw    $v0, 0x0($v1)
                p.WriteU32(c.V1, c.V0);
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v1)
                c.V0 = p.ReadU32(c.V1);
                // lw    $v0, 0x24($v0)
                c.V0 = p.ReadU32(c.V0 + 36u);
                // sw    $v0, 0x8($v1)
                p.WriteU32(c.V1 + 8u, c.V0);
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v1)
                c.V0 = p.ReadU32(c.V1);
                // lw    $v0, 0x28($v0)
                c.V0 = p.ReadU32(c.V0 + 40u);
                // sw    $v0, 0xC($v1)
                p.WriteU32(c.V1 + 12u, c.V0);
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v1)
                c.V0 = p.ReadU32(c.V1);
                // lw    $v0, 0x2C($v0)
                c.V0 = p.ReadU32(c.V0 + 44u);
                // sw    $v0, 0x10($v1)
                p.WriteU32(c.V1 + 16u, c.V0);
            }
            c.V0 = p.ReadU32(c.S1 + 164u);
            c.A3 = p.ReadU32(c.V0 + 140u);
            // lw    $v0, 0x18($a3)
            c.V0 = p.ReadU32(c.A3 + 24u);
            // A nonzero word at +0x18 selects func_8004A2E0 with 1025 (0x401) as the stacked fifth
            // argument. Its result replaces +0x18 and the function returns 0 either way.
            if (c.V0 != 0u) {
                // addu  $a0, $s2, $zero
                c.A0 = c.S2;
            } else {
                // addu  $a0, $s2, $zero
                c.A0 = c.S2;
                // lw    $a1, 0x68($s0)
                c.A1 = p.ReadU32(c.S0 + 104u);
                // lw    $a2, 0x6C($s0)
                c.A2 = p.ReadU32(c.S0 + 108u);
                // jal   0x8004A184
                // addiu $a3, $a3, 0x1C
                c.A3 = c.A3 + 28u;
                c.RA = 0x8001_0ad4u;
                MediEvil_game.func_8004A184(c, m);
                c.A0 = p.ReadU32(c.S1 + 164u);
                // lw    $v1, 0x8C($a0)
                c.V1 = p.ReadU32(c.A0 + 140u);
                // A nonzero func_8004A184 result is stored at +0x18 and returns 0 with no further
                // calls.
                if (c.V0 != 0u) {
                    // sw    $v0, 0x18($v1)
                    p.WriteU32(c.V1 + 24u, c.V0);
                    goto L_80010BC0;
                }
                // sw    $v0, 0x18($v1)
                p.WriteU32(c.V1 + 24u, c.V0);
                // lw    $v0, 0x8C($a0)
                c.V0 = p.ReadU32(c.A0 + 140u);
                // lw    $v0, 0x0($v0)
                c.V0 = p.ReadU32(c.V0);
                // When func_8004A184 returned 0 and the +0 word is also 0, func_80046D74 gets 2.
                if (c.V0 == 0u) {
                    // addiu $a0, $zero, 0x2
                    c.A0 = 2u; // 2
                    goto L_80010A10;
                }
                // addiu $a0, $zero, 0x2
                c.A0 = 2u; // 2
                // With the +0 word set, S3 == 1 calls func_80046D74 with 5 and 1 and returns 1. S3
                // == 0 goes through L_80010A04, which loads A0 with 2 before the call.
                if (c.S3 == 0u) {
                    // addiu $a0, $zero, 0x5
                    c.A0 = 5u; // 5
                    goto L_80010A04;
                }
                // addiu $a0, $zero, 0x5
                c.A0 = 5u; // 5
                // addiu $a1, $zero, 0x1
                c.A1 = 1u; // 1
                c.RA = 0x8001_0b10u;
                MediEvil_game.func_80046D74(c, m);
                // addiu $v0, $zero, 0x1
                c.V0 = 1u; // 1
                goto L_80010BC8;
            }
            // addiu $v0, $zero, 0x401
            c.V0 = 1025u; // 1025
            // sw    $v0, 0x10($sp)
            p.WriteU32(c.SP + 16u, c.V0);
            // lw    $a1, 0x70($s0)
            c.A1 = p.ReadU32(c.S0 + 112u);
            // lw    $a2, 0x6C($s0)
            c.A2 = p.ReadU32(c.S0 + 108u);
            // jal   0x8004A2E0
            // addiu $a3, $a3, 0x1C
            c.A3 = c.A3 + 28u;
            c.RA = 0x8001_0b30u;
            MediEvil_game.func_8004A2E0(c, m);
            c.V1 = p.ReadU32(c.S1 + 164u);
            // addu  $a0, $v0, $zero
            c.A0 = c.V0;
            // lw    $v1, 0x8C($v1)
            c.V1 = p.ReadU32(c.V1 + 140u);
            // addu  $v0, $zero, $zero
            c.V0 = 0u; // 0
            if (c.A0 == 0u) {
                // sw    $a0, 0x18($v1)
                p.WriteU32(c.V1 + 24u, c.A0);
                goto L_80010BC8;
            }
            // sw    $a0, 0x18($v1)
            p.WriteU32(c.V1 + 24u, c.A0);
L_80010BC0:
            // addu  $v0, $zero, $zero
            c.V0 = 0u; // 0
L_80010BC8:
            c.RA = p.ReadU32(c.SP + 40u);
            c.S3 = p.ReadU32(c.SP + 36u);
            c.S2 = p.ReadU32(c.SP + 32u);
            c.S1 = p.ReadU32(c.SP + 28u);
            c.S0 = p.ReadU32(c.SP + 24u);
            c.SP = c.SP + 48u;
            // jr    $ra
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010B68_pd(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            // A1 ends up as 0x80010000 + 0x4CDC = 0x80014CDC. A0 is base+0x10 and A2 points at the
            // three-word buffer at SP+24 that func_800A4880 fills.
            c.A1 = 2147549184u; // 2147549184
            c.SP = c.SP - 48u;
            p.WriteU32(c.SP + 40u, c.S0);
            c.S0 = 528482304u; // 0x1F80_0000
            c.A1 = c.A1 + 19676u;
            c.A0 = p.ReadU32(c.S0 + 164u);
            // addiu $a2, $sp, 0x18
            c.A2 = c.SP + 24u;
            p.WriteU32(c.SP + 44u, c.RA);
            // jal   0x800A4880
            // addiu $a0, $a0, 0x10
            c.A0 = c.A0 + 16u;
            c.RA = 0x8001_0b90u;
            MediEvil_game.func_800A4880(c, m);
            c.A1 = p.ReadU32(c.S0 + 164u);
            // lw    $v0, 0x18($sp)
            c.V0 = p.ReadU32(c.SP + 24u);
            // lw    $v1, 0x24($a1)
            c.V1 = p.ReadU32(c.A1 + 36u);
            // addiu $a0, $zero, 0x2F
            c.A0 = 47u; // 47
            // addu  $v0, $v0, $v1
            c.V0 = c.V0 + c.V1;
            // sw    $v0, 0x18($sp)
            p.WriteU32(c.SP + 24u, c.V0);
            // lw    $v0, 0x1C($sp)
            c.V0 = p.ReadU32(c.SP + 28u);
            // lw    $v1, 0x28($a1)
            c.V1 = p.ReadU32(c.A1 + 40u);
            // lhu   $a2, 0x18($sp)
            c.A2 = p.ReadU16(c.SP + 24u);
            // addu  $v0, $v0, $v1
            c.V0 = c.V0 + c.V1;
            // sw    $v0, 0x1C($sp)
            p.WriteU32(c.SP + 28u, c.V0);
            // lw    $v0, 0x20($sp)
            c.V0 = p.ReadU32(c.SP + 32u);
            // lw    $v1, 0x2C($a1)
            c.V1 = p.ReadU32(c.A1 + 44u);
            // lhu   $a3, 0x1C($sp)
            c.A3 = p.ReadU16(c.SP + 28u);
            // addu  $v0, $v0, $v1
            c.V0 = c.V0 + c.V1;
            // sw    $v0, 0x20($sp)
            p.WriteU32(c.SP + 32u, c.V0);
            // lhu   $v0, 0x20($sp)
            c.V0 = p.ReadU16(c.SP + 32u);
            // addu  $a1, $zero, $zero
            c.A1 = 0u; // 0
            // sw    $zero, 0x14($sp)
            p.WriteU32(c.SP + 20u, 0u);
            // jal   0x80043434
            // sw    $v0, 0x10($sp)
            p.WriteU32(c.SP + 16u, c.V0);
            c.RA = 0x8001_0be4u;
            MediEvil_game.func_80043434(c, m);
            // jal   0x800434EC
            c.RA = 0x8001_0becu;
            MediEvil_game.func_800434EC(c, m);
            // The object returned by func_800434EC receives copies of base words +0x10..+0x1C and
            // halfword +0x20. Its +0x90 sub-record gets a back pointer to the base and a zeroed
            // halfword at +4.
            c.A2 = p.ReadU32(c.S0 + 164u);
            // lw    $v1, 0x10($a2)
            c.V1 = p.ReadU32(c.A2 + 16u);
            // sw    $v1, 0x10($v0)
            p.WriteU32(c.V0 + 16u, c.V1);
            // lw    $v1, 0x14($a2)
            c.V1 = p.ReadU32(c.A2 + 20u);
            // sw    $v1, 0x14($v0)
            p.WriteU32(c.V0 + 20u, c.V1);
            // lw    $v1, 0x18($a2)
            c.V1 = p.ReadU32(c.A2 + 24u);
            // sw    $v1, 0x18($v0)
            p.WriteU32(c.V0 + 24u, c.V1);
            // lw    $v1, 0x1C($a2)
            c.V1 = p.ReadU32(c.A2 + 28u);
            // addiu $a0, $zero, 0x86
            c.A0 = 134u; // 134
            // sw    $v1, 0x1C($v0)
            p.WriteU32(c.V0 + 28u, c.V1);
            // lhu   $a3, 0x20($a2)
            c.A3 = p.ReadU16(c.A2 + 32u);
            // lw    $v1, 0x90($v0)
            c.V1 = p.ReadU32(c.V0 + 144u);
            // addiu $a1, $zero, 0x1
            c.A1 = 1u; // 1
            // sh    $a3, 0x20($v0)
            p.WriteU16(c.V0 + 32u, (ushort)c.A3);
            // sh    $zero, 0x4($v1)
            p.WriteU16(c.V1 + 4u, (ushort)0);
            // sw    $a2, 0x0($v1)
            p.WriteU32(c.V1, c.A2);
            c.RA = 0x8001_0c40u;
            MediEvil_game.func_80048548(c, m);
            c.RA = p.ReadU32(c.SP + 44u);
            c.S0 = p.ReadU32(c.SP + 40u);
            c.SP = c.SP + 48u;
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010C50_pd(CpuContext c, IMemory m) {
            var p = (PSMemory)m;
            // The address 0x800F0000 - 9432 = 0x800EDB28 holds a pointer, and the halfword it
            // points at is compared with 1.
            c.V0 = 2148466688u; // 2148466688
            c.V0 = p.ReadU32(c.V0 - 9432u);
            c.SP = c.SP - 24u;
            p.WriteU32(c.SP + 16u, c.RA);
            // lhu   $v1, 0x0($v0)
            c.V1 = p.ReadU16(c.V0);
            // addiu $v0, $zero, 0x1
            c.V0 = 1u; // 1
            // func_80048548 is called with 35 and 1 only when that halfword is exactly 1.
            // func_80047210 always runs, with A0 = 35 on both paths.
            if (c.V1 != c.V0) {
                // addiu $a0, $zero, 0x23
                c.A0 = 35u; // 35
            } else {
                // addiu $a0, $zero, 0x23
                c.A0 = 35u; // 35
                // addu  $a1, $v0, $zero
                c.A1 = c.V0;
                // jal   0x80048548
                c.RA = 0x8001_0c78u;
                MediEvil_game.func_80048548(c, m);
            }
            // jal   0x80047210
            c.RA = 0x8001_0c80u;
            MediEvil_game.func_80047210(c, m);
            c.RA = p.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            // jr    $ra
            return;
        }

    }
}
