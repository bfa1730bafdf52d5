/*
 * Reads the next 4-byte header at A0 and routes it on its first halfword: values of 16 or more go
 * to func_800B40C4, and smaller values index the word table at S3, whose entry is passed to
 * Dispatcher.Call.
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
        public static void func_800B4004(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            do {
                ctx.T5 = 0u;
                // T8 keeps the second halfword; in func_800B4038 and its siblings it sets how many
                // items are walked. A0 steps past the header before either handoff.
                ctx.V0 = mem.ReadU16(ctx.A0 + 0x0u);
                ctx.T8 = mem.ReadU16(ctx.A0 + 0x2u);
                ctx.V1 = (ctx.V0 & 0xFFFFu);
                ctx.V0 = (ctx.V1 < 0x10u ? 1u : 0u);
                if (ctx.V0 == 0) {
                    ctx.A0 = (ctx.A0 + 0x4u);
                    func_800B40C4(ctx, m);
                    return;
                }
                ctx.A0 = (ctx.A0 + 0x4u);
                do {
                    ctx.V0 = (ctx.V1 << 2);
                    ctx.V0 = (ctx.V0 + ctx.S3);
                    ctx.V0 = mem.ReadU32(ctx.V0 + 0x0u);
                } while (ctx.V0 == 0x800B4020u);
            } while (ctx.V0 == 0x800B4004u);
            Dispatcher.Call(ctx, m, ctx.V0);
        }
    }
}
