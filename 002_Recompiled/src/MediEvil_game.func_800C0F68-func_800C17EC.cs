/*
 * Drives a multi-step exchange over one shared record whose address arrives in A0, working through
 * emulated CPU registers and emulated memory. Byte +70 selects the step, the word at +60 points at
 * the latest reply packet, and +71 and +72 count entries and remaining bytes. The halfword at +238
 * holds the previous reading, so a value is accepted only after it is read the same way twice.
 * func_800C0F68 reads table sizes from replies, and func_800C1210 lays out three tables from them
 * and stores the addresses of func_800C12E4 and func_800C138C at +20 and +24; those two pick a
 * request per step and store each reply entry by entry. func_800C1784 installs a shorter pair
 * whose first member is func_800C17EC, and the methods that judge replies return 1 in V0 when a
 * step is complete and 0 when it must run again.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Checks the reply for the current step (state 2, 3 or 4) and returns 1 in V0 when that step
    /// is complete, 0 when it must be retried. It keeps a stack frame because it calls other
    /// methods.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C0F68; Ghidra: FUN_800c0f68
    public static void func_800C0F68(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        // The 24-byte frame saves S0 and RA; S0 holds the record across the nested calls and is
        // restored before returning.
        c.SP -= 24u;
        pm.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        pm.WriteU32(c.SP + 20u, c.RA);
        c.V1 = pm.ReadU8(c.S0 + 70u);
        // A state other than 2, 3 or 4 matches no case and returns with V0 still 1 and neither
        // flag set.
        c.V0 = 1u;
        // poll yields to interrupts and returns 0, finished returns 1, and neither leaves V0 as
        // the case set it.
        bool poll = false;
        bool finished = false;
        switch (c.V1)
        {
            case 2u:
            {
                // A nonzero byte 7 in the reply rejects it with 0 before any record field is
                // touched.
                c.A0 = pm.ReadU32(c.S0 + 60u);
                c.V0 = pm.ReadU8(c.A0 + 7u);
                if (c.V0 != 0u)
                {
                    c.V0 = 0u;
                    break;
                }
                // Compares the four size bytes kept at +227, +228, +233 and +234 with reply bytes
                // 3 to 6. Any difference sets +238 to 0xFFFF, so the new sizes must be confirmed
                // by a second identical reply.
                bool sameHeader = pm.ReadU8(c.S0 + 227u) == pm.ReadU8(c.A0 + 3u)
                    && pm.ReadU8(c.S0 + 228u) == pm.ReadU8(c.A0 + 4u)
                    && pm.ReadU8(c.S0 + 233u) == pm.ReadU8(c.A0 + 5u)
                    && pm.ReadU8(c.S0 + 234u) == pm.ReadU8(c.A0 + 6u);
                c.V0 = 0xFFFFu;
                pm.WriteU16(c.S0 + 238u, sameHeader ? (ushort)0 : (ushort)c.V0);
                // The new sizes are stored, and the running values at +230 and +236 cleared,
                // whatever the comparison found.
                c.V0 = pm.ReadU32(c.S0 + 60u);
                c.V1 = pm.ReadU32(c.S0 + 60u);
                c.V0 = pm.ReadU8(c.V0 + 3u);
                pm.WriteU8(c.S0 + 227u, (byte)c.V0);
                c.V0 = pm.ReadU8(c.V1 + 4u);
                c.V1 = pm.ReadU32(c.S0 + 60u);
                pm.WriteU16(c.S0 + 230u, 0);
                pm.WriteU8(c.S0 + 228u, (byte)c.V0);
                c.V0 = pm.ReadU8(c.V1 + 5u);
                c.V1 = pm.ReadU32(c.S0 + 60u);
                pm.WriteU8(c.S0 + 233u, (byte)c.V0);
                c.V0 = pm.ReadU8(c.V1 + 6u);
                c.V1 = pm.ReadU16(c.S0 + 238u);
                pm.WriteU16(c.S0 + 236u, 0);
                pm.WriteU8(c.S0 + 234u, (byte)c.V0);
                // Changed sizes return 0 so the step repeats; only an unchanged second reading
                // clears +235 and finishes with 1.
                if (c.V1 != 0u)
                {
                    poll = true;
                    break;
                }
                pm.WriteU8(c.S0 + 235u, 0);
                finished = true;
                break;
            }
            case 3u:
            {
                c.V1 = pm.ReadU32(c.S0 + 60u);
                // A reply with a nonzero byte 2 or 3 is rejected with 0 and nothing is stored.
                if (pm.ReadU8(c.V1 + 2u) != 0u || pm.ReadU8(c.V1 + 3u) != 0u)
                {
                    c.V0 = 0u;
                    break;
                }
                // Builds a 16-bit value with byte 4 high and byte 5 low, e.g. 0x12 and 0x34 give
                // 0x1234, and records it at +230.
                c.V0 = pm.ReadU8(c.V1 + 4u);
                c.V1 = pm.ReadU8(c.V1 + 5u);
                c.V0 = c.V0 << 8;
                c.A0 = c.V1 + c.V0;
                c.V1 = pm.ReadU16(c.S0 + 238u);
                c.V0 = c.A0 & 0xFFFFu;
                pm.WriteU16(c.S0 + 230u, (ushort)c.A0);
                // The value is accepted only when it equals the previous reading in +238; then
                // +238 is reset to 0xFFFF and the index +71 cleared for the next step. Otherwise
                // the reading is kept in +238 and 0 is returned so it is read again.
                if (c.V1 == c.V0)
                {
                    c.V0 = 0xFFFFu;
                    pm.WriteU16(c.S0 + 238u, (ushort)c.V0);
                    pm.WriteU8(c.S0 + 235u, 0);
                    pm.WriteU8(c.S0 + 71u, 0);
                    finished = true;
                }
                else
                {
                    pm.WriteU16(c.S0 + 238u, (ushort)c.A0);
                    poll = true;
                }
                break;
            }
            case 4u:
            {
                c.V1 = pm.ReadU32(c.S0 + 60u);
                if (pm.ReadU8(c.V1 + 2u) != 0u || pm.ReadU8(c.V1 + 3u) != 0u)
                {
                    c.V0 = 0u;
                    break;
                }
                // Adds one item's size to the running total at +236: an 8-byte slot plus the
                // reply's length byte rounded up to a multiple of 4. For example, a length of 5
                // adds 8 + 8 = 16.
                c.A0 = pm.ReadU16(c.S0 + 236u);
                c.V1 = pm.ReadU8(c.V1 + 4u);
                c.V0 = pm.ReadU8(c.S0 + 71u);
                c.A0 = c.A0 + 8u;
                c.V1 = c.V1 + 3u;
                c.V1 = c.V1 & 0x1FCu;
                c.A0 = c.A0 + c.V1;
                c.V1 = pm.ReadU8(c.S0 + 234u);
                // +71 counts items. The total is written back before the check, so each call adds
                // one item, and 0 is returned until the count reaches the item count at +234.
                c.V0 = c.V0 + 1u;
                pm.WriteU8(c.S0 + 71u, (byte)c.V0);
                c.V0 = c.V0 & 0xFFu;
                c.V0 = c.V0 < c.V1 ? 1u : 0u;
                pm.WriteU16(c.S0 + 236u, (ushort)c.A0);
                if (c.V0 != 0u)
                {
                    poll = true;
                    break;
                }
                // With all items counted, func_800C11D8 gives the space the tables need. A need of
                // 129 bytes or more calls the function whose address is stored at a fixed global
                // address, passing the record, then sets state 254 and +73 to 2.
                c.A0 = c.S0;
                c.RA = 2148274500u;
                func_800C11D8(c, m);
                c.V0 = (int)c.V0 < 129 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    c.V0 = 0x800F0000u;
                    c.V0 = pm.ReadU32(c.V0 - 12128u);
                    c.A0 = c.S0;
                    c.RA = 2148274532u;
                    Dispatcher.Call(c, m, c.V0);
                    c.V0 = 254u;
                    pm.WriteU8(c.S0 + 70u, (byte)c.V0);
                    c.V0 = 2u;
                    pm.WriteU8(c.S0 + 73u, (byte)c.V0);
                    poll = true;
                    break;
                }
                // As in state 3, the total must match the previous pass. A first or differing pass
                // stores the total in +238 and clears the count and total so all items are summed
                // again; this returns 0 without polling.
                c.V1 = pm.ReadU16(c.S0 + 236u);
                c.V0 = pm.ReadU16(c.S0 + 238u);
                if (c.V0 != c.V1)
                {
                    c.V0 = 0u;
                    pm.WriteU16(c.S0 + 238u, (ushort)c.V1);
                    pm.WriteU8(c.S0 + 71u, 0);
                    pm.WriteU16(c.S0 + 236u, 0);
                    break;
                }
                // Matching totals clear +238 and +235 and set state 255 while func_800C1210 lays
                // out tables from record offset 99. State 2 is then set, whatever func_800C1210
                // wrote to +70.
                c.A0 = c.S0;
                c.V0 = 255u;
                c.A1 = c.S0 + 99u;
                pm.WriteU16(c.S0 + 238u, 0);
                pm.WriteU8(c.S0 + 235u, 0);
                pm.WriteU8(c.S0 + 70u, (byte)c.V0);
                c.RA = 2148274616u;
                func_800C1210(c, m);
                c.V0 = 2u;
                pm.WriteU8(c.S0 + 70u, (byte)c.V0);
                poll = true;
                break;
            }
        }
        if (poll)
        {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0u;
        }
        else if (finished)
        {
            c.V0 = 1u;
        }
        c.RA = pm.ReadU32(c.SP + 20u);
        c.S0 = pm.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Returns in V0 the bytes the tables need: the count at +227 rounded up to even, times 2
    /// bytes; the count at +233 times 5, rounded up to a multiple of 4; 4 bytes of alignment slack;
    /// and the item total at +236. For example, +227 = 3, +233 = 2 and +236 = 40 give 8 + 12 + 4 +
    /// 40 = 64. It reads only through A0 and keeps no frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C11D8; Ghidra: FUN_800c11d8
    public static void func_800C11D8(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.V0 = pm.ReadU8(c.A0 + 227u);
        c.A1 = pm.ReadU8(c.A0 + 233u);
        c.A0 = pm.ReadU16(c.A0 + 236u);
        c.V0 = c.V0 + 1u;
        c.V0 = (uint)((int)c.V0 >> 1);
        c.V0 = c.V0 << 2;
        c.V1 = c.A1 << 2;
        c.V1 = c.V1 + c.A1;
        c.V1 = c.V1 + 3u;
        c.V1 = c.V1 & 0xFFC;
        c.V1 = c.V1 + 4u;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 + c.A0;
    }

    /// <summary>
    /// Lays out three tables in a buffer whose start address comes in A1, for the record in A0. It
    /// returns 0 and changes nothing when A1 is 0, when the pointer at +4 is already set, or when
    /// the function at a fixed global address, called with the same A0 and A1, returns nonzero;
    /// otherwise it returns 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C1210; Ghidra: FUN_800c1210
    public static void func_800C1210(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.SP -= 32u;
        pm.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        pm.WriteU32(c.SP + 20u, c.S1);
        c.S1 = c.A1;
        pm.WriteU32(c.SP + 24u, c.RA);
        bool ready = false;
        if (c.S1 != 0u && pm.ReadU32(c.S0 + 4u) == 0u)
        {
            c.V0 = 0x800F0000u;
            c.V0 = pm.ReadU32(c.V0 - 12104u);
            c.RA = 2148274768u;
            Dispatcher.Call(c, m, c.V0);
            ready = c.V0 == 0u;
        }
        // On success +73 becomes 4 and state +70 becomes 1. +20 and +24 receive the addresses of
        // func_800C12E4 and func_800C138C, which are 0x800C0000 plus 0x12E4 and 0x138C.
        if (ready)
        {
            c.V0 = 1u;
            c.V1 = 4u;
            // Rounds the buffer start up to a multiple of 4, e.g. 0x80101063 becomes 0x80101064,
            // and stores it at +0 as the table of halfword entries.
            c.A1 = c.S1 + 3u;
            c.A1 = (uint)((int)c.A1 >> 2);
            pm.WriteU8(c.S0 + 73u, (byte)c.V1);
            c.V1 = 1u;
            pm.WriteU8(c.S0 + 70u, (byte)c.V1);
            c.V1 = 0x800C0000u;
            c.V1 = c.V1 + 4836u;
            pm.WriteU32(c.S0 + 20u, c.V1);
            c.V1 = pm.ReadU8(c.S0 + 227u);
            c.A0 = 0x800C0000u;
            c.A0 = c.A0 + 5004u;
            pm.WriteU32(c.S0 + 24u, c.A0);
            c.A0 = pm.ReadU8(c.S0 + 233u);
            c.A1 = c.A1 << 2;
            pm.WriteU32(c.S0, c.A1);
            pm.WriteU8(c.S0 + 71u, 0);
            // +4 follows the halfword table, sized as in func_800C11D8 at (+227 + 1) / 2 * 4
            // bytes, and holds 5-byte entries. +8 follows those, at (+233 * 5 + 3) rounded down to
            // a multiple of 4, and holds 8-byte item slots.
            c.V1 = c.V1 + 1u;
            c.V1 = (uint)((int)c.V1 >> 1);
            c.V1 = c.V1 << 2;
            c.A1 = c.A1 + c.V1;
            c.V1 = c.A0 << 2;
            c.V1 = c.V1 + c.A0;
            c.V1 = c.V1 + 3u;
            c.V1 = c.V1 & 0xFFC;
            pm.WriteU32(c.S0 + 4u, c.A1);
            c.A1 = c.A1 + c.V1;
            pm.WriteU32(c.S0 + 8u, c.A1);
        }
        else
        {
            c.V0 = 0u;
        }
        c.RA = pm.ReadU32(c.SP + 24u);
        c.S1 = pm.ReadU32(c.SP + 20u);
        c.S0 = pm.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Issues the request for the current step. State 2 calls func_800C1904 with V0 = 2, and state
    /// 3 calls func_800C1924 with V0 = 1, both with the index +71 in A1. State 4 calls
    /// func_800C1944 with the index when no item bytes remain at +72, else func_800C1964. For these
    /// states V0 is whatever the callee leaves; any other state sets V0 to 2 below 4 and to 4 above
    /// it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C12E4; Ghidra: FUN_800c12e4
    public static void func_800C12E4(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.SP -= 24u;
        pm.WriteU32(c.SP + 16u, c.RA);
        c.V1 = pm.ReadU8(c.A0 + 70u);
        switch (c.V1)
        {
            case 2u:
                c.V0 = 2u;
                c.A1 = pm.ReadU8(c.A0 + 71u);
                c.RA = 2148274996u;
                func_800C1904(c, m);
                break;
            case 3u:
                c.V0 = 1u;
                c.A1 = pm.ReadU8(c.A0 + 71u);
                c.RA = 2148275016u;
                func_800C1924(c, m);
                break;
            case 4u:
                c.V0 = pm.ReadU8(c.A0 + 72u);
                if (c.V0 == 0u)
                {
                    c.A1 = pm.ReadU8(c.A0 + 71u);
                    c.RA = 2148275052u;
                    func_800C1944(c, m);
                }
                else
                {
                    c.RA = 2148275068u;
                    func_800C1964(c, m);
                }
                break;
            default:
                c.V0 = c.V1 < 4u ? 2u : 4u;
                break;
        }
        c.RA = pm.ReadU32(c.SP + 16u);
        c.SP += 24u;
    }

    /// <summary>
    /// Stores one reply into the tables laid out by func_800C1210. It returns 1 in V0 when the
    /// current state's table is full and 0 otherwise; any state other than 2, 3 or 4 returns 1. No
    /// stack frame is kept.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C138C; Ghidra: FUN_800c138c
    public static void func_800C138C(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.A1 = c.A0;
        c.V1 = pm.ReadU8(c.A1 + 70u);
        c.V0 = 1u;
        if (c.V1 == 2u)
        {
            c.V1 = pm.ReadU32(c.A1 + 60u);
            if (pm.ReadU8(c.V1 + 2u) != 0u || pm.ReadU8(c.V1 + 3u) != 0u)
            {
                c.V0 = 0u;
                return;
            }
            // Writes the reply's 16-bit value (byte 4 high, byte 5 low) to halfword entry +71 of
            // the table at +0, then reads it back for the comparison.
            c.A0 = pm.ReadU8(c.A1 + 71u);
            c.V0 = pm.ReadU32(c.A1);
            c.A0 = c.A0 << 1;
            c.A0 = c.A0 + c.V0;
            c.V0 = pm.ReadU8(c.V1 + 4u);
            c.V1 = pm.ReadU8(c.V1 + 5u);
            c.V0 = c.V0 << 8;
            c.V1 = c.V1 + c.V0;
            pm.WriteU16(c.A0, (ushort)c.V1);
            c.V0 = pm.ReadU8(c.A1 + 71u);
            c.V1 = pm.ReadU32(c.A1);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = pm.ReadU16(c.V0);
            // A value that differs from +238 is kept there, and 0 is returned with +71 unchanged,
            // so the same entry is read again. After a match +238 is cleared, so an entry whose
            // value is 0 matches on its first reading.
            c.V0 = pm.ReadU16(c.A1 + 238u);
            if (c.V0 != c.V1)
            {
                pm.WriteU16(c.A1 + 238u, (ushort)c.V1);
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = 0u;
                return;
            }
            c.V0 = pm.ReadU8(c.A1 + 71u);
            c.V1 = pm.ReadU8(c.A1 + 227u);
            pm.WriteU16(c.A1 + 238u, 0);
            pm.WriteU8(c.A1 + 235u, 0);
            // Advances to the next entry; when +71 reaches the count at +227 it is reset, and 1
            // marks the table done.
            c.V0 = c.V0 + 1u;
            pm.WriteU8(c.A1 + 71u, (byte)c.V0);
            c.V0 = c.V0 & 0xFF;
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                return;
            }
            pm.WriteU8(c.A1 + 71u, 0);
            c.V0 = 1u;
            return;
        }
        if (c.V1 == 3u)
        {
            c.A2 = pm.ReadU32(c.A1 + 60u);
            if (pm.ReadU8(c.A2 + 2u) != 0u || pm.ReadU8(c.A2 + 3u) != 0u)
            {
                c.V0 = 0u;
                return;
            }
            // Entry +71 of the table at +4 is 5 bytes long at offset +71 * 5, e.g. index 3 sits at
            // offset 15.
            c.V1 = pm.ReadU8(c.A1 + 71u);
            c.A0 = pm.ReadU32(c.A1 + 4u);
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V1 = pm.ReadU8(c.A0);
            c.V0 = pm.ReadU8(c.A2 + 4u);
            // Compares the stored entry with the reply. Reply bytes 4, 6 and 7 map to entry bytes
            // 0, 2 and 3, and reply byte 5 splits into its low 7 bits for entry byte 1 and its top
            // bit for entry byte 4; e.g. 0x85 gives 0x05 and 1.
            bool sameEntry = c.V1 == c.V0;
            if (sameEntry)
            {
                c.V0 = pm.ReadU8(c.A2 + 5u);
                c.V1 = pm.ReadU8(c.A0 + 1u);
                c.V0 = c.V0 & 0x7F;
                sameEntry = c.V1 == c.V0;
            }
            if (sameEntry)
            {
                c.V1 = pm.ReadU8(c.A0 + 2u);
                c.V0 = pm.ReadU8(c.A2 + 6u);
                sameEntry = c.V1 == c.V0;
            }
            if (sameEntry)
            {
                c.V1 = pm.ReadU8(c.A0 + 3u);
                c.V0 = pm.ReadU8(c.A2 + 7u);
                sameEntry = c.V1 == c.V0;
            }
            if (sameEntry)
            {
                c.V0 = pm.ReadU8(c.A2 + 5u);
                c.V1 = pm.ReadU8(c.A0 + 4u);
                c.V0 = (uint)((int)c.V0 >> 7);
                sameEntry = c.V1 == c.V0;
            }
            // Any difference sets +238 to 0xFFFF. The entry is overwritten with the reply either
            // way, so a retry compares against this reading.
            c.V0 = 0xFFFFu;
            pm.WriteU16(c.A1 + 238u, sameEntry ? (ushort)0 : (ushort)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 60u);
            c.V0 = pm.ReadU8(c.V0 + 4u);
            pm.WriteU8(c.A0, (byte)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 60u);
            c.V0 = pm.ReadU8(c.V0 + 5u);
            c.V0 = c.V0 & 0x7F;
            pm.WriteU8(c.A0 + 1u, (byte)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 60u);
            c.V0 = pm.ReadU8(c.V0 + 6u);
            pm.WriteU8(c.A0 + 2u, (byte)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 60u);
            c.V0 = pm.ReadU8(c.V0 + 7u);
            pm.WriteU8(c.A0 + 3u, (byte)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 60u);
            c.V0 = pm.ReadU8(c.V0 + 5u);
            c.V0 = (uint)((int)c.V0 >> 7);
            pm.WriteU8(c.A0 + 4u, (byte)c.V0);
            // Only a matching second reading advances +71; reaching the count at +233 resets +71
            // and +72 and returns 1.
            c.V0 = pm.ReadU16(c.A1 + 238u);
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                return;
            }
            c.V0 = pm.ReadU8(c.A1 + 71u);
            c.V1 = pm.ReadU8(c.A1 + 233u);
            pm.WriteU8(c.A1 + 235u, 0);
            c.V0 = c.V0 + 1u;
            pm.WriteU8(c.A1 + 71u, (byte)c.V0);
            c.V0 = c.V0 & 0xFF;
            c.V0 = c.V0 < c.V1 ? 1u : 0u;
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
                return;
            }
            pm.WriteU8(c.A1 + 71u, 0);
            pm.WriteU8(c.A1 + 72u, 0);
            c.V0 = 1u;
            return;
        }
        if (c.V1 != 4u)
        {
            return;
        }
        // Only byte 2 is checked here, since byte 3 onward can carry item data. A nonzero byte 2
        // drops any partial item by clearing +72 and returns 0 after polling.
        c.A2 = pm.ReadU32(c.A1 + 60u);
        c.V0 = pm.ReadU8(c.A2 + 2u);
        if (c.V0 != 0u)
        {
            pm.WriteU8(c.A1 + 72u, 0);
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = 0u;
            return;
        }
        // Item +71 has an 8-byte slot in the table at +8: byte 0 holds its length, and the word at
        // slot +4 points to its data.
        c.V0 = pm.ReadU8(c.A1 + 71u);
        c.V1 = pm.ReadU32(c.A1 + 8u);
        c.A0 = pm.ReadU8(c.A1 + 72u);
        c.V0 = c.V0 << 3;
        c.T0 = c.V1 + c.V0;
        // Continuing an item copies up to five data bytes from reply byte 3, with A3 counting 4
        // down to -1. Starting an item takes its length from byte 4 and copies up to three bytes
        // from byte 5.
        if (c.A0 != 0u)
        {
            c.A3 = 5u;
            c.A0 = c.A2 + 3u;
            c.A3 = c.A3 - 1u;
        }
        else
        {
            c.V0 = pm.ReadU8(c.A2 + 4u);
            c.A3 = 3u;
            pm.WriteU8(c.A1 + 72u, (byte)c.V0);
            pm.WriteU8(c.T0, (byte)c.V0);
            c.V0 = pm.ReadU32(c.A1 + 60u);
            c.V1 = pm.ReadU8(c.A1 + 71u);
            c.A0 = c.V0 + 5u;
            // An item's data starts right after the previous item's data, whose length is rounded
            // up to a multiple of 4. The first item starts after all +234 slots; e.g. 4 items
            // place it 32 bytes past the start of the slot table. The start is also kept as a
            // write cursor at a fixed global address.
            if (c.V1 != 0u)
            {
                c.V0 = pm.ReadU8(c.T0 - 8u);
                c.V1 = pm.ReadU32(c.T0 - 4u);
                c.V0 = c.V0 + 3u;
                c.V0 = c.V0 & 0x1FC;
            }
            else
            {
                c.V0 = pm.ReadU8(c.A1 + 234u);
                c.V1 = pm.ReadU32(c.A1 + 8u);
                c.V0 = c.V0 << 3;
            }
            c.V1 = c.V1 + c.V0;
            pm.WriteU32(c.T0 + 4u, c.V1);
            c.At = 0x800F0000u;
            pm.WriteU32(c.At + 32712u, c.V1);
            c.A3 = c.A3 - 1u;
        }
        c.V0 = uint.MaxValue;
        bool overrun = false;
        if (c.A3 != c.V0)
        {
            c.T0 = c.A1 + 227u;
            c.T2 = 0xFFFFu;
            c.A2 = 0x800F0000u;
            c.A2 = c.A2 + 32712u;
            c.T1 = uint.MaxValue;
            // Each copied byte first polls interrupts. Copying stops when the remaining count at
            // +72 reaches 0, or with an overrun when the cursor reaches the record's address plus
            // 227, which is offset 99 plus the 128 bytes that func_800C0F68's size check allows.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = pm.ReadU8(c.A1 + 72u);
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = 0x800F0000u;
                c.V1 = pm.ReadU32(c.V1 + 32712u);
                c.V0 = c.V1 < c.T0 ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    overrun = true;
                    break;
                }
                c.V1 = pm.ReadU8(c.V1);
                c.V0 = pm.ReadU8(c.A0);
                // A byte differing from what the cursor already holds sets +238 to 0xFFFF, so the
                // item must be read again.
                if (c.V1 != c.V0)
                {
                    pm.WriteU16(c.A1 + 238u, (ushort)c.T2);
                }
                c.V0 = pm.ReadU32(c.A2);
                c.V1 = pm.ReadU8(c.A0);
                c.A0 = c.A0 + 1u;
                pm.WriteU8(c.V0, (byte)c.V1);
                c.V0 = c.V0 + 1u;
                pm.WriteU32(c.A2, c.V0);
                c.V0 = pm.ReadU8(c.A1 + 72u);
                c.A3 = c.A3 - 1u;
                c.V0 = c.V0 - 1u;
                pm.WriteU8(c.A1 + 72u, (byte)c.V0);
                if (c.A3 == c.T1)
                {
                    break;
                }
            }
        }
        // An overrun resets the index and the remaining count and returns 0, so reading restarts
        // from item 0.
        if (overrun)
        {
            c.V0 = 0u;
            pm.WriteU8(c.A1 + 71u, 0);
            pm.WriteU8(c.A1 + 72u, 0);
            return;
        }
        // While bytes are still outstanding, 0 is returned and the next chunk is awaited.
        c.V0 = pm.ReadU8(c.A1 + 72u);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            return;
        }
        // A mismatch clears +238 and +72 but keeps +71, so the same item is fetched again from its
        // first chunk and compared with the bytes just written.
        c.V0 = pm.ReadU16(c.A1 + 238u);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            pm.WriteU16(c.A1 + 238u, 0);
            pm.WriteU8(c.A1 + 72u, 0);
            return;
        }
        // A matched item advances +71. After the last of the +234 items, +73 becomes 6 and state
        // 254 is set, still returning 0.
        c.V0 = pm.ReadU8(c.A1 + 71u);
        c.V1 = pm.ReadU8(c.A1 + 234u);
        c.V0 = c.V0 + 1u;
        pm.WriteU8(c.A1 + 71u, (byte)c.V0);
        c.V0 = c.V0 & 0xFF;
        c.V0 = c.V0 < c.V1 ? 1u : 0u;
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
            pm.WriteU8(c.A1 + 72u, 0);
            pm.WriteU8(c.A1 + 235u, 0);
            return;
        }
        c.V0 = 0u;
        c.V1 = 6u;
        pm.WriteU8(c.A1 + 73u, (byte)c.V1);
        c.V1 = 254u;
        pm.WriteU8(c.A1 + 70u, (byte)c.V1);
        pm.WriteU8(c.A1 + 235u, 0);
    }

    /// <summary>
    /// Calls the function at the same fixed global address as func_800C1210 with A0 and A1. Only
    /// when that returns 0 does it set state 1, store A1 at +32, put func_800C17EC's address
    /// (0x800C0000 plus 0x17EC) at +20 and another code address at +24, and return 1; otherwise it
    /// returns 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C1784; Ghidra: FUN_800c1784
    public static void func_800C1784(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.SP -= 32u;
        pm.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        pm.WriteU32(c.SP + 20u, c.S1);
        c.V0 = 0x800F0000u;
        c.V0 = pm.ReadU32(c.V0 - 12104u);
        pm.WriteU32(c.SP + 24u, c.RA);
        c.S1 = c.A1;
        c.RA = 2148276136u;
        Dispatcher.Call(c, m, c.V0);
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 1u;
            c.V1 = 1u;
            pm.WriteU8(c.S0 + 70u, (byte)c.V1);
            c.V1 = 0x800C0000u;
            c.V1 = c.V1 + 6124u;
            pm.WriteU32(c.S0 + 20u, c.V1);
            c.V1 = 0x800C0000u;
            c.V1 = c.V1 + 6152u;
            pm.WriteU32(c.S0 + 32u, c.S1);
            pm.WriteU32(c.S0 + 24u, c.V1);
        }
        c.RA = pm.ReadU32(c.SP + 24u);
        c.S1 = pm.ReadU32(c.SP + 20u);
        c.S0 = pm.ReadU32(c.SP + 16u);
        c.SP += 32u;
    }

    /// <summary>
    /// Copies the word at +32 to +44 and sets bytes +54 and +55 to 6 and 77; it keeps no frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    // Starts at 0x800C17EC; Ghidra: FUN_800c17ec
    public static void func_800C17EC(CpuContext c, IMemory m)
    {
        var pm = (PSMemory)m;
        c.V1 = pm.ReadU32(c.A0 + 32u);
        c.V0 = 77u;
        pm.WriteU8(c.A0 + 55u, (byte)c.V0);
        c.V0 = 6u;
        pm.WriteU8(c.A0 + 54u, (byte)c.V0);
        pm.WriteU32(c.A0 + 44u, c.V1);
    }
}
