/*
 * Two groups of routines work on guest memory through the shared register context. In the first
 * group, func_80056FA4 through func_800570B8 form one nested loop with several entry points. For
 * each 16-byte source record at A2, it averages two signed halfwords into a slot index. When that
 * index is at least 3 and below a limit read at 0x1F800000+142, it copies the record into a
 * 40-byte destination at A1 and links that destination into a word table. Counters A3, T7 and FP
 * then step through records, rows and groups until the limits in the bytes at S5 are reached, and
 * the registers saved in an 80-byte stack frame are restored. func_80057190 sizes and fills a
 * block from a descriptor and returns it, func_800574F0 advances that block once per call, and
 * func_80057104 sets a flag bit on objects referenced from 104-byte entries and then calls
 * func_800A42B4.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Numerics;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.UI;
using ZalriVel.UI.BigPicture;


namespace Recompiled;
public static partial class MediEvil_game {

/// <summary>
/// Loop head for one source record: works out the slot index in A0 and sends records with an index
/// of 0–2 straight to the pointer-advance tail.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80056FA4(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.V0 = (uint)(short)memory.ReadU16(c.A2 - 22);
    c.V1 = (uint)(short)memory.ReadU16(c.A2 - 6);
    c.V0 = c.V0 + c.V1;
    // Arithmetic shift gives the signed average, e.g. halfwords 10 and 20 sum to 30, giving A0 =
    // 15.
    c.A0 = (uint)((int)c.V0 >> 1);
    // The compare is unsigned, so a negative average such as -5 (0xFFFFFFFB) is not below 3; it
    // also fails the 16-bit limit test later, so the record is skipped.
    c.V0 = c.A0 < 3 ? 1u : 0u;
    if (c.V0 != 0) {
        func_80057088(c, m);
        return;
    }
    // func_80056FC8 reads its limit at V0+142, so V0 must hold this base before the call.
    c.V0 = 0x1F800000;
    func_80056FC8(c, m);
}

/// <summary>
/// Copies the current record and links it into the slot table when A0 is below the 16-bit limit,
/// then runs the shared tail that advances pointers and counters.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80056FC8(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU16(c.V0 + 142);
    c.V0 = c.A0 < c.V0 ? 1u : 0u;
    if (c.V0 == 0) {
        // The index becomes a byte offset into a table of 4-byte slots, e.g. index 15 becomes
        // offset 60; it is used only on the copy path.
        c.A0 = c.A0 << 2;
    } else {
        c.A0 = c.A0 << 2;
        // T1 is a second source pointer that moves in step with A2 and supplies the first
        // destination halfword.
        c.V0 = memory.ReadU16(c.T1);
        memory.WriteU16(c.A1 - 12, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A2 - 24);
        memory.WriteU16(c.A1 - 10, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A2 - 10);
        memory.WriteU16(c.A1 - 4, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A2 - 8);
        memory.WriteU16(c.A1 - 2, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A2 - 18);
        memory.WriteU16(c.A1 + 4, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A2 - 16);
        memory.WriteU16(c.A1 + 6, (ushort)c.V0);
        c.V0 = memory.ReadU16(c.A2 - 2);
        memory.WriteU16(c.A1 + 12, (ushort)c.V0);
        // A word kept in the caller's stack frame at SP+32 is stored into every destination at
        // A1-16.
        c.V0 = memory.ReadU32(c.SP + 32);
        c.V1 = memory.ReadU16(c.A2);
        // The low bytes of T4 and T5 are each written to two destination fields.
        memory.WriteU8(c.A1 + 8, (byte)c.T4);
        memory.WriteU8(c.A1 - 8, (byte)c.T4);
        memory.WriteU8(c.A1 + 16, (byte)c.T5);
        memory.WriteU8(c.A1 + 0, (byte)c.T5);
        memory.WriteU32(c.A1 - 16, c.V0);
        c.V0 = 0x1F800000;
        // The slot table's base pointer sits at 0x1F800000+156; A0 then becomes the address of the
        // chosen slot.
        c.V0 = memory.ReadU32(c.V0 + 156);
        memory.WriteU16(c.A1 + 14, (ushort)c.V1);
        // Splice: the destination word at T0 keeps its T6 bits and takes the slot's T3 bits. The
        // slot then keeps its T6 bits and takes T0's address under T3, placing the new destination
        // ahead of the slot's earlier contents. The slot must be read before it is rewritten.
        c.V1 = memory.ReadU32(c.T0);
        c.A0 = c.A0 + c.V0;
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = c.V1 & c.T6;
        c.V0 = c.V0 & c.T3;
        c.V1 = c.V1 | c.V0;
        memory.WriteU32(c.T0, c.V1);
        c.V0 = memory.ReadU32(c.A0);
        c.V1 = c.T0 & c.T3;
        c.V0 = c.V0 & c.T6;
        c.V0 = c.V0 | c.V1;
        memory.WriteU32(c.A0, c.V0);
    }
    // Strides: 16 bytes per source record (A2, T1) and 40 bytes per destination record (A1, T0).
    c.A2 = c.A2 + 16;
    c.T1 = c.T1 + 16;
    c.A1 = c.A1 + 40;
    c.T0 = c.T0 + 40;
    c.V0 = c.A3;
    // A3 counts the records still to process: with A3 = 2 here, two more passes run, and the loop
    // leaves with A3 wrapped to 0xFFFFFFFF.
    if (c.V0 != 0) {
        c.A3 = c.A3 - 1;
        func_80056FA4(c, m);
        return;
    }
    c.A3 = c.A3 - 1;
    // T7 counts rows against the byte at S5+1. Between rows T1 gets an extra 16 bytes, and
    // func_80056EF4 takes over.
    c.V0 = memory.ReadU8(c.S5 + 1);
    c.T7 = c.T7 + 1;
    c.V0 = c.T7 < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.T1 = c.T1 + 16;
        func_80056EF4(c, m);
        return;
    }
    c.T1 = c.T1 + 16;
    // FP counts groups against the byte at S5+0, and T2 and S7 each move 104 bytes per group
    // before func_80056EC0 continues.
    c.FP = c.FP + 1;
    c.T2 = c.T2 + 104;
    c.V0 = memory.ReadU8(c.S5 + 0);
    c.V0 = c.FP < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.S7 = c.S7 + 104;
        func_80056EC0(c, m);
        return;
    }
    c.S7 = c.S7 + 104;
    // All counters are done: the callee-saved registers and RA are reloaded from the 80-byte
    // frame, which is then released.
    c.RA = memory.ReadU32(c.SP + 76);
    c.FP = memory.ReadU32(c.SP + 72);
    c.S7 = memory.ReadU32(c.SP + 68);
    c.S6 = memory.ReadU32(c.SP + 64);
    c.S5 = memory.ReadU32(c.SP + 60);
    c.S4 = memory.ReadU32(c.SP + 56);
    c.S3 = memory.ReadU32(c.SP + 52);
    c.S2 = memory.ReadU32(c.SP + 48);
    c.S1 = memory.ReadU32(c.SP + 44);
    c.S0 = memory.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

/// <summary>
/// Tail entry for a skipped record: the same pointer and counter steps as func_80056FC8, without
/// the copy or the table link.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80057088(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.A2 = c.A2 + 16;
    c.T1 = c.T1 + 16;
    c.A1 = c.A1 + 40;
    c.T0 = c.T0 + 40;
    c.V0 = c.A3;
    if (c.V0 != 0) {
        c.A3 = c.A3 - 1;
        func_80056FA4(c, m);
        return;
    }
    c.A3 = c.A3 - 1;
    c.V0 = memory.ReadU8(c.S5 + 1);
    c.T7 = c.T7 + 1;
    c.V0 = c.T7 < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.T1 = c.T1 + 16;
        func_80056EF4(c, m);
        return;
    }
    c.T1 = c.T1 + 16;
    c.FP = c.FP + 1;
    c.T2 = c.T2 + 104;
    c.V0 = memory.ReadU8(c.S5 + 0);
    c.V0 = c.FP < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.S7 = c.S7 + 104;
        func_80056EC0(c, m);
        return;
    }
    c.S7 = c.S7 + 104;
    c.RA = memory.ReadU32(c.SP + 76);
    c.FP = memory.ReadU32(c.SP + 72);
    c.S7 = memory.ReadU32(c.SP + 68);
    c.S6 = memory.ReadU32(c.SP + 64);
    c.S5 = memory.ReadU32(c.SP + 60);
    c.S4 = memory.ReadU32(c.SP + 56);
    c.S3 = memory.ReadU32(c.SP + 52);
    c.S2 = memory.ReadU32(c.SP + 48);
    c.S1 = memory.ReadU32(c.SP + 44);
    c.S0 = memory.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

/// <summary>
/// Tail entry starting at the row step; it leaves A2, A1, T0 and A3 untouched.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800570A4(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.V0 = memory.ReadU8(c.S5 + 1);
    c.T7 = c.T7 + 1;
    c.V0 = c.T7 < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.T1 = c.T1 + 16;
        func_80056EF4(c, m);
        return;
    }
    c.T1 = c.T1 + 16;
    c.FP = c.FP + 1;
    c.T2 = c.T2 + 104;
    c.V0 = memory.ReadU8(c.S5 + 0);
    c.V0 = c.FP < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.S7 = c.S7 + 104;
        func_80056EC0(c, m);
        return;
    }
    c.S7 = c.S7 + 104;
    c.RA = memory.ReadU32(c.SP + 76);
    c.FP = memory.ReadU32(c.SP + 72);
    c.S7 = memory.ReadU32(c.SP + 68);
    c.S6 = memory.ReadU32(c.SP + 64);
    c.S5 = memory.ReadU32(c.SP + 60);
    c.S4 = memory.ReadU32(c.SP + 56);
    c.S3 = memory.ReadU32(c.SP + 52);
    c.S2 = memory.ReadU32(c.SP + 48);
    c.S1 = memory.ReadU32(c.SP + 44);
    c.S0 = memory.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

/// <summary>
/// Tail entry starting at the group step; only FP, T2 and S7 change before the frame is restored.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800570B8(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.FP = c.FP + 1;
    c.T2 = c.T2 + 104;
    c.V0 = memory.ReadU8(c.S5 + 0);
    c.V0 = c.FP < c.V0 ? 1u : 0u;
    if (c.V0 != 0) {
        c.S7 = c.S7 + 104;
        func_80056EC0(c, m);
        return;
    }
    c.S7 = c.S7 + 104;
    c.RA = memory.ReadU32(c.SP + 76);
    c.FP = memory.ReadU32(c.SP + 72);
    c.S7 = memory.ReadU32(c.SP + 68);
    c.S6 = memory.ReadU32(c.SP + 64);
    c.S5 = memory.ReadU32(c.SP + 60);
    c.S4 = memory.ReadU32(c.SP + 56);
    c.S3 = memory.ReadU32(c.SP + 52);
    c.S2 = memory.ReadU32(c.SP + 48);
    c.S1 = memory.ReadU32(c.SP + 44);
    c.S0 = memory.ReadU32(c.SP + 40);
    c.SP = c.SP + 80;
}

/// <summary>
/// For each of the count entries given by the byte at A0+0, follows two pointers per entry and sets
/// bit 0x100 in the halfword at offset 10 of each non-null target. It then calls func_800A42B4 with
/// A0 unchanged.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80057104(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.SP = c.SP - 24;
    memory.WriteU32(c.SP + 16, c.RA);
    c.V0 = memory.ReadU8(c.A0 + 0);
    // With a count of zero the loops are skipped, but func_800A42B4 is still called.
    if (c.V0 == 0) {
        c.A3 = 0;
    } else {
        c.A3 = 0;
        c.A2 = c.A3;
        while (true) {
            Interrupts.Poll(c, memory);
            c.A1 = 0;
            do {
                Interrupts.Poll(c, memory);
                // Pointer address = word at A0+32, plus entry index × 104, plus pointer index × 4,
                // plus 32; e.g. entry 1, pointer 1 is base+140.
                c.V0 = memory.ReadU32(c.A0 + 32);
                c.V1 = c.A1 << 2;
                c.V0 = c.A2 + c.V0;
                c.V0 = c.V0 + c.V1;
                c.V1 = memory.ReadU32(c.V0 + 32);
                // Null pointers are passed over without a write.
                if (c.V1 != 0) {
                    c.V0 = memory.ReadU16(c.V1 + 10);
                    c.V0 = c.V0 | 0x100;
                    memory.WriteU16(c.V1 + 10, (ushort)c.V0);
                }
                c.A1 = c.A1 + 1;
                c.V0 = c.A1 < 2 ? 1u : 0u;
            } while (c.V0 != 0);
            // The count is read again on every pass, so a change to it during the loop changes how
            // many passes run.
            c.V0 = memory.ReadU8(c.A0 + 0);
            c.A3 = c.A3 + 1;
            c.V0 = c.A3 < c.V0 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.A2 = c.A2 + 104;
        }
        c.A2 = c.A2 + 104;
    }
    c.RA = 0x80057180;
    func_800A42B4(c, m);
    c.RA = memory.ReadU32(c.SP + 16);
    c.SP = c.SP + 24;
}

/// <summary>
/// Builds a block from the descriptor in A0 and the three pointers in A1–A3, and returns it in V0.
/// With n as the byte at descriptor+0, the block is 204 + 10(n+2) + 56n bytes.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80057190(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.SP = c.SP - 48;
    memory.WriteU32(c.SP + 32, c.S4);
    c.S4 = c.A0;
    memory.WriteU32(c.SP + 28, c.S3);
    c.S3 = c.A1;
    memory.WriteU32(c.SP + 16, c.S0);
    c.S0 = c.A2;
    memory.WriteU32(c.SP + 20, c.S1);
    c.S1 = c.A3;
    memory.WriteU32(c.SP + 40, c.RA);
    memory.WriteU32(c.SP + 36, c.S5);
    memory.WriteU32(c.SP + 24, c.S2);
    // Size trace: n = 1 gives 204 + 24 + 6 + 56 = 290, and n = 0 gives 224.
    c.V0 = memory.ReadU8(c.S4);
    c.A1 = 0;
    c.V1 = c.V0 + 2;
    c.A0 = c.V1 << 3;
    c.A0 = c.A0 + 204;
    c.V1 = c.V1 << 1;
    c.A0 = c.A0 + c.V1;
    c.V1 = c.V0 << 1;
    c.V0 = c.V0 << 4;
    c.V0 = c.V0 - c.V1;
    c.V0 = c.V0 << 2;
    c.A0 = c.A0 + c.V0;
    c.RA = 0x800571F4;
    // func_800A403C is called with the size and 0, and its result in V0 becomes the block base S2.
    func_800A403C(c, m);
    c.S2 = c.V0;
    c.A0 = c.S2;
    // Three regions follow the 204-byte header: n+2 entries of 8 bytes (pointer at +112), n+2
    // halfwords (+116), and 2n records of 28 bytes (+120).
    c.V1 = c.S2 + 204;
    memory.WriteU32(c.S2 + 112, c.V1);
    c.V0 = memory.ReadU8(c.S4);
    c.A1 = c.S4;
    c.V0 = c.V0 << 3;
    c.V0 = c.V0 + 16;
    c.V1 = c.V1 + c.V0;
    memory.WriteU32(c.S2 + 116, c.V1);
    c.V0 = memory.ReadU8(c.S4);
    c.A2 = 28;
    c.V0 = c.V0 << 1;
    c.V0 = c.V0 + 4;
    c.V1 = c.V1 + c.V0;
    memory.WriteU32(c.S2 + 120, c.V1);
    c.RA = 0x80057238;
    // func_800234C4 is called with the block, the descriptor and 28.
    func_800234C4(c, m);
    c.A0 = c.S0;
    // The countdown at +28 starts at 0, so the first func_800574F0 call underflows it and takes
    // the reload path at once.
    memory.WriteU16(c.S2 + 28, (ushort)0);
    c.V0 = memory.ReadU16(c.S4 + 6);
    c.A1 = c.S2 + 36;
    memory.WriteU16(c.S2 + 30, (ushort)c.V0);
    c.V1 = memory.ReadU16(c.S4 + 8);
    c.V0 = 1;
    // The two ring indices start one apart: +34 = 1, +35 = 0.
    memory.WriteU8(c.S2 + 34, (byte)c.V0);
    memory.WriteU8(c.S2 + 35, (byte)0);
    memory.WriteU16(c.S2 + 32, (ushort)c.V1);
    c.RA = 0x80057264;
    // func_800A7A3C is called with the third argument and the block's +36 area.
    func_800A7A3C(c, m);
    // Three words from A1, six bytes from A2 and three words from A3 are copied to +56, +68 and
    // +76.
    c.V0 = memory.ReadU32(c.S3 + 0);
    memory.WriteU32(c.S2 + 56, c.V0);
    c.V0 = memory.ReadU32(c.S3 + 4);
    memory.WriteU32(c.S2 + 60, c.V0);
    c.V0 = memory.ReadU32(c.S3 + 8);
    memory.WriteU32(c.S2 + 64, c.V0);
    c.V0 = memory.ReadU32(c.S0 + 0);
    memory.WriteU32(c.S2 + 68, c.V0);
    c.V0 = memory.ReadU16(c.S0 + 4);
    memory.WriteU16(c.S2 + 72, (ushort)c.V0);
    c.V0 = memory.ReadU32(c.S1 + 0);
    memory.WriteU32(c.S2 + 76, c.V0);
    c.V0 = memory.ReadU32(c.S1 + 4);
    memory.WriteU32(c.S2 + 80, c.V0);
    c.V0 = memory.ReadU32(c.S1 + 8);
    memory.WriteU32(c.S2 + 84, c.V0);
    // Each signed halfword at descriptor+12/14/16 is multiplied by the word at +20, and only the
    // low 32 bits are kept, e.g. -3 × 100 = -300.
    c.V1 = (uint)(short)memory.ReadU16(c.S4 + 12);
    c.V0 = memory.ReadU32(c.S4 + 20);
    var product1 = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product1;
    c.HI = (uint)((product1) >> 32);
    c.T0 = c.LO;
    memory.WriteU32(c.S2 + 92, c.T0);
    c.V1 = (uint)(short)memory.ReadU16(c.S4 + 14);
    c.V0 = memory.ReadU32(c.S4 + 20);
    var product2 = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product2;
    c.HI = (uint)((product2) >> 32);
    c.T0 = c.LO;
    memory.WriteU32(c.S2 + 96, c.T0);
    c.V1 = (uint)(short)memory.ReadU16(c.S4 + 16);
    c.V0 = memory.ReadU32(c.S4 + 20);
    var product3 = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product3;
    c.HI = (uint)((product3) >> 32);
    c.T0 = c.LO;
    memory.WriteU32(c.S2 + 100, c.T0);
    c.V0 = memory.ReadU32(c.S4 + 20);
    c.A1 = 0;
    memory.WriteU32(c.S2 + 108, c.V0);
    c.A2 = memory.ReadU8(c.S4 + 0);
    c.A0 = memory.ReadU32(c.S2 + 116);
    c.A2 = c.A2 + 2;
    c.A2 = c.A2 << 1;
    c.RA = 0x8005732C;
    // func_8002348C is called with the halfword array, 0, and its byte length (n+2)×2.
    func_8002348C(c, m);
    c.V0 = memory.ReadU8(c.S4 + 0);
    c.V0 = c.V0 + 2;
    if (c.V0 == 0) {
        c.S1 = 0;
    } else {
        c.S1 = 0;
        c.A0 = c.S1 << 3;
        // Each of the n+2 entries of 8 bytes gets the low halfwords of the three words at A1.
        while (true) {
            Interrupts.Poll(c, memory);
            c.V0 = memory.ReadU32(c.S2 + 112);
            c.V1 = memory.ReadU16(c.S3 + 0);
            c.V0 = c.A0 + c.V0;
            memory.WriteU16(c.V0, (ushort)c.V1);
            c.V0 = memory.ReadU32(c.S2 + 112);
            c.V1 = memory.ReadU16(c.S3 + 4);
            c.V0 = c.A0 + c.V0;
            memory.WriteU16(c.V0 + 2, (ushort)c.V1);
            c.V0 = memory.ReadU32(c.S2 + 112);
            c.V1 = memory.ReadU16(c.S3 + 8);
            c.A0 = c.A0 + c.V0;
            memory.WriteU16(c.A0 + 4, (ushort)c.V1);
            c.V0 = memory.ReadU8(c.S4 + 0);
            c.S1 = c.S1 + 1;
            c.V0 = c.V0 + 2;
            c.V0 = (int)c.S1 < (int)c.V0 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.A0 = c.S1 << 3;
        }
        c.A0 = c.S1 << 3;
    }
    // The 2n records of 28 bytes are set up here; with n = 0 none are.
    c.V0 = memory.ReadU8(c.S4 + 0);
    c.S3 = memory.ReadU32(c.S2 + 120);
    if (c.V0 == 0) {
        c.S1 = 0;
    } else {
        c.S1 = 0;
        c.S5 = 1;
        c.S0 = c.S3 + 14;
        while (true) {
            Interrupts.Poll(c, memory);
            // This word is written before func_800A4CBC and overwritten with a different value
            // after it.
            c.V0 = 0xE1000000;
            c.V0 = c.V0 | 0x200;
            c.A0 = c.S3;
            c.A1 = c.S3 + 8;
            memory.WriteU32(c.S0 - 10, c.V0);
            c.V0 = 4;
            memory.WriteU8(c.S0 - 3, (byte)c.V0);
            c.V0 = 0x50;
            memory.WriteU8(c.S0 - 11, (byte)c.S5);
            memory.WriteU8(c.S0 + 1, (byte)c.V0);
            c.RA = 0x800573D0;
            // func_800A4CBC is called with the record and record+8.
            func_800A4CBC(c, m);
            c.V1 = 0xE1000000;
            c.V1 = c.V1 | 0x220;
            c.S1 = c.S1 + 1;
            // This byte is read only after the call, so OR-ing in 2 keeps whatever the call left
            // in it.
            c.V0 = memory.ReadU8(c.S0 + 1);
            c.S3 = c.S3 + 28;
            memory.WriteU32(c.S0 - 10, c.V1);
            memory.WriteU8(c.S0 + 6, (byte)0);
            memory.WriteU8(c.S0 - 2, (byte)0);
            memory.WriteU8(c.S0 + 7, (byte)0);
            memory.WriteU8(c.S0 - 1, (byte)0);
            memory.WriteU8(c.S0 + 8, (byte)0);
            memory.WriteU8(c.S0 + 0, (byte)0);
            c.V0 = c.V0 | 0x2;
            memory.WriteU8(c.S0 + 1, (byte)c.V0);
            c.V0 = memory.ReadU8(c.S4 + 0);
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.S1 < (int)c.V0 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.S0 = c.S0 + 28;
        }
        c.S0 = c.S0 + 28;
    }
    // When the word at descriptor+24 is non-null, two 40-byte records starting near block+127 are
    // filled from the structure it points to.
    c.V0 = memory.ReadU32(c.S4 + 24);
    if (c.V0 == 0) {
        c.S1 = 0;
    } else {
        c.S1 = 0;
        c.A1 = 9;
        c.A0 = 46;
        c.V1 = c.S2 + 146;
        while (true) {
            Interrupts.Poll(c, memory);
            memory.WriteU8(c.V1 - 19, (byte)c.A1);
            memory.WriteU8(c.V1 - 15, (byte)c.A0);
            memory.WriteU8(c.V1 - 18, (byte)0);
            memory.WriteU8(c.V1 - 17, (byte)0);
            memory.WriteU8(c.V1 - 16, (byte)0);
            c.V0 = memory.ReadU32(c.S4 + 24);
            c.V0 = memory.ReadU32(c.V0 + 4);
            memory.WriteU32(c.V1 - 10, c.V0);
            c.V0 = memory.ReadU32(c.S4 + 24);
            c.V0 = memory.ReadU32(c.V0 + 8);
            memory.WriteU32(c.V1 - 2, c.V0);
            c.V0 = memory.ReadU32(c.S4 + 24);
            c.V0 = memory.ReadU16(c.V0 + 12);
            memory.WriteU16(c.V1 + 6, (ushort)c.V0);
            c.V0 = memory.ReadU32(c.S4 + 24);
            c.V0 = memory.ReadU16(c.V0 + 14);
            memory.WriteU16(c.V1 + 14, (ushort)c.V0);
            c.V0 = memory.ReadU32(c.S4 + 24);
            c.V0 = memory.ReadU16(c.V0 + 10);
            c.S1 = c.S1 + 1;
            // The copied halfword keeps only the bits in 0x19F and always has 0x20 set.
            c.V0 = c.V0 & 0x19F;
            c.V0 = c.V0 | 0x20;
            memory.WriteU16(c.V1 - 0, (ushort)c.V0);
            c.V0 = (int)c.S1 < 2 ? 1u : 0u;
            if (c.V0 == 0) break;
            c.V1 = c.V1 + 40;
        }
        c.V1 = c.V1 + 40;
    }
    // The block base is returned in V0.
    c.V0 = c.S2;
    c.RA = memory.ReadU32(c.SP + 40);
    c.S5 = memory.ReadU32(c.SP + 36);
    c.S4 = memory.ReadU32(c.SP + 32);
    c.S3 = memory.ReadU32(c.SP + 28);
    c.S2 = memory.ReadU32(c.SP + 24);
    c.S1 = memory.ReadU32(c.SP + 20);
    c.S0 = memory.ReadU32(c.SP + 16);
    c.SP = c.SP + 48;
}

/// <summary>
/// Per-call update of a block built by func_80057190. It runs a reload countdown that steps two
/// ring indices, calls func_8003C2B0, adds scaled values to the three position words, records the
/// position at the head index, and ages the halfword array.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800574F0(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
    c.SP = c.SP - 40;
    memory.WriteU32(c.SP + 24, c.S0);
    c.S0 = c.A0;
    memory.WriteU32(c.SP + 32, c.S2);
    c.S2 = c.S0 + 36;
    memory.WriteU32(c.SP + 28, c.S1);
    c.S1 = c.S0 + 56;
    memory.WriteU32(c.SP + 36, c.RA);
    // The countdown at +28 is decremented, and only the step that takes it below zero (read as a
    // signed 16-bit value) reloads it from the byte at +1 and moves the rings.
    c.V0 = memory.ReadU16(c.S0 + 28);
    c.V0 = c.V0 - 1;
    memory.WriteU16(c.S0 + 28, (ushort)c.V0);
    c.V0 = c.V0 << 16;
    if ((int)c.V0 >= 0) {
        c.A2 = c.S0 + 76;
    } else {
        c.A2 = c.S0 + 76;
        c.V0 = memory.ReadU8(c.S0 + 1);
        c.V1 = memory.ReadU8(c.S0 + 34);
        memory.WriteU16(c.S0 + 28, (ushort)c.V0);
        c.V0 = memory.ReadU8(c.S0 + 0);
        c.V1 = c.V1 + 1;
        memory.WriteU8(c.S0 + 34, (byte)c.V1);
        c.V1 = c.V1 & 0xFF;
        c.V0 = c.V0 + 2;
        // Each index wraps at n+2; with n = 1 the index cycles 0, 1, 2, 0.
        if (c.V1 == c.V0) {
            memory.WriteU8(c.S0 + 34, (byte)0);
        }
        c.V1 = memory.ReadU8(c.S0 + 35);
        c.V0 = memory.ReadU8(c.S0 + 0);
        c.V1 = c.V1 + 1;
        memory.WriteU8(c.S0 + 35, (byte)c.V1);
        c.V1 = c.V1 & 0xFF;
        c.V0 = c.V0 + 2;
        if (c.V1 == c.V0) {
            memory.WriteU8(c.S0 + 35, (byte)0);
        }
        // The halfword at +4 is stored into the halfword array at the new head index.
        c.V0 = memory.ReadU8(c.S0 + 34);
        c.V1 = memory.ReadU32(c.S0 + 116);
        c.A0 = memory.ReadU16(c.S0 + 4);
        c.V0 = c.V0 << 1;
        c.V0 = c.V0 + c.V1;
        memory.WriteU16(c.V0 + 0, (ushort)c.A0);
    }
    c.A0 = c.S0 + 36;
    // func_8003C2B0 gets +36, +68 and +76 in A0–A2, and the halfword at +30 as a fifth argument on
    // the stack at SP+16.
    c.A3 = memory.ReadU16(c.S0 + 30);
    c.A1 = c.S0 + 68;
    memory.WriteU32(c.SP + 16, c.A3);
    c.RA = 0x800575A8;
    func_8003C2B0(c, m);
    // Each position word gains (signed halfword × scale at +32) >> 12, e.g. 4096 × 2 = 8192, which
    // adds 2.
    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 4);
    c.V0 = memory.ReadU16(c.S0 + 32);
    var product1 = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product1;
    c.HI = (uint)((product1) >> 32);
    c.V0 = memory.ReadU32(c.S1 + 0);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    memory.WriteU32(c.S1 + 0, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 10);
    c.V0 = memory.ReadU16(c.S0 + 32);
    var product2 = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product2;
    c.HI = (uint)((product2) >> 32);
    c.V0 = memory.ReadU32(c.S1 + 4);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    memory.WriteU32(c.S1 + 4, c.V0);
    c.V1 = (uint)(short)memory.ReadU16(c.S2 + 16);
    c.V0 = memory.ReadU16(c.S0 + 32);
    var product3 = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product3;
    c.HI = (uint)((product3) >> 32);
    // The low halfword of the first position word is taken after it is updated, so the stored
    // entry holds the new value.
    c.A0 = memory.ReadU16(c.S1 + 0);
    c.V0 = memory.ReadU32(c.S1 + 8);
    c.T0 = c.LO;
    c.V1 = (uint)((int)c.T0 >> 12);
    c.V0 = c.V0 + c.V1;
    memory.WriteU32(c.S1 + 8, c.V0);
    // The three low halfwords of the position go into the 8-byte entry at the head index.
    c.V0 = memory.ReadU8(c.S0 + 34);
    c.V1 = memory.ReadU32(c.S0 + 112);
    c.V0 = c.V0 << 3;
    c.V1 = c.V1 + c.V0;
    memory.WriteU16(c.V1 + 0, (ushort)c.A0);
    c.V0 = memory.ReadU16(c.S1 + 4);
    memory.WriteU16(c.V1 + 2, (ushort)c.V0);
    c.V0 = memory.ReadU16(c.S1 + 8);
    memory.WriteU16(c.V1 + 4, (ushort)c.V0);
    c.V0 = memory.ReadU8(c.S0 + 0);
    c.V0 = c.V0 + 2;
    if (c.V0 == 0) {
        c.A1 = 0;
    } else {
        c.A1 = 0;
        // Every nonzero entry in the halfword array drops by one, and entries at zero stay at
        // zero.
        do {
            Interrupts.Poll(c, memory);
            c.V0 = memory.ReadU32(c.S0 + 116);
            c.V1 = c.A1 << 1;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 0);
            c.A0 = memory.ReadU16(c.V1 + 0);
            if (c.V0 == 0) {
                c.V0 = c.A0 - 1;
            } else {
                c.V0 = c.A0 - 1;
                memory.WriteU16(c.V1 + 0, (ushort)c.V0);
            }
            c.V0 = memory.ReadU8(c.S0 + 0);
            c.A1 = c.A1 + 1;
            c.V0 = c.V0 + 2;
            c.V0 = (int)c.A1 < (int)c.V0 ? 1u : 0u;
        } while (c.V0 != 0);
    }
    // S0–S2 and RA are restored, and the 40-byte frame is released.
    c.RA = memory.ReadU32(c.SP + 36);
    c.S2 = memory.ReadU32(c.SP + 32);
    c.S1 = memory.ReadU32(c.SP + 28);
    c.S0 = memory.ReadU32(c.SP + 24);
    c.SP = c.SP + 40;
}

}
