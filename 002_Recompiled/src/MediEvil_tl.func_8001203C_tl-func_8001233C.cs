/*
 * Runs one pass of a state-driven routine, plus the helpers that set up, reset and release the
 * state block it reads. func_8001203C saves registers in a 40-byte frame and makes a fixed series
 * of calls. It then reads a state word from the block whose pointer is stored at 0x800EDC1C
 * (0x800F0000 - 9188), and states 1 to 6 select an entry in a word table at 0x80010008. One entry
 * runs a countdown and callback step, five others put a result code (1, 9, 10, 11 or 12) in S1,
 * and a closing series of calls returns S1 in V0. The methods from func_800120F4 to func_800121FC
 * are separate entry points into parts of that routine, reached through the dispatcher, and they
 * rely on its stack frame and its S0, S1, S2 and S3 values. func_80012284 builds the state block,
 * func_8001233C zeroes four words in it, and func_80012300 passes its two pointers to
 * func_800A42B4.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Dispatch;
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_tl
    {
        // 0x8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001203C_tl(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory passed in to be a PSMemory; any other implementation
            // makes the cast throw InvalidCastException before any register or memory is touched.
            PSMemory mem = (PSMemory)m;
            // Opens a 40-byte frame. RA and S0–S3 go in the words at offsets 16 to 32, and the
            // lowest 16 bytes are left as the callee argument area of the MIPS calling convention.
            c.SP -= 40u;  // addiu
            c.A0 = 0u;    // addiu
            // These saved values are restored from the same offsets just before SP is raised
            // again. The jump-table entry methods below restore them from this frame too, so the
            // layout must stay identical in all of them.
            mem.WriteU32(c.SP + 32u, c.RA);  // sw
            mem.WriteU32(c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1);
            mem.WriteU32(c.SP + 16u, c.S0);
            // RA is loaded with the address just after each call so that callees which read or
            // save RA see the same value as they would on the hardware. Each call below repeats
            // this pattern.
            c.RA = 0x8001205Cu;
            MediEvil_game.DrawSync_game(c, m);
            // The argument registers are cleared or set first: DrawSync_game receives A0 = 0 and
            // VSync_game receives A0 = 2.
            c.A0 = 2u;
            c.RA = 0x80012064u;
            MediEvil_game.VSync_game(c, m);
            // S1 holds the result code returned in V0 at the end. It stays 0 unless one of the
            // result-code cases below sets it.
            c.S1 = 0u;
            // jal 0x8009BC64
            c.RA = 0x8001206Cu;
            // A fixed chain of nine calls with no arguments set between them. Keep this order when
            // changing it, because later calls may rely on state left by earlier ones.
            MediEvil_game.func_8009BC64(c, m);
            // jal 0x8009C194
            c.RA = 0x80012074u;
            MediEvil_game.func_8009C194(c, m);
            // jal 0x80022BBC
            c.RA = 0x8001207Cu;
            MediEvil_game.func_80022BBC(c, m);
            // jal 0x800AF404
            c.RA = 0x80012084u;
            MediEvil_game.func_800AF404(c, m);
            // jal 0x8005E540
            c.RA = 0x8001208Cu;
            MediEvil_game.func_8005E540(c, m);
            // jal 0x80067410
            c.RA = 0x80012094u;
            MediEvil_game.func_80067410(c, m);
            // jal 0x8004E974
            c.RA = 0x8001209Cu;
            MediEvil_game.func_8004E974(c, m);
            // jal 0x800793D0
            c.RA = 0x800120A4u;
            MediEvil_game.func_800793D0(c, m);
            // jal 0x8006D060
            c.RA = 0x800120ACu;
            MediEvil_game.func_8006D060(c, m);
            c.V0 = 0x800F0000u;  // lui
            // Reads the word at 0x800EDD0C (0x800F0000 - 8948). func_800703B0 is called only when
            // that word is nonzero.
            c.V0 = mem.ReadU32(c.V0 - 8948u);  // lw
            if (c.V0 == 0u)
            {
                // S3 is 0 on both paths. The loop condition compares it with V0, which is 1 at
                // each loop test, so with S3 left at 0 the loop body runs once.
                c.S3 = 0u;  // addu
            }
            else
            {
                c.S3 = 0u;  // addu
                // jal 0x800703B0
                c.RA = 0x800120C8u;
                MediEvil_game.func_800703B0(c, m);
            }
            // S0 = 0x800F0000 is the base for the block pointer at S0 - 9188. S2 = 0x80010008 is
            // the jump table that the state indexes.
            c.S0 = 0x800F0000u;  // lui
            c.V0 = 0x80010000u;  // lui
            c.S2 = c.V0 + 8u;    // addiu
            c.A0 = 0x800F0000u;  // lui
            // A1 = 0x800EEE1C. The two adjacent words at 0x800EEE1C and 0x800EEE20 are each
            // incremented by one before the state is examined.
            c.A1 = c.A0 - 4580u;  // addiu
            c.V0 = mem.ReadU32(c.A0 - 4580u);  // lw
            c.V1 = mem.ReadU32(c.A1 + 4u);  // lw
            c.V0 = c.V0 + 1u;  // addiu
            c.V1 = c.V1 + 1u;  // addiu
            mem.WriteU32(c.A0 - 4580u, c.V0);  // sw
            mem.WriteU32(c.A1 + 4u, c.V1);  // sw
            do
            {
                Interrupts.Poll(c, m);
                // Loads the block pointer from 0x800EDC1C, then the state word at offset 0 of that
                // block.
                c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
                c.V0 = mem.ReadU32(c.V0);  // lw
                c.V1 = c.V0 - 1u;  // addiu
                // The unsigned compare folds both range checks into one test. State 0 gives V1 =
                // 0xFFFFFFFF and state 7 gives V1 = 6, and neither is below 6, so only states 1 to
                // 6 reach the table.
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);  // sltiu
                if (c.V0 == 0u)
                {
                    // For an out-of-range state nothing is dispatched. V0 = 1 feeds the loop test,
                    // and S1 keeps its current value.
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    // Table entry address = 0x80010008 + 4 × (state - 1). For example, state 3
                    // gives V1 = 2 and reads the word at 0x80010010.
                    c.V0 = c.V1 << 2;  // sll
                    c.V0 = c.V0 + c.S2;  // addu
                    c.V0 = mem.ReadU32(c.V0);  // lw
                    // Each case compares the loaded table word with a known code address and runs
                    // the matching block inline, instead of jumping to that address.
                    switch (c.V0)
                    {
                        case 0x8001212Cu:
                            c.RA = 0x80012134u;
                            // Countdown step: after func_80013D24 returns, the block pointer is
                            // read again because the call may have changed it.
                            func_80013D24(c, m);
                            c.V1 = mem.ReadU32(c.S0 - 9188u);  // lw
                            // Offset 392 is a counter. If it is 0, the whole timer and callback
                            // section is skipped and execution goes straight to the fixed call
                            // below.
                            c.V0 = mem.ReadU32(c.V1 + 392u);  // lw
                            if (c.V0 != 0u)
                            {
                                if ((int)c.V0 <= 0)
                                {
                                    // For a negative counter the decrement stays in V0 and is
                                    // never stored. The counter therefore stays nonzero, and the
                                    // callback at offset 384 runs on every pass.
                                    c.V0 = c.V0 - 1u;  // addiu
                                }
                                else
                                {
                                    c.V0 = c.V0 - 1u;  // addiu
                                    // A positive counter is decremented in memory. For example, 1
                                    // becomes 0, the offset-384 callback still runs once on this
                                    // pass, and the zero check that follows then fires.
                                    mem.WriteU32(c.V1 + 392u, c.V0);  // sw
                                }
                                c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
                                // Offset 384 holds a code address. When it is nonzero it is
                                // invoked through the dispatcher, with RA set to the next
                                // instruction.
                                c.V0 = mem.ReadU32(c.V0 + 384u);  // lw
                                if (c.V0 != 0u)
                                {
                                    c.RA = 0x80012178u;
                                    Dispatcher.Call(c, m, c.V0);  // jalr
                                }
                                c.V1 = mem.ReadU32(c.S0 - 9188u);  // lw
                                // The counter is re-read after the callback, since the callback
                                // may have changed it. Only a value of zero here triggers the
                                // cleanup.
                                c.V0 = mem.ReadU32(c.V1 + 392u);  // lw
                                if (c.V0 == 0u)
                                {
                                    // Offset 388 holds a second code address, run once when the
                                    // counter reaches zero.
                                    c.V0 = mem.ReadU32(c.V1 + 388u);  // lw
                                    if (c.V0 == 0u)
                                    {
                                        mem.WriteU32(c.V1 + 384u, 0u);  // sw
                                    }
                                    else
                                    {
                                        // Offset 384 is cleared before the offset-388 callback
                                        // runs. The callback therefore sees no active offset-384
                                        // handler and could install a new one.
                                        mem.WriteU32(c.V1 + 384u, 0u);  // sw
                                        c.RA = 0x800121A8u;
                                        Dispatcher.Call(c, m, c.V0);  // jalr
                                    }
                                    c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
                                    // The block pointer is reloaded and offset 388 is cleared
                                    // after the call, so the one-shot callback does not fire again
                                    // on a later pass.
                                    mem.WriteU32(c.V0 + 388u, 0u);  // sw
                                }
                            }
                            c.RA = 0x800121BCu;
                            // Whether or not the countdown ran, three fixed routines follow: one
                            // at 0x80013EC4 through the dispatcher, then func_800129B0 and
                            // func_80013E58.
                            Dispatcher.Call(c, m, 0x80013EC4u);
                            c.RA = 0x800121C4u;
                            func_800129B0(c, m);
                            c.RA = 0x800121CCu;
                            func_80013E58(c, m);
                            // V0 = 1, and continue jumps to the loop test, skipping the shared V0
                            // = 1 below. S1 is left unchanged, 0 unless a callee changed it.
                            c.V0 = 1u;  // ori
                            continue;
                        case 0x800121D4u:
                            // States whose table entry matches one of these five addresses only
                            // record the result code (1, 9, 10, 11 or 12) in S1, which becomes V0
                            // on return.
                            c.S1 = 1u;  // ori
                            break;
                        case 0x800121DCu:
                            c.S1 = 9u;  // ori
                            break;
                        case 0x800121E4u:
                            c.S1 = 10u;  // ori
                            break;
                        case 0x800121ECu:
                            c.S1 = 11u;  // ori
                            break;
                        case 0x800121F4u:
                            c.S1 = 12u;  // ori
                            break;
                        default:
                            // An entry that matches none of the known addresses is passed to the
                            // dispatcher. This method then returns at once without running the
                            // closing calls or restoring the saved registers and SP here.
                            Dispatcher.Call(c, m, c.V0);
                            return;
                    }
                    // The loop test compares S3 with this 1.
                    c.V0 = 1u;  // ori
                }
            } while (c.S3 == c.V0);
            // S0 is set again so that the two reads at 0x800EDBB4 use the correct base, whichever
            // path led here.
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            // A fixed closing series of eleven calls, run once the state has been handled.
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            // A0 is loaded from 0x800EDBB4 (0x800F0000 - 9292) as the argument to func_8009FD78.
            // It is loaded again before func_800514FC because argument registers are not preserved
            // across the call to func_800246C0.
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            // V0 = S1 is the returned result code: 0, 1, 9, 10, 11 or 12 on the paths shown.
            c.V0 = c.S1;  // ori
            // The saved registers come back from the offsets used at entry, and SP is restored
            // last.
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800120F4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800120F4(CpuContext c, IMemory m)
        {
            // Loop-head entry point. It assumes the caller's S0 = 0x800F0000, S2 = 0x80010008 and
            // S3, and the 40-byte frame of func_8001203C, are already in place.
            PSMemory mem = (PSMemory)m;
            while (true)
            {
                c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
                c.V0 = mem.ReadU32(c.V0);  // lw
                c.V1 = c.V0 - 1u;  // addiu
                c.V0 = (uint)(c.V1 < 6u ? 1 : 0);  // sltiu
                // An out-of-range state takes V0 = 1 to func_800121FC, which performs the loop
                // test and then either repeats or runs the closing calls.
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                    func_800121FC(c, m);
                    return;
                }
                c.V0 = 1u;
                uint target;
                // The table word is looked up again as long as it equals 0x80012114. State, S2 and
                // the table are not reloaded in between, so the lookup yields the same word each
                // time.
                do
                {
                    c.V0 = c.V1 << 2;  // sll
                    c.V0 = c.V0 + c.S2;  // addu
                    c.V0 = mem.ReadU32(c.V0);  // lw
                    target = c.V0;
                } while (target == 0x80012114u);
                // An entry equal to 0x800120F4, this method's own address, restarts at the state
                // read. Any other entry leaves the loop and is jumped to through the dispatcher.
                if (target != 0x800120F4u)
                {
                    break;
                }
            }
            // V0 still holds the table entry, which becomes the dispatch target.
            Dispatcher.Call(c, m, c.V0);
        }

        // 8001212C
        // Referenced from switch jumptable in func_8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001212C(CpuContext c, IMemory m)
        {
            // Same countdown step as the matching case inline in func_8001203C, for entry at that
            // table address. It needs the caller's S0 and frame in place.
            PSMemory mem = (PSMemory)m;
            c.RA = 0x80012134u;
            func_80013D24(c, m);
            c.V1 = mem.ReadU32(c.S0 - 9188u);  // lw
            c.V0 = mem.ReadU32(c.V1 + 392u);  // lw
            // The counter rules match the inline copy: 0 skips this section, a negative value is
            // never stored, and a positive value is decremented and written back.
            if (c.V0 != 0u)
            {
                if ((int)c.V0 <= 0)
                {
                    c.V0 = c.V0 - 1u;  // addiu
                }
                else
                {
                    c.V0 = c.V0 - 1u;  // addiu
                    mem.WriteU32(c.V1 + 392u, c.V0);  // sw
                }
                c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
                c.V0 = mem.ReadU32(c.V0 + 384u);  // lw
                if (c.V0 != 0u)
                {
                    c.RA = 0x80012178u;
                    Dispatcher.Call(c, m, c.V0);  // jalr
                }
                c.V1 = mem.ReadU32(c.S0 - 9188u);  // lw
                c.V0 = mem.ReadU32(c.V1 + 392u);  // lw
                // When the counter has reached zero, offset 384 is cleared, the offset-388
                // callback runs if it is set, and then offset 388 is cleared.
                if (c.V0 == 0u)
                {
                    c.V0 = mem.ReadU32(c.V1 + 388u);  // lw
                    if (c.V0 == 0u)
                    {
                        mem.WriteU32(c.V1 + 384u, 0u);  // sw
                    }
                    else
                    {
                        mem.WriteU32(c.V1 + 384u, 0u);  // sw
                        c.RA = 0x800121A8u;
                        Dispatcher.Call(c, m, c.V0);  // jalr
                    }
                    c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
                    mem.WriteU32(c.V0 + 388u, 0u);  // sw
                }
            }
            // Runs the three fixed routines that follow the countdown in the inline copy.
            c.RA = 0x800121BCu;
            Dispatcher.Call(c, m, 0x80013EC4u);
            c.RA = 0x800121C4u;
            func_800129B0(c, m);
            c.RA = 0x800121CCu;
            func_80013E58(c, m);
            c.V0 = 1u;  // ori
            // beq
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            // From here the closing calls, A0 reloads and epilogue are identical to func_8001203C
            // and use its frame. The method returns S1, which this path leaves unchanged.
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            c.V0 = c.S1;  // ori
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800121D4
        // Referenced from switch jumptable in func_8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121D4_tl(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Entry for the table case that stores result code 1 in S1.
            c.S1 = 1u;  // ori
            c.V0 = 1u;  // ori
            // With V0 = 1, S3 == 1 returns to the state loop. Otherwise the closing series runs
            // and 1 is returned.
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            // The closing sequence is the same as in func_8001203C, including the two A0 reloads
            // from 0x800EDBB4.
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            c.V0 = c.S1;  // ori
            // Restores registers from the 40-byte frame that func_8001203C opened. This method
            // allocates no frame of its own.
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800121DC
        // Referenced from switch jumptable in func_8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121DC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Entry for the table case that stores result code 9 in S1. The loop test and closing
            // series match the other result-code entries.
            c.S1 = 9u;    // ori
            c.V0 = 1u;    // ori
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            // A0 is reloaded here and again before func_800514FC, because argument registers are
            // not preserved across calls.
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            c.V0 = c.S1;  // ori
            // The epilogue uses the frame of func_8001203C, so it is valid only when that
            // routine's frame is active.
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800121E4
        // Referenced from switch jumptable in func_8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121E4_tl(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Entry for the table case that stores result code 10 in S1.
            c.S1 = 10u;   // ori
            c.V0 = 1u;    // ori
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            // Returns S1 in V0, so 10 on this path unless a callee changed S1.
            c.V0 = c.S1;  // ori
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800121EC
        // Referenced from switch jumptable in func_8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121EC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Entry for the table case that stores result code 11 in S1.
            c.S1 = 11u;   // ori
            c.V0 = 1u;    // ori
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            c.V0 = c.S1;  // ori
            // Unwinds the shared frame in the same order as the other entry points.
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800121F4
        // Referenced from switch jumptable in func_8001203C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121F4(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Entry for the table case that stores result code 12 in S1.
            c.S1 = 12u;   // ori
            c.V0 = 1u;    // ori
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            // V0 = S1, so this path returns 12 unless a callee changed S1.
            c.V0 = c.S1;  // ori
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 800121FC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800121FC(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Loop test that uses the caller's V0. func_800120F4 reaches it with V0 = 1, so S3 ==
            // 1 repeats the loop and any other S3 runs the closing series and returns S1.
            if (c.S3 == c.V0)
            {
                func_800120F4(c, m);
                return;
            }
            // The closing series and epilogue are the same as in func_8001203C, and rely on its
            // frame and saved registers.
            c.S0 = 0x800F0000u;  // lui
            // jal 0x800A08EC
            c.RA = 0x8001220Cu;
            MediEvil_game.func_800A08EC(c, m);
            // jal 0x800A3CE4
            c.RA = 0x80012214u;
            MediEvil_game.func_800A3CE4(c, m);
            // jal 0x8007A4A0
            c.RA = 0x8001221Cu;
            MediEvil_game.func_8007A4A0(c, m);
            // jal 0x800610C4
            c.RA = 0x80012224u;
            MediEvil_game.func_800610C4(c, m);
            // jal 0x800A24AC
            c.RA = 0x8001222Cu;
            MediEvil_game.func_800A24AC(c, m);
            // jal 0x800A0480
            c.RA = 0x80012234u;
            MediEvil_game.func_800A0480(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x8009FD78
            c.RA = 0x80012240u;
            MediEvil_game.func_8009FD78(c, m);
            // jal 0x800246C0
            c.RA = 0x80012248u;
            MediEvil_game.func_800246C0(c, m);
            c.A0 = mem.ReadU32(c.S0 - 9292u);  // lw
            // jal 0x800514FC
            c.RA = 0x80012254u;
            MediEvil_game.func_800514FC(c, m);
            // jal 0x8001763C
            c.RA = 0x8001225Cu;
            func_8001763C(c, m);
            // jal 0x8009C19C
            c.RA = 0x80012264u;
            MediEvil_game.func_8009C19C(c, m);
            c.V0 = c.S1;  // ori
            c.RA = mem.ReadU32(c.SP + 32u);  // lw
            c.S3 = mem.ReadU32(c.SP + 28u);  // lw
            c.S2 = mem.ReadU32(c.SP + 24u);  // lw
            c.S1 = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 40u;  // addiu
        }

        // 80012284
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012284(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // Opens a 24-byte frame that saves RA and S0. S0 must survive the calls because it
            // holds the base used to reach 0x800EDC1C.
            c.SP -= 24u;  // addiu
            // func_800A403C is called with A0 = 860 and A1 = 0, and the V0 it returns becomes the
            // block pointer stored at 0x800EDC1C.
            c.A0 = 860u;  // ori
            c.A1 = 0u;    // ori
            mem.WriteU32(c.SP + 20u, c.RA);  // sw
            mem.WriteU32(c.SP + 16u, c.S0);  // sw
            // jal 0x800A403C
            c.RA = 0x8001229Cu;
            MediEvil_game.func_800A403C(c, m);
            c.A0 = c.V0;  // ori
            c.A1 = 0u;    // ori
            c.S0 = 0x800F0000u;  // lui
            c.A2 = 860u;  // ori
            mem.WriteU32(c.S0 - 9188u, c.A0);  // sw
            // jal 0x8002348C
            c.RA = 0x800122B4u;
            // The new block pointer, 0 and 860 are passed to func_8002348C in A0, A1 and A2.
            MediEvil_game.func_8002348C(c, m);
            // A second func_800A403C call with A0 = 24 and A1 = 0. Its V0 is stored at offset 396
            // of the block.
            c.A0 = 24u;   // ori
            c.A1 = 0u;    // ori
            // jal 0x800A403C
            c.RA = 0x800122C0u;
            MediEvil_game.func_800A403C(c, m);
            c.V1 = mem.ReadU32(c.S0 - 9188u);  // lw
            c.A0 = 0u;    // ori
            c.A1 = c.V1;  // ori
            mem.WriteU32(c.A1 + 396u, c.V0);  // sw
            // Zeroes six consecutive words, 24 bytes, at the pointer held in offset 396. With A0 =
            // 5 the write lands at byte 20, A0 becomes 6, and the signed compare ends the loop.
            do
            {
                Interrupts.Poll(c, m);
                c.V0 = c.A0 << 2;  // sll
                // The pointer at offset 396 is read again on every pass instead of being kept in a
                // register, so each write follows whatever that field holds.
                c.V1 = mem.ReadU32(c.A1 + 396u);  // lw
                c.A0 = c.A0 + 1u;  // addiu
                c.V0 = c.V0 + c.V1;  // addu
                mem.WriteU32(c.V0, 0u);  // sw
                c.V0 = (uint)((int)c.A0 < 6 ? 1 : 0);  // slti
            } while (c.V0 != 0u);
            c.RA = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 24u;  // addiu
        }

        // 80012300
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80012300(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            c.SP -= 24u;  // addiu
            // S0 is saved before it is repurposed as the 0x800F0000 base, and RA is saved because
            // two calls follow.
            mem.WriteU32(c.SP + 16u, c.S0);  // sw
            c.S0 = 0x800F0000u;  // lui
            c.V0 = mem.ReadU32(c.S0 - 9188u);  // lw
            mem.WriteU32(c.SP + 20u, c.RA);  // sw
            // The pointer at offset 396 is read from the block and passed to func_800A42B4 first.
            // It is read before the block pointer itself is passed, so the second call cannot
            // affect this read.
            c.A0 = mem.ReadU32(c.V0 + 396u);  // lw
            // jal 0x800A42B4
            c.RA = 0x80012320u;
            MediEvil_game.func_800A42B4(c, m);
            // The block pointer from 0x800EDC1C is passed next, in the reverse order of setup in
            // func_80012284. The global at 0x800EDC1C is not cleared here.
            c.A0 = mem.ReadU32(c.S0 - 9188u);  // lw
            // jal 0x800A42B4
            c.RA = 0x8001232Cu;
            MediEvil_game.func_800A42B4(c, m);
            c.RA = mem.ReadU32(c.SP + 20u);  // lw
            c.S0 = mem.ReadU32(c.SP + 16u);  // lw
            c.SP += 24u;  // addiu
        }

        // 8001233C
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001233C(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
            // A leaf routine with no frame. It leaves RA and the saved registers untouched and
            // uses only A0, V0 and V1.
            c.A0 = 0u;    // ori
            c.V0 = 0x800F0000u;  // lui
            c.V1 = mem.ReadU32(c.V0 - 9188u);  // lw
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each pass zeroes two words 8 bytes apart. Pass 0 clears offsets 432 and 440, and
                // pass 1 clears 436 and 444.
                mem.WriteU32(c.V1 + 432u, 0u);  // sw
                mem.WriteU32(c.V1 + 440u, 0u);  // sw
                c.A0 = c.A0 + 1u;  // addiu
                // The signed compare stops after two passes. V1 advances by 4 only between passes,
                // so the second pass reaches offsets 436 and 444.
                c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);  // slti
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 = c.V1 + 4u;  // addiu
            }
            // After the loop V1 advances once more, ending at block + 8, and V0 is 0 from the
            // final compare.
            c.V1 = c.V1 + 4u;  // addiu
        }
    }
}
