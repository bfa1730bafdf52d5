using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
namespace Recompiled
{
    public static partial class MediEvil_hr
    {
        /// <summary>
        /// Builds a chain of line segments between the start point at S2+0/4/8 and the end point at
        /// S2+16/20/24, projects each segment through the GTE and links the visible ones into the
        /// table at scratchpad+156. S2 must point at that block and SP at a 152-byte frame that
        /// already holds the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800128D0_hr(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            PSMemory a = (PSMemory)m;
            long b;
            // V0 arrives holding the first component of the end-minus-start difference. It is
            // squared here and also stored at SP+16, so SP+16..24 end up holding the whole
            // difference vector.
            b = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)((ulong)b >> 0);
            c.HI = (uint)((ulong)b >> 32);
            a.WriteU32(c.SP + 16u, c.V0);
            /* mult $v0, $v0 */
            /* lw $v0, 0x14($s2) */
            c.V0 = a.ReadU32(c.S2 + 20u);
            c.V1 = a.ReadU32(c.S2 + 4u);
            /* nop */
            /* mflo $a1 */
            c.A1 = c.LO;
            /* subu $v0, $v0, $v1 */
            c.V0 = c.V0 - c.V1;
            // Second component: end word +20 minus start word +4, stored at SP+20.
            long c0;
            c0 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)((ulong)c0 >> 0);
            c.HI = (uint)((ulong)c0 >> 32);
            a.WriteU32(c.SP + 20u, c.V0);
            /* MULT $v0, $v0 */
            /* lw $v1, 8($s2) */
            c.V1 = a.ReadU32(c.S2 + 8u);
            /* lw $v0, 0x18($s2) */
            c.V0 = a.ReadU32(c.S2 + 24u);
            /* nop */
            /* MFLO $a0 */
            c.A0 = c.LO;
            /* subu $v0, $v0, $v1 */
            c.V0 = c.V0 - c.V1;
            // Third component: end word +24 minus start word +8, stored at SP+24.
            long d;
            d = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)((ulong)d >> 0);
            c.HI = (uint)((ulong)d >> 32);
            a.WriteU32(c.SP + 24u, c.V0);
            /* MULT $v0, $v0 */
            /* addu $a0, $a1, $a0 */
            c.A0 = c.A1 + c.A0;
            /* MFLO $v1 */
            c.V1 = c.LO;
            /* addu $a0, $a0, $v1 */
            c.A0 = c.A0 + c.V1;
            // A0 is dx²+dy²+dz². Only the low 32 bits of each square are used, so a component
            // larger than 46340 in size wraps. The result in V0 is taken as the length: zero skips
            // all drawing and goes straight to the register restore.
            c.RA = 0x80012920;
                MediEvil_game.func_8009B1AC(c, m);
            /* add $a0, $v0, $zero */
            c.A0 = c.V0;
            /* beqz $a0, L__Vec3_Magnitude_08012A50 */
            if (c.A0 == 0u) {
                /* lui $v0, 0x51eb */
                c.V0 = 1374355456u;
            } else {
                /* lui $v0, 0x51eb */
                c.V0 = 1374355456u;
                /* ori $v0, $v0, 0x851f */
                c.V0 = c.V0 | 34079u;
                // Divides the length by 100. The high word of the product with 0x51EB851F, shifted
                // right by 5, minus the sign bit, is the quotient rounded toward zero. That
                // quotient times 100, built as ((q*3)*8+q)*4, is subtracted to leave the remainder
                // in S4. A nonzero remainder adds one more segment. Length 250 gives S3 = 3 and S4
                // = 50; length 200 gives S3 = 2 and S4 = 0. S3 is then capped at 17, so the 18
                // points written at S2+32+8i end exactly at S2+176, where the 720-byte blocks
                // begin.
                long g;
                g = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)((ulong)g >> 0);
                c.HI = (uint)((ulong)g >> 32);
                /* sra $v0, $a0, 31 */
                c.V0 = (uint)((int)c.A0 >> 31);
                /* nop */
                /* nop */
                /* MFHI $t7 */
                c.T7 = c.HI;
                /* sra $v1, $t7, 5 */
                c.V1 = (uint)((int)c.T7 >> 5);
                /* subu $v1, $v1, $v0 */
                c.V1 = c.V1 - c.V0;
                /* move $s4, $v1 */
                c.S4 = c.V1;
                /* sll $v0, $s4, 1 */
                c.V0 = c.S4 << 1;
                /* addu $v0, $v0, $s4 */
                c.V0 = c.V0 + c.S4;
                /* sll $v0, $v0, 3 */
                c.V0 = c.V0 << 3;
                /* addu $v0, $v0, $s4 */
                c.V0 = c.V0 + c.S4;
                /* sll $v0, $v0, 2 */
                c.V0 = c.V0 << 2;
                /* subu $s4, $a0, $v0 */
                c.S4 = c.A0 - c.V0;
                /* beql $s4, $zero, L__Vec3_Magnitude_08012A50 */
                if (c.S4 == 0u) {
                    /* move $s3, $v1 */
                    c.S3 = c.V1;
                } else {
                    /* move $s3, $v1 */
                    c.S3 = c.V1;
                    /* addiu $s3, $v1, 1 */
                    c.S3 = c.V1 + 1u;
                }
                /* sll $v0, $s3, 16 */
                c.V0 = c.S3 << 16;
                /* sra $v0, $v0, 16 */
                c.V0 = (uint)((int)c.V0 >> 16);
                /* slti $v0, $v0, 0x12 */
                c.V0 = (uint)((int)c.V0 < 18 ? 1 : 0);
                /* bnez $v0, L__Vec3_Magnitude_08012A54 */
                if (c.V0 != 0u) {
                    /* addiu $a0, $sp, 0x10 */
                    c.A0 = c.SP + 16u;
                } else {
                    /* addiu $a0, $sp, 0x10 */
                    c.A0 = c.SP + 16u;
                    /* li $s3, 17 */
                    c.S3 = 17u;
                }
                /* addiu $s0, $sp, 0x20 */
                c.S0 = c.SP + 32u;
                /* move $a1, $s0 */
                c.A1 = c.S0;
                // The difference vector at SP+16 goes in and three words come back at SP+32. Each
                // word is scaled by 1600 (3v*8+v = 25v, then <<6) to give the per-segment step at
                // SP+48..56. 1600 = 100*65536/4096, so a direction of length 4096 advances 100
                // units per segment in the 16.16 positions built below.
                c.RA = 0x80012990;
                    MediEvil_game.func_800A4B9C(c, m);
                /* lui $a0, 0x800e */
                c.A0 = 2148401152u;
                /* addiu $a0, $a0, -0x78B4 */
                c.A0 = c.A0 - 30900u;
                /* move $a1, $s0 */
                c.A1 = c.S0;
                /* addiu $s0, $sp, 0x50 */
                c.S0 = c.SP + 80u;
                /* lw $v1, 0x20($sp) */
                c.V1 = a.ReadU32(c.SP + 32u);
                /* move $a2, $s0 */
                c.A2 = c.S0;
                /* sll $v0, $v1, 1 */
                c.V0 = c.V1 << 1;
                /* addu $v0, $v0, $v1 */
                c.V0 = c.V0 + c.V1;
                /* sll $v0, $v0, 3 */
                c.V0 = c.V0 << 3;
                /* addu $v0, $v0, $v1 */
                c.V0 = c.V0 + c.V1;
                /* lw $v1, 0x24($sp) */
                c.V1 = a.ReadU32(c.SP + 36u);
                /* sll $v0, $v0, 6 */
                c.V0 = c.V0 << 6;
                /* sw $v0, 0x30($sp) */
                a.WriteU32(c.SP + 48u, c.V0);
                /* sll $v0, $v1, 1 */
                c.V0 = c.V1 << 1;
                /* addu $v0, $v0, $v1 */
                c.V0 = c.V0 + c.V1;
                /* sll $v0, $v0, 3 */
                c.V0 = c.V0 << 3;
                /* addu $v0, $v0, $v1 */
                c.V0 = c.V0 + c.V1;
                /* lw $v1, 0x28($sp) */
                c.V1 = a.ReadU32(c.SP + 40u);
                /* sll $v0, $v0, 6 */
                c.V0 = c.V0 << 6;
                /* sw $v0, 0x34($sp) */
                a.WriteU32(c.SP + 52u, c.V0);
                /* sll $v0, $v1, 1 */
                c.V0 = c.V1 << 1;
                /* addu $v0, $v0, $v1 */
                c.V0 = c.V0 + c.V1;
                /* sll $v0, $v0, 3 */
                c.V0 = c.V0 << 3;
                /* addu $v0, $v0, $v1 */
                c.V0 = c.V0 + c.V1;
                /* sll $v0, $v0, 6 */
                c.V0 = c.V0 << 6;
                /* sw $v0, 0x38($sp) */
                a.WriteU32(c.SP + 56u, c.V0);
                // The three-word result at SP+80 is shifted right by 1024 before the next call.
                c.RA = 0x800129FC;
                    MediEvil_game.func_800A88F0(c, m);
                /* move $a0, $s0 */
                c.A0 = c.S0;
                /* move $a1, $a0 */
                c.A1 = c.A0;
                /* lw $v0, 0x50($sp) */
                c.V0 = a.ReadU32(c.SP + 80u);
                /* lw $v1, 0x58($sp) */
                c.V1 = a.ReadU32(c.SP + 88u);
                /* sra $v0, $v0, 0xa */
                c.V0 = (uint)((int)c.V0 >> 10);
                /* sw $v0, 0x50($sp) */
                a.WriteU32(c.SP + 80u, c.V0);
                /* lw $v0, 0x54($sp) */
                c.V0 = a.ReadU32(c.SP + 84u);
                /* sra $v1, $v1, 0xa */
                c.V1 = (uint)((int)c.V1 >> 10);
                /* sw $v1, 0x58($sp) */
                a.WriteU32(c.SP + 88u, c.V1);
                /* sra $v0, $v0, 0xa */
                c.V0 = (uint)((int)c.V0 >> 10);
                /* sw $v0, 0x54($sp) */
                a.WriteU32(c.SP + 84u, c.V0);
                // SP+80 is both input and output here. The result is shifted right by a further 7,
                // and its low halfwords are used as the per-corner offset that gives each segment
                // its width. When byte 6 of the record reached through S1+164 and +12 equals 1,
                // the offset is negated.
                c.RA = 0x80012A2C;
                    MediEvil_game.func_800A4B9C(c, m);
                /* lw $v0, 0x50($sp) */
                c.V0 = a.ReadU32(c.SP + 80u);
                /* lw $v1, 0x54($sp) */
                c.V1 = a.ReadU32(c.SP + 84u);
                /* sra $a1, $v0, 7 */
                c.A1 = (uint)((int)c.V0 >> 7);
                /* sra $a2, $v1, 7 */
                c.A2 = (uint)((int)c.V1 >> 7);
                /* lw $v0, 0x58($sp) */
                c.V0 = a.ReadU32(c.SP + 88u);
                /* lw $v1, 0xa4($s1) */
                c.V1 = a.ReadU32(c.S1 + 164u);
                /* sw $a1, 0x50($sp) */
                a.WriteU32(c.SP + 80u, c.A1);
                /* sw $a2, 0x54($sp) */
                a.WriteU32(c.SP + 84u, c.A2);
                /* sra $a0, $v0, 7 */
                c.A0 = (uint)((int)c.V0 >> 7);
                /* sw $a0, 0x58($sp) */
                a.WriteU32(c.SP + 88u, c.A0);
                /* lw $v0, 0xc($v1) */
                c.V0 = a.ReadU32(c.V1 + 12u);
                /* lbu $v1, 0x6($v0) */
                c.V1 = a.ReadU8(c.V0 + 6u);
                /* li $v0, 0x1 */
                c.V0 = 1u;
                /* bne $v1, $v0, L___Process_19025_79_002 */
                if (c.V1 != c.V0) {
                    /* subu $v0, $zero, $a1 */
                    c.V0 = 0u - c.A1;
                } else {
                    /* subu $v0, $zero, $a1 */
                    c.V0 = 0u - c.A1;
                    /* sw $v0, 0x50($sp) */
                    a.WriteU32(c.SP + 80u, c.V0);
                    /* subu $v0, $zero, $a2 */
                    c.V0 = 0u - c.A2;
                    /* sw $v0, 0x54($sp) */
                    a.WriteU32(c.SP + 84u, c.V0);
                    /* subu $v0, $zero, $a0 */
                    c.V0 = 0u - c.A0;
                    /* sw $v0, 0x58($sp) */
                    a.WriteU32(c.SP + 88u, c.V0);
                }
                /* lw $v0, 0x0($s2) */
                c.V0 = a.ReadU32(c.S2);
                /* nop */
                /* sll $v0, $v0, 16 */
                c.V0 = c.V0 << 16;
                /* sw $v0, 0x40($sp) */
                a.WriteU32(c.SP + 64u, c.V0);
                /* lw $v0, 0x4($s2) */
                c.V0 = a.ReadU32(c.S2 + 4u);
                /* nop */
                /* sll $v0, $v0, 16 */
                c.V0 = c.V0 << 16;
                /* sw $v0, 0x44($sp) */
                a.WriteU32(c.SP + 68u, c.V0);
                /* lw $v0, 0x8($s2) */
                c.V0 = a.ReadU32(c.S2 + 8u);
                /* nop */
                /* sll $v0, $v0, 16 */
                c.V0 = c.V0 << 16;
                /* sw $v0, 0x48($sp) */
                a.WriteU32(c.SP + 72u, c.V0);
                /* sll $v0, $s3, 16 */
                c.V0 = c.S3 << 16;
                /* sra $v0, $v0, 16 */
                c.V0 = (uint)((int)c.V0 >> 16);
                /* blez $v0, L___Process_19025_79_00A */
                if ((int)c.V0 <= 0) {
                    /* li $t0, 0 */
                    c.T0 = 0u;
                } else {
                    /* li $t0, 0 */
                    c.T0 = 0u;
                    /* sra $a3, $v0, 0 */
                    c.A3 = c.V0;
                    // Writes S3 points as 16-bit shorts at S2+32+8i, taking the integer halves
                    // (the +2 halfwords) of the 16.16 running position that starts at the start
                    // point. The exact end point is then written as point S3. Length 250 gives
                    // points at 0, 100 and 200 along the line, then the end at 250.
                    while (true) {
                        Interrupts.Poll(c, m);
                        /* sll $v0, $t0, 16 */
                        c.V0 = c.T0 << 16;
                        /* sra $v0, $v0, 13 */
                        c.V0 = (uint)((int)c.V0 >> 13);
                        /* addu $v0, $v0, $s2 */
                        c.V0 = c.V0 + c.S2;
                        /* addiu $a0, $t0, 1 */
                        c.A0 = c.T0 + 1u;
                        /* move $t0, $a0 */
                        c.T0 = c.A0;
                        /* sll $a0, $a0, 16 */
                        c.A0 = c.A0 << 16;
                        /* lh $v1, 0x42($sp) */
                        c.V1 = (uint)(short)a.ReadU16(c.SP + 66u);
                        /* sra $a0, $a0, 16 */
                        c.A0 = (uint)((int)c.A0 >> 16);
                        /* sh $v1, 0x20($v0) */
                        a.WriteU16(c.V0 + 32u, (ushort)c.V1);
                        /* lh $v1, 0x46($sp) */
                        c.V1 = (uint)(short)a.ReadU16(c.SP + 70u);
                        /* addiu $v0, $v0, 0x20 */
                        c.V0 = c.V0 + 32u;
                        /* sh $v1, 0x2($v0) */
                        a.WriteU16(c.V0 + 2u, (ushort)c.V1);
                        /* lh $v1, 0x4a($sp) */
                        c.V1 = (uint)(short)a.ReadU16(c.SP + 74u);
                        /* slt $a0, $a0, $a3 */
                        c.A0 = (uint)((int)c.A0 < (int)c.A3 ? 1 : 0);
                        /* sh $v1, 0x4($v0) */
                        a.WriteU16(c.V0 + 4u, (ushort)c.V1);
                        /* lw $v0, 0x40($sp) */
                        c.V0 = a.ReadU32(c.SP + 64u);
                        /* lw $v1, 0x30($sp) */
                        c.V1 = a.ReadU32(c.SP + 48u);
                        /* lw $a1, 0x34($sp) */
                        c.A1 = a.ReadU32(c.SP + 52u);
                        /* lw $a2, 0x38($sp) */
                        c.A2 = a.ReadU32(c.SP + 56u);
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sw $v0, 0x40($sp) */
                        a.WriteU32(c.SP + 64u, c.V0);
                        /* lw $v0, 0x44($sp) */
                        c.V0 = a.ReadU32(c.SP + 68u);
                        /* lw $v1, 0x48($sp) */
                        c.V1 = a.ReadU32(c.SP + 72u);
                        /* addu $v0, $v0, $a1 */
                        c.V0 = c.V0 + c.A1;
                        /* addu $v1, $v1, $a2 */
                        c.V1 = c.V1 + c.A2;
                        /* sw $v0, 0x44($sp) */
                        a.WriteU32(c.SP + 68u, c.V0);
                        /* beqz $a0, L___Process_19025_79_00A */
                        if (c.A0 == 0u) {
                            // The z store after the loop repeats the in-loop store, so SP+72 holds
                            // the advanced value on every path.
                            break;
                        }
                        /* sw $v1, 0x48($sp) */
                        a.WriteU32(c.SP + 72u, c.V1);
                    }
                    /* sw $v1, 0x48($sp) */
                    a.WriteU32(c.SP + 72u, c.V1);
                }
                /* sll $v0, $t0, 16 */
                c.V0 = c.T0 << 16;
                /* sra $v0, $v0, 13 */
                c.V0 = (uint)((int)c.V0 >> 13);
                /* lui $s1, 0x1f80 */
                c.S1 = 528482304u;
                /* addu $v0, $v0, $s2 */
                c.V0 = c.V0 + c.S2;
                /* lh $v1, 0x10($s2) */
                c.V1 = a.ReadU16(c.S2 + 16u);
                /* lw $a2, 0x88($s1) */
                c.A2 = a.ReadU32(c.S1 + 136u);
                /* sh $v1, 0x20($v0) */
                a.WriteU16(c.V0 + 32u, (ushort)c.V1);
                /* lh $v1, 0x14($s2) */
                c.V1 = a.ReadU16(c.S2 + 20u);
                /* addiu $v0, $v0, 0x20 */
                c.V0 = c.V0 + 32u;
                /* sh $v1, 0x2($v0) */
                a.WriteU16(c.V0 + 2u, (ushort)c.V1);
                /* lh $v1, 0x18($s2) */
                c.V1 = a.ReadU16(c.S2 + 24u);
                /* nop */
                /* sh $v1, 0x4($v0) */
                a.WriteU16(c.V0 + 4u, (ushort)c.V1);
                /* lw $v0, 0x7c($a2) */
                c.V0 = a.ReadU32(c.A2 + 124u);
                /* addiu $s5, $sp, 0x60 */
                c.S5 = c.SP + 96u;
                /* lhu $v0, 0x74($v0) */
                c.V0 = a.ReadU16(c.V0 + 116u);
                /* move $a1, $s5 */
                c.A1 = c.S5;
                /* nop */
                /* subu $v0, $zero, $v0 */
                c.V0 = 0u - c.V0;
                /* sh $v0, 0x60($sp) */
                a.WriteU16(c.SP + 96u, (ushort)c.V0);
                /* lw $v0, 0x7c($a2) */
                c.V0 = a.ReadU32(c.A2 + 124u);
                /* nop */
                /* lhu $v0, 0x78($v0) */
                c.V0 = a.ReadU16(c.V0 + 120u);
                /* addiu $a0, $a2, 0xa0 */
                c.A0 = c.A2 + 160u;
                /* subu $v0, $zero, $v0 */
                c.V0 = 0u - c.V0;
                /* sh $v0, 0x62($sp) */
                a.WriteU16(c.SP + 98u, (ushort)c.V0);
                /* lw $v0, 0x7c($a2) */
                c.V0 = a.ReadU32(c.A2 + 124u);
                /* lw $a2, 0x34($s1) */
                c.A2 = a.ReadU32(c.S1 + 52u);
                /* addiu $s0, $s1, 0x34 */
                c.S0 = c.S1 + 52u;
                /* lhu $v0, 0x7c($v0) */
                c.V0 = a.ReadU16(c.V0 + 124u);
                /* addiu $a2, $a2, 0x14 */
                c.A2 = c.A2 + 20u;
                /* subu $v0, $zero, $v0 */
                c.V0 = 0u - c.V0;
                /* sh $v0, 0x64($sp) */
                a.WriteU16(c.SP + 100u, (ushort)c.V0);
                // Arguments: A0 = scratchpad+136 record +160, A1 = the negated halfwords at SP+96,
                // A2 = scratchpad+52 record +20. The GTE translation loaded below reads from that
                // same +20 area, so this call must come first.
                c.RA = 0x80012BB8;
                    MediEvil_game.func_800A4880(c, m);
                /* lw $v0, 0x88($s1) */
                c.V0 = a.ReadU32(c.S1 + 136u);
                /* nop */
                /* addiu $v0, $v0, 0xa0 */
                c.V0 = c.V0 + 160u;
                /* lw $t4, 0x0($v0) */
                c.T4 = a.ReadU32(c.V0);
                /* lw $t5, 0x4($v0) */
                c.T5 = a.ReadU32(c.V0 + 4u);
                /* nop */
                Gte.WriteControl(0, c.T4, 0x80012BCC);
                // Control registers 0-4 take the rotation matrix from the record at scratchpad+136
                // +160.
                Gte.WriteControl(1, c.T5, 0x80012BD0);
                /* lw $t4, 0x8($v0) */
                c.T4 = a.ReadU32(c.V0 + 8u);
                /* lw $t5, 0xc($v0) */
                c.T5 = a.ReadU32(c.V0 + 12u);
                /* lw $t6, 0x10($v0) */
                c.T6 = a.ReadU32(c.V0 + 16u);
                /* nop */
                Gte.WriteControl(2, c.T4, 0x80012BE0);
                Gte.WriteControl(3, c.T5, 0x80012BE4);
                Gte.WriteControl(4, c.T6, 0x80012BE8);
                /* lw $s0, 0x0($s0) */
                c.S0 = a.ReadU32(c.S0);
                /* nop */
                /* lw $t4, 0x14($s0) */
                c.T4 = a.ReadU32(c.S0 + 20u);
                /* lw $t5, 0x18($s0) */
                c.T5 = a.ReadU32(c.S0 + 24u);
                /* nop */
                Gte.WriteControl(5, c.T4, 0x80012BFC);
                /* lw $t6, 0x1c($s0) */
                c.T6 = a.ReadU32(c.S0 + 28u);
                // Control registers 5-7 take the translation from the scratchpad+52 record
                // +20..28.
                Gte.WriteControl(6, c.T5, 0x80012C04);
                Gte.WriteControl(7, c.T6, 0x80012C08);
                /* move $t0, $zero */
                c.T0 = 0u;
                /* lui $v0, 0x1f80 */
                c.V0 = 528482304u;
                /* lw $v0, 0x4($v0) */
                c.V0 = a.ReadU32(c.V0 + 4u);
                /* sll $t1, $s3, 16 */
                c.T1 = c.S3 << 16;
                /* sll $v1, $v0, 1 */
                c.V1 = c.V0 << 1;
                /* addu $v1, $v1, $v0 */
                c.V1 = c.V1 + c.V0;
                /* sll $v0, $v1, 4 */
                c.V0 = c.V1 << 4;
                /* subu $v0, $v0, $v1 */
                c.V0 = c.V0 - c.V1;
                /* sll $v0, $v0, 4 */
                c.V0 = c.V0 << 4;
                /* addiu $v0, $v0, 0xb0 */
                c.V0 = c.V0 + 176u;
                /* blez $t1, L___Process_19025_79_01E */
                if ((int)c.T1 <= 0) {
                    /* addu $a2, $s2, $v0 */
                    c.A2 = c.S2 + c.V0;
                } else {
                    /* addu $a2, $s2, $v0 */
                    c.A2 = c.S2 + c.V0;
                    /* lui $v1, 0x51eb */
                    c.V1 = 1374355456u;
                    /* ori $v1, $v1, 0x851f */
                    c.V1 = c.V1 | 34079u;
                    /* li $v0, 100 */
                    c.V0 = 100u;
                    /* subu $v0, $v0, $s4 */
                    c.V0 = c.V0 - c.S4;
                    /* sll $v0, $v0, 8 */
                    c.V0 = c.V0 << 8;
                    // A2 selects a 720-byte block at S2+176+720*[scratchpad+4] (45v<<4 = 720v).
                    // That block holds 40-byte entries, so 17 segments use 680 bytes. T5 is the
                    // last segment's fade factor, ((100 - S4) << 8) / 100. A remainder of 50 gives
                    // 128, a remainder of 0 gives 256, and a remainder of 99 gives 2. S4 still
                    // comes from the uncapped length when S3 was clamped.
                    long v;
                    v = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)((ulong)v >> 0);
                    c.HI = (uint)((ulong)v >> 32);
                    /* move $a1, $s5 */
                    c.A1 = c.S5;
                    /* lui $t3, 0xff */
                    c.T3 = 16711680u;
                    /* ori $t3, $t3, 0xffff */
                    c.T3 = c.T3 | 65535u;
                    /* lui $t4, 0xff00 */
                    c.T4 = 4278190080u;
                    /* addiu $a3, $a2, 0x1d */
                    c.A3 = c.A2 + 29u;
                    /* sra $v0, $v0, 31 */
                    c.V0 = (uint)((int)c.V0 >> 31);
                    /* nop */
                    /* nop */
                    /* MFHI $t7 */
                    c.T7 = c.HI;
                    /* sra $v1, $t7, 5 */
                    c.V1 = (uint)((int)c.T7 >> 5);
                    /* subu $t5, $v1, $v0 */
                    c.T5 = c.V1 - c.V0;
                    // Segment i has corners point i, point i + offset, point i+1 and point i+1 +
                    // offset. A2 walks the 40-byte entries and A3 = A2+29 their colour bytes. Both
                    // advance even when a segment is skipped, so entry i always belongs to segment
                    // i.
                    while (true) {
                        Interrupts.Poll(c, m);
                        /* sll $v0, $t0, 16 */
                        c.V0 = c.T0 << 16;
                        /* sra $t2, $v0, 16 */
                        c.T2 = (uint)((int)c.V0 >> 16);
                        /* sll $v0, $t2, 3 */
                        c.V0 = c.T2 << 3;
                        /* addiu $a0, $v0, 0x20 */
                        c.A0 = c.V0 + 32u;
                        /* addu $a0, $s2, $a0 */
                        c.A0 = c.S2 + c.A0;
                        /* addiu $v0, $v0, 0x28 */
                        c.V0 = c.V0 + 40u;
                        /* addu $v0, $s2, $v0 */
                        c.V0 = c.S2 + c.V0;
                        /* sw $a0, 0x68($sp) */
                        a.WriteU32(c.SP + 104u, c.A0);
                        /* sw $v0, 0x6c($sp) */
                        a.WriteU32(c.SP + 108u, c.V0);
                        /* lh $v0, 0x0($a0) */
                        c.V0 = a.ReadU16(c.A0);
                        /* lh $v1, 0x50($sp) */
                        c.V1 = a.ReadU16(c.SP + 80u);
                        /* nop */
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sh $v0, 0x60($sp) */
                        a.WriteU16(c.SP + 96u, (ushort)c.V0);
                        /* lh $v0, 0x2($a0) */
                        c.V0 = a.ReadU16(c.A0 + 2u);
                        /* lh $v1, 0x54($sp) */
                        c.V1 = a.ReadU16(c.SP + 84u);
                        /* move $t8, $a0 */
                        c.T8 = c.A0;
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sh $v0, 0x62($sp) */
                        a.WriteU16(c.SP + 98u, (ushort)c.V0);
                        /* lh $v0, 0x4($a0) */
                        c.V0 = a.ReadU16(c.A0 + 4u);
                        /* lh $v1, 0x58($sp) */
                        c.V1 = a.ReadU16(c.SP + 88u);
                        /* lw $t7, 0x6c($sp) */
                        c.T7 = a.ReadU32(c.SP + 108u);
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sh $v0, 0x64($sp) */
                        a.WriteU16(c.SP + 100u, (ushort)c.V0);
                        /* lw $v0, 0x0($t8) */
                        uint _gte_v_0 = a.ReadU32(c.T8);
                        // GTE vertex 0 is point i itself, read as x|y<<16 then z.
                        Gte.Write(0, _gte_v_0);
                        /* nop */
                        /* lw $v0, 0x4($t8) */
                        uint _gte_v_1 = a.ReadU32(c.T8 + 4u);
                        Gte.Write(1, _gte_v_1);
                        /* lw $v1, 0x0($a1) */
                        uint _gte_v_2 = a.ReadU32(c.A1);
                        // Vertex 1 is point i plus the offset, built at SP+96.
                        Gte.Write(2, _gte_v_2);
                        /* lw $v0, 0x4($a1) */
                        uint _gte_v_3 = a.ReadU32(c.A1 + 4u);
                        Gte.Write(3, _gte_v_3);
                        /* lw $a0, 0x0($t7) */
                        uint _gte_v_4 = a.ReadU32(c.T7);
                        // Vertex 2 is point i+1, through the pointer kept at SP+108.
                        Gte.Write(4, _gte_v_4);
                        /* lw $v0, 0x4($t7) */
                        uint _gte_v_5 = a.ReadU32(c.T7 + 4u);
                        Gte.Write(5, _gte_v_5);
                        // The three screen positions from SXY0-2 go to entry +8, +16 and +24.
                        Gte.Rtpt(12, false);
                        /* addiu $v0, $a2, 0x8 */
                        c.V0 = c.A2 + 8u;
                        /* mfc2 $t5, $12 */
                        uint _gte_vxy2 = Gte.Read(12);
                        /* sw $t5, 0x0($v0) */
                        a.WriteU32(c.V0, _gte_vxy2);
                        /* addiu $v0, $a2, 0x10 */
                        c.V0 = c.A2 + 16u;
                        /* mfc2 $t5, $13 */
                        uint _gte_vxy = Gte.Read(13);
                        /* sw $t5, 0x0($v0) */
                        a.WriteU32(c.V0, _gte_vxy);
                        /* lw $a0, 0x6c($sp) */
                        c.A0 = a.ReadU32(c.SP + 108u);
                        /* addiu $v0, $a2, 0x18 */
                        c.V0 = c.A2 + 24u;
                        /* mfc2 $t5, $14 */
                        uint _gte_vz0 = Gte.Read(14);
                        /* sw $t5, 0x0($v0) */
                        a.WriteU32(c.V0, _gte_vz0);
                        /* lh $v1, 0x50($sp) */
                        c.V1 = a.ReadU16(c.SP + 80u);
                        /* lh $v0, 0x0($a0) */
                        c.V0 = a.ReadU16(c.A0);
                        /* nop */
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sh $v0, 0x60($sp) */
                        a.WriteU16(c.SP + 96u, (ushort)c.V0);
                        /* lh $v0, 0x2($a0) */
                        c.V0 = a.ReadU16(c.A0 + 2u);
                        /* lh $v1, 0x54($sp) */
                        c.V1 = a.ReadU16(c.SP + 84u);
                        /* nop */
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sh $v0, 0x62($sp) */
                        a.WriteU16(c.SP + 98u, (ushort)c.V0);
                        /* lh $v0, 0x4($a0) */
                        c.V0 = a.ReadU16(c.A0 + 4u);
                        /* lh $v1, 0x58($sp) */
                        c.V1 = a.ReadU16(c.SP + 88u);
                        /* nop */
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* sh $v0, 0x64($sp) */
                        a.WriteU16(c.SP + 100u, (ushort)c.V0);
                        /* lw $v0, 0x0($a1) */
                        uint _gte_v_6 = a.ReadU32(c.A1);
                        // The fourth corner is point i+1 plus the offset.
                        Gte.Write(0, _gte_v_6);
                        /* nop */
                        /* nop */
                        /* lw $v0, 0x4($a1) */
                        uint _gte_v_7 = a.ReadU32(c.A1 + 4u);
                        Gte.Write(1, _gte_v_7);
                        // RTPS pushes the fourth projection into the screen and depth FIFOs, so
                        // register 14 then holds its screen position. That position is written to
                        // entry +32 only when the segment is accepted.
                        Gte.Rtps(12, false);
                        // Averages the four corner depths into OTZ. After the shift by
                        // scratchpad+140, the depth must be at least 3 and below the halfword at
                        // scratchpad+142. Otherwise the entry gets no fourth corner, colour or
                        // link. An accepted entry is spliced in at scratchpad+156 + depth*4: the
                        // entry takes the slot's old low 24 bits as its link, the slot takes the
                        // entry's low 24 address bits, and both keep their top byte.
                        Gte.Avsz4();
                        /* addiu $v0, $sp, 0x70 */
                        c.V0 = c.SP + 112u;
                        /* mfc2 $v0, $7 */
                        uint _gte_vz = Gte.Read(7);
                        /* sw $v0, 0x0($v0) */
                        a.WriteU32(c.V0, _gte_vz);
                        /* lui $v0, 0x1f80 */
                        c.V0 = 528482304u;
                        /* lhu $v1, 0x8c($v0) */
                        c.V1 = a.ReadU16(c.V0 + 140u);
                        /* lw $v0, 0x70($sp) */
                        c.V0 = a.ReadU32(c.SP + 112u);
                        /* nop */
                        /* srav $v1, $v0, $v1 */
                        c.V1 = (uint)((int)c.V0 >> ((int)c.V1 & 0x1F));
                        /* slti $v0, $v1, 0x3 */
                        c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                        /* bnez $v0, L___Process_19025_79_14C */
                        if (c.V0 != 0u) {
                            /* sw $v1, 0x70($sp) */
                            a.WriteU32(c.SP + 112u, c.V1);
                            /* addiu $v0, $t0, 1 */
                            c.V0 = c.T0 + 1u;
                        } else {
                            /* sw $v1, 0x70($sp) */
                            a.WriteU32(c.SP + 112u, c.V1);
                            /* lui $v0, 0x1f80 */
                            c.V0 = 528482304u;
                            /* lhu $v0, 0x8e($v0) */
                            c.V0 = a.ReadU16(c.V0 + 142u);
                            /* nop */
                            /* slt $v0, $v1, $v0 */
                            c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                            /* beqz $v0, L___Process_19025_79_142 */
                            if (c.V0 == 0u) {
                                /* addiu $v0, $t0, 1 */
                                c.V0 = c.T0 + 1u;
                            } else {
                                /* addiu $v0, $t0, 1 */
                                c.V0 = c.T0 + 1u;
                                /* addiu $v0, $a2, 0x20 */
                                c.V0 = c.A2 + 32u;
                                /* mfc2 $t6, $14 */
                                uint _gte_vz1 = Gte.Read(14);
                                /* sw $t6, 0x0($v0) */
                                a.WriteU32(c.V0, _gte_vz1);
                                /* nop */
                                /* sra $v0, $t1, 16 */
                                c.V0 = (uint)((int)c.T1 >> 16);
                                /* addiu $v0, $v0, -1 */
                                c.V0 = c.V0 - 1u;
                                /* bne $t2, $v0, L___Process_19025_79_134 */
                                if (c.T2 == c.V0) {
                                    /* lw $v1, 0x658($s2) */
                                    c.V1 = a.ReadU32(c.S2 + 1624u);
                                    /* lbu $v0, 0x3($v1) */
                                    c.V0 = a.ReadU8(c.V1 + 3u);
                                    /* lbu $v1, 0xd($v1) */
                                    c.V1 = a.ReadU8(c.V1 + 13u);
                                    /* nop */
                                    long w;
                                    // Only the last segment fades: byte 13 minus (byte 3 * T5 >>
                                    // 8) of the record at S2+1624. With T5 = 128 and byte 3 = 200,
                                    // that is byte 13 minus 100. Other segments copy byte 15. The
                                    // same value goes to entry +29 and +37.
                                    w = (long)(int)c.T5 * (long)(int)c.V0;
                                    c.LO = (uint)((ulong)w >> 0);
                                    c.HI = (uint)((ulong)w >> 32);
                                    /* MFLO $t7 */
                                    c.T7 = c.LO;
                                    /* sra $v0, $t7, 8 */
                                    c.V0 = (uint)((int)c.T7 >> 8);
                                    /* subu $v1, $v1, $v0 */
                                    c.V1 = c.V1 - c.V0;
                                    /* sb $v1, 0x8($a3) */
                                    a.WriteU8(c.A3 + 8u, (byte)c.V1);
                                    /* sb $v1, 0x0($a3) */
                                    a.WriteU8(c.A3, (byte)c.V1);
                                } else {
                                    /* lw $v0, 0x658($s2) */
                                    c.V0 = a.ReadU32(c.S2 + 1624u);
                                    /* nop */
                                    /* lbu $v0, 0xf($v0) */
                                    c.V0 = a.ReadU8(c.V0 + 15u);
                                    /* nop */
                                    /* sb $v0, 0x8($a3) */
                                    a.WriteU8(c.A3 + 8u, (byte)c.V0);
                                    /* sb $v0, 0x0($a3) */
                                    a.WriteU8(c.A3, (byte)c.V0);
                                }
                                /* lui $v0, 0x1f80 */
                                c.V0 = 528482304u;
                                /* lw $a0, 0x70($sp) */
                                c.A0 = a.ReadU32(c.SP + 112u);
                                /* lw $v0, 0x9c($v0) */
                                c.V0 = a.ReadU32(c.V0 + 156u);
                                /* sll $a0, $a0, 2 */
                                c.A0 = c.A0 << 2;
                                /* addu $a0, $a0, $v0 */
                                c.A0 = c.A0 + c.V0;
                                /* lw $v0, 0x0($a0) */
                                c.V0 = a.ReadU32(c.A0);
                                /* lw $v1, 0x0($a2) */
                                c.V1 = a.ReadU32(c.A2);
                                /* nop */
                                /* and $v1, $v1, $t4 */
                                c.V1 = c.V1 & c.T4;
                                /* and $v0, $v0, $t3 */
                                c.V0 = c.V0 & c.T3;
                                /* or $v1, $v1, $v0 */
                                c.V1 = c.V1 | c.V0;
                                /* sw $v1, 0x0($a2) */
                                a.WriteU32(c.A2, c.V1);
                                /* lw $v0, 0x0($a0) */
                                c.V0 = a.ReadU32(c.A0);
                                /* and $v1, $a2, $t3 */
                                c.V1 = c.A2 & c.T3;
                                /* and $v0, $v0, $t4 */
                                c.V0 = c.V0 & c.T4;
                                /* or $v0, $v0, $v1 */
                                c.V0 = c.V0 | c.V1;
                                /* sw $v0, 0x0($a0) */
                                a.WriteU32(c.A0, c.V0);
                                /* addiu $v0, $t0, 1 */
                                c.V0 = c.T0 + 1u;
                            }
                        }
                        /* move $t0, $v0 */
                        c.T0 = c.V0;
                        /* addiu $a3, $a3, 0x28 */
                        c.A3 = c.A3 + 40u;
                        /* sll $t1, $s3, 16 */
                        c.T1 = c.S3 << 16;
                        /* sll $v0, $v0, 16 */
                        c.V0 = c.V0 << 16;
                        /* slt $v0, $v0, $t1 */
                        c.V0 = (uint)((int)c.V0 < (int)c.T1 ? 1 : 0);
                        /* beqz $v0, L___Process_19025_79_00A */
                        if (c.V0 == 0u) {
                            // The loop ends once the next 16-bit index reaches S3.
                            break;
                        }
                        /* addiu $a2, $a2, 0x28 */
                        c.A2 = c.A2 + 40u;
                    }
                    /* addiu $a2, $a2, 0x28 */
                    c.A2 = c.A2 + 40u;
                }
            }
            // Restores the saved registers and pops the 152-byte frame. The zero-length path also
            // arrives here.
            c.RA = a.ReadU32(c.SP + 144u);
            c.S5 = a.ReadU32(c.SP + 140u);
            c.S4 = a.ReadU32(c.SP + 136u);
            c.S3 = a.ReadU32(c.SP + 132u);
            c.S2 = a.ReadU32(c.SP + 128u);
            c.S1 = a.ReadU32(c.SP + 124u);
            c.S0 = a.ReadU32(c.SP + 120u);
            /* jr $ra */
            /* addiu $sp, $sp, 0x98 */
            c.SP = c.SP + 152u;
        }
        /// <summary>
        /// Only pops the 152-byte frame and leaves every other register as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E90_hr(CpuContext c, IMemory m)
        {
            /* jr $ra */
            /* addiu $sp, $sp, 0x98 */
            c.SP = c.SP + 152u;
        }
        /// <summary>
        /// Loads S0 from the record at scratchpad+164 +144 before any call. S0 is saved and
        /// restored here, so the value outlives the calls below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012E98(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            /* addiu $sp, $sp, -0x18 */
            c.SP = c.SP - 24u;
            /* li $a0, 0x1 */
            c.A0 = 1u;
            /* lui $v0, 0x1f80 */
            c.V0 = 528482304u;
            /* lw $v0, 0xa4($v0) */
            c.V0 = a.ReadU32(c.V0 + 164u);
            /* sw $ra, 0x14($sp) */
            a.WriteU32(c.SP + 20u, c.RA);
            /* sw $s0, 0x10($sp) */
            a.WriteU32(c.SP + 16u, c.S0);
            /* lw $s0, 0x90($v0) */
            c.S0 = a.ReadU32(c.V0 + 144u);
            /* jal 0x80046d74 */
            /* move $a1, $a0 */
            c.A1 = c.A0;
            // Called with A0 = A1 = 1.
            c.RA = 0x80012EBC;
                MediEvil_game.func_80046D74(c, m);
            /* li $a0, 0x25d */
            c.A0 = 605u;
            // V0 from this call is used as a record pointer. If bit 3 of its word +8 is set, the
            // record at [+24] then [0] is used instead. Word +4 of that record's +36 target is
            // copied into the word at S0.
            c.RA = 0x80012EC4;
                MediEvil_game.func_800A8648(c, m);
            /* move $v1, $v0 */
            c.V1 = c.V0;
            /* lw $v0, 0x8($v1) */
            c.V0 = a.ReadU32(c.V1 + 8u);
            /* nop */
            /* andi $v0, $v0, 0x8 */
            c.V0 = c.V0 & 8u;
            /* beqz $v0, L__sub_80012E98_hr_08013018 */
            if (c.V0 != 0u) {
                /* lw $v0, 0x18($v1) */
                c.V0 = a.ReadU32(c.V1 + 24u);
                /* lw $v1, 0x0($v0) */
                c.V1 = a.ReadU32(c.V0);
            }
            /* lw $v0, 0x24($v1) */
            c.V0 = a.ReadU32(c.V1 + 36u);
            /* lw $v0, 0x4($v0) */
            c.V0 = a.ReadU32(c.V0 + 4u);
            /* nop */
            /* sw $v0, 0x0($s0) */
            a.WriteU32(c.S0, c.V0);
            // Both calls take whatever the registers hold at this point; nothing is set for them
            // here.
            c.RA = 0x80012F00;
                MediEvil_game.func_80047FC8(c, m);
            c.RA = 0x80012F08;
                MediEvil_game.func_8004BABC(c, m);
            /* lw $ra, 0x14($sp) */
            c.RA = a.ReadU32(c.SP + 20u);
            /* lw $s0, 0x10($sp) */
            c.S0 = a.ReadU32(c.SP + 16u);
            /* jr $ra */
            /* addiu $sp, $sp, 0x18 */
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Returns 1 in V0 when flag byte 12 of the block at 0x800F0000-5844 was set, or when the
        /// proximity event fires. Returns 0 otherwise. The proximity check needs bit 0x10000000 of
        /// word +80 clear, and the record at [+136] to match the one at scratchpad+164.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012F18(CpuContext c, IMemory m)
        {
            PSMemory a = (PSMemory)m;
            /* addiu $sp, $sp, -0x58 */
            c.SP = c.SP - 88u;
            /* lui $v1, 0x1f80 */
            c.V1 = 528482304u;
            /* lui $a0, 0x800f */
            c.A0 = 2148466688u;
            /* lui $v0, 0x800f */
            c.V0 = 2148466688u;
            /* sw $s3, 0x4c($sp) */
            a.WriteU32(c.SP + 76u, c.S3);
            /* addiu $s3, $v0, -0x16d4 */
            c.S3 = c.V0 - 5844u;
            /* lw $a1, 0xa4($v1) */
            c.A1 = a.ReadU32(c.V1 + 164u);
            /* lw $v0, -0x24c4($a0) */
            c.V0 = a.ReadU32(c.A0 - 9412u);
            /* sw $ra, 0x54($sp) */
            a.WriteU32(c.SP + 84u, c.RA);
            /* sw $s4, 0x50($sp) */
            a.WriteU32(c.SP + 80u, c.S4);
            /* sw $s2, 0x48($sp) */
            a.WriteU32(c.SP + 72u, c.S2);
            /* sw $s1, 0x44($sp) */
            a.WriteU32(c.SP + 68u, c.S1);
            /* sw $s0, 0x40($sp) */
            a.WriteU32(c.SP + 64u, c.S0);
            /* lw $s0, 0x90($a1) */
            c.S0 = a.ReadU32(c.A1 + 144u);
            /* lw $s2, 0x530($v0) */
            c.S2 = a.ReadU32(c.V0 + 1328u);
            /* lbu $v0, 0xc($s3) */
            c.V0 = a.ReadU8(c.S3 + 12u);
            /* lw $s4, 0x90($s2) */
            c.S4 = a.ReadU32(c.S2 + 144u);
            /* beqz $v0, L__sub_80012F18_hr_80013120 */
            if (c.V0 == 0u) {
                /* li $a0, 0x2 */
                c.A0 = 2u;
                /* lw $v0, 0x50($s2) */
                c.V0 = a.ReadU32(c.S2 + 80u);
                /* lui $v1, 0x1000 */
                c.V1 = 268435456u;
                /* nop */
                /* and $v0, $v0, $v1 */
                c.V0 = c.V0 & c.V1;
                /* bnez $v0, L__sub_80012F18_hr_80013284 */
                if (c.V0 != 0u) {
                    /* li $v0, 0x0 */
                    c.V0 = 0u;
                } else {
                    /* li $v0, 0x0 */
                    c.V0 = 0u;
                    /* lw $v0, 0x88($s2) */
                    c.V0 = a.ReadU32(c.S2 + 136u);
                    /* nop */
                    /* lw $a0, 0x0($v0) */
                    c.A0 = a.ReadU32(c.V0);
                    /* nop */
                    /* bne $a0, $a1, L__sub_80012F18_hr_8001327C */
                    if (c.A0 != c.A1) {
                        /* li $v0, 0x0 */
                        c.V0 = 0u;
                    } else {
                        /* li $v0, 0x0 */
                        c.V0 = 0u;
                        /* li $a1, 0x0 */
                        c.A1 = 0u;
                        /* li $a2, 0x0 */
                        c.A2 = c.A1;
                        /* jal 0x8003b27c */
                        c.RA = 0x80012FBC;
                            // Called with the matched record pointer and A1 = A2 = 0. The result
                            // in S1 is the object used for the distance test.
                            MediEvil_game.func_8003B27C(c, m);
                        /* move $s1, $v0 */
                        c.S1 = c.V0;
                        /* move $a0, $s1 */
                        c.A0 = c.S1;
                        /* lw $a1, 0x0($s0) */
                        c.A1 = a.ReadU32(c.S0);
                        /* jal 0x800a4880 */
                        /* addiu $a2, $sp, 0x10 */
                        c.A2 = c.SP + 16u;
                        // The vector this writes at SP+16 is then offset by S1's position words
                        // +20..28.
                        c.RA = 0x80012FD0;
                            MediEvil_game.func_800A4880(c, m);
                        /* lw $a0, 0x10($sp) */
                        c.A0 = a.ReadU32(c.SP + 16u);
                        /* lw $v0, 0x14($s1) */
                        c.V0 = a.ReadU32(c.S1 + 20u);
                        /* nop */
                        /* addu $a0, $a0, $v0 */
                        c.A0 = c.A0 + c.V0;
                        /* lw $v0, 0x14($sp) */
                        c.V0 = a.ReadU32(c.SP + 20u);
                        /* sw $a0, 0x10($sp) */
                        a.WriteU32(c.SP + 16u, c.A0);
                        /* lw $v1, 0x18($s1) */
                        c.V1 = a.ReadU32(c.S1 + 24u);
                        /* addu $v0, $v0, $v1 */
                        c.V0 = c.V0 + c.V1;
                        /* lw $v1, 0x18($sp) */
                        c.V1 = a.ReadU32(c.SP + 24u);
                        /* sw $v0, 0x14($sp) */
                        a.WriteU32(c.SP + 20u, c.V0);
                        /* lw $v0, 0x1c($s1) */
                        c.V0 = a.ReadU32(c.S1 + 28u);
                        /* sw $zero, 0x14($sp) */
                        a.WriteU32(c.SP + 20u, 0u);
                        /* addu $v1, $v1, $v0 */
                        c.V1 = c.V1 + c.V0;
                        /* sw $v1, 0x18($sp) */
                        a.WriteU32(c.SP + 24u, c.V1);
                        /* lw $v0, 0x24($s2) */
                        c.V0 = a.ReadU32(c.S2 + 36u);
                        /* nop */
                        /* subu $a0, $v0, $a0 */
                        c.A0 = c.V0 - c.A0;
                        // Only x and z count, because the y word at SP+20 was just zeroed. The
                        // test dx²+dz² < 1600 means closer than 40 units: dx = 30 and dz = 25 give
                        // 1525 and pass, while dx = dz = 30 give 1800 and fail.
                        long b;
                        b = (long)(int)c.A0 * (long)(int)c.A0;
                        c.LO = (uint)((ulong)b >> 0);
                        c.HI = (uint)((ulong)b >> 32);
                        /* sw $v0, 0x30($sp) */
                        a.WriteU32(c.SP + 48u, c.V0);
                        /* lw $v0, 0x28($s2) */
                        c.V0 = a.ReadU32(c.S2 + 40u);
                        /* sw $v0, 0x34($sp) */
                        a.WriteU32(c.SP + 52u, c.V0);
                        /* lw $v0, 0x2c($s2) */
                        c.V0 = a.ReadU32(c.S2 + 44u);
                        /* MFLO $a1 */
                        c.A1 = c.LO;
                        /* subu $v1, $v0, $v1 */
                        c.V1 = c.V0 - c.V1;
                        long e;
                        e = (long)(int)c.V1 * (long)(int)c.V1;
                        c.LO = (uint)((ulong)e >> 0);
                        c.HI = (uint)((ulong)e >> 32);
                        /* sw $zero, 0x34($sp) */
                        a.WriteU32(c.SP + 52u, 0u);
                        /* sw $a0, 0x20($sp) */
                        a.WriteU32(c.SP + 32u, c.A0);
                        /* sw $0, 0x24($sp) */
                        a.WriteU32(c.SP + 36u, 0u);
                        /* sw $v0, 0x38($sp) */
                        a.WriteU32(c.SP + 56u, c.V0);
                        /* MFLO $t0 */
                        c.T0 = c.LO;
                        /* addu $v0, $a1, $t0 */
                        c.V0 = c.A1 + c.T0;
                        /* slti $v0, $v0, 0x640 */
                        c.V0 = (uint)((int)c.V0 < 1600 ? 1 : 0);
                        /* beqz $v0, L__sub_80012F18_hr_800132C0 */
                        if (c.V0 == 0u) {
                            /* sw $v1, 0x28($sp) */
                            a.WriteU32(c.SP + 40u, c.V1);
                            /* li $v0, 0x0 */
                            c.V0 = 0u;
                        } else {
                            /* sw $v1, 0x28($sp) */
                            a.WriteU32(c.SP + 40u, c.V1);
                            /* lbu $v0, 0xd($s3) */
                            c.V0 = a.ReadU8(c.S3 + 13u);
                            /* nop */
                            /* beqz $v0, L__sub_80012F18_hr_800131F8 */
                            if (c.V0 == 0u) {
                                /* li $a0, 0x3 */
                                c.A0 = 3u;
                                /* li $a0, 0x4 */
                                c.A0 = 4u;
                                /* li $a1, 0x1 */
                                c.A1 = 1u;
                                /* jal 0x80046d74 */
                                c.RA = 0x800130A0;
                                    // Byte 13 of the flag block selects the argument. Zero uses 4;
                                    // nonzero uses 3 plus an extra call to func_80064148.
                                    MediEvil_game.func_80046D74(c, m);
                                /* move $a0, $s1 */
                                c.A0 = c.S1;
                            } else {
                                /* li $a0, 0x3 */
                                c.A0 = 3u;
                                /* li $a1, 0x1 */
                                c.A1 = 1u;
                                /* jal 0x80046d74 */
                                c.RA = 0x8001307C;
                                    MediEvil_game.func_80046D74(c, m);
                                /* lui $a0, 0x8002 */
                                c.A0 = 2147614720u;
                                /* addiu $a0, $a0, -0x68c0 */
                                c.A0 = c.A0 - 26816u;
                                /* li $a1, 0x0 */
                                c.A1 = 0u;
                                /* jal 0x80064148 */
                                c.RA = 0x8001308C;
                                    MediEvil_game.func_80064148(c, m);
                                /* move $a0, $s1 */
                                c.A0 = c.S1;
                            }
                            /* lui $s0, 0x1f80 */
                            c.S0 = 528482304u;
                            /* addiu $s0, $s0, 0x60 */
                            c.S0 = c.S0 + 96u;
                            /* move $a1, $s0 */
                            c.A1 = c.S0;
                            /* li $v0, 0x1 */
                            c.V0 = 1u;
                            /* sw $v0, 0x14c($s4) */
                            a.WriteU32(c.S4 + 332u, c.V0);
                            /* jal 0x800a45e8 */
                            c.RA = 0x800130BC;
                                // Marks word +332 of the S4 record as 1. This call fills
                                // scratchpad+96, which the call below reads as its first argument,
                                // so the order matters.
                                MediEvil_game.func_800A45E8(c, m);
                            /* lw $v0, 0x24($s2) */
                            c.V0 = a.ReadU32(c.S2 + 36u);
                            /* lw $v1, 0x14($s1) */
                            c.V1 = a.ReadU32(c.S1 + 20u);
                            /* move $a0, $s0 */
                            c.A0 = c.S0;
                            /* subu $v0, $v0, $v1 */
                            c.V0 = c.V0 - c.V1;
                            /* sw $v0, 0x10($sp) */
                            a.WriteU32(c.SP + 16u, c.V0);
                            /* lw $v0, 0x28($s2) */
                            c.V0 = a.ReadU32(c.S2 + 40u);
                            /* lw $v1, 0x18($s1) */
                            c.V1 = a.ReadU32(c.S1 + 24u);
                            /* addiu $a1, $sp, 0x10 */
                            c.A1 = c.SP + 16u;
                            /* subu $v0, $v0, $v1 */
                            c.V0 = c.V0 - c.V1;
                            /* sw $v0, 0x14($sp) */
                            a.WriteU32(c.SP + 20u, c.V0);
                            /* lw $v0, 0x2c($s2) */
                            c.V0 = a.ReadU32(c.S2 + 44u);
                            /* lw $v1, 0x1c($s1) */
                            c.V1 = a.ReadU32(c.S1 + 28u);
                            /* move $a2, $a1 */
                            c.A2 = c.A1;
                            /* subu $v0, $v0, $v1 */
                            c.V0 = c.V0 - c.V1;
                            /* sw $v0, 0x18($sp) */
                            a.WriteU32(c.SP + 24u, c.V0);
                            // SP+16 is both input and output. It starts as the S2 position minus
                            // S1's position. The low halfwords of the result are stored as x, y, z
                            // shorts at 0x80020000-16008 +0, +2 and +4.
                            c.RA = 0x800130FC;
                                MediEvil_game.func_800A65F8(c, m);
                            /* li $v0, 0x1 */
                            c.V0 = 1u;
                            /* lh $a0, 0x10($sp) */
                            c.A0 = a.ReadU16(c.SP + 16u);
                            /* lh $a1, 0x18($sp) */
                            c.A1 = a.ReadU16(c.SP + 24u);
                            /* lui $v1, 0x8002 */
                            c.V1 = 2147614720u;
                            /* sh $a0, -0x3e88($v1) */
                            a.WriteU16(c.V1 - 16008u, (ushort)c.A0);
                            /* lh $a0, 0x14($sp) */
                            c.A0 = a.ReadU16(c.SP + 20u);
                            /* addiu $v1, $v1, -0x3e88 */
                            c.V1 = c.V1 - 16008u;
                            /* sh $a1, 0x4($v1) */
                            a.WriteU16(c.V1 + 4u, (ushort)c.A1);
                            /* sh $a0, 0x2($v1) */
                            a.WriteU16(c.V1 + 2u, (ushort)c.A0);
                        }
                    }
                }
            } else {
                /* li $a0, 0x2 */
                c.A0 = 2u;
                /* li $a1, 0x1 */
                c.A1 = 1u;
                /* jal 0x80046d74 */
                c.RA = 0x80012F6C;
                    // The flag path clears byte 12 before returning 1, so the next call takes the
                    // proximity path.
                    MediEvil_game.func_80046D74(c, m);
                /* sb $0, 0xc($s3) */
                a.WriteU8(c.S3 + 12u, (byte)0);
                /* li $a0, 0x82 */
                c.A0 = 130u;
                /* li $a1, 0x1 */
                c.A1 = 1u;
                c.RA = 0x80012F7C;
                    MediEvil_game.func_80048548(c, m);
                /* li $v0, 0x1 */
                c.V0 = 1u;
            }
            /* lw $ra, 0x54($sp) */
            c.RA = a.ReadU32(c.SP + 84u);
            /* lw $s4, 0x50($sp) */
            c.S4 = a.ReadU32(c.SP + 80u);
            /* lw $s3, 0x4c($sp) */
            c.S3 = a.ReadU32(c.SP + 76u);
            /* lw $s2, 0x48($sp) */
            c.S2 = a.ReadU32(c.SP + 72u);
            /* lw $s1, 0x44($sp) */
            c.S1 = a.ReadU32(c.SP + 68u);
            /* lw $s0, 0x40($sp) */
            c.S0 = a.ReadU32(c.SP + 64u);
            /* jr $ra */
            /* addiu $sp, $sp, 0x58 */
            c.SP = c.SP + 88u;
        }
    }
}
