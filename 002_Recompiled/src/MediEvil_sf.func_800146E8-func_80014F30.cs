using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_sf
{
    /// <summary>
    /// Increments the counter at +4 of the record held at +0x90 of the object at 0x1F8000A4. Once
    /// the counter reaches the limit at +0, it is clamped to the limit and the event runs:
    /// func_80046D74(2, 1), the top two bits of +32 in the entry returned by func_8005BB9C are set,
    /// and bits 1 and 6 of +78 are cleared. Returns 0 in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800146E8(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.SP -= 32;
        // RA and S0–S2 are saved because the calls below overwrite them, and the MIPS convention
        // requires S registers to be preserved for the caller.
        MEM.WriteU32((ctx.SP + 24), ctx.S2);//sw        $s2, 0x18($sp)
        ctx.S2 = 528482304;//lui       $s2, 0x1F80
        ctx.V1 = MEM.ReadU32((ctx.S2 + 164));//lw        $v1, 0xA4($s2)
        MEM.WriteU32((ctx.SP + 28), ctx.RA);//sw        $ra, 0x1C($sp)
        MEM.WriteU32((ctx.SP + 20), ctx.S1);//sw        $s1, 0x14($sp)
        MEM.WriteU32((ctx.SP + 16), ctx.S0);//sw        $s0, 0x10($sp)
        ctx.V0 = MEM.ReadU32((ctx.V1 + 12));//lw        $v0, 0xC($v1)
        ctx.S0 = MEM.ReadU32((ctx.V1 + 144));//lw        $s0, 0x90($v1)
        ctx.S1 = (ctx.V0 + 48);//addiu     $s1, $v0, 0x30
        // RA is set to the address following the call site so the callee returns into this
        // routine. The target is given only as an address and resolved at run time.
        ctx.RA = 2147567380;
        Dispatcher.Call(ctx, mem, 2147566924U);
        ctx.V0 = MEM.ReadU32(ctx.S0 + 4);//lw        $v0, 0x4($s0)
        ctx.V1 = MEM.ReadU32((ctx.S0 + 0));//lw        $v1, 0x0($s0)
        ctx.V0 = (ctx.V0 + 1);//addiu     $v0, 0x1
        MEM.WriteU32((ctx.S0 + 4), ctx.V0);//sw        $v0, 0x4($s0)
        // The comparison is signed and made after the increment. Example: count 2 with limit 3
        // becomes 3, 3 is not below 3, and the event fires. A limit of 0 or less fires on the
        // first call.
        ctx.V0 = (((int)ctx.V0 < (int)ctx.V1) ? 1U : 0U);//slt       $v0, $v0, $v1
        if (ctx.V0 != 0U)
        {
            ctx.A0 = 2;//li        $a0, 0x2
        }
        else
        {
            ctx.A0 = 2;//li        $a0, 0x2
            ctx.A1 = 1;//li        $a1, 0x1
            // The limit is written over the incremented value, so the counter never stays above it
            // and the event runs again on every later call.
            MEM.WriteU32((ctx.S0 + 4), ctx.V1);//sw        $v1, 0x4($s0)
            ctx.RA = 2147567420;
            MediEvil_game.func_80046D74(ctx, mem);
            ctx.A0 = MEM.ReadU16((ctx.S1 + 14));//lhu       $a0, 0xE($s1)
            ctx.RA = 2147567432;
            MediEvil_game.func_8005BB9C(ctx, mem);
            ctx.V1 = MEM.ReadU16((ctx.V0 + 32));//lhu       $v1, 0x20($v0)
            ctx.A0 = MEM.ReadU32((ctx.S2 + 164));//lw        $a0, 0xA4($s2)
            // Sets bits 14 and 15. func_80014794 clears them again with 0x3FFF.
            ctx.V1 = (ctx.V1 | 49152);//ori       $v1, 0xC000
            MEM.WriteU16((ctx.V0 + 32), (ushort)ctx.V1);//sh        $v1, 0x20($v0)
            ctx.V0 = MEM.ReadU32((ctx.A0 + 124));//lw        $v0, 0x7C($a0)
            ctx.V1 = MEM.ReadU32((ctx.V0 + 4));//lw        $v1, 0x4($v0)
            ctx.V0 = MEM.ReadU16((ctx.V1 + 78));//lhu       $v0, 0x4E($v1)
            // 0xFFBD clears bits 1 and 6 (0x42), the same bits func_80014794 sets.
            ctx.V0 = (ctx.V0 & 65469);//andi      $v0, 0xFFBD
            MEM.WriteU16((ctx.V1 + 78), (ushort)ctx.V0);//sh        $v0, 0x4E($v1)
        }
        ctx.RA = MEM.ReadU32((ctx.SP + 28));//lw        $ra, 0x1C($sp)
        ctx.S2 = MEM.ReadU32((ctx.SP + 24));//lw        $s2, 0x18($sp)
        ctx.S1 = MEM.ReadU32((ctx.SP + 20));//lw        $s1, 0x14($sp)
        ctx.S0 = MEM.ReadU32((ctx.SP + 16));//lw        $s0, 0x10($sp)
        // V0 is 0 on return on both paths.
        ctx.V0 = 0;//move      $v0, $zero
        ctx.SP += 32;//addiu     $sp, 0x20
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014794(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.V0 = 528482304;//lui       $v0, 0x1F80
        ctx.V1 = 2148466688;//lui       $v1, 0x800F
        ctx.V0 = MEM.ReadU32((ctx.V0 + 164));//lw        $v0, 0xA4($v0)
        ctx.V1 = MEM.ReadU32((ctx.V1 - 9432));//lw        $v1, -0x24D8($v1)
        ctx.SP -= 72;//addiu     $sp, -0x48
        MEM.WriteU32((ctx.SP + 68), ctx.RA);//sw        $ra, 0x44($sp)
        MEM.WriteU32((ctx.SP + 64), ctx.S2);//sw        $s2, 0x40($sp)
        MEM.WriteU32((ctx.SP + 60), ctx.S1);//sw        $s1, 0x3C($sp)
        MEM.WriteU32((ctx.SP + 56), ctx.S0);//sw        $s0, 0x38($sp)
        ctx.V0 = MEM.ReadU32((ctx.V0 + 12));//lw        $v0, 0xC($v0)
        ctx.A0 = MEM.ReadU16((ctx.V1 + 0));//lhu       $a0, 0x0($v1)
        ctx.S1 = (ctx.V0 + 48);//addiu     $s1, $v0, 0x30
        ctx.V0 = 1;//li        $v0, 0x1
        // The distance logic runs only when the halfword in the record at 0x800EDB28 is 1. Any
        // other value just calls func_80047210.
        if (ctx.A0 != ctx.V0)
        {
            ctx.V0 = 2148466688;//lui       $v0, 0x800F
            ctx.RA = 2147568164;
            MediEvil_game.func_80047210(ctx, mem);
        }
        else
        {
            ctx.V0 = 2148466688;//lui       $v0, 0x800F
            ctx.A2 = MEM.ReadU32((ctx.V1 + 4));//lw        $a2, 0x4($v1)
            ctx.V1 = MEM.ReadU32((ctx.V0 - 9412));//lw        $v1, -0x24C4($v0)
            ctx.V0 = MEM.ReadU32((ctx.A2 + 60));//lw        $v0, 0x3C($a2)
            ctx.A1 = MEM.ReadU32((ctx.V1 + 1328));//lw        $a1, 0x530($v1)
            bool stateMatches;
            if (ctx.V0 != ctx.A1)
            {
                ctx.V0 = 5;//li        $v0, 0x5
                stateMatches = false;
            }
            else
            {
                ctx.V0 = 5;//li        $v0, 0x5
                ctx.V1 = MEM.ReadU32((ctx.V1 + 12));//lw        $v1, 0xC($v1)
                stateMatches = ctx.V1 == ctx.V0 || ctx.V1 == 0U || ctx.V1 == ctx.A0 || ctx.V1 == 2U || ctx.V1 == 12U || ctx.V1 == 4U || ctx.V1 == 8U;
                ctx.V0 = 2148466688;//lui       $v0, 0x800F
            }
            // The distance check also runs when the pointer at +4 is itself the target at +0x530,
            // whatever its +60 word or state holds.
            if (stateMatches || ctx.A2 == ctx.A1)
            {
                ctx.V0 = 2148466688;//lui       $v0, 0x800F
                ctx.S2 = 528482304;//lui       $s2, 0x1F80
                ctx.A0 = MEM.ReadU32((ctx.V0 - 9412));//lw        $a0, -0x24C4($v0)
                ctx.A1 = MEM.ReadU32((ctx.S2 + 164));//lw        $a1, 0xA4($s2)
                ctx.V0 = MEM.ReadU32((ctx.A0 + 1328));//lw        $v0, 0x530($a0)
                ctx.V1 = MEM.ReadU16((ctx.A1 + 36));//lhu       $v1, 0x24($a1)
                ctx.V0 = MEM.ReadU16((ctx.V0 + 36));//lhu       $v0, 0x24($v0)
                // Each delta is target minus object, stored as 16 bits. Coordinates more than
                // 32767 apart wrap around.
                ctx.V0 = (ctx.V0 - ctx.V1);//subu      $v0, $v1
                MEM.WriteU16((ctx.SP + 16), (ushort)ctx.V0);//sh        $v0, 0x10($sp)
                ctx.V0 = MEM.ReadU32((ctx.A0 + 1328));//lw        $v0, 0x530($a0)
                ctx.V1 = MEM.ReadU16((ctx.A1 + 40));//lhu       $v1, 0x28($a1)
                ctx.V0 = MEM.ReadU16((ctx.V0 + 40));//lhu       $v0, 0x28($v0)
                ctx.V0 = (ctx.V0 - ctx.V1);//subu      $v0, $v1
                MEM.WriteU16((ctx.SP + 18), (ushort)ctx.V0);//sh        $v0, 0x12($sp)
                ctx.V0 = MEM.ReadU32((ctx.A0 + 1328));//lw        $v0, 0x530($a0)
                ctx.V1 = MEM.ReadU16((ctx.A1 + 44));//lhu       $v1, 0x2C($a1)
                ctx.V0 = MEM.ReadU16((ctx.V0 + 44));//lhu       $v0, 0x2C($v0)
                ctx.V0 = (ctx.V0 - ctx.V1);//subu      $v0, $v1
                MEM.WriteU16((ctx.SP + 20), (ushort)ctx.V0);//sh        $v0, 0x14($sp)
                ctx.V0 = MEM.ReadU32((ctx.A1 + 16));//lw        $v0, 0x10($a1)
                MEM.WriteU32((ctx.SP + 24), ctx.V0);//sw        $v0, 0x18($sp)
                ctx.V0 = MEM.ReadU32((ctx.A1 + 20));//lw        $v0, 0x14($a1)
                MEM.WriteU32((ctx.SP + 28), ctx.V0);//sw        $v0, 0x1C($sp)
                ctx.V0 = MEM.ReadU32((ctx.A1 + 24));//lw        $v0, 0x18($a1)
                // The 18 bytes at +16..+33 of the object are copied to sp+24. func_800A45E8 gets
                // that copy as both arguments, and func_800A4588 gets sp+16 as both A1 and A2, so
                // the tests below see the deltas as that call rewrote them.
                ctx.S0 = (ctx.SP + 24);//addiu     $s0, $sp, 0x18
                MEM.WriteU32((ctx.SP + 32), ctx.V0);//sw        $v0, 0x20($sp)
                ctx.V0 = MEM.ReadU32((ctx.A1 + 28));//lw        $v0, 0x1C($a1)
                ctx.A0 = ctx.S0;//move      $a0, $s0
                MEM.WriteU32((ctx.SP + 36), ctx.V0);//sw        $v0, 0x24($sp)
                ctx.V0 = MEM.ReadU16((ctx.A1 + 32));//lhu       $v0, 0x20($a1)
                ctx.A1 = ctx.S0;//move      $a1, $s0
                MEM.WriteU16((ctx.SP + 40), (ushort)ctx.V0);//sh        $v0, 0x28($sp)
                ctx.RA = 2147567820;
                MediEvil_game.func_800A45E8(ctx, mem);
                ctx.A0 = ctx.S0;//move      $a0, $s0
                ctx.A1 = (ctx.SP + 16);//addiu     $a1, $sp, 0x10
                ctx.A2 = ctx.A1;//move      $a2, $a1
                ctx.RA = 2147567836;
                MediEvil_game.func_800A4588(ctx, mem);
                ctx.A0 = MEM.ReadU32((ctx.S2 + 164));//lw        $a0, 0xA4($s2)
                ctx.V0 = (uint)(sbyte)MEM.ReadU8((ctx.A0 + 92));//lb        $v0, 0x5C($a0)
                ctx.S0 = 2;//li        $s0, 0x2
                if (ctx.V0 == ctx.S0)
                {
                    ctx.V0 = MEM.ReadU16((ctx.SP + 20));//lhu       $v0, 0x14($sp)
                    ctx.V0 = (0U - ctx.V0);//negu      $v0, $v0
                    MEM.WriteU16((ctx.SP + 20), (ushort)ctx.V0);//sh        $v0, 0x14($sp)
                }
                ctx.V0 = (uint)(short)MEM.ReadU16((ctx.SP + 20));//lh        $v0, 0x14($sp)
                // The event is only considered when the signed delta at sp+20 is at least 181 and
                // the absolute delta at sp+16 is at most 320. The delta at sp+18 is computed but
                // never tested.
                ctx.V0 = (((int)ctx.V0 < 181) ? 1U : 0U);//slti      $v0, $v0, 0xB5
                if (ctx.V0 == 0U)
                {
                    ctx.V0 = MEM.ReadU16((ctx.SP + 16));//lhu       $v0, 0x10($sp)
                    // The left shift followed by an arithmetic right shift by 16 sign-extends the
                    // halfword. The XOR and subtract with the sign word (0 or -1) then take its
                    // absolute value. Example: 0xFF00 becomes -256, then 256.
                    ctx.V0 = (ctx.V0 << 16);//sll       $v0, 16
                    ctx.V1 = (uint)((int)ctx.V0 >> 16);//sra       $v1, $v0, 16
                    ctx.V0 = (uint)((int)ctx.V0 >> 31);//sra       $v0, $v0, 31
                    ctx.V1 = (ctx.V1 ^ ctx.V0);//xor       $v1, $v0
                    ctx.V1 = (ctx.V1 - ctx.V0);//subu      $v1, $v0
                    ctx.V1 = (((int)ctx.V1 < 321) ? 1U : 0U);//slti      $v1, $v1, 0x141
                    if (ctx.V1 == 0U)
                    {
                        ctx.V0 = 1;//li        $v0, 0x1
                    }
                    else
                    {
                        ctx.V0 = 1;//li        $v0, 0x1
                        ctx.V1 = (uint)(sbyte)MEM.ReadU8((ctx.A0 + 92));//lb        $v1, 0x5C($a0)
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.A0 = 3;//li        $a0, 0x3
                        }
                        else
                        {
                            ctx.A0 = 3;//li        $a0, 0x3
                            ctx.A1 = ctx.V0;//move      $a1, $v0
                            MEM.WriteU32((ctx.S1 + 8), ctx.V1);//sw        $v1, 0x8($s1)
                            ctx.RA = 2147567964;
                            MediEvil_game.func_80046D74(ctx, mem);
                            ctx.A0 = 133;//li        $a0, 0x85
                            ctx.A1 = 1;//li        $a1, 0x1
                            ctx.RA = 2147567976;
                            MediEvil_game.func_80048548(ctx, mem);
                            ctx.A0 = MEM.ReadU16((ctx.S1 + 12));//lhu       $a0, 0xC($s1)
                            ctx.RA = 2147567988;
                            MediEvil_game.func_8005BB9C(ctx, mem);
                            ctx.A0 = ctx.V0;//move      $a0, $v0
                            ctx.V0 = MEM.ReadU16((ctx.A0 + 32));//lhu       $v0, 0x20($a0)
                            ctx.V1 = MEM.ReadU32((ctx.S2 + 164));//lw        $v1, 0xA4($s2)
                            // Masking with 0x3FFF clears the two top bits that func_800146E8 sets
                            // with 0xC000. ORing 0x42 sets the bits that function clears with
                            // 0xFFBD.
                            ctx.V0 = (ctx.V0 & 16383);//andi      $v0, 0x3FFF
                            MEM.WriteU16((ctx.A0 + 32), (ushort)ctx.V0);//sh        $v0, 0x20($a0)
                            ctx.V0 = MEM.ReadU32((ctx.V1 + 124));//lw        $v0, 0x7C($v1)
                            ctx.V1 = MEM.ReadU32((ctx.V0 + 4));//lw        $v1, 0x4($v0)
                            ctx.V0 = MEM.ReadU16((ctx.V1 + 78));//lhu       $v0, 0x4E($v1)
                            ctx.V0 = (ctx.V0 | 66);//ori       $v0, 0x42
                            MEM.WriteU16((ctx.V1 + 78), (ushort)ctx.V0);//sh        $v0, 0x4E($v1)
                        }
                        ctx.V0 = MEM.ReadU32((ctx.S2 + 164));//lw        $v0, 0xA4($s2)
                        ctx.V0 = (uint)(sbyte)MEM.ReadU8((ctx.V0 + 92));//lb        $v0, 0x5C($v0)
                        if (ctx.V0 != ctx.S0)
                        {
                            ctx.A0 = 4;//li        $a0, 0x4
                        }
                        else
                        {
                            ctx.A0 = 4;//li        $a0, 0x4
                            ctx.A1 = 1;//li        $a1, 0x1
                            MEM.WriteU32((ctx.S1 + 8), 0U);//sw        $zero, 0x8($s1)
                            ctx.RA = 2147568076;
                            MediEvil_game.func_80046D74(ctx, mem);
                            ctx.A0 = 133;//li        $a0, 0x85
                            ctx.A1 = 1;//li        $a1, 0x1
                            ctx.RA = 2147568088;
                            MediEvil_game.func_80048548(ctx, mem);
                            ctx.A0 = MEM.ReadU16((ctx.S1 + 14));//lhu       $a0, 0xE($s1)
                            ctx.RA = 2147568100;
                            MediEvil_game.func_8005BB9C(ctx, mem);
                            ctx.A0 = ctx.V0;//move      $a0, $v0
                            ctx.V0 = MEM.ReadU16((ctx.A0 + 32));//lhu       $v0, 0x20($a0)
                            ctx.V1 = MEM.ReadU32((ctx.S2 + 164));//lw        $v1, 0xA4($s2)
                            ctx.V0 = (ctx.V0 & 16383);//andi      $v0, 0x3FFF
                            MEM.WriteU16((ctx.A0 + 32), (ushort)ctx.V0);//sh        $v0, 0x20($a0)
                            ctx.V0 = MEM.ReadU32((ctx.V1 + 124));//lw        $v0, 0x7C($v1)
                            ctx.V1 = MEM.ReadU32((ctx.V0 + 4));//lw        $v1, 0x4($v0)
                            ctx.V0 = MEM.ReadU16((ctx.V1 + 78));//lhu       $v0, 0x4E($v1)
                            ctx.V0 = (ctx.V0 | 66);//ori       $v0, 0x42
                            MEM.WriteU16((ctx.V1 + 78), (ushort)ctx.V0);//sh        $v0, 0x4E($v1)
                        }
                    }
                }
            }
        }
        ctx.RA = MEM.ReadU32((ctx.SP + 68));//lw        $ra, 0x44($sp)
        ctx.S2 = MEM.ReadU32((ctx.SP + 64));//lw        $s2, 0x40($sp)
        ctx.S1 = MEM.ReadU32((ctx.SP + 60));//lw        $s1, 0x3C($sp)
        ctx.S0 = MEM.ReadU32((ctx.SP + 56));//lw        $s0, 0x38($sp)
        ctx.SP += 72;//addiu     $sp, 0x48
    }

    /// <summary>
    /// Stores the func_800A43B8 value modulo 300 at +98 and fills the record at +0x8C from the
    /// descriptor at +8. It then writes the midpoint of two vertices into the record at +0x90 and
    /// branches on the byte at +6 of the record at +12.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014A3C(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.SP -= 40;//addiu     $sp, -0x28
        MEM.WriteU32((ctx.SP + 28), ctx.S1);//sw        $s1, 0x1C($sp)
        ctx.S1 = 528482304;//lui       $s1, 0x1F80
        ctx.V0 = MEM.ReadU32((ctx.S1 + 164));//lw        $v0, 0xA4($s1)
        MEM.WriteU32((ctx.SP + 32), ctx.RA);//sw        $ra, 0x20($sp)
        MEM.WriteU32((ctx.SP + 24), ctx.S0);//sw        $s0, 0x18($sp)
        ctx.S0 = MEM.ReadU32((ctx.V0 + 8));//lw        $s0, 0x8($v0)
        ctx.RA = 2147568224;
        MediEvil_game.func_80047FC8(ctx, mem);
        ctx.RA = 2147568232;
        MediEvil_game.func_800A43B8(ctx, mem);
        ctx.V1 = 458096640;//lui       $v1, 0x1B4E
        ctx.V1 = (ctx.V1 | 33205);//ori       $v1, 0x81B5
        long s87_LOHI = (long)(int)ctx.V0 * (long)(int)ctx.V1;
        ctx.LO = (uint)s87_LOHI;//mult      $v0, $v1
        ctx.HI = (uint)(s87_LOHI >> 32);
        ctx.V1 = (uint)((int)ctx.V0 >> 31);//sra       $v1, $v0, 31
        ctx.T0 = ctx.HI;//mfhi      $t0
        ctx.A0 = (uint)((int)ctx.T0 >> 5);//sra       $a0, $t0, 5
        ctx.A0 = (ctx.A0 - ctx.V1);//subu      $a0, $v1
        ctx.V1 = (ctx.A0 << 2);//sll       $v1, $a0, 2
        ctx.V1 = (ctx.V1 + ctx.A0);//addu      $v1, $a0
        ctx.A0 = (ctx.V1 << 4);//sll       $a0, $v1, 4
        ctx.A0 = (ctx.A0 - ctx.V1);//subu      $a0, $v1
        ctx.V1 = MEM.ReadU32((ctx.S1 + 164));//lw        $v1, 0xA4($s1)
        ctx.A0 = (ctx.A0 << 2);//sll       $a0, 2
        ctx.A1 = MEM.ReadU32((ctx.V1 + 140));//lw        $a1, 0x8C($v1)
        ctx.V0 = (ctx.V0 - ctx.A0);//subu      $v0, $a0
        MEM.WriteU16((ctx.V1 + 98), (ushort)ctx.V0);//sh        $v0, 0x62($v1)
        MEM.WriteU32((ctx.A1 + 24), 0U);//sw        $zero, 0x18($a1)
        ctx.V0 = MEM.ReadU32((ctx.V1 + 140));//lw        $v0, 0x8C($v1)
        MEM.WriteU32((ctx.V0 + 4), 0U);//sw        $zero, 0x4($v0)
        MEM.WriteU32((ctx.V0 + 0), 0U);//sw        $zero, 0x0($v0)
        ctx.A1 = MEM.ReadU32((ctx.V1 + 140));//lw        $a1, 0x8C($v1)
        ctx.A0 = MEM.ReadU8((ctx.S0 + 91));//lbu       $a0, 0x5B($s0)
        ctx.A1 = (ctx.A1 + 28);//addiu     $a1, 0x1C
        ctx.RA = 2147568332;
        MediEvil_game.func_80068788(ctx, mem);
        ctx.A2 = MEM.ReadU32((ctx.S1 + 164));//lw        $a2, 0xA4($s1)
        ctx.V1 = MEM.ReadU32((ctx.A2 + 140));//lw        $v1, 0x8C($a2)
        ctx.V0 = 62;//li        $v0, 0x3E
        MEM.WriteU32((ctx.V1 + 40), ctx.V0);//sw        $v0, 0x28($v1)
        ctx.V0 = MEM.ReadU32((ctx.A2 + 140));//lw        $v0, 0x8C($a2)
        ctx.A1 = 2148401152;//lui       $a1, 0x800E
        MEM.WriteU32((ctx.V0 + 44), 0);//sw        $zero, 0x2C($v0)
        ctx.V1 = MEM.ReadU32((ctx.A2 + 140));//lw        $v1, 0x8C($a2)
        ctx.V0 = MEM.ReadU32((ctx.S0 + 100));//lw        $v0, 0x64($s0)
        ctx.A1 = (ctx.A1 + 4576);//addiu     $a1, 0x11E0
        MEM.WriteU32((ctx.V1 + 48), ctx.V0);//sw        $v0, 0x30($v1)
        ctx.V1 = MEM.ReadU32((ctx.A2 + 140));//lw        $v1, 0x8C($a2)
        ctx.V0 = 62500;//li        $v0, 0xF424
        MEM.WriteU32((ctx.V1 + 52), ctx.V0);//sw        $v0, 0x34($v1)
        ctx.V1 = MEM.ReadU16((ctx.S0 + 94));//lhu       $v1, 0x5E($s0)
        ctx.V0 = MEM.ReadU16((ctx.S0 + 96));//lhu       $v0, 0x60($s0)
        // Each index is doubled into a halfword offset and masked with 0x3FFC, which also drops
        // bit 0 of the index. The offset is into the table at 0x800E11E0. Example: indices 4 and 5
        // both give offset 8.
        ctx.V1 = (ctx.V1 << 1);//sll       $v1, 1
        ctx.V1 = (ctx.V1 & 16380);//andi      $v1, 0x3FFC
        ctx.V0 = (ctx.V0 << 1);//sll       $v0, 1
        ctx.V0 = (ctx.V0 & 16380);//andi      $v0, 0x3FFC
        ctx.V0 = (ctx.V0 + ctx.A1);//addu      $v0, $a1
        ctx.V1 = (ctx.V1 + ctx.A1);//addu      $v1, $a1
        // The entry chosen by +96 fills the upper half of the word at +56; the entry chosen by +94
        // fills the lower half.
        ctx.A0 = MEM.ReadU16((ctx.V0 + 0));//lhu       $a0, 0x0($v0)
        ctx.V0 = MEM.ReadU16((ctx.V1 + 0));//lhu       $v0, 0x0($v1)
        ctx.V1 = MEM.ReadU32((ctx.A2 + 140));//lw        $v1, 0x8C($a2)
        ctx.A0 = (ctx.A0 << 16);//sll       $a0, 16
        ctx.V0 = (ctx.V0 | ctx.A0);//or        $v0, $a0
        // 0x01B00000 fills the upper half of the word at +60. The lower half is the halfword at
        // +98 of the descriptor.
        ctx.A0 = 28311552;//lui       $a0, 0x1B0
        MEM.WriteU32((ctx.V1 + 56), ctx.V0);//sw        $v0, 0x38($v1)
        ctx.V0 = MEM.ReadU16((ctx.S0 + 98));//lhu       $v0, 0x62($s0)
        ctx.V1 = MEM.ReadU32((ctx.A2 + 140));//lw        $v1, 0x8C($a2)
        ctx.V0 = (ctx.V0 | ctx.A0);//or        $v0, $a0
        MEM.WriteU32((ctx.V1 + 60), ctx.V0);//sw        $v0, 0x3C($v1)
        ctx.V1 = MEM.ReadU32((ctx.A2 + 140));//lw        $v1, 0x8C($a2)
        ctx.V0 = MEM.ReadU8((ctx.S0 + 90));//lbu       $v0, 0x5A($s0)
        MEM.WriteU32((ctx.V1 + 64), ctx.V0);//sw        $v0, 0x40($v1)
        ctx.V0 = MEM.ReadU32((ctx.A2 + 140));//lw        $v0, 0x8C($a2)
        MEM.WriteU32((ctx.V0 + 68), 0U);//sw        $zero, 0x44($v0)
        ctx.S0 = MEM.ReadU32((ctx.A2 + 144));//lw        $s0, 0x90($a2)
        ctx.A0 = 259;//li        $a0, 0x103
        ctx.RA = 2147568508;
        MediEvil_game.func_800A8648(ctx, mem);
        ctx.V0 = MEM.ReadU32((ctx.V0 + 24));//lw        $v0, 0x18($v0)
        ctx.V0 = MEM.ReadU32((ctx.V0 + 0));//lw        $v0, 0x0($v0)
        ctx.V0 = MEM.ReadU32((ctx.V0 + 80));//lw        $v0, 0x50($v0)
        ctx.A0 = MEM.ReadU32((ctx.V0 + 4));//lw        $a0, 0x4($v0)
        ctx.A1 = MEM.ReadU32((ctx.V0 + 16));//lw        $a1, 0x10($v0)
        // Each coordinate is the average of two signed halfwords. The arithmetic shift rounds
        // toward negative infinity. Example: -3 and 0 give -2; 3 and 0 give 1.
        ctx.V0 = (uint)(short)MEM.ReadU16((ctx.A0 + 0));//lh        $v0, 0x0($a0)
        ctx.V1 = (uint)(short)MEM.ReadU16((ctx.A1 + 0));//lh        $v1, 0x0($a1)
        ctx.V0 = (ctx.V0 + ctx.V1);//addu      $v0, $v1
        ctx.V0 = (uint)((int)ctx.V0 >> 1);//sra       $v0, 1
        MEM.WriteU16((ctx.S0 + 0), (ushort)ctx.V0);//sh        $v0, 0x0($s0)
        ctx.V0 = (uint)(short)MEM.ReadU16((ctx.A0 + 2));//lh        $v0, 0x2($a0)
        ctx.V1 = (uint)(short)MEM.ReadU16((ctx.A1 + 2));//lh        $v1, 0x2($a1)
        ctx.V0 = (ctx.V0 + ctx.V1);//addu      $v0, $v1
        ctx.V0 = (uint)((int)ctx.V0 >> 1);//sra       $v0, 1
        MEM.WriteU16((ctx.S0 + 2), (ushort)ctx.V0);//sh        $v0, 0x2($s0)
        ctx.V0 = (uint)(short)MEM.ReadU16((ctx.A0 + 4));//lh        $v0, 0x4($a0)
        ctx.V1 = (uint)(short)MEM.ReadU16((ctx.A1 + 4));//lh        $v1, 0x4($a1)
        ctx.V0 = (ctx.V0 + ctx.V1);//addu      $v0, $v1
        ctx.V1 = MEM.ReadU32((ctx.S1 + 164));//lw        $v1, 0xA4($s1)
        ctx.V0 = (uint)((int)ctx.V0 >> 1);//sra       $v0, 1
        MEM.WriteU16((ctx.S0 + 4), (ushort)ctx.V0);//sh        $v0, 0x4($s0)
        ctx.V0 = MEM.ReadU32((ctx.V1 + 12));//lw        $v0, 0xC($v1)
        ctx.V0 = MEM.ReadU8((ctx.V0 + 6));//lbu       $v0, 0x6($v0)
        if (ctx.V0 != 0U)
        {
            ctx.A0 = 14;//li        $a0, 0xE
            ctx.A1 = 1;//li        $a1, 0x1
            ctx.RA = 2147568668;
            MediEvil_game.func_80046D74(ctx, mem);
            ctx.A0 = 124;//li        $a0, 0x7C
            ctx.A1 = 0;//move      $a1, $zero
            ctx.A2 = MEM.ReadU32((ctx.S1 + 164));//lw        $a2, 0xA4($s1)
            ctx.A3 = 65536;//lui       $a3, 0x1
            ctx.V0 = MEM.ReadU32((ctx.A2 + 80));//lw        $v0, 0x50($a2)
            ctx.V1 = MEM.ReadU8((ctx.A2 + 52));//lbu       $v1, 0x34($a2)
            ctx.V0 = (ctx.V0 | 2064);//ori       $v0, 0x810
            MEM.WriteU32((ctx.A2 + 80), ctx.V0);//sw        $v0, 0x50($a2)
            ctx.V0 = MEM.ReadU32((ctx.A2 + 84));//lw        $v0, 0x54($a2)
            ctx.V1 = (ctx.V1 & 243);//andi      $v1, 0xF3
            MEM.WriteU8((ctx.A2 + 52), (byte)ctx.V1);//sb        $v1, 0x34($a2)
            ctx.V0 = (ctx.V0 | ctx.A3);//or        $v0, $a3
            MEM.WriteU32((ctx.A2 + 84), ctx.V0);//sw        $v0, 0x54($a2)
            ctx.A2 = ctx.A1;//move      $a2, $a1
            ctx.A3 = ctx.A1;//move      $a3, $a1
            // Under the MIPS convention, the fifth argument is passed on the stack at sp+16.
            MEM.WriteU32((ctx.SP + 16), 0U);//sw        $zero, 0x10($sp)
            ctx.RA = 2147568736;
            MediEvil_game.func_80066E28(ctx, mem);
        }
        else
        {
            ctx.A0 = 14;//li        $a0, 0xE
            ctx.A0 = 1;//li        $a0, 0x1
            ctx.A1 = ctx.A0;//move      $a1, $a0
            ctx.RA = 2147568652;
            MediEvil_game.func_80046D74(ctx, mem);
        }
        ctx.RA = MEM.ReadU32((ctx.SP + 32));//lw        $ra, 0x20($sp)
        ctx.S1 = MEM.ReadU32((ctx.SP + 28));//lw        $s1, 0x1C($sp)
        ctx.S0 = MEM.ReadU32((ctx.SP + 24));//lw        $s0, 0x18($sp)
        ctx.SP += 40;//addiu     $sp, 0x28
    }

    /// <summary>
    /// Stores the func_800A43B8 value modulo 300 at +98, zeroes +24 of the record at +0x8C, sets
    /// bit 0 of the halfword at +174 and clears bit 27 of +80. It calls func_80048548(122, 1) only
    /// when the signed byte at +92 is 4.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014C74(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.SP -= 24;//addiu     $sp, -0x18
        MEM.WriteU32((ctx.SP + 16), ctx.RA);//sw        $ra, 0x10($sp)
        ctx.RA = 2147568772;
        MediEvil_game.func_800A43B8(ctx, mem);
        // This is the same divide-by-300 remainder as in func_80014A3C. The halfword at +98
        // receives the value returned by func_800A43B8 modulo 300.
        ctx.V1 = 458096640;//lui       $v1, 0x1B4E
        ctx.V1 = (ctx.V1 | 33205);//ori       $v1, 0x81B5
        long s88_LOHI = (long)(int)ctx.V0 * (long)(int)ctx.V1;
        ctx.LO = (uint)s88_LOHI;//mult      $v0, $v1
        ctx.HI = (uint)(s88_LOHI >> 32);
        ctx.A1 = 528482304;//lui       $a1, 0x1F80
        ctx.V1 = (uint)((int)ctx.V0 >> 31);//sra       $v1, $v0, 31
        ctx.A2 = ctx.HI;//mfhi      $a2
        ctx.A0 = (uint)((int)ctx.A2 >> 5);//sra       $a0, $a2, 5
        ctx.A0 = (ctx.A0 - ctx.V1);//subu      $a0, $v1
        ctx.V1 = (ctx.A0 << 2);//sll       $v1, $a0, 2
        ctx.V1 = (ctx.V1 + ctx.A0);//addu      $v1, $a0
        ctx.A0 = (ctx.V1 << 4);//sll       $a0, $v1, 4
        ctx.A0 = (ctx.A0 - ctx.V1);//subu      $a0, $v1
        ctx.V1 = MEM.ReadU32((ctx.A1 + 164));//lw        $v1, 0xA4($a1)
        ctx.A0 = (ctx.A0 << 2);//sll       $a0, 2
        ctx.A1 = MEM.ReadU32((ctx.V1 + 140));//lw        $a1, 0x8C($v1)
        ctx.V0 = (ctx.V0 - ctx.A0);//subu      $v0, $a0
        MEM.WriteU16((ctx.V1 + 98), (ushort)ctx.V0);//sh        $v0, 0x62($v1)
        MEM.WriteU32((ctx.A1 + 24), 0U);//sw        $zero, 0x18($a1)
        ctx.V0 = MEM.ReadU32((ctx.V1 + 124));//lw        $v0, 0x7C($v1)
        ctx.A0 = MEM.ReadU32((ctx.V0 + 4));//lw        $a0, 0x4($v0)
        ctx.V0 = MEM.ReadU16((ctx.A0 + 174));//lhu       $v0, 0xAE($a0)
        ctx.A1 = 4160684032;//lui       $a1, 0xF7FF
        ctx.V0 = (ctx.V0 | 1);//ori       $v0, 0x1
        MEM.WriteU16((ctx.A0 + 174), (ushort)ctx.V0);//sh        $v0, 0xAE($a0)
        ctx.V0 = MEM.ReadU32((ctx.V1 + 80));//lw        $v0, 0x50($v1)
        ctx.A1 = (ctx.A1 | 65535);//ori       $a1, 0xFFFF
        ctx.V0 = (ctx.V0 & ctx.A1);//and       $v0, $a1
        MEM.WriteU32((ctx.V1 + 80), ctx.V0);//sw        $v0, 0x50($v1)
        ctx.V1 = (uint)(sbyte)MEM.ReadU8((ctx.V1 + 92));//lb        $v1, 0x5C($v1)
        ctx.V0 = 4;//li        $v0, 0x4
        if (ctx.V1 != ctx.V0)
        {
            ctx.A0 = 122;//li        $a0, 0x7A
        }
        else
        {
            ctx.A0 = 122;//li        $a0, 0x7A
            ctx.A1 = 1;//li        $a1, 0x1
            ctx.RA = 2147568916;
            MediEvil_game.func_80048548(ctx, mem);
        }
        ctx.RA = MEM.ReadU32((ctx.SP + 16));//lw        $ra, 0x10($sp)
        ctx.SP += 24;//addiu     $sp, 0x18
    }

    /// <summary>
    /// Places two copies of an effect at the position from func_800A4880, each with its first and
    /// third coordinates offset by -32..31, then calls func_80048548(123, 1) once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014D24(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.SP -= 72;//addiu     $sp, -0x48
        ctx.A1 = 1;//li        $a1, 0x1
        ctx.V0 = 528482304;//lui       $v0, 0x1F80
        ctx.A0 = MEM.ReadU32((ctx.V0 + 164));//lw        $a0, 0xA4($v0)
        ctx.V0 = 2148466688;//lui       $v0, 0x800F
        MEM.WriteU32((ctx.SP + 64), ctx.S2);//sw        $s2, 0x40($sp)
        ctx.S2 = MEM.ReadU32((ctx.V0 - 5768));//lw        $s2, -0x1688($v0)
        MEM.WriteU32((ctx.SP + 68), ctx.RA);//sw        $ra, 0x44($sp)
        MEM.WriteU32((ctx.SP + 60), ctx.S1);//sw        $s1, 0x3C($sp)
        MEM.WriteU32((ctx.SP + 56), ctx.S0);//sw        $s0, 0x38($sp)
        ctx.S1 = MEM.ReadU32((ctx.A0 + 144));//lw        $s1, 0x90($a0)
        ctx.A2 = 0;//move      $a2, $zero
        ctx.RA = 2147568984;
        MediEvil_game.func_8003B27C(ctx, mem);
        ctx.S0 = ctx.V0;//move      $s0, $v0
        ctx.A0 = ctx.S0;//move      $a0, $s0
        ctx.A2 = (ctx.SP + 24);//addiu     $a2, $sp, 0x18
        ctx.A1 = ctx.S1;//move      $a1, $s1
        ctx.RA = 2147569004;
        MediEvil_game.func_800A4880(ctx, mem);
        // The vector returned at sp+24 is offset by the words at +20, +24 and +28 of the object
        // returned by func_8003B27C.
        ctx.V0 = MEM.ReadU32((ctx.SP + 24));//lw        $v0, 0x18($sp)
        ctx.V1 = MEM.ReadU32((ctx.S0 + 20));//lw        $v1, 0x14($s0)
        ctx.V0 = (ctx.V0 + ctx.V1);//addu      $v0, $v1
        MEM.WriteU32((ctx.SP + 24), ctx.V0);//sw        $v0, 0x18($sp)
        ctx.V0 = MEM.ReadU32((ctx.SP + 28));//lw        $v0, 0x1C($sp)
        ctx.V1 = MEM.ReadU32((ctx.S0 + 24));//lw        $v1, 0x18($s0)
        ctx.V0 = (ctx.V0 + ctx.V1);//addu      $v0, $v1
        MEM.WriteU32((ctx.SP + 28), ctx.V0);//sw        $v0, 0x1C($sp)
        ctx.V0 = MEM.ReadU32((ctx.SP + 32));//lw        $v0, 0x20($sp)
        ctx.V1 = MEM.ReadU32((ctx.S0 + 28));//lw        $v1, 0x1C($s0)
        // S0 starts at 1, and the loop stops when its sign-extended 16-bit value reaches -1. The
        // body therefore runs exactly twice (S0 becomes 0, then -1).
        ctx.S0 = 1;//li        $s0, 0x1
        ctx.V0 = (ctx.V0 + ctx.V1);//addu      $v0, $v1
        MEM.WriteU32((ctx.SP + 32), ctx.V0);//sw        $v0, 0x20($sp)
        while (true)
        {
            // Polls interrupts on each pass so pending ones are serviced while this loop runs.
            Interrupts.Poll(ctx, mem);
            // The base position at sp+24 is copied to sp+40 on every pass, so the random offsets
            // do not build up between passes.
            ctx.V0 = MEM.ReadU32((ctx.SP + 24));//lw        $v0, 0x18($sp)
            ctx.V1 = MEM.ReadU32((ctx.SP + 28));//lw        $v1, 0x1C($sp)
            ctx.A0 = MEM.ReadU32((ctx.SP + 32));//lw        $a0, 0x20($sp)
            MEM.WriteU32((ctx.SP + 40), ctx.V0);//sw        $v0, 0x28($sp)
            MEM.WriteU32((ctx.SP + 44), ctx.V1);//sw        $v1, 0x2C($sp)
            MEM.WriteU32((ctx.SP + 48), ctx.A0);//sw        $a0, 0x30($sp)
            ctx.RA = 2147569092;
            MediEvil_game.func_800A43B8(ctx, mem);
            ctx.V1 = MEM.ReadU32((ctx.SP + 40));//lw        $v1, 0x28($sp)
            // Masking with 63 and subtracting 32 gives an offset from -32 to 31. Example: a return
            // of 70 gives 6, moving the coordinate by -26.
            ctx.V0 = (ctx.V0 & 63);//andi      $v0, 0x3F
            ctx.V1 = (ctx.V1 - 32);//addiu     $v1, -0x20
            ctx.V1 = (ctx.V1 + ctx.V0);//addu      $v1, $v0
            MEM.WriteU32((ctx.SP + 40), ctx.V1);//sw        $v1, 0x28($sp)
            ctx.RA = 2147569116;
            MediEvil_game.func_800A43B8(ctx, mem);
            ctx.A1 = (ctx.SP + 40);//addiu     $a1, $sp, 0x28
            ctx.A2 = 0;//move      $a2, $zero
            ctx.V1 = MEM.ReadU32((ctx.SP + 48));//lw        $v1, 0x30($sp)
            ctx.V0 = (ctx.V0 & 63);//andi      $v0, 0x3F
            ctx.V1 = (ctx.V1 - 32);//addiu     $v1, -0x20
            ctx.V1 = (ctx.V1 + ctx.V0);//addu      $v1, $v0
            MEM.WriteU32((ctx.SP + 48), ctx.V1);//sw        $v1, 0x30($sp)
            // The fifth argument to func_80053CC0 goes on the stack and is always 0.
            MEM.WriteU32((ctx.SP + 16), 0U);//sw        $zero, 0x10($sp)
            ctx.A0 = MEM.ReadU32((ctx.S2 + 0));//lw        $a0, 0x0($s2)
            ctx.A3 = ctx.A2;//move      $a3, $a2
            ctx.RA = 2147569160;
            MediEvil_game.func_80053CC0(ctx, mem);
            ctx.V0 = (ctx.S0 - 1);//addiu     $v0, $s0, -0x1
            ctx.S0 = ctx.V0;//move      $s0, $v0
            ctx.V0 = (ctx.V0 << 16);//sll       $v0, 16
            ctx.V0 = (uint)((int)ctx.V0 >> 16);//sra       $v0, 16
            ctx.V1 = uint.MaxValue;//li        $v1, -0x1
            if (ctx.V0 == ctx.V1) break;
            ctx.A0 = 123;//li        $a0, 0x7B
        }
        ctx.A0 = 123;//li        $a0, 0x7B
        ctx.A1 = 1;//li        $a1, 0x1
        ctx.RA = 2147569196;
        MediEvil_game.func_80048548(ctx, mem);
        ctx.RA = MEM.ReadU32((ctx.SP + 68));//lw        $ra, 0x44($sp)
        ctx.S2 = MEM.ReadU32((ctx.SP + 64));//lw        $s2, 0x40($sp)
        ctx.S1 = MEM.ReadU32((ctx.SP + 60));//lw        $s1, 0x3C($sp)
        ctx.S0 = MEM.ReadU32((ctx.SP + 56));//lw        $s0, 0x38($sp)
        ctx.SP += 72;//addiu     $sp, 0x48
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014E44_sf(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.A2 = 528482304;//lui       $a2, 0x1F80
        ctx.A0 = MEM.ReadU32((ctx.A2 + 164));//lw        $a0, 0xA4($a2)
        ctx.SP -= 32;//addiu     $sp, -0x20
        MEM.WriteU32((ctx.SP + 24), ctx.RA);//sw        $ra, 0x18($sp)
        ctx.A1 = MEM.ReadU32((ctx.A0 + 116));//lw        $a1, 0x74($a0)
        ctx.V1 = (uint)(sbyte)MEM.ReadU8((ctx.A1 + 92));//lb        $v1, 0x5C($a1)
        ctx.V0 = 16;//li        $v0, 0x10
        if (ctx.V1 != ctx.V0)
        {
            ctx.V0 = 1;//li        $v0, 0x1
            ctx.A1 = MEM.ReadU16((ctx.A0 + 20));//lhu       $a1, 0x14($a0)
            ctx.A3 = MEM.ReadU16((ctx.A0 + 32));//lhu       $a3, 0x20($a0)
            ctx.A2 = 0;//move      $a2, $zero
            // The stack arguments to func_8003C74C are 1 and 0.
            MEM.WriteU32((ctx.SP + 16), ctx.V0);//sw        $v0, 0x10($sp)
            MEM.WriteU32((ctx.SP + 20), 0U);//sw        $zero, 0x14($sp)
            // Shifting left 16 and then arithmetic right 18 sign-extends the halfword and divides
            // it by 4, rounding toward negative infinity. Example: 0x0100 gives 64; 0xFFF9 (-7)
            // gives -2.
            ctx.A1 = (ctx.A1 << 16);//sll       $a1, 16
            ctx.A1 = (uint)((int)ctx.A1 >> 18);//sra       $a1, 18
            ctx.A3 = (ctx.A3 << 16);//sll       $a3, 16
            ctx.A3 = (uint)((int)ctx.A3 >> 18);//sra       $a3, 18
            ctx.RA = 2147569376;
            MediEvil_game.func_8003C74C(ctx, mem);
        }
        else
        {
            ctx.V0 = 1;//li        $v0, 0x1
            ctx.A3 = 4294836224;//lui       $a3, 0xFFFE
            ctx.A3 = (ctx.A3 | 65535);//ori       $a3, 0xFFFF
            ctx.A0 = 2;//li        $a0, 0x2
            MEM.WriteU8((ctx.A1 + 92), (byte)0);//sb        $zero, 0x5C($a1)
            ctx.A2 = MEM.ReadU32((ctx.A2 + 164));//lw        $a2, 0xA4($a2)
            ctx.A1 = 1;//li        $a1, 0x1
            ctx.V0 = MEM.ReadU32((ctx.A2 + 80));//lw        $v0, 0x50($a2)
            ctx.V1 = 4294965231;//li        $v1, 0xFFFFF7EF
            ctx.V0 = (ctx.V0 & ctx.V1);//and       $v0, $v1
            MEM.WriteU32((ctx.A2 + 80), ctx.V0);//sw        $v0, 0x50($a2)
            ctx.V0 = MEM.ReadU32((ctx.A2 + 84));//lw        $v0, 0x54($a2)
            ctx.V1 = MEM.ReadU8((ctx.A2 + 52));//lbu       $v1, 0x34($a2)
            ctx.V0 = (ctx.V0 & ctx.A3);//and       $v0, $a3
            ctx.V1 = (ctx.V1 | 12);//ori       $v1, 0xC
            MEM.WriteU32((ctx.A2 + 84), ctx.V0);//sw        $v0, 0x54($a2)
            MEM.WriteU8((ctx.A2 + 52), (byte)ctx.V1);//sb        $v1, 0x34($a2)
            ctx.RA = 2147569328;
            MediEvil_game.func_80046D74(ctx, mem);
        }
        ctx.RA = MEM.ReadU32((ctx.SP + 24));//lw        $ra, 0x18($sp)
        // Returns 0 in V0 on both paths.
        ctx.V0 = 0;//move      $v0, $zero
        ctx.SP += 32;//addiu     $sp, 0x20
    }

    /// <summary>
    /// Calls func_80046D74(13, 1) only when the halfword in the record at 0x800EDB28 is 5.
    /// func_80047210 is called on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014EF0(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.V0 = 2148466688;//lui       $v0, 0x800F
        ctx.V0 = MEM.ReadU32((ctx.V0 - 9432));//lw        $v0, -0x24D8($v0)
        ctx.SP -= 24;//addiu     $sp, -0x18
        MEM.WriteU32((ctx.SP + 16), ctx.RA);//sw        $ra, 0x10($sp)
        ctx.V1 = MEM.ReadU16((ctx.V0 + 0));//lhu       $v1, 0x0($v0)
        ctx.V0 = 5;//li        $v0, 0x5
        if (ctx.V1 != ctx.V0)
        {
            ctx.A0 = 13;//li        $a0, 0xD
        }
        else
        {
            ctx.A0 = 13;//li        $a0, 0xD
            ctx.A1 = 1;//li        $a1, 0x1
            ctx.RA = 2147569432;
            MediEvil_game.func_80046D74(ctx, mem);
        }
        ctx.RA = 2147569440;
        MediEvil_game.func_80047210(ctx, mem);
        ctx.RA = MEM.ReadU32((ctx.SP + 16));//lw        $ra, 0x10($sp)
        ctx.SP += 24;//addiu     $sp, 0x18
    }

    /// <summary>
    /// Calls func_8003C344 with 0x805, 0, 22 and 1 plus six stack words, then stores the
    /// func_800A43B8 value modulo 240, plus 240, at +98.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014F30(CpuContext ctx, IMemory mem)
    {
        PSMemory MEM = (PSMemory)mem;
        ctx.SP -= 48;//addiu     $sp, -0x30
        MEM.WriteU32((ctx.SP + 40), ctx.S0);//sw        $s0, 0x28($sp)
        ctx.S0 = 528482304;//lui       $s0, 0x1F80
        ctx.V1 = 983040;//lui       $v1, 0xF
        ctx.V1 = (ctx.V1 | 16960);//ori       $v1, 0x4240
        ctx.A1 = 0;//move      $a1, $zero
        ctx.A2 = 22;//li        $a2, 0x16
        ctx.V0 = MEM.ReadU32((ctx.S0 + 164));//lw        $v0, 0xA4($s0)
        ctx.A3 = 1;//li        $a3, 0x1
        MEM.WriteU32((ctx.SP + 44), ctx.RA);//sw        $ra, 0x2C($sp)
        ctx.A0 = MEM.ReadU32((ctx.V0 + 144));//lw        $a0, 0x90($v0)
        ctx.V0 = 5;//li        $v0, 0x5
        // The stack arguments are 1000000 (0x0F4240), three zeros, 5 and the pointer read from
        // +0x90.
        MEM.WriteU32((ctx.SP + 16), ctx.V1);//sw        $v1, 0x10($sp)
        MEM.WriteU32((ctx.SP + 20), 0U);//sw        $zero, 0x14($sp)
        MEM.WriteU32((ctx.SP + 24), 0U);//sw        $zero, 0x18($sp)
        MEM.WriteU32((ctx.SP + 28), 0U);//sw        $zero, 0x1C($sp)
        MEM.WriteU32((ctx.SP + 32), ctx.V0);//sw        $v0, 0x20($sp)
        MEM.WriteU32((ctx.SP + 36), ctx.A0);//sw        $a0, 0x24($sp)
        ctx.A0 = 2053;//li        $a0, 0x805
        ctx.RA = 2147569536;
        MediEvil_game.func_8003C344(ctx, mem);
        ctx.RA = 2147569544;
        MediEvil_game.func_800A43B8(ctx, mem);
        ctx.V1 = 2290614272;//lui       $v1, 0x8888
        ctx.V1 = (ctx.V1 | 34953);//ori       $v1, 0x8889
        long s95_LOHI = (long)(int)ctx.V0 * (long)(int)ctx.V1;
        ctx.LO = (uint)s95_LOHI;//mult      $v0, $v1
        ctx.HI = (uint)(s95_LOHI >> 32);
        ctx.V1 = (uint)((int)ctx.V0 >> 31);//sra       $v1, $v0, 31
        ctx.T0 = ctx.HI;//mfhi      $t0
        ctx.A0 = (ctx.T0 + ctx.V0);//addu      $a0, $t0, $v0
        ctx.A0 = (uint)((int)ctx.A0 >> 7);//sra       $a0, 7
        ctx.A0 = (ctx.A0 - ctx.V1);//subu      $a0, $v1
        // q*240 is built as (q*16 - q)*16, and 240 is added to the remainder, so a non-negative
        // input lands in 240..479. Example: 500 gives q = 2, 500 - 480 = 20, stored as 260.
        ctx.V1 = (ctx.A0 << 4);//sll       $v1, $a0, 4
        ctx.V1 = (ctx.V1 - ctx.A0);//subu      $v1, $a0
        ctx.V1 = (ctx.V1 << 4);//sll       $v1, 4
        ctx.V0 = (ctx.V0 - ctx.V1);//subu      $v0, $v1
        ctx.V1 = MEM.ReadU32((ctx.S0 + 164));//lw        $v1, 0xA4($s0)
        ctx.V0 = (ctx.V0 + 240);//addiu     $v0, 0xF0
        MEM.WriteU16((ctx.V1 + 98), (ushort)ctx.V0);//sh        $v0, 0x62($v1)
        ctx.RA = MEM.ReadU32((ctx.SP + 44));//lw        $ra, 0x2C($sp)
        ctx.S0 = MEM.ReadU32((ctx.SP + 40));//lw        $s0, 0x28($sp)
        ctx.SP += 48;//addiu     $sp, 0x30
    }
}
