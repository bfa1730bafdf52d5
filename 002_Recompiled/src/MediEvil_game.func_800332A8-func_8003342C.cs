/*
 * Each method carries out one operation on the record that the object at GP+1192 points to through
 * its word at offset 44, taking operands from the record's bytes 1 to 5, and then runs the same
 * closing sequence. That sequence turns the step result in S1 into one of two outcomes. It either
 * makes a plain advance, raising the halfword counter at offset 42 and moving the record pointer
 * by four times the signed byte 1, or it calls func_80033EA8 with the counter plus S1. When S2 is
 * positive, control passes to func_80032F3C; otherwise bit 8 of the halfword at offset 36 is set
 * if the current record's first byte is zero, func_800A39D4 is called, and saved registers are
 * reloaded from a 56-byte stack frame. No method here builds that frame, so each must be entered
 * with SP, RA and S0 to S3 already saved by a caller in the layout the epilogue reads.
 * func_800332A8 reads, and func_80033408 writes, the same byte table at offset 88 of the object,
 * indexed by a signed record byte.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_game {

    /// <summary>
    /// Compares the table byte at object+88 plus signed record byte 2 with signed record byte 3. A
    /// match gives a step result of 1; otherwise the step result is signed byte 4, which the tail
    /// adds to the counter for func_80033EA8. Example: bytes 2, 3, 4 = 5, 7, -2 read object+93; if
    /// it holds 7, S1 is 1, else S1 is -2 (0xFFFFFFFE).
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800332A8(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        var ram = (PSMemory) m;
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.V1 + 44);
        // Signed byte 2 is the table index, so values 0x80 to 0xFF reach below offset 88.
        c.V0 = (uint)(sbyte)ram.ReadU8(c.A0 + 2);
        c.V1 = c.V1 + c.V0;
        // Both sides are sign-extended from a byte, so they are equal exactly when the two raw
        // bytes are equal.
        c.V1 = (uint)(sbyte)ram.ReadU8(c.V1 + 88);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.A0 + 3);
        if (c.V1 == c.V0) {
            c.S1 = 1;
        } else {
            c.S1 = 1;
            // On a mismatch, a zero in byte 4 falls into the S1 == 0 case below and ends up as a
            // step of 1 with no advance.
            c.S1 = (uint)(sbyte)ram.ReadU8(c.A0 + 4);
        }
        // A zero step result leaves the counter and the record pointer untouched and just sets S1
        // to 1.
        if (c.S1 != 0) {
            // S3 comes from the caller. When the step result equals it, the record is consumed
            // here instead of going through func_80033EA8.
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                // The counter is read unsigned and written back as 16 bits, so 0xFFFF wraps to 0.
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                // Byte 1 counts 4-byte words and is signed: 3 moves the pointer forward 12 bytes,
                // and -2 moves it back 8.
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                // This path reads the counter signed, so 0xFFFF becomes -1; with S1 = -2,
                // func_80033EA8 receives -3 in A0.
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                // RA is loaded with the resume address that func_80033EA8 sees; the C# call still
                // returns to the next line.
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                // Whatever func_80033EA8 leaves in S1 is replaced by 1.
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        // This is a signed test: an S2 with its top bit set counts as negative and continues
        // below.
        if ((int)c.S2 > 0) {
            // func_80032F3C takes over and this method returns without running the epilogue,
            // leaving SP and the saved registers for that path to handle.
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        // This reads the first byte of whatever record offset 44 now points to; after a plain
        // advance, that is the next record.
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            // Only the bit with value 8 is added; the other bits of the halfword at offset 36 are
            // kept.
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        // func_800A39D4 gets the word at GP+1172 as A0 and the signed halfword at object offset 26
        // as A1.
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        // The epilogue reloads RA and S0 to S3 from SP+32 to SP+48 and pops 56 bytes, so the S1
        // decided above does not outlive this method.
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Uses signed record byte 2 directly as the step result, with no other action before the
    /// shared tail.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800332E4(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V0 + 44);
        // Example: 0xFD gives S1 = -3 (0xFFFFFFFD). That only counts as a plain advance if the
        // caller's S3 holds the same bit pattern; otherwise func_80033EA8 gets counter - 3.
        c.S1 = (uint)(sbyte)ram.ReadU8(c.V0 + 2);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                // The counter is stored before the pointer is advanced; both live in the same
                // object at GP+1192.
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        // Nothing in this method sets S2, so the caller's value decides between func_80032F3C and
        // the epilogue.
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        // The frame layout is the same as in func_800332A8: RA at SP+48, then S3 down to S0 at
        // 4-byte steps.
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Sign-extends record byte 2 into the halfwords at offsets 20 and 22 and passes it, with the
    /// word at GP+1172, to func_800A3980. It then copies halfword 10 of the object at GP+1180 into
    /// offset 24. S1 and S2 are not set, so the tail uses the caller's values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033300(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = ram.ReadU8(c.V0 + 2);
        c.A0 = ram.ReadU32(c.GP + 1172);
        // Shifting left then arithmetically right by 24 sign-extends the byte: 0xFE becomes -2 and
        // is stored as 0xFFFE.
        c.V0 = c.V0 << 24;
        c.V0 = (uint)((int)c.V0 >> 24);
        ram.WriteU16((uint)(c.V1 + 20), (ushort)c.V0);
        // A1 is reread from offset 20 as a signed halfword, giving the same -2 that was just
        // written.
        c.A1 = (uint)(short)ram.ReadU16(c.V1 + 20);
        ram.WriteU16((uint)(c.V1 + 22), (ushort)c.V0);
        c.RA = 0x80033330;
        func_800A3980(c, m);
        // This copy comes after func_800A3980, so offset 24 receives the value halfword 10 holds
        // once that call has finished.
        c.V0 = ram.ReadU32(c.GP + 1180);
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU16(c.V0 + 10);
        ram.WriteU16((uint)(c.V1 + 24), (ushort)c.V0);
        // A caller-supplied S1 of 0 becomes 1 here without moving the counter or the pointer.
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Copies record byte 2 unchanged into byte 32 of the object and clears S2; the step result is
    /// the caller's S1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033344(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.V1 = ram.ReadU32(c.V0 + 44);
        c.V1 = ram.ReadU8(c.V1 + 2);
        // With S2 at 0, the (int)S2 > 0 test below is false unless func_80033EA8 changes S2.
        c.S2 = 0;
        ram.WriteU8((uint)(c.V0 + 32), (byte)c.V1);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        // With S2 cleared, this method normally ends through the flag check, func_800A39D4 and the
        // epilogue.
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Calls func_8004847C with the word 164 bytes past 0x1F800000 as A0 and 2 as A1, then runs the
    /// tail with the caller's S1 and S2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033364(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.A0 = 0x1F800000;
        c.A0 = ram.ReadU32(c.A0 + 164);
        c.A1 = 2;
        c.RA = 0x80033374;
        func_8004847C(c, m);
        // func_8004847C has already run, so any change it makes to the object at GP+1192 is
        // visible to the step handling.
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Makes the same call as func_80033364 but with A1 = 3, and zeroes S2 and S1 first. Unless
    /// func_8004847C changes them, the tail takes the zero-step path and skips func_80032F3C.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003337C(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.A0 = 0x1F800000;
        c.A0 = ram.ReadU32(c.A0 + 164);
        c.A1 = 3;
        c.S2 = 0;
        // S1 copies S2 after S2 is set to 0, so both registers are 0 before the call.
        c.S1 = c.S2;
        c.RA = 0x80033394;
        func_8004847C(c, m);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            // With S1 = 0, neither the counter nor the record pointer moves, so the first-byte
            // check below looks at the same record.
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Passes unsigned record byte 2 (0 to 255) and 1 to func_80048548, then runs the tail on the
    /// caller's S1 and S2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003339C(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V0 + 44);
        c.A0 = ram.ReadU8(c.V0 + 2);
        c.A1 = 1;
        // The resume address matches the one in func_800333D8, which calls func_80048548 with a
        // record byte and 1 as well.
        c.RA = 0x80033400;
        func_80048548(c, m);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Calls func_80066E28 with unsigned record byte 2 in A0, zero in A1, A2 and A3, and a zero
    /// word at SP+16, then runs the tail with the caller's S1 and S2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800333B0(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A1 = 0;
        c.V0 = ram.ReadU32(c.V0 + 44);
        c.A2 = c.A1;
        c.A0 = ram.ReadU8(c.V0 + 2);
        c.A3 = c.A1;
        // SP+16 lies below the saved-register slots at SP+32 to SP+48, so this store does not
        // disturb what the epilogue reloads.
        ram.WriteU32((uint)(c.SP + 16), 0);
        c.RA = 0x800333D0;
        func_80066E28(c, m);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Picks one of record bytes 2 to 5 using the low two bits of the V0 value left by
    /// func_800A43B8, and passes it with 1 to func_80048548.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800333D8(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.RA = 0x800333E0;
        func_800A43B8(c, m);
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V1 = ram.ReadU32(c.V1 + 44);
        // Masking to 0..3 keeps the choice within bytes 2 to 5; for example, V0 = 6 gives 2, so
        // byte 4 is read.
        c.V0 = c.V0 & 3;
        c.V0 = c.V0 + c.V1;
        // The byte is read unsigned, so A0 is in 0..255.
        c.A0 = ram.ReadU8(c.V0 + 2);
        c.A1 = 1;
        c.RA = 0x80033400;
        func_80048548(c, m);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Stores unsigned record byte 3 in the table slot at object+88 plus signed byte 2, the same
    /// slot func_800332A8 compares with its byte 3. Example: byte 2 = -1 and byte 3 = 9 write 9 at
    /// object+87.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80033408(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.V1 = ram.ReadU32(c.V0 + 44);
        c.A0 = (uint)(sbyte)ram.ReadU8(c.V1 + 2);
        c.V1 = ram.ReadU8(c.V1 + 3);
        // The signed index is added to the object address first; the +88 is applied in the store
        // address.
        c.V0 = c.V0 + c.A0;
        ram.WriteU8((uint)(c.V0 + 88), (byte)c.V1);
        // No step result is set here, so the caller's S1 decides the advance.
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }

    /// <summary>
    /// Calls func_8002348C with the address object+92, 0 and 4, then runs the tail with the
    /// caller's S1 and S2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8003342C(CpuContext c, IMemory m) {
        var ram = (PSMemory) m;
        c.A1 = 0;
        c.A0 = ram.ReadU32(c.GP + 1192);
        c.A2 = 4;
        // A0 becomes the address object+92 itself, not a value loaded from that address.
        c.A0 = c.A0 + 92;
        c.RA = 0x80033440;
        func_8002348C(c, m);
        if (c.S1 != 0) {
            if (c.S1 == c.S3) {
                c.A0 = ram.ReadU32(c.GP + 1192);
                c.V0 = ram.ReadU16(c.A0 + 42);
                c.V1 = ram.ReadU32(c.A0 + 44);
                c.V0 = c.V0 + 1;
                ram.WriteU16((uint)(c.A0 + 42), (ushort)c.V0);
                c.V0 = (uint)(sbyte)ram.ReadU8(c.V1 + 1);
                c.V0 = c.V0 << 2;
                c.V1 = c.V1 + c.V0;
                ram.WriteU32((uint)(c.A0 + 44), c.V1);
            } else {
                c.V0 = ram.ReadU32(c.GP + 1192);
                c.A0 = (uint)(short)ram.ReadU16(c.V0 + 42);
                c.A0 = c.A0 + c.S1;
                c.RA = 0x80033E3C;
                func_80033EA8(c, m);
                c.S1 = 1;
            }
        } else {
            c.S1 = 1;
        }
        // S2 still holds the caller's value unless func_8002348C or func_80033EA8 changed it.
        if ((int)c.S2 > 0) {
            func_80032F3C(c, m);
            return;
        }
        c.V1 = ram.ReadU32(c.GP + 1192);
        c.V0 = ram.ReadU32(c.V1 + 44);
        c.V0 = (uint)(sbyte)ram.ReadU8(c.V0);
        if (c.V0 == 0) {
            c.V0 = ram.ReadU16(c.V1 + 36);
            c.V0 = c.V0 | 8;
            ram.WriteU16((uint)(c.V1 + 36), (ushort)c.V0);
        }
        c.V0 = ram.ReadU32(c.GP + 1192);
        c.A0 = ram.ReadU32(c.GP + 1172);
        c.A1 = (uint)(short)ram.ReadU16(c.V0 + 26);
        c.RA = 0x80033E8C;
        func_800A39D4(c, m);
        // The final epilogue pops the 56-byte frame, and the step result in S1 is replaced by the
        // saved value.
        c.RA = ram.ReadU32(c.SP + 48);
        c.S3 = ram.ReadU32(c.SP + 44);
        c.S2 = ram.ReadU32(c.SP + 40);
        c.S1 = ram.ReadU32(c.SP + 36);
        c.S0 = ram.ReadU32(c.SP + 32);
        c.SP = c.SP + 56;
    }
}
