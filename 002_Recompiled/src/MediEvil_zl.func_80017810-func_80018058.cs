/*
 * Methods that run against a register set (CpuContext) and memory. Arguments arrive in A0–A3 and
 * results leave in V0; RA and any S registers a method uses are saved in its stack frame and
 * restored before it returns. Most methods read a shared object pointer from word 164 past
 * 528482304. A table of eight 72-byte records at 2147614720+5392, each holding four 16-byte slots,
 * is filled by func_80017AC0_zl, tested by func_80017E40, searched by func_80017BD0_zl and
 * func_80017D70, and updated through func_80017DF8. The remaining methods check fields or
 * distances on the shared object and pass small codes to func_80046D74 and related calls.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;
public static partial class MediEvil_zl {
    /// <summary>
    /// When the signed halfword at offset 98 of the shared object is negative, passes code 20 to
    /// func_80046D74 (with A1 = 1) and then sets that halfword to 30. A value of 0 or more leaves
    /// everything unchanged. V0 is 0 on return either way.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017810(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.S0);
        // The base is held in S0, whose caller value is saved just above and restored at the end,
        // so it is still available after the call.
        c.S0 = 528482304u;
        c.V0 = memory.ReadU32(c.S0 + 164u);
        memory.WriteU32(c.SP + 20u, c.RA);
        // Sign extension makes stored values 32768–65535 read as negative, and only those take the
        // else branch.
        c.V0 = (uint)(short)memory.ReadU16(c.V0 + 98u);
        if ((int)c.V0 >= 0) {
            // A0 is set in both branches, but only the call path uses it.
            c.A0 = 20u;
        }
        else {
            c.A0 = 20u;
            c.A1 = 1u;
            c.RA = 2147579964u;
            MediEvil_game.func_80046D74(c, m);
            // The object pointer is read again rather than kept in V0 or V1, which the call may
            // overwrite.
            c.V1 = memory.ReadU32(c.S0 + 164u);
            c.V0 = 30u;
            memory.WriteU16(c.V1 + 98u, (ushort)c.V0);
        }
        c.RA = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.V0 = 0u;
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Sets bit 256 in the shared object's flag word, reached through its pointer at offset 128.
    /// When the byte at 2148466688−5820 is nonzero, it also sets bit 1 there and passes code 23 to
    /// func_80046D74 if the object lies within 175 units of the object in word 1328 of the
    /// structure at 2148466688−9412. Returns V0 = 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001785C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 528482304u;
        c.A2 = memory.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 40u;
        memory.WriteU32(c.SP + 32u, c.RA);
        c.V1 = memory.ReadU32(c.A2 + 128u);
        c.V0 = memory.ReadU32(c.V1);
        c.V0 = c.V0 | 256u;
        memory.WriteU32(c.V1, c.V0);
        c.V0 = 2148466688u;
        c.V0 = memory.ReadU8(c.V0 - 5820u);
        if (c.V0 == 0u) {
            c.V1 = 2148466688u;
        }
        else {
            c.V1 = 2148466688u;
            c.A0 = memory.ReadU32(c.A2 + 128u);
            c.V0 = memory.ReadU32(c.A0);
            c.A1 = memory.ReadU32(c.V1 - 9412u);
            c.V0 = c.V0 | 1u;
            memory.WriteU32(c.A0, c.V0);
            c.V1 = memory.ReadU32(c.A1 + 1328u);
            c.V0 = memory.ReadU32(c.A2 + 36u);
            c.V1 = memory.ReadU32(c.V1 + 36u);
            // The per-axis differences at offsets 36, 40 and 44 are squared as signed 32-bit
            // values, and only the low 32 bits (LO) of each product are kept.
            c.V0 = c.V0 - c.V1;
            {
                long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            memory.WriteU32(c.SP + 16u, c.V0);
            c.V1 = memory.ReadU32(c.A1 + 1328u);
            c.V0 = memory.ReadU32(c.A2 + 40u);
            c.V1 = memory.ReadU32(c.V1 + 40u);
            // LO is copied out here because the next multiply overwrites it; A0 takes the second
            // square the same way.
            c.A3 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            memory.WriteU32(c.SP + 20u, c.V0);
            c.V1 = memory.ReadU32(c.A1 + 1328u);
            c.V1 = memory.ReadU32(c.V1 + 44u);
            c.V0 = memory.ReadU32(c.A2 + 44u);
            c.A0 = c.LO;
            c.V0 = c.V0 - c.V1;
            {
                long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
            }
            memory.WriteU32(c.SP + 24u, c.V0);
            c.V0 = c.A3 + c.A0;
            c.V1 = c.LO;
            c.V0 = c.V0 + c.V1;
            // 30625 is 175 squared, so this tests distance < 175 without a square root. For
            // example, differences 100, 0, 140 give 10000 + 19600 = 29600 and pass, while 100, 0,
            // 150 give 32500 and fail. The comparison is unsigned on the 32-bit sum.
            c.V0 = (uint)(c.V0 < 30625u ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = 23u;
            }
            else {
                c.A0 = 23u;
                c.A1 = 1u;
                c.RA = 2147580208u;
                MediEvil_game.func_80046D74(c, m);
            }
        }
        c.RA = memory.ReadU32(c.SP + 32u);
        c.V0 = 0u;
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Follows the shared object's pointer at offset 144 to the entry in its word 16. If that
    /// entry's state word at +4 is 2, and its first word is a non-null pointer whose signed byte at
    /// +92 is 17, 5, 6 or 18, the method calls func_800483F8. Every path then ends by calling
    /// func_80048548(181, 1).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017940(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 528482304u;
        c.V0 = memory.ReadU32(c.V0 + 164u);
        c.SP = c.SP - 32u;
        memory.WriteU32(c.SP + 24u, c.RA);
        c.A2 = memory.ReadU32(c.V0 + 144u);
        c.A0 = memory.ReadU32(c.A2 + 16u);
        if (c.A0 == 0u) {
            c.V0 = 2u;
        }
        else {
            c.V0 = 2u;
            c.V1 = memory.ReadU32(c.A0 + 4u);
            if (c.V1 == c.V0) {
                c.V0 = memory.ReadU32(c.A0);
                if (c.V0 != 0u) {
                    // The four accepted values are tested one after another; any other value jumps
                    // straight to the final call with A0 = 181, skipping func_800483F8.
                    c.V1 = (uint)(sbyte)memory.ReadU8(c.V0 + 92u);
                    c.V0 = 17u;
                    if (c.V1 == c.V0) {
                        c.V0 = 5u;
                    }
                    else {
                        c.V0 = 5u;
                        if (c.V1 == c.V0) {
                            c.V0 = 6u;
                        }
                        else {
                            c.V0 = 6u;
                            if (c.V1 == c.V0) {
                                c.V0 = 18u;
                            }
                            else {
                                c.V0 = 18u;
                                if (c.V1 != c.V0) {
                                    c.A0 = 181u;
                                    goto L1;
                                }
                                c.A0 = 181u;
                            }
                        }
                    }
                    c.V0 = 528482304u;
                    c.V0 = memory.ReadU32(c.V0 + 164u);
                    c.V0 = memory.ReadU32(c.V0 + 12u);
                    c.V0 = memory.ReadU8(c.V0 + 6u);
                    // Byte 6 of the structure at word 12 of the shared object picks the A1
                    // argument: a nonzero byte reads the word at 2147614720−320, and a zero byte
                    // reads the word at −324.
                    if (c.V0 != 0u) {
                        c.V0 = 2147614720u;
                    }
                    else {
                        c.V0 = 2147614720u;
                        c.V0 = 2147614720u;
                        c.A1 = memory.ReadU32(c.V0 - 324u);
                        goto L0;
                    }
                    c.A1 = memory.ReadU32(c.V0 - 320u);
                    L0:
                    c.V0 = memory.ReadU32(c.A2 + 16u);
                    // func_800483F8 receives A2 = A3 = 0, plus a 0 stored in the stack slot at
                    // SP+16.
                    c.A2 = 0u;
                    memory.WriteU32(c.SP + 16u, 0u);
                    c.A0 = memory.ReadU32(c.V0);
                    c.A3 = c.A2;
                    c.RA = 2147580416u;
                    MediEvil_game.func_800483F8(c, m);
                }
            }
        }
        // The early exits on a null entry, a state other than 2 or a null pointer all fall through
        // to here, so the final call always gets A0 = 181.
        c.A0 = 181u;
        L1:
        c.A1 = 1u;
        c.RA = 2147580428u;
        MediEvil_game.func_80048548(c, m);
        c.RA = memory.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
    }

    /// <summary>
    /// Looks up entry A0 in a table of 12-byte entries at 2147614720−13904 and calls func_8003BDC8
    /// with that entry's leading halfword and A1 = 1, A2 = 0, A3 = 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017A1C(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 24u;
        c.V1 = 2147614720u;
        c.V1 = c.V1 - 13904u;
        // (A0·2 + A0)·4 = A0·12, the entry stride; for example, A0 = 3 gives offset 36.
        c.V0 = (uint)(c.A0 << 1);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.A1 = 1u;
        c.A2 = 0u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A0 = memory.ReadU16(c.V0);
        c.A3 = c.A1;
        c.RA = 2147580496u;
        MediEvil_game.func_8003BDC8(c, m);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Looks up entry A0 in a 12-byte-stride table at 2147614720−14000 and calls func_80049B64 with
    /// its leading halfword and A1 = 0. It then clears bit 8192 in the word at offset 72 of the
    /// returned structure and in the word at offset 40 of the structure that its word 12 points to.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017A60(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 24u;
        c.V1 = 2147614720u;
        c.V1 = c.V1 - 14000u;
        c.V0 = (uint)(c.A0 << 1);
        c.V0 = c.V0 + c.A0;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.A0 = memory.ReadU16(c.V0);
        c.A1 = 0u;
        c.RA = 2147580556u;
        MediEvil_game.func_80049B64(c, m);
        // 4294959103 has every bit set except 8192, so both AND operations clear only that bit.
        c.A1 = 4294959103u;
        // V0 here is func_80049B64's result, used directly as a structure address.
        c.V1 = memory.ReadU32(c.V0 + 72u);
        c.A0 = memory.ReadU32(c.V0 + 12u);
        c.V1 = c.V1 & c.A1;
        memory.WriteU32(c.V0 + 72u, c.V1);
        c.V0 = memory.ReadU32(c.A0 + 40u);
        c.V0 = c.V0 & c.A1;
        memory.WriteU32(c.A0 + 40u, c.V0);
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Fills the eight 72-byte records at 2147614720+5392. For record i it calls func_8005BBE0 with
    /// halfword i of the array at 2147614720−14016, then copies a word from offset 20 and a
    /// halfword from offset 24 of the result into the record's first 6 bytes. It then sets up four
    /// 16-byte slots starting at offset 8, each cleared and given values offset from the record's
    /// own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017AC0_zl(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 40u;
        memory.WriteU32(c.SP + 28u, c.S3);
        // S3 counts records and S2 walks the halfword array. S0 and S1 point at the current
        // record's offsets 0 and 4. S4 and T0 point to two tables of signed bytes with one entry
        // per slot.
        c.S3 = 0u;
        c.V0 = 2147614720u;
        memory.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.V0 + 5392u;
        c.V0 = 2147614720u;
        memory.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.V0 - 316u;
        memory.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.S0 + 4u;
        c.V0 = 2147614720u;
        memory.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.V0 - 14016u;
        memory.WriteU32(c.SP + 36u, c.RA);
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = memory.ReadU16(c.S2);
            c.RA = 2147580680u;
            MediEvil_game.func_8005BBE0(c, m);
            c.A2 = 0u;
            c.A3 = c.S0 + 8u;
            c.V1 = 2147614720u;
            c.A0 = memory.ReadU32(c.V0 + 20u);
            c.T0 = c.V1 - 312u;
            // The word from offset 20 fills record bytes 0–3. Its halfword at offset 0 is read
            // back below as a base value, and its halfword at offset 2 is copied into every slot
            // unchanged.
            memory.WriteU32(c.S0, c.A0);
            c.V0 = memory.ReadU16(c.V0 + 24u);
            c.A1 = c.S0 + 20u;
            memory.WriteU16(c.S1, (ushort)c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                // In each slot, offsets 0 and 4 are zeroed; these are the pointer and state words
                // that func_80017DF8 sets. Offset 8 gets record offset 0 plus 125 times the S4
                // byte, offset 10 copies record offset 2, and offset 12 gets record offset 4 plus
                // 125 times the T0 byte.
                c.V0 = c.A2 + c.S4;
                memory.WriteU32(c.A3, 0u);
                c.A3 = c.A3 + 16u;
                memory.WriteU32(c.A1 - 8u, 0u);
                c.A0 = (uint)(sbyte)memory.ReadU8(c.V0);
                c.V1 = memory.ReadU16(c.S0);
                // ((b·32 − b)·4) + b = 125·b. For example, a byte of −2 shifts the value by −250
                // and a byte of 3 by 375; the result is truncated to 16 bits.
                c.V0 = (uint)(c.A0 << 5);
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.V0;
                memory.WriteU16(c.A1 - 4u, (ushort)c.V1);
                c.V1 = c.A2 + c.T0;
                c.V0 = memory.ReadU16(c.S1 - 2u);
                c.A2 = c.A2 + 1u;
                memory.WriteU16(c.A1 - 2u, (ushort)c.V0);
                c.A0 = (uint)(sbyte)memory.ReadU8(c.V1);
                c.V1 = memory.ReadU16(c.S1);
                c.V0 = (uint)(c.A0 << 5);
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V1 = c.V1 + c.V0;
                memory.WriteU16(c.A1, (ushort)c.V1);
                c.V0 = (uint)(c.A2 < 4u ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                // A1 moves 16 bytes per slot; A3 was already advanced at the top of the loop.
                c.A1 = c.A1 + 16u;
            }
            c.A1 = c.A1 + 16u;
            c.S2 = c.S2 + 2u;
            c.S3 = c.S3 + 1u;
            // After four slots (8 + 4·16 = 72 bytes), the record pointers move on to the next
            // record.
            c.S1 = c.S1 + 72u;
            c.V0 = (uint)(c.S3 < 8u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S0 = c.S0 + 72u;
        }
        c.S0 = c.S0 + 72u;
        c.RA = memory.ReadU32(c.SP + 36u);
        c.S4 = memory.ReadU32(c.SP + 32u);
        c.S3 = memory.ReadU32(c.SP + 28u);
        c.S2 = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// For the structure at A0, makes sure its word 8 names a record and its word 12 names the
    /// nearest free slot in that record, then returns V0 = 1. If no record qualifies, it returns 0
    /// and leaves words 8 and 12 as they were.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017BD0_zl(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.SP = c.SP - 48u;
        memory.WriteU32(c.SP + 32u, c.S4);
        c.S4 = c.A0;
        memory.WriteU32(c.SP + 40u, c.RA);
        memory.WriteU32(c.SP + 36u, c.S5);
        memory.WriteU32(c.SP + 28u, c.S3);
        memory.WriteU32(c.SP + 24u, c.S2);
        memory.WriteU32(c.SP + 20u, c.S1);
        memory.WriteU32(c.SP + 16u, c.S0);
        // A zero word 8 means no record is assigned yet. The record is then taken directly as
        // entry idx·72 of the table, where idx is the halfword at offset 4 of the structure
        // pointed to by word 0, and the distance search over records is skipped.
        c.V0 = memory.ReadU32(c.S4 + 8u);
        if (c.V0 != 0u) {
            c.S1 = 0u;
        }
        else {
            c.S1 = 0u;
            c.V0 = memory.ReadU32(c.S4);
            c.V1 = memory.ReadU16(c.V0 + 4u);
            // (idx·8 + idx)·8 = idx·72; for example, idx 2 gives 2147614720+5392+144.
            c.V0 = c.V1 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 3;
            c.V1 = 2147614720u;
            c.V1 = c.V1 + 5392u;
            c.V0 = c.V0 + c.V1;
            memory.WriteU32(c.S4 + 8u, c.V0);
            goto L0;
        }
        // When a record is already assigned, all eight records are searched again, and the nearest
        // one that func_80017E40 accepts replaces it.
        c.V0 = 2147614720u;
        c.S0 = c.V0 + 5392u;
        c.S2 = uint.MaxValue;
        c.S3 = c.S1;
        c.S5 = 1u;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = c.S0;
            c.RA = 2147581008u;
            func_80017E40(c, m);
            if (c.V0 != c.S5) {
                c.V0 = 528482304u;
            }
            else {
                c.V0 = 528482304u;
                c.A0 = memory.ReadU32(c.V0 + 164u);
                // The distance uses only the shared object's offsets 36 and 44 against the
                // record's signed halfwords at 0 and 4. The sum of squares is compared unsigned
                // against the best so far, which starts at uint.MaxValue, so on a tie the earlier
                // record is kept.
                c.V1 = (uint)(short)memory.ReadU16(c.S0);
                c.V0 = memory.ReadU32(c.A0 + 36u);
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                }
                c.V1 = (uint)(short)memory.ReadU16(c.S0 + 4u);
                c.V0 = memory.ReadU32(c.A0 + 44u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                }
                c.V1 = c.LO;
                c.V1 = c.A1 + c.V1;
                c.V0 = (uint)(c.V1 < c.S2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S2 = c.V1;
                    c.S3 = c.S0;
                }
            }
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)(c.S1 < 8u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S0 = c.S0 + 72u;
        }
        c.S0 = c.S0 + 72u;
        // S3 is still 0 only if func_80017E40 rejected all eight records.
        if (c.S3 == 0u) {
            c.V0 = 0u;
            goto L1;
        }
        c.V0 = 0u;
        memory.WriteU32(c.S4 + 8u, c.S3);
        c.S1 = 0u;
        L0:
        c.S2 = uint.MaxValue;
        // This second search looks among the chosen record's slots whose state word (+4) is 0 and
        // picks the one whose halfwords at +8 and +12 lie nearest the shared object. S1 is 0 on
        // both entry paths, so A3 starts at 0, and word 12 becomes 0 when every slot is occupied.
        c.A3 = c.S1;
        c.V0 = 528482304u;
        c.V1 = memory.ReadU32(c.S4 + 8u);
        c.A2 = memory.ReadU32(c.V0 + 164u);
        c.A0 = c.V1 + 8u;
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A0 + 4u);
            if (c.V0 == 0u) {
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 8u);
                c.V0 = memory.ReadU32(c.A2 + 36u);
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                }
                c.V1 = (uint)(short)memory.ReadU16(c.A0 + 12u);
                c.V0 = memory.ReadU32(c.A2 + 44u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                {
                    long tmp = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp; c.HI = (uint)(tmp >> 32);
                }
                c.V1 = c.LO;
                c.V1 = c.A1 + c.V1;
                c.V0 = (uint)(c.V1 < c.S2 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S2 = c.V1;
                    c.A3 = c.A0;
                }
            }
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)(c.S1 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = c.A0 + 16u;
        }
        c.A0 = c.A0 + 16u;
        memory.WriteU32(c.S4 + 12u, c.A3);
        c.V0 = 1u;
        L1:
        c.RA = memory.ReadU32(c.SP + 40u);
        c.S5 = memory.ReadU32(c.SP + 36u);
        c.S4 = memory.ReadU32(c.SP + 32u);
        c.S3 = memory.ReadU32(c.SP + 28u);
        c.S2 = memory.ReadU32(c.SP + 24u);
        c.S1 = memory.ReadU32(c.SP + 20u);
        c.S0 = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Scans the four slots of the record in word 8 of the structure at A0 for occupied slots whose
    /// owner differs from the shared object in byte 6 of their word-12 structure. Word 16 gets the
    /// first such slot with state 2, otherwise the last differing slot, otherwise 0. V0 is 1 if any
    /// differing slot was found.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017D70(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.T1 = c.A0;
        c.A3 = 0u;
        c.T0 = c.A3;
        c.V0 = 528482304u;
        c.T2 = memory.ReadU32(c.V0 + 164u);
        c.V0 = memory.ReadU32(c.T1 + 8u);
        c.T3 = 2u;
        // Word 16 is cleared first, so a scan that finds nothing leaves it at 0.
        memory.WriteU32(c.T1 + 16u, 0u);
        c.A1 = c.V0 + 8u;
        while (true) {
            Interrupts.Poll(c, m);
            c.A2 = memory.ReadU32(c.A1 + 4u);
            if (c.A2 != 0u) {
                c.V0 = memory.ReadU32(c.A1);
                c.V0 = memory.ReadU32(c.V0 + 12u);
                c.V1 = memory.ReadU32(c.T2 + 12u);
                c.A0 = memory.ReadU8(c.V0 + 6u);
                c.V0 = memory.ReadU8(c.V1 + 6u);
                if (c.A0 != c.V0) {
                    // A state-2 slot ends the scan at once, so no later slot can overwrite word
                    // 16.
                    if (c.A2 != c.T3) {
                        c.T0 = 1u;
                    }
                    else {
                        c.T0 = 1u;
                        memory.WriteU32(c.T1 + 16u, c.A1);
                        c.V0 = 1u;
                        return;
                    }
                    memory.WriteU32(c.T1 + 16u, c.A1);
                }
            }
            c.A3 = c.A3 + 1u;
            c.V0 = (uint)(c.A3 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.A1 + 16u;
        }
        c.A1 = c.A1 + 16u;
        c.V0 = c.T0;
    }

    /// <summary>
    /// Sets the state of slot A0 to A1. State 1 stores 1 at +4 and the shared object pointer at +0,
    /// state 0 clears both words, and state 2 stores 2 at +4 while keeping the existing pointer.
    /// Any other A1 leaves the slot untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017DF8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 1u;
        if (c.A1 == c.V0) {
            c.V0 = 528482304u;
        }
        else {
            c.V0 = 528482304u;
            if (c.A1 == 0u) {
                c.V0 = 2u;
            }
            else {
                c.V0 = 2u;
                if (c.A1 == c.V0) {
                    goto L0;
                }
                return;
            }
            memory.WriteU32(c.A0 + 4u, 0u);
            memory.WriteU32(c.A0, 0u);
            return;
        }
        c.V0 = memory.ReadU32(c.V0 + 164u);
        memory.WriteU32(c.A0 + 4u, c.A1);
        memory.WriteU32(c.A0, c.V0);
        return;
        L0:
        memory.WriteU32(c.A0 + 4u, c.A1);
    }

    /// <summary>
    /// Returns V0 = 1 for the record at A0 only when its four slots include at least one free slot
    /// (state word 0) and at least one occupied slot whose owner differs from the shared object in
    /// byte 6 of the word-12 structure. For example, one free slot plus three matching occupied
    /// slots gives 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017E40(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.A2 = 0u;
        c.A1 = c.A0 + 8u;
        c.A3 = c.A2;
        c.T0 = c.A2;
        c.V0 = 528482304u;
        c.T1 = memory.ReadU32(c.V0 + 164u);
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU32(c.A1 + 4u);
            if (c.V0 == 0u) {
                c.A3 = 1u;
            }
            else {
                c.V0 = memory.ReadU32(c.A1);
                c.V0 = memory.ReadU32(c.V0 + 12u);
                c.V1 = memory.ReadU32(c.T1 + 12u);
                c.A0 = memory.ReadU8(c.V0 + 6u);
                c.V0 = memory.ReadU8(c.V1 + 6u);
                if (c.A0 != c.V0) {
                    c.T0 = 1u;
                }
            }
            c.A2 = c.A2 + 1u;
            c.V0 = (uint)(c.A2 < 4u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = c.A1 + 16u;
        }
        c.A1 = c.A1 + 16u;
        c.V0 = 1u;
        // A3 and T0 are each 0 or 1, so this sets V0 to 0 unless both are 1.
        if (c.A3 != c.V0 || c.T0 != c.A3) {
            c.V0 = 0u;
        }
    }

    /// <summary>
    /// Walks word 8 of the eight 12-byte entries at 2147614720−13904. The first four non-null
    /// objects are collected on the stack. Any beyond four are cleared from the table, marked with
    /// bit 32768 at +76 and passed to func_8004847C with A1 = 3. Each collected object is then
    /// passed to func_800485EC with two values looked up from a row chosen by how many were
    /// collected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80017EC8(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 2148466688u;
        c.V0 = memory.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 56u;
        memory.WriteU32(c.SP + 36u, c.S1);
        c.S1 = 0u;
        memory.WriteU32(c.SP + 48u, c.RA);
        memory.WriteU32(c.SP + 44u, c.S3);
        memory.WriteU32(c.SP + 40u, c.S2);
        memory.WriteU32(c.SP + 32u, c.S0);
        // func_80047F60 and func_80047F98 bracket func_800485EC here and in the loop below. Here
        // the object comes from word 1328 of the structure at 2148466688−9412; in the loop it is
        // each collected object.
        c.A0 = memory.ReadU32(c.V0 + 1328u);
        c.S2 = c.S1;
        c.RA = 2147581688u;
        MediEvil_game.func_80047F60(c, m);
        c.A0 = c.S1;
        c.A1 = c.S1;
        c.A2 = c.S1;
        c.A3 = 1u;
        c.RA = 2147581708u;
        MediEvil_game.func_800485EC(c, m);
        c.RA = 2147581716u;
        MediEvil_game.func_80047F98(c, m);
        c.V0 = 2147614720u;
        c.S0 = c.V0 - 13904u;
        while (true) {
            Interrupts.Poll(c, m);
            c.A0 = memory.ReadU32(c.S0 + 8u);
            if (c.A0 == 0u) {
                // Up to four non-null entries are stored in the frame array at SP+16..28 in table
                // order, and S2 ends as their count.
                c.V0 = (uint)(c.S2 < 4u ? 1 : 0);
            }
            else {
                c.V0 = (uint)(c.S2 < 4u ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.S2 << 2;
                }
                else {
                    c.V0 = c.S2 << 2;
                    c.V0 = c.SP + c.V0;
                    memory.WriteU32(c.V0 + 16u, c.A0);
                    c.S2 = c.S2 + 1u;
                    goto L0;
                }
                // Entries past the fourth are removed from the table and handled by func_8004847C
                // instead of being collected.
                memory.WriteU32(c.S0 + 8u, 0u);
                c.V0 = memory.ReadU32(c.A0 + 76u);
                c.A1 = 3u;
                c.V0 = c.V0 | 32768u;
                memory.WriteU32(c.A0 + 76u, c.V0);
                c.RA = 2147581788u;
                MediEvil_game.func_8004847C(c, m);
            }
            L0:
            c.S1 = c.S1 + 1u;
            c.V0 = (uint)(c.S1 < 8u ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.S0 = c.S0 + 12u;
        }
        c.S0 = c.S0 + 12u;
        c.S1 = 0u;
        // S2 becomes count − 1, which serves both as the loop's last index and as the row
        // selector.
        c.S2 = c.S2 - 1u;
        c.V0 = 2147614720u;
        c.S3 = c.V0 - 308u;
        c.V0 = 2148401152u;
        c.S0 = c.V0 + 4576u;
        do {
            Interrupts.Poll(c, m);
            c.V0 = c.S1 << 2;
            c.V0 = c.SP + c.V0;
            c.A0 = memory.ReadU32(c.V0 + 16u);
            c.RA = 2147581848u;
            MediEvil_game.func_80047F60(c, m);
            // The halfword is read at 2147614720−308 + 8·(count−1) + 2·i, so each count has its
            // own row of four halfwords. For example, three objects read row 2 (offset 16),
            // entries 0–2.
            c.V0 = c.S1 << 1;
            c.V1 = c.S2 << 3;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 + c.S3;
            c.V1 = memory.ReadU16(c.V0);
            c.A1 = 0u;
            // The low 12 bits select one of 4096 four-byte entries at 2148401152+4576. Each entry
            // holds two signed halfwords, which become A0 and A2.
            c.V1 = c.V1 & 4095u;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.S0;
            c.V0 = (uint)(short)memory.ReadU16(c.V1);
            c.A3 = 1u;
            // (v·4 + v) + (v·4 + v)·64 = 325·v, and an arithmetic shift right by 11 then divides
            // by 2048, rounding down. For example, 200 gives 65000 >> 11 = 31, and −200 gives −32.
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V0 = c.A0 << 6;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)(short)memory.ReadU16(c.V1 + 2u);
            c.A0 = (uint)((int)c.A0 >> 11);
            c.A2 = c.V0 << 2;
            c.A2 = c.A2 + c.V0;
            c.V0 = c.A2 << 6;
            c.A2 = c.A2 + c.V0;
            c.A2 = (uint)((int)c.A2 >> 11);
            c.RA = 2147581940u;
            MediEvil_game.func_800485EC(c, m);
            c.V0 = 528482304u;
            c.V1 = memory.ReadU32(c.V0 + 164u);
            c.V0 = memory.ReadU32(c.V1 + 128u);
            c.S1 = c.S1 + 1u;
            // Words 8, 12 and 16 of the structure at the shared object's offset 128 are cleared
            // after each func_800485EC call, before code 22 is passed to func_80046D74.
            memory.WriteU32(c.V0 + 8u, 0u);
            c.V0 = memory.ReadU32(c.V1 + 128u);
            c.A0 = 22u;
            memory.WriteU32(c.V0 + 12u, 0u);
            c.V0 = memory.ReadU32(c.V1 + 128u);
            c.A1 = 1u;
            memory.WriteU32(c.V0 + 16u, 0u);
            c.RA = 2147581992u;
            MediEvil_game.func_80046D74(c, m);
            c.RA = 2147582000u;
            MediEvil_game.func_80047F98(c, m);
            // The loop runs while i ≤ count − 1, using an unsigned comparison.
            c.V0 = (uint)(c.S2 < c.S1 ? 1 : 0);
        } while (c.V0 == 0u);
        c.RA = memory.ReadU32(c.SP + 48u);
        c.S3 = memory.ReadU32(c.SP + 44u);
        c.S2 = memory.ReadU32(c.SP + 40u);
        c.S1 = memory.ReadU32(c.SP + 36u);
        c.S0 = memory.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
    }

    /// <summary>
    /// Reads the signed byte at offset 54 of the object in word 1328 of the structure at
    /// 2148466688−9412. If it is 0 or more, the method sets bit 2 in that structure's word 1768 and
    /// calls func_80046138(0) between func_80047F60 (given the object) and func_80047F98. A
    /// negative byte leaves everything unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80018058(CpuContext c, IMemory m) {
        PSMemory memory = (PSMemory)m;

        c.V0 = 2148466688u;
        c.V1 = memory.ReadU32(c.V0 - 9412u);
        c.SP = c.SP - 24u;
        memory.WriteU32(c.SP + 16u, c.RA);
        c.V0 = memory.ReadU32(c.V1 + 1328u);
        c.V0 = (uint)(sbyte)memory.ReadU8(c.V0 + 54u);
        if ((int)c.V0 >= 0) {
            c.V0 = memory.ReadU32(c.V1 + 1768u);
            c.A0 = memory.ReadU32(c.V1 + 1328u);
            c.V0 = c.V0 | 2u;
            memory.WriteU32(c.V1 + 1768u, c.V0);
            c.RA = 2147582100u;
            MediEvil_game.func_80047F60(c, m);
            c.A0 = 0u;
            c.RA = 2147582108u;
            MediEvil_game.func_80046138(c, m);
            c.RA = 2147582116u;
            MediEvil_game.func_80047F98(c, m);
        }
        c.RA = memory.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
}
