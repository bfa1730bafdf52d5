/*
 * Runs guest routines against register state held in ctx and a PSMemory address space. Two
 * routines gate a table-driven call loop on a shared word in memory. One forwards to a fixed
 * address, and the rest work on bytes and strings: a bounded copy, a length count, and an append
 * built on that count. Arguments arrive in A0–A3 and results leave in V0. Routines that call out
 * push S registers and RA below SP first and pop them before returning, setting RA to a return
 * address before each call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_main {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5D78(CpuContext ctx, IMemory mem) {
            PSMemory ps_mem = (PSMemory)mem;
            // The word at this base minus 4680 is a flag shared with func_801B5DE8. This routine
            // acts only while it is zero and sets it to 1 first, so a later call finds it set and
            // skips the loop.
            ctx.T0 = 2149384192u;
            ctx.T0 = ps_mem.ReadU32(ctx.T0 - 4680u);
            // Reserve 16 bytes and save S0, S1 and RA, since the loop below overwrites them and
            // each Dispatcher call needs RA set.
            ctx.SP = ctx.SP - 16u;
            ps_mem.WriteU32(ctx.SP + 4u, ctx.S0);
            ps_mem.WriteU32(ctx.SP + 8u, ctx.S1);
            ps_mem.WriteU32(ctx.SP + 12u, ctx.RA);
            if (ctx.T0 != 0u) {
                ctx.T0 = 1u;
            } else {
                ctx.T0 = 1u;
                ctx.At = 2149384192u;
                ps_mem.WriteU32(ctx.At - 4680u, ctx.T0);
                ctx.S0 = 2149253120u;
                ctx.S0 = ctx.S0;
                ctx.S1 = 0u;
                ctx.S1 = ctx.S1;
                // Each pass reads the next word of the table at S0 as a function address and calls
                // it through Dispatcher, counting S1 down. The guard keeps a count of zero from
                // running even once.
                if (ctx.S1 != 0u) {
                    do {
                        Interrupts.Poll(ctx, mem);
                        ctx.T0 = ps_mem.ReadU32(ctx.S0);
                        ctx.S0 = ctx.S0 + 4u;
                        ctx.S1 = ctx.S1 - 1u;
                        ctx.RA = 2149277128u;
                        Dispatcher.Call(ctx, mem, ctx.T0);
                    } while (ctx.S1 != 0u);
                }
            }
            ctx.RA = ps_mem.ReadU32(ctx.SP + 12u);
            ctx.S1 = ps_mem.ReadU32(ctx.SP + 8u);
            ctx.S0 = ps_mem.ReadU32(ctx.SP + 4u);
            ctx.SP = ctx.SP + 16u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5DE8(CpuContext ctx, IMemory mem) {
            PSMemory ps_mem = (PSMemory)mem;
            ctx.T0 = 2149384192u;
            ctx.T0 = ps_mem.ReadU32(ctx.T0 - 4680u);
            ctx.SP = ctx.SP - 16u;
            ps_mem.WriteU32(ctx.SP + 4u, ctx.S0);
            ps_mem.WriteU32(ctx.SP + 8u, ctx.S1);
            ps_mem.WriteU32(ctx.SP + 12u, ctx.RA);
            // This is the opposite gate to func_801B5D78: the table loop runs only when the shared
            // flag is nonzero, and the flag itself is never changed here.
            if (ctx.T0 != 0u) {
                ctx.S0 = 2149253120u;
                ctx.S0 = ctx.S0;
                ctx.S1 = 0u;
                ctx.S1 = ctx.S1;
                if (ctx.S1 != 0u) {
                    do {
                        Interrupts.Poll(ctx, mem);
                        ctx.T0 = ps_mem.ReadU32(ctx.S0);
                        ctx.S0 = ctx.S0 + 4u;
                        ctx.S1 = ctx.S1 - 1u;
                        ctx.RA = 2149277232u;
                        Dispatcher.Call(ctx, mem, ctx.T0);
                    } while (ctx.S1 != 0u);
                }
            }
            ctx.RA = ps_mem.ReadU32(ctx.SP + 12u);
            ctx.S1 = ps_mem.ReadU32(ctx.SP + 8u);
            ctx.S0 = ps_mem.ReadU32(ctx.SP + 4u);
            ctx.SP = ctx.SP + 16u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5E50(CpuContext ctx, IMemory mem) {
            // Transfers control to address 160 through Dispatcher, with T1 set to 57 for the
            // target to read. RA is left as this routine's caller set it.
            ctx.T2 = 160u;
            ctx.T1 = 57u;
            Dispatcher.Call(ctx, mem, ctx.T2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5E60(CpuContext ctx, IMemory mem) {
            PSMemory ps_mem = (PSMemory)mem;
            // Copies A2 bytes from A1 to A0 and returns the original A0 in V0. A zero destination
            // returns 0 at once and writes nothing.
            if (ctx.A0 == 0u) {
                ctx.V0 = 0u;
                return;
            }
            ctx.V0 = 0u;
            // The count is read as signed, so a zero or negative count copies nothing but still
            // returns the destination.
            if ((int)ctx.A2 <= 0) {
                ctx.V1 = ctx.A0;
            } else {
                ctx.V1 = ctx.A0;
                // Example: with A2 = 3, three bytes are copied, A1 ends at source+3, and after the
                // increment below A0 ends at destination+3.
                while (true) {
                    Interrupts.Poll(ctx, mem);
                    ctx.V0 = ps_mem.ReadU8(ctx.A1);
                    ctx.A1 = ctx.A1 + 1u;
                    ctx.A2 = ctx.A2 - 1u;
                    ps_mem.WriteU8(ctx.A0, (byte)(ctx.V0 >> 0));
                    if ((int)ctx.A2 <= 0) break;
                    ctx.A0 = ctx.A0 + 1u;
                }
                ctx.A0 = ctx.A0 + 1u;
            }
            ctx.V0 = ctx.V1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5EA0(CpuContext ctx, IMemory mem) {
            PSMemory ps_mem = (PSMemory)mem;
            // Appends the string at A1 to the end of the string at A0 and returns A0. Both
            // pointers are kept in S1 and S2 so they survive the calls below.
            ctx.SP = ctx.SP - 32u;
            ps_mem.WriteU32(ctx.SP + 20u, ctx.S1);
            ctx.S1 = ctx.A0;
            ps_mem.WriteU32(ctx.SP + 24u, ctx.S2);
            ctx.S2 = ctx.A1;
            ps_mem.WriteU32(ctx.SP + 28u, ctx.RA);
            // A zero pointer for either string returns 0 without writing. S0 is saved on both
            // paths because the restore at the end reads it unconditionally.
            if (ctx.S1 == 0u) {
                ps_mem.WriteU32(ctx.SP + 16u, ctx.S0);
                ctx.V0 = 0u;
            } else {
                ps_mem.WriteU32(ctx.SP + 16u, ctx.S0);
                if (ctx.S2 == 0u) {
                    ctx.V0 = 0u;
                } else {
                    ctx.V0 = 0u;
                    // Both lengths come from func_801B5F50 and become end pointers: S0 is the
                    // destination's terminator and V0 the source's.
                    ctx.A0 = ctx.S1;
                    ctx.RA = 2149277392u;
                    func_801B5F50(ctx, mem);
                    ctx.A0 = ctx.S2;
                    ctx.S0 = ctx.S1 + ctx.V0;
                    ctx.RA = 2149277404u;
                    func_801B5F50(ctx, mem);
                    ctx.V0 = ctx.S2 + ctx.V0;
                    // Equal end pointers, as when both arguments are the same string, return 0 and
                    // copy nothing.
                    if (ctx.S0 == ctx.V0) {
                        ctx.V1 = ctx.S1;
                        ctx.V0 = 0u;
                    } else {
                        ctx.V1 = ctx.S1;
                        // Walks to the destination's zero byte. For "ab", S1 reaches dest+3 and
                        // the decrement below leaves it at dest+2. For an empty string it lands
                        // back on dest.
                        ctx.V0 = (uint)(sbyte)ps_mem.ReadU8(ctx.V1);
                        if (ctx.V0 == 0u) {
                            ctx.S1 = ctx.V1 + 1u;
                        } else {
                            ctx.S1 = ctx.V1 + 1u;
                            while (true) {
                                Interrupts.Poll(ctx, mem);
                                ctx.V0 = (uint)(sbyte)ps_mem.ReadU8(ctx.S1);
                                if (ctx.V0 == 0u) break;
                                ctx.S1 = ctx.S1 + 1u;
                            }
                            ctx.S1 = ctx.S1 + 1u;
                        }
                        ctx.S1 = ctx.S1 - 1u;
                        // Copies source bytes starting over the old terminator, including the
                        // source's own zero byte, which ends the loop.
                        while (true) {
                            Interrupts.Poll(ctx, mem);
                            ctx.V0 = ps_mem.ReadU8(ctx.S2);
                            ctx.S2 = ctx.S2 + 1u;
                            ps_mem.WriteU8(ctx.S1, (byte)(ctx.V0 >> 0));
                            if (ctx.V0 == 0u) break;
                            ctx.S1 = ctx.S1 + 1u;
                        }
                        ctx.S1 = ctx.S1 + 1u;
                        // V1 still holds the destination start, which becomes the result.
                        ctx.V0 = ctx.V1;
                    }
                }
            }
            ctx.RA = ps_mem.ReadU32(ctx.SP + 28u);
            ctx.S2 = ps_mem.ReadU32(ctx.SP + 24u);
            ctx.S1 = ps_mem.ReadU32(ctx.SP + 20u);
            ctx.S0 = ps_mem.ReadU32(ctx.SP + 16u);
            ctx.SP = ctx.SP + 32u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5F50(CpuContext ctx, IMemory mem) {
            PSMemory ps_mem = (PSMemory)mem;
            // Counts the bytes before the first zero at A0 and returns the count in V0, so "abc"
            // gives 3. A zero pointer returns 0. Bytes are sign-extended but only compared with
            // zero, so every nonzero byte counts.
            ctx.V1 = 0u;
            if (ctx.A0 == 0u) {
                ctx.V0 = 0u;
                return;
            }
            ctx.V0 = 0u;
            while (true) {
                ctx.V0 = (uint)(sbyte)ps_mem.ReadU8(ctx.A0);
                if (ctx.V0 == 0u) break;
                ctx.A0 = ctx.A0 + 1u;
                Interrupts.Poll(ctx, mem);
                ctx.V1 = ctx.V1 + 1u;
            }
            ctx.A0 = ctx.A0 + 1u;
            ctx.V0 = ctx.V1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801B5F90(CpuContext ctx, IMemory mem) {
            PSMemory ps_mem = (PSMemory)mem;
            // Spills A0 to SP+24 and A1–A3 to SP+28, +32 and +36, in the area just above this
            // 24-byte frame. This leaves the arguments after the first in consecutive words.
            ctx.SP = ctx.SP - 24u;
            ctx.V0 = ctx.SP + 28u;
            ps_mem.WriteU32(ctx.SP + 24u, ctx.A0);
            ctx.A0 = 1u;
            ps_mem.WriteU32(ctx.SP + 16u, ctx.RA);
            ps_mem.WriteU32(ctx.SP + 28u, ctx.A1);
            ps_mem.WriteU32(ctx.V0 + 4u, ctx.A2);
            ps_mem.WriteU32(ctx.V0 + 8u, ctx.A3);
            // Calls func_801B5FD0 with A0 = 1, A1 = the first argument and A2 = the address of the
            // second argument's word, from which the later ones follow. V0 is left as that call
            // returns it.
            ctx.A1 = ps_mem.ReadU32(ctx.SP + 24u);
            ctx.A2 = ctx.V0;
            ctx.RA = 2149277628u;
            func_801B5FD0(ctx, mem);
            ctx.RA = ps_mem.ReadU32(ctx.SP + 16u);
            ctx.SP = ctx.SP + 24u;
        }
    }
}
