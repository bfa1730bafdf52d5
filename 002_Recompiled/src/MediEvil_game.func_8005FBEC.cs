/*
 * Closes off the current group of 24-byte records kept in the caller's stack frame, then builds
 * one heap block that holds a copy of that layout and fills it in. The first part updates the
 * running maxima and counters in the frame slots. It then ORs pending flag bits into the last
 * unflagged record and ends the record list with a terminator. Next it counts the records, clamps
 * the stored sizes and sizes one allocation exactly to the regions it then carves out; the block's
 * address is kept at GP+1552 and reread by every later step. After that it places each record and
 * fills the block's fields, creating helper objects and per-record entries in order. The order
 * matters: the size and counts must be fixed before allocation, and the block must be carved
 * before any loop writes through its region pointers. A nonzero S4 diverts to func_8005F7B4 before
 * any of the block work.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005FBEC(CpuContext c, IMemory m)
        {
            var memory = (PSMemory)m;
            long product;
            ulong unsignedProduct;
            // SP+72 is a byte cursor that always moves back 2 here. SP+80 is set to 1, unless the
            // branch below replaces it with 2.
            c.V0 = memory.ReadU32(c.SP + 72);
            c.T2 = 1;
            memory.WriteU32(c.SP + 80, c.T2);
            c.V0 = c.V0 - 2;
            memory.WriteU32(c.SP + 72, c.V0);
            c.T2 = memory.ReadU32(c.SP + 112);
            c.T3 = 1;
            // SP+112 equal to 1 selects the path that closes the current group. Otherwise a new
            // record is opened only when SP+108 equals 1.
            if (c.T2 != c.T3) {
                c.T2 = 1;
                c.T3 = memory.ReadU32(c.SP + 108);
                if (c.T3 == c.T2) {
                    // Opening a record clears SP+104 and SP+108, increments the halfword counter
                    // at SP+168 and sets SP+80 to 2.
                    c.T3 = memory.ReadU16(c.SP + 168);
                    c.V0 = memory.ReadU32(c.SP + 76);
                    c.V1 = memory.ReadU32(c.SP + 72);
                    memory.WriteU32(c.SP + 104, 0);
                    memory.WriteU32(c.SP + 108, 0);
                    c.T3 = c.T3 + c.T2;
                    c.T2 = 2;
                    memory.WriteU16(c.SP + 168, (ushort)c.T3);
                    memory.WriteU32(c.SP + 80, c.T2);
                    // Record layout written here: +0 holds the low half of FP, +2, +4 and +6 are
                    // zeroed, and +8 holds the current SP+72 cursor.
                    memory.WriteU16(c.V0, (ushort)c.FP);
                    memory.WriteU16(c.V0 + 2, 0);
                    memory.WriteU16(c.V0 + 4, 0);
                    memory.WriteU16(c.V0 + 6, 0);
                    memory.WriteU32(c.V0 + 8, c.V1);
                    c.T3 = memory.ReadU16(c.SP + 160);
                    // Shifting left 16 and then arithmetically right 14 sign-extends SP+160 and
                    // multiplies it by 4. For example, index 0 clears record+12 and index 2 clears
                    // record+20.
                    c.V1 = c.T3 << 16;
                    c.V1 = (uint)((int)(c.V1) >> 14);
                    c.V1 = c.V1 + c.V0;
                    // Advances the record cursor SP+76 by one 24-byte record. The new record's +2
                    // flags halfword is cleared so that the backward scan below sees it as
                    // unflagged.
                    c.V0 = c.V0 + 24;
                    memory.WriteU32(c.V1 + 12, 0);
                    memory.WriteU32(c.SP + 76, c.V0);
                    memory.WriteU16(c.V0 + 2, 0);
                }
            } else {
                c.T2 = 1;
                c.T2 = memory.ReadU32(c.SP + 116);
                // SP+116 not equal to 1 moves the SP+72 cursor back 2 more bytes. Equal to 1
                // writes the byte 64 at the cursor and leaves it in place.
                if (c.T2 != c.T3) {
                    c.V0 = 64;
                    c.V0 = memory.ReadU32(c.SP + 72);
                    c.V0 = c.V0 - 2;
                    memory.WriteU32(c.SP + 72, c.V0);
                } else {
                    c.V0 = 64;
                    c.V1 = memory.ReadU32(c.SP + 72);
                    memory.WriteU8(c.V1, (byte)c.V0);
                }
                // Comparing two values that were both shifted left 16 compares their low halfwords
                // as signed 16-bit numbers. Here SP+136 becomes the larger of itself and S6.
                c.V1 = c.S6 << 16;
                c.T2 = memory.ReadU16(c.SP + 136);
                c.T3 = memory.ReadU32(c.SP + 72);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                if (c.V0 == 0) {
                    memory.WriteU32(c.SP + 100, c.T3);
                } else {
                    memory.WriteU32(c.SP + 100, c.T3);
                    memory.WriteU16(c.SP + 136, (ushort)c.S6);
                }
                // SP+152 is raised to S3 in the same way, and its result is then added into
                // SP+128. SP+128 therefore sums the per-group maxima.
                c.T3 = memory.ReadU16(c.SP + 152);
                c.V1 = c.S3 << 16;
                c.V0 = c.T3 << 16;
                c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                if (c.V0 != 0) {
                    memory.WriteU16(c.SP + 152, (ushort)c.S3);
                }
                c.T2 = memory.ReadU16(c.SP + 128);
                c.T3 = memory.ReadU16(c.SP + 152);
                c.T2 = c.T2 + c.T3;
                memory.WriteU16(c.SP + 128, (ushort)c.T2);
                // FP counts closed groups, and SP+144 keeps the largest FP seen so far.
                c.T2 = memory.ReadU16(c.SP + 144);
                c.FP = c.FP + 1;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.V0 = (uint)(((int)(c.V0) < (int)(c.FP)) ? 1 : 0);
                if (c.V0 == 0) {
                    c.S6 = 0;
                } else {
                    c.S6 = 0;
                    memory.WriteU16(c.SP + 144, (ushort)c.FP);
                }
                // Resets the per-group state: S6, S3 and SP+160 are cleared, SP+80 is set to 1 and
                // SP+112 is cleared.
                c.S3 = c.S6;
                c.T3 = 1;
                memory.WriteU16(c.SP + 160, 0);
                memory.WriteU32(c.SP + 80, c.T3);
                memory.WriteU32(c.SP + 112, 0);
            }
            // SP+120 holds flag bits to merge into the most recent record whose +2 flags have bit
            // 0 clear. It is cleared afterwards whether or not such a record was found.
            c.T2 = memory.ReadU32(c.SP + 120);
            if (c.T2 != 0) {
                c.V1 = memory.ReadU32(c.SP + 76);
                c.T3 = memory.ReadU32(c.SP + 84);
                c.V1 = c.V1 - 24;
                c.V0 = (uint)((c.V1 < c.T3) ? 1 : 0);
                if (c.V0 == 0) {
                    // Walks back 24 bytes at a time from the last finished record and stops once
                    // it passes below the base at SP+84. Records with bit 0 set are skipped. If
                    // every record is flagged, nothing is ORed.
                    do {
                        Interrupts.Poll(c, m);
                        c.A0 = memory.ReadU16(c.V1 + 2);
                        c.V0 = c.A0 & 1;
                        if (c.V0 == 0) {
                            Interrupts.Poll(c, m);
                            c.T2 = memory.ReadU32(c.SP + 120);
                            c.V0 = c.A0 | c.T2;
                            memory.WriteU16(c.V1 + 2, (ushort)c.V0);
                            break;
                        }
                        c.T2 = memory.ReadU32(c.SP + 84);
                        c.V1 = c.V1 - 24;
                        c.V0 = (uint)((c.V1 < c.T2) ? 1 : 0);
                    } while (c.V0 == 0);
                }
                memory.WriteU32(c.SP + 120, 0);
            }
            // With S4 nonzero, control passes to func_8005F7B4 and this method returns at once.
            // All the work below is skipped, including the register restore and the frame release.
            if (c.S4 != 0) {
                func_8005F7B4(c, m);
                return;
            }
            c.A0 = memory.ReadU32(c.SP + 76);
            c.T3 = memory.ReadU32(c.SP + 84);
            // Counts the records between SP+84 and the cursor. The byte difference times
            // 0x55555555 (built by the shift-and-add chain) equals minus the difference divided by
            // 3 when the difference is a multiple of 3. Negating and shifting right 3 then divides
            // by 24. Example: a difference of 48 gives -16, then 16, then 2, and the +1 makes 3,
            // counting the terminator written next.
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int)(c.V0) >> 3);
            c.V0 = c.V0 + 1;
            memory.WriteU16(c.SP + 184, (ushort)c.V0);
            // Terminator record: 0xFFFF at +0 and 0 at +2. Its clear bit 0 makes the later
            // placement pass skip it.
            c.V0 = uint.MaxValue;
            memory.WriteU16(c.A0, (ushort)c.V0);
            memory.WriteU16(c.A0 + 2, 0);
            // SP+208 acts as a lower bound for SP+152. When SP+152 is raised, SP+136 is set to 13
            // times the new value, through 3a, then 12a, then 13a. For example, 10 gives 130.
            c.T2 = memory.ReadU16(c.SP + 152);
            c.T3 = memory.ReadU16(c.SP + 208);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = (uint)((int)(c.V1) >> 16);
            } else {
                c.A0 = (uint)((int)(c.V1) >> 16);
                c.T2 = c.T3;
                memory.WriteU16(c.SP + 152, (ushort)c.T2);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                memory.WriteU16(c.SP + 136, (ushort)c.V0);
            }
            // The structure at SP+96 holds an entry count at +4 and a running maximum at +8. The
            // division result is written to +12 later. All of this work runs only when the count
            // is positive.
            c.T3 = memory.ReadU32(c.SP + 96);
            c.V0 = memory.ReadU32(c.T3 + 4);
            if ((int)(c.V0) <= 0) {
                c.A1 = 0;
            } else {
                c.A1 = 0;
                // The 12-byte entries run from SP+88 up to SP+92. They are walked from the last
                // down to the first. In every case, including no entries, SP+92 ends at SP+88
                // minus 12, which the placement loop relies on.
                c.V0 = memory.ReadU32(c.SP + 92);
                c.T3 = memory.ReadU32(c.SP + 88);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12;
                if (c.V0 == c.T3) {
                    memory.WriteU32(c.SP + 92, c.T2);
                } else {
                    memory.WriteU32(c.SP + 92, c.T2);
                    c.A0 = c.T2;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // A1 keeps the largest entry count, read from +8. The compare is signed,
                        // but the value is stored zero-extended.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 8);
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                        c.V1 = memory.ReadU16(c.A0 + 8);
                        if (c.V0 != 0) {
                            c.A1 = c.V1;
                        }
                        // Each entry holds a record count at +8 and a first-record index at +10.
                        // SP+76 is set to SP+84 plus index*24, computed as (3*index)<<3.
                        c.V0 = (uint)(short)memory.ReadU16(c.A0 + 8);
                        c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10);
                        c.T2 = memory.ReadU32(c.SP + 84);
                        c.S3 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        if ((int)(c.S3) < 0) {
                            memory.WriteU32(c.SP + 76, c.V1);
                        } else {
                            memory.WriteU32(c.SP + 76, c.V1);
                            // Starts at the entry's last record and steps back to its first. Each
                            // step raises struct+8 to the byte at offset 2 of the object whose
                            // address is in record+16, using a signed compare.
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU32(c.V1 + 16);
                                c.T3 = memory.ReadU32(c.SP + 96);
                                c.S1 = memory.ReadU8(c.V0 + 2);
                                c.V0 = memory.ReadU32(c.T3 + 8);
                                c.V0 = (uint)(((int)(c.V0) < (int)(c.S1)) ? 1 : 0);
                                if (c.V0 != 0) {
                                    memory.WriteU32(c.T3 + 8, c.S1);
                                }
                                c.S3 = c.S3 - 1;
                                if ((int)(c.S3) < 0) {
                                    break;
                                }
                                c.V1 = c.V1 - 24;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        // The entry just processed is compared against SP+88, so the first entry
                        // is included before the loop stops.
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12;
                        c.T2 = memory.ReadU32(c.SP + 92);
                        c.T3 = memory.ReadU32(c.SP + 88);
                        c.T2 = c.T2 - 12;
                        if (c.V0 == c.T3) {
                            break;
                        }
                        memory.WriteU32(c.SP + 92, c.T2);
                    }
                    memory.WriteU32(c.SP + 92, c.T2);
                }
                c.T2 = memory.ReadU32(c.SP + 96);
                c.V0 = c.A1 << 16;
                c.A0 = memory.ReadU32(c.T2 + 8);
                c.V0 = (uint)((int)(c.V0) >> 16);
                // S1 is the signed product of struct+8 and the largest entry count.
                product = (long)(int)(uint)(c.A0) * (long)(int)(uint)(c.V0);
                c.LO = (uint)(product); c.HI = (uint)(product >> 32);
                c.T2 = memory.ReadU16(c.SP + 136);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.S1 = c.LO;
                // If SP+136 is below S1 (both compared as signed low halfwords), SP+136 becomes
                // S1. If SP+192 is also below it, SP+192 is recomputed.
                c.V0 = (uint)(((int)(c.V0) < (int)(c.S1)) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V1 = c.S1 << 16;
                } else {
                    c.V1 = c.S1 << 16;
                    c.T3 = memory.ReadU16(c.SP + 192);
                    c.V0 = c.T3 << 16;
                    c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                    if (c.V0 == 0) {
                        memory.WriteU16(c.SP + 136, (ushort)c.S1);
                    } else {
                        memory.WriteU16(c.SP + 136, (ushort)c.S1);
                        c.T2 = memory.ReadU32(c.SP + 96);
                        c.V0 = memory.ReadU16(c.T2 + 8);
                        // SP+192 becomes ceil(SP+192 / struct+8), forced odd, times struct+8.
                        // Example with struct+8 = 8: 20 gives 27/8 = 3, so 24; 30 gives 37/8 = 4,
                        // made 5, so 40.
                        c.V1 = c.T3 - 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        if (c.A0 != 0) {
                            if (c.V0 == 2147483648 && c.A0 == uint.MaxValue) {
                                c.LO = 2147483648;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1;
                        product = (long)(int)(uint)(c.S1) * (long)(int)(uint)(c.A0);
                        c.LO = (uint)(product); c.HI = (uint)(product >> 32);
                        c.T2 = c.LO;
                        memory.WriteU16(c.SP + 192, (ushort)c.T2);
                    }
                }
                // SP+200 starts from the halfword at S5+72 plus 15.
                c.V0 = memory.ReadU16(c.S5 + 72);
                c.V0 = c.V0 + 15;
                memory.WriteU16(c.SP + 200, (ushort)c.V0);
            }
            c.T2 = memory.ReadU16(c.SP + 136);
            c.A2 = memory.ReadU16(c.S5 + 72);
            c.V0 = c.T2 << 16;
            c.T2 = memory.ReadU16(c.SP + 144);
            // LO becomes the group count SP+144 times the halfword at S5+72. SP+192 is lowered to
            // SP+136 when SP+136 is the smaller of the two.
            product = (long)(int)(uint)(c.T2) * (long)(int)(uint)(c.A2);
            c.LO = (uint)(product); c.HI = (uint)(product >> 32);
            c.T3 = memory.ReadU16(c.SP + 192);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0) {
                c.T3 = memory.ReadU16(c.SP + 136);
                memory.WriteU16(c.SP + 192, (ushort)c.T3);
            }
            // SP+200 is lowered to that product when the product is smaller. A1 keeps the product
            // sign-extended for the ratio below.
            c.T2 = memory.ReadU16(c.SP + 200);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)(c.V0) >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 16;
            } else {
                c.V1 = c.A2 << 16;
                memory.WriteU16(c.SP + 200, (ushort)c.A0);
            }
            c.T3 = memory.ReadU16(c.SP + 200);
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            // S6 becomes (SP+200 - 1 + S5+72) / S5+72, which is the ceiling for positive values.
            // Example: 50 and 12 give 61/12 = 5.
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0) {
                if (c.V0 == 2147483648 && c.V1 == uint.MaxValue) {
                    c.LO = 2147483648;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                    c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                }
            }
            c.V0 = c.LO;
            c.V1 = memory.ReadU16(c.S5 + 68);
            // When bit 0 of S5+68 is set, the halfword at S5+90 is recomputed as A1 with 12
            // fractional bits divided by a divisor.
            c.V1 = c.V1 & 1;
            if (c.V1 == 0) {
                c.S6 = c.V0;
            } else {
                c.S6 = c.V0;
                c.A0 = (uint)(short)memory.ReadU16(c.S5 + 90);
                if (c.A0 == 0) {
                    // If S5+90 is zero, the divisor is (SP+128 * 75 >> 10) * 60. Example: 1024
                    // gives 75, then 4500; with A1 = 60, 245760/4500 gives 54.
                    c.V1 = c.A1 << 12;
                    c.T2 = memory.ReadU16(c.SP + 128);
                    c.A1 = c.A1 << 12;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    c.A0 = c.V0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V1 = c.A0 << 4;
                    c.V1 = c.V1 - c.A0;
                    c.V1 = (uint)((int)(c.V1) >> 10);
                    c.V0 = c.V1 << 4;
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.V0 << 2;
                    if (c.V0 != 0) {
                        if (c.A1 == 2147483648 && c.V0 == uint.MaxValue) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)(c.A1) / (int)(c.V0));
                            c.HI = (uint)((int)(c.A1) % (int)(c.V0));
                        }
                    }
                    c.A1 = c.LO;
                    memory.WriteU16(c.S5 + 90, (ushort)c.A1);
                } else {
                    // If S5+90 is nonzero, the divisor is (S5+90 * 15) >> 6. Example: 64 gives 15;
                    // with A1 = 60, the result is 245760/15 = 16384.
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (c.V0 != 0) {
                        if (c.V1 == 2147483648 && c.V0 == uint.MaxValue) {
                            c.LO = 2147483648;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)(c.V1) / (int)(c.V0));
                            c.HI = (uint)((int)(c.V1) % (int)(c.V0));
                        }
                    }
                    c.V1 = c.LO;
                    memory.WriteU16(c.S5 + 90, (ushort)c.V1);
                }
            }
            // Allocation size = 196 + SP+184*24 (S4) + SP+176*56 (S3) + (S6+3)*4 + (SP+168+1)*4 +
            // 64, plus 16 + 12*count when struct+4 is positive. Example with 3, 2, 4, 1 and no
            // entries: 196+72+112+28+8+64 = 480.
            c.T2 = memory.ReadU16(c.SP + 184);
            c.T3 = memory.ReadU16(c.SP + 176);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 196;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = memory.ReadU16(c.SP + 168);
            c.T3 = memory.ReadU32(c.SP + 96);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = memory.ReadU32(c.T3 + 4);
            if ((int)(c.A0) <= 0) {
                c.S1 = c.V1 + 64;
            } else {
                c.S1 = c.V1 + 64;
                c.V1 = c.V1 + 80;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            // func_800A403C receives the size in A0 and 0 in A1. The address it returns becomes
            // the block at GP+1552. func_800234C4 is then called with the block, S5 and 196.
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 2147878320;
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            memory.WriteU32(c.GP + 1552, c.A0);
            c.A2 = 196;
            c.RA = 2147878340;
            func_800234C4(c, m);
            c.A1 = 0;
            c.A2 = 2;
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = memory.ReadU32(c.GP + 1552);
            c.V0 = c.V0 + 12;
            // Carves the block in the order its size was summed: +32 at block+196 (S4 bytes), then
            // +44 (S3 bytes), +36, +40 and +24, spaced by the (S6+3)*4 and (SP+168+1)*4 terms. The
            // bytes after +24 serve +48 and +52 below.
            c.V1 = c.T0 + 196;
            memory.WriteU32(c.T0 + 32, c.V1);
            c.V1 = c.V1 + c.S4;
            memory.WriteU32(c.T0 + 44, c.V1);
            c.V1 = c.V1 + c.S3;
            memory.WriteU32(c.T0 + 36, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4;
            memory.WriteU32(c.T0 + 40, c.V1);
            c.V1 = c.V1 + c.V0;
            memory.WriteU32(c.T0 + 24, c.V1);
            // Stores SP+192 at +84 and SP+200 at +86. func_8009EFC4 is called with block+80, 0, 2
            // and 0, and its result is kept at +28 for the object creation below.
            c.T2 = memory.ReadU16(c.SP + 192);
            c.A3 = c.A1;
            memory.WriteU16(c.T0 + 84, (ushort)c.T2);
            c.T3 = memory.ReadU16(c.SP + 200);
            c.A0 = c.T0 + 80;
            memory.WriteU16(c.T0 + 86, (ushort)c.T3);
            c.RA = 2147878436;
            func_8009EFC4(c, m);
            c.A1 = memory.ReadU32(c.GP + 1552);
            c.A0 = memory.ReadU16(c.A1 + 86);
            memory.WriteU32(c.A1 + 28, c.V0);
            // +86 grows by 4 plus the halfwords at S5+104 and S5+106. It grows by 40 more when the
            // word at block+8 equals the fixed address compared.
            c.A0 = c.A0 + 4;
            memory.WriteU16(c.A1 + 86, (ushort)c.A0);
            c.V0 = memory.ReadU16(c.S5 + 104);
            c.V1 = memory.ReadU16(c.S5 + 106);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 2148401152;
            c.V1 = memory.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 23524;
            if (c.V1 != c.V0) {
                memory.WriteU16(c.A1 + 86, (ushort)c.A0);
            } else {
                memory.WriteU16(c.A1 + 86, (ushort)c.A0);
                c.V0 = c.A0 + 40;
                memory.WriteU16(c.A1 + 86, (ushort)c.V0);
            }
            // +80 = 256 minus half of signed SP+192. For example, 200 gives 156.
            c.V0 = 256;
            c.T2 = memory.ReadU16(c.SP + 192);
            c.A0 = memory.ReadU32(c.GP + 1552);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 80, (ushort)c.V0);
            // SP+216 nonzero gives +82 = 120 minus half of signed +86. Zero gives 208 minus
            // unsigned +86. For +86 = 60 these are 90 and 148.
            c.T3 = memory.ReadU32(c.SP + 216);
            if (c.T3 != 0) {
                c.V0 = 120;
                c.V1 = memory.ReadU16(c.A0 + 86);
                c.V1 = c.V1 << 16;
                c.V1 = (uint)((int)(c.V1) >> 17);
            } else {
                c.V0 = 120;
                c.V1 = memory.ReadU16(c.A0 + 86);
                c.V0 = 208;
            }
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 82, (ushort)c.V0);
            c.T2 = memory.ReadU32(c.SP + 96);
            c.V0 = memory.ReadU32(c.T2 + 4);
            if ((int)(c.V0) > 0) {
                c.T3 = memory.ReadU16(c.SP + 192);
                c.V0 = memory.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)(c.V1) >> 16);
                // struct+12 = signed SP+192 / struct+8. The division is skipped when struct+8 is
                // zero.
                if (c.V0 != 0) {
                    if (c.A0 == 2147483648 && c.V0 == uint.MaxValue) {
                        c.LO = 2147483648;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)(c.A0) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A0) % (int)(c.V0));
                    }
                }
                c.V0 = c.LO;
                c.V1 = memory.ReadU32(c.T2 + 4);
                c.S3 = 0;
                if ((int)(c.V1) <= 0) {
                    memory.WriteU32(c.T2 + 12, c.V0);
                } else {
                    memory.WriteU32(c.T2 + 12, c.V0);
                    // A3 starts at the +8 field of the first entry, because SP+92 is SP+88 minus
                    // 12. It steps 12 bytes per entry, and S3 counts entries up to struct+4.
                    c.T2 = memory.ReadU32(c.SP + 92);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 12;
                    c.T3 = memory.ReadU32(c.SP + 96);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // The span is count * struct+8, read as signed 16 bits. SP+136 becomes (T1
                        // - span) >> 1, shifted logically, when the span fits. Otherwise it
                        // becomes 0.
                        c.V1 = (uint)(short)memory.ReadU16(c.A3);
                        c.V0 = memory.ReadU32(c.T3 + 8);
                        product = (long)(int)(uint)(c.V1) * (long)(int)(uint)(c.V0);
                        c.LO = (uint)(product); c.HI = (uint)(product >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)(c.V0) >> 16);
                        c.V0 = (uint)(((int)(c.T1) < (int)(c.V1)) ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = 0;
                        } else {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                        }
                        memory.WriteU16(c.SP + 136, (ushort)c.V0);
                        c.V0 = (uint)(short)memory.ReadU16(c.A3);
                        c.V1 = (uint)(short)memory.ReadU16(c.A3 + 2);
                        c.T3 = memory.ReadU32(c.SP + 84);
                        // Walks the entry's records from last to first. A2 is the byte offset
                        // index*24 from the entry's first record at SP+76.
                        c.A1 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)(c.A1) < 0) {
                            memory.WriteU32(c.SP + 76, c.V0);
                        } else {
                            memory.WriteU32(c.SP + 76, c.V0);
                            c.T2 = memory.ReadU16(c.SP + 136);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)(c.V0) >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.T3 = memory.ReadU32(c.SP + 96);
                                c.A0 = memory.ReadU32(c.T3 + 8);
                                // Position = index*struct+8 + ((struct+8 - object +2 byte) >> 1) +
                                // SP+136, stored at +4 and +8. +11 gets the entry number. Example:
                                // 2*16 + (16-10)/2 + 20 = 55.
                                product = (long)(int)(uint)(c.A1) * (long)(int)(uint)(c.A0);
                                c.LO = (uint)(product); c.HI = (uint)(product >> 32);
                                c.V1 = memory.ReadU32(c.SP + 76);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = memory.ReadU32(c.V1 + 16);
                                c.A2 = c.A2 - 24;
                                c.V0 = memory.ReadU8(c.V0 + 2);
                                c.A1 = c.A1 - 1;
                                memory.WriteU8(c.V1 + 11, (byte)c.S3);
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)(c.A0) >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                memory.WriteU16(c.V1 + 4, (ushort)c.S1);
                                if ((int)(c.A1) < 0) {
                                    break;
                                }
                                memory.WriteU16(c.V1 + 8, (ushort)c.S1);
                            }
                            memory.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        c.T3 = memory.ReadU32(c.SP + 96);
                        c.V0 = memory.ReadU32(c.T3 + 4);
                        c.S3 = c.S3 + 1;
                        c.V0 = (uint)(((int)(c.S3) < (int)(c.V0)) ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A3 = c.A3 + 12;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = memory.ReadU32(c.GP + 1552);
                c.A2 = 16;
                c.V1 = memory.ReadU32(c.A3 + 24);
                c.A1 = memory.ReadU32(c.SP + 96);
                // +48 = (+24)+64 and +52 = (+24)+80. func_800234C4 is called with +48, the
                // structure and 16, then with the +52 address, SP+88 and count*12.
                c.V0 = c.V1 + 64;
                memory.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                memory.WriteU32(c.A3 + 52, c.V1);
                c.RA = 2147878948;
                func_800234C4(c, m);
                c.A1 = memory.ReadU32(c.SP + 88);
                c.T2 = memory.ReadU32(c.SP + 96);
                c.V0 = memory.ReadU32(c.GP + 1552);
                c.V1 = memory.ReadU32(c.T2 + 4);
                c.A0 = memory.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 2147878984;
                func_800234C4(c, m);
            }
            c.V1 = memory.ReadU32(c.GP + 1552);
            // +134 holds the row count S6, and +136 holds SP+168.
            memory.WriteU16(c.V1 + 134, (ushort)c.S6);
            c.T3 = memory.ReadU16(c.SP + 168);
            c.V0 = 2148401152;
            memory.WriteU16(c.V1 + 136, (ushort)c.T3);
            c.T2 = memory.ReadU32(c.SP + 220);
            c.V0 = c.V0 + 21032;
            // Only when SP+220 differs from the fixed address are its first three bytes mapped
            // into +128..+130. Each byte b becomes 2*(255-b), capped at 255. Example: 200 gives
            // 110, and 100 gives 310, which is capped to 255.
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = memory.ReadU8(c.T2);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                memory.WriteU8(c.A0 + 128, (byte)c.V0);
                c.T3 = memory.ReadU32(c.SP + 220);
                c.V0 = memory.ReadU8(c.T3 + 1);
                c.A0 = memory.ReadU32(c.GP + 1552);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                memory.WriteU8(c.A0 + 129, (byte)c.V0);
                c.T2 = memory.ReadU32(c.SP + 220);
                c.V0 = memory.ReadU8(c.T2 + 2);
                c.A0 = memory.ReadU32(c.GP + 1552);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 255;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                memory.WriteU8(c.A0 + 130, (byte)c.V0);
            }
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            c.A0 = memory.ReadU32(c.GP + 1552);
            c.V1 = memory.ReadU32(c.GP + 2008);
            // Sets +124 = 128, +180 = 6 and +96 = the word at GP+2008. +100 is the word at the
            // fixed address masked with 786432, which keeps only bits 18 and 19.
            c.V0 = 128;
            memory.WriteU16(c.A0 + 124, (ushort)c.V0);
            c.V0 = 6;
            memory.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 2148466688;
            memory.WriteU32(c.A0 + 96, c.V1);
            c.V1 = 786432;
            c.V0 = memory.ReadU32(c.V0 + 6444);
            c.S0 = memory.ReadU32(c.A0 + 36);
            c.V0 = c.V0 & c.V1;
            if ((int)(c.S3) < 0) {
                memory.WriteU32(c.A0 + 100, c.V0);
            } else {
                memory.WriteU32(c.A0 + 100, c.V0);
                // Creates S6+1 objects, none when S6 is negative. Each func_800A6758 call gets
                // stack words 0, 0, signed +84 and signed S5+72, with A1 a fixed address, A2 = +28
                // and A3 = signed SP+152.
                c.A0 = 0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 2148335616;
                    c.V1 = memory.ReadU32(c.GP + 1552);
                    c.T3 = memory.ReadU16(c.SP + 152);
                    c.A1 = c.A1 - 6928;
                    memory.WriteU32(c.SP + 16, 0);
                    memory.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)memory.ReadU16(c.V1 + 84);
                    c.S3 = c.S3 - 1;
                    memory.WriteU32(c.SP + 24, c.V0);
                    c.V0 = (uint)(short)memory.ReadU16(c.S5 + 72);
                    c.A3 = c.T3 << 16;
                    memory.WriteU32(c.SP + 28, c.V0);
                    c.A2 = memory.ReadU32(c.V1 + 28);
                    c.A3 = (uint)((int)(c.A3) >> 16);
                    c.RA = 2147879288;
                    func_800A6758(c, m);
                    c.A1 = 0;
                    // Each new object is stored at the next word from the +36 pointer and has its
                    // +22 halfword cleared. func_800A78C0 is then called on it with (0,1) and then
                    // (1,1).
                    memory.WriteU32(c.S0, c.V0);
                    memory.WriteU16(c.V0 + 22, 0);
                    c.A0 = memory.ReadU32(c.S0);
                    c.A2 = 1;
                    c.RA = 2147879312;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A2 = c.A1;
                    c.A0 = memory.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = 2147879332;
                    func_800A78C0(c, m);
                    if ((int)(c.S3) < 0) {
                        break;
                    }
                    c.A0 = 0;
                }
                c.A0 = 0;
            }
            // +120 starts at S6+1, the number of objects made so far. Up to two more are made,
            // from halfwords SP+34 then SP+32, paired with S5+106 then S5+104. A zero halfword
            // creates nothing.
            c.S3 = 1;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = memory.ReadU32(c.GP + 1552);
            c.V0 = c.S6 + c.S3;
            memory.WriteU16(c.V1 + 120, (ushort)c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)memory.ReadU16(c.S1);
                if (c.V0 == 0) {
                    c.V0 = c.V0 & 32768;
                } else {
                    // Bit 15 of the halfword picks one of two addresses 12 apart. Its low 15 bits
                    // go in A3.
                    c.V0 = c.V0 & 32768;
                    if (c.V0 == 0) {
                        c.V0 = 2148335616;
                        c.V0 = 2148335616;
                        c.A1 = c.V0 - 6928;
                    } else {
                        c.V0 = 2148335616;
                        c.A1 = c.V0 - 6916;
                    }
                    c.A3 = memory.ReadU16(c.S1);
                    c.V0 = memory.ReadU32(c.GP + 1552);
                    memory.WriteU32(c.SP + 16, 0);
                    memory.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(short)memory.ReadU16(c.V0 + 84);
                    memory.WriteU32(c.SP + 24, c.V0);
                    c.V1 = memory.ReadU16(c.S5 + 72);
                    c.V0 = memory.ReadU16(c.S2 + 104);
                    // Stack word +28 becomes S5+72 times the paired halfword, sign-extended from
                    // its low 16 bits.
                    product = (long)(int)(uint)(c.V1) * (long)(int)(uint)(c.V0);
                    c.LO = (uint)(product); c.HI = (uint)(product >> 32);
                    c.A0 = 0;
                    c.A2 = memory.ReadU32(c.GP + 1504);
                    c.A3 = c.A3 & 32767;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    memory.WriteU32(c.SP + 28, c.V0);
                    c.RA = 2147879480;
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.A2 = 1;
                    memory.WriteU32(c.S0, c.A0);
                    c.RA = 2147879500;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A0 = memory.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 2147879516;
                    func_800A78C0(c, m);
                    // Every extra object increments +120. S0 continues right after the words
                    // written by the previous loop.
                    c.V1 = memory.ReadU32(c.GP + 1552);
                    c.V0 = memory.ReadU16(c.V1 + 120);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1;
                    memory.WriteU16(c.V1 + 120, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if ((int)(c.S3) < 0) {
                    break;
                }
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // Visits SP+184 records from SP+84, including the terminator, which is skipped because
            // its +2 is zero. S4 walks the +44 region, using 56 bytes for each flagged record.
            c.T3 = memory.ReadU16(c.SP + 184);
            c.V1 = memory.ReadU32(c.GP + 1552);
            c.T2 = memory.ReadU32(c.SP + 84);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            memory.WriteU32(c.SP + 76, c.T2);
            c.S4 = memory.ReadU32(c.V1 + 44);
            if ((int)(c.S3) <= 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                c.T3 = memory.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)(c.V0) >> 17);
                // SP+228 holds half of signed SP+192. FP = 1 and the fixed S7 word are written
                // into every 28-byte entry. S6 stays 0 throughout, so adding it changes nothing.
                memory.WriteU32(c.SP + 228, c.V0);
                c.FP = 1;
                c.S7 = 3774873600;
                c.S7 = c.S7 | 512;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S1 = memory.ReadU32(c.SP + 76);
                    c.V0 = memory.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0) {
                        // A flagged record gets +12 = its slice of the +44 region and +6 = S5+74
                        // minus half the object's +3 byte.
                        c.V0 = memory.ReadU32(c.S1 + 16);
                        c.V1 = memory.ReadU16(c.S5 + 74);
                        c.A0 = memory.ReadU16(c.S1 + 2);
                        c.V0 = memory.ReadU8(c.V0 + 3);
                        memory.WriteU32(c.S1 + 12, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        c.V0 = c.A0 & 2;
                        // Bit 1 set gives +4 = SP+228 minus half the object's +2 byte. Bit 2 set
                        // gives +4 = SP+192 minus that byte. With both clear, +4 is increased.
                        if (c.V0 == 0) {
                            memory.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = c.A0 & 4;
                            if (c.V0 == 0) {
                                c.V0 = memory.ReadU32(c.S1 + 16);
                                c.V1 = memory.ReadU8(c.V0 + 2);
                                // The high word of b*0xCCCCCCCD shifted right 3 equals b/10, so
                                // the increase is (b mod 10) >> 1. Example: 27 gives 7, so +4
                                // grows by 3.
                                c.V0 = 3435921408;
                                c.V0 = c.V0 | 52429;
                                unsignedProduct = (ulong)c.V1 * (ulong)c.V0;
                                c.LO = (uint)(unsignedProduct); c.HI = (uint)(unsignedProduct >> 32);
                                c.T2 = c.HI;
                                c.A0 = c.T2 >> 3;
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 1;
                                c.V1 = c.V1 - c.V0;
                                c.V1 = c.V1 & 255;
                                c.V0 = memory.ReadU16(c.S1 + 4);
                                c.V1 = c.V1 >> 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.S6 + c.V1;
                                memory.WriteU16(c.S1 + 4, (ushort)c.V1);
                            } else {
                                c.V0 = memory.ReadU32(c.S1 + 16);
                                c.T3 = memory.ReadU16(c.SP + 192);
                                c.V0 = memory.ReadU8(c.V0 + 2);
                                c.V0 = c.T3 - c.V0;
                                c.V0 = c.S6 + c.V0;
                                memory.WriteU16(c.S1 + 4, (ushort)c.V0);
                            }
                        } else {
                            memory.WriteU16(c.S1 + 6, (ushort)c.V1);
                            c.V0 = memory.ReadU32(c.S1 + 16);
                            c.V0 = memory.ReadU8(c.V0 + 2);
                            c.T2 = memory.ReadU32(c.SP + 228);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            memory.WriteU16(c.S1 + 4, (ushort)c.V0);
                        }
                        // Fills two 28-byte entries per record: +3 = 1, +4 = S7, +11 = 4 and +15 =
                        // 100, then func_800A4CBC(entry, entry+8). After that, +15 gets bit 1 set
                        // and +16 is set to record+4.
                        c.S2 = 0;
                        c.S0 = c.S4 + 16;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = 4;
                            memory.WriteU8(c.S0 - 5, (byte)c.V0);
                            c.V0 = 100;
                            memory.WriteU8(c.S0 - 13, (byte)c.FP);
                            memory.WriteU32(c.S0 - 12, c.S7);
                            memory.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.RA = 2147879880;
                            func_800A4CBC(c, m);
                            c.V0 = memory.ReadU8(c.S0 - 1);
                            c.S4 = c.S4 + 28;
                            c.V0 = c.V0 | 2;
                            memory.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.V0 = c.S2 + 1;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)(c.V0) >> 16);
                            c.V1 = memory.ReadU16(c.S1 + 4);
                            c.V0 = (uint)(((int)(c.V0) < 2) ? 1 : 0);
                            memory.WriteU16(c.S0, (ushort)c.V1);
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S0 = c.S0 + 28;
                        }
                        c.S0 = c.S0 + 28;
                        c.A1 = memory.ReadU32(c.S1 + 16);
                        c.A0 = c.S1;
                        c.RA = 2147879944;
                        // func_80062178 receives the record and its object.
                        func_80062178(c, m);
                    }
                    c.V0 = memory.ReadU32(c.SP + 76);
                    c.S3 = c.S3 - 1;
                    c.V0 = c.V0 + 24;
                    if ((int)(c.S3) <= 0) {
                        break;
                    }
                    memory.WriteU32(c.SP + 76, c.V0);
                }
                memory.WriteU32(c.SP + 76, c.V0);
            }
            c.V0 = memory.ReadU32(c.GP + 1552);
            // Copies SP+184*24 bytes from the record base into the +32 region, the same size as
            // the S4 term, so the terminator is copied too.
            c.A1 = memory.ReadU32(c.SP + 84);
            c.T3 = memory.ReadU16(c.SP + 184);
            c.A0 = memory.ReadU32(c.V0 + 32);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 2147880004;
            func_800234C4(c, m);
            c.RA = 2147880012;
            func_80062040(c, m);
            // func_80060DB8 gets block+80 and the stack buffer at SP+40. The word at block+128 is
            // stored at a fixed address before func_80025BD8 runs on that buffer.
            c.S0 = c.SP + 40;
            c.A0 = memory.ReadU32(c.GP + 1552);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 2147880032;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 2148401152;
            c.V0 = memory.ReadU32(c.GP + 1552);
            c.A2 = c.V1 - 23488;
            c.V0 = memory.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8;
            memory.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 2147880068;
            func_80025BD8(c, m);
            c.A0 = memory.ReadU32(c.GP + 1552);
            // Keeps the func_80025BD8 result at +60 and sets +88 to its +26 halfword minus +82.
            memory.WriteU32(c.A0 + 60, c.V0);
            c.V0 = memory.ReadU16(c.V0 + 26);
            c.V1 = memory.ReadU16(c.A0 + 82);
            c.V0 = c.V0 - c.V1;
            memory.WriteU16(c.A0 + 88, (ushort)c.V0);
            c.V0 = memory.ReadU32(c.S5 + 8);
            // If the word at S5+8 is zero, only +56 is cleared. Otherwise two helpers run with A0
            // still holding the block.
            if (c.V0 == 0) {
                memory.WriteU32(c.A0 + 56, 0);
            } else {
                c.RA = 2147880132;
                func_80062798(c, m);
                c.RA = 2147880140;
                func_80062A98(c, m);
            }
            // After func_800A42B4(S5), restores S0-S7, FP and RA from SP+232..268 and releases the
            // 272-byte frame.
            c.A0 = c.S5;
            c.RA = 2147880148;
            func_800A42B4(c, m);
            c.RA = memory.ReadU32(c.SP + 268);
            c.FP = memory.ReadU32(c.SP + 264);
            c.S7 = memory.ReadU32(c.SP + 260);
            c.S6 = memory.ReadU32(c.SP + 256);
            c.S5 = memory.ReadU32(c.SP + 252);
            c.S4 = memory.ReadU32(c.SP + 248);
            c.S3 = memory.ReadU32(c.SP + 244);
            c.S2 = memory.ReadU32(c.SP + 240);
            c.S1 = memory.ReadU32(c.SP + 236);
            c.S0 = memory.ReadU32(c.SP + 232);
            c.SP = c.SP + 272;
        }
    }
}
