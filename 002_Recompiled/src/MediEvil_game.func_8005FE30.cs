/*
 * Lays out rows of 24-byte entries, sizes one block for them and fills it; CPU registers live in
 * `CpuContext` and the working state is kept in stack slots from SP+72 upward. It first finishes
 * the current 12-byte row record and consumes any run of byte-118 markers from the stream pointer
 * at SP+72, calling func_80060D48 and func_80060D04 for each. It then updates running maxima,
 * applies a pending flag to the newest entry and appends a terminator entry. From these values it
 * derives the width, height and row count, and builds one block whose sections are carved from the
 * exact size it passes to func_800A403C. The block is stored at GP+1552, and the function
 * positions every item, creates per-row and per-entry objects and emits two 28-byte records per
 * flagged entry. Unless S4 diverts control to func_8005F7B4 first, it restores the saved registers
 * from its 272-byte frame.
 */
using System.Numerics;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8005FE30(CpuContext c, IMemory m) {
            // Every typed read and write here goes through the concrete `PSMemory`, but each
            // callee still receives the original `m`.
            PSMemory df = (PSMemory)m;
            // The entry cursor at SP+76 steps back one 24-byte entry. The index stored at S7+2
            // below is measured from this adjusted cursor.
            c.V0 = df.ReadU32(c.SP + 76);
            // func_80060D48 receives the address of the stream pointer slot SP+72 rather than the
            // pointer itself. The slot is read again after the call, so the current stream
            // position always comes from memory.
            c.A0 = c.SP + 72;
            c.V0 = c.V0 - 24;
            df.WriteU32(c.SP + 76, c.V0);
            c.RA = 0x8005FE44;  // set RA to fake value so this function returns to trampoline.
            func_80060D48(c, m);
            c.T3 = df.ReadU32(c.SP + 92);
            c.A1 = df.ReadU32(c.SP + 72);
            c.V1 = df.ReadU32(c.SP + 76);
            // The call result becomes the first halfword of the row record that SP+92 points at.
            // The four halfwords ending at S7 are set to 0, 0, FP and 0, and S7+0 then serves as
            // the marker counter bumped inside the loop.
            df.WriteU16(c.T3 + 0, (ushort)(c.V0));
            df.WriteU16(c.S7 - 6, (ushort)(0));
            df.WriteU16(c.S7 - 4, (ushort)(0));
            df.WriteU16(c.S7 - 2, (ushort)(c.FP));
            df.WriteU16(c.S7 + 0, (ushort)(0));
            c.T2 = df.ReadU32(c.SP + 84);
            c.V1 = c.V1 - c.T2;
            // This shift-and-add chain multiplies the byte distance from the entry base SP+84 by
            // 0x55555555. After negation the factor is 0xAAAAAAAB, the inverse of 3 modulo 2^32,
            // and the arithmetic shift by 3 then divides by 8. For a distance that is a multiple
            // of 24 this yields the entry index. Example: a distance of 48 gives 48 × 0xAAAAAAAB ≡
            // 16, and 16 >> 3 = 2.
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
            df.WriteU16(c.S7 + 2, (ushort)(c.V0));
            // The loop runs only while the byte at the stream pointer equals 118. Any other byte
            // skips straight to closing the row, so a row with no marker never calls
            // func_80060D04.
            c.V1 = df.ReadU8(c.A1);
            c.V0 = 118;
            if (c.V1 != c.V0) {
                c.V0 = 0x800E0000;
            }
            else {
                c.V0 = 0x800E0000;
                // S0 is a table base with 20-byte rows. The loop reads byte +5 of row S1 and uses
                // it to index a table of signed halfwords at 0x800E0000-23692.
                c.S0 = c.V0 - 24760;
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = c.SP + 72;
                    // The stream pointer advances past the marker byte before func_80060D48 reads
                    // the next value through the slot.
                    c.V0 = c.A1 + 1;
                    df.WriteU32(c.SP + 72, c.V0);
                    c.RA = 0x8005FEC0;  // set RA to fake value so this function returns to trampoline.
                    func_80060D48(c, m);
                    c.S1 = c.V0;
                    c.A1 = c.SP + 76;
                    c.A2 = 73;
                    // A3 receives the low 16 bits of S6, sign-extended. Example: S6 = 0x0001FFFE
                    // gives A3 = -2.
                    c.A3 = c.S6 << 16;
                    c.A3 = (uint)((int)(c.A3) >> 16);
                    c.T3 = 0x800E0000;
                    c.V0 = df.ReadU32(c.SP + 76);
                    c.T3 = c.T3 - 23692;
                    // The marker's value is kept as a byte at +10 of the entry the cursor points
                    // at, before the cursor slot is handed to func_80060D04.
                    df.WriteU8(c.V0 + 10, (byte)(c.S1));
                    // Shows the table lookup with numbers: S1 = 3 selects row offset 3 × 20 = 60,
                    // and the byte at +65 is then doubled to pick the halfword passed as A0.
                    c.V0 = c.S1 << 2;
                    c.V0 = c.V0 + c.S1;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = df.ReadU8(c.V0 + 5);
                    // SP+176 counts markers across the whole run. Later each counted marker
                    // reserves 56 bytes, enough for the two 28-byte records emitted per flagged
                    // entry.
                    c.T2 = df.ReadU16(c.SP + 176);
                    c.V0 = c.V0 << 1;
                    c.V0 = c.V0 + c.T3;
                    c.S1 = (uint)(int)(short)(df.ReadU16(c.V0 + 0));
                    c.T2 = c.T2 + 1;
                    df.WriteU16(c.SP + 176, (ushort)(c.T2));
                    // FP goes into the stack slot SP+16, the fifth-argument position for
                    // func_80060D04.
                    df.WriteU32(c.SP + 16, c.FP);
                    c.A0 = c.S1;
                    c.RA = 0x8005FF1C;  // set RA to fake value so this function returns to trampoline.
                    func_80060D04(c, m);
                    // The stream pointer is reloaded here because func_80060D48 may have moved it;
                    // the next byte decides whether the loop repeats.
                    c.V0 = df.ReadU16(c.S7 + 0);
                    c.A1 = df.ReadU32(c.SP + 72);
                    c.V0 = c.V0 + 1;
                    df.WriteU16(c.S7 + 0, (ushort)(c.V0));
                    c.V1 = df.ReadU8(c.A1);
                    c.V0 = 118;
                } while (c.V1 == c.V0);
            }
            // S7 and the row pointer at SP+92 both advance by one 12-byte record, so they stay in
            // step for the next row.
            c.S7 = c.S7 + 12;
            c.T3 = df.ReadU32(c.SP + 92);
            c.V1 = df.ReadU32(c.SP + 72);
            c.T3 = c.T3 + 12;
            df.WriteU32(c.SP + 92, c.T3);
            c.T3 = df.ReadU32(c.SP + 96);
            c.T2 = 1;
            df.WriteU32(c.SP + 112, c.T2);
            // The word at +4 of the structure at SP+96 counts finished rows. Every later loop that
            // walks rows uses this count as its bound.
            c.V0 = df.ReadU32(c.T3 + 4);
            c.V1 = c.V1 + 2;
            c.V0 = c.V0 + c.T2;
            df.WriteU32(c.T3 + 4, c.V0);
            df.WriteU32(c.SP + 72, c.V1);
            c.T2 = df.ReadU32(c.SP + 112);
            c.T3 = 1;
            if (c.T2 != c.T3) {
                c.T2 = 1;
                goto CheckNewEntry;
            }
            c.T2 = 1;
            c.T2 = df.ReadU32(c.SP + 116);
            if (c.T2 != c.T3) {
                c.V0 = 64;
            }
            else {
                c.V0 = 64;
                c.V1 = df.ReadU32(c.SP + 72);
                df.WriteU8(c.V1 + 0, (byte)(c.V0));
                goto MarkerDone;
            }
            c.V0 = df.ReadU32(c.SP + 72);
            c.V0 = c.V0 - 2;
            df.WriteU32(c.SP + 72, c.V0);
MarkerDone:
            c.V1 = c.S6 << 16;
            c.T2 = df.ReadU16(c.SP + 136);
            c.T3 = df.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            if (c.V0 == 0) {
                df.WriteU32(c.SP + 100, c.T3);
            }
            else {
                df.WriteU32(c.SP + 100, c.T3);
                df.WriteU16(c.SP + 136, (ushort)(c.S6));
            }
            c.T3 = df.ReadU16(c.SP + 152);
            // SP+152 holds the largest S3 seen so far. That maximum is then added into the running
            // total at SP+128.
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            if (c.V0 != 0) {
                df.WriteU16(c.SP + 152, (ushort)(c.S3));
            }
            c.T2 = df.ReadU16(c.SP + 128);
            c.T3 = df.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            df.WriteU16(c.SP + 128, (ushort)(c.T2));
            c.T2 = df.ReadU16(c.SP + 144);
            // FP counts rows, and SP+144 keeps its signed 16-bit maximum. Example: FP rising from
            // 2 to 3 raises SP+144 to at least 3.
            c.FP = c.FP + 1;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = (uint)(((int)(c.V0) < (int)(c.FP)) ? 1 : 0);
            if (c.V0 == 0) {
                c.S6 = 0;
            }
            else {
                c.S6 = 0;
                df.WriteU16(c.SP + 144, (ushort)(c.FP));
            }
            // The per-row accumulators S6 and S3 restart at zero. SP+160 and SP+112 are cleared
            // and SP+80 is set to 1 before the pending-flag scan.
            c.S3 = c.S6;
            c.T3 = 1;
            df.WriteU16(c.SP + 160, (ushort)(0));
            df.WriteU32(c.SP + 80, c.T3);
            df.WriteU32(c.SP + 112, 0);
            goto ScanEntries;
MarkEntry:
            Interrupts.Poll(c, m);
            c.T2 = df.ReadU32(c.SP + 120);
            c.V0 = c.A0 | c.T2;
            df.WriteU16(c.V1 + 2, (ushort)(c.V0));
            goto ClearPending;
CheckNewEntry:
            c.T3 = df.ReadU32(c.SP + 108);
            if (c.T3 == c.T2) {
                c.T3 = df.ReadU16(c.SP + 168);
                c.V0 = df.ReadU32(c.SP + 76);
                c.V1 = df.ReadU32(c.SP + 72);
                df.WriteU32(c.SP + 104, 0);
                df.WriteU32(c.SP + 108, 0);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2;
                df.WriteU16(c.SP + 168, (ushort)(c.T3));
                df.WriteU32(c.SP + 80, c.T2);
                df.WriteU16(c.V0 + 0, (ushort)(c.FP));
                df.WriteU16(c.V0 + 2, (ushort)(0));
                df.WriteU16(c.V0 + 4, (ushort)(0));
                df.WriteU16(c.V0 + 6, (ushort)(0));
                df.WriteU32(c.V0 + 8, c.V1);
                c.T3 = df.ReadU16(c.SP + 160);
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)(c.V1) >> 14);
                c.V1 = c.V1 + c.V0;
                c.V0 = c.V0 + 24;
                df.WriteU32(c.V1 + 12, 0);
                df.WriteU32(c.SP + 76, c.V0);
                df.WriteU16(c.V0 + 2, (ushort)(0));
            }
ScanEntries:
            c.T2 = df.ReadU32(c.SP + 120);
            if (c.T2 == 0) {
                goto CheckAbort;
            }
            // The scan walks backward from the entry just below the cursor. It stops at the first
            // entry whose flag bit 0 is clear, or once the address drops below the base SP+84
            // (unsigned compare). If the cursor sits at the base, no entry is examined.
            c.V1 = df.ReadU32(c.SP + 76);
            c.T3 = df.ReadU32(c.SP + 84);
            c.V1 = c.V1 - 24;
            c.V0 = (uint)((c.V1 < c.T3) ? 1 : 0);
            if (c.V0 == 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = df.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1;
                    if (c.V0 == 0) {
                        goto MarkEntry;
                    }
                    c.T2 = df.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = (uint)((c.V1 < c.T2) ? 1 : 0);
                } while (c.V0 == 0);
            }
ClearPending:
            df.WriteU32(c.SP + 120, 0);
CheckAbort:
            if (c.S4 != 0) {
                func_8005F7B4(c, m);
                return;
            }
            c.A0 = df.ReadU32(c.SP + 76);
            c.T3 = df.ReadU32(c.SP + 84);
            // Uses the same multiply-by-inverse chain as the first step. Here one is added, so
            // SP+184 counts all entries plus the terminator written next. Example: a cursor 72
            // bytes past the base gives 3 + 1 = 4.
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
            df.WriteU16(c.SP + 184, (ushort)(c.V0));
            // The terminator entry has 0xFFFF as its first halfword and zero flags. Because bit 0
            // of its flags is clear, the flagged-entry loop later skips it.
            c.V0 = 0xFFFFFFFF;
            df.WriteU16(c.A0 + 0, (ushort)(c.V0));
            df.WriteU16(c.A0 + 2, (ushort)(0));
            // SP+208 acts as a floor for SP+152. When it is larger it replaces SP+152 and SP+136
            // becomes 13 times it. Example: 10 gives 130.
            c.T2 = df.ReadU16(c.SP + 152);
            c.T3 = df.ReadU16(c.SP + 208);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            if (c.V0 == 0) {
                c.A0 = (uint)((int)(c.V1) >> 16);
            }
            else {
                c.A0 = (uint)((int)(c.V1) >> 16);
                c.T2 = c.T3;
                df.WriteU16(c.SP + 152, (ushort)(c.T2));
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                df.WriteU16(c.SP + 136, (ushort)(c.V0));
            }
            c.T3 = df.ReadU32(c.SP + 96);
            c.V0 = df.ReadU32(c.T3 + 4);
            long mulWidth, mulRound;
            // With no rows counted at SP+96+4, this whole block is skipped, and SP+200 then keeps
            // whatever it held on entry.
            if ((int)(c.V0) <= 0) {
                c.A1 = 0;
            }
            else {
                c.A1 = 0;
                // SP+92 points one record past the last row. The loop walks back to the first row
                // at SP+88, and on both paths SP+92 ends at SP+88 minus 12. The positioning loop
                // further down depends on that value.
                c.V0 = df.ReadU32(c.SP + 92);
                c.T3 = df.ReadU32(c.SP + 88);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12;
                if (c.V0 == c.T3) {
                    df.WriteU32(c.SP + 92, c.T2);
                }
                else {
                    df.WriteU32(c.SP + 92, c.T2);
                    c.A0 = c.T2;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // A1 tracks the largest signed item count, held at +8 of each row record.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(int)(short)(df.ReadU16(c.A0 + 8));
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                        c.V1 = df.ReadU16(c.A0 + 8);
                        if (c.V0 != 0) {
                            c.A1 = c.V1;
                        }
                        c.V0 = (uint)(int)(short)(df.ReadU16(c.A0 + 8));
                        c.V1 = (uint)(int)(short)(df.ReadU16(c.A0 + 10));
                        c.T2 = df.ReadU32(c.SP + 84);
                        // S3 is the last item index of the row, and V1 is the address of the row's
                        // first entry. That address is the base SP+84 plus 24 times the start
                        // index stored at record +10.
                        c.S3 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        if ((int)(c.S3) < 0) {
                            df.WriteU32(c.SP + 76, c.V1);
                        }
                        else {
                            df.WriteU32(c.SP + 76, c.V1);
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            // Walks the row's items from last to first. The width byte at +2 of
                            // the object each entry points to through +16 raises the maximum kept
                            // at SP+96+8.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = df.ReadU32(c.V1 + 16);
                                c.T3 = df.ReadU32(c.SP + 96);
                                c.S1 = df.ReadU8(c.V0 + 2);
                                c.V0 = df.ReadU32(c.T3 + 8);
                                c.V0 = (uint)(((int)(c.V0) < (int)(c.S1)) ? 1 : 0);
                                if (c.V0 != 0) {
                                    df.WriteU32(c.T3 + 8, c.S1);
                                }
                                c.S3 = c.S3 - 1;
                                if ((int)(c.S3) < 0) {
                                    break;
                                }
                                c.V1 = c.V1 - 24;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12;
                        c.T2 = df.ReadU32(c.SP + 92);
                        c.T3 = df.ReadU32(c.SP + 88);
                        c.T2 = c.T2 - 12;
                        if (c.V0 == c.T3) {
                            break;
                        }
                        df.WriteU32(c.SP + 92, c.T2);
                    }
                    df.WriteU32(c.SP + 92, c.T2);
                }
                c.T2 = df.ReadU32(c.SP + 96);
                c.V0 = c.A1 << 16;
                c.A0 = df.ReadU32(c.T2 + 8);
                c.V0 = (uint)((int)(c.V0) >> 16);
                // The product is the widest item times the largest item count, so it is the width
                // of the fullest row if every item took the widest slot.
                mulWidth = (long)(int)(c.A0) * (long)(int)(c.V0);
                c.LO = (uint)(mulWidth);
                c.HI = (uint)(mulWidth >> 32);
                c.T2 = df.ReadU16(c.SP + 136);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                c.S1 = c.LO;
                c.V0 = (uint)(((int)(c.V0) < (int)(c.S1)) ? 1 : 0);
                // When that product exceeds SP+136, it becomes the new SP+136. If it also exceeds
                // SP+192, SP+192 is rounded up to a multiple of the widest item and then made an
                // odd multiple. Example: widest 8 and SP+192 = 30 give (8 + 29) / 8 = 4, then 4 |
                // 1 = 5, then 5 × 8 = 40.
                if (c.V0 == 0) {
                    c.V1 = c.S1 << 16;
                }
                else {
                    c.V1 = c.S1 << 16;
                    c.T3 = df.ReadU16(c.SP + 192);
                    c.V0 = c.T3 << 16;
                    c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
                    if (c.V0 == 0) {
                        df.WriteU16(c.SP + 136, (ushort)(c.S1));
                    }
                    else {
                        df.WriteU16(c.SP + 136, (ushort)(c.S1));
                        c.T2 = df.ReadU32(c.SP + 96);
                        c.V0 = df.ReadU16(c.T2 + 8);
                        c.V1 = c.T3 - 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        if (c.A0 != 0) {
                            // A zero divisor skips the division and leaves LO and HI as they were.
                            // The INT_MIN ÷ -1 case gets fixed results, because C# integer
                            // division would throw there.
                            if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
                                c.LO = 0x80000000;
                                c.HI = 0;
                            }
                            else {
                                c.LO = (uint)((int)(c.V0) / (int)(c.A0));
                                c.HI = (uint)((int)(c.V0) % (int)(c.A0));
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1;
                        mulRound = (long)(int)(c.S1) * (long)(int)(c.A0);
                        c.LO = (uint)(mulRound);
                        c.HI = (uint)(mulRound >> 32);
                        c.T2 = c.LO;
                        df.WriteU16(c.SP + 192, (ushort)(c.T2));
                    }
                }
                // Default height is the value at S5+72 plus 15, and it is lowered below to lines
                // times line height if that is smaller.
                c.V0 = df.ReadU16(c.S5 + 72);
                c.V0 = c.V0 + 15;
                df.WriteU16(c.SP + 200, (ushort)(c.V0));
            }
            c.T2 = df.ReadU16(c.SP + 136);
            c.A2 = df.ReadU16(c.S5 + 72);
            c.V0 = c.T2 << 16;
            c.T2 = df.ReadU16(c.SP + 144);
            // A0 is the maximum row count SP+144 times the halfword at S5+72; only its low 16 bits
            // are used below.
            long mulLines = (long)(int)(c.T2) * (long)(int)(c.A2);
            c.LO = (uint)(mulLines);
            c.HI = (uint)(mulLines >> 32);
            c.T3 = df.ReadU16(c.SP + 192);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            c.A0 = c.LO;
            // SP+192 is reduced to SP+136 whenever SP+136 is smaller, comparing both as signed
            // halfwords.
            if (c.V0 != 0) {
                c.T3 = df.ReadU16(c.SP + 136);
                df.WriteU16(c.SP + 192, (ushort)(c.T3));
            }
            c.T2 = df.ReadU16(c.SP + 200);
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)(c.V0) >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)(((int)(c.V0) < (int)(c.V1)) ? 1 : 0);
            if (c.V0 == 0) {
                c.V1 = c.A2 << 16;
            }
            else {
                c.V1 = c.A2 << 16;
                df.WriteU16(c.SP + 200, (ushort)(c.A0));
            }
            // This is a ceiling division of the height by the line height. Example: height 45 and
            // line height 15 give (44 + 15) / 15 = 3, stored in S6 as the visible row count.
            c.T3 = df.ReadU16(c.SP + 200);
            c.V1 = (uint)((int)(c.V1) >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.V0 - 1;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0) {
                if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
                    c.LO = 0x80000000;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)(c.V0) / (int)(c.V1));
                    c.HI = (uint)((int)(c.V0) % (int)(c.V1));
                }
            }
            c.V0 = c.LO;
            // When bit 0 of S5+68 is set, S5+90 is recomputed. The dividend is the 16-bit
            // lines-times-height value shifted left by 12.
            c.V1 = df.ReadU16(c.S5 + 68);
            c.V1 = c.V1 & 1;
            if (c.V1 == 0) {
                c.S6 = c.V0;
            }
            else {
                c.S6 = c.V0;
                c.A0 = (uint)(int)(short)(df.ReadU16(c.S5 + 90));
                if (c.A0 == 0) {
                    c.V1 = c.A1 << 12;
                }
                else {
                    c.V1 = c.A1 << 12;
                    // A nonzero S5+90 is scaled by 15/64 to form the divisor. Example: 128 gives
                    // 1920 >> 6 = 30, so a dividend of 45 × 4096 yields 6144.
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)(c.V0) >> 6);
                    if (c.V0 != 0) {
                        if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                            c.LO = 0x80000000;
                            c.HI = 0;
                        }
                        else {
                            c.LO = (uint)((int)(c.V1) / (int)(c.V0));
                            c.HI = (uint)((int)(c.V1) % (int)(c.V0));
                        }
                    }
                    c.V1 = c.LO;
                    df.WriteU16(c.S5 + 90, (ushort)(c.V1));
                    goto SizeLayout;
                }
                c.T2 = df.ReadU16(c.SP + 128);
                c.A1 = c.A1 << 12;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)(c.V0) >> 16);
                // With S5+90 zero, the divisor comes from the running total at SP+128: ((x × 75)
                // >> 10) × 60. Example: x = 1024 gives 75 × 60 = 4500.
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int)(c.V1) >> 10);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                if (c.V0 != 0) {
                    if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)(c.A1) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A1) % (int)(c.V0));
                    }
                }
                c.A1 = c.LO;
                df.WriteU16(c.S5 + 90, (ushort)(c.A1));
            }
SizeLayout:
            c.T2 = df.ReadU16(c.SP + 184);
            c.T3 = df.ReadU16(c.SP + 176);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)(c.V1) >> 16);
            // S4 is 24 bytes per entry, terminator included, and S3 is 56 bytes per counted
            // marker. These are the first two variable sections after the fixed 196 bytes.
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
            // Two more sections follow. One is (S6 + 3) words for the object pointers created
            // below; the other is (SP+168 + 1) words.
            c.V0 = c.S2 + 3;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = df.ReadU16(c.SP + 168);
            c.T3 = df.ReadU32(c.SP + 96);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)(c.V0) >> 16);
            c.V0 = c.S0 + 1;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = df.ReadU32(c.T3 + 4);
            // The tail is 64 bytes when there are no rows. Otherwise it is 80 bytes plus 12 per
            // row, space for a 16-byte copy and the row records.
            if ((int)(c.A0) <= 0) {
                c.S1 = c.V1 + 64;
            }
            else {
                c.S1 = c.V1 + 64;
                c.V1 = c.V1 + 80;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            c.A0 = c.S1;
            c.A1 = 0;
            c.RA = 0x800605B0;  // set RA to fake value so this function returns to trampoline.
            // The block base returned by func_800A403C is kept at GP+1552. Later code reads that
            // global again rather than holding the base in a register across calls.
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            df.WriteU32(c.GP + 1552, c.A0);
            c.A2 = 196;
            c.RA = 0x800605C4;  // set RA to fake value so this function returns to trampoline.
            // func_800234C4 receives the block, S5 and 196, which matches the fixed 196-byte head
            // counted in the size.
            func_800234C4(c, m);
            c.A1 = 0;
            c.A2 = 2;
            // The section pointers at +32, +44, +36, +40 and +24 are laid end to end. Their sizes
            // are the same terms that were summed into the block size, so the tail at +24 ends
            // exactly at the block's end.
            c.V0 = c.S2 << ((int)(c.A2) & 31);
            c.T0 = df.ReadU32(c.GP + 1552);
            c.V0 = c.V0 + 12;
            c.V1 = c.T0 + 196;
            df.WriteU32(c.T0 + 32, c.V1);
            c.V1 = c.V1 + c.S4;
            df.WriteU32(c.T0 + 44, c.V1);
            c.V1 = c.V1 + c.S3;
            df.WriteU32(c.T0 + 36, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)(c.A2) & 31);
            c.V0 = c.V0 + 4;
            df.WriteU32(c.T0 + 40, c.V1);
            c.V1 = c.V1 + c.V0;
            df.WriteU32(c.T0 + 24, c.V1);
            // Block +84 receives the width from SP+192 and +86 the height from SP+200, before
            // func_8009EFC4 is called on block+80 with zero A1 and A3 and A2 = 2.
            c.T2 = df.ReadU16(c.SP + 192);
            c.A3 = c.A1;
            df.WriteU16(c.T0 + 84, (ushort)(c.T2));
            c.T3 = df.ReadU16(c.SP + 200);
            c.A0 = c.T0 + 80;
            df.WriteU16(c.T0 + 86, (ushort)(c.T3));
            c.RA = 0x80060624;  // set RA to fake value so this function returns to trampoline.
            func_8009EFC4(c, m);
            c.A1 = df.ReadU32(c.GP + 1552);
            c.A0 = df.ReadU16(c.A1 + 86);
            df.WriteU32(c.A1 + 28, c.V0);
            // The stored height grows by 4, then by the halfwords at S5+104 and S5+106. It grows
            // by 40 more when block+8 holds the fixed address 0x800E0000-23524.
            c.A0 = c.A0 + 4;
            df.WriteU16(c.A1 + 86, (ushort)(c.A0));
            c.V0 = df.ReadU16(c.S5 + 104);
            c.V1 = df.ReadU16(c.S5 + 106);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = 0x800E0000;
            c.V1 = df.ReadU32(c.A1 + 8);
            c.V0 = c.V0 - 23524;
            if (c.V1 != c.V0) {
                df.WriteU16(c.A1 + 86, (ushort)(c.A0));
            }
            else {
                df.WriteU16(c.A1 + 86, (ushort)(c.A0));
                c.V0 = c.A0 + 40;
                df.WriteU16(c.A1 + 86, (ushort)(c.V0));
            }
            // Block +80 is 256 minus half the signed width. Example: width 200 gives 156.
            c.V0 = 256;
            c.T2 = df.ReadU16(c.SP + 192);
            c.A0 = df.ReadU32(c.GP + 1552);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
            c.V0 = c.V0 - c.V1;
            df.WriteU16(c.A0 + 80, (ushort)(c.V0));
            c.T3 = df.ReadU32(c.SP + 216);
            // Block +82 depends on SP+216. When that slot is nonzero the value is 120 minus half
            // the height; when it is zero the value is 208 minus the full height, unshifted.
            if (c.T3 != 0) {
                c.V0 = 120;
            }
            else {
                c.V0 = 120;
                c.V1 = df.ReadU16(c.A0 + 86);
                c.V0 = 208;
                goto SetOriginY;
            }
            c.V1 = df.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)(c.V1) >> 17);
SetOriginY:
            c.V0 = c.V0 - c.V1;
            df.WriteU16(c.A0 + 82, (ushort)(c.V0));
            c.T2 = df.ReadU32(c.SP + 96);
            c.V0 = df.ReadU32(c.T2 + 4);
            if ((int)(c.V0) > 0) {
                c.T3 = df.ReadU16(c.SP + 192);
                // SP+96+12 receives the width divided by the widest item. The same width,
                // sign-extended in T1, is the space each row is centred in.
                c.V0 = df.ReadU32(c.T2 + 8);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)(c.V1) >> 16);
                if (c.V0 != 0) {
                    if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
                        c.LO = 0x80000000;
                        c.HI = 0;
                    }
                    else {
                        c.LO = (uint)((int)(c.A0) / (int)(c.V0));
                        c.HI = (uint)((int)(c.A0) % (int)(c.V0));
                    }
                }
                c.V0 = c.LO;
                c.V1 = df.ReadU32(c.T2 + 4);
                c.S3 = 0;
                if ((int)(c.V1) <= 0) {
                    df.WriteU32(c.T2 + 12, c.V0);
                }
                else {
                    df.WriteU32(c.T2 + 12, c.V0);
                    c.T2 = df.ReadU32(c.SP + 92);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8;
                    c.A3 = c.A3 + 12;
                    c.T3 = df.ReadU32(c.SP + 96);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // A3 starts at the +8 field of the first row record, which follows from
                        // SP+92 having been left at SP+88 minus 12. Each pass moves it to the next
                        // 12-byte record.
                        c.V1 = (uint)(int)(short)(df.ReadU16(c.A3 + 0));
                        c.V0 = df.ReadU32(c.T3 + 8);
                        long mulRow = (long)(int)(c.V1) * (long)(int)(c.V0);
                        c.LO = (uint)(mulRow);
                        c.HI = (uint)(mulRow >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)(c.V0) >> 16);
                        // A row narrower than T1 is offset by half the spare space; otherwise the
                        // offset is 0. The halving is a logical shift. Example: T1 200 and row 150
                        // give 25.
                        c.V0 = (uint)(((int)(c.T1) < (int)(c.V1)) ? 1 : 0);
                        if (c.V0 != 0) {
                            c.V0 = c.T1 - c.V1;
                        }
                        else {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                            goto StoreOffset;
                        }
                        c.V0 = 0;
StoreOffset:
                        df.WriteU16(c.SP + 136, (ushort)(c.V0));
                        c.V0 = (uint)(int)(short)(df.ReadU16(c.A3 + 0));
                        c.V1 = (uint)(int)(short)(df.ReadU16(c.A3 + 2));
                        c.T3 = df.ReadU32(c.SP + 84);
                        // Items are placed from the last index down to 0, and A2 holds index × 24
                        // to address each entry.
                        c.A1 = c.V0 - 1;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)(c.A1) < 0) {
                            df.WriteU32(c.SP + 76, c.V0);
                        }
                        else {
                            df.WriteU32(c.SP + 76, c.V0);
                            c.T2 = df.ReadU16(c.SP + 136);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)(c.V0) >> 16);
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.T3 = df.ReadU32(c.SP + 96);
                                c.A0 = df.ReadU32(c.T3 + 8);
                                // Each item's x is index × slot width, plus half the slot's unused
                                // width, plus the row offset; the position goes to +4 and +8 and
                                // the row number to +11. Example: slot 16, item 10, index 2,
                                // offset 25 give 32 + 3 + 25 = 60.
                                long mulItem = (long)(int)(c.A1) * (long)(int)(c.A0);
                                c.LO = (uint)(mulItem);
                                c.HI = (uint)(mulItem >> 32);
                                c.V1 = df.ReadU32(c.SP + 76);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = df.ReadU32(c.V1 + 16);
                                c.A2 = c.A2 - 24;
                                c.V0 = df.ReadU8(c.V0 + 2);
                                c.A1 = c.A1 - 1;
                                df.WriteU8(c.V1 + 11, (byte)(c.S3));
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)(c.A0) >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                df.WriteU16(c.V1 + 4, (ushort)(c.S1));
                                if ((int)(c.A1) < 0) {
                                    break;
                                }
                                df.WriteU16(c.V1 + 8, (ushort)(c.S1));
                            }
                            df.WriteU16(c.V1 + 8, (ushort)(c.S1));
                        }
                        c.T3 = df.ReadU32(c.SP + 96);
                        c.V0 = df.ReadU32(c.T3 + 4);
                        c.S3 = c.S3 + 1;
                        c.V0 = (uint)(((int)(c.S3) < (int)(c.V0)) ? 1 : 0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.A3 = c.A3 + 12;
                    }
                    c.A3 = c.A3 + 12;
                }
                // The tail pointers +48 and +52 sit 64 and 80 bytes into the tail. func_800234C4
                // then receives (tail+64, SP+96, 16) and (tail+80, SP+88, 12 × row count), filling
                // the space reserved for this case.
                c.A3 = df.ReadU32(c.GP + 1552);
                c.A2 = 16;
                c.V1 = df.ReadU32(c.A3 + 24);
                c.A1 = df.ReadU32(c.SP + 96);
                c.V0 = c.V1 + 64;
                df.WriteU32(c.A3 + 48, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80;
                df.WriteU32(c.A3 + 52, c.V1);
                c.RA = 0x80060824;  // set RA to fake value so this function returns to trampoline.
                func_800234C4(c, m);
                c.A1 = df.ReadU32(c.SP + 88);
                c.T2 = df.ReadU32(c.SP + 96);
                c.V0 = df.ReadU32(c.GP + 1552);
                c.V1 = df.ReadU32(c.T2 + 4);
                c.A0 = df.ReadU32(c.V0 + 52);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = 0x80060848;  // set RA to fake value so this function returns to trampoline.
                func_800234C4(c, m);
            }
            c.V1 = df.ReadU32(c.GP + 1552);
            // Block +134 gets the visible row count S6 and +136 gets SP+168.
            df.WriteU16(c.V1 + 134, (ushort)(c.S6));
            c.T3 = df.ReadU16(c.SP + 168);
            c.V0 = 0x800E0000;
            df.WriteU16(c.V1 + 136, (ushort)(c.T3));
            c.T2 = df.ReadU32(c.SP + 220);
            c.V0 = c.V0 + 21032;
            // Unless SP+220 holds the fixed address 0x800E0000+21032, three bytes at +128 to +130
            // are filled from the bytes it points at. Each byte is inverted, doubled and capped at
            // 255. Example: 200 inverts to 55 and doubles to 110; 50 inverts to 205, and 410 caps
            // to 255.
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            }
            else {
                c.A0 = c.V1;
                c.V0 = df.ReadU8(c.T2 + 0);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 0xFF;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
                if ((c.V0) != 0) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                df.WriteU8(c.A0 + 128, (byte)(c.V0));
                c.T3 = df.ReadU32(c.SP + 220);
                c.V0 = df.ReadU8(c.T3 + 1);
                c.A0 = df.ReadU32(c.GP + 1552);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 0xFF;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
                if ((c.V0) != 0) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                df.WriteU8(c.A0 + 129, (byte)(c.V0));
                c.T2 = df.ReadU32(c.SP + 220);
                c.V0 = df.ReadU8(c.T2 + 2);
                c.A0 = df.ReadU32(c.GP + 1552);
                c.V1 = ~(0 | c.V0);
                c.V0 = c.V1 & 0xFF;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)(((int)(c.V0) < 256) ? 1 : 0);
                if ((c.V0) != 0) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255;
                }
                df.WriteU8(c.A0 + 130, (byte)(c.V0));
            }
            c.V0 = c.S6 << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            c.A0 = df.ReadU32(c.GP + 1552);
            c.V1 = df.ReadU32(c.GP + 2008);
            // Block +124 is set to 128 and +180 to 6. Block +96 copies the word at GP+2008 and
            // +100 takes the word at 0x800F0000+6444 masked with 786432.
            c.V0 = 128;
            df.WriteU16(c.A0 + 124, (ushort)(c.V0));
            c.V0 = 6;
            df.WriteU32(c.A0 + 180, c.V0);
            c.V0 = 0x800F0000;
            df.WriteU32(c.A0 + 96, c.V1);
            c.V1 = 786432;
            c.V0 = df.ReadU32(c.V0 + 6444);
            c.S0 = df.ReadU32(c.A0 + 36);
            c.V0 = c.V0 & c.V1;
            // This loop runs S6 + 1 times, since S3 counts down from S6 and the break comes once
            // it goes negative. A negative S6 skips it.
            if ((int)(c.S3) < 0) {
                df.WriteU32(c.A0 + 100, c.V0);
            }
            else {
                df.WriteU32(c.A0 + 100, c.V0);
                c.A0 = 0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A1 = 0x800D0000;
                    c.V1 = df.ReadU32(c.GP + 1552);
                    c.T3 = df.ReadU16(c.SP + 152);
                    c.A1 = c.A1 - 6928;
                    df.WriteU32(c.SP + 16, 0);
                    df.WriteU32(c.SP + 20, 0);
                    // The stack slots SP+16 to SP+28 carry the extra arguments 0, 0, the block
                    // width at +84 and the line height at S5+72. A2 is block+28 and A3 is SP+152.
                    c.V0 = (uint)(int)(short)(df.ReadU16(c.V1 + 84));
                    c.S3 = c.S3 - 1;
                    df.WriteU32(c.SP + 24, c.V0);
                    c.V0 = (uint)(int)(short)(df.ReadU16(c.S5 + 72));
                    c.A3 = c.T3 << 16;
                    df.WriteU32(c.SP + 28, c.V0);
                    c.A2 = df.ReadU32(c.V1 + 28);
                    c.A3 = (uint)((int)(c.A3) >> 16);
                    c.RA = 0x80060978;  // set RA to fake value so this function returns to trampoline.
                    func_800A6758(c, m);
                    c.A1 = 0;
                    // Each object returned by func_800A6758 is stored in the next slot of the
                    // pointer array at block+36. Its +22 halfword is cleared before two
                    // func_800A78C0 calls with (0, 1) and (1, 1).
                    df.WriteU32(c.S0, c.V0);
                    df.WriteU16(c.V0 + 22, (ushort)(0));
                    c.A0 = df.ReadU32(c.S0);
                    c.A2 = 1;
                    c.RA = 0x80060990;  // set RA to fake value so this function returns to trampoline.
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A2 = c.A1;
                    c.A0 = df.ReadU32(c.S0);
                    c.S0 = c.S0 + 4;
                    c.RA = 0x800609A4;  // set RA to fake value so this function returns to trampoline.
                    func_800A78C0(c, m);
                    if ((int)(c.S3) < 0) {
                        break;
                    }
                    c.A0 = 0;
                }
                c.A0 = 0;
            }
            // Block +120 starts at S6 + 1, the number of pointers stored so far. It is bumped once
            // per extra object, so it always equals the filled slot count.
            c.S3 = 1;
            c.S2 = c.S5 + 2;
            c.S1 = c.SP + 34;
            c.V1 = df.ReadU32(c.GP + 1552);
            c.V0 = c.S6 + c.S3;
            df.WriteU16(c.V1 + 120, (ushort)(c.V0));
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(int)(short)(df.ReadU16(c.S1 + 0));
                // This loop checks SP+34 first, then SP+32. A zero halfword creates nothing and
                // uses no slot, so the array's S6 + 3 slots always suffice.
                if (c.V0 == 0) {
                    c.V0 = c.V0 & 32768;
                }
                else {
                    c.V0 = c.V0 & 32768;
                    if (c.V0 == 0) {
                        c.V0 = 0x800D0000;
                    }
                    else {
                        c.V0 = 0x800D0000;
                        // Bit 15 of the halfword chooses between two fixed addresses for A1,
                        // 0x800D0000-6916 or -6928. Only the low 15 bits are passed in A3.
                        c.A1 = c.V0 - 6916;
                        goto EmitGlyph;
                    }
                    c.V0 = 0x800D0000;
                    c.A1 = c.V0 - 6928;
EmitGlyph:
                    c.A3 = df.ReadU16(c.S1 + 0);
                    c.V0 = df.ReadU32(c.GP + 1552);
                    df.WriteU32(c.SP + 16, 0);
                    df.WriteU32(c.SP + 20, 0);
                    c.V0 = (uint)(int)(short)(df.ReadU16(c.V0 + 84));
                    df.WriteU32(c.SP + 24, c.V0);
                    c.V1 = df.ReadU16(c.S5 + 72);
                    c.V0 = df.ReadU16(c.S2 + 104);
                    // The last stack argument is S5+72 times S5+106 on the first pass and times
                    // S5+104 on the second, since S2 steps from S5+2 to S5+0.
                    long mulGlyph = (long)(int)(c.V1) * (long)(int)(c.V0);
                    c.LO = (uint)(mulGlyph);
                    c.HI = (uint)(mulGlyph >> 32);
                    c.A0 = 0;
                    c.A2 = df.ReadU32(c.GP + 1504);
                    c.A3 = c.A3 & 32767;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)(c.V0) >> 16);
                    df.WriteU32(c.SP + 28, c.V0);
                    c.RA = 0x80060A38;  // set RA to fake value so this function returns to trampoline.
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0;
                    c.A2 = 1;
                    df.WriteU32(c.S0, c.A0);
                    c.RA = 0x80060A4C;  // set RA to fake value so this function returns to trampoline.
                    func_800A78C0(c, m);
                    c.A1 = 1;
                    c.A0 = df.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = 0x80060A5C;  // set RA to fake value so this function returns to trampoline.
                    func_800A78C0(c, m);
                    c.V1 = df.ReadU32(c.GP + 1552);
                    c.V0 = df.ReadU16(c.V1 + 120);
                    c.S0 = c.S0 + 4;
                    c.V0 = c.V0 + 1;
                    df.WriteU16(c.V1 + 120, (ushort)(c.V0));
                }
                c.S2 = c.S2 - 2;
                c.S3 = c.S3 - 1;
                if ((int)(c.S3) < 0) {
                    break;
                }
                c.S1 = c.S1 - 2;
            }
            c.S1 = c.S1 - 2;
            // Walks every entry from the base, terminator included, using SP+76 as the cursor. S4
            // starts at the +44 section and advances 28 bytes per record written.
            c.T3 = df.ReadU16(c.SP + 184);
            c.V1 = df.ReadU32(c.GP + 1552);
            c.T2 = df.ReadU32(c.SP + 84);
            c.V0 = c.T3 << 16;
            c.S3 = (uint)((int)(c.V0) >> 16);
            df.WriteU32(c.SP + 76, c.T2);
            c.S4 = df.ReadU32(c.V1 + 44);
            if ((int)(c.S3) <= 0) {
                c.S6 = 0;
            }
            else {
                c.S6 = 0;
                c.T3 = df.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)(c.V0) >> 17);
                df.WriteU32(c.SP + 228, c.V0);
                c.FP = 1;
                // FP and S7 hold constants stored into each emitted record. S6 is zero in this
                // loop, so the additions of S6 below leave positions unchanged.
                c.S7 = 0xE1000200;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S1 = df.ReadU32(c.SP + 76);
                    c.V0 = df.ReadU16(c.S1 + 2);
                    c.V0 = c.V0 & 1;
                    if (c.V0 != 0) {
                        // A flagged entry keeps its record pointer at +12. Its +6 becomes the
                        // halfword at S5+74 minus half the height byte at +3 of its object.
                        c.V0 = df.ReadU32(c.S1 + 16);
                        c.V1 = df.ReadU16(c.S5 + 74);
                        c.A0 = df.ReadU16(c.S1 + 2);
                        c.V0 = df.ReadU8(c.V0 + 3);
                        df.WriteU32(c.S1 + 12, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // The position at +4 is chosen by flag bits. Bit 1 centres the item on
                        // half the width (SP+228); bit 2 aligns its right edge to the width. With
                        // neither bit, +4 is kept and a small adjustment is added.
                        c.V0 = c.A0 & 2;
                        if (c.V0 == 0) {
                            df.WriteU16(c.S1 + 6, (ushort)(c.V1));
                        }
                        else {
                            df.WriteU16(c.S1 + 6, (ushort)(c.V1));
                            c.V0 = df.ReadU32(c.S1 + 16);
                            c.V0 = df.ReadU8(c.V0 + 2);
                            c.T2 = df.ReadU32(c.SP + 228);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            goto StoreCentered;
                        }
                        c.V0 = c.A0 & 4;
                        if (c.V0 == 0) {
                            goto StoreRemainder;
                        }
                        c.V0 = df.ReadU32(c.S1 + 16);
                        c.T3 = df.ReadU16(c.SP + 192);
                        c.V0 = df.ReadU8(c.V0 + 2);
                        c.V0 = c.T3 - c.V0;
StoreCentered:
                        c.V0 = c.S6 + c.V0;
                        df.WriteU16(c.S1 + 4, (ushort)(c.V0));
                        goto EmitPrims;
StoreRemainder:
                        c.V0 = df.ReadU32(c.S1 + 16);
                        c.V1 = df.ReadU8(c.V0 + 2);
                        c.V0 = 3435921408;
                        c.V0 = c.V0 | 52429;
                        ulong mulDiv10 = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)(mulDiv10);
                        c.HI = (uint)(mulDiv10 >> 32);
                        c.T2 = c.HI;
                        c.A0 = c.T2 >> 3;
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 1;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 & 255;
                        c.V0 = df.ReadU16(c.S1 + 4);
                        c.V1 = c.V1 >> 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.S6 + c.V1;
                        df.WriteU16(c.S1 + 4, (ushort)(c.V1));
EmitPrims:
                        c.S2 = 0;
                        c.S0 = c.S4 + 16;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8;
                            c.V0 = 4;
                            df.WriteU8(c.S0 - 5, (byte)(c.V0));
                            c.V0 = 100;
                            df.WriteU8(c.S0 - 13, (byte)(c.FP));
                            df.WriteU32(c.S0 - 12, c.S7);
                            df.WriteU8(c.S0 - 1, (byte)(c.V0));
                            c.RA = 0x80060BC8;  // set RA to fake value so this function returns to trampoline.
                            func_800A4CBC(c, m);
                            c.V0 = df.ReadU8(c.S0 - 1);
                            c.S4 = c.S4 + 28;
                            c.V0 = c.V0 | 2;
                            df.WriteU8(c.S0 - 1, (byte)(c.V0));
                            c.V0 = c.S2 + 1;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)(c.V0) >> 16);
                            c.V1 = df.ReadU16(c.S1 + 4);
                            c.V0 = (uint)(((int)(c.V0) < 2) ? 1 : 0);
                            df.WriteU16(c.S0, (ushort)(c.V1));
                            if (c.V0 == 0) {
                                break;
                            }
                            c.S0 = c.S0 + 28;
                        }
                        c.S0 = c.S0 + 28;
                        // After its records are written, func_80062178 receives the entry and the
                        // object pointer held at its +16.
                        c.A1 = df.ReadU32(c.S1 + 16);
                        c.A0 = c.S1;
                        c.RA = 0x80060C08;  // set RA to fake value so this function returns to trampoline.
                        func_80062178(c, m);
                    }
                    c.V0 = df.ReadU32(c.SP + 76);
                    // S3 started at the entry count, so exactly that many entries are visited. The
                    // cursor slot is left one entry past the last one.
                    c.S3 = c.S3 - 1;
                    c.V0 = c.V0 + 24;
                    if ((int)(c.S3) <= 0) {
                        break;
                    }
                    df.WriteU32(c.SP + 76, c.V0);
                }
                df.WriteU32(c.SP + 76, c.V0);
            }
            // func_800234C4 receives the +32 section, the entry base and 24 × entry count. That
            // size is the same one reserved for this section.
            c.V0 = df.ReadU32(c.GP + 1552);
            c.A1 = df.ReadU32(c.SP + 84);
            c.T3 = df.ReadU16(c.SP + 184);
            c.A0 = df.ReadU32(c.V0 + 32);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)(c.V0) >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = 0x80060C44;  // set RA to fake value so this function returns to trampoline.
            func_800234C4(c, m);
            c.RA = 0x80060C4C;  // set RA to fake value so this function returns to trampoline.
            func_80062040(c, m);
            c.S0 = c.SP + 40;
            c.A0 = df.ReadU32(c.GP + 1552);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80;
            c.RA = 0x80060C60;  // set RA to fake value so this function returns to trampoline.
            // func_80060DB8 receives block+80 and the stack area at SP+40, which func_80025BD8
            // then receives with 4 and the fixed address minus 8.
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4;
            c.V1 = 0x800E0000;
            c.V0 = df.ReadU32(c.GP + 1552);
            c.A2 = c.V1 - 23488;
            c.V0 = df.ReadU32(c.V0 + 128);
            c.A2 = c.A2 - 8;
            // The word at block+128, which includes the three bytes set above, is stored at
            // 0x800E0000-23488 before func_80025BD8 runs.
            df.WriteU32(c.V1 - 23488, c.V0);
            c.RA = 0x80060C84;  // set RA to fake value so this function returns to trampoline.
            func_80025BD8(c, m);
            c.A0 = df.ReadU32(c.GP + 1552);
            // The result of func_80025BD8 is kept at block+60. Block +88 becomes that result's +26
            // halfword minus the y origin at block+82.
            df.WriteU32(c.A0 + 60, c.V0);
            c.V0 = df.ReadU16(c.V0 + 26);
            c.V1 = df.ReadU16(c.A0 + 82);
            c.V0 = c.V0 - c.V1;
            df.WriteU16(c.A0 + 88, (ushort)(c.V0));
            c.V0 = df.ReadU32(c.S5 + 8);
            // If S5+8 is zero, block+56 is cleared; otherwise func_80062798 and func_80062A98 run
            // in that order.
            if (c.V0 == 0) {
                df.WriteU32(c.A0 + 56, 0);
            }
            else {
                c.RA = 0x80060CC4;  // set RA to fake value so this function returns to trampoline.
                func_80062798(c, m);
                c.RA = 0x80060CCC;  // set RA to fake value so this function returns to trampoline.
                func_80062A98(c, m);
            }
            c.A0 = c.S5;
            c.RA = 0x80060CD4;  // set RA to fake value so this function returns to trampoline.
            func_800A42B4(c, m);
            // The saved registers are reloaded from SP+232 to SP+268 and the 272-byte frame is
            // released; RA is taken from the frame, not from the values set before the calls.
            c.RA = df.ReadU32(c.SP + 268);
            c.FP = df.ReadU32(c.SP + 264);
            c.S7 = df.ReadU32(c.SP + 260);
            c.S6 = df.ReadU32(c.SP + 256);
            c.S5 = df.ReadU32(c.SP + 252);
            c.S4 = df.ReadU32(c.SP + 248);
            c.S3 = df.ReadU32(c.SP + 244);
            c.S2 = df.ReadU32(c.SP + 240);
            c.S1 = df.ReadU32(c.SP + 236);
            c.S0 = df.ReadU32(c.SP + 232);
            c.SP = c.SP + 272;
            return;
        }

    }
}
