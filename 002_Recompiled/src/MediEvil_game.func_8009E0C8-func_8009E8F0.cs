/*
 * Runs a ring of 64 deferred calls and waits on two status bits that are read through pointers
 * stored near base 2148401152. Each ring entry is 96 bytes in a table at 2148466688+7612 and holds
 * a function address and two arguments. func_8009E0C8 runs entries from the run index at base+4052
 * up to the end index at base+4048; it starts each entry only after bit 26 of the word behind
 * base+4016 is set, and stops early if bit 24 of the word behind base+4028 becomes set.
 * func_8009E478 and DrawOTag_que_game wait for the ring to empty and for the status to show bit 24
 * clear with bit 26 set; gpu_sync_game bounds those waits by a deadline and a call count that must
 * be set up first. func_8009E328, and gpu_sync_game's timeout path, reset both indices and the
 * status words, calling func_800A92F4 with 0 before the change and with its saved result after.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Runs pending ring entries and returns in V0 how many are still pending, computed as (end
        /// - run) &amp; 63. For end 5 and run 62 that gives 7: entries 62, 63, 0, 1, 2, 3 and 4. If
        /// bit 24 of the word behind base+4028 is already set, it returns 1 without touching the
        /// ring.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E0C8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // Loads the pointer stored at base+4028; bit 24 of the word it points to gates all
            // work in this method.
            c.V0 = 2148401152u;
            c.V0 = mem.ReadU32(c.V0 + 4028u);
            // The 32-byte frame keeps RA, S1 and S0, because the loop reuses S1 and S0 as bit
            // masks; all three are restored at the end.
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            c.V0 = mem.ReadU32(c.V0);
            c.S0 = 16777216u;
            c.V0 = c.V0 & c.S0;
            if (c.V0 != 0u)
            {
                // Bit 24 is already set, so nothing runs and V0 is 1.
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                // Calls func_800A92F4 with 0 and keeps its result at base+4060, so the same value
                // can be passed back to it after the ring has been processed.
                c.A0 = 0u;
                c.RA = 2148131068u;
                func_800A92F4(c, m);
                c.A0 = 2148401152u;
                c.A0 = mem.ReadU32(c.A0 + 4048u);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4052u);
                c.At = 2148401152u;
                mem.WriteU32(c.At + 4060u, c.V0);
                // Work is done only when the end index differs from the run index and bit 24 is
                // still clear.
                if (c.A0 != c.V1)
                {
                    c.V0 = 2148401152u;
                    c.V0 = mem.ReadU32(c.V0 + 4028u);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V0 = c.V0 & c.S0;
                    if (c.V0 == 0u)
                    {
                        // S1 and S0 now hold the bit 26 and bit 24 masks used by the loop.
                        c.S1 = 67108864u;
                        c.S0 = 16777216u;
                        do
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            // If the entry about to run is the last pending one ((run+1)&63 equals
                            // end) and the word at base+3764 is zero, func_800A9250 is called with
                            // 2 and 0 before that entry runs.
                            c.V0 = 2148401152u;
                            c.V0 = mem.ReadU32(c.V0 + 4052u);
                            c.V1 = 2148401152u;
                            c.V1 = mem.ReadU32(c.V1 + 4048u);
                            c.V0 = c.V0 + 1u;
                            c.V0 = c.V0 & 63u;
                            if (c.V0 == c.V1)
                            {
                                c.V0 = 2148401152u;
                                c.V0 = mem.ReadU32(c.V0 + 3764u);
                                c.A0 = 2u;
                                if (c.V0 == 0u)
                                {
                                    c.A1 = 0u;
                                    c.RA = 2148131196u;
                                    func_800A9250(c, m);
                                }
                            }
                            // Busy-waits, polling interrupts on each pass, until bit 26 of the
                            // word behind base+4016 is set; no entry is started before then.
                            c.V1 = 2148401152u;
                            c.V1 = mem.ReadU32(c.V1 + 4016u);
                            c.V0 = mem.ReadU32(c.V1);
                            c.V0 = c.V0 & c.S1;
                            c.A0 = 67108864u;
                            if (c.V0 == 0u)
                            {
                                do
                                {
                                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = mem.ReadU32(c.V1);
                                    c.V0 = c.V0 & c.A0;
                                } while (c.V0 == 0u);
                            }
                            // The entry address is 2148466688 + run*96, formed as
                            // ((run<<1)+run)<<5; run 2 gives offset 192. The function address is
                            // read from +7612, and its arguments from +7616 (A0) and +7620 (A1).
                            c.A1 = 2148401152u;
                            c.A1 = mem.ReadU32(c.A1 + 4052u);
                            c.V1 = 2148401152u;
                            c.V1 = mem.ReadU32(c.V1 + 4052u);
                            c.V0 = c.V1 << 1;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = c.V0 << 5;
                            c.V1 = c.A1 << 1;
                            c.V1 = c.V1 + c.A1;
                            c.A0 = 2148466688u;
                            c.A0 = c.A0 + c.V0;
                            c.A0 = mem.ReadU32(c.A0 + 7616u);
                            c.A1 = 2148401152u;
                            c.A1 = mem.ReadU32(c.A1 + 4052u);
                            c.V1 = c.V1 << 5;
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 5;
                            c.A1 = 2148466688u;
                            c.A1 = c.A1 + c.V0;
                            c.A1 = mem.ReadU32(c.A1 + 7620u);
                            c.V0 = 2148466688u;
                            c.V0 = c.V0 + c.V1;
                            c.V0 = mem.ReadU32(c.V0 + 7612u);
                            c.RA = 2148131360u;
                            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            // Advances the run index with wrap at 64 and stores it before any exit
                            // check, so an entry counts as done even if the loop then stops on bit
                            // 24.
                            c.V0 = 2148401152u;
                            c.V0 = mem.ReadU32(c.V0 + 4052u);
                            c.V0 = c.V0 + 1u;
                            c.V0 = c.V0 & 63u;
                            c.At = 2148401152u;
                            mem.WriteU32(c.At + 4052u, c.V0);
                            c.V1 = 2148401152u;
                            c.V1 = mem.ReadU32(c.V1 + 4048u);
                            c.V0 = 2148401152u;
                            c.V0 = mem.ReadU32(c.V0 + 4052u);
                            // Stops once the run index reaches the end index; otherwise the loop
                            // continues only while bit 24 stays clear.
                            if (c.V1 == c.V0)
                            {
                                break;
                            }
                            c.V0 = 2148401152u;
                            c.V0 = mem.ReadU32(c.V0 + 4028u);
                            c.V0 = mem.ReadU32(c.V0);
                            c.V0 = c.V0 & c.S0;
                        } while (c.V0 == 0u);
                    }
                }
                // Passes the value saved at base+4060 back to func_800A92F4, on both the drained
                // path and the interrupted path.
                c.A0 = 2148401152u;
                c.A0 = mem.ReadU32(c.A0 + 4060u);
                c.RA = 2148131464u;
                func_800A92F4(c, m);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4048u);
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4052u);
                // When the ring is empty and bit 24 is clear, a callback can fire. It does so only
                // if the word at base+3760 is nonzero and the address at base+3764 is nonzero. The
                // flag is cleared before the call, so the callback fires once per setting of the
                // flag.
                if (c.V1 == c.V0)
                {
                    c.V0 = 2148401152u;
                    c.V0 = mem.ReadU32(c.V0 + 4028u);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = 16777216u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 == 0u)
                    {
                        c.V1 = 2148401152u;
                        c.V1 = c.V1 + 3760u;
                        c.V0 = mem.ReadU32(c.V1);
                        if (c.V0 != 0u)
                        {
                            c.A0 = mem.ReadU32(c.V1 + 4u);
                            // V0 + 8 is base+3760 again, so the flag is zeroed at the same address
                            // it was read from.
                            c.V0 = c.V1 - 8u;
                            if (c.A0 != 0u)
                            {
                                mem.WriteU32(c.V0 + 8u, 0u);
                                c.RA = 2148131576u;
                                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.A0);
                            }
                        }
                    }
                }
                // The result is the pending count (end - run) & 63, which is zero when the ring is
                // drained.
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4048u);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4052u);
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 & 63u;
            }
            c.RA = mem.ReadU32(c.SP + 24u);
            c.S1 = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Resets the ring according to mode = A0 &amp; 7 and sets both indices to 0. It returns 0
        /// in V0, or for mode 0 the result of func_8009E72C. Modes 0 and 5 write the status words
        /// and zero 256 bytes at 2148466688+7348 plus the whole entry table. Modes 1 and 3 write
        /// the status words another way. Modes 2, 4, 6 and 7 reset only the indices.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E328(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            // A0 is kept in S0 because it is still needed after the calls below.
            c.S0 = c.A0;
            mem.WriteU32(c.SP + 20u, c.RA);
            c.A0 = 0u;
            c.RA = 2148131648u;
            // The result of func_800A92F4(0) is saved at base+4064 and handed back to it once the
            // reset is finished.
            func_800A92F4(c, m);
            c.At = 2148401152u;
            // The run index is zeroed, then read back and copied to the end index, so both are 0
            // and the ring counts as empty.
            mem.WriteU32(c.At + 4052u, 0u);
            c.V1 = 2148401152u;
            c.V1 = mem.ReadU32(c.V1 + 4052u);
            c.At = 2148401152u;
            mem.WriteU32(c.At + 4064u, c.V0);
            c.V0 = 1u;
            c.At = 2148401152u;
            mem.WriteU32(c.At + 4048u, c.V1);
            // Decodes the mode: 1 and 3 set resetGpu, 0 and 5 set clearQueue, and other values set
            // neither. Mode is at most 7, so the signed compare gives the same result as an
            // unsigned one.
            c.V1 = c.S0 & 7u;
            var clearQueue = false;
            var resetGpu = false;
            if (c.V1 == c.V0)
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                resetGpu = true;
            }
            else
            {
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 5u;
                        resetGpu = true;
                    }
                    else
                    {
                        c.V0 = 5u;
                        clearQueue = c.V1 == c.V0;
                    }
                }
                else
                {
                    c.V0 = 3u;
                    clearQueue = c.V1 == 0u;
                }
            }
            if (clearQueue)
            {
                // Writes 1025 to the word behind base+4028 and sets bit 11 (2048) in the word
                // behind base+4044; the resetGpu branch opens with the same two writes.
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4028u);
                c.V0 = 1025u;
                mem.WriteU32(c.V1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4044u);
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 7348u;
                c.V0 = mem.ReadU32(c.V1);
                c.A1 = 0u;
                c.V0 = c.V0 | 2048u;
                mem.WriteU32(c.V1, c.V0);
                c.V0 = 2148401152u;
                // Writes 0 to the word behind base+4016, then zero-fills the two tables through
                // func_8009E8F0(address, 0, length).
                c.V0 = mem.ReadU32(c.V0 + 4016u);
                c.A2 = 256u;
                mem.WriteU32(c.V0, 0u);
                c.RA = 2148131804u;
                func_8009E8F0(c, m);
                // The 6144-byte fill covers the ring table exactly: 64 entries of 96 bytes.
                c.A0 = 2148466688u;
                c.A0 = c.A0 + 7612u;
                c.A1 = 0u;
                c.A2 = 6144u;
                c.RA = 2148131824u;
                func_8009E8F0(c, m);
            }
            else if (resetGpu)
            {
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4028u);
                c.V0 = 1025u;
                mem.WriteU32(c.V1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4044u);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = c.V0 | 2048u;
                mem.WriteU32(c.V1, c.V0);
                // Unlike clearQueue, this branch writes 33554432 and then 16777216 to the word
                // behind base+4016, in that order, and leaves both tables intact.
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4016u);
                c.V0 = 33554432u;
                mem.WriteU32(c.V1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4016u);
                c.V0 = 16777216u;
                mem.WriteU32(c.V1, c.V0);
            }
            c.A0 = 2148401152u;
            c.A0 = mem.ReadU32(c.A0 + 4064u);
            c.RA = 2148131924u;
            func_800A92F4(c, m);
            // func_8009E72C is called only for mode 0, and it receives the full original A0, so
            // its bit 3 test sees bit 3 of the caller's argument. For example, A0 = 8 clears the
            // ring and then reaches that call.
            c.V0 = c.S0 & 7u;
            if (c.V0 != 0u)
            {
                c.V0 = 0u;
            }
            else
            {
                c.V0 = 0u;
                c.A0 = c.S0;
                c.RA = 2148131944u;
                func_8009E72C(c, m);
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Reports on or waits for completion of the ring. With A0 nonzero it runs what it can once
        /// and returns at once. With A0 zero it blocks until the ring is empty and the status is
        /// idle, returning 0, or returns -1 when gpu_sync_game reports a timeout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E478(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 20u, c.RA);
            if (c.A0 != 0u)
            {
                mem.WriteU32(c.SP + 16u, c.S0);
                // Counts pending entries before any are run; this earlier count is the one
                // returned.
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4048u);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4052u);
                c.V0 = c.V0 - c.V1;
                c.S0 = c.V0 & 63u;
                if (c.S0 != 0u)
                {
                    c.RA = 2148132184u;
                    func_8009E0C8(c, m);
                }
                // Idle means bit 24 of the word behind base+4028 is clear and bit 26 of the word
                // behind base+4016 is set.
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4028u);
                c.V0 = mem.ReadU32(c.V0);
                c.V1 = 16777216u;
                c.V0 = c.V0 & c.V1;
                var idle = false;
                if (c.V0 == 0u)
                {
                    c.V0 = 2148401152u;
                    c.V0 = mem.ReadU32(c.V0 + 4016u);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = 67108864u;
                    c.V0 = c.V0 & c.V1;
                    idle = c.V0 != 0u;
                    c.V0 = c.S0;
                }
                // When the status is not idle the result is at least 1, so 0 is returned only if
                // the ring was empty and the status idle. With 3 pending it returns 3; with 0
                // pending but busy it returns 1.
                if (!idle)
                {
                    c.V0 = c.S0;
                    if (c.S0 == 0u)
                    {
                        c.V0 = 1u;
                    }
                }
            }
            else
            {
                mem.WriteU32(c.SP + 16u, c.S0);
                c.RA = 2148131984u;
                // Starts the timeout window (deadline and count) that the gpu_sync_game calls
                // below test.
                func_8009E5B4(c, m);
                var timedOut = false;
                while (true)
                {
                    c.V1 = 2148401152u;
                    c.V1 = mem.ReadU32(c.V1 + 4048u);
                    c.V0 = 2148401152u;
                    c.V0 = mem.ReadU32(c.V0 + 4052u);
                    // Each pass runs entries through func_8009E0C8 and then checks the timeout. A
                    // nonzero gpu_sync_game result ends the wait with -1 and skips the idle wait.
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.RA = 2148132000u;
                    func_8009E0C8(c, m);
                    c.RA = 2148132008u;
                    gpu_sync_game(c, m);
                    if (c.V0 != 0u)
                    {
                        c.V0 = uint.MaxValue;
                        timedOut = true;
                        break;
                    }
                    c.V0 = uint.MaxValue;
                }
                if (!timedOut)
                {
                    while (true)
                    {
                        // The second wait spins until the status is idle, checking the same
                        // timeout on each pass, and returns 0 once idle.
                        c.V0 = 2148401152u;
                        c.V0 = mem.ReadU32(c.V0 + 4028u);
                        c.V0 = mem.ReadU32(c.V0);
                        c.V1 = 16777216u;
                        c.V0 = c.V0 & c.V1;
                        if (c.V0 == 0u)
                        {
                            c.V0 = 2148401152u;
                            c.V0 = mem.ReadU32(c.V0 + 4016u);
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = 67108864u;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0u)
                            {
                                c.V0 = 0u;
                                break;
                            }
                            c.V0 = 0u;
                        }
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.RA = 2148132060u;
                        gpu_sync_game(c, m);
                        if (c.V0 != 0u)
                        {
                            c.V0 = uint.MaxValue;
                            break;
                        }
                        c.V0 = uint.MaxValue;
                    }
                }
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Opens a wait window. It stores VSync_game(-1) + 240 at base+4068 as the deadline and
        /// zeroes the call count at base+4072. Without this, gpu_sync_game compares against
        /// whatever deadline and count were left by the last window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E5B4(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A0 = uint.MaxValue;
            c.RA = 2148132292u;
            VSync_game(c, m);
            c.V0 = c.V0 + 240u;
            c.At = 2148401152u;
            mem.WriteU32(c.At + 4068u, c.V0);
            c.At = 2148401152u;
            mem.WriteU32(c.At + 4072u, 0u);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Returns 0 while the wait window is open, and -1 once it has closed, after recovering the
        /// ring. The window closes when the deadline is below the current VSync_game(-1) value
        /// (signed compare), or when the call count was above 983040 before this call. With a
        /// deadline of 1240, a value of 1241 times out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gpu_sync_game(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 32u;
            mem.WriteU32(c.SP + 24u, c.RA);
            c.A0 = uint.MaxValue;
            c.RA = 2148132344u;
            VSync_game(c, m);
            c.V1 = 2148401152u;
            c.V1 = mem.ReadU32(c.V1 + 4068u);
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            var timedOut = c.V1 != 0u;
            if (!timedOut)
            {
                // The count is post-incremented and its old value is the one compared, so the
                // 983042nd call after a reset is the first to fail on count.
                c.V1 = 2148401152u;
                c.V1 = c.V1 + 4072u;
                c.V0 = mem.ReadU32(c.V1);
                c.A0 = c.V0;
                c.V0 = c.V0 + 1u;
                mem.WriteU32(c.V1, c.V0);
                c.V0 = 983040u;
                c.V0 = (uint)((int)c.V0 < (int)c.A0 ? 1 : 0);
                timedOut = c.V0 != 0u;
            }
            if (timedOut)
            {
                // On timeout, func_800AFEC8 is called with these arguments: the address
                // 2148270080+27748 in A0, the pending count in A1, the words behind base+4016 and
                // base+4028 in A2 and A3, and the word behind base+4020 on the stack at SP+16.
                c.A2 = 2148401152u;
                c.A2 = mem.ReadU32(c.A2 + 4016u);
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 27748u;
                c.V0 = mem.ReadU32(c.A2);
                c.A1 = 2148401152u;
                c.A1 = mem.ReadU32(c.A1 + 4048u);
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4020u);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4052u);
                c.V0 = mem.ReadU32(c.V0);
                c.A1 = c.A1 - c.V1;
                mem.WriteU32(c.SP + 16u, c.V0);
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4028u);
                c.A2 = mem.ReadU32(c.A2);
                c.A3 = mem.ReadU32(c.V0);
                c.A1 = c.A1 & 63u;
                c.RA = 2148132492u;
                func_800AFEC8(c, m);
                // The ring is then emptied by setting both indices to 0, so entries still pending
                // are dropped without running. The status words get the same writes as the
                // resetGpu branch of func_8009E328, bracketed by func_800A92F4(0) and the call
                // with its saved result.
                c.A0 = 0u;
                c.RA = 2148132500u;
                func_800A92F4(c, m);
                c.At = 2148401152u;
                mem.WriteU32(c.At + 4052u, 0u);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4052u);
                c.At = 2148401152u;
                mem.WriteU32(c.At + 4064u, c.V0);
                c.At = 2148401152u;
                mem.WriteU32(c.At + 4048u, c.V1);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4028u);
                c.V0 = 1025u;
                mem.WriteU32(c.V1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4044u);
                c.V0 = mem.ReadU32(c.V1);
                c.V0 = c.V0 | 2048u;
                mem.WriteU32(c.V1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4016u);
                c.V0 = 33554432u;
                mem.WriteU32(c.V1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4016u);
                c.V0 = 16777216u;
                mem.WriteU32(c.V1, c.V0);
                c.A0 = 2148401152u;
                c.A0 = mem.ReadU32(c.A0 + 4064u);
                c.RA = 2148132624u;
                func_800A92F4(c, m);
                c.V0 = uint.MaxValue;
            }
            else
            {
                c.V0 = 0u;
            }
            c.RA = mem.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// First writes 268435456|7 to the word behind base+4016, then checks the low 24 bits of
        /// the word behind base+4012. If they are not 2, it rewrites that word and returns 0. If
        /// they are 2, it returns 2 after writing 150994944|1 to the base+4016 word when bit 3 of
        /// A0 is set, and otherwise returns 1 with no further write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E72C(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V1 = 268435456u;
            c.V0 = 2148401152u;
            c.V0 = mem.ReadU32(c.V0 + 4016u);
            c.V1 = c.V1 | 7u;
            mem.WriteU32(c.V0, c.V1);
            c.A1 = 2148401152u;
            c.A1 = mem.ReadU32(c.A1 + 4012u);
            c.V1 = 16711680u;
            c.V0 = mem.ReadU32(c.A1);
            c.V1 = c.V1 | 65535u;
            c.V0 = c.V0 & c.V1;
            c.V1 = 2u;
            if (c.V0 != c.V1)
            {
                c.V1 = 3774873600u;
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4016u);
                c.V0 = mem.ReadU32(c.V0);
                c.V1 = c.V1 | 4096u;
                // Only bits 0 to 13 (mask 16383) of the current base+4016 word are carried over; a
                // read of 20000 keeps 3616.
                c.V0 = c.V0 & 16383u;
                c.V0 = c.V0 | c.V1;
                mem.WriteU32(c.A1, c.V0);
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4012u);
                c.V0 = 0u;
                c.V1 = mem.ReadU32(c.V1);
                return;
            }
            c.V1 = 3774873600u;
            c.V0 = c.A0 & 8u;
            c.A0 = 150994944u;
            if (c.V0 != 0u)
            {
                c.A0 = c.A0 | 1u;
                c.V1 = 2148401152u;
                c.V1 = mem.ReadU32(c.V1 + 4016u);
                c.V0 = 2u;
                mem.WriteU32(c.V1, c.A0);
                return;
            }
            c.V0 = 1u;
        }

        /// <summary>
        /// Optionally reports through the function at base+3748, then waits up to one window for an
        /// idle status. After that it hands A0 to the function whose address is at offset 24 of the
        /// structure pointed to by base+3744. It returns 0, or -1 on timeout, in which case A0 is
        /// never passed on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DrawOTag_que_game(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = 2148401152u;
            // When the byte at base+3754 is below 2, the report is skipped. At 2 or more, the
            // function at base+3748 is called with the address 2148270080+27652 and the argument.
            c.V0 = mem.ReadU8(c.V0 + 3754u);
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            mem.WriteU32(c.SP + 20u, c.RA);
            if (c.V0 == 0u)
            {
                c.A0 = 2148270080u;
                c.A0 = c.A0 + 27652u;
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3748u);
                c.A1 = c.S0;
                c.RA = 2148132872u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
            }
            // Opens the same window as func_8009E5B4, written inline: deadline VSync_game(-1)+240
            // and count 0.
            c.A0 = uint.MaxValue;
            c.RA = 2148132880u;
            VSync_game(c, m);
            c.V1 = 2148401152u;
            c.V1 = mem.ReadU32(c.V1 + 4028u);
            c.V0 = c.V0 + 240u;
            c.At = 2148401152u;
            mem.WriteU32(c.At + 4068u, c.V0);
            c.At = 2148401152u;
            mem.WriteU32(c.At + 4072u, 0u);
            // The first pass uses the word read here; later passes reread it at the end of the
            // loop body.
            c.V0 = mem.ReadU32(c.V1);
            c.V1 = 16777216u;
            var timedOut = false;
            while (true)
            {
                c.V0 = c.V0 & c.V1;
                if (c.V0 == 0u)
                {
                    c.V0 = 2148401152u;
                    c.V0 = mem.ReadU32(c.V0 + 4016u);
                    c.V0 = mem.ReadU32(c.V0);
                    c.V1 = 67108864u;
                    c.V0 = c.V0 & c.V1;
                    if (c.V0 != 0u)
                    {
                        break;
                    }
                }
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 2148132928u;
                gpu_sync_game(c, m);
                if (c.V0 != 0u)
                {
                    c.V0 = uint.MaxValue;
                    timedOut = true;
                    break;
                }
                c.V0 = uint.MaxValue;
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 4028u);
                c.V0 = mem.ReadU32(c.V0);
                c.V1 = 16777216u;
            }
            if (!timedOut)
            {
                // Before the handoff, func_800A9250 is called with 2 and the address
                // 2148139008-5944.
                c.A1 = 2148139008u;
                c.A1 = c.A1 - 5944u;
                c.A0 = 2u;
                c.RA = 2148133016u;
                func_800A9250(c, m);
                c.V0 = 2148401152u;
                c.V0 = mem.ReadU32(c.V0 + 3744u);
                c.V0 = mem.ReadU32(c.V0 + 24u);
                c.A0 = c.S0;
                c.RA = 2148133044u;
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                // This overrides whatever the dispatched function left in V0, so the success path
                // always returns 0.
                c.V0 = 0u;
            }
            c.RA = mem.ReadU32(c.SP + 20u);
            c.S0 = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Calls func_800A9250 with 2 and the address 2148139008-7992, the same call
        /// DrawOTag_que_game makes with a different address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E8C8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.SP = c.SP - 24u;
            mem.WriteU32(c.SP + 16u, c.RA);
            c.A1 = 2148139008u;
            c.A1 = c.A1 - 7992u;
            c.A0 = 2u;
            c.RA = 2148133088u;
            func_800A9250(c, m);
            c.RA = mem.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// Fills A2 bytes starting at A0 with the low byte of A1; a count of 0 writes nothing. On
        /// return V0 has wrapped to uint.MaxValue and A0 points one past the last byte written. For
        /// A0=100 and a count of 3, bytes 100 to 102 are written and A0 ends at 103.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8009E8F0(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // V0 counts down from A2-1, and the loop ends when it wraps from 0 to uint.MaxValue
            // (held in V1), which gives exactly A2 writes.
            c.V0 = c.A2 - 1u;
            if (c.A2 == 0u)
            {
                return;
            }
            c.V1 = uint.MaxValue;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                mem.WriteU8(c.A0, (byte)c.A1);
                c.V0 = c.V0 - 1u;
                if (c.V0 == c.V1)
                {
                    break;
                }
                c.A0 = c.A0 + 1u;
            }
            c.A0 = c.A0 + 1u;
        }
    }
}
