/*
 * Skips T0 records of 28 bytes in one step: T1 advances by 28 times the low half of T0, T2 drops
 * by T0, and the usual T2 and T5 tail picks the next routine.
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
        public static void func_800B3F68(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            ctx.V1 = (ctx.T0 & 0xFFFFu);
            // 28*n is computed as ((n<<3)-n)<<2; with T0 = 2, T1 moves 56 bytes.
            ctx.V0 = (ctx.V1 << 3);
            ctx.V0 = (ctx.V0 - ctx.V1);
            ctx.V0 = (ctx.V0 << 2);
            ctx.T1 = (ctx.T1 + ctx.V0);
            // A nonzero low half of T2 after the subtraction continues in func_800B370C; otherwise
            // T5 is advanced and checked.
            ctx.T2 = (ctx.T2 - ctx.T0);
            ctx.V0 = (ctx.T2 & 0xFFFFu);
            if (ctx.V0 != 0) {
                func_800B370C(ctx, m);
                return;
            }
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
