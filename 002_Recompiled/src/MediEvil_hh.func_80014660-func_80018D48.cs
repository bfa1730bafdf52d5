/*
 * Updates a group of element records through a MIPS register context c and memory m. The first
 * five methods each read the record pointer P stored at 0x1F8000A4 and its linked record Q =
 * [P+0x90]. The words from Q+0x50 onward point to the elements, and the halfword at Q+0x28 holds
 * their count. func_80014660 advances counters, derives values from a 16-bit table at 0x800E11E0,
 * writes the count 10 and updates each element. func_800148DC and func_80014A38 walk the same
 * pointers, func_800148DC reading the count func_80014660 wrote. The remaining methods forward to
 * the dispatcher with target 0, one after loading a byte into T0.
 */
namespace Recompiled;

using static Recompiled.MediEvil_game;

public static partial class MediEvil_hh {
    /// <summary>
    /// Derives a position offset, a grey level and a scaled value from the table at 0x800E11E0 and
    /// applies them to P, Q and the records they point to. It then passes each of Q's element
    /// pointers to func_800574F0, jittering their positions on one step in 16, and copies the base
    /// position into Q. The stack frame is 0x38 bytes, with RA and S0 to S5 saved at SP+0x18 to
    /// SP+0x30 and restored before returning, so callers see those registers unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014660(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - unchecked((uint)(int)(sbyte)0x38);
        a.WriteU32(c.SP + 0x1C, c.S1);
        c.S1 = 0x1F80;
        c.S1 = unchecked(c.S1 << 16);
        // A2 holds P, the pointer stored at 0x1F8000A4. It is read again from memory after each
        // call below, while S4 keeps P+0x24 from this first read for the rest of the method.
        c.A2 = a.ReadU32(c.S1 + 0xA4);
        a.WriteU32(c.SP + 0x30, c.RA);
        a.WriteU32(c.SP + 0x2C, c.S5);
        a.WriteU32(c.SP + 0x28, c.S4);
        a.WriteU32(c.SP + 0x24, c.S3);
        a.WriteU32(c.SP + 0x20, c.S2);
        a.WriteU32(c.SP + 0x18, c.S0);
        c.A1 = c.A2 + 0x10;
        c.S4 = c.A2 + 0x24;
        c.V1 = a.ReadU32(c.A2 + 0x80);
        // S2 holds Q = [P+0x90] for the whole method. Q+0x50 onward is the element pointer array,
        // Q+0x1C a 4.12 fixed-point factor, and Q+0x20 a step counter.
        c.S2 = a.ReadU32(c.A2 + 0x90);
        c.V0 = a.ReadU16(c.V1 + 0x42);
        c.A0 = c.V1 + 0x40;
        // The halfword at [P+0x80]+0x42 advances by 0x11 and wraps to 12 bits: 4090 + 17 = 4107,
        // and masking with 0xFFF leaves 11.
        c.V0 = c.V0 + 0x11;
        c.V0 = c.V0 & 0xFFF;
        a.WriteU16(c.V1 + 0x42, (ushort)c.V0);
        c.RA = 0x800146B0;
        // Arguments are A0 = [P+0x80]+0x40 and A1 = P+0x10. RA is set to the address execution
        // resumes at after the call.
        func_800A7A3C(c, m);
        c.S0 = 0x800E;
        c.S0 = unchecked(c.S0 << 16);
        // S0 keeps the table base 0x800E11E0 for every lookup in the rest of this method.
        c.S0 = c.S0 + 0x11E0;
        c.V1 = a.ReadU32(c.S1 + 0xA4);
        c.A1 = a.ReadU32(c.S2 + 0xC);
        c.V0 = (uint)(short)a.ReadU16(c.V1 + 0x62);
        c.A0 = c.V1 + 0x24;
        c.V0 = unchecked(0U - c.V0);
        // The signed halfword at P+0x62 is negated and masked to 0..63, and <<8 turns it into a
        // 256-byte stride. With x = 3, (−3 & 0x3F) is 61, giving byte offset 0x3D00.
        c.V0 = c.V0 & 0x3F;
        c.V0 = unchecked(c.V0 << 8);
        c.V0 = c.V0 + c.S0;
        c.V0 = a.ReadU16(c.V0);
        c.A2 = a.ReadU32(c.A0 + 0x8);
        c.V0 = unchecked(c.V0 << 16);
        // Shifting left 16 and then arithmetically right 24 takes the entry's high byte as a
        // signed value. Entry 0x4000 gives 64, and subtracting 0x7D leaves −61.
        c.V0 = (uint)((int)c.V0 >> 24);
        c.V0 = c.V0 - 0x7D;
        c.A1 = c.A1 + c.V0;
        // P+0x28 becomes [Q+0xC] plus that offset. The three words P+0x24, P+0x28 and P+0x2C then
        // go to func_800485EC as A0, A1 and A2, with A3 = 1.
        a.WriteU32(c.A0 + 0x4, c.A1);
        c.A0 = a.ReadU32(c.V1 + 0x24);
        c.A3 = 0x1;
        c.RA = 0x80014700;
        func_800485EC(c, m);
        c.V0 = a.ReadU32(c.S1 + 0xA4);
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x62);
        c.V0 = unchecked(c.V0 << 9);
        // The second lookup uses the same halfword P+0x62, as (x & 0x1F) * 512 bytes into the
        // table.
        c.V0 = c.V0 & 0x3E00;
        c.V0 = c.V0 + c.S0;
        c.V0 = a.ReadU16(c.V0);
        c.V1 = a.ReadU32(c.S2 + 0x1C);
        c.V0 = unchecked(c.V0 << 16);
        // Shifting left 16 and then arithmetically right 23 treats the entry as a signed 16-bit
        // value divided by 128. Entry 0x2000 gives 64, and adding 0xC4 makes 260.
        c.V0 = (uint)((int)c.V0 >> 23);
        c.V0 = c.V0 + 0xC4;
        long tl_0 = unchecked((long)(int)c.V0 * (long)(int)c.V1);
        c.LO = unchecked((uint)((ulong)tl_0 & 0xFFFFFFFF));
        c.HI = unchecked((uint)((ulong)((long)tl_0 >> 32) & 0xFFFFFFFF));
        c.A0 = 0;
        c.A1 = c.SP + 0x10;
        c.A2 = c.A0;
        c.T0 = c.LO;
        // The product with [Q+0x1C] is shifted right 12 bits with sign, a 4.12 fixed-point scale:
        // 260 * 2048 >> 12 = 130. Only the low byte is stored, so 260 * 4096 >> 12 = 260 stores 4.
        c.V0 = unchecked((uint)((int)c.T0 >> 12));
        a.WriteU8(c.SP + 0x12, (byte)(c.V0 & 0xFF));
        a.WriteU8(c.SP + 0x11, (byte)(c.V0 & 0xFF));
        // The same byte fills SP+0x10, SP+0x11 and SP+0x12, so all three components are equal. A1
        // points at them, and A0 and A2 are 0 for func_8004B54C.
        a.WriteU8(c.SP + 0x10, (byte)(c.V0 & 0xFF));
        c.RA = 0x80014758;
        func_8004B54C(c, m);
        c.V0 = a.ReadU32(c.S2 + 0x20);
        c.V0 = c.V0 + 0x3;
        // [Q+0x20] grows by 3 and is written back before use, so each call of this method reads a
        // different entry.
        a.WriteU32(c.S2 + 0x20, c.V0);
        c.V0 = unchecked(c.V0 << 6);
        // (counter & 0x7F) * 64 picks the first entry, e1. The word at 0x800EEE1C, masked to 0x1FF
        // and multiplied by 32, picks the second, e2.
        c.V0 = c.V0 & 0x1FC0;
        c.V0 = c.V0 + c.S0;
        c.A0 = (uint)(short)a.ReadU16(c.V0);
        c.V0 = 0x800F;
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = a.ReadU32(c.V0 - 0x11E4);
        c.V1 = unchecked(c.A0 << 1);
        c.V1 = c.V1 + c.A0;
        c.V0 = unchecked(c.V0 << 5);
        c.V0 = c.V0 & 0x3FE0;
        c.V0 = c.V0 + c.S0;
        c.A0 = (uint)(short)a.ReadU16(c.V0);
        c.V1 = (uint)((int)c.V1 >> 1);
        c.V0 = unchecked(c.A0 << 1);
        c.V0 = c.V0 + c.A0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.A0 = a.ReadU32(c.S2 + 0x24);
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32(c.A0 + 0x2C);
        // The value is 3*e1 >> 1 plus 3*e2 >> 3 plus 0x1800, using arithmetic shifts; with e1 = e2
        // = 0 it is 0x1800.
        c.V1 = c.V1 + 0x1800;
        // The target is field +0x2C of the record R = [[Q+0x24]+0x2C]. The pointer to R and the
        // field inside R share the offset 0x2C.
        a.WriteU32(c.V0 + 0x2C, c.V1);
        c.V0 = a.ReadU32(c.S2 + 0x24);
        c.A0 = a.ReadU32(c.V0 + 0x2C);
        c.V0 = a.ReadU32(c.S2 + 0x1C);
        c.V1 = a.ReadU32(c.A0 + 0x2C);
        long tl_1 = unchecked((long)(int)c.V1 * (long)(int)c.V0);
        c.LO = unchecked((uint)((ulong)tl_1 & 0xFFFFFFFF));
        c.HI = unchecked((uint)((ulong)((long)tl_1 >> 32) & 0xFFFFFFFF));
        c.S5 = 0x104;
        c.S3 = 0;
        c.S1 = c.S2;
        c.T0 = c.LO;
        // R+0x2C is then rescaled by [Q+0x1C] as 4.12 fixed point: 0x1800 * 0x800 >> 12 = 0xC00.
        // This shift does not extend the sign of the product's low word.
        c.V0 = c.T0 >> 12;
        a.WriteU32(c.A0 + 0x2C, c.V0);
        c.V0 = 10;
        // The element count at Q+0x28 is set to 10. The loop below and func_800148DC both read it
        // back.
        a.WriteU16(c.S2 + 0x28, (ushort)(c.V0 & 0xFFFF));
        // S1 walks Q in steps of 4, so [S1+0x50] is the next element pointer, and S3 counts
        // iterations. The body runs at least once and stops when S3 reaches the count, which is
        // re-read after each call.
        while (true) {
            // Each loop in this file polls interrupts at the start of every iteration, between
            // element updates.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0x800F;
            c.V0 = unchecked(c.V0 << 16);
            c.V0 = a.ReadU32(c.V0 - 0x11E4);
            c.S0 = a.ReadU32(c.S1 + 0x50);
            c.V0 = c.V0 & 0xF;
            // Only when the low four bits of the word at 0x800EEE1C are 0, one value in 16, are
            // the element's three position words rewritten.
            if (c.V0 == 0) {
                c.RA = 0x80014818;
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S4);
                c.V0 = c.V0 & 0x7F;
                c.V1 = c.V1 - 0x40;
                c.V1 = c.V1 + c.V0;
                // Each axis takes the base word from P+0x24 onward, subtracts 0x40, and adds the
                // low 7 bits of func_800A43B8's V0 result. Each therefore lands in base−64 to
                // base+63.
                a.WriteU32(c.S0 + 0x4C, c.V1);
                c.RA = 0x80014830;
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S4 + 0x4);
                c.V0 = c.V0 & 0x7F;
                // The middle axis is also lowered by 0x104, held in S5, the same amount later
                // subtracted for Q+0x44.
                c.V1 = unchecked(c.V1 - c.S5);
                c.V1 = c.V1 - 0x40;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.S0 + 0x50, c.V1);
                c.RA = 0x8001484C;
                func_800A43B8(c, m);
                c.V1 = a.ReadU32(c.S4 + 0x8);
                c.V0 = c.V0 & 0x7F;
                c.V1 = c.V1 - 0x40;
                c.V1 = c.V1 + c.V0;
                a.WriteU32(c.S0 + 0x54, c.V1);
            }
            c.A0 = c.S0;
            c.RA = 0x80014868;
            // func_800574F0 receives the element pointer in A0 on every iteration, whether or not
            // its position was just changed.
            func_800574F0(c, m);
            c.V0 = a.ReadU16(c.S2 + 0x28);
            c.S3 = c.S3 + 0x1;
            // The incremented index is compared as signed against the count, which is read as an
            // unsigned halfword and so lies in 0..65535.
            c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S1 = c.S1 + 0x4;
        }
        c.S1 = c.S1 + 0x4;
        c.V0 = a.ReadU32(c.S4);
        // Q+0x40 to Q+0x48 receive the base position from P+0x24 to P+0x2C, with the middle word
        // lowered by 0x104 to match the elements.
        a.WriteU32(c.S2 + 0x40, c.V0);
        c.V0 = a.ReadU32(c.S4 + 0x4);
        c.V1 = a.ReadU32(c.S2 + 0x4C);
        c.V0 = unchecked(c.V0 - c.S5);
        a.WriteU32(c.S2 + 0x44, c.V0);
        c.V0 = a.ReadU32(c.S4 + 0x8);
        a.WriteU32(c.S2 + 0x48, c.V0);
        c.V0 = 0xFF;
        // The record at [Q+0x4C] gets halfword 0xFF at +0x8 and 2 at +0xA. The pointer is read
        // again from Q before the second store.
        a.WriteU16(c.V1 + 0x8, (ushort)(c.V0 & 0xFFFF));
        c.V1 = a.ReadU32(c.S2 + 0x4C);
        c.V0 = 0x2;
        a.WriteU16(c.V1 + 0xA, (ushort)(c.V0 & 0xFFFF));
        c.RA = a.ReadU32(c.SP + 0x30);
        c.S5 = a.ReadU32(c.SP + 0x2C);
        c.S4 = a.ReadU32(c.SP + 0x28);
        c.S3 = a.ReadU32(c.SP + 0x24);
        c.S2 = a.ReadU32(c.SP + 0x20);
        c.S1 = a.ReadU32(c.SP + 0x1C);
        c.S0 = a.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x38;
    }
    /// <summary>
    /// Passes each element pointer [Q+0x50 + 4*i] to func_800576A8 while i is below the halfword
    /// count at Q+0x28, re-reading the count after every call. A count of 0 skips the loop
    /// entirely, unlike the loop in func_80014660, which always runs once.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800148DC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F80;
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - unchecked((uint)(int)(sbyte)0x20);
        a.WriteU32(c.SP + 0x1C, c.RA);
        a.WriteU32(c.SP + 0x18, c.S2);
        a.WriteU32(c.SP + 0x14, c.S1);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S2 = a.ReadU32(c.V0 + 0x90);
        c.V0 = a.ReadU16(c.S2 + 0x28);
        if (c.V0 == 0) {
            c.S0 = 0;
        } else {
            c.S0 = 0;
            c.S1 = c.S2;
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = a.ReadU32(c.S1 + 0x50);
                c.S1 = c.S1 + 0x4;
                c.RA = 0x80014920;
                func_800576A8(c, m);
                c.V0 = a.ReadU16(c.S2 + 0x28);
                c.S0 = c.S0 + 0x1;
                c.V0 = (uint)((int)c.S0 < (int)c.V0 ? 1 : 0);
            } while (c.V0 != 0);
        }
        c.RA = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
    /// <summary>
    /// Takes a mode in A0. A value of 1 calls func_800482FC with 1 and clears bit 0x40 of the
    /// halfword at [Q+0x24]+0xA and bit 0x8 of the word at [Q+0x4C]+0x4. Any other value, 0 or 2
    /// alike, calls it with 0 and sets both bits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001494C_hh(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - unchecked((uint)(int)(sbyte)0x18);
        c.V0 = 0x1F80;
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.V1 = 0x1;
        a.WriteU32(c.SP + 0x14, c.RA);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = a.ReadU32(c.V0 + 0x90);
        if (c.A0 == c.V1) {
            c.A0 = c.V1;
            c.RA = 0x80014978;
            func_800482FC(c, m);
            c.V1 = a.ReadU32(c.S0 + 0x24);
            c.V0 = a.ReadU16(c.V1 + 0xA);
            c.V0 = c.V0 & 0xFFBF;
            a.WriteU16(c.V1 + 0xA, (ushort)(c.V0 & 0xFFFF));
            c.A0 = a.ReadU32(c.S0 + 0x4C);
            c.V0 = a.ReadU32(c.A0 + 0x4);
            // −9 sign-extends to 0xFFFFFFF7, a mask that clears only the bit with value 8.
            c.V1 = unchecked((uint)(sbyte)-0x9);
            c.V0 = c.V0 & c.V1;
            a.WriteU32(c.A0 + 0x4, c.V0);
        } else {
            c.A0 = 0;
            c.RA = 0x800149B4;
            func_800482FC(c, m);
            c.V1 = a.ReadU32(c.S0 + 0x24);
            c.V0 = a.ReadU16(c.V1 + 0xA);
            c.V0 = c.V0 | 0x40;
            a.WriteU16(c.V1 + 0xA, (ushort)(c.V0 & 0xFFFF));
            c.V1 = a.ReadU32(c.S0 + 0x4C);
            c.V0 = a.ReadU32(c.V1 + 0x4);
            c.V0 = c.V0 | 0x8;
            a.WriteU32(c.V1 + 0x4, c.V0);
        }
        c.RA = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }
    /// <summary>
    /// Sets bit 0x100 of the halfword at [Q+0x24]+0xA, then calls func_80048214. A0 to A3 are not
    /// touched, so the callee sees the caller's arguments, while V0 and V1 have been used as
    /// scratch.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800149F4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F80;
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - unchecked((uint)(int)(sbyte)0x18);
        a.WriteU32(c.SP + 0x10, c.RA);
        c.V0 = a.ReadU32(c.V0 + 0x90);
        c.V1 = a.ReadU32(c.V0 + 0x24);
        c.V0 = a.ReadU16(c.V1 + 0xA);
        c.V0 = c.V0 | 0x100;
        a.WriteU16(c.V1 + 0xA, (ushort)(c.V0 & 0xFFFF));
        c.RA = 0x80014A28;
        func_80048214(c, m);
        c.RA = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x18;
    }
    /// <summary>
    /// Calls func_80057BAC for exactly ten element pointers, Q+0x50 through Q+0x74, without reading
    /// the count at Q+0x28. Only after all ten calls does it set bit 0x10 of the word at
    /// [Q+0x4C]+0x4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014A38(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x1F80;
        c.V0 = unchecked(c.V0 << 16);
        c.V0 = a.ReadU32(c.V0 + 0xA4);
        c.SP = c.SP - unchecked((uint)(int)(sbyte)0x20);
        a.WriteU32(c.SP + 0x1C, c.RA);
        a.WriteU32(c.SP + 0x18, c.S2);
        a.WriteU32(c.SP + 0x14, c.S1);
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S2 = a.ReadU32(c.V0 + 0x90);
        c.S1 = 0;
        c.S0 = c.S2;
        do {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.A0 = a.ReadU32(c.S0 + 0x50);
            c.S0 = c.S0 + 0x4;
            c.S1 = c.S1 + 0x1;
            c.RA = 0x80014A70;
            func_80057BAC(c, m);
            c.V0 = (uint)((int)c.S1 < (int)0xA ? 1 : 0);
        } while (c.V0 != 0);
        c.V1 = a.ReadU32(c.S2 + 0x4C);
        c.V0 = a.ReadU32(c.V1 + 0x4);
        c.V0 = c.V0 | 0x10;
        a.WriteU32(c.V1 + 0x4, c.V0);
        c.RA = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
    /// <summary>
    /// Sets V0 and At to 0, then calls the dispatcher with target 0 twice in a row. Registers
    /// changed by the first call carry into the second, and the method itself keeps no stack frame
    /// and saves no RA.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014D84(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    /// <summary>
    /// Makes the same pair of dispatcher calls without clearing V0 and At, so both keep whatever
    /// the caller left.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80014D98(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    /// <summary>
    /// From here on, methods alternate between this zeroing form and the plain form. All of them
    /// pass target 0, and only func_80017018 reads memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015340(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015354(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800155E8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800155FC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015C58(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015C6C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015ED8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80015EEC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016388(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001639C_hh(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016608_hh(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001661C_hh(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800169BC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800169D0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016C3C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016C50_hh(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    /// <summary>
    /// Loads the byte at address 0x2F20 into T0, sign-extended to 32 bits so 0xFF becomes
    /// 0xFFFFFFFF, and makes a single dispatcher call. T0 is the only register it sets.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017018(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.T0 = (uint)(short)(sbyte)a.ReadU8(0x2F20);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    /// <summary>
    /// The zeroing and plain forms resume their alternation after func_80017018's single call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800172D4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800172E8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017554(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017568(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017AB0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017AC4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017D30(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80017D44(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800182BC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800182D0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001853C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018550(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018AC8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018ADC_hh(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
    /// <summary>
    /// Like every method in this file it returns void, so any result stays in the registers of c.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80018D48(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        c.V0 = 0;
        c.At = 0;
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0);
    }
}
