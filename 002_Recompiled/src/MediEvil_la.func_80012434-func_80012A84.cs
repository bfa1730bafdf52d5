namespace Recompiled;

using System;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

/// <summary>
/// Routines from one region, entered with the CPU context and memory. The word at 0x1F800000+164 is
/// the pointer each of them reads first. Callee-saved S0 and S1 hold pointers across the calls they
/// make.
/// </summary>
public static partial class MediEvil_la
{
    /// <summary>
    /// Branches on the signed byte at +92 of that pointer's target. Value 2 places a fixed pair of
    /// points. Value 1 mirrors the halfwords at S0+8 and S0+12 and sets up a stepped move between
    /// two points. Value 4 or 13 only writes the halfword at +98. Any other value changes nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012434(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        // Throws InvalidCastException if m is not a PSMemory.
        PSMemory mem = (PSMemory)m;
    // $addiu $sp, $sp, -0x48
    c.SP = c.SP - 72;
    // Frame is 72 bytes, with S0, S1 and RA saved at SP+56/60/64. func_80012600_la restores from
    // these same slots.
    mem.WriteU32(c.SP + 60, (uint)(c.S1));
    c.S1 = 528482304u;
    c.A0 = mem.ReadU32(c.S1 + 164);
    c.V0 = 2u;
    mem.WriteU32(c.SP + 64, (uint)(c.RA));
    mem.WriteU32(c.SP + 56, (uint)(c.S0));
    // Sign-extended, so bytes 0x80..0xFF are negative and take the "< 3" path, where they match
    // nothing.
    c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92);
    c.S0 = mem.ReadU32(c.A0 + 144);
    if (c.V1 == c.V0)
    {
    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8);
    c.A0 = mem.ReadU32(c.S0 + 16);
    // Multiplies by 175 (2,3,12,11,176,175), then an arithmetic shift right 10 takes 175/1024 of
    // the halfword. For example, 4096 gives 716800 >> 10 = 700.
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0);
    // Arithmetic shift floors toward negative infinity, so -1 gives -1, not 0.
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 16, c.V1);
    c.V0 = mem.ReadU32(c.S0 + 16);
    c.A1 = (uint)(short)mem.ReadU16(c.V0 + 2);
    // A1 stays live until it is written to S0+4 below, so it must not be reused before then.
    c.A1 = c.A1 + 950u;
    mem.WriteU32(c.SP + 20, c.A1);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 12);
    c.A0 = mem.ReadU32(c.S0 + 16);
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 24, c.V1);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8);
    c.A0 = mem.ReadU32(c.S0 + 16);
    // Negating the halfword places the second point mirrored through the base position. For 4096
    // the offsets are +700 and -700.
    c.V1 = 0u - c.V1;
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 32, c.V1);
    c.V0 = mem.ReadU32(c.S0 + 16);
    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2);
    c.V0 = c.V0 + 250u;
    mem.WriteU32(c.SP + 36, c.V0);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 12);
    c.A0 = mem.ReadU32(c.S0 + 16);
    c.V1 = 0u - c.V1;
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 40, c.V1);
    // This store uses A1 (base Y + 950) before A1 is overwritten with the second argument for
    // func_800A0C3C.
    mem.WriteU32(c.S0 + 4, c.A1);
    c.A0 = mem.ReadU32(c.SP + 16);
    c.A1 = mem.ReadU32(c.SP + 20);
    c.A2 = mem.ReadU32(c.SP + 24);
    c.A3 = 0u;
    // Arguments are the first point's X, Y and Z from SP+16..24, plus 0.
    c.RA = 0x800127CC; MediEvil_game.func_800485EC(c, m);
    c.A1 = c.SP + 32;
    c.A2 = 2148401152u;
    // Reloaded because the call may change argument registers. S1 survives the call.
    c.A0 = mem.ReadU32(c.S1 + 164);
    // 0x800E0000 - 30900 = 0x800D874C.
    c.A2 = c.A2 - 30900u;
    c.A0 = c.A0 + 16;
    c.RA = 0x800127E4; MediEvil_game.func_800A0C3C(c, m);
    c.V0 = mem.ReadU32(c.SP + 16);
    c.A0 = 2228224u;
    // Start position is stored as 16.16 fixed point.
    c.V0 = c.V0 << 16;
    mem.WriteU32(c.S0 + 44, c.V0);
    c.V0 = mem.ReadU32(c.SP + 20);
    // 0x222222 equals 0x8000000 / 60, truncated. This path writes it as a constant rather than
    // deriving it from the count.
    c.A0 = c.A0 | 8738u;
    c.V0 = c.V0 << 16;
    mem.WriteU32(c.S0 + 48, c.V0);
    c.V1 = mem.ReadU32(c.SP + 24);
    c.V0 = 30u;
    mem.WriteU16(c.S0, (ushort)(c.V0));
    c.V1 = c.V1 << 16;
    mem.WriteU32(c.S0 + 52, c.V1);
    c.V1 = mem.ReadU32(c.S1 + 164);
    // 30 - 15; writes 15 to the halfword at +98.
    c.V0 = c.V0 - 15u;
    mem.WriteU32(c.S0 + 20, c.A0);
    mem.WriteU32(c.S0 + 24, 0u);
    mem.WriteU16(c.V1 + 98, (ushort)(c.V0));
    }
    else
    {
    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
    if (c.V0 == 0u)
    {
    c.V0 = 1u;
    c.V0 = 4u;
    // Value 4 copies the count halfword at S0+0 into +98.
    if (c.V1 == c.V0)
    {
    c.V0 = 13u;
    c.V0 = (uint)(ushort)mem.ReadU16(c.S0);
    mem.WriteU16(c.A0 + 98, (ushort)(c.V0));
    }
    else
    {
    c.V0 = 13u;
    // Value 13 writes 180 to +98. Other values of 3 or more write nothing.
    if (c.V1 != c.V0)
    {
    c.V0 = 180u;
    }
    else
    {
    c.V0 = 180u;
    mem.WriteU16(c.A0 + 98, (ushort)(c.V0));
    }
    }
    }
    else
    {
    c.V0 = 1u;
    // Of the values below 3, only 1 does anything.
    if (c.V1 == c.V0)
    {
    // Both direction halfwords are negated and stored back, so each entry with value 1 reverses
    // the direction of the last one.
    c.V0 = (uint)(ushort)mem.ReadU16(c.S0 + 8);
    c.A0 = mem.ReadU32(c.S0 + 16);
    mem.WriteU32(c.S0 + 152, 0u);
    mem.WriteU16(c.S0 + 10, (ushort)0);
    c.V0 = 0u - c.V0;
    mem.WriteU16(c.S0 + 8, (ushort)(c.V0));
    c.V0 = (uint)(ushort)mem.ReadU16(c.S0 + 12);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8);
    c.V0 = 0u - c.V0;
    mem.WriteU16(c.S0 + 12, (ushort)(c.V0));
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 16, c.V1);
    c.V0 = mem.ReadU32(c.S0 + 16);
    c.A1 = (uint)(short)mem.ReadU16(c.V0 + 2);
    c.A1 = c.A1 + 950u;
    mem.WriteU32(c.SP + 20, c.A1);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 12);
    c.A0 = mem.ReadU32(c.S0 + 16);
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 24, c.V1);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 8);
    c.A0 = mem.ReadU32(c.S0 + 16);
    c.V1 = 0u - c.V1;
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 32, c.V1);
    c.V0 = mem.ReadU32(c.S0 + 16);
    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 2);
    // Both points get Y + 950 here, which is why the Y step at S0+32 is stored as zero.
    c.V0 = c.V0 + 950u;
    mem.WriteU32(c.SP + 36, c.V0);
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 12);
    c.A0 = mem.ReadU32(c.S0 + 16);
    c.V1 = 0u - c.V1;
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 4);
    c.V0 = (uint)((int)c.V0 >> 10);
    c.V1 = c.V1 + c.V0;
    mem.WriteU32(c.SP + 40, c.V1);
    mem.WriteU32(c.S0 + 4, c.A1);
    c.A0 = mem.ReadU32(c.SP + 16);
    c.A1 = mem.ReadU32(c.SP + 20);
    c.A2 = mem.ReadU32(c.SP + 24);
    c.A3 = 0u;
    c.RA = 0x800125C4; MediEvil_game.func_800485EC(c, m);
    c.A1 = c.SP + 32;
    c.A2 = 2148401152u;
    c.A0 = mem.ReadU32(c.S1 + 164);
    c.A2 = c.A2 - 30900u;
    c.A0 = c.A0 + 16;
    c.RA = 0x800125DC; MediEvil_game.func_800A0C3C(c, m);
    c.V0 = mem.ReadU32(c.SP + 16);
    c.V0 = c.V0 << 16;
    mem.WriteU32(c.S0 + 44, c.V0);
    c.V0 = mem.ReadU32(c.SP + 20);
    c.V0 = c.V0 << 16;
    mem.WriteU32(c.S0 + 48, c.V0);
    c.V0 = mem.ReadU32(c.SP + 24);
    c.V0 = c.V0 << 16;
    mem.WriteU32(c.S0 + 52, c.V0);
    c.RA = 0x80012610; MediEvil_game.func_800A43B8(c, m);
    // 0x88888889 with the add, the shift by 4 and the sign correction divides by 30, truncating
    // toward zero. The lines after subtract 30 times the quotient to leave the signed remainder.
    // For 100: quotient 3, remainder 10.
    c.V1 = 2290614272u;
    c.V1 = c.V1 | 34953u;
    {
        long __recomp_result = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)__recomp_result;
        c.HI = (uint)(__recomp_result >> 32);
    }
    c.V1 = c.HI;
    c.A0 = c.V1 + c.V0;
    c.A0 = (uint)((int)c.A0 >> 4);
    c.V1 = (uint)((int)c.V0 >> 31);
    c.A0 = c.A0 - c.V1;
    c.V1 = c.A0 << 4;
    c.V1 = c.V1 - c.A0;
    c.V1 = c.V1 << 1;
    c.V0 = c.V0 - c.V1;
    // The remainder is -29..29, so the count is always 16..74 and never zero. For example, 100
    // gives 55 and -7 gives 38.
    c.V0 = c.V0 + 45;
    mem.WriteU16(c.S0, (ushort)(c.V0));
    c.V0 = c.V0 << 16;
    c.V1 = mem.ReadU32(c.SP + 32);
    c.A0 = mem.ReadU32(c.SP + 16);
    c.V0 = (uint)((int)c.V0 >> 16);
    // The difference is shifted into 16.16, so it must lie within the range of a signed short or
    // its high bits are lost.
    c.V1 = c.V1 - c.A0;
    c.V1 = c.V1 << 16;
    // A zero divisor skips the divide and leaves LO as the last product. The count range above
    // keeps these divisors nonzero on this path.
    if (c.V0 != 0)
    {
        // C# throws OverflowException for int.MinValue / -1. This gives quotient 0x80000000 and
        // remainder 0 instead.
        if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
        {
            c.LO = 2147483648u;
            c.HI = 0;
        }
        else
        {
            c.LO = (uint)((int)c.V1 / (int)c.V0);
            c.HI = (uint)((int)c.V1 % (int)c.V0);
        }
    }
    // Per-step X delta. For example, dx = -1400 with count 56 gives (-1400 << 16) / 56 = -25 <<
    // 16, reaching the second point after 56 steps.
    c.V1 = c.LO;
    c.V0 = (uint)(short)mem.ReadU16(c.S0);
    // 0x8000000 / count. For example, count 64 gives 0x200000.
    c.A0 = 134217728u;
    if (c.V0 != 0)
    {
        if (c.A0 == 2147483648u && c.V0 == uint.MaxValue)
        {
            c.LO = 2147483648u;
            c.HI = 0;
        }
        else
        {
            c.LO = (uint)((int)c.A0 / (int)c.V0);
            c.HI = (uint)((int)c.A0 % (int)c.V0);
        }
    }
    c.A0 = c.LO;
    mem.WriteU32(c.S0 + 32, 0u);
    mem.WriteU32(c.S0 + 28, (uint)(c.V1));
    c.V0 = mem.ReadU32(c.SP + 40);
    c.V1 = mem.ReadU32(c.SP + 24);
    c.V0 = c.V0 - c.V1;
    c.V1 = (uint)(short)mem.ReadU16(c.S0);
    c.V0 = c.V0 << 16;
    if (c.V1 != 0)
    {
        if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
        {
            c.LO = 2147483648u;
            c.HI = 0;
        }
        else
        {
            c.LO = (uint)((int)c.V0 / (int)c.V1);
            c.HI = (uint)((int)c.V0 % (int)c.V1);
        }
    }
    c.V0 = c.LO;
    c.A1 = mem.ReadU32(c.S1 + 164);
    c.V1 = (uint)(ushort)mem.ReadU16(c.S0);
    mem.WriteU32(c.S0 + 24, 0u);
    mem.WriteU32(c.S0 + 20, (uint)(c.A0));
    mem.WriteU32(c.S0 + 36, (uint)(c.V0));
    // The count is also written to +98, which the routines below test by sign.
    mem.WriteU16(c.A1 + 98, (ushort)(c.V1));
    }
    }
    }
    // $lw    $ra, 0x40($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 64));
    // $lw    $s1, 0x3c($sp)
    c.S1 = mem.ReadU32((uint)(c.SP + 60));
    // $lw    $s0, 0x38($sp)
    c.S0 = mem.ReadU32((uint)(c.SP + 56));
    // $addiu $sp, $sp, 0x48
    c.SP = c.SP + 72;
    }

    /// <summary>
    /// Entry in the middle of func_80012434's value-1 path. It runs on that routine's live 72-byte
    /// frame, with S0, S1, SP+16..40 and V0 (Z of the first point) already set, and pops that
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012600_la(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $sll   $v0, $v0, 16
    c.V0 = c.V0 << 16;
    // $sw    $v0, 0x34($s0)
    mem.WriteU32(c.S0 + 52, (uint)(c.V0));
    // $jal   FUN_800a43b8
    c.RA = 0x80012610; MediEvil_game.func_800A43B8(c, m);
    // $lui   $v1, 0x8888
    c.V1 = 2290614272u;
    // $ori   $v1, $v1, 0x8889
    c.V1 = c.V1 | 34953u;
    // $mult  $v0, $v1
    {
        long __recomp_result = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)__recomp_result;
        c.HI = (uint)(__recomp_result >> 32);
    }
    // $mfhi  $v1
    c.V1 = c.HI;
    // $addu  $a0, $v1, $v0
    c.A0 = c.V1 + c.V0;
    // $sra   $a0, $a0, 0x4
    c.A0 = (uint)((int)c.A0 >> 4);
    // $sra   $v1, $v0, 0x1f
    c.V1 = (uint)((int)c.V0 >> 31);
    // $subu  $a0, $a0, $v1
    c.A0 = c.A0 - c.V1;
    // $sll   $v1, $a0, 0x4
    c.V1 = c.A0 << 4;
    // $subu  $v1, $v1, $a0
    c.V1 = c.V1 - c.A0;
    // $sll   $v1, $v1, 1
    c.V1 = c.V1 << 1;
    // $subu  $v0, $v0, $v1
    c.V0 = c.V0 - c.V1;
    // $addiu $v0, $v0, 0x2d
    c.V0 = c.V0 + 45;
    // $sh    $v0, 0x0($s0)
    mem.WriteU16(c.S0 + 0, (ushort)(c.V0));
    // $sll   $v0, $v0, 16
    c.V0 = c.V0 << 16;
    // $lw    $v1, 0x20($sp)
    c.V1 = mem.ReadU32((uint)(c.SP + 32));
    // $lw    $a0, 0x10($sp)
    c.A0 = mem.ReadU32((uint)(c.SP + 16));
    // $sra   $v0, $v0, 16
    c.V0 = (uint)((int)c.V0 >> 16);
    // $subu  $v1, $v1, $a0
    c.V1 = c.V1 - c.A0;
    // $sll   $v1, $v1, 16
    c.V1 = c.V1 << 16;
    if (c.V0 != 0)
    {
    if (c.V1 == 2147483648 && c.V0 == uint.MaxValue)
    {
        c.LO = 2147483648u;
        c.HI = 0;
    }
    else
    {
        c.LO = (uint)((int)c.V1 / (int)c.V0);
        c.HI = (uint)((int)c.V1 % (int)c.V0);
    }
    }
    // $mflo  $v1
    c.V1 = c.LO;
    // $lh    $v0, 0x0($s0)
    c.V0 = (uint)(short)mem.ReadU16(c.S0 + 0);
    // $lui   $a0, 0x800
    c.A0 = 134217728u;
    if (c.V0 != 0)
    {
    if (c.A0 == 2147483648 && c.V0 == uint.MaxValue)
    {
        c.LO = 2147483648u;
        c.HI = 0;
    }
    else
    {
        c.LO = (uint)((int)c.A0 / (int)c.V0);
        c.HI = (uint)((int)c.A0 % (int)c.V0);
    }
    }
    // $mflo  $a0
    c.A0 = c.LO;
    // $sw    $zero, 0x20($s0)
    mem.WriteU32(c.S0 + 32, 0u);
    // $sw    $v1, 0x1c($s0)
    mem.WriteU32(c.S0 + 28, (uint)(c.V1));
    // $lw    $v0, 0x28($sp)
    c.V0 = mem.ReadU32((uint)(c.SP + 40));
    // $lw    $v1, 0x18($sp)
    c.V1 = mem.ReadU32((uint)(c.SP + 24));
    // $subu  $v0, $v0, $v1
    c.V0 = c.V0 - c.V1;
    // $lh    $v1, 0x0($s0)
    c.V1 = (uint)(short)mem.ReadU16(c.S0 + 0);
    // $sll   $v0, $v0, 16
    c.V0 = c.V0 << 16;
    if (c.V1 != 0)
    {
    if (c.V0 == 2147483648 && c.V1 == uint.MaxValue)
    {
        c.LO = 2147483648u;
        c.HI = 0;
    }
    else
    {
        c.LO = (uint)((int)c.V0 / (int)c.V1);
        c.HI = (uint)((int)c.V0 % (int)c.V1);
    }
    }
    // $mflo  $v0
    c.V0 = c.LO;
    // $lw    $a1, 0xa4($s1)
    c.A1 = mem.ReadU32(c.S1 + 164);
    // $lhu   $v1, 0x0($s0)
    c.V1 = (uint)(ushort)mem.ReadU16(c.S0 + 0);
    // $sw    $zero, 0x18($s0)
    mem.WriteU32(c.S0 + 24, 0u);
    // $sw    $a0, 0x14($s0)
    mem.WriteU32(c.S0 + 20, (uint)(c.A0));
    // $sw    $v0, 0x24($s0)
    mem.WriteU32(c.S0 + 36, (uint)(c.V0));
    // $sh    $v1, 0x62($a1)
    mem.WriteU16(c.A1 + 98, (ushort)(c.V1));
    // $lw    $ra, 0x40($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 64));
    // $lw    $s1, 0x3c($sp)
    c.S1 = mem.ReadU32((uint)(c.SP + 60));
    // $lw    $s0, 0x38($sp)
    c.S0 = mem.ReadU32((uint)(c.SP + 56));
    // $addiu $sp, $sp, 0x48
    c.SP = c.SP + 72;
    }

    /// <summary>
    /// Returns 0. If the halfword at +98 is negative, it always calls func_80046D74(1, 1).
    /// Otherwise it calls only when the squared X/Z distance between the object's position and the
    /// target's words at +36/+44 exceeds the threshold.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012850(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $lui   $v0, 0x1f80
    c.V0 = 528482304u;
    // $lw    $a2, 0xa4($v0)
    c.A2 = mem.ReadU32(c.V0 + 164);
    // $lui   $v0, 0x800f
    c.V0 = 2148466688u;
    // 0x800F0000 - 9412 = 0x800EDB3C.
    c.V0 = mem.ReadU32(c.V0 - 9412u);
    // $addiu $sp, $sp, -0x18
    c.SP = c.SP - 24;
    // $sw    $ra, 0x10($sp)
    mem.WriteU32(c.SP + 16, (uint)(c.RA));
    c.V1 = mem.ReadU32(c.A2 + 144);
    c.A1 = mem.ReadU32(c.V0 + 1328);
    c.A0 = mem.ReadU32(c.V1 + 16);
    c.V1 = mem.ReadU32(c.A1 + 36);
    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0);
    c.V0 = c.V0 - c.V1;
    {
        // Only the low 32 bits of each square are kept. Sums past 2^31 turn negative and compare
        // as not beyond the threshold.
        long __recomp_result = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)__recomp_result;
        c.HI = (uint)(__recomp_result >> 32);
    }
    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4);
    c.V1 = mem.ReadU32(c.A1 + 44);
    c.A3 = c.LO;
    c.V0 = c.V0 - c.V1;
    {
        long __recomp_result = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)__recomp_result;
        c.HI = (uint)(__recomp_result >> 32);
    }
    // $lh    $v0, 0x62($a2)
    c.V0 = (uint)(short)mem.ReadU16(c.A2 + 98);
    c.V1 = c.LO;
    // In this branch V0 still holds the negative halfword, so the test below is true.
    if ((int)c.V0 < 0)
    {
    c.V1 = c.A3 + c.V1;
    }
    else
    {
    // 0x19000 = 102400 = 320 squared, so the call fires beyond a distance of 320.
    c.V1 = c.A3 + c.V1;
    // $lui   $v0, 0x1
    c.V0 = 65536u;
    // $ori   $v0, $v0, 0x9000
    c.V0 = c.V0 | 36864u;
    // $slt   $v0, $v0, $v1
    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    }
    if (c.V0 != 0)
    {
    c.A0 = 1;
    c.A1 = c.A0;
    c.RA = 0x800128D0; MediEvil_game.func_80046D74(c, m);
    }
    // $lw    $ra, 0x10($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 16));
    // $li    $v0, 0x0
    c.V0 = 0;
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

    /// <summary>
    /// Epilogue-only entry. It expects func_80012850's 24-byte frame with RA at SP+16 and returns
    /// 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128D0_la(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $lw    $ra, 0x10($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 16));
    // $li    $v0, 0x0
    c.V0 = 0;
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

    /// <summary>
    /// Returns 0. A negative +98 calls func_80046D74 then sets the byte at +93 to 1. Otherwise it
    /// dispatches to 0x80012AE0 with 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800128E0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $lui   $v0, 0x1f80
    c.V0 = 528482304u;
    // $lw    $v0, 0xa4($v0)
    c.V0 = mem.ReadU32(c.V0 + 164);
    // $addiu $sp, $sp, -0x18
    c.SP = c.SP - 24;
    // $sw    $ra, 0x10($sp)
    mem.WriteU32(c.SP + 16, (uint)(c.RA));
    // $lh    $v1, 0x62($v0)
    c.V1 = (uint)(short)mem.ReadU16(c.V0 + 98);
    // $lw    $v0, 0x90($v0)
    c.V0 = mem.ReadU32(c.V0 + 144);
    if ((int)c.V1 < 0)
    {
    // $lw    $v0, 0x98($v0)
    c.V0 = mem.ReadU32(c.V0 + 152);
    // func_80012434's value-1 path zeroes this word, so right after that path the first argument
    // is 1. Otherwise it is 13.
    if (c.V0 == 0)
    {
        c.A0 = 1;
    }
    else
    {
    // $li    $a0, 0x1
    c.A0 = 1;
    // $li    $a0, 0xd
    c.A0 = 13;
    }
    // $li    $a1, 0x0
    c.A1 = 0;
    c.RA = 0x8001291C; MediEvil_game.func_80046D74(c, m);
    // $li    $v0, 0x0
    c.V0 = 0;
    // Re-read after the call, because argument and temporary registers may change.
    c.V1 = 528482304u;
    c.A0 = mem.ReadU32(c.V1 + 164);
    // $li    $v1, 0x1
    c.V1 = 1;
    // $sb    $v1, 0x5d($a0)
    mem.WriteU8(c.A0 + 93, (byte)(c.V1));
    }
    else
    {
    // $li    $a0, 0x1
    c.A0 = 1;
    // Called through the dispatcher by address, not by a direct method call.
    c.RA = 0x8001293C; Dispatcher.Call(c, m, 0x80012AE0u);
    // $li    $v0, 0x0
    c.V0 = 0;
    }
    // $lw    $ra, 0x10($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 16));
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

    /// <summary>
    /// Same sign test as above, with arguments (3, 1) or a dispatch with 0. This one does not write
    /// the byte at +93.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012950(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $lui   $v0, 0x1f80
    c.V0 = 528482304u;
    // $lw    $v0, 0xa4($v0)
    c.V0 = mem.ReadU32(c.V0 + 164);
    // $addiu $sp, $sp, -0x18
    c.SP = c.SP - 24;
    // $sw    $ra, 0x10($sp)
    mem.WriteU32(c.SP + 16, (uint)(c.RA));
    // $lh    $v0, 0x62($v0)
    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98);
    if ((int)c.V0 < 0)
    {
    // $li    $a0, 0x3
    c.A0 = 3;
    // $li    $a1, 0x1
    c.A1 = 1;
    c.RA = 0x80012988; MediEvil_game.func_80046D74(c, m);
    // $li    $v0, 0x0
    c.V0 = 0;
    }
    else
    {
    // $li    $a0, 0x3
    c.A0 = 3;
    // $li    $a0, 0x0
    c.A0 = 0;
    c.RA = 0x80012978; Dispatcher.Call(c, m, 0x80012AE0u);
    // $li    $v0, 0x0
    c.V0 = 0;
    }
    // $lw    $ra, 0x10($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 16));
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

    /// <summary>
    /// Always dispatches with 0 first. Returns 1 after calling func_80046D74(4, 1) when the signed
    /// byte at +92 of the object at +116 is 16. Otherwise returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001299C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $addiu $sp, $sp, -0x18
    c.SP = c.SP - 24;
    // $sw    $ra, 0x10($sp)
    mem.WriteU32(c.SP + 16, (uint)(c.RA));
    // $li    $a0, 0x0
    c.A0 = 0;
    c.RA = 0x800129AC; Dispatcher.Call(c, m, 0x80012AE0u);
    // $lui   $v0, 0x1f80
    c.V0 = 528482304u;
    // $lw    $v0, 0xa4($v0)
    c.V0 = mem.ReadU32(c.V0 + 164);
    // $lw    $v0, 0x74($v0)
    c.V0 = mem.ReadU32(c.V0 + 116);
    // $lb    $v1, 0x5c($v0)
    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92);
    // $li    $v0, 0x10
    c.V0 = 16;
    if (c.V1 != c.V0)
    {
    // $li    $v0, 0x0
    c.V0 = 0;
    }
    else
    {
    // $li    $v0, 0x0
    c.V0 = 0;
    // $li    $a0, 0x4
    c.A0 = 4;
    // $li    $a1, 0x1
    c.A1 = 1;
    c.RA = 0x800129DC; MediEvil_game.func_80046D74(c, m);
    // $li    $v0, 0x1
    c.V0 = 1;
    }
    // $lw    $ra, 0x10($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 16));
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

    /// <summary>
    /// Copies four words and a halfword from the pointer's target, and three words from the object
    /// at +60, into the object at +144. It then calls func_8008D474 on that object's +100 and
    /// func_80048548(144, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800129F0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $lui   $v0, 0x1f80
    c.V0 = 528482304u;
    // $lw    $a0, 0xa4($v0)
    c.A0 = mem.ReadU32(c.V0 + 164);
    // $addiu $sp, $sp, -0x18
    c.SP = c.SP - 24;
    // $sw    $ra, 0x10($sp)
    mem.WriteU32(c.SP + 16, (uint)(c.RA));
    // $lw    $v1, 0x90($a0)
    c.V1 = mem.ReadU32(c.A0 + 144);
    // $lw    $v0, 0x10($a0)
    c.V0 = mem.ReadU32(c.A0 + 16);
    // $sw    $v0, 0x44($v1)
    mem.WriteU32(c.V1 + 68, (uint)(c.V0));
    // $lw    $v0, 0x14($a0)
    c.V0 = mem.ReadU32(c.A0 + 20);
    // $sw    $v0, 0x48($v1)
    mem.WriteU32(c.V1 + 72, (uint)(c.V0));
    // $lw    $v0, 0x18($a0)
    c.V0 = mem.ReadU32(c.A0 + 24);
    // $sw    $v0, 0x4c($v1)
    mem.WriteU32(c.V1 + 76, (uint)(c.V0));
    // $lw    $v0, 0x1c($a0)
    c.V0 = mem.ReadU32(c.A0 + 28);
    // $sw    $v0, 0x50($v1)
    mem.WriteU32(c.V1 + 80, (uint)(c.V0));
    // $lhu   $v0, 0x20($a0)
    c.V0 = (uint)(ushort)mem.ReadU16(c.A0 + 32);
    // $lw    $a0, 0x3c($v1)
    c.A0 = mem.ReadU32(c.V1 + 60);
    // $sh    $v0, 0x54($v1)
    mem.WriteU16(c.V1 + 84, (ushort)(c.V0));
    // $lw    $v0, 0x14($a0)
    c.V0 = mem.ReadU32(c.A0 + 20);
    // $sw    $v0, 0x58($v1)
    mem.WriteU32(c.V1 + 88, (uint)(c.V0));
    // $lw    $v0, 0x18($a0)
    c.V0 = mem.ReadU32(c.A0 + 24);
    // $sw    $v0, 0x5c($v1)
    mem.WriteU32(c.V1 + 92, (uint)(c.V0));
    // $lw    $v0, 0x1c($a0)
    c.V0 = mem.ReadU32(c.A0 + 28);
    // $addiu $a0, $v1, 0x64
    c.A0 = c.V1 + 100;
    // $jal   FUN_8008d474
    // $sw    $v0, 0x60($v1)
    mem.WriteU32(c.V1 + 96, (uint)(c.V0));
    // The +96 store comes before the call, and A0 was set before it, so the callee sees both.
    c.RA = 0x80012A68; MediEvil_game.func_8008D474(c, m);
    // $li    $a0, 0x90
    c.A0 = 144u;
    // $li    $a1, 0x1
    c.A1 = 1u;
    // $jal   FUN_80048548
    c.RA = 0x80012A74; MediEvil_game.func_80048548(c, m);
    // $lw    $ra, 0x10($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 16));
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

    /// <summary>
    /// Like func_80012950, with arguments (2, 1) when +98 is negative, then it sets the byte at +93
    /// to 1. S0 keeps 0x1F800000 across the call for the reload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80012A84(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        PSMemory mem = (PSMemory)m;
    // $addiu $sp, $sp, -0x18
    c.SP = c.SP - 24;
    // $sw    $s0, 0x10($sp)
    mem.WriteU32(c.SP + 16, (uint)(c.S0));
    // $lui   $s0, 0x1f80
    c.S0 = 528482304u;
    // $lw    $v0, 0xa4($s0)
    c.V0 = mem.ReadU32(c.S0 + 164);
    // $sw    $ra, 0x14($sp)
    mem.WriteU32(c.SP + 20, (uint)(c.RA));
    // $lh    $v0, 0x62($v0)
    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 98);
    if ((int)c.V0 < 0)
    {
    // $li    $a0, 0x2
    c.A0 = 2;
    // $li    $a1, 0x1
    c.A1 = 1;
    c.RA = 0x80012AC0; MediEvil_game.func_80046D74(c, m);
    // $li    $v0, 0x0
    c.V0 = 0;
    // $lw    $a0, 0xa4($s0)
    c.A0 = mem.ReadU32(c.S0 + 164);
    // $li    $v1, 0x1
    c.V1 = 1;
    // $sb    $v1, 0x5d($a0)
    mem.WriteU8(c.A0 + 93, (byte)(c.V1));
    }
    else
    {
    // $li    $a0, 0x2
    c.A0 = 2;
    // $li    $a0, 0x0
    c.A0 = 0;
    c.RA = 0x80012AB0; Dispatcher.Call(c, m, 0x80012AE0u);
    // $li    $v0, 0x0
    c.V0 = 0;
    }
    // $lw    $ra, 0x14($sp)
    c.RA = mem.ReadU32((uint)(c.SP + 20));
    // $lw    $s0, 0x10($sp)
    c.S0 = mem.ReadU32((uint)(c.SP + 16));
    // $addiu $sp, $sp, 0x18
    c.SP = c.SP + 24;
    }

}
