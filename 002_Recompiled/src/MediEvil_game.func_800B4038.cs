/*
 * Handles a group of T8 items of A2 = 12 bytes. When T5 is positive, each item has two bytes
 * cleared at T1, T0 and A3, and also at T4 when T5 is 4; the caller sets all these pointers. A0
 * then skips A2*T8 bytes rounded down to a multiple of 4, and T9 drops by T8. A nonzero T9 sends
 * the next header to func_800B4004. Otherwise S1 is counted against the word at S2+0xC, and either
 * func_800B3FF4 runs on the next entry or S0 to S4 are reloaded.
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
        public static void func_800B4038(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            ctx.A2 = 0xCu;
            // With T5 at 0 or below nothing is cleared, and V0 only takes the item count for the
            // skip computed below.
            if ((int)ctx.T5 <= 0) {
                ctx.V0 = (ctx.T8 & 0xFFFFu);
            } else {
                ctx.V0 = (ctx.T8 & 0xFFFFu);
                ctx.T2 = ((ctx.T8 & 0xFFFFu) - 0x1u);
                // T2 is negative when T8 is 0, and then no item is cleared.
                if ((int)ctx.T2 < 0) {
                    ctx.V0 = (ctx.A2 << 1);
                } else {
                    ctx.V0 = (ctx.A2 << 1);
                    // The loop runs T8 times, since T2 counts from T8-1 down to 0 inclusive. Each
                    // cleared pointer moves 1 and then A2-1 bytes, one full item, while T6 moves
                    // 2*A2-2 = 22 bytes.
                    ctx.T7 = (ctx.V0 - 0x2u);
                    ctx.A1 = (ctx.A2 - 0x1u);
                    do {
                        // Interrupts.Poll runs once per pass, before that pass reads or writes
                        // memory.
                        Interrupts.Poll(ctx, m);
                        ctx.V0 = mem.ReadU16(ctx.T6 + 0x0u);
                        ctx.V1 = mem.ReadU32(ctx.GP + 0x7C0u);
                        ctx.V0 = ctx.V0 << 2;
                        ctx.V0 = (ctx.V0 + ctx.V1);
                        ctx.V1 = mem.ReadU32(ctx.V0 + 0x0u);
                        ctx.T6 = (ctx.T6 + ctx.T7);
                        // Only the first two bytes at each pointer within an item are zeroed; the
                        // rest of each item is left unchanged.
                        mem.WriteU8((uint)(0x0 + ctx.T1), (byte)0x0);
                        mem.WriteU8(0x0 + ctx.T1, (byte)0x0);
                        ctx.T1 = (ctx.T1 + 0x1u);
                        mem.WriteU8((uint)(0x0 + ctx.T1), (byte)0x0);
                        mem.WriteU8(0x0 + ctx.T1, (byte)0x0);
                        ctx.T1 = (ctx.T1 + ctx.A1);
                        mem.WriteU8((uint)(0x0 + ctx.T0), (byte)0x0);
                        mem.WriteU8(0x0 + ctx.T0, (byte)0x0);
                        ctx.T0 = (ctx.T0 + 0x1u);
                        mem.WriteU8((uint)(0x0 + ctx.T0), (byte)0x0);
                        mem.WriteU8(0x0 + ctx.T0, (byte)0x0);
                        ctx.T0 = (ctx.T0 + ctx.A1);
                        mem.WriteU8((uint)(0x0 + ctx.A3), (byte)0x0);
                        mem.WriteU8(0x0 + ctx.A3, (byte)0x0);
                        ctx.A3 = (ctx.A3 + 0x1u);
                        mem.WriteU8((uint)(0x0 + ctx.A3), (byte)0x0);
                        mem.WriteU8(0x0 + ctx.A3, (byte)0x0);
                        ctx.V0 = 0x4u;
                        // T4 is cleared only when T5 is exactly 4; for any other positive T5,
                        // three fields per item are zeroed.
                        if (ctx.T5 != ctx.V0) {
                            ctx.A3 = (ctx.A3 + ctx.A1);
                        } else {
                            ctx.A3 = (ctx.A3 + ctx.A1);
                            mem.WriteU8((uint)(0x0 + ctx.T4), (byte)0x0);
                            mem.WriteU8(0x0 + ctx.T4, (byte)0x0);
                            ctx.T4 = (ctx.T4 + 0x1u);
                            mem.WriteU8((uint)(0x0 + ctx.T4), (byte)0x0);
                            mem.WriteU8(0x0 + ctx.T4, (byte)0x0);
                            ctx.T4 = (ctx.T4 + ctx.A1);
                        }
                        ctx.T2 = (ctx.T2 - 0x1u);
                    } while ((int)ctx.T2 >= 0);
                }
                ctx.V0 = (ctx.T8 & 0xFFFFu);
            }
            // Because A2 is 12, the product is already a multiple of 4, and the rounding into V0
            // has no effect: with T8 = 3, A0 moves 36 bytes. S4 keeps the product.
            long multRes_0 = (long)(int)ctx.A2 * (int)ctx.V0;
            ctx.LO = (uint)multRes_0;
            ctx.HI = (uint)(multRes_0 >> 32);
            // T9 is reduced by the items just handled and tested in its low 16 bits; nonzero means
            // more headers follow, and func_800B4004 reads the next one at the advanced A0.
            ctx.T9 = (ctx.T9 - ctx.T8);
            ctx.S4 = ctx.LO;
            ctx.V0 = (ctx.S4 >> 2);
            ctx.V0 = (ctx.V0 << 2);
            ctx.A0 = (ctx.A0 + ctx.V0);
            ctx.V0 = (ctx.T9 & 0xFFFFu);
            if (ctx.V0 != 0) {
                func_800B4004(ctx, m);
                return;
            }
            // S1 counts entries; while its low 16 bits are below the word at S2+0xC, S0 moves 0x2C
            // bytes and func_800B3FF4 starts on that entry.
            ctx.S1 = (ctx.S1 + 1u);
            ctx.V1 = mem.ReadU32(ctx.S2 + 0xCu);
            ctx.V0 = (ctx.S1 & 0xFFFFu);
            ctx.V0 = ((ctx.V0 < ctx.V1) ? 1u : 0u);
            if (ctx.V0 != 0) {
                ctx.S0 = (ctx.S0 + 0x2Cu);
                func_800B3FF4(ctx, m);
                return;
            }
            ctx.S0 = (ctx.S0 + 0x2Cu);
            // After the last entry, S4 to S0 are reloaded from the words at SP+0x30 down to
            // SP+0x20, and SP rises by 0x38. The reload follows the last use of S0 to S3 above,
            // because it overwrites them.
            ctx.S4 = mem.ReadU32(ctx.SP + 0x30u);
            ctx.S3 = mem.ReadU32(ctx.SP + 0x2Cu);
            ctx.S2 = mem.ReadU32(ctx.SP + 0x28u);
            ctx.S1 = mem.ReadU32(ctx.SP + 0x24u);
            ctx.S0 = mem.ReadU32(ctx.SP + 0x20u);
            ctx.SP = (ctx.SP + 0x38u);
        }
    }
}
