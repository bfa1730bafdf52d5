/*
 * Runs the group walk for items of A2 = 28 bytes with T5 = 4, so four fields are cleared per item:
 * two bytes each at offsets 0xC, 0x10, 0x14 and 0x16, from pointers set from A0. T6 starts at
 * A0+0xA and advances 2*28-2 = 54 bytes per pass. Afterwards A0 skips 28*T8 bytes and T9 drops by
 * T8. Control continues at func_800B4004, at func_800B3FF4 for the next 0x2C-byte entry, or at the
 * reload of S0 to S4 once S1 reaches the word at S2+0xC.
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
        public static void func_800B405C(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Offsets 0x14 and 0x16 are two bytes apart, so the A3 and T4 fields together zero
            // four consecutive bytes, 0x14 to 0x17, in each item.
            ctx.T5 = 0x4u;
            ctx.T6 = (ctx.A0 + 0xAu);
            ctx.T1 = (ctx.A0 + 0xCu);
            ctx.T0 = (ctx.A0 + 0x10u);
            ctx.A3 = (ctx.A0 + 0x14u);
            ctx.T4 = (ctx.A0 + 0x16u);
            ctx.A2 = 0x1Cu;
            // T5 is 4, so the walk always runs whenever T8 is nonzero.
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
                    ctx.T7 = (ctx.V0 - 0x2u);
                    ctx.A1 = (ctx.A2 - 0x1u);
                    // The loop makes T8 passes, since T2 counts from T8-1 down to 0 inclusive.
                    do {
                        // Interrupts.Poll runs once per pass, ahead of that pass's reads and
                        // writes.
                        Interrupts.Poll(ctx, m);
                        ctx.V0 = mem.ReadU16(ctx.T6 + 0x0u);
                        ctx.V1 = mem.ReadU32(ctx.GP + 0x7C0u);
                        ctx.V0 = ctx.V0 << 2;
                        ctx.V0 = (ctx.V0 + ctx.V1);
                        ctx.V1 = mem.ReadU32(ctx.V0 + 0x0u);
                        ctx.T6 = (ctx.T6 + ctx.T7);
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
                        // With T5 fixed at 4, the else branch is always taken, so T4 is cleared
                        // and moved on by one 28-byte item in every pass.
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
            // 28*T8 is always a multiple of 4, so the rounding leaves it unchanged; with T8 = 3,
            // A0 moves 84 bytes.
            long multRes_0 = (long)(int)ctx.A2 * (int)ctx.V0;
            ctx.LO = (uint)multRes_0;
            ctx.HI = (uint)(multRes_0 >> 32);
            // The low half of T9 after subtracting T8 decides whether another header is read
            // through func_800B4004 or the entry counter S1 advances.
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
            // S4 to S0 are reloaded from SP+0x30 down to SP+0x20 only on this final path, after
            // their last use, and then SP rises by 0x38.
            ctx.S4 = mem.ReadU32(ctx.SP + 0x30u);
            ctx.S3 = mem.ReadU32(ctx.SP + 0x2Cu);
            ctx.S2 = mem.ReadU32(ctx.SP + 0x28u);
            ctx.S1 = mem.ReadU32(ctx.SP + 0x24u);
            ctx.S0 = mem.ReadU32(ctx.SP + 0x20u);
            ctx.SP = (ctx.SP + 0x38u);
        }
    }
}
