using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Finds the leaf cell under the point at A0 (x as the halfword at +0, z at +4) by walking down
    /// the tree whose root pointer is at +20 of A1. It then tests each face listed in that leaf and
    /// writes one record per hit. V0 returns the number of records, at most 16; an empty leaf
    /// returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005D154(CpuContext c, IMemory m)

    {
        // 0x8005D154: addiu       $sp, $sp, -0x40
        c.SP = c.SP - 64u;
        // 0x8005D158: move        $t0, $a0
        c.T0 = c.A0;
        // 0x8005D15C: addiu       $v1, $zero, -0x1
        c.V1 = uint.MaxValue;
        // 0x8005D160: sw          $ra, 0x3C($sp)
        m.WriteU32(c.SP + 60u, c.RA);
        // 0x8005D164: sw          $fp, 0x38($sp)
        m.WriteU32(c.SP + 56u, c.FP);
        // 0x8005D168: sw          $s7, 0x34($sp)
        m.WriteU32(c.SP + 52u, c.S7);
        // 0x8005D16C: sw          $s6, 0x30($sp)
        m.WriteU32(c.SP + 48u, c.S6);
        // 0x8005D170: sw          $s5, 0x2C($sp)
        m.WriteU32(c.SP + 44u, c.S5);
        // 0x8005D174: sw          $s4, 0x28($sp)
        m.WriteU32(c.SP + 40u, c.S4);
        // 0x8005D178: sw          $s3, 0x24($sp)
        m.WriteU32(c.SP + 36u, c.S3);
        // 0x8005D17C: sw          $s2, 0x20($sp)
        m.WriteU32(c.SP + 32u, c.S2);
        // 0x8005D180: sw          $s1, 0x1C($sp)
        m.WriteU32(c.SP + 28u, c.S1);
        // 0x8005D184: sw          $s0, 0x18($sp)
        m.WriteU32(c.SP + 24u, c.S0);
        // 0x8005D188: lw          $a0, 0x14($a1)
        c.A0 = m.ReadU32(c.A1 + 20u);
        // 0x8005D18C: lhu         $a1, 0x0($t0)
        c.A1 = m.ReadU16(c.T0);
        // 0x8005D190: lw          $v0, 0x0($a0)
        c.V0 = m.ReadU32(c.A0);
        // 0x8005D194: lhu         $a2, 0x4($t0)
        c.A2 = m.ReadU16(c.T0 + 4u);
        // A node whose first word is 0xFFFFFFFF is a split node. Any other value marks a leaf, so
        // a root that is already a leaf skips the descent.
        if (c.V0 != c.V1) {
            c.V0 = 2148466688u;
            goto L_8005D270;
        }
        c.V0 = 2148466688u;
        // 0x8005D1A0: sll         $v0, $a1, 16
        c.V0 = c.A1 << 16;
        // 0x8005D1A4: sra         $a3, $v0, 16
        c.A3 = (uint)((int)c.V0 >> 16);
        // 0x8005D1A8: sll         $v0, $a2, 16
        c.V0 = c.A2 << 16;
        // 0x8005D1AC: sra         $a1, $v0, 16
        c.A1 = (uint)((int)c.V0 >> 16);
        // Each split node divides x at the mean of its halfwords at +4 and +8, and z at the mean
        // of those at +6 and +18. A coordinate equal to the mean goes to the low side. Example: +4
        // = -100 and +8 = 300 give 100, so x = 100 stays low and x = 101 goes high.
        L_8005D1B4:
        Interrupts.Poll(c, m);
        // 0x8005D1B8: lh          $v0, 0x4($a0)
        c.V0 = (uint)(short)m.ReadU16(c.A0 + 4u);
        // 0x8005D1BC: lh          $v1, 0x8($a0)
        c.V1 = (uint)(short)m.ReadU16(c.A0 + 8u);
        // 0x8005D1C0: addu        $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        // 0x8005D1C4: sra         $v0, $v0, 1
        c.V0 = (uint)((int)c.V0 >> 1);
        // 0x8005D1C8: slt         $v0, $v0, $a3
        c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
        // Low x picks the child at +28 for low z or +32 for high z. High x picks +24 for low z or
        // +20 for high z.
        if (c.V0 == 0u) {
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 6u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 18u);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = m.ReadU32(c.A0 + 28u);
                c.A0 = c.V0;
            } else {
                c.V0 = m.ReadU32(c.A0 + 32u);
                c.A0 = c.V0;
            }
        } else {
            c.V0 = (uint)(short)m.ReadU16(c.A0 + 6u);
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 18u);
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            c.V0 = (uint)((int)c.V0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = m.ReadU32(c.A0 + 24u);
                c.A0 = c.V0;
            } else {
                c.V0 = m.ReadU32(c.A0 + 20u);
                c.A0 = c.V0;
            }
        }
        // 0x8005D240: lw          $v1, 0x0($a0)
        c.V1 = m.ReadU32(c.A0);
        // 0x8005D244: addiu       $v0, $zero, -0x1
        c.V0 = uint.MaxValue;
        // 0x8005D248: bne         $v1, $v0, L_8005D270
        if (c.V1 != c.V0) {
            c.V0 = 2148466688u;
            goto L_8005D270;
        }
        c.V0 = 2148466688u;
        goto L_8005D1B4;
        L_8005D270:
        c.S3 = c.V0 - 7124u;
        c.V0 = 2148466688u;
        c.V0 = m.ReadU32(c.V0 - 4484u);
        // 0x8005D280: lw          $s5, 0x24($a0)
        c.S5 = m.ReadU32(c.A0 + 36u);
        // 0x8005D284: lw          $v0, 0x64($v0)
        c.V0 = m.ReadU32(c.V0 + 100u);
        // The leaf's first halfword is its face count. The word at +36 points at that many
        // halfword face indices.
        c.S2 = m.ReadU16(c.A0);
        // 0x8005D28C: lw          $fp, 0x14($v0)
        c.FP = m.ReadU32(c.V0 + 20u);
        if (c.S2 == 0u) {
            // 0x8005D294: addu        $s4, $zero, $zero
            c.S4 = 0u;
            goto L_8005D35C;
        }
        // 0x8005D294: addu        $s4, $zero, $zero
        c.S4 = 0u;
        // func_8005D35C leaves the three vertex pointers of a hit at 528482304 + 168, +172 and
        // +176, and a flag word at +180. S6 points at +168.
        c.S7 = 528482304u;
        c.S6 = c.S7 + 168u;
        // 0x8005D2A0: addiu       $s0, $s3, 0x12
        c.S0 = c.S3 + 18u;
        // The 16 cap is checked before each test. So at most 16 records of 20 bytes (320 bytes)
        // are written, and any remaining indices are skipped.
        L_8005D2A4:
        Interrupts.Poll(c, m);
        // 0x8005D2A4: andi        $v0, $s4, 0xffff
        c.V0 = c.S4 & 65535u;
        // 0x8005D2A8: sltiu       $v0, $v0, 0x10
        c.V0 = (uint)(c.V0 < 16u ? 1 : 0);
        if (c.V0 == 0u) {
            c.A1 = c.T0;
            goto L_8005D35C;
        }
        // 0x8005D2AC: addu        $a1, $zero, $t0
        c.A1 = c.T0;
        // 0x8005D2B0: lhu         $v0, 0x0($s5)
        c.V0 = m.ReadU16(c.S5);
        // 0x8005D2B4: sw          $t0, 0x10($sp)
        m.WriteU32(c.SP + 16u, c.T0);
        // 0x8005D2B8: sll         $v1, $v0, 2
        c.V1 = c.V0 << 2;
        // 0x8005D2BC: addu        $v1, $v1, $v0
        c.V1 = c.V1 + c.V0;
        // 0x8005D2C0: sll         $v1, $v1, 2
        c.V1 = c.V1 << 2;
        // 0x8005D2C4: addu        $s1, $fp, $v1
        c.S1 = c.FP + c.V1;
        // 0x8005D2CC: addu        $a0, $zero, $s1
        c.A0 = c.S1;
        // Faces are 20 bytes apart, so index 3 gives FP + 60. T0 was parked at SP+16 because
        // func_8005D35C overwrites it.
        c.RA = 0x8005D2B0u;
        func_8005D35C(c, m);
        c.A0 = c.V0;
        c.V0 = 1u;
        // 0x8005D2D4: lw          $t0, 0x10($sp)
        c.T0 = m.ReadU32(c.SP + 16u);
        // Only a return of exactly 1 records a hit. The record takes the face pointer at +0 and
        // the vertex pointers at +4, +8 and +12. S0 stays 18 bytes ahead of S3, on the record's
        // flag halfword.
        if (c.A0 == c.V0) {
            // 0x8005D2DC: sw          $s1, 0x0($s3)
            m.WriteU32(c.S3, c.S1);
            c.V0 = m.ReadU32(c.S7 + 168u);
            c.V1 = 528482304u;
            c.V1 = m.ReadU32(c.V1 + 180u);
            // 0x8005D2EC: sw          $v0, -0xe($s0)
            m.WriteU32(c.S0 - 14u, c.V0);
            // 0x8005D2F0: lw          $v0, 0x4($s6)
            c.V0 = m.ReadU32(c.S6 + 4u);
            // 0x8005D2F4: sw          $v0, -0xa($s0)
            m.WriteU32(c.S0 - 10u, c.V0);
            // 0x8005D2F8: lw          $v0, 0x8($s6)
            c.V0 = m.ReadU32(c.S6 + 8u);
            // Bit 0 of the flag halfword at +18 is set only when the word at +180 equals 1. The
            // other 15 bits are read back and kept.
            if (c.V1 != c.A0) {
                // 0x8005D300: sw          $v0, -0x6($s0)
                m.WriteU32(c.S0 - 6u, c.V0);
                goto L_8005D31C;
            }
            // 0x8005D300: sw          $v0, -0x6($s0)
            m.WriteU32(c.S0 - 6u, c.V0);
            // 0x8005D304: lhu         $v0, 0x0($s0)
            c.V0 = m.ReadU16(c.S0);
            // 0x8005D308: ori         $v0, $v0, 0x1
            c.V0 = c.V0 | 1u;
            // 0x8005D30C: j           L_8005D320
            goto L_8005D320;
            L_8005D31C:
            // 0x8005D31C: lhu         $v0, 0x0($s0)
            c.V0 = m.ReadU16(c.S0);
            c.V0 = c.V0 & 65534u;
            L_8005D320:
            // 0x8005D320: sh          $v0, 0x0($s0)
            m.WriteU16(c.S0, (ushort)c.V0);
            // 0x8005D324: addiu       $s0, $s0, 0x14
            c.S0 = c.S0 + 20u;
            // 0x8005D328: addiu       $s3, $s3, 0x14
            c.S3 = c.S3 + 20u;
            // 0x8005D32C: addiu       $s4, $s4, 0x1
            c.S4 = c.S4 + 1u;
        }
        // 0x8005D334: addiu       $s2, $s2, -0x1
        c.S2 = c.S2 - 1u;
        // 0x8005D338: andi        $v0, $s2, 0xffff
        c.V0 = c.S2 & 65535u;
        // The index pointer advances on both paths. A zero count is caught before the loop, so
        // this 16-bit countdown cannot wrap.
        if (c.V0 == 0u) {
            c.S5 = c.S5 + 2u;
            goto L_8005D35C;
        }
        c.S5 = c.S5 + 2u;
        goto L_8005D2A4;
        L_8005D35C:
        // 0x8005D35C: andi        $v0, $s4, 0xffff
        c.V0 = c.S4 & 65535u;
        // 0x8005D360: lw          $ra, 0x3C($sp)
        c.RA = m.ReadU32(c.SP + 60u);
        // 0x8005D364: lw          $fp, 0x38($sp)
        c.FP = m.ReadU32(c.SP + 56u);
        // 0x8005D368: lw          $s7, 0x34($sp)
        c.S7 = m.ReadU32(c.SP + 52u);
        // 0x8005D36C: lw          $s6, 0x30($sp)
        c.S6 = m.ReadU32(c.SP + 48u);
        // 0x8005D370: lw          $s5, 0x2C($sp)
        c.S5 = m.ReadU32(c.SP + 44u);
        // 0x8005D374: lw          $s4, 0x28($sp)
        c.S4 = m.ReadU32(c.SP + 40u);
        // 0x8005D378: lw          $s3, 0x24($sp)
        c.S3 = m.ReadU32(c.SP + 36u);
        // 0x8005D37C: lw          $s2, 0x20($sp)
        c.S2 = m.ReadU32(c.SP + 32u);
        // 0x8005D380: lw          $s1, 0x1C($sp)
        c.S1 = m.ReadU32(c.SP + 28u);
        // 0x8005D384: lw          $s0, 0x18($sp)
        c.S0 = m.ReadU32(c.SP + 24u);
        // 0x8005D388: jr          $ra
        // 0x8005D38C: addiu       $sp, $sp, 0x40
        c.SP = c.SP + 64u;
        return;
    }
}
