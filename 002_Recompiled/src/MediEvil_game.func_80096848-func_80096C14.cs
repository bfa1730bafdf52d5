/*
 * Builds and updates per-object data in memory through a CpuContext register set and a PSMemory
 * view, with arguments arriving in A0–A2. func_80096848 walks a run of 0x30-byte entries: it may
 * clamp a 12-bit value in each entry, calls helpers on each entry, and adds each entry's words at
 * +0x14..+0x1C into its words at +0x44..+0x4C. func_800969EC obtains two buffers from
 * func_800A403C, sized from one per-object count, and stores them behind the pointer at
 * object+0x7C. It then hands off to func_80096AF4, which fills each 96-byte record of the second
 * buffer from the matching 0x30-byte entry. func_80096C14 computes one block size from two byte
 * counts and obtains the block from func_800A403C. It turns stored offsets into addresses inside
 * that block and fills it with a grid of index records.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Expects A0 = object whose word at +0x2C points to the first 0x30-byte entry and whose word
    /// at +0x8 points to a descriptor holding the entry count at byte +3. A1 holds flag bits: bit 2
    /// enables clamping and bit 0 enables chained calls for later entries. A2 is a source block
    /// used only for the first entry. A zero count skips all work.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096848(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x38;
        a.WriteU32(c.SP + 0x24, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 0x2C, c.S5);
        c.S5 = c.A1;
        a.WriteU32(c.SP + 0x28, c.S4);
        c.S4 = c.A2;
        a.WriteU32(c.SP + 0x30, c.RA);
        a.WriteU32(c.SP + 0x20, c.S2);
        a.WriteU32(c.SP + 0x1C, c.S1);
        a.WriteU32(c.SP + 0x18, c.S0);
        // Zeroes the six-byte scratch record at SP+0x10 that func_800A4880 receives in A1; only
        // its halfword at +4 is rewritten per entry.
        a.WriteU32(c.SP + 0x10, 0);
        a.WriteU16(c.SP + 0x14, 0);
        c.V0 = a.ReadU32(c.S3 + 0x8);
        c.V0 = a.ReadU8(c.V0 + 0x3);
        c.S1 = a.ReadU32(c.S3 + 0x2C);
        if (c.V0 == 0) {
            c.S2 = 0;
        } else {
            c.S2 = 0;
            // S0 runs 0x4C bytes ahead of the current entry S1, so S0-0x2C is entry+0x20,
            // S0-0x38..S0-0x30 are entry+0x14..+0x1C, and S0-0x8..S0 are entry+0x44..+0x4C; both
            // pointers advance by 0x30 together.
            c.S0 = c.S1 + 0x4C;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU8(c.S3);
                c.V0 = c.S5 | c.V0;
                c.V0 = c.V0 & 4;
                // Clamping runs when bit 2 is set in either the object's first byte or the A1
                // flags.
                if (c.V0 != 0) {
                    c.A0 = c.S1 + 0x20;
                    c.V0 = a.ReadU16(c.S0 - 0x2C);
                    // The halfword at entry+0x20 is first reduced to 12 bits and written back, so
                    // the comparisons below only see 0..0xFFF.
                    c.V0 = c.V0 & 0xFFF;
                    c.A0 = c.V0;
                    a.WriteU16(c.S0 - 0x2C, (ushort)c.V0);
                    // Values below 0x800 count as positive and are limited to the descriptor's
                    // first halfword L; values from 0x800 up count as wrapped negatives and are
                    // limited from below to 0x1000-L. With L = 0x100: 0x300 becomes 0x100 and
                    // 0xE00 becomes 0xF00, while 0x050 and 0xFC0 are kept.
                    c.V0 = ((int)c.A0 < 0x800) ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = a.ReadU32(c.S3 + 0x8);
                        c.V1 = a.ReadU16(c.V0);
                        c.V0 = ((int)c.A0 < (int)c.V1) ? 1u : 0u;
                    } else {
                        c.V0 = a.ReadU32(c.S3 + 0x8);
                        c.V1 = a.ReadU16(c.V0);
                        c.V0 = 0x1000;
                        c.V1 = c.V0 - c.V1;
                        c.V0 = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
                    }
                    // V1 still holds the bound from the branch taken, so it is replaced by the
                    // value only when the value lies inside the range; a value equal to the bound
                    // writes the bound, which is the same number.
                    if (c.V0 != 0) {
                        c.V1 = c.A0;
                    }
                    a.WriteU16(c.S0 - 0x2C, (ushort)c.V1);
                    c.A0 = c.S1 + 0x20;
                } else {
                    c.A0 = c.S1 + 0x20;
                }
                c.A1 = c.S1;
                c.RA = 0x80096918;
                // Both paths reach this call with A0 = entry+0x20 and A1 = entry.
                func_800A7A3C(c, m);
                // Entries after the first go to func_800A4F4C together with the preceding entry
                // (S1-0x30) only when flag bit 0 is set; otherwise no call is made for them.
                if (c.S2 != 0) {
                    c.V0 = c.S5 & 1;
                    if (c.V0 == 0) {
                        c.A0 = c.S1 - 0x30;
                    } else {
                        c.A0 = c.S1 - 0x30;
                        c.A1 = c.S1;
                        c.RA = 0x80096960;
                        func_800A4F4C(c, m);
                    }
                } else {
                    // The first entry always goes to func_800A4F4C with the A2 source block. Only
                    // after that call does the entry take the source's three words at +0x14..+0x1C
                    // as its own +0x14..+0x1C.
                    c.V0 = c.S5 & 1;
                    c.A0 = c.S4;
                    c.A1 = c.S1;
                    c.RA = 0x8009692C;
                    func_800A4F4C(c, m);
                    c.V0 = a.ReadU32(c.S4 + 0x14);
                    a.WriteU32(c.S0 - 0x38, c.V0);
                    c.V0 = a.ReadU32(c.S4 + 0x18);
                    a.WriteU32(c.S0 - 0x34, c.V0);
                    c.V0 = a.ReadU32(c.S4 + 0x1C);
                    a.WriteU32(c.S0 - 0x30, c.V0);
                }
                c.A0 = c.S1;
                c.A1 = c.SP + 0x10;
                c.V0 = a.ReadU8(c.S0 - 0x23);
                c.A2 = c.S1 + 0x44;
                // The entry's byte at +0x29 is widened into the scratch record's halfword at +4.
                // func_800A4880 then receives the entry, the scratch record and entry+0x44.
                a.WriteU16(c.SP + 0x14, (ushort)c.V0);
                c.RA = 0x80096978;
                func_800A4880(c, m);
                // After the call, entry+0x44, +0x48 and +0x4C each gain the word at +0x14, +0x18
                // and +0x1C, with 32-bit wraparound.
                c.S2 = c.S2 + 1;
                c.V0 = a.ReadU32(c.S0 - 0x8);
                c.V1 = a.ReadU32(c.S0 - 0x38);
                c.A0 = a.ReadU32(c.S0 - 0x34);
                c.A1 = a.ReadU32(c.S0 - 0x30);
                c.V0 = c.V0 + c.V1;
                a.WriteU32(c.S0 - 0x8, c.V0);
                c.V0 = a.ReadU32(c.S0 - 0x4);
                c.V1 = a.ReadU32(c.S0);
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.A1;
                a.WriteU32(c.S0 - 0x4, c.V0);
                a.WriteU32(c.S0, c.V1);
                c.V0 = a.ReadU32(c.S3 + 0x8);
                c.S1 = c.S1 + 0x30;
                // The count is read again from the descriptor on each pass, so the loop ends as
                // soon as the counter reaches the value stored there at that moment.
                c.V0 = a.ReadU8(c.V0 + 0x3);
                c.V0 = (c.S2 < c.V0) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = c.S0 + 0x30;
            }
            c.S0 = c.S0 + 0x30;
        }
        // Restores the registers saved on entry and releases the 0x38-byte frame.
        c.RA = a.ReadU32(c.SP + 0x30);
        c.S5 = a.ReadU32(c.SP + 0x2C);
        c.S4 = a.ReadU32(c.SP + 0x28);
        c.S3 = a.ReadU32(c.SP + 0x24);
        c.S2 = a.ReadU32(c.SP + 0x20);
        c.S1 = a.ReadU32(c.SP + 0x1C);
        c.S0 = a.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x38;
        return;
    }


    /// <summary>
    /// Takes A0 = object whose word at +0x7C points to a holder block, and A1 = object whose
    /// descriptor (word at +0x8) gives count n at byte +3. n is cached as a halfword at holder+0x30
    /// and, coming from a byte, is at most 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800969EC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x20;
        a.WriteU32(c.SP + 0x10, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 0x14, c.S1);
        c.S1 = c.A1;
        a.WriteU32(c.SP + 0x18, c.RA);
        c.V0 = a.ReadU32(c.S1 + 0x8);
        c.V1 = a.ReadU32(c.S0 + 0x7C);
        c.V0 = a.ReadU8(c.V0 + 0x3);
        a.WriteU16(c.V1 + 0x30, (ushort)c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x7C);
        c.A0 = a.ReadU16(c.V0 + 0x30);
        c.A1 = 0;
        // The first request to func_800A403C is n*32 bytes with A1 = 0, and the returned V0 is
        // stored at holder+0. For n = 3 that is 96 bytes.
        c.A0 = c.A0 << 5;
        c.RA = 0x80096A30;
        func_800A403C(c, m);
        c.V1 = a.ReadU32(c.S0 + 0x7C);
        a.WriteU32(c.V1 + 0x0, c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x7C);
        c.V0 = a.ReadU16(c.V0 + 0x30);
        c.A1 = 0;
        // The second request is n*96 bytes, built as ((n<<1)+n)<<5; for n = 3, 9<<5 = 288. The
        // returned V0 goes to holder+4 and is the base of n records of 0x60 bytes.
        c.A0 = c.V0 << 1;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 << 5;
        c.RA = 0x80096A5C;
        func_800A403C(c, m);
        c.V1 = a.ReadU32(c.S0 + 0x7C);
        a.WriteU32(c.V1 + 0x4, c.V0);
        c.V0 = a.ReadU32(c.S0 + 0x7C);
        c.A1 = 0;
        c.V1 = a.ReadU16(c.V0 + 0x30);
        c.A0 = a.ReadU32(c.V0 + 0x4);
        // func_8002348C receives the second buffer, 0, and the same n*96 byte count.
        c.A2 = c.V1 << 1;
        c.A2 = c.A2 + c.V1;
        c.A2 = c.A2 << 5;
        c.RA = 0x80096A88;
        func_8002348C(c, m);
        c.A0 = a.ReadU32(c.S0 + 0x7C);
        c.V0 = a.ReadU16(c.A0 + 0x30);
        if (c.V0 == 0) {
            c.V1 = 0;
        } else {
            c.V1 = 0;
            // Writes 0x86 into the halfword at +0x4E of every 0x60-byte record. func_80096AF4
            // writes only offsets +0x00..+0x45, so this value survives the call below. The
            // holder's count and buffer pointer are re-read on each pass.
            c.A2 = 0x86;
            c.A1 = c.V1;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.A0 + 0x4);
                c.V0 = c.A1 + c.V0;
                a.WriteU16(c.V0 + 0x4E, (ushort)c.A2);
                c.A0 = a.ReadU32(c.S0 + 0x7C);
                c.V1 = c.V1 + 1;
                c.V0 = a.ReadU16(c.A0 + 0x30);
                c.V0 = (c.V1 < c.V0) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A1 = c.A1 + 0x60;
            }
            c.A1 = c.A1 + 0x60;
        }
        // Both original arguments are passed on unchanged, so func_80096AF4 fills the remaining
        // fields of the same records.
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x80096AE0;
        func_80096AF4(c, m);
        c.RA = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
        return;
    }


    /// <summary>
    /// Leaf routine with no stack frame that uses only temporaries. For each of the holder's count
    /// records (holder at A0+0x7C), it reads the matching 0x30-byte entry from the list at A1+0x2C
    /// and writes record fields. A zero count returns at once.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096AF4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.T1 = c.A0;
        c.T2 = c.A1;
        c.A0 = a.ReadU32(c.T1 + 0x7C);
        c.V0 = a.ReadU16(c.A0 + 0x30);
        c.V1 = a.ReadU32(c.T2 + 0x2C);
        if (c.V0 == 0) {
            c.T0 = 0;
            return;
        } else {
            c.T0 = 0;
            // A3 walks each entry's byte at +0x29 (call it b) and the byte after it (call it s);
            // A2 is the byte offset of the current 0x60-byte record.
            c.A3 = c.V1 + 0x29;
            c.A2 = c.T0;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = a.ReadU32(c.T2 + 0x8);
                c.V1 = a.ReadU8(c.A3 + 0x1);
                c.V0 = a.ReadU8(c.V0 + 0x7);
                // h = (s * scale) >> 4, with scale taken from the descriptor's byte +7 and an
                // arithmetic shift; for example, s = 32 and scale = 8 give 256 >> 4 = 16.
                long q = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)q;
                c.HI = (uint)(q >> 32);
                c.V0 = a.ReadU32(c.A0 + 0x4);
                c.A1 = a.ReadU8(c.A3 + 0x0);
                c.V0 = c.V0 + c.A2;
                a.WriteU16(c.V0 + 0x4, 0);
                a.WriteU16(c.V0 + 0xC, (ushort)c.A1);
                a.WriteU16(c.V0 + 0x14, 0);
                a.WriteU16(c.V0 + 0x1C, (ushort)c.A1);
                a.WriteU16(c.V0 + 0x24, 0);
                a.WriteU16(c.V0 + 0x2C, (ushort)c.A1);
                a.WriteU16(c.V0 + 0x34, 0);
                a.WriteU16(c.V0 + 0x3C, (ushort)c.A1);
                // Eight 8-byte slots at record+0x00..+0x38 receive halfword triples whose third
                // value alternates 0 and b. Their first two values run through (-h,-h), (-h,h),
                // (h,-h), (h,h), each pair used twice. With h = 16, -h is stored as 0xFFF0.
                c.T3 = c.LO;
                c.A0 = (uint)((int)c.T3 >> 4);
                c.V1 = 0 - c.A0;
                a.WriteU16(c.V0 + 0x0, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x2, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x8, (ushort)c.V1);
                a.WriteU16(c.V0 + 0xA, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x10, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x12, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x18, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x1A, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x20, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x22, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x28, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x2A, (ushort)c.V1);
                a.WriteU16(c.V0 + 0x30, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x32, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x38, (ushort)c.A0);
                a.WriteU16(c.V0 + 0x3A, (ushort)c.A0);
                // Record+0x40 and +0x42 are cleared and +0x44 gets b halved by a logical shift, so
                // b = 40 gives 20. The buffer pointer is re-read from the holder before each of
                // these stores.
                c.V0 = a.ReadU32(c.T1 + 0x7C);
                c.V0 = a.ReadU32(c.V0 + 0x4);
                c.V0 = c.A2 + c.V0;
                a.WriteU16(c.V0 + 0x40, 0);
                c.V0 = a.ReadU32(c.T1 + 0x7C);
                c.V0 = a.ReadU32(c.V0 + 0x4);
                c.V0 = c.A2 + c.V0;
                a.WriteU16(c.V0 + 0x42, 0);
                c.V0 = a.ReadU32(c.T1 + 0x7C);
                c.T0 = c.T0 + 1;
                c.V0 = a.ReadU32(c.V0 + 0x4);
                c.A1 = c.A1 >> 1;
                c.V0 = c.A2 + c.V0;
                a.WriteU16(c.V0 + 0x44, (ushort)c.A1);
                c.A0 = a.ReadU32(c.T1 + 0x7C);
                // Entries advance by 0x30 while records advance by 0x60; the count is re-read from
                // holder+0x30 on each pass.
                c.A3 = c.A3 + 0x30;
                c.V0 = a.ReadU16(c.A0 + 0x30);
                c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                if (c.V0 == 0) {
                    break;
                }
                c.A2 = c.A2 + 0x60;
            }
            c.A2 = c.A2 + 0x60;
        }
        return;
    }


    /// <summary>
    /// Takes A0 = object whose descriptor at +0x8 supplies c (byte +3) and r (byte +4). Its word at
    /// +0xC points to an index and three bytes that are copied into every generated record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80096C14(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.SP -= 0x28;
        a.WriteU32(c.SP + 0x1C, c.S3);
        c.S3 = c.A0;
        a.WriteU32(c.SP + 0x24, c.RA);
        a.WriteU32(c.SP + 0x20, c.S4);
        a.WriteU32(c.SP + 0x18, c.S2);
        a.WriteU32(c.SP + 0x14, c.S1);
        a.WriteU32(c.SP + 0x10, c.S0);
        // S4 is the word found by indexing, four bytes per slot, the table whose address is stored
        // at GP+0x7C0, using the index at [[+0xC]+4].
        c.V0 = a.ReadU32(c.S3 + 0xC);
        c.V0 = a.ReadU32(c.V0 + 0x4);
        c.V1 = a.ReadU32(c.GP + 0x7C0);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.S4 = a.ReadU32(c.V0 + 0x0);
        c.V0 = a.ReadU32(c.S3 + 0x8);
        // Offsets are computed from the start of one block: +0x20 holds 0x4C and +0x24 holds 0x4C
        // + (c+1)*8r. Next come 4 header bytes, then c*36r bytes of records, then 0x40 bytes. For
        // c = 2, r = 4 this gives 76 and 172, a header at 268, records from 272, +0x28 = 560 and a
        // total of 624.
        c.S2 = 0x4C;
        a.WriteU32(c.S3 + 0x20, c.S2);
        c.V1 = a.ReadU8(c.V0 + 0x3);
        c.V0 = a.ReadU8(c.V0 + 0x4);
        c.V1 = c.V1 + 1;
        c.V0 = c.V0 << 3;
        long w = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)w;
        c.HI = (uint)(w >> 32);
        c.V0 = a.ReadU32(c.S3 + 0x8);
        c.V1 = c.LO;
        c.S2 = c.V1 + c.S2;
        a.WriteU32(c.S3 + 0x24, c.S2);
        c.A1 = a.ReadU8(c.V0 + 0x3);
        c.A0 = a.ReadU8(c.V0 + 0x4);
        c.V1 = c.A1 + 1;
        c.V0 = c.A0 << 3;
        long i = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)i;
        c.HI = (uint)(i >> 32);
        c.V1 = c.LO;
        // V0 becomes (8r + r) << 2 = 36r, so this product is c*36r, the space for c*r records of
        // 0x24 bytes.
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        long k = (long)(int)c.A1 * (long)(int)c.V0;
        c.LO = (uint)k;
        c.HI = (uint)(k >> 32);
        c.A1 = 0;
        c.S2 = c.S2 + c.V1;
        c.S0 = c.S2;
        c.S2 = c.S2 + 0x4;
        c.S1 = c.S2;
        c.V0 = c.LO;
        c.S2 = c.S2 + c.V0;
        a.WriteU32(c.S3 + 0x28, c.S2);
        c.S2 = c.S2 + 0x40;
        c.A0 = c.S2;
        c.RA = 0x80096CD0;
        // The block size goes to func_800A403C with A1 = 0. The returned base is stored at
        // object+0x10, and the base's words +4, +8 and +0xC are set to the size, 7 and 1.
        func_800A403C(c, m);
        a.WriteU32(c.S3 + 0x10, c.V0);
        a.WriteU32(c.V0 + 0x4, c.S2);
        c.V0 = a.ReadU32(c.S3 + 0x10);
        c.A2 = 0x7;
        a.WriteU32(c.V0 + 0x8, c.A2);
        c.V0 = a.ReadU32(c.S3 + 0x10);
        c.A3 = 0x1;
        a.WriteU32(c.V0 + 0xC, c.A3);
        c.V1 = a.ReadU32(c.S3 + 0x10);
        c.V0 = a.ReadU32(c.S3 + 0x20);
        c.A0 = c.V1;
        // Adding the base turns the three stored offsets and the header offset S0 into addresses
        // inside the block, so anything that uses them must run after this step.
        c.S0 = c.S0 + c.V1;
        c.V0 = c.V0 + c.A0;
        c.A1 = c.A0;
        a.WriteU32(c.S3 + 0x20, c.V0);
        c.V0 = a.ReadU32(c.S3 + 0x24);
        c.V1 = a.ReadU32(c.S3 + 0x28);
        c.V0 = c.V0 + c.A0;
        c.V1 = c.V1 + c.A1;
        a.WriteU32(c.S3 + 0x24, c.V0);
        a.WriteU32(c.S3 + 0x28, c.V1);
        // The 4-byte header stores 7 and c*r as halfwords.
        a.WriteU16(c.S0 + 0x0, (ushort)c.A2);
        c.V0 = a.ReadU32(c.S3 + 0x8);
        c.V1 = a.ReadU8(c.V0 + 0x3);
        c.V0 = a.ReadU8(c.V0 + 0x4);
        long g = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)g;
        c.HI = (uint)(g >> 32);
        c.V1 = c.LO;
        a.WriteU16(c.S0 + 0x2, (ushort)c.V1);
        c.A1 = a.ReadU32(c.S3 + 0x10);
        c.V0 = a.ReadU32(c.S3 + 0x20);
        // base+0x3C..+0x48 receive the three addresses and a zero word.
        a.WriteU32(c.A1 + 0x3C, c.V0);
        c.V0 = a.ReadU32(c.S3 + 0x24);
        c.A1 = c.A1 + 0x3C;
        a.WriteU32(c.A1 + 0x4, c.V0);
        c.V0 = a.ReadU32(c.S3 + 0x28);
        a.WriteU32(c.A1 + 0xC, 0);
        a.WriteU32(c.A1 + 0x8, c.V0);
        c.A0 = a.ReadU32(c.S3 + 0x10);
        // The structure at base+0x10 gets halfwords 0, 1, (c+1)*r, (c+1)*r, c*r and 0, then a
        // pointer to base+0x3C, the header address and a zero word.
        a.WriteU16(c.A0 + 0x10, 0);
        c.A0 = c.A0 + 0x10;
        a.WriteU16(c.A0 + 0x2, (ushort)c.A3);
        c.V1 = a.ReadU32(c.S3 + 0x8);
        c.V0 = a.ReadU8(c.V1 + 0x3);
        c.V1 = a.ReadU8(c.V1 + 0x4);
        c.V0 = c.V0 + c.A3;
        long e = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)e;
        c.HI = (uint)(e >> 32);
        c.V1 = c.LO;
        a.WriteU16(c.A0 + 0x4, (ushort)c.V1);
        c.V1 = a.ReadU32(c.S3 + 0x8);
        c.V0 = a.ReadU8(c.V1 + 0x3);
        c.V1 = a.ReadU8(c.V1 + 0x4);
        c.V0 = c.V0 + c.A3;
        long u = (long)(int)c.V0 * (long)(int)c.V1;
        c.LO = (uint)u;
        c.HI = (uint)(u >> 32);
        c.V1 = c.LO;
        a.WriteU16(c.A0 + 0x6, (ushort)c.V1);
        c.V0 = a.ReadU32(c.S3 + 0x8);
        c.V1 = a.ReadU8(c.V0 + 0x3);
        c.V0 = a.ReadU8(c.V0 + 0x4);
        long r = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        a.WriteU16(c.A0 + 0xA, 0);
        a.WriteU32(c.A0 + 0xC, c.A1);
        a.WriteU32(c.A0 + 0x10, c.S0);
        a.WriteU32(c.A0 + 0x14, 0);
        c.V1 = c.LO;
        a.WriteU16(c.A0 + 0x8, (ushort)c.V1);
        c.A1 = a.ReadU32(c.S3 + 0x8);
        c.V1 = a.ReadU8(c.A1 + 0x4);
        // Shifting by A3 (1) gives 2r, so the chain computes ((2r + r)<<2 + r)<<2 = 52r. The
        // product stored at base+0x28 is therefore c*52r, which is 416 for c = 2, r = 4.
        // base+0x2C..+0x38 are cleared.
        c.V0 = c.V1 << ((int)c.A3 & 0x1F);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = a.ReadU8(c.A1 + 0x3);
        c.V0 = c.V0 << 2;
        long v = (long)(int)c.V1 * (long)(int)c.V0;
        c.LO = (uint)v;
        c.HI = (uint)(v >> 32);
        a.WriteU32(c.A0 + 0x1C, 0);
        a.WriteU32(c.A0 + 0x20, 0);
        a.WriteU32(c.A0 + 0x24, 0);
        a.WriteU32(c.A0 + 0x28, 0);
        c.V1 = c.LO;
        a.WriteU32(c.A0 + 0x18, c.V1);
        c.V0 = a.ReadU32(c.S3 + 0x10);
        c.A1 = 0;
        c.S1 = c.S1 + c.V0;
        c.RA = 0x80096E48;
        // func_80099C80 receives base+0x10 in A0 and 0 in A1; S1 now holds the address of the
        // first record.
        func_80099C80(c, m);
        c.V1 = a.ReadU32(c.S3 + 0x8);
        c.V0 = a.ReadU8(c.V1 + 0x3);
        if (c.V0 == 0) {
            c.T1 = 0;
        } else {
            // The outer loop runs over rows t of c and the inner loop over columns j of r. Each
            // row sets T3 = t*r and T2 = (t+1)*r, and the four running indices start at T3, T2,
            // T2+1 and T3+1. Records follow one another 0x24 bytes apart across all rows.
            c.T1 = 0;
            do {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU8(c.V1 + 0x4);
                long h = (long)(int)c.T1 * (long)(int)c.V1;
                c.LO = (uint)h;
                c.HI = (uint)(h >> 32);
                c.T3 = c.LO;
                c.V0 = c.T1 + 1;
                long y = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)y;
                c.HI = (uint)(y >> 32);
                c.T0 = 0;
                c.A3 = c.T3;
                c.A1 = c.T3 + 1;
                c.T2 = c.LO;
                c.A2 = c.T2;
                if (c.V1 == 0) {
                    c.A0 = c.T2 + 1;
                } else {
                    c.A0 = c.T2 + 1;
                    c.V1 = c.S1 + 0x18;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Each record holds the four indices twice (A3, A2, A0, A1 in halfwords
                        // +0..+0xE). It then takes S4's words +4 and +8 at +0x10 and +0x14, S4's
                        // halfwords +0xE and +0xC at +0x18 and +0x1A, and the object's three bytes
                        // at +0x20..+0x22.
                        a.WriteU16(c.S1 + 0x0, (ushort)c.A3);
                        a.WriteU16(c.V1 - 0x16, (ushort)c.A2);
                        a.WriteU16(c.V1 - 0x14, (ushort)c.A0);
                        a.WriteU16(c.V1 - 0x12, (ushort)c.A1);
                        a.WriteU16(c.V1 - 0x10, (ushort)c.A3);
                        a.WriteU16(c.V1 - 0xE, (ushort)c.A2);
                        a.WriteU16(c.V1 - 0xC, (ushort)c.A0);
                        a.WriteU16(c.V1 - 0xA, (ushort)c.A1);
                        c.V0 = a.ReadU32(c.S3 + 0xC);
                        c.V0 = a.ReadU8(c.V0 + 0x8);
                        a.WriteU8(c.V1 + 0x8, (byte)c.V0);
                        c.V0 = a.ReadU32(c.S3 + 0xC);
                        c.V0 = a.ReadU8(c.V0 + 0x9);
                        a.WriteU8(c.V1 + 0x9, (byte)c.V0);
                        c.V0 = a.ReadU32(c.S3 + 0xC);
                        c.V0 = a.ReadU8(c.V0 + 0xA);
                        a.WriteU8(c.V1 + 0xA, (byte)c.V0);
                        c.V0 = a.ReadU32(c.S4 + 0x4);
                        a.WriteU32(c.V1 - 0x8, c.V0);
                        c.V0 = a.ReadU32(c.S4 + 0x8);
                        a.WriteU32(c.V1 - 0x4, c.V0);
                        c.V0 = a.ReadU16(c.S4 + 0xC);
                        a.WriteU16(c.V1 + 0x2, (ushort)c.V0);
                        c.V0 = a.ReadU16(c.S4 + 0xE);
                        a.WriteU16(c.V1 + 0x0, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.S3 + 0x8);
                        c.V0 = a.ReadU8(c.V0 + 0x4);
                        c.V0 = c.V0 - 2;
                        // At column r-2 the indices for the last column are set so that its right
                        // side wraps to column 0 instead of column r. For r = 4, row 0 yields
                        // (0,4,5,1), (1,5,6,2), (2,6,7,3), (3,7,4,0).
                        if (c.T0 != c.V0) {
                            c.A3 = c.A3 + 1;
                            c.A2 = c.A2 + 1;
                            c.A1 = c.A1 + 1;
                            c.A0 = c.A0 + 1;
                        } else {
                            c.A3 = c.A3 + 1;
                            c.A3 = c.A1;
                            c.A2 = c.A0;
                            c.A1 = c.T3;
                            c.A0 = c.T2;
                        }
                        c.T0 = c.T0 + 1;
                        c.V0 = a.ReadU32(c.S3 + 0x8);
                        c.V1 = c.V1 + 0x24;
                        c.V0 = a.ReadU8(c.V0 + 0x4);
                        c.V0 = (c.T0 < c.V0) ? 1u : 0u;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 + 0x24;
                    }
                    c.S1 = c.S1 + 0x24;
                }
                // c and r are re-read from the descriptor on every pass.
                c.V1 = a.ReadU32(c.S3 + 0x8);
                c.V0 = a.ReadU8(c.V1 + 0x3);
                c.T1 = c.T1 + 1;
                c.V0 = (c.T1 < c.V0) ? 1u : 0u;
            } while (c.V0 != 0);
        }
        // Restores the saved registers and releases the 0x28-byte frame.
        c.RA = a.ReadU32(c.SP + 0x24);
        c.S4 = a.ReadU32(c.SP + 0x20);
        c.S3 = a.ReadU32(c.SP + 0x1C);
        c.S2 = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x28;
        return;
    }
}
