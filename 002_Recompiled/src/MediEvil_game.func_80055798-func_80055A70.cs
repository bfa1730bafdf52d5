/*
 * Recompiled bodies of a per-element quad loop and two related routines. func_80055798,
 * func_80055824 and func_80055860 may rewrite an element's quad corners and link the element into
 * a table. All four loop functions then advance five per-element pointers by 40 bytes and either
 * tail-call func_8005541C while S5 is nonzero, or unwind the loop's 80-byte frame. They depend on
 * state the caller leaves behind: the centre at SP+24/26, a table index at SP+32 and link masks in
 * T5/T6. func_80055954 passes camera offsets to two helpers and copies a 32-byte block to
 * 0x800EEDFC. func_80055A70 obtains or builds an object and runs a counted pair of calls on it.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_game {

/**
 * This file holds all the functions overriden in the image processin code
 * because of inline assembly code
 */


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80055798(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;

    /* In case this was optimised with hand written assembly, the
    GTE regs just don't exist, so they must be initialised here */
    uint T3 = mem.ReadU32(c.T3 + 0);
    // The colour word at T3 goes into GTE register 6, and register 8 gets T4 minus the word at T0
    // times 256. These are the two inputs the depth-cue command below reads.
    Gte.Write(6, T3);
    c.A2 = mem.ReadU32(c.T0 + 0);
    c.V0 = c.A2 << 8; // <<= 8
    c.V0 = c.T4 - c.V0;
    Gte.Write(8, c.V0);
    Gte.Dpcs(12, false);

    // Extents: A3 becomes (S7[2] + T0[7] + 2) × word S1+44 / word SP+32, and A1 becomes (S7[3] +
    // T0[7]) × word S1+44 / word SP+32. Example: bytes 10 and 4, multiplier 256 and divisor 64
    // give A3 = 16 × 256 / 64 = 64.
    c.A1 = mem.ReadU8(c.T0 + 7);
    c.V0 = mem.ReadU8(c.S7 + 2);
    c.A0 = mem.ReadU32(c.S1 + 44);
    c.V1 = c.A1 + 2;
    c.V0 = c.V0 + c.V1;
    {
        // This is a signed 64-bit multiply split into LO and HI. Only LO is used afterwards, so
        // any product bits above 32 are dropped.
        long product = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.A3 = c.LO;
    c.V1 = mem.ReadU32(c.SP + 32);
    // When the divisor word is zero the division is skipped and LO keeps the undivided product.
    if (c.V1 != 0) {
        c.LO = c.A3 / c.V1;
        c.HI = c.A3 % c.V1;
    }
    c.A3 = c.LO;
    c.V0 = mem.ReadU8(c.S7 + 3);
    c.V0 = c.V0 + c.A1;
    {
        long product = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
    }
    c.S0 = c.LO;
    if (c.V1 != 0) {
        c.LO = c.S0 / c.V1;
        c.HI = c.S0 % c.V1;
    }
    c.A1 = c.LO;
    // A2 is still the word read from T0 at the start. One eighth of it (a logical shift) is added
    // to both extents, so a word of 16 adds 2 to each.
    c.A2 = c.A2 >> 3;
    c.A3 = c.A3 + c.A2;
    c.A1 = c.A1 + c.A2;
    // Register 22 is the newest slot of the GTE colour FIFO, where the depth-cue command leaves
    // its result, so the word stored at T2 is that cued colour.
    uint SXY0 = Gte.Read(22);
    mem.WriteU32(c.T2, SXY0);

    // this assumes at most one sprite can point here
    c.V0 = mem.ReadU32(c.T1 - 22);
    // Corners are written only when the word at T1−22 has a bit set above its low byte. Otherwise
    // the element keeps its previous corner values.
    c.V1 = 0xffffff00;
    c.V0 = c.V0 & c.V1;
    if (c.V0 != 0) {
        // Each coordinate lands in two halfwords. SP+24 − A3 goes to T1−18 and T1−2, SP+24 + A3 to
        // T1−10 and T1+6, SP+26 − A1 to T1−16 and T1−8, and SP+26 + A1 to T1+8 and T1+0. All
        // results wrap to 16 bits.
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.T1 - 18, (ushort)c.V0);
        mem.WriteU16(c.T1 - 2, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.A3;
        mem.WriteU16(c.T1 - 10, (ushort)c.V0);
        mem.WriteU16(c.T1 + 6, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 - c.A1;
        mem.WriteU16(c.T1 - 16, (ushort)c.V0);
        mem.WriteU16(c.T1 - 8, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.T1 + 8, (ushort)c.V0);
        mem.WriteU16(c.T1 + 0, (ushort)c.V0);

        // The word at SP+32, the same value used as the divisor above, selects a 4-byte entry in
        // the table whose base address is held at scratchpad 0x9C. Index 5 means base + 20.
        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 0x9C);
        c.V1 = mem.ReadU32(c.S2);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A0);

        // Link splice: the word at S2 keeps its T6-masked bits and takes the entry's T5-masked
        // bits. The entry then keeps its T6 bits and takes S2's own address under T5, so S2
        // becomes the element the entry leads to.
        c.V1 = c.V1 & c.T6;
        c.V0 = c.V0 & c.T5;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S2, c.V1);

        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.S2 & c.T5;
        c.V0 = c.V0 & c.T6;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
    }
    
    // These are the five per-element pointers stepping to the next 40-byte record. The next pass
    // reads from these new positions.
    c.T0 = c.T0 + 40;
    c.S6 = c.S6 + 40;
    c.T1 = c.T1 + 40;
    c.T2 = c.T2 + 40;
    c.S2 = c.S2 + 40;

    c.V0 = c.S5;
    // S5 is tested before it is decremented, so a value of 2 here runs two more passes before the
    // frame is unwound.
    if (c.V0 != 0) {
        c.S5 = c.S5 - 1;
        // The return right after this call means nothing else happens in this pass. Each element
        // nests one more C# call frame.
        func_8005541C(c, m);
        return;
    }
    c.S5 = c.S5 - 1;

    // After the last element, RA, FP and S0–S7 are restored from the 80-byte frame and the frame
    // is released.
    c.RA = mem.ReadU32(c.SP + 76);
    c.FP = mem.ReadU32(c.SP + 72);
    c.S7 = mem.ReadU32(c.SP + 68);
    c.S6 = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

/// @brief This code runs when the textures for the sprite we are rendering were
/// already in memory, so the code needs less processing.
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80055824(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    
    // this assumes at most one sprite can point here
    c.V0 = mem.ReadU32(c.S4 + 8);
    // The word at S4+8 is stored at T1−22 first, so the corner test below checks this new value.
    mem.WriteU32(c.T1 - 22, c.V0);

    // Scale A2 = 2 × word at T0 + 64 acts as a fraction of 256 on the incoming extents. A word of
    // 96 gives 256 and leaves them unchanged; a word of 0 gives 64 and quarters them.
    c.V0 = mem.ReadU32(c.T0 + 0);
    c.V0 = c.V0 << 1;
    c.A2 = c.V0 + 0x40;

    {
        long product = (long)(int)c.A3 * (long)(int)c.A2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = c.LO;

        product = (long)(int)c.A1 * (long)(int)c.A2;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        // Arithmetic shifts divide signed products by 256, so negative extents stay negative.
        c.A3 = (uint)((int)c.V1 >> 8);
        c.V0 = c.LO;
        c.A1 = (uint)((int)c.V0 >> 8);
    }

    // this assumes at most one sprite can point here
    c.V0 = mem.ReadU32(c.T1 - 22);
    // This is the same corner update and link splice as in func_80055798, here using the scaled
    // extents.
    c.V1 = 0xffffff00;
    c.V0 = c.V0 & c.V1;
    if (c.V0 != 0) {
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.T1 - 18, (ushort)c.V0);
        mem.WriteU16(c.T1 - 2, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.A3;
        mem.WriteU16(c.T1 - 10, (ushort)c.V0);
        mem.WriteU16(c.T1 + 6, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 - c.A1;
        mem.WriteU16(c.T1 - 16, (ushort)c.V0);
        mem.WriteU16(c.T1 - 8, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.T1 + 8, (ushort)c.V0);
        mem.WriteU16(c.T1 + 0, (ushort)c.V0);

        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 0x9C);
        c.V1 = mem.ReadU32(c.S2);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A0);

        c.V1 = c.V1 & c.T6;
        c.V0 = c.V0 & c.T5;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S2, c.V1);

        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.S2 & c.T5;
        c.V0 = c.V0 & c.T6;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
    }

    // The same advance and loop-or-unwind tail follows as in func_80055798.
    c.T0 = c.T0 + 40;
    c.S6 = c.S6 + 40;
    c.T1 = c.T1 + 40;
    c.T2 = c.T2 + 40;
    c.S2 = c.S2 + 40;

    c.V0 = c.S5;
    if (c.V0 != 0) {
        c.S5 = c.S5 - 1;
        func_8005541C(c, m);
        return;
    }
    c.S5 = c.S5 - 1;

    c.RA = mem.ReadU32(c.SP + 76);
    c.FP = mem.ReadU32(c.SP + 72);
    c.S7 = mem.ReadU32(c.SP + 68);
    c.S6 = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}


[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80055860(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;

    // skipped writes to sprite position data

    // this assumes at most one sprite can point here
    c.V0 = mem.ReadU32(c.T1 - 22);
    // Here the extents A3 and A1 are used exactly as the caller left them.
    c.V1 = 0xffffff00;
    c.V0 = c.V0 & c.V1;
    if (c.V0 != 0) {
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 - c.A3;
        mem.WriteU16(c.T1 - 18, (ushort)c.V0);
        mem.WriteU16(c.T1 - 2, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 24);
        c.V0 = c.V0 + c.A3;
        mem.WriteU16(c.T1 - 10, (ushort)c.V0);
        mem.WriteU16(c.T1 + 6, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 - c.A1;
        mem.WriteU16(c.T1 - 16, (ushort)c.V0);
        mem.WriteU16(c.T1 - 8, (ushort)c.V0);
        c.V0 = mem.ReadU16(c.SP + 26);
        c.V0 = c.V0 + c.A1;
        mem.WriteU16(c.T1 + 8, (ushort)c.V0);
        mem.WriteU16(c.T1 + 0, (ushort)c.V0);

        c.A0 = mem.ReadU32(c.SP + 32);
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0 + 0x9C);
        c.V1 = mem.ReadU32(c.S2);
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = mem.ReadU32(c.A0);

        c.V1 = c.V1 & c.T6;
        c.V0 = c.V0 & c.T5;
        c.V1 = c.V1 | c.V0;
        mem.WriteU32(c.S2, c.V1);

        c.V0 = mem.ReadU32(c.A0);
        c.V1 = c.S2 & c.T5;
        c.V0 = c.V0 & c.T6;
        c.V0 = c.V0 | c.V1;
        mem.WriteU32(c.A0, c.V0);
    }

    c.T0 = c.T0 + 40;
    c.S6 = c.S6 + 40;
    c.T1 = c.T1 + 40;
    c.T2 = c.T2 + 40;
    c.S2 = c.S2 + 40;

    c.V0 = c.S5;
    if (c.V0 != 0) {
        c.S5 = c.S5 - 1;
        func_8005541C(c, m);
        return;
    }
    c.S5 = c.S5 - 1;

    c.RA = mem.ReadU32(c.SP + 76);
    c.FP = mem.ReadU32(c.SP + 72);
    c.S7 = mem.ReadU32(c.SP + 68);
    c.S6 = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80055904(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;

    // skipped sprite position and lib data

    // again, increment
    c.T0 = c.T0 + 40;
    c.S6 = c.S6 + 40;
    c.T1 = c.T1 + 40;
    c.T2 = c.T2 + 40;
    c.S2 = c.S2 + 40;

    // Same exit as the other three: tail-call for the next element while S5 was nonzero, otherwise
    // unwind the 80-byte frame.
    c.V0 = c.S5;
    if (c.V0 != 0) {
        c.S5 = c.S5 - 1;
        func_8005541C(c, m);
        return;
    }
    c.S5 = c.S5 - 1;

    c.RA = mem.ReadU32(c.SP + 76);
    c.FP = mem.ReadU32(c.SP + 72);
    c.S7 = mem.ReadU32(c.SP + 68);
    c.S6 = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}





[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80055954(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;

    // This builds a 40-byte frame saving S0, S1 and RA. S0 holds the argument, and S1 points 160
    // bytes into it as the first argument to both helpers.
    c.SP = c.SP - 40;
    mem.WriteU32(c.SP + 24, c.S0);
    c.S0 = c.A0;

    mem.WriteU32(c.SP + 28, c.S1);
    c.S1 = c.S0 + 160;

    // apply display buffer offset offsets to camera
    c.A1 = 0x800F0000;
    // 0x800F39A4 is both stored at scratchpad 0x38 and passed as the second argument; the third
    // argument is the pointer held at scratchpad 0x34.
    c.A2 = 0x1F800000;
    c.A2 = mem.ReadU32(c.A2 + 0x34);
    c.A1 = c.A1 + 0x39a4;

    mem.WriteU32(c.SP + 32, c.RA);
    c.At = 0x1F800000;
    mem.WriteU32(c.At + 0x38, c.A1);

    c.A0 = c.S1;
    c.RA = 0x8005598C;
    func_800A4E3C(c, m);

    // apply draw environment offsets to camera
    c.A2 = 0x1F800000;
    // The pointer at scratchpad 0x38 is read back to build a three-halfword vector at SP+16. Each
    // element is a halfword at 0x14, 0x18 or 0x1C there, minus the halfword at 0x74, 0x78 or 0x7C
    // of the structure the argument's word at 0x7C points to. Example: 320 − 20 gives 300.
    c.A2 = mem.ReadU32(c.A2 + 0x38);
    c.V1 = mem.ReadU32(c.S0 + 0x7c);
    c.V0 = mem.ReadU16(c.A2 + 0x14);
    c.V1 = mem.ReadU16(c.V1 + 0x74);
    c.A0 = c.S1;
    c.V0 = c.V0 - c.V1;

    mem.WriteU16(c.SP + 16, (ushort)c.V0);
    c.V1 = mem.ReadU32(c.S0 + 0x7c);
    c.V0 = mem.ReadU16(c.A2 + 0x18);
    c.V1 = mem.ReadU16(c.V1 + 0x78);
    c.A1 = c.SP + 16;

    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.SP + 18, (ushort)c.V0);
    c.V1 = mem.ReadU32(c.S0 + 0x7c);
    c.V0 = mem.ReadU16(c.A2 + 0x1c);
    c.A2 = 0x1F800000;
    c.A2 = mem.ReadU32(c.A2 + 0x34);
    c.V1 = mem.ReadU16(c.V1 + 0x7c);
    c.A2 = c.A2 + 0x14;

    c.V0 = c.V0 - c.V1;
    mem.WriteU16(c.SP + 20, (ushort)c.V0);
    // func_800A4880 receives S1, the vector at SP+16, and the scratchpad-0x34 pointer plus 0x14.
    c.RA = 0x800559E8;
    func_800A4880(c, m);

    // this has to do with display stuff
    c.A0 = 0x1F800000;
    // This copies 32 bytes from the block at scratchpad 0x34 to 0x800EEDFC (0x800F0000 − 4612) as
    // words. Offset 16 is the exception: it is copied as one halfword, so destination bytes 18–19
    // keep their value.
    c.A0 = mem.ReadU32(c.A0 + 0x34);
    c.V0 = mem.ReadU32(c.A0);
    c.V1 = 0x800F0000;
    mem.WriteU32(c.V1 - 4612, c.V0);
    c.V0 = mem.ReadU32(c.A0 + 4);
    c.V1 = c.V1 - 4612;
    mem.WriteU32(c.V1 + 4, c.V0);
    c.V0 = mem.ReadU32(c.A0 + 8);
    mem.WriteU32(c.V1 + 8, c.V0);
    c.V0 = mem.ReadU32(c.A0 + 12);
    mem.WriteU32(c.V1 + 12, c.V0);
    c.V0 = mem.ReadU16(c.A0 + 16);
    mem.WriteU16(c.V1 + 16, (ushort)c.V0);
    c.V0 = mem.ReadU32(c.A0 + 20);
    mem.WriteU32(c.V1 + 20, c.V0);
    c.V0 = mem.ReadU32(c.A0 + 24);
    mem.WriteU32(c.V1 + 24, c.V0);
    c.A0 = mem.ReadU32(c.A0 + 28);
    mem.WriteU32(c.V1 + 28, c.A0);

    c.RA = mem.ReadU32(c.SP + 32);
    c.S1 = mem.ReadU32(c.SP + 28);
    c.S0 = mem.ReadU32(c.SP + 24);

    // The word at GP+0x5cc is set to 1, and 1 is also left in V0.
    c.V0 = 1;
    mem.WriteU32(c.GP + 0x5cc, c.V0);
    c.SP = c.SP + 40;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80055A70(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;

    // Arguments move to saved registers: A0→S3, A1→S0, A2→S4, A3→S2. The fifth comes from the
    // caller's stack (SP+16 before this 72-byte frame) into S5, which decides how S1 is obtained
    // and whether func_8002BA9C runs at the end.
    c.SP = c.SP - 72;
    mem.WriteU32(c.SP + 60, c.S5);
    c.S5 = mem.ReadU32(c.SP + 88);

    mem.WriteU32(c.SP + 52, c.S3);
    c.S3 = c.A0;

    mem.WriteU32(c.SP + 40, c.S0);
    c.S0 = c.A1;
    mem.WriteU32(c.SP + 56, c.S4);
    c.S4 = c.A2;

    mem.WriteU32(c.SP + 48, c.S2);
    c.S2 = c.A3;
    mem.WriteU32(c.SP + 64, c.RA);
    // When S5 is nonzero, S1 is whatever func_8002B980 returns for the A1 record.
    if (c.S5 != 0) {
        mem.WriteU32(c.SP + 44, c.S1);

        c.A0 = c.S0;
        c.RA = 0x80055AE0;
        func_8002B980(c, m);
        c.S1 = c.V0;
    } else {
        mem.WriteU32(c.SP + 44, c.S1);
        // When S5 is zero, func_800A403C is called with 0x4C and 0 and 0x10 is stored in the first
        // halfword of its result. The A1 record, that result and the original A3 are then passed
        // to func_800534A4.
        c.A0 = 0x4c;
        c.A1 = 0;
        c.RA = 0x80055AB4;
        func_800A403C(c, m);
        c.S1 = c.V0;

        c.V0 = 0x10;
        mem.WriteU16(c.S1, (ushort)c.V0);
        
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.A2 = c.S2;
        c.RA = 0x80055AD0;
        func_800534A4(c, m);
    }

    // Repeat count: byte 3 of the A1 record if nonzero. Otherwise it is looked up in a table at
    // 0x800D8434 of 12-byte entries indexed by byte 0, whose word at +8 points to 8-byte items
    // indexed by byte 1. Example: bytes 2 and 5 read the pointer at 0x800D8434 + 24 + 8 and take
    // the byte 40 past it.
    c.V0 = mem.ReadU8(c.S0 + 3);
    if (c.V0 != 0) {
        c.A0 = c.V0;
    } else {
        c.A0 = c.V0;
        c.V1 = 0x800E0000;
        c.A0 = mem.ReadU8(c.S0 + 0);
        c.V1 = c.V1 - 0x7bcc;
        c.V0 = c.A0 << 1;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = mem.ReadU8(c.S0 + 1);
        c.V0 = mem.ReadU32(c.V0 + 8);
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU8(c.V1);
    }
    c.S0 = c.A0;

    // The count comes from a byte, so it is 0–255, and zero skips the loop.
    if ((int)c.S0 <= 0) {
        c.S2 = 0x800E0000;
    } else {
        c.S2 = 0x800E0000;
        c.A0 = c.S3;

        while (true) {
            // Each pass lets the runtime handle any pending interrupts.
            ZalriVel.Runtime.Interrupts.Poll(c, mem);

            // func_8003AEE0 gets S3, S4 and a buffer at SP+24. That buffer then goes to
            // func_80053CC0 together with S1, 0x800E1030, 0 and a zero fifth argument at SP+16.
            c.A1 = c.S4;
            c.A2 = c.SP + 24;
            c.RA = 0x80055B44;
            func_8003AEE0(c, m);

            mem.WriteU32(c.SP + 16, 0);
            c.A0 = c.S1;
            c.A1 = c.SP + 24;
            c.A2 = c.S2 + 4144;
            c.A3 = 0;
            c.RA = 0x80055B5C;
            func_80053CC0(c, m);

            c.S0 = c.S0 - 1;
            if ((int)c.S0 <= 0) break;
            c.A0 = c.S3;
        }

        c.A0 = c.S3;
    }


    c.V0 = 1;
    // func_8002BA9C runs on S1 only when S5 is exactly 1; any other nonzero value skips it.
    if (c.S5 == c.V0) {
        c.A0 = c.S1;
        c.RA = 0x80055B7C;
        func_8002BA9C(c, m);
    }

    c.RA = mem.ReadU32(c.SP + 64);
    c.S5 = mem.ReadU32(c.SP + 60);
    c.S4 = mem.ReadU32(c.SP + 56);
    c.S3 = mem.ReadU32(c.SP + 52);
    c.S2 = mem.ReadU32(c.SP + 48);
    c.S1 = mem.ReadU32(c.SP + 44);
    c.S0 = mem.ReadU32(c.SP + 40);

    c.SP = c.SP + 72;

}



}
