/*
 * Copies per-entry settings from a source record at S0 into a block of 16-bit halfwords whose
 * address is the pointer stored at 0x800EC9C4 plus S3*2. The bits of S1 pick which fields are
 * copied, and a nonzero S2 forces every field. Two entry points differ only in the mode value they
 * put in A0. After the fields are written, S4 is advanced and control continues at func_800C24C0
 * until S4 reaches 24. After that, the stack frame saved by the caller is restored.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled; 

public static partial class MediEvil_game {
    /// <summary>
    /// Passes mode 0x8000; it is OR-ed with the clamped value in A1 and written to the first
    /// halfword of the target block.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C25C4(CpuContext ctx, IMemory memory) {
        ApplyVoiceAttributes(ctx, memory, 0x8000u);
    }

    /// <summary>
    /// Same as func_800C25C4 but with mode 0x9000.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800C25CC(CpuContext ctx, IMemory memory) {
        ApplyVoiceAttributes(ctx, memory, 0x9000u);
    }

    /// <summary>
    /// Expects S0 to point at the source record, S1 to hold the change mask, S2 to be the force
    /// flag and S3 to be the index. The halfwords at offsets +0, +2, +8 and +10 from the block base
    /// are updated in this order.
    /// </summary>
    private static void ApplyVoiceAttributes(CpuContext ctx, IMemory memory, uint leftVolumeMode) {
        PSMemory mem = (PSMemory)memory;

        ctx.A0 = leftVolumeMode;
        // Clamping only changes A1 when the signed value is outside 0..127. If the value is in
        // range, A1 keeps what it held on entry.
        if (ctx.A0 != 0u) {
            ctx.V1 = (uint)(short)mem.ReadU16(ctx.S0 + 8u);
            ctx.V0 = (int)ctx.V1 < 128 ? 1u : 0u;
            if (ctx.V0 == 0u) {
                ctx.A1 = 127u;
            } else if ((int)ctx.V1 < 0) {
                ctx.A1 = 0u;
            }
        }
        ctx.V0 = mem.ReadU32(0x800EC9C4u);
        ctx.V1 = (ctx.S3 << 1) + ctx.V0;
        ctx.V0 = ctx.A1 | ctx.A0;
        mem.WriteU16(ctx.V1, (ushort)ctx.V0);

        ctx.V0 = ctx.S1 & 2u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.V0 = mem.ReadU16(ctx.S0 + 10u);
            ctx.A0 = 0u;
            ctx.A1 = ctx.V0 & 0x7FFFu;
            // The mode is looked up only when S2 is set or S1 bit 8 is set; otherwise A0 stays 0
            // and only the masked 15-bit value is written.
            bool useMode = ctx.S2 != 0u;
            if (!useMode) {
                ctx.V0 = ctx.S1 & 8u;
                useMode = ctx.V0 != 0u;
            }
            if (useMode) {
                ctx.V0 = mem.ReadU16(ctx.S0 + 14u);
                // The stored value is 1-based. Subtracting 1 and sign-extending turns 0 into
                // 0xFFFFFFFF, which fails the unsigned check below, so A0 stays 0. For example, a
                // stored value of 3 gives index 2, which reads the word at 0x800C7C38.
                ctx.V0 = ctx.V0 - 1u;
                ctx.V0 = ctx.V0 << 16;
                ctx.V1 = (uint)((int)ctx.V0 >> 16);
                ctx.V0 = ctx.V1 << 2;
                if (ctx.V1 < 7u) {
                    ctx.At = 0x800C0000u + ctx.V0;
                    ctx.V0 = mem.ReadU32(ctx.At + 0x7C30u);
                    // Each known table entry maps to a mode from 0x8000 to 0xE000 in steps of
                    // 0x1000. Any other entry is dispatched as code, and this routine then ends
                    // without touching the remaining fields.
                    switch (ctx.V0) {
                        case 0x800C26A4u:
                            ctx.A0 = 0x8000u;
                            break;
                        case 0x800C26ACu:
                            ctx.A0 = 0x9000u;
                            break;
                        case 0x800C26B4u:
                            ctx.A0 = 0xA000u;
                            break;
                        case 0x800C26BCu:
                            ctx.A0 = 0xB000u;
                            break;
                        case 0x800C26C4u:
                            ctx.A0 = 0xC000u;
                            break;
                        case 0x800C26CCu:
                            ctx.A0 = 0xD000u;
                            break;
                        case 0x800C26D4u:
                            ctx.A0 = 0xE000u;
                            break;
                        default:
                            Dispatcher.Call(ctx, memory, ctx.V0);
                            return;
                    }
                }
            }
            if (ctx.A0 != 0u) {
                ctx.V1 = (uint)(short)mem.ReadU16(ctx.S0 + 10u);
                ctx.V0 = (int)ctx.V1 < 128 ? 1u : 0u;
                if (ctx.V0 == 0u) {
                    ctx.A1 = 127u;
                } else if ((int)ctx.V1 < 0) {
                    ctx.A1 = 0u;
                }
            }
            ctx.V0 = mem.ReadU32(0x800EC9C4u);
            ctx.V1 = (ctx.S3 << 1) + ctx.V0;
            ctx.V0 = ctx.A1 | ctx.A0;
            mem.WriteU16(ctx.V1 + 2u, (ushort)ctx.V0);
        }

        ctx.V0 = ctx.S1 & 128u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU32(ctx.S0 + 28u);
            // The OR-ed low bits of S3 select which call this is: 3 here and 7 for the next one.
            // A1 carries a 32-bit word from the record.
            ctx.A0 = ctx.S3 | 3u;
            ctx.RA = 0x800C273Cu;
            func_800BC41C(ctx, memory);
        }

        ctx.V0 = ctx.S2 != 0u ? 0x10000u : ctx.S1 & 0x10000u;
        if (ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU32(ctx.S0 + 32u);
            ctx.A0 = ctx.S3 | 7u;
            ctx.RA = 0x800C275Cu;
            func_800BC41C(ctx, memory);
        }

        ctx.V0 = ctx.S3 << 1;
        // This overwrites the whole halfword at +8. It must run before the 4096 and 32768 blocks,
        // which patch fields inside that halfword; running it after them would erase those fields.
        if (ctx.S2 != 0u || (ctx.S1 & 0x20000u) != 0u) {
            ctx.V1 = mem.ReadU32(0x800EC9C4u);
            ctx.A0 = mem.ReadU16(ctx.S0 + 58u);
            ctx.V0 = ctx.V0 + ctx.V1;
            mem.WriteU16(ctx.V0 + 8u, (ushort)ctx.A0);
        }

        ctx.V0 = ctx.S3 << 1;
        if (ctx.S2 != 0u || (ctx.S1 & 0x40000u) != 0u) {
            ctx.V1 = mem.ReadU32(0x800EC9C4u);
            ctx.A0 = mem.ReadU16(ctx.S0 + 60u);
            ctx.V0 = ctx.V0 + ctx.V1;
            mem.WriteU16(ctx.V0 + 10u, (ushort)ctx.A0);
        }

        ctx.V0 = ctx.S1 & 2048u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU16(ctx.S0 + 48u);
            // The comparison is unsigned, so any value of 128 or more becomes 127.
            if (ctx.A1 >= 128u) {
                ctx.A1 = 127u;
            }
            ctx.A2 = 0u;
            if (ctx.S2 != 0u || (ctx.S1 & 256u) != 0u) {
                ctx.V1 = mem.ReadU32(ctx.S0 + 36u);
                if (ctx.V1 == 5u) {
                    ctx.A2 = 128u;
                }
            }
            ctx.V0 = mem.ReadU32(0x800EC9C4u);
            ctx.A0 = (ctx.S3 << 1) + ctx.V0;
            ctx.V0 = mem.ReadU16(ctx.A0 + 8u);
            ctx.V1 = ctx.V0 & 0xFFu;
            // Only the high byte is replaced, and the low byte is kept. For example, A1=100 with
            // A2=128 gives 228<<8 = 0xE400.
            ctx.V0 = (ctx.A1 | ctx.A2) << 8;
            ctx.V1 = ctx.V1 | ctx.V0;
            mem.WriteU16(ctx.A0 + 8u, (ushort)ctx.V1);
        }

        ctx.V0 = ctx.S1 & 4096u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU16(ctx.S0 + 50u);
            if (ctx.A1 >= 16u) {
                ctx.A1 = 15u;
            }
            ctx.V0 = mem.ReadU32(0x800EC9C4u);
            ctx.A0 = (ctx.S3 << 1) + ctx.V0;
            ctx.V0 = mem.ReadU16(ctx.A0 + 8u);
            // This places a 0..15 value into bits 4..7 and keeps the other bits.
            ctx.V1 = ctx.A1 << 4;
            ctx.V0 = ctx.V0 & 0xFF0Fu;
            ctx.V0 = ctx.V0 | ctx.V1;
            mem.WriteU16(ctx.A0 + 8u, (ushort)ctx.V0);
        }

        ctx.V0 = ctx.S1 & 8192u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU16(ctx.S0 + 52u);
            if (ctx.A1 >= 128u) {
                ctx.A1 = 127u;
            }
            // A record word of 1, 5 or 7 selects 0, 512 or 768; any other value leaves 256.
            ctx.A2 = 256u;
            if (ctx.S2 != 0u || (ctx.S1 & 512u) != 0u) {
                ctx.V1 = mem.ReadU32(ctx.S0 + 40u);
                switch (ctx.V1) {
                    case 1u:
                        ctx.A2 = 0u;
                        break;
                    case 5u:
                        ctx.A2 = 512u;
                        break;
                    case 7u:
                        ctx.A2 = 768u;
                        break;
                }
            }
            ctx.V0 = mem.ReadU32(0x800EC9C4u);
            ctx.A0 = (ctx.S3 << 1) + ctx.V0;
            ctx.V0 = mem.ReadU16(ctx.A0 + 10u);
            ctx.V1 = ctx.V0 & 63u;
            // This fills bits 6..15 and keeps the low 6 bits. For example, A1=127 with A2=512
            // gives 639<<6 = 0x9FC0. A sum wider than 10 bits is cut off by the ushort cast.
            ctx.V0 = (ctx.A1 | ctx.A2) << 6;
            ctx.V1 = ctx.V1 | ctx.V0;
            mem.WriteU16(ctx.A0 + 10u, (ushort)ctx.V1);
        }

        ctx.V0 = ctx.S1 & 16384u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU16(ctx.S0 + 54u);
            if (ctx.A1 >= 32u) {
                ctx.A1 = 31u;
            }
            ctx.A2 = 0u;
            if (ctx.S2 != 0u || (ctx.S1 & 1024u) != 0u) {
                ctx.V1 = mem.ReadU32(ctx.S0 + 44u);
                if (ctx.V1 == 7u) {
                    ctx.A2 = 32u;
                }
            }
            ctx.V0 = mem.ReadU32(0x800EC9C4u);
            ctx.A0 = (ctx.S3 << 1) + ctx.V0;
            ctx.V0 = mem.ReadU16(ctx.A0 + 10u);
            ctx.V1 = ctx.A1 | ctx.A2;
            // This fills the low 6 bits from a 0..31 value and an optional 32 flag, keeping bits
            // 6..15.
            ctx.V0 = ctx.V0 & 0xFFC0u;
            ctx.V0 = ctx.V0 | ctx.V1;
            mem.WriteU16(ctx.A0 + 10u, (ushort)ctx.V0);
        }

        ctx.V0 = ctx.S1 & 32768u;
        if (ctx.S2 != 0u || ctx.V0 != 0u) {
            ctx.A1 = mem.ReadU16(ctx.S0 + 56u);
            if (ctx.A1 >= 16u) {
                ctx.A1 = 15u;
            }
            ctx.V0 = mem.ReadU32(0x800EC9C4u);
            ctx.V1 = (ctx.S3 << 1) + ctx.V0;
            ctx.V0 = mem.ReadU16(ctx.V1 + 8u);
            // This fills the low 4 bits of +8, after the earlier byte and nibble writes to the
            // same halfword.
            ctx.V0 = ctx.V0 & 0xFFF0u;
            ctx.V0 = ctx.V0 | ctx.A1;
            mem.WriteU16(ctx.V1 + 8u, (ushort)ctx.V0);
        }

        ctx.S4 = ctx.S4 + 1u;
        // A signed compare against 24, so iterations continue while S4 is 0..23. Each iteration
        // re-enters func_800C24C0 and returns from here without restoring registers.
        ctx.V0 = (int)ctx.S4 < 24 ? 1u : 0u;
        ctx.S5 = ctx.S5 + 2u;
        if (ctx.V0 != 0u) {
            func_800C24C0(ctx, memory);
            return;
        }

        ctx.V0 = 1u;
        mem.WriteU32(ctx.SP + 20u, ctx.V0);
        mem.WriteU32(ctx.SP + 16u, 0u);
        // Runs twice, calling Interrupts.Poll on each pass. The stack value at SP+20 starts at 1
        // and ends at 169.
        while ((int)mem.ReadU32(ctx.SP + 16u) < 2) {
            Interrupts.Poll(ctx, memory);
            ctx.V1 = mem.ReadU32(ctx.SP + 20u);
            ctx.V0 = ctx.V1 * 13u;
            mem.WriteU32(ctx.SP + 20u, ctx.V0);
            ctx.V0 = mem.ReadU32(ctx.SP + 16u) + 1u;
            mem.WriteU32(ctx.SP + 16u, ctx.V0);
        }
        ctx.V0 = 0u;

        // This restores RA and S0..S5 from the caller's 56-byte frame and releases it, with V0
        // returned as 0.
        ctx.RA = mem.ReadU32(ctx.SP + 48u);
        ctx.S5 = mem.ReadU32(ctx.SP + 44u);
        ctx.S4 = mem.ReadU32(ctx.SP + 40u);
        ctx.S3 = mem.ReadU32(ctx.SP + 36u);
        ctx.S2 = mem.ReadU32(ctx.SP + 32u);
        ctx.S1 = mem.ReadU32(ctx.SP + 28u);
        ctx.S0 = mem.ReadU32(ctx.SP + 24u);
        ctx.SP = ctx.SP + 56u;
    }
}
