/*
 * Manages a pool of 96 forty-byte records that hang off an object, and draws them. func_80099374
 * fills the first free record using values returned by func_800A43B8 and a table of forty-byte
 * entries, both reached through a descriptor at [[0x1F800000+164]+144]. func_800995D4 and
 * func_80099630 pass that same descriptor's fields at +16, +8 and +4 to other routines.
 * func_80099664 projects each record whose word at +32 is non-zero through the GTE, writes a
 * rectangle into a matching output entry and links that entry into a depth-indexed list; the
 * pointer table it reads at GP+1984 is the one func_80099B78 stores. func_80099A54 clears a memory
 * range, sets SP, GP and FP, and calls the next routines in order, while func_80099B84 dispatches
 * on bit 3 of a flag word.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Finds the first of 96 records whose word at +32 is zero, fills it and returns; if none is
    /// zero it returns without writing. The records sit 40 bytes apart starting at
    /// [[descriptor+8]+44]+32. A0 is a flag that picks how the field at +4 is derived. Values that
    /// func_800A43B8 returns in V0 are reduced by signed modulo against widths held in a chosen
    /// table entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099374(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = M.ReadU32(c.V0 + 164);
        // Saves RA and S0–S4 in a 40-byte frame; the epilogue reloads them from the same slots
        // before SP is restored.
        c.SP -= 40;
        M.WriteU32(c.SP + 36, c.RA);
        M.WriteU32(c.SP + 32, c.S4);
        M.WriteU32(c.SP + 28, c.S3);
        M.WriteU32(c.SP + 24, c.S2);
        M.WriteU32(c.SP + 20, c.S1);
        M.WriteU32(c.SP + 16, c.S0);
        // S1 is the descriptor: +0 is an entry count (halfword), +2 a divisor (signed halfword),
        // +4 the entry table and +8 the owning object.
        c.S1 = M.ReadU32(c.V0 + 144);
        c.V0 = M.ReadU32(c.S1 + 8);
        c.V0 = M.ReadU32(c.V0 + 44);
        // S4 keeps the caller's A0 flag for the branch that sets record+4, because A0 is reused as
        // a scratch index below.
        c.S4 = c.A0;
        c.S2 = M.ReadU32(c.V0 + 32);
        // V1 counts down from 95 to 0, so at most 96 records are examined; S2 points at a record
        // and S0 at its +8, and both advance by 40 each step.
        c.V1 = 0x5F;
        c.S0 = c.S2 + 8;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = M.ReadU32(c.S0 + 24);
            // A zero word at record+32 marks a free record; only the first one found is filled,
            // because this block ends with a break out of the search loop.
            if (c.V0 == 0) {
                c.V0 = c.V1;
                // jal        0x800A43B8
                c.RA = 0x800993D4;
                func_800A43B8(c, m);
                // Signed modulo by descriptor+2. With a zero divisor HI keeps its earlier value,
                // and 0x80000000 / -1 gives LO 0x80000000 and HI 0, as the MIPS DIV instruction
                // does. S3 keeps the remainder for the entry choice and record+8.
                c.V1 = (uint)(short)M.ReadU16(c.S1 + 2);
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                // A0 = count-1, the index the backward scan starts from; the shift by 16 tests it
                // as a signed halfword, so a count of zero gives -1 and skips the scan.
                c.V0 = M.ReadU16(c.S1);
                c.V0 -= 0x1;
                c.A0 = c.V0;
                c.V0 <<= 16;
                c.S3 = c.V1;
                if ((int)c.V0 >= 0) {
                    // Scans entries, 40 bytes each, from the last one down and stops at the first
                    // whose signed halfword at +0 is not above the remainder. Example: thresholds
                    // 0, 10, 30 and remainder 15: index 2 (30 > 15) continues, then index 1 (10 ≤
                    // 15) stops, so entry 1 is chosen. If every threshold is above the remainder,
                    // A0 ends at -1.
                    c.A2 = M.ReadU32(c.S1 + 4);
                    c.V0 = c.V1 << 16;
                    c.A1 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.A0 << 16;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        // Entry offset = index*40, built as (index*4 + index)*8.
                        c.V1 = c.V0 << 2;
                        c.V1 += c.V0;
                        c.V1 <<= 3;
                        c.V1 += c.A2;
                        c.V0 = (uint)(short)M.ReadU16(c.V1);
                        c.V0 = ((int)c.A1 < (int)c.V0) ? 1u : 0;
                        if (c.V0 == 0) {
                            c.V0 = c.A0 - 0x1;
                            break;
                        }
                        c.V0 = c.A0 - 0x1;
                        c.A0 = c.V0;
                        c.V0 <<= 16;
                        if ((int)c.V0 < 0) {
                            break;
                        }
                        c.V0 = c.A0 << 16;
                    }
                }
                // S1 now points at the chosen entry instead of the descriptor; every later read
                // through S1 comes from this entry.
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = c.V0 << 2;
                c.V1 += c.V0;
                c.V0 = M.ReadU32(c.S1 + 4);
                c.V1 <<= 3;
                c.S1 = c.V0 + c.V1;
                // jal        0x800A43B8
                c.RA = 0x80099468;
                func_800A43B8(c, m);
                // record+0 = (V0 % w) - w/2, where w is the signed halfword at entry+4 and A0 >>
                // 17 halves it. For a non-negative V0 this gives -w/2 .. w/2-1; for example, w 100
                // gives -50..49.
                c.A0 = M.ReadU16(c.S1 + 4);
                c.A0 <<= 16;
                c.V1 = (uint)((int)c.A0 >> 16);
                if (c.V1 != 0) {
                    if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.V1);
                        c.HI = (uint)((int)c.V0 % (int)c.V1);
                    }
                }
                c.V1 = c.HI;
                c.A0 = (uint)((int)c.A0 >> 17);
                c.V1 -= c.A0;
                M.WriteU32(c.S2, c.V1);
                // The A0 flag chooses the range of record+4, which is negated at the store. When
                // the flag is set the value is -(V0 % w). When it is clear the value is -(w/2 +
                // w/4 + V0 % (w/4)); for example, w 100 with remainders 0..24 gives -75..-99.
                if (c.S4 != 0) {
                    // jal        0x800A43B8
                    c.RA = 0x800994C8;
                    func_800A43B8(c, m);
                    c.V1 = (uint)(short)M.ReadU16(c.S1 + 4);
                    if (c.V1 != 0) {
                        if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V1 = c.HI;
                } else {
                    // jal        0x800A43B8
                    c.RA = 0x80099498;
                    func_800A43B8(c, m);
                    c.V1 = M.ReadU16(c.S1 + 4);
                    c.V1 <<= 16;
                    c.A0 = (uint)((int)c.V1 >> 18);
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.A1 = c.HI;
                    c.V1 = (uint)((int)c.V1 >> 17);
                    c.V1 += c.A0;
                    c.V1 += c.A1;
                }
                c.V1 = 0u - c.V1;
                M.WriteU32(c.S0 - 4, c.V1);
                // record+8 = remainder minus the chosen entry's threshold, which is where the
                // remainder falls inside that entry (remainder 15, threshold 10 gives 5);
                // record+16 is cleared.
                c.V0 = c.S3 << 16;
                c.V1 = (uint)(short)M.ReadU16(c.S1);
                c.V0 = (uint)((int)c.V0 >> 16);
                M.WriteU32(c.S0 + 8, 0);
                c.V0 -= c.V1;
                M.WriteU32(c.S0, c.V0);
                // jal        0x800A43B8
                c.RA = 0x80099500;
                func_800A43B8(c, m);
                // The next value is masked to 12 bits and ORed with 36864, so record+20 lies in
                // 36864..40959 and is never zero, which keeps the division below defined.
                c.V0 &= 4095;
                c.V1 = M.ReadU32(c.S0 - 4);
                c.V0 |= 36864;
                M.WriteU32(c.S0 + 12, c.V0);
                // record+32 and record+36 both get the signed quotient of (value of record+4
                // before its negation) << 16 divided by record+20; record+24 is cleared. Writing
                // record+32 is what the search above and func_80099664 check to decide whether a
                // record is in use.
                c.V1 = 0u - c.V1;
                c.V1 <<= 16;
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                // After func_800A65F8, which receives entry+8 in A0 and the record in both A1 and
                // A2, the entry's words at +28, +32 and +36 are added to record+0, +4 and +8.
                c.A0 = c.S1 + 8;
                c.A1 = c.S2;
                c.A2 = c.S2;
                M.WriteU32(c.S0 + 16, 0);
                M.WriteU32(c.S0 + 24, c.V1);
                M.WriteU32(c.S0 + 28, c.V1);
                // jal        0x800A65F8
                c.RA = 0x8009953C;
                func_800A65F8(c, m);
                c.V0 = M.ReadU32(c.S2);
                c.V1 = M.ReadU32(c.S1 + 28);
                c.V0 += c.V1;
                M.WriteU32(c.S2, c.V0);
                c.V0 = M.ReadU32(c.S0 - 4);
                c.V1 = M.ReadU32(c.S1 + 32);
                c.V0 += c.V1;
                M.WriteU32(c.S0 - 4, c.V0);
                c.V0 = M.ReadU32(c.S0);
                c.V1 = M.ReadU32(c.S1 + 36);
                c.V0 += c.V1;
                M.WriteU32(c.S0, c.V0);
                // Each of the three fields is shifted left 16 so its value sits in the upper
                // halfword; func_80099664 reads those halfwords at record+2, +6 and +10.
                c.V0 = M.ReadU32(c.S2);
                c.V0 <<= 16;
                M.WriteU32(c.S2, c.V0);
                c.V0 = M.ReadU32(c.S0 - 4);
                c.V1 = M.ReadU32(c.S0);
                c.V0 <<= 16;
                c.V1 <<= 16;
                M.WriteU32(c.S0 - 4, c.V0);
                M.WriteU32(c.S0, c.V1);
                break;
            }
            // Post-decrement test: the counter is checked before it is lowered, so the values 95
            // down to 0 all get a pass.
            c.V0 = c.V1;
            c.S0 += 40;
            c.S2 += 40;
            if (c.V0 == 0) {
                c.V1 = c.V1 - 0x1;
                break;
            }
            c.V1 = c.V1 - 0x1;
        }
        c.RA = M.ReadU32(c.SP + 36);
        c.S4 = M.ReadU32(c.SP + 32);
        c.S3 = M.ReadU32(c.SP + 28);
        c.S2 = M.ReadU32(c.SP + 24);
        c.S1 = M.ReadU32(c.SP + 20);
        c.S0 = M.ReadU32(c.SP + 16);
        c.SP += 40;
    }

    /// <summary>
    /// If descriptor+16 holds anything other than 0xFFFFFFFF, passes it with A1 = 1 to
    /// func_8006820C and then sets it to 0xFFFFFFFF, so a repeated call skips that step. It then
    /// passes descriptor+8 to func_800A4B40. S1 holds 0xFFFFFFFF for both the compare and the
    /// store.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800995D4(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = M.ReadU32(c.V0 + 164);
        c.SP -= 32;
        M.WriteU32(c.SP + 24, c.RA);
        M.WriteU32(c.SP + 20, c.S1);
        M.WriteU32(c.SP + 16, c.S0);
        c.S0 = M.ReadU32(c.V0 + 144);
        c.A0 = M.ReadU32(c.S0 + 16);
        c.S1 = uint.MaxValue;
        if (c.A0 != c.S1) {
            c.A1 = 1;
            // jal        0x8006820C
            c.RA = 0x8009960C;
            func_8006820C(c, m);
            M.WriteU32(c.S0 + 16, c.S1);
        }
        c.A0 = M.ReadU32(c.S0 + 8);
        // jal        0x800A4B40
        c.RA = 0x8009961C;
        func_800A4B40(c, m);
        c.RA = M.ReadU32(c.SP + 24);
        c.S1 = M.ReadU32(c.SP + 20);
        c.S0 = M.ReadU32(c.SP + 16);
        c.SP += 32;
    }

    /// <summary>
    /// Passes descriptor+4, the entry table that func_80099374 chooses from, to func_800A42B4 in
    /// A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099630(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.V0 = 0x1F800000;
        c.V0 = M.ReadU32(c.V0 + 164);
        c.SP -= 24;
        M.WriteU32(c.SP + 16, c.RA);
        c.V0 = M.ReadU32(c.V0 + 144);
        c.A0 = M.ReadU32(c.V0 + 4);
        // jal        0x800A42B4
        c.RA = 0x80099654;
        func_800A42B4(c, m);
        c.RA = M.ReadU32(c.SP + 16);
        c.SP += 24;
    }

    /// <summary>
    /// Draws the records of object A0. Each of the count records whose +32 word is non-zero is
    /// offset by two table lookups and projected. If its depth and size pass limits, a rectangle is
    /// written into the matching 40-byte output entry and linked into the depth list at
    /// [0x1F800000+156]. Output entries advance in step with records, so a skipped record leaves
    /// its entry untouched. A1 is handed to func_80055954 when that path is taken.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099664(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.SP -= 64;
        M.WriteU32(c.SP + 60, c.RA);
        M.WriteU32(c.SP + 56, c.S4);
        M.WriteU32(c.SP + 52, c.S3);
        M.WriteU32(c.SP + 48, c.S2);
        M.WriteU32(c.SP + 44, c.S1);
        M.WriteU32(c.SP + 40, c.S0);
        // A2 is the object header and A3 the record block; [A3+48] indexes the pointer table at
        // GP+1984, which func_80099B78 sets.
        c.A2 = M.ReadU32(c.A0 + 8);
        c.A3 = M.ReadU32(c.A2 + 44);
        c.V0 = M.ReadU32(c.A3 + 48);
        c.V1 = M.ReadU32(c.GP + 1984);
        c.V0 <<= 2;
        c.V0 += c.V1;
        c.V1 = M.ReadU32(c.V0);
        c.T0 = c.A1;
        c.V0 = M.ReadU8(c.V1 + 2);
        c.A1 = M.ReadU32(c.A3 + 44);
        // S4 = (byte at entry+2, plus 2) times [A3+44], and S3 = byte at entry+3 times [A3+44];
        // these are divided by depth below to get the half-width and half-height.
        c.V0 += 2;
        {
            long res = (long)(int)c.V0 * (int)c.A1;
            c.LO = (uint)res;
            c.HI = (uint)((ulong)res >> 32);
        }
        c.S4 = c.LO;
        c.V1 = M.ReadU8(c.V1 + 3);
        {
            long res = (long)(int)c.V1 * (int)c.A1;
            c.LO = (uint)res;
            c.HI = (uint)((ulong)res >> 32);
        }
        // S2 walks the records, S1 holds their count (halfword at A3+24) and S0 walks the output
        // entries.
        c.S2 = M.ReadU32(c.A3 + 32);
        c.V0 = 0x1F800000;
        c.V0 = M.ReadU32(c.V0 + 4);
        c.S1 = M.ReadU16(c.A3 + 24);
        // [0x1F800000+4] selects one of the output-array pointers stored from A0+12, four bytes
        // per slot.
        c.V0 <<= 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = M.ReadU16(c.A2 + 10);
        c.S0 = M.ReadU32(c.A0 + 12);
        c.V0 &= 64;
        c.S3 = c.LO;
        // Nothing is drawn when bit 0x40 of the halfword at header+10 or bit 4 of the halfword at
        // block+2 is set.
        if (c.V0 == 0) {
            c.V0 = M.ReadU16(c.A3 + 2);
            c.V0 &= 4;
            if (c.V0 == 0) {
                // With [GP+1484] non-zero, a fixed 32-byte block (a halfword at +16 and words
                // elsewhere) is copied into the buffer at [0x1F800000+52]; otherwise func_80055954
                // is called with the caller's A1 instead.
                c.V0 = M.ReadU32(c.GP + 1484);
                c.V1 = 0x800F0000;
                if (c.V0 != 0) {
                    c.A0 = 0x1F800000;
                    c.A0 = M.ReadU32(c.A0 + 52);
                    c.V0 = M.ReadU32(c.V1 - 4612);
                    c.V1 -= 4612;
                    M.WriteU32(c.A0, c.V0);
                    c.V0 = M.ReadU32(c.V1 + 4);
                    M.WriteU32(c.A0 + 4, c.V0);
                    c.V0 = M.ReadU32(c.V1 + 8);
                    M.WriteU32(c.A0 + 8, c.V0);
                    c.V0 = M.ReadU32(c.V1 + 12);
                    M.WriteU32(c.A0 + 12, c.V0);
                    c.V0 = M.ReadU16(c.V1 + 16);
                    M.WriteU16(c.A0 + 16, (ushort)c.V0);
                    c.V0 = M.ReadU32(c.V1 + 20);
                    M.WriteU32(c.A0 + 20, c.V0);
                    c.V0 = M.ReadU32(c.V1 + 24);
                    M.WriteU32(c.A0 + 24, c.V0);
                    c.V0 = M.ReadU32(c.V1 + 28);
                    M.WriteU32(c.A0 + 28, c.V0);
                } else {
                    c.A0 = c.T0;
                    // jal        0x80055954
                    c.RA = 0x80099724;
                    func_80055954(c, m);
                }
                // Loads GTE control registers 0–7, which hold the rotation matrix and translation,
                // from the buffer at [0x1F800000+52] so the RTPS below uses them.
                c.T7 = 0x1F800000;
                c.T7 = M.ReadU32(c.T7 + 52);
                c.T4 = M.ReadU32(c.T7);
                c.T5 = M.ReadU32(c.T7 + 4);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x800997A8);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x800997AC);
                c.T4 = M.ReadU32(c.T7 + 8);
                c.T5 = M.ReadU32(c.T7 + 12);
                c.T6 = M.ReadU32(c.T7 + 16);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x800997BC);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x800997C0);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x800997C4);
                c.T4 = M.ReadU32(c.T7 + 20);
                c.T5 = M.ReadU32(c.T7 + 24);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x800997D0);
                c.T6 = M.ReadU32(c.T7 + 28);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x800997D8);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x800997DC);
                // Post-decrement count: the loop body runs once per record, and not at all when
                // the count is zero.
                c.V0 = c.S1;
                c.S1 = c.S1 - 1;
                if (c.V0 != 0) {
                    c.V0 = 0x800E0000;
                    c.T3 = c.V0 + 4576;
                    c.T1 = 0xFF0000;
                    c.T1 |= 0xFFFF;
                    c.T2 = 0xFF000000;
                    c.A1 = c.S0 + 26;
                    c.A2 = c.S2 + 32;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = M.ReadU32(c.A2);
                        // A zero word at record+32 marks a free record, which is skipped with no
                        // output.
                        if (c.V0 == 0) {
                            c.V0 = c.V0 << 8;
                        } else {
                            // Both lookups read the halfword table at T3 with a stride of four
                            // bytes. With v = record+32, the X offset uses index (v*64) mod 4096
                            // and the Z offset uses (v*64 + 3072) mod 4096, so v 1 reads steps 64
                            // and 3136. Each halfword is sign-extended and shifted right by 10.
                            c.V0 = c.V0 << 8;
                            c.V0 = c.V0 & 0x3F00;
                            c.V0 = c.V0 + c.T3;
                            c.V0 = M.ReadU16(c.V0);
                            // X is the upper halfword of record+0 plus the first offset; Y at
                            // SP+18 is record+6 unchanged; Z at SP+20 is record+10 plus the second
                            // offset.
                            c.V1 = (uint)(short)M.ReadU16(c.S2 + 2);
                            c.V0 <<= 16;
                            c.V0 = (uint)((int)c.V0 >> 26);
                            c.V1 += c.V0;
                            M.WriteU16(c.SP + 16, (ushort)c.V1);
                            c.V0 = (uint)(short)M.ReadU16(c.A2 - 26);
                            M.WriteU16(c.SP + 18, (ushort)c.V0);
                            c.V0 = M.ReadU32(c.A2);
                            c.V0 <<= 6;
                            c.V0 += 3072;
                            c.V0 &= 4095;
                            c.V0 <<= 2;
                            c.V0 = c.V0 + c.T3;
                            c.V0 = M.ReadU16(c.V0);
                            c.V1 = (uint)(short)M.ReadU16(c.A2 - 22);
                            c.V0 <<= 16;
                            c.V0 = (uint)((int)c.V0 >> 26);
                            c.V1 = c.V1 + c.V0;
                            c.V0 = c.SP + 16;
                            M.WriteU16(c.SP + 20, (ushort)c.V1);
                            {
                                uint val = M.ReadU32(c.V0);
                                ZalriVel.Runtime.Gte.Write(0, val);
                            }
                            {
                                uint val = M.ReadU32(c.V0 + 4);
                                ZalriVel.Runtime.Gte.Write(1, val);
                            }
                            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
                            c.V0 = c.SP + 32;
                            {
                                uint val = ZalriVel.Runtime.Gte.Read(19);
                                M.WriteU32(c.V0, val);
                            }
                            c.A0 = M.ReadU32(c.SP + 32);
                            // Only depths of at least 3 and below the halfword at [0x1F800000+142]
                            // are drawn; because depth is at least 3, both divisions below always
                            // have a non-zero divisor.
                            c.V0 = ((int)c.A0 < 3) ? 1u : 0;
                            if (c.V0 == 0) {
                                c.V0 = 0x1F800000;
                                c.V0 = M.ReadU16(c.V0 + 142);
                                c.V0 = ((int)c.A0 < (int)c.V0) ? 1u : 0;
                                if (c.V0 != 0) {
                                    // Half-width A3 = S4 / depth, forced to 1 if its low 16 bits
                                    // are zero or negative; the rectangle is dropped if A3 is 96
                                    // or more. Example: S4 4000 at depth 400 gives 10.
                                    if (c.A0 != 0) {
                                        if (c.S4 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                            c.LO = 0x80000000;
                                            c.HI = 0;
                                        } else {
                                            c.LO = (uint)((int)c.S4 / (int)c.A0);
                                            c.HI = (uint)((int)c.S4 % (int)c.A0);
                                        }
                                    }
                                    c.V0 = c.LO;
                                    c.A3 = c.V0;
                                    c.V0 <<= 16;
                                    if ((int)c.V0 <= 0) {
                                        c.A3 = 0x1;
                                    }
                                    c.V0 = c.A3 << 16;
                                    c.V0 = (uint)((int)c.V0 >> 16);
                                    c.V0 = ((int)c.V0 < 96) ? 1u : 0;
                                    if (c.V0 != 0) {
                                        // Half-height T0 = S3 / depth, also forced to at least 1,
                                        // with no upper limit.
                                        if (c.A0 != 0) {
                                            if (c.S3 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            } else {
                                                c.LO = (uint)((int)c.S3 / (int)c.A0);
                                                c.HI = (uint)((int)c.S3 % (int)c.A0);
                                            }
                                        }
                                        c.V0 = c.LO;
                                        c.T0 = c.V0;
                                        c.V0 <<= 16;
                                        if ((int)c.V0 <= 0) {
                                            c.T0 = 0x1;
                                        }
                                        // Screen X and Y from GTE data register 14 land at SP+24
                                        // and SP+26 and serve as the rectangle's centre.
                                        c.V0 = c.SP + 24;
                                        {
                                            uint val = ZalriVel.Runtime.Gte.Read(14);
                                            uint addr = c.V0;
                                            M.WriteU32(addr, val);
                                            ZalriVel.Runtime.Hle.NativeProjection.Store(14, addr, val, false);
                                        }
                                        // The byte at out+5 comes from d = record+36 - record+32.
                                        // For d below 240 (signed) it is 2d. Otherwise it is
                                        // 2*(record+32) if that word is below 240 (unsigned), else
                                        // 4*(record+32). Results of 128 or more become 127, so d
                                        // 50 gives 100 and d 70 gives 127. out+4 and out+6 are set
                                        // to 0.
                                        c.V0 = M.ReadU32(c.A2 + 4);
                                        c.A0 = M.ReadU32(c.A2);
                                        c.V1 = c.V0 - c.A0;
                                        c.V0 = ((int)c.V1 < 240) ? 1u : 0;
                                        c.V1 = c.V1 << 1;
                                        if (c.V0 != 0) {
                                            M.WriteU8(c.A1 - 22, 0);
                                            c.V0 = ((int)c.V1 < 128) ? 1u : 0;
                                        } else {
                                            c.V0 = (c.A0 < 240) ? 1u : 0;
                                            if (c.V0 != 0) {
                                                M.WriteU8(c.A1 - 22, 0);
                                                c.V0 = M.ReadU32(c.A2);
                                                c.V1 = c.V0 << 1;
                                            } else {
                                                M.WriteU8(c.A1 - 22, 0);
                                                c.V0 = M.ReadU32(c.A2);
                                                c.V1 = c.V0 << 2;
                                            }
                                            c.V0 = (c.V1 < 128) ? 1u : 0;
                                        }
                                        if (c.V0 == 0) {
                                            c.V1 = 0x7F;
                                        }
                                        M.WriteU8(c.A1 - 21, (byte)(c.V1 & 0xFF));
                                        M.WriteU8(c.A1 - 20, 0);
                                        // Writes four X,Y corners 8 bytes apart at out+8, +16, +24
                                        // and +32: (X-A3, Y-T0), (X+A3, Y-T0), (X-A3, Y+T0),
                                        // (X+A3, Y+T0).
                                        c.V0 = M.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 - c.A3;
                                        M.WriteU16(c.A1 - 18, (ushort)c.V0);
                                        M.WriteU16(c.A1 - 2, (ushort)c.V0);
                                        c.V0 = M.ReadU16(c.SP + 24);
                                        c.V0 = c.V0 + c.A3;
                                        M.WriteU16(c.A1 - 10, (ushort)c.V0);
                                        M.WriteU16(c.A1 + 6, (ushort)c.V0);
                                        c.V0 = M.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 - c.T0;
                                        M.WriteU16(c.A1 - 16, (ushort)c.V0);
                                        M.WriteU16(c.A1 - 8, (ushort)c.V0);
                                        c.V0 = M.ReadU16(c.SP + 26);
                                        c.V0 = c.V0 + c.T0;
                                        M.WriteU16(c.A1 + 8, (ushort)c.V0);
                                        M.WriteU16(c.A1, (ushort)c.V0);
                                        // Links the entry into the slot for its depth in the table
                                        // at [0x1F800000+156]. The entry's low 24 bits take the
                                        // slot's old link, and the slot's low 24 bits take the
                                        // entry's address. Each word keeps its own top byte; T1
                                        // and T2 are the two masks.
                                        c.A0 = M.ReadU32(c.SP + 32);
                                        c.V0 = 0x1F800000;
                                        c.V0 = M.ReadU32(c.V0 + 156);
                                        c.V1 = M.ReadU32(c.S0);
                                        c.A0 <<= 2;
                                        c.A0 += c.V0;
                                        c.V0 = M.ReadU32(c.A0);
                                        c.V1 = c.V1 & c.T2;
                                        c.V0 = c.V0 & c.T1;
                                        c.V1 = c.V1 | c.V0;
                                        M.WriteU32(c.S0, c.V1);
                                        c.V0 = M.ReadU32(c.A0);
                                        c.V1 = c.S0 & c.T1;
                                        c.V0 = c.V0 & c.T2;
                                        c.V0 = c.V0 | c.V1;
                                        M.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // Record and output pointers advance together by 40 whether or not the
                        // record was drawn.
                        c.A2 += 40;
                        c.S2 += 40;
                        c.A1 += 40;
                        c.S0 += 40;
                        c.V0 = c.S1;
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S1 = c.S1 - 1;
                    }
                    c.S1 = c.S1 - 1;
                }
            }
        }
        c.RA = M.ReadU32(c.SP + 60);
        c.S4 = M.ReadU32(c.SP + 56);
        c.S3 = M.ReadU32(c.SP + 52);
        c.S2 = M.ReadU32(c.SP + 48);
        c.S1 = M.ReadU32(c.SP + 44);
        c.S0 = M.ReadU32(c.SP + 40);
        c.SP += 64;
    }

    /// <summary>
    /// Zeroes every word from one fixed address up to the end address, then sets SP to a stored
    /// word minus 8 with bit 31 set, GP to a fixed address and FP to SP. It stores the end address
    /// and a size computed from it, then calls func_800B3420 with the end address plus 4, then
    /// func_80021CA4, Bios.Break and func_80099AFC. RA is kept in a fixed word rather than on the
    /// stack because SP is replaced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099A54(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = c.V0 - 9720;
        c.V1 = 0x80100000;
        c.V1 = c.V1 - 32416;
        // The do/while clears one word before its first bound check.
        do {
            Interrupts.Poll(c, m);
            M.WriteU32(c.V0, 0);
            c.V0 = c.V0 + 4;
            c.At = (c.V0 < c.V1) ? 1u : 0;
        } while (c.At != 0);
        c.V0 = 0x800F0000;
        c.V0 = M.ReadU32(c.V0 - 10796);
        c.V0 = c.V0 - 8;
        c.T0 = 0x80000000;
        c.SP = c.V0 | c.T0;
        c.A0 = 0x80100000;
        c.A0 = c.A0 - 32416;
        // Shifting left then right by 3 clears the top three bits of the end address. The size
        // stored next, the new stack value minus a second stored word minus that address, is
        // therefore computed without those bits. ORing 0x80000000 afterwards sets bit 31 again.
        c.A0 = c.A0 << 3;
        c.A0 = c.A0 >> 3;
        c.V1 = 0x800F0000;
        c.V1 = M.ReadU32(c.V1 - 10792);
        c.A1 = c.V0 - c.V1;
        c.A1 = c.A1 - c.A0;
        c.At = 0x800E0000;
        M.WriteU32(c.At + 2808, c.A1);
        c.A0 = c.A0 | c.T0;
        c.At = 0x800E0000;
        M.WriteU32(c.At + 2804, c.A0);
        c.At = 0x800F0000;
        M.WriteU32(c.At - 8816, c.RA);
        c.GP = 0x800F0000;
        c.GP = c.GP - 10796;
        c.FP = c.SP;
        c.A0 = c.A0 + 4;
        // jal        0x800B3420
        c.RA = 0x80099AE4;
        func_800B3420(c, m);
        c.RA = 0x800F0000;
        c.RA = M.ReadU32(c.RA - 8816);
        // jal        0x80021CA4
        c.RA = 0x80099AF8;
        func_80021CA4(c, m);
        Bios.Break(c, m);
        func_80099AFC(c, m);
    }

    /// <summary>
    /// Saves S0, S1 and RA, tests a word at a fixed address with an empty body and restores them,
    /// so the only register it leaves changed is T0, which ends as 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099AFC(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.T0 = 0x800E0000;
        c.T0 = M.ReadU32(c.T0 + 2800);
        c.SP -= 16;
        M.WriteU32(c.SP + 4, c.S0);
        M.WriteU32(c.SP + 8, c.S1);
        M.WriteU32(c.SP + 12, c.RA);
        c.T0 = 0x1;
        if (c.T0 == 0 || M.ReadU32(0x800E0000 + 2800) == 0) {
        }
        c.RA = M.ReadU32(c.SP + 12);
        c.S1 = M.ReadU32(c.SP + 8);
        c.S0 = M.ReadU32(c.SP + 4);
        c.SP += 16;
    }

    /// <summary>
    /// Stores A0 in the word at GP+1988.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099B6C(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        M.WriteU32(c.GP + 1988, c.A0);
    }

    /// <summary>
    /// Stores A0 at GP+1984, the pointer table that func_80099664 indexes by [block+48] to find the
    /// two size bytes of each drawn record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099B78(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        M.WriteU32(c.GP + 1984, c.A0);
    }

    /// <summary>
    /// Calls func_800A0CB4 when bit 3 of the word at A0+8 is set, and func_800B3430 otherwise,
    /// leaving A0 and the other argument registers as the caller set them. RA is held in a 24-byte
    /// frame across the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80099B84(CpuContext c, IMemory m) {
        PSMemory M = (PSMemory)m;
        c.SP -= 24;
        M.WriteU32(c.SP + 16, c.RA);
        c.V0 = M.ReadU32(c.A0 + 8);
        c.V0 &= 8;
        if (c.V0 != 0) {
            // jal        0x800A0CB4
            c.RA = 0x80099BA8;
            func_800A0CB4(c, m);
        } else {
            // jal        0x800B3430
            c.RA = 0x80099BB8;
            func_800B3430(c, m);
        }
        c.RA = M.ReadU32(c.SP + 16);
        c.SP += 24;
    }
}
