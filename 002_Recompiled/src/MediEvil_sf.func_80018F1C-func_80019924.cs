/*
 * Runs game-object routines over emulated MIPS registers in CpuContext and memory reached through
 * PSMemory, each starting from the record pointer stored at 0x1F800000+0xA4. func_80018F1C,
 * func_80019240 and func_800193E4 read the blocks at record offsets 0x8, 0x8C and 0x90 and the
 * halfword at 0x62, and func_80018F1C and func_80019240 also try func_80048DB8 (plus func_80048758
 * in the first). Each then either calls func_80046D74 with a mode in A0 and A1=1, or starts or
 * polls a value kept at +0x18 of the 0x8C block through func_8007AAA0, func_8007A930 or
 * func_8007ABCC, returning 1 or 0 in V0. Those three save RA and callee-saved registers in a stack
 * frame and reload them from the same offsets on exit. func_800194AC may set one flag bit and then
 * calls func_8003F4EC. The last three only store registers and invoke Dispatcher.Call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_sf
{
    // Original label: func_80018F1C 80018F1C
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018F1C(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException before any register changes.
        PSMemory a = (PSMemory)m;

        // Reserves a 0x40-byte frame holding RA and S0-S3 at 0x28-0x38; block17 reloads them from
        // the same offsets, and func_800190B4_sf reads this layout too.
        c.SP -= 0x40;
        a.WriteU32(c.SP + 0x2C, c.S1);
        // The record pointer at 0x1F800000+0xA4 is reread after calls rather than kept in a
        // register.
        c.S1 = 0x1F800000;
        c.V0 = a.ReadU32(c.S1 + 0xA4);
        a.WriteU32(c.SP + 0x38, c.RA);
        a.WriteU32(c.SP + 0x34, c.S3);
        a.WriteU32(c.SP + 0x30, c.S2);
        a.WriteU32(c.SP + 0x28, c.S0);
        // S2 points at a signed 16-bit counter, S3 at a block whose words 0x70 and 0x74 are used
        // later, S0 at the block whose words 0x0-0x30 this method updates.
        c.S2 = a.ReadU32(c.V0 + 0x90);
        c.S3 = a.ReadU32(c.V0 + 0x8);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x62);
        c.S0 = a.ReadU32(c.V0 + 0x8C);
        if ((int)c.V1 >= 0)
        {
            c.V0 = 0xF0000;
            goto block2;
        }
        c.V0 = 0xF0000;
        c.RA = 0x80018F5C;
        MediEvil_game.func_800A43B8(c, m);
        c.V1 = 0x1B4E0000;
        c.V1 |= 0x81B5;
        // Signed division by 300 via multiply-high: HI>>5 of V0*0x1B4E81B5 is the quotient,
        // subtracting the sign word rounds toward zero, and the shifts rebuild q*5*15*4 = q*300.
        // V0 minus that is V0 % 300; e.g. 1000 gives q=3 and stores 100 at record+0x62.
        long prodA09 = (long)((int)c.V0) * (long)((int)c.V1);
        c.LO = (uint)prodA09;
        c.HI = (uint)((ulong)prodA09 >> 32);
        c.V1 = (uint)(((int)c.V0) >> 31);
        c.T0 = c.HI;
        c.A0 = (uint)(((int)c.T0) >> 5);
        c.A0 = c.A0 - c.V1;
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        c.A0 = c.V1 << 4;
        c.A0 = c.A0 - c.V1;
        c.A0 = c.A0 << 2;
        c.V1 = a.ReadU32(c.S1 + 0xA4);
        c.V0 = c.V0 - c.A0;
        a.WriteU16(c.V1 + 0x62, (ushort)c.V0);
        // Clearing S0+0x18 makes block7 start a new func_8007AAA0 or func_8007A930 call instead of
        // polling with func_8007ABCC.
        a.WriteU32(c.S0 + 0x18, 0);
        c.V0 = 0xF0000;
    // Both paths arrive with V0=0xF0000, so S0+0x30 becomes 0xF4240 (1000000).
    block2:
        c.V0 |= 0x4240;
        a.WriteU32(c.S0 + 0x30, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S2);
        if ((int)c.V0 >= 0)
        {
            c.V0 = 0x30000;
            goto block6;
        }
        c.V0 = 0x30000;
        c.A0 = 0;
        c.A3 = a.ReadU32(c.S1 + 0xA4);
        c.A1 = c.S0 + 0x28;
        c.A2 = c.A3 + 0x10;
        c.A3 = c.A3 + 0x24;
        c.RA = 0x80018FD0;
        MediEvil_game.func_80048DB8(c, m);
        // The result is stored at S0 before the test, so zero also clears S0+0; nonzero copies its
        // words 0x24, 0x28, 0x2C into S0+0x8..0x10 and ends with func_80046D74 (A0=5, A1=1).
        if (c.V0 == 0) { a.WriteU32(c.S0, c.V0); goto block4; }
        a.WriteU32(c.S0, c.V0);
        c.V0 = a.ReadU32(c.V0 + 0x24);
        c.V1 = a.ReadU32(c.S0);
        a.WriteU32(c.S0 + 0x8, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x28);
        c.A0 = 5;
        a.WriteU32(c.S0 + 0xC, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x2C);
        c.A1 = 1;
        a.WriteU32(c.S0 + 0x10, c.V0);
        goto block5;
    block4:
        c.V0 = 0x30000;
    block6:
        c.V0 |= 0xD090;
        c.S1 = 0x1F800000;
        c.A3 = a.ReadU32(c.S1 + 0xA4);
        c.A0 = 0;
        a.WriteU32(c.S0 + 0x30, c.V0);
        c.A2 = c.A3 + 0x10;
        c.A1 = a.ReadU32(c.A3 + 0x8C);
        c.A3 = c.A3 + 0x24;
        c.A1 = c.A1 + 0x28;
        c.RA = 0x8001902C;
        MediEvil_game.func_80048758(c, m);
        // The list step runs only if func_80048758 returns nonzero, the entry that A1+0x48 points
        // to differs from the current one at A1+0x4, and that entry's +0xC pointer has a nonzero
        // halfword at +0x4; any failed test falls to block7.
        if (c.V0 == 0) { goto block7; }
        c.A2 = a.ReadU32(c.S1 + 0xA4);
        c.A1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.A1 + 0x48);
        c.V1 = a.ReadU32(c.A1 + 0x4);
        c.A0 = a.ReadU32(c.V0);
        if (c.V1 == c.A0) { goto block7; }
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.V0 = a.ReadU16(c.V0 + 0x4);
        if (c.V0 == 0) { goto block7; }
        // Makes that entry current and copies its words 0x24, 0x28, 0x2C into 0x8, 0xC, 0x10 of
        // the 0x8C block, rereading the block pointer each time.
        a.WriteU32(c.A1 + 0x4, c.A0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.V1 + 0x4);
        c.V0 = a.ReadU32(c.V0 + 0x24);
        a.WriteU32(c.V1 + 0x8, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.V1 + 0x4);
        c.V0 = a.ReadU32(c.V0 + 0x28);
        a.WriteU32(c.V1 + 0xC, c.V0);
        c.V1 = a.ReadU32(c.A2 + 0x8C);
        c.V0 = a.ReadU32(c.V1 + 0x4);
        c.V0 = a.ReadU32(c.V0 + 0x2C);
        c.A0 = 3;
        a.WriteU32(c.V1 + 0x10, c.V0);
        c.V0 = a.ReadU16(c.S2);
        c.A1 = 1;
        // The counter is read unsigned and written back as 16 bits, so decrementing 0 stores
        // 0xFFFF, which reads as -1 next time.
        c.V0 = c.V0 - 1;
        a.WriteU16(c.S2, (ushort)c.V0);
    block5:
        c.RA = 0x800190E4;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 1;
        goto block17;
    block7:
        c.V0 = a.ReadU32(c.S0 + 0x18);
        // Nonzero S0+0x18 goes to block11: func_8007ABCC with A0=0x401, A1=word S3+0x70, A2=100,
        // A3=800, its result stored back at the 0x8C block's +0x18, and V0=0.
        if (c.V0 != 0) { c.A0 = 0x401; goto block11; }
        c.A0 = 0x401;
        c.S1 = 0x1F800000;
        c.A0 = a.ReadU32(c.S1 + 0xA4);
        c.V1 = a.ReadU32(c.A0 + 0xC);
        c.V0 = a.ReadU32(c.A0 + 0x24);
        // Forms (record+0x24 - hx)^2 + (record+0x2C - hz)^2, with hx, hz the signed halfwords at
        // 0x14 and 0x18 of the block at record+0xC; only each product's low 32 bits (LO) are kept.
        c.A2 = (uint)(short)a.ReadU16(c.V1 + 0x14);
        c.V0 = c.V0 - c.A2;
        long prodA095 = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)prodA095;
        c.HI = (uint)((ulong)prodA095 >> 32);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 0x18);
        c.V0 = a.ReadU32(c.A0 + 0x2C);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        long prodA096 = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)prodA096;
        c.HI = (uint)((ulong)prodA096 >> 32);
        c.V0 = a.ReadU32(c.S3 + 0x74);
        c.V1 = c.LO;
        c.V1 = c.A1 + c.V1;
        // Unsigned compare with S3+0x74: differences 30 and 40 sum to 2500, which goes to block10
        // unless the limit is below 2500. Otherwise halfwords 0x14, 0x16, 0x18 are packed at
        // SP+0x18..0x20 and passed by address to func_8007AAA0.
        c.V0 = c.V0 < c.V1 ? 1 : 0u;
        if (c.V0 == 0) { c.A3 = 0x320; goto block10; }
        c.A3 = 0x320;
        a.WriteU32(c.SP + 0x18, c.A2);
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x16);
        a.WriteU32(c.SP + 0x1C, c.V0);
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.A2 = 0x64;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x18);
        a.WriteU32(c.SP + 0x20, c.V0);
        c.A1 = a.ReadU32(c.S3 + 0x70);
        c.A0 = c.SP + 0x18;
        c.RA = 0x80019188;
        MediEvil_game.func_8007AAA0(c, m);
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.V0 = 1;
        goto block17;
    block10:
        c.RA = 0x8001919C;
        MediEvil_game.func_800A43B8(c, m);
        // Only the low 12 bits of func_800A43B8's result reach func_8007A930, so A0 is 0..4095;
        // the fifth argument 800 sits at SP+0x10.
        c.A0 = c.V0 & 0xFFF;
        c.A1 = 0;
        c.A2 = 0x1F4;
        c.A3 = 0x64;
        c.V0 = 0x320;
        a.WriteU32(c.SP + 0x10, c.V0);
        c.RA = 0x800191B8;
        MediEvil_game.func_8007A930(c, m);
        c.V1 = 1;
        // A result of exactly 1 also decrements the counter at S2; any result is kept at S0+0x18.
        if (c.V0 != c.V1) { a.WriteU32(c.S0 + 0x18, c.V0); goto block14; }
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.V0 = a.ReadU16(c.S2);
        c.V0 = c.V0 - 1;
        a.WriteU16(c.S2, (ushort)c.V0);
    block14:
        c.V0 = a.ReadU32(c.S1 + 0xA4);
        c.A0 = a.ReadU32(c.V0 + 0x80);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = 0;
        c.V1 = c.V1 | 0x401;
        a.WriteU32(c.A0, c.V1);
        goto block17;
    block11:
        c.A2 = 0x64;
        c.A1 = a.ReadU32(c.S3 + 0x70);
        c.A3 = 0x320;
        c.RA = 0x80019208;
        MediEvil_game.func_8007ABCC(c, m);
        c.V1 = 0x1F800000;
        c.V1 = a.ReadU32(c.V1 + 0xA4);
        c.V1 = a.ReadU32(c.V1 + 0x8C);
        a.WriteU32(c.V1 + 0x18, c.V0);
        c.V0 = 0;
    block17:
        c.RA = a.ReadU32(c.SP + 0x38);
        c.S3 = a.ReadU32(c.SP + 0x34);
        c.S2 = a.ReadU32(c.SP + 0x30);
        c.S1 = a.ReadU32(c.SP + 0x2C);
        c.S0 = a.ReadU32(c.SP + 0x28);
        c.SP = c.SP + 0x40;
        return;
    }

    // Original label: func_800190B4 800190B4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800190B4_sf(CpuContext c, IMemory m)
    {
        // Repeats the tail of func_80018F1C's list step: stores the word at +0x2C of V1's current
        // entry into V1+0x10, decrements the counter at S2, calls func_80046D74 (A0=3, A1=1) and
        // returns 1. It needs V1, S2 and the saved registers at SP+40..56 as func_80018F1C leaves
        // them, and it releases a 64-byte frame it never reserves.
        PSMemory a = (PSMemory)m;

        c.V0 = a.ReadU32(c.V1 + 0x4);
        c.V0 = a.ReadU32(c.V0 + 0x2C);
        c.A0 = 3;
        a.WriteU32(c.V1 + 0x10, c.V0);
        c.V0 = a.ReadU16(c.S2);
        c.A1 = 1;
        c.V0 = c.V0 - 1;
        a.WriteU16(c.S2, (ushort)c.V0);
        c.RA = 0x800190E4;
        MediEvil_game.func_80046D74(c, m);
        c.V0 = 1;

        c.RA = a.ReadU32(c.SP + 56);
        c.S3 = a.ReadU32(c.SP + 52);
        c.S2 = a.ReadU32(c.SP + 48);
        c.S1 = a.ReadU32(c.SP + 44);
        c.S0 = a.ReadU32(c.SP + 40);
        c.SP = c.SP + 64;
        return;
    }

    // Original label: func_80019240 80019240
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019240(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Same scheme as func_80018F1C with a 0x30 frame saving RA, S1 and S0; here S1 holds the
        // block at record+0x8.
        c.V0 = 0x1F800000;
        c.A3 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x30;
        a.WriteU32(c.SP + 0x28, c.RA);
        a.WriteU32(c.SP + 0x24, c.S1);
        a.WriteU32(c.SP + 0x20, c.S0);
        c.V1 = a.ReadU32(c.A3 + 0x90);
        c.S1 = a.ReadU32(c.A3 + 0x8);
        c.V0 = (uint)(short)a.ReadU16(c.A3 + 0x62);
        c.S0 = a.ReadU32(c.A3 + 0x8C);
        // A negative halfword at record+0x62, or a negative signed byte at +0x36 of the entry S0+4
        // points to, skips to block9: func_80046D74 with A0=2, A1=1, returning 1.
        if ((int)c.V0 < 0) { c.A0 = 2u; goto block9; }
        c.A0 = 2;
        c.V0 = a.ReadU32(c.S0 + 4);
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 0x36);
        if ((int)c.V0 < 0) { c.V0 = 0xF0000; goto block9; }
        c.V0 = 0xF0000;
        c.V0 |= 0x4240;
        a.WriteU32(c.S0 + 0x30, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.V1);
        // The counter is read through V1, the record+0x90 pointer; when negative, a nonzero
        // func_80048DB8 result fills S0+0..0x10 and ends in func_80046D74 with A0=5.
        if ((int)c.V0 >= 0) { c.A0 = 0; goto block6; }
        c.A0 = 0;
        c.A1 = c.S0 + 0x28;
        c.A2 = c.A3 + 0x10;
        c.A3 = c.A3 + 0x24;
        c.RA = 0x800192B0;
        MediEvil_game.func_80048DB8(c, m);
        if (c.V0 == 0) { a.WriteU32(c.S0, c.V0); goto block6; }
        a.WriteU32(c.S0, c.V0);
        c.V0 = a.ReadU32(c.V0 + 0x24);
        c.V1 = a.ReadU32(c.S0);
        a.WriteU32(c.S0 + 0x8, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x28);
        c.A0 = 5;
        a.WriteU32(c.S0 + 0xC, c.V0);
        c.V0 = a.ReadU32(c.V1 + 0x2C);
        c.A1 = 1;
        a.WriteU32(c.S0 + 0x10, c.V0);
        goto block7;
    block6:
        c.V0 = a.ReadU32(c.S0 + 0x18);
        // Nonzero S0+0x18 goes to block2, which polls func_8007ABCC, stores its result back and
        // returns 0.
        if (c.V0 != 0) { c.A0 = 0x401; goto block2; }
        c.A0 = 0x401;
        c.V0 = 0x1F800000;
        c.A0 = a.ReadU32(c.V0 + 0xA4);
        c.V1 = a.ReadU32(c.A0 + 0xC);
        c.V0 = a.ReadU32(c.A0 + 0x24);
        c.A2 = (uint)(short)a.ReadU16(c.V1 + 0x14);
        c.V0 = c.V0 - c.A2;
        long prodB3D = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)prodB3D;
        c.HI = (uint)((ulong)prodB3D >> 32);
        c.V1 = (uint)(short)a.ReadU16(c.V1 + 0x18);
        c.V0 = a.ReadU32(c.A0 + 0x2C);
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        long prodB3E = (long)((int)c.V0) * (long)((int)c.V0);
        c.LO = (uint)prodB3E;
        c.HI = (uint)((ulong)prodB3E >> 32);
        c.V0 = a.ReadU32(c.S1 + 0x74);
        c.V1 = c.LO;
        c.V1 = c.A1 + c.V1;
        c.V0 = c.V0 < c.V1 ? 1 : 0u;
        if (c.V0 == 0) { c.A3 = 0x320; goto block12; }
        c.A3 = 0x320;
        a.WriteU32(c.SP + 0x10, c.A2);
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x16);
        a.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = a.ReadU32(c.A0 + 0xC);
        c.A2 = 0x64;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x18);
        a.WriteU32(c.SP + 0x18, c.V0);
        c.A1 = a.ReadU32(c.S1 + 0x70);
        c.A0 = c.SP + 0x10;
        c.RA = 0x8001937C;
        MediEvil_game.func_8007AAA0(c, m);
        a.WriteU32(c.S0 + 0x18, c.V0);
        goto block11;
    block12:
        c.A2 = 0x64;
        c.A0 = a.ReadU32(c.S0 + 0x4);
        c.A1 = a.ReadU32(c.S1 + 0x70);
        c.A0 = c.A0 + 0x24;
        c.RA = 0x80019398;
        MediEvil_game.func_8007AAA0(c, m);
        if (c.V0 == 0) { a.WriteU32(c.S0 + 0x18, c.V0); goto block15; }
        a.WriteU32(c.S0 + 0x18, c.V0);
        goto block11;
    block15:
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.A0 = 2;
    block9:
        c.A1 = 1;
    block7:
        c.RA = 0x800193B0;
        MediEvil_game.func_80046D74(c, m);
    block11:
        c.V0 = 1;
        goto block20;
    block2:
        c.A2 = 0x64;
        c.A1 = a.ReadU32(c.S1 + 0x70);
        c.A3 = 0x320;
        c.RA = 0x800193C8;
        MediEvil_game.func_8007ABCC(c, m);
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.V0 = 0;
    block20:
        c.RA = a.ReadU32(c.SP + 40);
        c.S1 = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 48;
        return;
    }

    // Original label: func_800193E4 800193E4
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800193E4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Shorter variant with a 0x28 frame saving RA and S0; the limit checks of the other two
        // are absent, and A1 comes from +0x6C of the record+0x8 block.
        c.V0 = 0x1F800000;
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x28;
        a.WriteU32(c.SP + 0x24, c.RA);
        a.WriteU32(c.SP + 0x20, c.S0);
        c.A1 = a.ReadU32(c.V0 + 0x8);
        c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x62);
        c.S0 = a.ReadU32(c.V0 + 0x8C);
        // A negative halfword at record+0x62, or a zero func_8007AAA0 result, calls func_80046D74
        // with A0=2, A1=1; that path and a nonzero result both return 1.
        if ((int)c.V1 < 0) { c.A0 = 2u; goto block13; }
        c.A0 = 2;
        c.V0 = a.ReadU32(c.S0 + 0x18);
        // Nonzero S0+0x18 instead polls func_8007ABCC with A0=0x401, stores the result and returns
        // 0.
        if (c.V0 != 0) { c.A0 = 0x401; goto block2; }
        c.A0 = 0x401;
        c.V0 = a.ReadU32(c.S0);
        c.V0 = a.ReadU32(c.V0 + 0x24);
        a.WriteU32(c.SP + 0x10, c.V0);
        c.V0 = a.ReadU32(c.S0);
        c.V0 = a.ReadU32(c.V0 + 0x28);
        // The middle word of S0's entry is lowered by 200 before packing at SP+0x10..0x18; e.g.
        // 1000 is passed as 800.
        c.V0 = c.V0 - 0xC8;
        a.WriteU32(c.SP + 0x14, c.V0);
        c.V0 = a.ReadU32(c.S0);
        c.A0 = c.SP + 0x10;
        c.V0 = a.ReadU32(c.V0 + 0x2C);
        c.A2 = 0x64;
        a.WriteU32(c.SP + 0x18, c.V0);
        c.A1 = a.ReadU32(c.A1 + 0x6C);
        c.A3 = 0x320;
        c.RA = 0x80019468;
        MediEvil_game.func_8007AAA0(c, m);
        if (c.V0 != 0) { a.WriteU32(c.S0 + 0x18, c.V0); goto block11; }
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.A0 = 2;
    block13:
        c.A1 = 1;
        c.RA = 0x8001947C;
        MediEvil_game.func_80046D74(c, m);
    block11:
        c.V0 = 1;
        goto block20;
    block2:
        c.A2 = 0x64;
        c.A1 = a.ReadU32(c.A1 + 0x6C);
        c.A3 = 0x320;
        c.RA = 0x80019494;
        MediEvil_game.func_8007ABCC(c, m);
        a.WriteU32(c.S0 + 0x18, c.V0);
        c.V0 = 0;
    block20:
        c.RA = a.ReadU32(c.SP + 36);
        c.S0 = a.ReadU32(c.SP + 32);
        c.SP = c.SP + 40;
        return;
    }

    // Original label: func_800194AC 800194AC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800194AC(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Sets bit 0 of the word record+0x80 points to only when bit 0x100000 of record+0x50 is
        // set, then calls func_8003F4EC with A0 still holding the record pointer.
        c.V0 = 0x1F800000;
        c.A0 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - 0x18;
        a.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = a.ReadU32(c.A0 + 0x50);
        c.V1 = 0x100000;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0) { goto block3; }
        c.V1 = a.ReadU32(c.A0 + 0x80);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 1;
        a.WriteU32(c.V1, c.V0);
    block3:
        c.RA = 0x800194F0;
        MediEvil_game.func_8003F4EC(c, m);
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
        return;
    }

    // Original label: func_80019878 80019878
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019878(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;

        // Stores K1 at T4-21094 and S4 at T3-21135, with the subtraction wrapping as unsigned
        // 32-bit, then calls Dispatcher.Call with 0 twice.
        a.WriteU32((uint)(c.T4 - 21094), c.K1);
        a.WriteU32((uint)(c.T3 - 21135), c.S4);
        Dispatcher.Call(c, m, 0); Dispatcher.Call(c, m, 0);
    }

    // Original label: func_80019910 80019910
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019910(CpuContext c, IMemory m)
    {
        // Clears V0 and At, then calls Dispatcher.Call with 0 twice.
        c.V0 = 0;
        c.At = 0;
        Dispatcher.Call(c, m, 0); Dispatcher.Call(c, m, 0);
    }

    // Original label: func_80019924 80019924
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80019924(CpuContext c, IMemory m)
    {
        // Only calls Dispatcher.Call with argument 0 twice, changing no registers itself.
        Dispatcher.Call(c, m, 0); Dispatcher.Call(c, m, 0);
    }
}
