/*
 * Register-level routines operating on a CpuContext and a PSMemory, passing values between calls
 * through CPU registers, stack slots and fixed addresses. func_80014024_zl runs inside a 48-byte
 * stack frame that is already set up, with S2 and S3 as base pointers. It builds a nine-entry
 * table of three-byte values from bytes taken at S2, writes quarter-scaled and clamped values into
 * linked records, and makes two func_800A4F4C calls. func_80014374 advances a 16.16 counter by 1.5
 * per call and, depending on its integer part, fills five 104-byte records with base and target
 * words. func_80014368_zl and func_800143EC_zl repeat short runs of those two routines'
 * instructions and depend on register state already being in place.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl {
    /// <summary>
    /// Expects the caller to have pushed a 48-byte frame holding RA, S3, S2, S1 and S0 at SP+40
    /// down to SP+24, with S2 and S3 pointing at records; it pops that frame itself before
    /// returning.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014024_zl(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory.
        PSMemory ram = (PSMemory)m;
        // V0 and V1 come in from the caller; V1 is offset by A1 before both are stored as a word
        // pair at S2+104 and S2+108.
        c.V1 = c.V1 + c.A1;
        ram.WriteU32(c.S2 + 104u, c.V0);
        ram.WriteU32(c.S2 + 108u, c.V1);
        // Each signed halfword keeps only its low byte; the three bytes at SP+16..18 are the
        // working values for the whole table, while SP+19 is left as it was.
        c.V0 = (uint)(short)ram.ReadU16(c.S2 + 102u);
        ram.WriteU8(c.SP + 16u, (byte)c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.S2 + 106u);
        ram.WriteU8(c.SP + 17u, (byte)c.V0);
        c.V0 = (uint)(short)ram.ReadU16(c.S2 + 110u);
        c.S1 = 0u;
        ram.WriteU8(c.SP + 18u, (byte)c.V0);
        // Fills nine 4-byte entries, S1 = 0..8, at *(*(S2+116)+36) + S1*4; the loop ends once S1
        // reaches 9.
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = ram.ReadU32(c.S2 + 116u);
            c.V1 = ram.ReadU32(c.V0 + 36u);
            c.V0 = c.S1 << 2;
            // Entry 0 gets brightened or quartered values, and entries 1..8 get right-shifted or
            // copied values.
            if (c.S1 != 0u) {
                c.S0 = c.V1 + c.V0;
                c.V0 = ram.ReadU32(c.S2);
                // A zero word at S2 selects the variant that draws from func_800A43B8; otherwise
                // fixed values are written.
                if (c.V0 == 0u) {
                    // S1 is bumped before the call, but S0 already holds this entry's address, so
                    // the writes still land on the current entry.
                    c.S1 = c.S1 + 1u;
                    c.RA = 0x80014134u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = ram.ReadU8(c.SP + 16u);
                    // The shift amount is the low two bits of the returned V0, so 0..3; for
                    // example, byte 200 with shift 2 becomes 50. The bytes are zero-extended, so
                    // the arithmetic shift acts like a logical one.
                    c.A0 = c.V0 & 3u;
                    c.V1 = (uint)((int)c.V1 >> ((int)c.A0 & 31));
                    ram.WriteU8(c.S0, (byte)c.V1);
                    c.V0 = ram.ReadU8(c.SP + 17u);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                    ram.WriteU8(c.S0 + 1u, (byte)c.V0);
                    c.V0 = ram.ReadU8(c.SP + 18u);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
                    ram.WriteU8(c.S0 + 2u, (byte)c.V0);
                } else {
                    // Copies all four bytes from SP+16, so the entry's fourth byte receives
                    // whatever SP+19 holds.
                    c.V0 = ram.ReadU32(c.SP + 16u);
                    ram.WriteU32(c.S0, c.V0);
                    c.S1 = c.S1 + 1u;
                }
            } else {
                c.S0 = c.V1 + c.V0;
                c.V0 = ram.ReadU32(c.S2);
                if (c.V0 == 0u) {
                    c.RA = 0x80014084u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = ram.ReadU8(c.SP + 16u);
                    // Adds the same 0..127 amount to each of the three bytes.
                    c.A0 = c.V0 & 127u;
                    c.V1 = c.V1 + c.A0;
                    // Saturates at 255: byte 200 plus 100 gives 300, which fails the < 256 test
                    // and is stored as 255.
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = 255u;
                    }
                    ram.WriteU8(c.S0, (byte)c.V1);
                    c.V0 = ram.ReadU8(c.SP + 17u);
                    c.V1 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = 255u;
                    }
                    ram.WriteU8(c.S0 + 1u, (byte)c.V1);
                    c.V0 = ram.ReadU8(c.SP + 18u);
                    c.V1 = c.V0 + c.A0;
                    c.V0 = (uint)((int)c.V1 < 256 ? 1 : 0);
                    if (c.V0 == 0u) {
                        c.V1 = 255u;
                    }
                    ram.WriteU8(c.S0 + 2u, (byte)c.V1);
                } else {
                    // Without the draw, entry 0 gets each byte divided by 4 (200 becomes 50).
                    c.V0 = ram.ReadU8(c.SP + 16u);
                    c.V0 = c.V0 >> 2;
                    ram.WriteU8(c.S0, (byte)c.V0);
                    c.V0 = ram.ReadU8(c.SP + 17u);
                    c.V0 = c.V0 >> 2;
                    ram.WriteU8(c.S0 + 1u, (byte)c.V0);
                    c.V0 = ram.ReadU8(c.SP + 18u);
                    c.V0 = c.V0 >> 2;
                    ram.WriteU8(c.S0 + 2u, (byte)c.V0);
                }
                c.S1 = c.S1 + 1u;
            }
            c.V0 = (uint)((int)c.S1 < 9 ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.V0 = 2u;
        }
        // The halfword at *(S2+116)+10 is set to 2 once the table is complete.
        c.V0 = 2u;
        c.V1 = ram.ReadU32(c.S2 + 116u);
        ram.WriteU16(c.V1 + 10u, (ushort)c.V0);
        // The quartered bytes are written to offsets 28..30 of the record pointed to by S2+120,
        // with each byte reloaded from the stack because the earlier writes may alias it.
        c.V0 = ram.ReadU8(c.SP + 16u);
        c.V1 = ram.ReadU32(c.S2 + 120u);
        c.V0 = c.V0 >> 2;
        ram.WriteU8(c.V1 + 28u, (byte)c.V0);
        c.V0 = ram.ReadU8(c.SP + 17u);
        c.V1 = ram.ReadU32(c.S2 + 120u);
        c.V0 = c.V0 >> 2;
        ram.WriteU8(c.V1 + 29u, (byte)c.V0);
        c.V0 = ram.ReadU8(c.SP + 18u);
        c.V1 = ram.ReadU32(c.S2 + 120u);
        c.V0 = c.V0 >> 2;
        ram.WriteU8(c.V1 + 30u, (byte)c.V0);
        // Copies the halfword at +8 of the S2+116 record into +44 of the S2+120 record.
        c.V0 = ram.ReadU32(c.S2 + 116u);
        c.V1 = ram.ReadU32(c.S2 + 120u);
        c.V0 = ram.ReadU16(c.V0 + 8u);
        // func_8008D5B8 receives the address S2+124 in A0.
        c.A0 = c.S2 + 124u;
        ram.WriteU16(c.V1 + 44u, (ushort)c.V0);
        c.RA = 0x800141D8u;
        MediEvil_game.func_8008D5B8(c, m);
        // The word at S3+672 decides the halfword at *(S2+220)+8; when the word is zero that
        // halfword is cleared.
        c.V0 = ram.ReadU32(c.S3 + 672u);
        if (c.V0 != 0u) {
            // V1 = (x*127)>>16 + 127, which for x = 65536 gives 127 + 127 = 254.
            c.V1 = c.V0 << 7;
            c.V1 = c.V1 - c.V0;
            c.V1 = (uint)((int)c.V1 >> 16);
            // A0 becomes 0x800E11E0; the low byte of the word at 0x800EEE1C, times 64, selects a
            // halfword in the table starting there.
            c.A0 = 2148401152u;
            c.V0 = 2148466688u;
            c.A0 = c.A0 + 4576u;
            c.V0 = ram.ReadU32(c.V0 - 4580u);
            c.V1 = c.V1 + 127u;
            c.V0 = c.V0 << 6;
            c.V0 = c.V0 & 16320u;
            c.V0 = c.V0 + c.A0;
            c.V0 = ram.ReadU16(c.V0);
            c.A0 = ram.ReadU32(c.S2 + 220u);
            // Shifting left 16 and then arithmetic right 23 sign-extends the halfword and divides
            // by 128, rounding down: 0x0100 gives 2 and 0xFF00 gives -2.
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 23);
            c.V1 = c.V1 + c.V0;
            ram.WriteU16(c.A0 + 8u, (ushort)c.V1);
            c.A0 = ram.ReadU32(c.S2 + 220u);
            c.V1 = ram.ReadU16(c.A0 + 8u);
            // This is an unsigned test on the value read back, so anything from 256 up, including
            // wrapped negative sums, is stored as 255; for example, 254 + 2 = 256 becomes 255.
            c.V0 = (uint)(c.V1 < 256u ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = 255u;
            }
            ram.WriteU16(c.A0 + 8u, (ushort)c.V1);
        } else {
            c.V1 = c.V0 << 7;
            c.V0 = ram.ReadU32(c.S2 + 220u);
            ram.WriteU16(c.V0 + 8u, (ushort)0);
        }
        // The pointer at 0x8001CA5C+20 names an 18-byte block (four words and a halfword) that is
        // copied to S3+200..217.
        c.V1 = 2147614720u;
        c.V1 = c.V1 - 13732u;
        c.V0 = ram.ReadU32(c.V1 + 20u);
        c.V0 = ram.ReadU32(c.V0);
        ram.WriteU32(c.S3 + 200u, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 20u);
        c.V0 = ram.ReadU32(c.V0 + 4u);
        ram.WriteU32(c.S3 + 204u, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 20u);
        c.V0 = ram.ReadU32(c.V0 + 8u);
        ram.WriteU32(c.S3 + 208u, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 20u);
        c.V0 = ram.ReadU32(c.V0 + 12u);
        ram.WriteU32(c.S3 + 212u, c.V0);
        c.V0 = ram.ReadU32(c.V1 + 20u);
        c.V0 = ram.ReadU16(c.V0 + 16u);
        // S0 = 0x800F39C4. Three halfwords at an 8-byte stride from there get the value at S2+184
        // before func_800A4F4C is called with A1 = S2+188.
        c.S1 = 2148466688u;
        ram.WriteU16(c.S3 + 216u, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.S2 + 184u);
        c.S0 = c.S1 + 14788u;
        ram.WriteU16(c.S1 + 14788u, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.S2 + 184u);
        c.A0 = c.S0;
        ram.WriteU16(c.S0 + 8u, (ushort)c.V0);
        c.V0 = ram.ReadU16(c.S2 + 184u);
        c.A1 = c.S2 + 188u;
        ram.WriteU16(c.S0 + 16u, (ushort)c.V0);
        c.RA = 0x800142ECu;
        MediEvil_game.func_800A4F4C(c, m);
        // S2+4..21 is copied into S2+224..241 before the second func_800A4F4C call, which receives
        // A0 = S0, A1 = S2+224, and the three halfwords all set to 100.
        c.A0 = c.S0;
        c.V0 = ram.ReadU32(c.S2 + 4u);
        c.V1 = ram.ReadU32(c.S2 + 8u);
        c.A2 = ram.ReadU32(c.S2 + 12u);
        c.A3 = ram.ReadU32(c.S2 + 16u);
        c.T0 = ram.ReadU16(c.S2 + 20u);
        c.A1 = c.S2 + 224u;
        ram.WriteU32(c.S2 + 224u, c.V0);
        c.V0 = 100u;
        ram.WriteU32(c.S2 + 228u, c.V1);
        ram.WriteU32(c.S2 + 232u, c.A2);
        ram.WriteU32(c.S2 + 236u, c.A3);
        ram.WriteU16(c.S2 + 240u, (ushort)c.T0);
        ram.WriteU16(c.S1 + 14788u, (ushort)c.V0);
        ram.WriteU16(c.A0 + 8u, (ushort)c.V0);
        ram.WriteU16(c.A0 + 16u, (ushort)c.V0);
        c.RA = 0x80014330u;
        MediEvil_game.func_800A4F4C(c, m);
        // The S2+256 record gets the +8 halfword from the S2+116 record, and both it and the
        // S2+220 record get 2 at +10.
        c.V0 = ram.ReadU32(c.S2 + 116u);
        c.V1 = ram.ReadU32(c.S2 + 256u);
        c.V0 = ram.ReadU16(c.V0 + 8u);
        ram.WriteU16(c.V1 + 8u, (ushort)c.V0);
        c.A0 = ram.ReadU32(c.S2 + 220u);
        c.V1 = ram.ReadU32(c.S2 + 256u);
        c.V0 = 2u;
        ram.WriteU16(c.V1 + 10u, (ushort)c.V0);
        ram.WriteU16(c.A0 + 10u, (ushort)c.V0);
        // Restores the registers the caller saved and releases the 48-byte frame.
        c.RA = ram.ReadU32(c.SP + 40u);
        c.S3 = ram.ReadU32(c.SP + 36u);
        c.S2 = ram.ReadU32(c.SP + 32u);
        c.S1 = ram.ReadU32(c.SP + 28u);
        c.S0 = ram.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
        return;
    }
    /// <summary>
    /// Restores only S0 from SP+24 and pops 48 bytes, which matches the frame layout unwound at the
    /// end of func_80014024_zl.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014368_zl(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.S0 = ram.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
        return;
    }
    /// <summary>
    /// A0 points to a record; S1 = A0+12 is the working base, so S1+268 is the 16.16 counter and
    /// *(S1+272)+32 points to five records at a 104-byte stride.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80014374(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        // Pushes a 72-byte frame and saves RA, FP and S0..S7; the incoming A0 goes to the slot
        // just above the frame at SP+72 so it can be read back near the end.
        c.SP = c.SP - 72u;
        ram.WriteU32(c.SP + 36u, c.S1);
        ram.WriteU32(c.SP + 72u, c.A0);
        c.S1 = c.A0 + 12u;
        ram.WriteU32(c.SP + 68u, c.RA);
        ram.WriteU32(c.SP + 64u, c.FP);
        ram.WriteU32(c.SP + 60u, c.S7);
        ram.WriteU32(c.SP + 56u, c.S6);
        ram.WriteU32(c.SP + 52u, c.S5);
        ram.WriteU32(c.SP + 48u, c.S4);
        ram.WriteU32(c.SP + 44u, c.S3);
        ram.WriteU32(c.SP + 40u, c.S2);
        ram.WriteU32(c.SP + 32u, c.S0);
        // 0xFFE20000 is -30.0 in 16.16. It is exactly the value stored on reset, so
        // func_80048548(139, 1) runs on the first call after each reset and is skipped once the
        // increment has moved the counter.
        c.V1 = ram.ReadU32(c.S1 + 268u);
        c.V0 = 4293001216u;
        if (c.V1 != c.V0) {
            // S7 is the counter's integer part, taken by arithmetic shift; for example, 0x00148000
            // (20.5) gives 20 and 0xFFE20000 gives -30.
            c.S7 = (uint)((int)c.V1 >> 16);
        } else {
            c.S7 = (uint)((int)c.V1 >> 16);
            c.A0 = 139u;
            c.A1 = 1u;
            c.RA = 0x800143C4u;
            MediEvil_game.func_80048548(c, m);
        }
        // spreadDone is set when the band -24 <= S7 < 0 has been handled, which skips the other
        // two fill paths.
        bool spreadDone = false;
        // Band selection: S7 >= 40 uses the jitter around S1+208..216, -24 <= S7 < 0 uses the
        // scaled spread, and anything else uses pointer pairs from func_8003B27C.
        if ((int)c.S7 >= 0) {
            c.V0 = (uint)((int)c.S7 < 40 ? 1 : 0);
        } else {
            c.V0 = (uint)((int)c.S7 < 40 ? 1 : 0);
            c.V0 = (uint)((int)c.S7 < -24 ? 1 : 0);
            if (c.V0 != 0u) {
                c.V0 = (uint)((int)c.S7 < 40 ? 1 : 0);
            } else {
                c.V0 = (uint)((int)c.S7 < 40 ? 1 : 0);
                c.S5 = 0u;
                // The word at 0x1F800000+164 goes to func_8003B27C as A0, and S2 = 0x8001CAD4 is a
                // halfword table.
                c.S3 = 528482304u;
                c.V0 = 2147614720u;
                c.S2 = c.V0 - 13612u;
                c.S0 = c.S5;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Computes S5 mod 2 as a signed remainder, so the table offset alternates 0,
                    // 4, 0, 4, 0 across the five records.
                    c.V0 = c.S5 >> 31;
                    c.V0 = c.S5 + c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    c.V0 = c.V0 << 1;
                    c.V0 = c.S5 - c.V0;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S2;
                    c.A0 = ram.ReadU32(c.S3 + 164u);
                    c.A1 = ram.ReadU16(c.V0);
                    c.A2 = 0u;
                    c.RA = 0x80014418u;
                    // func_8003B27C returns a pointer whose words at +20, +24 and +28 are used; it
                    // is kept at SP+16 because later calls overwrite V0.
                    MediEvil_game.func_8003B27C(c, m);
                    ram.WriteU32(c.SP + 16u, c.V0);
                    // The record address is *(*(S1+272)+32) + S0, with S0 advancing by 104 per
                    // record, and its words at +60..68 get the pointer's three words.
                    c.V1 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.V1 + 32u);
                    c.V0 = ram.ReadU32(c.V0 + 20u);
                    c.V1 = c.S0 + c.V1;
                    ram.WriteU32(c.V1 + 60u, c.V0);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 16u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 24u);
                    c.V0 = c.S0 + c.V0;
                    ram.WriteU32(c.V0 + 64u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 16u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 28u);
                    c.V0 = c.S0 + c.V0;
                    ram.WriteU32(c.V0 + 68u, c.V1);
                    c.RA = 0x80014468u;
                    MediEvil_game.func_800A43B8(c, m);
                    // (r&127)-63 spans -63..64 and is multiplied by S7, which is negative here;
                    // for example, r&127 = 100 with S7 = -10 gives 37*-10 = -370, added to word
                    // +20 and stored at +92.
                    c.V0 = c.V0 & 127u;
                    c.V0 = c.V0 - 63u;
                    long product = (long)(int)c.V0 * (long)(int)c.S7;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.A0 = ram.ReadU32(c.SP + 16u);
                    c.V1 = ram.ReadU32(c.V0 + 32u);
                    c.V0 = ram.ReadU32(c.A0 + 20u);
                    c.V1 = c.S0 + c.V1;
                    c.A3 = c.LO;
                    c.V0 = c.V0 + c.A3;
                    ram.WriteU32(c.V1 + 92u, c.V0);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 16u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 24u);
                    c.V0 = c.S0 + c.V0;
                    // The middle word at +96 is copied without any offset; only +92 and +100 are
                    // spread.
                    ram.WriteU32(c.V0 + 96u, c.V1);
                    c.RA = 0x800144B0u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V0 = c.V0 & 127u;
                    c.V0 = c.V0 - 63u;
                    product = (long)(int)c.V0 * (long)(int)c.S7;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.S5 = c.S5 + 1u;
                    c.V1 = ram.ReadU32(c.V0 + 32u);
                    c.V0 = ram.ReadU32(c.SP + 16u);
                    c.V1 = c.S0 + c.V1;
                    c.V0 = ram.ReadU32(c.V0 + 28u);
                    c.A3 = c.LO;
                    c.V0 = c.V0 + c.A3;
                    ram.WriteU32(c.V1 + 100u, c.V0);
                    c.V0 = (uint)((int)c.S5 < 5 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 104u;
                }
                // S7 >= -24 on this path, so V0 comes out 0 and the flag-setting loop below runs.
                c.S0 = c.S0 + 104u;
                c.V0 = (uint)((int)c.S7 < -24 ? 1 : 0);
                spreadDone = true;
            }
        }
        if (!spreadDone) {
            if (c.V0 == 0u) {
                // For S7 >= 40, each record's +60..68 gets the words at S1+208..216, and +92..100
                // gets the same words shifted by a random amount.
                c.S5 = 0u;
                c.S0 = c.S5;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.S1 + 208u);
                    c.V0 = c.S0 + c.V0;
                    ram.WriteU32(c.V0 + 60u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.S1 + 212u);
                    c.V0 = c.S0 + c.V0;
                    ram.WriteU32(c.V0 + 64u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.S1 + 216u);
                    c.V0 = c.S0 + c.V0;
                    ram.WriteU32(c.V0 + 68u, c.V1);
                    c.RA = 0x800146B0u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = ram.ReadU32(c.S1 + 272u);
                    // (r&255)-127 spans -127..128; for example, a base of 1000 with r&255 = 200
                    // gives 1073.
                    c.V0 = c.V0 & 255u;
                    c.A0 = ram.ReadU32(c.V1 + 32u);
                    c.V1 = ram.ReadU32(c.S1 + 208u);
                    c.A0 = c.S0 + c.A0;
                    c.V1 = c.V1 - 127u;
                    c.V1 = c.V1 + c.V0;
                    ram.WriteU32(c.A0 + 92u, c.V1);
                    c.RA = 0x800146D4u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.V1 = ram.ReadU32(c.S1 + 272u);
                    c.V0 = c.V0 & 255u;
                    c.A0 = ram.ReadU32(c.V1 + 32u);
                    c.V1 = ram.ReadU32(c.S1 + 212u);
                    c.A0 = c.S0 + c.A0;
                    c.V1 = c.V1 - 127u;
                    c.V1 = c.V1 + c.V0;
                    ram.WriteU32(c.A0 + 96u, c.V1);
                    c.RA = 0x800146F8u;
                    MediEvil_game.func_800A43B8(c, m);
                    c.S5 = c.S5 + 1u;
                    c.V1 = ram.ReadU32(c.S1 + 272u);
                    c.V0 = c.V0 & 255u;
                    c.A0 = ram.ReadU32(c.V1 + 32u);
                    c.V1 = ram.ReadU32(c.S1 + 216u);
                    c.A0 = c.S0 + c.A0;
                    c.S0 = c.S0 + 104u;
                    c.V1 = c.V1 - 127u;
                    c.V1 = c.V1 + c.V0;
                    // The +100 write sits after the exit test but also follows the loop, so each
                    // of the five passes still writes it exactly once.
                    c.V0 = (uint)((int)c.S5 < 5 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    ram.WriteU32(c.A0 + 100u, c.V1);
                }
                ram.WriteU32(c.A0 + 100u, c.V1);
                c.V0 = (uint)((int)c.S7 < -24 ? 1 : 0);
            } else {
                c.S5 = 0u;
                // The start index is the signed halfword at S1+270, with negative values treated
                // as 0.
                c.FP = (uint)(short)ram.ReadU16(c.S1 + 270u);
                if ((int)c.FP >= 0) {
                    c.A3 = c.SP + 16u;
                } else {
                    c.A3 = c.SP + 16u;
                    c.FP = 0u;
                    c.S5 = 0u;
                }
                // SP+24 holds the address SP+16, so the inner loop stores its two func_8003B27C
                // results at SP+16 and SP+20.
                ram.WriteU32(c.SP + 24u, c.A3);
                c.S4 = c.S5;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.S3 = 0u;
                    c.V0 = 2147614720u;
                    c.S6 = c.V0 - 13612u;
                    c.S0 = ram.ReadU32(c.SP + 24u);
                    // S2 = (S5+FP)*4 and then +2, so record S5 reads the halfwords at table +
                    // 4*(S5+FP) and +2; for example, S5 = 1 and FP = 3 give offsets 16 and 18.
                    c.V0 = c.S5 + c.FP;
                    c.S2 = c.V0 << 2;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        // For record 0 the table is bypassed and both arguments come from
                        // func_800A43B8 draws.
                        if (c.S5 != 0u) {
                            c.A3 = 528482304u;
                            c.V0 = c.S2 + c.S6;
                            c.A0 = ram.ReadU32(c.A3 + 164u);
                            c.A1 = ram.ReadU16(c.V0);
                            c.A2 = 0u;
                        } else {
                            c.A3 = 528482304u;
                            c.RA = 0x80014544u;
                            MediEvil_game.func_800A43B8(c, m);
                            // The quotient by 37 comes from a multiply-high with this constant, a
                            // shift by 5 and a sign correction; A1 = r - 37*q is then r mod 37, so
                            // r = 100 gives q = 2 and 100 - 74 = 26.
                            c.V1 = 3714514944u;
                            c.V1 = c.V1 | 51367u;
                            long product = (long)(int)c.V0 * (long)(int)c.V1;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.A2 = 0u;
                            c.A3 = 528482304u;
                            c.V1 = (uint)((int)c.V0 >> 31);
                            c.A0 = ram.ReadU32(c.A3 + 164u);
                            c.A3 = c.HI;
                            c.A1 = c.A3 + c.V0;
                            c.A1 = (uint)((int)c.A1 >> 5);
                            c.A1 = c.A1 - c.V1;
                            c.V1 = c.A1 << 3;
                            c.V1 = c.V1 + c.A1;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.A1;
                            c.V0 = c.V0 - c.V1;
                            c.A1 = c.V0 & 65535u;
                        }
                        c.S2 = c.S2 + 2u;
                        c.RA = 0x800145A4u;
                        MediEvil_game.func_8003B27C(c, m);
                        ram.WriteU32(c.S0, c.V0);
                        c.S3 = c.S3 + 1u;
                        c.V0 = (uint)((int)c.S3 < 2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S0 = c.S0 + 4u;
                    }
                    c.S0 = c.S0 + 4u;
                    c.S5 = c.S5 + 1u;
                    // Record S4 gets the first result's +20/+24/+28 words at +60..68 and the
                    // second result's at +92..100.
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 16u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 20u);
                    c.V0 = c.S4 + c.V0;
                    ram.WriteU32(c.V0 + 60u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 16u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 24u);
                    c.V0 = c.S4 + c.V0;
                    ram.WriteU32(c.V0 + 64u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 16u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 28u);
                    c.V0 = c.S4 + c.V0;
                    ram.WriteU32(c.V0 + 68u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 20u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 20u);
                    c.V0 = c.S4 + c.V0;
                    ram.WriteU32(c.V0 + 92u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 20u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 24u);
                    c.V0 = c.S4 + c.V0;
                    ram.WriteU32(c.V0 + 96u, c.V1);
                    c.V0 = ram.ReadU32(c.S1 + 272u);
                    c.V1 = ram.ReadU32(c.SP + 20u);
                    c.V0 = ram.ReadU32(c.V0 + 32u);
                    c.V1 = ram.ReadU32(c.V1 + 28u);
                    c.V0 = c.S4 + c.V0;
                    ram.WriteU32(c.V0 + 100u, c.V1);
                    c.V0 = (uint)((int)c.S5 < 5 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S4 = c.S4 + 104u;
                }
                c.S4 = c.S4 + 104u;
                // On this path the flag loop runs only when 0 <= S7 < 40; for S7 < -24 it is
                // skipped.
                c.V0 = (uint)((int)c.S7 < -24 ? 1 : 0);
            }
        }
        // Sets bit 0 of the halfword at +28 in all five records unless S7 < -24.
        if (c.V0 != 0u) {
            c.V0 = 65536u;
        } else {
            c.V0 = 65536u;
            c.A1 = 0u;
            c.A0 = c.A1;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = ram.ReadU32(c.S1 + 272u);
                c.V1 = ram.ReadU32(c.V0 + 32u);
                c.A1 = c.A1 + 1u;
                c.V1 = c.A0 + c.V1;
                c.V0 = ram.ReadU16(c.V1 + 28u);
                c.V0 = c.V0 | 1u;
                ram.WriteU16(c.V1 + 28u, (ushort)c.V0);
                c.V0 = (uint)(c.A1 < 5u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.A0 = c.A0 + 104u;
            }
            c.A0 = c.A0 + 104u;
            c.V0 = 65536u;
        }
        // Adds 0x18000 (1.5) and compares signed against 0x3C0000 (60.0); starting from -30.0,
        // after 60 calls the value is exactly 60.0 and is kept, and the 61st call reaches 61.5 and
        // resets it.
        c.V1 = ram.ReadU32(c.S1 + 268u);
        c.V0 = c.V0 | 32768u;
        c.V1 = c.V1 + c.V0;
        c.V0 = 3932160u;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        if (c.V0 == 0u) {
            ram.WriteU32(c.S1 + 268u, c.V1);
        } else {
            // The advanced value is stored and then overwritten with -30.0, and func_8004E820 is
            // called with A0 = 0x8001F820.
            ram.WriteU32(c.S1 + 268u, c.V1);
            c.A0 = 2147614720u;
            c.A0 = c.A0 - 2016u;
            c.V0 = 4293001216u;
            ram.WriteU32(c.S1 + 268u, c.V0);
            c.RA = 0x800147A0u;
            MediEvil_game.func_8004E820(c, m);
            // The word at the original A0+672 rises by 21845 and is capped at 65536; for example,
            // 20000 becomes 41845, and 50000 gives 71845, which is stored as 65536.
            c.A3 = ram.ReadU32(c.SP + 72u);
            c.V0 = ram.ReadU32(c.A3 + 672u);
            c.A0 = 65536u;
            c.V1 = c.V0 + 21845u;
            c.V0 = c.A0;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = c.V1;
            }
            ram.WriteU32(c.A3 + 672u, c.A0);
        }
        // Restores the saved registers and releases the 72-byte frame.
        c.RA = ram.ReadU32(c.SP + 68u);
        c.FP = ram.ReadU32(c.SP + 64u);
        c.S7 = ram.ReadU32(c.SP + 60u);
        c.S6 = ram.ReadU32(c.SP + 56u);
        c.S5 = ram.ReadU32(c.SP + 52u);
        c.S4 = ram.ReadU32(c.SP + 48u);
        c.S3 = ram.ReadU32(c.SP + 44u);
        c.S2 = ram.ReadU32(c.SP + 40u);
        c.S1 = ram.ReadU32(c.SP + 36u);
        c.S0 = ram.ReadU32(c.SP + 32u);
        c.SP = c.SP + 72u;
        return;
    }
    /// <summary>
    /// Repeats one pass of the scaled-spread loop in func_80014374 up to its first func_800A43B8
    /// call. It relies on S5, S2, S3, S1, S0 and SP already holding that loop's values, leaves the
    /// draw in V0, and neither pushes nor pops a frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800143EC_zl(CpuContext c, IMemory m) {
        PSMemory ram = (PSMemory)m;
        c.V0 = c.S5 >> 31;
        c.V0 = c.S5 + c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V0 = c.V0 << 1;
        c.V0 = c.S5 - c.V0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.S2;
        c.A0 = ram.ReadU32(c.S3 + 164u);
        c.A1 = ram.ReadU16(c.V0);
        c.A2 = 0u;
        c.RA = 0x80014418u;
        MediEvil_game.func_8003B27C(c, m);
        ram.WriteU32(c.SP + 16u, c.V0);
        c.V1 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.V1 + 32u);
        c.V0 = ram.ReadU32(c.V0 + 20u);
        c.V1 = c.S0 + c.V1;
        ram.WriteU32(c.V1 + 60u, c.V0);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 16u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 24u);
        c.V0 = c.S0 + c.V0;
        ram.WriteU32(c.V0 + 64u, c.V1);
        c.V0 = ram.ReadU32(c.S1 + 272u);
        c.V1 = ram.ReadU32(c.SP + 16u);
        c.V0 = ram.ReadU32(c.V0 + 32u);
        c.V1 = ram.ReadU32(c.V1 + 28u);
        c.V0 = c.S0 + c.V0;
        ram.WriteU32(c.V0 + 68u, c.V1);
        c.RA = 0x80014468u;
        MediEvil_game.func_800A43B8(c, m);
    }
}
