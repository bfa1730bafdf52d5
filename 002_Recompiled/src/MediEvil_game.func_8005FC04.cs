/*
 * Lays out a run of 24-byte records and 12-byte group entries held in stack-frame slots, then
 * builds one block of layout data whose address is kept at GP+1552. Control first branches on V1:
 * the value 100 calls a handler chosen by func_80060D48's result, and 62 and 110 mark the open
 * record for closing. It then updates running maxima and either resets row state or closes the
 * open record. Unless S4 is nonzero, it counts the records, derives sizes and positions, allocates
 * and carves the block, fills per-record, per-group and per-entry data, and finally restores the
 * saved registers and frees the 272-byte frame.
 */
namespace Recompiled {
    using ZalriVel.Runtime;
    using ZalriVel.Runtime.Context;
    using ZalriVel.Runtime.Dispatch;
    using ZalriVel.Runtime.Memory;
    using System.Runtime.CompilerServices;

    public static partial class MediEvil_game {
        /// <summary>
        /// Reads V1, S3, S4, S5, S6, FP and many frame slots between SP+72 and SP+228 before ever
        /// writing them, so all of these must hold meaningful values on entry. S5 is the address of
        /// a structure whose halfwords at +68 to +106 and word at +8 feed the sizes and the choices
        /// below. The SP-relative slots act as shared locals throughout, so the order of their
        /// reads and writes matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005FC04(CpuContext c, IMemory m) {
            // The cast throws if m is not a PSMemory; mem and m then name one object, and callees
            // still receive m.
            var mem = (PSMemory)m;
            // Three-way choice on V1. 100 goes to L3. 62 (below 101) and 110 (above) set T3 to 1
            // and store it at SP+108, and 110 also clears FP first. Any other value goes straight
            // to L6. The test against 101 is signed, so a V1 with its top bit set counts as below
            // 101.
            c.V0 = 100;
            if (c.V1 == c.V0) {
                c.V0 = ((int)c.V1 < 101) ? 1u : 0u;
                goto L3;
            }
            c.V0 = ((int)c.V1 < 101) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V0 = 62u;
                goto L1;
            }
            c.V0 = 62u;
            if (c.V1 == c.V0) {
                c.T3 = 1u;
                goto L5;
            }
            c.T3 = 1u;
            goto L6;
            L1:
            c.V0 = 110;
            if (c.V1 == c.V0) {
                c.T3 = 1u;
                goto L0;
            }
            c.T3 = 1u;
            goto L6;
            L3:
            c.A0 = c.SP + 72;
            c.RA = 0x8005FC44;
            func_80060D48(c, m);
            // Handler table address is 0x800E0000 minus 23560. The index is V0's low 16 bits,
            // sign-extended and scaled by 4 through a shift left by 16 and an arithmetic shift
            // right by 14. Example: V0 = 3 gives offset 12, and V0 = 0xFFFF gives offset -4.
            c.V1 = 0x800E0000;
            c.V1 = c.V1 - 23560;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 14);
            c.V0 = c.V0 + c.V1;
            c.T3 = mem.ReadU16((uint)(c.SP + 160));
            c.V1 = mem.ReadU32((uint)(c.SP + 76));
            c.V0 = mem.ReadU32((uint)c.V0);
            // S0 is the signed halfword at SP+160, used as a slot index. A0 points at the word 12
            // + 4*index bytes past the record address kept at SP+76, and the handler receives it.
            // Example: index 2 gives record + 20.
            c.S0 = c.T3 << 16;
            c.S0 = (uint)((int)c.S0 >> 16);
            c.A0 = c.S0 << 2;
            c.A0 = c.A0 + 12;
            c.A0 = c.V1 + c.A0;
            c.RA = 0x8005FC7C;
            // Dispatcher.Call runs the code address loaded from the table. Its V0 result is added
            // to S3, and its sign-extended low half times 12 (built as (x*2 + x)*4) is added to
            // S6. Example: a result of 5 adds 5 to S3 and 60 to S6.
            Dispatcher.Call(c, m, c.V0);
            c.S3 = c.S3 + c.V0;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V1 = c.V1 + c.V0;
            c.V1 = c.V1 << 2;
            c.S0 = c.S0 + 1;
            // The record address is read again from SP+76, so any change made to it during the
            // call is seen. S0+8 then lands on the same slot word the handler received (record +
            // 4*index + 12). If that word is zero, the index stays as it is.
            c.A0 = mem.ReadU32((uint)(c.SP + 76));
            c.S0 = c.S0 << 2;
            c.S0 = c.A0 + c.S0;
            c.V0 = mem.ReadU32((uint)(c.S0 + 8));
            if (c.V0 == 0u) {
                c.S6 = c.S6 + c.V1;
                goto L6;
            }
            c.S6 = c.S6 + c.V1;
            // When the slot is nonzero, the halfword index at SP+160 moves forward while the next
            // slot word is nonzero. It stops at the first later index whose slot is zero. Example:
            // starting at 2 with slots 3 nonzero and 4 zero, the index ends at 4. Each pass polls
            // interrupts.
            while (true) {
                Interrupts.Poll(c, m);
                c.T2 = mem.ReadU16((uint)(c.SP + 160));
                c.V0 = c.T2 + 1;
                c.V1 = c.V0 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.A0;
                c.V1 = mem.ReadU32((uint)(c.V1 + 12));
                if (c.V1 == 0u) {
                    break;
                }
                mem.WriteU16((uint)(c.SP + 160), (ushort)c.V0);
            }
            // The break path still stores the incremented value, which is the index of the zero
            // slot.
            mem.WriteU16((uint)(c.SP + 160), (ushort)c.V0);
            goto L6;
            L0:
            c.FP = 0u;
            L5:
            mem.WriteU32((uint)(c.SP + 108), c.T3);
            L6:
            c.T2 = mem.ReadU32((uint)(c.SP + 112));
            c.T3 = 1u;
            if (c.T2 != c.T3) {
                c.T2 = 1u;
                goto L7;
            }
            c.T2 = 1u;
            c.T2 = mem.ReadU32((uint)(c.SP + 116));
            if (c.T2 != c.T3) {
                c.V0 = 64u;
                goto L8;
            }
            c.V0 = 64u;
            c.V1 = mem.ReadU32((uint)(c.SP + 72));
            mem.WriteU8(c.V1, (byte)c.V0);
            goto L9;
            L8:
            c.V0 = mem.ReadU32((uint)(c.SP + 72));
            c.V0 = c.V0 - 2;
            mem.WriteU32((uint)(c.SP + 72), c.V0);
            L9:
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16((uint)(c.SP + 136));
            c.T3 = mem.ReadU32((uint)(c.SP + 72));
            c.V0 = c.T2 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u) {
                mem.WriteU32((uint)(c.SP + 100), c.T3);
                goto L10;
            }
            mem.WriteU32((uint)(c.SP + 100), c.T3);
            mem.WriteU16((uint)(c.SP + 136), (ushort)c.S6);
            L10:
            c.T3 = mem.ReadU16((uint)(c.SP + 152));
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 != 0u) {
                mem.WriteU16((uint)(c.SP + 152), (ushort)c.S3);
            }
            // SP+128 accumulates SP+152 after the maximum update, so a row that raised the maximum
            // adds its own new value.
            c.T2 = mem.ReadU16((uint)(c.SP + 128));
            c.T3 = mem.ReadU16((uint)(c.SP + 152));
            c.T2 = c.T2 + c.T3;
            mem.WriteU16((uint)(c.SP + 128), (ushort)c.T2);
            c.T2 = mem.ReadU16((uint)(c.SP + 144));
            // FP counts finished rows, and SP+144 keeps the largest FP seen. Example: SP+144 = 3
            // and FP becoming 4 leaves SP+144 = 4.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = ((int)c.V0 < (int)c.FP) ? 1u : 0u;
            if (c.V0 == 0u) {
                // Resets per-row state before skipping L7. S6 and S3 become 0, the index at SP+160
                // becomes 0, SP+80 becomes 1 and SP+112 becomes 0.
                c.S6 = 0u;
                goto L11;
            }
            c.S6 = 0u;
            mem.WriteU16((uint)(c.SP + 144), (ushort)c.FP);
            L11:
            c.S3 = c.S6;
            c.T3 = 1u;
            mem.WriteU16((uint)(c.SP + 160), (ushort)0);
            mem.WriteU32((uint)(c.SP + 80), c.T3);
            mem.WriteU32((uint)(c.SP + 112), 0u);
            goto L12;
            // Reached only from the backward scan below. V1 then holds the first record lacking
            // flag bit 0, and A0 holds its flag halfword. The pending flags at SP+120 are ORed
            // into it, and SP+120 is cleared at L14.
            L47:
            Interrupts.Poll(c, m);
            c.T2 = mem.ReadU32((uint)(c.SP + 120));
            c.V0 = c.A0 | c.T2;
            mem.WriteU16((uint)(c.V1 + 2), (ushort)c.V0);
            goto L14;
            L7:
            c.T3 = mem.ReadU32((uint)(c.SP + 108));
            if (c.T3 == c.T2) {
                c.T3 = mem.ReadU16((uint)(c.SP + 168));
                c.V0 = mem.ReadU32((uint)(c.SP + 76));
                c.V1 = mem.ReadU32((uint)(c.SP + 72));
                mem.WriteU32((uint)(c.SP + 104), 0u);
                mem.WriteU32((uint)(c.SP + 108), 0u);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                mem.WriteU16((uint)(c.SP + 168), (ushort)c.T3);
                mem.WriteU32((uint)(c.SP + 80), c.T2);
                mem.WriteU16((uint)c.V0, (ushort)c.FP);
                mem.WriteU16((uint)(c.V0 + 2), (ushort)0);
                mem.WriteU16((uint)(c.V0 + 4), (ushort)0);
                mem.WriteU16((uint)(c.V0 + 6), (ushort)0);
                mem.WriteU32((uint)(c.V0 + 8), c.V1);
                c.T3 = mem.ReadU16((uint)(c.SP + 160));
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // Records sit 24 bytes apart. SP+76 moves to the next record, and its flag
                // halfword at +2 is cleared so later flag tests on it start from zero.
                c.V0 = c.V0 + 24;
                mem.WriteU32((uint)(c.V1 + 12), 0u);
                mem.WriteU32((uint)(c.SP + 76), c.V0);
                mem.WriteU16((uint)(c.V0 + 2), (ushort)0);
            }
            L12:
            c.T2 = mem.ReadU32((uint)(c.SP + 120));
            if (c.T2 == 0u) {
                goto L13;
            }
            c.V1 = mem.ReadU32((uint)(c.SP + 76));
            c.T3 = mem.ReadU32((uint)(c.SP + 84));
            c.V1 = c.V1 - 24;
            c.V0 = (uint)((c.V1 < c.T3) ? 1 : 0);
            if (c.V0 == 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16((uint)(c.V1 + 2));
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u) {
                        goto L47;
                    }
                    c.T2 = mem.ReadU32((uint)(c.SP + 84));
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)((c.V1 < c.T2) ? 1 : 0);
                } while (c.V0 == 0u);
            }
            L14:
            mem.WriteU32((uint)(c.SP + 120), 0u);
            L13:
            if (c.S4 != 0u) {
                func_8005F7B4(c, m);
                return;
            }
            // Record count for SP+184. The byte distance from SP+84 to SP+76 is multiplied by
            // 0x55555555 through the shift-and-add chain and then negated, which multiplies it by
            // the inverse of 3 modulo 2^32. A shift right by 3 and an increment follow, giving
            // distance/24 + 1 for a multiple of 24. Example: 48 → -16 → 16 → 2 → 3, which counts
            // the current record too.
            c.A0 = mem.ReadU32((uint)(c.SP + 76));
            c.T3 = mem.ReadU32((uint)(c.SP + 84));
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> 3);
            c.V0 = c.V0 + 1;
            mem.WriteU16((uint)(c.SP + 184), (ushort)c.V0);
            // The current record becomes an end marker: halfword +0 = 0xFFFF and flags +2 = 0.
            c.V0 = 4294967295u;
            mem.WriteU16((uint)c.A0, (ushort)c.V0);
            mem.WriteU16((uint)(c.A0 + 2), (ushort)0);
            // If SP+208 exceeds SP+152 (signed low halves), SP+152 takes it and SP+136 gets 13
            // times it, built as (x*2 + x)*4 + x. Example: 10 gives 130.
            c.T2 = mem.ReadU16((uint)(c.SP + 152));
            c.T3 = mem.ReadU16((uint)(c.SP + 208));
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.A0 = (uint)((int)c.V1 >> 16);
                goto L15;
            }
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16((uint)(c.SP + 152), (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16((uint)(c.SP + 136), (ushort)c.V0);
            L15:
            c.T3 = mem.ReadU32((uint)(c.SP + 96));
            c.V0 = mem.ReadU32((uint)(c.T3 + 4));
            long DIV;
            if ((int)c.V0 <= 0) {
                c.A1 = 0u;
                goto L16;
            }
            c.A1 = 0u;
            // Walks 12-byte group entries backward. It starts 12 below the address at SP+92 and
            // goes down to and including the entry at SP+88, lowering SP+92 by 12 on each step. If
            // SP+92 already equals SP+88, the walk is skipped.
            c.V0 = mem.ReadU32((uint)(c.SP + 92));
            c.T3 = mem.ReadU32((uint)(c.SP + 88));
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            if (c.V0 == c.T3) {
                mem.WriteU32((uint)(c.SP + 92), c.T2);
                goto L17;
            }
            mem.WriteU32((uint)(c.SP + 92), c.T2);
            c.A0 = c.T2;
            while (true) {
                Interrupts.Poll(c, m);
                // A1 keeps the largest signed halfword +8 across groups, which serves as the
                // group's record count. A group's records start at SP+84 plus 24 times its signed
                // halfword +10.
                c.V0 = c.A1 << 16;
                c.V1 = (uint)(short)mem.ReadU16((uint)(c.A0 + 8));
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                c.V1 = mem.ReadU16((uint)(c.A0 + 8));
                if (c.V0 != 0u) {
                    c.A1 = c.V1;
                }
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 8));
                c.V1 = (uint)(short)mem.ReadU16((uint)(c.A0 + 10));
                c.T2 = mem.ReadU32((uint)(c.SP + 84));
                c.S3 = c.V0 - 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V1 = c.T2 + c.V0;
                if ((int)c.S3 < 0) {
                    mem.WriteU32((uint)(c.SP + 76), c.V1);
                    goto L18;
                }
                mem.WriteU32((uint)(c.SP + 76), c.V1);
                c.V0 = c.S3 << 1;
                c.V0 = c.V0 + c.S3;
                c.V0 = c.V0 << 3;
                c.V1 = c.V0 + c.V1;
                // The group's records are taken last to first. For each, the byte at offset 2 of
                // the structure that record +16 points to raises the maximum kept in word +8 of
                // the SP+96 structure.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32((uint)(c.V1 + 16));
                    c.T3 = mem.ReadU32((uint)(c.SP + 96));
                    c.S1 = mem.ReadU8((uint)(c.V0 + 2));
                    c.V0 = mem.ReadU32((uint)(c.T3 + 8));
                    c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
                    // The branch and the fall-through both reach L19, so the only difference is
                    // the store.
                    if (c.V0 != 0u) {
                        mem.WriteU32((uint)(c.T3 + 8), c.S1);
                        goto L19;
                    }
                    L19:
                    c.S3 = c.S3 - 1;
                    if ((int)c.S3 < 0) {
                        break;
                    }
                    c.V1 = c.V1 - 24;
                }
                c.V1 = c.V1 - 24;
                L18:
                c.V0 = c.A0;
                c.A0 = c.A0 - 12;
                c.T2 = mem.ReadU32((uint)(c.SP + 92));
                c.T3 = mem.ReadU32((uint)(c.SP + 88));
                c.T2 = c.T2 - 12;
                if (c.V0 == c.T3) {
                    break;
                }
                mem.WriteU32((uint)(c.SP + 92), c.T2);
            }
            mem.WriteU32((uint)(c.SP + 92), c.T2);
            L17:
            c.T2 = mem.ReadU32((uint)(c.SP + 96));
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32((uint)(c.T2 + 8));
            c.V0 = (uint)((int)c.V0 >> 16);
            DIV = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)DIV;
            c.HI = (uint)(DIV >> 32);
            c.T2 = mem.ReadU16((uint)(c.SP + 136));
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = ((int)c.V0 < (int)c.S1) ? 1u : 0u;
            // When the product exceeds SP+136, it replaces SP+136. If it also exceeds SP+192,
            // SP+192 is rounded up to a multiple of the largest byte with an odd multiplier: (byte
            // + SP+192 - 1)/byte, OR 1, times byte. Example: SP+192 = 96 and byte 12 give 107/12 =
            // 8, then 9, then 108.
            if (c.V0 == 0u) {
                c.V1 = c.S1 << 16;
                goto L20;
            }
            c.V1 = c.S1 << 16;
            c.T3 = mem.ReadU16((uint)(c.SP + 192));
            c.V0 = c.T3 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u) {
                mem.WriteU16((uint)(c.SP + 136), (ushort)c.S1);
                goto L20;
            }
            mem.WriteU16((uint)(c.SP + 136), (ushort)c.S1);
            c.T2 = mem.ReadU32((uint)(c.SP + 96));
            c.V0 = mem.ReadU16((uint)(c.T2 + 8));
            c.V1 = c.T3 - 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            // Division guard. A zero divisor leaves LO and HI unchanged. int.MinValue divided by
            // -1, which throws OverflowException in C#, instead yields LO = 0x80000000 and HI = 0.
            // The same guard appears at each later division.
            if (c.A0 != 0u) {
                if (c.V0 == 0x80000000 && c.A0 == 4294967295u) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.A0);
                    c.HI = (uint)((int)c.V0 % (int)c.A0);
                }
            }
            c.V0 = c.LO;
            c.S1 = c.V0 | 1;
            DIV = (long)(int)c.S1 * (long)(int)c.A0;
            c.LO = (uint)DIV;
            c.HI = (uint)(DIV >> 32);
            c.T2 = c.LO;
            mem.WriteU16((uint)(c.SP + 192), (ushort)c.T2);
            L20:
            c.V0 = mem.ReadU16((uint)(c.S5 + 72));
            c.V0 = c.V0 + 15;
            mem.WriteU16((uint)(c.SP + 200), (ushort)c.V0);
            L16:
            c.T2 = mem.ReadU16((uint)(c.SP + 136));
            c.A2 = mem.ReadU16((uint)(c.S5 + 72));
            c.V0 = c.T2 << 16;
            c.T2 = mem.ReadU16((uint)(c.SP + 144));
            DIV = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)DIV;
            c.HI = (uint)(DIV >> 32);
            c.T3 = mem.ReadU16((uint)(c.SP + 192));
            c.V1 = c.T3 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            c.A0 = c.LO;
            if (c.V0 != 0u) {
                c.T3 = mem.ReadU16((uint)(c.SP + 136));
                mem.WriteU16((uint)(c.SP + 192), (ushort)c.T3);
            }
            // SP+200 is lowered to the product's signed low half when that is smaller.
            c.T2 = mem.ReadU16((uint)(c.SP + 200));
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.V1 = c.A2 << 16;
                goto L21;
            }
            c.V1 = c.A2 << 16;
            mem.WriteU16((uint)(c.SP + 200), (ushort)c.A0);
            L21:
            c.T3 = mem.ReadU16((uint)(c.SP + 200));
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000 && c.V1 == 4294967295u) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            // Bit 0 of S5+68 selects an update of the halfword at S5+90. If S5+90 is nonzero, it
            // becomes (product << 12) / ((S5+90 * 15) >> 6). Otherwise L23 uses SP+128. Example:
            // S5+90 = 64 gives a divisor of 960 >> 6 = 15, and a product of 30 gives 122880/15 =
            // 8192.
            c.V1 = mem.ReadU16((uint)(c.S5 + 68));
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
                goto L22;
            }
            c.S6 = c.V0;
            c.A0 = (uint)(short)mem.ReadU16((uint)(c.S5 + 90));
            if (c.A0 == 0u) {
                c.V1 = c.A1 << 12;
                goto L23;
            }
            c.V1 = c.A1 << 12;
            c.V0 = c.A0 << 4;
            c.V0 = c.V0 - c.A0;
            c.V0 = (uint)((int)c.V0 >> 6);
            if (c.V0 != 0u) {
                if (c.V1 == 0x80000000 && c.V0 == 4294967295u) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V1 / (int)c.V0);
                    c.HI = (uint)((int)c.V1 % (int)c.V0);
                }
            }
            c.V1 = c.LO;
            mem.WriteU16((uint)(c.S5 + 90), (ushort)c.V1);
            goto L22;
            L23:
            c.T2 = mem.ReadU16((uint)(c.SP + 128));
            c.A1 = c.A1 << 12;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A0 = c.V0 << 2;
            c.A0 = c.A0 + c.V0;
            c.V1 = c.A0 << 4;
            c.V1 = c.V1 - c.A0;
            c.V1 = (uint)((int)c.V1 >> 10);
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            if (c.V0 != 0u) {
                if (c.A1 == 0x80000000 && c.V0 == 4294967295u) {
                    c.LO = 0x80000000;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.A1 / (int)c.V0);
                    c.HI = (uint)((int)c.A1 % (int)c.V0);
                }
            }
            c.A1 = c.LO;
            mem.WriteU16((uint)(c.S5 + 90), (ushort)c.A1);
            L22:
            c.T2 = mem.ReadU16((uint)(c.SP + 184));
            c.T3 = mem.ReadU16((uint)(c.SP + 176));
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = mem.ReadU16((uint)(c.SP + 168));
            c.T3 = mem.ReadU32((uint)(c.SP + 96));
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = mem.ReadU32((uint)(c.T3 + 4));
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64;
                goto L24;
            }
            c.S1 = c.V1 + 64;
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
            L24:
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = 0x800605B0;
            func_800A403C(c, m);
            c.A0 = c.V0;
            // func_800234C4 receives the block, S5 and 196, matching the 196-byte head that comes
            // before the first carved area.
            c.A1 = c.S5;
            mem.WriteU32((uint)(c.GP + 1552), c.A0);
            c.A2 = 196u;
            c.RA = 0x800605C4;
            func_800234C4(c, m);
            // Pointer table in the block head, each area following the last. +32 = block+196 (S4
            // bytes). +44 comes next (S3 bytes), then +36 (4*(S6+3) bytes), then +40 (4*SP+168 + 4
            // bytes). +24 marks the end of those areas.
            c.A1 = 0u;
            c.A2 = 2u;
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = mem.ReadU32((uint)(c.GP + 1552));
            c.V0 = c.V0 + 12;
            c.V1 = c.T0 + 196;
            mem.WriteU32((uint)(c.T0 + 32), c.V1);
            c.V1 = c.V1 + c.S4;
            mem.WriteU32((uint)(c.T0 + 44), c.V1);
            c.V1 = c.V1 + c.S3;
            mem.WriteU32((uint)(c.T0 + 36), c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4;
            mem.WriteU32((uint)(c.T0 + 40), c.V1);
            c.V1 = c.V1 + c.V0;
            mem.WriteU32((uint)(c.T0 + 24), c.V1);
            // Halfwords +84 and +86 receive SP+192 and SP+200. func_8009EFC4 is then called with
            // block+80, 0, 2 and 0, and its V0 is kept at +28.
            c.T2 = mem.ReadU16((uint)(c.SP + 192));
            c.A3 = c.A1;
            mem.WriteU16((uint)(c.T0 + 84), (ushort)c.T2);
            c.T3 = mem.ReadU16((uint)(c.SP + 200));
            c.A0 = c.T0 + 80;
            mem.WriteU16((uint)(c.T0 + 86), (ushort)c.T3);
            c.RA = 0x80060624;
            func_8009EFC4(c, m);
            // +86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more when the
            // block's word +8 equals 0x800E0000 minus 23524.
            c.A1 = mem.ReadU32((uint)(c.GP + 1552));
            c.A0 = mem.ReadU16((uint)(c.A1 + 86));
            mem.WriteU32((uint)(c.A1 + 28), c.V0);
            c.A0 = c.A0 + 4;
            mem.WriteU16((uint)(c.A1 + 86), (ushort)c.A0);
            c.V0 = mem.ReadU16((uint)(c.S5 + 104));
            c.V1 = mem.ReadU16((uint)(c.S5 + 106));
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000;
            c.V1 = mem.ReadU32((uint)(c.A1 + 8));
            c.V0 = c.V0 - 23524;
            if (c.V1 != c.V0) {
                mem.WriteU16((uint)(c.A1 + 86), (ushort)c.A0);
                goto L25;
            }
            mem.WriteU16((uint)(c.A1 + 86), (ushort)c.A0);
            c.V0 = c.A0 + 40;
            mem.WriteU16((uint)(c.A1 + 86), (ushort)c.V0);
            L25:
            c.V0 = 256u;
            c.T2 = mem.ReadU16((uint)(c.SP + 192));
            c.A0 = mem.ReadU32((uint)(c.GP + 1552));
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            mem.WriteU16((uint)(c.A0 + 80), (ushort)c.V0);
            c.T3 = mem.ReadU32((uint)(c.SP + 216));
            if (c.T3 != 0u) {
                c.V0 = 120u;
                goto L26;
            }
            c.V0 = 120u;
            c.V1 = mem.ReadU16((uint)(c.A0 + 86));
            c.V0 = 208u;
            goto L27;
            L26:
            c.V1 = mem.ReadU16((uint)(c.A0 + 86));
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            L27:
            c.V0 = c.V0 - c.V1;
            mem.WriteU16((uint)(c.A0 + 82), (ushort)c.V0);
            // With groups, word +12 of the SP+96 structure becomes signed SP+192 divided by the
            // largest byte at +8. Then each group, indexed from 0, is read as a 12-byte entry
            // starting 20 bytes past the SP+92 address.
            c.T2 = mem.ReadU32((uint)(c.SP + 96));
            c.V0 = mem.ReadU32((uint)(c.T2 + 4));
            if ((int)c.V0 > 0) {
                c.T3 = mem.ReadU16((uint)(c.SP + 192));
                c.V0 = mem.ReadU32((uint)(c.T2 + 8));
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u) {
                    if (c.A0 == 0x80000000 && c.V0 == 4294967295u) {
                        c.LO = 0x80000000;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = mem.ReadU32((uint)(c.T2 + 4));
                c.S3 = 0u;
                if ((int)c.V1 <= 0) {
                    mem.WriteU32((uint)(c.T2 + 12), c.V0);
                    goto L28;
                }
                mem.WriteU32((uint)(c.T2 + 12), c.V0);
                c.T2 = mem.ReadU32((uint)(c.SP + 92));
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32((uint)(c.SP + 96));
                while (true) {
                    Interrupts.Poll(c, m);
                    // A group's span is its count times the largest byte. SP+136 becomes (SP+192 -
                    // span) >> 1, or 0 when the span is larger. Example: 100 and 60 give 20.
                    c.V1 = (uint)(short)mem.ReadU16((uint)c.A3);
                    c.V0 = mem.ReadU32((uint)(c.T3 + 8));
                    long DIV2 = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)DIV2;
                    c.HI = (uint)(DIV2 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = ((int)c.T1 < (int)c.V1) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                        goto L29;
                    }
                    c.V0 = c.T1 - c.V1;
                    c.V0 = 0u;
                    L29:
                    mem.WriteU16((uint)(c.SP + 136), (ushort)c.V0);
                    c.V0 = (uint)(short)mem.ReadU16((uint)c.A3);
                    c.V1 = (uint)(short)mem.ReadU16((uint)(c.A3 + 2));
                    c.T3 = mem.ReadU32((uint)(c.SP + 84));
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        mem.WriteU32((uint)(c.SP + 76), c.V0);
                        goto L30;
                    }
                    mem.WriteU32((uint)(c.SP + 76), c.V0);
                    c.T2 = mem.ReadU16((uint)(c.SP + 136));
                    c.V0 = c.T2 << 16;
                    c.T0 = (uint)((int)c.V0 >> 16);
                    c.V0 = c.A1 << 1;
                    c.V0 = c.V0 + c.A1;
                    c.A2 = c.V0 << 3;
                    // The group's records are taken last to first. Byte +11 receives the group
                    // index. Halfwords +4 and +8 receive position*largest + (largest - own byte)/2
                    // + SP+136. Example: position 2, largest 12, own byte 8 and margin 20 give 24
                    // + 2 + 20 = 46.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.T3 = mem.ReadU32((uint)(c.SP + 96));
                        c.A0 = mem.ReadU32((uint)(c.T3 + 8));
                        long DIV3 = (long)(int)c.A1 * (long)(int)c.A0;
                        c.LO = (uint)DIV3;
                        c.HI = (uint)(DIV3 >> 32);
                        c.V1 = mem.ReadU32((uint)(c.SP + 76));
                        c.V1 = c.A2 + c.V1;
                        c.V0 = mem.ReadU32((uint)(c.V1 + 16));
                        c.A2 = c.A2 - 24;
                        c.V0 = mem.ReadU8((uint)(c.V0 + 2));
                        c.A1 = c.A1 - 1;
                        mem.WriteU8((uint)(c.V1 + 11), (byte)c.S3);
                        c.A0 = c.A0 - c.V0;
                        c.S1 = (uint)((int)c.A0 >> 1);
                        c.T2 = c.LO;
                        c.V0 = c.T2 + c.S1;
                        c.S1 = c.V0 + c.T0;
                        mem.WriteU16((uint)(c.V1 + 4), (ushort)c.S1);
                        if ((int)c.A1 < 0) {
                            goto L31;
                        }
                        mem.WriteU16((uint)(c.V1 + 8), (ushort)c.S1);
                        continue;
                        L31:
                        mem.WriteU16((uint)(c.V1 + 8), (ushort)c.S1);
                        break;
                    }
                    L30:
                    c.T3 = mem.ReadU32((uint)(c.SP + 96));
                    c.V0 = mem.ReadU32((uint)(c.T3 + 4));
                    c.S3 = c.S3 + 1;
                    c.V0 = ((int)c.S3 < (int)c.V0) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                    continue;
                }
                c.A3 = c.A3 + 12;
                L28:
                c.A3 = mem.ReadU32((uint)(c.GP + 1552));
                c.A2 = 16u;
                c.V1 = mem.ReadU32((uint)(c.A3 + 24));
                c.A1 = mem.ReadU32((uint)(c.SP + 96));
                c.V0 = c.V1 + 64;
                mem.WriteU32((uint)(c.A3 + 48), c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                mem.WriteU32((uint)(c.A3 + 52), c.V1);
                c.RA = 0x80060824;
                func_800234C4(c, m);
                c.A1 = mem.ReadU32((uint)(c.SP + 88));
                c.T2 = mem.ReadU32((uint)(c.SP + 96));
                c.V0 = mem.ReadU32((uint)(c.GP + 1552));
                c.V1 = mem.ReadU32((uint)(c.T2 + 4));
                c.A0 = mem.ReadU32((uint)(c.V0 + 52));
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 0x80060848;
                func_800234C4(c, m);
            }
            // Halfword +134 receives S6, and +136 receives the closed-record count from SP+168.
            c.V1 = mem.ReadU32((uint)(c.GP + 1552));
            mem.WriteU16((uint)(c.V1 + 134), (ushort)c.S6);
            c.T3 = mem.ReadU16((uint)(c.SP + 168));
            c.V0 = 0x800E0000;
            mem.WriteU16((uint)(c.V1 + 136), (ushort)c.T3);
            // Runs unless SP+220 holds 0x800E0000 plus 21032. Each of the three bytes SP+220
            // points at becomes 2*(255 - b), clamped to 255, stored at block +128, +129 and +130.
            // Example: b = 200 gives 110, and b = 100 gives 310, clamped to 255.
            c.T2 = mem.ReadU32((uint)(c.SP + 220));
            c.V0 = c.V0 + 21032;
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
                goto L32;
            }
            c.A0 = c.V1;
            c.V0 = mem.ReadU8((uint)c.T2);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 1;
                goto L33;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255u;
            L33:
            mem.WriteU8((uint)(c.A0 + 128), (byte)c.V0);
            c.T3 = mem.ReadU32((uint)(c.SP + 220));
            c.V0 = mem.ReadU8((uint)(c.T3 + 1));
            c.A0 = mem.ReadU32((uint)(c.GP + 1552));
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 1;
                goto L34;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255u;
            L34:
            mem.WriteU8((uint)(c.A0 + 129), (byte)c.V0);
            c.T2 = mem.ReadU32((uint)(c.SP + 220));
            c.V0 = mem.ReadU8((uint)(c.T2 + 2));
            c.A0 = mem.ReadU32((uint)(c.GP + 1552));
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = ((int)c.V0 < 256) ? 1u : 0u;
            if (c.V0 != 0u) {
                c.V0 = c.V1 << 1;
                goto L35;
            }
            c.V0 = c.V1 << 1;
            c.V0 = 255u;
            L35:
            mem.WriteU8((uint)(c.A0 + 130), (byte)c.V0);
            L32:
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = mem.ReadU32((uint)(c.GP + 1552));
            c.V1 = mem.ReadU32((uint)(c.GP + 2008));
            c.V0 = 128u;
            mem.WriteU16((uint)(c.A0 + 124), (ushort)c.V0);
            c.V0 = 6u;
            mem.WriteU32((uint)(c.A0 + 180), c.V0);
            c.V0 = 0x800F0000;
            mem.WriteU32((uint)(c.A0 + 96), c.V1);
            c.V1 = 786432u;
            c.V0 = mem.ReadU32((uint)(c.V0 + 6444));
            c.S0 = mem.ReadU32((uint)(c.A0 + 36));
            c.V0 = c.V0 & c.V1;
            if ((int)c.S3 < 0) {
                mem.WriteU32((uint)(c.A0 + 100), c.V0);
                goto L36;
            }
            // When S6 ≥ 0, this loop runs S6+1 times, storing each func_800A6758 result in the
            // next word from block+36. Stack slots SP+16 to SP+28 carry 0, 0, signed +84 and
            // signed S5+72 as further arguments. Each result has its halfword +22 cleared and gets
            // two func_800A78C0 calls, with (0,1) and (1,1). Example: S6 = 3 stores 4 words.
            mem.WriteU32((uint)(c.A0 + 100), c.V0);
            c.A0 = 0u;
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000;
                c.V1 = mem.ReadU32((uint)(c.GP + 1552));
                c.T3 = mem.ReadU16((uint)(c.SP + 152));
                c.A1 = c.A1 - 6928;
                mem.WriteU32((uint)(c.SP + 16), 0u);
                mem.WriteU32((uint)(c.SP + 20), 0u);
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.V1 + 84));
                c.S3 = c.S3 - 1;
                mem.WriteU32((uint)(c.SP + 24), c.V0);
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.S5 + 72));
                c.A3 = c.T3 << 16;
                mem.WriteU32((uint)(c.SP + 28), c.V0);
                c.A2 = mem.ReadU32((uint)(c.V1 + 28));
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0u;
                mem.WriteU32((uint)c.S0, c.V0);
                mem.WriteU16((uint)(c.V0 + 22), (ushort)0);
                c.A0 = mem.ReadU32((uint)c.S0);
                c.A2 = 1u;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32((uint)c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                }
                c.A0 = 0u;
            }
            c.A0 = 0u;
            L36:
            c.S3 = 1u;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = mem.ReadU32((uint)(c.GP + 1552));
            c.V0 = c.S6 + c.S3;
            mem.WriteU16((uint)(c.V1 + 120), (ushort)c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                // A zero halfword adds nothing. Otherwise bit 15 picks between two A1 addresses
                // and the low 15 bits go in A3. SP+28 receives the signed low half of S5+72 times
                // the paired field. +120 is incremented for each entry made.
                c.V0 = (uint)(short)mem.ReadU16((uint)c.S1);
                if (c.V0 == 0u) {
                    c.V0 = c.V0 & 32768u;
                    goto L37;
                }
                c.V0 = c.V0 & 32768u;
                if (c.V0 == 0u) {
                    c.V0 = 0x800D0000;
                    goto L38;
                }
                c.V0 = 0x800D0000;
                c.A1 = c.V0 - 6916;
                goto L39;
                L38:
                c.V0 = 0x800D0000;
                c.A1 = c.V0 - 6928;
                L39:
                c.A3 = mem.ReadU16((uint)c.S1);
                c.V0 = mem.ReadU32((uint)(c.GP + 1552));
                mem.WriteU32((uint)(c.SP + 16), 0u);
                mem.WriteU32((uint)(c.SP + 20), 0u);
                c.V0 = (uint)(short)mem.ReadU16((uint)(c.V0 + 84));
                mem.WriteU32((uint)(c.SP + 24), c.V0);
                c.V1 = mem.ReadU16((uint)(c.S5 + 72));
                c.V0 = mem.ReadU16((uint)(c.S2 + 104));
                long MULT2 = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)MULT2;
                c.HI = (uint)(MULT2 >> 32);
                c.A0 = 0u;
                c.A2 = mem.ReadU32((uint)(c.GP + 1504));
                c.A3 = c.A3 & 32767u;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32((uint)(c.SP + 28), c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0u;
                c.A2 = 1u;
                mem.WriteU32((uint)c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1u;
                c.A0 = mem.ReadU32((uint)c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32((uint)(c.GP + 1552));
                c.V0 = mem.ReadU16((uint)(c.V1 + 120));
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16((uint)(c.V1 + 120), (ushort)c.V0);
                L37:
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if ((int)c.S3 < 0) {
                    break;
                }
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // Visits the SP+184 records from SP+84; the end marker is counted but has no flag bit
            // 0. Only records with bit 0 are laid out. Each takes two 28-byte entries from the
            // area at block+44, whose current address is stored in the record's +12.
            c.T3 = mem.ReadU16((uint)(c.SP + 184));
            c.V1 = mem.ReadU32((uint)(c.GP + 1552));
            c.T2 = mem.ReadU32((uint)(c.SP + 84));
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)c.V0 >> 16);
            mem.WriteU32((uint)(c.SP + 76), c.T2);
            c.S4 = mem.ReadU32((uint)(c.V1 + 44));
            if ((int)c.S3 <= 0) {
                c.S6 = 0u;
                goto L40;
            }
            c.S6 = 0u;
            c.T3 = mem.ReadU16((uint)(c.SP + 192));
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32((uint)(c.SP + 228), c.V0);
            c.FP = 1u;
            c.S7 = 3774873600u;
            c.S7 = c.S7 | 512u;
            while (true) {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32((uint)(c.SP + 76));
                c.V0 = mem.ReadU16((uint)(c.S1 + 2));
                c.V0 = c.V0 & 1u;
                if (c.V0 == 0u) {
                    goto L41;
                }
                c.V0 = mem.ReadU32((uint)(c.S1 + 16));
                // +6 becomes S5+74 minus half of byte +3 of the structure at record +16. For +4,
                // flag bit 1 gives half of SP+192 minus half of byte +2, and bit 2 gives SP+192
                // minus byte +2. Adding S6, which was zeroed above, changes nothing.
                c.V1 = mem.ReadU16((uint)(c.S5 + 74));
                c.A0 = mem.ReadU16((uint)(c.S1 + 2));
                c.V0 = mem.ReadU8((uint)(c.V0 + 3));
                mem.WriteU32((uint)(c.S1 + 12), c.S4);
                c.V0 = c.V0 >> 1;
                c.V1 = c.V1 - c.V0;
                c.V0 = c.A0 & 2u;
                if (c.V0 == 0u) {
                    mem.WriteU16((uint)(c.S1 + 6), (ushort)c.V1);
                    goto L42;
                }
                mem.WriteU16((uint)(c.S1 + 6), (ushort)c.V1);
                c.V0 = mem.ReadU32((uint)(c.S1 + 16));
                c.V0 = mem.ReadU8((uint)(c.V0 + 2));
                c.T2 = mem.ReadU32((uint)(c.SP + 228));
                c.V0 = c.V0 >> 1;
                c.V0 = c.T2 - c.V0;
                goto L43;
                L42:
                c.V0 = c.A0 & 4u;
                if (c.V0 == 0u) {
                    goto L44;
                }
                c.V0 = mem.ReadU32((uint)(c.S1 + 16));
                c.T3 = mem.ReadU16((uint)(c.SP + 192));
                c.V0 = mem.ReadU8((uint)(c.V0 + 2));
                c.V0 = c.T3 - c.V0;
                L43:
                c.V0 = c.S6 + c.V0;
                mem.WriteU16((uint)(c.S1 + 4), (ushort)c.V0);
                goto L45;
                L44:
                c.V0 = mem.ReadU32((uint)(c.S1 + 16));
                c.V1 = mem.ReadU8((uint)(c.V0 + 2));
                // Multiplying by 0xCCCCCCCD, keeping the high word and shifting right by 3 gives
                // byte/10 for any byte. Subtracting ten times that leaves byte mod 10, and half of
                // it is added to +4. Example: 47 → 4 → 7 → 3 added.
                c.V0 = 3435921408u;
                c.V0 = c.V0 | 52429u;
                ulong MULT3 = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)MULT3;
                c.HI = (uint)(MULT3 >> 32);
                c.T2 = c.HI;
                c.A0 = c.T2 >> 3;
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 1;
                c.V1 = c.V1 - c.V0;
                c.V1 = c.V1 & 255u;
                c.V0 = mem.ReadU16((uint)(c.S1 + 4));
                c.V1 = c.V1 >> 1;
                c.V1 = c.V1 + c.V0;
                c.V1 = c.S6 + c.V1;
                mem.WriteU16((uint)(c.S1 + 4), (ushort)c.V1);
                L45:
                c.S2 = 0u;
                c.S0 = c.S4 + 16;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A0 = c.S4;
                    c.A1 = c.S4 + 8;
                    c.V0 = 4u;
                    mem.WriteU8((uint)(c.S0 - 5), (byte)c.V0);
                    c.V0 = 100u;
                    mem.WriteU8((uint)(c.S0 - 13), (byte)c.FP);
                    mem.WriteU32((uint)(c.S0 - 12), c.S7);
                    mem.WriteU8((uint)(c.S0 - 1), (byte)c.V0);
                    c.RA = 0x80060BC8;
                    func_800A4CBC(c, m);
                    c.V0 = mem.ReadU8((uint)(c.S0 - 1));
                    c.S4 = c.S4 + 28;
                    c.V0 = c.V0 | 2u;
                    mem.WriteU8((uint)(c.S0 - 1), (byte)c.V0);
                    c.V0 = c.S2 + 1;
                    c.S2 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V1 = mem.ReadU16((uint)(c.S1 + 4));
                    c.V0 = ((int)c.V0 < 2) ? 1u : 0u;
                    mem.WriteU16((uint)c.S0, (ushort)c.V1);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 + 28;
                }
                c.S0 = c.S0 + 28;
                // func_80062178 then receives the record and its +16 pointer.
                c.A1 = mem.ReadU32((uint)(c.S1 + 16));
                c.A0 = c.S1;
                c.RA = 0x80060C08;
                func_80062178(c, m);
                L41:
                c.V0 = mem.ReadU32((uint)(c.SP + 76));
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                }
                mem.WriteU32((uint)(c.SP + 76), c.V0);
                continue;
            }
            mem.WriteU32((uint)(c.SP + 76), c.V0);
            L40:
            c.V0 = mem.ReadU32((uint)(c.GP + 1552));
            c.A1 = mem.ReadU32((uint)(c.SP + 84));
            c.T3 = mem.ReadU16((uint)(c.SP + 184));
            c.A0 = mem.ReadU32((uint)(c.V0 + 32));
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44;
            func_800234C4(c, m);
            c.RA = 0x80060C4C;
            func_80062040(c, m);
            // func_80060DB8 receives block+80 and the buffer at SP+40. The word at block+128 (the
            // three bytes set above plus one more) is copied to 0x800E0000 minus 23488.
            // func_80025BD8 is then called with SP+40, 4 and that address minus 8.
            c.S0 = c.SP + 40;
            c.A0 = mem.ReadU32((uint)(c.GP + 1552));
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 0x80060C60;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            c.V1 = 0x800E0000;
            c.V0 = mem.ReadU32((uint)(c.GP + 1552));
            c.A2 = c.V1 - 23488;
            c.V0 = mem.ReadU32((uint)(c.V0 + 128));
            c.A2 = c.A2 - 8;
            mem.WriteU32((uint)(c.V1 - 23488), c.V0);
            c.RA = 0x80060C84;
            func_80025BD8(c, m);
            // The result is kept at +60, and +88 becomes its halfword +26 minus +82.
            c.A0 = mem.ReadU32((uint)(c.GP + 1552));
            mem.WriteU32((uint)(c.A0 + 60), c.V0);
            c.V0 = mem.ReadU16((uint)(c.V0 + 26));
            c.V1 = mem.ReadU16((uint)(c.A0 + 82));
            c.V0 = c.V0 - c.V1;
            mem.WriteU16((uint)(c.A0 + 88), (ushort)c.V0);
            // A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run
            // instead.
            c.V0 = mem.ReadU32((uint)(c.S5 + 8));
            if (c.V0 == 0u) {
                mem.WriteU32((uint)(c.A0 + 56), 0u);
                goto L46;
            }
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
            L46:
            c.A0 = c.S5;
            c.RA = 0x80060CD4;
            func_800A42B4(c, m);
            // Restores RA, FP and S7 down to S0 from SP+232 to SP+268 and releases the 272-byte
            // frame.
            c.RA = mem.ReadU32((uint)(c.SP + 268));
            c.FP = mem.ReadU32((uint)(c.SP + 264));
            c.S7 = mem.ReadU32((uint)(c.SP + 260));
            c.S6 = mem.ReadU32((uint)(c.SP + 256));
            c.S5 = mem.ReadU32((uint)(c.SP + 252));
            c.S4 = mem.ReadU32((uint)(c.SP + 248));
            c.S3 = mem.ReadU32((uint)(c.SP + 244));
            c.S2 = mem.ReadU32((uint)(c.SP + 240));
            c.S1 = mem.ReadU32((uint)(c.SP + 236));
            c.S0 = mem.ReadU32((uint)(c.SP + 232));
            c.SP = c.SP + 272;
        }
    }
}
