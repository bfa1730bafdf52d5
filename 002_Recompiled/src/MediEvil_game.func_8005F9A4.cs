/*
 * Closes off the record in progress in a stack buffer of 0x18-byte records, then builds one memory
 * block that holds those records and a header describing them, and keeps its address at GP+0x610.
 * The closing step takes one of three paths depending on SP+0x70, SP+0x74 and SP+0x6C, updates
 * running maxima and a sum kept in the frame, and applies the flag bits pending in SP+0x78 to the
 * newest open record. A non-zero S4 hands the rest of the work to func_8005F7B4. Otherwise the
 * code ends the record list, derives sizes into SP+0xC0, SP+0xC8 and S6, adds up the block size,
 * and fills the block's sections in the same order that size was summed. It then creates S6 + 1
 * objects, plus up to two more, through func_800A6758, places each flagged record, and makes the
 * final calls before restoring the saved registers. All working state lives at fixed offsets in
 * the 0x110-byte frame at SP and in the structure at S5, and each loop calls Interrupts.Poll on
 * every pass.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005F9A4(CpuContext c, IMemory m) {
            // The interface is cast to PSMemory, so any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory a = (PSMemory) m;
            // The word at S5+0xA4 is set before any branch, so it is also set on the early
            // hand-off to func_8005F7B4.
            c.V0 = 0x100000;
            a.WriteU32(c.S5 + 0xA4, c.V0);
            // Exactly 1 in SP+0x70 takes the flag path below. Any other value jumps to L4 with T2
            // = 1, which L4 compares with SP+0x6C.
            c.T2 = a.ReadU32(c.SP + 0x70);
            c.T3 = 1;
            if(c.T2 != c.T3) {
                c.T2 = 1;
                goto L4;
            }
            c.T2 = 1;
            // When SP+0x74 is also 1, the byte 0x40 is written through the pointer at SP+0x48 and
            // the pointer stays as it is. Otherwise the pointer is moved back by two bytes.
            c.T2 = a.ReadU32(c.SP + 0x74);
            if(c.T2 != c.T3) {
                c.V0 = 0x40;
            } else {
                c.V0 = 0x40;
                c.V1 = a.ReadU32(c.SP + 0x48);
                a.WriteU8(c.V1, (byte)c.V0);
                goto L2;
            }
            c.V0 = a.ReadU32(c.SP + 0x48);
            c.V0 = c.V0 - 2;
            a.WriteU32(c.SP + 0x48, c.V0);
            L2:
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16(c.SP + 0x88);
            c.T3 = a.ReadU32(c.SP + 0x48);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
            if(c.V0 == 0) {
                a.WriteU32(c.SP + 0x64, c.T3);
            } else {
                a.WriteU32(c.SP + 0x64, c.T3);
                a.WriteU16(c.SP + 0x88, (ushort)c.S6);
            }
            // The same signed 16-bit maximum is kept for SP+0x98 against S3. The updated SP+0x98
            // is then added into the running halfword sum at SP+0x80.
            c.T3 = a.ReadU16(c.SP + 0x98);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
            if(c.V0 != 0) {
                a.WriteU16(c.SP + 0x98, (ushort)c.S3);
            }
            c.T2 = a.ReadU16(c.SP + 0x80);
            c.T3 = a.ReadU16(c.SP + 0x98);
            c.T2 = c.T2 + c.T3;
            a.WriteU16(c.SP + 0x80, (ushort)c.T2);
            c.T2 = a.ReadU16(c.SP + 0x90);
            // FP is incremented first. SP+0x90 is replaced by the new FP when its sign-extended
            // value is smaller, so it keeps the largest FP seen.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int) c.V0 >> 16);
            c.V0 = (uint)((int) c.V0 < (int) c.FP ? 1 : 0);
            if(c.V0 == 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                a.WriteU16(c.SP + 0x90, (ushort)c.FP);
            }
            // S6 and S3 are cleared, and so is the per-record state: SP+0xA0 goes to 0, SP+0x50 to
            // 1 and SP+0x70 to 0. Control then skips L3 and L4 and goes straight to the
            // pending-flag check at L5.
            c.S3 = c.S6;
            c.T3 = 1;
            a.WriteU16(c.SP + 0xA0, (ushort)0);
            a.WriteU32(c.SP + 0x50, c.T3);
            a.WriteU32(c.SP + 0x70, 0);
            goto L5;
            // Reached from the scan below, with V1 pointing at the newest record whose flag bit 0
            // is clear and A0 holding its flags. The pending bits from SP+0x78 are ORed in, and L6
            // then clears them.
            L3:
            Interrupts.Poll(c, m);
            c.T2 = a.ReadU32(c.SP + 0x78);
            c.V0 = c.A0 | c.T2;
            a.WriteU16(c.V1 + 2, (ushort)c.V0);
            goto L6;
            // Taken when SP+0x70 is not 1. If SP+0x6C equals 1, a new 0x18-byte record is opened
            // at the write pointer SP+0x4C; otherwise no record is added.
            L4:
            c.T3 = a.ReadU32(c.SP + 0x6C);
            if(c.T3 == c.T2) {
                // The count at SP+0xA8 goes up by one and SP+0x50 is set to 2. SP+0x68 and SP+0x6C
                // are cleared, so the same request does not open a second record.
                c.T3 = a.ReadU16(c.SP + 0xA8);
                c.V0 = a.ReadU32(c.SP + 0x4C);
                c.V1 = a.ReadU32(c.SP + 0x48);
                a.WriteU32(c.SP + 0x68, 0);
                a.WriteU32(c.SP + 0x6C, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                a.WriteU16(c.SP + 0xA8, (ushort)c.T3);
                a.WriteU32(c.SP + 0x50, c.T2);
                // The record gets FP at +0, zeros at +2, +4 and +6, and the pointer from SP+0x48
                // at +8.
                a.WriteU16(c.V0, (ushort)c.FP);
                a.WriteU16(c.V0 + 2, (ushort)0);
                a.WriteU16(c.V0 + 4, (ushort)0);
                a.WriteU16(c.V0 + 6, (ushort)0);
                a.WriteU32(c.V0 + 8, c.V1);
                // Sign-extended SP+0xA0, shifted left 16 and then right 14, equals SP+0xA0 times
                // 4. The zero therefore goes to record+12+4*SP+0xA0; for example, SP+0xA0 = 1
                // clears record+16.
                c.T3 = a.ReadU16(c.SP + 0xA0);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int) c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // The write pointer moves on one record, and the flag halfword of the record now
                // under it is cleared, so that record starts with no flags.
                c.V0 = c.V0 + 0x18;
                a.WriteU32(c.V1 + 12, 0);
                a.WriteU32(c.SP + 0x4C, c.V0);
                a.WriteU16(c.V0 + 2, (ushort)0);
            }
            L5:
            c.T2 = a.ReadU32(c.SP + 0x78);
            if(c.T2 == 0) {
                goto L11;
            }
            // Records are walked backward from the one just below the write pointer down to the
            // base at SP+0x54, using unsigned address compares. The first record found with flag
            // bit 0 clear receives the pending bits at L3. If every record has bit 0 set, or there
            // are no records, the bits are dropped when L6 clears SP+0x78.
            c.V1 = a.ReadU32(c.SP + 0x4C);
            c.T3 = a.ReadU32(c.SP + 0x54);
            c.V1 = c.V1 - 0x18;
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if(c.V0 == 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1;
                    if(c.V0 == 0) {
                        goto L3;
                    }
                    c.T2 = a.ReadU32(c.SP + 0x54);
                    c.V1 = c.V1 - 0x18;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while(c.V0 == 0);
            }
            L6:
            a.WriteU32(c.SP + 0x78, 0);
            L11:
            if(c.S4 != 0) {
                func_8005F7B4(c, m);
                return;
            }
            // Counts the records from the base SP+0x54 up to and including the slot at the write
            // pointer. The byte distance is multiplied by 5, 17, 257 and 65537 (0x55555555 in all)
            // and negated, which is the same as multiplying by 0xAAAAAAAB, the inverse of 3 modulo
            // 2^32. For a multiple of 24 this gives distance/3, and the shift right by 3 divides
            // that by 8. Example: 48 bytes gives 16, then 2, and 2 + 1 = 3 is stored in SP+0xB8.
            c.A0 = a.ReadU32(c.SP + 0x4C);
            c.T3 = a.ReadU32(c.SP + 0x54);
            c.V1 = c.A0 - c.T3;
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 0x10;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0 - c.V0;
            c.V0 = (uint)((int) c.V0 >> 3);
            c.V0 = c.V0 + 1;
            a.WriteU16(c.SP + 0xB8, (ushort)c.V0);
            c.V0 = 0xFFFFFFFF;
            // The slot at the write pointer is marked as the end of the list with 0xFFFF at +0 and
            // zero flags at +2. Because its bit 0 is clear, the placement loop later skips it.
            a.WriteU16(c.A0, (ushort)c.V0);
            a.WriteU16(c.A0 + 2, (ushort)0);
            // If SP+0xD0 is larger than SP+0x98 as signed halfwords, it replaces SP+0x98, and
            // SP+0x88 becomes 13 times it (3x, then 12x, then 13x). For example, 10 gives 130.
            c.T2 = a.ReadU16(c.SP + 0x98);
            c.T3 = a.ReadU16(c.SP + 0xD0);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
            if(c.V0 == 0) {
                c.A0 = (uint)((int) c.V1 >> 16);
            } else {
                c.A0 = (uint)((int) c.V1 >> 16);
                c.T2 = c.T3;
                a.WriteU16(c.SP + 0x98, (ushort)c.T2);
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                a.WriteU16(c.SP + 0x88, (ushort)c.V0);
            }
            // P is the pointer held at SP+0x60. Word P+4 counts the 12-byte entries stored from
            // SP+0x58 up to the end pointer SP+0x5C. Word P+8 is raised below to the largest byte
            // +2 of the referenced objects, and P+12 receives a quotient later. With no entries,
            // this whole section is skipped.
            c.T3 = a.ReadU32(c.SP + 0x60);
            c.V0 = a.ReadU32(c.T3 + 4);
            if((int) c.V0 <= 0) {
                c.A1 = 0;
            } else {
                c.A1 = 0;
                // Entries are walked backward from the one below SP+0x5C to the one at SP+0x58,
                // and SP+0x5C drops by 12 on each pass. It ends 12 bytes below SP+0x58, a position
                // the forward pass at A3 depends on.
                c.V0 = a.ReadU32(c.SP + 0x5C);
                c.T3 = a.ReadU32(c.SP + 0x58);
                c.T2 = c.V0;
                c.T2 = c.T2 - 0xC;
                if(c.V0 == c.T3) {
                    a.WriteU32(c.SP + 0x5C, c.T2);
                } else {
                    a.WriteU32(c.SP + 0x5C, c.T2);
                    c.A0 = c.T2;
                    while(true) {
                        Interrupts.Poll(c, m);
                        // A1 keeps the largest signed halfword +8 found among the entries, which
                        // is the largest record count in any one entry.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(short) a.ReadU16(c.A0 + 8);
                        c.V0 = (uint)((int) c.V0 >> 16);
                        c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
                        c.V1 = a.ReadU16(c.A0 + 8);
                        if(c.V0 != 0) {
                            c.A1 = c.V1;
                        }
                        // Halfword +0xA holds the index of the entry's first record and +8 its
                        // record count. The first record's address, base + 24 * index (3x, then
                        // shifted left by 3), goes to SP+0x4C, and S3 counts down from count - 1.
                        c.V0 = (uint)(short) a.ReadU16(c.A0 + 8);
                        c.V1 = (uint)(short) a.ReadU16(c.A0 + 0xA);
                        c.T2 = a.ReadU32(c.SP + 0x54);
                        c.S3 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        if((int) c.S3 < 0) {
                            a.WriteU32(c.SP + 0x4C, c.V1);
                        } else {
                            a.WriteU32(c.SP + 0x4C, c.V1);
                            // The entry's records are visited from last to first. Each record's
                            // object pointer at +0x10 leads to a byte at +2, and P+8 is raised to
                            // that byte under a signed compare.
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            while(true) {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1 + 0x10);
                                c.T3 = a.ReadU32(c.SP + 0x60);
                                c.S1 = a.ReadU8(c.V0 + 2);
                                c.V0 = a.ReadU32(c.T3 + 8);
                                c.V0 = (uint)((int) c.V0 < (int) c.S1 ? 1 : 0);
                                if(c.V0 != 0) {
                                    a.WriteU32(c.T3 + 8, c.S1);
                                }
                                c.S3 = c.S3 - 1;
                                if((int) c.S3 < 0) {
                                    break;
                                }
                                c.V1 = c.V1 - 0x18;
                            }
                            c.V1 = c.V1 - 0x18;
                        }
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 0xC;
                        c.T2 = a.ReadU32(c.SP + 0x5C);
                        c.T3 = a.ReadU32(c.SP + 0x58);
                        c.T2 = c.T2 - 0xC;
                        if(c.V0 == c.T3) {
                            break;
                        }
                        a.WriteU32(c.SP + 0x5C, c.T2);
                    }
                    a.WriteU32(c.SP + 0x5C, c.T2);
                }
                // S1 is P+8 times the largest count A1, keeping the low 32 bits of the signed
                // product. If S1 exceeds SP+0x88 it becomes the new SP+0x88. If it also exceeds
                // SP+0xC0, SP+0xC0 is rounded up to an odd multiple of P+8.
                c.T2 = a.ReadU32(c.SP + 0x60);
                c.V0 = c.A1 << 16;
                c.A0 = a.ReadU32(c.T2 + 8);
                c.V0 = (uint)((int) c.V0 >> 16);
                long product1 = (long)(int) c.A0 * (long)(int) c.V0;
                c.LO = (uint) product1;
                c.HI = (uint)(product1 >> 32);
                c.T2 = a.ReadU16(c.SP + 0x88);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int) c.V0 >> 16);
                c.S1 = c.LO;
                c.V0 = (uint)((int) c.V0 < (int) c.S1 ? 1 : 0);
                if(c.V0 == 0) {
                    c.V1 = c.S1 << 16;
                } else {
                    c.V1 = c.S1 << 16;
                    c.T3 = a.ReadU16(c.SP + 0xC0);
                    c.V0 = c.T3 << 16;
                    c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
                    if(c.V0 == 0) {
                        a.WriteU16(c.SP + 0x88, (ushort)c.S1);
                    } else {
                        a.WriteU16(c.SP + 0x88, (ushort)c.S1);
                        // (P+8 + SP+0xC0 - 1) / P+8 is a ceiling division, OR 1 makes the result
                        // odd, and multiplying back by P+8 gives the new SP+0xC0. Example: P+8 = 8
                        // and SP+0xC0 = 20 give 27/8 = 3, which stays 3, so 24. SP+0xC0 = 9 gives
                        // 16/8 = 2, which becomes 3, so also 24.
                        c.T2 = a.ReadU32(c.SP + 0x60);
                        c.V0 = a.ReadU16(c.T2 + 8);
                        c.V1 = c.T3 - 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int) c.V0 >> 16);
                        // Dividing 0x80000000 by -1 is special-cased to give LO = 0x80000000 and
                        // HI = 0, as MIPS DIV does, where C# division would throw. A zero divisor
                        // skips the division, leaving LO and HI unchanged.
                        if(c.A0 != 0) {
                            if(c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            } else {
                                c.LO = (uint)((int) c.V0 / (int) c.A0);
                                c.HI = (uint)((int) c.V0 % (int) c.A0);
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1;
                        long product2 = (long)(int) c.S1 * (long)(int) c.A0;
                        c.LO = (uint) product2;
                        c.HI = (uint)(product2 >> 32);
                        c.T2 = c.LO;
                        a.WriteU16(c.SP + 0xC0, (ushort)c.T2);
                    }
                }
                // Whenever P has entries, SP+0xC8 starts at the halfword S5+0x48 plus 15.
                c.V0 = a.ReadU16(c.S5 + 0x48);
                c.V0 = c.V0 + 0xF;
                a.WriteU16(c.SP + 0xC8, (ushort)c.V0);
            }
            // A0 is SP+0x90 times the halfword S5+0x48. SP+0xC0 is then capped at SP+0x88, and
            // SP+0xC8 at the low half of A0, both by signed halfword compares.
            c.T2 = a.ReadU16(c.SP + 0x88);
            c.A2 = a.ReadU16(c.S5 + 0x48);
            c.V0 = c.T2 << 16;
            c.T2 = a.ReadU16(c.SP + 0x90);
            long product3 = (long)(int) c.T2 * (long)(int) c.A2;
            c.LO = (uint) product3;
            c.HI = (uint)(product3 >> 32);
            c.T3 = a.ReadU16(c.SP + 0xC0);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if(c.V0 != 0) {
                c.T3 = a.ReadU16(c.SP + 0x88);
                a.WriteU16(c.SP + 0xC0, (ushort)c.T3);
            }
            c.T2 = a.ReadU16(c.SP + 0xC8);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int) c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int) c.V0 < (int) c.V1 ? 1 : 0);
            if(c.V0 == 0) {
                c.V1 = c.A2 << 16;
            } else {
                c.V1 = c.A2 << 16;
                a.WriteU16(c.SP + 0xC8, (ushort)c.A0);
            }
            // S6 is the ceiling of SP+0xC8 divided by h, where h is the signed halfword S5+0x48:
            // (SP+0xC8 - 1 + h) / h. For example, 25 and 10 give 34/10 = 3. If h is zero, the
            // divide is skipped and S6 takes whatever LO already held.
            c.T3 = a.ReadU16(c.SP + 0xC8);
            c.V1 = (uint)((int) c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int) c.V0 >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if(c.V1 != 0) {
                if(c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int) c.V0 / (int) c.V1);
                    c.HI = (uint)((int) c.V0 % (int) c.V1);
                }
            }
            c.V0 = c.LO;
            // S5+0x5A is rewritten only when bit 0 of S5+0x44 is set, each time as the low half of
            // A0 shifted left 12 and divided by a scale. When S5+0x5A is non-zero, the scale is
            // (S5+0x5A * 15) >> 6; for example, 64 gives 960 >> 6 = 15.
            c.V1 = a.ReadU16(c.S5 + 0x44);
            c.V1 = c.V1 & 1;
            if(c.V1 == 0) {
                c.S6 = c.V0;
            } else {
                c.S6 = c.V0;
                c.A0 = (uint)(short) a.ReadU16(c.S5 + 0x5A);
                if(c.A0 == 0) {
                    c.V1 = c.A1 << 12;
                } else {
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int) c.V0 >> 6);
                    if(c.V0 != 0) {
                        if(c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int) c.V1 / (int) c.V0);
                            c.HI = (uint)((int) c.V1 % (int) c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    a.WriteU16(c.S5 + 0x5A, (ushort)c.V1);
                    goto L2a;
                }
                // When S5+0x5A is zero, the scale comes from the sum at SP+0x80: times 5, then
                // times 75, shifted right 10, then times 60 (16x - x, shifted left 2). Example:
                // SP+0x80 = 1024 gives 75 and a scale of 4500.
                c.T2 = a.ReadU16(c.SP + 0x80);
                c.A1 = c.A1 << 12;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int) c.V0 >> 16);
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int) c.V1 >> 10);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                if(c.V0 != 0) {
                    if(c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int) c.A1 / (int) c.V0);
                        c.HI = (uint)((int) c.A1 % (int) c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16(c.S5 + 0x5A, (ushort)c.A1);
            }
            L2a:
            c.T2 = a.ReadU16(c.SP + 0xB8);
            c.T3 = a.ReadU16(c.SP + 0xB0);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int) c.V1 >> 16);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.S4 = c.V0 << 3;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int) c.V0 >> 16);
            c.V1 = c.V0 << 1;
            c.V0 = c.V0 << 4;
            c.V0 = c.V0 - c.V1;
            c.S3 = c.V0 << 2;
            c.V1 = c.S3 + 0xC4;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int) c.V0 >> 16);
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = a.ReadU16(c.SP + 0xA8);
            c.T3 = a.ReadU32(c.SP + 0x60);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int) c.V0 >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            // The tail is 0x40 bytes when P has no entries, and otherwise 0x50 plus 12 per entry.
            // These match the two areas set up at +0x30 and +0x34 further down.
            c.A0 = a.ReadU32(c.T3 + 4);
            if((int) c.A0 <= 0) {
                c.S1 = c.V1 + 0x40;
            } else {
                c.S1 = c.V1 + 0x40;
                c.V1 = c.V1 + 0x50;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            // func_800A403C receives the total size in A0 and zero in A1. Its result is the block
            // base, which is saved in GP+0x610 and read back from there after each later call.
            c.A0 = c.S1;
            c.A1 = 0;
            // RA is loaded before each call with the address just past it, the return address a
            // MIPS jal would leave.
            c.RA = 0x800605B0;
            func_800A403C(c, m);
            c.A0 = c.V0;
            // func_800234C4 is called with the block, S5 and 0xC4, the header length that the
            // first section starts after.
            c.A1 = c.S5;
            a.WriteU32(c.GP + 0x610, c.A0);
            c.A2 = 0xC4;
            c.RA = 0x800605C4;
            func_800234C4(c, m);
            // The section pointers follow the same order as the size sum. Records start at
            // base+0xC4 (+0x20), then come the 56-byte-per-unit area (+0x2C), the slot table of S6
            // + 3 words (+0x24), the area of SP+0xA8 + 1 words (+0x28), and the tail (+0x18).
            // Changing one size term without its matching offset here would make the sections
            // overlap.
            c.A1 = 0;
            c.A2 = 2;
            c.V0 = c.S2 << ((int) c.A2 & 31);
            c.T0 = a.ReadU32(c.GP + 0x610);
            c.V0 = c.V0 + 0xC;
            c.V1 = c.T0 + 0xC4;
            a.WriteU32(c.T0 + 0x20, c.V1);
            c.V1 = c.V1 + c.S4;
            a.WriteU32(c.T0 + 0x2C, c.V1);
            c.V1 = c.V1 + c.S3;
            a.WriteU32(c.T0 + 0x24, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int) c.A2 & 31);
            c.V0 = c.V0 + 4;
            a.WriteU32(c.T0 + 0x28, c.V1);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.T0 + 0x18, c.V1);
            // Halfwords +0x54 and +0x56 take SP+0xC0 and SP+0xC8. func_8009EFC4 is then called on
            // block+0x50 with A1 = 0, A2 = 2 and A3 = 0, and its result is kept in block+0x1C.
            c.T2 = a.ReadU16(c.SP + 0xC0);
            c.A3 = c.A1;
            a.WriteU16(c.T0 + 0x54, (ushort)c.T2);
            c.T3 = a.ReadU16(c.SP + 0xC8);
            c.A0 = c.T0 + 0x50;
            a.WriteU16(c.T0 + 0x56, (ushort)c.T3);
            c.RA = 0x80060624;
            func_8009EFC4(c, m);
            c.A1 = a.ReadU32(c.GP + 0x610);
            c.A0 = a.ReadU16(c.A1 + 0x56);
            a.WriteU32(c.A1 + 0x1C, c.V0);
            // +0x56 then grows by 4 plus the halfwords S5+0x68 and S5+0x6A. It grows by another
            // 0x28 when block+8 holds the address 0x800E0000 - 0x5BE4.
            c.A0 = c.A0 + 4;
            a.WriteU16(c.A1 + 0x56, (ushort)c.A0);
            c.V0 = a.ReadU16(c.S5 + 0x68);
            c.V1 = a.ReadU16(c.S5 + 0x6A);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000;
            c.V1 = a.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 0x5BE4;
            if(c.V1 != c.V0) {
                a.WriteU16(c.A1 + 0x56, (ushort)c.A0);
            } else {
                a.WriteU16(c.A1 + 0x56, (ushort)c.A0);
                c.V0 = c.A0 + 0x28;
                a.WriteU16(c.A1 + 0x56, (ushort)c.V0);
            }
            // +0x50 becomes 0x100 minus half of SP+0xC0 (an arithmetic shift right by 17 after
            // shifting left 16); for example, 200 gives 156. +0x52 is 0x78 minus half of +0x56
            // when the word SP+0xD8 is non-zero. When it is zero, +0x52 is 0xD0 minus the full,
            // unhalved +0x56.
            c.V0 = 0x100;
            c.T2 = a.ReadU16(c.SP + 0xC0);
            c.A0 = a.ReadU32(c.GP + 0x610);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int) c.V1 >> 17);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 0x50, (ushort)c.V0);
            c.T3 = a.ReadU32(c.SP + 0xD8);
            if(c.T3 != 0) {
                c.V0 = 0x78;
            } else {
                c.V0 = 0x78;
                c.V1 = a.ReadU16(c.A0 + 0x56);
                c.V0 = 0xD0;
                goto L31;
            }
            c.V1 = a.ReadU16(c.A0 + 0x56);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int) c.V1 >> 17);
            L31:
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 0x52, (ushort)c.V0);
            c.T2 = a.ReadU32(c.SP + 0x60);
            c.V0 = a.ReadU32(c.T2 + 4);
            // With P entries present, P+12 receives SP+0xC0 / P+8, and each entry's records get
            // their +4 and +8 positions.
            if((int) c.V0 > 0) {
                c.T3 = a.ReadU16(c.SP + 0xC0);
                c.V0 = a.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int) c.V1 >> 16);
                if(c.V0 != 0) {
                    if(c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int) c.A0 / (int) c.V0);
                        c.HI = (uint)((int) c.A0 % (int) c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = a.ReadU32(c.T2 + 4);
                c.S3 = 0;
                if((int) c.V1 <= 0) {
                    a.WriteU32(c.T2 + 12, c.V0);
                } else {
                    a.WriteU32(c.T2 + 12, c.V0);
                    // A3 starts at the +8 count field of the first entry. After the backward pass,
                    // SP+0x5C sits 12 bytes below SP+0x58, so adding 8 and then 12 lands exactly
                    // on that field. Each pass then steps 12 bytes forward.
                    c.T2 = a.ReadU32(c.SP + 0x5C);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 0xC;
                    c.T3 = a.ReadU32(c.SP + 0x60);
                    while(true) {
                        Interrupts.Poll(c, m);
                        // An entry's span is its count times P+8, cut to a signed halfword.
                        // SP+0x88 becomes half of the room SP+0xC0 has left after that span, or 0
                        // when the span is wider. Example: SP+0xC0 = 100, count 3 and P+8 = 16
                        // give (100 - 48) >> 1 = 26.
                        c.V1 = (uint)(short) a.ReadU16(c.A3);
                        c.V0 = a.ReadU32(c.T3 + 8);
                        long product4 = (long)(int) c.V1 * (long)(int) c.V0;
                        c.LO = (uint) product4;
                        c.HI = (uint)(product4 >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int) c.V0 >> 16);
                        c.V0 = (uint)((int) c.T1 < (int) c.V1 ? 1 : 0);
                        if(c.V0 != 0) {
                            c.V0 = c.T1 - c.V1;
                        } else {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                            goto L38;
                        }
                        c.V0 = 0;
                        L38:
                        a.WriteU16(c.SP + 0x88, (ushort)c.V0);
                        c.V0 = (uint)(short) a.ReadU16(c.A3);
                        c.V1 = (uint)(short) a.ReadU16(c.A3 + 2);
                        c.T3 = a.ReadU32(c.SP + 0x54);
                        c.A1 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if((int) c.A1 < 0) {
                            a.WriteU32(c.SP + 0x4C, c.V0);
                        } else {
                            // The entry's records are walked from last to first, with A1 as the
                            // index and A2 = 24 * A1 as the offset. Each record gets the entry
                            // number S3 in byte +0xB. Both +4 and +8 get A1 * P+8, plus half of
                            // (P+8 minus the object's byte +2), plus the offset from SP+0x88.
                            // Example: P+8 = 16, byte 10, A1 = 2 and offset 26 give 32 + 3 + 26 =
                            // 61.
                            a.WriteU32(c.SP + 0x4C, c.V0);
                            c.T2 = a.ReadU16(c.SP + 0x88);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int) c.V0 >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            while(true) {
                                Interrupts.Poll(c, m);
                                c.T3 = a.ReadU32(c.SP + 0x60);
                                c.A0 = a.ReadU32(c.T3 + 8);
                                long product5 = (long)(int) c.A1 * (long)(int) c.A0;
                                c.LO = (uint) product5;
                                c.HI = (uint)(product5 >> 32);
                                c.T2 = c.LO;
                                c.V1 = a.ReadU32(c.SP + 0x4C);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = a.ReadU32(c.V1 + 0x10);
                                c.A2 = c.A2 - 0x18;
                                c.V0 = a.ReadU8(c.V0 + 2);
                                c.A1 = c.A1 - 1;
                                a.WriteU8(c.V1 + 0xB, (byte)c.S3);
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int) c.A0 >> 1);
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                a.WriteU16(c.V1 + 4, (ushort)c.S1);
                                if((int) c.A1 < 0) {
                                    break;
                                }
                                a.WriteU16(c.V1 + 8, (ushort)c.S1);
                            }
                            a.WriteU16(c.V1 + 8, (ushort)c.S1);
                        }
                        c.T3 = a.ReadU32(c.SP + 0x60);
                        c.V0 = a.ReadU32(c.T3 + 4);
                        c.S3 = c.S3 + 1;
                        c.V0 = (uint)((int) c.S3 < (int) c.V0 ? 1 : 0);
                        if(c.V0 == 0) {
                            break;
                        }
                        c.A3 = c.A3 + 0xC;
                    }
                    c.A3 = c.A3 + 0xC;
                }
                // The tail is split at +0x40 (pointer at +0x30) and +0x50 (pointer at +0x34).
                // func_800234C4 is called for the first part with P and 16, and for the second
                // with the entry start SP+0x58 and 6 times the entry count.
                c.A3 = a.ReadU32(c.GP + 0x610);
                c.A2 = 0x10;
                c.V1 = a.ReadU32(c.A3 + 0x18);
                c.A1 = a.ReadU32(c.SP + 0x60);
                c.V0 = c.V1 + 0x40;
                a.WriteU32(c.A3 + 0x30, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 0x50;
                a.WriteU32(c.A3 + 0x34, c.V1);
                c.RA = 0x80060824;
                func_800234C4(c, m);
                c.A1 = a.ReadU32(c.SP + 0x58);
                c.T2 = a.ReadU32(c.SP + 0x60);
                c.V0 = a.ReadU32(c.GP + 0x610);
                c.V1 = a.ReadU32(c.T2 + 4);
                c.A0 = a.ReadU32(c.V0 + 0x34);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 1;
                c.RA = 0x80060848;
                func_800234C4(c, m);
            }
            // +0x86 keeps S6, and +0x88 keeps the record count from SP+0xA8.
            c.V1 = a.ReadU32(c.GP + 0x610);
            a.WriteU16(c.V1 + 0x86, (ushort)c.S6);
            c.T3 = a.ReadU16(c.SP + 0xA8);
            c.V0 = 0x800E0000;
            a.WriteU16(c.V1 + 0x88, (ushort)c.T3);
            // Unless SP+0xDC holds the address 0x800E0000 + 0x5228, three bytes it points to are
            // each inverted, doubled and clamped to 0xFF, then written to +0x80..+0x82. Example:
            // 0xC0 inverts to 0x3F and doubles to 0x7E; 0x40 inverts to 0xBF, doubles to 0x17E and
            // clamps to 0xFF.
            c.T2 = a.ReadU32(c.SP + 0xDC);
            c.V0 = c.V0 + 0x5228;
            if(c.T2 == c.V0) {
                c.A0 = c.V1;
            } else {
                c.A0 = c.V1;
                c.V0 = a.ReadU8(c.T2);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 0xFF;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int) c.V0 < 0x100 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 0xFF;
                }
                a.WriteU8(c.A0 + 0x80, (byte)c.V0);
                c.T3 = a.ReadU32(c.SP + 0xDC);
                c.V0 = a.ReadU8(c.T3 + 1);
                c.A0 = a.ReadU32(c.GP + 0x610);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 0xFF;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int) c.V0 < 0x100 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 0xFF;
                }
                a.WriteU8(c.A0 + 0x81, (byte)c.V0);
                c.T2 = a.ReadU32(c.SP + 0xDC);
                c.V0 = a.ReadU8(c.T2 + 2);
                c.A0 = a.ReadU32(c.GP + 0x610);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 0xFF;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int) c.V0 < 0x100 ? 1 : 0);
                if(c.V0 != 0) {
                    c.V0 = c.V1 << 1;
                } else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 0xFF;
                }
                a.WriteU8(c.A0 + 0x82, (byte)c.V0);
            }
            // Fixed header values go in: 0x80 at +0x7C, 6 at +0xB4, the word at GP+0x7D8 at +0x60,
            // and the word at 0x800F192C masked with 0xC0000 at +0x64. S0 walks the slot table at
            // +0x24.
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int) c.V0 >> 16);
            c.A0 = a.ReadU32(c.GP + 0x610);
            c.V1 = a.ReadU32(c.GP + 0x7D8);
            c.V0 = 0x80;
            a.WriteU16(c.A0 + 0x7C, (ushort)c.V0);
            c.V0 = 6;
            a.WriteU32(c.A0 + 0xB4, c.V0);
            c.V0 = 0x800F0000;
            a.WriteU32(c.A0 + 0x60, c.V1);
            c.V1 = 0xC0000;
            c.V0 = a.ReadU32(c.V0 + 0x192C);
            c.S0 = a.ReadU32(c.A0 + 0x24);
            c.V0 = c.V0 & c.V1;
            if((int) c.S3 < 0) {
                a.WriteU32(c.A0 + 0x64, c.V0);
            } else {
                a.WriteU32(c.A0 + 0x64, c.V0);
                c.A0 = 0;
                // This loop runs S6 + 1 times, with S3 counting from S6 down through 0. Each pass
                // calls func_800A6758 with A0 = 0, A1 = 0x800D0000 - 0x1B10, A2 = block+0x1C and
                // A3 = signed SP+0x98. The stack arguments are 0, 0, signed +0x54 and signed
                // S5+0x48. The result fills the next slot, its halfword +0x16 is cleared, and
                // func_800A78C0 is called on it with (0, 1) and then with (1, 1).
                while(true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000;
                    c.V1 = a.ReadU32(c.GP + 0x610);
                    c.T3 = a.ReadU16(c.SP + 0x98);
                    c.A1 = c.A1 - 0x1B10;
                    a.WriteU32(c.SP + 0x10, 0);
                    a.WriteU32(c.SP + 0x14, 0);
                    c.V0 = (uint)(short) a.ReadU16(c.V1 + 0x54);
                    c.S3 = c.S3 - 1;
                    a.WriteU32(c.SP + 0x18, c.V0);
                    c.V0 = (uint)(short) a.ReadU16(c.S5 + 0x48);
                    c.A3 = c.T3 << 16;
                    a.WriteU32(c.SP + 0x1C, c.V0);
                    c.A2 = a.ReadU32(c.V1 + 0x1C);
                    c.A3 = (uint)((int) c.A3 >> 16);
                    c.RA = 0x80060978;
                    func_800A6758(c, m);
                    c.A1 = 0;
                    a.WriteU32(c.S0, c.V0);
                    a.WriteU16(c.V0 + 0x16, (ushort)0);
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = 1;
                    c.RA = 0x80060990;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A2 = c.A1;
                    c.A0 = a.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = 0x800609A4;
                    func_800A78C0(c, m);
                    if((int) c.S3 < 0) {
                        break;
                    }
                    c.A0 = 0;
                }
                c.A0 = 0;
            }
            // Two more candidates come from the halfwords SP+0x22 and SP+0x20, paired with S5+0x6A
            // and S5+0x68 (read as S2+0x68, with S2 stepping back from S5+2). +0x78 starts at S6 +
            // 1 and counts each slot filled, so it reaches at most S6 + 3, the table's capacity.
            c.S3 = 1;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 0x22;
            c.V1 = a.ReadU32(c.GP + 0x610);
            c.V0 = c.S6 + c.S3;
            a.WriteU16(c.V1 + 0x78, (ushort)c.V0);
            while(true) {
                Interrupts.Poll(c, m);
                // A zero halfword adds nothing and uses no slot. Otherwise bit 15 selects A1:
                // 0x800D0000 - 0x1B04 when set, or 0x800D0000 - 0x1B10 when clear. The low 15 bits
                // go in A3 and A2 comes from GP+0x5E0. The last stack argument is S5+0x48 times
                // the paired S5 halfword, cut to a signed halfword.
                c.V0 = (uint)(short) a.ReadU16(c.S1);
                if(c.V0 == 0) {
                    c.V0 = c.V0 & 0x8000;
                } else {
                    c.V0 = c.V0 & 0x8000;
                    if(c.V0 == 0) {
                        c.V0 = 0x800D0000;
                    } else {
                        c.V0 = 0x800D0000;
                        c.A1 = c.V0 - 0x1B04;
                        goto L60;
                    }
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 0x1B10;
                    L60:
                    c.A3 = a.ReadU16(c.S1);
                    c.V0 = a.ReadU32(c.GP + 0x610);
                    a.WriteU32(c.SP + 0x10, 0);
                    a.WriteU32(c.SP + 0x14, 0);
                    c.V0 = (uint)(short) a.ReadU16(c.V0 + 0x54);
                    a.WriteU32(c.SP + 0x18, c.V0);
                    c.V1 = a.ReadU16(c.S5 + 0x48);
                    c.V0 = a.ReadU16(c.S2 + 0x68);
                    c.A0 = 0;
                    c.A2 = a.ReadU32(c.GP + 0x5E0);
                    c.A3 = c.A3 & 0x7FFF;
                    long product6 = (long)(int) c.V1 * (long)(int) c.V0;
                    c.LO = (uint) product6;
                    c.HI = (uint)(product6 >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int) c.V0 >> 16);
                    a.WriteU32(c.SP + 0x1C, c.V0);
                    c.RA = 0x80060A38;
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.A2 = 1;
                    a.WriteU32(c.S0, c.A0);
                    c.RA = 0x80060A4C;
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 0x80060A5C;
                    func_800A78C0(c, m);
                    c.V1 = a.ReadU32(c.GP + 0x610);
                    c.V0 = a.ReadU16(c.V1 + 0x78);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1;
                    a.WriteU16(c.V1 + 0x78, (ushort)c.V0);
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if((int) c.S3 < 0) {
                    break;
                }
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // Places each record from the base SP+0x54 onward, SP+0xB8 records in all. That count
            // includes the end marker, which is skipped because its flag bit 0 is clear. S4 walks
            // the 56-byte-per-unit area at +0x2C, and SP+0xE4 holds half of SP+0xC0.
            c.T3 = a.ReadU16(c.SP + 0xB8);
            c.V1 = a.ReadU32(c.GP + 0x610);
            c.T2 = a.ReadU32(c.SP + 0x54);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int) c.V0 >> 16);
            a.WriteU32(c.SP + 0x4C, c.T2);
            c.S4 = a.ReadU32(c.V1 + 0x2C);
            if((int) c.S3 <= 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                c.T3 = a.ReadU16(c.SP + 0xC0);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int) c.V0 >> 17);
                a.WriteU32(c.SP + 0xE4, c.V0);
                c.FP = 1;
                c.S7 = 0xE1000000;
                c.S7 = c.S7 | 0x200;
                while(true) {
                    Interrupts.Poll(c, m);
                    c.S1 = a.ReadU32(c.SP + 0x4C);
                    c.V0 = a.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    // For a record with flag bit 0 set, +0xC points at its two 28-byte items. +6
                    // becomes the halfword S5+0x4A minus half of the object's byte +3, where the
                    // object pointer is at +0x10.
                    if(c.V0 != 0) {
                        c.V0 = a.ReadU32(c.S1 + 0x10);
                        c.V1 = a.ReadU16(c.S5 + 0x4A);
                        c.A0 = a.ReadU16(c.S1 + 2);
                        c.V0 = a.ReadU8(c.V0 + 3);
                        a.WriteU32(c.S1 + 0xC, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // The horizontal position +4 is set by the flag bits. With bit 1 set, it
                        // becomes SP+0xE4 minus half the object's byte +2. With bit 2 set (checked
                        // only when bit 1 is clear), it becomes SP+0xC0 minus that byte. With
                        // neither, half of (byte +2 mod 10) is added to the existing +4. S6 is
                        // zero here, so adding it changes nothing.
                        c.V0 = c.A0 & 2;
                        if(c.V0 == 0) {
                            a.WriteU16(c.S1 + 0x6, (ushort)c.V1);
                            c.V0 = c.A0 & 4;
                            if(c.V0 == 0) {
                                c.V0 = a.ReadU32(c.S1 + 0x10);
                                c.V1 = a.ReadU8(c.V0 + 2);
                                // Multiplying by 0xCCCCCCCD and taking HI >> 3 gives byte / 10,
                                // and the next lines subtract 10 times that to leave the
                                // remainder. Example: 37 gives 3, 37 - 30 = 7, and 7 >> 1 = 3 is
                                // added to +4.
                                c.V0 = 0xCCCC0000;
                                c.V0 = c.V0 | 0xCCCD;
                                // MULTU
                                ulong unsignedProduct = (ulong) c.V1 * (ulong) c.V0;
                                c.LO = (uint) unsignedProduct;
                                c.HI = (uint)(unsignedProduct >> 32);
                                c.T2 = c.HI;
                                c.A0 = c.T2 >> 3;
                                c.V0 = c.A0 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.V0 = c.V0 << 1;
                                c.V1 = c.V1 - c.V0;
                                c.V1 = c.V1 & 0xFF;
                                c.V0 = a.ReadU16(c.S1 + 0x4);
                                c.V1 = c.V1 >> 1;
                                c.V1 = c.V1 + c.V0;
                                c.V1 = c.S6 + c.V1;
                                a.WriteU16(c.S1 + 0x4, (ushort)c.V1);
                                goto L64;
                            }
                            c.V0 = a.ReadU32(c.S1 + 0x10);
                            c.T3 = a.ReadU16(c.SP + 0xC0);
                            c.V0 = a.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            goto L63;
                        }
                        a.WriteU16(c.S1 + 0x6, (ushort)c.V1);
                        c.V0 = a.ReadU32(c.S1 + 0x10);
                        c.T2 = a.ReadU32(c.SP + 0xE4);
                        c.V0 = a.ReadU8(c.V0 + 2);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        L63:
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16(c.S1 + 0x4, (ushort)c.V0);
                        L64:
                        c.S2 = 0;
                        c.S0 = c.S4 + 0x10;
                        while(true) {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = 4;
                            a.WriteU8(c.S0 - 5, (byte)c.V0);
                            c.V0 = 100;
                            a.WriteU8(c.S0 - 13, (byte)c.FP);
                            a.WriteU32(c.S0 - 12, c.S7);
                            a.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.RA = 0x80060BC8;
                            func_800A4CBC(c, m);
                            c.V0 = a.ReadU8(c.S0 - 1);
                            c.S4 = c.S4 + 0x1C;
                            c.V0 = c.V0 | 2;
                            a.WriteU8(c.S0 - 1, (byte)c.V0);
                            c.V0 = c.S2 + 1;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int) c.V0 >> 16);
                            c.V1 = a.ReadU16(c.S1 + 0x4);
                            c.V0 = (uint)((int) c.V0 < 2 ? 1 : 0);
                            a.WriteU16(c.S0, (ushort)c.V1);
                            if(c.V0 == 0) {
                                break;
                            }
                            c.S0 = c.S0 + 0x1C;
                        }
                        c.S0 = c.S0 + 0x1C;
                        // func_80062178 receives the record and its object pointer once both items
                        // are in place.
                        c.A1 = a.ReadU32(c.S1 + 0x10);
                        c.A0 = c.S1;
                        c.RA = 0x80060C08;
                        func_80062178(c, m);
                    }
                    // The loop stops after SP+0xB8 passes, leaving SP+0x4C one record past the
                    // last one visited.
                    c.V0 = a.ReadU32(c.SP + 0x4C);
                    c.S3 = c.S3 - 1;
                    c.V0 = c.V0 + 0x18;
                    if((int) c.S3 <= 0) {
                        break;
                    }
                    a.WriteU32(c.SP + 0x4C, c.V0);
                }
                a.WriteU32(c.SP + 0x4C, c.V0);
            }
            // func_800234C4 is called with the records section +0x20 as A0, the stack base SP+0x54
            // as A1 and 24 times SP+0xB8 as A2. func_80062040 runs next.
            c.V0 = a.ReadU32(c.GP + 0x610);
            c.A1 = a.ReadU32(c.SP + 0x54);
            c.T3 = a.ReadU16(c.SP + 0xB8);
            c.A0 = a.ReadU32(c.V0 + 0x20);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int) c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44;
            func_800234C4(c, m);
            c.RA = 0x80060C4C;
            func_80062040(c, m);
            // func_80060DB8 takes block+0x50 and the stack area at SP+0x28. The word at
            // block+0x80, which holds the three bytes set above, is stored at 0x800E0000 - 0x5BC0.
            // func_80025BD8 is then called with SP+0x28, 4 and that address minus 8.
            c.S0 = c.SP + 0x28;
            c.A0 = a.ReadU32(c.GP + 0x610);
            c.A1 = c.S0;
            c.A0 = c.A0 + 0x50;
            c.RA = 0x80060C60;
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 0x800E0000;
            c.V0 = a.ReadU32(c.GP + 0x610);
            c.A2 = c.V1 - 0x5BC0;
            c.V0 = a.ReadU32(c.V0 + 0x80);
            c.A2 = c.A2 - 8;
            a.WriteU32(c.V1 - 0x5BC0, c.V0);
            c.RA = 0x80060C84;
            func_80025BD8(c, m);
            // The result of func_80025BD8 goes to +0x3C, and +0x58 becomes that result's halfword
            // +0x1A minus +0x52.
            c.A0 = a.ReadU32(c.GP + 0x610);
            a.WriteU32(c.A0 + 0x3C, c.V0);
            c.V0 = a.ReadU16(c.V0 + 0x1A);
            c.V1 = a.ReadU16(c.A0 + 0x52);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 0x58, (ushort)c.V0);
            // A zero word at S5+8 only clears +0x38. Otherwise func_80062798 and then
            // func_80062A98 run in its place.
            c.V0 = a.ReadU32(c.S5 + 0x8);
            if(c.V0 == 0) {
                a.WriteU32(c.A0 + 0x38, 0);
            } else {
                c.RA = 0x80060CC4;
                func_80062798(c, m);
                c.RA = 0x80060CCC;
                func_80062A98(c, m);
            }
            // After func_800A42B4 runs on S5, the saved registers are reloaded from SP+0xE8
            // through SP+0x10C and the 0x110-byte frame is released.
            c.A0 = c.S5;
            c.RA = 0x80060CD4;
            func_800A42B4(c, m);
            c.RA = a.ReadU32(c.SP + 0x10C);
            c.FP = a.ReadU32(c.SP + 0x108);
            c.S7 = a.ReadU32(c.SP + 0x104);
            c.S6 = a.ReadU32(c.SP + 0x100);
            c.S5 = a.ReadU32(c.SP + 0xFC);
            c.S4 = a.ReadU32(c.SP + 0xF8);
            c.S3 = a.ReadU32(c.SP + 0xF4);
            c.S2 = a.ReadU32(c.SP + 0xF0);
            c.S1 = a.ReadU32(c.SP + 0xEC);
            c.S0 = a.ReadU32(c.SP + 0xE8);
            c.SP = c.SP + 0x110;
        }
    }
}
