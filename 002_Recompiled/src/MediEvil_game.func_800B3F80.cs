/*
 * Enters the tail at the T2 test: a nonzero low half of T2 continues in func_800B370C, and
 * otherwise T5 is incremented and checked against the word at T6+0xC.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.SymbolStore;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B3F80(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            ctx.V0 = (ctx.T2 & 0xFFFFu);
            if (ctx.V0 != 0) {
                func_800B370C(ctx, m);
                return;
            }
            // If the low 16 bits of T5 stay below that word, T4 moves to the next 0x2C-byte entry
            // and func_800B36FC runs; otherwise T4 still moves, and SP rises by 0x70.
            ctx.T5 = (ctx.T5 + 1u);
            ctx.V1 = mem.ReadU32(ctx.T6 + 0xCu);
            ctx.V0 = (ctx.T5 & 0xFFFFu);
            ctx.V0 = ((ctx.V0 < ctx.V1) ? 1u : 0u);
            if (ctx.V0 != 0) {
                ctx.T4 = (ctx.T4 + 0x2Cu);
                func_800B36FC(ctx, m);
                return;
            }
            ctx.T4 = (ctx.T4 + 0x2Cu);
            ctx.SP = (ctx.SP + 0x70u);
        }
    }
}
