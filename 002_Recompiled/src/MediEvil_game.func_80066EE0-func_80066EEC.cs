/*
 * Each of the two methods links one record into a circular, doubly linked list of nodes and
 * returns the new node's id; the list's head word sits at 2148466688 - 3080. They are nearly
 * identical: func_80066EE0 works on the record at 2148466688 + 1764 and func_80066EEC on the one
 * at 2148466688 + 1732. Each can refuse a record that is already linked, then takes a node from a
 * pointer stack at GP+1612. When that stack is at its floor, it first evicts the node with the
 * lowest halfword at +50 through func_8006820C. The node's fields are filled from the record and
 * from the caller's S3, S5, S6 and S7, and the node is put at the front of the list. Both methods
 * share the list head, the stack, an id counter at GP+1632 and a node count at GP+1648, so each
 * one sees the nodes the other made.
 */
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Reads S3 as flag bits, S5 and S7 as optional pointers and S6 as an optional override
        /// value. V0 returns uint.MaxValue when the duplicate check finds a match; otherwise it
        /// returns the new node's id, read back from node+8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80066EE0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            // The byte, halfword and word accessors below belong to PSMemory, so m must be one;
            // the cast throws InvalidCastException otherwise.
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            // Only the duplicate scan sets found, and it chooses between the early uint.MaxValue
            // result and building a node.
            bool found = false;
            c.V0 = 2148466688u;
            // S2 holds the record address for the rest of the method; it is later stored at
            // node+16, which is the value the duplicate scan compares.
            c.S2 = c.V0 + 1764u;
            c.V0 = a.ReadU32(c.S2);
            // Bit 0 of the record's first word picks the GP slot that loads S0: 508 when clear,
            // 512 when set. Only the halfword at S0+8 is used, and it is copied into node+84.
            c.V0 = c.V0 & 1u;
            if (c.V0 == 0u) {
                // On both branches V0 ends as S3 & 8192, so the next test runs the duplicate scan
                // only when the caller set bit 8192. With that bit clear, the same record can be
                // linked more than once.
                c.V0 = c.S3 & 8192u;
                c.S0 = a.ReadU32(c.GP + 508u);
                c.V0 = c.S3 & 8192u;
            } else {
                c.V0 = c.S3 & 8192u;
                c.S0 = a.ReadU32(c.GP + 512u);
            }
            if (c.V0 == 0u) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.S1 = a.ReadU32(c.V0 - 3080u);
                c.V0 = c.V0 - 3080u;
                // An empty list has its head word pointing at its own address, so the scan runs
                // only when the first node differs from the head.
                if (c.S1 != c.V0) {
                    c.V1 = c.V0;
                    // The scan follows each node's +0 link until it wraps back to the head and
                    // compares node+16 with the record address. A match stops the method before
                    // any stack, counter or list state changes.
                    do {
                        // The runtime's interrupts are polled once per pass through the walk.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        if (c.V0 == c.S2) {
                            found = true;
                            break;
                        }
                        c.S1 = a.ReadU32(c.S1);
                    } while (c.S1 != c.V1);
                }
            }
            if (found) {
                c.V0 = uint.MaxValue;
            } else {
                // S4 later feeds node+86. It is record byte 9 when S6 is zero and S6 otherwise,
                // but S3 bit 32 forces record byte 9 again. For example, S6 = 5 with bit 32 clear
                // gives S4 = 5.
                if (c.S6 == 0u) {
                    c.V0 = c.S3 & 32u;
                    c.S4 = a.ReadU8(c.S2 + 9u);
                } else {
                    c.V0 = c.S3 & 32u;
                    c.S4 = c.S6;
                    if (c.V0 != 0u) {
                        c.S4 = a.ReadU8(c.S2 + 9u);
                    }
                }
                // GP+1612 points one word past the top of a stack of free node pointers. Only a
                // value above 2148466688 + 1572 lets the method pop directly, by lowering the
                // pointer by 4.
                c.V1 = a.ReadU32(c.GP + 1612u);
                c.V0 = 2148466688u;
                c.V0 = c.V0 + 1572u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 - 4u;
                } else {
                    // At the floor, the list is searched for the node whose halfword at +50 is
                    // smallest. A0 starts at 65534 and the test is strictly less-than, so nodes
                    // holding 65534 or 65535 are never picked. For example, values 13, 5 and 65535
                    // pick the node with 5.
                    c.V0 = c.V1 - 4u;
                    c.A1 = 0u;
                    c.V0 = 2148466688u;
                    c.S1 = a.ReadU32(c.V0 - 3080u);
                    c.V0 = c.V0 - 3080u;
                    if (c.S1 == c.V0) {
                        c.A0 = 65534u;
                    } else {
                        c.A0 = 65534u;
                        c.A2 = c.V0;
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V1 = a.ReadU16(c.S1 + 50u);
                            c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.A0 = c.V1;
                                c.A1 = c.S1;
                            }
                            c.S1 = a.ReadU32(c.S1);
                        } while (c.S1 != c.A2);
                    }
                    // If no node qualified, A1 falls back to the word at S1. After the walk S1 is
                    // the head, so that word is the first node in the list.
                    if (c.A1 == 0u) {
                        c.A1 = a.ReadU32(c.S1);
                    }
                    // func_8006820C gets the chosen node's id from +8 in A0, with A1 = 0. GP+1612
                    // is read again after the call, so the pop below uses whatever stack state the
                    // call leaves.
                    c.A0 = a.ReadU32(c.A1 + 8u);
                    c.A1 = 0u;
                    // RA is loaded with the resume address before each call, matching what a MIPS
                    // jump-and-link would leave for the callee.
                    c.RA = 0x80067034u;
                    func_8006820C(c, m);
                    c.V1 = a.ReadU32(c.GP + 1612u);
                    c.V0 = c.V1 - 4u;
                }
                // Pop: the stored pointer drops by 4, and the node address is the word in the slot
                // just below the old top.
                a.WriteU32(c.GP + 1612u, c.V0);
                c.S1 = a.ReadU32(c.V1 - 4u);
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 2972u;
                // The node's byte offset from 2148466688 - 2972 is multiplied by 19, then 511,
                // then 262145 using shifts and adds. The product is negated and shifted right
                // arithmetically by 2. Only its low byte survives the later shift by 24, and that
                // byte becomes bits 24–31 of the id. An offset of 0 gives 0.
                c.V1 = (uint)(c.S1 - c.V1);
                c.V0 = c.V1 << 2;
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = c.V0 << 2;
                c.V0 = (uint)(c.V0 - c.V1);
                c.V1 = c.V0 << 9;
                c.V1 = (uint)(c.V1 - c.V0);
                c.V0 = c.V1 << 18;
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(0u - c.V1);
                c.V1 = (uint)((int)c.V1 >> 2);
                // Bits 0–23 of the id come from the counter at GP+1632, which goes up by one for
                // every node built. The counter is not masked before the OR, so counts of 2^24 or
                // more spill into the top byte.
                c.A0 = a.ReadU32(c.GP + 1632u);
                c.V1 = c.V1 << 24;
                // +12 is cleared and +16 gets the record address, which later duplicate scans
                // match against.
                a.WriteU32(c.S1 + 12u, 0u);
                a.WriteU32(c.S1 + 16u, c.S2);
                c.V1 = c.V1 | c.A0;
                c.A0 = c.A0 + 1u;
                a.WriteU32(c.S1 + 8u, c.V1);
                a.WriteU32(c.GP + 1632u, c.A0);
                // Record byte 7 is split between two fields: (b << 1) & 15 goes to +82 and b >> 3
                // goes to +80. For example, b = 45 gives 10 at +82 and 5 at +80.
                c.V0 = a.ReadU8(c.S2 + 7u);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 & 15u;
                a.WriteU16(c.S1 + 82u, (ushort)c.V0);
                c.V0 = a.ReadU8(c.S2 + 7u);
                // +20 keeps S7 whether or not it is zero.
                a.WriteU32(c.S1 + 20u, c.S7);
                c.V0 = c.V0 >> 3;
                // +24 is set in one of three ways. It is S5 itself when S7 is nonzero, and 0 when
                // both S7 and S5 are zero. Otherwise the three words at S5 are copied to +28..+36
                // and +24 points at that copy. Both nonzero cases OR 192 into S3, which then
                // reaches the flag word at +44.
                if (c.S7 != 0u) {
                    a.WriteU16(c.S1 + 80u, (ushort)c.V0);
                    a.WriteU32(c.S1 + 24u, c.S5);
                    c.S3 = c.S3 | 192u;
                } else {
                    a.WriteU16(c.S1 + 80u, (ushort)c.V0);
                    if (c.S5 == 0u) {
                        a.WriteU32(c.S1 + 24u, 0u);
                    } else {
                        c.V0 = a.ReadU32(c.S5);
                        a.WriteU32(c.S1 + 28u, c.V0);
                        c.V0 = a.ReadU32(c.S5 + 4u);
                        c.S3 = c.S3 | 192u;
                        a.WriteU32(c.S1 + 32u, c.V0);
                        c.V1 = a.ReadU32(c.S5 + 8u);
                        c.V0 = c.S1 + 28u;
                        a.WriteU32(c.S1 + 24u, c.V0);
                        a.WriteU32(c.S1 + 36u, c.V1);
                    }
                }
                // +44 is the record's first word ORed with the final S3, so the caller's flags and
                // the record's flags share one word.
                c.V0 = a.ReadU32(c.S2);
                c.V0 = c.V0 | c.S3;
                a.WriteU32(c.S1 + 44u, c.V0);
                c.V1 = a.ReadU8(c.S2 + 4u);
                // +48 gets record byte 4. +50 is 65535 when flag bit 4 or 8 is set, or when signed
                // record byte 28 is nonzero. Otherwise +50 is byte 6 * 4 + 1, so byte 6 = 3 gives
                // 13. A value of 65535 keeps the node out of the eviction search.
                c.V0 = c.V0 & 12u;
                if (c.V0 != 0u) {
                    a.WriteU16(c.S1 + 48u, (ushort)c.V1);
                    c.V0 = 65535u;
                } else {
                    a.WriteU16(c.S1 + 48u, (ushort)c.V1);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 28u);
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU8(c.S2 + 6u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + 1u;
                    } else {
                        c.V0 = 65535u;
                    }
                }
                a.WriteU16(c.S1 + 50u, (ushort)c.V0);
                // This runs only when signed halfword 20 is nonzero. +60 gets signed byte 18 <<
                // 16, +64 gets ((byte 19 − byte 18) << 16) divided by halfword 20 with signed
                // division, and +68 keeps the halfword. For example, bytes 2 and 6 with 8 give
                // 0x20000 at +60 and 0x8000 at +64. When the halfword is zero, only +68 is
                // written, as 0.
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 20u);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 18u);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S1 + 60u, c.V0);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 19u);
                    c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 18u);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V1 = (uint)(short)a.ReadU16(c.S2 + 20u);
                    c.V0 = c.V0 << 16;
                    if (c.V1 != 0u) {
                        // The divisor is already known to be nonzero here. The guard avoids the
                        // OverflowException that C# raises for int.MinValue / −1 and gives
                        // 0x80000000 with remainder 0 instead.
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    a.WriteU32(c.S1 + 64u, c.V0);
                    c.V0 = a.ReadU16(c.S2 + 20u);
                    a.WriteU16(c.S1 + 68u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 68u, (ushort)0);
                }
                // +100 takes record byte 26.
                c.V0 = a.ReadU8(c.S2 + 26u);
                a.WriteU16(c.S1 + 100u, (ushort)c.V0);
                // The same start/step/count computation is done with bytes 22 and 23 and halfword
                // 24, filling +72, +76 and +70.
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 24u);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 22u);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S1 + 72u, c.V0);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 23u);
                    c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 22u);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V1 = (uint)(short)a.ReadU16(c.S2 + 24u);
                    c.V0 = c.V0 << 16;
                    if (c.V1 != 0u) {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    a.WriteU32(c.S1 + 76u, c.V0);
                    c.V0 = a.ReadU16(c.S2 + 24u);
                    a.WriteU16(c.S1 + 70u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 70u, (ushort)0);
                }
                // The flag word at +44 is read back, including the S3 bits. With bit 1024 clear,
                // +52 is 8192 if bit 32768 is set and 0 otherwise, and +56 is 0. With bit 1024
                // set, +52 and +56 get the V0 results of two separate func_800A43B8 calls.
                c.V1 = a.ReadU32(c.S1 + 44u);
                c.V0 = c.V1 & 1024u;
                if (c.V0 == 0u) {
                    c.V0 = c.V1 & 32768u;
                    if (c.V0 == 0u) {
                        c.V0 = 8192u;
                        a.WriteU16(c.S1 + 52u, (ushort)0);
                    } else {
                        c.V0 = 8192u;
                        a.WriteU16(c.S1 + 52u, (ushort)c.V0);
                    }
                    a.WriteU16(c.S1 + 56u, (ushort)0);
                } else {
                    c.V0 = c.V1 & 32768u;
                    c.RA = 0x8006722Cu;
                    func_800A43B8(c, m);
                    a.WriteU16(c.S1 + 52u, (ushort)c.V0);
                    c.RA = 0x80067234u;
                    func_800A43B8(c, m);
                    a.WriteU16(c.S1 + 56u, (ushort)c.V0);
                }
                c.V0 = a.ReadU16(c.S0 + 8u);
                a.WriteU16(c.S1 + 84u, (ushort)c.V0);
                // If record halfword 10 (r) is nonzero, a func_800A43B8 result v is masked with r
                // − 1. +86 becomes S4 − (r >> 8) + ((v & (r − 1)) >> 7), and +88 gets the low 7
                // bits of the masked value. For example, r = 512 and v = 300 give S4 − 2 + 2 = S4
                // at +86 and 44 at +88. When r is zero, +86 is S4 and +88 is 0.
                c.S0 = a.ReadU16(c.S2 + 10u);
                if (c.S0 != 0u) {
                    c.S0 = c.S0 >> 8;
                    c.RA = 0x80067278u;
                    func_800A43B8(c, m);
                    c.V1 = a.ReadU16(c.S2 + 10u);
                    c.S0 = (uint)(c.S4 - c.S0);
                    c.V1 = c.V1 - 1u;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = c.V0 & 65535u;
                    c.V1 = c.V1 >> 7;
                    c.S0 = (uint)(c.S0 + c.V1);
                    c.V0 = c.V0 & 127u;
                    a.WriteU16(c.S1 + 86u, (ushort)c.S0);
                    a.WriteU16(c.S1 + 88u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 86u, (ushort)c.S4);
                    a.WriteU16(c.S1 + 88u, (ushort)0);
                }
                // +90 is always set to 64 when a node is built.
                c.V0 = 64u;
                a.WriteU16(c.S1 + 90u, (ushort)c.V0);
                // +96 and +98 both get record byte 26, unless S3 bit 32 is set; then both get S6.
                c.V0 = c.S3 & 32u;
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU8(c.S2 + 26u);
                    a.WriteU16(c.S1 + 96u, (ushort)c.V0);
                    c.V0 = a.ReadU8(c.S2 + 26u);
                    a.WriteU16(c.S1 + 98u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 96u, (ushort)c.S6);
                    a.WriteU16(c.S1 + 98u, (ushort)c.S6);
                }
                // The node is inserted at the front. The old first node's +4 link points to the
                // new node, node+4 points to the head, node+0 points to the old first node, and
                // the head points to the node. The count at GP+1648 goes up by one. On an empty
                // list the old first node is the head itself, so the head's +4 link also ends up
                // on the new node.
                c.A0 = 2148466688u;
                c.V0 = a.ReadU32(c.A0 - 3080u);
                a.WriteU32(c.V0 + 4u, c.S1);
                c.A1 = a.ReadU32(c.A0 - 3080u);
                c.V0 = a.ReadU32(c.GP + 1648u);
                c.V1 = c.A0 - 3080u;
                a.WriteU32(c.S1 + 4u, c.V1);
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.GP + 1648u, c.V0);
                a.WriteU32(c.S1 + 0u, c.A1);
                a.WriteU32(c.A0 - 3080u, c.S1);
                // When signed byte 28 is above zero: +102 gets halfword 30, bit 65536 is set in
                // +44, and +104 gets byte 28 sign-extended. If halfword 30 is also zero,
                // func_80067FB0 is called with the node, which is already linked, in A0.
                c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 28u);
                if ((int)c.V0 <= 0) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU16(c.S2 + 30u);
                    c.A0 = 65536u;
                    a.WriteU16(c.S1 + 102u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S1 + 44u);
                    c.V1 = a.ReadU8(c.S2 + 28u);
                    c.V0 = c.V0 | c.A0;
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    a.WriteU32(c.S1 + 44u, c.V0);
                    a.WriteU16(c.S1 + 104u, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S2 + 30u);
                    if (c.V0 != 0u) {
                        c.V0 = 2148466688u;
                    } else {
                        c.V0 = 2148466688u;
                        c.A0 = c.S1;
                        c.RA = 0x8006736Cu;
                        func_80067FB0(c, m);
                        c.V0 = 2148466688u;
                    }
                }
                // func_80023058 is called with A0 = record byte 27 and A1 = S5 only under three
                // conditions: bit 32 is set in the word at 2148466688 − 4572, bit 0 is clear in
                // the word at 2148466688 − 4532, and byte 27 is nonzero.
                c.V0 = a.ReadU32(c.V0 - 4572u);
                c.V0 = c.V0 & 32u;
                if (c.V0 == 0u) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 4532u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU8(c.S2 + 27u);
                        if (c.V0 == 0u) {
                            c.V0 = c.V0 & 128u;
                        } else {
                            c.V0 = c.V0 & 128u;
                            bool callHandler = true;
                            // When byte 27 has bit 128 set and S5 is nonzero, the call also needs
                            // S5 to equal 36 plus the word at offset 1328 from the pointer stored
                            // at GP+1384.
                            if (c.V0 != 0u && c.S5 != 0u) {
                                c.V0 = a.ReadU32(c.GP + 1384u);
                                c.V0 = a.ReadU32(c.V0 + 1328u);
                                c.V0 = c.V0 + 36u;
                                callHandler = c.S5 == c.V0;
                            }
                            if (callHandler) {
                                c.A0 = a.ReadU8(c.S2 + 27u);
                                c.A1 = c.S5;
                                c.RA = 0x800673E0u;
                                func_80023058(c, m);
                            }
                        }
                    }
                }
                // The result is the node's id from +8, the same value packed above.
                c.V0 = a.ReadU32(c.S1 + 8u);
            }
            // RA and S0–S7 are restored from the 56-byte frame at SP and the frame is released, so
            // the changes made to S3 above do not reach the caller.
            c.RA = a.ReadU32(c.SP + 48u);
            c.S7 = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// Runs the same steps as func_80066EE0, but on the record at 2148466688 + 1732. Its
        /// duplicate scan therefore matches only nodes whose +16 holds this address, even though
        /// both methods share the list, the stack, the id counter and the count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80066EEC(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
            bool found = false;
            c.V0 = 2148466688u;
            // Every record-relative read below goes through S2, which here is 32 bytes below the
            // other method's record.
            c.S2 = c.V0 + 1732u;
            c.V0 = a.ReadU32(c.S2);
            c.V0 = c.V0 & 1u;
            // Bit 0 of this record's first word picks GP+508 or GP+512 for S0, just as in the
            // other method.
            if (c.V0 == 0u) {
                c.V0 = c.S3 & 8192u;
                c.S0 = a.ReadU32(c.GP + 508u);
                c.V0 = c.S3 & 8192u;
            } else {
                c.V0 = c.S3 & 8192u;
                c.S0 = a.ReadU32(c.GP + 512u);
            }
            // The duplicate scan runs only when S3 bit 8192 is set.
            if (c.V0 == 0u) {
                c.V0 = 2148466688u;
            } else {
                c.V0 = 2148466688u;
                c.S1 = a.ReadU32(c.V0 - 3080u);
                c.V0 = c.V0 - 3080u;
                if (c.S1 != c.V0) {
                    c.V1 = c.V0;
                    do {
                        // The runtime's interrupts are polled once per pass through the duplicate
                        // walk.
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        if (c.V0 == c.S2) {
                            found = true;
                            break;
                        }
                        c.S1 = a.ReadU32(c.S1);
                    } while (c.S1 != c.V1);
                }
            }
            if (found) {
                c.V0 = uint.MaxValue;
            } else {
                if (c.S6 == 0u) {
                    c.V0 = c.S3 & 32u;
                    c.S4 = a.ReadU8(c.S2 + 9u);
                } else {
                    c.V0 = c.S3 & 32u;
                    c.S4 = c.S6;
                    if (c.V0 != 0u) {
                        c.S4 = a.ReadU8(c.S2 + 9u);
                    }
                }
                // Popping from GP+1612 requires the pointer to be above 2148466688 + 1572;
                // otherwise a node is evicted first.
                c.V1 = a.ReadU32(c.GP + 1612u);
                c.V0 = 2148466688u;
                c.V0 = c.V0 + 1572u;
                c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 - 4u;
                } else {
                    c.V0 = c.V1 - 4u;
                    c.A1 = 0u;
                    c.V0 = 2148466688u;
                    c.S1 = a.ReadU32(c.V0 - 3080u);
                    c.V0 = c.V0 - 3080u;
                    if (c.S1 == c.V0) {
                        c.A0 = 65534u;
                    } else {
                        c.A0 = 65534u;
                        c.A2 = c.V0;
                        // Eviction picks the node with the smallest halfword at +50 that is below
                        // 65534; if none qualifies, it falls back to the first node.
                        do {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V1 = a.ReadU16(c.S1 + 50u);
                            c.V0 = (uint)(c.V1 < c.A0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.A0 = c.V1;
                                c.A1 = c.S1;
                            }
                            c.S1 = a.ReadU32(c.S1);
                        } while (c.S1 != c.A2);
                    }
                    if (c.A1 == 0u) {
                        c.A1 = a.ReadU32(c.S1);
                    }
                    // The evicted node's id goes to func_8006820C, and GP+1612 is re-read after
                    // the call.
                    c.A0 = a.ReadU32(c.A1 + 8u);
                    c.A1 = 0u;
                    c.RA = 0x80067034u;
                    func_8006820C(c, m);
                    c.V1 = a.ReadU32(c.GP + 1612u);
                    c.V0 = c.V1 - 4u;
                }
                a.WriteU32(c.GP + 1612u, c.V0);
                // The node address is popped and its id is packed from the offset-derived top byte
                // and the GP+1632 counter.
                c.S1 = a.ReadU32(c.V1 - 4u);
                c.V1 = 2148466688u;
                c.V1 = c.V1 - 2972u;
                c.V1 = (uint)(c.S1 - c.V1);
                c.V0 = c.V1 << 2;
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = c.V0 << 2;
                c.V0 = (uint)(c.V0 - c.V1);
                c.V1 = c.V0 << 9;
                c.V1 = (uint)(c.V1 - c.V0);
                c.V0 = c.V1 << 18;
                c.V1 = (uint)(c.V1 + c.V0);
                c.V1 = (uint)(0u - c.V1);
                c.V1 = (uint)((int)c.V1 >> 2);
                c.A0 = a.ReadU32(c.GP + 1632u);
                c.V1 = c.V1 << 24;
                a.WriteU32(c.S1 + 12u, 0u);
                a.WriteU32(c.S1 + 16u, c.S2);
                c.V1 = c.V1 | c.A0;
                c.A0 = c.A0 + 1u;
                a.WriteU32(c.S1 + 8u, c.V1);
                a.WriteU32(c.GP + 1632u, c.A0);
                c.V0 = a.ReadU8(c.S2 + 7u);
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 & 15u;
                a.WriteU16(c.S1 + 82u, (ushort)c.V0);
                c.V0 = a.ReadU8(c.S2 + 7u);
                a.WriteU32(c.S1 + 20u, c.S7);
                c.V0 = c.V0 >> 3;
                if (c.S7 != 0u) {
                    a.WriteU16(c.S1 + 80u, (ushort)c.V0);
                    a.WriteU32(c.S1 + 24u, c.S5);
                    c.S3 = c.S3 | 192u;
                } else {
                    a.WriteU16(c.S1 + 80u, (ushort)c.V0);
                    if (c.S5 == 0u) {
                        a.WriteU32(c.S1 + 24u, 0u);
                    } else {
                        c.V0 = a.ReadU32(c.S5);
                        a.WriteU32(c.S1 + 28u, c.V0);
                        c.V0 = a.ReadU32(c.S5 + 4u);
                        c.S3 = c.S3 | 192u;
                        a.WriteU32(c.S1 + 32u, c.V0);
                        c.V1 = a.ReadU32(c.S5 + 8u);
                        c.V0 = c.S1 + 28u;
                        a.WriteU32(c.S1 + 24u, c.V0);
                        a.WriteU32(c.S1 + 36u, c.V1);
                    }
                }
                c.V0 = a.ReadU32(c.S2);
                c.V0 = c.V0 | c.S3;
                a.WriteU32(c.S1 + 44u, c.V0);
                c.V1 = a.ReadU8(c.S2 + 4u);
                c.V0 = c.V0 & 12u;
                // Flag bits 4 or 8, or a nonzero signed byte 28, pin +50 at 65535, which keeps the
                // node out of eviction.
                if (c.V0 != 0u) {
                    a.WriteU16(c.S1 + 48u, (ushort)c.V1);
                    c.V0 = 65535u;
                } else {
                    a.WriteU16(c.S1 + 48u, (ushort)c.V1);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 28u);
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU8(c.S2 + 6u);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + 1u;
                    } else {
                        c.V0 = 65535u;
                    }
                }
                a.WriteU16(c.S1 + 50u, (ushort)c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 20u);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 18u);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S1 + 60u, c.V0);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 19u);
                    c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 18u);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V1 = (uint)(short)a.ReadU16(c.S2 + 20u);
                    c.V0 = c.V0 << 16;
                    // The divisor is already nonzero here; the guard keeps int.MinValue / −1 from
                    // throwing.
                    if (c.V1 != 0u) {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    a.WriteU32(c.S1 + 64u, c.V0);
                    c.V0 = a.ReadU16(c.S2 + 20u);
                    a.WriteU16(c.S1 + 68u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 68u, (ushort)0);
                }
                c.V0 = a.ReadU8(c.S2 + 26u);
                a.WriteU16(c.S1 + 100u, (ushort)c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S2 + 24u);
                if (c.V0 != 0u) {
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 22u);
                    c.V0 = c.V0 << 16;
                    a.WriteU32(c.S1 + 72u, c.V0);
                    c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 23u);
                    c.V1 = (uint)(sbyte)a.ReadU8(c.S2 + 22u);
                    c.V0 = (uint)(c.V0 - c.V1);
                    c.V1 = (uint)(short)a.ReadU16(c.S2 + 24u);
                    c.V0 = c.V0 << 16;
                    if (c.V1 != 0u) {
                        if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.V1);
                            c.HI = (uint)((int)c.V0 % (int)c.V1);
                        }
                    }
                    c.V0 = c.LO;
                    a.WriteU32(c.S1 + 76u, c.V0);
                    c.V0 = a.ReadU16(c.S2 + 24u);
                    a.WriteU16(c.S1 + 70u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 70u, (ushort)0);
                }
                c.V1 = a.ReadU32(c.S1 + 44u);
                c.V0 = c.V1 & 1024u;
                if (c.V0 == 0u) {
                    c.V0 = c.V1 & 32768u;
                    if (c.V0 == 0u) {
                        c.V0 = 8192u;
                        a.WriteU16(c.S1 + 52u, (ushort)0);
                    } else {
                        c.V0 = 8192u;
                        a.WriteU16(c.S1 + 52u, (ushort)c.V0);
                    }
                    a.WriteU16(c.S1 + 56u, (ushort)0);
                } else {
                    // With flag bit 1024 set, two func_800A43B8 results fill +52 and +56.
                    c.V0 = c.V1 & 32768u;
                    c.RA = 0x8006722Cu;
                    func_800A43B8(c, m);
                    a.WriteU16(c.S1 + 52u, (ushort)c.V0);
                    c.RA = 0x80067234u;
                    func_800A43B8(c, m);
                    a.WriteU16(c.S1 + 56u, (ushort)c.V0);
                }
                c.V0 = a.ReadU16(c.S0 + 8u);
                a.WriteU16(c.S1 + 84u, (ushort)c.V0);
                c.S0 = a.ReadU16(c.S2 + 10u);
                // A nonzero record halfword 10 adds a spread derived from func_800A43B8 to the S4
                // base at +86 and +88.
                if (c.S0 != 0u) {
                    c.S0 = c.S0 >> 8;
                    c.RA = 0x80067278u;
                    func_800A43B8(c, m);
                    c.V1 = a.ReadU16(c.S2 + 10u);
                    c.S0 = (uint)(c.S4 - c.S0);
                    c.V1 = c.V1 - 1u;
                    c.V0 = c.V0 & c.V1;
                    c.V1 = c.V0 & 65535u;
                    c.V1 = c.V1 >> 7;
                    c.S0 = (uint)(c.S0 + c.V1);
                    c.V0 = c.V0 & 127u;
                    a.WriteU16(c.S1 + 86u, (ushort)c.S0);
                    a.WriteU16(c.S1 + 88u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 86u, (ushort)c.S4);
                    a.WriteU16(c.S1 + 88u, (ushort)0);
                }
                c.V0 = 64u;
                a.WriteU16(c.S1 + 90u, (ushort)c.V0);
                c.V0 = c.S3 & 32u;
                if (c.V0 == 0u) {
                    c.V0 = a.ReadU8(c.S2 + 26u);
                    a.WriteU16(c.S1 + 96u, (ushort)c.V0);
                    c.V0 = a.ReadU8(c.S2 + 26u);
                    a.WriteU16(c.S1 + 98u, (ushort)c.V0);
                } else {
                    a.WriteU16(c.S1 + 96u, (ushort)c.S6);
                    a.WriteU16(c.S1 + 98u, (ushort)c.S6);
                }
                // The node is inserted at the front of the shared list, and the count at GP+1648
                // is incremented.
                c.A0 = 2148466688u;
                c.V0 = a.ReadU32(c.A0 - 3080u);
                a.WriteU32(c.V0 + 4u, c.S1);
                c.A1 = a.ReadU32(c.A0 - 3080u);
                c.V0 = a.ReadU32(c.GP + 1648u);
                c.V1 = c.A0 - 3080u;
                a.WriteU32(c.S1 + 4u, c.V1);
                c.V0 = c.V0 + 1u;
                a.WriteU32(c.GP + 1648u, c.V0);
                a.WriteU32(c.S1 + 0u, c.A1);
                a.WriteU32(c.A0 - 3080u, c.S1);
                // A positive signed byte 28 sets bit 65536 and fields +102/+104, and may call
                // func_80067FB0.
                c.V0 = (uint)(sbyte)a.ReadU8(c.S2 + 28u);
                if ((int)c.V0 <= 0) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU16(c.S2 + 30u);
                    c.A0 = 65536u;
                    a.WriteU16(c.S1 + 102u, (ushort)c.V0);
                    c.V0 = a.ReadU32(c.S1 + 44u);
                    c.V1 = a.ReadU8(c.S2 + 28u);
                    c.V0 = c.V0 | c.A0;
                    c.V1 = c.V1 << 24;
                    c.V1 = (uint)((int)c.V1 >> 24);
                    a.WriteU32(c.S1 + 44u, c.V0);
                    a.WriteU16(c.S1 + 104u, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S2 + 30u);
                    if (c.V0 != 0u) {
                        c.V0 = 2148466688u;
                    } else {
                        c.V0 = 2148466688u;
                        c.A0 = c.S1;
                        c.RA = 0x8006736Cu;
                        func_80067FB0(c, m);
                        c.V0 = 2148466688u;
                    }
                }
                // The same global flag tests gate the func_80023058 call with byte 27 and S5.
                c.V0 = a.ReadU32(c.V0 - 4572u);
                c.V0 = c.V0 & 32u;
                if (c.V0 == 0u) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.V0 = a.ReadU32(c.V0 - 4532u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU8(c.S2 + 27u);
                        if (c.V0 == 0u) {
                            c.V0 = c.V0 & 128u;
                        } else {
                            c.V0 = c.V0 & 128u;
                            bool callHandler = true;
                            if (c.V0 != 0u && c.S5 != 0u) {
                                c.V0 = a.ReadU32(c.GP + 1384u);
                                c.V0 = a.ReadU32(c.V0 + 1328u);
                                c.V0 = c.V0 + 36u;
                                callHandler = c.S5 == c.V0;
                            }
                            if (callHandler) {
                                c.A0 = a.ReadU8(c.S2 + 27u);
                                c.A1 = c.S5;
                                c.RA = 0x800673E0u;
                                func_80023058(c, m);
                            }
                        }
                    }
                }
                // V0 returns the node's id from +8.
                c.V0 = a.ReadU32(c.S1 + 8u);
            }
            // Restores RA and S0–S7 from the 56-byte frame at SP and pops the frame.
            c.RA = a.ReadU32(c.SP + 48u);
            c.S7 = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }
    }
}
