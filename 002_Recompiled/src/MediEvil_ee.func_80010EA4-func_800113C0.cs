namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

/// <summary>
/// Each method takes arguments in A0-A3 and the stack and returns in V0. It must leave SP and the
/// saved S registers as they were on entry, since callers keep values in S registers across calls.
/// </summary>
public static partial class MediEvil_ee
{
    /// <summary>
    /// Counts down the 16-bit timer at +0x50 of the object's +0x90 block, calling func_80046D74(5,
    /// 1) when it runs out, then calls func_80046D74(1, 1) depending on the distance to an entity.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010EA4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP -= 0x28;
        mem.WriteU32(c.SP + 0x20, c.S0);
        c.S0 = 0x1F800000; // lui $s0, 0x1f80
        c.V0 = mem.ReadU32(c.S0 + 0xA4); // lw $v0, 0xa4($s0)
        mem.WriteU32(c.SP + 0x24, c.RA);
        c.V1 = mem.ReadU32(c.V0 + 0x90); // lw $v1, 0x90($v0)
        c.V0 = mem.ReadU16(c.V1 + 0x50); // lhu $v0, 0x50($v1)
        c.V0 = c.V0 - 1; // addiu $v0,$v0, -1
        mem.WriteU16(c.V1 + 0x50, (ushort)c.V0); // sh $v0, 0x50($v1)
        c.V0 = c.V0 << 16; // sll $v0,$v0, 0x10
        // Moving the 16-bit result into the top half makes the signed test read it as a short. The
        // call fires when the counter reaches 0 or goes negative: 1 becomes 0 and fires, and 0
        // becomes 0xFFFF, read as -1, and fires again.
        if ((int)c.V0 > 0)
        {
            c.V0 = 0x800E0000; // lui $v0, 0x800e
        }
        else
        {
            c.V0 = 0x800E0000; // lui $v0, 0x800e
            c.A0 = 0x5; // addiu $a0,$zero, 0x5
            c.A1 = 0x1; // addiu $a1,$zero, 0x1
            c.RA = 0x80010EE8; // jal 0x80046d74
            MediEvil_game.func_80046D74(c, m);
            c.V0 = 0x800E0000; // lui $v0, 0x800e
        }
        c.A1 = mem.ReadU32(c.V0 - 0x24C4); // lw $a1, -0x24c4($v0)
        c.A0 = mem.ReadU32(c.S0 + 0xA4); // lw $a0, 0xa4($s0)
        c.V0 = mem.ReadU32(c.A1 + 0x530); // lw $v0, 0x530($a1)
        c.V1 = mem.ReadU32(c.A0 + 0x24); // lw $v1, 0x24($a0)
        c.V0 = mem.ReadU32(c.V0 + 0x24); // lw $v0, 0x24($v0)
        c.V0 = c.V0 - c.V1; // subu $v0,$v0, $v1
        // Squared distance from the object to the entity at +0x530 of the structure pointed to by
        // word 0x800DDB3C. Each square keeps only its low 32 bits from LO, and the three are added
        // as unsigned 32-bit values, so the sum can wrap.
        c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V0);
        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x530); // lw $v0, 0x530($a1)
        c.V1 = mem.ReadU32(c.A0 + 0x28); // lw $v1, 0x28($a0)
        c.V0 = mem.ReadU32(c.V0 + 0x28); // lw $v0, 0x28($v0)
        // LO must be copied out before the next multiply overwrites it; A3, A2 and T1 end up
        // holding the x, y and z squares.
        c.A3 = c.LO;
        c.V0 = c.V0 - c.V1; // subu $v0,$v0, $v1
        c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V0);
        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
        mem.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x530); // lw $v0, 0x530($a1)
        c.V1 = mem.ReadU32(c.A0 + 0x2C); // lw $v1, 0x2c($a0)
        c.V0 = mem.ReadU32(c.V0 + 0x2C); // lw $v0, 0x2c($v0)
        c.A2 = c.LO;
        c.V0 = c.V0 - c.V1; // subu $v0,$v0, $v1
        c.LO = (uint)((long)(int)c.V0 * (long)(int)c.V0);
        c.HI = (uint)(((long)(int)c.V0 * (long)(int)c.V0) >> 32);
        mem.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x530); // lw $v0, 0x530($a1)
        c.V1 = c.A3 + c.A2; // addu $v1,$a3, $a2
        c.V0 = (uint)((sbyte)mem.ReadU8(c.V0 + 0x36)); // lb $v0, 0x36($v0)
        c.T1 = c.LO;
        c.V1 = c.V1 + c.T1; // addu $v1,$v1, $t1
        var skipCall = false;
        // A negative signed byte at +0x36 of the entity skips the range test and always takes the
        // call. Otherwise the call is skipped only inside a band. It fires when the squared
        // distance is at most 0x270FF (159999, distance under 400) or above 0x225510 (2250000,
        // 1500 squared). A distance of 1000 gives 1000000 and no call.
        if ((int)c.V0 >= 0)
        {
            c.V0 = 0x20000; // lui $v0, 0x2
            c.V0 = c.V0 | 0x70FF; // ori $v0,$v0, 0x70ff
            c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0); // sltu $v0,$v0, $v1
            var beyondNear = c.V0 != 0;
            c.V0 = 0x220000; // lui $v0, 0x22
            if (beyondNear)
            {
                c.V0 = c.V0 | 0x5510; // ori $v0,$v0, 0x5510
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0); // sltu $v0,$v0, $v1
                skipCall = c.V0 == 0;
            }
        }
        if (!skipCall)
        {
            c.A0 = 0x1; // addiu $a0,$zero, 0x1
            c.A1 = c.A0; // addu $a1,$a0, $zero
            c.RA = 0x80010F98; // jal 0x80046d74
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x24); // lw $ra, 0x24($sp)
        c.S0 = mem.ReadU32(c.SP + 0x20); // lw $s0, 0x20($sp)
        // Every path returns 0 in V0.
        c.V0 = 0x0; // addu $v0,$zero, $zero
        c.SP = c.SP + 0x28; // addiu $sp,$sp, 0x28
        return;
    }

    /// <summary>
    /// Two-phase update of the +0x90 block, where +0x4C selects the phase, +0x48 is the moved value
    /// and +0x4A the signed 16-bit step. Phase 0 subtracts the step and doubles it, and phase 1
    /// adds it and halves it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FAC(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000; // lui $v0, 0x1f80
        c.V0 = mem.ReadU32(c.V0 + 0xA4); // lw $v0, 0xa4($v0)
        c.SP = c.SP - 0x18; // addiu $sp,$sp, -0x18
        mem.WriteU32(c.SP + 0x14, c.RA);
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = mem.ReadU32(c.V0 + 0x90); // lw $s0, 0x90($v0)
        c.V0 = mem.ReadU32(c.S0 + 0x4C); // lw $v0, 0x4c($s0)
        if (c.V0 == 0)
        {
            c.A0 = mem.ReadU16(c.S0 + 0x4A); // lhu $a0, 0x4a($s0)
            c.V0 = mem.ReadU16(c.S0 + 0x48); // lhu $v0, 0x48($s0)
            c.V1 = c.A0; // addu $v1,$a0, $zero
            c.V0 = c.V0 - c.A0; // subu $v0,$v0, $a0
            // Doubling works only in the low 16 bits. A step that never lands exactly on 0x800
            // keeps doubling until its bits leave the field and it becomes 0.
            c.V1 = c.V1 << 1; // sll $v1,$v1, 1
        }
        else
        {
            c.A0 = mem.ReadU16(c.S0 + 0x4A); // lhu $a0, 0x4a($s0)
            c.V0 = mem.ReadU16(c.S0 + 0x48); // lhu $v0, 0x48($s0)
            c.V1 = c.A0; // addu $v1,$a0, $zero
            c.V0 = c.V0 + c.A0; // addu $v0,$v0, $a0
            c.V1 = c.V1 << 16; // sll $v1,$v1, 0x10
            // The shift pair sign-extends the 16-bit step before halving, so halving rounds toward
            // negative infinity. A step of 0x400 is 1 after ten updates and 0 after the eleventh,
            // having added 0x7FF in total. A negative step stops at -1 and never reaches 0.
            c.V1 = (uint)((int)c.V1 >> 17); // sra $v1,$v1, 0x11
        }
        mem.WriteU16(c.S0 + 0x48, (ushort)c.V0); // sh $v0, 0x48($s0)
        mem.WriteU16(c.S0 + 0x4A, (ushort)c.V1); // sh $v1, 0x4a($s0)
        c.V0 = mem.ReadU32(c.S0 + 0x4C); // lw $v0, 0x4c($s0)
        if (c.V0 != 0)
        {
            c.V0 = 0x800; // addiu $v0,$zero, 0x800
        }
        else
        {
            c.V0 = 0x800; // addiu $v0,$zero, 0x800
            c.V1 = (uint)((short)mem.ReadU16(c.S0 + 0x4A)); // lh $v1, 0x4a($s0)
            // The switch to phase 1 needs the step to equal 0x800 exactly. It runs 0x800110E8 once
            // and then restarts the step at 0x400.
            if (c.V1 == c.V0)
            {
                c.RA = 0x80011038; // jal 0x800110e8
                Dispatcher.Call(c, m, 0x800110E8);
                c.V0 = 0x1; // addiu $v0,$zero, 0x1
                mem.WriteU32(c.S0 + 0x4C, c.V0); // sw $v0, 0x4c($s0)
                c.V0 = 0x400; // addiu $v0,$zero, 0x400
                mem.WriteU16(c.S0 + 0x4A, (ushort)c.V0); // sh $v0, 0x4a($s0)
            }
        }
        c.V0 = (uint)((short)mem.ReadU16(c.S0 + 0x4A)); // lh $v0, 0x4a($s0)
        // A zero step in either phase calls func_80046D74(4, 1). A zero step stays zero, so this
        // call repeats on every later update.
        if (c.V0 != 0)
        {
            c.A0 = 0x4; // addiu $a0,$zero, 0x4
        }
        else
        {
            c.A0 = 0x4; // addiu $a0,$zero, 0x4
            c.A1 = 0x1; // addiu $a1,$zero, 0x1
            c.RA = 0x80011060; // jal 0x80046d74
            MediEvil_game.func_80046D74(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x14); // lw $ra, 0x14($sp)
        c.S0 = mem.ReadU32(c.SP + 0x10); // lw $s0, 0x10($sp)
        c.V0 = 0x0; // addu $v0,$zero, $zero
        c.SP = c.SP + 0x18; // addiu $sp,$sp, 0x18
        return;
    }

    /// <summary>
    /// Offsets 0, 8 and 0x10 are the diagonal of a 3x3 table of 16-bit entries with 6-byte rows at
    /// 0x800E39C4. The table goes with the object's +0x10 block to func_800A4F4C. Afterwards, a
    /// signed 16-bit value at +0x62 of zero or less sets bit 0x20000 in the word at +0x54.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011074_ee(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 0x18; // addiu $sp,$sp, -0x18
        c.A0 = 0x800E0000; // lui $a0, 0x800e
        c.V1 = 0x1000; // addiu $v1,$zero, 0x1000
        mem.WriteU16(c.A0 + 0x39C4, (ushort)c.V1); // sh $v1, 0x39c4($a0)
        c.A0 = c.A0 + 0x39C4; // addiu $a0,$a0, 0x39c4
        mem.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = 0x1F800000; // lui $s0, 0x1f80
        c.A1 = mem.ReadU32(c.S0 + 0xA4); // lw $a1, 0xa4($s0)
        c.V0 = 0xFB0; // addiu $v0,$zero, 0xfb0
        mem.WriteU32(c.SP + 0x14, c.RA);
        mem.WriteU16(c.A0 + 8, (ushort)c.V0); // sh $v0, 8($a0)
        mem.WriteU16(c.A0 + 0x10, (ushort)c.V1); // sh $v1, 0x10($a0)
        c.A1 = c.A1 + 0x10; // addiu $a1,$a1, 0x10
        c.RA = 0x800110AC; // jal 0x800a4f4c
        MediEvil_game.func_800A4F4C(c, m);
        c.A0 = mem.ReadU32(c.S0 + 0xA4); // lw $a0, 0xa4($s0)
        c.V0 = (uint)((short)mem.ReadU16(c.A0 + 0x62)); // lh $v0, 0x62($a0)
        if ((int)c.V0 > 0)
        {
            c.V1 = 0x20000; // lui $v1, 0x2
        }
        else
        {
            c.V1 = 0x20000; // lui $v1, 0x2
            c.V0 = mem.ReadU32(c.A0 + 0x54); // lw $v0, 0x54($a0)
            c.V0 = c.V0 | c.V1; // or $v0,$v0, $v1
            mem.WriteU32(c.A0 + 0x54, c.V0); // sw $v0, 0x54($a0)
        }
        c.RA = mem.ReadU32(c.SP + 0x14); // lw $ra, 0x14($sp)
        c.S0 = mem.ReadU32(c.SP + 0x10); // lw $s0, 0x10($sp)
        c.V0 = 0x0; // addu $v0,$zero, $zero
        c.SP = c.SP + 0x18; // addiu $sp,$sp, 0x18
        return;
    }

    /// <summary>
    /// Passes the low 16 bits of the object's x, y and z words to func_80043434. Arguments five and
    /// six go in the caller's stack at SP+0x10 and SP+0x14, after the four register arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800110E8_ee(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 0x20; // addiu $sp,$sp, -0x20
        c.V0 = 0x1F800000; // lui $v0, 0x1f80
        c.V0 = mem.ReadU32(c.V0 + 0xA4); // lw $v0, 0xa4($v0)
        c.A0 = 0x9F; // addiu $a0,$zero, 0x9f
        mem.WriteU32(c.SP + 0x18, c.RA);
        c.A2 = mem.ReadU16(c.V0 + 0x24); // lhu $a2, 0x24($v0)
        c.A3 = mem.ReadU16(c.V0 + 0x28); // lhu $a3, 0x28($v0)
        c.V0 = mem.ReadU16(c.V0 + 0x2C); // lhu $v0, 0x2c($v0)
        c.A1 = 0x0; // addu $a1,$zero, $zero
        mem.WriteU32(c.SP + 0x14, 0);
        // y is lowered by 0x78 and kept to 16 bits, so 0x50 becomes 0xFFD8.
        c.A3 = c.A3 - 0x78; // addiu $a3,$a3, -0x78
        c.A3 = c.A3 & 0xFFFF; // andi $a3,$a3, 0xffff
        mem.WriteU32(c.SP + 0x10, c.V0);
        c.RA = 0x80011120; // jal 0x80043434
        MediEvil_game.func_80043434(c, m);
        c.RA = 0x80011128; // jal 0x800434ec
        MediEvil_game.func_800434EC(c, m);
        c.A0 = 0x82; // addiu $a0,$zero, 0x82
        c.A1 = 0x1; // addiu $a1,$zero, 0x1
        c.RA = 0x80011134; // jal 0x80048548
        MediEvil_game.func_80048548(c, m);
        c.RA = mem.ReadU32(c.SP + 0x18); // lw $ra, 0x18($sp)
        c.SP = c.SP + 0x20; // addiu $sp,$sp, 0x20
        return;
    }

    /// <summary>
    /// Computes speeds in the +0x90 block from the object toward the entity at +0x530 of the
    /// structure pointed to by word 0x800DDB3C, then fills angle halfwords from func_800A43B8
    /// results.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011144(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 0x60; // addiu $sp,$sp, -0x60
        mem.WriteU32(c.SP + 0x4C, c.S3);
        c.S3 = 0x1F800000; // lui $s3, 0x1f80
        c.V0 = mem.ReadU32(c.S3 + 0xA4); // lw $v0, 0xa4($s3)
        c.V1 = 0x800E0000; // lui $v1, 0x800e
        mem.WriteU32(c.SP + 0x54, c.S5);
        c.S5 = mem.ReadU32(c.V1 - 0x1688); // lw $s5, -0x1688($v1)
        mem.WriteU32(c.SP + 0x58, c.RA);
        mem.WriteU32(c.SP + 0x50, c.S4);
        mem.WriteU32(c.SP + 0x48, c.S2);
        mem.WriteU32(c.SP + 0x44, c.S1);
        mem.WriteU32(c.SP + 0x40, c.S0);
        c.S2 = mem.ReadU32(c.V0 + 0x90); // lw $s2, 0x90($v0)
        c.RA = 0x80011180; // jal 0x80047fc8
        MediEvil_game.func_80047FC8(c, m);
        c.A0 = 0x1; // addiu $a0,$zero, 0x1
        c.A1 = c.A0; // addu $a1,$a0, $zero
        c.RA = 0x8001118C; // jal 0x80046d74
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 0x800E0000; // lui $v0, 0x800e
        c.V0 = mem.ReadU32(c.V0 - 0x24C4); // lw $v0, -0x24c4($v0)
        c.S0 = mem.ReadU32(c.V0 + 0x530); // lw $s0, 0x530($v0)
        c.V0 = mem.ReadU32(c.S0 + 0x24); // lw $v0, 0x24($s0)
        mem.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = mem.ReadU32(c.S0 + 0x28); // lw $v0, 0x28($s0)
        // Block at SP+0x28 for func_8003B578 holds 9 at +0, the object's position at +4, the
        // entity at +8, 0 at +0xC, 0x28 at +0xE and the vector at SP+0x18 at +0x14. The halfword
        // at +0x12 is read back afterwards as the divisor.
        c.A0 = c.SP + 0x28; // addiu $a0,$sp, 0x28
        mem.WriteU32(c.SP + 0x1C, c.V0);
        c.V1 = mem.ReadU32(c.S0 + 0x2C); // lw $v1, 0x2c($s0)
        c.V0 = 0x9; // addiu $v0,$zero, 0x9
        mem.WriteU16(c.SP + 0x28, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.S3 + 0xA4); // lw $v0, 0xa4($s3)
        c.S4 = c.SP + 0x18; // addiu $s4,$sp, 0x18
        mem.WriteU32(c.SP + 0x30, c.S0);
        mem.WriteU16(c.SP + 0x34, 0);
        mem.WriteU32(c.SP + 0x3C, c.S4);
        c.V0 = c.V0 + 0x24; // addiu $v0,$v0, 0x24
        mem.WriteU32(c.SP + 0x2C, c.V0);
        c.V0 = 0x28; // addiu $v0,$zero, 0x28
        mem.WriteU16(c.SP + 0x36, (ushort)c.V0);
        mem.WriteU32(c.SP + 0x20, c.V1);
        c.RA = 0x800111F0; // jal 0x8003b578
        MediEvil_game.func_8003B578(c, m);
        c.A0 = mem.ReadU32(c.S3 + 0xA4); // lw $a0, 0xa4($s3)
        // The vector at SP+0x18 holds the entity's position until func_8003B578 returns.
        // Subtracting the object's position turns it into a delta.
        c.V0 = mem.ReadU32(c.SP + 0x18); // lw $v0, 0x18($sp)
        c.V1 = mem.ReadU32(c.A0 + 0x24); // lw $v1, 0x24($a0)
        c.V0 = c.V0 - c.V1; // subu $v0,$v0, $v1
        mem.WriteU32(c.SP + 0x18, c.V0);
        c.V0 = mem.ReadU32(c.SP + 0x1C); // lw $v0, 0x1c($sp)
        c.V1 = mem.ReadU32(c.A0 + 0x28); // lw $v1, 0x28($a0)
        c.V0 = c.V0 - c.V1; // subu $v0,$v0, $v1
        mem.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = mem.ReadU32(c.SP + 0x20); // lw $v0, 0x20($sp)
        c.V1 = mem.ReadU32(c.A0 + 0x2C); // lw $v1, 0x2c($a0)
        c.V0 = c.V0 - c.V1; // subu $v0,$v0, $v1
        mem.WriteU32(c.SP + 0x20, c.V0);
        c.S0 = mem.ReadU32(c.S0 + 0x28); // lw $s0, 0x28($s0)
        c.V0 = mem.ReadU32(c.A0 + 0x28); // lw $v0, 0x28($a0)
        c.S1 = mem.ReadU16(c.SP + 0x3A); // lhu $s1, 0x3a($sp)
        c.S0 = c.S0 - c.V0; // subu $s0,$s0, $v0
        // The y delta is scaled by 256 before dividing, like the positions stored shifted by 8
        // below.
        c.S0 = c.S0 << 8; // sll $s0,$s0, 8
        if (c.S1 != 0)
        {
            if (c.S0 == 0x80000000u && c.S1 == 0xFFFFFFFF)
            {
                c.LO = 0x80000000u;
                c.HI = 0;
            }
            else
            {
                c.LO = (uint)((int)c.S0 / (int)c.S1);
                c.HI = (uint)((int)c.S0 % (int)c.S1);
            }
        }
        // Vertical speed is (dy*256)/n - n*2048, where n is the halfword read back from the block.
        // For example, dy 256 and n 32 give 2048 - 65536 = -63488.
        c.S0 = c.LO;
        c.A0 = c.S4;
        c.A1 = c.A0; // addu $a1,$a0, $zero
        c.V0 = c.S1 << 11; // sll $v0,$s1, 0xb
        c.S0 = c.S0 - c.V0; // subu $s0,$s0, $v0
        c.RA = 0x80011260; // jal 0x800a4b9c
        MediEvil_game.func_800A4B9C(c, m);
        c.V1 = mem.ReadU32(c.SP + 0x18); // lw $v1, 0x18($sp)
        c.A1 = mem.ReadU32(c.S3 + 0xA4); // lw $a1, 0xa4($s3)
        // x and z speeds are the deltas times 40 then arithmetic-shifted right by 4, that is times
        // 2.5 rounded toward negative infinity. For example, 100 gives 250 and -3 gives -8; the
        // multiply wraps in 32 bits.
        c.V0 = c.V1 << 2; // sll $v0,$v1, 2
        c.V0 = c.V0 + c.V1; // addu $v0,$v0, $v1
        c.V0 = c.V0 << 3; // sll $v0,$v0, 3
        c.V0 = (uint)((int)c.V0 >> 4); // sra $v0,$v0, 4
        mem.WriteU32(c.S2 + 0, c.V0);
        c.V1 = mem.ReadU32(c.SP + 0x20); // lw $v1, 0x20($sp)
        mem.WriteU32(c.S2 + 4, c.S0);
        mem.WriteU32(c.S2 + 0x20, c.S1);
        c.V0 = c.V1 << 2; // sll $v0,$v1, 2
        c.V0 = c.V0 + c.V1; // addu $v0,$v0, $v1
        c.V0 = c.V0 << 3; // sll $v0,$v0, 3
        c.V0 = (uint)((int)c.V0 >> 4); // sra $v0,$v0, 4
        mem.WriteU32(c.S2 + 8, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x24); // lw $v0, 0x24($a1)
        // Positions are kept in the +0x90 block scaled by 256.
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x10, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x28); // lw $v0, 0x28($a1)
        c.A2 = 0x0; // addu $a2,$zero, $zero
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x14, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x2C); // lw $v0, 0x2c($a1)
        c.A3 = c.A2; // addu $a3,$a2, $zero
        mem.WriteU32(c.S2 + 0x24, 0);
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x18, c.V0);
        mem.WriteU32(c.SP + 0x10, 0);
        c.A0 = mem.ReadU32(c.S5 + 0x0); // lw $a0, 0x0($s5)
        c.A1 = c.A1 + 0x24; // addiu $a1,$a1, 0x24
        c.RA = 0x800112E0; // jal 0x80053cc0
        MediEvil_game.func_80053CC0(c, m);
        c.A2 = 0x0; // addu $a2,$zero, $zero
        // A1 is reloaded because the first func_80053CC0 call may change it. Both calls get the
        // object's position and zero for A2, A3 and the stack argument.
        c.A1 = mem.ReadU32(c.S3 + 0xA4); // lw $a1, 0xa4($s3)
        c.A3 = c.A2; // addu $a3,$a2, $zero
        mem.WriteU32(c.SP + 0x10, 0);
        c.A0 = mem.ReadU32(c.S5 + 0x0); // lw $a0, 0x0($s5)
        c.A1 = c.A1 + 0x24; // addiu $a1,$a1, 0x24
        c.RA = 0x800112FC; // jal 0x80053cc0
        MediEvil_game.func_80053CC0(c, m);
        c.RA = 0x80011304; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S3 + 0xA4); // lw $v1, 0xa4($s3)
        c.V1 = mem.ReadU32(c.V1 + 0x80); // lw $v1, 0x80($v1)
        // Each func_800A43B8 result is masked to 0..0xFFF for the halfwords at +0x40 and +0x42 of
        // the +0x80 block; +0x44 is zeroed.
        c.V0 = c.V0 & 0xFFF; // andi $v0,$v0, 0xfff
        mem.WriteU16(c.V1 + 0x40, (ushort)c.V0);
        c.RA = 0x8001131C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = mem.ReadU32(c.S3 + 0xA4); // lw $a0, 0xa4($s3)
        c.V1 = mem.ReadU32(c.A0 + 0x80); // lw $v1, 0x80($a0)
        c.V0 = c.V0 & 0xFFF; // andi $v0,$v0, 0xfff
        mem.WriteU16(c.V1 + 0x42, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x80); // lw $v0, 0x80($a0)
        mem.WriteU16(c.V0 + 0x44, 0);
        c.RA = 0x8001133C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        // Masking to 0..0x1FF and subtracting 0x100 gives -256..255 for +0x3C and +0x3E.
        c.V0 = c.V0 & 0x1FF; // andi $v0,$v0, 0x1ff
        c.V0 = c.V0 - 0x100; // addiu $v0,$v0, -0x100
        mem.WriteU16(c.S2 + 0x3C, (ushort)c.V0);
        c.RA = 0x8001134C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x1FF; // andi $v0,$v0, 0x1ff
        c.V0 = c.V0 - 0x100; // addiu $v0,$v0, -0x100
        mem.WriteU16(c.S2 + 0x3E, (ushort)c.V0);
        mem.WriteU16(c.S2 + 0x40, 0);
        c.RA = mem.ReadU32(c.SP + 0x58); // lw $ra, 0x58($sp)
        c.S5 = mem.ReadU32(c.SP + 0x54); // lw $s5, 0x54($sp)
        c.S4 = mem.ReadU32(c.SP + 0x50); // lw $s4, 0x50($sp)
        c.S3 = mem.ReadU32(c.SP + 0x4C); // lw $s3, 0x4c($sp)
        c.S2 = mem.ReadU32(c.SP + 0x48); // lw $s2, 0x48($sp)
        c.S1 = mem.ReadU32(c.SP + 0x44); // lw $s1, 0x44($sp)
        c.S0 = mem.ReadU32(c.SP + 0x40); // lw $s0, 0x40($sp)
        c.SP = c.SP + 0x60; // addiu $sp,$sp, 0x60
        return;
    }

    /// <summary>
    /// Continues func_80011144 from the return of func_800A4B9C onward and allocates no frame of
    /// its own. SP, S0 (the vertical speed), S1, S2, S3, S5 and the vector at SP+0x18 must be
    /// exactly as func_80011144 left them. It restores the saved registers from SP+0x40..0x58 and
    /// pops 0x60 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011260_ee(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32(c.SP + 0x18); // lw $v1, 0x18($sp)
        c.A1 = mem.ReadU32(c.S3 + 0xA4); // lw $a1, 0xa4($s3)
        c.V0 = c.V1 << 2; // sll $v0,$v1, 2
        c.V0 = c.V0 + c.V1; // addu $v0,$v0, $v1
        c.V0 = c.V0 << 3; // sll $v0,$v0, 3
        c.V0 = (uint)((int)c.V0 >> 4); // sra $v0,$v0, 4
        mem.WriteU32(c.S2 + 0, c.V0);
        c.V1 = mem.ReadU32(c.SP + 0x20); // lw $v1, 0x20($sp)
        mem.WriteU32(c.S2 + 4, c.S0);
        mem.WriteU32(c.S2 + 0x20, c.S1);
        c.V0 = c.V1 << 2; // sll $v0,$v1, 2
        c.V0 = c.V0 + c.V1; // addu $v0,$v0, $v1
        c.V0 = c.V0 << 3; // sll $v0,$v0, 3
        c.V0 = (uint)((int)c.V0 >> 4); // sra $v0,$v0, 4
        mem.WriteU32(c.S2 + 8, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x24); // lw $v0, 0x24($a1)
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x10, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x28); // lw $v0, 0x28($a1)
        c.A2 = 0x0; // addu $a2,$zero, $zero
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x14, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x2C); // lw $v0, 0x2c($a1)
        c.A3 = c.A2; // addu $a3,$a2, $zero
        mem.WriteU32(c.S2 + 0x24, 0);
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x18, c.V0);
        mem.WriteU32(c.SP + 0x10, 0);
        c.A0 = mem.ReadU32(c.S5 + 0x0); // lw $a0, 0x0($s5)
        c.A1 = c.A1 + 0x24; // addiu $a1,$a1, 0x24
        c.RA = 0x800112E0; // jal 0x80053cc0
        MediEvil_game.func_80053CC0(c, m);
        c.A2 = 0x0; // addu $a2,$zero, $zero
        c.A1 = mem.ReadU32(c.S3 + 0xA4); // lw $a1, 0xa4($s3)
        c.A3 = c.A2; // addu $a3,$a2, $zero
        mem.WriteU32(c.SP + 0x10, 0);
        c.A0 = mem.ReadU32(c.S5 + 0x0); // lw $a0, 0x0($s5)
        c.A1 = c.A1 + 0x24; // addiu $a1,$a1, 0x24
        c.RA = 0x800112FC; // jal 0x80053cc0
        MediEvil_game.func_80053CC0(c, m);
        c.RA = 0x80011304; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S3 + 0xA4); // lw $v1, 0xa4($s3)
        c.V1 = mem.ReadU32(c.V1 + 0x80); // lw $v1, 0x80($v1)
        c.V0 = c.V0 & 0xFFF; // andi $v0,$v0, 0xfff
        mem.WriteU16(c.V1 + 0x40, (ushort)c.V0);
        c.RA = 0x8001131C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = mem.ReadU32(c.S3 + 0xA4); // lw $a0, 0xa4($s3)
        c.V1 = mem.ReadU32(c.A0 + 0x80); // lw $v1, 0x80($a0)
        c.V0 = c.V0 & 0xFFF; // andi $v0,$v0, 0xfff
        mem.WriteU16(c.V1 + 0x42, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x80); // lw $v0, 0x80($a0)
        mem.WriteU16(c.V0 + 0x44, 0);
        c.RA = 0x8001133C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x1FF; // andi $v0,$v0, 0x1ff
        c.V0 = c.V0 - 0x100; // addiu $v0,$v0, -0x100
        mem.WriteU16(c.S2 + 0x3C, (ushort)c.V0);
        c.RA = 0x8001134C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x1FF; // andi $v0,$v0, 0x1ff
        c.V0 = c.V0 - 0x100; // addiu $v0,$v0, -0x100
        mem.WriteU16(c.S2 + 0x3E, (ushort)c.V0);
        mem.WriteU16(c.S2 + 0x40, 0);
        c.RA = mem.ReadU32(c.SP + 0x58); // lw $ra, 0x58($sp)
        c.S5 = mem.ReadU32(c.SP + 0x54); // lw $s5, 0x54($sp)
        c.S4 = mem.ReadU32(c.SP + 0x50); // lw $s4, 0x50($sp)
        c.S3 = mem.ReadU32(c.SP + 0x4C); // lw $s3, 0x4c($sp)
        c.S2 = mem.ReadU32(c.SP + 0x48); // lw $s2, 0x48($sp)
        c.S1 = mem.ReadU32(c.SP + 0x44); // lw $s1, 0x44($sp)
        c.S0 = mem.ReadU32(c.SP + 0x40); // lw $s0, 0x40($sp)
        c.SP = c.SP + 0x60; // addiu $sp,$sp, 0x60
        return;
    }

    /// <summary>
    /// Continues func_80011144 from the store of the z speed onward. It expects V0 to hold the
    /// scaled z delta and A1 the object pointer. S2, S3, S5 and SP must be as func_80011144 left
    /// them, because this method restores registers from that function's 0x60-byte frame and pops
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011298_ee(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32(c.S2 + 0x8, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x24); // lw $v0, 0x24($a1)
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x10, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x28); // lw $v0, 0x28($a1)
        c.A2 = 0x0; // addu $a2,$zero, $zero
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x14, c.V0);
        c.V0 = mem.ReadU32(c.A1 + 0x2C); // lw $v0, 0x2c($a1)
        c.A3 = c.A2; // addu $a3,$a2, $zero
        mem.WriteU32(c.S2 + 0x24, 0);
        c.V0 = c.V0 << 8; // sll $v0,$v0, 8
        mem.WriteU32(c.S2 + 0x18, c.V0);
        mem.WriteU32(c.SP + 0x10, 0);
        c.A0 = mem.ReadU32(c.S5 + 0x0); // lw $a0, 0x0($s5)
        c.A1 = c.A1 + 0x24; // addiu $a1,$a1, 0x24
        c.RA = 0x800112E0; // jal 0x80053cc0
        MediEvil_game.func_80053CC0(c, m);
        c.A2 = 0x0; // addu $a2,$zero, $zero
        c.A1 = mem.ReadU32(c.S3 + 0xA4); // lw $a1, 0xa4($s3)
        c.A3 = c.A2; // addu $a3,$a2, $zero
        mem.WriteU32(c.SP + 0x10, 0);
        c.A0 = mem.ReadU32(c.S5 + 0x0); // lw $a0, 0x0($s5)
        c.A1 = c.A1 + 0x24; // addiu $a1,$a1, 0x24
        c.RA = 0x800112FC; // jal 0x80053cc0
        MediEvil_game.func_80053CC0(c, m);
        c.RA = 0x80011304; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = mem.ReadU32(c.S3 + 0xA4); // lw $v1, 0xa4($s3)
        c.V1 = mem.ReadU32(c.V1 + 0x80); // lw $v1, 0x80($v1)
        c.V0 = c.V0 & 0xFFF; // andi $v0,$v0, 0xfff
        mem.WriteU16(c.V1 + 0x40, (ushort)c.V0);
        c.RA = 0x8001131C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.A0 = mem.ReadU32(c.S3 + 0xA4); // lw $a0, 0xa4($s3)
        c.V1 = mem.ReadU32(c.A0 + 0x80); // lw $v1, 0x80($a0)
        c.V0 = c.V0 & 0xFFF; // andi $v0,$v0, 0xfff
        mem.WriteU16(c.V1 + 0x42, (ushort)c.V0);
        c.V0 = mem.ReadU32(c.A0 + 0x80); // lw $v0, 0x80($a0)
        mem.WriteU16(c.V0 + 0x44, 0);
        c.RA = 0x8001133C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x1FF; // andi $v0,$v0, 0x1ff
        c.V0 = c.V0 - 0x100; // addiu $v0,$v0, -0x100
        mem.WriteU16(c.S2 + 0x3C, (ushort)c.V0);
        c.RA = 0x8001134C; // jal 0x800a43b8
        MediEvil_game.func_800A43B8(c, m);
        c.V0 = c.V0 & 0x1FF; // andi $v0,$v0, 0x1ff
        c.V0 = c.V0 - 0x100; // addiu $v0,$v0, -0x100
        mem.WriteU16(c.S2 + 0x3E, (ushort)c.V0);
        mem.WriteU16(c.S2 + 0x40, 0);
        c.RA = mem.ReadU32(c.SP + 0x58); // lw $ra, 0x58($sp)
        c.S5 = mem.ReadU32(c.SP + 0x54); // lw $s5, 0x54($sp)
        c.S4 = mem.ReadU32(c.SP + 0x50); // lw $s4, 0x50($sp)
        c.S3 = mem.ReadU32(c.SP + 0x4C); // lw $s3, 0x4c($sp)
        c.S2 = mem.ReadU32(c.SP + 0x48); // lw $s2, 0x48($sp)
        c.S1 = mem.ReadU32(c.SP + 0x44); // lw $s1, 0x44($sp)
        c.S0 = mem.ReadU32(c.SP + 0x40); // lw $s0, 0x40($sp)
        c.SP = c.SP + 0x60; // addiu $sp,$sp, 0x60
        return;
    }

    /// <summary>
    /// Sets bit 0x10 in word +4 of the item linked at +0x24 of the +0x90 block, then clears the
    /// link. A second call therefore writes nothing, and with no link nothing is written.
    /// func_800113C0 sets this link.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80011380(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.V0 = 0x1F800000; // lui $v0, 0x1f80
        c.V0 = mem.ReadU32(c.V0 + 0xA4); // lw $v0, 0xa4($v0)
        c.A0 = mem.ReadU32(c.V0 + 0x90); // lw $a0, 0x90($v0)
        c.V1 = mem.ReadU32(c.A0 + 0x24); // lw $v1, 0x24($a0)
        if (c.V1 != 0)
        {
            c.V0 = mem.ReadU32(c.V1 + 0x4); // lw $v0, 0x4($v1)
            c.V0 = c.V0 | 0x10; // ori $v0,$v0, 0x10
            mem.WriteU32(c.V1 + 0x4, c.V0); // sw $v0, 0x4($v1)
            mem.WriteU32(c.A0 + 0x24, 0); // sw $zero, 0x24($a0)
        }
        return;
    }

    /// <summary>
    /// Acts only when the signed byte at +0x5C of the object equals 2; otherwise it only saves and
    /// restores registers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800113C0(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        c.SP = c.SP - 0x40; // addiu $sp,$sp, -0x40
        mem.WriteU32(c.SP + 0x2C, c.S1);
        c.S1 = 0x1F800000; // lui $s1, 0x1f80
        c.A0 = 0x800E0000; // lui $a0, 0x800e
        c.V0 = mem.ReadU32(c.S1 + 0xA4); // lw $v0, 0xa4($s1)
        c.V1 = 0x2; // addiu $v1,$zero, 0x2
        mem.WriteU32(c.SP + 0x38, c.RA);
        mem.WriteU32(c.SP + 0x34, c.S3);
        mem.WriteU32(c.SP + 0x30, c.S2);
        mem.WriteU32(c.SP + 0x28, c.S0);
        c.S2 = mem.ReadU32(c.V0 + 0x90); // lw $s2, 0x90($v0)
        c.V0 = (uint)((sbyte)mem.ReadU8(c.V0 + 0x5C)); // lb $v0, 0x5c($v0)
        c.S3 = mem.ReadU32(c.A0 - 0x1688); // lw $s3, -0x1688($a0)
        if (c.V0 == c.V1)
        {
            c.A0 = 0x0; // addu $a0,$zero, $zero
            c.RA = 0x80011404; // jal 0x800482fc
            MediEvil_game.func_800482FC(c, m);
            c.A0 = 0x80020000; // lui $a0, 0x8002
            c.V1 = mem.ReadU32(c.S1 + 0xA4); // lw $v1, 0xa4($s1)
            c.A0 = c.A0 - 0x3014; // addiu $a0,$a0, -0x3014
            c.V0 = mem.ReadU32(c.V1 + 0x50); // lw $v0, 0x50($v1)
            c.S0 = 0x0; // addu $s0,$zero, $zero
            c.V0 = c.V0 | 0x30; // ori $v0,$v0, 0x30
            mem.WriteU32(c.V1 + 0x50, c.V0); // sw $v0, 0x50($v1)
            c.RA = 0x80011424; // jal 0x80026408
            MediEvil_game.func_80026408(c, m);
            c.A2 = 0x800E0000; // lui $a2, 0x800e
            c.V1 = mem.ReadU32(c.S1 + 0xA4); // lw $v1, 0xa4($s1)
            c.A0 = c.A2 + 0x39C4; // addiu $a0,$a2, 0x39c4
            // The item returned by func_80026408 becomes the link at +0x24 of the +0x90 block, and
            // its +0xC points at the object's +0x10 table.
            mem.WriteU32(c.S2 + 0x24, c.V0);
            c.A1 = c.V1 + 0x10; // addiu $a1,$v1, 0x10
            mem.WriteU32(c.V0 + 0xC, c.A1);
            c.V0 = 0x1000; // addiu $v0,$zero, 0x1000
            mem.WriteU32(c.S2 + 0x28, 0);
            // Each 32-bit store fills two 16-bit entries, so all nine entries from +0x10 to +0x20
            // are written, with 0x1000 at +0x10, +0x18 and +0x20.
            mem.WriteU32(c.V1 + 0x10, c.V0);
            mem.WriteU32(c.V1 + 0x14, 0);
            mem.WriteU32(c.V1 + 0x18, c.V0);
            mem.WriteU32(c.V1 + 0x1C, 0);
            mem.WriteU16(c.V1 + 0x20, (ushort)c.V0);
            // The diagonal of the table at 0x800E39C4 is zeroed here, where func_80011074_ee sets
            // it.
            mem.WriteU16(c.A2 + 0x39C4, 0);
            mem.WriteU16(c.A0 + 0x8, 0);
            mem.WriteU16(c.A0 + 0x10, 0);
            c.RA = 0x80011468; // jal 0x800a4f4c
            MediEvil_game.func_800A4F4C(c, m);
            // Runs exactly five times, because S0 is counted before the test and the loop ends
            // once it reaches 5.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.S0 = c.S0 + 1; // addiu $s0,$s0, 0x1
                c.RA = 0x80011470; // jal 0x800a43b8
                MediEvil_game.func_800A43B8(c, m);
                c.A0 = mem.ReadU32(c.S1 + 0xA4); // lw $a0, 0xa4($s1)
                c.V1 = mem.ReadU32(c.A0 + 0x24); // lw $v1, 0x24($a0)
                c.V0 = c.V0 & 0x7F; // andi $v0,$v0, 0x7f
                c.V1 = c.V1 + c.V0; // addu $v1,$v1, $v0
                // The offset is (result & 0x7F) - 0x40, so x and z land within -64..63 of the
                // object while y stays the object's own.
                c.V1 = c.V1 - 0x40; // addiu $v1,$v1, -0x40
                mem.WriteU32(c.SP + 0x18, c.V1);
                c.V0 = mem.ReadU32(c.A0 + 0x28); // lw $v0, 0x28($a0)
                mem.WriteU32(c.SP + 0x1C, c.V0);
                c.RA = 0x80011498; // jal 0x800a43b8
                MediEvil_game.func_800A43B8(c, m);
                c.A1 = c.SP + 0x18; // addiu $a1,$sp, 0x18
                c.V1 = mem.ReadU32(c.S1 + 0xA4); // lw $v1, 0xa4($s1)
                c.V0 = c.V0 & 0x7F; // andi $v0,$v0, 0x7f
                c.V1 = mem.ReadU32(c.V1 + 0x2C); // lw $v1, 0x2c($v1)
                c.A2 = 0x0; // addu $a2,$zero, $zero
                c.V1 = c.V1 + c.V0; // addu $v1,$v1, $v0
                c.V1 = c.V1 - 0x40; // addiu $v1,$v1, -0x40
                mem.WriteU32(c.SP + 0x20, c.V1);
                mem.WriteU32(c.SP + 0x10, 0);
                c.A0 = mem.ReadU32(c.S3 + 0x0); // lw $a0, 0x0($s3)
                c.A3 = c.A2; // addu $a3,$a2, $zero
                c.RA = 0x800114C8; // jal 0x80053cc0
                MediEvil_game.func_80053CC0(c, m);
                c.V0 = (uint)(c.S0 < 5 ? 1 : 0); // sltiu $v0,$s0, 0x5
                if (c.V0 == 0)
                {
                    break;
                }
                c.A0 = 0xA5; // addiu $a0,$zero, 0xa5
            }
            c.A0 = 0xA5; // addiu $a0,$zero, 0xa5
            c.A1 = 0x1; // addiu $a1,$zero, 0x1
            c.RA = 0x800114DC; // jal 0x80048548
            MediEvil_game.func_80048548(c, m);
        }
        c.RA = mem.ReadU32(c.SP + 0x38); // lw $ra, 0x38($sp)
        c.S3 = mem.ReadU32(c.SP + 0x34); // lw $s3, 0x34($sp)
        c.S2 = mem.ReadU32(c.SP + 0x30); // lw $s2, 0x30($sp)
        c.S1 = mem.ReadU32(c.SP + 0x2C); // lw $s1, 0x2c($sp)
        c.S0 = mem.ReadU32(c.SP + 0x28); // lw $s0, 0x28($sp)
        c.SP = c.SP + 0x40; // addiu $sp,$sp, 0x40
        return;
    }
}
