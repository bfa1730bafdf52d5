using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Interrupts;
using Recompiled;

namespace Recompiled;

// Generated C# code for MediEvil_ee from disassembly
public static partial class MediEvil_ee
{
    /// <summary>
    /// Per-frame check of a four-slot collection. The object is the word at 0x1F8600A4 and its data
    /// block is the word at 0x90 of it. A negative timer at 0x62 of the object is cleared to 0
    /// first. While the count halfword at 0x2 of the block is below 4, matching slots are counted.
    /// Once it is 4 or more, the recorded order is judged only while the timer is 0. Saves ra and
    /// s0–s3 in a 0x30-byte frame, and every path leaves through Restore with V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017FA4_ee(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory.
        PSMemory a = (PSMemory)m;
        // lui $a1,0x1f86
        c.A1 = 0x1F860000;
        // lw $v1,0xa4($a1)
        c.V1 = a.ReadU32(c.A1 + 0x000000A4);
        // addiu $sp,$sp,-0x30
        c.SP = c.SP - 0x00000030;
        // sw $ra,0x28($sp)
        a.WriteU32(c.SP + 0x00000028, c.RA);
        // sw $s3,0x24($sp)
        a.WriteU32(c.SP + 0x00000024, c.S3);
        // sw $s2,0x20($sp)
        a.WriteU32(c.SP + 0x00000020, c.S2);
        // sw $s1,0x1c($sp)
        a.WriteU32(c.SP + 0x0000001C, c.S1);
        // sw $s0,0x18($sp)
        a.WriteU32(c.SP + 0x00000018, c.S0);
        // lh $v0,0x62($v1)
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x00000062);
        // lw $s2,0x90($v1)
        c.S2 = a.ReadU32(c.V1 + 0x00000090);
        // bltz $v0,0x80018050
        if ((int)c.V0 < 0)
        {
            // sh $zero,0x62($v1)
            a.WriteU16(c.V1 + 0x00000062, 0);
        }
        // lhu $v0,0x2($s2)
        c.V0 = a.ReadU16(c.S2 + 0x00000002);
        // sltiu $v0,$v0,0x4
        c.V0 = (uint)(c.V0 < 4 ? 1 : 0);
        // beqz $v0,0x8001809c
        if (c.V0 == 0)
        {
            // lui $v0,0x8010
            c.V0 = 0x80100000;
        }
        else
        {
            // lui $v0,0x8010
            c.V0 = 0x80100000;
            // lw $a0,-0x24c4($v0)
            c.A0 = a.ReadU32(c.V0 + 0xFFFFDB3C);
            // lhu $v1,0x64e($a0)
            c.V1 = a.ReadU16(c.A0 + 0x0000064E);
            // ori $v0,$zero,0xffff
            c.V0 = 65535;
            // beq $v1,$v0,0x80018094
            if (c.V1 == c.V0)
            {
                // lui $v1,0x10
                c.V1 = 1048576;
                // 0xFFFF in the halfword at 0x64E ends the frame without touching a slot. The
                // structure's address is the word at 0x80100000 + 0xFFFFDB3C, which wraps in uint
                // arithmetic to 0x800FDB3C.
                goto Restore;
            }
            // lui $v1,0x10
            c.V1 = 1048576;
            // lw $v0,0x530($a0)
            c.V0 = a.ReadU32(c.A0 + 0x00000530);
            // lw $v0,0x50($v0)
            c.V0 = a.ReadU32(c.V0 + 0x00000050);
            // and $v0,$v0,$v1
            c.V0 = c.V0 & c.V1;
            // bnez $v0,0x80018094
            if (c.V0 != 0) goto Restore;
            // lw $v0,0xa4($a1)
            c.V0 = a.ReadU32(c.A1 + 0x000000A4);
            // lh $v0,0x62($v0)
            c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x00000062);
            // bnez $v0,0x80018088
            if (c.V0 != 0)
            {
                // move $s0,$zero
                c.S0 = 0;
                // Counting also stops when bit 0x100000 of the word at 0x50 of the structure at
                // 0x530 is set, or while the timer at 0x62 is non-zero.
                goto Restore;
            }
            // move $s0,$zero
            c.S0 = 0;
            // addiu $s1,$s2,0x204
            c.S1 = c.S2 + 0x00000204;
            // lui $v0,0x8002
            c.V0 = 2147614720;
            // addiu $s3,$v0,-0x52b0
            c.S3 = c.V0 - 0x000052B0;
            // Four slots. S0 is the index 0..3. S1 is the slot word at 0x204 + 40*index (0x204,
            // 0x22C, 0x254, 0x27C). S3 is the table at 0x8001AD50 (0x80020000 - 0x52B0), one byte
            // per slot.
            while (true)
            {
                Poll(c, m);
                // lui $v0,0x8010
                c.V0 = 0x80100000;
                // lw $v0,-0x24c4($v0)
                c.V0 = a.ReadU32(c.V0 + 0xFFFFDB3C);
                // addu $v1,$s0,$s3
                c.V1 = c.S0 + c.S3;
                // lhu $a0,0x64e($v0)
                c.A0 = a.ReadU16(c.V0 + 0x0000064E);
                // lbu $v0,0x0($v1)
                c.V0 = a.ReadU8(c.V1);
                // The halfword at 0x64E is re-read on every pass and compared whole against a
                // table byte, so only values 0..255 can match.
                if (c.A0 == c.V0)
                {
                    // lw $v0,0x0($s1)
                    c.V0 = a.ReadU32(c.S1);
                    // Each slot counts once. Only a slot word of 0 is taken, and it is then set to
                    // 1. The old count indexes the order bytes at 0x2A4..0x2A7, so they record
                    // slot indices in the order taken: slots taken 2, 0, 3, 1 leave bytes 2, 0, 3,
                    // 1.
                    if (c.V0 != 0)
                    {
                        // li $v0,0x1
                        c.V0 = 1;
                    }
                    else
                    {
                        // li $v0,0x1
                        c.V0 = 1;
                        // sw $v0,0x0($s1)
                        a.WriteU32(c.S1, c.V0);
                        // lhu $v0,0x2($s2)
                        c.V0 = a.ReadU16(c.S2 + 0x00000002);
                        // addiu $v1,$v0,0x1
                        c.V1 = c.V0 + 1;
                        // andi $v0,$v0,0xffff
                        c.V0 = c.V0 & 65535;
                        // addu $v0,$s2,$v0
                        c.V0 = c.S2 + c.V0;
                        // sh $v1,0x2($s2)
                        a.WriteU16(c.S2 + 0x00000002, (ushort)c.V1);
                        // sb $s0,0x2a4($v0)
                        a.WriteU8(c.V0 + 0x000002A4, (byte)c.S0);
                        // lhu $v1,0x2($s2)
                        c.V1 = a.ReadU16(c.S2 + 0x00000002);
                        // li $v0,0x4
                        c.V0 = 4;
                        // Reaching exactly 4 sets the object's timer to 60, and the judging branch
                        // waits for it to be 0.
                        if (c.V1 != c.V0)
                        {
                            // lui $v0,0x1f86
                            c.V0 = 0x1F860000;
                        }
                        else
                        {
                            // lui $v0,0x1f86
                            c.V0 = 0x1F860000;
                            // lw $v1,0xa4($v0)
                            c.V1 = a.ReadU32(c.V0 + 0x000000A4);
                            // li $v0,0x3c
                            c.V0 = 60;
                            // sh $v0,0x62($v1)
                            a.WriteU16(c.V1 + 0x00000062, (ushort)c.V0);
                        }
                        // sw $zero,0x10($sp)
                        a.WriteU32(c.SP + 0x00000010, 0);
                        // addiu $a0,$zero,0x84
                        c.A0 = 132;
                        // move $a1,$zero
                        c.A1 = 0;
                        // move $a2,$a1
                        c.A2 = c.A1;
                        // move $a3,$a1
                        c.A3 = c.A1;
                        // RA gets the return address of the jal before the call, as at every call
                        // here, and the caller's own RA is reloaded at Restore. Arguments are
                        // 0x84, zeros in A1–A3, and a fifth argument of 0 at SP+0x10.
                        c.RA = 2147582152u;
                        MediEvil_game.func_80066E28(c, m);
                    }
                }
                // addiu $s0,$s0,0x1
                c.S0 = c.S0 + 1;
                // sltiu $v0,$s0,0x4
                c.V0 = (uint)(c.S0 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu $s1,$s1,0x28
                c.S1 = c.S1 + 0x00000028;
            }
            // addiu $s1,$s1,0x28
            c.S1 = c.S1 + 0x00000028;
            goto Restore;
        }
        // lw $v0,0xa4($a1)
        c.V0 = a.ReadU32(c.A1 + 0x000000A4);
        // lh $v0,0x62($v0)
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x00000062);
        // bnez $v0,0x800180fc
        if (c.V0 != 0)
        {
            // lui $v0,0x8002
            c.V0 = 2147614720;
        }
        else
        {
            // lui $v0,0x8002
            c.V0 = 2147614720;
            // lw $v1,0x2a4($s2)
            c.V1 = a.ReadU32(c.S2 + 0x000002A4);
            // lw $v0,-0x52b4($v0)
            c.V0 = a.ReadU32(c.V0 + 0xFFFFAD4C);
            // bne $v1,$v0,0x800180d8
            if (c.V1 != c.V0)
            {
                // move $s0,$zero
                c.S0 = 0;
            }
            else
            {
                // move $s0,$zero
                c.S0 = 0;
                // li $a0,0x2
                c.A0 = 2;
                // li $a1,0x1
                c.A1 = 1;
                // The four order bytes at 0x2A4 are compared as one 32-bit word against the word
                // at 0x8001AD4C (0x80020000 - 0x52B4), four bytes before the slot table, so all
                // four positions must match at once.
                c.RA = 2147582232u;
                MediEvil_game.func_80046D74(c, m);
                // sw $zero,0x10($sp)
                a.WriteU32(c.SP + 0x00000010, 0);
                // addiu $a0,$zero,0x58
                c.A0 = 88;
                // move $a1,$zero
                c.A1 = 0;
                // move $a2,$a1
                c.A2 = c.A1;
                // move $a3,$a1
                c.A3 = c.A1;
                // The match path keeps the count at 4 and the timer at 0.
                goto FinalCall;
            }
            // addiu $s1,$s2,0x204
            c.S1 = c.S2 + 0x00000204;
            // li $v1,0x3
            c.V1 = 3;
            // On a mismatch every slot word becomes 3. The counting loop accepts only slots whose
            // word is 0, so these are not counted again until set back to 0. After the loop the
            // count returns to 0 and the timer is set to 30.
            while (true)
            {
                Poll(c, m);
                // sw $v1,0x0($s1)
                a.WriteU32(c.S1, c.V1);
                // addiu $s0,$s0,0x1
                c.S0 = c.S0 + 1;
                // sltiu $v0,$s0,0x4
                c.V0 = (uint)(c.S0 < 4 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu $s1,$s1,0x28
                c.S1 = c.S1 + 0x00000028;
            }
            // addiu $s1,$s1,0x28
            c.S1 = c.S1 + 0x00000028;
            // addiu $a0,$zero,0x6f
            c.A0 = 111;
            // move $a1,$zero
            c.A1 = 0;
            // move $a2,$a1
            c.A2 = c.A1;
            // move $a3,$a1
            c.A3 = c.A1;
            // lui $v0,0x1f86
            c.V0 = 0x1F860000;
            // lw $v1,0xa4($v0)
            c.V1 = a.ReadU32(c.V0 + 0x000000A4);
            // li $v0,0x1e
            c.V0 = 30;
            // sh $zero,0x2($s2)
            a.WriteU16(c.S2 + 0x00000002, 0);
            // sh $v0,0x62($v1)
            a.WriteU16(c.V1 + 0x00000062, (ushort)c.V0);
            // sw $zero,0x10($sp)
            a.WriteU32(c.SP + 0x00000010, 0);
            // Both judging outcomes end in this call, with A0 = 0x58 on a match and 0x6F on a
            // mismatch.
            FinalCall:
            c.RA = 2147582332u;
            MediEvil_game.func_80066E28(c, m);
        }
        Restore:
        // lw $ra,0x28($sp)
        c.RA = a.ReadU32(c.SP + 0x00000028);
        // lw $s3,0x24($sp)
        c.S3 = a.ReadU32(c.SP + 0x00000024);
        // lw $s2,0x20($sp)
        c.S2 = a.ReadU32(c.SP + 0x00000020);
        // lw $s1,0x1c($sp)
        c.S1 = a.ReadU32(c.SP + 0x0000001C);
        // lw $s0,0x18($sp)
        c.S0 = a.ReadU32(c.SP + 0x00000018);
        // move $v0,$zero
        c.V0 = 0;
        // addiu $sp,$sp,0x30
        c.SP = c.SP + 0x00000030;
        // jr $ra
    }

    /// <summary>
    /// Each call adds 0x8000 to the word at 0x4 of the data block, capped at 0x400000. It then
    /// advances the angle halfword at 0x0 by that word &gt;&gt; 16 and wraps it to 0..0xFFF. From 0
    /// the cap is reached after 128 calls, where the step is 0x40: 4090 + 64 = 4154, masked to 58.
    /// A three-halfword vector at SP+0x18 goes to func_800A7A3C with the object's address + 0x10.
    /// Its halfwords are byte 0x10 of the structure at 0xC of the object times 16, the angle, and
    /// byte 0x12 times 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001819C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // lui $v0,0x1f86
        c.V0 = 0x1F860000;
        // lw $a1,0xa4($v0)
        c.A1 = a.ReadU32(c.V0 + 0x000000A4);
        // addiu $sp,$sp,-0x30
        c.SP = c.SP - 0x00000030;
        // sw $ra,0x28($sp)
        a.WriteU32(c.SP + 0x00000028, c.RA);
        // sw $s1,0x24($sp)
        a.WriteU32(c.SP + 0x00000024, c.S1);
        // sw $s0,0x20($sp)
        a.WriteU32(c.SP + 0x00000020, c.S0);
        // lw $s0,0x90($a1)
        c.S0 = a.ReadU32(c.A1 + 0x00000090);
        // li $v0,0x8000
        c.V0 = 32768;
        // lw $v1,0x4($s0)
        c.V1 = a.ReadU32(c.S0 + 0x00000004);
        // lui $s1,0x40
        c.S1 = 4194304;
        // addu $v1,$v1,$v0
        c.V1 = c.V1 + c.V0;
        // slt $v0,$s1,$v1
        c.V0 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0);
        // bnez $v0,0x800181ec
        if (c.V0 != 0)
        {
            // move $v1,$s1
            c.V1 = c.S1;
        }
        // lhu $v0,0x0($s0)
        c.V0 = a.ReadU16(c.S0);
        // sw $v1,0x4($s0)
        a.WriteU32(c.S0 + 0x00000004, c.V1);
        // sra $v1,$v1,0x10
        c.V1 = (uint)((int)c.V1 >> 16);
        // addu $v0,$v0,$v1
        c.V0 = c.V0 + c.V1;
        // andi $v0,$v0,0xfff
        c.V0 = c.V0 & 4095;
        // sh $v0,0x0($s0)
        a.WriteU16(c.S0 + 0x00000000, (ushort)c.V0);
        // lw $v0,0xc($a1)
        c.V0 = a.ReadU32(c.A1 + 0x0000000C);
        // lbu $v0,0x10($v0)
        c.V0 = a.ReadU8(c.V0 + 0x00000010);
        // sll $v0,$v0,0x4
        c.V0 = c.V0 << 4;
        // sh $v0,0x18($sp)
        a.WriteU16(c.SP + 0x00000018, (ushort)c.V0);
        // lhu $v0,0x0($s0)
        c.V0 = a.ReadU16(c.S0 + 0x00000000);
        // sh $v0,0x1a($sp)
        a.WriteU16(c.SP + 0x0000001A, (ushort)c.V0);
        // lw $v0,0xc($a1)
        c.V0 = a.ReadU32(c.A1 + 0x0000000C);
        // addiu $a0,$sp,0x18
        c.A0 = c.SP + 0x00000018;
        // lbu $v0,0x12($v0)
        c.V0 = a.ReadU8(c.V0 + 0x00000012);
        // addiu $a1,$a1,0x10
        c.A1 = c.A1 + 0x00000010;
        // sll $v0,$v0,0x4
        c.V0 = c.V0 << 4;
        // sh $v0,0x1c($sp)
        a.WriteU16(c.SP + 0x0000001C, (ushort)c.V0);
        // jal 0x800a7a3c
        c.RA = 2147582512u;
        // S0 and S1 are used after the call, relying on s registers being preserved across calls.
        // S1 still holds the cap 0x400000.
        MediEvil_game.func_800A7A3C(c, m);
        // lw $v0,0x4($s0)
        c.V0 = a.ReadU32(c.S0 + 0x00000004);
        // bne $v0,$s1,0x800181d8
        if (c.V0 != c.S1)
        {
            // li $a0,0x3
            c.A0 = 3;
        }
        else
        {
            // li $a0,0x3
            c.A0 = 3;
            // li $a1,0x1
            c.A1 = 1;
            // Runs on every call made while the word at 0x4 sits exactly at the cap.
            c.RA = 2147582536u;
            MediEvil_game.func_80046D74(c, m);
            // lw $v0,0x4($s0)
            c.V0 = a.ReadU32(c.S0 + 0x00000004);
        }
        // beqz $v0,0x800181f0
        if (c.V0 == 0)
        {
            // li $v0,0xffffffff
            c.V0 = 4294967295;
        }
        else
        {
            // li $v0,0xffffffff
            c.V0 = 4294967295;
            // lw $v1,0x34($s0)
            c.V1 = a.ReadU32(c.S0 + 0x00000034);
            // bne $v1,$v0,0x80018224
            if (c.V1 != c.V0)
            {
                // li $a0,0x96
                c.A0 = 150;
            }
            else
            {
                // li $a0,0x96
                c.A0 = 150;
                // move $a1,$zero
                c.A1 = 0;
                // li $v0,0x3c
                c.V0 = 60;
                // move $a2,$a1
                c.A2 = c.A1;
                // move $a3,$a1
                c.A3 = c.A1;
                // sw $v0,0x10($sp)
                a.WriteU32(c.SP + 0x00000010, c.V0);
                // The word at 0x34 holds 0xFFFFFFFF until this call's V0 result is stored there.
                // The pair of calls therefore runs once each time that word is -1 and the word at
                // 0x4 is non-zero. A returned 0xFFFFFFFF leaves the test true on the next call.
                // Arguments are 0x96, three zeros, and 60 at SP+0x10.
                c.RA = 2147582592u;
                MediEvil_game.func_80066E28(c, m);
                // li $a0,0x4
                c.A0 = 4;
                // move $a1,$zero
                c.A1 = 0;
                // sw $v0,0x34($s0)
                a.WriteU32(c.S0 + 0x00000034, c.V0);
                // jal 0x80023058
                c.RA = 2147582608u;
                MediEvil_game.func_80023058(c, m);
            }
        }
        // lw $ra,0x28($sp)
        c.RA = a.ReadU32(c.SP + 0x00000028);
        // lw $s1,0x24($sp)
        c.S1 = a.ReadU32(c.SP + 0x00000024);
        // lw $s0,0x20($sp)
        c.S0 = a.ReadU32(c.SP + 0x00000020);
        // move $v0,$zero
        c.V0 = 0;
        // addiu $sp,$sp,0x30
        c.SP = c.SP + 0x00000030;
        // jr $ra
    }

    /// <summary>
    /// Grows the halfword at 0x32 of the data block by 0x200 per call while it is below 0x1400,
    /// then the halfword at 0x30 by 0x200 while below 0x1000, capped at 0x1000. Only one of them
    /// moves per call. From 0, 0x32 needs 10 calls and 0x30 then needs 8. After that,
    /// func_80046D74(5, 1) runs on every call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800182A8(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // lui $v0,0x1f86
        c.V0 = 0x1F860000;
        // lw $v0,0xa4($v0)
        c.V0 = a.ReadU32(c.V0 + 0x000000A4);
        // addiu $sp,$sp,-0x18
        c.SP = c.SP - 0x00000018;
        // sw $ra,0x14($sp)
        a.WriteU32(c.SP + 0x00000014, c.RA);
        // sw $s0,0x10($sp)
        a.WriteU32(c.SP + 0x00000010, c.S0);
        // lw $s0,0x90($v0)
        c.S0 = a.ReadU32(c.V0 + 0x00000090);
        // lh $v1,0x32($s0)
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x00000032);
        // slti $v0,$v1,0x1400
        c.V0 = (uint)((int)c.V1 < 5120 ? 1 : 0);
        // beqz $v0,0x800182f4
        if (c.V0 == 0)
        {
            // addiu $v1,$v1,0x200
            c.V1 = c.V1 + 512;
        }
        else
        {
            // addiu $v1,$v1,0x200
            c.V1 = c.V1 + 512;
            // slti $v0,$v1,0x1801
            c.V0 = (uint)((int)c.V1 < 6145 ? 1 : 0);
            // bnez $v0,0x800182ec
            if (c.V0 == 0)
            {
                // li $v1,0x1800
                c.V1 = 6144;
            }
            // sh $v1,0x32($s0)
            a.WriteU16(c.S0 + 0x00000032, (ushort)c.V1);
            goto AfterClamp;
        }
        // lh $v1,0x30($s0)
        c.V1 = (uint)(short)a.ReadU16(c.S0 + 0x00000030);
        // slti $v0,$v1,0x1000
        c.V0 = (uint)((int)c.V1 < 4096 ? 1 : 0);
        // beqz $v0,0x800182f4
        if (c.V0 == 0)
        {
            // addiu $v1,$v1,0x200
            c.V1 = c.V1 + 512;
        }
        else
        {
            // addiu $v1,$v1,0x200
            c.V1 = c.V1 + 512;
            // slti $v0,$v1,0x1001
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            // bnez $v0,0x800182ec
            if (c.V0 == 0)
            {
                // li $v1,0x1000
                c.V1 = 4096;
            }
            // sh $v1,0x30($s0)
            a.WriteU16(c.S0 + 0x00000030, (ushort)c.V1);
            goto AfterClamp;
        }
        // li $a0,0x5
        c.A0 = 5;
        // li $a1,0x1
        c.A1 = 1;
        // Reached only when 0x32 is at least 0x1400 and 0x30 at least 0x1000.
        c.RA = 2147582760u;
        MediEvil_game.func_80046D74(c, m);
        // The words at 0x10..0x1F and the halfword at 0x20, with little-endian words, put 0x1000
        // on the diagonal of a 3×3 halfword block and 0 elsewhere. In the block at 0x801039C4,
        // halfwords 0 and 8 take 0x30 and halfword 4 takes 0x32. Only those three entries are
        // written here.
        AfterClamp:
        // li $v0,0x1000
        c.V0 = 4096;
        // sw $v0,0x10($s0)
        a.WriteU32(c.S0 + 0x00000010, c.V0);
        // sw $v0,0x18($s0)
        a.WriteU32(c.S0 + 0x00000018, c.V0);
        // sh $v0,0x20($s0)
        a.WriteU16(c.S0 + 0x00000020, (ushort)c.V0);
        // lhu $v0,0x30($s0)
        c.V0 = a.ReadU16(c.S0 + 0x00000030);
        // lui $a0,0x8010
        c.A0 = 0x80100000;
        // sw $zero,0x14($s0)
        a.WriteU32(c.S0 + 0x00000014, 0);
        // sw $zero,0x1c($s0)
        a.WriteU32(c.S0 + 0x0000001C, 0);
        // sh $v0,0x39c4($a0)
        a.WriteU16(c.A0 + 0x000039C4, (ushort)c.V0);
        // lhu $v0,0x32($s0)
        c.V0 = a.ReadU16(c.S0 + 0x00000032);
        // addiu $a0,$a0,0x39c4
        c.A0 = c.A0 + 0x000039C4;
        // sh $v0,0x8($a0)
        a.WriteU16(c.A0 + 0x00000008, (ushort)c.V0);
        // lhu $v0,0x30($s0)
        c.V0 = a.ReadU16(c.S0 + 0x00000030);
        // addiu $a1,$s0,0x10
        c.A1 = c.S0 + 0x00000010;
        // sh $v0,0x10($a0)
        a.WriteU16(c.A0 + 0x00000010, (ushort)c.V0);
        // jal 0x800a4f4c
        c.RA = 2147582824u;
        // The bit 0x40 flip that follows alternates on every call.
        MediEvil_game.func_800A4F4C(c, m);
        // lw $a0,0x8($s0)
        c.A0 = a.ReadU32(c.S0 + 0x00000008);
        // lhu $v1,0xa($a0)
        c.V1 = a.ReadU16(c.A0 + 0x0000000A);
        // xori $v1,$v1,0x40
        c.V1 = c.V1 ^ 64;
        // sh $v1,0xa($a0)
        a.WriteU16(c.A0 + 0x0000000A, (ushort)c.V1);
        // lw $ra,0x14($sp)
        c.RA = a.ReadU32(c.SP + 0x00000014);
        // lw $s0,0x10($sp)
        c.S0 = a.ReadU32(c.SP + 0x00000010);
        // move $v0,$zero
        c.V0 = 0;
        // addiu $sp,$sp,0x18
        c.SP = c.SP + 0x00000018;
        // jr $ra
    }

    /// <summary>
    /// Per-frame step for ten particles under the data block at 0x90 of the object at 0x1F8600A4.
    /// Saves s0–s7, fp and ra in a 0x40-byte frame and returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018394(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // addiu $sp,$sp,-0x40
        c.SP = c.SP - 0x00000040;
        // lui $v0,0x1f86
        c.V0 = 0x1F860000;
        // sw $s7,0x34($sp)
        a.WriteU32(c.SP + 0x00000034, c.S7);
        // move $s7,$v0
        c.S7 = c.V0;
        // lw $v0,0xa4($s7)
        c.V0 = a.ReadU32(c.S7 + 0x000000A4);
        // sw $s3,0x24($sp)
        a.WriteU32(c.SP + 0x00000024, c.S3);
        // move $s3,$zero
        c.S3 = 0;
        // sw $s2,0x20($sp)
        a.WriteU32(c.SP + 0x00000020, c.S2);
        // li $s2,0x1000
        c.S2 = 4096;
        // sw $fp,0x38($sp)
        a.WriteU32(c.SP + 0x00000038, c.FP);
        // lui $fp,0x8010
        c.FP = 2148466688;
        // sw $s5,0x2c($sp)
        a.WriteU32(c.SP + 0x0000002C, c.S5);
        // addiu $s5,$fp,0x39c4
        c.S5 = c.FP + 14788;
        // sw $ra,0x3c($sp)
        a.WriteU32(c.SP + 0x0000003C, c.RA);
        // sw $s6,0x30($sp)
        a.WriteU32(c.SP + 0x00000030, c.S6);
        // sw $s4,0x28($sp)
        a.WriteU32(c.SP + 0x00000028, c.S4);
        // sw $s1,0x1c($sp)
        a.WriteU32(c.SP + 0x0000001C, c.S1);
        // sw $s0,0x18($sp)
        a.WriteU32(c.SP + 0x00000018, c.S0);
        // lw $s6,0x90($v0)
        c.S6 = a.ReadU32(c.V0 + 0x00000090);
        // lui $v1,0x800e
        c.V1 = 2148401152;
        // move $s1,$s6
        c.S1 = c.S6;
        // move $s0,$s6
        c.S0 = c.S6;
        // Ten particles. S1 walks the halfword arrays at 0x88, 0x1DC and 0x1F0 in 2-byte steps. S0
        // and S4 walk 32-byte records at 0x9C, each a 3×3 halfword block followed by words at
        // 0xB0, 0xB4 and 0xB8. S3 counts 0..9.
        while (true)
        {
            Poll(c, m);
            // lh $v1,0x88($s1)
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x00000088);
            // lw $v0,0xb4($s0)
            c.V0 = a.ReadU32(c.S0 + 0x000000B4);
            // subu $v0,$v0,$v1
            c.V0 = c.V0 - c.V1;
            // sw $v0,0xb4($s0)
            a.WriteU32(c.S0 + 0x000000B4, c.V0);
            // lh $v0,0x1dc($s1)
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x000001DC);
            // addiu $v1,$v0,0x64
            c.V1 = c.V0 + 100;
            // slti $v0,$v1,0x1001
            c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0);
            // 0x1DC grows by 100 and a sum of 4097 or more is stored as 0x1000. 0x1F0 then drops
            // by 180 and is floored at 0x1000. Both arms compute A1 = index*32 because that shift
            // sits in the delay slot.
            if (c.V0 != 0)
            {
                // sll $a1,$s3,5
                c.A1 = (uint)(int)((int)c.S3 << 5);
            }
            else
            {
                // sll $a1,$s3,5
                c.A1 = (uint)(int)((int)c.S3 << 5);
                // li $v1,0x1000
                c.V1 = 4096;
            }
            // lh $v0,0x1f0($s1)
            c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x000001F0);
            // sh $v1,0x1dc($s1)
            a.WriteU16(c.S1 + 0x000001DC, (ushort)c.V1);
            // addiu $v1,$v0,-0xb4
            c.V1 = c.V0 - 180;
            // slti $v0,$v1,0x1000
            c.V0 = (uint)((int)c.V1 < 4096 ? 1 : 0);
            // bnez $v0,0x80018440
            if (c.V0 != 0)
            {
                // li $v1,0x1000
                c.V1 = 4096;
            }
            // sh $v1,0x1f0($s1)
            a.WriteU16(c.S1 + 0x000001F0, (ushort)c.V1);
            // sw $s2,0x9c($s0)
            a.WriteU32(c.S0 + 0x0000009C, c.S2);
            // sw $zero,0xa0($s0)
            a.WriteU32(c.S0 + 0x000000A0, 0);
            // sw $s2,0xa4($s0)
            a.WriteU32(c.S0 + 0x000000A4, c.S2);
            // sw $zero,0xa8($s0)
            a.WriteU32(c.S0 + 0x000000A8, 0);
            // sh $s2,0xac($s0)
            a.WriteU16(c.S0 + 0x000000AC, (ushort)c.S2);
            // lhu $v0,0x1dc($s1)
            c.V0 = a.ReadU16(c.S1 + 0x000001DC);
            // move $a0,$s5
            c.A0 = c.S5;
            // sh $v0,0x39c4($fp)
            a.WriteU16(c.FP + 0x000039C4, (ushort)c.V0);
            // addiu $v0,$a1,0x9c
            c.V0 = c.A1 + 156;
            // addu $s4,$s6,$v0
            c.S4 = c.S6 + c.V0;
            // lhu $v0,0x1f0($s1)
            c.V0 = a.ReadU16(c.S1 + 0x000001F0);
            // move $a1,$s4
            c.A1 = c.S4;
            // sh $s2,0x10($s5)
            a.WriteU16(c.S5 + 0x00000010, (ushort)c.S2);
            // sh $v0,0x8($s5)
            a.WriteU16(c.S5 + 0x00000008, (ushort)c.V0);
            // jal 0x800a4f4c
            c.RA = 2147583096u;
            // The particle's block and the diagonal of 0x801039C4 are set first: halfword 0 takes
            // 0x1DC, halfword 4 takes 0x1F0, and halfword 8 takes 0x1000.
            MediEvil_game.func_800A4F4C(c, m);
            // lw $v1,0xa4($s7)
            c.V1 = a.ReadU32(c.S7 + 0x000000A4);
            // lh $v0,0x62($v1)
            c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x00000062);
            // slti $v0,$v0,0x3d
            c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
            // bnez $v0,0x80018634
            if (c.V0 == 0)
            {
                // lw $v0,0x28($v1)
                c.V0 = a.ReadU32(c.V1 + 0x00000028);
                // lw $v1,0xb4($s0)
                c.V1 = a.ReadU32(c.S0 + 0x000000B4);
                // addiu $v0,$v0,-0x4b0
                c.V0 = c.V0 - 1200;
                // slt $v0,$v0,$v1
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                // bnez $v0,0x80018634
                if (c.V0 == 0)
                {
                    // jal 0x800a43b8
                    c.RA = 2147583156u;
                    // Respawn runs only while the timer at 0x62 of the object at 0x1F8600A4 is 61
                    // or more and this particle's word at 0xB4 has dropped to 1200 below the
                    // object's word at 0x28 or lower. The returned value is masked to 0..4095 and
                    // scaled by 4, which picks a pair of signed halfwords from the table at
                    // 0x800E11E0. Each entry becomes an offset of entry*45 >> 10, built as x*3,
                    // then times 16, minus x*3. An entry of 1024 gives 46080 >> 10 = 45. The
                    // arithmetic shift rounds down, so -1 gives -1, not 0. The first offset is
                    // added to the object's 0x24 word and stored in 0xB0, and the second is added
                    // to 0x2C and stored in 0xB8. 0xB4 restarts 200 above the object's 0x28.
                    MediEvil_game.func_800A43B8(c, m);
                    // andi $v0,$v0,0xfff
                    c.V0 = c.V0 & 4095;
                    // sll $v0,$v0,0x2
                    c.V0 = c.V0 << 2;
                    // lui $t0,0x800e
                    c.T0 = 2148401152;
                    // addiu $t0,$t0,0x11e0
                    c.T0 = c.T0 + 4576;
                    // addu $v0,$v0,$t0
                    c.V0 = c.V0 + c.T0;
                    // lh $a0,0x0($v0)
                    c.A0 = (uint)(short)a.ReadU16(c.V0);
                    // lw $a1,0xa4($s7)
                    c.A1 = a.ReadU32(c.S7 + 0x000000A4);
                    // sll $v1,$a0,0x1
                    c.V1 = c.A0 << 1;
                    // addu $v1,$v1,$a0
                    c.V1 = c.V1 + c.A0;
                    // sll $a0,$v1,0x4
                    c.A0 = c.V1 << 4;
                    // subu $a0,$a0,$v1
                    c.A0 = c.A0 - c.V1;
                    // lw $v1,0x24($a1)
                    c.V1 = a.ReadU32(c.A1 + 0x00000024);
                    // sra $a0,$a0,0xa
                    c.A0 = (uint)((int)c.A0 >> 10);
                    // addu $v1,$v1,$a0
                    c.V1 = c.V1 + c.A0;
                    // sw $v1,0xb0($s0)
                    a.WriteU32(c.S0 + 0x000000B0, c.V1);
                    // lw $v1,0x28($a1)
                    c.V1 = a.ReadU32(c.A1 + 0x00000028);
                    // addiu $a0,$s0,0xb0
                    c.A0 = c.S0 + 0x000000B0;
                    // addiu $v1,$v1,0xc8
                    c.V1 = c.V1 + 200;
                    // sw $v1,0x4($a0)
                    a.WriteU32(c.A0 + 0x00000004, c.V1);
                    // lh $v1,0x2($v0)
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x00000002);
                    // sll $v0,$v1,0x1
                    c.V0 = c.V1 << 1;
                    // addu $v0,$v0,$v1
                    c.V0 = c.V0 + c.V1;
                    // sll $v1,$v0,0x4
                    c.V1 = c.V0 << 4;
                    // subu $v1,$v1,$v0
                    c.V1 = c.V1 - c.V0;
                    // lw $v0,0x2c($a1)
                    c.V0 = a.ReadU32(c.A1 + 0x0000002C);
                    // sra $v1,$v1,0xa
                    c.V1 = (uint)((int)c.V1 >> 10);
                    // addu $v0,$v0,$v1
                    c.V0 = c.V0 + c.V1;
                    // sw $v0,0x8($a0)
                    a.WriteU32(c.A0 + 0x00000008, c.V0);
                    // li $v0,0x200
                    c.V0 = 512;
                    // sh $v0,0x1dc($s1)
                    a.WriteU16(c.S1 + 0x000001DC, (ushort)c.V0);
                    // li $v0,0x2400
                    c.V0 = 9216;
                    // sh $v0,0x1f0($s1)
                    a.WriteU16(c.S1 + 0x000001F0, (ushort)c.V0);
                    // sw $s2,0x9c($s0)
                    a.WriteU32(c.S0 + 0x0000009C, c.S2);
                    // sw $zero,0xa0($s0)
                    a.WriteU32(c.S0 + 0x000000A0, 0);
                    // sw $s2,0xa4($s0)
                    a.WriteU32(c.S0 + 0x000000A4, c.S2);
                    // sw $zero,0xa8($s0)
                    a.WriteU32(c.S0 + 0x000000A8, 0);
                    // sh $s2,0xac($s0)
                    a.WriteU16(c.S0 + 0x000000AC, (ushort)c.S2);
                    // lhu $v0,0x1dc($s1)
                    c.V0 = a.ReadU16(c.S1 + 0x000001DC);
                    // move $a1,$s4
                    c.A1 = c.S4;
                    // sh $v0,0x39c4($fp)
                    a.WriteU16(c.FP + 0x000039C4, (ushort)c.V0);
                    // lhu $v0,0x1f0($s1)
                    c.V0 = a.ReadU16(c.S1 + 0x000001F0);
                    // move $a0,$s5
                    c.A0 = c.S5;
                    // sh $s2,0x10($s5)
                    a.WriteU16(c.S5 + 0x00000010, (ushort)c.S2);
                    // sh $v0,0x8($s5)
                    a.WriteU16(c.S5 + 0x00000008, (ushort)c.V0);
                    // jal 0x800a4f4c
                    c.RA = 2147583340u;
                    // After a respawn, 0x1DC restarts at 0x200 and 0x1F0 at 0x2400. The per-frame
                    // steps bring them to their 0x1000 limits in 36 frames ((4096-512)/100 rounded
                    // up) and 29 frames ((9216-4096)/180 rounded up). The diagonal and 0x801039C4
                    // are rewritten first so this call sees the reset values.
                    MediEvil_game.func_800A4F4C(c, m);
                    // jal 0x800a43b8
                    c.RA = 2147583348u;
                    // New fall speed for the 0x88 halfword is the low five bits plus 20, giving 20
                    // to 51. It is always positive and is subtracted from 0xB4 each frame.
                    MediEvil_game.func_800A43B8(c, m);
                    // andi $v0,$v0,0x1f
                    c.V0 = c.V0 & 31;
                    // addiu $v0,$v0,0x14
                    c.V0 = c.V0 + 20;
                    // sh $v0,0x88($s1)
                    a.WriteU16(c.S1 + 0x00000088, (ushort)c.V0);
                }
            }
            // addiu $s1,$s1,0x2
            c.S1 = c.S1 + 0x00000002;
            // addiu $s3,$s3,0x1
            c.S3 = c.S3 + 1;
            // sltiu $v0,$s3,0xa
            c.V0 = (uint)(c.S3 < 10 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            // addiu $s0,$s0,0x20
            c.S0 = c.S0 + 0x00000020;
        }
        // addiu $s0,$s0,0x20
        c.S0 = c.S0 + 0x00000020;
        // lui $v0,0x1f86
        c.V0 = 0x1F860000;
        // lw $v0,0xa4($v0)
        c.V0 = a.ReadU32(c.V0 + 0x000000A4);
        // lh $v0,0x62($v0)
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x00000062);
        // slti $v0,$v0,0x3d
        c.V0 = (uint)((int)c.V0 < 61 ? 1 : 0);
        // bnez $v0,0x80018760
        if (c.V0 != 0)
        {
            // lui $v0,0x1f86
            c.V0 = 0x1F860000;
        }
        else
        {
            // lui $v0,0x1f86
            c.V0 = 0x1F860000;
            // jal 0x800a43b8
            c.RA = 2147583420u;
            // With the timer at 61 or more, the call happens only when the low four bits of the
            // returned value are zero. The low bit of a second value then picks argument 179 or
            // 180.
            MediEvil_game.func_800A43B8(c, m);
            // andi $v0,$v0,0xf
            c.V0 = c.V0 & 15;
            // bnez $v0,0x80018760
            if (c.V0 != 0)
            {
                // lui $v0,0x1f86
                c.V0 = 0x1F860000;
            }
            else
            {
                // lui $v0,0x1f86
                c.V0 = 0x1F860000;
                // jal 0x800a43b8
                c.RA = 2147583440u;
                MediEvil_game.func_800A43B8(c, m);
                // sw $zero,0x10($sp)
                a.WriteU32(c.SP + 0x00000010, 0);
                // andi $v0,$v0,0x1
                c.V0 = c.V0 & 1;
                // addiu $a0,$v0,0xb3
                c.A0 = c.V0 + 179;
                // move $a1,$zero
                c.A1 = 0;
                // move $a2,$a1
                c.A2 = c.A1;
                // move $a3,$a1
                c.A3 = c.A1;
                c.RA = 2147583468u;
                MediEvil_game.func_80066E28(c, m);
                // lui $v0,0x1f86
                c.V0 = 0x1F860000;
            }
        }
        // lw $v0,0xa4($v0)
        c.V0 = a.ReadU32(c.V0 + 0x000000A4);
        // lh $v0,0x62($v0)
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x00000062);
        // bgtz $v0,0x800187b8
        if ((int)c.V0 > 0)
        {
            // li $a0,0x6
            c.A0 = 6;
        }
        else
        {
            // li $a0,0x6
            c.A0 = 6;
            // li $a1,0x1
            c.A1 = 1;
            // Runs whenever the timer at 0x62 is zero or negative.
            c.RA = 2147583504u;
            MediEvil_game.func_80046D74(c, m);
        }
        // lw $v1,0x8($s6)
        c.V1 = a.ReadU32(c.S6 + 0x00000008);
        // lhu $v0,0xa($v1)
        c.V0 = a.ReadU16(c.V1 + 0x0000000A);
        // xori $v0,$v0,0x40
        c.V0 = c.V0 ^ 64;
        // sh $v0,0xa($v1)
        a.WriteU16(c.V1 + 0x0000000A, (ushort)c.V0);
        // lw $v0,0x8($s6)
        c.V0 = a.ReadU32(c.S6 + 0x00000008);
        // lhu $v0,0xa($v0)
        c.V0 = a.ReadU16(c.V0 + 0x0000000A);
        // andi $v0,$v0,0x40
        c.V0 = c.V0 & 64;
        // beqz $v0,0x80018814
        if (c.V0 == 0)
        {
            // li $a0,0x400
            c.A0 = 1024;
        }
        else
        {
            // li $a0,0x400
            c.A0 = 1024;
            // li $a0,0xc00
            c.A0 = 3072;
        }
        // move $a1,$a0
        c.A1 = c.A0;
        // move $a2,$zero
        c.A2 = 0;
        // li $a3,0xfff
        c.A3 = 4095;
        // Bit 0x40 of the halfword at 0xA of the structure at S6+8 is flipped every call and read
        // back. The first two arguments therefore alternate between 0x400 (bit clear) and 0xC00
        // (bit set) from one call to the next. The else arm loads A0 twice because the first load
        // sits in the branch delay slot.
        c.RA = 2147583576u;
        MediEvil_game.func_8007A0F0(c, m);
        // lw $ra,0x3c($sp)
        c.RA = a.ReadU32(c.SP + 0x0000003C);
        // lw $fp,0x38($sp)
        c.FP = a.ReadU32(c.SP + 0x00000038);
        // lw $s7,0x34($sp)
        c.S7 = a.ReadU32(c.SP + 0x00000034);
        // lw $s6,0x30($sp)
        c.S6 = a.ReadU32(c.SP + 0x00000030);
        // lw $s5,0x2c($sp)
        c.S5 = a.ReadU32(c.SP + 0x0000002C);
        // lw $s4,0x28($sp)
        c.S4 = a.ReadU32(c.SP + 0x00000028);
        // lw $s3,0x24($sp)
        c.S3 = a.ReadU32(c.SP + 0x00000024);
        // lw $s2,0x20($sp)
        c.S2 = a.ReadU32(c.SP + 0x00000020);
        // lw $s1,0x1c($sp)
        c.S1 = a.ReadU32(c.SP + 0x0000001C);
        // lw $s0,0x18($sp)
        c.S0 = a.ReadU32(c.SP + 0x00000018);
        // move $v0,$zero
        c.V0 = 0;
        // addiu $sp,$sp,0x40
        c.SP = c.SP + 0x00000040;
        // jr $ra
    }

    /// <summary>
    /// Steps bytes 0x10, 0x11 and 0x12 of the structure at 0xC of the data block down by 16 per
    /// call while byte 0x10, the only one tested, is above 16. From 200 that takes 12 calls (ending
    /// at 8), and the next call zeroes all three. The ten fall steps run on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001868C(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // lui $v0,0x1f86
        c.V0 = 0x1F860000;
        // lw $v0,0xa4($v0)
        c.V0 = a.ReadU32(c.V0 + 0x000000A4);
        // addiu $sp,$sp,-0x20
        c.SP = c.SP - 0x00000020;
        // sw $ra,0x1c($sp)
        a.WriteU32(c.SP + 0x0000001C, c.RA);
        // sw $s0,0x18($sp)
        a.WriteU32(c.SP + 0x00000018, c.S0);
        // lw $s0,0x90($v0)
        c.S0 = a.ReadU32(c.V0 + 0x00000090);
        // lw $v1,0xc($s0)
        c.V1 = a.ReadU32(c.S0 + 0x0000000C);
        // lbu $a0,0x10($v1)
        c.A0 = a.ReadU8(c.V1 + 0x00000010);
        // sltiu $v0,$a0,0x11
        c.V0 = (uint)(c.A0 < 17 ? 1 : 0);
        // beqz $v0,0x80018574
        if (c.V0 == 0)
        {
            // addiu $a2,$v1,0x10
            c.A2 = c.V1 + 0x00000010;
        }
        else
        {
            // addiu $a2,$v1,0x10
            c.A2 = c.V1 + 0x00000010;
            // li $a0,0x7
            c.A0 = 7;
            // li $a1,0x1
            c.A1 = 1;
            // sb $zero,0x2($a2)
            a.WriteU8(c.A2 + 0x00000002, 0);
            // sb $zero,0x1($a2)
            a.WriteU8(c.A2 + 0x00000001, 0);
            // sb $zero,0x10($v1)
            a.WriteU8(c.V1 + 0x00000010, 0);
            // The path for 16 or less zeroes bytes 0x10..0x12 before its calls, so every later
            // call takes this path again until the byte is raised.
            c.RA = 2147583708u;
            MediEvil_game.func_80046D74(c, m);
            // li $a0,0x0
            c.A0 = 0;
            // li $a1,0xfff
            c.A1 = 4095;
            // lw $v0,0x8($s0)
            c.V0 = a.ReadU32(c.S0 + 0x00000008);
            // li $a2,0xc00
            c.A2 = 3072;
            // lhu $v1,0xa($v0)
            c.V1 = a.ReadU16(c.V0 + 0x0000000A);
            // move $a3,$a1
            c.A3 = c.A1;
            // ori $v1,$v1,0x100
            c.V1 = c.V1 | 256;
            // sh $v1,0xa($v0)
            a.WriteU16(c.V0 + 0x0000000A, (ushort)c.V1);
            // li $v0,0x1e
            c.V0 = 30;
            // sw $v0,0x10($sp)
            a.WriteU32(c.SP + 0x00000010, c.V0);
            // jal 0x8007a25c
            c.RA = 2147583752u;
            // Arguments are 0, 0xFFF, 0xC00, 0xFFF, and 30 at SP+0x10.
            MediEvil_game.func_8007A25C(c, m);
            // move $a1,$zero
            c.A1 = 0;
            // move $a0,$s0
            c.A0 = c.S0;
            // Sets the same bit 0x100 in the structures pointed to by the ten words at 0x38..0x5C
            // of the data block. The OR leaves it set on repeated calls.
            while (true)
            {
                Poll(c, m);
                // lw $v0,0x38($a0)
                c.V0 = a.ReadU32(c.A0 + 0x00000038);
                // lhu $v1,0xa($v0)
                c.V1 = a.ReadU16(c.V0 + 0x0000000A);
                // addiu $a1,$a1,0x1
                c.A1 = c.A1 + 1;
                // ori $v1,$v1,0x100
                c.V1 = c.V1 | 256;
                // sh $v1,0xa($v0)
                a.WriteU16(c.V0 + 0x0000000A, (ushort)c.V1);
                // sltiu $v0,$a1,0xa
                c.V0 = (uint)(c.A1 < 10 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu $a0,$a0,0x4
                c.A0 = c.A0 + 0x00000004;
            }
            // addiu $a0,$a0,0x4
            c.A0 = c.A0 + 0x00000004;
            // move $a1,$zero
            c.A1 = 0;
            // j 0x800185cc
            goto SubtractLoop;
        }
        // addiu $v0,$a0,-0x10
        c.V0 = c.A0 - 16;
        // sb $v0,0x10($v1)
        a.WriteU8(c.V1 + 0x00000010, (byte)c.V0);
        // lbu $v0,0x1($a2)
        c.V0 = a.ReadU8(c.A2 + 0x00000001);
        // lbu $v1,0x2($a2)
        c.V1 = a.ReadU8(c.A2 + 0x00000002);
        // addiu $v0,$v0,-0x10
        c.V0 = c.V0 - 16;
        // addiu $v1,$v1,-0x10
        c.V1 = c.V1 - 16;
        // sb $v0,0x1($a2)
        a.WriteU8(c.A2 + 0x00000001, (byte)c.V0);
        // sb $v1,0x2($a2)
        a.WriteU8(c.A2 + 0x00000002, (byte)c.V1);
        // move $a1,$zero
        c.A1 = 0;
        // Both paths arrive with A1 = 0. The ten passes subtract the signed halfword at 0x88 + 2*i
        // from the word at 0xB4 + 32*i, the same step func_80018394 applies.
        SubtractLoop:
        // move $a0,$s0
        c.A0 = c.S0;
        // move $a2,$a0
        c.A2 = c.A0;
        while (true)
        {
            Poll(c, m);
            // lh $v0,0x88($a2)
            c.V0 = (uint)(short)a.ReadU16(c.A2 + 0x00000088);
            // addiu $a2,$a2,0x2
            c.A2 = c.A2 + 0x00000002;
            // lw $v1,0xb4($a0)
            c.V1 = a.ReadU32(c.A0 + 0x000000B4);
            // addiu $a1,$a1,0x1
            c.A1 = c.A1 + 1;
            // subu $v1,$v1,$v0
            c.V1 = c.V1 - c.V0;
            // sw $v1,0xb4($a0)
            a.WriteU32(c.A0 + 0x000000B4, c.V1);
            // sltiu $v0,$a1,0xa
            c.V0 = (uint)(c.A1 < 10 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            // addiu $a0,$a0,0x20
            c.A0 = c.A0 + 0x00000020;
        }
        // addiu $a0,$a0,0x20
        c.A0 = c.A0 + 0x00000020;
        // lw $ra,0x1c($sp)
        c.RA = a.ReadU32(c.SP + 0x0000001C);
        // lw $s0,0x18($sp)
        c.S0 = a.ReadU32(c.SP + 0x00000018);
        // move $v0,$zero
        c.V0 = 0;
        // addiu $sp,$sp,0x20
        c.SP = c.SP + 0x00000020;
        // jr $ra
    }

    /// <summary>
    /// Stores 1 into the byte at 0x800FE938 (0x80100000 + 0xFFFFE938, wrapping in uint). It uses no
    /// frame and returns with V0 = 1, not 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800187A0(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // lui $v1,0x8010
        c.V1 = 0x80100000;
        // li $v0,0x1
        c.V0 = 1;
        // jr $ra
        // sb $v0,-0x16c8($v1)
        a.WriteU8(c.V1 + 0xFFFFE938, (byte)c.V0);
        // The store follows the jr comment because the MIPS delay slot executes before control
        // returns.
        return;
    }
}
