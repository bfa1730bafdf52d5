/*
 * Nine entry points each test or reset state in the record whose address is stored at GP+0x4A8,
 * then run one shared tail that either steps that record's entry pointer or hands a target index
 * to func_80033EA8. The tests build a mask by shifting S3 left by the signed byte 2 of the entry
 * at +0x2C, and AND it with a word, or its complement, from offset 0x50 or 0x54 of the block whose
 * address is held at 0x1F8000A4. S1, S2 and S3 come from the caller and steer the tail, which
 * either jumps on to func_80032F3C or ends with func_800A39D4 and unwinds a 56-byte frame. The
 * caller must already have saved RA and S0 to S3 at SP+0x20 through SP+0x30. All calls share the
 * CpuContext, so any register read after a call holds whatever the callee left there.
 */
using System;
namespace Recompiled {
public static partial class MediEvil_game {
/// <summary>
/// When the mask hits a set bit of the word at +0x54, stores 2 in byte +0x40, the entry's byte 2 in
/// byte +0x41 and the entry index at +0x2A plus one in halfword +0x42. Otherwise it clears S1 and
/// calls func_80033EF8. Example: S3 = 1 and byte 2 = 5 give mask 0x20, so a word of 0x24 takes the
/// first branch and 0x04 takes the second.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80033890(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    // The cast throws InvalidCastException for any IMemory that is not a PSMemory, before any
    // state is read or written.
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.S0 = a.ReadU32(c.V0 + 84 /* x54 */);
    c.A0 = 2 /* x2 */;
    // V1 keeps the record address so the store to +0x40 in the first branch needs no reload.
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    // Byte 2 is read signed and only its low five bits set the shift, so 37 and 5 both shift by 5
    // and -1 shifts by 31.
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    if (c.V0 != 0) {
        // This branch leaves S1 as it came in, so the tail below acts on the caller's S1.
        a.WriteU8(c.V1 + 64 /* x40 */, (byte)c.A0);
        c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
        c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
        // Reread unsigned for the store; the stored byte has the same bits that produced the
        // shift.
        c.V0 = a.ReadU8(c.V0 + 2 /* x2 */);
        a.WriteU8(c.V1 + 65 /* x41 */, (byte)c.V0);
        c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
        c.V0 = a.ReadU16(c.V1 + 42 /* x2A */);
        // Adding one and storing through a ushort cast wraps an index of 0xFFFF to 0 in +0x42.
        c.V0 = c.V0 + 1 /* x1 */;
        a.WriteU16(c.V1 + 66 /* x42 */, (ushort)c.V0);
    } else {
        // S1 is zeroed before the call, and whatever func_80033EF8 leaves in S1 decides which tail
        // branch runs.
        c.S1 = 0 /* x0 */;
        c.RA = 0x80033944 /* u0x80033944 */;
        func_80033EF8(c, m);
    }
    // Shared tail: S1 equal to S3 steps to the next entry in place, any other nonzero S1 goes to
    // func_80033EA8 with a target index, and zero only sets S1 to 1.
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            // V1 holds the entry address before it moves, so the skip is measured from the current
            // entry.
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            // Byte 1 is a signed count of 4-byte words: 3 moves the pointer forward 12 bytes, -2
            // moves it back 8.
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            // The index at +0x2A is sign-extended and S1 is added as a relative offset, so index
            // 10 with S1 = -3 passes 7 in A0.
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            // Set after the call returns, so it overwrites any S1 that func_80033EA8 left.
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    // The compare is signed, so an S2 with its top bit set counts as negative and falls through to
    // the finishing path.
    if ((int)c.S2 > (int)(0)) {
        // The method returns right after this call without popping the frame below; func_80032F3C
        // sees S1 equal to S3 after an in-place step and 1 on every other path.
        func_80032F3C(c, m);
        return;
    }
    // The +0x2C pointer is reread so the test below sees the entry reached after any step above.
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    // A zero in byte 0 of that entry sets bit 3 (0x8) of the halfword at +0x24 and keeps its other
    // bits; a nonzero byte leaves the halfword unchanged.
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    // func_800A39D4 gets the word at GP+0x494 in A0 and the sign-extended halfword at +0x1A in A1.
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    // Reloads RA and S0 to S3 from the frame the caller built and releases its 56 bytes; RA
    // changes only in the context and no jump follows.
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Works like func_80033890 but tests the complement of the word at +0x50 and stores 3 in +0x40, so
/// the first branch runs when the masked bit is clear. Example: word 0x20 with mask 0x20 gives 0
/// and goes to func_80033EF8.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800338A8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.V0 = a.ReadU32(c.V0 + 80 /* x50 */);
    c.A0 = 3 /* x3 */;
    // ORing with 0 changes nothing, so S0 is the plain bitwise complement of the word.
    c.S0 = ~(0 /* x0 */ | c.V0);
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    // With a multi-bit S3, such as 3 shifted by 4 to give 0x30, the branch runs if either masked
    // bit is clear in the word.
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    if (c.V0 != 0) {
        a.WriteU8(c.V1 + 64 /* x40 */, (byte)c.A0);
        c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
        c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
        c.V0 = a.ReadU8(c.V0 + 2 /* x2 */);
        a.WriteU8(c.V1 + 65 /* x41 */, (byte)c.V0);
        c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
        c.V0 = a.ReadU16(c.V1 + 42 /* x2A */);
        c.V0 = c.V0 + 1 /* x1 */;
        a.WriteU16(c.V1 + 66 /* x42 */, (ushort)c.V0);
    } else {
        c.S1 = 0 /* x0 */;
        c.RA = 0x80033944 /* u0x80033944 */;
        func_80033EF8(c, m);
    }
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            // Uses the entry address read before the 16-bit index is bumped, matching the step in
            // func_80033890.
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Complement of the word at +0x54 with code 4. For a single-bit mask it takes the first branch in
/// exactly the cases where func_80033890 does not, storing 4 where that method stores 2.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800338C0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.V0 = a.ReadU32(c.V0 + 84 /* x54 */);
    c.A0 = 4 /* x4 */;
    c.S0 = ~(0 /* x0 */ | c.V0);
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    if (c.V0 != 0) {
        // Any of the codes 2, 3 or 4 written here is nonzero, which is what func_8003394C tests
        // before calling func_80033EA8.
        a.WriteU8(c.V1 + 64 /* x40 */, (byte)c.A0);
        c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
        c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
        c.V0 = a.ReadU8(c.V0 + 2 /* x2 */);
        a.WriteU8(c.V1 + 65 /* x41 */, (byte)c.V0);
        c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
        c.V0 = a.ReadU16(c.V1 + 42 /* x2A */);
        c.V0 = c.V0 + 1 /* x1 */;
        a.WriteU16(c.V1 + 66 /* x42 */, (ushort)c.V0);
    } else {
        c.S1 = 0 /* x0 */;
        c.RA = 0x80033944 /* u0x80033944 */;
        func_80033EF8(c, m);
    }
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            // S1 is added to the sign-extended index, so an S1 of 1 asks for the entry after the
            // current one.
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Reads byte +0x40, set by the three methods above and cleared by func_80033978. When it is
/// nonzero, clears S1 and calls func_80033EA8 with halfword +0x42, the index recorded there plus
/// one. When it is zero, S1 keeps its entry value and no call is made.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8003394C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU8(c.V1 + 64 /* x40 */);
    if (c.V0 != 0) {
        // A0 is zero-extended from +0x42, unlike the sign-extended index the tail builds from
        // +0x2A.
        c.A0 = a.ReadU16(c.V1 + 66 /* x42 */);
        c.S1 = 0 /* x0 */;
        c.RA = 0x80033970 /* u0x80033970 */;
        func_80033EA8(c, m);
    }
    // Since S1 was zeroed before the call, a callee that leaves S1 at 0 sends control to the
    // branch that only sets it to 1.
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Clears bytes +0x40 and +0x41 so a later func_8003394C skips its call, then zeroes S1 and calls
/// func_80033EF8 unconditionally before the shared tail.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_80033978(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    a.WriteU8(c.V0 + 64 /* x40 */, (byte)0 /* x0 */);
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.S1 = 0 /* x0 */;
    a.WriteU8(c.V0 + 65 /* x41 */, (byte)0 /* x0 */);
    c.RA = 0x80033994 /* u0x80033994 */;
    // Unlike func_80033890, no mask test guards this call.
    func_80033EF8(c, m);
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Tests the word at +0x50 directly and calls nothing first. A clear masked bit zeroes both S2 and
/// S1, while a set bit keeps the caller's values for the tail.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8003399C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.S0 = a.ReadU32(c.V0 + 80 /* x50 */);
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V0 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    // With S1 and S2 at zero, the tail only sets S1 to 1, fails the S2 > 0 test, and ends with the
    // +0x24 flag check and func_800A39D4.
    if (c.V0 == 0) {
        c.S2 = 0 /* x0 */;
        c.S1 = 0 /* x0 */;
    }
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    // The caller's S2 can reach this test only when the masked bit was set in the word.
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Complement form of func_8003399C: the caller's S1 and S2 survive only when the masked bits are
/// clear in the word at +0x50. For example, word 0x01 with mask 0x02 keeps them.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800339B4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.V0 = a.ReadU32(c.V0 + 80 /* x50 */);
    c.S0 = ~(0 /* x0 */ | c.V0);
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V0 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    if (c.V0 == 0) {
        c.S2 = 0 /* x0 */;
        c.S1 = 0 /* x0 */;
    }
    // The two branches differ only when the mask test kept a nonzero S1 from the caller.
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Same test as func_8003399C, but against the word at +0x54, the one that func_80033890 reads.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800339CC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.S0 = a.ReadU32(c.V0 + 84 /* x54 */);
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V0 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    // When S3 is 0 the mask is 0, so S1 and S2 are cleared whatever the word holds.
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    if (c.V0 == 0) {
        c.S2 = 0 /* x0 */;
        c.S1 = 0 /* x0 */;
    }
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    // When S2 was cleared above, control always gets here and the entry is checked for the 0x8
    // flag.
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
/// <summary>
/// Complement of the word at +0x54. For a single-bit mask, exactly one of this method and
/// func_800339CC keeps the caller's S1 and S2 for a given word.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_800339E4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
    ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory) m;
    c.V0 = 528482304 /* 0x1f800000 */;
    c.V0 = a.ReadU32(c.V0 + 164 /* xA4 */);
    c.V0 = a.ReadU32(c.V0 + 84 /* x54 */);
    c.S0 = ~(0 /* x0 */ | c.V0);
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V0 + 44 /* x2C */);
    // A byte of -3 masked with 31 gives 29, so S3 = 1 builds 0x20000000.
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 2 /* x2 */));
    c.V0 = (uint)(c.S3 << (int)((int)c.V0 & 31));
    c.V0 = c.S0 & c.V0;
    if (c.V0 == 0) {
        c.S2 = 0 /* x0 */;
        c.S1 = 0 /* x0 */;
    }
    if (c.S1 != 0) {
        if (c.S1 == c.S3) {
            c.A0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.V0 = a.ReadU16(c.A0 + 42 /* x2A */);
            c.V1 = a.ReadU32(c.A0 + 44 /* x2C */);
            c.V0 = c.V0 + 1 /* x1 */;
            a.WriteU16(c.A0 + 42 /* x2A */, (ushort)c.V0);
            c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V1 + 1 /* x1 */));
            // Shifting by two turns a byte of -1 into -4, so the pointer steps back one word.
            c.V0 = (uint)(c.V0 << 2);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.A0 + 44 /* x2C */, c.V1);
        } else {
            c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
            c.A0 = (uint)(short)a.ReadU16(c.V0 + 42 /* x2A */);
            c.A0 = c.A0 + c.S1;
            c.RA = 0x80033E3C /* u0x80033E3C */;
            func_80033EA8(c, m);
            c.S1 = 1 /* x1 */;
        }
    } else {
        c.S1 = 1 /* x1 */;
    }
    // Any positive S2 left after the mask test hands off to func_80032F3C with the pointer state
    // updated above.
    if ((int)c.S2 > (int)(0)) {
        func_80032F3C(c, m);
        return;
    }
    c.V1 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.V0 = a.ReadU32(c.V1 + 44 /* x2C */);
    c.V0 = (uint)((int)(sbyte)a.ReadU8(c.V0 + 0 /* x0 */));
    if (c.V0 == 0) {
        c.V0 = a.ReadU16(c.V1 + 36 /* x24 */);
        c.V0 = c.V0 | 8 /* x8 */;
        a.WriteU16(c.V1 + 36 /* x24 */, (ushort)c.V0);
    }
    c.V0 = a.ReadU32(c.GP + 1192 /* x4A8 */);
    c.A0 = a.ReadU32(c.GP + 1172 /* x494 */);
    c.A1 = (uint)(short)a.ReadU16(c.V0 + 26 /* x1A */);
    c.RA = 0x80033E8C /* u0x80033E8C */;
    func_800A39D4(c, m);
    // The frame layout is the same in every method here: RA at +0x30, then S3 at +0x2C down to S0
    // at +0x20.
    c.RA = a.ReadU32(c.SP + 48 /* x30 */);
    c.S3 = a.ReadU32(c.SP + 44 /* x2C */);
    c.S2 = a.ReadU32(c.SP + 40 /* x28 */);
    c.S1 = a.ReadU32(c.SP + 36 /* x24 */);
    c.S0 = a.ReadU32(c.SP + 32 /* x20 */);
    c.SP = c.SP + 56 /* x38 */;
}
}
}
