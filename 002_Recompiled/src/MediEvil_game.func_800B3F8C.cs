/*
 * Enters the tail after the T2 test, so it only advances T5 and then chooses between func_800B36FC
 * and returning.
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
        public static void func_800B3F8C(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            ctx.T5 = (ctx.T5 + 1u);
            ctx.V1 = mem.ReadU32(ctx.T6 + 0xCu);
            ctx.V0 = (ctx.T5 & 0xFFFFu);
            // The unsigned compare sets the low 16 bits of T5 against the full 32-bit word at
            // T6+0xC; T4 advances 0x2C on both paths.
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
