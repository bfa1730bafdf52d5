using System.Runtime.CompilerServices;

using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Reads the record whose pointer sits at 0x1F8000A4 and takes the offset from its position
        /// words (+0x24, +0x28, +0x2C) to the object at gp+0x474. The sign of a two-term dot
        /// product picks a side, and the side sets an X offset of +80 or -80 for a probe. Uses a
        /// 0x40-byte frame: locals at sp+0x10..0x2C, saved S0/S1/RA at 0x30..0x38.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x8008FE54
        public static void func_8008FE54(CpuContext c, IMemory m) {
            // m must be a PSMemory or this cast throws on entry. Callees still get m, not a.
            PSMemory a = (PSMemory)m;
            /* lui      $a2, 0x1f80 */
            c.A2 = 0x1F80_0000;
            /* lw       $a2, 0xa4($a2) */
            c.A2 = a.ReadU32(c.A2 +0XA4);
            /* lw       $a0, 0x474($gp) */
            c.A0 = a.ReadU32(c.GP +0X474);
            /* lw       $v1, 0x568($gp) */
            c.V1 = a.ReadU32(c.GP +0X568);
            /* addiu    $sp, $sp, -0x40 */
            c.SP = c.SP + 0XFFFFFFC0;
            /* sw       $ra, 0x38($sp) */
            a.WriteU32(c.SP + 0X38, c.RA);
            /* sw       $s1, 0x34($sp) */
            a.WriteU32(c.SP + 0X34, c.S1);
            /* sw       $s0, 0x30($sp) */
            a.WriteU32(c.SP + 0X30, c.S0);
            /* lw       $s0, 0x90($a2) */
            c.S0 = a.ReadU32(c.A2 +0X90);
            /* lw       $a1, 0x24($a0) */
            c.A1 = a.ReadU32(c.A0 +0X24);
            /* lw       $v0, 0x24($a2) */
            c.V0 = a.ReadU32(c.A2 +0X24);
            /* lw       $s1, 0x530($v1) */
            c.S1 = a.ReadU32(c.V1 +0X530);
            /* subu     $a1, $a1, $v0 */
            c.A1 = (uint)((int)(c.A1) - (int)(c.V0));
            /* sw       $a1, 0x10($sp) */
            a.WriteU32(c.SP + 0X10, c.A1);
            /* lw       $v0, 0x28($a0) */
            c.V0 = a.ReadU32(c.A0 +0X28);
            /* lw       $v1, 0x28($a2) */
            c.V1 = a.ReadU32(c.A2 +0X28);
            /* subu     $v0, $v0, $v1 */
            c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
            /* sw       $v0, 0x14($sp) */
            a.WriteU32(c.SP + 0X14, c.V0);
            /* lw       $v1, 0x2c($a0) */
            c.V1 = a.ReadU32(c.A0 +0X2C);
            /* lw       $v0, 0x2c($a2) */
            c.V0 = a.ReadU32(c.A2 +0X2C);
            /* subu     $v1, $v1, $v0 */
            c.V1 = (uint)((int)(c.V1) - (int)(c.V0));
            /* sw       $v1, 0x18($sp) */
            a.WriteU32(c.SP + 0X18, c.V1);
            /* lh       $v0, 0x10($a2) */
            c.V0 = (uint)(short)a.ReadU16(c.A2 +0X10);
            /* mult     $v0, $a1 */
            {
                // Only LO is read back below, so each product and their sum keep just the low 32
                // bits. HI is still set so the register state matches the processor.
                long tmp = (long)(int)c.V0 * (int)c.A1;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* mflo     $a0 */
            c.A0 = c.LO;
            /* lh       $v0, 0x1c($a2) */
            c.V0 = (uint)(short)a.ReadU16(c.A2 +0X1C);
            /* mult     $v0, $v1 */
            {
                long tmp = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* mflo     $v1 */
            c.V1 = c.LO;
            /* addu     $v0, $a0, $v1 */
            c.V0 = (uint)((int)(c.A0) + (int)(c.V1));
            /* blez     $v0 */
            if ((int)(c.V0) <= 0) {
                /* lui      $a0, 0x800e */
                c.A0 = 0x800E_0000;
                /* addiu    $a0, $a0, 0x1a0 */
                c.A0 = (uint)((int)(c.A0) + (int)(0X1A0));
                /* addiu    $a1, $a2, 0x10 */
                c.A1 = (uint)((int)(c.A2) + (int)(0X10));
                /* jal      0x80064148 */
                c.RA = 0x8008FF04;
                // A sum of exactly zero takes this branch, the same as a negative one. 0x50 is
                // loaded only after the call, so whatever the callee returns in V0 is dropped.
                func_80064148(c, m);
                /* li       $v0, 0x50 */
                c.V0 = 0X50;
            } else {
                /* lui      $a0, 0x800e */
                c.A0 = 0x800E_0000;
                /* addiu    $a0, $a0, 0xb0 */
                c.A0 = (uint)((int)(c.A0) + (int)(0XB0));
                /* addiu    $a1, $a2, 0x10 */
                c.A1 = (uint)((int)(c.A2) + (int)(0X10));
                /* jal      0x80064148 */
                c.RA = 0x8008FEEC;
                // Positive side: the block argument is 0x800E00B0 instead of 0x800E01A0, and the X
                // offset becomes -0x50.
                func_80064148(c, m);
                /* li       $v0, -0x50 */
                c.V0 = 0XFFFFFFB0;
            }
            /* sw       $v0, 0x10($sp) */
            a.WriteU32(c.SP + 0X10, c.V0);
            /* lui      $a0, 0x1f80 */
            c.A0 = 0x1F80_0000;
            /* lw       $a0, 0xa4($a0) */
            c.A0 = a.ReadU32(c.A0 +0XA4);
            /* lw       $v0, 0xc($a0) */
            c.V0 = a.ReadU32(c.A0 +0XC);
            /* lbu      $v1, 0x6($v0) */
            c.V1 = a.ReadU8(c.V0 +0X6);
            /* li       $v0, 0x2 */
            c.V0 = 0X2;
            /* beq      $v1, $v0 */
            if (c.V1 != c.V0) {
                /* lw       $v0, 0xc4($s0) */
                c.V0 = a.ReadU32(c.S0 +0XC4);
                /* bnez     $v0 */
                if (c.V0 != 0) {
                    /* addiu    $a0, $a0, 0x10 */
                    c.A0 = (uint)((int)(c.A0) + (int)(0X10));
                } else {
                    /* addiu    $a0, $a0, 0x10 */
                    c.A0 = (uint)((int)(c.A0) + (int)(0X10));
                    /* addiu    $a1, $sp, 0x10 */
                    c.A1 = (uint)((int)(c.SP) + (int)(0X10));
                    /* move     $a2, $a1 */
                    c.A2 = c.A1;
                    /* li       $v0, 0x64 */
                    c.V0 = 0X64;
                    /* sw       $zero, 0x14($sp) */
                    a.WriteU32(c.SP + 0X14, 0);
                    /* sw       $v0, 0x18($sp) */
                    a.WriteU32(c.SP + 0X18, c.V0);
                    /* jal      0x800A65F8 */
                    c.RA = 0x8008FF58;
                    // A1 and A2 both point at sp+0x10, so the vector (±80, 0, 100) is transformed
                    // in place. The dy and dz stored earlier were just overwritten, so only the
                    // sign test's X survives on this path.
                    func_800A65F8(c, m);
                    /* lui      $a2, 0x1f80 */
                    c.A2 = 0x1F80_0000;
                    /* lw       $a2, 0xa4($a2) */
                    c.A2 = a.ReadU32(c.A2 +0XA4);
                    /* lw       $v0, 0x10($sp) */
                    c.V0 = a.ReadU32(c.SP + 0X10);
                    /* lw       $v1, 0x24($a2) */
                    c.V1 = a.ReadU32(c.A2 +0X24);
                    /* move     $a0, $zero */
                    c.A0 = 0;
                    /* addu     $v0, $v0, $v1 */
                    c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
                    /* sw       $v0, 0x10($sp) */
                    a.WriteU32(c.SP + 0X10, c.V0);
                    /* lw       $v0, 0x14($sp) */
                    c.V0 = a.ReadU32(c.SP + 0X14);
                    /* lw       $v1, 0x28($a2) */
                    c.V1 = a.ReadU32(c.A2 +0X28);
                    /* addiu    $a1, $sp, 0x10 */
                    c.A1 = (uint)((int)(c.SP) + (int)(0X10));
                    /* addu     $v0, $v0, $v1 */
                    c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
                    /* sw       $v0, 0x14($sp) */
                    a.WriteU32(c.SP + 0X14, c.V0);
                    /* lw       $v0, 0x18($sp) */
                    c.V0 = a.ReadU32(c.SP + 0X18);
                    /* lw       $v1, 0x2c($a2) */
                    c.V1 = a.ReadU32(c.A2 +0X2C);
                    /* move     $a2, $a0 */
                    c.A2 = c.A0;
                    /* addu     $v0, $v0, $v1 */
                    c.V0 = (uint)((int)(c.V0) + (int)(c.V1));
                    /* sw       $v0, 0x18($sp) */
                    a.WriteU32(c.SP + 0X18, c.V0);
                    /* jal      0x800361B4 */
                    c.RA = 0x8008FFA0;
                    // The probe point is the record's position plus the transformed offset. A0 and
                    // A2 are zero, and V0 comes back as a pointer or zero.
                    func_800361B4(c, m);
                    // Stands in for the shared join of the two skip branches: true only when a hit
                    // was found and its height is close enough.
                    bool closeHit = false;
                    /* beqz     $v0 */
                    if (c.V0 != 0) {
                        /* lh       $a0, 0x10($v0) */
                        c.A0 = (uint)(short)a.ReadU16(c.V0 +0X10);
                        /* lw       $v0, 0x28($s1) */
                        c.V0 = a.ReadU32(c.S1 +0X28);
                        /* subu     $v0, $v0, $a0 */
                        c.V0 = (uint)((int)(c.V0) - (int)(c.A0));
                        /* sra      $v1, $v0, 31 */
                        c.V1 = (uint)((int)(c.V0) >> 31);
                        /* xor      $v0, $v0, $v1 */
                        c.V0 = (uint)(c.V0 ^ c.V1);
                        /* subu     $v0, $v0, $v1 */
                        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                        /* slti     $v0, $v0, 0x5a */
                        c.V0 = ((int)c.V0 < 0X5A) ? 1U : 0U;
                        /* beqz     $v0 */
                        if (c.V0 != 0) {
                            /* sw       $a0, 0x14($sp) */
                            a.WriteU32(c.SP + 0X14, c.A0);
                            // |hit height - word at S1+0x28| must be 0..89 (slti 0x5A). The hit's
                            // height then replaces the probe Y at sp+0x14.
                            closeHit = true;
                        }
                    }
                    // No usable hit: the start (+0xAC..+0xB0) takes the low halves of S1's
                    // position words and the step (+0xB4..+0xBC) is zeroed, so nothing moves.
                    if (!closeHit) {
                        /* lhu      $v0, 0x24($s1) */
                        c.V0 = a.ReadU16(c.S1 +0X24);
                        /* sh       $v0, 0xac($s0) */
                        a.WriteU16(c.S0 +0XAC, (ushort)c.V0);
                        /* lhu      $v0, 0x28($s1) */
                        c.V0 = a.ReadU16(c.S1 +0X28);
                        /* sh       $v0, 0xae($s0) */
                        a.WriteU16(c.S0 +0XAE, (ushort)c.V0);
                        /* lhu      $v0, 0x2c($s1) */
                        c.V0 = a.ReadU16(c.S1 +0X2C);
                        /* sw       $zero, 0xb4($s0) */
                        a.WriteU32(c.S0 +0XB4, 0);
                        /* sw       $zero, 0xb8($s0) */
                        a.WriteU32(c.S0 +0XB8, 0);
                        /* sw       $zero, 0xbc($s0) */
                        a.WriteU32(c.S0 +0XBC, 0);
                        /* sh       $v0, 0xb0($s0) */
                        a.WriteU16(c.S0 +0XB0, (ushort)c.V0);
                    } else {
                        /* move     $a0, $s1 */
                        c.A0 = c.S1;
                        /* jal      0x80047F60 */
                        c.RA = 0x80090010;
                        // S0 and S1 survive the call. The record pointer is loaded again because
                        // argument and result registers may not.
                        func_80047F60(c, m);
                        /* lui      $v0, 0x1f80 */
                        c.V0 = 0x1F80_0000;
                        /* lw       $v0, 0xa4($v0) */
                        c.V0 = a.ReadU32(c.V0 +0XA4);
                        /* lhu      $a3, 0x18($sp) */
                        c.A3 = a.ReadU16(c.SP + 0X18);
                        /* lhu      $v1, 0x24($v0) */
                        c.V1 = a.ReadU16(c.V0 +0X24);
                        /* addiu    $a0, $sp, 0x20 */
                        c.A0 = (uint)((int)(c.SP) + (int)(0X20));
                        /* sh       $v1, 0x20($sp) */
                        a.WriteU16(c.SP + 0X20, (ushort)c.V1);
                        /* lhu      $v1, 0x28($v0) */
                        c.V1 = a.ReadU16(c.V0 +0X28);
                        /* addiu    $a1, $sp, 0x28 */
                        c.A1 = (uint)((int)(c.SP) + (int)(0X28));
                        /* sh       $v1, 0x22($sp) */
                        a.WriteU16(c.SP + 0X22, (ushort)c.V1);
                        /* lhu      $t0, 0x2c($v0) */
                        c.T0 = a.ReadU16(c.V0 +0X2C);
                        /* lhu      $v0, 0x10($sp) */
                        c.V0 = a.ReadU16(c.SP + 0X10);
                        /* lhu      $v1, 0x14($sp) */
                        c.V1 = a.ReadU16(c.SP + 0X14);
                        /* li       $a2, 0xc000 */
                        c.A2 = 0XC000;
                        /* sh       $a3, 0x2c($sp) */
                        a.WriteU16(c.SP + 0X2C, (ushort)c.A3);
                        /* li       $a3, 0x400 */
                        c.A3 = 0X400;
                        /* sh       $v0, 0x28($sp) */
                        a.WriteU16(c.SP + 0X28, (ushort)c.V0);
                        /* sh       $v1, 0x2a($sp) */
                        a.WriteU16(c.SP + 0X2A, (ushort)c.V1);
                        /* sh       $t0, 0x24($sp) */
                        a.WriteU16(c.SP + 0X24, (ushort)c.T0);
                        /* jal      0x8003499C */
                        c.RA = 0x8009005C;
                        // A0 = sp+0x20 holds the record position as halfwords, A1 = sp+0x28 the
                        // probe point (x, hit height, z). The z half at sp+0x18 is read into A3
                        // before A3 is reused for 0x400. A zero result copies the probe point into
                        // S0+0xAC..0xB0. Any other result copies the halves from the object at
                        // record+0x7C instead.
                        func_8003499C(c, m);
                        /* bnez     $v0 */
                        if (c.V0 == 0) {
                            /* lw       $v0, 0x28($sp) */
                            c.V0 = a.ReadU32(c.SP + 0X28);
                            /* sw       $v0, 0xac($s0) */
                            a.WriteU32(c.S0 +0XAC, c.V0);
                            /* lhu      $v0, 0x2c($sp) */
                            c.V0 = a.ReadU16(c.SP + 0X2C);
                        } else {
                            /* lui      $v1, 0x1f80 */
                            c.V1 = 0x1F80_0000;
                            /* lw       $v1, 0xa4($v1) */
                            c.V1 = a.ReadU32(c.V1 +0XA4);
                            /* lw       $v0, 0x7c($v1) */
                            c.V0 = a.ReadU32(c.V1 +0X7C);
                            /* lw       $v0, 0x18($v0) */
                            c.V0 = a.ReadU32(c.V0 +0X18);
                            /* sw       $v0, 0xac($s0) */
                            a.WriteU32(c.S0 +0XAC, c.V0);
                            /* lw       $v0, 0x7c($v1) */
                            c.V0 = a.ReadU32(c.V1 +0X7C);
                            /* lhu      $v0, 0x1c($v0) */
                            c.V0 = a.ReadU16(c.V0 +0X1C);
                        }
                        /* sh       $v0, 0xb0($s0) */
                        a.WriteU16(c.S0 +0XB0, (ushort)c.V0);
                        /* jal      0x80047F98 */
                        c.RA = 0x800900B0;
                        // Called only after S0+0xAC..+0xB0 hold their final values, which the
                        // differences below read.
                        func_80047F98(c, m);
                        /* lui      $a1, 0x8888 */
                        c.A1 = 0x8888_0000;
                        /* lhu      $v0, 0x20($sp) */
                        c.V0 = a.ReadU16(c.SP + 0X20);
                        /* lhu      $v1, 0xac($s0) */
                        c.V1 = a.ReadU16(c.S0 +0XAC);
                        /* ori      $a1, $a1, 0x8889 */
                        c.A1 = c.A1 | 0X8889;
                        /* subu     $v0, $v0, $v1 */
                        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                        /* sll      $a0, $v0, 16 */
                        c.A0 = (uint)((int)(c.V0) << 16);
                        /* mult     $a0, $a1 */
                        {
                            // Multiplies by 0x88888889, keeps HI, adds the operand, shifts right
                            // by 3 and subtracts the sign. Together that divides by 15, truncating
                            // toward zero. With a difference of 15, (15<<16)/15 gives 65536; with
                            // -1 it gives -4369. HI from this multiply is read only after the
                            // three halfword stores below, so no other multiply may be moved in
                            // between.
                            long tmp = (long)(int)c.A0 * (int)c.A1;
                            c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                        }
                        /* sh       $v0, 0x20($sp) */
                        a.WriteU16(c.SP + 0X20, (ushort)c.V0);
                        /* lhu      $v0, 0x22($sp) */
                        c.V0 = a.ReadU16(c.SP + 0X22);
                        /* lhu      $v1, 0xae($s0) */
                        c.V1 = a.ReadU16(c.S0 +0XAE);
                        /* subu     $v0, $v0, $v1 */
                        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                        /* sh       $v0, 0x22($sp) */
                        a.WriteU16(c.SP + 0X22, (ushort)c.V0);
                        /* lhu      $v0, 0x24($sp) */
                        c.V0 = a.ReadU16(c.SP + 0X24);
                        /* lhu      $v1, 0xb0($s0) */
                        c.V1 = a.ReadU16(c.S0 +0XB0);
                        /* subu     $v0, $v0, $v1 */
                        c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
                        /* sh       $v0, 0x24($sp) */
                        a.WriteU16(c.SP + 0X24, (ushort)c.V0);
                        /* mfhi     $t1 */
                        c.T1 = c.HI;
                        /* addu     $v0, $t1, $a0 */
                        c.V0 = (uint)((int)(c.T1) + (int)(c.A0));
                        /* sra      $v0, $v0, 3 */
                        c.V0 = (uint)((int)(c.V0) >> 3);
                        /* sra      $a0, $a0, 31 */
                        c.A0 = (uint)((int)(c.A0) >> 31);
                        /* subu     $v0, $v0, $a0 */
                        c.V0 = (uint)((int)(c.V0) - (int)(c.A0));
                        /* sw       $v0, 0xb4($s0) */
                        a.WriteU32(c.S0 +0XB4, c.V0);
                        /* lh       $v0, 0x22($sp) */
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0X22);
                        /* sll      $v0, $v0, 16 */
                        c.V0 = (uint)((int)(c.V0) << 16);
                        /* mult     $v0, $a1 */
                        {
                            // Same divide by 15 for the Y difference, sign-extended from the
                            // halfword just stored.
                            long tmp = (long)(int)c.V0 * (int)c.A1;
                            c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                        }
                        /* mfhi     $t1 */
                        c.T1 = c.HI;
                        /* addu     $v1, $t1, $v0 */
                        c.V1 = (uint)((int)(c.T1) + (int)(c.V0));
                        /* sra      $v1, $v1, 3 */
                        c.V1 = (uint)((int)(c.V1) >> 3);
                        /* sra      $v0, $v0, 31 */
                        c.V0 = (uint)((int)(c.V0) >> 31);
                        /* subu     $v1, $v1, $v0 */
                        c.V1 = (uint)((int)(c.V1) - (int)(c.V0));
                        /* sw       $v1, 0xb8($s0) */
                        a.WriteU32(c.S0 +0XB8, c.V1);
                        /* lh       $v0, 0x24($sp) */
                        c.V0 = (uint)(short)a.ReadU16(c.SP + 0X24);
                        /* sll      $v0, $v0, 16 */
                        c.V0 = (uint)((int)(c.V0) << 16);
                        /* mult     $v0, $a1 */
                        {
                            // Same divide by 15 for the Z difference. Each step word is one
                            // fifteenth of the 16-bit gap, scaled by 65536.
                            long tmp = (long)(int)c.V0 * (int)c.A1;
                            c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                        }
                        /* mfhi     $t1 */
                        c.T1 = c.HI;
                        /* addu     $v1, $t1, $v0 */
                        c.V1 = (uint)((int)(c.T1) + (int)(c.V0));
                        /* sra      $v1, $v1, 3 */
                        c.V1 = (uint)((int)(c.V1) >> 3);
                        /* sra      $v0, $v0, 31 */
                        c.V0 = (uint)((int)(c.V0) >> 31);
                        /* subu     $v1, $v1, $v0 */
                        c.V1 = (uint)((int)(c.V1) - (int)(c.V0));
                        /* sw       $v1, 0xbc($s0) */
                        a.WriteU32(c.S0 +0XBC, c.V1);
                    }
                }
            }
            /* lw       $ra, 0x38($sp) */
            c.RA = a.ReadU32(c.SP + 0X38);
            /* lw       $s1, 0x34($sp) */
            c.S1 = a.ReadU32(c.SP + 0X34);
            /* lw       $s0, 0x30($sp) */
            c.S0 = a.ReadU32(c.SP + 0X30);
            /* jr       $ra */
            /* addiu    $sp, $sp, 0x40 */
            c.SP = (uint)((int)(c.SP) + (int)(0X40));
            // The jr delay slot: the frame is popped only after S0, S1 and RA are read back out of
            // it.
            return;
        }

        /// <summary>
        /// Calls func_80046D74 with (1, 1), then func_80047FC8, in a 0x18-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80090174
        public static void func_80090174(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            /* addiu    $sp, $sp, -0x18 */
            c.SP = (uint)((int)(c.SP) + unchecked((int)(0XFFFFFFE8)));
            /* li       $a0, 0x1 */
            c.A0 = 0X1;
            /* sw       $ra, 0x10($sp) */
            a.WriteU32(c.SP + 0X10, c.RA);
            /* jal      0x80046D74 */
            /* move     $a1, $a0 */
            c.A1 = c.A0;
            // The move written after the jal line is its delay slot and runs before the call, so
            // A1 is already 1 here.
            c.RA = 0x80090188;
            func_80046D74(c, m);
            /* jal      0x80047FC8 */
            c.RA = 0x80090190;
            func_80047FC8(c, m);
            /* lw       $ra, 0x10($sp) */
            c.RA = a.ReadU32(c.SP + 0X10);
            /* jr       $ra */
            /* addiu    $sp, $sp, 0x18 */
            c.SP = (uint)((int)(c.SP) + (int)(0X18));
            return;
        }

        /// <summary>
        /// Takes the offset from the record to the object at (gp+0x568)+0x530. S0 gets its squared
        /// length and S1 the sum of halfword(+0x14)*dx and halfword(+0x20)*dz. Only when the object
        /// is close, on the non-negative side and under 700 by func_8003B218 does the state chain
        /// below run. Always returns 0 in V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x800901A0
        public static void func_800901A0(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            /* lw       $a3, 0x568($gp) */
            c.A3 = a.ReadU32(c.GP +0X568);
            /* lui      $a2, 0x1f80 */
            c.A2 = 0x1F80_0000;
            /* lw       $a2, 0xa4($a2) */
            c.A2 = a.ReadU32(c.A2 +0XA4);
            /* addiu    $sp, $sp, -0x38 */
            c.SP = (uint)((int)(c.SP) + unchecked((int)(0XFFFFFFC8)));
            /* sw       $ra, 0x30($sp) */
            a.WriteU32(c.SP + 0X30, c.RA);
            /* sw       $s1, 0x2c($sp) */
            a.WriteU32(c.SP + 0X2C, c.S1);
            /* sw       $s0, 0x28($sp) */
            a.WriteU32(c.SP + 0X28, c.S0);
            /* lw       $a1, 0x530($a3) */
            c.A1 = a.ReadU32(c.A3 +0X530);
            /* lw       $v0, 0x24($a2) */
            c.V0 = a.ReadU32(c.A2 +0X24);
            /* lw       $a0, 0x24($a1) */
            c.A0 = a.ReadU32(c.A1 +0X24);
            /* subu     $a0, $a0, $v0 */
            c.A0 = (uint)((int)(c.A0) - (int)(c.V0));
            /* mult     $a0, $a0 */
            {
                // Squares keep only the low 32 bits, and their sum in S0 is compared unsigned, so
                // a wrapped sum counts as large.
                long tmp = (long)(int)c.A0 * (int)c.A0;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* sw       $a0, 0x18($sp) */
            a.WriteU32(c.SP + 0X18, c.A0);
            /* lw       $v0, 0x28($a1) */
            c.V0 = a.ReadU32(c.A1 +0X28);
            /* lw       $v1, 0x28($a2) */
            c.V1 = a.ReadU32(c.A2 +0X28);
            /* mflo     $t3 */
            c.T3 = c.LO;
            /* subu     $v0, $v0, $v1 */
            c.V0 = (uint)((int)(c.V0) - (int)(c.V1));
            /* mult     $v0, $v0 */
            {
                long tmp = (long)(int)c.V0 * (int)c.V0;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* sw       $v0, 0x1c($sp) */
            a.WriteU32(c.SP + 0X1C, c.V0);
            /* lw       $v1, 0x2c($a1) */
            c.V1 = a.ReadU32(c.A1 +0X2C);
            /* lw       $v0, 0x2c($a2) */
            c.V0 = a.ReadU32(c.A2 +0X2C);
            /* mflo     $t2 */
            c.T2 = c.LO;
            /* subu     $v1, $v1, $v0 */
            c.V1 = (uint)((int)(c.V1) - (int)(c.V0));
            /* mult     $v1, $v1 */
            {
                long tmp = (long)(int)c.V1 * (int)c.V1;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* sw       $v1, 0x20($sp) */
            a.WriteU32(c.SP + 0X20, c.V1);
            /* mflo     $t1 */
            c.T1 = c.LO;
            /* lh       $v0, 0x14($a2) */
            c.V0 = (uint)(short)a.ReadU16(c.A2 +0X14);
            /* mult     $v0, $a0 */
            {
                // S0 and S1 are callee-saved, so the squared length and the side test survive the
                // call to func_8003B218.
                long tmp = (long)(int)c.V0 * (int)c.A0;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* mflo     $t0 */
            c.T0 = c.LO;
            /* lh       $v0, 0x20($a2) */
            c.V0 = (uint)(short)a.ReadU16(c.A2 +0X20);
            /* mult     $v0, $v1 */
            {
                long tmp = (long)(int)c.V0 * (int)c.V1;
                c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            /* addiu    $a1, $a1, 0x24 */
            c.A1 = (uint)((int)(c.A1) + (int)(0X24));
            /* addu     $s0, $t3, $t2 */
            c.S0 = (uint)((int)(c.T3) + (int)(c.T2));
            /* lw       $v0, 0x530($a3) */
            c.V0 = a.ReadU32(c.A3 +0X530);
            /* addiu    $a2, $a2, 0x24 */
            c.A2 = (uint)((int)(c.A2) + (int)(0X24));
            /* lw       $v0, 0x80($v0) */
            c.V0 = a.ReadU32(c.V0 +0X80);
            /* addu     $s0, $s0, $t1 */
            c.S0 = (uint)((int)(c.S0) + (int)(c.T1));
            /* lh       $a0, 0x42($v0) */
            c.A0 = (uint)(short)a.ReadU16(c.V0 +0X42);
            /* mflo     $v1 */
            c.V1 = c.LO;
            /* addu     $s1, $t0, $v1 */
            c.S1 = (uint)((int)(c.T0) + (int)(c.V1));
            /* jal      0x8003B218 */
            c.RA = 0x80090258;
            // Arguments: A0 = halfword at +0x42 of the object at +0x80, A1 = that object's +0x24,
            // A2 = record+0x24. The V0 it returns is tested against 0x2BC (700).
            func_8003B218(c, m);
            /* sltiu    $s0, $s0, 0x7e90 */
            c.S0 = (c.S0 < 0X7E90) ? 1U : 0U;
            /* beqz     $s0 */
            if (c.S0 != 0) {
                /* bltz     $s1 */
                if ((int)(c.S1) < 0) {
                    /* slti     $v0, $v0, 0x2bc */
                    c.V0 = ((int)c.V0 < 0X2BC) ? 1U : 0U;
                } else {
                    /* slti     $v0, $v0, 0x2bc */
                    c.V0 = ((int)c.V0 < 0X2BC) ? 1U : 0U;
                    /* beqz     $v0 */
                    if (c.V0 == 0) {
                        /* lui      $v0, 0x1 */
                        c.V0 = 0X1_0000;
                    } else {
                        /* lui      $v0, 0x1 */
                        c.V0 = 0X1_0000;
                        /* lw       $a0, 0x568($gp) */
                        c.A0 = a.ReadU32(c.GP +0X568);
                        /* lw       $v1, 0x65c($a0) */
                        c.V1 = a.ReadU32(c.A0 +0X65C);
                        /* bne      $v1, $v0 */
                        if (c.V1 != c.V0) {
                            /* lui      $v0, 0x800f */
                            c.V0 = 0x800F_0000;
                        } else {
                            /* lui      $v0, 0x800f */
                            c.V0 = 0x800F_0000;
                            /* lw       $v0, 0x674($a0) */
                            c.V0 = a.ReadU32(c.A0 +0X674);
                            /* lui      $v1, 0x400 */
                            c.V1 = 0x400_0000;
                            /* or       $v0, $v0, $v1 */
                            c.V0 = (uint)(c.V0 | c.V1);
                            /* sw       $v0, 0x674($a0) */
                            a.WriteU32(c.A0 +0X674, c.V0);
                            /* lui      $v0, 0x800f */
                            c.V0 = 0x800F_0000;
                        }
                        /* lw       $a0, -0x1fe0($v0) */
                        c.A0 = a.ReadU32(c.V0 - 0X1FE0);
                        /* lh       $v0, 0x1c($a0) */
                        c.V0 = (uint)(short)a.ReadU16(c.A0 +0X1C);
                        /* lw       $v1, 0x43c($gp) */
                        c.V1 = a.ReadU32(c.GP +0X43C);
                        /* sll      $v0, $v0, 2 */
                        c.V0 = (uint)((int)(c.V0) << 2);
                        /* addu     $v0, $a0, $v0 */
                        c.V0 = (uint)((int)(c.A0) + (int)(c.V0));
                        /* lw       $v0, 0xc($v0) */
                        c.V0 = a.ReadU32(c.V0 +0XC);
                        /* bne      $v1, $v0 */
                        if (c.V1 == c.V0) {
                            /* lh       $v0, 0x1e($a0) */
                            c.V0 = (uint)(short)a.ReadU16(c.A0 +0X1E);
                            /* bnez     $v0 */
                            if (c.V0 != 0) {
                                /* lui      $v1, 0x1fe */
                                c.V1 = 0X1FE_0000;
                            } else {
                                /* lui      $v1, 0x1fe */
                                c.V1 = 0X1FE_0000;
                                /* lw       $v0, 0x568($gp) */
                                c.V0 = a.ReadU32(c.GP +0X568);
                                /* lw       $v0, 0x674($v0) */
                                c.V0 = a.ReadU32(c.V0 +0X674);
                                /* and      $v0, $v0, $v1 */
                                c.V0 = (uint)(c.V0 & c.V1);
                                /* bnez     $v0 */
                                if (c.V0 != 0) {
                                    /* lui      $v0, 0x800f */
                                    c.V0 = 0x800F_0000;
                                } else {
                                    /* lui      $v0, 0x800f */
                                    c.V0 = 0x800F_0000;
                                    /* lw       $v0, -0x11dc($v0) */
                                    c.V0 = a.ReadU32(c.V0 - 0X11DC);
                                    /* andi     $v0, $v0, 0x201 */
                                    c.V0 = (uint)(c.V0 & 0X201);
                                    /* bnez     $v0 */
                                    if (c.V0 != 0) {
                                        /* li       $a1, 0x1 */
                                        c.A1 = 0X1;
                                    } else {
                                        /* li       $a1, 0x1 */
                                        c.A1 = 0X1;
                                        /* lui      $v0, 0x1f80 */
                                        c.V0 = 0x1F80_0000;
                                        /* lw       $v0, 0xa4($v0) */
                                        c.V0 = a.ReadU32(c.V0 +0XA4);
                                        /* lw       $v0, 0xc($v0) */
                                        c.V0 = a.ReadU32(c.V0 +0XC);
                                        /* li       $a2, 0 */
                                        c.A2 = 0;
                                        /* lw       $a0, 0x30($v0) */
                                        c.A0 = a.ReadU32(c.V0 +0X30);
                                        /* li       $a3, 0x7fff */
                                        c.A3 = 0X7FFF;
                                        /* jal      0x8005E37C */
                                        c.RA = 0x80090328;
                                        // Reached only when the entry picked by halfword +0x1C in
                                        // the table at 0x800EE020 equals the word at gp+0x43C.
                                        // Halfword +0x1E must also be zero, flags +0x674 must have
                                        // bits 17..24 (0x01FE0000) clear, and the word at
                                        // 0x800EEE24 must have bits 0x201 clear. The table index
                                        // is sign-extended, so a negative index reads before +0xC.
                                        func_8005E37C(c, m);
                                        /* li       $v1, 0x1 */
                                        c.V1 = 0X1;
                                        /* bne      $v0, $v1 */
                                        if (c.V0 != c.V1) {
                                            /* li       $a0, 0x2 */
                                            c.A0 = 0X2;
                                        } else {
                                            /* li       $a0, 0x2 */
                                            c.A0 = 0X2;
                                            /* jal      0x80046D74 */
                                            /* move     $a1, $v1 */
                                            c.A1 = c.V1;
                                            c.RA = 0x8009033C;
                                            // Only a result of exactly 1 continues. The delay-slot
                                            // move makes the call func_80046D74(2, 1).
                                            func_80046D74(c, m);
                                            /* li       $a0, 0x74 */
                                            c.A0 = 0X74;
                                            /* move     $a1, $zero */
                                            c.A1 = 0;
                                            /* move     $a2, $a1 */
                                            c.A2 = c.A1;
                                            /* lw       $v0, 0x760($gp) */
                                            c.V0 = a.ReadU32(c.GP +0X760);
                                            /* sw       $zero, 0x10($sp) */
                                            a.WriteU32(c.SP + 0X10, 0);
                                            /* ori      $v0, $v0, 0x1 */
                                            c.V0 = (uint)(c.V0 | 0X1);
                                            /* sw       $v0, 0x760($gp) */
                                            a.WriteU32(c.GP +0X760, c.V0);
                                            /* jal      0x80066E28 */
                                            /* move     $a3, $a1 */
                                            c.A3 = c.A1;
                                            c.RA = 0x80090360;
                                            // The fifth argument goes on the stack at sp+0x10 and
                                            // is zero, as are A1..A3. Bit 0 of gp+0x760 is set
                                            // first; func_80090378 is the one that clears it.
                                            func_80066E28(c, m);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            /* lw       $ra, 0x30($sp) */
            c.RA = a.ReadU32(c.SP + 0X30);
            /* lw       $s1, 0x2c($sp) */
            c.S1 = a.ReadU32(c.SP + 0X2C);
            /* lw       $s0, 0x28($sp) */
            c.S0 = a.ReadU32(c.SP + 0X28);
            /* move     $v0, $zero */
            c.V0 = 0;
            /* jr       $ra */
            /* addiu    $sp, $sp, 0x38 */
            c.SP = (uint)((int)(c.SP) + (int)(0X38));
            return;
        }

        /// <summary>
        /// When func_80062520 returns exactly 1: clears bit 0 of gp+0x760 (mask 0xFFFFFFFE), sets
        /// 0x04000000 in flags +0x674 and calls func_80046D74(1, 1). Always returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80090378
        public static void func_80090378(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            /* lui      $v0, 0x1f80 */
            c.V0 = 0x1F80_0000;
            /* lw       $v0, 0xa4($v0) */
            c.V0 = a.ReadU32(c.V0 +0XA4);
            /* addiu    $sp, $sp, -0x18 */
            c.SP = (uint)((int)(c.SP) + unchecked((int)(0XFFFFFFE8)));
            /* sw       $ra, 0x10($sp) */
            a.WriteU32(c.SP + 0X10, c.RA);
            /* lw       $v0, 0xc($v0) */
            c.V0 = a.ReadU32(c.V0 +0XC);
            /* lw       $a0, 0x30($v0) */
            c.A0 = a.ReadU32(c.V0 +0X30);
            /* jal      0x80062520 */
            c.RA = 0x8009039C;
            // A0 is the word at +0x30 of the object at record+0xC, the same value func_800901A0
            // passes to func_8005E37C.
            func_80062520(c, m);
            /* li       $v1, 0x1 */
            c.V1 = 0X1;
            /* bne      $v0, $v1 */
            if (c.V0 != c.V1) {
                /* move     $a0, $v1 */
                c.A0 = c.V1;
            } else {
                /* move     $a0, $v1 */
                c.A0 = c.V1;
                /* li       $v1, -0x2 */
                c.V1 = 0XFFFFFFFE;
                /* lw       $v0, 0x760($gp) */
                c.V0 = a.ReadU32(c.GP +0X760);
                /* lw       $a1, 0x568($gp) */
                c.A1 = a.ReadU32(c.GP +0X568);
                /* and      $v0, $v0, $v1 */
                c.V0 = (uint)(c.V0 & c.V1);
                /* sw       $v0, 0x760($gp) */
                a.WriteU32(c.GP +0X760, c.V0);
                /* lw       $v0, 0x674($a1) */
                c.V0 = a.ReadU32(c.A1 +0X674);
                /* lui      $v1, 0x400 */
                c.V1 = 0x400_0000;
                /* or       $v0, $v0, $v1 */
                c.V0 = (uint)(c.V0 | c.V1);
                /* sw       $v0, 0x674($a1) */
                a.WriteU32(c.A1 +0X674, c.V0);
                /* li       $a1, 0x1 */
                c.A1 = 0X1;
                /* jal      0x80046D74 */
                c.RA = 0x800903D4;
                func_80046D74(c, m);
            }
            /* lw       $ra, 0x10($sp) */
            c.RA = a.ReadU32(c.SP + 0X10);
            /* move     $v0, $zero */
            c.V0 = 0;
            /* jr       $ra */
            /* addiu    $sp, $sp, 0x18 */
            c.SP = (uint)((int)(c.SP) + (int)(0X18));
            return;
        }

        /// <summary>
        /// Sets up the object at record+0x90, held in S1 until the last loop. It fills a 43-entry
        /// position trail, then 15 index records taken from every third trail entry, then 15
        /// entries from a byte table. S1..S3 are saved because all three loops keep state in them
        /// across calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x800903E4
        public static void func_800903E4(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            /* lui      $v0, 0x1f80 */
            c.V0 = 0x1F80_0000;
            /* lw       $v0, 0xa4($v0) */
            c.V0 = a.ReadU32(c.V0 +0XA4);
            /* addiu    $sp, $sp, -0x40 */
            c.SP = (uint)((int)(c.SP) + unchecked((int)(0XFFFFFFC0)));
            /* sw       $ra, 0x38($sp) */
            a.WriteU32(c.SP + 0X38, c.RA);
            /* sw       $s3, 0x34($sp) */
            a.WriteU32(c.SP + 0X34, c.S3);
            /* sw       $s2, 0x30($sp) */
            a.WriteU32(c.SP + 0X30, c.S2);
            /* sw       $s1, 0x2c($sp) */
            a.WriteU32(c.SP + 0X2C, c.S1);
            /* sw       $s0, 0x28($sp) */
            a.WriteU32(c.SP + 0X28, c.S0);
            /* lw       $s1, 0x90($v0) */
            c.S1 = a.ReadU32(c.V0 +0X90);
            /* move     $s0, $zero */
            c.S0 = 0;
            /* jal      0x80047FC8 */
            c.RA = 0x80090410;
            func_80047FC8(c, m);
            /* lui      $v0, 0x1f80 */
            c.V0 = 0x1F80_0000;
            /* lw       $v0, 0xa4($v0) */
            c.V0 = a.ReadU32(c.V0 +0XA4);
            /* lw       $v0, 0x70($v0) */
            c.V0 = a.ReadU32(c.V0 +0X70);
            /* lw       $v1, 0x4($v0) */
            c.V1 = a.ReadU32(c.V0 +0X4);
            /* li       $a0, 0xd */
            c.A0 = 0XD;
            /* lhu      $v0, 0xe($v1) */
            c.V0 = a.ReadU16(c.V1 +0XE);
            /* li       $a1, 0x1 */
            c.A1 = 0X1;
            /* ori      $v0, $v0, 0x8 */
            c.V0 = (uint)(c.V0 | 0X8);
            /* sh       $v0, 0xe($v1) */
            a.WriteU16(c.V1 +0XE, (ushort)c.V0);
            /* jal      0x80046D74 */
            c.RA = 0x80090440;
            func_80046D74(c, m);
            /* lui      $v0, 0x89 */
            c.V0 = 0X89_0000;
            /* ori      $v0, $v0, 0x5440 */
            c.V0 = c.V0 | 0X5440;
            /* li       $a0, 0xc04 */
            c.A0 = 0XC04;
            /* li       $a1, 0x1e */
            c.A1 = 0X1E;
            /* move     $a2, $s0 */
            c.A2 = c.S0;
            /* sw       $zero, 0x11c($s1) */
            a.WriteU32(c.S1 +0X11C, 0);
            /* sw       $zero, 0x120($s1) */
            a.WriteU32(c.S1 +0X120, 0);
            /* sw       $v0, 0x10($sp) */
            a.WriteU32(c.SP + 0X10, c.V0);
            /* li       $v0, 0xa */
            c.V0 = 0XA;
            /* sw       $v0, 0x20($sp) */
            a.WriteU32(c.SP + 0X20, c.V0);
            /* addiu    $v0, $s1, 0x124 */
            c.V0 = (uint)((int)(c.S1) + (int)(0X124));
            /* move     $a3, $s0 */
            c.A3 = c.S0;
            /* sw       $zero, 0x14($sp) */
            a.WriteU32(c.SP + 0X14, 0);
            /* sw       $zero, 0x18($sp) */
            a.WriteU32(c.SP + 0X18, 0);
            /* sw       $zero, 0x1c($sp) */
            a.WriteU32(c.SP + 0X1C, 0);
            /* jal      0x8003C344 */
            /* sw       $v0, 0x24($sp) */
            a.WriteU32(c.SP + 0X24, c.V0);
            c.RA = 0x80090484;
            // Six arguments: A0 = 0xC04, A1 = 0x1E, A2 = A3 = 0. On the stack are 0x895440, three
            // zeros, 10 and S1+0x124. The sp+0x24 store is the jal delay slot, so it lands before
            // the call. func_80090690 later passes the same S1+0x124 to func_8003C3F4.
            func_8003C344(c, m);
            /* addiu    $a1, $s1, 0x14c */
            c.A1 = (uint)((int)(c.S1) + (int)(0X14C));
            /* addiu    $v1, $s1, 0x150 */
            c.V1 = (uint)((int)(c.S1) + (int)(0X150));
            /* lui      $a0, 0x1f80 */
            c.A0 = 0x1F80_0000;
            /* lw       $a0, 0xa4($a0) */
            c.A0 = a.ReadU32(c.A0 +0XA4);
            // Fills 43 8-byte entries from S1+0x14C with the record's x, y, z halves, all set to
            // the current position. 0x14C + 43*8 = 0x2A4, so the table ends exactly where the
            // +0x2A4 field starts. V1 tracks each entry's z slot, so y is written at V1-2.
            for (; ; ) {
                // Polls pending interrupts on every pass, as each loop here does.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                /* lhu      $v0, 0x24($a0) */
                c.V0 = a.ReadU16(c.A0 +0X24);
                /* sh       $v0, 0x0($a1) */
                a.WriteU16(c.A1 +0X0, (ushort)c.V0);
                /* lhu      $v0, 0x28($a0) */
                c.V0 = a.ReadU16(c.A0 +0X28);
                /* addiu    $s0, $s0, 0x1 */
                c.S0 = (uint)((int)(c.S0) + (int)(0X1));
                /* sh       $v0, -0x2($v1) */
                a.WriteU16(c.V1 + 0XFFFFFFFE, (ushort)c.V0);
                /* lhu      $v0, 0x2c($a0) */
                c.V0 = a.ReadU16(c.A0 +0X2C);
                /* addiu    $a1, $a1, 0x8 */
                c.A1 = (uint)((int)(c.A1) + (int)(0X8));
                /* sh       $v0, 0x0($v1) */
                a.WriteU16(c.V1 +0X0, (ushort)c.V0);
                /* slti     $v0, $s0, 0x2b */
                c.V0 = ((int)c.S0 < 0X2B) ? 1U : 0U;
                /* beqz     $v0 */
                if (c.V0 == 0) {
                    // Leaves with S0 = 43. The last valid index, 42, is written to +0x66 below.
                    break;
                }
                /* addiu    $v1, $v1, 0x8 */
                c.V1 = (uint)((int)(c.V1) + (int)(0X8));
            }
            /* addiu    $v1, $v1, 0x8 */
            c.V1 = (uint)((int)(c.V1) + (int)(0X8));
            /* li       $v0, 0x2a */
            c.V0 = 0X2A;
            /* sh       $v0, 0x66($s1) */
            a.WriteU16(c.S1 +0X66, (ushort)c.V0);
            /* li       $v0, 0x400 */
            c.V0 = 0X400;
            /* sh       $v0, 0x2a4($s1) */
            a.WriteU16(c.S1 +0X2A4, (ushort)c.V0);
            /* jal      0x800A43B8 */
            c.RA = 0x800904DC;
            // V0 from this call is masked to 12 bits into +0x2A6. That store has to come before
            // func_800A7C4C, which gets A0 = S1+0x2A4 and reads both halfwords, with A1 =
            // record+0x10.
            func_800A43B8(c, m);
            /* addiu    $a0, $s1, 0x2a4 */
            c.A0 = (uint)((int)(c.S1) + (int)(0X2A4));
            /* move     $s0, $zero */
            c.S0 = 0;
            /* lui      $a1, 0x1f80 */
            c.A1 = 0x1F80_0000;
            /* lw       $a1, 0xa4($a1) */
            c.A1 = a.ReadU32(c.A1 +0XA4);
            /* andi     $v0, $v0, 0xfff */
            c.V0 = (uint)(c.V0 & 0XFFF);
            /* sh       $v0, 0x2a6($s1) */
            a.WriteU16(c.S1 +0X2A6, (ushort)c.V0);
            /* addiu    $a1, $a1, 0x10 */
            c.A1 = (uint)((int)(c.A1) + (int)(0X10));
            /* jal      0x800A7C4C */
            c.RA = 0x800904FC;
            func_800A7C4C(c, m);
            /* addiu    $a1, $s1, 0x110 */
            c.A1 = (uint)((int)(c.S1) + (int)(0X110));
            /* addiu    $v1, $s1, 0x114 */
            c.V1 = (uint)((int)(c.S1) + (int)(0X114));
            /* move     $a0, $s0 */
            c.A0 = c.S0;
            // 15 passes walk 12-byte records downward from S1+0x110. Each record takes the xy word
            // and z half of trail entry k, plus k itself, with k = 0, 3, ..., 42, so it never
            // passes the 43-entry trail. The last record sits at +0x68 and holds entry 42. Its
            // word and half are then copied to +0x0 and +0x4.
            for (; ; ) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                /* sh       $a0, 0x4($v1) */
                a.WriteU16(c.V1 +0X4, (ushort)c.A0);
                /* andi     $v0, $a0, 0xffff */
                c.V0 = (uint)(c.A0 & 0XFFFF);
                /* sll      $v0, $v0, 3 */
                c.V0 = (uint)((int)(c.V0) << 3);
                /* addu     $v0, $v0, $s1 */
                c.V0 = (uint)((int)(c.V0) + (int)(c.S1));
                /* lw       $v0, 0x14c($v0) */
                c.V0 = a.ReadU32(c.V0 +0X14C);
                /* addiu    $a0, $a0, 0x3 */
                c.A0 = (uint)((int)(c.A0) + (int)(0X3));
                /* sw       $v0, 0x0($a1) */
                a.WriteU32(c.A1 +0X0, c.V0);
                /* lhu      $v0, 0x4($v1) */
                c.V0 = a.ReadU16(c.V1 +0X4);
                /* addiu    $s0, $s0, 0x1 */
                c.S0 = (uint)((int)(c.S0) + (int)(0X1));
                /* sll      $v0, $v0, 3 */
                c.V0 = (uint)((int)(c.V0) << 3);
                /* addu     $v0, $v0, $s1 */
                c.V0 = (uint)((int)(c.V0) + (int)(c.S1));
                /* lhu      $v0, 0x150($v0) */
                c.V0 = a.ReadU16(c.V0 +0X150);
                /* addiu    $a1, $a1, -0xc */
                c.A1 = (uint)((int)(c.A1) + unchecked((int)(0XFFFFFFF4)));
                /* sh       $v0, 0x0($v1) */
                a.WriteU16(c.V1 +0X0, (ushort)c.V0);
                /* slti     $v0, $s0, 0xf */
                c.V0 = ((int)c.S0 < 0XF) ? 1U : 0U;
                /* beqz     $v0 */
                if (c.V0 == 0) {
                    // Exits once S0 reaches 15. The index at V1+4 is read back to address the z
                    // half, so the z store depends on the index store before it.
                    break;
                }
                /* addiu    $v1, $v1, -0xc */
                c.V1 = (uint)((int)(c.V1) + unchecked((int)(0XFFFFFFF4)));
            }
            /* addiu    $v1, $v1, -0xc */
            c.V1 = (uint)((int)(c.V1) + unchecked((int)(0XFFFFFFF4)));
            /* lw       $v1, 0x68($s1) */
            c.V1 = a.ReadU32(c.S1 +0X68);
            /* lhu      $a0, 0x6c($s1) */
            c.A0 = a.ReadU16(c.S1 +0X6C);
            /* lui      $a1, 0x1f80 */
            c.A1 = 0x1F80_0000;
            /* lw       $a1, 0xa4($a1) */
            c.A1 = a.ReadU32(c.A1 +0XA4);
            /* li       $v0, 0x1 */
            c.V0 = 0X1;
            /* sh       $zero, 0x60($s1) */
            a.WriteU16(c.S1 +0X60, 0);
            /* sh       $zero, 0x62($s1) */
            a.WriteU16(c.S1 +0X62, 0);
            /* sh       $v0, 0x64($s1) */
            a.WriteU16(c.S1 +0X64, (ushort)c.V0);
            /* sw       $v1, 0x0($s1) */
            a.WriteU32(c.S1 +0X0, c.V1);
            /* sh       $a0, 0x4($s1) */
            a.WriteU16(c.S1 +0X4, (ushort)c.A0);
            /* lw       $v0, 0xc($a1) */
            c.V0 = a.ReadU32(c.A1 +0XC);
            /* lbu      $v0, 0x6($v0) */
            c.V0 = a.ReadU8(c.V0 +0X6);
            /* bnez     $v0 */
            if (c.V0 != 0) {
                /* lui      $v1, 0x800e */
                c.V1 = 0x800E_0000;
                /* li       $v0, 0xb */
                c.V0 = 0XB;
            } else {
                /* lui      $v1, 0x800e */
                c.V1 = 0x800E_0000;
                /* li       $v0, 0x5 */
                c.V0 = 0X5;
            }
            /* sb       $v0, 0x226($v1) */
            a.WriteU8(c.V1 +0X226, (byte)c.V0);
            /* li       $a0, 0x1 */
            c.A0 = 0X1;
            /* lui      $a1, 0x800e */
            c.A1 = 0x800E_0000;
            /* addiu    $a1, $a1, 0x224 */
            c.A1 = (uint)((int)(c.A1) + (int)(0X224));
            /* jal      0x800472F8 */
            /* move     $a2, $a0 */
            c.A2 = c.A0;
            c.RA = 0x800905B0;
            // The byte stored at 0x800E0226 (11 when byte +6 of the record's +0xC object is
            // nonzero, else 5) lies 2 bytes into the block at 0x800E0224 passed here. A0 and A2
            // are 1, and A2 is set in the delay slot.
            func_800472F8(c, m);
            /* lui      $v0, 0x1f80 */
            c.V0 = 0x1F80_0000;
            /* lw       $v0, 0xa4($v0) */
            c.V0 = a.ReadU32(c.V0 +0XA4);
            /* lw       $v0, 0x3c($v0) */
            c.V0 = a.ReadU32(c.V0 +0X3C);
            /* sw       $v0, 0x2b4($s1) */
            a.WriteU32(c.S1 +0X2B4, c.V0);
            /* lw       $v0, 0x70($v0) */
            c.V0 = a.ReadU32(c.V0 +0X70);
            /* lw       $v1, 0x4($v0) */
            c.V1 = a.ReadU32(c.V0 +0X4);
            /* lhu      $v0, 0xe($v1) */
            c.V0 = a.ReadU16(c.V1 +0XE);
            /* ori      $v0, $v0, 0x8 */
            c.V0 = (uint)(c.V0 | 0X8);
            /* sh       $v0, 0xe($v1) */
            a.WriteU16(c.V1 +0XE, (ushort)c.V0);
            /* lw       $v0, 0x2b4($s1) */
            c.V0 = a.ReadU32(c.S1 +0X2B4);
            /* move     $s0, $zero */
            c.S0 = 0;
            /* lw       $v0, 0x90($v0) */
            c.V0 = a.ReadU32(c.V0 +0X90);
            /* lui      $v1, 0x800e */
            c.V1 = 0x800E_0000;
            /* lw       $s2, 0x0($v0) */
            c.S2 = a.ReadU32(c.V0 +0X0);
            /* addiu    $s3, $v1, 0x238 */
            c.S3 = (uint)((int)(c.V1) + (int)(0X238));
            /* lw       $s1, 0x2c($s2) */
            c.S1 = a.ReadU32(c.S2 +0X2C);
            // 15 passes over 0x30-byte entries listed at +0x2C of the object at
            // ((S1+0x2B4)+0x90)+0. Each entry's byte +0x28 takes the next byte of the table at
            // 0x800E0238. S1 now walks these entries; the earlier object pointer is not used
            // again.
            for (; ; ) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                /* move     $a0, $s2 */
                c.A0 = c.S2;
                /* move     $a1, $s0 */
                c.A1 = c.S0;
                /* li       $a2, 0x100 */
                c.A2 = 0X100;
                /* addu     $v0, $s0, $s3 */
                c.V0 = (uint)((int)(c.S0) + (int)(c.S3));
                /* lbu      $v0, 0x0($v0) */
                c.V0 = a.ReadU8(c.V0 +0X0);
                /* addiu    $s0, $s0, 0x1 */
                c.S0 = (uint)((int)(c.S0) + (int)(0X1));
                /* sb       $v0, 0x28($s1) */
                a.WriteU8(c.S1 +0X28, (byte)c.V0);
                /* jal      0x800966E8 */
                c.RA = 0x80090624;
                // A1 holds the index from before the increment, so calls see 0..14 with A2 =
                // 0x100. The byte is stored before each call.
                func_800966E8(c, m);
                /* slti     $v0, $s0, 0xf */
                c.V0 = ((int)c.S0 < 0XF) ? 1U : 0U;
                /* beqz     $v0 */
                if (c.V0 == 0) {
                    break;
                }
                /* addiu    $s1, $s1, 0x30 */
                c.S1 = (uint)((int)(c.S1) + (int)(0X30));
            }
            /* addiu    $s1, $s1, 0x30 */
            c.S1 = (uint)((int)(c.S1) + (int)(0X30));
            /* lui      $a0, 0x1f80 */
            c.A0 = 0x1F80_0000;
            /* lw       $a0, 0xa4($a0) */
            c.A0 = a.ReadU32(c.A0 +0XA4);
            /* lw       $v1, 0xc($a0) */
            c.V1 = a.ReadU32(c.A0 +0XC);
            /* li       $v0, 0x708 */
            c.V0 = 0X708;
            /* sh       $v0, 0x62($a0) */
            a.WriteU16(c.A0 +0X62, (ushort)c.V0);
            /* lbu      $v1, 0x6($v1) */
            c.V1 = a.ReadU8(c.V1 +0X6);
            /* li       $v0, 0x1 */
            c.V0 = 0X1;
            /* bne      $v1, $v0 */
            if (c.V1 == c.V0) {
                /* lbu      $v0, 0x34($a0) */
                c.V0 = a.ReadU8(c.A0 +0X34);
                /* ori      $v0, $v0, 0x1e */
                c.V0 = (uint)(c.V0 | 0X1E);
                /* sb       $v0, 0x34($a0) */
                a.WriteU8(c.A0 +0X34, (byte)c.V0);
            }
            /* li       $a0, 0xf9 */
            c.A0 = 0XF9;
            /* jal      0x80048548 */
            /* move     $a1, $zero */
            c.A1 = 0;
            c.RA = 0x80090674;
            // Before this, the record halfword +0x62 is set to 0x708 (1800). When byte +6 of its
            // +0xC object is exactly 1, bits 0x1E are ORed into its byte +0x34. The call passes A0
            // = 0xF9 and A1 = 0, with A1 set in the delay slot.
            func_80048548(c, m);
            /* lw       $ra, 0x38($sp) */
            c.RA = a.ReadU32(c.SP + 0X38);
            /* lw       $s3, 0x34($sp) */
            c.S3 = a.ReadU32(c.SP + 0X34);
            /* lw       $s2, 0x30($sp) */
            c.S2 = a.ReadU32(c.SP + 0X30);
            /* lw       $s1, 0x2c($sp) */
            c.S1 = a.ReadU32(c.SP + 0X2C);
            /* lw       $s0, 0x28($sp) */
            c.S0 = a.ReadU32(c.SP + 0X28);
            /* jr       $ra */
            /* addiu    $sp, $sp, 0x40 */
            c.SP = (uint)((int)(c.SP) + (int)(0X40));
            return;
        }

        /// <summary>
        /// Hands S1+0x124 of the object at record+0x90 to func_8003C3F4. This is the same block
        /// func_800903E4 passes on the stack to func_8003C344.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        // 0x80090690
        public static void func_80090690(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            /* lui      $v0, 0x1f80 */
            c.V0 = 0x1F80_0000;
            /* lw       $v0, 0xa4($v0) */
            c.V0 = a.ReadU32(c.V0 +0XA4);
            /* addiu    $sp, $sp, -0x18 */
            c.SP = (uint)((int)(c.SP) + unchecked((int)(0XFFFFFFE8)));
            /* sw       $ra, 0x10($sp) */
            a.WriteU32(c.SP + 0X10, c.RA);
            /* lw       $a0, 0x90($v0) */
            c.A0 = a.ReadU32(c.V0 +0X90);
            /* addiu    $a0, $a0, 0x124 */
            c.A0 = (uint)((int)(c.A0) + (int)(0X124));
            /* jal      0x8003C3F4 */
            c.RA = 0x800906AC;
            func_8003C3F4(c, m);
            /* lw       $ra, 0x10($sp) */
            c.RA = a.ReadU32(c.SP + 0X10);
            /* jr       $ra */
            /* addiu    $sp, $sp, 0x18 */
            c.SP = (uint)((int)(c.SP) + (int)(0X18));
            return;
        }

    }
}
