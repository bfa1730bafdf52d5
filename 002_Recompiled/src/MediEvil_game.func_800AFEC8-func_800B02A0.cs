/*
 * Implements game routines that work on a CpuContext register set and PlayStation memory: a call
 * forwarder that packs its register arguments into a list on the stack, a string comparison, a 3x3
 * matrix product on the GTE, and three loops that project, cull, light and depth-sort triangles or
 * quads into draw packets linked into an ordering table. Every routine takes arguments in A0–A3
 * and any stack slots, returns through V0, and leaves SP where it found it. func_800B02A0 repeats
 * the quad loop of func_800B0240 but has no setup of its own, so it needs SP, S0–S7, V0, V1 and
 * A0–A3 already prepared exactly as func_800B0240 prepares them.
 */
namespace Recompiled;

public static partial class MediEvil_game {

/// <summary>
/// Forwards its four register arguments to func_800BF564. The call gets A0 = 1, A1 = the caller's
/// A0, and A2 = a pointer to the caller's A1, A2 and A3, which sit as three consecutive words in
/// the caller's argument area.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800AFEC8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory _m = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.SP = c.SP - 24u;
    c.V0 = c.SP + 28u;
    // A0 is saved to its home slot before it is overwritten with the constant 1, and is read back
    // into A1 below.
    _m.WriteU32(c.SP + 24u, c.A0);
    c.A0 = 1u;
    _m.WriteU32(c.SP + 16u, c.RA);
    _m.WriteU32(c.SP + 28u, c.A1);
    // A1, A2 and A3 land at SP+28, SP+32 and SP+36, so V0 (SP+28) addresses them as a contiguous
    // word list.
    _m.WriteU32(c.V0 + 4u, c.A2);
    _m.WriteU32(c.V0 + 8u, c.A3);
    c.A1 = _m.ReadU32(c.SP + 24u);
    c.A2 = c.V0;
    // Sets RA to the return-address value the callee sees, as a real call would. The caller's RA
    // is saved at SP+16 and restored after the call.
    c.RA = 2148204276u;
    func_800BF564(c, m);
    c.RA = _m.ReadU32(c.SP + 16u);
    c.SP = c.SP + 24u;
}


/// <summary>
/// Compares two NUL-terminated byte strings and returns a signed difference in V0. A null pointer
/// counts as less than any string, and two nulls compare equal.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800AFF08(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory _m = (ZalriVel.Runtime.Memory.PSMemory)m;
    if (c.A0 == 0u || c.A1 == 0u) {
        if (c.A0 == c.A1) {
            c.V0 = 0u;
            return;
        }
        // Exactly one pointer is null here. A null A0 gives -1 (uint.MaxValue); otherwise A1 is
        // null and the result is 1.
        c.V0 = 0u;
        if (c.A0 == 0u) {
            c.V0 = uint.MaxValue;
            return;
        }
        c.V0 = uint.MaxValue;
        c.V0 = 1u;
        return;
    }
    while (true) {
        // Bytes are sign-extended, so a byte such as 0x80 compares as -128 rather than 128.
        c.V1 = (uint)(sbyte)_m.ReadU8(c.A1);
        c.V0 = (uint)(sbyte)_m.ReadU8(c.A0);
        c.A2 = _m.ReadU8(c.A0);
        if (c.V0 != c.V1) break;
        c.A1 = c.A1 + 1;
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        // The bytes matched. If that shared byte was the terminator, both strings ended together
        // and the result is 0.
        if (c.A2 == 0u) {
            c.A0 = c.A0 + 1u;
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0u;
            return;
        }
        c.A0 = c.A0 + 1u;
    }
    // A1 is stepped past the mismatching byte, so it is read back at A1 - 1. Example: "ab" vs "ac"
    // gives 98 - 99 = -1.
    c.A1 = c.A1 + 1;
    c.V1 = (uint)(sbyte)_m.ReadU8(c.A0);
    c.V0 = (uint)(sbyte)_m.ReadU8(c.A1 - 1);
    c.V0 = c.V1 - c.V0;
}


/// <summary>
/// Multiplies the GTE matrix chosen by MvmvaOp with a row-major 3x3 matrix of 16-bit entries at A0
/// and writes the product, in the same layout, to A1. V0 returns A1. Each input column is packed
/// into GTE vector 0 (registers 0 and 1) and transformed, and the result is read from IR1–IR3
/// (registers 9–11).
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800AFF78(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory _m = (ZalriVel.Runtime.Memory.PSMemory)m;
    // Column 0 is entries 0, 3 and 6 (byte offsets 0, 6, 12). Masking the word at +4 with
    // 0xFFFF0000 keeps only the halfword at offset 6, in the high half.
    c.T0 = _m.ReadU16(c.A0);
    c.T1 = _m.ReadU32(c.A0 + 4);
    c.T2 = _m.ReadU32(c.A0 + 12);
    c.At = 4294901760u;
    c.T1 = c.T1 & c.At;
    c.T0 = c.T0 | c.T1;
    ZalriVel.Runtime.Gte.Write(0, c.T0);
    ZalriVel.Runtime.Gte.Write(1, c.T2);
    ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
    // Column 1 is entries 1, 4 and 7 (offsets 2, 8, 14). Shifting the word at +8 left by 16 moves
    // the halfword at offset 8 into the high half.
    c.T0 = _m.ReadU16(c.A0 + 2);
    c.T1 = _m.ReadU32(c.A0 + 8);
    c.T2 = (uint)(short)_m.ReadU16(c.A0 + 14);
    c.T1 = c.T1 << 16;
    c.T0 = c.T0 | c.T1;
    // Column 0's results are read only after column 1 is loaded, and before the next MVMVA
    // overwrites IR1–IR3.
    c.T3 = ZalriVel.Runtime.Gte.Read(9);
    c.T4 = ZalriVel.Runtime.Gte.Read(10);
    c.T5 = ZalriVel.Runtime.Gte.Read(11);
    ZalriVel.Runtime.Gte.Write(0, c.T0);
    ZalriVel.Runtime.Gte.Write(1, c.T2);
    ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
    // Column 2 is entries 2, 5 and 8 (offsets 4, 10, 16).
    c.T0 = _m.ReadU16(c.A0 + 4);
    c.T1 = _m.ReadU32(c.A0 + 8);
    c.T2 = _m.ReadU32(c.A0 + 16);
    c.At = 4294901760u;
    c.T1 = c.T1 & c.At;
    c.T0 = c.T0 | c.T1;
    c.T6 = ZalriVel.Runtime.Gte.Read(9);
    c.T7 = ZalriVel.Runtime.Gte.Read(10);
    c.T8 = ZalriVel.Runtime.Gte.Read(11);
    ZalriVel.Runtime.Gte.Write(0, c.T0);
    ZalriVel.Runtime.Gte.Write(1, c.T2);
    ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
    // Output words are packed as pairs of halfwords, low first. Word 0 holds row 0 of column 0 and
    // row 0 of column 1, so each result column becomes a column of the output.
    c.T3 = c.T3 & 65535u;
    c.T6 = c.T6 << 16;
    c.T6 = c.T6 | c.T3;
    _m.WriteU32(c.A1, c.T6);
    c.T5 = c.T5 & 65535u;
    c.T8 = c.T8 << 16;
    c.T8 = c.T8 | c.T5;
    _m.WriteU32(c.A1 + 12, c.T8);
    c.T0 = ZalriVel.Runtime.Gte.Read(9);
    c.T1 = ZalriVel.Runtime.Gte.Read(10);
    c.T0 = c.T0 & 65535u;
    c.T4 = c.T4 << 16;
    c.T0 = c.T0 | c.T4;
    _m.WriteU32(c.A1 + 4, c.T0);
    c.T7 = c.T7 & 65535u;
    c.T1 = c.T1 << 16;
    c.T1 = c.T1 | c.T7;
    _m.WriteU32(c.A1 + 8, c.T1);
    // Entry 8 is stored as a full word, so the two bytes after the 18-byte matrix at A1 are also
    // written.
    uint gteT2 = ZalriVel.Runtime.Gte.Read(11);
    _m.WriteU32(c.A1 + 16, gteT2);
    c.V0 = c.A1;
}


/// <summary>
/// Projects and draws one triangle per 24-byte face record, starting at A2. A0 is the vertex array
/// and A1 the normal array, both indexed in 8-byte entries. A3 is where 32-byte packets are
/// written. The stack slot at SP+16 points to a context block, and the one at SP+20 selects the
/// lighting operation. The face count is the arithmetic high halfword of the word just before A2.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800B0068(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory _m = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V0 = _m.ReadU32(c.SP + 16);
    c.V1 = _m.ReadU32(c.SP + 20);
    c.SP = c.SP - 52;
    _m.WriteU32(c.SP + 16, c.S0);
    _m.WriteU32(c.SP + 20, c.S1);
    _m.WriteU32(c.SP + 24, c.S2);
    _m.WriteU32(c.SP + 28, c.S3);
    _m.WriteU32(c.SP + 32, c.S4);
    _m.WriteU32(c.SP + 36, c.S5);
    _m.WriteU32(c.SP + 40, c.S6);
    _m.WriteU32(c.SP + 44, c.S7);
    _m.WriteU32(c.SP + 48, c.FP);
    // Context fields: +32 ordering-table base, +36 depth shift, +38 depth offset, +40 far limit
    // (exclusive), +44 near limit. +68 is a counter lowered once per face. +64 receives the record
    // pointer after the last face.
    c.S0 = _m.ReadU32(c.V0 + 32);
    c.S1 = (uint)(short)_m.ReadU16(c.V0 + 36);
    c.S2 = _m.ReadU32(c.V0 + 40);
    c.S3 = _m.ReadU32(c.V0 + 44);
    c.S4 = (uint)(short)_m.ReadU16(c.V0 + 38);
    c.S5 = c.A2 - 4;
    c.S5 = _m.ReadU32(c.S5);
    // The loop is do-while style, so a count of 0 or less still processes one face.
    c.S5 = (uint)((int)c.S5 >> 16);
    // S6 = 0x00FFFFFF masks packet addresses to 24 bits for ordering-table links. S7 puts 7 in the
    // tag's top byte, the number of words after the tag in a 32-byte packet.
    c.S6 = 16711680u;
    c.S6 = c.S6 | 65535u;
    c.S7 = 117440512u;
    c.FP = _m.ReadU32(c.V0 + 68);
    c.T0 = (uint)(short)_m.ReadU16(c.A2);
    c.T1 = (uint)(short)_m.ReadU16(c.A2 + 2);
    c.T2 = (uint)(short)_m.ReadU16(c.A2 + 4);
    c.T0 = c.T0 << 3;
    c.T1 = c.T1 << 3;
    c.T2 = c.T2 << 3;
    c.T0 = c.T0 + c.A0;
    c.T1 = c.T1 + c.A0;
    c.T2 = c.T2 + c.A0;

    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        uint gte00 = _m.ReadU32(c.T0);
        ZalriVel.Runtime.Gte.Write(0, gte00);
        uint gte01 = _m.ReadU32(c.T0 + 4);
        ZalriVel.Runtime.Gte.Write(1, gte01);
        uint gte02 = _m.ReadU32(c.T1);
        ZalriVel.Runtime.Gte.Write(2, gte02);
        uint gte03 = _m.ReadU32(c.T1 + 4);
        ZalriVel.Runtime.Gte.Write(3, gte03);
        uint gte04 = _m.ReadU32(c.T2);
        ZalriVel.Runtime.Gte.Write(4, gte04);
        uint gte05 = _m.ReadU32(c.T2 + 4);
        ZalriVel.Runtime.Gte.Write(5, gte05);
        // The next record's indices are fetched while RTPT runs, so on the last face this reads
        // the 24 bytes past the final record.
        c.T8 = c.A2 + 24;
        ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
        c.T0 = (uint)(short)_m.ReadU16(c.T8);
        c.T1 = (uint)(short)_m.ReadU16(c.T8 + 2);
        c.T2 = (uint)(short)_m.ReadU16(c.T8 + 4);
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T2 = c.T2 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T2 = c.T2 + c.A0;
        ZalriVel.Runtime.Gte.Nclip();
        uint gte06 = _m.ReadU32(c.A2 + 20);
        ZalriVel.Runtime.Gte.Write(6, gte06);
        // Only faces whose NCLIP result (MAC0, register 24) is strictly positive are kept.
        // Zero-area and reverse-wound faces are skipped.
        c.T8 = ZalriVel.Runtime.Gte.Read(24);
        if ((int)c.T8 > 0) {
            ZalriVel.Runtime.Gte.Avsz3();
            c.T4 = (uint)(short)_m.ReadU16(c.A2 + 6);
            c.T8 = ZalriVel.Runtime.Gte.Read(7);
            c.T4 = c.T4 << 3;
            // Ordering-table index = (average Z >> shift) + offset. Example: OTZ 800, shift 2,
            // offset 10 gives 210. If the near limit is 16 and the far limit is 1024, the face is
            // emitted into slot 210 at base + 840.
            c.T8 = (uint)((int)c.T8 >> ((int)c.S1 & 31));
            c.T8 = c.T8 + c.S4;
            c.At = (uint)((int)c.T8 < (int)c.S3 ? 1 : 0);
            if (c.At != 0) {
                c.T4 = c.T4 + c.A1;
            } else {
                c.T4 = c.T4 + c.A1;
                c.At = (uint)((int)c.T8 < (int)c.S2 ? 1 : 0);
                if (c.At != 0) {
                    // Screen XY of the three vertices go to packet +8, +16 and +24. Each store is
                    // also passed to NativeProjection.Store along with its register and address.
                    uint gte0c = ZalriVel.Runtime.Gte.Read(12);
                    uint Sw0c = c.A3 + 8;
                    _m.WriteU32(Sw0c, gte0c);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(12, Sw0c, gte0c, false);
                    uint gte0d = ZalriVel.Runtime.Gte.Read(13);
                    uint Sw0d = c.A3 + 16;
                    _m.WriteU32(Sw0d, gte0d);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(13, Sw0d, gte0d, false);
                    uint gte0e = ZalriVel.Runtime.Gte.Read(14);
                    uint Sw0e = c.A3 + 24;
                    _m.WriteU32(Sw0e, gte0e);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(14, Sw0e, gte0e, false);
                    uint gte00x = _m.ReadU32(c.T4);
                    ZalriVel.Runtime.Gte.Write(0, gte00x);
                    uint gte01x = _m.ReadU32(c.T4 + 4);
                    ZalriVel.Runtime.Gte.Write(1, gte01x);
                    // A nonzero stack flag selects NCDS; zero selects NCCS. Both light the normal
                    // loaded into vector 0 with the face color from register 6.
                    if (c.V1 != 0) {
                        ZalriVel.Runtime.Gte.NcdsOp(12, true);
                    } else {
                        ZalriVel.Runtime.Gte.NccsOp(12, true);
                    }
                    // Inserts the packet at the head of its ordering-table slot. The slot takes
                    // the packet address, and the packet's tag takes the old slot contents plus
                    // the length in the top byte.
                    c.T9 = c.A3 & c.S6;
                    c.T8 = c.T8 << 2;
                    c.T8 = c.T8 + c.S0;
                    c.At = _m.ReadU32(c.T8);
                    _m.WriteU32(c.T8, c.T9);
                    c.At = c.At | c.S7;
                    _m.WriteU32(c.T9, c.At);
                    // The lit color (RGB2, register 22) goes to +4. Writing the length byte at +3
                    // afterwards leaves the tag's low 24-bit link intact.
                    uint gte16 = ZalriVel.Runtime.Gte.Read(22);
                    _m.WriteU32(c.A3 + 4, gte16);
                    c.T8 = 7u;
                    _m.WriteU8(c.A3 + 3, (byte)c.T8);
                    // Per-face words at record +8 and +12 and the halfword at +16 are copied
                    // unchanged to packet +12, +20 and +28.
                    c.T8 = _m.ReadU32(c.A2 + 8);
                    c.T9 = _m.ReadU32(c.A2 + 12);
                    c.T7 = _m.ReadU16(c.A2 + 16);
                    _m.WriteU32(c.A3 + 12, c.T8);
                    _m.WriteU32(c.A3 + 20, c.T9);
                    _m.WriteU16(c.A3 + 28, (ushort)c.T7);
                    c.A3 = c.A3 + 32;
                }
            }
        }
        c.A2 = c.A2 + 24;
        c.S5 = c.S5 - 1;
        if ((int)c.S5 <= 0) break;
        c.FP = c.FP - 1;
    }
    // This extra decrement, plus one per earlier iteration, lowers the +68 counter by exactly the
    // number of faces processed.
    c.FP = c.FP - 1;
    c.T8 = 528482304u;
    c.T8 = c.T8 | 16u;
    // The next free packet address is published at a fixed address, so later drawing code can
    // continue from where this loop stopped.
    _m.WriteU32(c.T8, c.A3);
    _m.WriteU32(c.V0 + 64, c.A2);
    _m.WriteU32(c.V0 + 68, c.FP);
    c.S0 = _m.ReadU32(c.SP + 16);
    c.S1 = _m.ReadU32(c.SP + 20);
    c.S2 = _m.ReadU32(c.SP + 24);
    c.S3 = _m.ReadU32(c.SP + 28);
    c.S4 = _m.ReadU32(c.SP + 32);
    c.S5 = _m.ReadU32(c.SP + 36);
    c.S6 = _m.ReadU32(c.SP + 40);
    c.S7 = _m.ReadU32(c.SP + 44);
    c.FP = _m.ReadU32(c.SP + 48);
    c.SP = c.SP + 52;
}


/// <summary>
/// The quad version of func_800B0068: 28-byte face records with four vertex indices and 40-byte
/// packets. S7 puts 9 in the tag's top byte (40 / 4 - 1).
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800B0240(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory _m = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.V0 = _m.ReadU32(c.SP + 16);
    c.V1 = _m.ReadU32(c.SP + 20);
    c.SP = c.SP - 52;
    _m.WriteU32(c.SP + 16, c.S0);
    _m.WriteU32(c.SP + 20, c.S1);
    _m.WriteU32(c.SP + 24, c.S2);
    _m.WriteU32(c.SP + 28, c.S3);
    _m.WriteU32(c.SP + 32, c.S4);
    _m.WriteU32(c.SP + 36, c.S5);
    _m.WriteU32(c.SP + 40, c.S6);
    _m.WriteU32(c.SP + 44, c.S7);
    _m.WriteU32(c.SP + 48, c.FP);
    c.S0 = _m.ReadU32(c.V0 + 32);
    c.S1 = (uint)(short)_m.ReadU16(c.V0 + 36);
    c.S2 = _m.ReadU32(c.V0 + 40);
    c.S3 = _m.ReadU32(c.V0 + 44);
    c.S4 = (uint)(short)_m.ReadU16(c.V0 + 38);
    c.S5 = c.A2 - 4;
    c.S5 = _m.ReadU32(c.S5);
    c.S5 = (uint)((int)c.S5 >> 16);
    c.S6 = 16711680u;
    c.S6 = c.S6 | 65535u;
    c.S7 = 150994944u;
    c.FP = _m.ReadU32(c.V0 + 68);
    c.T0 = (uint)(short)_m.ReadU16(c.A2);
    c.T1 = (uint)(short)_m.ReadU16(c.A2 + 2);
    c.T2 = (uint)(short)_m.ReadU16(c.A2 + 4);
    c.T3 = (uint)(short)_m.ReadU16(c.A2 + 6);
    c.T0 = c.T0 << 3;
    c.T1 = c.T1 << 3;
    c.T2 = c.T2 << 3;
    c.T3 = c.T3 << 3;
    c.T0 = c.T0 + c.A0;
    c.T1 = c.T1 + c.A0;
    c.T2 = c.T2 + c.A0;
    c.T3 = c.T3 + c.A0;

    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        uint gte00 = _m.ReadU32(c.T0);
        ZalriVel.Runtime.Gte.Write(0, gte00);
        uint gte01 = _m.ReadU32(c.T0 + 4);
        ZalriVel.Runtime.Gte.Write(1, gte01);
        uint gte02 = _m.ReadU32(c.T1);
        ZalriVel.Runtime.Gte.Write(2, gte02);
        uint gte03 = _m.ReadU32(c.T1 + 4);
        ZalriVel.Runtime.Gte.Write(3, gte03);
        // The first triangle is projected from vertices 0, 1 and 3 (indices at +0, +2, +6). Vertex
        // 2 (index at +4) is projected later by RTPS.
        uint gte04 = _m.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(4, gte04);
        uint gte05 = _m.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.Write(5, gte05);
        c.T8 = c.A2 + 28;
        ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
        c.T0 = (uint)(short)_m.ReadU16(c.T8);
        c.T1 = (uint)(short)_m.ReadU16(c.T8 + 2);
        c.T3 = (uint)(short)_m.ReadU16(c.T8 + 6);
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T3 = c.T3 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T3 = c.T3 + c.A0;
        ZalriVel.Runtime.Gte.Nclip();
        uint gte02x = _m.ReadU32(c.T2);
        ZalriVel.Runtime.Gte.Write(0, gte02x);
        uint gte03x = _m.ReadU32(c.T2 + 4);
        ZalriVel.Runtime.Gte.Write(1, gte03x);
        c.T9 = ZalriVel.Runtime.Gte.Read(24);
        // Vertex 0's screen XY is saved to packet +8 before RTPS, because RTPS shifts the
        // screen-XY FIFO and drops it.
        uint gte0c = ZalriVel.Runtime.Gte.Read(12);
        uint Sw0c = c.A3 + 8;
        _m.WriteU32(Sw0c, gte0c);
        ZalriVel.Runtime.Hle.NativeProjection.Store(12, Sw0c, gte0c, false);
        // After this RTPS, registers 12–14 hold vertices 1, 3 and 2. These go to packet +16, +24
        // and +32.
        ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
        uint gte06 = _m.ReadU32(c.A2 + 24);
        ZalriVel.Runtime.Gte.Write(6, gte06);
        c.T2 = (uint)(short)_m.ReadU16(c.T8 + 4);
        c.T2 = c.T2 << 3;
        bool visible = true;
        // A quad is kept if the first NCLIP is positive. Otherwise a second NCLIP is run on
        // vertices 1, 3 and 2, and the quad is kept only if that result is negative.
        if ((int)c.T9 > 0) {
            c.T2 = c.T2 + c.A0;
        } else {
            c.T2 = c.T2 + c.A0;
            ZalriVel.Runtime.Gte.Nclip();
            c.T9 = ZalriVel.Runtime.Gte.Read(24);
            if ((int)c.T9 >= 0) visible = false;
        }
        if (visible) {
            ZalriVel.Runtime.Gte.Avsz4();
            // The normal index sits at record +8 and the face color at +24 (already in register
            // 6).
            c.T4 = (uint)(short)_m.ReadU16(c.A2 + 8);
            c.T8 = ZalriVel.Runtime.Gte.Read(7);
            c.T4 = c.T4 << 3;
            c.T8 = (uint)((int)c.T8 >> ((int)c.S1 & 31));
            c.T8 = c.T8 + c.S4;
            c.At = (uint)((int)c.T8 < (int)c.S3 ? 1 : 0);
            if (c.At != 0) {
                c.T4 = c.T4 + c.A1;
            } else {
                c.T4 = c.T4 + c.A1;
                c.At = (uint)((int)c.T8 < (int)c.S2 ? 1 : 0);
                if (c.At != 0) {
                    uint gte0cx = ZalriVel.Runtime.Gte.Read(12);
                    uint Sw0cx = c.A3 + 16;
                    _m.WriteU32(Sw0cx, gte0cx);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(12, Sw0cx, gte0cx, false);
                    uint gte0cy = ZalriVel.Runtime.Gte.Read(13);
                    uint Sw0cy = c.A3 + 24;
                    _m.WriteU32(Sw0cy, gte0cy);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(13, Sw0cy, gte0cy, false);
                    uint gte0cz = ZalriVel.Runtime.Gte.Read(14);
                    uint Sw0cz = c.A3 + 32;
                    _m.WriteU32(Sw0cz, gte0cz);
                    ZalriVel.Runtime.Hle.NativeProjection.Store(14, Sw0cz, gte0cz, false);
                    uint gte00x = _m.ReadU32(c.T4);
                    ZalriVel.Runtime.Gte.Write(0, gte00x);
                    uint gte01x = _m.ReadU32(c.T4 + 4);
                    ZalriVel.Runtime.Gte.Write(1, gte01x);
                    if (c.V1 != 0) {
                        ZalriVel.Runtime.Gte.NcdsOp(12, true);
                    } else {
                        ZalriVel.Runtime.Gte.NccsOp(12, true);
                    }
                    c.T9 = c.A3 & c.S6;
                    c.T8 = c.T8 << 2;
                    c.T8 = c.T8 + c.S0;
                    c.At = _m.ReadU32(c.T8);
                    _m.WriteU32(c.T8, c.T9);
                    c.At = c.At | c.S7;
                    _m.WriteU32(c.T9, c.At);
                    uint gte16 = ZalriVel.Runtime.Gte.Read(22);
                    _m.WriteU32(c.A3 + 4, gte16);
                    c.T8 = 9u;
                    _m.WriteU8(c.A3 + 3, (byte)c.T8);
                    // Words at record +12 and +16 go to packet +12 and +20. The halfword at +20
                    // goes to +36, and the one at +22 to +28.
                    c.T8 = _m.ReadU32(c.A2 + 12);
                    c.T9 = _m.ReadU32(c.A2 + 16);
                    c.T4 = _m.ReadU16(c.A2 + 20);
                    c.T5 = _m.ReadU16(c.A2 + 22);
                    _m.WriteU32(c.A3 + 12, c.T8);
                    _m.WriteU32(c.A3 + 20, c.T9);
                    _m.WriteU16(c.A3 + 36, (ushort)c.T4);
                    _m.WriteU16(c.A3 + 28, (ushort)c.T5);
                    c.A3 = c.A3 + 40;
                }
            }
        }
        c.S5 = c.S5 - 1;
        c.A2 = c.A2 + 28;
        if ((int)c.S5 <= 0) break;
        c.FP = c.FP - 1;
    }
    c.FP = c.FP - 1;
    c.T8 = 528482304u;
    c.T8 = c.T8 | 16u;
    _m.WriteU32(c.T8, c.A3);
    _m.WriteU32(c.V0 + 64, c.A2);
    _m.WriteU32(c.V0 + 68, c.FP);
    c.S0 = _m.ReadU32(c.SP + 16);
    c.S1 = _m.ReadU32(c.SP + 20);
    c.S2 = _m.ReadU32(c.SP + 24);
    c.S3 = _m.ReadU32(c.SP + 28);
    c.S4 = _m.ReadU32(c.SP + 32);
    c.S5 = _m.ReadU32(c.SP + 36);
    c.S6 = _m.ReadU32(c.SP + 40);
    c.S7 = _m.ReadU32(c.SP + 44);
    c.FP = _m.ReadU32(c.SP + 48);
    c.SP = c.SP + 52;
}


/// <summary>
/// Runs the same quad loop as func_800B0240 using plain Gte.Rtpt and Rtps, with no
/// NativeProjection.Store calls. It sets up no frame, registers or face count: S5 must already hold
/// the count, and S0–S4, S6, S7, V0, V1 and A0–A3 must already be loaded. On exit it restores S0–FP
/// from SP+16..SP+48 and releases 52 bytes, so SP must point at a frame saved as func_800B0240
/// saves it.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800B02A0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory _m = (ZalriVel.Runtime.Memory.PSMemory)m;
    c.FP = _m.ReadU32(c.V0 + 68);
    c.T0 = (uint)(short)_m.ReadU16(c.A2);
    c.T1 = (uint)(short)_m.ReadU16(c.A2 + 2);
    c.T2 = (uint)(short)_m.ReadU16(c.A2 + 4);
    c.T3 = (uint)(short)_m.ReadU16(c.A2 + 6);
    c.T0 = c.T0 << 3;
    c.T1 = c.T1 << 3;
    c.T2 = c.T2 << 3;
    c.T3 = c.T3 << 3;
    c.T0 = c.T0 + c.A0;
    c.T1 = c.T1 + c.A0;
    c.T2 = c.T2 + c.A0;
    c.T3 = c.T3 + c.A0;

    while (true) {
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        uint gte00 = _m.ReadU32(c.T0);
        ZalriVel.Runtime.Gte.Write(0, gte00);
        uint gte01 = _m.ReadU32(c.T0 + 4);
        ZalriVel.Runtime.Gte.Write(1, gte01);
        uint gte02 = _m.ReadU32(c.T1);
        ZalriVel.Runtime.Gte.Write(2, gte02);
        uint gte03 = _m.ReadU32(c.T1 + 4);
        ZalriVel.Runtime.Gte.Write(3, gte03);
        uint gte04 = _m.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(4, gte04);
        uint gte05 = _m.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.Write(5, gte05);
        c.T8 = c.A2 + 28;
        ZalriVel.Runtime.Gte.Rtpt(12, false);
        c.T0 = (uint)(short)_m.ReadU16(c.T8);
        c.T1 = (uint)(short)_m.ReadU16(c.T8 + 2);
        c.T3 = (uint)(short)_m.ReadU16(c.T8 + 6);
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T3 = c.T3 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T3 = c.T3 + c.A0;
        ZalriVel.Runtime.Gte.Nclip();
        uint gte02x = _m.ReadU32(c.T2);
        ZalriVel.Runtime.Gte.Write(0, gte02x);
        uint gte03x = _m.ReadU32(c.T2 + 4);
        ZalriVel.Runtime.Gte.Write(1, gte03x);
        c.T9 = ZalriVel.Runtime.Gte.Read(24);
        // Vertex 0's screen XY is stored before RTPS shifts the FIFO, as in func_800B0240.
        uint gte0c = ZalriVel.Runtime.Gte.Read(12);
        _m.WriteU32(c.A3 + 8, gte0c);
        ZalriVel.Runtime.Gte.Rtps(12, false);
        uint gte06 = _m.ReadU32(c.A2 + 24);
        ZalriVel.Runtime.Gte.Write(6, gte06);
        c.T2 = (uint)(short)_m.ReadU16(c.T8 + 4);
        c.T2 = c.T2 << 3;
        bool visible = true;
        if ((int)c.T9 > 0) {
            c.T2 = c.T2 + c.A0;
        } else {
            c.T2 = c.T2 + c.A0;
            ZalriVel.Runtime.Gte.Nclip();
            c.T9 = ZalriVel.Runtime.Gte.Read(24);
            // The reverse-order test: when the first NCLIP is not positive, the quad survives only
            // if the second NCLIP on vertices 1, 3 and 2 is negative.
            if ((int)c.T9 >= 0) visible = false;
        }
        if (visible) {
            ZalriVel.Runtime.Gte.Avsz4();
            c.T4 = (uint)(short)_m.ReadU16(c.A2 + 8);
            c.T8 = ZalriVel.Runtime.Gte.Read(7);
            c.T4 = c.T4 << 3;
            // Depth sorting and the near/far test match func_800B0240: slot = (OTZ >> S1) + S4,
            // kept only when S3 <= slot < S2.
            c.T8 = (uint)((int)c.T8 >> ((int)c.S1 & 31));
            c.T8 = c.T8 + c.S4;
            c.At = (uint)((int)c.T8 < (int)c.S3 ? 1 : 0);
            if (c.At != 0) {
                c.T4 = c.T4 + c.A1;
            } else {
                c.T4 = c.T4 + c.A1;
                c.At = (uint)((int)c.T8 < (int)c.S2 ? 1 : 0);
                if (c.At != 0) {
                    uint gte0cx = ZalriVel.Runtime.Gte.Read(12);
                    _m.WriteU32(c.A3 + 16, gte0cx);
                    uint gte0cy = ZalriVel.Runtime.Gte.Read(13);
                    _m.WriteU32(c.A3 + 24, gte0cy);
                    uint gte0cz = ZalriVel.Runtime.Gte.Read(14);
                    _m.WriteU32(c.A3 + 32, gte0cz);
                    uint gte00x = _m.ReadU32(c.T4);
                    ZalriVel.Runtime.Gte.Write(0, gte00x);
                    uint gte01x = _m.ReadU32(c.T4 + 4);
                    ZalriVel.Runtime.Gte.Write(1, gte01x);
                    if (c.V1 != 0) {
                        ZalriVel.Runtime.Gte.NcdsOp(12, true);
                    } else {
                        ZalriVel.Runtime.Gte.NccsOp(12, true);
                    }
                    c.T9 = c.A3 & c.S6;
                    c.T8 = c.T8 << 2;
                    c.T8 = c.T8 + c.S0;
                    c.At = _m.ReadU32(c.T8);
                    _m.WriteU32(c.T8, c.T9);
                    c.At = c.At | c.S7;
                    _m.WriteU32(c.T9, c.At);
                    uint gte16 = ZalriVel.Runtime.Gte.Read(22);
                    _m.WriteU32(c.A3 + 4, gte16);
                    c.T8 = 9u;
                    _m.WriteU8(c.A3 + 3, (byte)c.T8);
                    c.T8 = _m.ReadU32(c.A2 + 12);
                    c.T9 = _m.ReadU32(c.A2 + 16);
                    c.T4 = _m.ReadU16(c.A2 + 20);
                    c.T5 = _m.ReadU16(c.A2 + 22);
                    _m.WriteU32(c.A3 + 12, c.T8);
                    _m.WriteU32(c.A3 + 20, c.T9);
                    _m.WriteU16(c.A3 + 36, (ushort)c.T4);
                    _m.WriteU16(c.A3 + 28, (ushort)c.T5);
                    c.A3 = c.A3 + 40;
                }
            }
        }
        c.S5 = c.S5 - 1;
        c.A2 = c.A2 + 28;
        if ((int)c.S5 <= 0) break;
        c.FP = c.FP - 1;
    }
    // The counter and end pointers are written back exactly as in func_800B0240, so either loop
    // leaves the context block in the same state.
    c.FP = c.FP - 1;
    c.T8 = 528482304u;
    c.T8 = c.T8 | 16u;
    _m.WriteU32(c.T8, c.A3);
    _m.WriteU32(c.V0 + 64, c.A2);
    _m.WriteU32(c.V0 + 68, c.FP);
    c.S0 = _m.ReadU32(c.SP + 16);
    c.S1 = _m.ReadU32(c.SP + 20);
    c.S2 = _m.ReadU32(c.SP + 24);
    c.S3 = _m.ReadU32(c.SP + 28);
    c.S4 = _m.ReadU32(c.SP + 32);
    c.S5 = _m.ReadU32(c.SP + 36);
    c.S6 = _m.ReadU32(c.SP + 40);
    c.S7 = _m.ReadU32(c.SP + 44);
    c.FP = _m.ReadU32(c.SP + 48);
    c.SP = c.SP + 52;
}
}
