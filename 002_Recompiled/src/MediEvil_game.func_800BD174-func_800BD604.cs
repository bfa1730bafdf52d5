/*
 * Runs a periodic update over up to 24 entries, using records spaced 54 bytes apart from
 * 0x800F7A56 and 16-byte parameter blocks from 0x800F7874. func_800BD174 advances a 16-word ring
 * of per-entry bit masks and has func_800C2438 refresh each active record. It sends parameter
 * blocks whose flag bytes at 0x800F79F8 are set to func_800C2488, then passes pending 24-bit masks
 * to func_800C2A88, func_800C2C48 and func_800C2458. func_800BD604 fills one entry's block from
 * two tables, sets its flag bits and clears its ring bits, so the next func_800BD174 call sends
 * those values. All shared state sits at fixed addresses in the 0x800F0000 page.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// Keeps no state between calls beyond the fixed addresses it reads and writes. It uses a
    /// 120-byte stack frame: S0–S7 and RA are saved at offsets 80–112, and offsets 16–77 hold the
    /// request block passed to func_800C2488.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BD174(CpuContext ctx, IMemory memory) {
        PSMemory mem = (PSMemory)memory;
        ctx.V0 = 0x800F0000u;
        // The word at 0x800F79F4 is the current ring index.
        ctx.V0 = mem.ReadU32(ctx.V0 + 0x79F4u);
        ctx.SP = ctx.SP - 120;
        mem.WriteU32((uint)((int)ctx.SP + 80), (uint)ctx.S0);
        mem.WriteU32((uint)((int)ctx.SP + 112), (uint)ctx.RA);
        mem.WriteU32((uint)((int)ctx.SP + 0x6c), (uint)ctx.S7);
        mem.WriteU32((uint)((int)ctx.SP + 0x68), (uint)ctx.S6);
        mem.WriteU32((uint)((int)ctx.SP + 0x64), (uint)ctx.S5);
        mem.WriteU32((uint)((int)ctx.SP + 0x60), (uint)ctx.S4);
        mem.WriteU32((uint)((int)ctx.SP + 0x5c), (uint)ctx.S3);
        mem.WriteU32((uint)((int)ctx.SP + 0x58), (uint)ctx.S2);
        mem.WriteU32((uint)((int)ctx.SP + 0x54), (uint)ctx.S1);
        // The ring index wraps through 0–15 because of the mask, so 15 becomes 0. The ring word
        // for the new index is then cleared before it is refilled.
        ctx.V0 = ctx.V0 + 1;
        ctx.V0 = ctx.V0 & 15;
        ctx.At = 0x800F0000u;
        mem.WriteU32(ctx.At + 0x79F4u, ctx.V0);
        // The index times 4 is the byte offset of its word in the ring at 0x800F7A10. For example,
        // index 3 addresses 0x800F7A1C.
        ctx.V0 = ctx.V0 << 2;
        ctx.At = 0x800F0000u;
        ctx.At = ctx.At + ctx.V0;
        mem.WriteU32(ctx.At + 0x7A10u, 0);
        ctx.V0 = 0x800F0000u;
        // The signed byte at 0x800F6F48 is the number of active entries. Zero or a negative value
        // skips the refresh loop.
        ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.V0 + 0x6F48u);
        ctx.V1 = 0x800F0000u;
        ctx.V1 = ctx.V1 + 0x7A10u;
        if ((int)ctx.V0 <= 0) {
            ctx.S0 = 0;
        } else {
            ctx.S0 = 0;
            ctx.S4 = ctx.V1;
            ctx.S3 = 1;
            ctx.S2 = 0x800F0000u;
            ctx.S2 = ctx.S2 + 0x7A56u;
            ctx.S1 = 0;
            do {
                Interrupts.Poll(ctx, memory);
                ctx.A0 = ctx.S0;
                ctx.A1 = ctx.S2;
                // Each call sets RA to the return address first.
                ctx.RA = 0x800BD1FCu;
                // func_800C2438 receives the entry number in A0 and that entry's record address in
                // A1.
                func_800C2438(ctx, memory);
                ctx.V0 = 0x800F0000u;
                ctx.V0 = ctx.V0 + ctx.S1;
                ctx.V0 = mem.ReadU16(ctx.V0 + 0x7A56u);
                // If the record's first halfword reads zero after the refresh, the entry's bit, 1
                // << i, is set in the current ring word. For example, entry 5 sets 0x20.
                if (ctx.V0 != 0) {
                    ctx.A0 = ctx.S3 << (int)ctx.S0;
                } else {
                    ctx.A0 = ctx.S3 << (int)ctx.S0;
                    ctx.V0 = 0x800F0000u;
                    ctx.V0 = mem.ReadU32(ctx.V0 + 0x79F4u);
                    ctx.V0 = ctx.V0 << 2;
                    ctx.V0 = ctx.V0 + ctx.S4;
                    ctx.V1 = mem.ReadU32(ctx.V0);
                    ctx.V1 = ctx.V1 | ctx.A0;
                    mem.WriteU32(ctx.V0, ctx.V1);
                }
                // Records are 54 bytes apart. S1 holds the same offset relative to 0x800F7A56 and
                // is used for the halfword read.
                ctx.S2 = ctx.S2 + 54;
                ctx.V0 = 0x800F0000u;
                ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.V0 + 0x6F48u);
                ctx.S0 = ctx.S0 + 1;
                ctx.V0 = (uint)((int)ctx.S0 < (int)ctx.V0 ? 1 : 0);
                if (ctx.V0 == 0) break;
                ctx.S1 = ctx.S1 + 54;
            } while (true);
            ctx.S1 = ctx.S1 + 54;
        }
        ctx.V0 = 0x800F0000u;
        ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.V0 + 0x6F44u);
        // A nonzero byte at 0x800F6F44 skips the whole ring check and the calls that follow from
        // it.
        if (ctx.V0 != 0) {
            ctx.S0 = 0;
        } else {
            ctx.S0 = 0;
            // S2 starts with all bits set and is ANDed with the ring words starting at 0x800F7A10.
            // The loop stops after 15 of them. A bit left set means that entry's halfword read
            // zero in every ring word that was ANDed.
            ctx.S2 = 0xffffffff;
            ctx.V1 = 0x800F0000u;
            ctx.V1 = ctx.V1 + 0x7A10u;
            do {
                Interrupts.Poll(ctx, memory);
                ctx.V0 = mem.ReadU32(ctx.V1);
                ctx.S0 = ctx.S0 + 1;
                ctx.S2 = ctx.S2 & ctx.V0;
                ctx.V0 = (uint)((int)ctx.S0 < 15 ? 1 : 0);
                if (ctx.V0 == 0) break;
                ctx.V1 = ctx.V1 + 4;
            } while (true);
            ctx.V1 = ctx.V1 + 4;
            ctx.V0 = 0x800F0000u;
            ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.V0 + 0x6F48u);
            if ((int)ctx.V0 <= 0) {
                ctx.S0 = 0;
            } else {
                ctx.S0 = 0;
                ctx.S3 = 1;
                ctx.S4 = 2;
                ctx.S1 = 0x800F0000u;
                ctx.S1 = ctx.S1 + 0x7A6Du;
                do {
                    Interrupts.Poll(ctx, memory);
                    // A1 keeps 1 << i, so it is still available below when i is under 16.
                    ctx.A1 = ctx.S3 << (int)ctx.S0;
                    ctx.V0 = ctx.S2 & ctx.A1;
                    if (ctx.V0 != 0) {
                        ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.S1);
                        // A call is made only when the signed byte at record offset 23 equals 2.
                        // The byte is cleared either way, but only for entries whose bit survived
                        // the AND.
                        if (ctx.V0 != ctx.S4) {
                            ctx.V0 = (uint)((int)ctx.S0 < 16 ? 1 : 0);
                        } else {
                            ctx.V0 = (uint)((int)ctx.S0 < 16 ? 1 : 0);
                            // Entry bits are split into a low 16-bit half and a high 8-bit half.
                            // For i < 16, A1 = 1 << i and the high half is 0. For i >= 16, A1 = 0
                            // and the high half is 1 << (i − 16).
                            if (ctx.V0 != 0) {
                                ctx.V0 = 0;
                            } else {
                                ctx.V0 = 0;
                                ctx.A1 = 0;
                                ctx.V0 = ctx.S0 - 16;
                                ctx.V0 = ctx.S3 << (int)ctx.V0;
                            }
                            ctx.A0 = 0;
                            ctx.V0 = ctx.V0 & 255;
                            ctx.V0 = ctx.V0 << 16;
                            ctx.A1 = ctx.A1 << 16;
                            ctx.A1 = (uint)((int)ctx.A1 >> 16);
                            // The packed argument is (high byte << 16) | sign-extended low half.
                            // For example, entry 18 gives 0x00040000 and entry 3 gives 0x00000008.
                            // It is sent with A0 = 0.
                            ctx.A1 = ctx.V0 | ctx.A1;
                            ctx.RA = 0x800BD300u;
                            func_800C2458(ctx, memory);
                        }
                        mem.WriteU8((uint)ctx.S1, 0);
                    }
                    ctx.V0 = 0x800F0000u;
                    ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.V0 + 0x6F48u);
                    ctx.S0 = ctx.S0 + 1;
                    ctx.V0 = (uint)((int)ctx.S0 < (int)ctx.V0 ? 1 : 0);
                    if (ctx.V0 == 0) break;
                    ctx.S1 = ctx.S1 + 54;
                } while (true);
                ctx.S1 = ctx.S1 + 54;
            }
            ctx.S0 = 0;
        }
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x7F68u);
        ctx.V1 = 0x800F0000u;
        ctx.V1 = mem.ReadU16(ctx.V1 + 0x7F70u);
        // Bits set in the halfword at 0x7F68 are removed from 0x7F70. In the same way, bits in
        // 0x7F6C are removed from 0x7F74. So a bit pending in both pairs stays only in the
        // 0x7F68/0x7F6C pair.
        ctx.V0 = ~(0 | ctx.V0);
        ctx.V1 = ctx.V1 & ctx.V0;
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x7F6Cu);
        ctx.S1 = 0;
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F70u, (ushort)ctx.V1);
        ctx.V1 = 0x800F0000u;
        ctx.V1 = mem.ReadU16(ctx.V1 + 0x7F74u);
        ctx.V0 = ~(0 | ctx.V0);
        ctx.V1 = ctx.V1 & ctx.V0;
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F74u, (ushort)ctx.V1);
        // Runs over a fixed 24 entries, not the count at 0x6F48. A nonzero halfword at record
        // offset 24 calls the function pointer stored at 0x800F7F84 with the entry number. A
        // nonzero halfword at record offset 36 calls the pointer at 0x800F7F80.
        do {
            Interrupts.Poll(ctx, memory);
            ctx.V0 = 0x800F0000u;
            ctx.V0 = ctx.V0 + ctx.S1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 0x7A6Eu);
            if (ctx.V0 != 0) {
                ctx.V0 = 0x800F0000u;
                ctx.V0 = mem.ReadU32(ctx.V0 + 0x7F84u);
                ctx.A0 = ctx.S0;
                ctx.RA = 0x800BD390u;
                Dispatcher.Call(ctx, memory, ctx.V0);
            }
            ctx.V0 = 0x800F0000u;
            ctx.V0 = ctx.V0 + ctx.S1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.V0 + 0x7A7Au);
            if (ctx.V0 != 0) {
                ctx.V0 = 0x800F0000u;
                ctx.V0 = mem.ReadU32(ctx.V0 + 0x7F80u);
                ctx.A0 = ctx.S0;
                ctx.RA = 0x800BD3BCu;
                Dispatcher.Call(ctx, memory, ctx.V0);
            }
            ctx.S0 = ctx.S0 + 1;
            ctx.V0 = (uint)((int)ctx.S0 < 24 ? 1 : 0);
            if (ctx.V0 == 0) break;
            ctx.S1 = ctx.S1 + 54;
        } while (true);
        ctx.S1 = ctx.S1 + 54;
        ctx.S0 = 0;
        // S1 steps through the 24 flag bytes at 0x800F79F8. S2–S7 point at offsets 0, 2, 4, 6, 8
        // and 10 of that entry's 16-byte block at 0x800F7874.
        ctx.S1 = 0x800F0000u;
        ctx.S1 = ctx.S1 + 0x79F8u;
        ctx.V0 = 0x800F0000u;
        ctx.V0 = ctx.V0 + 0x7874u;
        ctx.S7 = ctx.V0 + 10;
        ctx.S6 = ctx.V0 + 8;
        ctx.S5 = ctx.V0 + 6;
        ctx.S4 = ctx.V0 + 4;
        ctx.S3 = ctx.V0 + 2;
        ctx.S2 = ctx.V0;
        do {
            Interrupts.Poll(ctx, memory);
            ctx.V0 = 1;
            ctx.V0 = ctx.V0 << (int)ctx.S0;
            // The request block at SP+16 starts with the entry bit (1 << i) and an empty field
            // mask at SP+20.
            mem.WriteU32((uint)(ctx.SP + 20), 0);
            mem.WriteU32((uint)(ctx.SP + 16), (uint)ctx.V0);
            ctx.V0 = mem.ReadU8(ctx.S1);
            ctx.V0 = ctx.V0 & 1;
            // Flag bit 0 sets mask 3 and copies block halfwords 0 and 2 into SP+24 and SP+26.
            if (ctx.V0 == 0) {
                ctx.V0 = 3;
            } else {
                ctx.V0 = 3;
                mem.WriteU32((uint)(ctx.SP + 20), ctx.V0);
                ctx.V0 = mem.ReadU16(ctx.S2);
                mem.WriteU16((uint)(ctx.SP + 24), (ushort)ctx.V0);
                ctx.V0 = mem.ReadU16(ctx.S3);
                mem.WriteU16((uint)(ctx.SP + 26), (ushort)ctx.V0);
            }
            ctx.V0 = mem.ReadU8(ctx.S1);
            ctx.V0 = ctx.V0 & 4;
            // Flag bit 2 adds mask bit 16 and copies block offset 4 into SP+36.
            if (ctx.V0 != 0) {
                ctx.V0 = mem.ReadU32((uint)(ctx.SP + 20));
                ctx.V0 = ctx.V0 | 16;
                mem.WriteU32((uint)(ctx.SP + 20), (uint)ctx.V0);
                ctx.V0 = mem.ReadU16(ctx.S4);
                mem.WriteU16((uint)(ctx.SP + 36), (ushort)ctx.V0);
            }
            ctx.V0 = mem.ReadU8(ctx.S1);
            ctx.V0 = ctx.V0 & 8;
            // Flag bit 3 adds mask bit 128 and stores block offset 6 multiplied by 8 as a word at
            // SP+44. For example, 0x0100 becomes 0x0800. func_800BD604 writes this field.
            if (ctx.V0 != 0) {
                ctx.V0 = mem.ReadU32((uint)(ctx.SP + 20));
                ctx.V0 = ctx.V0 | 128;
                mem.WriteU32((uint)(ctx.SP + 20), (uint)ctx.V0);
                ctx.V0 = mem.ReadU16(ctx.S5);
                ctx.V0 = ctx.V0 << 3;
                mem.WriteU32((uint)(ctx.SP + 44), (uint)ctx.V0);
            }
            ctx.V0 = mem.ReadU8(ctx.S1);
            ctx.V0 = ctx.V0 & 0x10;
            // Flag bit 4 adds mask 0x60000 and copies block offsets 8 and 10 into SP+74 and SP+76.
            // func_800BD604 writes both of these fields.
            if (ctx.V0 == 0) {
                ctx.V1 = 393216;
            } else {
                ctx.V1 = 393216;
                ctx.V0 = mem.ReadU32((uint)(ctx.SP + 20));
                ctx.V0 = ctx.V0 | ctx.V1;
                mem.WriteU32((uint)(ctx.SP + 20), (uint)ctx.V0);
                ctx.V0 = mem.ReadU16(ctx.S6);
                mem.WriteU16((uint)(ctx.SP + 74), (ushort)ctx.V0);
                ctx.V0 = mem.ReadU16(ctx.S7);
                mem.WriteU16((uint)(ctx.SP + 76), (ushort)ctx.V0);
            }
            ctx.V0 = mem.ReadU32((uint)(ctx.SP + 20));
            // func_800C2488 is called only if at least one tested flag bit added something to the
            // mask.
            if (ctx.V0 != 0) {
                ctx.A0 = ctx.SP + 16;
                ctx.RA = 0x800BD4F0u;
                func_800C2488(ctx, memory);
            }
            // The flag byte is cleared whether or not a request was sent, so each flag is acted on
            // once per call.
            mem.WriteU8((uint)ctx.S1, 0);
            ctx.S1 = ctx.S1 + 1;
            ctx.S7 = ctx.S7 + 16;
            ctx.S6 = ctx.S6 + 16;
            ctx.S5 = ctx.S5 + 16;
            ctx.S4 = ctx.S4 + 16;
            ctx.S3 = ctx.S3 + 16;
            ctx.S0 = ctx.S0 + 1;
            ctx.V0 = (uint)((int)ctx.S0 < 24 ? 1 : 0);
            if (ctx.V0 == 0) break;
            ctx.S2 = ctx.S2 + 16;
        } while (true);
        ctx.S2 = ctx.S2 + 16;
        // The pending masks are packed as (byte at the odd address << 16) | halfword, which gives
        // 24 bits. The 0x7F68/0x7F6C pair goes to func_800C2A88 with A0 = 0, and the 0x7F70/0x7F74
        // pair with A0 = 1.
        ctx.A0 = 0;
        ctx.A1 = 0x800F0000u;
        ctx.A1 = mem.ReadU8(ctx.A1 + 0x7F6Cu);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x7F68u);
        ctx.A1 = ctx.A1 << 16;
        ctx.A1 = ctx.A1 | ctx.V0;
        ctx.RA = 0x800BD53Cu;
        func_800C2A88(ctx, memory);
        ctx.A0 = 1;
        ctx.A1 = 0x800F0000u;
        ctx.A1 = mem.ReadU8(ctx.A1 + 0x7F74u);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x7F70u);
        ctx.A1 = ctx.A1 << 16;
        ctx.A1 = ctx.A1 | ctx.V0;
        ctx.RA = 0x800BD55Cu;
        func_800C2A88(ctx, memory);
        // The 0x7F60/0x7F64 pair goes to func_800C2C48 and the 0x7F78/0x7F7C pair to
        // func_800C2458, both with A0 = 8.
        ctx.A0 = 8;
        ctx.A1 = 0x800F0000u;
        ctx.A1 = mem.ReadU8(ctx.A1 + 0x7F64u);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x7F60u);
        ctx.A1 = ctx.A1 << 16;
        ctx.A1 = ctx.A1 | ctx.V0;
        ctx.RA = 0x800BD57Cu;
        func_800C2C48(ctx, memory);
        ctx.A0 = 8;
        ctx.A1 = 0x800F0000u;
        ctx.A1 = mem.ReadU8(ctx.A1 + 0x7F7Cu);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x7F78u);
        ctx.A1 = ctx.A1 << 16;
        ctx.A1 = ctx.A1 | ctx.V0;
        ctx.RA = 0x800BD59Cu;
        func_800C2458(ctx, memory);
        // Only the four pairs from 0x7F68 up are reset once they have been sent. 0x7F60 and 0x7F64
        // are left as they are.
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F68u, 0);
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F6Cu, 0);
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F70u, 0);
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F74u, 0);
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F78u, 0);
        ctx.At = 0x800F0000u;
        mem.WriteU16(ctx.At + 0x7F7Cu, 0);
        // Restores the saved registers and releases the 120-byte frame.
        ctx.RA = (uint)mem.ReadU32((uint)(ctx.SP + 112));
        ctx.S7 = (uint)mem.ReadU32((uint)(ctx.SP + 0x6c));
        ctx.S6 = (uint)mem.ReadU32((uint)(ctx.SP + 0x68));
        ctx.S5 = (uint)mem.ReadU32((uint)(ctx.SP + 0x64));
        ctx.S4 = (uint)mem.ReadU32((uint)(ctx.SP + 0x60));
        ctx.S3 = (uint)mem.ReadU32((uint)(ctx.SP + 0x5c));
        ctx.S2 = (uint)mem.ReadU32((uint)(ctx.SP + 0x58));
        ctx.S1 = (uint)mem.ReadU32((uint)(ctx.SP + 0x54));
        ctx.S0 = (uint)mem.ReadU32((uint)(ctx.SP + 80));
        ctx.SP = ctx.SP + 120;
    }
    /// <summary>
    /// Adds 120 to SP, which undoes a 120-byte frame without restoring any registers, and then runs
    /// func_800BD604.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BD5F4(CpuContext ctx, IMemory memory) {
        ctx.SP = ctx.SP + 120;
        func_800BD604(ctx, memory);
    }

    /// <summary>
    /// Prepares the entry numbered by the halfword at 0x800F6E94 so that func_800BD174 sends it on
    /// its next call. It writes block offsets 6, 8 and 10 and sets flag bits 3, 4 and 5. Its record
    /// halfword is forced nonzero, and its bit is cleared from all 16 ring words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800BD604(CpuContext ctx, IMemory memory) {
        PSMemory mem = (PSMemory)memory;
        ctx.A1 = 0;
        ctx.V0 = 0x800F0000u;
        ctx.V0 = ctx.V0 + 0x6E94u;
        ctx.A2 = ctx.V0;
        ctx.A3 = 1;
        ctx.V1 = mem.ReadU16(ctx.A2);
        ctx.A0 = 0x800F0000u;
        ctx.A0 = ctx.A0 + 0x7A10u;
        // T0 = index × 8. It is later sign-extended and doubled, which gives index × 16, the byte
        // offset of the entry's parameter block.
        ctx.T0 = ctx.V1 << 3;
        ctx.V1 = ctx.V1 << 16;
        ctx.V1 = (uint)((int)ctx.V1 >> 16);
        // The shifts and subtractions compute index × 54, because ((8v − v) × 4 − v) × 2 = 54v.
        // For example, index 2 gives offset 108 into the record array.
        ctx.V0 = ctx.V1 << 3;
        ctx.V0 = ctx.V0 - ctx.V1;
        ctx.V0 = ctx.V0 << 2;
        ctx.V0 = ctx.V0 - ctx.V1;
        ctx.V0 = ctx.V0 << 1;
        ctx.V1 = 0x7fff;
        ctx.At = 0x800F0000u;
        ctx.At = ctx.At + ctx.V0;
        // With 0x7FFF written into the record's first halfword, the entry counts as nonzero until
        // func_800C2438 changes it.
        mem.WriteU16(ctx.At + 0x7A56u, (ushort)ctx.V1);
        // Clears bit (1 << index) in each of the 16 words at 0x800F7A10. The index is re-read on
        // every pass.
        do {
            Interrupts.Poll(ctx, memory);
            ctx.A1 = ctx.A1 + 1;
            ctx.V0 = (uint)(short)mem.ReadU16(ctx.A2);
            ctx.V1 = mem.ReadU32(ctx.A0);
            ctx.V0 = ctx.A3 << (int)ctx.V0;
            ctx.V0 = ~(0u | ctx.V0);
            ctx.V1 = ctx.V1 & ctx.V0;
            mem.WriteU32((uint)ctx.A0, (uint)ctx.V1);
            ctx.V0 = (uint)((int)ctx.A1 < 16 ? 1 : 0);
            if (ctx.V0 == 0) break;
            ctx.A0 = ctx.A0 + 4;
        } while (true);
        ctx.A0 = ctx.A0 + 4;
        ctx.A1 = 0x800F0000u;
        ctx.A1 = ctx.A1 + 0x6E92u;
        // The value v at 0x800F6E92 selects a 16-byte entry in the table pointed to by 0x800F6F3C.
        // Even v reads offset 14 and odd v reads offset 12.
        ctx.V1 = mem.ReadU16(ctx.A1);
        ctx.V0 = ctx.V1 & 1;
        if ((int)ctx.V0 <= 0) {
            ctx.V0 = ctx.V1 << 16;
            ctx.A0 = ctx.T0 << 16;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            // (v − 1) / 2 rounds toward zero. For example, v = 5 and v = 6 both give entry 2, at
            // byte 32 of the table.
            ctx.V0 = ctx.V0 - 1;
            ctx.V1 = ctx.V0 >> 31;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)((int)ctx.V0 >> 1);
            ctx.V1 = 0x800F0000u;
            ctx.V1 = mem.ReadU32(ctx.V1 + 0x6F3Cu);
            ctx.V0 = ctx.V0 << 4;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = mem.ReadU16(ctx.V0 + 14);
        } else {
            ctx.V0 = ctx.V1 << 16;
            ctx.V0 = (uint)((int)ctx.V0 >> 16);
            ctx.V0 = ctx.V0 - 1;
            ctx.V1 = ctx.V0 >> 31;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = (uint)((int)ctx.V0 >> 1);
            ctx.V1 = 0x800F0000u;
            ctx.V1 = mem.ReadU32(ctx.V1 + 0x6F3Cu);
            ctx.V0 = ctx.V0 << 4;
            ctx.V0 = ctx.V0 + ctx.V1;
            ctx.V0 = mem.ReadU16(ctx.V0 + 12);
            ctx.A0 = ctx.T0 << 16;
        }
        ctx.A0 = (uint)((int)ctx.A0 >> 15);
        ctx.At = 0x800F0000u;
        ctx.At = ctx.At + ctx.A0;
        // The table value goes to parameter block offset 6, and flag bit 3 is then set for the
        // entry.
        mem.WriteU16(ctx.At + 0x787Au, (ushort)ctx.V0);
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.A1 + 2);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.V0 = mem.ReadU8(ctx.V0 + 0x79F8u);
        ctx.V0 = ctx.V0 | 8;
        ctx.At = 0x800F0000u;
        ctx.At = ctx.At + ctx.V1;
        mem.WriteU8(ctx.At + 0x79F8u, (byte)ctx.V0);
        ctx.A3 = 0x800F0000u;
        ctx.A3 = ctx.A3 + 0x6E83u;
        ctx.A0 = ctx.T0 << 16;
        ctx.A2 = (uint)((int)ctx.A0 >> 15);
        // The signed bytes at 0x800F6E83 (row) and 0x800F6E88 (column) select a 32-byte entry in
        // the table at the pointer held in 0x800F6F34. The entry number is row × 16 + column, so
        // row 1 with column 2 is entry 18, at byte 576.
        ctx.V0 = (uint)(sbyte)mem.ReadU8(ctx.A3);
        ctx.V1 = (uint)(sbyte)mem.ReadU8(ctx.A3 + 5);
        ctx.V0 = ctx.V0 << 4;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.V1 = 0x800F0000u;
        ctx.V1 = mem.ReadU32(ctx.V1 + 0x6F34u);
        ctx.V0 = ctx.V0 << 5;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.V1 = mem.ReadU16(ctx.V0 + 16);
        ctx.A1 = 0x800F0000u;
        ctx.A1 = ctx.A1 + 0x787Cu;
        ctx.At = 0x800F0000u;
        ctx.At = ctx.At + ctx.A2;
        // The table halfword at offset 16 is copied into parameter block offset 8.
        mem.WriteU16(ctx.At + 0x787Cu, (ushort)ctx.V1);
        ctx.A0 = mem.ReadU16(ctx.V0 + 18);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = mem.ReadU16(ctx.V0 + 0x6EA8u);
        // The low 5 bits of the table halfword at offset 18 are added to the halfword at
        // 0x800F6EA8. The sum is capped at 31 when it reaches 32 or more as a signed 16-bit value.
        // For example, 20 + 15 = 35 becomes 31.
        ctx.V1 = ctx.A0 & 31;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.V1 = ctx.V0;
        ctx.V0 = ctx.V0 << 16;
        ctx.V0 = (uint)((int)ctx.V0 >> 16);
        ctx.V0 = (uint)((int)ctx.V0 < 32 ? 1 : 0);
        if (ctx.V0 != 0) {
            ctx.A0 = ctx.A0 & 0xFFE0u;
        } else {
            ctx.A0 = ctx.A0 & 0xFFE0u;
            ctx.V1 = 31;
        }
        // The top 11 bits of the table value are kept and the capped sum is ORed into the low
        // bits. The result is stored at parameter block offset 10.
        ctx.V1 = ctx.V1 | ctx.A0;
        ctx.V0 = ctx.A1 + ctx.A2;
        mem.WriteU16(ctx.V0 + 2, (ushort)ctx.V1);
        // 0x800F6E83 + 17 is 0x800F6E94 again, so flag bits 4 and 5 are set on the same entry's
        // flag byte.
        ctx.V1 = (uint)(short)mem.ReadU16(ctx.A3 + 17);
        ctx.V0 = 0x800F0000u;
        ctx.V0 = ctx.V0 + ctx.V1;
        ctx.V0 = mem.ReadU8(ctx.V0 + 0x79F8u);
        ctx.V0 = ctx.V0 | 48;
        ctx.At = 0x800F0000u;
        ctx.At = ctx.At + ctx.V1;
        mem.WriteU8(ctx.At + 0x79F8u, (byte)ctx.V0);
    }
}
