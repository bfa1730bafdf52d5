/*
 * Routines that work on three groups of entries in a state block reached through a pointer stored
 * at 0x800F0000 - 5768, and on an object whose pointer sits at scratchpad offset 164 (0x1F800000 +
 * 164). The first two methods fill each group through two func_8005B078 calls, store the group
 * counts at offsets 232/236/240, and set bit 0x4 in each gathered entry. func_80014184 later sets
 * or clears that bit per group, depending on whether the group is active, and returns 1 only when
 * all three groups are active. func_8001437C_ag and func_80014578 read object fields and pass them
 * to game routines. Every method works through the shared CpuContext registers and the stack
 * frame. Methods whose names end in _ag expect the caller to have already set up the frame, the
 * saved register slots and some argument registers.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_ag {
        /// <summary>
        /// Gathers three groups, index S5 up to 2, into the block at S3. Each group is filled by
        /// two func_8005B078 calls that share a 50-slot budget. Every gathered entry then gets bit
        /// 0x4 set in its halfword at +10. The method never lowers SP but pops 80 bytes at the end,
        /// so the caller must already have built the 80-byte frame. It also relies on V0 and S5 as
        /// they arrive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014014_ag(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Saves the callee-saved registers into an existing frame. S5 is never stored here,
            // yet the epilogue reloads it from SP+60, so that slot must already hold it.
            mem.WriteU32(c.SP + 52, c.S3);
            // Loads the block pointer from V0 - 5768. With V0 = 0x800F0000 this is the same word
            // func_80014184 reads.
            c.S3 = mem.ReadU32(c.V0 - 5768);
            c.V0 = 2147614720; // 0x80020000
            mem.WriteU32(c.SP + 68, c.S7);
            // S7 is the base of a table of 32-bit words, one per group, read as the third argument
            // of both calls.
            c.S7 = c.V0 - 30772;
            mem.WriteU32(c.SP + 64, c.S6);
            // S6 = 50 is the total slot budget that the group's two calls share.
            c.S6 = 50; // 0x32
            mem.WriteU32(c.SP + 72, c.RA);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            c.A0 = 18; // 0x12
            // Runs at least once for whatever S5 holds, then repeats while the incremented 16-bit
            // index stays below 3.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = 0;
                // Sign-extends the low 16 bits of S5 to get the group index i.
                c.V1 = c.S5 << 16;
                c.V1 = unchecked((uint)((int)c.V1 >> 16));
                // S1 = 4i indexes the count words and the S7 table. The shifts and adds below
                // build 21i, and S4 = 168i is the group's byte offset. For i = 2: S1 = 8, S4 =
                // 336.
                c.S1 = c.V1 << 2;
                c.V0 = c.S1 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.S4 = c.V0 << 3;
                // S0 = S3 + 168i + 244 is the start of group i's word array. For i = 2 that is S3
                // + 580.
                c.S0 = c.S4 + 244; // 0xf4
                c.S0 = c.S3 + c.S0;
                c.S2 = c.S1 + c.S7;
                // Stack arguments for the first call: [16]=0, [20]=destination S0, [24]=capacity
                // 50, [28]=0, [32]=0. A0=18, A1=0, A3=3317.
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, c.S0);
                mem.WriteU32(c.SP + 24, c.S6);
                mem.WriteU32(c.SP + 28, 0);
                mem.WriteU32(c.SP + 32, 0);
                c.A2 = mem.ReadU32(c.S2);
                c.A3 = 3317; // 0xcf5
                c.RA = 2147565716; // 0x80014094
                MediEvil_game.func_8005B078(c, m);
                c.S1 = c.S3 + c.S1;
                // Only the low 16 bits of the result are kept. They are stored as the group's
                // count at S3 + 232 + 4i, directly before the arrays at 244.
                c.V0 = c.V0 & 65535;
                mem.WriteU32(c.S1 + 232, c.V0);
                mem.WriteU32(c.SP + 16, 0);
                c.V0 = mem.ReadU32(c.S1 + 232);
                c.A0 = 18; // 0x12
                c.V0 = c.V0 << 2;
                // The second call writes after the first call's entries: the destination moves by
                // count × 4 bytes. If the first call returned 10, S0 advances by 40.
                c.S0 = c.S0 + c.V0;
                mem.WriteU32(c.SP + 20, c.S0);
                c.V0 = mem.ReadU32(c.S1 + 232);
                c.A1 = 0;
                mem.WriteU32(c.SP + 28, 0);
                mem.WriteU32(c.SP + 32, 0);
                // Capacity for the second call is 50 minus the first count, so 10 leaves 40.
                c.V0 = c.S6 - c.V0;
                mem.WriteU32(c.SP + 24, c.V0);
                c.A2 = mem.ReadU32(c.S2);
                // Same registers as the first call except A3 = 3318.
                c.A3 = 3318; // 0xcf6
                c.RA = 2147565788; // 0x800140dc
                MediEvil_game.func_8005B078(c, m);
                c.A1 = 0;
                c.V1 = mem.ReadU32(c.S1 + 232);
                c.V0 = c.V0 & 65535;
                // Adds the second call's low 16 bits to the stored count. A count of zero or less
                // skips the marking loop but is still stored.
                c.V1 = c.V1 + c.V0;
                if ((int)c.V1 <= 0) {
                    mem.WriteU32(c.S1 + 232, c.V1);
                } else {
                    mem.WriteU32(c.S1 + 232, c.V1);
                    c.S0 = c.S4;
                    c.A2 = c.S1;
                    c.V0 = c.A1 << 16;
                    // Walks j from 0 while j < count, re-reading the count from memory on each
                    // pass.
                    while (true) {
                        Interrupts.Poll(c, m);
                        // (j << 16) >> 14 is the sign-extended 16-bit j times 4. Adding S4 and S3
                        // selects word j of group i at offset 244.
                        c.V0 = unchecked((uint)((int)c.V0 >> 14));
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.S3 + c.V0;
                        c.A0 = mem.ReadU32(c.V0 + 244);
                        c.V0 = c.A1 + 1;
                        c.A1 = c.V0;
                        c.V1 = mem.ReadU16(c.A0 + 10);
                        c.V0 = c.V0 << 16;
                        // Sets bit 0x4 in the halfword at +10 of the object the word points to.
                        // The other bits are kept.
                        c.V1 = c.V1 | 4;
                        mem.WriteU16(c.A0 + 10, (ushort)c.V1);
                        c.V1 = mem.ReadU32(c.A2 + 232);
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // Branch: <
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = c.A1 << 16;
                    }
                    c.V0 = c.A1 << 16;
                }
                // The index wraps as a 16-bit value. The loop exits once it reaches 3 or more.
                c.V0 = c.S5 + 1;
                c.S5 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = ((int)c.V0 < 3) ? 1u : 0u; // Branch: <
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = 18; // 0x12
            }
            c.A0 = 18; // 0x12
            // Restores all saved registers, including S5 from SP+60, and releases the 80-byte
            // frame.
            c.RA = mem.ReadU32(c.SP + 72);
            c.S7 = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
            return;
        }

        /// <summary>
        /// Runs the same group-gathering loop as func_80014014_ag, but starts after S3 is loaded
        /// and after the S3 and S7 saves. S3 must already hold the block pointer, V0 the base for
        /// S7, and SP+52, SP+60 and SP+68 the saved S3, S5 and S7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014024_ag(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // V0 must hold 0x80020000 for S7 to match the table base used by func_80014014_ag.
            c.S7 = c.V0 - 30772;
            mem.WriteU32(c.SP + 64, c.S6);
            c.S6 = 50; // 0x32
            mem.WriteU32(c.SP + 72, c.RA);
            mem.WriteU32(c.SP + 56, c.S4);
            mem.WriteU32(c.SP + 48, c.S2);
            mem.WriteU32(c.SP + 44, c.S1);
            mem.WriteU32(c.SP + 40, c.S0);
            c.A0 = 18; // 0x12
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = 0;
                c.V1 = c.S5 << 16;
                c.V1 = unchecked((uint)((int)c.V1 >> 16));
                c.S1 = c.V1 << 2;
                c.V0 = c.S1 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.S4 = c.V0 << 3;
                c.S0 = c.S4 + 244; // 0xf4
                c.S0 = c.S3 + c.S0;
                c.S2 = c.S1 + c.S7;
                mem.WriteU32(c.SP + 16, 0);
                mem.WriteU32(c.SP + 20, c.S0);
                mem.WriteU32(c.SP + 24, c.S6);
                mem.WriteU32(c.SP + 28, 0);
                mem.WriteU32(c.SP + 32, 0);
                c.A2 = mem.ReadU32(c.S2);
                c.A3 = 3317; // 0xcf5
                c.RA = 2147565716; // 0x80014094
                MediEvil_game.func_8005B078(c, m);
                c.S1 = c.S3 + c.S1;
                c.V0 = c.V0 & 65535;
                mem.WriteU32(c.S1 + 232, c.V0);
                mem.WriteU32(c.SP + 16, 0);
                c.V0 = mem.ReadU32(c.S1 + 232);
                c.A0 = 18; // 0x12
                c.V0 = c.V0 << 2;
                c.S0 = c.S0 + c.V0;
                mem.WriteU32(c.SP + 20, c.S0);
                c.V0 = mem.ReadU32(c.S1 + 232);
                c.A1 = 0;
                mem.WriteU32(c.SP + 28, 0);
                mem.WriteU32(c.SP + 32, 0);
                c.V0 = c.S6 - c.V0;
                mem.WriteU32(c.SP + 24, c.V0);
                c.A2 = mem.ReadU32(c.S2);
                c.A3 = 3318; // 0xcf6
                c.RA = 2147565788; // 0x800140dc
                MediEvil_game.func_8005B078(c, m);
                c.A1 = 0;
                c.V1 = mem.ReadU32(c.S1 + 232);
                c.V0 = c.V0 & 65535;
                c.V1 = c.V1 + c.V0;
                if ((int)c.V1 <= 0) {
                    mem.WriteU32(c.S1 + 232, c.V1);
                } else {
                    mem.WriteU32(c.S1 + 232, c.V1);
                    c.S0 = c.S4;
                    c.A2 = c.S1;
                    c.V0 = c.A1 << 16;
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = unchecked((uint)((int)c.V0 >> 14));
                        c.V0 = c.V0 + c.S0;
                        c.V0 = c.S3 + c.V0;
                        c.A0 = mem.ReadU32(c.V0 + 244);
                        c.V0 = c.A1 + 1;
                        c.A1 = c.V0;
                        c.V1 = mem.ReadU16(c.A0 + 10);
                        c.V0 = c.V0 << 16;
                        c.V1 = c.V1 | 4;
                        mem.WriteU16(c.A0 + 10, (ushort)c.V1);
                        c.V1 = mem.ReadU32(c.A2 + 232);
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // Branch: <
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = c.A1 << 16;
                    }
                    c.V0 = c.A1 << 16;
                }
                c.V0 = c.S5 + 1;
                c.S5 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                // Same exit rule: it stops once the 16-bit group index is no longer below 3.
                c.V0 = ((int)c.V0 < 3) ? 1u : 0u; // Branch: <
                if (c.V0 == 0) {
                    break;
                }
                c.A0 = 18; // 0x12
            }
            c.A0 = 18; // 0x12
            c.RA = mem.ReadU32(c.SP + 72);
            c.S7 = mem.ReadU32(c.SP + 68);
            c.S6 = mem.ReadU32(c.SP + 64);
            c.S5 = mem.ReadU32(c.SP + 60);
            c.S4 = mem.ReadU32(c.SP + 56);
            c.S3 = mem.ReadU32(c.SP + 52);
            c.S2 = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.SP = c.SP + 80;
            return;
        }

        /// <summary>
        /// For each of three groups, decides whether the group is active and sets or clears bit 0x4
        /// on every entry in it. The first time at least one group is active, it also runs a
        /// one-time func_8005B078 call. V0 returns 1 when all three groups are active, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014184(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 56;
            c.V0 = 2148466688; // 0x800f0000
            mem.WriteU32(c.SP + 44, c.S1);
            c.S1 = 0;
            c.T0 = c.S1;
            c.T2 = 1;
            // A2 is the block pointer that func_80014014_ag also uses. T0 is the group index i, S1
            // counts active groups, and T2 = 1 is the compare value.
            c.A2 = mem.ReadU32(c.V0 - 5768);
            c.T3 = 0;
            mem.WriteU32(c.SP + 48, c.RA);
            mem.WriteU32(c.SP + 40, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                bool counted = true;
                // A group is active if the signed byte at block+5 equals 1, or else if the word at
                // block + 220 + 4i is nonzero.
                c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A2 + 5));
                if (c.V0 == c.T2) {
                    c.V0 = c.T0 << 16;
                } else {
                    c.V0 = c.T0 << 16;
                    c.V0 = unchecked((uint)((int)c.V0 >> 14));
                    c.V0 = c.A2 + c.V0;
                    c.V0 = mem.ReadU32(c.V0 + 220);
                    if (c.V0 == 0) {
                        c.A1 = c.T0 << 16;
                        // With the byte not 1 and the word zero, the group is inactive and S1 is
                        // not incremented.
                        counted = false;
                    } else {
                        c.A1 = c.T0 << 16;
                    }
                }
                if (counted) {
                    c.S1 = c.S1 + 1;
                    c.A1 = c.T0 << 16;
                }
                c.V1 = unchecked((uint)((int)c.A1 >> 16));
                c.A0 = c.V1 << 2;
                c.V0 = c.A2 + c.A0;
                // Reads group i's entry count at block + 232 + 4i. The marking loop runs only when
                // this count is above zero.
                c.V0 = mem.ReadU32(c.V0 + 232);
                c.V0 = ((int)c.T3 < (int)c.V0) ? 1u : 0u; // Branch: <
                if (c.V0 == 0) {
                    c.A3 = 0;
                } else {
                    c.A3 = 0;
                    c.V0 = c.A0 + c.V1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.V1;
                    // T1 = 168i, the group's byte offset into the entry arrays at 244.
                    c.T1 = c.V0 << 3;
                    do {
                        Interrupts.Poll(c, m);
                        bool setFlag = false;
                        // The activity test is repeated for every entry, with the same rule as
                        // above.
                        c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.A2 + 5));
                        if (c.V0 == c.T2) {
                            c.A1 = unchecked((uint)((int)c.A1 >> 16));
                        } else {
                            c.A1 = unchecked((uint)((int)c.A1 >> 16));
                            c.A0 = c.A1 << 2;
                            c.V0 = c.A2 + c.A0;
                            c.V0 = mem.ReadU32(c.V0 + 220);
                            if (c.V0 == 0) {
                                c.V1 = c.A3 << 16;
                                setFlag = true;
                            } else {
                                c.V1 = c.A3 << 16;
                            }
                        }
                        if (!setFlag) {
                            c.V0 = c.A3 << 16;
                            c.V0 = unchecked((uint)((int)c.V0 >> 14));
                            c.V0 = c.V0 + c.T1;
                            c.V0 = c.A2 + c.V0;
                            c.V1 = mem.ReadU32(c.V0 + 244);
                            c.V0 = mem.ReadU16(c.V1 + 10);
                            // For an active group, clears bit 0x4 (mask 0xFFFB) in the entry's
                            // halfword at +10.
                            c.V0 = c.V0 & 65531;
                        } else {
                            c.V1 = unchecked((uint)((int)c.V1 >> 14));
                            c.V0 = c.A0 + c.A1;
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.A1;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.A2 + c.V1;
                            c.V1 = mem.ReadU32(c.V1 + 244);
                            c.V0 = mem.ReadU16(c.V1 + 10);
                            // For an inactive group, sets bit 0x4 instead. The entry address uses
                            // the same 168i + 4j + 244 offset.
                            c.V0 = c.V0 | 4;
                        }
                        mem.WriteU16(c.V1 + 10, (ushort)c.V0);
                        c.V0 = c.A3 + 1;
                        c.A3 = c.V0;
                        c.A1 = c.T0 << 16;
                        c.V0 = c.V0 << 16;
                        c.V1 = unchecked((uint)((int)c.A1 >> 14));
                        c.V1 = c.A2 + c.V1;
                        // Re-reads the count on every pass, so the loop bound follows the stored
                        // value.
                        c.V1 = mem.ReadU32(c.V1 + 232);
                        c.V0 = unchecked((uint)((int)c.V0 >> 16));
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u; // Branch: <
                    } while (c.V0 != 0);
                }
                c.V0 = c.T0 + 1;
                c.T0 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = ((int)c.V0 < 3) ? 1u : 0u; // Branch: <
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = c.S1 << 16;
            }
            c.V0 = c.S1 << 16;
            // No active groups: skips the one-time step and goes straight to the result.
            if ((int)c.V0 <= 0) {
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
            } else {
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                // The word at block+764 is a one-shot marker. The step below runs only while it is
                // zero, and it is set to 1 before the call.
                c.V0 = mem.ReadU32(c.A2 + 764);
                if (c.V0 != 0) {
                    c.V0 = c.S1 << 16;
                } else {
                    c.V0 = c.S1 << 16;
                    c.V0 = 1;
                    mem.WriteU32(c.A2 + 764, c.V0);
                    c.V0 = 528482304; // 0x1f800000
                    // S0 is the list base read from scratchpad offset 16. It is passed as stack
                    // argument [28], with 24 at [32].
                    c.S0 = mem.ReadU32(c.V0 + 16);
                    c.V0 = 24; // 0x18
                    c.A0 = 66; // 0x42
                    c.A1 = 0;
                    c.A2 = 46272; // 0xb4c0
                    c.A3 = c.A1;
                    mem.WriteU32(c.SP + 16, 0);
                    mem.WriteU32(c.SP + 20, 0);
                    mem.WriteU32(c.SP + 24, 0);
                    mem.WriteU32(c.SP + 32, c.V0);
                    mem.WriteU32(c.SP + 28, c.S0);
                    c.RA = 2147566376; // 0x80014328
                    MediEvil_game.func_8005B078(c, m);
                    // Here the upper 16 bits of the result, sign-extended, are used as the number
                    // of list entries to update.
                    c.A1 = unchecked((uint)((int)c.V0 >> 16));
                    if (c.A1 == 0) {
                        c.A0 = 0;
                    } else {
                        c.A0 = 0;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Each 8-byte list entry holds a pointer. The halfword at +2 of the
                            // pointed-to object is increased by 6400 and wraps at 16 bits.
                            c.V0 = mem.ReadU32(c.S0);
                            c.A0 = c.A0 + 1;
                            c.V1 = mem.ReadU16(c.V0 + 2);
                            c.V1 = c.V1 + 6400;
                            mem.WriteU16(c.V0 + 2, (ushort)c.V1);
                            // Unsigned compare, so it runs exactly A1 times for A1 ≥ 1. A1 = 0 was
                            // handled above.
                            c.V0 = (c.A0 < c.A1) ? 1u : 0u; // Branch: <
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S0 = c.S0 + 8;
                        }
                        c.S0 = c.S0 + 8;
                    }
                    c.V0 = c.S1 << 16;
                }
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
            }
            // Turns the active-group count into the result: 3 ^ 3 = 0, which is below 1, giving V0
            // = 1. Counts 0, 1 or 2 give a nonzero value and V0 = 0.
            c.V0 = c.V0 ^ 3;
            c.RA = mem.ReadU32(c.SP + 48);
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.V0 = (c.V0 < 1) ? 1u : 0u; // Branch: <
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Runs only the tail of func_80014184: V0 becomes 1 if it was zero and 0 otherwise. S0 and
        /// S1 come back from the frame, and 56 bytes are released. RA is left as the caller set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014368_ag(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.S1 = mem.ReadU32(c.SP + 44);
            c.S0 = mem.ReadU32(c.SP + 40);
            c.V0 = (c.V0 < 1) ? 1u : 0u; // Branch: <
            c.SP = c.SP + 56;
            return;
        }

        /// <summary>
        /// Prepares the object at scratchpad offset 164. It computes three halfwords, fills four
        /// 8-byte records from a byte-indexed table, stores absolute values, replaces three
        /// pointers once, and copies three coordinates. S2 is the record block at object+144.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8001437C_ag(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 40;
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = 528482304; // 0x1f800000
            // V1 is the object pointer. It is reloaded from the scratchpad after each call instead
            // of being kept in a register.
            c.V1 = mem.ReadU32(c.S0 + 164);
            mem.WriteU32(c.SP + 36, c.RA);
            mem.WriteU32(c.SP + 32, c.S4);
            mem.WriteU32(c.SP + 28, c.S3);
            mem.WriteU32(c.SP + 24, c.S2);
            mem.WriteU32(c.SP + 20, c.S1);
            c.V0 = mem.ReadU32(c.V1 + 12);
            c.S2 = mem.ReadU32(c.V1 + 144);
            c.V0 = c.V0 + 48;
            // Stores object[12] + 48 at S2+36. Later steps read that address: three words at
            // +0..+8 and a done marker at +12.
            mem.WriteU32(c.S2 + 36, c.V0);
            c.RA = 2147566516; // 0x800143b4
            MediEvil_game.func_80047FC8(c, m);
            c.A1 = mem.ReadU32(c.S0 + 164);
            c.V0 = mem.ReadU32(c.A1 + 128);
            // Builds three halfwords at object[128] + 64: zero, a value from a byte, and zero.
            // func_800A7A3C receives their address in A0 and object + 16 in A1.
            mem.WriteU16(c.V0 + 64, (ushort)0);
            c.V0 = mem.ReadU32(c.A1 + 12);
            c.S1 = 0;
            c.V0 = mem.ReadU8(c.V0 + 17);
            c.V1 = mem.ReadU32(c.A1 + 128);
            c.V0 = c.V0 + 32;
            // Rounds the byte at object[12] + 17 to the nearest multiple of 64 and scales it by
            // 16. Byte 100 gives (132 >> 6) << 10 = 2048, and 255 gives 4096.
            c.V0 = unchecked((uint)((int)c.V0 >> 6));
            c.V0 = c.V0 << 10;
            mem.WriteU16(c.V1 + 66, (ushort)c.V0);
            c.V0 = mem.ReadU32(c.A1 + 128);
            c.S3 = c.S0;
            mem.WriteU16(c.V0 + 68, (ushort)0);
            c.A0 = mem.ReadU32(c.A1 + 128);
            c.A1 = c.A1 + 16;
            c.A0 = c.A0 + 64;
            c.RA = 2147566596; // 0x80014404
            MediEvil_game.func_800A7A3C(c, m);
            c.V0 = mem.ReadU32(c.S3 + 164);
            c.V1 = 2147614720; // 0x80020000
            c.V0 = mem.ReadU32(c.V0 + 124);
            // S4 points to a byte table at 0x80020000 - 30760, and S0 is the entry array at
            // object[124] + 4.
            c.S4 = c.V1 - 30760;
            c.S0 = mem.ReadU32(c.V0 + 4);
            c.V0 = c.S1 << 16;
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                // For i = 0..3, A2 is record S2 + 8i. A1 is the 8-byte entry of S0 picked by the
                // i-th table byte, for example byte 5 gives S0 + 40. A0 is object + 16.
                c.A2 = c.V0 << 3;
                c.A2 = c.S2 + c.A2;
                c.V0 = c.V0 + c.S4;
                c.A0 = mem.ReadU32(c.S3 + 164);
                c.A1 = mem.ReadU8(c.V0);
                c.A0 = c.A0 + 16;
                c.A1 = c.A1 << 3;
                c.A1 = c.S0 + c.A1;
                c.RA = 2147566660; // 0x80014444
                MediEvil_game.func_800A4588(c, m);
                c.V0 = c.S1 + 1;
                c.S1 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = unchecked((uint)((int)c.V0 >> 16));
                c.V0 = ((int)c.V0 < 4) ? 1u : 0u; // Branch: <
                if (c.V0 == 0) {
                    break;
                }
                c.V0 = c.S1 << 16;
            }
            c.V0 = c.S1 << 16;
            c.A0 = 1;
            c.A1 = 2147549184; // 0x80010000
            c.A1 = c.A1 + 29272;
            c.A2 = c.A0;
            c.V1 = mem.ReadU16(c.S2);
            c.A3 = mem.ReadU16(c.S2 + 4);
            c.V0 = c.V1 << 16;
            // Sign mask trick for absolute value: mask is -1 for a negative 16-bit value and 0
            // otherwise, and (x ^ mask) - mask negates. 0xFFF6 (-10) becomes 10. 0x8000 stays
            // 0x8000 after truncation.
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.A3 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            c.A3 = c.A3 ^ c.V0;
            c.A3 = c.A3 - c.V0;
            mem.WriteU16(c.S2 + 32, (ushort)c.V1);
            mem.WriteU16(c.S2 + 34, (ushort)c.A3);
            c.RA = 2147566756; // 0x800144a4
            // Called with A0 = 1, A1 = 0x80010000 + 29272, A2 = 1, and A3 = the absolute value
            // stored at S2+34.
            MediEvil_game.func_800472F8(c, m);
            c.V0 = mem.ReadU32(c.S2 + 36);
            c.V0 = mem.ReadU32(c.V0 + 12);
            // Only when the done marker at +12 is zero are the three words replaced. Each is
            // passed to func_8005BBE0 and overwritten with its result. The marker is then set to
            // 1, so this runs once.
            if (c.V0 != 0) {
                c.V0 = 528482304; // 0x1f800000
            } else {
                c.V0 = 528482304; // 0x1f800000
                c.S1 = 0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S1 << 16;
                    c.V0 = mem.ReadU32(c.S2 + 36);
                    c.S0 = unchecked((uint)((int)c.S0 >> 14));
                    c.V0 = c.V0 + c.S0;
                    c.A0 = mem.ReadU32(c.V0);
                    c.RA = 2147566812; // 0x800144dc
                    MediEvil_game.func_8005BBE0(c, m);
                    c.V1 = c.S1 + 1;
                    c.S1 = c.V1;
                    c.V1 = c.V1 << 16;
                    c.V1 = unchecked((uint)((int)c.V1 >> 16));
                    c.A0 = mem.ReadU32(c.S2 + 36);
                    c.V1 = ((int)c.V1 < 3) ? 1u : 0u; // Branch: <
                    c.A0 = c.A0 + c.S0;
                    if (c.V1 == 0) {
                        break;
                    }
                    // The result of call k goes back into slot k. The last slot is written after
                    // the loop exits.
                    mem.WriteU32(c.A0, c.V0);
                }
                mem.WriteU32(c.A0, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 36);
                c.V0 = 1;
                mem.WriteU32(c.V1 + 12, c.V0);
                c.V0 = 528482304; // 0x1f800000
            }
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = unchecked((uint)(-1));
            // Writes -1 at S2+40, then copies the signed halfwords at object[128] + 120/122/124
            // into S2+44/48/52 as sign-extended words.
            mem.WriteU32(c.S2 + 40, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 120);
            mem.WriteU32(c.S2 + 44, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 122);
            mem.WriteU32(c.S2 + 48, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 124);
            mem.WriteU32(c.S2 + 52, c.V0);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Continues func_8001437C_ag from the func_800472F8 call onward. A1 must hold 0x80010000,
        /// A0 the value copied to A2, and S2 the record block. The 40-byte frame with its saved
        /// registers must already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014468_ag(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Completes the address 0x80010000 + 29272 that is passed to func_800472F8.
            c.A1 = c.A1 + 29272;
            c.A2 = c.A0;
            c.V1 = mem.ReadU16(c.S2);
            c.A3 = mem.ReadU16(c.S2 + 4);
            c.V0 = c.V1 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            c.V1 = c.V1 ^ c.V0;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.A3 << 16;
            c.V0 = unchecked((uint)((int)c.V0 >> 31));
            c.A3 = c.A3 ^ c.V0;
            c.A3 = c.A3 - c.V0;
            mem.WriteU16(c.S2 + 32, (ushort)c.V1);
            mem.WriteU16(c.S2 + 34, (ushort)c.A3);
            c.RA = 2147566756; // 0x800144a4
            MediEvil_game.func_800472F8(c, m);
            c.V0 = mem.ReadU32(c.S2 + 36);
            c.V0 = mem.ReadU32(c.V0 + 12);
            if (c.V0 != 0) {
                c.V0 = 528482304; // 0x1f800000
            } else {
                c.V0 = 528482304; // 0x1f800000
                c.S1 = 0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S0 = c.S1 << 16;
                    c.V0 = mem.ReadU32(c.S2 + 36);
                    c.S0 = unchecked((uint)((int)c.S0 >> 14));
                    c.V0 = c.V0 + c.S0;
                    c.A0 = mem.ReadU32(c.V0);
                    c.RA = 2147566812; // 0x800144dc
                    MediEvil_game.func_8005BBE0(c, m);
                    c.V1 = c.S1 + 1;
                    c.S1 = c.V1;
                    c.V1 = c.V1 << 16;
                    c.V1 = unchecked((uint)((int)c.V1 >> 16));
                    c.A0 = mem.ReadU32(c.S2 + 36);
                    c.V1 = ((int)c.V1 < 3) ? 1u : 0u; // Branch: <
                    c.A0 = c.A0 + c.S0;
                    if (c.V1 == 0) {
                        break;
                    }
                    mem.WriteU32(c.A0, c.V0);
                }
                mem.WriteU32(c.A0, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 36);
                c.V0 = 1;
                mem.WriteU32(c.V1 + 12, c.V0);
                c.V0 = 528482304; // 0x1f800000
            }
            c.V1 = mem.ReadU32(c.V0 + 164);
            c.V0 = unchecked((uint)(-1));
            mem.WriteU32(c.S2 + 40, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 120);
            mem.WriteU32(c.S2 + 44, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 122);
            mem.WriteU32(c.S2 + 48, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 128);
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 124);
            mem.WriteU32(c.S2 + 52, c.V0);
            c.RA = mem.ReadU32(c.SP + 36);
            c.S4 = mem.ReadU32(c.SP + 32);
            c.S3 = mem.ReadU32(c.SP + 28);
            c.S2 = mem.ReadU32(c.SP + 24);
            c.S1 = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 40;
            return;
        }

        /// <summary>
        /// Calls three game routines in a fixed order using fields of the object at scratchpad
        /// offset 164. func_80047F60 gets object[60]. func_800485EC gets object[36], object[40] -
        /// 128, object[44] and 1. func_80047F98 is called with no registers set here, so it
        /// receives what the previous call left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80014578(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.SP = c.SP - 24;
            c.V0 = 528482304; // 0x1f800000
            mem.WriteU32(c.SP + 16, c.S0);
            c.S0 = mem.ReadU32(c.V0 + 164);
            mem.WriteU32(c.SP + 20, c.RA);
            c.A0 = mem.ReadU32(c.S0 + 60);
            c.RA = 2147567000; // 0x80014598
            MediEvil_game.func_80047F60(c, m);
            c.V0 = c.S0 + 36;
            c.A3 = 1;
            // V0 = object + 36, so these reads fetch object+40 and object+44.
            c.A1 = mem.ReadU32(c.V0 + 4);
            c.A0 = mem.ReadU32(c.S0 + 36);
            c.A2 = mem.ReadU32(c.V0 + 8);
            // The second argument is the field at object+40 reduced by 128, for example 300
            // becomes 172.
            c.A1 = c.A1 - 128;
            c.RA = 2147567028; // 0x800145b4
            MediEvil_game.func_800485EC(c, m);
            c.RA = 2147567036; // 0x800145bc
            MediEvil_game.func_80047F98(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }

        /// <summary>
        /// Subtracts 128 from A1 and calls func_80047F98. It then restores RA and S0 from a 24-byte
        /// frame laid out like func_80014578's, which the caller must already have set up, and
        /// releases it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800145B0_ag(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = c.A1 - 128;
            c.RA = 2147567036; // 0x800145bc
            MediEvil_game.func_80047F98(c, m);
            c.RA = mem.ReadU32(c.SP + 20);
            c.S0 = mem.ReadU32(c.SP + 16);
            c.SP = c.SP + 24;
            return;
        }
    }
}
