using System.Runtime;
using System.Runtime.CompilerServices;
using Hexa.NET.ImGui;
using ZalriVel.UI;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B2338(CpuContext ctx, IMemory mem) {
        PSMemory psMem = (PSMemory)mem;
        // 0x800EC6F4 holds the output budget in halfwords. It is doubled and added to A1 to form
        // the stop address T6; for example, a budget of 0x180 stops 0x300 bytes past A1.
        ctx.T0 = 2148466688; // lui $t0, 0x800F
        ctx.T0 = unchecked((uint)((uint)ctx.T0 - 14604)); // addiu $t0, $t0, -0x390C
        // A2 ends up at the 8-byte-entry table used by L3, with 8192 entries × 8 bytes = 0x10000.
        // A3 therefore points just past it, and the two 1 KB tables used by L0 sit below A2.
        ctx.A2 = (uint)((uint)ctx.A2 + 2048); // addiu $a2, $a2, 0x800
        ctx.At = 65536; // lui $at, 1
        ctx.A3 = (uint)((uint)ctx.A2 + ctx.At); // addu $a3, $a2, $at
        // A zero A0 reloads the nine words saved at L6, so that layout and these loads must stay
        // in step.
        if (ctx.A0 != 0u) {
            ctx.T1 = psMem.ReadU32((ctx.T0)); // lw $t1, 0x0($t0)
        } else {
            ctx.T1 = psMem.ReadU32((ctx.T0)); // lw $t1, 0x0($t0)
            ctx.T0 = 2148466688; // lui $t0, 0x800F
            ctx.T0 = unchecked((uint)((uint)ctx.T0 - 14600)); // addiu $t0, $t0, -0x3908
            ctx.A0 = psMem.ReadU32((ctx.T0)); // lw $a0, 0x0($t0)
            ctx.A1 = psMem.ReadU32((ctx.T0 + 4)); // lw $a1, 0x4($t0)
            ctx.V0 = psMem.ReadU32((ctx.T0 + 8)); // lw $v0, 0x8($t0)
            ctx.V1 = psMem.ReadU32((ctx.T0 + 12)); // lw $v1, 0xC($t0)
            ctx.T4 = psMem.ReadU32((ctx.T0 + 16)); // lw $t4, 0x10($t0)
            ctx.T5 = psMem.ReadU32((ctx.T0 + 20)); // lw $t5, 0x14($t0)
            ctx.T7 = psMem.ReadU32((ctx.T0 + 24)); // lw $t7, 0x18($t0)
            ctx.T8 = psMem.ReadU32((ctx.T0 + 28)); // lw $t8, 0x1C($t0)
            ctx.T9 = psMem.ReadU32((ctx.T0 + 32)); // lw $t9, 0x20($t0)
            ctx.T1 = (uint)((uint)ctx.T1 + (uint)ctx.T1); // addu $t1, $t1, $t1
            ctx.T6 = (uint)((uint)ctx.A1 + (uint)ctx.T1); // addu $t6, $a1, $t1
            goto L3;
        }
        // A fresh frame clears the three running accumulators. T5 stays 0 unless the header
        // halfword at +6 is 3 or more, which starts the counter at 1.
        ctx.T5 = 0; // move $t5, $zero
        ctx.T7 = 0; // move $t7, $zero
        ctx.T8 = 0; // move $t8, $zero
        ctx.T9 = 0; // move $t9, $zero
        ctx.T1 = (uint)((uint)ctx.T1 + (uint)ctx.T1); // addu $t1, $t1, $t1
        ctx.T6 = (uint)((uint)ctx.A1 + (uint)ctx.T1); // addu $t6, $a1, $t1
        ctx.T1 = psMem.ReadU32((ctx.A0)); // lw $t1, 0x0($a0)
        ctx.T4 = psMem.ReadU16((ctx.A0 + 4)); // lhu $t4, 0x4($a0)
        ctx.T2 = psMem.ReadU16((ctx.A0 + 6)); // lhu $t2, 0x6($a0)
        ctx.V0 = psMem.ReadU16((ctx.A0 + 8)); // lhu $v0, 0x8($a0)
        ctx.V1 = psMem.ReadU16((ctx.A0 + 10)); // lhu $v1, 0xA($a0)
        ctx.T2 = (uint)((uint)ctx.T2 - 3u); // addiu $t2, $t2, -0x3
        if ((int)ctx.T2 < 0) {
            // T4 carries header halfword +4 into bit 10 and up of every value written from L0.
            ctx.T4 = (uint)(ctx.T4 << 10); // sll $t4, $t4, 10
        } else {
            ctx.T4 = (uint)(ctx.T4 << 10); // sll $t4, $t4, 10
            ctx.T5 = 1; // li $t5, 0x1
        }
        ctx.A0 = (uint)((uint)ctx.A0 + 12); // addiu $a0, $a0, 0xC
        // The bit window starts as halfword +8 (high) and +10 (low). V1 counts bits consumed from
        // the current halfword.
        ctx.V0 = (uint)(ctx.V0 << 16); // sll $v0, $v0, 16
        ctx.V0 = (uint)(ctx.V0 | ctx.V1); // or $v0, $v0, $v1
        ctx.V1 = 0; // move $v1, $zero
        // The header word is copied unchanged. Its low 16 bits × 4 + 4 give the byte offset of the
        // end address that L5 pads up to; for example, 0x40 gives A1 + 0x104.
        psMem.WriteU32((ctx.A1), ctx.T1); // sw $t1, 0x0($a1)
        ctx.T1 = (uint)(ctx.T1 & 65535); // andi $t1, $t1, 0xFFFF
        ctx.T1 = (uint)(ctx.T1 << 2); // sll $t1, $t1, 2
        ctx.T1 = (uint)((uint)ctx.T1 + 4); // addiu $t1, $t1, 0x4
        ctx.T1 = (uint)((uint)ctx.T1 + (uint)ctx.A1); // add $t1, $t1, $a1
        ctx.T0 = 2148466688; // lui $t0, 0x800F
        ctx.T0 = unchecked((uint)((uint)ctx.T0 - 14564)); // addiu $t0, $t0, -0x38E4
        psMem.WriteU32((ctx.T0), ctx.T1); // sw $t1, 0x0($t0)
        // This step and the one before each L0 write skip the 4-byte header word, so the first
        // value lands at A1 + 4. On the L0 path A1 points at the last halfword written; inside the
        // L3 loop it points at the next free slot.
        ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
        L0:
        ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
        // T5 == 0 takes plain 10-bit values. Any other T5 adds a table-coded difference to one of
        // three accumulators.
        if (ctx.T5 == 0u) {
            ctx.T0 = (uint)(ctx.V0 >> 22); // srl $t0, $v0, 22
        } else {
            ctx.T0 = (uint)(ctx.V0 >> 22); // srl $t0, $v0, 22
            // Top 10 bits equal to 0x3FF end the stream and jump to the padding at L5.
            ctx.At = (uint)((uint)ctx.T0 ^ 1023u); // xori $at, $t0, 0x3FF
            if (ctx.At == 0u) {
                ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
                goto L5;
            }
            ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
            ctx.At = (uint)((uint)ctx.T5 - 3u); // addiu $at, $t5, -0x3
            // T5 of 3 to 6 reads the table at A2-0x800, and T5 of 1 or 2 the one at A2-0x400. Each
            // table has 256 entries indexed by the top 8 window bits.
            if ((int)ctx.At < 0) {
                ctx.At = (uint)((uint)ctx.A2 - 1024u); // addiu $at, $a2, -0x400
            } else {
                ctx.At = (uint)((uint)ctx.A2 - 1024u); // addiu $at, $a2, -0x400
                ctx.At = (uint)((uint)ctx.At - 1024); // addiu $at, $at, -0x400
            }
            ctx.T0 = (uint)(ctx.V0 >> 24); // srl $t0, $v0, 24
            ctx.T0 = (uint)(ctx.T0 << 2); // sll $t0, $t0, 2
            ctx.T0 = (uint)((uint)ctx.T0 + (uint)ctx.At); // add $t0, $t0, $at
            // First halfword is the prefix length to drop; the second is the count of extra bits
            // that follow it.
            ctx.T1 = psMem.ReadU16((ctx.T0)); // lhu $t1, 0x0($t0)
            ctx.T2 = psMem.ReadU16((ctx.T0 + 2)); // lhu $t2, 0x2($t0)
            ctx.T0 = 0; // move $t0, $zero
            if (ctx.T2 == 0u) {
                ctx.V0 = (uint)(ctx.V0 << (int)((uint)ctx.T1 & 31)); // sllv $v0, $v0, $t1
            } else {
                // The T2 bits after the prefix become T0. If their top bit is clear the value is
                // negative: raw minus (2^T2 - 1). Example with T2 = 3: bits 110 give 6, and bits
                // 010 give 2 - 7 = -5. T2 == 0 gives a difference of 0.
                ctx.V0 = (uint)(ctx.V0 << (int)((uint)ctx.T1 & 31)); // sllv $v0, $v0, $t1
                ctx.At = 32; // li $at, 0x20
                ctx.At = (uint)((uint)ctx.At - (uint)ctx.T2); // subu $at, $at, $t2
                ctx.T0 = (uint)(ctx.V0 >> (int)((uint)ctx.At & 31)); // srlv $t0, $v0, $at
                if ((int)ctx.V0 < 0) {
                    ctx.V0 = ctx.V0 << (int)((uint)ctx.T2 & 31); // sllv $v0, $v0, $t2
                } else {
                    ctx.V0 = ctx.V0 << (int)((uint)ctx.T2 & 31); // sllv $v0, $v0, $t2
                    ctx.T3 = uint.MaxValue; // li $t3, 0xFFFFFFFF
                    ctx.T3 = (uint)(ctx.T3 >> (int)((uint)ctx.At & 31)); // srlv $t3, $t3, $at
                    ctx.T0 = (uint)((uint)ctx.T0 - (uint)ctx.T3); // subu $t0, $t0, $t3
                }
                ctx.V1 = (uint)((uint)ctx.V1 + (uint)ctx.T2); // addu $v1, $v1, $t2
            }
            ctx.V1 = (uint)((uint)ctx.V1 + (uint)ctx.T1); // addu $v1, $v1, $t1
            // Refill rule used throughout: once V1 reaches 16, one source halfword is ORed in,
            // shifted left by the leftover count. Example: V1 = 12 and 6 bits consumed gives 18,
            // so V1 becomes 2 and the new halfword is shifted left by 2. Only one halfword is read
            // per step.
            ctx.At = ctx.V1 & 16; // andi $at, $v1, 0x10
            if (ctx.At == 0u) {
                ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
            } else {
                ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
                ctx.T1 = psMem.ReadU16((ctx.A0)); // lhu $t1, 0x0($a0)
                ctx.A0 = (uint)((uint)ctx.A0 + 2); // addiu $a0, $a0, 0x2
                ctx.T1 = (uint)(ctx.T1 << (int)((uint)ctx.V1 & 31)); // sllv $t1, $t1, $v1
                ctx.V0 = (uint)(ctx.V0 | ctx.T1); // or $v0, $v0, $t1
            }
            // T5 = 1 adds to T7, T5 = 2 to T8, and T5 = 3 to 6 all share T9. T1 takes the updated
            // sum.
            ctx.At = (uint)((uint)ctx.T5 - 2u); // addiu $at, $t5, -0x2
            if ((int)ctx.At > 0) {
                ctx.T1 = (uint)((uint)ctx.T9 + (uint)ctx.T0); // addu $t1, $t9, $t0
            } else {
                ctx.T1 = (uint)((uint)ctx.T9 + (uint)ctx.T0); // addu $t1, $t9, $t0
                if (ctx.At == 0u) {
                    ctx.T1 = (uint)((uint)ctx.T8 + (uint)ctx.T0); // addu $t1, $t8, $t0
                } else {
                    ctx.T1 = (uint)((uint)ctx.T8 + (uint)ctx.T0); // addu $t1, $t8, $t0
                    ctx.T1 = (uint)((uint)ctx.T7 + (uint)ctx.T0); // addu $t1, $t7, $t0
                    ctx.T7 = (uint)((uint)ctx.T7 + (uint)ctx.T0); // addu $t7, $t7, $t0
                    goto L1;
                }
                ctx.T8 = (uint)((uint)ctx.T8 + (uint)ctx.T0); // addu $t8, $t8, $t0
                goto L1;
            }
            ctx.T9 = (uint)((uint)ctx.T9 + (uint)ctx.T0); // addu $t9, $t9, $t0
            L1:
            ctx.T1 = (uint)(ctx.T1 << 2); // sll $t1, $t1, 2
            ctx.T1 = (uint)(ctx.T1 & 1023); // andi $t1, $t1, 0x3FF
            ctx.T1 = (uint)(ctx.T4 | ctx.T1); // or $t1, $t4, $t1
            // T5 cycles 1..6; reaching 7 wraps it back to 1. T5 == 0 never changes here.
            ctx.T5 = (uint)((uint)ctx.T5 + 1u); // addiu $t5, $t5, 0x1
            ctx.At = (uint)((uint)ctx.T5 - 7u); // addiu $at, $t5, -0x7
            if (ctx.At != 0u) {
                psMem.WriteU16((ctx.A1), (ushort)ctx.T1); // sh $t1, 0x0($a1)
                goto L2;
            }
            psMem.WriteU16((ctx.A1), (ushort)ctx.T1); // sh $t1, 0x0($a1)
            ctx.T5 = (uint)((uint)ctx.T5 - 6u); // addiu $t5, $t5, -0x6
            goto L2;
        }
        // Plain path: the top 10 bits are the value itself, and 0x1FF ends the stream.
        ctx.At = (uint)((uint)ctx.T0 ^ 511u); // xori $at, $t0, 0x1FF
        if (ctx.At == 0u) {
            ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
            goto L5;
        }
        ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
        ctx.V0 = (uint)(ctx.V0 << 10); // sll $v0, $v0, 10
        ctx.V1 = (uint)((uint)ctx.V1 + 10u); // addiu $v1, $v1, 0xA
        ctx.At = ctx.V1 & 16; // andi $at, $v1, 0x10
        if (ctx.At == 0u) {
            ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
        } else {
            ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
            ctx.T1 = psMem.ReadU16((ctx.A0)); // lhu $t1, 0x0($a0)
            ctx.A0 = (uint)((uint)ctx.A0 + 2); // addiu $a0, $a0, 0x2
            ctx.T1 = (uint)(ctx.T1 << (int)((uint)ctx.V1 & 31)); // sllv $t1, $t1, $v1
            ctx.V0 = (uint)(ctx.V0 | ctx.T1); // or $v0, $v0, $t1
        }
        ctx.T0 = (uint)(ctx.T4 | ctx.T0); // or $t0, $t4, $t0
        psMem.WriteU16((ctx.A1), (ushort)ctx.T0); // sh $t0, 0x0($a1)
        // Budget check after each L0 value: reaching T6 saves state and returns 1 instead of
        // decoding further.
        L2:
        ctx.At = (uint)((uint)ctx.A1 - (uint)ctx.T6); // subu $at, $a1, $t6
        if ((int)ctx.At >= 0) {
            ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
            goto L6;
        }
        ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
        L3:
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
            // Main loop: the top 13 window bits index 8-byte entries at A2. The low byte of word 0
            // is the number of bits to consume and its high half is the first output. Word 1 holds
            // up to two more outputs, with a zero half meaning none.
            ctx.T0 = (uint)(ctx.V0 >> 19); // srl $t0, $v0, 19
            ctx.T0 = (uint)(ctx.T0 << 3); // sll $t0, $t0, 3
            ctx.T0 = (uint)((uint)ctx.T0 + (uint)ctx.A2); // addu $t0, $t0, $a2
            ctx.T1 = psMem.ReadU32((ctx.T0)); // lw $t1, 0x0($t0)
            // A zero word 0 means a longer code: drop 8 bits, then use the next 9 bits to index
            // the 4-byte entries at A3. T3 is cleared, so that entry yields at most one output.
            if (ctx.T1 != 0u) {
                ctx.At = ctx.T1 & 255; // andi $at, $t1, 0xFF
            } else {
                ctx.At = ctx.T1 & 255; // andi $at, $t1, 0xFF
                ctx.V0 = (uint)(ctx.V0 << 8); // sll $v0, $v0, 8
                ctx.V1 = (uint)((uint)ctx.V1 + 8u); // addiu $v1, $v1, 0x8
                ctx.At = ctx.V1 & 16; // andi $at, $v1, 0x10
                if (ctx.At == 0u) {
                    ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
                } else {
                    ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
                    ctx.T0 = psMem.ReadU16((ctx.A0)); // lhu $t0, 0x0($a0)
                    ctx.A0 = (uint)((uint)ctx.A0 + 2); // addiu $a0, $a0, 0x2
                    ctx.T0 = (uint)(ctx.T0 << (int)((uint)ctx.V1 & 31)); // sllv $t0, $t0, $v1
                    ctx.V0 = (uint)(ctx.V0 | ctx.T0); // or $v0, $v0, $t0
                }
                ctx.T0 = (uint)(ctx.V0 >> 23); // srl $t0, $v0, 23
                ctx.T0 = (uint)(ctx.T0 << 2); // sll $t0, $t0, 2
                ctx.T0 = (uint)((uint)ctx.T0 + (uint)ctx.A3); // addu $t0, $t0, $a3
                ctx.T1 = psMem.ReadU32((ctx.T0)); // lw $t1, 0x0($t0)
                ctx.T3 = 0; // move $t3, $zero
                ctx.At = ctx.T1 & 255; // andi $at, $t1, 0xFF
                goto L4;
            }
            ctx.T3 = psMem.ReadU32((ctx.T0 + 4)); // lw $t3, 0x4($t0)
            L4:
            ctx.V0 = (uint)(ctx.V0 << (int)((uint)ctx.At & 31)); // sllv $v0, $v0, $at
            ctx.V1 = (uint)((uint)ctx.V1 + (uint)ctx.At); // addu $v1, $v1, $at
            ctx.At = ctx.V1 & 16; // andi $at, $v1, 0x10
            if (ctx.At == 0u) {
                ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
            } else {
                ctx.V1 = ctx.V1 & 15; // andi $v1, $v1, 0xF
                ctx.T0 = psMem.ReadU16((ctx.A0)); // lhu $t0, 0x0($a0)
                ctx.A0 = (uint)((uint)ctx.A0 + 2); // addiu $a0, $a0, 0x2
                ctx.T0 = (uint)(ctx.T0 << (int)((uint)ctx.V1 & 31)); // sllv $t0, $t0, $v1
                ctx.V0 = (uint)(ctx.V0 | ctx.T0); // or $v0, $v0, $t0
            }
            ctx.T1 = (uint)(ctx.T1 >> 16); // srl $t1, $t1, 16
            // An output of 0x7C1F is not written; the next 16 raw window bits are written in its
            // place (below). An output of 0xFE00 is written and sends decoding back to L0 for the
            // next value.
            ctx.At = (uint)((uint)ctx.T1 ^ 31775u); // xori $at, $t1, 0x7C1F
            if (ctx.At == 0u) {
                ctx.At = (uint)((uint)ctx.T1 ^ 65024u); // xori $at, $t1, 0xFE00
            } else {
                ctx.At = (uint)((uint)ctx.T1 ^ 65024u); // xori $at, $t1, 0xFE00
                if (ctx.At == 0u) {
                    psMem.WriteU16((ctx.A1), (ushort)ctx.T1); // sh $t1, 0x0($a1)
                    goto L0;
                }
                psMem.WriteU16((ctx.A1), (ushort)ctx.T1); // sh $t1, 0x0($a1)
                if (ctx.T3 == 0u) {
                    ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
                    continue;
                }
                ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
                ctx.T2 = ctx.T3 & 65535; // andi $t2, $t3, 0xFFFF
                ctx.At = (uint)((uint)ctx.T2 ^ 31775u); // xori $at, $t2, 0x7C1F
                if (ctx.At == 0u) {
                    ctx.At = (uint)((uint)ctx.T2 ^ 65024u); // xori $at, $t2, 0xFE00
                } else {
                    ctx.At = (uint)((uint)ctx.T2 ^ 65024u); // xori $at, $t2, 0xFE00
                    if (ctx.At == 0u) {
                        psMem.WriteU16((ctx.A1), (ushort)ctx.T2); // sh $t2, 0x0($a1)
                        goto L0;
                    }
                    psMem.WriteU16((ctx.A1), (ushort)ctx.T2); // sh $t2, 0x0($a1)
                    ctx.T2 = ctx.T3 >> 16; // srl $t2, $t3, 16
                    if (ctx.T2 == 0u) {
                        ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
                        continue;
                    }
                    ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
                    ctx.At = (uint)((uint)ctx.T2 ^ 31775u); // xori $at, $t2, 0x7C1F
                    if (ctx.At == 0u) {
                        ctx.At = (uint)((uint)ctx.T2 ^ 65024u); // xori $at, $t2, 0xFE00
                    } else {
                        ctx.At = (uint)((uint)ctx.T2 ^ 65024u); // xori $at, $t2, 0xFE00
                        if (ctx.At == 0u) {
                            psMem.WriteU16((ctx.A1), (ushort)ctx.T2); // sh $t2, 0x0($a1)
                            goto L0;
                        }
                        psMem.WriteU16((ctx.A1), (ushort)ctx.T2); // sh $t2, 0x0($a1)
                        ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
                        continue;
                    }
                }
            }
            // Taking exactly 16 bits leaves V1 unchanged, so one halfword is always read here
            // without the threshold test.
            ctx.T0 = (uint)(ctx.V0 >> 16); // srl $t0, $v0, 16
            psMem.WriteU16((ctx.A1), (ushort)ctx.T0); // sh $t0, 0x0($a1)
            ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
            ctx.T0 = psMem.ReadU16((ctx.A0)); // lhu $t0, 0x0($a0)
            ctx.A0 = (uint)((uint)ctx.A0 + 2); // addiu $a0, $a0, 0x2
            ctx.V0 = (uint)(ctx.V0 << 16); // sll $v0, $v0, 16
            ctx.T0 = (uint)(ctx.T0 << (int)((uint)ctx.V1 & 31)); // sllv $t0, $t0, $v1
            ctx.V0 = (uint)(ctx.V0 | ctx.T0); // or $v0, $v0, $t0
        }
        // End of stream: pad with 0xFE00 up to the end address stored from the header, then return
        // 0. Nothing is written if A1 is already at or past it.
        L5:
        ctx.T0 = 2148466688; // lui $t0, 0x800F
        ctx.T0 = unchecked((uint)((uint)ctx.T0 - 14564)); // addiu $t0, $t0, -0x38E4
        ctx.T1 = psMem.ReadU32((ctx.T0)); // lw $t1, 0x0($t0)
        ctx.T0 = 65024; // li $t0, 0xFE00
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
            ctx.At = (uint)((uint)ctx.A1 - (uint)ctx.T1); // subu $at, $a1, $t1
            if ((int)ctx.At >= 0) {
                break;
            }
            psMem.WriteU16((ctx.A1), (ushort)ctx.T0); // sh $t0, 0x0($a1)
            ctx.A1 = (uint)((uint)ctx.A1 + 2); // addiu $a1, $a1, 0x2
        }
        ctx.V0 = 0; // move $v0, $zero
        return;
        // Save order must match the loads in the A0 == 0 branch: A0, A1, V0, V1, T4, T5, T7, T8,
        // T9.
        L6:
        ctx.T0 = 2148466688; // lui $t0, 0x800F
        ctx.T0 = unchecked((uint)((uint)ctx.T0 - 14600)); // addiu $t0, $t0, -0x3908
        psMem.WriteU32((ctx.T0), ctx.A0); // sw $a0, 0x0($t0)
        psMem.WriteU32((ctx.T0 + 4), ctx.A1); // sw $a1, 0x4($t0)
        psMem.WriteU32((ctx.T0 + 8), ctx.V0); // sw $v0, 0x8($t0)
        psMem.WriteU32((ctx.T0 + 12), ctx.V1); // sw $v1, 0xC($t0)
        psMem.WriteU32((ctx.T0 + 16), ctx.T4); // sw $t4, 0x10($t0)
        psMem.WriteU32((ctx.T0 + 20), ctx.T5); // sw $t5, 0x14($t0)
        psMem.WriteU32((ctx.T0 + 24), ctx.T7); // sw $t7, 0x18($t0)
        psMem.WriteU32((ctx.T0 + 28), ctx.T8); // sw $t8, 0x1C($t0)
        psMem.WriteU32((ctx.T0 + 32), ctx.T9); // sw $t9, 0x20($t0)
        ctx.V0 = 1; // li $v0, 0x1
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StSetStream_game(CpuContext ctx, IMemory mem) {
        ZalriVel.Runtime.Sdk.LibCdStream.StSetStream(ctx, mem);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StSetRing_game(CpuContext ctx, IMemory mem) {
        ZalriVel.Runtime.Sdk.LibCdStream.StSetRing(ctx, mem);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StGetNext_game(CpuContext ctx, IMemory mem) {
        ZalriVel.Runtime.Sdk.LibCdStream.StGetNext(ctx, mem);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B2808(CpuContext ctx, IMemory mem) {
        PSMemory psMem = (PSMemory)mem;
        ctx.SP = (uint)((uint)ctx.SP - 32u); // addiu $sp, $sp, -0x20
        psMem.WriteU32((ctx.SP + 20), ctx.S1); // sw $s1, 0x14($sp)
        ctx.S1 = ctx.A0; // move $s1, $a0
        psMem.WriteU32((ctx.SP + 24), ctx.S2); // sw $s2, 0x18($sp)
        ctx.S2 = ctx.A1; // move $s2, $a1
        psMem.WriteU32((ctx.SP + 28), ctx.RA); // sw $ra, 0x1C($sp)
        if (ctx.S1 == 0u) {
            psMem.WriteU32((ctx.SP + 16), ctx.S0); // sw $s0, 0x10($sp)
        } else {
            psMem.WriteU32((ctx.SP + 16), ctx.S0); // sw $s0, 0x10($sp)
            if (ctx.S2 == 0u) {
                ctx.V0 = 0; // move $v0, $zero
                goto L0;
            }
            ctx.V0 = 0; // move $v0, $zero
            ctx.A0 = ctx.S1; // move $a0, $s1
            ctx.RA = 2148214840; // return address 0x800B2838
            func_800B33E0(ctx,mem);
            ctx.A0 = ctx.S2; // move $a0, $s2
            ctx.S0 = (uint)((uint)ctx.S1 + (uint)ctx.V0); // addu $s0, $s1, $v0
            ctx.RA = 2148214852; // return address 0x800B2844
            func_800B33E0(ctx,mem);
            ctx.V0 = (uint)((uint)ctx.S2 + (uint)ctx.V0); // addu $v0, $s2, $v0
            if (ctx.S0 == ctx.V0) {
                ctx.V1 = ctx.S1; // move $v1, $s1
            } else {
                ctx.V1 = ctx.S1; // move $v1, $s1
                // Finds A0's terminating zero, and S1 ends on it so the copy overwrites it. The
                // byte load is sign-extended but only compared with zero.
                ctx.V0 = (uint)(sbyte)psMem.ReadU8((ctx.V1)); // lb $v0, 0x0($v1)
                if (ctx.V0 == 0u) {
                    ctx.S1 = (uint)((uint)ctx.V1 + 1u); // addiu $s1, $v1, 0x1
                } else {
                    ctx.S1 = (uint)((uint)ctx.V1 + 1u); // addiu $s1, $v1, 0x1
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
                        ctx.V0 = (uint)(sbyte)psMem.ReadU8((ctx.S1)); // lb $v0, 0x0($s1)
                        if (ctx.V0 == 0u) {
                            break;
                        }
                        ctx.S1 = (uint)((uint)ctx.S1 + 1u); // addiu $s1, $s1, 0x1
                    }
                    ctx.S1 = (uint)((uint)ctx.S1 + 1u); // addiu $s1, $s1, 0x1
                }
                ctx.S1 = (uint)((uint)ctx.S1 - 1u); // addiu $s1, $s1, -0x1
                // Copies up to and including the terminator, stopping only on a zero byte read
                // from A1, with no length limit.
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(ctx, mem);
                    ctx.V0 = (uint)psMem.ReadU8((ctx.S2)); // lbu $v0, 0x0($s2)
                    ctx.S2 = (uint)((uint)ctx.S2 + 1u); // addiu $s2, $s2, 0x1
                    psMem.WriteU8((ctx.S1), (byte)ctx.V0); // sb $v0, 0x0($s1)
                    if (ctx.V0 == 0u) {
                        break;
                    }
                    ctx.S1 = (uint)((uint)ctx.S1 + 1u); // addiu $s1, $s1, 0x1
                }
                ctx.S1 = (uint)((uint)ctx.S1 + 1u); // addiu $s1, $s1, 0x1
                ctx.V0 = ctx.V1; // move $v0, $v1
                goto L0;
            }
        }
        ctx.V0 = 0; // move $v0, $zero
        L0:
        ctx.RA = psMem.ReadU32((ctx.SP + 28)); // lw $ra, 0x1C($sp)
        ctx.S2 = psMem.ReadU32((ctx.SP + 24)); // lw $s2, 0x18($sp)
        ctx.S1 = psMem.ReadU32((ctx.SP + 20)); // lw $s1, 0x14($sp)
        ctx.S0 = psMem.ReadU32((ctx.SP + 16)); // lw $s0, 0x10($sp)
        ctx.SP = (uint)((uint)ctx.SP + 32u); // addiu $sp, $sp, 0x20
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void StFreeRing_game(CpuContext ctx, IMemory mem) {
        ZalriVel.Runtime.Sdk.LibCdStream.StFreeRing(ctx, mem);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B2968(CpuContext ctx, IMemory mem) {
        PSMemory psMem = (PSMemory)mem;
        ctx.T0 = ctx.A0; // move $t0, $a0
        ctx.V0 = (uint)(short)psMem.ReadU16((ctx.A1 + 4)); // lh $v0, 0x4($a1)
        if (ctx.V0 == 0u) {
            ctx.A0 = 5; // li $a0, 0x5
        } else {
            ctx.A0 = 5; // li $a0, 0x5
            ctx.V0 = (uint)(short)psMem.ReadU16((ctx.A1 + 6)); // lh $v0, 0x6($a1)
            if (ctx.V0 != 0u) {
                ctx.V0 = 16777216; // lui $v0, 0x100
                goto L0;
            }
            ctx.V0 = 16777216; // lui $v0, 0x100
        }
        ctx.A0 = 0; // move $a0, $zero
        ctx.V0 = 16777216; // lui $v0, 0x100
        L0:
        psMem.WriteU32((ctx.T0 + 4), ctx.V0); // sw $v0, 0x4($t0)
        ctx.V0 = 2147483648; // lui $v0, 0x8000
        psMem.WriteU32((ctx.T0 + 8), ctx.V0); // sw $v0, 0x8($t0)
        // A3 forms the high half and the low 16 bits of A2 the low half of word +16. Bits of A3
        // above 16 are shifted out.
        ctx.V0 = ctx.A3 << 16; // sll $v0, $a3, 16
        ctx.V1 = ctx.A2 & 65535; // andi $v1, $a2, 0xFFFF
        psMem.WriteU8((ctx.T0 + 3), (byte)ctx.A0); // sb $a0, 0x3($t0)
        ctx.A0 = psMem.ReadU32((ctx.A1)); // lw $a0, 0x0($a1)
        ctx.V0 = (uint)(ctx.V0 | ctx.V1); // or $v0, $v0, $v1
        psMem.WriteU32((ctx.T0 + 16), ctx.V0); // sw $v0, 0x10($t0)
        psMem.WriteU32((ctx.T0 + 12), ctx.A0); // sw $a0, 0xC($t0)
        ctx.V0 = psMem.ReadU32((ctx.A1 + 4)); // lw $v0, 0x4($a1)
        psMem.WriteU32((ctx.T0 + 20), ctx.V0); // sw $v0, 0x14($t0)
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B29C8(CpuContext ctx, IMemory mem) {
        PSMemory psMem = (PSMemory)mem;
        ctx.T7 = ctx.A0; // move $t7, $a0
        ctx.V0 = ctx.A1; // move $v0, $a1
        // A negative angle looks up the entry for -A0 and negates its low half, so only indexes
        // 0..4095 are read. Example: A0 = -1024 uses entry 1024 with s negated.
        if ((int)ctx.T7 >= 0) {
            ctx.T9 = ctx.T7 & 4095; // andi $t9, $t7, 0xFFF
        } else {
            ctx.T9 = ctx.T7 & 4095; // andi $t9, $t7, 0xFFF
            ctx.T7 = 0u - ctx.T7; // negu $t7, $t7
            if ((int)ctx.T7 >= 0) {
                ctx.T7 = ctx.T7 & 4095; // andi $t7, $t7, 0xFFF
            } else {
                ctx.T7 = ctx.T7 & 4095; // andi $t7, $t7, 0xFFF
            }
            ctx.T8 = (uint)(ctx.T7 << 2); // sll $t8, $t7, 2
            ctx.T9 = 2148401152; // lui $t9, 0x800E
            ctx.T9 = (uint)((uint)ctx.T9 + (uint)ctx.T8); // addu $t9, $t9, $t8
            // Entries are 4 bytes at 0x800E11E0, holding signed s in the low half and signed c in
            // the high half.
            ctx.T9 = psMem.ReadU32((ctx.T9 + 4576)); // lw $t9, 0x11E0($t9)
            ctx.T6 = ctx.T9 << 16; // sll $t6, $t9, 16
            ctx.T6 = (uint)((int)ctx.T6 >> 16); // sra $t6, $t6, 16
            ctx.T1 = 0u - ctx.T6; // negu $t1, $t6
            ctx.T0 = (uint)((int)ctx.T9 >> 16); // sra $t0, $t9, 16
            goto L0;
        }
        ctx.T8 = (uint)(ctx.T9 << 2); // sll $t8, $t9, 2
        ctx.T9 = 2148401152; // lui $t9, 0x800E
        ctx.T9 = (uint)((uint)ctx.T9 + (uint)ctx.T8); // addu $t9, $t9, $t8
        ctx.T9 = psMem.ReadU32((ctx.T9 + 4576)); // lw $t9, 0x11E0($t9)
        ctx.T8 = ctx.T9 << 16; // sll $t8, $t9, 16
        ctx.T1 = (uint)((int)ctx.T8 >> 16); // sra $t1, $t8, 16
        ctx.T0 = (uint)((int)ctx.T9 >> 16); // sra $t0, $t9, 16
        L0:
        ctx.T2 = (uint)(short)psMem.ReadU16((ctx.A1 + 6)); // lh $t2, 0x6($a1)
        ctx.T5 = (uint)(short)psMem.ReadU16((ctx.A1 + 12)); // lh $t5, 0xC($a1)
        // Only LO is read, and the low 32 bits of a product are the same for signed and unsigned
        // operands.
        ulong mult1 = (ulong)ctx.T0 * (ulong)ctx.T2;
        ctx.LO = (uint)mult1;
        ctx.HI = (uint)(mult1 >> 32);
        ctx.T3 = (uint)(short)psMem.ReadU16((ctx.A1 + 8)); // lh $t3, 0x8($a1)
        ctx.T6 = (uint)(short)psMem.ReadU16((ctx.A1 + 14)); // lh $t6, 0xE($a1)
        ctx.T8 = ctx.LO; // mflo $t8
        ctx.T4 = (uint)(short)psMem.ReadU16((ctx.A1 + 10)); // lh $t4, 0xA($a1)
        ctx.T7 = (uint)(short)psMem.ReadU16((ctx.A1 + 16)); // lh $t7, 0x10($a1)
        ulong mult2 = (ulong)ctx.T1 * (ulong)ctx.T5;
        ctx.LO = (uint)mult2;
        ctx.HI = (uint)(mult2 >> 32);
        ctx.T9 = ctx.LO; // mflo $t9
        ctx.T9 = (uint)((uint)ctx.T8 - (uint)ctx.T9); // subu $t9, $t8, $t9
        ctx.T8 = (uint)((int)ctx.T9 >> 12); // sra $t8, $t9, 12
        ulong mult3 = (ulong)ctx.T0 * (ulong)ctx.T3;
        ctx.LO = (uint)mult3;
        ctx.HI = (uint)(mult3 >> 32);
        psMem.WriteU16((ctx.A1 + 6), (ushort)ctx.T8); // sh $t8, 0x6($a1)
        ctx.T8 = ctx.LO; // mflo $t8
        ulong mult4 = (ulong)ctx.T1 * (ulong)ctx.T6;
        ctx.LO = (uint)mult4;
        ctx.HI = (uint)(mult4 >> 32);
        ctx.T9 = ctx.LO; // mflo $t9
        ctx.T9 = (uint)((uint)ctx.T8 - (uint)ctx.T9); // subu $t9, $t8, $t9
        ctx.T8 = (uint)((int)ctx.T9 >> 12); // sra $t8, $t9, 12
        ulong mult5 = (ulong)ctx.T0 * (ulong)ctx.T4;
        ctx.LO = (uint)mult5;
        ctx.HI = (uint)(mult5 >> 32);
        psMem.WriteU16((ctx.A1 + 8), (ushort)ctx.T8); // sh $t8, 0x8($a1)
        ctx.T8 = ctx.LO; // mflo $t8
        ulong mult6 = (ulong)ctx.T1 * (ulong)ctx.T7;
        ctx.LO = (uint)mult6;
        ctx.HI = (uint)(mult6 >> 32);
        ctx.T9 = ctx.LO; // mflo $t9
        ctx.T9 = (uint)((uint)ctx.T8 - (uint)ctx.T9); // subu $t9, $t8, $t9
        ctx.T8 = (uint)((int)ctx.T9 >> 12); // sra $t8, $t9, 12
        ulong mult7 = (ulong)ctx.T1 * (ulong)ctx.T2;
        ctx.LO = (uint)mult7;
        ctx.HI = (uint)(mult7 >> 32);
        psMem.WriteU16((ctx.A1 + 10), (ushort)ctx.T8); // sh $t8, 0xA($a1)
        ctx.T8 = ctx.LO; // mflo $t8
        ulong mult8 = (ulong)ctx.T0 * (ulong)ctx.T5;
        ctx.LO = (uint)mult8;
        ctx.HI = (uint)(mult8 >> 32);
        ctx.T9 = ctx.LO; // mflo $t9
        ctx.T9 = (uint)((uint)ctx.T8 + (uint)ctx.T9); // addu $t9, $t8, $t9
        ctx.T8 = (uint)((int)ctx.T9 >> 12); // sra $t8, $t9, 12
        ulong mult9 = (ulong)ctx.T1 * (ulong)ctx.T3;
        ctx.LO = (uint)mult9;
        ctx.HI = (uint)(mult9 >> 32);
        psMem.WriteU16((ctx.A1 + 12), (ushort)ctx.T8); // sh $t8, 0xC($a1)
        ctx.T8 = ctx.LO; // mflo $t8
        ulong mult10 = (ulong)ctx.T0 * (ulong)ctx.T6;
        ctx.LO = (uint)mult10;
        ctx.HI = (uint)(mult10 >> 32);
        ctx.T9 = ctx.LO; // mflo $t9
        ctx.T9 = (uint)((uint)ctx.T8 + (uint)ctx.T9); // addu $t9, $t8, $t9
        ctx.T8 = (uint)((int)ctx.T9 >> 12); // sra $t8, $t9, 12
        ulong mult11 = (ulong)ctx.T1 * (ulong)ctx.T4;
        ctx.LO = (uint)mult11;
        ctx.HI = (uint)(mult11 >> 32);
        psMem.WriteU16((ctx.A1 + 14), (ushort)ctx.T8); // sh $t8, 0xE($a1)
        ctx.T8 = ctx.LO; // mflo $t8
        ulong mult12 = (ulong)ctx.T0 * (ulong)ctx.T7;
        ctx.LO = (uint)mult12;
        ctx.HI = (uint)(mult12 >> 32);
        ctx.T9 = ctx.LO; // mflo $t9
        ctx.T9 = (uint)((uint)ctx.T8 + (uint)ctx.T9); // addu $t9, $t8, $t9
        ctx.T8 = (uint)((int)ctx.T9 >> 12); // sra $t8, $t9, 12
        psMem.WriteU16((ctx.A1 + 16), (ushort)ctx.T8); // sh $t8, 0x10($a1)
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B2B68(CpuContext ctx, IMemory mem) {
        PSMemory psMem = (PSMemory)mem;
        ctx.SP = (uint)((uint)ctx.SP - 56u); // addiu $sp, $sp, -0x38
        psMem.WriteU32((ctx.SP + 48), ctx.RA); // sw $ra, 0x30($sp)
        ctx.V0 = (uint)(short)psMem.ReadU16(ctx.A0); // lh $v0, 0x0($a0)
        psMem.WriteU32((ctx.SP + 16), ctx.V0); // sw $v0, 0x10($sp)
        ctx.V0 = (uint)(short)psMem.ReadU16((ctx.A0 + 2)); // lh $v0, 0x2($a0)
        psMem.WriteU32((ctx.SP + 20), ctx.V0); // sw $v0, 0x14($sp)
        ctx.V0 = (uint)(short)psMem.ReadU16((ctx.A0 + 4)); // lh $v0, 0x4($a0)
        psMem.WriteU32((ctx.SP + 24), ctx.V0); // sw $v0, 0x18($sp)
        ctx.V0 = (uint)(short)psMem.ReadU16(ctx.A1); // lh $v0, 0x0($a1)
        psMem.WriteU32((ctx.SP + 32), ctx.V0); // sw $v0, 0x20($sp)
        ctx.V0 = (uint)(short)psMem.ReadU16((ctx.A1 + 2)); // lh $v0, 0x2($a1)
        // Both vectors are widened to 32-bit ints at sp+0x10 and sp+0x20. func_800A4B9C gets the
        // same address in A0 and A1, so it works on each in place.
        ctx.A0 = (uint)((uint)ctx.SP + 16u); // addiu $a0, $sp, 0x10
        psMem.WriteU32((ctx.SP + 36), ctx.V0); // sw $v0, 0x24($sp)
        ctx.V0 = (uint)(short)psMem.ReadU16((ctx.A1 + 4)); // lh $v0, 0x4($a1)
        ctx.A1 = ctx.A0; // move $a1, $a0
        psMem.WriteU32((ctx.SP + 40), ctx.V0); // sw $v0, 0x28($sp)
        ctx.RA = 2148215740; // return address 0x800B2BBC
        func_800A4B9C(ctx,mem);
        ctx.A0 = (uint)((uint)ctx.SP + 32u); // addiu $a0, $sp, 0x20
        ctx.A1 = ctx.A0; // move $a1, $a0
        ctx.RA = 2148215752; // return address 0x800B2BC8
        func_800A4B9C(ctx,mem);
        ctx.V1 = psMem.ReadU32((ctx.SP + 16)); // lw $v1, 0x10($sp)
        ctx.V0 = psMem.ReadU32((ctx.SP + 32)); // lw $v0, 0x20($sp)
        long mult1 = (long)(int)ctx.V1 * (long)(int)ctx.V0;
        ctx.LO = (uint)mult1;
        ctx.HI = (uint)(mult1 >> 32);
        ctx.V1 = psMem.ReadU32((ctx.SP + 20)); // lw $v1, 0x14($sp)
        ctx.A1 = ctx.LO; // mflo $a1
        ctx.V0 = psMem.ReadU32((ctx.SP + 36)); // lw $v0, 0x24($sp)
        long mult2 = (long)(int)ctx.V1 * (long)(int)ctx.V0;
        ctx.LO = (uint)mult2;
        ctx.HI = (uint)(mult2 >> 32);
        ctx.V1 = psMem.ReadU32((ctx.SP + 24)); // lw $v1, 0x18($sp)
        ctx.A0 = ctx.LO; // mflo $a0
        ctx.V0 = psMem.ReadU32((ctx.SP + 40)); // lw $v0, 0x28($sp)
        long mult3 = (long)(int)ctx.V1 * (long)(int)ctx.V0;
        ctx.LO = (uint)mult3;
        ctx.HI = (uint)(mult3 >> 32);
        // The three products are summed in 32 bits, wrapping on overflow, and the sum is shifted
        // right by 12.
        ctx.V0 = (uint)((uint)ctx.A1 + (uint)ctx.A0); // addu $v0, $a1, $a0
        ctx.V1 = ctx.LO; // mflo $v1
        ctx.V0 = (uint)((uint)ctx.V0 + (uint)ctx.V1); // addu $v0, $v0, $v1
        ctx.V1 = (uint)((int)ctx.V0 >> 12); // sra $v1, $v0, 12
        // The index is clamped to 0..8191: below -4096 gives 0, 4096 and above gives 8191, and
        // anything else adds 4096. Example: a result of 0 reads entry 4096 at byte offset 0x2000.
        ctx.A0 = (uint)((int)ctx.V1 < 4096 ? 1 : 0); // slti $a0, $v1, 0x1000
        if (ctx.A0 == 0u) {
            ctx.V0 = (uint)((int)ctx.V1 < -4096 ? 1 : 0); // slti $v0, $v1, -0x1000
        } else {
            ctx.V0 = (uint)((int)ctx.V1 < -4096 ? 1 : 0); // slti $v0, $v1, -0x1000
            if (ctx.V0 != 0u) {
                ctx.V0 = 0; // move $v0, $zero
                goto L0;
            }
            ctx.V0 = 0; // move $v0, $zero
            if (ctx.A0 != 0u) {
                ctx.V0 = (uint)((uint)ctx.V1 + 4096u); // addiu $v0, $v1, 0x1000
                goto L0;
            }
            ctx.V0 = (uint)((uint)ctx.V1 + 4096u); // addiu $v0, $v1, 0x1000
        }
        ctx.V0 = 8191; // li $v0, 0x1FFF
        L0:
        ctx.V1 = 2148401152; // lui $v1, 0x800E
        ctx.V1 = (uint)((uint)ctx.V1 + 21148u); // addiu $v1, $v1, 0x529C
        ctx.V0 = (uint)(ctx.V0 << 1); // sll $v0, $v0, 1
        ctx.V0 = (uint)((uint)ctx.V0 + (uint)ctx.V1); // addu $v0, $v0, $v1
        ctx.V0 = (uint)(short)psMem.ReadU16(ctx.V0); // lh $v0, 0x0($v0)
        ctx.RA = psMem.ReadU32((ctx.SP + 48)); // lw $ra, 0x30($sp)
        ctx.SP = (uint)((uint)ctx.SP + 56u); // addiu $sp, $sp, 0x38
    }
}
