/*
 * Fills three words at S0+16, S0+20 and S0+24 with pseudo-random values, then either repeats the
 * per-item step through func_800549D8 or unwinds a 64-byte stack frame; func_80055054 fills
 * entries in a ring of 40-byte slots instead. Each draw made here advances the shared seed word at
 * GP+1020 as seed = seed * multiplier + 12345 and uses bits 16 and up of the new seed, so the
 * number and order of draws decide every later value. The first three methods take the multiplier
 * from S1, which the caller must set, and test bit value 4 of the halfword at S7 to choose which
 * of the three words gets a one-sided value. The tail shared by the first seven methods counts S4
 * down: while it is nonzero it decrements S4 and calls func_800549D8, and at zero it restores RA,
 * FP and S0–S7 from SP+24..60 and pops the frame.
 */
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// Makes three draws; two words become centred values and one becomes a value that is never
    /// positive. With bit 4 clear the non-positive value goes to S0+20; with it set it goes to
    /// S0+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80054B6C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Only bit value 4 of this halfword is tested. It swaps which of S0+20 and S0+24 gets the
        // one-sided value.
        c.V0 = mem.ReadU16(c.S7);

        c.V0 = c.V0 & 4;
        if ((c.V0) == 0) {
            c.V0 = mem.ReadU32(c.GP + 1020);
            // HI is filled to match the full 64-bit signed product, but only LO is read back, so
            // the seed wraps modulo 2^32.
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.A0 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            // Centred draw: (seed >> 16) & 0x1FFF is 0..8191, minus 0x1000 gives -4096..4095, and
            // << 4 gives -65536..65520. The unsigned wrap in the subtraction leaves the same bits
            // as signed arithmetic.
            c.V1 = c.V1 >> 16;
            c.V1 = c.V1 & 0x1FFF;
            c.V1 = c.V1 - 0x1000;
            c.V1 = c.V1 << 4;
            mem.WriteU32(c.S0 + 16, c.V1);
            c.A0 = c.A0 >> 16;
            c.A0 = c.A0 & 0x1FFF;
            // One-sided draw: 0..8191 is negated and shifted left 7, so it spans 0 down to
            // -1048448, for example 8191 * 128.
            c.A0 = 0 - c.A0;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.A0 = (uint)((int)(c.A0) << (int)(7));
            mem.WriteU32(c.S0 + 20, c.A0);
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x1FFF;
            c.V0 = c.V0 - 0x1000;
            c.V0 = c.V0 << 4;
            mem.WriteU32(c.S0 + 24, c.V0);
        } else {
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.A0 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V1 = c.V1 >> 16;
            c.V1 = c.V1 & 0x1FFF;
            c.V1 = c.V1 - 0x1000;
            c.V1 = c.V1 << 4;
            mem.WriteU32(c.S0 + 16, c.V1);
            c.A0 = c.A0 >> 16;
            c.A0 = c.A0 & 0x1FFF;
            // In this branch the second draw is centred like the first, and the third draw is
            // negated and goes to S0+24.
            c.A0 = c.A0 - 0x1000;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.A0 = (uint)((int)(c.A0) << 4);
            mem.WriteU32(c.S0 + 20, c.A0);
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x1FFF;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)(c.V0) << (int)(7));
            mem.WriteU32(c.S0 + 24, c.V0);
        }
        // The countdown is tested before it is decremented. For example, S4 = 2 runs func_800549D8
        // twice more, and the third arrival finds 0 and unwinds. S4 ends one lower before it is
        // overwritten by the restore.
        c.V0 = c.S4;
        if ((c.V0) != 0) {
            c.S4 = c.S4 - 1;
            func_800549D8(c, m);
            return;
        }
        c.S4 = c.S4 - 1;
        // Restores the caller's saved values from the 64-byte frame. The offsets must match the
        // frame that func_800549D8's caller built.
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Makes four draws; two words are centred and the third combines two draws into a value that
    /// is mostly negative. With bit 4 clear that value goes to S0+20; with it set it goes to S0+24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80054CA8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = mem.ReadU16(c.S7);

        c.V0 = c.V0 & 4;
        if ((c.V0) == 0) {
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.A0 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            // Centred draw: (seed >> 16) & 0x7FFF is 0..32767, minus 0x3A00 gives -14848..17919,
            // and << 2 gives -59392..71676.
            c.V1 = c.V1 >> 16;
            c.V1 = c.V1 & 0x7FFF;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.A1 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            // The subtraction sits between the multiply and the read of LO. LO is read only after
            // the seed is stored, so the draw order stays intact.
            c.V1 = c.V1 - 0x3A00;
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V1 = (uint)((int)(c.V1) << (int)(2));
            mem.WriteU32(c.S0 + 16, c.V1);
            c.V1 = 0x3A00;
            // Combined value: ((draw2 & 7) + 5) << 12 is 20480..49152, and adding draw3 & 0x7FFF
            // gives 20480..81919. So 0x3A00 minus that runs from -5632 to -67071, and << 3 gives
            // -45056 to -536568; it is never positive.
            c.A0 = c.A0 >> 16;
            c.A0 = c.A0 & 7;
            c.A0 = c.A0 + 5;
            c.A0 = (uint)((int)(c.A0) << (int)(12));
            c.A1 = c.A1 >> 16;
            c.A1 = c.A1 & 0x7FFF;
            c.A0 = c.A0 + c.A1;
            c.V1 = c.V1 - c.A0;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.V1 = (uint)((int)(c.V1) << (int)(3));
            mem.WriteU32(c.S0 + 20, c.V1);
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FFF;
            c.V0 = c.V0 - 0x3A00;
            c.V0 = (uint)((int)(c.V0) << (int)(2));
            mem.WriteU32(c.S0 + 24, c.V0);
        } else {
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.A0 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            // In this branch draws 1 and 2 are centred into S0+16 and S0+20. Draws 3 and 4 form
            // the combined non-positive value written to S0+24.
            c.V1 = c.V1 >> 16;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.A1 = mem.ReadU32(c.GP + 1020);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.V1 = c.V1 & 0x7FFF;
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V1 = c.V1 - 0x3A00;
            c.V1 = (uint)((int)(c.V1) << (int)(2));
            mem.WriteU32(c.S0 + 16, c.V1);
            c.A0 = c.A0 >> 16;
            c.A0 = c.A0 & 0x7FFF;
            c.A0 = c.A0 - 0x3A00;
            c.A0 = (uint)((int)(c.A0) << (int)(2));
            mem.WriteU32(c.S0 + 20, c.A0);
            c.A1 = c.A1 >> 16;
            c.A1 = c.A1 & 7;
            c.A1 = c.A1 + 5;
            c.T0 = c.LO;
            c.V0 = c.T0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.A1 = (uint)((int)(c.A1) << (int)(12));
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FFF;
            c.A1 = c.A1 + c.V0;
            c.V0 = 0x3A00;
            c.V0 = c.V0 - c.A1;
            c.V0 = (uint)((int)(c.V0) << (int)(3));
            mem.WriteU32(c.S0 + 24, c.V0);
        }
        // Same countdown tail as func_80054B6C: S4 is tested before it is decremented, and
        // func_800549D8 runs again while it was nonzero.
        c.V0 = c.S4;
        if ((c.V0) != 0) {
            c.S4 = c.S4 - 1;
            func_800549D8(c, m);
            return;
        }
        c.S4 = c.S4 - 1;
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Scales three signed halfwords at S3+2, S3+8 and S3+14 by a random factor, then adds jitter
    /// to each to fill the three words. The word fed from S3+8 always uses the subtract-from-0x3A0
    /// form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80054E3C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // First draw: ((seed >> 16) & 0xF) + 10 gives a shared scale factor A1 of 10..25 for all
        // three products.
        c.V0 = mem.ReadU32(c.GP + 1020);

        c.LO = (uint)((int)(c.V0) * (int)(c.S1));
        c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
        c.V1 = mem.ReadU16(c.S7);
        c.T0 = c.LO;
        c.V0 = c.T0 + 12345;
        mem.WriteU32(c.GP + 1020, c.V0);
        c.V0 = mem.ReadU32(c.GP + 1020);
        c.V1 = c.V1 & 4;
        c.V0 = c.V0 >> 16;
        c.V0 = c.V0 & 0xF;
        c.A1 = c.V0 + 10;
        if ((c.V1) == 0) {
            c.V0 = mem.ReadU32(c.GP + 1020);
            // The seed multiply and the halfword-times-scale multiply both use LO. Each product is
            // copied out, to V1, A0 or T1, before the next multiply overwrites LO, so these lines
            // cannot be reordered freely.
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V1 = c.LO;
            // The halfword is sign-extended, so negative inputs scale to negative products.
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2);
            c.LO = (uint)((int)(c.V0) * (int)(c.A1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.A1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V1 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.A0 = c.LO;
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V1) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V1) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            // Example: halfword 100, scale 10, jitter 0 gives 1000 + 0 - 0x3A0, which is 72.
            // Shifted << 2 this stores 288. The jitter (seed >> 16) & 0x7FF adds up to 2047.
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FF;
            c.V0 = c.A0 + c.V0;
            c.V0 = c.V0 - 0x3A0;
            c.V0 = (uint)((int)(c.V0) << (int)(2));
            mem.WriteU32(c.S0 + 16, c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 8);
            c.LO = (uint)((int)(c.V0) * (int)(c.A1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.A1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V1 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.T1 = c.LO;
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V1 = c.V1 >> 16;
            c.V1 = c.V1 & 0x7FF;
            c.V1 = c.T1 + c.V1;
            // This word is 0x3A0 minus (product + jitter), shifted << 3. It flips the sign of the
            // scaled input and uses a larger shift than the other two words.
            c.V0 = 0x3A0;
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)(c.V0) << (int)(3));
            mem.WriteU32(c.S0 + 20, c.V0);
            c.A0 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 14);
            c.LO = (uint)((int)(c.V0) * (int)(c.A1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.A1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.A0 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FF;
            c.V1 = c.LO;
            c.V0 = c.V1 + c.V0;
            c.V0 = c.V0 - 0x3A0;
            c.V0 = (uint)((int)(c.V0) << (int)(2));
            mem.WriteU32(c.S0 + 24, c.V0);
        } else {
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V0) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 2);
            c.LO = (uint)((int)(c.V0) * (int)(c.A1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.A1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V1 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.A0 = c.LO;
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V1) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V1) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FF;
            c.V0 = c.A0 + c.V0;
            c.V0 = c.V0 - 0x3A0;
            c.V0 = (uint)((int)(c.V0) << (int)(2));
            mem.WriteU32(c.S0 + 16, c.V0);
            // With bit 4 set, S0+20 takes S3+14 in the centred form, and S0+24 takes S3+8 in the
            // subtracted form. The S3 offsets are read in a different order, so each draw pairs
            // with a different source halfword.
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 14);
            c.LO = (uint)((int)(c.V0) * (int)(c.A1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.A1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V1 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.T1 = c.LO;
            c.V1 = mem.ReadU32(c.GP + 1020);
            c.LO = (uint)((int)(c.V1) * (int)(c.S1));
            c.HI = (uint)((((long)(int)(c.V1) * (long)(int)(c.S1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FF;
            c.V0 = c.T1 + c.V0;
            c.V0 = c.V0 - 0x3A0;
            c.V0 = (uint)((int)(c.V0) << (int)(2));
            mem.WriteU32(c.S0 + 20, c.V0);
            c.V1 = c.LO;
            c.V0 = (uint)(short)mem.ReadU16(c.S3 + 8);
            c.LO = (uint)((int)(c.V0) * (int)(c.A1));
            c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.A1)) >> 32) & 0xFFFFFFFF);
            c.V0 = c.V1 + 12345;
            mem.WriteU32(c.GP + 1020, c.V0);
            c.V0 = mem.ReadU32(c.GP + 1020);
            c.V1 = 0x3A0;
            c.V0 = c.V0 >> 16;
            c.V0 = c.V0 & 0x7FF;
            c.T1 = c.LO;
            c.V0 = c.T1 + c.V0;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)(c.V1) << (int)(3));
            mem.WriteU32(c.S0 + 24, c.V1);
        }
        // Same countdown tail: it loops through func_800549D8 while S4 was nonzero and unwinds the
        // 64-byte frame at zero.
        c.V0 = c.S4;
        if ((c.V0) != 0) {
            c.S4 = c.S4 - 1;
            func_800549D8(c, m);
            return;
        }
        c.S4 = c.S4 - 1;
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Stores V1, which the caller computed, as the third word at S0+24, then runs the shared
    /// countdown tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055014(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        mem.WriteU32(c.S0 + 24, c.V1);
        c.V0 = c.S4;
        if ((c.V0) != 0) {
            c.S4 = c.S4 - 1;
            func_800549D8(c, m);
            return;
        }
        c.S4 = c.S4 - 1;
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Only the shared countdown tail: it continues through func_800549D8 while S4 is nonzero, and
    /// otherwise unwinds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055018(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = c.S4;
        if ((c.V0) != 0) {
            c.S4 = c.S4 - 1;
            func_800549D8(c, m);
            return;
        }
        c.S4 = c.S4 - 1;
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Branches on V0 as the caller left it, not on S4. S4 is still decremented on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005501C(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        if ((c.V0) != 0) {
            c.S4 = c.S4 - 1;
            func_800549D8(c, m);
            return;
        }
        c.S4 = c.S4 - 1;
        c.RA = mem.ReadU32(c.SP + 60);
        c.FP = mem.ReadU32(c.SP + 56);
        c.S7 = mem.ReadU32(c.SP + 52);
        c.S6 = mem.ReadU32(c.SP + 48);
        c.S5 = mem.ReadU32(c.SP + 44);
        c.S4 = mem.ReadU32(c.SP + 40);
        c.S3 = mem.ReadU32(c.SP + 36);
        c.S2 = mem.ReadU32(c.SP + 32);
        c.S1 = mem.ReadU32(c.SP + 28);
        c.S0 = mem.ReadU32(c.SP + 24);
        c.SP = c.SP + 64;
    }

    /// <summary>
    /// Claims up to A3 slots in a ring held by the object whose pointer sits at A0+64. Each free
    /// slot is filled with a random lifetime, a position copied from the three words at A1, and
    /// three random words built from func_800A43B8 results masked by A2. It uses its own 48-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80055054(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.SP = c.SP - 48;
        mem.WriteU32(c.SP + 36, c.S5);
        c.S5 = c.A1;
        mem.WriteU32(c.SP + 28, c.S3);
        c.S3 = c.A2;
        mem.WriteU32(c.SP + 24, c.S2);
        c.S2 = c.A3;
        // V0 keeps the original count and S2 the count minus one. A count of 0 skips the loop; A3
        // = 3 gives three passes, and S2 goes 2, 1, 0 before the break.
        c.V0 = c.S2;
        c.S2 = c.S2 - 1;
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 40, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        // S4 is half the mask, arithmetic shift. Subtracting it centres a masked value: mask 0xFF
        // gives 0..255 minus 127.
        c.S1 = mem.ReadU32(c.A0 + 64);
        c.S4 = (uint)((int)(c.S3) >> (int)(1));
        if ((c.V0) != 0) {
            while (true) {
                // Lets pending interrupts run once per slot, so long counts do not starve them.
                Interrupts.Poll(c, m);
                // The slot used is the one at the old cursor. The slot address is base (S1+32) +
                // cursor * 40, computed as (cursor*4 + cursor) << 3.
                c.V1 = mem.ReadU16(c.S1 + 52);
                c.A0 = c.V1 + 1;
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = mem.ReadU32(c.S1 + 32);
                c.V0 = c.V0 << 3;
                mem.WriteU16(c.S1 + 52, (ushort)c.A0);
                c.S0 = c.V1 + c.V0;
                c.V0 = mem.ReadU16(c.S1 + 24);
                c.A0 = c.A0 & 0xFFFF;
                // Wraps the cursor when it reaches the halfword count at S1+24. Example: count 8,
                // cursor 7 uses slot 7 at base+280, then stores 0.
                if ((c.A0) == c.V0) {
                    mem.WriteU16(c.S1 + 52, (ushort)0);
                }
                c.V0 = mem.ReadU32(c.S0 + 32);
                // A nonzero word at slot+32 marks the slot in use. It is skipped untouched, but it
                // still uses up one of the count.
                if ((c.V0) != 0) {
                    c.V0 = c.S2;
                } else {
                    // The multiplier is built from two halves into 0x41C64E6D. Unlike the methods
                    // above, it does not depend on S1.
                    c.V1 = 0x41C60000;
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    c.V1 = c.V1 | 0x4E6D;
                    c.LO = (uint)((int)(c.V0) * (int)(c.V1));
                    c.HI = (uint)((((long)(int)(c.V0) * (long)(int)(c.V1)) >> 32) & 0xFFFFFFFF);
                    c.A0 = mem.ReadU16(c.S1 + 28);
                    c.V1 = c.LO;
                    c.V0 = c.V1 + 12345;
                    mem.WriteU32(c.GP + 1020, c.V0);
                    c.V0 = mem.ReadU32(c.GP + 1020);
                    c.V1 = mem.ReadU16(c.S1 + 30);
                    c.V0 = c.V0 >> 16;
                    c.V0 = c.V0 & 0x7FFF;
                    c.V1 = c.V1 - c.A0;
                    // Divides only when the span, hi at S1+30 minus lo at S1+28, is nonzero. The
                    // guarded case avoids the OverflowException that C# raises for int.MinValue /
                    // -1.
                    if ((c.V1) != 0) {
                        if ((c.V0) == 0x80000000 && (c.V1) == 0xFFFFFFFF)
                        {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else
                        {
                            c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                            c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                        }
                    }
                    // The remainder is added to lo. Example: lo 100, hi 130, draw 4660 gives 4660
                    // % 30 = 10, so 110 is stored at slot+32.
                    c.V1 = c.HI;
                    c.V0 = c.A0;
                    c.V0 = c.V0 + c.V1;
                    mem.WriteU32(c.S0 + 32, c.V0);
                    // Each of the three words at A1 is shifted into the upper 16 bits of slot+0,
                    // +4 and +8.
                    c.V0 = mem.ReadU32(c.S5);
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.S0, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 4);
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.S0 + 4, c.V0);
                    c.V0 = mem.ReadU32(c.S5 + 8);
                    c.V0 = c.V0 << 16;
                    mem.WriteU32(c.S0 + 8, c.V0);
                    // RA is set to the address after each call, keeping the stored return address
                    // consistent with the call site. func_800A43B8's result comes back in V0.
                    c.RA = 0x80055158;
                    func_800A43B8(c, m);
                    // Masked, centred and shifted << 10. Example: mask 0xFF, result 0x1FF, masked
                    // 255, minus 127 is 128, shifted gives 131072.
                    c.V0 = c.V0 & c.S3;
                    c.V0 = c.V0 - c.S4;
                    c.V0 = c.V0 << 0xA;
                    mem.WriteU32(c.S0 + 16, c.V0);
                    c.RA = 0x8005516C;
                    func_800A43B8(c, m);
                    // The middle word is not centred. It is -(v & mask) << 4, so it is never
                    // positive.
                    c.V0 = c.V0 & c.S3;
                    c.V0 = c.V0 << 4;
                    c.V0 = 0 - c.V0;
                    mem.WriteU32(c.S0 + 20, c.V0);
                    c.RA = 0x80055180;
                    func_800A43B8(c, m);
                    c.V0 = c.V0 & c.S3;
                    c.V0 = c.V0 - c.S4;
                    c.V0 = c.V0 << 0xA;
                    mem.WriteU32(c.S0 + 24, c.V0);
                    c.V0 = c.S2;
                }
                // V0 holds the count before this pass's decrement, so the loop ends once the pass
                // that started at zero has run.
                if ((c.V0) == 0) {
                    break;
                }
                c.S2 = c.S2 - 1;
            }
            c.S2 = c.S2 - 1;
        }
        // Restores S0–S5 and RA from this method's own frame and releases its 48 bytes.
        c.RA = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP = c.SP + 48;
    }
}
