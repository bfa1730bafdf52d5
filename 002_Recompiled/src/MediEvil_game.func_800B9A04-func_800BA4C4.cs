/*
 * Drives sector reads from the CD drive through the LibCd wrappers and keeps their progress in one
 * shared record at the base constant minus 14012; alongside sit an eight-slot callback table and
 * small string and byte-transfer helpers. cd_read_retry_game prepares a read: it detaches
 * callbacks, optionally seeks and sets the mode, stores the expected position, rewinds the
 * destination and remaining count, and starts the drive. cb_read_game then handles each ready
 * event by copying the sector and, on the plain path, advancing the pointer, count and position;
 * func_800B9E8C holds the same bookkeeping for the CdGetSector2 path chosen by bit 0 of the word
 * at base minus 19624. A read completes when no sectors remain or after 1200 VSync counts. On
 * completion the saved callbacks are restored, command 9 is issued, the done flag is set, and the
 * callback at base minus 19628 is called if present.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Sdk;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Clears the eight-word callback table at base minus 14076 and its run counter, and stores 256
    /// through the pointer held at base minus 14040. It then registers an address with
    /// func_800A9220 and returns another fixed address in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9A04(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24U;
        c.A0 = 2148466688U;
        c.A0 = c.A0 - 14076U;
        c.V1 = 2148466688U;
        c.V1 = p.ReadU32(c.V1 - 14040U);
        c.V0 = 256U;
        p.WriteU32(c.SP + 16U, c.RA);
        // The word at base minus 14040 is itself a pointer; 256 goes to wherever it points, not
        // into that word.
        p.WriteU32(c.V1, c.V0);
        c.At = 2148466688U;
        p.WriteU32(c.At - 14044U, 0U);
        // Eight words from A0: every slot is zeroed before anything can be dispatched from the
        // table.
        c.A1 = 8U;
        c.RA = 2148244020U;
        func_800B9AF4(c, m);
        c.A1 = 2148270080U;
        c.A1 = c.A1 - 26020U;
        c.A0 = 0U;
        c.RA = 2148244036U;
        func_800A9220(c, m);
        c.V0 = 2148270080U;
        c.V0 = c.V0 - 25912U;
        c.RA = p.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }

    /// <summary>
    /// Runs the callback table: bumps the counter at base minus 14044, then walks all eight slots
    /// in order and calls each nonzero word through Dispatcher.Call, skipping empty slots.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9A5C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = 2148466688U;
        c.V0 = p.ReadU32(c.V0 - 14044U);
        c.SP = c.SP - 32U;
        // S0 and S1 are callee-saved, so they are kept on the stack and stay valid across the
        // dispatched calls.
        p.WriteU32(c.SP + 20U, c.S1);
        c.S1 = 0U;
        p.WriteU32(c.SP + 16U, c.S0);
        c.S0 = 2148466688U;
        c.S0 = c.S0 - 14076U;
        p.WriteU32(c.SP + 24U, c.RA);
        c.V0 = c.V0 + 1U;
        c.At = 2148466688U;
        p.WriteU32(c.At - 14044U, c.V0);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU32(c.S0);
            if (c.V0 != 0U)
            {
                c.RA = 2148244132U;
                Dispatcher.Call(c, m, c.V0);
            }

            c.S1 = c.S1 + 1U;
            // Signed count check: S1 reaches 1..8 after each slot, so the loop ends after the
            // eighth slot at byte offset 28.
            c.V0 = (uint)((int)(c.S1) < 8 ? 1 : 0);
            if (c.V0 == 0U) break;
            c.S0 = c.S0 + 4U;
        }

        c.S0 = c.S0 + 4U;
        c.RA = p.ReadU32(c.SP + 24U);
        c.S1 = p.ReadU32(c.SP + 20U);
        c.S0 = p.ReadU32(c.SP + 16U);
        c.SP = c.SP + 32U;
    }

    /// <summary>
    /// Installs A1 into slot A0 of the callback table at a byte offset of A0 times 4, so slot 3
    /// lands at base minus 14064. The store is skipped when the slot already holds A1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9AC8(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.V0 = 2148466688U;
        c.V0 = c.V0 - 14076U;
        c.A0 = c.A0 << 2;
        c.A0 = c.A0 + c.V0;
        c.V0 = p.ReadU32(c.A0);
        if (c.A1 != c.V0)
        {
            p.WriteU32(c.A0, c.A1);
        }
    }

    /// <summary>
    /// Zeroes A1 consecutive words from A0; afterwards A0 points one word past the last cleared
    /// word and V0 is all ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9AF4(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        if (c.A1 == 0U)
        {
            c.V0 = c.A1 - 1U;
            return;
        }

        // V0 counts down from A1-1 and stops once it wraps to all ones: for A1 = 8 it runs 7..0
        // and then wraps, giving eight stores.
        c.V0 = c.A1 - 1U;
        c.V1 = 4294967295U;
        while (true)
        {
            Interrupts.Poll(c, m);
            p.WriteU32(c.A0, 0U);
            c.V0 = c.V0 - 1U;
            if (c.V0 == c.V1) break;
            c.A0 = c.A0 + 4U;
        }

        c.A0 = c.A0 + 4U;
    }

    /// <summary>
    /// Walks a zero-terminated byte string at A0, using a fixed default string when A0 is null.
    /// Each byte is handed to func_800C1994, and func_800C1A90 is called once after the terminator.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9B24(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24U;
        p.WriteU32(c.SP + 16U, c.S0);
        c.S0 = c.A0;
        if (c.S0 != 0U)
        {
            p.WriteU32(c.SP + 20U, c.RA);
            goto L1;
        }

        p.WriteU32(c.SP + 20U, c.RA);
        c.S0 = 2148270080U;
        c.S0 = c.S0 + 30896U;
        goto L1;
        L0:
        Interrupts.Poll(c, m);
        // Moving the byte into the top of the word and back with an arithmetic shift sign-extends
        // it, so bytes 128..255 arrive as negative values.
        c.A0 = (uint)((int)(c.A0) >> 24);
        c.RA = 2148244300U;
        func_800C1994(c, m);
        L1:
        c.A0 = p.ReadU8(c.S0);
        // The shifted form serves only the zero test; a zero byte ends the walk.
        c.A0 = c.A0 << 24;
        if (c.A0 != 0U)
        {
            c.S0 = c.S0 + 1U;
            goto L0;
        }

        c.S0 = c.S0 + 1U;
        c.RA = 2148244328U;
        func_800C1A90(c, m);
        c.RA = p.ReadU32(c.SP + 20U);
        c.S0 = p.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }

    /// <summary>
    /// Jumps to the fixed address 192 with T1 set to 10 as a selector for the target. RA is left as
    /// is, so the target returns straight to this function's caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9B84(CpuContext c, IMemory m)
    {
        c.T2 = 192U;
        c.T1 = 10U;
        Dispatcher.Call(c, m, c.T2);
    }

    /// <summary>
    /// Copies the zero-terminated string at A1 to A0, terminator included, and returns the original
    /// destination in V0. A null destination or a null source copies nothing and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9B94(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        if (c.A0 == 0U)
        {
            c.V0 = 0U;
            return;
        }

        c.V0 = 0U;
        if (c.A1 == 0U)
        {
            c.V1 = c.A0;
            return;
        }

        c.V1 = c.A0;
        // The first byte is copied before the loop so an empty source still writes its terminator;
        // a source of "ab" writes 'a', 'b', 0.
        c.V0 = p.ReadU8(c.A1);
        c.A1 = c.A1 + 1U;
        c.A0 = c.V1 + 1U;
        if (c.V0 == 0U)
        {
            p.WriteU8(c.V1, (byte)(c.V0));
        }
        else
        {
            p.WriteU8(c.V1, (byte)(c.V0));
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = p.ReadU8(c.A1);
                c.A1 = c.A1 + 1U;
                p.WriteU8(c.A0, (byte)(c.V0));
                if (c.V0 == 0U) break;
                c.A0 = c.A0 + 1U;
            }

            c.A0 = c.A0 + 1U;
        }

        c.V0 = c.V1;
    }

    /// <summary>
    /// Reinstates the sync callback saved at record offset 40, then clears the done flag at offset
    /// 36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9BE4(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24U;
        p.WriteU32(c.SP + 16U, c.S0);
        c.S0 = 2148466688U;
        c.S0 = c.S0 - 13972U;
        p.WriteU32(c.SP + 20U, c.RA);
        c.A0 = p.ReadU32(c.S0);
        c.S0 = c.S0 - 40U;
        c.RA = 2148244484U;
        CdSyncCallback_game(c, m);
        p.WriteU32(c.S0 + 36U, 0U);
        c.RA = p.ReadU32(c.SP + 20U);
        c.S0 = p.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }

    /// <summary>
    /// Ready callback. A0 is the event code and A1 a result pointer, saved at offset 52. Record
    /// offsets: 0 sector count reloaded on each start, 4 buffer start, 8 current destination, 12
    /// mode byte, 16 words per sector, 20 remaining sectors (-1 marks failure), 24 last VSync
    /// count, 28 start VSync count, 32 expected position, 36 done flag, and 40/44/48 saved sync,
    /// ready and data callbacks.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void cb_read_game(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 48U;
        p.WriteU32(c.SP + 36U, c.S1);
        c.S1 = c.A1;
        c.V1 = 2148466688U;
        c.V1 = c.V1 - 14012U;
        c.A0 = c.A0 & 255U;
        c.V0 = 1U;
        p.WriteU32(c.SP + 40U, c.RA);
        p.WriteU32(c.SP + 32U, c.S0);
        p.WriteU32(c.V1 + 52U, c.S1);
        // Any event code other than 1 marks the read failed by storing -1 as the remaining count.
        if (c.A0 != c.V0)
        {
            c.V0 = 4294967295U;
            goto L0;
        }

        c.V0 = 4294967295U;
        c.V0 = p.ReadU32(c.V1 + 20U);
        // With no sectors remaining, only the timing and completion checks below run.
        if ((int)(c.V0) <= 0)
        {
            goto L1;
        }

        c.V1 = p.ReadU32(c.V1 + 16U);
        c.V0 = 512U;
        // Only at 512 words per sector is a 3-word header fetched first and its position checked
        // against offset 32; other sizes go straight to the data copy.
        if (c.V1 != c.V0)
        {
            goto L2;
        }

        c.V0 = 2148466688U;
        // Bit 0 selects CdGetSector2 with the data callback detached and CdDataSync waiting,
        // instead of plain CdGetSector.
        c.V0 = p.ReadU32(c.V0 - 19624U);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U)
        {
            goto L3;
        }

        c.A0 = c.SP + 16U;
        c.A0 = 0U;
        c.RA = 2148244616U;
        CdDataCallback_game(c, m);
        c.A0 = c.SP + 16U;
        c.A1 = 3U;
        c.RA = 2148244628U;
        CdGetSector2_game(c, m);
        c.A0 = 0U;
        c.RA = 2148244636U;
        CdDataSync_game(c, m);
        c.A0 = 2148270080U;
        c.A0 = c.A0 - 24948U;
        c.RA = 2148244648U;
        CdDataCallback_game(c, m);
        goto L4;
        L3:
        c.A0 = c.SP + 16U;
        c.A1 = 3U;
        c.RA = 2148244664U;
        CdGetSector_game(c, m);
        L4:
        c.A0 = c.SP + 16U;
        c.RA = 2148244672U;
        CdPosToInt_game(c, m);
        c.S0 = 2148466688U;
        c.S0 = c.S0 - 13980U;
        c.V1 = p.ReadU32(c.S0);
        // On a position mismatch the string at base plus 30912 is reported and offset 20 is set to
        // -1, since S0 minus 32 is the record start; the sector is still copied below.
        if (c.V0 == c.V1)
        {
            goto L2;
        }

        c.A0 = 2148270080U;
        c.A0 = c.A0 + 30912U;
        c.RA = 2148244708U;
        func_800B9B24(c, m);
        c.V1 = c.S0 - 32U;
        c.V0 = 4294967295U;
        p.WriteU32(c.V1 + 20U, c.V0);
        L2:
        c.V0 = 2148466688U;
        c.V0 = p.ReadU32(c.V0 - 19624U);
        c.V0 = c.V0 & 1U;
        // On this path no pointer, count or position bookkeeping is done here.
        if (c.V0 != 0U)
        {
            c.V0 = 2148466688U;
            c.V0 = c.V0 - 14004U;
            c.A0 = p.ReadU32(c.V0);
            c.A1 = p.ReadU32(c.V0 + 8U);
            c.RA = 2148244768U;
            CdGetSector2_game(c, m);
            goto L1;
        }

        c.S0 = 2148466688U;
        c.S0 = c.S0 - 14004U;
        c.A0 = p.ReadU32(c.S0);
        c.A1 = p.ReadU32(c.S0 + 8U);
        c.RA = 2148244800U;
        CdGetSector_game(c, m);
        c.A0 = c.S0 - 8U;
        c.V0 = p.ReadU32(c.S0 + 8U);
        c.V1 = p.ReadU32(c.S0);
        // Advances the destination by words times 4 bytes, so 512 words gives 2048. One fewer
        // sector then remains and the expected position moves on by one.
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.A0 + 8U, c.V1);
        c.V0 = p.ReadU32(c.A0 + 20U);
        c.V0 = c.V0 - 1U;
        p.WriteU32(c.A0 + 20U, c.V0);
        c.V0 = p.ReadU32(c.A0 + 32U);
        c.V0 = c.V0 + 1U;
        p.WriteU32(c.A0 + 32U, c.V0);
        goto L1;
        L0:
        p.WriteU32(c.V1 + 20U, c.V0);
        L1:
        c.A0 = 4294967295U;
        c.RA = 2148244872U;
        VSync_game(c, m);
        c.S0 = 2148466688U;
        c.S0 = c.S0 - 14012U;
        p.WriteU32(c.S0 + 24U, c.V0);
        c.V0 = p.ReadU32(c.S0 + 20U);
        // A negative count means failure; cd_read_retry_game(1) restarts with the full seek and
        // mode setup.
        if ((int)(c.V0) >= 0)
        {
            goto L5;
        }

        c.A0 = 1U;
        c.RA = 2148244908U;
        cd_read_retry_game(c, m);
        L5:
        c.A0 = 4294967295U;
        c.RA = 2148244916U;
        VSync_game(c, m);
        c.V1 = p.ReadU32(c.S0 + 28U);
        // A signed timeout check: with a start time of 5000 the limit is 6200, so a count of 6201
        // marks the read failed.
        c.V1 = c.V1 + 1200U;
        c.V1 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
        if (c.V1 == 0U)
        {
            goto L6;
        }

        c.V0 = 4294967295U;
        p.WriteU32(c.S0 + 20U, c.V0);
        L6:
        c.V0 = p.ReadU32(c.S0 + 20U);
        // With a nonzero count, including -1, the read completes only if a fresh VSync reading is
        // past the 1200-count limit; otherwise the handler returns and waits for the next event.
        if (c.V0 != 0U)
        {
            c.A0 = 4294967295U;
            c.RA = 2148244968U;
            VSync_game(c, m);
            c.V1 = p.ReadU32(c.S0 + 28U);
            c.V1 = c.V1 + 1200U;
            c.V1 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
            if (c.V1 == 0U)
            {
                goto L7;
            }
        }

        // Completion restores the saved ready callback, and the data callback on the bit-0 path.
        // It then installs a fixed sync callback, issues command 9 and sets the done flag.
        c.A0 = p.ReadU32(c.S0 + 44U);
        c.RA = 2148245004U;
        CdReadyCallback_game(c, m);
        c.V0 = 2148466688U;
        c.V0 = p.ReadU32(c.V0 - 19624U);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U)
        {
            goto L8;
        }

        c.A0 = p.ReadU32(c.S0 + 48U);
        c.RA = 2148245040U;
        CdDataCallback_game(c, m);
        L8:
        c.A0 = 2148270080U;
        c.A0 = c.A0 - 25628U;
        c.RA = 2148245052U;
        CdSyncCallback_game(c, m);
        c.A0 = 9U;
        c.A1 = 0U;
        c.RA = 2148245064U;
        CdControlF_game(c, m);
        c.V1 = 2148466688U;
        c.V1 = p.ReadU32(c.V1 - 19628U);
        c.V0 = 1U;
        p.WriteU32(c.S0 + 36U, c.V0);
        // The optional completion callback receives 2 when no sectors remain and 5 otherwise, plus
        // the result pointer saved on entry.
        if (c.V1 == 0U)
        {
            goto L7;
        }

        c.V0 = p.ReadU32(c.S0 + 20U);
        if (c.V0 != 0U)
        {
            c.A0 = 5U;
            goto L9;
        }

        c.A0 = 5U;
        c.A0 = 2U;
        L9:
        c.A1 = c.S1;
        c.RA = 2148245112U;
        Dispatcher.Call(c, m, c.V1);
        L7:
        c.RA = p.ReadU32(c.SP + 40U);
        c.S1 = p.ReadU32(c.SP + 36U);
        c.S0 = p.ReadU32(c.SP + 32U);
        c.SP = c.SP + 48U;
    }

    /// <summary>
    /// Does one sector's bookkeeping for the CdGetSector2 path: the same advance as cb_read_game's
    /// plain path. When the count reaches zero it runs the same completion, passing 2 and the
    /// result pointer from offset 52.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B9E8C(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 24U;
        p.WriteU32(c.SP + 16U, c.S0);
        c.S0 = 2148466688U;
        c.S0 = c.S0 - 14012U;
        p.WriteU32(c.SP + 20U, c.RA);
        c.V0 = p.ReadU32(c.S0 + 16U);
        c.V1 = p.ReadU32(c.S0 + 8U);
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        p.WriteU32(c.S0 + 8U, c.V1);
        c.V0 = p.ReadU32(c.S0 + 20U);
        c.V0 = c.V0 - 1U;
        p.WriteU32(c.S0 + 20U, c.V0);
        c.V0 = p.ReadU32(c.S0 + 32U);
        c.V0 = c.V0 + 1U;
        p.WriteU32(c.S0 + 32U, c.V0);
        c.V0 = p.ReadU32(c.S0 + 20U);
        // Any nonzero remaining count returns without completing.
        if (c.V0 != 0U)
        {
            goto L1;
        }

        c.A0 = p.ReadU32(c.S0 + 44U);
        c.RA = 2148245232U;
        CdReadyCallback_game(c, m);
        c.V0 = 2148466688U;
        c.V0 = p.ReadU32(c.V0 - 19624U);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U)
        {
            goto L2;
        }

        c.A0 = p.ReadU32(c.S0 + 48U);
        c.RA = 2148245268U;
        CdDataCallback_game(c, m);
        L2:
        c.A0 = 2148270080U;
        c.A0 = c.A0 - 25628U;
        c.RA = 2148245280U;
        CdSyncCallback_game(c, m);
        c.A0 = 9U;
        c.A1 = 0U;
        c.RA = 2148245292U;
        CdControlF_game(c, m);
        c.V1 = 2148466688U;
        c.V1 = p.ReadU32(c.V1 - 19628U);
        c.V0 = 1U;
        p.WriteU32(c.S0 + 36U, c.V0);
        if (c.V1 == 0U)
        {
            goto L1;
        }

        c.A1 = p.ReadU32(c.S0 + 52U);
        c.A0 = 2U;
        c.RA = 2148245324U;
        Dispatcher.Call(c, m, c.V1);
        L1:
        c.RA = p.ReadU32(c.SP + 20U);
        c.S0 = p.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }

    /// <summary>
    /// Starts the read described by the record; a nonzero A0 forces the seek and mode command. All
    /// CD callbacks are detached first so none runs during setup. V0 returns the reloaded remaining
    /// count, or -1 when the status check or a control command fails.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void cd_read_retry_game(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 40U;
        p.WriteU32(c.SP + 32U, c.S2);
        c.S2 = c.A0;
        c.A0 = 0U;
        p.WriteU32(c.SP + 36U, c.RA);
        p.WriteU32(c.SP + 28U, c.S1);
        p.WriteU32(c.SP + 24U, c.S0);
        c.RA = 2148245372U;
        CdSyncCallback_game(c, m);
        c.A0 = 0U;
        c.RA = 2148245380U;
        CdReadyCallback_game(c, m);
        c.V0 = 2148466688U;
        c.V0 = p.ReadU32(c.V0 - 19624U);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U)
        {
            goto L1;
        }

        c.A0 = 0U;
        c.RA = 2148245412U;
        CdDataCallback_game(c, m);
        L1:
        c.RA = 2148245420U;
        CdStatus_game(c, m);
        // With status bit 16 set, no read starts. The string at base plus 30936 is reported only
        // when the low six VSync bits are zero, once per 64 counts. Then command 1 is issued, the
        // start time is reset, and the count is left at -1.
        c.V0 = c.V0 & 16U;
        if (c.V0 == 0U)
        {
            goto L2;
        }

        c.A0 = 4294967295U;
        c.RA = 2148245440U;
        VSync_game(c, m);
        c.V0 = c.V0 & 63U;
        if (c.V0 == 0U)
        {
            goto L3;
        }

        c.A0 = 1U;
        goto L4;
        L3:
        c.A0 = 1U;
        c.A0 = 2148270080U;
        c.A0 = c.A0 + 30936U;
        c.RA = 2148245464U;
        func_800B9B24(c, m);
        c.A0 = 1U;
        L4:
        c.A1 = 0U;
        c.RA = 2148245476U;
        CdControlF_game(c, m);
        c.A0 = 4294967295U;
        c.RA = 2148245484U;
        VSync_game(c, m);
        c.V1 = 2148466688U;
        c.V1 = c.V1 - 14012U;
        p.WriteU32(c.V1 + 28U, c.V0);
        c.V0 = 4294967295U;
        p.WriteU32(c.V1 + 20U, c.V0);
        c.V0 = p.ReadU32(c.V1 + 20U);
        goto L5;
        L2:
        if (c.S2 == 0U)
        {
            goto L6;
        }

        c.A0 = 2148270080U;
        c.A0 = c.A0 + 30960U;
        c.RA = 2148245536U;
        func_800B9B24(c, m);
        c.A0 = 9U;
        c.A1 = 0U;
        c.A2 = 0U;
        c.RA = 2148245552U;
        CdControl_game(c, m);
        c.RA = 2148245560U;
        func_800AB000(c, m);
        c.A0 = 2U;
        c.A1 = c.V0;
        c.A2 = 0U;
        c.RA = 2148245576U;
        CdControl_game(c, m);
        if (c.V0 == 0U)
        {
            goto L0;
        }

        L6:
        c.RA = 2148245592U;
        func_800AB00C(c, m);
        c.S1 = 2148466688U;
        c.S1 = c.S1 - 14000U;
        c.S0 = p.ReadU32(c.S1);
        // The mode byte goes on the stack because command 14 takes a pointer to its parameter.
        p.WriteU8(c.SP + 16U, (byte)(c.S0));
        c.S0 = c.S0 & 255U;
        c.RA = 2148245620U;
        CdMode_game(c, m);
        // Command 14 is sent when CdMode differs from the wanted byte, or on a forced restart;
        // otherwise it is skipped.
        if (c.S0 != c.V0)
        {
            c.A0 = 14U;
            goto L7;
        }

        c.A0 = 14U;
        if (c.S2 == 0U)
        {
            goto L8;
        }

        L7:
        c.A1 = c.SP + 16U;
        c.A2 = 0U;
        c.RA = 2148245648U;
        CdControl_game(c, m);
        if (c.V0 != 0U)
        {
            goto L8;
        }

        L0:
        c.V0 = 2148466688U;
        c.V0 = c.V0 - 14012U;
        c.V1 = 4294967295U;
        p.WriteU32(c.V0 + 20U, c.V1);
        c.V0 = p.ReadU32(c.V0 + 20U);
        goto L5;
        L8:
        c.RA = 2148245692U;
        // The address from func_800AB000, converted by CdPosToInt, becomes the expected position
        // that each sector header is checked against.
        func_800AB000(c, m);
        c.A0 = c.V0;
        c.RA = 2148245700U;
        CdPosToInt_game(c, m);
        c.A0 = 2148270080U;
        c.A0 = c.A0 - 25576U;
        c.S0 = 2148466688U;
        c.S0 = c.S0 - 14012U;
        p.WriteU32(c.S0 + 32U, c.V0);
        c.RA = 2148245724U;
        CdReadyCallback_game(c, m);
        c.V0 = 2148466688U;
        c.V0 = p.ReadU32(c.V0 - 19624U);
        c.V0 = c.V0 & 1U;
        if (c.V0 == 0U)
        {
            goto L9;
        }

        c.A0 = 6U;
        // On the bit-0 path a fixed data callback is also installed; A0 ends as 6 for the command
        // below either way.
        c.A0 = 2148270080U;
        c.A0 = c.A0 - 24948U;
        c.RA = 2148245760U;
        CdDataCallback_game(c, m);
        c.A0 = 6U;
        goto L10;
        L9:
        c.A0 = 6U;
        L10:
        c.V0 = p.ReadU32(c.S0 + 4U);
        c.A1 = 0U;
        p.WriteU32(c.S0 + 8U, c.V0);
        c.RA = 2148245780U;
        CdControlF_game(c, m);
        c.V0 = p.ReadU32(c.S0);
        c.A0 = 4294967295U;
        p.WriteU32(c.S0 + 20U, c.V0);
        c.RA = 2148245796U;
        VSync_game(c, m);
        // Offset 24 gets the launch time, while the 1200-count timeout measures from offset 28.
        p.WriteU32(c.S0 + 24U, c.V0);
        c.V0 = p.ReadU32(c.S0 + 20U);
        L5:
        c.RA = p.ReadU32(c.SP + 36U);
        c.S2 = p.ReadU32(c.SP + 32U);
        c.S1 = p.ReadU32(c.SP + 28U);
        c.S0 = p.ReadU32(c.SP + 24U);
        c.SP = c.SP + 40U;
    }

    /// <summary>
    /// Passes straight through to LibCd.CdRead with the registers as they stand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdRead_game(CpuContext c, IMemory m)
    {
        LibCd.CdRead(c, m);
    }

    /// <summary>
    /// Passes straight through to LibCd.CdReadSync with the registers as they stand.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void CdReadSync_game(CpuContext c, IMemory m)
    {
        LibCd.CdReadSync(c, m);
    }

    /// <summary>
    /// Moves A2 bytes in pieces of at most 32768 through func_800C1ACC(0, A0, piece, pointer), with
    /// the pointer starting at A1 and advancing by each result. Returns the total, stopping early
    /// on a short result; returns -1 if a call returns -1, and 0 for a length of 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BA3E4(CpuContext c, IMemory m)
    {
        PSMemory p = (PSMemory)m;
        c.SP = c.SP - 48U;
        p.WriteU32(c.SP + 32U, c.S4);
        c.S4 = c.A0;
        p.WriteU32(c.SP + 28U, c.S3);
        c.S3 = c.A1;
        p.WriteU32(c.SP + 16U, c.S0);
        c.S0 = c.A2;
        p.WriteU32(c.SP + 24U, c.S2);
        c.S2 = 0U;
        p.WriteU32(c.SP + 44U, c.RA);
        p.WriteU32(c.SP + 40U, c.S6);
        p.WriteU32(c.SP + 36U, c.S5);
        if (c.S0 == 0U)
        {
            p.WriteU32(c.SP + 20U, c.S1);
        }
        else
        {
            p.WriteU32(c.SP + 20U, c.S1);
            c.S6 = 32768U;
            c.S5 = 4294967295U;
            // An unsigned compare caps the piece size: 70000 bytes go as 32768, 32768 and 4464
            // when each call moves its full piece.
            c.V0 = (uint)(c.S6 < c.S0 ? 1 : 0);
            while (true)
            {
                Interrupts.Poll(c, m);
                if (c.V0 == 0U)
                {
                    c.S1 = c.S0;
                }
                else
                {
                    c.S1 = c.S0;
                    c.S1 = 32768U;
                }

                c.A0 = 0U;
                c.A1 = c.S4;
                c.A2 = c.S1;
                c.A3 = c.S3;
                c.RA = 2148246600U;
                func_800C1ACC(c, m);
                if (c.V0 != c.S5)
                {
                    c.S2 = c.S2 + c.V0;
                }
                else
                {
                    c.S2 = c.S2 + c.V0;
                    c.V0 = 4294967295U;
                    goto L1;
                }

                c.S3 = c.S3 + c.V0;
                c.S0 = c.S0 - c.V0;
                // A result smaller than the piece ends the loop with the total so far.
                c.V0 = (uint)((int)(c.V0) < (int)(c.S1) ? 1 : 0);
                if (c.V0 != 0U)
                {
                    goto L0;
                }

                if (c.S0 == 0U)
                {
                    break;
                }

                c.V0 = (uint)(c.S6 < c.S0 ? 1 : 0);
            }

            c.V0 = (uint)(c.S6 < c.S0 ? 1 : 0);
        }

        L0:
        c.V0 = c.S2;
        L1:
        c.RA = p.ReadU32(c.SP + 44U);
        c.S6 = p.ReadU32(c.SP + 40U);
        c.S5 = p.ReadU32(c.SP + 36U);
        c.S4 = p.ReadU32(c.SP + 32U);
        c.S3 = p.ReadU32(c.SP + 28U);
        c.S2 = p.ReadU32(c.SP + 24U);
        c.S1 = p.ReadU32(c.SP + 20U);
        c.S0 = p.ReadU32(c.SP + 16U);
        c.SP = c.SP + 48U;
    }

    /// <summary>
    /// Shifts A0 and A1 up into A1 and A2 and calls Bios.Break. Returns the V1 it leaves when V0 is
    /// zero, and -1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BA4A4(CpuContext c, IMemory m)
    {
        c.A2 = c.A1;
        c.A1 = c.A0;
        Bios.Break(c, m);
        if (c.V0 == 0U)
        {
            c.V0 = c.V1;
        }
        else
        {
            c.V0 = c.V1;
            c.V0 = 4294967295U;
        }
    }

    /// <summary>
    /// Moves A0 into A1 and calls Bios.Break, leaving its V0 as the result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BA4C4(CpuContext c, IMemory m)
    {
        c.A1 = c.A0;
        Bios.Break(c, m);
    }
}
