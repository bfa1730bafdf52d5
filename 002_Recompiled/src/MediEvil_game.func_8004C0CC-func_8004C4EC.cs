/*
 * Each of the first five methods fills a record of three halfwords at S0 (offsets 0, 2, 4) in its
 * own way, then runs the same tail. That tail adds one to the index in S4. It checks the index
 * against the halfword count at offset 18 of the structure reached through 0x1F800000+0xA4 and
 * then +0x74. If the index is below the count, it passes the index to func_8004BF98; otherwise it
 * reloads registers and releases SP. func_8004C25C walks that same count of 32-byte entries under
 * the structure at +0x94, updating them and copying results into linked objects, and func_8004C21C
 * hands that structure and its array to func_800A42B4. func_8004C4EC adds a per-object amount to a
 * 16-bit total and calls two routines.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C0CC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.RA = 0x8004C0D4;
    func_800A43B8(c, m);
    // The low 4 bits of the func_800A43B8 result give 0..15, and subtracting 7 spreads that to
    // -7..8. For example, a result of 0x2B gives 11, then 4.
    c.V0 = c.V0 & 15;
    c.V0 = (uint)c.V0 - 7;
    a.WriteU16(c.S0 + 0, (ushort)c.V0);
    // Stored as a halfword this is 0xFFF5, so the middle field is always -11 when read as signed.
    c.V0 = 0xFFFFFFF5;
    a.WriteU16(c.S0 + 2, (ushort)c.V0);
    c.RA = 0x8004C0EC;
    func_800A43B8(c, m);
    c.V0 = c.V0 & 15;
    c.V0 = (uint)c.V0 - 7;
    a.WriteU16(c.S0 + 4, (ushort)c.V0);
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0xa4);
    c.V0 = a.ReadU32(c.A0 + 0x74);
    c.V0 = a.ReadU16(c.V0 + 18);
    // This tail is the same in every method here. The count is reread from memory on each pass,
    // and the compare is signed, so an index that wraps negative still counts as below the count.
    c.S4 = (uint)c.S4 + 1;
    c.V0 = (uint)(((int)c.S4 < (int)c.V0) ? 1 : 0);
    if (c.V0 != 0) {
        // A1 gets the incremented index cut to 16 bits, e.g. an S4 of 0x10003 becomes 3.
        c.A1 = c.S4 & 65535;
        {
            func_8004BF98(c, m);
            return;
        }
    }
    c.A1 = c.S4 & 65535;
    // This method never moves SP itself. It expects SP to point at a 72-byte area holding RA at
    // +64 and S0..S7 at +32..+60, and both branches leave it to this epilogue or to func_8004BF98.
    c.RA = a.ReadU32(c.SP + 64);
    c.S7 = a.ReadU32(c.SP + 60);
    c.S6 = a.ReadU32(c.SP + 56);
    c.S5 = a.ReadU32(c.SP + 52);
    c.S4 = a.ReadU32(c.SP + 48);
    c.S3 = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = (uint)c.SP + 72;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C0FC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // Zeroes all three fields: the word write covers offsets 0 and 2, and the halfword write
    // covers 4.
    a.WriteU32(c.S0 + 0, 0);
    a.WriteU16(c.S0 + 4, (ushort)0);
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0xa4);
    c.V0 = a.ReadU32(c.A0 + 0x74);
    c.V0 = a.ReadU16(c.V0 + 18);
    c.S4 = (uint)c.S4 + 1;
    c.V0 = (uint)(((int)c.S4 < (int)c.V0) ? 1 : 0);
    if (c.V0 != 0) {
        c.A1 = c.S4 & 65535;
        {
            func_8004BF98(c, m);
            return;
        }
    }
    c.A1 = c.S4 & 65535;
    c.RA = a.ReadU32(c.SP + 64);
    c.S7 = a.ReadU32(c.SP + 60);
    c.S6 = a.ReadU32(c.SP + 56);
    c.S5 = a.ReadU32(c.SP + 52);
    c.S4 = a.ReadU32(c.SP + 48);
    c.S3 = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = (uint)c.SP + 72;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C108(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // The signed halfword at S6+2 is compared against the word at S2+24. When it is larger, the
    // record gets the values at SP+16/20/24 with 31 taken off the second; otherwise it gets all
    // three negated.
    c.V1 = (uint)(short)a.ReadU16(c.S6 + 2);
    c.V0 = a.ReadU32(c.S2 + 24);
    c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
    if (c.V0 != 0) {
        c.V0 = a.ReadU16(c.SP + 16);
        a.WriteU16(c.S0 + 0, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP + 20);
        c.V0 = (uint)c.V0 - 31;
        a.WriteU16(c.S0 + 2, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP + 24);
        a.WriteU16(c.S0 + 4, (ushort)c.V0);
    }
    else {
        c.V0 = a.ReadU16(c.SP + 16);
        // Negation is done in 32 bits and the low 16 are kept, so 5 becomes 0xFFFB (-5).
        c.V0 = 0 - c.V0;
        a.WriteU16(c.S0 + 0, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP + 20);
        c.V0 = 0 - c.V0;
        a.WriteU16(c.S0 + 2, (ushort)c.V0);
        c.V0 = a.ReadU16(c.SP + 24);
        c.V0 = 0 - c.V0;
        a.WriteU16(c.S0 + 4, (ushort)c.V0);
    }
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0xa4);
    c.V0 = a.ReadU32(c.A0 + 0x74);
    c.V0 = a.ReadU16(c.V0 + 18);
    c.S4 = (uint)c.S4 + 1;
    c.V0 = (uint)(((int)c.S4 < (int)c.V0) ? 1 : 0);
    if (c.V0 != 0) {
        c.A1 = c.S4 & 65535;
        {
            func_8004BF98(c, m);
            return;
        }
    }
    c.A1 = c.S4 & 65535;
    c.RA = a.ReadU32(c.SP + 64);
    c.S7 = a.ReadU32(c.SP + 60);
    c.S6 = a.ReadU32(c.SP + 56);
    c.S5 = a.ReadU32(c.SP + 52);
    c.S4 = a.ReadU32(c.SP + 48);
    c.S3 = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = (uint)c.SP + 72;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C17C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.RA = 0x8004C184;
    func_800A43B8(c, m);
    c.V1 = a.ReadU16(c.SP + 16);
    // Masking to 5 bits and subtracting 15 gives an offset of -15..16 added to the value from
    // SP+16. For example, a masked 20 adds 5.
    c.V0 = c.V0 & 31;
    c.V1 = (uint)c.V1 - 15;
    c.V1 = (uint)c.V1 + c.V0;
    a.WriteU16(c.S0 + 0, (ushort)c.V1);
    c.RA = 0x8004C19C;
    func_800A43B8(c, m);
    c.V0 = c.V0 & 15;
    c.V1 = a.ReadU16(c.SP + 20);
    // Here the offset is 4 bits minus 46, i.e. -46..-31, so the second field always ends up below
    // its source value at SP+20.
    c.V0 = (uint)c.V0 - 46;
    c.V1 = (uint)c.V1 + c.V0;
    a.WriteU16(c.S0 + 2, (ushort)c.V1);
    c.RA = 0x8004C1B4;
    func_800A43B8(c, m);
    c.V1 = a.ReadU16(c.SP + 24);
    c.V0 = c.V0 & 31;
    c.V1 = (uint)c.V1 - 15;
    c.V1 = (uint)c.V1 + c.V0;
    a.WriteU16(c.S0 + 4, (ushort)c.V1);
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0xa4);
    c.V0 = a.ReadU32(c.A0 + 0x74);
    c.V0 = a.ReadU16(c.V0 + 18);
    c.S4 = (uint)c.S4 + 1;
    c.V0 = (uint)(((int)c.S4 < (int)c.V0) ? 1 : 0);
    if (c.V0 != 0) {
        c.A1 = c.S4 & 65535;
        {
            func_8004BF98(c, m);
            return;
        }
    }
    c.A1 = c.S4 & 65535;
    c.RA = a.ReadU32(c.SP + 64);
    c.S7 = a.ReadU32(c.SP + 60);
    c.S6 = a.ReadU32(c.SP + 56);
    c.S5 = a.ReadU32(c.SP + 52);
    c.S4 = a.ReadU32(c.SP + 48);
    c.S3 = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = (uint)c.SP + 72;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C1C8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    // This method writes no record and only runs the shared increment, compare and hand-off tail.
    c.A0 = 0x1F800000;
    c.A0 = a.ReadU32(c.A0 + 0xa4);
    c.V0 = a.ReadU32(c.A0 + 0x74);
    c.V0 = a.ReadU16(c.V0 + 18);
    c.S4 = (uint)c.S4 + 1;
    c.V0 = (uint)(((int)c.S4 < (int)c.V0) ? 1 : 0);
    if (c.V0 != 0) {
        c.A1 = c.S4 & 65535;
        {
            func_8004BF98(c, m);
            return;
        }
    }
    c.A1 = c.S4 & 65535;
    c.RA = a.ReadU32(c.SP + 64);
    c.S7 = a.ReadU32(c.SP + 60);
    c.S6 = a.ReadU32(c.SP + 56);
    c.S5 = a.ReadU32(c.SP + 52);
    c.S4 = a.ReadU32(c.SP + 48);
    c.S3 = a.ReadU32(c.SP + 44);
    c.S2 = a.ReadU32(c.SP + 40);
    c.S1 = a.ReadU32(c.SP + 36);
    c.S0 = a.ReadU32(c.SP + 32);
    c.SP = (uint)c.SP + 72;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C21C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 0xa4);
    // Unlike the methods above, this one builds and drops its own 24-byte area around its two
    // calls.
    c.SP = (uint)c.SP - 24;
    a.WriteU32(c.SP + 20, c.RA);
    a.WriteU32(c.SP + 16, c.S0);
    c.S0 = a.ReadU32(c.V0 + 0x94);
    // The array pointer at offset 8 is passed first and the owning structure second; the offset-8
    // field is read before either call.
    c.A0 = a.ReadU32(c.S0 + 8);
    c.RA = 0x8004C244;
    func_800A42B4(c, m);
    c.A0 = c.S0;
    c.RA = 0x8004C24C;
    func_800A42B4(c, m);
    c.RA = a.ReadU32(c.SP + 20);
    c.S0 = a.ReadU32(c.SP + 16);
    c.SP = (uint)c.SP + 24;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C25C(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.V0 = 0x1F800000;
    c.V0 = a.ReadU32(c.V0 + 0xa4);
    c.SP = (uint)c.SP - 56;
    a.WriteU32(c.SP + 48, c.RA);
    a.WriteU32(c.SP + 44, c.S5);
    a.WriteU32(c.SP + 40, c.S4);
    a.WriteU32(c.SP + 36, c.S3);
    a.WriteU32(c.SP + 32, c.S2);
    a.WriteU32(c.SP + 28, c.S1);
    a.WriteU32(c.SP + 24, c.S0);
    c.V1 = a.ReadU32(c.V0 + 0x74);
    c.V1 = a.ReadU16(c.V1 + 18);
    // S4 holds the structure whose word at +0 holds flags, whose +4 holds a signed limit, and
    // whose +8 points to the 32-byte entries.
    c.S4 = a.ReadU32(c.V0 + 0x94);
    // With a count of zero no entry is touched and the method goes straight to its epilogue.
    if (c.V1 == 0) {
        c.S5 = 0;
    }
    else {
        c.S5 = 0;
        c.S3 = c.S5 << 5;
        while (true) {
            // Interrupts.Poll runs once per entry, so a long entry list still lets polling happen
            // between entries.
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU32(c.S4 + 8);
            c.A1 = a.ReadU32(c.S4 + 0);
            // S3 is index*32, e.g. index 3 gives byte offset 96 into the array. S2 is the object
            // pointer stored at entry+20, and S1 points at entry+24.
            c.S0 = c.S3 + c.V0;
            c.V0 = c.A1 & 2;
            c.S2 = a.ReadU32(c.S0 + 20);
            // Flag bit 2 skips all entry updates. S1 is still set because the check after this
            // block reads it.
            if (c.V0 != 0) {
                c.S1 = c.S0 + 24;
            }
            else {
                c.S1 = c.S0 + 24;
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 2);
                c.V0 = a.ReadU32(c.S4 + 4);
                // The signed halfword at entry+26 is tested against the limit at +4. Only when it
                // exceeds the limit is the entry frozen and merely copied out.
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 != 0) {
                    c.A0 = c.S0 + 8;
                    c.V0 = c.A1 & 1;
                    if (c.V0 != 0) {
                        c.A1 = c.S2;
                        c.RA = 0x8004C3E0;
                        func_800A7A3C(c, m);
                    }
                    // The three signed halfwords at entry+24..28 are widened to words and written
                    // to S2+20..28.
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 24);
                    a.WriteU32(c.S2 + 20, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 2);
                    a.WriteU32(c.S2 + 24, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 4);
                    a.WriteU32(c.S2 + 28, c.V0);
                }
                else {
                    c.A0 = c.S0 + 8;
                    c.V0 = c.A1 & 1;
                    if (c.V0 == 0) {
                        c.A1 = c.S0 + 16;
                    }
                    else {
                        c.A1 = c.S0 + 16;
                        // When flag bit 1 is set, the signed bytes at entry+16..18 are added to
                        // the halfwords at entry+8..12, with each sum masked to 0..4095. For
                        // example, 4090 plus 10 becomes 4100 & 4095 = 4, and 3 plus -5 becomes
                        // 4094.
                        c.V0 = a.ReadU8(c.S0 + 16);
                        c.V1 = a.ReadU16(c.S0 + 8);
                        c.V0 = c.V0 << 24;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        c.V1 = (uint)c.V1 + c.V0;
                        c.V1 = c.V1 & 4095;
                        a.WriteU16(c.S0 + 8, (ushort)c.V1);
                        c.V1 = a.ReadU8(c.A1 + 1);
                        c.V0 = a.ReadU16(c.A0 + 2);
                        c.V1 = c.V1 << 24;
                        c.V1 = (uint)((int)c.V1 >> 24);
                        c.V0 = (uint)c.V0 + c.V1;
                        c.V0 = c.V0 & 4095;
                        a.WriteU16(c.A0 + 2, (ushort)c.V0);
                        c.V1 = a.ReadU8(c.A1 + 2);
                        c.A1 = c.S2;
                        c.V0 = a.ReadU16(c.A0 + 4);
                        c.V1 = c.V1 << 24;
                        c.V1 = (uint)((int)c.V1 >> 24);
                        c.V0 = (uint)c.V0 + c.V1;
                        c.V0 = c.V0 & 4095;
                        a.WriteU16(c.A0 + 4, (ushort)c.V0);
                        c.RA = 0x8004C33C;
                        func_800A7A3C(c, m);
                    }
                    // A1 is rebuilt from the array pointer at +8 rather than reusing S0.
                    c.V0 = a.ReadU32(c.S4 + 8);
                    c.V1 = (uint)(short)a.ReadU16(c.S1 + 2);
                    c.A1 = (uint)c.V0 + c.S3;
                    c.V0 = (uint)(short)a.ReadU16(c.A1 + 2);
                    // The sum of entry+26 and its step at entry+2 is clamped only from above. For
                    // example, 0x7F00 plus 0x200 is 0x8100, which becomes 0x7FFF, while a large
                    // negative sum is kept as is.
                    c.A0 = (uint)c.V1 + c.V0;
                    c.V0 = 0x7FFF;
                    c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.A0 = 0x7FFF;
                    }
                    // The step halfwords at entry+0 and entry+4 are added to entry+24 and entry+28
                    // with 16-bit wrap. Entry+26 takes the clamped sum.
                    c.V0 = a.ReadU16(c.S0 + 24);
                    c.V1 = a.ReadU16(c.A1 + 0);
                    c.V0 = (uint)c.V0 + c.V1;
                    a.WriteU16(c.S0 + 24, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.S1 + 4);
                    a.WriteU16(c.S1 + 2, (ushort)c.A0);
                    c.V1 = a.ReadU16(c.A1 + 4);
                    c.V0 = (uint)c.V0 + c.V1;
                    a.WriteU16(c.S1 + 4, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S0 + 24);
                    a.WriteU32(c.S2 + 20, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 2);
                    a.WriteU32(c.S2 + 24, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S1 + 4);
                    a.WriteU32(c.S2 + 28, c.V0);
                    // The second step grows by 7 after each use, so a step of 0 becomes 7, then
                    // 14, and the offsets added to entry+26 build up from pass to pass.
                    c.V0 = a.ReadU16(c.A1 + 2);
                    c.V0 = (uint)c.V0 + 7;
                    a.WriteU16(c.A1 + 2, (ushort)c.V0);
                }
            }
            c.A0 = 0x1F800000;
            c.A0 = a.ReadU32(c.A0 + 0xa4);
            // A0 here holds the pointer read from 0x1F800000+0xA4, and the same pointer is used
            // again at +0x84 below.
            c.V0 = a.ReadU32(c.A0 + 0x8);
            c.V0 = a.ReadU32(c.V0 + 0xb8);
            c.V0 = a.ReadU16(c.V0 + 0);
            c.V0 = c.V0 & 1;
            // func_80029950 is reached only when several things hold: bit 0 of the halfword behind
            // +8/+0xB8 is set, entry+26 is not above the limit, and the byte behind +0x84 is not
            // 3. Even then, the low bit of the func_800A43B8 result must be 0.
            if (c.V0 != 0) {
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 2);
                c.V0 = a.ReadU32(c.S4 + 4);
                c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = a.ReadU32(c.A0 + 0x84);
                    c.V1 = a.ReadU8(c.V0 + 0);
                    c.V0 = 3;
                    if (c.V1 != c.V0) {
                        c.RA = 0x8004C46C;
                        func_800A43B8(c, m);
                        c.V0 = c.V0 & 1;
                        if (c.V0 != 0) {
                            c.A0 = c.S2 + 20;
                        }
                        else {
                            c.A0 = c.S2 + 20;
                            c.V0 = 0x1F800000;
                            c.V0 = a.ReadU32(c.V0 + 0xa4);
                            c.A1 = 3;
                            c.V0 = a.ReadU32(c.V0 + 0x8);
                            c.A2 = 15;
                            c.A3 = a.ReadU32(c.V0 + 0xb8);
                            c.V0 = 1;
                            // The fifth argument, 1, goes at SP+16. A0 is S2+20, A1 is 3, A2 is 15
                            // and A3 is the +0xB8 pointer plus 4.
                            a.WriteU32(c.SP + 16, c.V0);
                            c.A3 = (uint)c.A3 + 4;
                            c.RA = 0x8004C4A0;
                            func_80029950(c, m);
                        }
                    }
                }
            }
            c.V0 = 0x1F800000;
            c.V0 = a.ReadU32(c.V0 + 0xa4);
            c.V0 = a.ReadU32(c.V0 + 0x74);
            c.V0 = a.ReadU16(c.V0 + 18);
            // The count at +0x74/+18 is reread each pass and compared signed, like the tail of the
            // methods above.
            c.S5 = (uint)c.S5 + 1;
            c.V0 = (uint)(((int)c.S5 < (int)c.V0) ? 1 : 0);
            if (c.V0 == 0) {
                break;
            }
            c.S3 = c.S5 << 5;
        }
        c.S3 = c.S5 << 5;
    }
    c.RA = a.ReadU32(c.SP + 48);
    c.S5 = a.ReadU32(c.SP + 44);
    c.S4 = a.ReadU32(c.SP + 40);
    c.S3 = a.ReadU32(c.SP + 36);
    c.S2 = a.ReadU32(c.SP + 32);
    c.S1 = a.ReadU32(c.SP + 28);
    c.S0 = a.ReadU32(c.SP + 24);
    c.SP = (uint)c.SP + 56;
}

[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void func_8004C4EC(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = (uint)c.SP - 24;
    a.WriteU32(c.SP + 16, c.RA);
    // A0 holds an object whose pointer at +8 leads to a halfword amount at +28. An amount of zero
    // leaves memory and the other routines untouched.
    c.V0 = a.ReadU32(c.A0 + 8);
    c.A1 = a.ReadU16(c.V0 + 28);
    if (c.A1 == 0) {
        c.A2 = 1;
    }
    else {
        c.A2 = 1;
        c.V0 = a.ReadU32(c.GP + 1384);
        c.V1 = a.ReadU16(c.V0 + 280);
        // The amount is added to the halfword at +280 of the structure whose pointer is at
        // GP+1384, and the sum wraps at 16 bits. For example, 0xFFF0 plus 0x20 gives 0x0010.
        c.V1 = (uint)c.V1 + c.A1;
        a.WriteU16(c.V0 + 280, (ushort)c.V1);
        c.V0 = a.ReadU32(c.A0 + 8);
        // The amount is read again from memory after the add, then passed in A1 with the object's
        // +36 address in A0 and 1 in A2.
        c.A1 = a.ReadU16(c.V0 + 28);
        c.A0 = c.A0 + 36;
        c.RA = 0x8004C538;
        func_80075FBC(c, m);
        // func_80075E30 gets the fixed argument 5 and runs only after func_80075FBC has returned.
        c.A0 = 5;
        c.RA = 0x8004C540;
        func_80075E30(c, m);
    }
    c.RA = a.ReadU32(c.SP + 16);
    c.SP = (uint)c.SP + 24;
}

}
