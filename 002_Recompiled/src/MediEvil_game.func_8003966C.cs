/*
 * Tests the 96-byte entries of one object, whose pointer is the word at offset 164 from address
 * 528482304, against the entries of other objects held in a linked list, and stops at the first
 * matching pair. It first clears the +72 word of each of that object's entries. It then gathers
 * every entry whose +78 flag has bit 0 clear into three stack tables, along with the value
 * func_8003B27C returns for it. Next it walks the list headed at 2148466688 - 6012, including
 * child chains reached through +60. For each other object near enough by squared distance, it
 * checks each gathered entry against that object's entries through func_80038C14 or func_80038F38.
 * On a match it records the pair, sets bit 8 in a flag byte and returns 1 in V0; otherwise it
 * returns 0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8003966C(CpuContext c, IMemory m) {
            // The inline (PSMemory)m casts elsewhere go through the same object as this local.
            var mem = (PSMemory)m;

            // A0 becomes the object under test. Later code reloads it from this fixed slot after
            // calls, so it always uses whatever the slot holds at that moment.
            c.A0 = 528482304u;
            c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);

            // Frame layout: saved registers at 136..172, outgoing stack arguments at 16 and 20,
            // gathered-entry tables at 24, 56 and 88, coordinate differences at 112..120, and
            // spill slots for T0/T1 at 128/132.
            c.SP = c.SP - 176u;

            mem.WriteU32(c.SP + 172u, c.RA);

            mem.WriteU32(c.SP + 168u, c.FP);

            mem.WriteU32(c.SP + 164u, c.S7);

            mem.WriteU32(c.SP + 160u, c.S6);

            mem.WriteU32(c.SP + 156u, c.S5);

            mem.WriteU32(c.SP + 152u, c.S4);

            mem.WriteU32(c.SP + 148u, c.S3);

            mem.WriteU32(c.SP + 144u, c.S2);

            mem.WriteU32(c.SP + 140u, c.S1);

            mem.WriteU32(c.SP + 136u, c.S0);

            // The word at +124 points to a header: the u16 at +48 is the entry count and the word
            // at +4 is the address of the first 96-byte entry. Every entry table in this method is
            // read this way.
            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 124u);
            c.V1 = ((PSMemory)m).ReadU16(c.V0 + 48u);
            c.S2 = ((PSMemory)m).ReadU32(c.V0 + 4u);

            // With a zero count the clearing loop is skipped entirely.
            if (c.V1 == 0u) {
                c.S3 = 0u;
            } else {
                c.S3 = 0u;

                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    ((PSMemory)m).WriteU32(c.S2 + 72u, 0u);
                    // The count is read again on every pass rather than cached; A0 still holds the
                    // object loaded above.
                    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 124u);
                    c.S3 = c.S3 + 1u;

                    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 48u);
                    c.V0 = (uint)((c.S3 < c.V0) ? 1 : 0);
                    if (c.V0 != 0u) {
                        c.S2 = c.S2 + 96u;
                        continue;
                    }
                    break;
                }
                c.S2 = c.S2 + 96u;
            }
            c.A0 = 528482304u;
            c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);

            // S0 counts gathered entries and is the slot number for the three stack tables; S3 is
            // the entry index within the object.
            c.S0 = 0u;
            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 124u);
            c.V1 = ((PSMemory)m).ReadU16(c.V0 + 48u);
            c.S2 = ((PSMemory)m).ReadU32(c.V0 + 4u);
            if (c.V1 == 0u) {
                c.S3 = c.S0;
            } else {
                c.S3 = c.S0;

                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = ((PSMemory)m).ReadU16(c.S2 + 78u);

                    c.V0 = (uint)((uint)c.V0 & 1u);
                    // Entries with bit 0 of their +78 flag set are not gathered. The same bit also
                    // excludes entries of the other objects later on.
                    if (c.V0 != 0u) {
                        c.A1 = ((uint)c.S3) & 0xFFFFu;
                    } else {
                        c.A1 = ((uint)c.S3) & 0xFFFFu;
                        c.A2 = 1u;

                        c.RA = 2147718936u;
                        // Called with A0 = object, A1 = entry index, A2 = 1. The V0 it returns is
                        // stored in the first table and later passed to func_80038C14 as FP.
                        func_8003B27C(c, m);
                        // Slot k stores the call result at SP+24+4k, the entry address at SP+56+4k
                        // and the entry index as a u16 at SP+88+2k. For example, the third
                        // gathered entry (S0 = 2) goes to SP+32, SP+64 and SP+92.
                        c.A0 = c.S0 << 2;
                        c.A1 = c.S0 << 1;
                        c.S0 = c.S0 + 1u;
                        c.V1 = c.SP + c.A0;
                        mem.WriteU32(c.V1 + 24u, c.V0);
                        c.V0 = c.V1;
                        mem.WriteU32(c.V0 + 56u, c.S2);
                        c.V0 = c.SP + c.A1;
                        mem.WriteU16(c.V0 + 88u, (ushort)(c.S3));
                    }
                    c.A0 = 528482304u;
                    c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);

                    c.V0 = ((PSMemory)m).ReadU32(c.A0 + 124u);
                    c.S3 = c.S3 + 1u;

                    c.V0 = ((PSMemory)m).ReadU16(c.V0 + 48u);
                    c.V0 = (uint)((c.S3 < c.V0) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S2 = c.S2 + 96u;
                }
                c.S2 = c.S2 + 96u;
            }
            // Writes 0xFFFF after the last index. It reads back sign-extended as -1, which ends
            // the slot loop. If nothing was gathered, it lands at SP+88 and the check before the
            // slot loop skips all tests.
            c.V0 = c.S0 << 1;
            c.V1 = c.SP + c.V0;
            c.V0 = uint.MaxValue;
            mem.WriteU16(c.V1 + 88u, (ushort)(c.V0));

            // V0 is the list head. Its +4 word is the first node, and a +4 that points back at the
            // head means the list is empty and the method returns 0.
            c.V0 = 2148466688u;

            c.V0 = c.V0 - 6012u;
            c.S0 = ((PSMemory)m).ReadU32(c.V0 + 4u);

            if (c.S0 == c.V0) {
                // T0 is 0 while walking the top-level list and 1 while inside a child chain. T1
                // stays 1 and is compared against both T0 and the callee results.
                c.T0 = 0u;
            } else {
                c.T0 = 0u;
                c.T1 = 1u;

                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = 528482304u;
                    c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);

                    // The object under test is never tested against itself.
                    if (c.S0 != c.A0) {
                        c.V0 = ((PSMemory)m).ReadU32(c.S0 + 80u);

                        // Bit 4 (value 16) of a node's +80 word excludes that node from testing.
                        c.V0 = (uint)((uint)c.V0 & 16u);
                        if (c.V0 == 0u) {
                            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 36u);

                            c.V1 = ((PSMemory)m).ReadU32(c.S0 + 36u);

                            c.V0 = c.V0 - c.V1;
                            // The signed differences in the words at +36, +40 and +44 are squared.
                            // Only the low 32 bits (LO) of each product are used.
                            long tmp1 = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp1; c.HI = (uint)(tmp1 >> 32);
                            mem.WriteU32(c.SP + 112u, c.V0);

                            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 40u);

                            c.V1 = ((PSMemory)m).ReadU32(c.S0 + 40u);

                            c.A2 = ((uint)c.LO);
                            c.V0 = c.V0 - c.V1;
                            long tmp0 = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp0; c.HI = (uint)(tmp0 >> 32);

                            mem.WriteU32(c.SP + 116u, c.V0);
                            c.V1 = ((PSMemory)m).ReadU32(c.S0 + 44u);

                            c.V0 = ((PSMemory)m).ReadU32(c.A0 + 44u);

                            c.A1 = ((uint)c.LO);
                            c.V0 = c.V0 - c.V1;
                            long tmp2 = (long)(int)c.V0 * (int)c.V0; c.LO = (uint)tmp2; c.HI = (uint)(tmp2 >> 32);

                            mem.WriteU32(c.SP + 120u, c.V0);

                            c.V0 = c.A2 + c.A1;

                            c.V1 = ((uint)c.LO);
                            c.V0 = c.V0 + c.V1;

                            // The word at +8 of each object points to a record whose +84 word is
                            // subtracted from the sum of squares.
                            c.V1 = ((PSMemory)m).ReadU32(c.A0 + 8u);

                            c.A0 = ((PSMemory)m).ReadU32(c.S0 + 8u);

                            c.V1 = ((PSMemory)m).ReadU32(c.V1 + 84u);

                            c.A0 = ((PSMemory)m).ReadU32(c.A0 + 84u);

                            c.V0 = c.V0 - c.V1;

                            c.V0 = c.V0 - c.A0;

                            // The pair passes when the result is signed <= 0. Example: differences
                            // 3, 4 and 0 give 25; with +84 values of 10 and 20, 25 - 30 = -5, so
                            // the entries are tested.
                            if ((int)c.V0 <= 0) {
                                c.S7 = c.SP + 56u;

                                c.S6 = c.SP + 24u;

                                // A negative first index means no entries were gathered.
                                c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.SP + 88u);

                                if ((int)c.V0 < 0) {
                                    c.S5 = c.SP + 88u;
                                } else {
                                    c.S5 = c.SP + 88u;

                                    while (true) {
                                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                                        // S7, S6 and S5 walk the three tables in step. S2 is the
                                        // gathered entry, S3 its sign-extended index and FP its
                                        // func_8003B27C value.
                                        c.S2 = ((PSMemory)m).ReadU32(c.S7);

                                        c.S3 = (uint)(short)((PSMemory)m).ReadU16(c.S5);

                                        // This is the other object's entry table, with the same
                                        // header layout as at the top.
                                        c.V0 = ((PSMemory)m).ReadU32(c.S0 + 124u);

                                        c.FP = ((PSMemory)m).ReadU32(c.S6);

                                        c.V1 = ((PSMemory)m).ReadU16(c.V0 + 48u);

                                        c.V0 = ((PSMemory)m).ReadU32(c.V0 + 4u);


                                        if (c.V1 == 0u) {
                                            c.S1 = 0u;
                                        } else {
                                            c.S1 = 0u;

                                            // S4 points at the +78 flag halfword of the current
                                            // other-object entry and moves by 96 per entry.
                                            c.S4 = c.V0 + 78u;

                                            while (true) {
                                                ZalriVel.Runtime.Interrupts.Poll(c, m);
                                                c.V1 = ((PSMemory)m).ReadU16(c.S4);

                                                c.V0 = (uint)((uint)c.V1 & 1u);

                                                // Other-object entries with bit 0 set are skipped.
                                                if (c.V0 == 0u) {
                                                    c.V0 = ((PSMemory)m).ReadU16(c.S2 + 78u);

                                                    c.V0 = (uint)((uint)c.V0 & 2u);

                                                    // The func_80038F38 path runs only when both +78
                                                    // flags have bit 1 (value 2) set. Every other
                                                    // combination goes to the
                                                    // func_8003B27C/func_80038C14 path below.
                                                    if (c.V0 == 0u) {
                                                        c.V0 = (uint)((uint)c.V1 & 2u);
                                                    } else {
                                                        c.V0 = (uint)((uint)c.V1 & 2u);
                                                        if (c.V0 == 0u) {
                                                            c.A1 = c.S3;
                                                        } else {
                                                            c.A1 = c.S3;
                                                            c.A2 = c.S0;
                                                            c.A3 = c.S1;
                                                            c.A0 = 528482304u;
                                                            c.A0 = ((PSMemory)m).ReadU32(c.A0 + 164u);

                                                            c.V0 = c.S2 + 80u;
                                                            mem.WriteU32(c.SP + 16u, c.V0);
                                                            // T0 and T1 are still needed for the list walk, so
                                                            // they are spilled around the call and reloaded
                                                            // afterwards.
                                                            mem.WriteU32(c.SP + 128u, c.T0);
                                                            mem.WriteU32(c.SP + 132u, c.T1);
                                                            c.RA = 2147719364u;

                                                            // Arguments: A0 = object, A1 = gathered index, A2 =
                                                            // other object, A3 = other entry index, and the
                                                            // stack word at SP+16 = the gathered entry's address
                                                            // + 80. The result moves to A3.
                                                            func_80038F38(c, m);
                                                            c.A2 = 528482304u;
                                                            c.A2 = ((PSMemory)m).ReadU32(c.A2 + 164u);
                                                            c.T0 = ((PSMemory)m).ReadU32(c.SP + 128u);

                                                            c.V1 = ((PSMemory)m).ReadU8(c.A2 + 52u);

                                                            c.T1 = ((PSMemory)m).ReadU32(c.SP + 132u);

                                                            c.V1 = (uint)((uint)c.V1 & 32u);
                                                            // The result goes straight to the hit test at
                                                            // L_80036BBC unless both bit 32 of the object's byte
                                                            // at +52 and bit 64 of the other entry's flag are
                                                            // set.
                                                            if (c.V1 == 0u) {
                                                                c.A3 = c.V0;
                                                                goto L_80036BBC;
                                                            }
                                                            c.A3 = c.V0;
                                                            c.V0 = ((PSMemory)m).ReadU16(c.S4);

                                                            c.V0 = (uint)((uint)c.V0 & 64u);
                                                            if (c.V0 == 0u) {
                                                                goto L_80036BBC;
                                                            }
                                                            // Under those flags, a result other than 1 moves on
                                                            // to the next other-object entry.
                                                            if (c.A3 != c.T1) {
                                                                goto L_80036B04;
                                                            }
                                                            // Computes the absolute differences between the
                                                            // gathered entry's signed halfwords at +88, +90 and
                                                            // +92 and the object's words at +36, +40 and +44.
                                                            // Absolute value uses the sign mask: for -5 the mask
                                                            // is -1, -5 ^ -1 = 4, and 4 - (-1) = 5.
                                                            c.A0 = (uint)(short)((PSMemory)m).ReadU16(c.S2 + 88u);

                                                            c.V0 = ((PSMemory)m).ReadU32(c.A2 + 36u);

                                                            c.A0 = c.A0 - c.V0;
                                                            c.V0 = (uint)((int)c.A0 >> 31);
                                                            c.A0 = c.A0 ^ c.V0;
                                                            c.A0 = c.A0 - c.V0;
                                                            mem.WriteU32(c.SP + 112u, c.A0);
                                                            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.S2 + 90u);

                                                            c.V1 = ((PSMemory)m).ReadU32(c.A2 + 40u);

                                                            c.V0 = c.V0 - c.V1;
                                                            c.V1 = (uint)((int)c.V0 >> 31);
                                                            c.V0 = c.V0 ^ c.V1;
                                                            c.A1 = c.V0 - c.V1;
                                                            mem.WriteU32(c.SP + 116u, c.A1);

                                                            c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.S2 + 92u);

                                                            c.V1 = ((PSMemory)m).ReadU32(c.A2 + 44u);

                                                            // The hit is dropped only when the second difference
                                                            // exceeds both others; the code then jumps to the
                                                            // next gathered slot. Example: 2, 9, 3 is dropped,
                                                            // while 10, 9, 3 counts as a hit.
                                                            c.A0 = (uint)(((int)c.A0 < (int)c.A1) ? 1 : 0);
                                                            c.V0 = c.V0 - c.V1;
                                                            c.V1 = (uint)((int)c.V0 >> 31);
                                                            c.V0 = c.V0 ^ c.V1;
                                                            c.V0 = c.V0 - c.V1;
                                                            if (c.A0 == 0u) {
                                                                mem.WriteU32(c.SP + 120u, c.V0);
                                                                goto L_80036BBC;
                                                            }
                                                            mem.WriteU32(c.SP + 120u, c.V0);
                                                            c.V0 = (uint)(((int)c.V0 < (int)c.A1) ? 1 : 0);
                                                            if (c.V0 == 0u) {
                                                                goto L_80036BBC;
                                                            }
                                                            goto L_80036C48;
                                                        }
                                                    }
                                                    // Calls func_8003B27C(other object, other entry
                                                    // index, 1). Its result goes to func_80038C14 with
                                                    // A0 = FP, A2 = object, A3 = other object, and stack
                                                    // arguments at 16 = gathered index and 20 = other
                                                    // entry index.
                                                    c.A0 = c.S0;
                                                    c.A1 = ((uint)c.S1) & 0xFFFFu;
                                                    c.A2 = 1u;
                                                    mem.WriteU32(c.SP + 128u, c.T0);
                                                    mem.WriteU32(c.SP + 132u, c.T1);
                                                    c.RA = 2147719568u;

                                                    func_8003B27C(c, m);
                                                    c.A0 = c.FP;

                                                    c.A1 = c.V0;

                                                    c.A2 = 528482304u;

                                                    c.A2 = ((PSMemory)m).ReadU32(c.A2 + 164u);

                                                    c.A3 = c.S0;
                                                    mem.WriteU32(c.SP + 16u, c.S3);
                                                    mem.WriteU32(c.SP + 20u, c.S1);
                                                    c.RA = 2147719600u;

                                                    func_80038C14(c, m);
                                                    c.A3 = c.V0;

                                                    c.T1 = ((PSMemory)m).ReadU32(c.SP + 132u);

                                                    c.T0 = ((PSMemory)m).ReadU32(c.SP + 128u);

                                                    L_80036BBC: ;
                                                    // A result of exactly 1 is a hit and leaves all
                                                    // loops at once.
                                                    if (c.A3 == c.T1) {
                                                        goto L_80036C54;
                                                    }
                                                }
                                                L_80036B04: ;
                                                // The other object's entry count is re-read on each
                                                // pass.
                                                c.V0 = ((PSMemory)m).ReadU32(c.S0 + 124u);
                                                c.S1 = c.S1 + 1u;
                                                c.V0 = ((PSMemory)m).ReadU16(c.V0 + 48u);
                                                c.V0 = (uint)((c.S1 < c.V0) ? 1 : 0);
                                                if (c.V0 == 0u) {
                                                    break;
                                                }
                                                c.S4 = c.S4 + 96u;
                                            }
                                            c.S4 = c.S4 + 96u;
                                        }
                                        L_80036C48: ;
                                        // Moves to the next gathered slot. The 0xFFFF terminator
                                        // ends the loop for this node.
                                        c.S7 = c.S7 + 4u;
                                        c.S5 = c.S5 + 2u;
                                        c.V0 = (uint)(short)((PSMemory)m).ReadU16(c.S5);

                                        if ((int)c.V0 < 0) {
                                            break;
                                        }
                                        c.S6 = c.S6 + 4u;

                                        continue;
                                    }
                                    c.S6 = c.S6 + 4u;
                                }
                            }
                        }
                    }
                    // A nonzero +60 starts a child chain when walking the top level. Inside a
                    // chain, S0 follows +4, and when +4 is 0 it goes to this +60 value and returns
                    // to top-level mode.
                    c.V0 = ((PSMemory)m).ReadU32(c.S0 + 60u);

                    if (c.V0 != 0u) {
                        if (c.T0 == 0u) {
                            c.S0 = c.V0;
                            c.T0 = 1u;
                        } else {
                            c.S0 = ((PSMemory)m).ReadU32(c.S0 + 4u);
                            if (c.S0 == 0u) {
                                c.S0 = c.V0;
                                c.T0 = 0u;
                            }
                        }
                    }
                    // In child mode S0 is already the next node. In top-level mode S0 advances
                    // through +4 and the walk ends on reaching the head again.
                    if (c.T0 == c.T1) {
                        c.V0 = 2148466688u;
                    } else {
                        c.V0 = 2148466688u;
                        c.S0 = ((PSMemory)m).ReadU32(c.S0 + 4u);
                        c.V0 = c.V0 - 6012u;
                        if (c.S0 == c.V0) {
                            break;
                        }
                    }
                }
            }
            // No pair matched, so the method returns 0.
            c.V0 = 0u;
            goto L_80036C98;
            L_80036C54:
            c.V0 = 528482304u;
            c.V0 = ((PSMemory)m).ReadU32(c.V0 + 164u);

            // S2 is the gathered entry. It records the other object at +72 (cleared at the start)
            // and the other entry's index at +76.
            mem.WriteU32(c.S2 + 72u, c.S0);
            mem.WriteU16(c.S2 + 76u, (ushort)(c.S1));
            c.A0 = ((PSMemory)m).ReadU32(c.V0 + 128u);
            c.V1 = ((PSMemory)m).ReadU8(c.A0 + 164u);

            c.V0 = 1u;

            // Sets bit 8 of the byte at +164 of the record the object's +128 word points to,
            // keeping the byte's other bits.
            c.V1 = (uint)((uint)c.V1 | 8u);
            mem.WriteU8(c.A0 + 164u, (byte)(c.V1));
            L_80036C98:
            c.RA = ((PSMemory)m).ReadU32(c.SP + 172u);
            c.FP = ((PSMemory)m).ReadU32(c.SP + 168u);
            c.S7 = ((PSMemory)m).ReadU32(c.SP + 164u);
            c.S6 = ((PSMemory)m).ReadU32(c.SP + 160u);
            c.S5 = ((PSMemory)m).ReadU32(c.SP + 156u);
            c.S4 = ((PSMemory)m).ReadU32(c.SP + 152u);
            c.S3 = ((PSMemory)m).ReadU32(c.SP + 148u);
            c.S2 = ((PSMemory)m).ReadU32(c.SP + 144u);
            c.S1 = ((PSMemory)m).ReadU32(c.SP + 140u);
            c.S0 = ((PSMemory)m).ReadU32(c.SP + 136u);
            c.SP = c.SP + 176u;
        }
    }
}
