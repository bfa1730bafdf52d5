using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
#pragma warning disable CS1591

/// <summary>
/// Overworld setup routines. They share one register state: FP walks 36-byte source records, S2
/// stays at FP + 20, S6 is the location index 0..20, S3 = 0x00FFFFFF and S7 = 0xFF000000 are the
/// link masks, and S5 = -1 fills halfwords with 0xFFFF.
/// </summary>
public static partial class MediEvil_landmap {

    /// <summary>
    /// Builds all 21 location entries in one call, then sets the word at 0x80010000 + 0x4F88 to 1.
    /// FP, S0–S7 and RA are saved in a 56-byte frame and restored at the end. The continuation
    /// routines below restore from the same frame offsets, so the layout must not change.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012C48(CpuContext c, IMemory m) {
        // Throws InvalidCastException if m is not a PSMemory.
        PSMemory a = (PSMemory) m;
        // 0x80012C48: addiu       $sp, $sp, -0x38
        c.SP = c.SP - 56u;
        // 0x80012C4C: lui         $v0, (0x8001B580 >> 16)
        c.V0 = 2147549184u;
        // 0x80012C50: sw          $fp, 0x30($sp)
        a.WriteU32(c.SP + 48u, c.FP);
        // 0x80012C54: addiu       $fp, $v0, 0x4914
        c.FP = c.V0 + 18708u;
        // 0x80012C58: sw          $s6, 0x28($sp)
        a.WriteU32(c.SP + 40u, c.S6);
        // 0x80012C5C: move        $s6, $zero
        c.S6 = 0u;
        // 0x80012C60: sw          $s5, 0x24($sp)
        a.WriteU32(c.SP + 36u, c.S5);
        // 0x80012C64: addiu       $s5, $zero, -0x1
        c.S5 = uint.MaxValue;
        // 0x80012C68: sw          $s3, 0x1C($sp)
        a.WriteU32(c.SP + 28u, c.S3);
        // 0x80012C6C: lui         $s3, (0xFF0000 >> 16)
        c.S3 = 16711680u;
        // 0x80012C70: ori         $s3, $s3, 0xFFFF
        c.S3 = c.S3 | 65535u;
        // 0x80012C74: sw          $s7, 0x2C($sp)
        a.WriteU32(c.SP + 44u, c.S7);
        // 0x80012C78: lui         $s7, (0xFF000000 >> 16)
        c.S7 = 4278190080u;
        // 0x80012C7C: sw          $s2, 0x18($sp)
        a.WriteU32(c.SP + 24u, c.S2);
        // 0x80012C80: addiu       $s2, $fp, 0x14
        c.S2 = c.FP + 20u;
        // 0x80012C84: sw          $ra, 0x34($sp)
        a.WriteU32(c.SP + 52u, c.RA);
        // 0x80012C88: sw          $s4, 0x20($sp)
        a.WriteU32(c.SP + 32u, c.S4);
        // 0x80012C8C: sw          $s1, 0x14($sp)
        a.WriteU32(c.SP + 20u, c.S1);
        // 0x80012C90: sw          $s0, 0x10($sp)
        a.WriteU32(c.SP + 16u, c.S0);
        // One pass per location. The halfword at source +12 (S2 - 8) decides the path: zero clears
        // table slot S6, anything else builds an entry.
        while (true) {
            Interrupts.Poll(c, m);
            // 0x80012C94: lh          $v0, -0x8($s2)
            c.V0 = (uint) (short) (a.ReadU16(c.S2 - 8u) >> 0);
            // 0x80012C98: beqz        $v0, L_80012CCC
            if (c.V0 == 0u) {
                // 0x80012CCC: addiu       $a0, $zero, 0xF14
                c.A0 = 3860u;
                // 0x80012CCC: lui         $v0, (0x8001B580 >> 16)
                c.V0 = 2147549184u;
                // 0x80012CD0: lw          $v0, 0x4F98($v0)
                c.V0 = a.ReadU32(c.V0 + 20376u);
                // 0x80012CD4: sll         $v1, $s6, 2
                c.V1 = c.S6 << 2;
                // 0x80012CDC: addu        $v0, $v0, $v1
                c.V0 = c.V0 + c.V1;
                // 0x80012CE0: sw          $zero, 0x7C($v0)
                a.WriteU32(c.V0 + 124u, 0u);
                // The built path advances S2 at its end, so this path must advance it too.
                // Otherwise S2 and FP drift apart and later records read the wrong fields.
                c.S2 = c.S2 + 36u;
            } else {
                // 0x80012C9C: addiu       $a0, $zero, 0xF14
                c.A0 = 3860u;
                // 0x80012CA0: move        $a1, $zero
                c.A1 = 0u;
                // 0x80012CA4: jal         0x800A403C
                c.RA = 2147560620u;
                // Called with A0 = 0xF14 (3860), the size that the layout below fills exactly. The
                // returned V0 is the entry base T0. It goes into table slot 0x7C + 4 * S6, and the
                // source record pointer goes into T0 + 0xF10. The four signed halfwords at source
                // +12..+18 become words at T0 + 0..12, and the word at source +20 goes to T0 + 16.
                // Because the nonzero check reads the same field, the word at T0 + 0 is never zero
                // for a built entry.
                MediEvil_game.func_800A403C(c, m);
                // 0x80012CAC: move        $t0, $v0
                c.T0 = c.V0;
                // 0x80012CB0: addiu       $t2, $t0, 0x1C
                c.T2 = c.T0 + 28u;
                // 0x80012CB4: addiu       $t1, $t0, 0x5C
                c.T1 = c.T0 + 92u;
                // 0x80012CB8: addiu       $a2, $t0, 0x37C
                c.A2 = c.T0 + 892u;
                // 0x80012CBC: lui         $v0, (0x8001B580 >> 16)
                c.V0 = 2147549184u;
                // 0x80012CC0: sll         $v1, $s6, 2
                c.V1 = c.S6 << 2;
                // 0x80012CE8: move        $t3, $zero
                c.T3 = 0u;
                // 0x80012CF8: lw          $v0, 0x4F98($v0)
                c.V0 = a.ReadU32(c.V0 + 20376u);
                // 0x80012D04: addu        $v0, $v0, $v1
                c.V0 = c.V0 + c.V1;
                // 0x80012D08: sw          $t0, 0x7C($v0)
                a.WriteU32(c.V0 + 124u, c.T0);
                // 0x80012D0C: sw          $fp, 0xF10($t0)
                a.WriteU32(c.T0 + 3856u, c.FP);
                // 0x80012D10: lh          $v0, -0x8($s2)
                c.V0 = (uint) (short) (a.ReadU16(c.S2 - 8u) >> 0);
                // 0x80012D14: addiu       $t6, $zero, 0x8
                c.T6 = 8u;
                // 0x80012D18: sw          $v0, 0x0($t0)
                a.WriteU32(c.T0 + 0u, c.V0);
                // 0x80012D1C: lh          $v0, -0x6($s2)
                c.V0 = (uint) (short) (a.ReadU16(c.S2 - 6u) >> 0);
                // 0x80012D20: addiu       $t5, $zero, 0x3A
                c.T5 = 58u;
                // 0x80012D24: sw          $v0, 0x4($t0)
                a.WriteU32(c.T0 + 4u, c.V0);
                // 0x80012D28: lh          $v0, -0x4($s2)
                c.V0 = (uint) (short) (a.ReadU16(c.S2 - 4u) >> 0);
                // 0x80012D2C: addiu       $t7, $zero, 0x4
                c.T7 = 4u;
                // 0x80012D30: sw          $v0, 0x8($t0)
                a.WriteU32(c.T0 + 8u, c.V0);
                // 0x80012D34: lh          $v0, -0x2($s2)
                c.V0 = (uint) (short) (a.ReadU16(c.S2 - 2u) >> 0);
                // 0x80012D38: addiu       $a3, $t0, 0x36
                c.A3 = c.T0 + 54u;
                // 0x80012D3C: sw          $v0, 0xC($t0)
                a.WriteU32(c.T0 + 12u, c.V0);
                // 0x80012D40: lw          $v1, 0x0($s2)
                c.V1 = a.ReadU32(c.S2 + 0u);
                // 0x80012D44: addiu       $v0, $zero, 0x3
                c.V0 = 3u;
                // 0x80012D48: sw          $v0, 0x14($t0)
                a.WriteU32(c.T0 + 20u, c.V0);
                // 0x80012D4C: addiu       $v0, $zero, 0x100
                c.V0 = 256u;
                // 0x80012D50: sw          $zero, 0x18($t0)
                a.WriteU32(c.T0 + 24u, 0u);
                // 0x80012D54: sw          $v0, 0xF0C($t0)
                a.WriteU32(c.T0 + 3852u, c.V0);
                // 0x80012D58: sw          $v1, 0x10($t0)
                a.WriteU32(c.T0 + 16u, c.V1);
                // 0x80012D5C: addiu       $v0, $zero, 0x7
                c.V0 = 7u;
                // Two passes (T3 = 0, 1), each building one chain: a 32-byte head record at T0 +
                // 28 or T0 + 60, forty 36-byte records, and twenty 20-byte records. The regions
                // are heads 28..92, 20-byte records 92..892, 36-byte records 892..3772 (0xEBC),
                // then two 20-halfword tables at 0xEBC and 0xEE4, the word 256 at 0xF0C and the
                // source pointer at 0xF10, for 3860 bytes in all. Each head gets length byte 7 at
                // +3, byte 0x24 at +7 and 0xFFFF at +8, +10, +16, +18, +24 and +26.
                while (true) {
                    Interrupts.Poll(c, m);
                    // 0x80012D60: sb          $v0, -0x17($a3)
                    a.WriteU8(c.A3 - 23u, (byte) (c.V0 >> 0));
                    // 0x80012D64: addiu       $v0, $zero, 0x24
                    c.V0 = 36u;
                    // 0x80012D68: sb          $v0, -0x13($a3)
                    a.WriteU8(c.A3 - 19u, (byte) (c.V0 >> 0));
                    // 0x80012D6C: sh          $s5, -0x12($a3)
                    a.WriteU16(c.A3 - 18u, (ushort) (c.S5 >> 0));
                    // 0x80012D70: sh          $s5, -0x10($a3)
                    a.WriteU16(c.A3 - 16u, (ushort) (c.S5 >> 0));
                    // 0x80012D74: sh          $s5, -0xA($a3)
                    a.WriteU16(c.A3 - 10u, (ushort) (c.S5 >> 0));
                    // 0x80012D78: sh          $s5, -0x8($a3)
                    a.WriteU16(c.A3 - 8u, (ushort) (c.S5 >> 0));
                    // 0x80012D7C: sh          $s5, -0x2($a3)
                    a.WriteU16(c.A3 - 2u, (ushort) (c.S5 >> 0));
                    // 0x80012D80: sh          $s5, 0x0($a3)
                    a.WriteU16(c.A3 + 0u, (ushort) (c.S5 >> 0));
                    // 0x80012D84: addiu       $a3, $a3, 0x20
                    c.A3 = c.A3 + 32u;
                    // 0x80012D88: addiu       $s0, $zero, 0x13
                    c.S0 = 19u;
                    // 0x80012D8C: addiu       $t4, $zero, 0x20
                    c.T4 = 32u;
                    // 0x80012D90: addiu       $a0, $t1, 0x14
                    c.A0 = c.T1 + 20u;
                    // 0x80012D94: lw          $v0, 0x0($t2)
                    c.V0 = a.ReadU32(c.T2 + 0u);
                    // 0x80012D98: and         $v1, $a2, $s3
                    c.V1 = c.A2 & c.S3;
                    // 0x80012D9C: and         $v0, $v0, $s7
                    c.V0 = c.V0 & c.S7;
                    // 0x80012DA0: or          $v0, $v0, $v1
                    c.V0 = c.V0 | c.V1;
                    // 0x80012DA4: sw          $v0, 0x0($t2)
                    a.WriteU32(c.T2 + 0u, c.V0);
                    // 0x80012DA8: addiu       $t2, $t2, 0x20
                    c.T2 = c.T2 + 32u;
                    // S0 runs 19 down to 0, so 20 iterations. Each 36-byte record gets length 8 at
                    // +3 and 0x3A at +7. Each 20-byte record gets length 4 at +3, 0x20 at +7 and
                    // zero bytes at +4..+6. A link keeps the top byte of a record's first word and
                    // puts the next record's address in its low 24 bits.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // 0x80012DAC: addiu       $a1, $a2, 0x24
                        c.A1 = c.A2 + 36u;
                        // 0x80012DB0: sb          $t6, 0x3($a2)
                        a.WriteU8(c.A2 + 3u, (byte) (c.T6 >> 0));
                        // 0x80012DB4: sb          $t5, 0x7($a2)
                        a.WriteU8(c.A2 + 7u, (byte) (c.T5 >> 0));
                        // 0x80012DB8: sb          $t7, -0x11($a0)
                        a.WriteU8(c.A0 - 17u, (byte) (c.T7 >> 0));
                        // 0x80012DBC: sb          $t4, -0xD($a0)
                        a.WriteU8(c.A0 - 13u, (byte) (c.T4 >> 0));
                        // 0x80012DC0: sb          $zero, -0x10($a0)
                        a.WriteU8(c.A0 - 16u, (byte) (0 >> 0));
                        // 0x80012DC4: sb          $zero, -0xF($a0)
                        a.WriteU8(c.A0 - 15u, (byte) (0 >> 0));
                        // 0x80012DC8: sb          $zero, -0xE($a0)
                        a.WriteU8(c.A0 - 14u, (byte) (0 >> 0));
                        // 0x80012DCC: lw          $v1, 0x0($a2)
                        c.V1 = a.ReadU32(c.A2 + 0u);
                        // 0x80012DD0: and         $v0, $a1, $s3
                        c.V0 = c.A1 & c.S3;
                        // 0x80012DD4: and         $v1, $v1, $s7
                        c.V1 = c.V1 & c.S7;
                        // 0x80012DD8: or          $v1, $v1, $v0
                        c.V1 = c.V1 | c.V0;
                        // On the last iteration the 36-byte record is still linked, to A1. That is
                        // the first record the next loop fills, so the two loops form one
                        // 40-record chain. The 20-byte record is left unlinked, which ends that
                        // pass's 20-byte chain at its 20th record.
                        if (c.S0 == 0u) {
                            a.WriteU32(c.A2 + 0u, c.V1);
                        } else {
                            // 0x80012DE4: sw          $v1, 0x0($a2)
                            a.WriteU32(c.A2 + 0u, c.V1);
                            // 0x80012DE8: lw          $v0, 0x0($t1)
                            c.V0 = a.ReadU32(c.T1 + 0u);
                            // 0x80012DEC: and         $v1, $a0, $s3
                            c.V1 = c.A0 & c.S3;
                            // 0x80012DF4: and         $v0, $v0, $s7
                            c.V0 = c.V0 & c.S7;
                            // 0x80012DFC: or          $v0, $v0, $v1
                            c.V0 = c.V0 | c.V1;
                            // The length byte at T1 + 3 was stored earlier in this iteration. In
                            // little-endian memory it is the top byte that the S7 mask keeps, so
                            // that store must stay before this read. The same holds for A2 + 3 and
                            // for the head's +3.
                            a.WriteU32(c.T1 + 0u, c.V0);
                        }
                        // 0x80012E00: move        $a2, $a1
                        c.A2 = c.A1;
                        // 0x80012E04: addiu       $a0, $a0, 0x14
                        c.A0 = c.A0 + 20u;
                        // 0x80012E08: addiu       $t1, $t1, 0x14
                        c.T1 = c.T1 + 20u;
                        // 0x80012E10: move        $v0, $s0
                        c.V0 = c.S0;
                        // 0x80012E14: beqz        $v0, L_80012E2C
                        if (c.V0 == 0u) {
                            break;
                        }
                        // 0x80012E18: addiu       $s0, $s0, -0x1
                        c.S0 = c.S0 - 1u;
                    }
                    // 0x80012E2C: addiu       $s0, $s0, -0x1
                    c.S0 = c.S0 - 1u;
                    // 0x80012E30: addiu       $s0, $zero, 0x13
                    c.S0 = 19u;
                    // 0x80012E34: addiu       $a0, $a2, 0x24
                    c.A0 = c.A2 + 36u;
                    // A2 continues from where the first loop stopped, and A0 stays one 36-byte
                    // record ahead of it. The record at A2 is the one filled and linked, and A0 -
                    // 33 and A0 - 29 are A2 + 3 and A2 + 7.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // 0x80012E38: sb          $t6, -0x21($a0)
                        a.WriteU8(c.A0 - 33u, (byte) (c.T6 >> 0));
                        // The last record gets its two bytes but no link, so it ends this pass's
                        // 40-record chain.
                        if (c.S0 == 0u) {
                            a.WriteU8(c.A0 - 29u, (byte) (c.T5 >> 0));
                        } else {
                            // 0x80012E40: sb          $t5, -0x1D($a0)
                            a.WriteU8(c.A0 - 29u, (byte) (c.T5 >> 0));
                            // 0x80012E44: lw          $v0, 0x0($a2)
                            c.V0 = a.ReadU32(c.A2 + 0u);
                            // 0x80012E4C: and         $v1, $a0, $s3
                            c.V1 = c.A0 & c.S3;
                            // 0x80012E50: and         $v0, $v0, $s7
                            c.V0 = c.V0 & c.S7;
                            // 0x80012E54: or          $v0, $v0, $v1
                            c.V0 = c.V0 | c.V1;
                            // 0x80012E58: sw          $v0, 0x0($a2)
                            a.WriteU32(c.A2 + 0u, c.V0);
                        }
                        // 0x80012E5C: addiu       $a0, $a0, 0x24
                        c.A0 = c.A0 + 36u;
                        // 0x80012E60: addiu       $a2, $a2, 0x24
                        c.A2 = c.A2 + 36u;
                        // 0x80012E64: move        $v0, $s0
                        c.V0 = c.S0;
                        // 0x80012E68: beqz        $v0, L_80012E80
                        if (c.V0 == 0u) {
                            break;
                        }
                        // 0x80012E6C: addiu       $s0, $s0, -0x1
                        c.S0 = c.S0 - 1u;
                    }
                    // 0x80012E80: addiu       $s0, $s0, -0x1
                    c.S0 = c.S0 - 1u;
                    // 0x80012E84: addiu       $t3, $t3, 0x1
                    c.T3 = c.T3 + 1u;
                    // 0x80012E88: slti        $v0, $t3, 0x2
                    c.V0 = (uint) ((int) c.T3 < 2 ? 1 : 0);
                    // Exactly two passes. The second starts from wherever A2, T1 and T2 stopped,
                    // so its regions follow the first pass's with no gap.
                    if (c.V0 == 0u) {
                        break;
                    }
                    // V0 has been overwritten by the pass body. The first store of the next pass
                    // writes V0 as the head's length byte, so it must be 7 again here.
                    c.V0 = 7u;
                }
                // 0x80012E90: addiu       $v0, $zero, 0x7
                c.V0 = 7u;
                // 0x80012E94: move        $s0, $zero
                c.S0 = 0u;
                // 0x80012E98: lui         $s4, (0x2AAB0000 >> 16)
                c.S4 = 715784192u;
                // 0x80012E9C: ori         $s4, $s4, 0xAAAB
                c.S4 = c.S4 | 43691u;
                // 0x80012EA0: move        $s1, $t0
                c.S1 = c.T0;
                // Twenty iterations with S0 counting 1..20. S1 steps by 2 from T0, filling
                // halfword i of the tables at 0xEBC and 0xEE4.
                while (true) {
                    Interrupts.Poll(c, m);
                    // 0x80012EA4: addiu       $s0, $s0, 0x1
                    c.S0 = c.S0 + 1u;
                    // 0x80012EA8: jal         0x800A43B8
                    c.RA = 2147561020u;
                    // Only the low 7 bits are kept, so the first table holds 0..127 whatever the
                    // sign of the result.
                    MediEvil_game.func_800A43B8(c, m);
                    // 0x80012EB0: andi        $v0, $v0, 0x7F
                    c.V0 = c.V0 & 127u;
                    // 0x80012EB4: sh          $v0, 0xEBC($s1)
                    a.WriteU16(c.S1 + 3772u, (ushort) (c.V0 >> 0));
                    // 0x80012EB8: jal         0x800A43B8
                    c.RA = 2147561032u;
                    // The second result is reduced to its remainder by 48, plus 16.
                    MediEvil_game.func_800A43B8(c, m);
                    // mult        $v0, $s4
                    long a0 = (long) (int) (c.V0) * (long) (int) (c.S4);
                    // Only HI is used. HI >> 3 is the value divided by 48, and subtracting V1 (-1
                    // for a negative value) truncates the quotient toward zero. For 100, HI = 16,
                    // the quotient is 2, 100 - 96 = 4, and 20 is stored. A non-negative result
                    // gives 16..63. A negative one keeps a negative remainder and gives -31..16.
                    c.LO = (uint) (a0 >> 00);
                    c.HI = (uint) (a0 >> 32);
                    // sra         $v1, $v0, 31
                    c.V1 = (uint) ((int) (c.V0) >> 31);
                    // mfhi        $t8
                    c.T8 = c.HI;
                    // sra         $a0, $t8, 3
                    c.A0 = (uint) ((int) (c.T8) >> 3);
                    // 0x80012ED8: subu        $a0, $a0, $v1
                    c.A0 = c.A0 - c.V1;
                    // 0x80012EDC: sll         $v1, $a0, 1
                    c.V1 = c.A0 << 1;
                    // 0x80012EE0: addu        $v1, $v1, $a0
                    c.V1 = c.V1 + c.A0;
                    // 0x80012EE4: sll         $v1, $v1, 4
                    c.V1 = c.V1 << 4;
                    // subu        $v0, $v0, $v1
                    c.V0 = c.V0 - c.V1;
                    // 0x80012EEC: addiu       $v0, $v0, 0x10
                    c.V0 = c.V0 + 16u;
                    // sh          $v0, 0xEE4($s1)
                    a.WriteU16(c.S1 + 3812u, (ushort) (c.V0 >> 0));
                    // 0x80012EF4: slti        $v0, $s0, 0x14
                    c.V0 = (uint) ((int) c.S0 < 20 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    // S1 only advances when another iteration follows. The extra add after the
                    // loop leaves it at T0 + 40, which nothing here reads.
                    c.S1 = c.S1 + 2u;
                }
                // addiu       $s1, $s1, 0x2
                c.S1 = c.S1 + 2u;
                // addiu       $s2, $s2, 0x24
                c.S2 = c.S2 + 36u;
            }
            c.S6 = c.S6 + 1u;
            // Signed compare. The loop ends after index 20, so table slots 0x7C..0xCC are written.
            c.V0 = (uint) ((int) c.S6 < 21 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            // Moves FP to the next 36-byte source record. S2 was already moved on the path just
            // taken, which keeps S2 = FP + 20.
            c.FP = c.FP + 36u;
        }
        // The exit path also advances FP, and the restore just below overwrites it.
        c.FP = c.FP + 36u;
        // 0x80012FCC: lw          $fp, 0x30($sp)
        c.FP = a.ReadU32(c.SP + 48u);
        // 0x80012FD0: lw          $s7, 0x2C($sp)
        c.S7 = a.ReadU32(c.SP + 44u);
        // 0x80012FD4: lw          $s6, 0x28($sp)
        c.S6 = a.ReadU32(c.SP + 40u);
        // 0x80012FD8: lw          $s5, 0x24($sp)
        c.S5 = a.ReadU32(c.SP + 36u);
        // 0x80012FDC: lw          $s4, 0x20($sp)
        c.S4 = a.ReadU32(c.SP + 32u);
        // 0x80012FE0: lw          $s3, 0x1C($sp)
        c.S3 = a.ReadU32(c.SP + 28u);
        // 0x80012FE4: lw          $s2, 0x18($sp)
        c.S2 = a.ReadU32(c.SP + 24u);
        // 0x80012FE8: lw          $s1, 0x14($sp)
        c.S1 = a.ReadU32(c.SP + 20u);
        // 0x80012FEC: lw          $s0, 0x10($sp)
        c.S0 = a.ReadU32(c.SP + 16u);
        // 0x80012FF0: lui         $v1, (0x8001B580 >> 16)
        c.V1 = 2147549184u;
        // 0x80012FF4: lw          $ra, 0x34($sp)
        c.RA = a.ReadU32(c.SP + 52u);
        // 0x80012FF8: addiu       $v0, $zero, 0x1
        c.V0 = 1u;
        // 0x80012FFC: sw          $v0, 0x4F88($v1)
        a.WriteU32(c.V1 + 20360u, c.V0);
        // 0x80013000: addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Handles the location at S6 only, then hands control to another address instead of looping.
    /// It relies on the state func_80012C48 set up: the saved frame at SP, S2 = FP + 20, the S3/S7
    /// masks, S5 = -1 and the index in S6.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012C94(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        // 0x80012C94: lh          $v0, -0x8($s2)
        c.V0 = (uint) (short) (a.ReadU16(c.S2 - 8u) >> 0);
        // 0x80012C98: beqz        $v0, L_80012CCC
        if (c.V0 == 0u) {
            // 0x80012CCC: addiu       $a0, $zero, 0xF14
            c.A0 = 3860u;
            // 0x80012CCC: lui         $v0, (0x8001B580 >> 16)
            c.V0 = 2147549184u;
            // 0x80012CD0: lw          $v0, 0x4F98($v0)
            c.V0 = a.ReadU32(c.V0 + 20376u);
            // V0 must hold the table pointer at this point. func_80012E90_landmap adds S6 * 4 to
            // V0 and clears the slot at +0x7C. Returning here keeps this method out of the build
            // path.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147561104u);
            return;
        }
        // 0x80012C9C: addiu       $a0, $zero, 0xF14
        c.A0 = 3860u;
        // 0x80012CA0: move        $a1, $zero
        c.A1 = 0u;
        // 0x80012CA4: jal         0x800A403C
        c.RA = 2147560620u;
        // Same 3860-byte request and entry layout as in func_80012C48.
        MediEvil_game.func_800A403C(c, m);
        // 0x80012CAC: move        $t0, $v0
        c.T0 = c.V0;
        // 0x80012CB0: addiu       $t2, $t0, 0x1C
        c.T2 = c.T0 + 28u;
        // 0x80012CB4: addiu       $t1, $t0, 0x5C
        c.T1 = c.T0 + 92u;
        // 0x80012CB8: addiu       $a2, $t0, 0x37C
        c.A2 = c.T0 + 892u;
        // 0x80012CBC: lui         $v0, (0x8001B580 >> 16)
        c.V0 = 2147549184u;
        // 0x80012CC0: sll         $v1, $s6, 2
        c.V1 = c.S6 << 2;
        // 0x80012CE8: move        $t3, $zero
        c.T3 = 0u;
        // 0x80012CF8: lw          $v0, 0x4F98($v0)
        c.V0 = a.ReadU32(c.V0 + 20376u);
        // 0x80012D04: addu        $v0, $v0, $v1
        c.V0 = c.V0 + c.V1;
        // 0x80012D08: sw          $t0, 0x7C($v0)
        a.WriteU32(c.V0 + 124u, c.T0);
        // 0x80012D0C: sw          $fp, 0xF10($t0)
        a.WriteU32(c.T0 + 3856u, c.FP);
        // 0x80012D10: lh          $v0, -0x8($s2)
        c.V0 = (uint) (short) (a.ReadU16(c.S2 - 8u) >> 0);
        // 0x80012D14: addiu       $t6, $zero, 0x8
        c.T6 = 8u;
        // 0x80012D18: sw          $v0, 0x0($t0)
        a.WriteU32(c.T0 + 0u, c.V0);
        // 0x80012D1C: lh          $v0, -0x6($s2)
        c.V0 = (uint) (short) (a.ReadU16(c.S2 - 6u) >> 0);
        // 0x80012D20: addiu       $t5, $zero, 0x3A
        c.T5 = 58u;
        // 0x80012D24: sw          $v0, 0x4($t0)
        a.WriteU32(c.T0 + 4u, c.V0);
        // 0x80012D28: lh          $v0, -0x4($s2)
        c.V0 = (uint) (short) (a.ReadU16(c.S2 - 4u) >> 0);
        // 0x80012D2C: addiu       $t7, $zero, 0x4
        c.T7 = 4u;
        // 0x80012D30: sw          $v0, 0x8($t0)
        a.WriteU32(c.T0 + 8u, c.V0);
        // 0x80012D34: lh          $v0, -0x2($s2)
        c.V0 = (uint) (short) (a.ReadU16(c.S2 - 2u) >> 0);
        // 0x80012D38: addiu       $a3, $t0, 0x36
        c.A3 = c.T0 + 54u;
        // 0x80012D3C: sw          $v0, 0xC($t0)
        a.WriteU32(c.T0 + 12u, c.V0);
        // 0x80012D40: lw          $v1, 0x0($s2)
        c.V1 = a.ReadU32(c.S2 + 0u);
        // 0x80012D44: addiu       $v0, $zero, 0x3
        c.V0 = 3u;
        // 0x80012D48: sw          $v0, 0x14($t0)
        a.WriteU32(c.T0 + 20u, c.V0);
        // 0x80012D4C: addiu       $v0, $zero, 0x100
        c.V0 = 256u;
        // 0x80012D50: sw          $zero, 0x18($t0)
        a.WriteU32(c.T0 + 24u, 0u);
        // 0x80012D54: sw          $v0, 0xF0C($t0)
        a.WriteU32(c.T0 + 3852u, c.V0);
        // 0x80012D58: sw          $v1, 0x10($t0)
        a.WriteU32(c.T0 + 16u, c.V1);
        // 0x80012D5C: addiu       $v0, $zero, 0x7
        c.V0 = 7u;
        while (true) {
            Interrupts.Poll(c, m);
            // 0x80012D60: sb          $v0, -0x17($a3)
            a.WriteU8(c.A3 - 23u, (byte) (c.V0 >> 0));
            // 0x80012D64: addiu       $v0, $zero, 0x24
            c.V0 = 36u;
            // 0x80012D68: sb          $v0, -0x13($a3)
            a.WriteU8(c.A3 - 19u, (byte) (c.V0 >> 0));
            // 0x80012D6C: sh          $s5, -0x12($a3)
            a.WriteU16(c.A3 - 18u, (ushort) (c.S5 >> 0));
            // 0x80012D70: sh          $s5, -0x10($a3)
            a.WriteU16(c.A3 - 16u, (ushort) (c.S5 >> 0));
            // 0x80012D74: sh          $s5, -0xA($a3)
            a.WriteU16(c.A3 - 10u, (ushort) (c.S5 >> 0));
            // 0x80012D78: sh          $s5, -0x8($a3)
            a.WriteU16(c.A3 - 8u, (ushort) (c.S5 >> 0));
            // 0x80012D7C: sh          $s5, -0x2($a3)
            a.WriteU16(c.A3 - 2u, (ushort) (c.S5 >> 0));
            // 0x80012D80: sh          $s5, 0x0($a3)
            a.WriteU16(c.A3 + 0u, (ushort) (c.S5 >> 0));
            // 0x80012D84: addiu       $a3, $a3, 0x20
            c.A3 = c.A3 + 32u;
            // 0x80012D88: addiu       $s0, $zero, 0x13
            c.S0 = 19u;
            // 0x80012D8C: addiu       $t4, $zero, 0x20
            c.T4 = 32u;
            // 0x80012D90: addiu       $a0, $t1, 0x14
            c.A0 = c.T1 + 20u;
            // 0x80012D94: lw          $v0, 0x0($t2)
            c.V0 = a.ReadU32(c.T2 + 0u);
            // 0x80012D98: and         $v1, $a2, $s3
            c.V1 = c.A2 & c.S3;
            // 0x80012D9C: and         $v0, $v0, $s7
            c.V0 = c.V0 & c.S7;
            // 0x80012DA0: or          $v0, $v0, $v1
            c.V0 = c.V0 | c.V1;
            // 0x80012DA4: sw          $v0, 0x0($t2)
            a.WriteU32(c.T2 + 0u, c.V0);
            // 0x80012DA8: addiu       $t2, $t2, 0x20
            c.T2 = c.T2 + 32u;
            while (true) {
                Interrupts.Poll(c, m);
                // 0x80012DAC: addiu       $a1, $a2, 0x24
                c.A1 = c.A2 + 36u;
                // 0x80012DB0: sb          $t6, 0x3($a2)
                a.WriteU8(c.A2 + 3u, (byte) (c.T6 >> 0));
                // 0x80012DB4: sb          $t5, 0x7($a2)
                a.WriteU8(c.A2 + 7u, (byte) (c.T5 >> 0));
                // 0x80012DB8: sb          $t7, -0x11($a0)
                a.WriteU8(c.A0 - 17u, (byte) (c.T7 >> 0));
                // 0x80012DBC: sb          $t4, -0xD($a0)
                a.WriteU8(c.A0 - 13u, (byte) (c.T4 >> 0));
                // 0x80012DC0: sb          $zero, -0x10($a0)
                a.WriteU8(c.A0 - 16u, (byte) (0 >> 0));
                // 0x80012DC4: sb          $zero, -0xF($a0)
                a.WriteU8(c.A0 - 15u, (byte) (0 >> 0));
                // 0x80012DC8: sb          $zero, -0xE($a0)
                a.WriteU8(c.A0 - 14u, (byte) (0 >> 0));
                // 0x80012DCC: lw          $v1, 0x0($a2)
                c.V1 = a.ReadU32(c.A2 + 0u);
                // 0x80012DD0: and         $v0, $a1, $s3
                c.V0 = c.A1 & c.S3;
                // 0x80012DD4: and         $v1, $v1, $s7
                c.V1 = c.V1 & c.S7;
                // 0x80012DD8: or          $v1, $v1, $v0
                c.V1 = c.V1 | c.V0;
                if (c.S0 == 0u) {
                    a.WriteU32(c.A2 + 0u, c.V1);
                } else {
                    // 0x80012DE4: sw          $v1, 0x0($a2)
                    a.WriteU32(c.A2 + 0u, c.V1);
                    // 0x80012DE8: lw          $v0, 0x0($t1)
                    c.V0 = a.ReadU32(c.T1 + 0u);
                    // 0x80012DEC: and         $v1, $a0, $s3
                    c.V1 = c.A0 & c.S3;
                    // 0x80012DF4: and         $v0, $v0, $s7
                    c.V0 = c.V0 & c.S7;
                    // 0x80012DFC: or          $v0, $v0, $v1
                    c.V0 = c.V0 | c.V1;
                    a.WriteU32(c.T1 + 0u, c.V0);
                }
                // 0x80012E00: move        $a2, $a1
                c.A2 = c.A1;
                // 0x80012E04: addiu       $a0, $a0, 0x14
                c.A0 = c.A0 + 20u;
                // 0x80012E08: addiu       $t1, $t1, 0x14
                c.T1 = c.T1 + 20u;
                // 0x80012E10: move        $v0, $s0
                c.V0 = c.S0;
                // 0x80012E14: beqz        $v0, L_80012E2C
                if (c.V0 == 0u) {
                    break;
                }
                // 0x80012E18: addiu       $s0, $s0, -0x1
                c.S0 = c.S0 - 1u;
            }
            // 0x80012E2C: addiu       $s0, $s0, -0x1
            c.S0 = c.S0 - 1u;
            // 0x80012E30: addiu       $s0, $zero, 0x13
            c.S0 = 19u;
            // 0x80012E34: addiu       $a0, $a2, 0x24
            c.A0 = c.A2 + 36u;
            while (true) {
                Interrupts.Poll(c, m);
                // 0x80012E38: sb          $t6, -0x21($a0)
                a.WriteU8(c.A0 - 33u, (byte) (c.T6 >> 0));
                if (c.S0 == 0u) {
                    a.WriteU8(c.A0 - 29u, (byte) (c.T5 >> 0));
                } else {
                    // 0x80012E40: sb          $t5, -0x1D($a0)
                    a.WriteU8(c.A0 - 29u, (byte) (c.T5 >> 0));
                    // 0x80012E44: lw          $v0, 0x0($a2)
                    c.V0 = a.ReadU32(c.A2 + 0u);
                    // 0x80012E4C: and         $v1, $a0, $s3
                    c.V1 = c.A0 & c.S3;
                    // 0x80012E50: and         $v0, $v0, $s7
                    c.V0 = c.V0 & c.S7;
                    // 0x80012E54: or          $v0, $v0, $v1
                    c.V0 = c.V0 | c.V1;
                    // 0x80012E58: sw          $v0, 0x0($a2)
                    a.WriteU32(c.A2 + 0u, c.V0);
                }
                // 0x80012E5C: addiu       $a0, $a0, 0x24
                c.A0 = c.A0 + 36u;
                // 0x80012E60: addiu       $a2, $a2, 0x24
                c.A2 = c.A2 + 36u;
                // 0x80012E64: move        $v0, $s0
                c.V0 = c.S0;
                // 0x80012E68: beqz        $v0, L_80012E80
                if (c.V0 == 0u) {
                    break;
                }
                // 0x80012E6C: addiu       $s0, $s0, -0x1
                c.S0 = c.S0 - 1u;
            }
            // 0x80012E80: addiu       $s0, $s0, -0x1
            c.S0 = c.S0 - 1u;
            // 0x80012E84: addiu       $t3, $t3, 0x1
            c.T3 = c.T3 + 1u;
            // 0x80012E88: slti        $v0, $t3, 0x2
            c.V0 = (uint) ((int) c.T3 < 2 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 7u;
        }
        // 0x80012E90: addiu       $v0, $zero, 0x7
        c.V0 = 7u;
        // 0x80012E94: move        $s0, $zero
        c.S0 = 0u;
        // 0x80012E98: lui         $s4, (0x2AAB0000 >> 16)
        c.S4 = 715784192u;
        // 0x80012E9C: ori         $s4, $s4, 0xAAAB
        c.S4 = c.S4 | 43691u;
        // 0x80012EA0: move        $s1, $t0
        c.S1 = c.T0;
        while (true) {
            Interrupts.Poll(c, m);
            // 0x80012EA4: addiu       $s0, $s0, 0x1
            c.S0 = c.S0 + 1u;
            // 0x80012EA8: jal         0x800A43B8
            c.RA = 2147561020u;
            MediEvil_game.func_800A43B8(c, m);
            // 0x80012EB0: andi        $v0, $v0, 0x7F
            c.V0 = c.V0 & 127u;
            // 0x80012EB4: sh          $v0, 0xEBC($s1)
            a.WriteU16(c.S1 + 3772u, (ushort) (c.V0 >> 0));
            // 0x80012EB8: jal         0x800A43B8
            c.RA = 2147561032u;
            MediEvil_game.func_800A43B8(c, m);
            // mult        $v0, $s4
            long a0 = (long) (int) (c.V0) * (long) (int) (c.S4);
            c.LO = (uint) (a0 >> 00);
            c.HI = (uint) (a0 >> 32);
            // sra         $v1, $v0, 31
            c.V1 = (uint) ((int) (c.V0) >> 31);
            // mfhi        $t8
            c.T8 = c.HI;
            // sra         $a0, $t8, 3
            c.A0 = (uint) ((int) (c.T8) >> 3);
            // 0x80012ED8: subu        $a0, $a0, $v1
            c.A0 = c.A0 - c.V1;
            // 0x80012EDC: sll         $v1, $a0, 1
            c.V1 = c.A0 << 1;
            // 0x80012EE0: addu        $v1, $v1, $a0
            c.V1 = c.V1 + c.A0;
            // 0x80012EE4: sll         $v1, $v1, 4
            c.V1 = c.V1 << 4;
            // subu        $v0, $v0, $v1
            c.V0 = c.V0 - c.V1;
            // 0x80012EEC: addiu       $v0, $v0, 0x10
            c.V0 = c.V0 + 16u;
            // sh          $v0, 0xEE4($s1)
            a.WriteU16(c.S1 + 3812u, (ushort) (c.V0 >> 0));
            // 0x80012EF4: slti        $v0, $s0, 0x14
            c.V0 = (uint) ((int) c.S0 < 20 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S1 + 2u;
        }
        // addiu       $s1, $s1, 0x2
        c.S1 = c.S1 + 2u;
        // addiu       $s2, $s2, 0x24
        c.S2 = c.S2 + 36u;
        // S1 and S2 are already advanced, so the target only needs to move S6 and FP.
        // func_80012EA0_landmap does exactly that.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147561120u);
    }

    /// <summary>
    /// Finishes an empty slot: V0 must be the table pointer on entry. It then advances S2, S6 and
    /// FP and either builds the next location or, once S6 reaches 21, restores the frame saved by
    /// func_80012C48 and sets the ready word to 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012E90_landmap(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V1 = c.S6 << 2;
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.V0 + 124u, 0u);
        c.S2 = c.S2 + 36u;
        c.S6 = c.S6 + 1u;
        c.V0 = (uint) ((int) c.S6 < 21 ? 1 : 0);
        if (c.V0 != 0u) {
            c.FP = c.FP + 36u;
            // Each remaining location nests one more call here, so a full run can go about 21
            // levels deep.
            func_80012C94(c, m);
            return;
        }
        // Discarded by the FP restore below. It is kept so FP ends the same on both exit paths.
        c.FP = c.FP + 36u;
        // 0x80012FF0: lui         $v1, (0x8001B580 >> 16)
        c.V1 = 2147549184u;
        // 0x80012FF4: lw          $ra, 0x34($sp)
        c.RA = a.ReadU32(c.SP + 52u);
        // 0x80012FCC: lw          $fp, 0x30($sp)
        c.FP = a.ReadU32(c.SP + 48u);
        // 0x80012FD0: lw          $s7, 0x2C($sp)
        c.S7 = a.ReadU32(c.SP + 44u);
        // 0x80012FD4: lw          $s6, 0x28($sp)
        c.S6 = a.ReadU32(c.SP + 40u);
        // 0x80012FD8: lw          $s5, 0x24($sp)
        c.S5 = a.ReadU32(c.SP + 36u);
        // 0x80012FDC: lw          $s4, 0x20($sp)
        c.S4 = a.ReadU32(c.SP + 32u);
        // 0x80012FE0: lw          $s3, 0x1C($sp)
        c.S3 = a.ReadU32(c.SP + 28u);
        // 0x80012FE4: lw          $s2, 0x18($sp)
        c.S2 = a.ReadU32(c.SP + 24u);
        // 0x80012FE8: lw          $s1, 0x14($sp)
        c.S1 = a.ReadU32(c.SP + 20u);
        // 0x80012FEC: lw          $s0, 0x10($sp)
        c.S0 = a.ReadU32(c.SP + 16u);
        // 0x80012FF8: addiu       $v0, $zero, 0x1
        c.V0 = 1u;
        // 0x80012FFC: sw          $v0, 0x4F88($v1)
        a.WriteU32(c.V1 + 20360u, c.V0);
        // 0x80013000: addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Continues after a built entry: S1 and S2 were advanced by func_80012C94, so only S6 and FP
    /// move here. The rest matches func_80012E90_landmap.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EA0_landmap(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.S6 = c.S6 + 1u;
        c.V0 = (uint) ((int) c.S6 < 21 ? 1 : 0);
        if (c.V0 != 0u) {
            c.FP = c.FP + 36u;
            func_80012C94(c, m);
            return;
        }
        c.FP = c.FP + 36u;
        // 0x80012FF0: lui         $v1, (0x8001B580 >> 16)
        c.V1 = 2147549184u;
        // 0x80012FF4: lw          $ra, 0x34($sp)
        c.RA = a.ReadU32(c.SP + 52u);
        // 0x80012FCC: lw          $fp, 0x30($sp)
        c.FP = a.ReadU32(c.SP + 48u);
        // 0x80012FD0: lw          $s7, 0x2C($sp)
        c.S7 = a.ReadU32(c.SP + 44u);
        // 0x80012FD4: lw          $s6, 0x28($sp)
        c.S6 = a.ReadU32(c.SP + 40u);
        // 0x80012FD8: lw          $s5, 0x24($sp)
        c.S5 = a.ReadU32(c.SP + 36u);
        // 0x80012FDC: lw          $s4, 0x20($sp)
        c.S4 = a.ReadU32(c.SP + 32u);
        // 0x80012FE0: lw          $s3, 0x1C($sp)
        c.S3 = a.ReadU32(c.SP + 28u);
        // 0x80012FE4: lw          $s2, 0x18($sp)
        c.S2 = a.ReadU32(c.SP + 24u);
        // 0x80012FE8: lw          $s1, 0x14($sp)
        c.S1 = a.ReadU32(c.SP + 20u);
        // 0x80012FEC: lw          $s0, 0x10($sp)
        c.S0 = a.ReadU32(c.SP + 16u);
        // 0x80012FF8: addiu       $v0, $zero, 0x1
        c.V0 = 1u;
        // 0x80012FFC: sw          $v0, 0x4F88($v1)
        a.WriteU32(c.V1 + 20360u, c.V0);
        // 0x80013000: addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012EEC(CpuContext c, IMemory m) {
        LandMapPatch.func_80012EEC(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012F58_landmap(CpuContext c, IMemory m) {
        LandMapPatch.func_80012F58_landmap(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800132A4_landmap(CpuContext c, IMemory m) {
        LandMapPatch.func_800132A4_landmap(c, m);
    }
}
