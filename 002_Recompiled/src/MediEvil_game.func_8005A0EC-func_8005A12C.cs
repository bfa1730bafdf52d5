/*
 * Runs one pass of a numbered state machine whose current state sits at S2 - 4508 and whose
 * pending next state sits at GP + 1488. func_8005A0EC clears the pending word, then polls
 * interrupts and runs per-state work chosen through a jump table indexed by the current state,
 * repeating until a step leaves a nonzero pending state; func_8005A12C and func_8005A100 enter
 * that loop part-way. DispatchState then picks a follow-up target from a second table, and
 * RunStateHandler walks the local branch targets, some of which index further tables by the
 * pending state. Paths that stay inside RunStateHandler end at 0x8005A53C, which copies the
 * pending state into the current state; other targets go to Dispatcher.Call.
 */
namespace Recompiled
{
    public static partial class MediEvil_game
    {
        /// <summary>
        /// Targets read from the pending-state table at 0x8005A290 that RunStateHandler runs
        /// itself; any other entry read there is handed to Dispatcher.Call instead.
        /// </summary>
        private static readonly uint[] ResultTableTargets =
        {
            0x8005A2CCu, 0x8005A2D8u, 0x8005A304u, 0x8005A314u, 0x8005A324u,
            0x8005A370u, 0x8005A38Cu, 0x8005A4B8u, 0x8005A4D0u, 0x8005A53Cu
        };

        /// <summary>
        /// Same role for the table read at 0x8005A334; it holds the last five of the result
        /// targets.
        /// </summary>
        private static readonly uint[] StatusTableTargets =
        {
            0x8005A370u, 0x8005A38Cu, 0x8005A4B8u, 0x8005A4D0u, 0x8005A53Cu
        };

        /// <summary>
        /// Entry point of the state loop. S2, S0, S3 and S5 are read here and in the helpers but
        /// never assigned, so they must already hold their values in c when this is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A0EC(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (global::ZalriVel.Runtime.Memory.PSMemory)m;
            // Clearing the pending state makes the loop below run until some step stores a nonzero
            // next state.
            mem.WriteU32((uint)(c.GP + 1488), 0);
            c.V0 = 2148270080u;
            // S4 is the base of the first jump table, eight words for states 2 to 9;
            // DispatchState's table starts 32 bytes later at base + 23940. S1 is a record whose
            // word at +20 is counted by case 0x8005A154.
            c.S4 = c.V0 + 23908;
            c.V0 = 2148466688u;
            c.S1 = c.V0 - 4532;
            do
            {
                global::ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)(mem.ReadU32((uint)(c.S2 - 4508)));
                // Subtracting 2 and comparing unsigned accepts only states 2 to 9: state 5 gives
                // index 3 and byte offset 12, while states 0 and 1 wrap to about 4.29 billion and
                // fail the test.
                c.V1 = c.V0 - 2;
                c.V0 = c.V1 < 8 ? 1u : 0u;
                // With an out-of-range state no work runs and the loop only re-reads the pending
                // word.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 << 2;
                }
                else
                {
                    c.V0 = c.V1 << 2;
                    c.V0 = c.V0 + c.S4;
                    c.V0 = (uint)(mem.ReadU32((uint)(c.V0)));
                    uint target = c.V0;
                    switch (target)
                    {
                        // Stores the dispatched call's result as the pending state; func_8005A12C
                        // performs the same work as a standalone entry.
                        case 0x8005A12Cu:
                            c.RA = 2147852596u;
                            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147557436u);
                            mem.WriteU32((uint)(c.GP + 1488), c.V0);
                            break;
                        case 0x8005A140u:
                            c.RA = 2147852616u;
                            func_8002364C(c, m);
                            mem.WriteU32((uint)(c.GP + 1488), c.V0);
                            break;
                        // The counter at S1 + 20 is incremented before the call, once per pass
                        // through this state.
                        case 0x8005A154u:
                            c.V0 = (uint)(mem.ReadU32((uint)(c.S1 + 20)));
                            c.V0 = c.V0 + 1;
                            mem.WriteU32((uint)(c.S1 + 20), c.V0);
                            c.RA = 2147852648u;
                            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147549656u);
                            mem.WriteU32((uint)(c.GP + 1488), c.V0);
                            break;
                        case 0x8005A174u:
                            // UpdateStateFromPoll expects this base in A0: it passes base | 1004
                            // to its first call and uses the base address itself as a save slot.
                            c.A0 = 528482304u;
                            UpdateStateFromPoll(c, m, mem);
                            break;
                        case 0x8005A1ECu:
                            // The flag at GP + 248 picks the step: zero runs the poll-based
                            // update, nonzero the result-based one. RunStateHandler's 0x8005A4F8
                            // and 0x8005A514 set and clear this flag.
                            c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 248)));
                            if (c.V0 == 0)
                            {
                                c.A0 = 528482304u;
                                UpdateStateFromPoll(c, m, mem);
                            }
                            else
                            {
                                c.A0 = 528482304u;
                                UpdateStateFromResult(c, m, mem);
                            }
                            break;
                        case 0x8005A1FCu:
                            // Runs the result-based update without consulting the GP + 248 flag.
                            UpdateStateFromResult(c, m, mem);
                            break;
                        // No work for this target; the loop just re-checks the pending state.
                        case 0x8005A24Cu:
                            break;
                        default:
                            // An unlisted target leaves the loop: RunStateHandler starts at that
                            // address and the final DispatchState below is skipped.
                            RunStateHandler(c, m, mem, target);
                            return;
                    }
                }
                // The loop exits only once the pending word is nonzero; a step that leaves it at
                // zero causes another pass with the same current state.
                c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 1488)));
            }
            while (c.V0 == 0);
            // The follow-up is chosen from the current state, which has not yet been overwritten
            // by the pending one.
            DispatchState(c, m, mem);
        }

        /// <summary>
        /// Re-enters the state loop at the table lookup without polling interrupts; it relies on S4
        /// already holding the first table's base.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A100(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (global::ZalriVel.Runtime.Memory.PSMemory)m;
            while (true)
            {
                c.V0 = (uint)(mem.ReadU32((uint)(c.S2 - 4508)));
                c.V1 = c.V0 - 2;
                c.V0 = c.V1 < 8 ? 1u : 0u;
                // Out-of-range states continue at func_8005A24C, the address of the loop's no-op
                // case.
                if (c.V0 == 0)
                {
                    c.V0 = c.V1 << 2;
                    func_8005A24C(c, m);
                    return;
                }
                c.V0 = c.V1 << 2;
                uint target;
                // An entry equal to 0x8005A118 is followed again: the loaded value is added to S4
                // and read as the next address, repeating until another value appears.
                do
                {
                    c.V0 = c.V0 + c.S4;
                    c.V0 = (uint)(mem.ReadU32((uint)(c.V0)));
                    target = c.V0;
                }
                while (target == 0x8005A118u);
                // An entry equal to this method's own address restarts from reading the state;
                // anything else is dispatched.
                if (target != 0x8005A100u)
                {
                    break;
                }
            }
            // V0 still equals target here, being the last value assigned to it.
            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        }

        /// <summary>
        /// Runs the 0x8005A12C case as its own entry: the dispatched call's result becomes the
        /// pending state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005A12C(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m)
        {
            var mem = (global::ZalriVel.Runtime.Memory.PSMemory)m;
            c.RA = 2147852596u;
            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147557436u);
            mem.WriteU32((uint)(c.GP + 1488), c.V0);
            // Zero means no next state yet, so control continues at the table lookup in
            // func_8005A100 instead of DispatchState.
            c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 1488)));
            if (c.V0 == 0)
            {
                func_8005A100(c, m);
                return;
            }
            DispatchState(c, m, mem);
        }

        /// <summary>
        /// Saves one func_800A3D8C result across a dispatched call and passes it to a second
        /// func_800A3D8C call, then may set the pending state from the current one. Callers must
        /// set A0 to the save-slot base first.
        /// </summary>
        private static void UpdateStateFromPoll(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m, global::ZalriVel.Runtime.Memory.PSMemory mem)
        {
            global::ZalriVel.Runtime.Interrupts.Poll(c, m);
            // With the callers' base, A0 becomes 528483308, the argument of the first call.
            c.A0 = c.A0 | 1004;
            c.RA = 2147852672u;
            func_800A3D8C(c, m);
            // The word at S5 + 4 is the argument for the dispatched call.
            c.A0 = (uint)(mem.ReadU32((uint)(c.S5 + 4)));
            c.At = 528482304u;
            // The first call's result is parked at the fixed base so it survives the dispatched
            // call and can be passed on next.
            mem.WriteU32((uint)(c.At), (uint)(c.V0));
            c.RA = 2147852692u;
            Dispatcher.Call(c, m, 0x800795E0u);
            c.A0 = 528482304u;
            c.A0 = (uint)(mem.ReadU32((uint)(c.A0)));
            c.RA = 2147852708u;
            func_800A3D8C(c, m);
            // The pending state follows the current one: 6 gives 2, 5 gives 3, 8 stays 8, and any
            // other state leaves the pending word as it was.
            c.V1 = (uint)(mem.ReadU32((uint)(c.S2 - 4508)));
            c.V0 = 6u;
            if (c.V1 == c.V0)
            {
                c.V0 = c.V1 < 7 ? 1u : 0u;
                c.V0 = 2u;
                mem.WriteU32((uint)(c.GP + 1488), c.V0);
                return;
            }
            c.V0 = c.V1 < 7 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 5u;
            }
            else
            {
                c.V0 = 5u;
                if (c.V1 == c.V0)
                {
                    c.V0 = 3u;
                    mem.WriteU32((uint)(c.GP + 1488), c.V0);
                    return;
                }
                c.V0 = 3u;
                return;
            }
            c.V0 = 8u;
            if (c.V1 != c.V0)
            {
                return;
            }
            // V1 equals 8 on this path.
            mem.WriteU32((uint)(c.GP + 1488), c.V1);
        }

        /// <summary>
        /// Makes a dispatched call's result the pending state, then replaces it when the result
        /// equals S3.
        /// </summary>
        private static void UpdateStateFromResult(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m, global::ZalriVel.Runtime.Memory.PSMemory mem)
        {
            c.RA = 2147852804u;
            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147553944u);
            mem.WriteU32((uint)(c.GP + 1488), c.V0);
            // Any result other than S3, zero included, stays as the pending state.
            if (c.V0 != c.S3)
            {
                c.V0 = 8u;
                return;
            }
            c.V0 = 8u;
            c.V1 = (uint)(mem.ReadU32((uint)(c.S2 - 4508)));
            // Current state 8 maps to pending 2; otherwise bit 4096 of the word at S0 + 8 decides,
            // set giving 2 and clear giving 6.
            if (c.V1 == c.V0)
            {
                c.V0 = 2u;
                mem.WriteU32((uint)(c.GP + 1488), c.V0);
                return;
            }
            c.V0 = (uint)(mem.ReadU32((uint)(c.S0 + 8)));
            c.V0 = c.V0 & 4096;
            if (c.V0 == 0)
            {
                c.V1 = 6u;
            }
            else
            {
                c.V1 = 6u;
                c.V1 = 2u;
            }
            mem.WriteU32((uint)(c.GP + 1488), c.V1);
        }

        /// <summary>
        /// States 2 to 9 take their follow-up target from the second table at base + 23940; states
        /// outside that range go straight to the commit at 0x8005A53C.
        /// </summary>
        private static void DispatchState(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m, global::ZalriVel.Runtime.Memory.PSMemory mem)
        {
            c.V0 = (uint)(mem.ReadU32((uint)(c.S2 - 4508)));
            c.V1 = c.V0 - 2;
            c.V0 = c.V1 < 8 ? 1u : 0u;
            if (c.V0 == 0)
            {
                c.V0 = 2148270080u;
                RunStateHandler(c, m, mem, 0x8005A53Cu);
                return;
            }
            c.V0 = 2148270080u;
            c.V0 = c.V0 + 23940;
            // For example, state 9 gives index 7 and reads the word 28 bytes into the table.
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = (uint)(mem.ReadU32((uint)(c.V1)));
            RunStateHandler(c, m, mem, c.V0);
        }

        /// <summary>
        /// Each case either sets pc to a successor and loops, returns after a commit, or dispatches
        /// an address this method does not handle.
        /// </summary>
        private static void RunStateHandler(global::ZalriVel.Runtime.Context.CpuContext c, global::ZalriVel.Runtime.Memory.IMemory m, global::ZalriVel.Runtime.Memory.PSMemory mem, uint pc)
        {
            while (true)
            {
                switch (pc)
                {
                    // Like the other lookups but keyed on the pending state, 1 to 12, through the
                    // table at base + 23972 right after the second one; pending 3 gives index 2
                    // and offset 8, while 0 or above 12 commits unchanged.
                    case 0x8005A290u:
                        c.RA = 2147852952u;
                        global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147556792u);
                        c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 1488)));
                        c.V1 = c.V0 - 1;
                        c.V0 = c.V1 < 12 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148270080u;
                            pc = 0x8005A53Cu;
                            break;
                        }
                        c.V0 = 2148270080u;
                        c.V0 = c.V0 + 23972;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.V1)));
                        // Entries outside ResultTableTargets are dispatched, and this method then
                        // does not run the commit at 0x8005A53C.
                        if (global::System.Array.IndexOf(ResultTableTargets, c.V0) < 0)
                        {
                            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                        pc = c.V0;
                        break;
                    // Sets the word at S0 + 20 to 6, then shares the 0x8005A4D0 step that makes 3
                    // the pending state.
                    case 0x8005A2CCu:
                        c.V0 = 6u;
                        mem.WriteU32((uint)(c.S0 + 20), c.V0);
                        pc = 0x8005A4D0u;
                        break;
                    // Sets bit 1024 in the flags at S0 + 8, marks GP + 252 with S3 and clears GP +
                    // 1492 before committing pending state 4; 0x8005A370 and 0x8005A514 clear GP +
                    // 252 again.
                    case 0x8005A2D8u:
                        c.V0 = (uint)(mem.ReadU32((uint)(c.S0 + 8)));
                        c.V0 = c.V0 | 1024;
                        mem.WriteU32((uint)(c.S0 + 8), c.V0);
                        c.RA = 2147853036u;
                        func_8005A6B0(c, m);
                        c.V0 = 4u;
                        mem.WriteU32((uint)(c.GP + 252), c.S3);
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        mem.WriteU32((uint)(c.GP + 1492), 0u);
                        pc = 0x8005A53Cu;
                        break;
                    // This and the next two targets only store a fixed pending state, 9, 6 or 2,
                    // and commit it.
                    case 0x8005A304u:
                        c.V0 = 9u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    case 0x8005A314u:
                        c.V0 = 6u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    case 0x8005A324u:
                        c.V0 = 2u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    // Same pattern as 0x8005A290 for pending states 3 to 8, through the table at
                    // base + 24020, 48 bytes after the 12-entry result table; pending 8 gives
                    // index 5 and offset 20.
                    case 0x8005A334u:
                        c.RA = 2147853116u;
                        func_80023A30(c, m);
                        c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 1488)));
                        c.V1 = c.V0 - 3;
                        c.V0 = c.V1 < 6 ? 1u : 0u;
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148270080u;
                            pc = 0x8005A53Cu;
                            break;
                        }
                        c.V0 = 2148270080u;
                        c.V0 = c.V0 + 24020;
                        c.V1 = c.V1 << 2;
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.V1)));
                        if (global::System.Array.IndexOf(StatusTableTargets, c.V0) < 0)
                        {
                            global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                            return;
                        }
                        pc = c.V0;
                        break;
                    // Calls func_80069B8C, clears the GP + 252 mark and commits pending state 2.
                    case 0x8005A370u:
                        c.RA = 2147853176u;
                        func_80069B8C(c, m);
                        c.V0 = 2u;
                        mem.WriteU32((uint)(c.GP + 252), 0u);
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    // The word at GP + 1384 is a base and S0 + 16 an offset into it; the byte 52
                    // past their sum holds flags tested and updated here. GP + 1492 starts at zero
                    // and becomes S3 when bit 0 of that byte is clear.
                    case 0x8005A38Cu:
                        c.V1 = (uint)(mem.ReadU32((uint)(c.GP + 1384)));
                        c.V0 = (uint)(mem.ReadU32((uint)(c.S0 + 16)));
                        mem.WriteU32((uint)(c.GP + 1492), 0u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = (uint)(mem.ReadU8((uint)(c.V1 + 52)));
                        c.V0 = c.V0 & 1;
                        // Bit 0 clear: bit 0 is set only if bit 3 is clear, then bit 3 is cleared
                        // with mask 247 after re-reading the base and offset.
                        if (c.V0 == 0)
                        {
                            mem.WriteU32((uint)(c.GP + 1492), c.S3);
                            c.A0 = (uint)(mem.ReadU8((uint)(c.V1 + 52)));
                            c.V0 = c.A0 & 8;
                            if (c.V0 != 0)
                            {
                                c.V0 = c.A0 | 1;
                            }
                            else
                            {
                                c.V0 = c.A0 | 1;
                                mem.WriteU8((uint)(c.V1 + 52), (byte)(c.V0));
                            }
                            c.V1 = (uint)(mem.ReadU32((uint)(c.GP + 1384)));
                            c.V0 = (uint)(mem.ReadU32((uint)(c.S0 + 16)));
                            c.V1 = c.V1 + c.V0;
                            c.V0 = (uint)(mem.ReadU8((uint)(c.V1 + 52)));
                            c.V0 = c.V0 & 247;
                            mem.WriteU8((uint)(c.V1 + 52), (byte)(c.V0));
                        }
                        c.V1 = (uint)(mem.ReadU32((uint)(c.S0 + 16)));
                        // Offset 23 ends the step with pending state 8; any other value sets
                        // pending 3 and goes on to func_80069B34.
                        c.V0 = 23u;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 2148401152u;
                        }
                        else
                        {
                            c.A0 = 2148401152u;
                            c.V0 = 8u;
                            mem.WriteU32((uint)(c.GP + 1488), c.V0);
                            pc = 0x8005A53Cu;
                            break;
                        }
                        c.V0 = 3u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        c.A0 = c.A0 - 15008;
                        c.RA = 2147853340u;
                        func_80069B34(c, m);
                        c.V0 = 2148466688u;
                        c.V0 = (uint)(mem.ReadU32((uint)(c.V0 - 5756)));
                        // When the word at 2148466688 - 5756 equals S3 and the word 1332 past the
                        // GP + 1384 base differs from S0 + 16, S0 + 20 gets 18, S0 + 26 gets the
                        // low 16 bits of S0 + 16, and pending 3 is committed.
                        if (c.V0 == c.S3)
                        {
                            c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 1384)));
                            c.V1 = (uint)(mem.ReadU32((uint)(c.V0 + 1332)));
                            c.V0 = (uint)(mem.ReadU32((uint)(c.S0 + 16)));
                            if (c.V1 == c.V0)
                            {
                                c.V0 = 18u;
                            }
                            else
                            {
                                c.V0 = 18u;
                                c.V1 = (uint)(mem.ReadU16((uint)(c.S0 + 16)));
                                mem.WriteU32((uint)(c.S0 + 20), c.V0);
                                mem.WriteU16((uint)(c.S0 + 26), (ushort)(c.V1));
                                pc = 0x8005A53Cu;
                                break;
                            }
                        }
                        // An offset of 18 is replaced by the halfword at S0 + 26; that entry's
                        // flag byte loses bit 4 with mask 239 and GP + 1492 is marked.
                        c.V1 = (uint)(mem.ReadU32((uint)(c.S0 + 16)));
                        c.V0 = 18u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = (uint)(mem.ReadU16((uint)(c.S0 + 26)));
                            c.V1 = (uint)(mem.ReadU32((uint)(c.GP + 1384)));
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU32((uint)(c.S0 + 16), c.V0);
                            c.V0 = (uint)(mem.ReadU8((uint)(c.V1 + 52)));
                            c.V0 = c.V0 & 239;
                            mem.WriteU8((uint)(c.V1 + 52), (byte)(c.V0));
                            mem.WriteU32((uint)(c.GP + 1492), c.S3);
                        }
                        // func_8005A898 gets the offset at S0 + 16; its result goes to S0 + 20,
                        // and only a zero result changes the pending state, from 3 to 4.
                        c.A0 = (uint)(mem.ReadU32((uint)(c.S0 + 16)));
                        c.RA = 2147853472u;
                        func_8005A898(c, m);
                        if (c.V0 != 0)
                        {
                            mem.WriteU32((uint)(c.S0 + 20), c.V0);
                            pc = 0x8005A53Cu;
                            break;
                        }
                        mem.WriteU32((uint)(c.S0 + 20), c.V0);
                        c.V0 = 4u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    case 0x8005A4B8u:
                        c.V0 = 5u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    // Calls a dispatched address, then shares the pending-state-3 step.
                    case 0x8005A4C8u:
                        c.RA = 2147853520u;
                        global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147559632u);
                        pc = 0x8005A4D0u;
                        break;
                    case 0x8005A4D0u:
                        c.V0 = 3u;
                        mem.WriteU32((uint)(c.GP + 1488), c.V0);
                        pc = 0x8005A53Cu;
                        break;
                    // Polls interrupts, calls func_8009BBFC and then func_8009B84C with A0 = 3,
                    // and commits without setting a pending state itself.
                    case 0x8005A4E0u:
                        global::ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.RA = 2147853544u;
                        func_8009BBFC(c, m);
                        c.A0 = 3u;
                        c.RA = 2147853552u;
                        func_8009B84C(c, m);
                        pc = 0x8005A53Cu;
                        break;
                    // With GP + 248 clear, it is marked with S3 and the 0x8005A4E0 calls run; when
                    // already set, 0x8005A514 runs instead.
                    case 0x8005A4F8u:
                        c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 248)));
                        if (c.V0 == 0)
                        {
                            mem.WriteU32((uint)(c.GP + 248), c.S3);
                            pc = 0x8005A4E0u;
                            break;
                        }
                        pc = 0x8005A514u;
                        break;
                    // After the dispatched call, a GP + 252 mark equal to S3 triggers
                    // func_80069B8C and clears both the GP + 252 and GP + 248 marks.
                    case 0x8005A514u:
                        c.RA = 2147853596u;
                        global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 2147554704u);
                        c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 252)));
                        if (c.V0 == c.S3)
                        {
                            c.RA = 2147853620u;
                            func_80069B8C(c, m);
                            mem.WriteU32((uint)(c.GP + 252), 0u);
                            mem.WriteU32((uint)(c.GP + 248), 0u);
                        }
                        pc = 0x8005A53Cu;
                        break;
                    // Commit: the pending state becomes the current state that the next pass of
                    // either loop or DispatchState reads, then func_80059EAC runs.
                    case 0x8005A53Cu:
                        c.V0 = (uint)(mem.ReadU32((uint)(c.GP + 1488)));
                        mem.WriteU32((uint)(c.S2 - 4508), c.V0);
                        func_80059EAC(c, m);
                        return;
                    // An unrecognized pc always arrives equal to V0, so V0 is the address
                    // dispatched.
                    default:
                        global::ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                        return;
                }
            }
        }
    }
}
