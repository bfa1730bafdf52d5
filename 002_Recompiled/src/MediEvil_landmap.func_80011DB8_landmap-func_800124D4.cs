/*
 * Builds and fills fixed-layout records inside the block whose address is the word at
 * 2147549184+20376, then derives a position from running totals and hands it to a chain of game
 * routines. func_80011DB8_landmap drives the sequence. It calls func_800123C8, func_800124D4 and
 * func_80012124 among its setup routines, walks 24 records of 24 bytes, then divides and offsets
 * the two words at +20280/+20284 and stores them into the block. Its closing position store reads
 * halfwords that overlap the words func_800124D4 writes, so that call must come first.
 * func_80012278_landmap and func_800123C8 fill record arrays and point each record's first word,
 * by its low 24 bits, at a later address. func_8001203C_landmap repeats the tail of func_80011DB8
 * and depends on registers a caller has already set.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_landmap {
/// <summary>
/// Runs the setup routines in order, then walks 24-byte records starting at 2147549184+19508, and
/// finally derives a position from the totals at +20272..+20288. It reads S3, S4 and the saved
/// registers at SP+32..SP+68 without setting them, so the caller must supply S3, the starting S4
/// index and the stack frame that this method pops by 72 bytes.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80011DB8_landmap(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    a.WriteU32(c.V1 + 11036u, c.V0);
    c.RA = 2147556804u;
    func_80012C48(c, m);
    c.RA = 2147556812u;
    func_80013828(c, m);
    c.RA = 2147556820u;
    func_800123C8(c, m);
    c.RA = 2147556828u;
    func_800124D4(c, m);
    c.RA = 2147556836u;
    func_80012124(c, m);
    // S1 points at the first word of the current 24-byte record and S0 at its second word, so
    // S0+12 is the record's mask word at offset 16.
    c.V0 = 2147549184u;
    c.S1 = c.V0 + 19508u;
    c.S0 = c.S1 + 4u;
    c.V0 = 2147549184u;
    // The count at +20272 and the three words from +20280 are zeroed before the loop; after the
    // loop a count still at zero skips the division block entirely.
    a.WriteU32(c.V0 + 20272u, 0u);
    c.V0 = 2147549184u;
    a.WriteU32(c.V0 + 20280u, 0u);
    c.V0 = c.V0 + 20280u;
    a.WriteU32(c.V0 + 4u, 0u);
    a.WriteU32(c.V0 + 8u, 0u);
    // S4 is only incremented and tested against 24, so the loop runs 24 minus the caller's
    // starting S4 times, and at least once even if S4 starts at 24 or above.
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = a.ReadU32(c.S3 - 9412u);
        c.A2 = c.A0 + c.S4;
        // Bit 0 of byte +104 of the current entry, in the object the word at S3-9412 points to,
        // selects the branch: when set, both linked records are processed with A1 = 1.
        c.A1 = a.ReadU8(c.A2 + 104u);
        c.V0 = c.A1 & 1u;
        bool callNext = true;
        if (c.V0 == 0u) {
            c.V1 = a.ReadU32(c.S0 + 12u);
            c.V0 = a.ReadU32(c.A0 + 48u);
            c.V0 = c.V0 & c.V1;
            // The record is handled only when every bit of its mask word is also set in the word
            // at +48; otherwise bit 0 stays clear and no call is made. Example: mask 6 against
            // word 4 gives 4, which differs from 6, so the record is skipped.
            if (c.V0 != c.V1) {
                c.V0 = c.A1 | 1u;
                callNext = false;
            } else {
                c.V0 = c.A1 | 1u;
                // Marking bit 0 here sends any later pass over the same entry down the else branch
                // instead.
                a.WriteU8(c.A2 + 104u, (byte)c.V0);
                c.V0 = a.ReadU32(c.S3 - 9412u);
                c.A0 = a.ReadU32(c.S1);
                c.V0 = c.V0 + c.A0;
                c.V0 = a.ReadU8(c.V0 + 80u);
                c.V0 = c.V0 & 1u;
                // The first record goes to func_80013754 with A1 = 0 only if bit 0 of byte +80 at
                // its offset is clear. The second record is checked the same way below and reaches
                // the shared call only when its bit is clear.
                if (c.V0 == 0u) {
                    c.A1 = 0u;
                    c.RA = 2147556980u;
                    func_80013754(c, m);
                }
                c.V0 = a.ReadU32(c.S3 - 9412u);
                // A0 now holds the second record's word, which the shared call at the bottom
                // receives together with A1 = 0.
                c.A0 = a.ReadU32(c.S0);
                c.V0 = c.V0 + c.A0;
                c.V0 = a.ReadU8(c.V0 + 80u);
                c.V0 = c.V0 & 1u;
                if (c.V0 != 0u) {
                    callNext = false;
                }
                c.A1 = 0u;
            }
        } else {
            // For an already-marked entry, func_80013754 is called here for the first record, and
            // the second record is left in A0 with A1 = 1 for the shared call.
            c.A0 = a.ReadU32(c.S1);
            c.A1 = 1u;
            c.RA = 2147557036u;
            func_80013754(c, m);
            c.A0 = a.ReadU32(c.S0);
            c.A1 = 1u;
        }
        if (callNext) {
            c.RA = 2147557052u;
            func_80013754(c, m);
        }
        c.S4 = c.S4 + 1u;
        c.S0 = c.S0 + 24u;
        c.V0 = (c.S4 < 24u) ? 1u : 0u;
        if (c.V0 == 0u) break;
        // S1 steps only when the loop continues; the extra step after the loop leaves it one
        // record past the last, in step with S0.
        c.S1 = c.S1 + 24u;
    }
    c.S1 = c.S1 + 24u;
    c.S5 = 2148466688u;
    c.V0 = c.S5 - 4580u;
    // This mask has every bit set except bit 10 (value 1024), so only that bit is cleared in the
    // word at S5-4580+8, whether or not the count is zero.
    c.A0 = 4294966271u;
    c.S4 = 2147549184u;
    c.V1 = a.ReadU32(c.V0 + 8u);
    c.A1 = a.ReadU32(c.S4 + 20272u);
    c.V1 = c.V1 & c.A0;
    // With a zero count the division is skipped, so the words at +20280 and +20284 are used as
    // they stand by the final position store.
    if (c.A1 == 0u) {
        a.WriteU32(c.V0 + 8u, c.V1);
    } else {
        a.WriteU32(c.V0 + 8u, c.V1);
        c.S1 = 2147549184u;
        c.V1 = a.ReadU32(c.S1 + 20280u);
        if (c.A1 != 0u) {
            // The most negative value divided by -1 is given quotient 2147483648 and remainder 0
            // directly, because C# signed division would overflow on that pair.
            if (c.V1 == 2147483648u && c.A1 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                // Signed division truncates toward zero: 300 / 3 gives 100, and -7 / 2 gives -3
                // with remainder -1.
                c.LO = (uint)((int)c.V1 / (int)c.A1);
                c.HI = (uint)((int)c.V1 % (int)c.A1);
            }
        }
        c.V1 = c.LO;
        c.S0 = c.S1 + 20280u;
        c.A2 = a.ReadU32(c.S0 + 4u);
        if (c.A1 != 0u) {
            if (c.A2 == 2147483648u && c.A1 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = (uint)((int)c.A2 / (int)c.A1);
                c.HI = (uint)((int)c.A2 % (int)c.A1);
            }
        }
        c.A2 = c.LO;
        c.S2 = 2147549184u;
        c.V0 = 2147549184u;
        c.A3 = a.ReadU32(c.V0 + 20376u);
        c.A1 = 2147549184u;
        a.WriteU32(c.S1 + 20280u, c.V1);
        a.WriteU32(c.S0 + 4u, c.A2);
        c.A0 = a.ReadU32(c.A3 + 24u);
        c.A1 = c.A1 + 18708u;
        // Shifting the index left by 3, adding the index and shifting left by 2 gives index * 36,
        // the entry size of the table at 2147549184+18708. Index 2 selects the entry at +18780.
        c.V0 = c.A0 << 3;
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.S3 = c.S2 + 20304u;
        // The divided X word is offset by field +4 of that entry and the Y word below by field +8;
        // for example 100 minus 40 stores 60.
        c.V1 = c.V1 - c.V0;
        a.WriteU32(c.S1 + 20280u, c.V1);
        c.V1 = a.ReadU32(c.A3 + 24u);
        c.A0 = c.S0;
        c.V0 = c.V1 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A1;
        c.V0 = a.ReadU32(c.V0 + 8u);
        c.A1 = c.S3;
        // The third word at +20288 is zeroed before the three words at +20280 and the pair at
        // +20304 are passed to func_800A4B9C.
        a.WriteU32(c.S0 + 8u, 0u);
        c.A2 = c.A2 - c.V0;
        a.WriteU32(c.S0 + 4u, c.A2);
        c.RA = 2147557260u;
        MediEvil_game.func_800A4B9C(c, m);
        // X and Y are read back after func_800A4B9C and squared in 64 bits, but only the low 32
        // bits (LO) are kept, so their sum wraps for large values.
        c.V0 = a.ReadU32(c.S1 + 20280u);
        long squareX = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)squareX;
        c.HI = (uint)(squareX >> 32);
        c.V1 = c.LO;
        c.V0 = a.ReadU32(c.S0 + 4u);
        long squareY = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)squareY;
        c.HI = (uint)(squareY >> 32);
        c.T0 = c.LO;
        c.A0 = c.V1 + c.T0;
        c.RA = 2147557300u;
        MediEvil_game.func_8009B1AC(c, m);
        // Multiplying by 1717986919, shifting the high word right by 1, subtracting the sign bit
        // and adding 1 yields func_8009B1AC's result divided by 5 toward zero, plus one. For a
        // result of 10: HI is 4, shifted gives 2, minus 0, plus 1 gives 3, which becomes the new
        // count at +20272.
        c.A0 = 1717960704u;
        c.A0 = c.A0 | 26215u;
        long product = (long)(int)c.V0 * (long)(int)c.A0;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.V1 = a.ReadU32(c.S1 + 20280u);
        c.V0 = (uint)((int)c.V0 >> 31);
        // While that product is pending, X and Y are scaled by 4096 (shift 12). Both words at
        // +20304 and +20308 are multiplied by 5 as (v << 2) + v, so 7 becomes 35.
        c.V1 = c.V1 << 12;
        a.WriteU32(c.S1 + 20280u, c.V1);
        c.V1 = a.ReadU32(c.S0 + 4u);
        c.A1 = a.ReadU32(c.S2 + 20304u);
        c.V1 = c.V1 << 12;
        a.WriteU32(c.S0 + 4u, c.V1);
        c.V1 = c.A1 << 2;
        c.A0 = a.ReadU32(c.S3 + 4u);
        c.V1 = c.V1 + c.A1;
        a.WriteU32(c.S2 + 20304u, c.V1);
        c.V1 = c.A0 << 2;
        c.V1 = c.V1 + c.A0;
        a.WriteU32(c.S3 + 4u, c.V1);
        c.T0 = c.HI;
        c.V1 = (uint)((int)c.T0 >> 1);
        c.V1 = c.V1 - c.V0;
        c.V1 = c.V1 + 1u;
        a.WriteU32(c.S4 + 20272u, c.V1);
    }
    // The block pointer plus 32768 gives A3. Its halfwords at +10606 and +10610 overlap the words
    // func_800124D4 stores at +10604 and +10608, so that method must have run first.
    c.S1 = 2147549184u;
    c.S0 = 32768u;
    c.V1 = 2147549184u;
    c.A0 = 25600u;
    c.A2 = a.ReadU32(c.S1 + 20376u);
    c.A1 = a.ReadU32(c.V1 + 20280u);
    c.A3 = c.A2 + c.S0;
    // Each halfword is sign-extended, added to X or Y, then offset by -256 or -120. For halfword
    // 300 and X 60, the block's first word becomes 104.
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 10606u);
    c.V1 = c.V1 + 20280u;
    c.V0 = c.V0 + c.A1;
    c.V0 = c.V0 - 256u;
    a.WriteU32(c.A2, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 10610u);
    c.V1 = a.ReadU32(c.V1 + 4u);
    c.A1 = 10240u;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 - 120u;
    a.WriteU32(c.A2 + 4u, c.V0);
    // 25600 and 10240 are the A0 and A1 arguments of func_800A47C0.
    c.RA = 2147557468u;
    MediEvil_game.func_800A47C0(c, m);
    c.A0 = 1u;
    c.A1 = 0u;
    c.A2 = 8u;
    // The word at 528482304+4 indexes a table of 32-bit words at 2148466688-8716. The chosen word
    // is copied to 528482304+16 before func_8004E7B0 receives A0 = 1, A1 = 0 and A2 = 8.
    c.V1 = 2148466688u;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 4u);
    c.V1 = c.V1 - 8716u;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    c.V1 = a.ReadU32(c.V0);
    c.V0 = 528482304u;
    a.WriteU32(c.V0 + 16u, c.V1);
    c.RA = 2147557520u;
    MediEvil_game.func_8004E7B0(c, m);
    c.RA = 2147557528u;
    MediEvil_game.func_8009BF28(c, m);
    c.A0 = 105u;
    c.A1 = 0u;
    c.A2 = c.A1;
    c.A3 = c.A1;
    // func_80066E28 receives 105 and three zeros in registers plus a zero word at SP+16; its V0
    // result is stored at the block's 32768+3224 offset.
    a.WriteU32(c.SP + 16u, 0u);
    c.RA = 2147557552u;
    MediEvil_game.func_80066E28(c, m);
    c.V1 = a.ReadU32(c.S1 + 20376u);
    c.V1 = c.V1 + c.S0;
    a.WriteU32(c.V1 + 3224u, c.V0);
    c.RA = 2147557572u;
    MediEvil_game.func_8006D4CC(c, m);
    c.A0 = 14u;
    c.RA = 2147557580u;
    MediEvil_game.func_8006D9BC(c, m);
    // Bit 4 (value 16) is set in byte +58 of the object the word at 2148466688-9412 points to,
    // keeping its other bits.
    c.V0 = 2148466688u;
    c.V1 = a.ReadU32(c.V0 - 9412u);
    c.V0 = a.ReadU8(c.V1 + 58u);
    c.V0 = c.V0 | 16u;
    a.WriteU8(c.V1 + 58u, (byte)c.V0);
    c.RA = a.ReadU32(c.SP + 68u);
    c.FP = a.ReadU32(c.SP + 64u);
    c.S7 = a.ReadU32(c.SP + 60u);
    c.S6 = a.ReadU32(c.SP + 56u);
    // This uses S5 as it was set before the calls, clearing the word at S5-4580 before S5 is
    // restored from the frame.
    a.WriteU32(c.S5 - 4580u, 0u);
    c.S5 = a.ReadU32(c.SP + 52u);
    c.S4 = a.ReadU32(c.SP + 48u);
    c.S3 = a.ReadU32(c.SP + 44u);
    c.S2 = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.V0 = 2147549184u;
    a.WriteU32(c.V0 + 20368u, 0u);
    c.SP = c.SP + 72u;
}

/// <summary>
/// Repeats func_80011DB8's closing sequence from the first position store onward. It needs A2 =
/// block pointer, A3 = that pointer plus 32768, V0 = the first position word, V1 = the address of
/// the X word so that V1+4 is Y, S1 = 2147549184, S0 = 32768, S5 = 2148466688, and the caller's
/// saved-register frame at SP.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8001203C_landmap(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    a.WriteU32(c.A2, c.V0);
    c.V0 = (uint)(short)a.ReadU16(c.A3 + 10610u);
    c.V1 = a.ReadU32(c.V1 + 4u);
    c.A1 = 10240u;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 - 120u;
    a.WriteU32(c.A2 + 4u, c.V0);
    c.RA = 2147557468u;
    MediEvil_game.func_800A47C0(c, m);
    c.A0 = 1u;
    c.A1 = 0u;
    c.A2 = 8u;
    c.V1 = 2148466688u;
    c.V0 = 528482304u;
    c.V0 = a.ReadU32(c.V0 + 4u);
    c.V1 = c.V1 - 8716u;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.V1;
    c.V1 = a.ReadU32(c.V0);
    c.V0 = 528482304u;
    a.WriteU32(c.V0 + 16u, c.V1);
    c.RA = 2147557520u;
    MediEvil_game.func_8004E7B0(c, m);
    c.RA = 2147557528u;
    MediEvil_game.func_8009BF28(c, m);
    c.A0 = 105u;
    c.A1 = 0u;
    c.A2 = c.A1;
    c.A3 = c.A1;
    a.WriteU32(c.SP + 16u, 0u);
    c.RA = 2147557552u;
    MediEvil_game.func_80066E28(c, m);
    c.V1 = a.ReadU32(c.S1 + 20376u);
    c.V1 = c.V1 + c.S0;
    a.WriteU32(c.V1 + 3224u, c.V0);
    c.RA = 2147557572u;
    MediEvil_game.func_8006D4CC(c, m);
    c.A0 = 14u;
    c.RA = 2147557580u;
    MediEvil_game.func_8006D9BC(c, m);
    c.V0 = 2148466688u;
    c.V1 = a.ReadU32(c.V0 - 9412u);
    c.V0 = a.ReadU8(c.V1 + 58u);
    c.V0 = c.V0 | 16u;
    a.WriteU8(c.V1 + 58u, (byte)c.V0);
    c.RA = a.ReadU32(c.SP + 68u);
    c.FP = a.ReadU32(c.SP + 64u);
    c.S7 = a.ReadU32(c.SP + 60u);
    c.S6 = a.ReadU32(c.SP + 56u);
    a.WriteU32(c.S5 - 4580u, 0u);
    c.S5 = a.ReadU32(c.SP + 52u);
    c.S4 = a.ReadU32(c.SP + 48u);
    c.S3 = a.ReadU32(c.SP + 44u);
    c.S2 = a.ReadU32(c.SP + 40u);
    c.S1 = a.ReadU32(c.SP + 36u);
    c.S0 = a.ReadU32(c.SP + 32u);
    c.V0 = 2147549184u;
    a.WriteU32(c.V0 + 20368u, 0u);
    c.SP = c.SP + 72u;
}

/// <summary>
/// Walks 21 entries of 36 bytes from 2147549184+18708 and recomputes bit 2 of each entry's flag
/// word at +28 from the list its word at +32 points to. For entry i, the signed byte at 19464 + 2i
/// + 1 goes into the word at 2148466688-4580+16, which the inner checks read. That word's value on
/// entry is written back at the end, since 2148466688-4564 is the same word.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80012124(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 56u;
    c.V0 = 2148466688u;
    c.V0 = c.V0 - 4580u;
    a.WriteU32(c.SP + 24u, c.S2);
    c.S2 = 0u;
    a.WriteU32(c.SP + 36u, c.S5);
    c.S5 = c.V0;
    a.WriteU32(c.SP + 48u, c.RA);
    a.WriteU32(c.SP + 44u, c.S7);
    a.WriteU32(c.SP + 40u, c.S6);
    a.WriteU32(c.SP + 32u, c.S4);
    a.WriteU32(c.SP + 28u, c.S3);
    a.WriteU32(c.SP + 20u, c.S1);
    a.WriteU32(c.SP + 16u, c.S0);
    c.S6 = a.ReadU32(c.V0 + 16u);
    c.V0 = 2147549184u;
    c.S7 = c.V0 + 19464u;
    c.S4 = uint.MaxValue;
    c.V0 = 2147549184u;
    c.S1 = c.V0 + 18708u;
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = c.S2 << 1;
        c.V0 = c.V0 + c.S7;
        c.V0 = (uint)(sbyte)a.ReadU8(c.V0 + 1u);
        a.WriteU32(c.S5 + 16u, c.V0);
        // A null list pointer leaves the flags at zero. A list whose first word is already
        // 4294967295 (S4) counts as complete and gets bit 2.
        c.S0 = a.ReadU32(c.S1 + 32u);
        if (c.S0 == 0u) {
            a.WriteU32(c.S1 + 28u, 0u);
        } else {
            a.WriteU32(c.S1 + 28u, 0u);
            c.V0 = a.ReadU32(c.S0);
            if (c.V0 != c.S4) {
                c.S3 = c.S1;
                do {
                    Interrupts.Poll(c, m);
                    // Each list element is 4 bytes with its ID in the low halfword. A zero result
                    // from func_800713CC stops the walk unless it comes from the list's first
                    // element.
                    c.A0 = a.ReadU16(c.S0);
                    c.RA = 2147557816u;
                    MediEvil_game.func_800713CC(c, m);
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU32(c.S3 + 32u);
                        // S0 no longer equals the list start, so this is not the first element;
                        // breaking leaves S0 on a non-terminator and bit 2 stays clear.
                        if (c.S0 != c.V0) {
                            c.V0 = 2148466688u;
                            break;
                        }
                        c.V0 = 2148466688u;
                        c.V0 = a.ReadU32(c.V0 - 9412u);
                        c.V1 = a.ReadU32(c.S5 + 16u);
                        c.V0 = c.V0 + c.V1;
                        // For the first element, bit 1 of the byte at +52 past the per-entry
                        // offset decides the outcome. Clear stops the walk; set calls
                        // func_8007134C with the ID and 1, and the walk moves on.
                        c.V0 = a.ReadU8(c.V0 + 52u);
                        c.V0 = c.V0 & 2u;
                        if (c.V0 == 0u) break;
                        c.A0 = a.ReadU16(c.S0);
                        c.A1 = 1u;
                        c.RA = 2147557888u;
                        MediEvil_game.func_8007134C(c, m);
                    }
                    c.S0 = c.S0 + 4u;
                    c.V0 = a.ReadU32(c.S0);
                } while (c.V0 != c.S4);
                c.V0 = a.ReadU32(c.S0);
            }
            // Only a walk that reached the 4294967295 terminator sets bit 2 (value 4). For
            // example, two elements that both return nonzero, followed by the terminator, set it.
            if (c.V0 == c.S4) {
                c.V0 = a.ReadU32(c.S1 + 28u);
                c.V0 = c.V0 | 4u;
                a.WriteU32(c.S1 + 28u, c.V0);
            }
        }
        c.S2 = c.S2 + 1u;
        // A signed comparison with S2 running 0 to 20 gives 21 entries.
        c.V0 = ((int)c.S2 < 21) ? 1u : 0u;
        if (c.V0 == 0u) break;
        c.S1 = c.S1 + 36u;
    }
    c.S1 = c.S1 + 36u;
    c.RA = a.ReadU32(c.SP + 48u);
    c.S7 = a.ReadU32(c.SP + 44u);
    c.V0 = 2148466688u;
    a.WriteU32(c.V0 - 4564u, c.S6);
    c.S6 = a.ReadU32(c.SP + 40u);
    c.S5 = a.ReadU32(c.SP + 36u);
    c.S4 = a.ReadU32(c.SP + 32u);
    c.S3 = a.ReadU32(c.SP + 28u);
    c.S2 = a.ReadU32(c.SP + 24u);
    c.S1 = a.ReadU32(c.SP + 20u);
    c.S0 = a.ReadU32(c.SP + 16u);
    c.SP = c.SP + 56u;
}

/// <summary>
/// Fills two back-to-back arrays of 52-byte records from the block's +43808 offset, one per pass,
/// each with as many records as the word at the block's +8. Their start addresses go to +116 and
/// +120; for a count of 3, the second array starts 156 bytes after the first. Each pass reads
/// source indices in 12-byte steps from 2147549184+17904, restarting there for the second pass.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80012278_landmap(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.T3 = 0u;
    c.T7 = 2148466688u;
    c.T6 = 7u;
    c.T5 = 36u;
    c.T2 = uint.MaxValue;
    c.T4 = 64u;
    c.V0 = 2147549184u;
    c.A1 = a.ReadU32(c.V0 + 20376u);
    c.V1 = 43808u;
    c.A0 = a.ReadU32(c.A1 + 8u);
    c.V1 = c.A1 + c.V1;
    a.WriteU32(c.A1 + 116u, c.V1);
    // ((n << 1) + n) << 2 is 12n, plus n is 13n, and the second shift gives 52n: one 52-byte
    // record per count.
    c.V0 = c.A0 << 1;
    c.V0 = c.V0 + c.A0;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.A0;
    c.V0 = c.V0 << 2;
    c.V1 = c.V1 + c.V0;
    a.WriteU32(c.A1 + 120u, c.V1);
    c.V0 = 2147549184u;
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = 2147549184u;
        c.T1 = c.A0 + 17904u;
        c.V1 = a.ReadU32(c.V0 + 20376u);
        c.V0 = c.T3 << 2;
        c.T0 = a.ReadU32(c.V1 + 8u);
        c.V1 = c.V1 + c.V0;
        c.A3 = a.ReadU32(c.V1 + 116u);
        c.V0 = c.T0;
        // A zero count makes the pass write nothing. T0 then wraps, but nothing reads it before
        // the next pass reloads it.
        if (c.V0 == 0u) {
            c.T0 = c.T0 - 1u;
        } else {
            c.T0 = c.T0 - 1u;
            c.A2 = c.A3 + 38u;
            while (true) {
                Interrupts.Poll(c, m);
                // The word at T1 indexes a pointer table whose base is the word at
                // 2148466688-8812. Fields of that source entry are copied into the record, while
                // fixed bytes, six halfwords of 65535 and three bytes of 64 fill the rest.
                c.V0 = a.ReadU32(c.T1);
                c.V1 = a.ReadU32(c.T7 - 8812u);
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.V0);
                a.WriteU8(c.A2 - 35u, (byte)c.T6);
                a.WriteU8(c.A2 - 31u, (byte)c.T5);
                c.A0 = a.ReadU16(c.V1 + 10u);
                c.V0 = 4u;
                a.WriteU8(c.A2 - 3u, (byte)c.V0);
                c.V0 = 100u;
                a.WriteU16(c.A2 - 30u, (ushort)c.T2);
                a.WriteU16(c.A2 - 28u, (ushort)c.T2);
                a.WriteU16(c.A2 - 22u, (ushort)c.T2);
                a.WriteU16(c.A2 - 20u, (ushort)c.T2);
                a.WriteU16(c.A2 - 14u, (ushort)c.T2);
                a.WriteU16(c.A2 - 12u, (ushort)c.T2);
                a.WriteU8(c.A2 + 1u, (byte)c.V0);
                a.WriteU16(c.A2 - 16u, (ushort)c.A0);
                c.V0 = a.ReadU8(c.V1 + 4u);
                c.A1 = 16711680u;
                a.WriteU8(c.A2 + 6u, (byte)c.V0);
                c.V0 = a.ReadU8(c.V1 + 5u);
                c.A1 = c.A1 | 65535u;
                a.WriteU8(c.A2 + 7u, (byte)c.V0);
                c.V0 = a.ReadU16(c.V1 + 6u);
                c.T1 = c.T1 + 12u;
                a.WriteU16(c.A2 + 8u, (ushort)c.V0);
                // Source bytes +2 and +3 are widened to halfwords at record offsets +48 and +50.
                c.V0 = a.ReadU8(c.V1 + 2u);
                c.A0 = c.T0;
                a.WriteU16(c.A2 + 10u, (ushort)c.V0);
                c.V0 = a.ReadU8(c.V1 + 3u);
                c.T0 = c.T0 - 1u;
                a.WriteU8(c.A2 - 2u, (byte)c.T4);
                a.WriteU8(c.A2 - 1u, (byte)c.T4);
                a.WriteU8(c.A2, (byte)c.T4);
                a.WriteU16(c.A2 + 12u, (ushort)c.V0);
                c.A2 = c.A2 + 52u;
                // The record's first word keeps its top byte and takes the low 24 bits of the
                // address 32 bytes into the same record.
                c.V1 = a.ReadU32(c.A3);
                c.V0 = 4278190080u;
                c.V1 = c.V1 & c.V0;
                c.V0 = c.A3 + 32u;
                c.V0 = c.V0 & c.A1;
                c.V1 = c.V1 | c.V0;
                a.WriteU32(c.A3, c.V1);
                // A0 holds T0 from before its decrement, and T0 starts at count - 1, so a count of
                // 3 runs with A0 = 2, 1, 0 and stops after the third record.
                if (c.A0 == 0u) break;
                c.A3 = c.A3 + 52u;
            }
            c.A3 = c.A3 + 52u;
        }
        c.T3 = c.T3 + 1u;
        c.V0 = ((int)c.T3 < 2) ? 1u : 0u;
        if (c.V0 == 0u) break;
        c.V0 = 2147549184u;
    }
    c.V0 = 2147549184u;
}

/// <summary>
/// Builds two 32-byte headers at the block's +36140 and +36172. Each header is matched with 128
/// records of 28 bytes starting at +36204, and the second header's records begin 3584 bytes after
/// the first's. Each header's first word keeps its top byte and takes the low 24 bits of its first
/// record's address.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800123C8(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.T4 = 1u;
    c.T2 = uint.MaxValue;
    c.T3 = 16711680u;
    c.T3 = c.T3 | 65535u;
    c.T5 = 4278190080u;
    c.T8 = 6u;
    c.T7 = 50u;
    c.T6 = 160u;
    c.V0 = 2147549184u;
    c.V1 = a.ReadU32(c.V0 + 20376u);
    c.V0 = 36140u;
    c.T1 = c.V1 + c.V0;
    c.V0 = 36204u;
    c.A3 = c.V1 + c.V0;
    c.A2 = c.T1 + 22u;
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = 7u;
        a.WriteU8(c.A2 - 19u, (byte)c.V0);
        c.V0 = 36u;
        a.WriteU8(c.A2 - 15u, (byte)c.V0);
        c.V0 = 32u;
        a.WriteU16(c.A2 - 14u, (ushort)c.T2);
        a.WriteU16(c.A2 - 12u, (ushort)c.T2);
        a.WriteU16(c.A2 - 6u, (ushort)c.T2);
        a.WriteU16(c.A2 - 4u, (ushort)c.T2);
        a.WriteU16(c.A2 + 2u, (ushort)c.T2);
        a.WriteU16(c.A2 + 4u, (ushort)c.T2);
        a.WriteU16(c.A2, (ushort)c.V0);
        c.A2 = c.A2 + 32u;
        c.T0 = 31u;
        c.V1 = a.ReadU32(c.T1);
        c.V0 = c.A3 & c.T3;
        c.V1 = c.V1 & c.T5;
        c.V1 = c.V1 | c.V0;
        a.WriteU32(c.T1, c.V1);
        c.T1 = c.T1 + 32u;
        // The middle loop runs 32 times (T0 from 31 down to 0) and the inner loop 4 times (A1 from
        // 3 down to 0), giving 32 × 4 = 128 records per header.
        while (true) {
            Interrupts.Poll(c, m);
            c.A1 = 3u;
            c.A0 = c.A3 + 28u;
            while (true) {
                Interrupts.Poll(c, m);
                a.WriteU8(c.A0 - 25u, (byte)c.T8);
                a.WriteU8(c.A0 - 21u, (byte)c.T7);
                a.WriteU8(c.A0 - 24u, (byte)0);
                a.WriteU8(c.A0 - 23u, (byte)0);
                a.WriteU8(c.A0 - 22u, (byte)0);
                a.WriteU8(c.A0 - 16u, (byte)c.T6);
                a.WriteU8(c.A0 - 15u, (byte)0);
                a.WriteU8(c.A0 - 14u, (byte)0);
                a.WriteU8(c.A0 - 8u, (byte)0);
                a.WriteU8(c.A0 - 7u, (byte)0);
                // Only the first three records of each group of four get their first word pointed,
                // by its low 24 bits, at the next record 28 bytes on. The fourth, written with A1
                // = 0, keeps its first word.
                if (c.A1 == 0u) {
                    a.WriteU8(c.A0 - 6u, (byte)0);
                } else {
                    a.WriteU8(c.A0 - 6u, (byte)0);
                    c.V0 = a.ReadU32(c.A3);
                    c.V1 = c.A0 & c.T3;
                    c.V0 = c.V0 & c.T5;
                    c.V0 = c.V0 | c.V1;
                    a.WriteU32(c.A3, c.V0);
                }
                c.A0 = c.A0 + 28u;
                c.A3 = c.A3 + 28u;
                c.V0 = c.A1;
                if (c.V0 == 0u) break;
                c.A1 = c.A1 - 1u;
            }
            c.A1 = c.A1 - 1u;
            c.V0 = c.T0;
            if (c.V0 == 0u) break;
            c.T0 = c.T0 - 1u;
        }
        c.T0 = c.T0 - 1u;
        c.V0 = c.T4;
        if (c.V0 == 0u) break;
        c.T4 = c.T4 - 1u;
    }
    c.T4 = c.T4 - 1u;
}

/// <summary>
/// Copies fields +4 and +8 of the 36-byte table entry chosen by the block's word at +24 into the
/// block at 32768+10604 and 32768+10608, each shifted left by 16. It then calls func_800A505C and
/// keeps its V0 result. func_80011DB8 later reads halfwords overlapping these two words.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800124D4(CpuContext c, IMemory m) {
    PSMemory a = (PSMemory)m;
    c.SP = c.SP - 40u;
    a.WriteU32(c.SP + 24u, c.S0);
    c.S0 = 2147549184u;
    a.WriteU32(c.SP + 28u, c.S1);
    c.S1 = 32768u;
    c.A0 = a.ReadU32(c.S0 + 20376u);
    c.A1 = 2147549184u;
    a.WriteU32(c.SP + 32u, c.RA);
    c.V1 = a.ReadU32(c.A0 + 24u);
    c.A1 = c.A1 + 18708u;
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU32(c.V0 + 4u);
    c.A2 = c.A0 + c.S1;
    c.V0 = c.V0 << 16;
    a.WriteU32(c.A2 + 10604u, c.V0);
    c.V1 = a.ReadU32(c.A0 + 24u);
    c.V0 = c.V1 << 3;
    c.V0 = c.V0 + c.V1;
    c.V0 = c.V0 << 2;
    c.V0 = c.V0 + c.A1;
    c.V0 = a.ReadU32(c.V0 + 8u);
    c.V1 = 2148466688u;
    c.V0 = c.V0 << 16;
    a.WriteU32(c.A2 + 10608u, c.V0);
    c.V0 = 2148466688u;
    c.V0 = a.ReadU32(c.V0 - 8812u);
    c.A2 = a.ReadU32(c.V1 - 9292u);
    // 4294967246 is -50 as a signed 32-bit value and is passed as both A0 and A1. A2 and A3 are
    // loaded from globals, and the stack argument at SP+16 is zero.
    c.A0 = 4294967246u;
    a.WriteU32(c.SP + 16u, 0u);
    c.A3 = a.ReadU32(c.V0 + 18276u);
    c.A1 = c.A0;
    c.RA = 2147558756u;
    MediEvil_game.func_800A505C(c, m);
    c.V1 = a.ReadU32(c.S0 + 20376u);
    c.V1 = c.V1 + c.S1;
    // The pointer returned in V0 is stored at the block's 32768+11024 offset, and its halfword at
    // +14 is set to 8.
    a.WriteU32(c.V1 + 11024u, c.V0);
    c.V1 = 8u;
    a.WriteU16(c.V0 + 14u, (ushort)c.V1);
    c.RA = a.ReadU32(c.SP + 32u);
    c.S1 = a.ReadU32(c.SP + 28u);
    c.S0 = a.ReadU32(c.SP + 24u);
    c.SP = c.SP + 40u;
}

}
}
