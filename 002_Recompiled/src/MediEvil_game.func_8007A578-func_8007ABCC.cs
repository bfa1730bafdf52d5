/*
 * Command handlers for scripted records, plus position helpers, all run on the register context:
 * each method takes arguments from A0–A3, leaves its result in V0, and works on emulated memory
 * through PSMemory. Records are 28 bytes each, reached from a pointer at GP+1940 and bounded by a
 * count at GP+1932. Each record keeps a word cursor at +8 into a word list whose address is at
 * +20. A command handler moves the cursor by 2 when it takes the following word as its operand,
 * and by 1 when it doesn't. The loop start at +14 and the repeat count at +16 are set by
 * func_8007A890 and consumed by func_8007A8C4. The position helpers share the structure whose
 * address is the word at 0x1F8000A4: func_8007A930 and func_8007AAA0 store an X, Y, Z triple in
 * the buffer at +8 of its +140 field, and func_8007ABCC reads that buffer back and compares it
 * with the point at +36/+40/+44.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_game {

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A578(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;

    // Bounds check: the signed index A0 must be below the count at GP+1932. Otherwise V0 is left
    // as A0*8 and no record is touched.
    c.V0 = memory.ReadU32((uint)(c.GP + 1932));
    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
    if (c.V0 == 0) {
        c.V0 = c.A0 << 3;
        return;
    }
    // Record address = base at GP+1940 + A0*28, built as ((A0<<3) - A0) << 2. For example, A0 = 3
    // gives 24 - 3 = 21, and 21 * 4 = 84.
    c.V0 = c.A0 << 3;
    c.V0 = c.V0 - c.A0;
    c.V1 = memory.ReadU32((uint)(c.GP + 1940));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = 1;
    // A1 equal to 1 clears bit 0 of the halfword flags at +18; any other A1 sets that bit.
    if (c.A1 == c.V0) {
        c.V0 = memory.ReadU16((uint)(c.V1 + 18));
        c.V0 = c.V0 & 0xFFFE;
        memory.WriteU16((uint)(c.V1 + 18), (ushort)c.V0);
        return;
    }
    c.V0 = memory.ReadU16((uint)(c.V1 + 18));
    c.V0 = c.V0 | 1;
    memory.WriteU16((uint)(c.V1 + 18), (ushort)c.V0);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A5D4(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;

    // Uses the same bounds check and 28-byte record addressing as func_8007A578.
    c.V0 = memory.ReadU32((uint)(c.GP + 1932));
    c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
    if (c.V0 == 0) {
        c.V0 = c.A0 << 3;
        return;
    }
    c.V0 = c.A0 << 3;
    c.V0 = c.V0 - c.A0;
    c.V1 = memory.ReadU32((uint)(c.GP + 1940));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = 1;
    // Starts the record on the word list A1: stores its address at +20, rewinds the cursor at +8
    // to 0, and writes 1 into the halfwords at +10 and +12. V0 ends as 1 on this path.
    memory.WriteU32((uint)(c.V1 + 20), c.A1);
    memory.WriteU16((uint)(c.V1 + 8), (ushort)0);
    memory.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
    memory.WriteU16((uint)(c.V1 + 12), (ushort)c.V0);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A614(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Advances the cursor by one word, with no operand, and returns 0.
    c.V0 = memory.ReadU16((uint)(c.A0 + 8));
    c.V0 = c.V0 + 1;
    memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    c.V0 = 0x0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A62C(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;

    // Saves S1, S0 and RA in a 0x28-byte frame. S1 keeps the record for the whole call because A0
    // is reused as a scratch value.
    c.SP -= 0x28;
    memory.WriteU32((uint)(c.SP + 28), c.S1);
    c.S1 = c.A0;
    c.T2 = 2;
    memory.WriteU32((uint)(c.SP + 32), c.RA);
    memory.WriteU32((uint)(c.SP + 24), c.S0);
    // The operand is the word just after the current command: list + cursor*4 + 4. Both it and the
    // record's word at +0 index the pointer table at GP+1984, giving T0 and T1.
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S1 + 8));
    c.V1 = memory.ReadU32((uint)(c.S1 + 20));
    c.A0 = memory.ReadU32((uint)(c.GP + 1984));
    c.S0 = memory.ReadU32((uint)(c.S1 + 4));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU32((uint)(c.V1 + 4));
    c.V1 = memory.ReadU32((uint)(c.S1 + 0));
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.A0;
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.A0;
    c.T0 = memory.ReadU32((uint)(c.V0 + 0));
    c.T1 = memory.ReadU32((uint)(c.V1 + 0));
    c.V0 = memory.ReadU16((uint)(c.T0 + 10));
    c.A1 = memory.ReadU8((uint)(c.T0 + 4));
    c.V1 = memory.ReadU16((uint)(c.T1 + 10));
    c.A0 = memory.ReadU8((uint)(c.T1 + 2));
    c.A3 = memory.ReadU8((uint)(c.T1 + 3));
    // Halfword at SP+16 = (T0 flags & 0xF) << 6, plus (T0 byte +4 minus 1) shifted right by 2
    // minus flag bits 7–8. For example, flags 0x83 and byte 65 give 192 + (64 >> 1) = 224.
    c.A2 = c.V0 & 0xF;
    c.A2 = c.A2 << 6;
    c.A1 = c.A1 - 1;
    c.V0 = c.V0 >> 7;
    c.V0 = c.V0 & 3;
    c.V0 = c.T2 - c.V0;
    c.A1 = (uint)((int)c.A1 >> (int)((int)c.V0 & 0x1F));
    c.A2 = c.A2 + c.A1;
    c.V1 = c.V1 >> 7;
    c.V1 = c.V1 & 3;
    memory.WriteU16((uint)(c.SP + 16), (ushort)c.A2);
    // Halfword at SP+20 = (T1 byte +2 + step + 1) & -step, shifted right by 2 - mode, where mode
    // is T1 flag bits 7–8 and step = 4 >> mode. For example, mode 0 and byte 6 give (6 + 5) & -4 =
    // 8, and 8 >> 2 = 2.
    c.A2 = c.T2 - c.V1;
    c.V0 = 0x4;
    c.V0 = (uint)((int)c.V0 >> (int)((int)c.V1 & 0x1F));
    c.V1 = c.V0 + 1;
    c.A0 = c.A0 + c.V1;
    c.V0 = 0 - c.V0;
    c.A0 = c.A0 & c.V0;
    c.A0 = c.A0 >> ((int)c.A2 & 0x1F);
    // Halfword at SP+22 is T1 byte +3 plus 2.
    c.A3 = c.A3 + c.T2;
    c.V0 = memory.ReadU16((uint)(c.T0 + 10));
    c.A1 = memory.ReadU8((uint)(c.T0 + 5));
    c.V1 = 0xFFFF;
    memory.WriteU16((uint)(c.SP + 20), (ushort)c.A0);
    memory.WriteU16((uint)(c.SP + 22), (ushort)c.A3);
    // Halfword at SP+18 = (T0 flags & 0x10) << 4, plus T0 byte +5 minus 1. Adding 0xFFFF acts as
    // minus 1 once the value is stored as 16 bits.
    c.V0 = c.V0 & 0x10;
    c.V0 = c.V0 << 4;
    c.A1 = c.A1 + c.V1;
    c.V0 = c.V0 + c.A1;
    c.V1 = 0x1F800000;
    c.V1 = memory.ReadU32((uint)(c.V1 + 4));
    c.A1 = c.SP + 16;
    memory.WriteU16((uint)(c.SP + 18), (ushort)c.V0);
    c.A3 = memory.ReadU16((uint)(c.T1 + 10));
    c.A2 = memory.ReadU8((uint)(c.T1 + 4));
    // S0 moves to the 24-byte slot chosen by the word at 0x1F800004, counted from the address held
    // at record +4. For example, a value of 2 adds 48.
    c.V0 = c.V1 << 1;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 3;
    c.S0 = c.S0 + c.V0;
    // A2 and A3 for func_800B2968 use the same formulas as SP+16 and SP+18, applied to T1 instead
    // of T0. A1 points at the four halfwords just built, and A0 at the slot.
    c.V1 = c.A3 & 0xF;
    c.V1 = c.V1 << 6;
    c.A2 = c.A2 - 1;
    c.V0 = c.A3 >> 7;
    c.V0 = c.V0 & 3;
    c.T2 = c.T2 - c.V0;
    c.A2 = (uint)((int)c.A2 >> (int)((int)c.T2 & 0x1F));
    c.A3 = c.A3 & 0x10;
    c.A3 = c.A3 << 4;
    c.A3 = c.A3 - 1;
    c.A0 = c.S0;
    c.V0 = memory.ReadU8((uint)(c.T1 + 5));
    c.A2 = c.V1 + c.A2;
    c.A3 = c.A3 + c.V0;
    c.RA = 0x8007A768;
    func_800B2968(c, m);
    // Links the slot into a list with 24-bit links, keeping each top byte. The entry used sits at
    // (index - 1)*4 from the pointer at (word at 0x1F800008)+120, where index is the word at
    // 0x800EEDC0+44. The slot's first word takes that entry's low 24 bits, then the entry takes
    // the slot's address.
    c.A1 = 0xFFFF;
    c.A1 = c.A1 | 0xFF0000;
    c.A0 = 0x800F0000;
    c.A0 = c.A0 - 0x1240;
    c.A2 = 0xFF000000;
    c.A3 = 0x1F800000;
    c.A3 = memory.ReadU32((uint)(c.A3 + 8));
    c.V0 = memory.ReadU32((uint)(c.A0 + 44));
    c.V1 = memory.ReadU32((uint)(c.A3 + 120));
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    c.V1 = memory.ReadU32((uint)(c.S0 + 0));
    c.V0 = memory.ReadU32((uint)(c.V0 + 4294967292u));
    c.V1 = c.V1 & c.A2;
    c.V0 = c.V0 & c.A1;
    c.V1 = c.V1 | c.V0;
    memory.WriteU32((uint)(c.S0 + 0), c.V1);
    c.V1 = memory.ReadU32((uint)(c.A0 + 44));
    c.V0 = memory.ReadU32((uint)(c.A3 + 120));
    c.V1 = c.V1 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU32((uint)(c.V1 + 4294967292u));
    c.S0 = c.S0 & c.A1;
    c.V0 = c.V0 & c.A2;
    c.V0 = c.V0 | c.S0;
    memory.WriteU32((uint)(c.V1 + 4294967292u), c.V0);
    // Consumes the command and its operand (cursor += 2) and returns 0, unlike the operand
    // handlers below, which return 1.
    c.V0 = memory.ReadU16((uint)(c.S1 + 8));
    c.V0 = c.V0 + 2;
    memory.WriteU16((uint)(c.S1 + 8), (ushort)c.V0);
    c.RA = memory.ReadU32((uint)(c.SP + 32));
    c.S1 = memory.ReadU32((uint)(c.SP + 28));
    c.S0 = memory.ReadU32((uint)(c.SP + 24));
    c.V0 = 0x0;
    c.SP = c.SP + 0x28;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A7F8(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Sets the halfword at +12 to the low 16 bits of the operand, then skips the command and
    // operand; returns 1.
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU32((uint)(c.A0 + 20));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU16((uint)(c.V1 + 4));
    c.V0 = c.V0 + 2;
    memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    c.V0 = 0x1;
    memory.WriteU16((uint)(c.A0 + 12), (ushort)c.V1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A824(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // ORs the operand's low 16 bits into the flags at +18, then skips the command and operand.
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU32((uint)(c.A0 + 20));
    c.A1 = memory.ReadU16((uint)(c.A0 + 18));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU16((uint)(c.V1 + 4));
    c.V0 = c.V0 + 2;
    c.A1 = c.A1 | c.V1;
    memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    c.V0 = 0x1;
    memory.WriteU16((uint)(c.A0 + 18), (ushort)c.A1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A858(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Clears from the flags at +18 every bit set in the operand's low 16 bits. For example, flags
    // 0x0007 with operand 0x0005 leave 0x0002.
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU32((uint)(c.A0 + 20));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU16((uint)(c.V1 + 4));
    c.V0 = c.V0 + 2;
    memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    c.V0 = memory.ReadU16((uint)(c.A0 + 18));
    c.V1 = ~(0x0 | c.V1);
    c.V0 = c.V0 & c.V1;
    memory.WriteU16((uint)(c.A0 + 18), (ushort)c.V0);
    c.V0 = 0x1;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A890(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Opens a loop: the cursor just past the operand is saved at +14 as the body's start, and +16
    // gets operand minus 1, the number of repeats still due.
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU32((uint)(c.A0 + 20));
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    c.V0 = memory.ReadU16((uint)(c.A0 + 8));
    c.V1 = memory.ReadU16((uint)(c.V1 + 4));
    c.V0 = c.V0 + 2;
    c.V1 = c.V1 - 1;
    memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    memory.WriteU16((uint)(c.A0 + 14), (ushort)c.V0);
    c.V0 = 0x1;
    memory.WriteU16((uint)(c.A0 + 16), (ushort)c.V1);
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A8C4(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Closes the loop using the signed count at +16. Negative jumps back to +14 with no change, so
    // operand 0 (stored as -1) repeats forever. Positive decrements and jumps back. Zero steps
    // past this one-word command. For example, operand 3 stores 2, so the body runs three times.
    c.V1 = (uint)(short)memory.ReadU16((uint)(c.A0 + 16));
    c.V0 = memory.ReadU16((uint)(c.A0 + 16));
    if ((int)c.V1 < 0) {
        c.V0 = memory.ReadU16((uint)(c.A0 + 14));
        memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    } else if (c.V1 != 0) {
        c.V1 = memory.ReadU16((uint)(c.A0 + 14));
        c.V0 = c.V0 - 1;
        memory.WriteU16((uint)(c.A0 + 16), (ushort)c.V0);
        memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V1);
    } else {
        c.V0 = memory.ReadU16((uint)(c.A0 + 8));
        c.V0 = c.V0 + 1;
        memory.WriteU16((uint)(c.A0 + 8), (ushort)c.V0);
    }
    c.V0 = 0x1;
}

/// <summary>
/// Rewinds the record's cursor at +8 to the first word and returns 1.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A914(CpuContext c, IMemory m) {
    ((PSMemory)m).WriteU16((uint)(c.A0 + 8), (ushort)0);
    c.V0 = 0x1;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A920(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Writes 0x7FFF, the largest signed 16-bit value, to the halfword at +12 and returns 0.
    c.V0 = 0x7FFF;
    memory.WriteU16((uint)(c.A0 + 12), (ushort)c.V0);
    c.V0 = 0x0;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007A930(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // The fifth argument is read at SP+72 after the 0x38 drop, which is the caller's SP+16. S3
    // keeps the table index A0, S2/S0 the range A1..A2, and S4/S1 the range A3..fifth.
    c.SP -= 0x38;
    memory.WriteU32((uint)(c.SP + 36), c.S1);
    c.S1 = memory.ReadU32((uint)(c.SP + 72));
    memory.WriteU32((uint)(c.SP + 44), c.S3);
    c.S3 = c.A0;
    memory.WriteU32((uint)(c.SP + 40), c.S2);
    c.S2 = c.A1;
    memory.WriteU32((uint)(c.SP + 32), c.S0);
    c.S0 = c.A2;
    memory.WriteU32((uint)(c.SP + 48), c.S4);
    memory.WriteU32((uint)(c.SP + 52), c.RA);
    c.S4 = c.A3;
    c.RA = 0x8007A964;
    // V0 from func_800A43B8 is reduced modulo (A2 - A1), both sign-extended from 16 bits, and the
    // remainder is added to A1 to give S2. For example, A1 = 10, A2 = 30 and V0 = 47 give 47 % 20
    // = 7, so S2 = 17. On a zero span no division runs and HI is used as it stands.
    func_800A43B8(c, m);
    c.S2 = c.S2 << 16;
    c.S2 = (uint)((int)c.S2 >> 16);
    c.S0 = c.S0 << 16;
    c.S0 = (uint)((int)c.S0 >> 16);
    c.S0 = c.S0 - c.S2;
    if (c.S0 != 0) {
        if (c.V0 == 0x80000000 && c.S0 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
        else { int q = (int)c.V0 / (int)c.S0, rem = (int)c.V0 % (int)c.S0; c.LO = unchecked((uint)q); c.HI = unchecked((uint)rem); }
    }
    c.V1 = c.HI;
    c.V0 = 0x800E0000;
    c.V0 = c.V0 + 0x11E0;
    // Selects entry (A0 & 0xFFF) of the table of signed halfword pairs at 0x800E11E0. Each half is
    // multiplied by S2 and arithmetic-shifted right by 12.
    c.S3 = c.S3 & 0xFFF;
    c.S3 = c.S3 << 2;
    c.S3 = c.S3 + c.V0;
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S3 + 0));
    c.S2 = c.S2 + c.V1;
    long prod_ = (long)(int)c.V0 * (long)(int)c.S2; c.LO = unchecked((uint)prod_); c.HI = unchecked((uint)(prod_ >> 32));
    // X at SP+16 = the word at +36 of the structure addressed by 0x1F8000A4, plus entry[0]*S2 >>
    // 12.
    c.V0 = 0x1F800000;
    c.V0 = memory.ReadU32((uint)(c.V0 + 164));
    c.V0 = memory.ReadU32((uint)(c.V0 + 36));
    c.V1 = c.LO;
    c.V1 = (uint)((int)c.V1 >> 12);
    c.V0 = c.V0 + c.V1;
    memory.WriteU32((uint)(c.SP + 16), c.V0);
    // A second value from func_800A43B8 gives Y at SP+20: the negation of (A3 + remainder modulo
    // (fifth - A3)), with the same zero-span behaviour.
    c.RA = 0x8007A9C4;
    func_800A43B8(c, m);
    c.S1 = c.S1 << 16;
    c.S1 = (uint)((int)c.S1 >> 16);
    c.S4 = c.S4 << 16;
    c.S4 = (uint)((int)c.S4 >> 16);
    c.S1 = c.S1 - c.S4;
    if (c.S1 != 0) {
        if (c.V0 == 0x80000000 && c.S1 == 0xFFFFFFFF) { c.LO = 0x80000000; c.HI = 0; }
        else { int q = (int)c.V0 / (int)c.S1, rem = (int)c.V0 % (int)c.S1; c.LO = unchecked((uint)q); c.HI = unchecked((uint)rem); }
    }
    c.V1 = c.HI;
    c.V1 = c.V1 + c.S4;
    c.V1 = 0 - c.V1;
    memory.WriteU32((uint)(c.SP + 20), c.V1);
    // Z at SP+24 = the word at +44, plus entry[1]*S2 >> 12, reusing the same S2.
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.S3 + 2));
    long prod__1 = (long)(int)c.V0 * (long)(int)c.S2; c.LO = unchecked((uint)prod__1); c.HI = unchecked((uint)(prod__1 >> 32));
    c.A0 = 0x0;
    c.A1 = c.SP + 16;
    c.V0 = 0x1F800000;
    c.V0 = memory.ReadU32((uint)(c.V0 + 164));
    c.A2 = c.A0;
    c.V0 = memory.ReadU32((uint)(c.V0 + 44));
    c.V1 = c.LO;
    c.V1 = (uint)((int)c.V1 >> 12);
    c.V0 = c.V0 + c.V1;
    memory.WriteU32((uint)(c.SP + 24), c.V0);
    // func_800361B4 receives A0 = 0, A1 = the X, Y, Z triple and A2 = 0. A zero result makes this
    // method return 0 and write nothing.
    c.RA = 0x8007AA28;
    func_800361B4(c, m);
    if (c.V0 != 0) {
        // On a non-zero result, the signed halfword at its +16 is added to Y. X, Y and Z are then
        // stored at +8, +12 and +16 of the buffer held in the structure's +140 field, and the
        // method returns 1.
        c.V1 = (uint)(short)memory.ReadU16((uint)(c.V0 + 16));
        c.V0 = memory.ReadU32((uint)(c.SP + 20));
        c.A0 = 0x1F800000;
        c.A0 = memory.ReadU32((uint)(c.A0 + 164));
        c.V0 = c.V0 + c.V1;
        memory.WriteU32((uint)(c.SP + 20), c.V0);
        c.V1 = memory.ReadU32((uint)(c.A0 + 140));
        c.V0 = memory.ReadU32((uint)(c.SP + 16));
        memory.WriteU32((uint)(c.V1 + 8), c.V0);
        c.V1 = memory.ReadU32((uint)(c.A0 + 140));
        c.V0 = memory.ReadU32((uint)(c.SP + 20));
        memory.WriteU32((uint)(c.V1 + 12), c.V0);
        c.A0 = memory.ReadU32((uint)(c.A0 + 140));
        c.V1 = memory.ReadU32((uint)(c.SP + 24));
        c.V0 = 0x1;
        memory.WriteU32((uint)(c.A0 + 16), c.V1);
    } else {
        c.V0 = 0x0;
    }
    c.RA = memory.ReadU32((uint)(c.SP + 52));
    c.S4 = memory.ReadU32((uint)(c.SP + 48));
    c.S3 = memory.ReadU32((uint)(c.SP + 44));
    c.S2 = memory.ReadU32((uint)(c.SP + 40));
    c.S1 = memory.ReadU32((uint)(c.SP + 36));
    c.S0 = memory.ReadU32((uint)(c.SP + 32));
    c.SP = c.SP + 0x38;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007AAA0(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // A0 points at three words X, Y, Z; A1 is a squared-distance threshold; A2 and A3 are signed
    // 16-bit offsets. The triple is first copied into the +140 buffer at +8, and S0 keeps that
    // address for the rest of the call.
    c.SP = c.SP - 0x28;
    memory.WriteU32((uint)(c.SP + 20), c.S1);
    c.S1 = c.A0;
    memory.WriteU32((uint)(c.SP + 32), c.S4);
    c.S4 = c.A1;
    memory.WriteU32((uint)(c.SP + 28), c.S3);
    c.S3 = c.A2;
    memory.WriteU32((uint)(c.SP + 24), c.S2);
    c.S2 = c.A3;
    c.V0 = 0x1F800000;
    c.V0 = memory.ReadU32((uint)(c.V0 + 164));
    c.A0 = 0x0;
    memory.WriteU32((uint)(c.SP + 36), c.RA);
    memory.WriteU32((uint)(c.SP + 16), c.S0);
    c.V1 = memory.ReadU32((uint)(c.V0 + 140));
    c.V0 = memory.ReadU32((uint)(c.S1 + 0));
    c.A1 = c.S1;
    memory.WriteU32((uint)(c.V1 + 8), c.V0);
    c.V0 = memory.ReadU32((uint)(c.S1 + 4));
    c.S0 = c.V1 + 8;
    memory.WriteU32((uint)(c.S0 + 4), c.V0);
    c.V0 = memory.ReadU32((uint)(c.S1 + 8));
    c.A2 = c.A0;
    memory.WriteU32((uint)(c.S0 + 8), c.V0);
    c.RA = 0x8007AB04;
    // func_800361B4 reads the caller's triple (A1 = S1). When it returns zero, the copied Y stays
    // unchanged.
    func_800361B4(c, m);
    c.V1 = c.V0;
    if (c.V1 == 0) {
        c.V0 = c.S2 << 16;
    } else {
        // With h the signed halfword at result +16, Y becomes min(max(h - A3, Y), h - A2), checked
        // in that order, so the upper bound wins if the two bounds cross. For example, h = 100, A3
        // = 40, A2 = 10 and Y = 50 give max(60, 50) = 60, then min(60, 90) = 60.
        c.V0 = c.S2 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = (uint)(short)memory.ReadU16((uint)(c.V1 + 16));
        c.A0 = memory.ReadU32((uint)(c.S1 + 4));
        c.A2 = c.V1 - c.V0;
        c.V0 = c.S3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V1 - c.V0;
        c.V0 = (uint)((int)c.A2 < (int)c.A0 ? 1 : 0);
        if (c.V0 == 0) {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
            c.A2 = c.A0;
            c.V0 = (uint)((int)c.V1 < (int)c.A2 ? 1 : 0);
        }
        if (c.V0 != 0) {
            c.A2 = c.V1;
        }
        memory.WriteU32((uint)(c.S0 + 4), c.A2);
    }
    // Computes the squared distance from the buffer's X, Y, Z to the point at +36, +40, +44 of the
    // structure. Each square keeps only the low 32 bits of its 64-bit product.
    c.A0 = 0x1F800000;
    c.A0 = memory.ReadU32((uint)(c.A0 + 164));
    c.V0 = memory.ReadU32((uint)(c.S0 + 0));
    c.V1 = memory.ReadU32((uint)(c.A0 + 36));
    c.V0 = c.V0 - c.V1;
    long prod__2 = (long)(int)c.V0 * (long)(int)c.V0; c.LO = unchecked((uint)prod__2); c.HI = unchecked((uint)(prod__2 >> 32));
    c.V0 = memory.ReadU32((uint)(c.S0 + 4));
    c.V1 = memory.ReadU32((uint)(c.A0 + 40));
    c.A2 = c.LO;
    c.V0 = c.V0 - c.V1;
    long prod__3 = (long)(int)c.V0 * (long)(int)c.V0; c.LO = unchecked((uint)prod__3); c.HI = unchecked((uint)(prod__3 >> 32));
    c.V1 = memory.ReadU32((uint)(c.A0 + 44));
    c.V0 = memory.ReadU32((uint)(c.S0 + 8));
    c.A1 = c.LO;
    c.V0 = c.V0 - c.V1;
    long prod__4 = (long)(int)c.V0 * (long)(int)c.V0; c.LO = unchecked((uint)prod__4); c.HI = unchecked((uint)(prod__4 >> 32));
    c.RA = memory.ReadU32((uint)(c.SP + 36));
    c.S3 = memory.ReadU32((uint)(c.SP + 28));
    c.S2 = memory.ReadU32((uint)(c.SP + 24));
    c.S1 = memory.ReadU32((uint)(c.SP + 20));
    c.S0 = memory.ReadU32((uint)(c.SP + 16));
    // V0 = 1 only when A1 is below the sum, compared unsigned, so a sum at or under the threshold
    // returns 0.
    c.V0 = c.A2 + c.A1;
    c.V1 = c.LO;
    c.V0 = c.V0 + c.V1;
    c.V0 = (uint)(c.S4 < c.V0 ? 1 : 0);
    c.S4 = memory.ReadU32((uint)(c.SP + 32));
    c.SP = c.SP + 0x28;
}

[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8007ABCC(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    // Computes the same squared distance as func_8007AAA0, but for the triple already in the +140
    // buffer, such as one stored by func_8007A930 or func_8007AAA0.
    c.T0 = 0x1F800000;
    c.T0 = memory.ReadU32((uint)(c.T0 + 164));
    c.T2 = memory.ReadU32((uint)(c.T0 + 140));
    c.V1 = memory.ReadU32((uint)(c.T0 + 36));
    c.V0 = memory.ReadU32((uint)(c.T2 + 8));
    c.V0 = c.V0 - c.V1;
    long prod__5 = (long)(int)c.V0 * (long)(int)c.V0; c.LO = unchecked((uint)prod__5); c.HI = unchecked((uint)(prod__5 >> 32));
    c.T1 = c.T2 + 8;
    c.V0 = memory.ReadU32((uint)(c.T1 + 4));
    c.V1 = memory.ReadU32((uint)(c.T0 + 40));
    c.T5 = c.LO;
    c.V0 = c.V0 - c.V1;
    long prod__6 = (long)(int)c.V0 * (long)(int)c.V0; c.LO = unchecked((uint)prod__6); c.HI = unchecked((uint)(prod__6 >> 32));
    c.V1 = memory.ReadU32((uint)(c.T0 + 44));
    c.V0 = memory.ReadU32((uint)(c.T1 + 8));
    c.T4 = c.LO;
    c.V0 = c.V0 - c.V1;
    long prod__7 = (long)(int)c.V0 * (long)(int)c.V0; c.LO = unchecked((uint)prod__7); c.HI = unchecked((uint)(prod__7 >> 32));
    c.V1 = memory.ReadU32((uint)(c.T0 + 128));
    c.V0 = c.T5 + c.T4;
    c.T7 = c.LO;
    c.V0 = c.V0 + c.T7;
    // Returns 0 without writing anything unless A1 is below the squared distance (unsigned
    // compare).
    c.A1 = (c.A1 < c.V0) ? 1u : 0u;
    if (c.A1 != 0) {
        c.T3 = c.V1 + 8;
    } else {
        c.T3 = c.V1 + 8;
        c.V0 = 0x0;
        return;
    }
    // Copies the low 16 bits of X, Y and Z to halfwords +8, +10 and +12 of the block held in the
    // structure's +128 field; T3 is that block + 8.
    c.V0 = memory.ReadU16((uint)(c.T2 + 8));
    memory.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);
    c.V0 = memory.ReadU16((uint)(c.T1 + 4));
    memory.WriteU16((uint)(c.T3 + 2), (ushort)c.V0);
    c.V0 = memory.ReadU16((uint)(c.T1 + 8));
    memory.WriteU16((uint)(c.T3 + 4), (ushort)c.V0);
    // Clamps Y as in func_8007AAA0, but with h = the signed halfword at block +144: min(max(h -
    // A3, Y), h - A2).
    c.V1 = memory.ReadU32((uint)(c.T0 + 128));
    c.V0 = c.A3 << 16;
    c.V1 = (uint)(short)memory.ReadU16((uint)(c.V1 + 144));
    c.V0 = (uint)((int)c.V0 >> 16);
    c.A1 = c.V1 - c.V0;
    c.V0 = c.A2 << 16;
    c.V0 = (uint)((int)c.V0 >> 16);
    c.A2 = (uint)(short)memory.ReadU16((uint)(c.T3 + 2));
    c.V1 = c.V1 - c.V0;
    c.V0 = (uint)((int)c.A1 < (int)c.A2 ? 1 : 0);
    if (c.V0 == 0) {
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
    } else {
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
        c.A1 = c.A2;
        c.V0 = (uint)((int)c.V1 < (int)c.A1 ? 1 : 0);
    }
    if (c.V0 != 0) {
        c.A1 = c.V1;
    }
    memory.WriteU16((uint)(c.T3 + 2), (ushort)c.A1);
    // ORs bit 0x100 and the bits of A0 into the block's word at +0.
    c.V0 = memory.ReadU32((uint)(c.T0 + 128));
    c.V1 = memory.ReadU32((uint)(c.V0 + 0));
    c.V1 = c.V1 | 0x100;
    c.V1 = c.V1 | c.A0;
    memory.WriteU32((uint)(c.V0 + 0), c.V1);
    // Margin = the signed halfword at +46 of the object whose address is at structure +8, divided
    // by 16 rounding toward zero. Adding 15 before the shift handles negatives: -20 gives (-20 +
    // 15) >> 4 = -1, where -20 >> 4 alone would give -2.
    c.V0 = memory.ReadU32((uint)(c.T0 + 8));
    c.V0 = (uint)(short)memory.ReadU16((uint)(c.V0 + 46));
    if ((int)c.V0 >= 0) {
        c.A1 = (uint)((int)c.V0 >> 4);
    } else {
        c.A1 = (uint)((int)c.V0 >> 4);
        c.V0 = c.V0 + 15;
        c.A1 = (uint)((int)c.V0 >> 4);
    }
    // A clamped Y at or below the structure's +40 word minus the margin sets bit 0x10. A Y at or
    // above that word plus the margin sets 0x20. Between the two, neither bit is set. Returns 1.
    c.V1 = memory.ReadU32((uint)(c.T0 + 40));
    c.A0 = (uint)(short)memory.ReadU16((uint)(c.T3 + 2));
    c.V0 = c.V1 - c.A1;
    c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
    if (c.V0 == 0) {
        c.V1 = memory.ReadU32((uint)(c.T0 + 128));
        c.V0 = memory.ReadU32((uint)(c.V1 + 0));
        c.V0 = c.V0 | 0x10;
        memory.WriteU32((uint)(c.V1 + 0), c.V0);
    } else {
        c.V0 = c.V1 + c.A1;
        c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
        if (c.V0 == 0) {
            c.V1 = memory.ReadU32((uint)(c.T0 + 128));
            c.V0 = memory.ReadU32((uint)(c.V1 + 0));
            c.V0 = c.V0 | 0x20;
            memory.WriteU32((uint)(c.V1 + 0), c.V0);
        }
    }
    c.V0 = 0x1;
}

}
}
