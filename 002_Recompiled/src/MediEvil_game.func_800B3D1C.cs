/*
 * Rescales four pairs of bytes in each of a run of 36-byte records that starts at T1, using
 * parameters reached through a pointer table, and then picks where control goes next. For each
 * record, the 16-bit index at T1+0x1C selects a word in the table whose base is the word at
 * GP+0x7C0. That word is the address A1 of a parameter block. Two halfwords of the block are
 * copied into the record, and each of eight bytes is replaced by an offset plus a scaled copy of
 * itself. T0 counts records down against T3 while T2 drops by one per record, and the tail then
 * branches on T2 and T5.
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
        public static void func_800B3D1C(CpuContext ctx, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The first decrement happens before the loop, so if T0-1 already equals T3 in its low
            // 16 bits, no record is touched. Otherwise the loop runs (T0-1-T3) mod 65536 times;
            // with T0 = 3 and T3 = 0, two records are processed.
            ctx.V0 = (ctx.T0 - 1u);
            ctx.T0 = ctx.V0;
            ctx.V0 = (ctx.V0 & 0xFFFFu);
            if (ctx.V0 != ctx.T3) {
                ctx.V0 = (ctx.T2 & 0xFFFFu);
                // A2 points at T1+0x1B, the last byte rewritten in the record, so the fields below
                // at T1+0x10 through T1+0x1B are reached with negative offsets from it.
                ctx.A2 = (ctx.T1 + 0x1Bu);
                while (true) {
                    Interrupts.Poll(ctx, m);
                    // The halfword at A2+1, which is T1+0x1C, is multiplied by 4 to index the
                    // table of 32-bit words.
                    ctx.V0 = mem.ReadU16(ctx.A2 + 0x1u);
                    ctx.V1 = mem.ReadU32(ctx.GP + 0x7C0u);
                    ctx.V0 = ctx.V0 << 2;
                    ctx.V0 = (ctx.V0 + ctx.V1);
                    ctx.A1 = mem.ReadU32(ctx.V0 + 0x0u);
                    ctx.V0 = mem.ReadU16(ctx.A1 + 0xAu);
                    // The halfword at A1+0xA is copied to T1+0x16 and the one at A1+6 to T1+0x12,
                    // with no scaling.
                    mem.WriteU16((uint)(ctx.A2 + -0x5), (ushort)ctx.V0);
                    ctx.V0 = mem.ReadU16(ctx.A1 + 0x6u);
                    mem.WriteU16((uint)(ctx.A2 + -0x9), (ushort)ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0xBu);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x2u);
                    // Every byte uses the same formula: p = byte * scale, then (p + high 32 bits
                    // of p*A3) >> 7 with an arithmetic shift, plus an offset, keeping the low 8
                    // bits. Bytes at T1+0x10, 0x14, 0x18 and 0x1A take scale A1[2] and offset
                    // A1[4]; each following byte takes A1[3] and A1[5]. With A3 = 0, byte 100,
                    // scale 64, offset 10: 6400 >> 7 = 50, and 60 is stored.
                    long multRes_0 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_0;
                    ctx.HI = (uint)(multRes_0 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_1 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_1;
                    ctx.HI = (uint)(multRes_1 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x4u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0xAu);
                    mem.WriteU8((uint)(ctx.A2 + -0xB), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x3u);
                    long multRes_2 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_2;
                    ctx.HI = (uint)(multRes_2 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_3 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_3;
                    ctx.HI = (uint)(multRes_3 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x5u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0x7u);
                    mem.WriteU8((uint)(ctx.A2 + -0xA), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x2u);
                    long multRes_4 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_4;
                    ctx.HI = (uint)(multRes_4 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_5 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_5;
                    ctx.HI = (uint)(multRes_5 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x4u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0x6u);
                    mem.WriteU8((uint)(ctx.A2 + -0x7), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x3u);
                    long multRes_6 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_6;
                    ctx.HI = (uint)(multRes_6 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_7 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_7;
                    ctx.HI = (uint)(multRes_7 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x5u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0x3u);
                    mem.WriteU8((uint)(ctx.A2 + -0x6), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x2u);
                    long multRes_8 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_8;
                    ctx.HI = (uint)(multRes_8 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_9 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_9;
                    ctx.HI = (uint)(multRes_9 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x4u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0x2u);
                    mem.WriteU8((uint)(ctx.A2 + -0x3), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x3u);
                    long multRes_10 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_10;
                    ctx.HI = (uint)(multRes_10 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_11 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_11;
                    ctx.HI = (uint)(multRes_11 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x5u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    ctx.V0 = mem.ReadU8(ctx.A2 - 0x1u);
                    mem.WriteU8((uint)(ctx.A2 + -0x2), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x2u);
                    long multRes_12 = (long)(int)ctx.V0 * (int)ctx.V1;
                    ctx.LO = (uint)multRes_12;
                    ctx.HI = (uint)(multRes_12 >> 32);
                    ctx.V0 = ctx.LO;
                    long multRes_13 = (long)(int)ctx.V0 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_13;
                    ctx.HI = (uint)(multRes_13 >> 32);
                    ctx.V1 = ctx.HI;
                    ctx.V0 = (ctx.V1 + ctx.V0);
                    ctx.V1 = mem.ReadU8(ctx.A1 + 0x4u);
                    ctx.V0 = (uint)((int)ctx.V0 >> 7);
                    ctx.V1 = (ctx.V1 + ctx.V0);
                    mem.WriteU8((uint)(ctx.A2 + -0x1), (byte)(ctx.V1 & 0xFFu));
                    ctx.V1 = mem.ReadU8(ctx.A2 + 0x0u);
                    ctx.V0 = mem.ReadU8(ctx.A1 + 0x3u);
                    long multRes_14 = (long)(int)ctx.V1 * (int)ctx.V0;
                    ctx.LO = (uint)multRes_14;
                    ctx.HI = (uint)(multRes_14 >> 32);
                    ctx.V1 = ctx.LO;
                    // T1 and T2 are stepped here, so T1 already points at the next 36-byte record
                    // when the loop test runs, and T2 has dropped by one for this record.
                    ctx.T1 = (ctx.T1 + 0x24u);
                    ctx.T2 = (ctx.T2 - 0x1u);
                    long multRes_15 = (long)(int)ctx.V1 * (int)ctx.A3;
                    ctx.LO = (uint)multRes_15;
                    ctx.HI = (uint)(multRes_15 >> 32);
                    // The counter is compared only in its low 16 bits, so a T0 that wraps below
                    // zero still meets a T3 of 0xFFFF.
                    ctx.A0 = (ctx.T0 - 1u);
                    ctx.T0 = ctx.A0;
                    ctx.A0 = (ctx.A0 & 0xFFFFu);
                    ctx.V0 = ctx.HI;
                    ctx.V1 = (ctx.V0 + ctx.V1);
                    ctx.V0 = mem.ReadU8(ctx.A1 + 0x5u);
                    ctx.V1 = (uint)((int)ctx.V1 >> 7);
                    ctx.V0 = (ctx.V0 + ctx.V1);
                    mem.WriteU8(ctx.A2 + 0x0u, (byte)(ctx.V0 & 0xFFu));
                    if (ctx.A0 == ctx.T3) {
                        break;
                    }
                    // A2 steps here only when another record follows; the matching step after the
                    // break leaves A2 one record past the last processed one.
                    ctx.A2 = (ctx.A2 + 0x24u);
                }
                ctx.A2 = (ctx.A2 + 0x24u);
                ctx.V0 = (ctx.T2 & 0xFFFFu);
            } else {
                ctx.V0 = (ctx.T2 & 0xFFFFu);
            }
            // A nonzero low half of T2 passes control, with T0, T1 and T2 as updated above, to
            // func_800B370C; the code below runs only when T2 reaches 0.
            if (ctx.V0 != 0) {
                func_800B370C(ctx, m);
                return;
            }
            // T5 is incremented and its low 16 bits are compared, unsigned, with the full word at
            // T6+0xC. If T5 becomes 3 and that word is 5, T4 advances 0x2C bytes and func_800B36FC
            // runs; at 5 or more, control falls through.
            ctx.T5 = (ctx.T5 + 1u);
            ctx.V1 = mem.ReadU32(ctx.T6 + 0xCu);
            ctx.V0 = (ctx.T5 & 0xFFFFu);
            ctx.V0 = ((ctx.V0 < ctx.V1) ? 1u : 0u);
            if (ctx.V0 != 0) {
                ctx.T4 = (ctx.T4 + 0x2Cu);
                func_800B36FC(ctx, m);
                return;
            }
            // On the fall-through path T4 still advances 0x2C, and SP rises by 0x70 before the
            // return.
            ctx.T4 = (ctx.T4 + 0x2Cu);
            ctx.SP = (ctx.SP + 0x70u);
        }
    }
}
