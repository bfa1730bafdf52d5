/*
 * Runs a ring of up to 64 queued calls and the busy waits around it, using fixed words just below
 * 0x801D0000; below, [X] means the word reached through the pointer stored at 0x801D0000 + X.
 * Entries run from the index at -0x23FC up to the index at -0x2400, and each entry is 96 bytes
 * starting at 0x801D0FE0. func_801B45D0 empties the ring and rewrites the status words,
 * func_801B4370 runs entries while bit 0x01000000 of [-0x2414] stays clear, and func_801B4720
 * either drains the ring or makes one pass and reports the pending count. The wait loops here and
 * in LoadImage2 and StoreImage_que need a budget set first (func_801B485C or its inline copy),
 * then call gpu_sync_main on each spin. On timeout, gpu_sync_main resets the ring and returns -1.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_main
{
    /// <summary>
    /// Returns 1 at once when bit 0x01000000 of [-0x2414] is set. Otherwise it runs entries until
    /// the ring is empty or that bit becomes set, and returns the count still pending, (end -
    /// start) &amp; 63; with end 3 and start 60 that is (3 - 60) &amp; 63 = 7. The first
    /// func_801B52CC call gets 0, and its V0 result is parked at -0x23F4 and passed back as A0 to
    /// the second call after the loop, so the two calls bracket the draining.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B4370(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2414u);
        // 32-byte frame: RA, S1 and S0 are saved at +24, +20 and +16 and restored before returning
        // on both paths.
        c.SP = c.SP - 32u;
        a.WriteU32((c.SP + 24u), c.RA);
        a.WriteU32((c.SP + 20u), c.S1);
        a.WriteU32((c.SP + 16u), c.S0);
        c.V0 = a.ReadU32(c.V0);
        c.S0 = 0x0100_0000u;
        c.V0 = c.V0 & c.S0;
        // With bit 0x01000000 of [-0x2414] set, nothing is run and V0 = 1 is the result.
        if (c.V0 != 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.A0 = 0u;
            c.RA = 0x801B_43A4u;
            func_801B52CC(c, m);
            c.A0 = 0x801D_0000u;
            c.A0 = a.ReadU32(c.A0 - 0x2400u);
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x23FCu);
            c.At = 0x801D_0000u;
            // Equal indices mean the ring is empty, so the loop is skipped, but the closing
            // func_801B52CC call and the callback check below still run.
            if (c.A0 == c.V1)
            {
                a.WriteU32((c.At - 0x23F4u), c.V0);
            }
            else
            {
                a.WriteU32((c.At - 0x23F4u), c.V0);
                c.V0 = 0x801D_0000u;
                c.V0 = a.ReadU32(c.V0 - 0x2414u);
                c.V0 = a.ReadU32(c.V0);
                c.V0 = c.V0 & c.S0;
                if (c.V0 == 0u)
                {
                    c.S1 = 0x0400_0000u;
                    c.S0 = 0x0100_0000u;
                    // Each pass runs one entry; the test at the bottom also ends the loop when bit
                    // 0x01000000 of [-0x2414] becomes set between entries.
                    do
                    {
                        // Poll gives pending interrupt handling a chance to run inside this busy
                        // section, so the memory the loop watches can change.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = 0x801D_0000u;
                        c.V0 = a.ReadU32(c.V0 - 0x23FCu);
                        c.V1 = 0x801D_0000u;
                        c.V1 = a.ReadU32(c.V1 - 0x2400u);
                        c.V0 = c.V0 + 1u;
                        c.V0 = c.V0 & 0x0000_003Fu;
                        // When the entry about to run is the last one ((start + 1) & 63 == end),
                        // func_801B51B0(2, 0) is called first; with start 63 and end 0, 64 & 63 =
                        // 0 matches.
                        if (c.V0 == c.V1)
                        {
                            c.V0 = 0x801D_0000u;
                            // -0x251C is also the one-shot callback pointer checked after the
                            // loop; while it is nonzero, the func_801B51B0 call is skipped.
                            c.V0 = a.ReadU32(c.V0 - 0x251Cu);
                            if (c.V0 != 0u)
                            {
                                c.A0 = 2u;
                            }
                            else
                            {
                                c.A0 = 2u;
                                c.A1 = 0u;
                                c.RA = 0x801B_4424u;
                                func_801B51B0(c, m);
                            }
                        }
                        c.V1 = 0x801D_0000u;
                        c.V1 = a.ReadU32(c.V1 - 0x2420u);
                        c.V0 = a.ReadU32(c.V1);
                        c.V0 = c.V0 & c.S1;
                        // The entry does not run until bit 0x04000000 of [-0x2420] is set; the
                        // inner loop polls until then.
                        if (c.V0 != 0u)
                        {
                            c.A0 = 0x0400_0000u;
                        }
                        else
                        {
                            c.A0 = 0x0400_0000u;
                            do
                            {
                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1);
                                c.V0 = c.V0 & c.A0;
                            } while (c.V0 == 0u);
                        }
                        c.A1 = 0x801D_0000u;
                        c.A1 = a.ReadU32(c.A1 - 0x23FCu);
                        c.V1 = 0x801D_0000u;
                        c.V1 = a.ReadU32(c.V1 - 0x23FCu);
                        // The entry offset is index * 96, built as ((i << 1) + i) << 5. For index
                        // 2 that is 192, so the function pointer comes from 0x801D0000 + 0xC0 +
                        // 0x0FE0 = 0x801D10A0, the first argument from +4 and the second from +8.
                        // The index is read again from -0x23FC for each field.
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 5;
                        c.V1 = c.A1 << 1;
                        c.V1 = c.V1 + c.A1;
                        c.A0 = 0x801D_0000u;
                        c.A0 = c.A0 + c.V0;
                        c.A0 = a.ReadU32(c.A0 + 0x0FE4u);
                        c.A1 = 0x801D_0000u;
                        c.A1 = a.ReadU32(c.A1 - 0x23FCu);
                        c.V1 = c.V1 << 5;
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.V0 = c.V0 << 5;
                        c.A1 = 0x801D_0000u;
                        c.A1 = c.A1 + c.V0;
                        c.A1 = a.ReadU32(c.A1 + 0x0FE8u);
                        c.V0 = 0x801D_0000u;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32(c.V0 + 0x0FE0u);
                        c.RA = 0x801B_44C8u;
                        // jalr call
                        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        c.V0 = 0x801D_0000u;
                        c.V0 = a.ReadU32(c.V0 - 0x23FCu);
                        // The start index advances modulo 64 only after the call returns; 63 wraps
                        // to 0.
                        c.V0 = c.V0 + 1u;
                        c.V0 = c.V0 & 0x0000_003Fu;
                        c.At = 0x801D_0000u;
                        a.WriteU32((c.At - 0x23FCu), c.V0);
                        c.V1 = 0x801D_0000u;
                        c.V1 = a.ReadU32(c.V1 - 0x2400u);
                        c.V0 = 0x801D_0000u;
                        c.V0 = a.ReadU32(c.V0 - 0x23FCu);
                        // Stops once the start index has caught up with the end index.
                        if (c.V1 == c.V0) break;
                        c.V0 = 0x801D_0000u;
                        c.V0 = a.ReadU32(c.V0 - 0x2414u);
                        c.V0 = a.ReadU32(c.V0);
                        c.V0 = c.V0 & c.S0;
                    } while (c.V0 == 0u);
                }
            }
            c.A0 = 0x801D_0000u;
            c.A0 = a.ReadU32(c.A0 - 0x23F4u);
            c.RA = 0x801B_4530u;
            // Passes back the value saved at -0x23F4 by the first call.
            func_801B52CC(c, m);
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x2400u);
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x23FCu);
            // Once the ring is empty and bit 0x01000000 of [-0x2414] is clear, a one-shot callback
            // may run: its flag word is at -0x2520 and its function pointer at -0x251C.
            if (c.V1 == c.V0)
            {
                c.V0 = 0x801D_0000u;
                c.V0 = a.ReadU32(c.V0 - 0x2414u);
                c.V0 = a.ReadU32(c.V0);
                c.V1 = 0x0100_0000u;
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u)
                {
                    c.V1 = 0x801D_0000u;
                    c.V1 = c.V1 - 0x2520u;
                    c.V0 = a.ReadU32(c.V1);
                    if (c.V0 != 0u)
                    {
                        c.A0 = a.ReadU32(c.V1 + 0x0004u);
                        if (c.A0 == 0u)
                        {
                            c.V0 = c.V1 - 0x0008u;
                        }
                        else
                        {
                            c.V0 = c.V1 - 0x0008u;
                            // V0 is -0x2520 - 8, so this write clears the flag at -0x2520 itself
                            // before the call, and the callback fires once for each setting of the
                            // flag. If the pointer at -0x251C is zero, the flag stays set and
                            // nothing is called.
                            a.WriteU32((c.V0 + 0x0008u), 0u);
                            c.RA = 0x801B_45A0u;
                            // jalr call
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.A0);
                        }
                    }
                }
            }
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x2400u);
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x23FCu);
            // Pending count; it is 0 when the ring was fully drained.
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 & 0x0000_003Fu;
        }
        c.RA = a.ReadU32((c.SP + 24u));
        c.S1 = a.ReadU32((c.SP + 20u));
        c.S0 = a.ReadU32((c.SP + 16u));
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Empties the ring and, depending on A0 &amp; 7, rewrites the status words: modes 0 and 5 do a
    /// full reset, 1 and 3 a short reset, and 2, 4, 6 and 7 reset only the indices.
    /// func_801B52CC(0) runs first, and its result is kept at -0x23F0 for the closing call at
    /// L_done. When A0 &amp; 7 is 0, func_801B49D4 runs with the full A0 and its V0 is the result;
    /// otherwise the result is 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B45D0(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.SP = c.SP - 24u;
        a.WriteU32((c.SP + 16u), c.S0);
        // A0 is kept in S0 because the calls below overwrite A0.
        c.S0 = c.A0;
        a.WriteU32((c.SP + 20u), c.RA);
        c.A0 = 0u;
        c.RA = 0x801B_45E8u;
        func_801B52CC(c, m);
        c.At = 0x801D_0000u;
        // Both indices become 0 (the start index is read back to get the 0 stored at -0x2400),
        // which empties the ring whatever the mode.
        a.WriteU32((c.At - 0x23FCu), 0u);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x23FCu);
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23F0u), c.V0);
        c.V0 = 1u;
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x2400u), c.V1);
        // Trace: mode 1 takes the first branch and falls into L_soft_reset, mode 0 jumps to
        // L_full_reset, 3 jumps to L_soft_reset, 5 falls through into L_full_reset, and any other
        // value goes straight to L_done. The signed < 2 test only ever sees 0..7 here.
        c.V1 = c.S0 & 7u;
        if (c.V1 == c.V0)
        {
            c.V0 = (uint) ((int) c.V1 < 2 ? 1 : 0);
        }
        else
        {
            c.V0 = (uint) ((int) c.V1 < 2 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 3u;
            }
            else
            {
                c.V0 = 3u;
                if (c.V1 != 0u) goto L_done;
                goto L_full_reset;
            }
            if (c.V1 == c.V0)
            {
                c.V0 = 5u;
                goto L_soft_reset;
            }
            c.V0 = 5u;
            if (c.V1 != c.V0) goto L_done;
            // Full reset: writes 0x401 to [-0x2414], sets bit 0x800 in [-0x2404] and writes 0 to
            // [-0x2420]. It then calls func_801B4EB4 with (0x801D0ED8, 0, 0x100) and with
            // (0x801D0FE0, 0, 0x1800); 0x1800 = 6144 bytes is exactly 64 entries of 96 bytes, the
            // whole ring table.
            L_full_reset:
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x2414u);
            c.V0 = 0x0000_0401u;
            a.WriteU32(c.V1, c.V0);
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x2404u);
            c.A0 = 0x801D_0000u;
            c.A0 = c.A0 + 0x0ED8u;
            c.V0 = a.ReadU32(c.V1);
            c.A1 = 0u;
            c.V0 = c.V0 | 0x0000_0800u;
            a.WriteU32(c.V1, c.V0);
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x2420u);
            c.A2 = 0x100u;
            a.WriteU32(c.V0, 0u);
            c.RA = 0x801B_4684u;
            func_801B4EB4(c, m);
            c.A0 = 0x801D_0000u;
            c.A0 = c.A0 + 0x0FE0u;
            c.A1 = 0u;
            c.A2 = 0x1800u;
            c.RA = 0x801B_4698u;
            func_801B4EB4(c, m);
            goto L_done;
        }
        // Short reset: the same first two writes as the full reset, then 0x02000000 and after it
        // 0x01000000 written to [-0x2420] in that order; the tables are not touched.
        L_soft_reset:
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2414u);
        c.V0 = 0x0000_0401u;
        a.WriteU32(c.V1, c.V0);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2404u);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 0x0000_0800u;
        a.WriteU32(c.V1, c.V0);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2420u);
        c.V0 = 0x0200_0000u;
        a.WriteU32(c.V1, c.V0);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2420u);
        c.V0 = 0x0100_0000u;
        a.WriteU32(c.V1, c.V0);
        L_done:
        c.A0 = 0x801D_0000u;
        c.A0 = a.ReadU32(c.A0 - 0x23F0u);
        c.RA = 0x801B_46FCu;
        func_801B52CC(c, m);
        // Only an A0 whose low three bits are zero reaches func_801B49D4, for example 0 or 8; with
        // 8, that function's bit-3 test is taken.
        c.V0 = c.S0 & 7u;
        if (c.V0 != 0u)
        {
            c.V0 = 0u;
        }
        else
        {
            c.V0 = 0u;
            c.A0 = c.S0;
            c.RA = 0x801B_4710u;
            func_801B49D4(c, m);
        }
        c.RA = a.ReadU32((c.SP + 20u));
        c.S0 = a.ReadU32((c.SP + 16u));
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// With A0 == 0 it blocks: it sets a budget, calls func_801B4370 until the ring is empty, then
    /// waits until bit 0x01000000 of [-0x2414] is clear and bit 0x04000000 of [-0x2420] is set, and
    /// returns 0. It returns -1 as soon as gpu_sync_main reports a timeout. With A0 != 0 it makes
    /// at most one draining pass and returns without waiting.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B4720(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.SP = c.SP - 24u;
        a.WriteU32((c.SP + 20u), c.RA);
        if (c.A0 != 0u)
        {
            a.WriteU32((c.SP + 16u), c.S0);
        }
        else
        {
            a.WriteU32((c.SP + 16u), c.S0);
            c.RA = 0x801B_4738u;
            // The budget must be set before the first gpu_sync_main call, which compares against
            // it.
            func_801B485C(c, m);
            goto L_check_queue;
            L_drain_queue:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x801B_4748u;
            func_801B4370(c, m);
            c.RA = 0x801B_4750u;
            gpu_sync_main(c, m);
            // A nonzero result from gpu_sync_main means it timed out and has already reset the
            // ring, so -1 is returned.
            if (c.V0 != 0u)
            {
                c.V0 = 0xFFFF_FFFFu;
                goto L_exit;
            }
            c.V0 = 0xFFFF_FFFFu;
            L_check_queue:
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x2400u);
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x23FCu);
            if (c.V1 != c.V0) goto L_drain_queue;
            goto L_check_gpu;
            L_wait_gpu:
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.RA = 0x801B_4784u;
            gpu_sync_main(c, m);
            if (c.V0 != 0u)
            {
                c.V0 = 0xFFFF_FFFFu;
                goto L_exit;
            }
            c.V0 = 0xFFFF_FFFFu;
            L_check_gpu:
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x2414u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 0x0100_0000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u) goto L_wait_gpu;
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x2420u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 0x0400_0000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 == 0u)
            {
                c.V0 = 0u;
                goto L_wait_gpu;
            }
            c.V0 = 0u;
            goto L_exit;
        }
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2400u);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x23FCu);
        c.V0 = c.V0 - c.V1;
        // S0 holds the pending count measured before the single func_801B4370 call, and that
        // count, not the one after the call, is what gets returned.
        c.S0 = c.V0 & 0x0000_003Fu;
        if (c.S0 != 0u)
        {
            c.RA = 0x801B_4800u;
            func_801B4370(c, m);
        }
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2414u);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = 0x0100_0000u;
        c.V0 = c.V0 & c.V1;
        // The result is 0 only when nothing was pending, bit 0x01000000 of [-0x2414] is clear and
        // bit 0x04000000 of [-0x2420] is set. If nothing was pending but either bit differs, 1 is
        // returned so the result is still nonzero. With entries pending, the count is returned
        // either way.
        if (c.V0 == 0u)
        {
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x2420u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = 0x0400_0000u;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0u)
            {
                c.V0 = c.S0;
                goto L_exit;
            }
            c.V0 = c.S0;
        }
        if (c.S0 != 0u)
        {
            c.V0 = c.S0;
        }
        else
        {
            c.V0 = c.S0;
            c.V0 = 1u;
        }
        L_exit:
        c.RA = a.ReadU32((c.SP + 20u));
        c.S0 = a.ReadU32((c.SP + 16u));
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Starts a wait budget: the deadline at -0x23EC becomes VSync_main(-1) + 240 and the poll
    /// counter at -0x23E8 becomes 0. A VSync_main result of 1000 gives a deadline of 1240.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B485C(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.SP = c.SP - 24u;
        a.WriteU32((c.SP + 16u), c.RA);
        c.A0 = 0xFFFF_FFFFu;
        c.RA = 0x801B_486Cu;
        VSync_main(c, m);
        c.V0 = c.V0 + 0x0000_00F0u;
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23ECu), c.V0);
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23E8u), 0u);
        c.RA = a.ReadU32((c.SP + 16u));
        c.SP = c.SP + 24u;
        return;
    }

    /// <summary>
    /// Called once per spin of a wait loop; returns 0 while the budget lasts and -1 once it is
    /// spent. The budget ends when the deadline at -0x23EC is below VSync_main(-1) (signed
    /// compare), or when the counter at -0x23E8, checked before its increment, exceeds 0x000F0000,
    /// which first happens on the 983042nd call after the budget is set. Nothing here renews the
    /// deadline or counter, so later calls keep returning -1 until they are set again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gpu_sync_main(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.SP = c.SP - 32u;
        a.WriteU32((c.SP + 24u), c.RA);
        c.A0 = 0xFFFF_FFFFu;
        c.RA = 0x801B_48A0u;
        VSync_main(c, m);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x23ECu);
        c.V1 = (uint) ((int) c.V1 < (int) c.V0 ? 1 : 0);
        if (c.V1 == 0u)
        {
            c.V1 = 0x801D_0000u;
            c.V1 = c.V1 - 0x23E8u;
            c.V0 = a.ReadU32(c.V1);
            c.A0 = c.V0;
            c.V0 = c.V0 + 1u;
            a.WriteU32(c.V1, c.V0);
            c.V0 = 0x000F_0000u;
            c.V0 = (uint) ((int) c.V0 < (int) c.A0 ? 1 : 0);
            if (c.V0 == 0u) goto L_not_timed_out;
        }
        // func_801B5F90 gets A0 = 0x801C0158, A1 = the pending count, A2 = [-0x2420], A3 =
        // [-0x2414], and a fifth value [-0x241C] at SP+16, the stack slot the MIPS calling
        // convention uses for a fifth argument.
        c.A2 = 0x801D_0000u;
        c.A2 = a.ReadU32(c.A2 - 0x2420u);
        c.A0 = 0x801C_0000u;
        c.A0 = c.A0 + 0x0158u;
        c.V0 = a.ReadU32(c.A2);
        c.A1 = 0x801D_0000u;
        c.A1 = a.ReadU32(c.A1 - 0x2400u);
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x241Cu);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x23FCu);
        c.V0 = a.ReadU32(c.V0);
        c.A1 = c.A1 - c.V1;
        a.WriteU32((c.SP + 16u), c.V0);
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2414u);
        c.A2 = a.ReadU32(c.A2);
        c.A3 = a.ReadU32(c.V0);
        // The pending count is masked to 0..63, as in func_801B4370.
        c.A1 = c.A1 & 0x0000_003Fu;
        c.RA = 0x801B_4934u;
        func_801B5F90(c, m);
        c.A0 = 0u;
        c.RA = 0x801B_493Cu;
        func_801B52CC(c, m);
        c.At = 0x801D_0000u;
        // The ring reset matches func_801B45D0: both indices become 0, and the func_801B52CC(0)
        // result is kept at -0x23F0 for the call at the end. The status writes that follow are the
        // same as the short reset.
        a.WriteU32((c.At - 0x23FCu), 0u);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x23FCu);
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23F0u), c.V0);
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x2400u), c.V1);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2414u);
        c.V0 = 0x0000_0401u;
        a.WriteU32(c.V1, c.V0);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2404u);
        c.V0 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 0x0000_0800u;
        a.WriteU32(c.V1, c.V0);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2420u);
        c.V0 = 0x0200_0000u;
        a.WriteU32(c.V1, c.V0);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2420u);
        c.V0 = 0x0100_0000u;
        a.WriteU32(c.V1, c.V0);
        c.A0 = 0x801D_0000u;
        c.A0 = a.ReadU32(c.A0 - 0x23F0u);
        c.RA = 0x801B_49B8u;
        func_801B52CC(c, m);
        c.V0 = 0xFFFF_FFFFu;
        goto L_exit;
        L_not_timed_out:
        c.V0 = 0u;
        L_exit:
        c.RA = a.ReadU32((c.SP + 24u));
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Leaf with no stack frame. It writes 0x10000007 to [-0x2420], then tests the low 24 bits of
    /// [-0x2424]. If they are not 2, it writes (low 14 bits of the word then read from [-0x2420]) |
    /// 0xE1001000 to [-0x2424] and returns 0. If they are 2, it returns 2 after writing 0x09000001
    /// to [-0x2420] when A0 bit 3 (value 8) is set, and otherwise returns 1 with no further write.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801B49D4(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.V1 = 0x1000_0000u;
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2420u);
        c.V1 = c.V1 | 0x0000_0007u;
        a.WriteU32(c.V0, c.V1);
        c.A1 = 0x801D_0000u;
        c.A1 = a.ReadU32(c.A1 - 0x2424u);
        c.V1 = 0x00FF_0000u;
        c.V0 = a.ReadU32(c.A1);
        // 0x00FF0000 | 0xFFFF gives the 24-bit mask 0x00FFFFFF.
        c.V1 = c.V1 | 0x0000_FFFFu;
        c.V0 = c.V0 & c.V1;
        c.V1 = 0x0000_0002u;
        if (c.V0 == c.V1)
        {
            c.V1 = 0xE100_0000u;
        }
        else
        {
            c.V1 = 0xE100_0000u;
            c.V0 = 0x801D_0000u;
            c.V0 = a.ReadU32(c.V0 - 0x2420u);
            c.V0 = a.ReadU32(c.V0);
            c.V1 = c.V1 | 0x0000_1000u;
            c.V0 = c.V0 & 0x0000_3FFFu;
            c.V0 = c.V0 | c.V1;
            a.WriteU32(c.A1, c.V0);
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x2424u);
            c.V0 = 0u;
            c.V1 = a.ReadU32(c.V1);
            return;
        }
        c.V0 = c.A0 & 8u;
        if (c.V0 == 0u)
        {
            c.A0 = 0x0900_0000u;
        }
        else
        {
            c.A0 = 0x0900_0000u;
            c.A0 = c.A0 | 1u;
            c.V1 = 0x801D_0000u;
            c.V1 = a.ReadU32(c.V1 - 0x2420u);
            c.V0 = 2u;
            a.WriteU32(c.V1, c.A0);
            return;
        }
        c.V0 = 1u;
    }

    /// <summary>
    /// Keeps its A0 and A1 arguments in S0 and S1 across the calls. It passes 0x801C018C and A0 to
    /// checkRECT_main, sets the same budget as func_801B485C, then spins until bit 0x01000000 of
    /// [-0x2414] is clear and bit 0x04000000 of [-0x2420] is set, returning -1 if gpu_sync_main
    /// times out. After that it calls func_801B51B0(2, 0x801B4E8C), then the function whose pointer
    /// is at offset 0x20 of the table pointed to by the word at -0x2530, with the original A0 and
    /// A1, and returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadImage2(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.SP = c.SP - 32u;
        a.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        a.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A1;
        c.A0 = 0x801C_0000u;
        c.A0 = c.A0 + 0x018Cu;
        a.WriteU32((c.SP + 24u), c.RA);
        c.A1 = c.S0;
        c.RA = 0x801B_4A9Cu;
        checkRECT_main(c, m);
        c.A0 = 0xFFFF_FFFFu;
        c.RA = 0x801B_4AA4u;
        VSync_main(c, m);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2414u);
        // Inline copy of func_801B485C: deadline = VSync_main(-1) + 240 and counter = 0. The
        // status word is read before the jump so that the first check can use it.
        c.V0 = c.V0 + 0x0000_00F0u;
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23ECu), c.V0);
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23E8u), 0u);
        c.V0 = a.ReadU32(c.V1);
        c.V1 = 0x0100_0000u;
        // Jumping to L_check tests the bits once before any poll, so if they are already in the
        // required state, neither Poll nor gpu_sync_main is called.
        goto L_check;
        L_poll:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.RA = 0x801B_4AD4u;
        gpu_sync_main(c, m);
        if (c.V0 != 0u)
        {
            c.V0 = 0xFFFF_FFFFu;
            goto L_exit;
        }
        c.V0 = 0xFFFF_FFFFu;
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2414u);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = 0x0100_0000u;
        L_check:
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u) goto L_poll;
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2420u);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = 0x0400_0000u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L_poll;
        c.A1 = 0x801B_0000u;
        c.A1 = c.A1 + 0x4E8Cu;
        c.A0 = 2u;
        c.RA = 0x801B_4B2Cu;
        func_801B51B0(c, m);
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2530u);
        c.A0 = c.S0;
        c.V0 = a.ReadU32(c.V0 + 0x0020u);
        c.A1 = c.S1;
        c.RA = 0x801B_4B48u;
        // jalr call
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.V0 = 0u;
        L_exit:
        c.RA = a.ReadU32((c.SP + 24u));
        c.S1 = a.ReadU32((c.SP + 20u));
        c.S0 = a.ReadU32((c.SP + 16u));
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Same sequence as LoadImage2, except that checkRECT_main gets 0x801C00B0 and the final call
    /// goes through offset 0x1C of the table at -0x2530. Returns 0, or -1 on timeout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StoreImage_que(CpuContext c, IMemory m)
    {
        var a = (PSMemory) m;
        c.SP = c.SP - 32u;
        a.WriteU32((c.SP + 16u), c.S0);
        c.S0 = c.A0;
        a.WriteU32((c.SP + 20u), c.S1);
        c.S1 = c.A1;
        c.A0 = 0x801C_0000u;
        c.A0 = c.A0 + 0x00B0u;
        a.WriteU32((c.SP + 24u), c.RA);
        c.A1 = c.S0;
        c.RA = 0x801B_4B88u;
        checkRECT_main(c, m);
        c.A0 = 0xFFFF_FFFFu;
        c.RA = 0x801B_4B90u;
        VSync_main(c, m);
        c.V1 = 0x801D_0000u;
        c.V1 = a.ReadU32(c.V1 - 0x2414u);
        c.V0 = c.V0 + 0x0000_00F0u;
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23ECu), c.V0);
        c.At = 0x801D_0000u;
        a.WriteU32((c.At - 0x23E8u), 0u);
        c.V0 = a.ReadU32(c.V1);
        c.V1 = 0x0100_0000u;
        goto L_check;
        L_poll:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.RA = 0x801B_4BC0u;
        gpu_sync_main(c, m);
        if (c.V0 != 0u)
        {
            c.V0 = 0xFFFF_FFFFu;
            goto L_exit;
        }
        c.V0 = 0xFFFF_FFFFu;
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2414u);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = 0x0100_0000u;
        L_check:
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u) goto L_poll;
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2420u);
        c.V0 = a.ReadU32(c.V0);
        c.V1 = 0x0400_0000u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) goto L_poll;
        c.A1 = 0x801B_0000u;
        c.A1 = c.A1 + 0x4E8Cu;
        c.A0 = 2u;
        c.RA = 0x801B_4C18u;
        func_801B51B0(c, m);
        c.V0 = 0x801D_0000u;
        c.V0 = a.ReadU32(c.V0 - 0x2530u);
        c.A0 = c.S0;
        // Offset 0x1C is the slot just before the 0x20 that LoadImage2 uses.
        c.V0 = a.ReadU32(c.V0 + 0x001Cu);
        c.A1 = c.S1;
        c.RA = 0x801B_4C34u;
        // jalr call
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        c.V0 = 0u;
        L_exit:
        c.RA = a.ReadU32((c.SP + 24u));
        c.S1 = a.ReadU32((c.SP + 20u));
        c.S0 = a.ReadU32((c.SP + 16u));
        c.SP = c.SP + 32u;
        return;
    }

}
