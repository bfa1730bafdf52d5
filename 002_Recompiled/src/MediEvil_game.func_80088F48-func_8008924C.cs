/*
 * Fills one output record at S1 per loop pass, taking fields from the record at S2 and from values
 * that func_800A43B8 leaves in V0. The first three methods differ only in how they turn those
 * values into offsets, and func_8008924C writes nothing. All four end in the same tail, which
 * decrements S4 and either goes on to func_80088EC0 or restores the saved registers from the
 * 48-byte stack frame. The caller must set S1, S2, S4, S5 and SP, and those registers are all the
 * state these methods share.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Writes three words as (S2 word + small signed offset) &lt;&lt; 16, a 13-bit value at +36,
    /// and three words at +16, +20 and +24 whose form depends on whether S5 is 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80088F48(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.RA = 2148044624u;
        func_800A43B8(c, m);
        // Masking to 13 bits and subtracting 4096 gives -4096..4095, and the arithmetic shift by 7
        // reduces that to -32..31. Example: V0 = 4224 becomes 128 and then 1, so a word of 100 at
        // S2+20 stores 101 << 16 = 0x650000.
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V1 = mem.ReadU32(c.S2 + 20u);
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S1, c.V1);
        c.RA = 2148044656u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V1 = mem.ReadU32(c.S2 + 24u);
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S1 + 4u, c.V1);
        c.RA = 2148044688u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V1 = mem.ReadU32(c.S2 + 28u);
        c.V0 = (uint)((int)c.V0 >> 7);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S1 + 8u, c.V1);
        c.RA = 2148044720u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        // Unlike the first three values, this one is stored unsigned, in the range 0..8191.
        mem.WriteU32(c.S1 + 36u, c.V0);
        c.V0 = 7u;
        // When S5 is 7, the halfwords at S2+4, +10 and +16 are sign-extended and multiplied by 128
        // with no further calls. The third result stays in V0 for the store after the branch.
        if (c.S5 == c.V0)
        {
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
            c.V0 = c.V0 << 7;
            mem.WriteU32(c.S1 + 16u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 10u);
            c.V0 = c.V0 << 7;
            mem.WriteU32(c.S1 + 20u, c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.S2 + 16u);
            c.V0 = c.V0 << 7;
        }
        else
        {
            c.RA = 2148044792u;
            func_800A43B8(c, m);
            // S0 is 16..31 and scales all three differences in this branch.
            c.S0 = c.V0 & 15u;
            c.S0 = c.S0 + 16u;
            c.RA = 2148044804u;
            // The value from this call is used only after the multiply below, as the 0..127 term
            // for the first word.
            func_800A43B8(c, m);
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.S2);
            c.V1 = c.V1 - c.A0;

            // Only the low 32 bits (LO) of the signed product are kept. Example: halfwords 10 at
            // S2 and 4 at S2+4, S0 = 20 and V0 & 127 = 58 give (6*20 + 58 - 58) << 2 = 480.
            long i = (long)(int)c.V1 * (long)(int)c.S0;
            c.LO = (uint)i;
            c.HI = (uint)(i >> 32);
            c.V0 = c.V0 & 127u;
            c.A3 = c.LO;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 - 58u;
            c.V0 = c.V0 << 2;
            mem.WriteU32(c.S1 + 16u, c.V0);
            c.RA = 2148044852u;
            func_800A43B8(c, m);
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 10u);
            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 6u);
            c.V1 = c.V1 - c.A0;

            long j = (long)(int)c.V1 * (long)(int)c.S0;
            c.LO = (uint)j;
            c.HI = (uint)(j >> 32);
            c.V0 = c.V0 & 127u;
            c.A3 = c.LO;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 - 58u;
            c.V0 = c.V0 << 2;
            mem.WriteU32(c.S1 + 20u, c.V0);
            c.RA = 2148044900u;
            func_800A43B8(c, m);
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 16u);
            c.V1 = (uint)(short)mem.ReadU16(c.S2 + 12u);
            c.V1 = c.V1 - c.A0;

            long k = (long)(int)c.V1 * (long)(int)c.S0;
            c.LO = (uint)k;
            c.HI = (uint)(k >> 32);
            // Only this branch sets bit 15 of the +36 word, so on the S5 == 7 path that word holds
            // just the masked 13-bit value.
            c.V1 = mem.ReadU32(c.S1 + 36u);
            c.V0 = c.V0 & 127u;
            c.V1 = c.V1 | 32768u;
            mem.WriteU32(c.S1 + 36u, c.V1);
            c.A3 = c.LO;
            c.V0 = c.A3 + c.V0;
            c.V0 = c.V0 - 58u;
            c.V0 = c.V0 << 2;
        }
        // Both branches leave the third value in V0, and it is stored here.
        mem.WriteU32(c.S1 + 24u, c.V0);
        // This loop tail is shared by all four methods. S4 is decremented and only its low 16 bits
        // are tested, so the loop goes on until the count wraps past zero. An S4 of 0 on entry
        // ends the loop here, and an S4 of 1 allows one more pass.
        c.V1 = c.S4 - 1u;
        c.S4 = c.V1;
        c.V1 = c.V1 & 65535u;
        c.V0 = 65535u;
        if (c.V1 != c.V0)
        {
            // The call here acts as a jump: control continues in func_80088EC0, and this method
            // returns without restoring the saved registers.
            func_80088EC0(c, m);
            return;
        }
        // Reloads RA and S0–S5 from SP+16..40 and pops the 48-byte frame. S3 is restored here
        // although these methods never change it.
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S5 = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Builds the same three words as func_80088F48, but with shifts of 9, 6 and 9, which give
    /// offsets of -8..7, -64..63 and -8..7. The words at +16, +20, +24 and +36 are cleared.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089098(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.RA = 2148044960u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V1 = mem.ReadU32(c.S2 + 20u);
        c.V0 = (uint)((int)c.V0 >> 9);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S1, c.V1);
        c.RA = 2148044992u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V1 = mem.ReadU32(c.S2 + 24u);
        c.V0 = (uint)((int)c.V0 >> 6);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S1 + 4u, c.V1);
        c.RA = 2148045024u;
        func_800A43B8(c, m);
        c.V0 = c.V0 & 8191u;
        c.V0 = c.V0 - 4096u;
        c.V1 = mem.ReadU32(c.S2 + 28u);
        c.V0 = (uint)((int)c.V0 >> 9);
        // The clears don't touch V0 or V1, so placing them before the third store does not change
        // its result.
        mem.WriteU32(c.S1 + 36u, 0u);
        mem.WriteU32(c.S1 + 16u, 0u);
        mem.WriteU32(c.S1 + 20u, 0u);
        mem.WriteU32(c.S1 + 24u, 0u);
        c.V1 = c.V1 + c.V0;
        c.V1 = c.V1 << 16;
        mem.WriteU32(c.S1 + 8u, c.V1);
        c.V1 = c.S4 - 1u;
        c.S4 = c.V1;
        c.V1 = c.V1 & 65535u;
        c.V0 = 65535u;
        if (c.V1 != c.V0)
        {
            func_80088EC0(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S5 = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Applies one shared factor to three halfwords to offset the words at +0, +4 and +8. It then
    /// fills +16, +20 and +24 from pairs of halfwords scaled by two signed values in -31..32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80089110(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.RA = 2148045080u;
        func_800A43B8(c, m);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 4u);
        // V0 & 1008 keeps bits 4 to 9, which gives a multiple of 16 from 0 to 1008. V0 holds this
        // factor unchanged through all three products below.
        c.V0 = c.V0 & 1008u;
        c.V1 = 0u - c.V1;

        long l = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)l;
        c.HI = (uint)(l >> 32);
        c.V1 = mem.ReadU32(c.S2 + 20u);
        // Each word is (S2 word << 16) minus the halfword times the factor. Example: word 3,
        // halfword 2 and factor 16 give (3 << 16) - 32 = 196576.
        c.V1 = c.V1 << 16;
        c.T0 = c.LO;
        c.V1 = c.V1 + c.T0;
        mem.WriteU32(c.S1, c.V1);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 10u);
        c.V1 = 0u - c.V1;

        long g = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)g;
        c.HI = (uint)(g >> 32);
        c.V1 = mem.ReadU32(c.S2 + 24u);
        c.V1 = c.V1 << 16;
        c.T0 = c.LO;
        c.V1 = c.V1 + c.T0;
        mem.WriteU32(c.S1 + 4u, c.V1);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 16u);
        c.V1 = 0u - c.V1;

        long h = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)h;
        c.HI = (uint)(h >> 32);
        c.V0 = mem.ReadU32(c.S2 + 28u);
        // The +36 word is cleared here, with no flag bit set.
        mem.WriteU32(c.S1 + 36u, 0u);
        c.V0 = c.V0 << 16;
        c.V1 = c.LO;
        c.V0 = c.V0 + c.V1;
        mem.WriteU32(c.S1 + 8u, c.V0);
        c.RA = 2148045204u;
        func_800A43B8(c, m);
        // S0 comes from the low six bits, giving -31..32. The shift pair below sign-extends it
        // from 16 bits, which leaves values in that range unchanged.
        c.S0 = c.V0 & 63u;
        c.S0 = c.S0 - 31u;
        c.RA = 2148045216u;
        func_800A43B8(c, m);
        c.S0 = c.S0 << 16;
        c.V1 = (uint)(short)mem.ReadU16(c.S2);
        c.S0 = (uint)((int)c.S0 >> 16);
        c.V1 = 0u - c.V1;

        // Each of +16, +20 and +24 is (-a*S0 - b*V0) << 2, taking the halfword pairs at 0 and 2, 6
        // and 8, and 12 and 14. Example: a = 1, b = 2, S0 = 3 and V0 = -1 give (-3 + 2) << 2 = -4.
        long f = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)f;
        c.HI = (uint)(f >> 32);
        c.V0 = c.V0 & 63u;
        c.V0 = c.V0 - 31u;
        c.V0 = c.V0 << 16;
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 2u);
        c.A0 = c.LO;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = 0u - c.V1;

        long e = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        c.V1 = c.LO;
        c.V1 = c.A0 + c.V1;
        c.V1 = c.V1 << 2;
        mem.WriteU32(c.S1 + 16u, c.V1);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 6u);
        c.V1 = 0u - c.V1;

        long d = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)d;
        c.HI = (uint)(d >> 32);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 8u);
        c.A0 = c.LO;
        c.V1 = 0u - c.V1;

        long b = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)b;
        c.HI = (uint)(b >> 32);
        c.V1 = c.LO;
        c.V1 = c.A0 + c.V1;
        c.V1 = c.V1 << 2;
        mem.WriteU32(c.S1 + 20u, c.V1);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 12u);
        c.V1 = 0u - c.V1;

        long y = (long)(int)c.V1 * (long)(int)c.S0;
        c.LO = (uint)y;
        c.HI = (uint)(y >> 32);
        c.V1 = (uint)(short)mem.ReadU16(c.S2 + 14u);
        c.A0 = c.LO;
        c.V1 = 0u - c.V1;

        long z = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)z;
        c.HI = (uint)(z >> 32);
        c.V1 = c.LO;
        c.V0 = c.A0 + c.V1;
        c.V0 = c.V0 << 2;
        mem.WriteU32(c.S1 + 24u, c.V0);
        c.V1 = c.S4 - 1u;
        c.S4 = c.V1;
        c.V1 = c.V1 & 65535u;
        c.V0 = 65535u;
        if (c.V1 != c.V0)
        {
            func_80088EC0(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S5 = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Runs only the loop tail, so this pass leaves the record at S1 unchanged before S4 is tested.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008924C(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;
        c.V1 = c.S4 - 1u;
        c.S4 = c.V1;
        c.V1 = c.V1 & 65535u;
        c.V0 = 65535u;
        if (c.V1 != c.V0)
        {
            func_80088EC0(c, m);
            return;
        }
        c.RA = mem.ReadU32(c.SP + 40u);
        c.S5 = mem.ReadU32(c.SP + 36u);
        c.S4 = mem.ReadU32(c.SP + 32u);
        c.S3 = mem.ReadU32(c.SP + 28u);
        c.S2 = mem.ReadU32(c.SP + 24u);
        c.S1 = mem.ReadU32(c.SP + 20u);
        c.S0 = mem.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

}
