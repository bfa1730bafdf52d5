using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Steps through the command list of the state record whose address is the word at GP+1192. At
    /// that record, +44 points to the current command and +42 holds its 16-bit index. A command is
    /// a run of 4-byte words: byte 0 is its code and byte 1 its signed length in words. S1, S2 and
    /// S3 must be set by the caller. A 56-byte frame with RA and S0–S3 saved at SP+32..48 must
    /// already be in place, because this routine pops it without pushing it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033C30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Byte 2 of the current command, read signed, gates the check below; any nonzero value
        // skips it.
        c.V0 = a.ReadU32(c.GP + 1192);
        // func_80033C34:    lw          $v0, 0x2c($v0)
        c.V0 = a.ReadU32(c.V0 + 44);
        // func_80033C38:    lb          $v0, 0x2($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0 + 2));
        // func_80033C3C:    bnez        $v0, L_80033C88
        if (c.V0 == 0x0)
        {
            // Any halfword at +30 other than 4 leads to the func_80027F40 call with A0 = 1. The
            // value 4 falls through with nothing done.
            c.A1 = 528482304;
            c.A1 = a.ReadU32(c.A1 + 164);
            // func_80033C48:    lw          $v0, 0x8($a1)
            c.V0 = a.ReadU32(c.A1 + 8);
            // func_80033C4C:    lhu         $v1, 0x1e($v0)
            c.V1 = a.ReadU16(c.V0 + 30);
            // func_80033C50:    beqz        $v1, L_80033C60
            if (c.V1 == 0x0)
            {
                // func_80033C54:    addiu       $v0, $zero, 0x4
                c.V0 = 4;
                c.A0 = 1;
                c.RA = 2147695748;
                func_80027F40(c, m);
            }
            else
            {
                // func_80033C58:    addiu       $v0, $zero, 0x4
                c.V0 = 4;
                // func_80033C5C:    beq         $v1, $v0, L_80033C88
                if (c.V1 != c.V0)
                {
                    // func_80033C60:    addiu       $a0, $zero, 0x1
                    c.A0 = 1;
                    // RA is set before each call so that any callee saving it to the emulated
                    // stack stores this value.
                    c.RA = 2147695748;
                    // func_80033C64:    jal         func_80027F40
                    func_80027F40(c, m);
                }
            }
        }
        // func_80033C88:    beqz        $s1, L_80033CB4
        // func_80033C8C:    beq         $s1, $s3, L_80033CB4
        if (c.S1 != 0x0 && c.S1 == c.S3)
        {
            // S1 nonzero and equal to S3 moves to the next command: the index goes up by 1 and the
            // pointer by the length byte × 4. A length of 3 moves 12 bytes. The byte is signed, so
            // 0xFE moves back 8. An index of 65535 stores back as 0.
            c.A0 = a.ReadU32(c.GP + 1192);
            // func_80033C94:    lhu         $v0, 0x2a($a0)
            c.V0 = a.ReadU16(c.A0 + 42);
            // func_80033C98:    lw          $v1, 0x2c($a0)
            c.V1 = a.ReadU32(c.A0 + 44);
            // func_80033C9C:    addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            // func_80033CA0:    sh          $v0, 0x2a($a0)
            a.WriteU16(c.A0 + 42, (ushort)c.V0);
            // func_80033CA4:    lb          $v0, 0x1($v1)
            c.V0 = (uint)((sbyte)a.ReadU8(c.V1 + 1));
            // func_80033CA8:    sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // func_80033CB0:    addu        $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44, c.V1);
        }
        else
        {
            // Any other nonzero S1 is a relative jump: func_80033EA8 rewinds and walks to index
            // (counter read signed) + S1. A counter of 65535 counts as −1, so S1 = 1 lands on
            // index 0.
            if (c.S1 != 0x0)
            {
                c.V0 = a.ReadU32(c.GP + 1192);
                // func_80033CB8:    lh          $a0, 0x2a($v0)
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 42);
                // func_80033CBC:    addu        $a0, $a0, $s1
                c.A0 = c.A0 + c.S1;
                c.RA = 2147696188;
                // func_80033CC0:    jal         func_80033EA8
                func_80033EA8(c, m);
            }
            // S1 becomes 1 on every path except the single step, including S1 = 0, where nothing
            // moved.
            c.S1 = 1;
        }
        // func_80033CE0:    slti        $v0, $s2, 0x1
        // func_80033CE4:    beqz        $v0, L_80033D10
        if ((int)c.S2 > 0)
        {
            // func_80033CE8:    jal         func_80032F3C
            func_80032F3C(c, m);
            // This exit skips the register restore and stack pop below. func_80032F3C therefore
            // runs with the 56-byte frame still pushed and S0–S3 not yet reloaded. S2 is tested as
            // signed, so a value with the top bit set takes the normal path.
            return;
        }
        // Bit 0x8 of the halfword at +36 is set only when the command now current, after the move
        // above, has code 0. It is never cleared here.
        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033CF0:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033CF4:    lb          $v0, 0x0($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        // func_80033CF8:    bnez        $v0, L_80033D10
        if (c.V0 == 0x0)
        {
            // func_80033CFC:    lhu         $v0, 0x24($v1)
            c.V0 = a.ReadU16(c.V1 + 36);
            // func_80033D00:    ori         $v0, $v0, 0x8
            c.V0 = c.V0 | 0x8;
            // func_80033D04:    sh          $v0, 0x24($v1)
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        // func_80033C30 (and each routine here that repeats this finish) passes func_800A39D4 the
        // word at GP+1172 and the halfword at +26, sign-extended. A halfword of 65535 arrives as
        // 0xFFFFFFFF.
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        // func_80033D18:    lh          $a1, 0x1a($v0)
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        // func_80033D1C:    jal         func_800A39D4
        func_800A39D4(c, m);
        // func_80033D20:    lw          $ra, 0x30($sp)
        c.RA = a.ReadU32(c.SP + 48);
        // func_80033D24:    lw          $s3, 0x2c($sp)
        c.S3 = a.ReadU32(c.SP + 44);
        // func_80033D28:    lw          $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40);
        // func_80033D2C:    lw          $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36);
        // func_80033D30:    lw          $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32);
        // func_80033D34:    jr          $ra
        // func_80033D38:    addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Edits the flags of the object reached from the root record (address in the word at 528482304
    /// + 164) through +116, then +8, then +20, then its first word. After that it runs the same
    /// step and finish as func_80033C30.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033C8C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A0 = 528482304;
        // Bits 1–5 (mask 0x3E) of the object's halfword at +14 are cleared first, and then the
        // command's halfword at byte 2 is ORed in. Bits of that halfword outside 0x3E add to what
        // was already set rather than replacing it. For example, flags 0x0037 with argument 0x0008
        // become 0x0009.
        c.A0 = a.ReadU32(c.A0 + 164);
        // func_80033C94:    lw          $v0, 0x74($a0)
        c.V0 = a.ReadU32(c.A0 + 116);
        // func_80033C98:    lw          $v0, 0x8($v0)
        c.V0 = a.ReadU32(c.V0 + 8);
        // func_80033C9C:    lw          $v0, 0x14($v0)
        c.V0 = a.ReadU32(c.V0 + 20);
        // func_80033CA0:    lw          $v1, 0x0($v0)
        c.V1 = a.ReadU32(c.V0);
        // func_80033CA4:    lhu         $v0, 0xe($v1)
        c.V0 = a.ReadU16(c.V1 + 14);
        // func_80033CA8:    andi        $v0, $v0, 0xffc1
        c.V0 = c.V0 & 0xFFC1;
        // func_80033CAC:    sh          $v0, 0xe($v1)
        a.WriteU16(c.V1 + 14, (ushort)c.V0);
        // func_80033CB0:    lw          $v0, 0x74($a0)
        c.V0 = a.ReadU32(c.A0 + 116);
        // func_80033CB4:    lw          $v0, 0x8($v0)
        c.V0 = a.ReadU32(c.V0 + 8);
        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033CBC:    lw          $v0, 0x14($v0)
        c.V0 = a.ReadU32(c.V0 + 20);
        // func_80033CC0:    lw          $v1, 0x2c($v1)
        c.V1 = a.ReadU32(c.V1 + 44);
        // func_80033CC4:    lw          $a0, 0x0($v0)
        c.A0 = a.ReadU32(c.V0);
        // func_80033CC8:    lhu         $v1, 0x2($v1)
        c.V1 = a.ReadU16(c.V1 + 2);
        // func_80033CCC:    lhu         $v0, 0xe($a0)
        c.V0 = a.ReadU16(c.A0 + 14);
        // func_80033CD0:    or          $v0, $v0, $v1
        c.V0 = c.V0 | c.V1;
        // func_80033CD4:    sh          $v0, 0xe($a0)
        a.WriteU16(c.A0 + 14, (ushort)c.V0);
        // func_80033CD8:    beqz        $s1, L_80033D04
        // func_80033CDC:    beq         $s1, $s3, L_80033D04
        if (c.S1 != 0x0 && c.S1 == c.S3)
        {
            c.A0 = a.ReadU32(c.GP + 1192);
            // func_80033CE4:    lhu         $v0, 0x2a($a0)
            c.V0 = a.ReadU16(c.A0 + 42);
            // func_80033CE8:    lw          $v1, 0x2c($a0)
            c.V1 = a.ReadU32(c.A0 + 44);
            // func_80033CEC:    addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            // func_80033CF0:    sh          $v0, 0x2a($a0)
            a.WriteU16(c.A0 + 42, (ushort)c.V0);
            // func_80033CF4:    lb          $v0, 0x1($v1)
            c.V0 = (uint)((sbyte)a.ReadU8(c.V1 + 1));
            // func_80033CF8:    sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // func_80033D00:    addu        $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44, c.V1);
        }
        else
        {
            if (c.S1 != 0x0)
            {
                c.V0 = a.ReadU32(c.GP + 1192);
                // func_80033D08:    lh          $a0, 0x2a($v0)
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 42);
                // func_80033D0C:    addu        $a0, $a0, $s1
                c.A0 = c.A0 + c.S1;
                c.RA = 2147696188;
                // func_80033D10:    jal         func_80033EA8
                func_80033EA8(c, m);
            }
            c.S1 = 1;
        }
        // func_80033D30:    slti        $v0, $s2, 0x1
        // func_80033D34:    beqz        $v0, L_80033D60
        if ((int)c.S2 > 0)
        {
            // func_80033D38:    jal         func_80032F3C
            func_80032F3C(c, m);
            return;
        }
        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033D40:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033D44:    lb          $v0, 0x0($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        // func_80033D48:    bnez        $v0, L_80033D60
        if (c.V0 == 0x0)
        {
            // func_80033D4C:    lhu         $v0, 0x24($v1)
            c.V0 = a.ReadU16(c.V1 + 36);
            // func_80033D50:    ori         $v0, $v0, 0x8
            c.V0 = c.V0 | 0x8;
            // func_80033D54:    sh          $v0, 0x24($v1)
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        // func_80033D68:    lh          $a1, 0x1a($v0)
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        // func_80033D6C:    jal         func_800A39D4
        func_800A39D4(c, m);
        // func_80033D70:    lw          $ra, 0x30($sp)
        c.RA = a.ReadU32(c.SP + 48);
        // func_80033D74:    lw          $s3, 0x2c($sp)
        c.S3 = a.ReadU32(c.SP + 44);
        // func_80033D78:    lw          $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40);
        // func_80033D7C:    lw          $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36);
        // func_80033D80:    lw          $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32);
        // func_80033D84:    jr          $ra
        // func_80033D88:    addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Colour command. When bit 0x10000000 of the root record's word at +84 is set, the whole
    /// colour step is skipped and only the shared step and finish run.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033CFC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A0 = 528482304;
        c.A0 = a.ReadU32(c.A0 + 164);
        // func_80033D04:    lw          $v0, 0x54($a0)
        c.V0 = a.ReadU32(c.A0 + 84);
        // func_80033D08:    lui         $v1, 0x1000
        c.V1 = 268435456;
        // func_80033D0C:    and         $v0, $v0, $v1
        c.V0 = c.V0 & c.V1;
        // func_80033D10:    bnez        $v0, L_80033D80
        if (c.V0 == 0x0)
        {
            // func_80033D14:    lw          $v0, 0x74($a0)
            c.V0 = a.ReadU32(c.A0 + 116);
            // func_80033D18:    beqz        $v0, L_80033D34
            if (c.V0 != 0x0)
            {
                // func_80033D1C:    lw          $v0, 0x8($v0)
                c.V0 = a.ReadU32(c.V0 + 8);
                // func_80033D20:    lw          $v0, 0x14($v0)
                c.V0 = a.ReadU32(c.V0 + 20);
                // func_80033D24:    lw          $v1, 0x0($v0)
                c.V1 = a.ReadU32(c.V0);
                // func_80033D28:    lhu         $v0, 0xe($v1)
                c.V0 = a.ReadU16(c.V1 + 14);
                // func_80033D2C:    ori         $v0, $v0, 0x10
                c.V0 = c.V0 | 0x10;
                // func_80033D30:    sh          $v0, 0xe($v1)
                a.WriteU16(c.V1 + 14, (ushort)c.V0);
                // func_80033D34:    lw          $v0, 0x74($a0)
                c.V0 = a.ReadU32(c.A0 + 116);
                // func_80033D38:    lw          $v0, 0x8($v0)
                c.V0 = a.ReadU32(c.V0 + 8);
                // func_80033D3C:    lw          $v0, 0x14($v0)
                c.V0 = a.ReadU32(c.V0 + 20);
                // func_80033D40:    lw          $a0, 0x0($v0)
                c.A0 = a.ReadU32(c.V0);
                c.RA = 2147695992;
                // func_80033D44:    jal         func_8003BAF0
                func_8003BAF0(c, m);
                // V1 is reloaded because the call can change it, and the colour step needs the
                // state pointer.
                c.V1 = a.ReadU32(c.GP + 1192);
            }
            else
            {
                // When the root record's word at +116 is zero, the object step is skipped, but the
                // colour call below still runs.
                c.V1 = a.ReadU32(c.GP + 1192);
            }
            // func_80033D4C:    lw          $v0, 0x2c($v1)
            c.V0 = a.ReadU32(c.V1 + 44);
            // func_80033D50:    lbu         $v0, 0x2($v0)
            c.V0 = a.ReadU8(c.V0 + 2);
            // func_80033D54:    sb          $v0, 0x1a($sp)
            a.WriteU8(c.SP + 26, (byte)c.V0);
            // func_80033D58:    sb          $v0, 0x19($sp)
            a.WriteU8(c.SP + 25, (byte)c.V0);
            // func_80033D5C:    sb          $v0, 0x18($sp)
            a.WriteU8(c.SP + 24, (byte)c.V0);
            // func_80033D60:    lw          $v0, 0x2c($v1)
            c.V0 = a.ReadU32(c.V1 + 44);
            // func_80033D64:    addiu       $a0, $zero, 0x2
            c.A0 = 2;
            // func_80033D68:    lb          $a2, 0x3($v0)
            c.A2 = (uint)((sbyte)a.ReadU8(c.V0 + 3));
            // func_80033D6C:    addiu       $a1, $sp, 0x18
            c.A1 = c.SP + 24;
            // Byte 2, read unsigned, fills all three bytes at SP+24..26, so the three colour
            // components passed are equal; a byte of 128 gives 128, 128, 128. SP+27 is not
            // written. These bytes lie in the frame this routine expects to be already pushed. A0
            // = 2 and the signed byte 3 are passed along with them.
            c.RA = 2147696048;
            // func_80033D70:    jal         func_8004B54C
            func_8004B54C(c, m);
        }
        // func_80033D80:    beqz        $s1, L_80033DAC
        // func_80033D84:    beq         $s1, $s3, L_80033DAC
        if (c.S1 != 0x0 && c.S1 == c.S3)
        {
            c.A0 = a.ReadU32(c.GP + 1192);
            // func_80033D8C:    lhu         $v0, 0x2a($a0)
            c.V0 = a.ReadU16(c.A0 + 42);
            // func_80033D90:    lw          $v1, 0x2c($a0)
            c.V1 = a.ReadU32(c.A0 + 44);
            // func_80033D94:    addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            // func_80033D98:    sh          $v0, 0x2a($a0)
            a.WriteU16(c.A0 + 42, (ushort)c.V0);
            // func_80033D9C:    lb          $v0, 0x1($v1)
            c.V0 = (uint)((sbyte)a.ReadU8(c.V1 + 1));
            // func_80033DA0:    sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // func_80033DA8:    addu        $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44, c.V1);
        }
        else
        {
            if (c.S1 != 0x0)
            {
                c.V0 = a.ReadU32(c.GP + 1192);
                // func_80033DB0:    lh          $a0, 0x2a($v0)
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 42);
                // func_80033DB4:    addu        $a0, $a0, $s1
                c.A0 = c.A0 + c.S1;
                c.RA = 2147696188;
                // func_80033DB8:    jal         func_80033EA8
                func_80033EA8(c, m);
            }
            c.S1 = 1;
        }
        // func_80033DD8:    slti        $v0, $s2, 0x1
        // func_80033DDC:    beqz        $v0, L_80033E08
        if ((int)c.S2 > 0)
        {
            // func_80033DE0:    jal         func_80032F3C
            func_80032F3C(c, m);
            return;
        }
        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033DE8:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033DEC:    lb          $v0, 0x0($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        // func_80033DF0:    bnez        $v0, L_80033E08
        if (c.V0 == 0x0)
        {
            // func_80033DF4:    lhu         $v0, 0x24($v1)
            c.V0 = a.ReadU16(c.V1 + 36);
            // func_80033DF8:    ori         $v0, $v0, 0x8
            c.V0 = c.V0 | 0x8;
            // func_80033DFC:    sh          $v0, 0x24($v1)
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        // func_80033E10:    lh          $a1, 0x1a($v0)
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        // func_80033E14:    jal         func_800A39D4
        func_800A39D4(c, m);
        // func_80033E18:    lw          $ra, 0x30($sp)
        c.RA = a.ReadU32(c.SP + 48);
        // func_80033E1C:    lw          $s3, 0x2c($sp)
        c.S3 = a.ReadU32(c.SP + 44);
        // func_80033E20:    lw          $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40);
        // func_80033E24:    lw          $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36);
        // func_80033E28:    lw          $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32);
        // func_80033E2C:    jr          $ra
        // func_80033E30:    addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Queues a callback. Command word 1 (+4) goes to state +72 as the function address, and word 2
    /// (+8) goes to +76 as its argument. func_80033F30 later calls it and clears it. An entry
    /// queued earlier that has not yet run is overwritten.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033DB8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033DBC:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033DC0:    lw          $a0, 0x2c($v1)
        c.A0 = a.ReadU32(c.V1 + 44);
        // func_80033DC4:    lw          $v0, 0x4($v0)
        c.V0 = a.ReadU32(c.V0 + 4);
        // func_80033DC8:    sw          $v0, 0x48($v1)
        a.WriteU32(c.V1 + 72, c.V0);
        // func_80033DCC:    lw          $v0, 0x8($a0)
        c.V0 = a.ReadU32(c.A0 + 8);
        // func_80033DD0:    sw          $v0, 0x4c($v1)
        a.WriteU32(c.V1 + 76, c.V0);
        // func_80033DD4:    beqz        $s1, L_80033E00
        // func_80033DD8:    beq         $s1, $s3, L_80033E00
        if (c.S1 != 0x0 && c.S1 == c.S3)
        {
            c.A0 = a.ReadU32(c.GP + 1192);
            // func_80033DE0:    lhu         $v0, 0x2a($a0)
            c.V0 = a.ReadU16(c.A0 + 42);
            // func_80033DE4:    lw          $v1, 0x2c($a0)
            c.V1 = a.ReadU32(c.A0 + 44);
            // func_80033DE8:    addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            // func_80033DEC:    sh          $v0, 0x2a($a0)
            a.WriteU16(c.A0 + 42, (ushort)c.V0);
            // func_80033DF0:    lb          $v0, 0x1($v1)
            c.V0 = (uint)((sbyte)a.ReadU8(c.V1 + 1));
            // func_80033DF4:    sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // func_80033DFC:    addu        $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44, c.V1);
        }
        else
        {
            if (c.S1 != 0x0)
            {
                c.V0 = a.ReadU32(c.GP + 1192);
                // func_80033E04:    lh          $a0, 0x2a($v0)
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 42);
                // func_80033E08:    addu        $a0, $a0, $s1
                c.A0 = c.A0 + c.S1;
                c.RA = 2147696188;
                // func_80033E0C:    jal         func_80033EA8
                func_80033EA8(c, m);
            }
            c.S1 = 1;
        }
        // func_80033E2C:    slti        $v0, $s2, 0x1
        // func_80033E30:    beqz        $v0, L_80033E5C
        if ((int)c.S2 > 0)
        {
            // func_80033E34:    jal         func_80032F3C
            func_80032F3C(c, m);
            return;
        }
        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033E3C:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033E40:    lb          $v0, 0x0($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        // func_80033E44:    bnez        $v0, L_80033E5C
        if (c.V0 == 0x0)
        {
            // func_80033E48:    lhu         $v0, 0x24($v1)
            c.V0 = a.ReadU16(c.V1 + 36);
            // func_80033E4C:    ori         $v0, $v0, 0x8
            c.V0 = c.V0 | 0x8;
            // func_80033E50:    sh          $v0, 0x24($v1)
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        // func_80033E64:    lh          $a1, 0x1a($v0)
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        // func_80033E68:    jal         func_800A39D4
        func_800A39D4(c, m);
        // func_80033E6C:    lw          $ra, 0x30($sp)
        c.RA = a.ReadU32(c.SP + 48);
        // func_80033E70:    lw          $s3, 0x2c($sp)
        c.S3 = a.ReadU32(c.SP + 44);
        // func_80033E74:    lw          $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40);
        // func_80033E78:    lw          $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36);
        // func_80033E7C:    lw          $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32);
        // func_80033E80:    jr          $ra
        // func_80033E84:    addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033DE0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // func_80033DE0:    jal         func_80033F30
        c.RA = 2147696104;
        // The queued callback runs before the step, so it fires while the command pointer still
        // points at this command.
        func_80033F30(c, m);
        if (c.S1 != 0x0 && c.S1 == c.S3)
        {
            c.A0 = a.ReadU32(c.GP + 1192);
            c.V0 = a.ReadU16(c.A0 + 42);
            c.V1 = a.ReadU32(c.A0 + 44);
            c.V0 = c.V0 + 1;
            a.WriteU16(c.A0 + 42, (ushort)c.V0);
            c.V0 = (uint)((sbyte)a.ReadU8(c.V1 + 1));
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44, c.V1);
        }
        else
        {
            if (c.S1 != 0x0)
            {
                c.V0 = a.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 2147696188;
                func_80033EA8(c, m);
            }
            c.S1 = 1;
        }
        if ((int)c.S2 > 0)
        {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = a.ReadU32(c.GP + 1192);
        c.V0 = a.ReadU32(c.V1 + 44);
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        if (c.V0 == 0x0)
        {
            c.V0 = a.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 0x8;
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        func_800A39D4(c, m);
        c.RA = a.ReadU32(c.SP + 48);
        c.S3 = a.ReadU32(c.SP + 44);
        c.S2 = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Only the shared step and finish of func_80033C30, with no work of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033DE8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // func_80033DE8:    beqz        $s1, L_80033E14
        // func_80033DEC:    beq         $s1, $s3, L_80033E14
        if (c.S1 != 0x0 && c.S1 == c.S3)
        {
            c.A0 = a.ReadU32(c.GP + 1192);
            // func_80033DF4:    lhu         $v0, 0x2a($a0)
            c.V0 = a.ReadU16(c.A0 + 42);
            // func_80033DF8:    lw          $v1, 0x2c($a0)
            c.V1 = a.ReadU32(c.A0 + 44);
            // func_80033DFC:    addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            // func_80033E00:    sh          $v0, 0x2a($a0)
            a.WriteU16(c.A0 + 42, (ushort)c.V0);
            // func_80033E04:    lb          $v0, 0x1($v1)
            c.V0 = (uint)((sbyte)a.ReadU8(c.V1 + 1));
            // func_80033E08:    sll         $v0, $v0, 2
            c.V0 = c.V0 << 2;
            // func_80033E10:    addu        $v1, $v1, $v0
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44, c.V1);
        }
        else
        {
            if (c.S1 != 0x0)
            {
                c.V0 = a.ReadU32(c.GP + 1192);
                // func_80033E18:    lh          $a0, 0x2a($v0)
                c.A0 = (uint)(short)a.ReadU16(c.V0 + 42);
                // func_80033E1C:    addu        $a0, $a0, $s1
                c.A0 = c.A0 + c.S1;
                c.RA = 2147696188;
                // func_80033E20:    jal         func_80033EA8
                func_80033EA8(c, m);
            }
            c.S1 = 1;
        }
        // func_80033E40:    slti        $v0, $s2, 0x1
        // func_80033E44:    beqz        $v0, L_80033E70
        if ((int)c.S2 > 0)
        {
            // func_80033E48:    jal         func_80032F3C
            func_80032F3C(c, m);
            return;
        }
        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033E50:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033E54:    lb          $v0, 0x0($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        // func_80033E58:    bnez        $v0, L_80033E70
        if (c.V0 == 0x0)
        {
            // func_80033E5C:    lhu         $v0, 0x24($v1)
            c.V0 = a.ReadU16(c.V1 + 36);
            // func_80033E60:    ori         $v0, $v0, 0x8
            c.V0 = c.V0 | 0x8;
            // func_80033E64:    sh          $v0, 0x24($v1)
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        // func_80033E78:    lh          $a1, 0x1a($v0)
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        // func_80033E7C:    jal         func_800A39D4
        func_800A39D4(c, m);
        // func_80033E80:    lw          $ra, 0x30($sp)
        c.RA = a.ReadU32(c.SP + 48);
        // func_80033E84:    lw          $s3, 0x2c($sp)
        c.S3 = a.ReadU32(c.SP + 44);
        // func_80033E88:    lw          $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40);
        // func_80033E8C:    lw          $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36);
        // func_80033E90:    lw          $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32);
        // func_80033E94:    jr          $ra
        // func_80033E98:    addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56;
        return;
    }

    /// <summary>
    /// Finish without a step and without the S2 hand-off: the code-0 flag check, the func_800A39D4
    /// call and the frame pop.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033E48(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V1 = a.ReadU32(c.GP + 1192);
        // func_80033E4C:    lw          $v0, 0x2c($v1)
        c.V0 = a.ReadU32(c.V1 + 44);
        // func_80033E50:    lb          $v0, 0x0($v0)
        c.V0 = (uint)((sbyte)a.ReadU8(c.V0));
        // func_80033E54:    bnez        $v0, L_80033E70
        if (c.V0 == 0x0)
        {
            // func_80033E58:    lhu         $v0, 0x24($v1)
            c.V0 = a.ReadU16(c.V1 + 36);
            // func_80033E5C:    ori         $v0, $v0, 0x8
            c.V0 = c.V0 | 0x8;
            // func_80033E60:    sh          $v0, 0x24($v1)
            a.WriteU16(c.V1 + 36, (ushort)c.V0);
        }
        c.V0 = a.ReadU32(c.GP + 1192);
        c.A0 = a.ReadU32(c.GP + 1172);
        // func_80033E78:    lh          $a1, 0x1a($v0)
        c.A1 = (uint)(short)a.ReadU16(c.V0 + 26);
        c.RA = 2147696268;
        // func_80033E7C:    jal         func_800A39D4
        func_800A39D4(c, m);
        // func_80033E80:    lw          $ra, 0x30($sp)
        c.RA = a.ReadU32(c.SP + 48);
        // func_80033E84:    lw          $s3, 0x2c($sp)
        c.S3 = a.ReadU32(c.SP + 44);
        // func_80033E88:    lw          $s2, 0x28($sp)
        c.S2 = a.ReadU32(c.SP + 40);
        // func_80033E8C:    lw          $s1, 0x24($sp)
        c.S1 = a.ReadU32(c.SP + 36);
        // func_80033E90:    lw          $s0, 0x20($sp)
        c.S0 = a.ReadU32(c.SP + 32);
        // func_80033E94:    jr          $ra
        // func_80033E98:    addiu       $sp, $sp, 0x38
        c.SP = c.SP + 56;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033EA8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // func_80033EA8:    move        $a1, $a0
        c.A1 = c.A0;
        // The counter at +42 is set straight to the target index, stored as 16 bits. The command
        // pointer at +44 is rewound to the start address held at +48. The walk below only moves
        // the pointer.
        c.A0 = a.ReadU32(c.GP + 1192);
        // func_80033EB0:    lw          $v0, 0x30($a0)
        c.V0 = a.ReadU32(c.A0 + 48);
        // func_80033EB4:    move        $v1, $a1
        c.V1 = c.A1;
        // func_80033EB8:    sh          $a1, 0x2a($a0)
        a.WriteU16(c.A0 + 42, (ushort)c.A1);
        // func_80033EBC:    addiu       $a1, $a1, -0x1
        c.A1 = c.A1 - 1;
        // func_80033EC4:    sw          $v0, 0x2c($a0)
        a.WriteU32(c.A0 + 44, c.V0);
        // An index of 0 leaves the pointer at the list start and the counter at 0.
        if (c.V1 == 0x0)
        {
            return;
        }
        c.A2 = c.A0;
        // Skips exactly A0 commands from the start. A1 begins at A0 − 1, and the break comes after
        // the advance made when A1 reaches 0. For A0 = 3 with lengths of 2, 1 and 4 words, the
        // pointer ends 28 bytes past the start.
        for (;;)
        {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.A2 + 44);
            c.A0 = c.A1;
            c.V1 = (uint)((sbyte)a.ReadU8(c.V0 + 1));
            c.A1 = c.A1 - 1;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            if (c.A0 == 0x0)
            {
                break;
            }
            a.WriteU32(c.A2 + 44, c.V0);
        }
        a.WriteU32(c.A2 + 44, c.V0);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033EF8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.A2 = a.ReadU32(c.GP + 1192);
        // func_80033EFC:    addiu       $a3, $zero, 0x2f
        c.A3 = 47;
        // The scan stops only after stepping past a command whose byte 0 is 47, so the list must
        // contain one at or after the current command. The counter rises once for each command
        // passed, including the 47 command. The pointer ends on the command that follows it.
        for (;;)
        {
            Interrupts.Poll(c, m);
            // func_80033F00:    lw          $a0, 0x2c($a2)
            c.A0 = a.ReadU32(c.A2 + 44);
            // func_80033F04:    lhu         $v0, 0x2a($a2)
            c.V0 = a.ReadU16(c.A2 + 42);
            // func_80033F08:    lb          $a1, 0x0($a0)
            c.A1 = (uint)((sbyte)a.ReadU8(c.A0));
            // func_80033F0C:    lb          $v1, 0x1($a0)
            c.V1 = (uint)((sbyte)a.ReadU8(c.A0 + 1));
            // func_80033F10:    addiu       $v0, $v0, 0x1
            c.V0 = c.V0 + 1;
            // func_80033F14:    sh          $v0, 0x2a($a2)
            a.WriteU16(c.A2 + 42, (ushort)c.V0);
            // func_80033F18:    sll         $v1, $v1, 2
            c.V1 = c.V1 << 2;
            // func_80033F20:    addu        $a0, $a0, $v1
            c.A0 = c.A0 + c.V1;
            // func_80033F1C:    bne         $a1, $a3, L_80033F00
            if (c.A1 == c.A3)
            {
                break;
            }
            a.WriteU32(c.A2 + 44, c.A0);
        }
        a.WriteU32(c.A2 + 44, c.A0);
    }

    /// <summary>
    /// Runs the queued callback, if there is one: the address comes from state +72, and the
    /// argument from +76 is passed in A0. It pushes its own 24-byte frame to keep RA across the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033F30(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = a.ReadU32(c.GP + 1192);
        // func_80033F34:    addiu       $sp, $sp, -0x18
        c.SP = c.SP - 24;
        // func_80033F38:    sw          $ra, 0x10($sp)
        a.WriteU32(c.SP + 16, c.RA);
        // func_80033F3C:    lw          $v1, 0x48($v0)
        c.V1 = a.ReadU32(c.V0 + 72);
        // func_80033F40:    beqz        $v1, L_80033F70
        if (c.V1 != 0x0)
        {
            // func_80033F44:    lw          $a0, 0x4c($v0)
            c.A0 = a.ReadU32(c.V0 + 76);
            c.RA = 2147696472;
            // func_80033F48:    jalr        $v1
            Dispatcher.Call(c, m, c.V1);
            // The state pointer is reloaded because the callback can change V0. The slot at +72 is
            // cleared only after the callback returns, so any entry the callback queues itself is
            // wiped here.
            c.V0 = a.ReadU32(c.GP + 1192);
            // func_80033F54:    sw          $zero, 0x48($v0)
            a.WriteU32(c.V0 + 72, 0);
        }
        // func_80033F58:    lw          $ra, 0x10($sp)
        c.RA = a.ReadU32(c.SP + 16);
        // func_80033F5C:    addiu       $sp, $sp, 0x18
        c.SP = c.SP + 24;
        // func_80033F60:    jr          $ra
        return;
    }

    /// <summary>
    /// Walks the chain of linked parts starting at the object at root record +116 and following
    /// each +96 link, and writes a block into each linked part at +100. A0 points to one byte per
    /// part, indexed from 0. A1 points to three words, of which only the low halfwords are used.
    /// The starting object itself is never written. Saves RA and S0–S6 in a 160-byte frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80033F74(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        c.V0 = 528482304;
        c.V0 = a.ReadU32(c.V0 + 164);
        // func_80033F7C:    addiu       $sp, $sp, -0xa0
        c.SP = c.SP - 160;
        // func_80033F80:    sw          $s6, 0x98($sp)
        a.WriteU32(c.SP + 152, c.S6);
        // func_80033F84:    move        $s6, $a0
        c.S6 = c.A0;
        // func_80033F88:    sw          $ra, 0x9c($sp)
        a.WriteU32(c.SP + 156, c.RA);
        // func_80033F8C:    sw          $s5, 0x94($sp)
        a.WriteU32(c.SP + 148, c.S5);
        // func_80033F90:    sw          $s4, 0x90($sp)
        a.WriteU32(c.SP + 144, c.S4);
        // func_80033F94:    sw          $s3, 0x8c($sp)
        a.WriteU32(c.SP + 140, c.S3);
        // func_80033F98:    sw          $s2, 0x88($sp)
        a.WriteU32(c.SP + 136, c.S2);
        // func_80033F9C:    sw          $s1, 0x84($sp)
        a.WriteU32(c.SP + 132, c.S1);
        // func_80033FA0:    sw          $s0, 0x80($sp)
        a.WriteU32(c.SP + 128, c.S0);
        // func_80033FA4:    lw          $s2, 0x74($v0)
        c.S2 = a.ReadU32(c.V0 + 116);
        // The low halfwords of the words at A1, A1+4 and A1+8 pack into three halfwords at SP+88;
        // a word of 70000 keeps 4464. The block at SP+96 given to func_800A7C4C is then passed to
        // the calls for every part.
        c.V0 = a.ReadU16(c.A1);
        // func_80033FAC:    addiu       $a0, $sp, 0x58
        c.A0 = c.SP + 88;
        // func_80033FB4:    sh          $v0, 0x58($sp)
        a.WriteU16(c.SP + 88, (ushort)c.V0);
        c.V0 = a.ReadU16(c.A1 + 4);
        // func_80033FBC:    addiu       $s0, $sp, 0x60
        c.S0 = c.SP + 96;
        // func_80033FC4:    sh          $v0, 0x5a($sp)
        a.WriteU16(c.SP + 90, (ushort)c.V0);
        c.V0 = a.ReadU16(c.A1 + 8);
        // func_80033FCC:    move        $a1, $s0
        c.A1 = c.S0;
        // func_80033FD8:    sh          $v0, 0x5c($sp)
        a.WriteU16(c.SP + 92, (ushort)c.V0);
        c.RA = 2147696592;
        // func_80033FD4:    jal         func_800A7C4C
        func_800A7C4C(c, m);
        // func_80033FDC:    lw          $v0, 0x60($s2)
        c.V0 = a.ReadU32(c.S2 + 96);
        // func_80033FE4:    move        $s4, $zero
        c.S4 = 0;
        // With no +96 link, no part is written and the byte list at A0 is never read.
        if (c.V0 != 0x0)
        {
            // func_80033FF0:    addiu       $s5, $sp, 0x30
            c.S5 = c.SP + 48;
            // func_80033FF4:    move        $s3, $s0
            c.S3 = c.S0;
            while (true)
            {
                Interrupts.Poll(c, m);
                // func_80033FF8:    addiu       $a1, $sp, 0x10
                c.A1 = c.SP + 16;
                // func_80033FFC:    addu        $s0, $s6, $s4
                c.S0 = c.S6 + c.S4;
                // func_80034000:    lw          $a0, 0x4($s2)
                c.A0 = a.ReadU32(c.S2 + 4);
                // Both func_800A2860 calls use this part's byte from A0. The first uses the
                // current object's +4 word with A1 = SP+16. The second uses the linked part's +4
                // word with A1 = SP+48.
                c.A3 = a.ReadU8(c.S0);
                // func_80034008:    move        $a2, $zero
                c.A2 = 0;
                // func_8003400C:    jal         func_800A2860
                c.RA = 2147696640;
                func_800A2860(c, m);
                // func_80034010:    move        $a1, $s5
                c.A1 = c.S5;
                // func_80034014:    lw          $v0, 0x60($s2)
                c.V0 = a.ReadU32(c.S2 + 96);
                c.A3 = a.ReadU8(c.S0);
                // func_8003401C:    lw          $a0, 0x4($v0)
                c.A0 = a.ReadU32(c.V0 + 4);
                // func_80034020:    jal         func_800A2860
                // func_80034024:    move        $a2, $zero
                c.A2 = 0;
                c.RA = 2147696664;
                func_800A2860(c, m);
                c.V1 = 528482304;
                c.V1 = a.ReadU32(c.V1 + 164);
                // func_80034030:    lw          $s1, 0x60($s2)
                c.S1 = a.ReadU32(c.S2 + 96);
                // func_80034034:    lw          $v0, 0x10($v1)
                c.V0 = a.ReadU32(c.V1 + 16);
                // Eighteen bytes from root record +16..33 (four words and a halfword) are copied
                // into the linked part at +100..117, and func_800A4CFC later works on that copy.
                // func_800A4880 is given root +16 itself, not the copy.
                a.WriteU32(c.S1 + 100, c.V0);
                // func_8003403C:    lw          $v0, 0x14($v1)
                c.V0 = a.ReadU32(c.V1 + 20);
                c.S0 = c.S1 + 100;
                a.WriteU32(c.S0 + 4, c.V0);
                // func_80034048:    lw          $v0, 0x18($v1)
                c.V0 = a.ReadU32(c.V1 + 24);
                a.WriteU32(c.S0 + 8, c.V0);
                // func_80034054:    lw          $v0, 0x1c($v1)
                c.V0 = a.ReadU32(c.V1 + 28);
                // func_80034058:    move        $a0, $s3
                c.A0 = c.S3;
                a.WriteU32(c.S0 + 12, c.V0);
                c.V0 = a.ReadU16(c.V1 + 32);
                // func_80034064:    move        $a1, $s5
                c.A1 = c.S5;
                a.WriteU16(c.S0 + 16, (ushort)c.V0);
                // func_8003406C:    jal         func_800A4F4C
                c.RA = 2147696740;
                func_800A4F4C(c, m);
                // func_80034070:    move        $a0, $s3
                c.A0 = c.S3;
                // func_80034074:    addiu       $a1, $sp, 0x44
                c.A1 = c.SP + 68;
                // func_80034078:    addiu       $a2, $sp, 0x44
                c.A2 = c.A1;
                // func_8003407C:    jal         func_800A65F8
                c.RA = 2147696756;
                // A1 = A2, so func_800A65F8 rewrites SP+68 in place before the differences below
                // read it.
                func_800A65F8(c, m);
                // func_80034080:    addiu       $a1, $sp, 0x50
                c.A1 = c.SP + 80;
                // func_80034084:    addiu       $a2, $s1, 0x78
                c.A2 = c.S1 + 120;
                // These are the differences of the low halfwords at SP+36/40/44 and SP+68/72/76,
                // stored as 16 bits at SP+80..84; 100 − 300 stores 65336, that is −200.
                // func_800A4880 then receives root +16, this vector and the part's +120.
                c.V0 = a.ReadU16(c.SP + 36);
                c.A0 = 528482304;
                c.A0 = a.ReadU32(c.A0 + 164);
                c.V1 = a.ReadU16(c.SP + 68);
                c.A3 = a.ReadU16(c.SP + 72);
                c.T0 = a.ReadU16(c.SP + 76);
                // func_800340A0:    addiu       $a0, $a0, 0x10
                c.A0 = c.A0 + 16;
                // func_800340A4:    subu        $v0, $v0, $v1
                c.V0 = c.V0 - c.V1;
                // func_800340A8:    sh          $v0, 0x50($sp)
                a.WriteU16(c.SP + 80, (ushort)c.V0);
                c.V0 = a.ReadU16(c.SP + 40);
                c.V1 = a.ReadU16(c.SP + 44);
                // func_800340B4:    subu        $v0, $v0, $a3
                c.V0 = c.V0 - c.A3;
                // func_800340B8:    subu        $v1, $v1, $t0
                c.V1 = c.V1 - c.T0;
                // func_800340BC:    sh          $v0, 0x52($sp)
                a.WriteU16(c.SP + 82, (ushort)c.V0);
                // func_800340C0:    sh          $v1, 0x54($sp)
                a.WriteU16(c.SP + 84, (ushort)c.V1);
                // func_800340C4:    jal         func_800A4880
                c.RA = 2147696828;
                func_800A4880(c, m);
                // func_800340C8:    move        $a0, $s0
                c.A0 = c.S0;
                // func_800340CC:    move        $a1, $s3
                c.A1 = c.S3;
                // func_800340D0:    jal         func_800A4CFC
                c.RA = 2147696840;
                func_800A4CFC(c, m);
                c.A0 = 528482304;
                // The root record's words at +36, +40 and +44 are added, with 32-bit wraparound,
                // to the part's words at +120, +124 and +128 after func_800A4CFC has run. The
                // offset therefore lands on that call's result.
                c.A0 = a.ReadU32(c.A0 + 164);
                // func_800340E0:    lw          $v0, 0x14($s0)
                c.V0 = a.ReadU32(c.S0 + 20);
                // func_800340E8:    lw          $v1, 0x24($a0)
                c.V1 = a.ReadU32(c.A0 + 36);
                // func_800340F0:    addu        $v0, $v0, $v1
                c.V0 = c.V0 + c.V1;
                // func_800340F4:    sw          $v0, 0x14($s0)
                a.WriteU32(c.S0 + 20, c.V0);
                // func_800340F8:    lw          $v0, 0x18($s0)
                c.V0 = a.ReadU32(c.S0 + 24);
                // func_800340FC:    lw          $v1, 0x28($a0)
                c.V1 = a.ReadU32(c.A0 + 40);
                // func_80034104:    addu        $v0, $v0, $v1
                c.V0 = c.V0 + c.V1;
                // func_80034108:    sw          $v0, 0x18($s0)
                a.WriteU32(c.S0 + 24, c.V0);
                // func_8003410C:    lw          $v0, 0x1c($s0)
                c.V0 = a.ReadU32(c.S0 + 28);
                // func_80034110:    lw          $v1, 0x2c($a0)
                c.V1 = a.ReadU32(c.A0 + 44);
                // func_80034118:    addu        $v0, $v0, $v1
                c.V0 = c.V0 + c.V1;
                // func_8003411C:    sw          $v0, 0x1c($s0)
                a.WriteU32(c.S0 + 28, c.V0);
                // func_80034120:    lw          $s2, 0x60($s2)
                c.S2 = a.ReadU32(c.S2 + 96);
                // func_80034128:    lw          $v0, 0x60($s2)
                c.V0 = a.ReadU32(c.S2 + 96);
                // func_8003412C:    beqz        $v0, L_8003413C
                if (c.V0 == 0x0)
                {
                    // The loop stops once the part just written has no +96 link, so the last part
                    // in the chain is still processed. S2 now points at that part, and S4 keeps
                    // the byte index in step with the chain.
                    break;
                }
                // func_80034130:    addiu       $s4, $s4, 0x1
                c.S4 = c.S4 + 1;
            }
            c.S4 = c.S4 + 1;
        }
        // func_800341D4:    lw          $ra, 0x9c($sp)
        c.RA = a.ReadU32(c.SP + 156);
        // func_800341D8:    lw          $s6, 0x98($sp)
        c.S6 = a.ReadU32(c.SP + 152);
        // func_800341DC:    lw          $s5, 0x94($sp)
        c.S5 = a.ReadU32(c.SP + 148);
        // func_800341E0:    lw          $s4, 0x90($sp)
        c.S4 = a.ReadU32(c.SP + 144);
        // func_800341E4:    lw          $s3, 0x8c($sp)
        c.S3 = a.ReadU32(c.SP + 140);
        // func_800341E8:    lw          $s2, 0x88($sp)
        c.S2 = a.ReadU32(c.SP + 136);
        // func_800341EC:    lw          $s1, 0x84($sp)
        c.S1 = a.ReadU32(c.SP + 132);
        // func_800341F0:    lw          $s0, 0x80($sp)
        c.S0 = a.ReadU32(c.SP + 128);
        // func_800341F4:    jr          $ra
        // func_800341F8:    addiu       $sp, $sp, 0xa0
        c.SP = c.SP + 160;
    }
}
