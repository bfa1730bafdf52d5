/*
 * Steps a four-state sequence and builds linked tables from a chain of variable-length records.
 * func_8004CD7C reads a state word at offset 4 of the object whose address is stored at offset 16
 * of the block at GP+1392, changes a signed word at offset 76, and moves to the next state when a
 * limit is reached. Before returning it always calls func_80043D80. func_8004CF90 walks a record
 * chain chosen by a global index and fills a 20-byte block at the fixed address minus 5648 with
 * counters and two table pointers. func_8004D3D8 later passes those two pointers to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004CD7C(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.A2 = 528482304U;
// A2 holds the base structure used by every state: its words at 8, 36, 40, 44, 80, 116 and 128 are
// read below, and the word at 128 (A1) owns the offset 76 value that the states adjust.
c.A2 = a.ReadU32(c.A2 + 164);
c.V1 = a.ReadU32(c.GP + 1392);
c.SP = c.SP - 32;
a.WriteU32(c.SP + 20, c.S1);
c.S1 = 1;
a.WriteU32(c.SP + 24, c.RA);
a.WriteU32(c.SP + 16, c.S0);
c.V0 = a.ReadU32(c.A2 + 8);
c.S0 = a.ReadU32(c.V1 + 16);
c.A1 = a.ReadU32(c.A2 + 128);
c.V0 = a.ReadU16(c.V0 + 88);
c.V1 = a.ReadU32(c.S0 + 4);
c.V0 = c.V0 << 16;
// A0 is the sign-extended halfword and V0 is half of it, using an arithmetic shift of 17. States
// 0, 2 and 3 add them, giving 1.5 times the value; for example, 100 yields 100 + 50 = 150.
c.A0 = (uint)(((int)c.V0) >> 16);
c.V0 = (uint)(((int)c.V0) >> 17);
// State 1 counts the value at offset 76 down. Once it is zero or negative, bits 2112 are set in
// the flags at A2+80 and the state becomes 2.
if (c.V1 == c.S1) {
    c.A0 = c.A0 + c.V0;
    c.A0 = a.ReadU32(c.A1 + 76);
    if ((int)c.A0 <= 0) {
        c.V0 = 2148466688U;
        c.V0 = a.ReadU32(c.A2 + 80);
        c.V0 = c.V0 | 2112;
        a.WriteU32(c.A2 + 80, c.V0);
        c.V0 = 2;
        a.WriteU32(c.S0 + 4, c.V0);
    } else {
        c.V0 = 2148466688U;
        c.V1 = a.ReadU32(c.V0 - 5840);
        c.V0 = 4294639616U;
        c.V1 = a.ReadU32(c.V1 + 12);
        // Adding 4294639616 as unsigned subtracts 327680. The word at offset 12 of the structure
        // stored at the fixed address minus 5840 is subtracted as well.
        c.V0 = c.A0 + c.V0;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.A1 + 76, c.V0);
    }
} else {
    c.A0 = c.A0 + c.V0;
    // State 0 arithmetically halves the offset 76 value, moves to state 1, and clears byte 90 of
    // the object at A2+116 and of the object at offset 96 inside it.
    if (c.V1 == 0) {
        c.V0 = 2;
        c.V0 = a.ReadU32(c.A1 + 76);
        c.V0 = (uint)(((int)c.V0) >> 1);
        a.WriteU32(c.A1 + 76, c.V0);
        a.WriteU32(c.S0 + 4, c.S1);
        c.V0 = a.ReadU32(c.A2 + 116);
        a.WriteU8(c.V0 + 90, 0);
        c.V0 = 528482304U;
        c.V0 = a.ReadU32(c.V0 + 164);
        c.V0 = a.ReadU32(c.V0 + 116);
        c.V0 = a.ReadU32(c.V0 + 96);
        a.WriteU8(c.V0 + 90, 0);
    } else {
        c.V0 = 2;
        // State 2 compares the 1.5x value with the word at A2+40 minus the signed halfword at
        // A1+154. While the 1.5x value is smaller, the offset 76 value falls; otherwise the state
        // becomes 3.
        if (c.V1 == c.V0) {
            c.V0 = 3;
            c.V1 = (uint)(short)a.ReadU16(c.A1 + 154);
            c.V0 = a.ReadU32(c.A2 + 40);
            c.V0 = c.V0 - c.V1;
            c.V0 = (uint)((int)(c.A0) < (int)(c.V0) ? 1 : 0);
            if (c.V0 == 0) {
                c.V0 = 2148466688U;
                c.V0 = 3;
                a.WriteU32(c.S0 + 4, c.V0);
            } else {
                c.V0 = 2148466688U;
                c.V1 = a.ReadU32(c.V0 - 5840);
                c.V0 = a.ReadU32(c.A1 + 76);
                c.V1 = a.ReadU32(c.V1 + 12);
                c.V0 = c.V0 - c.V1;
                c.V1 = 4294901760U;
                // Adding 4294901760 subtracts 65536. The result is clamped so it never drops below
                // -1048576; for example, -1040000 minus 65536 gives -1105536, which is stored as
                // -1048576.
                c.V1 = c.V0 + c.V1;
                c.V0 = 4293918720U;
                c.V0 = (uint)((int)(c.V1) < (int)(c.V0) ? 1 : 0);
                if (c.V0 != 0) {
                    c.V1 = 4293918720U;
                }
                a.WriteU32(c.A1 + 76, c.V1);
            }
        } else {
            c.V0 = 3;
            // State 3 calls func_800485EC and advances a 16-bit counter kept in the first halfword
            // of the state object.
            if (c.V1 == c.V0) {
                c.V1 = 2148401152U;
                c.V1 = c.V1 + 4576;
                c.V0 = a.ReadU16(c.S0);
                c.A3 = 1;
                // The low 12 bits of the counter select a 4-byte entry in a fixed table, and the
                // signed halfword at offset 2 of that entry is read. Because the counter rises by
                // 128, successive calls step 32 entries apart.
                c.V0 = c.V0 & 4095;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)a.ReadU16(c.A1 + 154);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 2);
                c.V1 = c.V1 + c.A0;
                c.A1 = c.V0 << 2;
                c.A1 = c.A1 + c.V0;
                // The table value is scaled by 5/1024; for example, 1024 gives (1024 * 5) >> 10 =
                // 5. That amount is subtracted from the signed halfword at A1+154 plus the 1.5x
                // value to form the second argument.
                c.A1 = (uint)(((int)c.A1) >> 10);
                c.A0 = a.ReadU32(c.A2 + 36);
                c.A2 = a.ReadU32(c.A2 + 44);
                c.A1 = c.V1 - c.A1;
                c.RA = 0x8004CF0C;
                func_800485EC(c, m);
                c.V0 = a.ReadU16(c.S0);
                c.V0 = c.V0 + 128;
                a.WriteU16(c.S0, (ushort)c.V0);
                c.V0 = c.V0 << 16;
                c.V0 = (uint)(((int)c.V0) >> 16);
                // The counter is compared as a signed 16-bit value. Starting from 0, it first
                // reaches 12289 or more on the 97th call, at 12416. At that point byte 90 is set
                // to 1 on both objects cleared in state 0, and 1 is written to offset 12 of the
                // GP+1392 block.
                c.V0 = (uint)((int)(c.V0) < (int)(12289) ? 1 : 0);
                if (c.V0 == 0) {
                    c.V0 = 528482304U;
                    c.V0 = a.ReadU32(c.V0 + 164);
                    c.V0 = a.ReadU32(c.V0 + 116);
                    a.WriteU8(c.V0 + 90, (byte)c.S1);
                    c.V0 = 528482304U;
                    c.V0 = a.ReadU32(c.V0 + 164);
                    c.V0 = a.ReadU32(c.V0 + 116);
                    c.V0 = a.ReadU32(c.V0 + 96);
                    a.WriteU8(c.V0 + 90, (byte)c.S1);
                    c.V0 = a.ReadU32(c.GP + 1392);
                    a.WriteU32(c.V0 + 12, c.S1);
                }
            } else {
                c.V1 = 2148401152U;
            }
        }
    }
}
c.RA = 0x8004CF7C;
// func_80043D80 runs in every state, including any state value other than 0 to 3.
func_80043D80(c, m);
c.RA = a.ReadU32(c.SP + 24);
c.S1 = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP = c.SP + 32;
return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004CF90(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = c.SP - 56;
a.WriteU32(c.SP + 32, c.S4);
c.S4 = 0;
a.WriteU32(c.SP + 36, c.S5);
c.S5 = c.S4;
a.WriteU32(c.SP + 16, c.S0);
c.S0 = 2148466688U;
a.WriteU32(c.SP + 44, c.S7);
// S7 points at the 20-byte result block. Its halfwords at 4, 6 and 8 are counters, and its words
// at 12 and 16 receive table pointers.
c.S7 = c.S0 - 5648;
c.A0 = c.S7;
c.A1 = c.S4;
c.A2 = 20;
a.WriteU32(c.SP + 52, c.RA);
a.WriteU32(c.SP + 48, c.FP);
a.WriteU32(c.SP + 40, c.S6);
a.WriteU32(c.SP + 28, c.S3);
a.WriteU32(c.SP + 24, c.S2);
a.WriteU32(c.SP + 20, c.S1);
c.RA = 0x8004CFDC;
func_8002348C(c, m);
c.A0 = 2148466688U;
c.A0 = c.A0 - 9372;
c.A1 = c.S4;
c.A2 = 8;
c.RA = 0x8004CFF0;
func_8002348C(c, m);
c.A0 = 2148401152U;
c.V0 = 2148466688U;
c.V1 = a.ReadU32(c.V0 - 4564);
c.A0 = c.A0 - 22924;
// The shifts compute 100 times the global index: 3, then 24, then 25, then 100. Each table entry
// is therefore 100 bytes, and its word at offset 8 is the start of the record chain.
c.V0 = c.V1 << 1;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 3;
c.V0 = c.V0 + c.V1;
c.V0 = c.V0 << 2;
c.V0 = c.V0 + c.A0;
c.V1 = a.ReadU32(c.V0 + 8);
c.S6 = c.S4;
// With no chain, only a zero start is stored. S4 and S5 stay zero, so nothing is passed to
// func_800A42B4 at the end.
if (c.V1 == 0) {
    a.WriteU32(c.S0 - 5648, c.V1);
} else {
    a.WriteU32(c.S0 - 5648, c.V1);
    c.S3 = c.S4;
    c.S0 = c.S4;
    c.S2 = c.S4;
    c.A0 = 1024;
    c.V0 = a.ReadU8(c.V1 + 3);
    c.A1 = c.S4;
    // Records carry a type halfword at 0, a depth byte at 2, their own size byte at 3 and flags at
    // 4. The header record is skipped by its size, and walking stops at a record of type 1.
    c.S1 = c.V0 + c.V1;
    c.RA = 0x8004D048;
    func_800A403C(c, m);
    // S5 is a 1024-byte slot buffer. Slot n+1 receives the address just past the n-th type 3
    // record, so 1-based indexes stored in records can later be resolved through it.
    c.S5 = c.V0;
    c.A0 = c.S5;
    c.A1 = c.S4;
    c.A2 = 1024;
    c.RA = 0x8004D05C;
    func_8002348C(c, m);
    c.V0 = 1;
    c.V1 = (uint)(short)a.ReadU16(c.S1);
    c.A1 = a.ReadU16(c.S1);
    if (c.V1 == c.V0) {
        c.FP = c.S1;
    } else {
        c.FP = c.S1;
        c.A0 = c.S7;
        do {
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU8(c.S1 + 2);
            if (c.V0 != 0) {
                c.V0 = c.A1 << 16;
                // Records with nonzero depth are counted only before the first type 3 record (S3
                // stays 0 until then). S2 tracks the largest depth seen.
                if (c.S3 == 0) {
                    c.V1 = a.ReadU8(c.S1 + 2);
                    c.V0 = (uint)((int)(c.S2) < (int)(c.V1) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.S2 = c.V1;
                    }
                    // S0 is a skip count. Flag 2 skips the next counted-depth record, and flag 4
                    // skips as many as the word at offset 8 holds. Each counted record gets flag 8
                    // and increments the halfword at offset 6.
                    if (c.S0 == 0) {
                        c.V1 = a.ReadU32(c.S1 + 4);
                        c.V0 = c.V1 & 2;
                        if (c.V0 == 0) {
                            c.V0 = c.V1 & 4;
                            if (c.V0 != 0) {
                                c.S0 = a.ReadU32(c.S1 + 8);
                            }
                        } else {
                            c.V0 = c.V1 & 4;
                            c.S0 = 1;
                        }
                        c.V0 = a.ReadU16(c.A0 + 6);
                        c.V0 = c.V0 + 1;
                        a.WriteU16(c.A0 + 6, (ushort)c.V0);
                        c.V0 = a.ReadU32(c.S1 + 4);
                        c.V0 = c.V0 | 8;
                        a.WriteU32(c.S1 + 4, c.V0);
                    } else {
                        c.S0 = c.S0 - 1;
                    }
                }
            } else {
                c.V0 = c.A1 << 16;
                c.V1 = (uint)(((int)c.V0) >> 16);
                c.V0 = 2;
                // Depth-0 records of type 2 increment the halfword at offset 4. That count later
                // sizes the 12-byte table.
                if (c.V1 == c.V0) {
                    c.V0 = 3;
                    c.V0 = a.ReadU16(c.A0 + 4);
                    c.V0 = c.V0 + 1;
                    a.WriteU16(c.A0 + 4, (ushort)c.V0);
                } else {
                    c.V0 = 3;
                    if (c.V1 == c.V0) {
                        // S6 remembers the first type 3 record, which bounds the second pass. If
                        // none exists, the terminator is used instead.
                        if (c.S6 == 0) {
                            c.S6 = c.S1;
                        }
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 8);
                        c.V1 = a.ReadU8(c.S1 + 3);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S5;
                        c.V1 = c.S1 + c.V1;
                        a.WriteU32(c.V0 + 4, c.V1);
                        c.V0 = a.ReadU16(c.A0 + 8);
                        c.S3 = 1;
                        c.V0 = c.V0 + c.S3;
                        a.WriteU16(c.A0 + 8, (ushort)c.V0);
                    }
                }
            }
            c.V0 = a.ReadU8(c.S1 + 3);
            c.S1 = c.S1 + c.V0;
            c.V0 = 1;
            c.V1 = (uint)(short)a.ReadU16(c.S1);
            c.A1 = a.ReadU16(c.S1);
        } while (c.V1 != c.V0);
    }
    if (c.S6 != 0) {
        c.V0 = 2148466688U;
    } else {
        c.V0 = 2148466688U;
        c.S6 = c.S1;
    }
    c.S3 = c.V0 - 5648;
    c.V0 = (uint)(short)a.ReadU16(c.S3 + 4);
    if (c.V0 != 0) {
        // Three buffers are requested: count4 * 12 bytes for the 12-byte entries, count6 * 24
        // bytes for the 24-byte entries, and (max depth + 1) * 4 bytes (S4) for the latest entry
        // at each depth.
        c.A0 = c.V0 << 1;
        c.A0 = c.A0 + c.V0;
        c.A0 = c.A0 << 2;
        c.A1 = 0;
        c.RA = 0x8004D1BC;
        func_800A403C(c, m);
        c.A1 = 0;
        c.S2 = c.S2 + 1;
        c.V1 = (uint)(short)a.ReadU16(c.S3 + 6);
        c.S1 = c.FP;
        a.WriteU32(c.S3 + 12, c.V0);
        c.A0 = c.V1 << 1;
        c.A0 = c.A0 + c.V1;
        c.A0 = c.A0 << 3;
        c.RA = 0x8004D1E0;
        func_800A403C(c, m);
        c.S0 = c.S2 << 2;
        c.A0 = c.S0;
        c.A1 = 0;
        a.WriteU32(c.S3 + 16, c.V0);
        c.RA = 0x8004D1F4;
        func_800A403C(c, m);
        c.S4 = c.V0;
        c.A0 = c.S4;
        c.A1 = 0;
        c.A2 = c.S0;
        c.RA = 0x8004D208;
        func_8002348C(c, m);
        c.V0 = (uint)(c.S1 < c.S6 ? 1 : 0);
        c.A3 = a.ReadU32(c.S3 + 12);
        c.A0 = a.ReadU32(c.S3 + 16);
        // The second pass walks from the first record up to S6. V1 holds the previous depth,
        // starting at -1; A0 is the current 24-byte entry, A2 is that entry plus 4, and A3 is the
        // current 12-byte entry.
        if (c.V0 == 0) {
            c.V1 = 4294967295U;
        } else {
            c.V1 = 4294967295U;
            c.A2 = c.A0 + 4;
            do {
                Interrupts.Poll(c, m);
                c.A1 = a.ReadU8(c.S1 + 2);
                // Each depth-0 record starts a 12-byte entry whose first two words point to the
                // next 24-byte entry.
                if (c.A1 == 0) {
                    a.WriteU32(c.A3, c.A0);
                    a.WriteU32(c.A3 + 4, c.A0);
                    c.A3 = c.A3 + 12;
                }
                c.V0 = a.ReadU32(c.S1 + 4);
                c.V0 = c.V0 & 8;
                if (c.V0 == 0) {
                    c.V0 = (uint)((int)(c.V1) < (int)(c.A1) ? 1 : 0);
                    c.V1 = (uint)(short)a.ReadU16(c.S1);
                    c.V0 = 99;
                    // For unflagged records of type 99, the index at offset 12 is replaced with
                    // the address from slot S5[index].
                    if (c.V1 == c.V0) {
                        c.V0 = a.ReadU32(c.S1 + 12);
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.S5;
                        c.V0 = a.ReadU32(c.V0);
                        a.WriteU32(c.S1 + 12, c.V0);
                    }
                    c.V0 = a.ReadU8(c.S1 + 3);
                    c.S1 = c.S1 + c.V0;
                } else {
                    c.V0 = (uint)((int)(c.V1) < (int)(c.A1) ? 1 : 0);
                    if (c.V0 != 0) {
                        c.V0 = c.A1 << 2;
                    } else {
                        // When returning to a shallower depth, the slot for the previous depth is
                        // cleared. At equal depth, the previous sibling's word at offset 8 links
                        // to this entry. Going deeper needs neither step.
                        c.V0 = c.A1 << 2;
                        c.V0 = (uint)((int)(c.A1) < (int)(c.V1) ? 1 : 0);
                        if (c.V0 == 0) {
                            c.V0 = c.V1 << 2;
                            c.V0 = c.A1 << 2;
                            c.V0 = c.V0 + c.S4;
                            c.V0 = a.ReadU32(c.V0);
                            a.WriteU32(c.V0 + 8, c.A0);
                        } else {
                            c.V0 = c.V1 << 2;
                            c.V0 = c.V0 + c.S4;
                            a.WriteU32(c.V0, 0);
                        }
                        c.V0 = c.A1 << 2;
                    }
                    c.V1 = c.V0 + c.S4;
                    c.V0 = 1;
                    a.WriteU32(c.V1, c.A0);
                    // Word 0 of the entry points to the latest entry one depth up. Depth-1 entries
                    // get zero instead, and word 8 starts at zero.
                    if (c.A1 != c.V0) {
                        a.WriteU32(c.A2 + 4, 0);
                        c.V0 = a.ReadU32(c.V1 - 4);
                        a.WriteU32(c.A0, c.V0);
                    } else {
                        a.WriteU32(c.A2 + 4, 0);
                        a.WriteU32(c.A0, 0);
                    }
                    c.V0 = a.ReadU32(c.S1 + 4);
                    c.V0 = c.V0 & 6;
                    // Unless flags 2 or 4 are set, a nonzero index at offset 8 is resolved through
                    // the slot buffer, just as for type 99.
                    if (c.V0 != 0) {
                        c.V1 = c.S1;
                    } else {
                        c.V1 = c.S1;
                        c.V0 = a.ReadU32(c.S1 + 8);
                        if (c.V0 == 0) {
                            c.V0 = c.V0 << 2;
                        } else {
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.S5;
                            c.V0 = a.ReadU32(c.V0);
                            a.WriteU32(c.S1 + 8, c.V0);
                            c.V1 = c.S1;
                        }
                    }
                    a.WriteU32(c.A2 + 8, c.S1);
                    a.WriteU32(c.A2 + 12, 0);
                    a.WriteU32(c.A2 + 16, 0);
                    // Following records with flag bit 1 are skipped. If the next record is deeper,
                    // word 4 of the entry points to the following entry as its first child;
                    // otherwise it is zero.
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = a.ReadU8(c.V1 + 3);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = a.ReadU32(c.V1 + 4);
                        c.V0 = c.V0 & 1;
                    } while (c.V0 != 0);
                    c.V0 = a.ReadU8(c.V1 + 2);
                    c.V0 = (uint)((int)(c.A1) < (int)(c.V0) ? 1 : 0);
                    if (c.V0 == 0) {
                        c.V0 = c.A0 + 24;
                        a.WriteU32(c.A2, 0);
                    } else {
                        c.V0 = c.A0 + 24;
                        a.WriteU32(c.A2, c.V0);
                    }
                    c.A2 = c.A2 + 24;
                    c.V0 = a.ReadU8(c.S1 + 3);
                    c.A0 = c.A0 + 24;
                    c.S1 = c.S1 + c.V0;
                }
                c.V0 = (uint)(c.S1 < c.S6 ? 1 : 0);
                c.V1 = c.A1;
            } while (c.V0 != 0);
        }
    }
}
// Only the slot buffer and the per-depth buffer are released here. The two tables stay referenced
// from offsets 12 and 16 of the result block.
if (c.S5 != 0) {
    c.A0 = c.S5;
    c.RA = 0x8004D398;
    func_800A42B4(c, m);
}
if (c.S4 != 0) {
    c.A0 = c.S4;
    c.RA = 0x8004D3A8;
    func_800A42B4(c, m);
}
c.RA = a.ReadU32(c.SP + 52);
c.FP = a.ReadU32(c.SP + 48);
c.S7 = a.ReadU32(c.SP + 44);
c.S6 = a.ReadU32(c.SP + 40);
c.S5 = a.ReadU32(c.SP + 36);
c.S4 = a.ReadU32(c.SP + 32);
c.S3 = a.ReadU32(c.SP + 28);
c.S2 = a.ReadU32(c.SP + 24);
c.S1 = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP = c.SP + 56;
return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8004D3D8(CpuContext c, IMemory m) {
PSMemory a = (PSMemory)m;
c.SP = c.SP - 24;
c.V0 = 2148466688U;
a.WriteU32(c.SP + 16, c.S0);
c.S0 = c.V0 - 5648;
a.WriteU32(c.SP + 20, c.RA);
// The table pointers stored by func_8004CF90 are each passed to func_800A42B4 if nonzero. The
// block fields themselves are left unchanged.
c.A0 = a.ReadU32(c.S0 + 12);
if (c.A0 != 0) {
    c.RA = 0x8004D404;
    func_800A42B4(c, m);
}
c.A0 = a.ReadU32(c.S0 + 16);
if (c.A0 != 0) {
    c.RA = 0x8004D41C;
    func_800A42B4(c, m);
}
c.RA = a.ReadU32(c.SP + 20);
c.S0 = a.ReadU32(c.SP + 16);
c.SP = c.SP + 24;
return;
        }

    }
}
