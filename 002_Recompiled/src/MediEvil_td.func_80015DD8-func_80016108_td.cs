/*
 * Manages four groups of eight-byte slots in a table at 0x8008D040, each group tied to one 20-byte
 * record at 0x8008C378 and to a count word at 0x8008D540. func_80015DD8 passes each record's first
 * four words and a row address to func_8005BC34 and stores the returned count. It then copies six
 * bytes from the object behind each slot into a parallel save table at 0x8008D560. func_80015F04
 * writes all saved bytes back. func_80015FAC writes back only rows whose flag at 0x8008D550 is 1,
 * then tests the object reached through 0x800EDB3C and +0x530 against each record, raising the +2
 * halfword of slot targets by a clamped offset and setting flags and two bits accordingly.
 * func_800160DC_td and func_80016108_td repeat that per-record loop in two halves that dispatch to
 * each other, relying on the registers and stack frame the loop sets up.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
public static partial class MediEvil_td {
    /// <summary>
    /// Calls func_80046D74 with A0 = A1 = 1, then fills and snapshots the four rows. Row r uses
    /// record 0x8008C378 + 20*r, count word 0x8008D540 + 4*r and slot row 0x8008D040 + 320*r. Slot
    /// i holds a pointer at offset 320*r + 8*i, and its saved word and halfword go to 0x8008D560
    /// and 0x8008D564 at that same offset. Example: row 2, slot 3 uses offset 640 + 24 = 664.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015DD8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The 0x38-byte frame keeps RA and S0–S6 at +0x18..+0x34, while +0x10 and +0x14 are the
        // fifth and sixth outgoing argument slots for func_8005BC34.
        c.SP -= 0x38;
        c.A0 = 0x1;
        c.A1 = c.A0;
        mem.WriteU32(c.SP + 0x34, c.RA);
        mem.WriteU32(c.SP + 0x30, c.S6);
        mem.WriteU32(c.SP + 0x2C, c.S5);
        mem.WriteU32(c.SP + 0x28, c.S4);
        mem.WriteU32(c.SP + 0x24, c.S3);
        mem.WriteU32(c.SP + 0x20, c.S2);
        mem.WriteU32(c.SP + 0x1C, c.S1);
        mem.WriteU32(c.SP + 0x18, c.S0);
        // RA is loaded with the return address before each call, which overwrites the caller's
        // value; that is why it was saved first.
        c.RA = 0x80015E08;
        MediEvil_game.func_80046D74(c, m);
        // S4 is the current row's byte offset (steps by 320) and S3 the offset of its count word
        // (steps by 4). S1 walks the count words, S0 the 20-byte records and S2 the row's first
        // slot.
        c.S4 = 0;
        c.S3 = c.S4;
        c.V0 = 0x80090000;
        c.S6 = c.V0 - 0x2AC0; // 0xD540
        c.S1 = c.S6;
        c.V0 = 0x80090000;
        c.S0 = c.V0 - 0x3C88; // 0xC378
        c.V0 = 0x80090000;
        c.S5 = c.V0 - 0x2FC0; // 0xD040
        c.S2 = c.S5;
        while (true)
        {
            Interrupts.Poll(c, m);
            // Fifth argument is 40, the number of 8-byte slots that fit in one 320-byte row; the
            // sixth is that row's address.
            c.V0 = 0x28;
            mem.WriteU32(c.SP + 0x10, c.V0);
            mem.WriteU32(c.SP + 0x14, c.S2);
            // The record's first four words become A0–A3.
            c.A0 = mem.ReadU32(c.S0 + 0);
            c.A1 = mem.ReadU32(c.S0 + 0x4);
            c.A2 = mem.ReadU32(c.S0 + 0x8);
            c.A3 = mem.ReadU32(c.S0 + 0xC);
            c.RA = 0x80015E54;
            MediEvil_game.func_8005BC34(c, m);
            c.A2 = 0;
            // The returned count is stored either way. The copy loop tests its counter only after
            // copying, so this zero check is what keeps an empty row from copying one slot.
            if (c.V0 == 0)
            {
                mem.WriteU32(c.S1 + 0, c.V0);
            }
            else
            {
                mem.WriteU32(c.S1 + 0, c.V0);
                c.V0 = 0x80090000;
                c.T0 = c.V0 - 0x2AA0; // 0xD560
                c.T1 = c.T0 + 4;
                c.V0 = 0x80090000;
                c.V0 = c.V0 - 0x2AC0; // 0xD540
                c.A3 = c.S3 + c.V0;
                c.A1 = c.S4;
                // For slot i, A1 = row offset + 8*i. The loop follows the slot pointer and copies
                // its +0 word and +4 halfword into the save table. A2 counts slots, and the loop
                // ends once A2 is no longer below the count word, which is reread every pass.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.A0 = c.A1 + c.S5;
                    c.V0 = mem.ReadU32(c.A0 + 0);
                    c.V1 = mem.ReadU32(c.V0 + 0);
                    c.V0 = c.A1 + c.T0;
                    mem.WriteU32(c.V0 + 0, c.V1);
                    c.V0 = mem.ReadU32(c.A0 + 0);
                    c.A2 = c.A2 + (uint)1;
                    c.V0 = mem.ReadU16(c.V0 + 4);
                    c.V1 = c.A1 + c.T1;
                    mem.WriteU16(c.V1 + 0, (ushort)c.V0);
                    // The count is read through A3 = 0x8008D540 + S3, the same word written just
                    // before the loop.
                    c.V0 = mem.ReadU32(c.A3 + 0);
                    c.V0 = (uint)((c.A2 < c.V0) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 8;
                }
                c.A1 = c.A1 + 8;
            }
            // Advances to the next row: 320 bytes in the slot and save tables, 4 in the count
            // words and 20 in the records.
            c.S4 = c.S4 + 320;
            c.S3 = c.S3 + 4;
            c.S1 = c.S1 + 4;
            c.S0 = c.S0 + 20;
            c.V0 = c.S6 + 16;
            // Signed compare of the count-word pointer against 0x8008D550 ends the loop after four
            // rows (offsets 0, 4, 8, 12).
            c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S2 = c.S2 + 320;
        }
        c.S2 = c.S2 + 320;
        // Restores RA and S0–S6 from the slots the prologue wrote, then releases the frame.
        c.RA = mem.ReadU32(c.SP + 0x34);
        c.S6 = mem.ReadU32(c.SP + 0x30);
        c.S5 = mem.ReadU32(c.SP + 0x2C);
        c.S4 = mem.ReadU32(c.SP + 0x28);
        c.S3 = mem.ReadU32(c.SP + 0x24);
        c.S2 = mem.ReadU32(c.SP + 0x20);
        c.S1 = mem.ReadU32(c.SP + 0x1C);
        c.S0 = mem.ReadU32(c.SP + 0x18);
        c.SP = c.SP + 0x38;
        return;
    }

    /// <summary>
    /// Writes every snapshot back. For each of the four rows with a nonzero count, slot i's saved
    /// word at 0x8008D560 + offset goes to the target's +0, and the saved halfword at 0x8008D564 +
    /// offset goes to its +4, where offset is 320*row + 8*i. Only temporaries are used and no
    /// stack, so callers' S registers are untouched. Example: row 1 with count 2 restores offsets
    /// 320 and 328.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015F04(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = 0x80090000;
        c.T5 = c.V0 - 0x2FC0; // 0xD040
        c.V0 = 0x80090000;
        c.T4 = c.V0 - 0x2AA0; // 0xD560
        // T1 is the row byte offset (step 320), T0 the offset of the row's count word (step 4) and
        // A3 the count word itself; the loop stops when A3 reaches 0x8008D550.
        c.T1 = 0;
        c.T0 = c.T1;
        c.V0 = 0x80090000;
        c.A3 = c.V0 - 0x2AC0; // 0xD540
        c.T6 = c.A3 + 16;
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.A3 + 0);
            if (c.V0 == 0)
            {
                c.A2 = 0;
            }
            else
            {
                c.A2 = 0;
                c.V0 = 0x80090000;
                c.T3 = c.V0 - 0x2A9C; // 0xD564
                c.V0 = 0x80090000;
                c.T2 = c.V0 - 0x2AC0; // 0xD540
                // V1 = 8*i; adding T1 gives the slot offset shared by the slot row and the save
                // table.
                c.V1 = (uint)c.A2 << 3;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 + c.T1;
                    c.A1 = c.V1 + c.T5;
                    c.V0 = c.V1 + c.T4;
                    c.A0 = mem.ReadU32(c.A1 + 0);
                    c.V0 = mem.ReadU32(c.V0 + 0);
                    c.V1 = c.V1 + c.T3;
                    mem.WriteU32(c.A0 + 0, c.V0);
                    c.A0 = mem.ReadU32(c.A1 + 0);
                    c.V0 = mem.ReadU16(c.V1 + 0);
                    mem.WriteU16(c.A0 + 4, (ushort)c.V0);
                    // The count is reread at 0x8008D540 + T0 each pass, and the loop ends when i
                    // is no longer below it.
                    c.V0 = c.T0 + c.T2;
                    c.V0 = mem.ReadU32(c.V0 + 0);
                    c.A2 = c.A2 + (uint)1;
                    c.V0 = (uint)((c.A2 < c.V0) ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.V1 = (uint)c.A2 << 3;
                }
                c.V1 = (uint)c.A2 << 3;
            }
            c.T1 = c.T1 + 320;
            c.A3 = c.A3 + 4;
            c.V0 = (uint)((int)c.A3 < (int)c.T6 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.T0 = c.T0 + 4;
        }
        c.T0 = c.T0 + 4;
        return;
    }

    /// <summary>
    /// Makes two passes over the four records. The first pass undoes the previous call's
    /// adjustments by copying saved halfwords back for rows flagged 1 at 0x8008D550 + 4*row. The
    /// second pass clears each flag, tests the object reached via 0x800EDB3C and +0x530 against the
    /// record, and adjusts slot targets and sets the flag when the tests pass. Last, bit 0x8000 of
    /// that object's word +0x50 and bit 0x1000 of word +0x50 behind the pointer at 0x1F8000A4 are
    /// set if any record passed the first test and cleared otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80015FAC(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // The 0x30-byte frame keeps S0–S7 at +0x10..+0x2C, and +0..+0x8 hold scratch differences.
        // func_80016108_td restores from and pops this same layout.
        c.SP = c.SP - 0x30;
        // T7 = 1 is the flag value that marks a row as adjusted.
        c.T7 = 1;
        c.V0 = 0x80090000;
        c.T5 = c.V0 - 0x2FC0; // 0xD040
        c.V0 = 0x80090000;
        c.T4 = c.V0 - 0x2AA0; // 0xD560
        c.T0 = 0;
        c.A3 = c.T0;
        c.V0 = 0x80090000;
        c.A2 = c.V0 - 0x2AC0; // 0xD540
        c.V0 = 0x80090000;
        c.T2 = c.V0 - 0x2AB0; // 0xD550
        c.T6 = c.A2 + 16;
        mem.WriteU32(c.SP + 0x2C, c.S7);
        mem.WriteU32(c.SP + 0x28, c.S6);
        mem.WriteU32(c.SP + 0x24, c.S5);
        mem.WriteU32(c.SP + 0x20, c.S4);
        mem.WriteU32(c.SP + 0x1C, c.S3);
        mem.WriteU32(c.SP + 0x18, c.S2);
        mem.WriteU32(c.SP + 0x14, c.S1);
        mem.WriteU32(c.SP + 0x10, c.S0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = mem.ReadU32(c.T2 + 0);
            // Only rows whose flag equals 1 are restored; other rows keep whatever their targets
            // hold.
            if (c.V0 == c.T7)
            {
                c.V0 = mem.ReadU32(c.A2 + 0);
                if (c.V0 == 0)
                {
                    c.T1 = 0;
                }
                else
                {
                    c.T1 = 0;
                    c.V0 = 0x80090000;
                    c.T3 = c.V0 - 0x2AC0; // 0xD540
                    c.V1 = (uint)c.T1 << 3;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Restores three halfwords, +0, +2 and +4, which together cover the word
                        // and halfword func_80015DD8 saved. This also undoes the +2 halfword
                        // written by the second pass.
                        c.V1 = c.V1 + c.T0;
                        c.A1 = c.V1 + c.T5;
                        c.V1 = c.V1 + c.T4;
                        c.A0 = mem.ReadU32(c.A1 + 0);
                        c.V0 = mem.ReadU16(c.V1 + 0);
                        mem.WriteU16(c.A0 + 0, (ushort)c.V0);
                        c.A0 = mem.ReadU32(c.A1 + 0);
                        c.V0 = mem.ReadU16(c.V1 + 0x2);
                        mem.WriteU16(c.A0 + 0x2, (ushort)c.V0);
                        c.A0 = mem.ReadU32(c.A1 + 0);
                        c.V0 = mem.ReadU16(c.V1 + 0x4);
                        mem.WriteU16(c.A0 + 0x4, (ushort)c.V0);
                        c.V0 = c.A3 + c.T3;
                        c.V0 = mem.ReadU32(c.V0 + 0);
                        c.T1 = c.T1 + (uint)1;
                        c.V0 = (uint)((c.T1 < c.V0) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.V1 = (uint)c.T1 << 3;
                    }
                    c.V1 = (uint)c.T1 << 3;
                }
            }
            c.T0 = c.T0 + 320;
            c.A3 = c.A3 + 4;
            c.A2 = c.A2 + 4;
            c.V0 = (uint)((int)c.A2 < (int)c.T6 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.T2 = c.T2 + 4;
        }
        c.T2 = c.T2 + 4;
        // S2 becomes 1 as soon as any record passes the first radius test, and it chooses the bit
        // update after the loop.
        c.S2 = 0;
        c.V0 = 0x800F0000;
        // T5 is the pointer read from 0x800EDB3C; the object used below is read from T5 + 0x530
        // afresh at each use.
        c.T5 = mem.ReadU32(c.V0 - 0x24C4);
        c.V0 = 0x80090000;
        c.S3 = c.V0 - 0x2FC0; // 0xD040
        c.V0 = 0x80090000;
        c.S6 = c.V0 - 0x2AA0; // 0xD560
        c.V0 = 0x80090000;
        c.S5 = c.V0 - 0x2AB0; // 0xD550
        // Row cursors: T7 is the flag word, S1 the count offset, T6 the row byte offset, T4 the
        // record address, S0 the record offset from S4, and T9 the address of the record's third
        // word.
        c.T7 = c.S5;
        c.S1 = c.S2;
        c.T6 = c.S2;
        c.V0 = 0x80090000;
        c.S4 = c.V0 - 0x3C88; // 0xC378
        c.T4 = c.S4;
        c.S0 = c.S2;
        c.T9 = c.S4 + 8;
        while (true)
        {
            Interrupts.Poll(c, m);
            // The flag is cleared first, so a row failing either test stays unflagged and is not
            // restored on the next call.
            mem.WriteU32(c.T7 + 0, 0);
            c.V0 = mem.ReadU32(c.T5 + 0x530);
            c.V1 = mem.ReadU32(c.V0 + 0x24);
            c.V0 = mem.ReadU32(c.T4 + 0);
            c.V1 = c.V1 - c.V0;
            // The 64-bit product is split into LO and HI as the MIPS mult does. Only LO is used,
            // so squares beyond 32 bits wrap.
            var tmp1 = (long)(int)c.V1 * (long)(int)c.V1;
            c.LO = (uint)tmp1;
            c.HI = (uint)((ulong)tmp1 >> 32);
            c.A0 = c.S4 + c.S0;
            // The three differences (object minus record) go to SP+0, +4 and +8; only the first
            // and third are squared.
            mem.WriteU32(c.SP + 0, c.V1);
            c.V0 = mem.ReadU32(c.T5 + 0x530);
            c.V1 = mem.ReadU32(c.A0 + 0x4);
            c.V0 = mem.ReadU32(c.V0 + 0x28);
            c.V0 = c.V0 - c.V1;
            mem.WriteU32(c.SP + 0x4, c.V0);
            c.V0 = mem.ReadU32(c.T5 + 0x530);
            c.V1 = mem.ReadU32(c.T9 + 0);
            c.V0 = mem.ReadU32(c.V0 + 0x2C);
            c.A1 = c.LO;
            c.V0 = c.V0 - c.V1;
            var tmp2 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp2;
            c.HI = (uint)((ulong)tmp2 >> 32);
            mem.WriteU32(c.SP + 0x8, c.V0);
            c.V1 = c.LO;
            c.V0 = mem.ReadU32(c.T4 + 0xC);
            var tmp3 = (long)(int)c.V0 * (long)(int)c.V0;
            c.LO = (uint)tmp3;
            c.HI = (uint)((ulong)tmp3 >> 32);
            c.V0 = c.A1 + c.V1;
            c.A0 = c.LO;
            // Signed test dx*dx + dz*dz < r*r. Here dx is object +0x24 minus record word 0, dz is
            // object +0x2C minus record word 8, and r is record word +0xC. Example: dx = 30, dz =
            // 40, r = 60 gives 2500 < 3600, so the row passes.
            c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.V0 = mem.ReadU32(c.T5 + 0x530);
                c.V0 = mem.ReadU32(c.V0 + 0x28);
                c.V1 = mem.ReadU32(c.T4 + 0x4);
                // Second test: record word +4 must be below the object's +0x28 plus 128. Failing
                // it still sets S2 but leaves the row unflagged and its slots untouched.
                c.V0 = c.V0 + 128;
                c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
                if (c.V1 == 0)
                {
                    c.S2 = 0x1;
                }
                else
                {
                    c.S2 = 0x1;
                    c.V0 = 0x80090000;
                    c.V0 = c.V0 - 0x2AC0; // 0xD540
                    c.V1 = c.S1 + c.V0;
                    c.V0 = mem.ReadU32(c.V1 + 0);
                    if (c.V0 == 0)
                    {
                        c.T1 = 0;
                    }
                    else
                    {
                        c.T1 = 0;
                        c.T3 = c.T4;
                        c.T8 = c.V1;
                        c.T2 = c.T1;
                        // For each slot i (T2 = 8*i), computes an offset for the target's +2
                        // halfword and writes it relative to the saved value.
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = c.T2 + c.T6;
                            c.V0 = c.V0 + c.S3;
                            c.A2 = mem.ReadU32(c.V0 + 0);
                            c.A0 = mem.ReadU32(c.T5 + 0x530);
                            // T0 = object +0x28 minus (target +2 minus 192), and half of it,
                            // capped at 128, is the base amount. Example: object 1000 and target
                            // 900 give T0 = 292, half 146, capped to 128.
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
                            c.V1 = mem.ReadU32(c.A0 + 0x28);
                            c.V0 = c.V0 - 192;
                            c.T0 = c.V1 - c.V0;
                            c.A1 = (uint)((int)c.T0 >> 1);
                            c.V0 = (uint)((int)c.A1 < 129 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.A1 = 128;
                            }
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0);
                            c.V1 = mem.ReadU32(c.A0 + 0x24);
                            c.V0 = c.V0 - c.V1;
                            var tmp4 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)tmp4;
                            c.HI = (uint)((ulong)tmp4 >> 32);
                            c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4);
                            c.V1 = mem.ReadU32(c.A0 + 0x2C);
                            c.A3 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            var tmp5 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)tmp5;
                            c.HI = (uint)((ulong)tmp5 >> 32);
                            c.V1 = c.LO;
                            // The squared distance from the target's (+0, +4) halfwords to the
                            // object's (+0x24, +0x2C) words, shifted right by 9, is subtracted
                            // from the base. Example: differences 100 and 200 give 50000 >> 9 =
                            // 97, so 128 − 97 = 31.
                            c.V0 = c.A3 + c.V1;
                            c.A0 = (uint)((int)c.V0 >> 9);
                            c.V0 = c.A1 - c.A0;
                            // A negative result becomes 0. Otherwise the base is recomputed from
                            // T0 with the same cap, and the distance term is subtracted again,
                            // giving the same value as A1 − A0.
                            if ((int)c.V0 < 0)
                            {
                                c.V1 = (uint)((int)c.T0 >> 1);
                                c.A0 = 0;
                            }
                            else
                            {
                                c.V1 = (uint)((int)c.T0 >> 1);
                                c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                                if (c.V0 == 0)
                                {
                                    c.V1 = 128;
                                }
                                c.A0 = c.V1 - c.A0;
                            }
                            c.A3 = c.T2 + c.T6;
                            c.V0 = c.A3 + c.S3;
                            c.A1 = mem.ReadU32(c.V0 + 0);
                            c.V1 = mem.ReadU32(c.T3 + 0);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
                            c.V0 = c.V0 - c.V1;
                            var tmp6 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)tmp6;
                            c.HI = (uint)((ulong)tmp6 >> 32);
                            c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
                            c.V1 = mem.ReadU32(c.T3 + 8);
                            c.A2 = c.LO;
                            c.V0 = c.V0 - c.V1;
                            var tmp7 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)tmp7;
                            c.HI = (uint)((ulong)tmp7 >> 32);
                            c.V1 = c.LO;
                            c.V0 = mem.ReadU32(c.T3 + 0x10);
                            var tmp8 = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)tmp8;
                            c.HI = (uint)((ulong)tmp8 >> 32);
                            c.V0 = c.A2 + c.V1;
                            c.T0 = c.LO;
                            // The target's (+0, +4) is compared with the record's second radius,
                            // word +0x10 centred on words +0 and +8. Outside it, the offset is
                            // sign-extended from 16 bits and halved, so 31 becomes 15; inside, it
                            // is kept.
                            c.V0 = (uint)(((int)c.T0 < (int)c.V0) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V0 = c.A0 << 16;
                            }
                            else
                            {
                                c.V0 = c.A0 << 16;
                                c.A0 = (uint)((int)c.V0 >> 17);
                            }
                            // The new +2 halfword is the saved halfword at 0x8008D562 + row offset
                            // + 8*i plus the offset, so the offset is applied to the saved value
                            // rather than the current one.
                            c.V0 = c.A3 + c.S6;
                            c.V0 = mem.ReadU16(c.V0 + 2);
                            c.V0 = c.V0 + c.A0;
                            mem.WriteU16(c.A1 + 2, (ushort)c.V0);
                            c.V0 = mem.ReadU32(c.T8 + 0);
                            c.T1 = c.T1 + (uint)1;
                            c.V0 = (uint)((c.T1 < c.V0) ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.T2 = c.T2 + (uint)8;
                        }
                        c.T2 = c.T2 + (uint)8;
                    }
                    // The flag is set only after all slots of the row are adjusted; the next
                    // call's first pass uses it to restore them.
                    c.V0 = 0x1;
                    mem.WriteU32(c.T7 + 0, c.V0);
                }
            }
            c.T7 = c.T7 + 4;
            c.S1 = c.S1 + 4;
            c.T6 = c.T6 + 320;
            c.T4 = c.T4 + 20;
            c.S0 = c.S0 + 20;
            c.V0 = c.S5 + 16;
            // Ends after four rows, when T7 reaches 0x8008D560.
            c.V0 = (uint)((int)c.T7 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.T9 = c.T9 + 20;
        }
        c.T9 = c.T9 + 20;
        c.V0 = 0x1;
        // No record passed: clears bit 0x8000 of the object's word +0x50 (mask 0xFFFF7FFF) and bit
        // 0x1000 of word +0x50 of the object whose pointer sits at 0x1F8000A4.
        if ((uint)c.S2 != c.V0)
        {
            c.A2 = 0xFFFF0000;
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x24C4);
            c.A2 = c.A2 | 0x7FFF;
            c.A0 = mem.ReadU32(c.V0 + 0x530);
            c.V1 = 0x1F800000;
            c.V0 = mem.ReadU32(c.A0 + 0x50);
            c.A1 = mem.ReadU32(c.V1 + 0xA4);
            c.V0 = c.V0 & c.A2;
            mem.WriteU32(c.A0 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x50);
            c.V1 = 0xFFFFEFFF;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A1 + 0x50, c.V0);
        }
        else
        {
            // At least one record passed: sets the same two bits instead.
            c.A2 = 0xFFFF0000;
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x24C4);
            c.A0 = mem.ReadU32(c.V0 + 0x530);
            c.V1 = 0x1F800000;
            c.V0 = mem.ReadU32(c.A0 + 0x50);
            c.V1 = mem.ReadU32(c.V1 + 0xA4);
            c.V0 = c.V0 | 0x8000;
            mem.WriteU32(c.A0 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x50);
            c.V0 = c.V0 | 0x1000;
            mem.WriteU32(c.V1 + 0x50, c.V0);
        }
        c.S7 = mem.ReadU32(c.SP + 0x2C);
        c.S6 = mem.ReadU32(c.SP + 0x28);
        c.S5 = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        // V0 is 0 on return in both cases.
        c.V0 = 0;
        c.SP = c.SP + 0x30;
        return;
    }

    /// <summary>
    /// Performs the opening steps of one row of func_80015FAC's second loop. It clears the row
    /// flag, squares the first difference into LO, stores it at SP+0 and loads the object pointer
    /// into V0, then dispatches to 0x80016108. It has no prologue and depends on T4, T5, T7, T9,
    /// S0–S6 and the 0x30-byte frame being as that loop leaves them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800160DC_td(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        mem.WriteU32(c.T7 + 0, 0);
        c.V0 = mem.ReadU32(c.T5 + 0x530);
        c.V1 = mem.ReadU32(c.V0 + 0x24);
        c.V0 = mem.ReadU32(c.T4 + 0);
        c.V1 = c.V1 - c.V0;
        var tmp = (long)(int)c.V1 * (long)(int)c.V1;
        c.LO = (uint)tmp;
        c.HI = (uint)((ulong)tmp >> 32);
        c.A0 = c.S4 + c.S0;
        mem.WriteU32(c.SP + 0, c.V1);
        c.V0 = mem.ReadU32(c.T5 + 0x530);
        // A0 (record address), V0 (object pointer) and LO carry the partial results into
        // func_80016108_td through the context.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x80016108);
    }

    /// <summary>
    /// Finishes the row begun by func_800160DC_td with the same tests and slot adjustment as
    /// func_80015FAC. While rows remain it dispatches back to 0x800160DC, so each row takes one
    /// pass through both entry points. After the fourth row it applies the bit update, restores
    /// S0–S7 and pops a 0x30-byte frame it did not push.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016108_td(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = mem.ReadU32(c.A0 + 0x4);
        c.V0 = mem.ReadU32(c.V0 + 0x28);
        c.V0 = c.V0 - c.V1;
        mem.WriteU32(c.SP + 0x4, c.V0);
        c.V0 = mem.ReadU32(c.T5 + 0x530);
        c.V1 = mem.ReadU32(c.T9 + 0);
        c.V0 = mem.ReadU32(c.V0 + 0x2C);
        // A1 takes dx*dx, left in LO by func_800160DC_td, before LO is reused for dz*dz.
        c.A1 = c.LO;
        c.V0 = c.V0 - c.V1;
        var tmp1 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)tmp1;
        c.HI = (uint)((ulong)tmp1 >> 32);
        mem.WriteU32(c.SP + 0x8, c.V0);
        c.V1 = c.LO;
        c.V0 = mem.ReadU32(c.T4 + 0xC);
        var tmp2 = (long)(int)c.V0 * (long)(int)c.V0;
        c.LO = (uint)tmp2;
        c.HI = (uint)((ulong)tmp2 >> 32);
        c.V0 = c.A1 + c.V1;
        c.A0 = c.LO;
        c.V0 = (uint)(((int)c.V0 < (int)c.A0) ? 1 : 0);
        // Passing rows set S2; if the record's word +4 test also passes, their slots are adjusted
        // and their flag is set.
        if (c.V0 != 0)
        {
            c.V0 = mem.ReadU32(c.T5 + 0x530);
            c.V0 = mem.ReadU32(c.V0 + 0x28);
            c.V1 = mem.ReadU32(c.T4 + 0x4);
            c.V0 = c.V0 + 128;
            c.V1 = (uint)(((int)c.V1 < (int)c.V0) ? 1 : 0);
            if (c.V1 == 0)
            {
                c.S2 = 0x1;
            }
            else
            {
                c.S2 = 0x1;
                c.V0 = 0x80090000;
                c.V0 = c.V0 - 0x2AC0; // 0xD540
                c.V1 = c.S1 + c.V0;
                c.V0 = mem.ReadU32(c.V1 + 0);
                if (c.V0 == 0)
                {
                    c.T1 = 0;
                }
                else
                {
                    c.T1 = 0;
                    c.T3 = c.T4;
                    c.T8 = c.V1;
                    c.T2 = c.T1;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = c.T2 + c.T6;
                        c.V0 = c.V0 + c.S3;
                        c.A2 = mem.ReadU32(c.V0 + 0);
                        c.A0 = mem.ReadU32(c.T5 + 0x530);
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 2);
                        c.V1 = mem.ReadU32(c.A0 + 0x28);
                        c.V0 = c.V0 - 192;
                        c.T0 = c.V1 - c.V0;
                        c.A1 = (uint)((int)c.T0 >> 1);
                        c.V0 = (uint)((int)c.A1 < 129 ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.A1 = 128;
                        }
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 0);
                        c.V1 = mem.ReadU32(c.A0 + 0x24);
                        c.V0 = c.V0 - c.V1;
                        var tmp3 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)tmp3;
                        c.HI = (uint)((ulong)tmp3 >> 32);
                        c.V0 = (uint)(short)mem.ReadU16(c.A2 + 4);
                        c.V1 = mem.ReadU32(c.A0 + 0x2C);
                        c.A3 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        var tmp4 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)tmp4;
                        c.HI = (uint)((ulong)tmp4 >> 32);
                        c.V1 = c.LO;
                        c.V0 = c.A3 + c.V1;
                        c.A0 = (uint)((int)c.V0 >> 9);
                        c.V0 = c.A1 - c.A0;
                        if ((int)c.V0 < 0)
                        {
                            c.V1 = (uint)((int)c.T0 >> 1);
                            c.A0 = 0;
                        }
                        else
                        {
                            c.V1 = (uint)((int)c.T0 >> 1);
                            c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                            if (c.V0 == 0)
                            {
                                c.V1 = 128;
                            }
                            c.A0 = c.V1 - c.A0;
                        }
                        c.A3 = c.T2 + c.T6;
                        c.V0 = c.A3 + c.S3;
                        c.A1 = mem.ReadU32(c.V0 + 0);
                        c.V1 = mem.ReadU32(c.T3 + 0);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 0);
                        c.V0 = c.V0 - c.V1;
                        var tmp5 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)tmp5;
                        c.HI = (uint)((ulong)tmp5 >> 32);
                        c.V0 = (uint)(short)mem.ReadU16(c.A1 + 4);
                        c.V1 = mem.ReadU32(c.T3 + 8);
                        c.A2 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        var tmp6 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)tmp6;
                        c.HI = (uint)((ulong)tmp6 >> 32);
                        c.V1 = c.LO;
                        c.V0 = mem.ReadU32(c.T3 + 0x10);
                        var tmp7 = (long)(int)c.V0 * (long)(int)c.V0;
                        c.LO = (uint)tmp7;
                        c.HI = (uint)((ulong)tmp7 >> 32);
                        c.V0 = c.A2 + c.V1;
                        c.T0 = c.LO;
                        c.V0 = (uint)(((int)c.T0 < (int)c.V0) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            c.V0 = c.A0 << 16;
                        }
                        else
                        {
                            c.V0 = c.A0 << 16;
                            c.A0 = (uint)((int)c.V0 >> 17);
                        }
                        c.V0 = c.A3 + c.S6;
                        c.V0 = mem.ReadU16(c.V0 + 2);
                        c.V0 = c.V0 + c.A0;
                        mem.WriteU16(c.A1 + 2, (ushort)c.V0);
                        c.V0 = mem.ReadU32(c.T8 + 0);
                        c.T1 = c.T1 + (uint)1;
                        c.V0 = (uint)((c.T1 < c.V0) ? 1 : 0);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.T2 = c.T2 + (uint)8;
                    }
                    c.T2 = c.T2 + (uint)8;
                }
                c.V0 = 0x1;
                mem.WriteU32(c.T7 + 0, c.V0);
            }
        }
        c.T7 = c.T7 + 4;
        c.S1 = c.S1 + 4;
        c.T6 = c.T6 + 320;
        c.T4 = c.T4 + 20;
        c.S0 = c.S0 + 20;
        c.V0 = c.S5 + 16;
        c.V0 = (uint)((int)c.T7 < (int)c.V0 ? 1 : 0);
        // For more rows, T9 is advanced here because the dispatch skips the shared advance below;
        // control then returns to 0x800160DC for the next row.
        if (c.V0 != 0)
        {
            c.T9 = c.T9 + 20;
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800160DC);
            return;
        }
        c.T9 = c.T9 + 20;
        // Same final bit update as func_80015FAC, driven by S2, which persists across the
        // dispatched rows.
        c.V0 = 0x1;
        if ((uint)c.S2 != c.V0)
        {
            c.A2 = 0xFFFF0000;
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x24C4);
            c.A2 = c.A2 | 0x7FFF;
            c.A0 = mem.ReadU32(c.V0 + 0x530);
            c.V1 = 0x1F800000;
            c.V0 = mem.ReadU32(c.A0 + 0x50);
            c.A1 = mem.ReadU32(c.V1 + 0xA4);
            c.V0 = c.V0 & c.A2;
            mem.WriteU32(c.A0 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.A1 + 0x50);
            c.V1 = 0xFFFFEFFF;
            c.V0 = c.V0 & c.V1;
            mem.WriteU32(c.A1 + 0x50, c.V0);
        }
        else
        {
            c.A2 = 0xFFFF0000;
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32(c.V0 - 0x24C4);
            c.A0 = mem.ReadU32(c.V0 + 0x530);
            c.V1 = 0x1F800000;
            c.V0 = mem.ReadU32(c.A0 + 0x50);
            c.V1 = mem.ReadU32(c.V1 + 0xA4);
            c.V0 = c.V0 | 0x8000;
            mem.WriteU32(c.A0 + 0x50, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 0x50);
            c.V0 = c.V0 | 0x1000;
            mem.WriteU32(c.V1 + 0x50, c.V0);
        }
        // Restores S0–S7 from the offsets func_80015FAC's prologue writes and releases its 0x30
        // bytes.
        c.S7 = mem.ReadU32(c.SP + 0x2C);
        c.S6 = mem.ReadU32(c.SP + 0x28);
        c.S5 = mem.ReadU32(c.SP + 0x24);
        c.S4 = mem.ReadU32(c.SP + 0x20);
        c.S3 = mem.ReadU32(c.SP + 0x1C);
        c.S2 = mem.ReadU32(c.SP + 0x18);
        c.S1 = mem.ReadU32(c.SP + 0x14);
        c.S0 = mem.ReadU32(c.SP + 0x10);
        c.V0 = 0;
        c.SP = c.SP + 0x30;
        return;
    }
}
}
