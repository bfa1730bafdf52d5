/*
 * Advances a 32-bit linear congruential seed stored at GP+1020 (seed = seed * S1 + 12345, low word
 * only). Three successive seeds become signed fields at S0+16, S0+20 and S0+24. A fourth seed is
 * drawn for the byte at S0+39 only when the byte addressed by the word at SP+24 equals 7. Every
 * path then counts S5 down: while S5 was nonzero it continues into func_80053EE4, otherwise it
 * returns 0 after restoring RA, FP and S0–S7 and releasing the 80-byte frame. func_80054880,
 * func_8005488C and func_800548C8 enter the same sequence at later steps, so each expects the
 * registers the skipped steps would have set.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800547E8(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        c.V0 = psm.ReadU32(c.GP + 1020);
        // Signed 32x32 multiply into LO/HI; only LO, the low 32 bits, feeds the seed, so the
        // product wraps modulo 2^32. HI is set but never read here.
        ulong q0 = (ulong)(int)(c.V0) * (ulong)(int)(c.S1); c.LO = (uint)q0; c.HI = (uint)(q0 >> 32);
        c.T0 = c.LO;
        c.V0 = unchecked(c.T0 + 12345);
        psm.WriteU32(c.GP + 1020, c.V0);
        // V1 keeps this first new seed and A0 below keeps the second; the third is read after the
        // next update.
        c.V1 = psm.ReadU32(c.GP + 1020);
        c.V0 = psm.ReadU32(c.GP + 1020);
        ulong q1 = (ulong)(int)(c.V0) * (ulong)(int)(c.S1); c.LO = (uint)q1; c.HI = (uint)(q1 >> 32);
        c.T0 = c.LO;
        c.V0 = unchecked(c.T0 + 12345);
        psm.WriteU32(c.GP + 1020, c.V0);
        c.A0 = psm.ReadU32(c.GP + 1020);
        c.V0 = psm.ReadU32(c.GP + 1020);
        ulong q2 = (ulong)(int)(c.V0) * (ulong)(int)(c.S1); c.LO = (uint)q2; c.HI = (uint)(q2 >> 32);
        // Bits 16–24 of the seed give 0..511; subtracting 256 and shifting left 8 yields
        // -65536..65280 in steps of 256. For example, seed 0x01230000 gives 291, then 35, then
        // 8960. The arithmetic shift's sign bits are cleared by the mask.
        c.V1 = (uint)((int)(c.V1) >> 16);
        c.V1 = c.V1 & 0x1FFu;
        c.V1 = unchecked(c.V1 - 256);
        c.V1 = unchecked(c.V1 << 8);
        psm.WriteU32(c.S0 + 16, c.V1);
        c.V1 = 0xFFE70000u;
        // Same scheme with 11 bits: 0..2047 minus 1024, shifted by 8, gives -262144..261888 before
        // the constant in V1 is added.
        c.A0 = (uint)((int)(c.A0) >> 16);
        c.A0 = c.A0 & 0x7FFu;
        c.A0 = unchecked(c.A0 - 1024);
        c.A0 = unchecked(c.A0 << 8);
        c.T0 = c.LO;
        c.V0 = unchecked(c.T0 + 12345);
        psm.WriteU32(c.GP + 1020, c.V0);
        c.V0 = psm.ReadU32(c.GP + 1020);
        c.A0 = unchecked(c.A0 + c.V1);
        psm.WriteU32(c.S0 + 20, c.A0);
        c.V0 = (uint)((int)(c.V0) >> 16);
        c.V0 = c.V0 & 0x1FFu;
        c.V0 = unchecked(c.V0 - 256);
        c.V0 = unchecked(c.V0 << 8);
        psm.WriteU32(c.S0 + 24, c.V0);
        // The word at SP+24 is a pointer; only the byte it addresses decides whether S0+39 is
        // rewritten.
        c.T0 = psm.ReadU32(c.SP + 24);
        c.V1 = psm.ReadU8(c.T0);
        c.V0 = 7;
        if (c.V1 != c.V0)
        {
            c.V0 = c.S5;
        }
        else
        {
            c.V0 = c.S5;
            c.V0 = psm.ReadU32(c.GP + 1020);
            ulong q3 = (ulong)(int)(c.V0) * (ulong)(int)(c.S1); c.LO = (uint)q3; c.HI = (uint)(q3 >> 32);
            c.T0 = c.LO;
            c.V0 = unchecked(c.T0 + 12345);
            psm.WriteU32(c.GP + 1020, c.V0);
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.V0 = (uint)((int)(c.V0) >> 16);
            // Low 3 bits of the next seed's upper half, 0..7; only this branch advances the seed a
            // fourth time.
            c.V0 = c.V0 & 7;
            psm.WriteU8(c.S0 + 39, (byte)c.V0);
            c.V0 = c.S5;
        }
        // V0 holds S5 from before the decrement. With S5 = 1 the call still happens and S5 becomes
        // 0. With S5 = 0 the method returns instead, and the wrapped 0xFFFFFFFF is overwritten
        // when S5 is restored from the stack.
        if (c.V0 != 0)
        {
            c.S5 = unchecked(c.S5 - 1);
            func_80053EE4(c, m);
            return;
        }
        c.S5 = unchecked(c.S5 - 1);
        c.V0 = 0u;
        // Reloads the return address and callee-saved registers from SP+40..76, then pops 80
        // bytes; V0 = 0 is the result.
        c.RA = psm.ReadU32(c.SP + 76);
        c.FP = psm.ReadU32(c.SP + 72);
        c.S7 = psm.ReadU32(c.SP + 68);
        c.S6 = psm.ReadU32(c.SP + 64);
        c.S5 = psm.ReadU32(c.SP + 60);
        c.S4 = psm.ReadU32(c.SP + 56);
        c.S3 = psm.ReadU32(c.SP + 52);
        c.S2 = psm.ReadU32(c.SP + 48);
        c.S1 = psm.ReadU32(c.SP + 44);
        c.S0 = psm.ReadU32(c.SP + 40);
        c.SP = unchecked(c.SP + 80);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80054880(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        // Enters at the pointer-byte check, so the seed and the fields at S0+16..24 are left
        // unchanged.
        c.T0 = psm.ReadU32(c.SP + 24);
        c.V1 = psm.ReadU8(c.T0);
        c.V0 = 7;
        if (c.V1 != c.V0)
        {
            c.V0 = c.S5;
        }
        else
        {
            c.V0 = c.S5;
            c.V0 = psm.ReadU32(c.GP + 1020);
            ulong q4 = (ulong)(int)(c.V0) * (ulong)(int)(c.S1); c.LO = (uint)q4; c.HI = (uint)(q4 >> 32);
            c.T0 = c.LO;
            c.V0 = unchecked(c.T0 + 12345);
            psm.WriteU32(c.GP + 1020, c.V0);
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.V0 & 7;
            psm.WriteU8(c.S0 + 39, (byte)c.V0);
            c.V0 = c.S5;
        }
        if (c.V0 != 0)
        {
            c.S5 = unchecked(c.S5 - 1);
            func_80053EE4(c, m);
            return;
        }
        c.S5 = unchecked(c.S5 - 1);
        c.V0 = 0u;
        c.RA = psm.ReadU32(c.SP + 76);
        c.FP = psm.ReadU32(c.SP + 72);
        c.S7 = psm.ReadU32(c.SP + 68);
        c.S6 = psm.ReadU32(c.SP + 64);
        c.S5 = psm.ReadU32(c.SP + 60);
        c.S4 = psm.ReadU32(c.SP + 56);
        c.S3 = psm.ReadU32(c.SP + 52);
        c.S2 = psm.ReadU32(c.SP + 48);
        c.S1 = psm.ReadU32(c.SP + 44);
        c.S0 = psm.ReadU32(c.SP + 40);
        c.SP = unchecked(c.SP + 80);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005488C(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        // Expects V1 to already hold the byte compared with 7.
        c.V0 = 7;
        if (c.V1 != c.V0)
        {
            c.V0 = c.S5;
        }
        else
        {
            c.V0 = c.S5;
            c.V0 = psm.ReadU32(c.GP + 1020);
            ulong q5 = (ulong)(int)(c.V0) * (ulong)(int)(c.S1); c.LO = (uint)q5; c.HI = (uint)(q5 >> 32);
            c.T0 = c.LO;
            c.V0 = unchecked(c.T0 + 12345);
            psm.WriteU32(c.GP + 1020, c.V0);
            c.V0 = psm.ReadU32(c.GP + 1020);
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.V0 & 7;
            psm.WriteU8(c.S0 + 39, (byte)c.V0);
            c.V0 = c.S5;
        }
        if (c.V0 != 0)
        {
            c.S5 = unchecked(c.S5 - 1);
            func_80053EE4(c, m);
            return;
        }
        c.S5 = unchecked(c.S5 - 1);
        c.V0 = 0u;
        c.RA = psm.ReadU32(c.SP + 76);
        c.FP = psm.ReadU32(c.SP + 72);
        c.S7 = psm.ReadU32(c.SP + 68);
        c.S6 = psm.ReadU32(c.SP + 64);
        c.S5 = psm.ReadU32(c.SP + 60);
        c.S4 = psm.ReadU32(c.SP + 56);
        c.S3 = psm.ReadU32(c.SP + 52);
        c.S2 = psm.ReadU32(c.SP + 48);
        c.S1 = psm.ReadU32(c.SP + 44);
        c.S0 = psm.ReadU32(c.SP + 40);
        c.SP = unchecked(c.SP + 80);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800548C8(CpuContext c, IMemory m)
    {
        var psm = (PSMemory)m;
        // Expects V0 to already hold the counter value tested before S5 is decremented.
        if (c.V0 != 0)
        {
            c.S5 = unchecked(c.S5 - 1);
            func_80053EE4(c, m);
            return;
        }
        c.S5 = unchecked(c.S5 - 1);
        c.V0 = 0u;
        c.RA = psm.ReadU32(c.SP + 76);
        c.FP = psm.ReadU32(c.SP + 72);
        c.S7 = psm.ReadU32(c.SP + 68);
        c.S6 = psm.ReadU32(c.SP + 64);
        c.S5 = psm.ReadU32(c.SP + 60);
        c.S4 = psm.ReadU32(c.SP + 56);
        c.S3 = psm.ReadU32(c.SP + 52);
        c.S2 = psm.ReadU32(c.SP + 48);
        c.S1 = psm.ReadU32(c.SP + 44);
        c.S0 = psm.ReadU32(c.SP + 40);
        c.SP = unchecked(c.SP + 80);
    }
}
