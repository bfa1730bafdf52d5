/*
 * Starts work on the 0x2C-byte entry at S0: the halfword at S0-8 becomes the count T9, and the
 * word at S0 becomes A0, a pointer to 4-byte headers. A zero count passes control to
 * func_800B4194. If a header's first halfword is below 16, it picks a word from the table at S3,
 * which goes to Dispatcher.Call; larger values go to func_800B40C4 with A0 past the header.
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
        public static void func_800B3FF4(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            while (true) {
                ctx.T9 = mem.ReadU16(ctx.S0 - 0x8u);
                ctx.A0 = mem.ReadU32(ctx.S0 + 0x0u);
                if (ctx.T9 == 0) {
                    func_800B4194(ctx, m);
                    return;
                }
                do {
                    ctx.T5 = 0u;
                    ctx.V0 = mem.ReadU16(ctx.A0 + 0x0u);
                    // T8 keeps the header's second halfword for the next routine, and T5 is
                    // cleared for every header read.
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
                        // Each index selects a 4-byte word, so index 3 reads the word at S3+12.
                        ctx.V0 = (ctx.V1 << 2);
                        ctx.V0 = (ctx.V0 + ctx.S3);
                        ctx.V0 = mem.ReadU32(ctx.V0 + 0x0u);
                    } while (ctx.V0 == 0x800B4020u);
                } while (ctx.V0 == 0x800B4004u);
                // A table value of 0x800B4004 reads the next header at the advanced A0, and
                // 0x800B3FF4 reloads T9 and A0 from the same S0.
                if (ctx.V0 != 0x800B3FF4u) {
                    break;
                }
            }
            Dispatcher.Call(ctx, m, ctx.V0);
        }
    }
}
