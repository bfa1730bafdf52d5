/*
 * Finishes one pass over a list of 24-byte records that lives in an existing 272-byte stack frame,
 * which this method reads and then releases without setting it up. It first closes the current row
 * or starts a new group, then marks a pending flag on an earlier record and appends a terminator
 * record. If S4 is nonzero, it hands off to func_8005F7B4 at that point. Otherwise it measures the
 * groups of records (12-byte entries between SP+88 and SP+92) and allocates a block sized from
 * those counts, storing the block pointer at GP+1552. It then carves the block into sub-regions,
 * fills in positions and colours, creates per-row and per-record entries through helper calls, and
 * copies the record array into the block. Last, it reloads the saved registers and pops the frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>JAL: 0x8005F97C</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F97C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Cleared before any branch, so it is zero on every path, including the early hand-off to
        // func_8005F7B4.
        mem.WriteU32(c.S5 + 164, 0u);
        // SP+112 equal to 1 selects the branch that closes the current row; any other value may
        // instead start a new group, when SP+108 is 1.
        c.T2 = mem.ReadU32(c.SP + 112);
        c.T3 = 1u;
        if (c.T2 != c.T3) {
            c.T2 = 1u;
            c.T3 = mem.ReadU32(c.SP + 108);
            // A group start clears both flags (SP+104, SP+108), bumps the group counter at SP+168
            // by one and sets SP+80 to 2.
            if (c.T3 == c.T2) {
                c.T3 = mem.ReadU16(c.SP + 168);
                c.V0 = mem.ReadU32(c.SP + 76);
                c.V1 = mem.ReadU32(c.SP + 72);
                mem.WriteU32(c.SP + 104, 0u);
                mem.WriteU32(c.SP + 108, 0u);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                mem.WriteU16(c.SP + 168, (ushort)(c.T3 & 0xFFFF));
                mem.WriteU32(c.SP + 80, c.T2);
                // Fills the current record's header: FP's low half at +0, zeros at +2, +4 and +6,
                // and at +8 the word read from SP+72.
                mem.WriteU16(c.V0, (ushort)(c.FP & 0xFFFF));
                mem.WriteU16(c.V0 + 2, 0x0);
                mem.WriteU16(c.V0 + 4, 0x0);
                mem.WriteU16(c.V0 + 6, 0x0);
                mem.WriteU32(c.V0 + 8, c.V1);
                c.T3 = mem.ReadU16(c.SP + 160);
                // Shifting left 16 and then arithmetically right 14 gives the signed 16-bit value
                // of SP+160 times 4; for SP+160 = 3, the zero word goes at record+24.
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // Moves to the next 24-byte slot, saves it as the new cursor in SP+76 and clears
                // that slot's flag halfword, so the backward scan below treats it as unflagged.
                c.V0 = c.V0 + 24;
                mem.WriteU32(c.V1 + 12, 0u);
                mem.WriteU32(c.SP + 76, c.V0);
                mem.WriteU16(c.V0 + 2, 0x0);
            }
        } else {
            c.T2 = 1u;
            // T3 still holds 1 from the earlier compare, so this tests whether SP+116 is 1.
            c.T2 = mem.ReadU32(c.SP + 116);
            if (c.T2 != c.T3) {
                c.V0 = 64u;
                c.V0 = mem.ReadU32(c.SP + 72);
                // When SP+116 is not 1, the pointer at SP+72 steps back two bytes; otherwise a
                // byte of 64 is written where it points.
                c.V0 = c.V0 - 2u;
                mem.WriteU32(c.SP + 72, c.V0);
            } else {
                c.V0 = 64u;
                c.V1 = mem.ReadU32(c.SP + 72);
                mem.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
            }
            // Both sides are shifted left 16, so the signed 32-bit compare orders the low halves
            // as signed 16-bit values; SP+136 becomes the larger of itself and S6 (0xFFFF, read as
            // -1, is replaced by S6 = 5).
            c.V1 = c.S6 << 16;
            c.T2 = mem.ReadU16(c.SP + 136);
            c.T3 = mem.ReadU32(c.SP + 72);
            c.V0 = c.T2 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 == 0) {
                mem.WriteU32(c.SP + 100, c.T3);
            } else {
                mem.WriteU32(c.SP + 100, c.T3);
                mem.WriteU16(c.SP + 136, (ushort)(c.S6 & 0xFFFF));
            }
            // The same signed 16-bit maximum is kept for SP+152 against S3.
            c.T3 = mem.ReadU16(c.SP + 152);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
            if (c.V0 != 0) {
                mem.WriteU16(c.SP + 152, (ushort)(c.S3 & 0xFFFF));
            }
            // The running total at SP+128 grows by the updated SP+152, after the maximum has been
            // applied.
            c.T2 = mem.ReadU16(c.SP + 128);
            c.T3 = mem.ReadU16(c.SP + 152);
            c.T2 = c.T2 + c.T3;
            mem.WriteU16(c.SP + 128, (ushort)(c.T2 & 0xFFFF));
            c.T2 = mem.ReadU16(c.SP + 144);
            // FP counts closed rows; SP+144 keeps the largest count seen, compared as a signed
            // 16-bit value.
            c.FP = c.FP + 1u;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0u;
            if (c.V0 == 0) {
                c.S6 = 0;
            } else {
                c.S6 = 0;
                mem.WriteU16(c.SP + 144, (ushort)(c.FP & 0xFFFF));
            }
            // Row state is reset (S6, S3, SP+160), SP+80 becomes 1 and SP+112 is cleared, so a
            // later call will not close the same row twice.
            c.S3 = c.S6;
            c.T3 = 1u;
            mem.WriteU16(c.SP + 160, 0x0);
            mem.WriteU32(c.SP + 80, c.T3);
            mem.WriteU32(c.SP + 112, 0u);
        }
        // A nonzero SP+120 holds flag bits that still have to be applied to a record.
        c.T2 = mem.ReadU32(c.SP + 120);
        if (c.T2 != 0) {
            c.V1 = mem.ReadU32(c.SP + 76);
            c.T3 = mem.ReadU32(c.SP + 84);
            // The scan starts one record before the cursor and walks back in 24-byte steps until
            // it drops below the array base at SP+84; the compare is unsigned.
            c.V1 = c.V1 - 24;
            c.V0 = c.V1 < c.T3 ? 1u : 0u;
            if (c.V0 == 0) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = mem.ReadU16(c.V1 + 2);
                    c.V0 = c.A0 & 1u;
                    // The first record whose flag bit 0 is clear takes the pending bits ORed into
                    // its +2 halfword, and the scan stops there; if no record qualifies, the bits
                    // are dropped.
                    if (c.V0 == 0) {
                        Interrupts.Poll(c, m);
                        c.T2 = mem.ReadU32(c.SP + 120);
                        c.V0 = c.A0 | c.T2;
                        mem.WriteU16(c.V1 + 2, (ushort)(c.V0 & 0xFFFF));
                        break;
                    }
                    c.T2 = mem.ReadU32(c.SP + 84);
                    c.V1 = c.V1 - 24;
                    c.V0 = c.V1 < c.T2 ? 1u : 0u;
                } while (c.V0 == 0);
            }
            // Cleared whether or not a record took the bits.
            mem.WriteU32(c.SP + 120, 0u);
        }
        // Control passes to func_8005F7B4 and this method returns, skipping every step below,
        // including the register reload and frame release at the end.
        if (c.S4 != 0) {
            func_8005F7B4(c, m);
            return;
        }
        c.A0 = mem.ReadU32(c.SP + 76);
        c.T3 = mem.ReadU32(c.SP + 84);
        // Multiplying by 5, then 17, 257 and 65537, and negating gives the byte distance times
        // 0xAAAAAAAB, the inverse of 3 modulo 2^32, so an arithmetic shift right 3 divides a
        // multiple of 24 exactly; a distance of 72 gives 24, then 3, and then 4 after the +1.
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
        // SP+184 holds the record count including the terminator written at the cursor next.
        mem.WriteU16(c.SP + 184, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 0xFFFFFFFFu;
        // The terminator has 0xFFFF at +0 and a zero flag halfword, so the placement loop below
        // skips it.
        mem.WriteU16(c.A0, (ushort)(c.V0 & 0xFFFF));
        mem.WriteU16(c.A0 + 2, 0x0);
        // If SP+208 is larger as a signed 16-bit value, SP+152 takes it and SP+136 becomes 13
        // times it (3x shifted left 2 plus x); SP+208 = 10 gives 130.
        c.T2 = mem.ReadU16(c.SP + 152);
        c.T3 = mem.ReadU16(c.SP + 208);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.A0 = (uint)((int)c.V1 >> 16);
        } else {
            c.A0 = (uint)((int)c.V1 >> 16);
            c.T2 = c.T3;
            mem.WriteU16(c.SP + 152, (ushort)(c.T2 & 0xFFFF));
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            mem.WriteU16(c.SP + 136, (ushort)(c.V0 & 0xFFFF));
        }
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T3 + 4);
        // The word at (SP+96)+4 is a signed group count; zero or less skips the measuring and
        // rounding, and SP+200 then keeps whatever it held.
        if ((int)c.V0 <= 0) {
            c.A1 = 0;
        } else {
            c.A1 = 0;
            c.V0 = mem.ReadU32(c.SP + 92);
            c.T3 = mem.ReadU32(c.SP + 88);
            c.T2 = c.V0;
            c.T2 = c.T2 - 12;
            // Group entries occupy SP+88 up to SP+92 and are visited from last to first; when the
            // two pointers are equal, nothing is visited.
            if (c.V0 == c.T3) {
                mem.WriteU32(c.SP + 92, c.T2);
            } else {
                mem.WriteU32(c.SP + 92, c.T2);
                c.A0 = c.T2;
                // Each 12-byte entry holds a record count at +8 and a first-record index at +10;
                // A1 keeps the largest count, starting at 0.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                    c.V1 = mem.ReadU16(c.A0 + 8);
                    if (c.V0 != 0) {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
                    c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
                    c.T2 = mem.ReadU32(c.SP + 84);
                    // The group's records begin at SP+84 plus 24 times the first index; SP+76 is
                    // left pointing at that first record.
                    c.S3 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    if ((int)c.S3 < 0) {
                        mem.WriteU32(c.SP + 76, c.V1);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V1);
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        // Walks the group's records from last to first; the word at +16 points to
                        // data whose byte at +2 raises the maximum kept at (SP+96)+8, so that word
                        // ends as the largest such byte over all groups.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.S1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = mem.ReadU32(c.T3 + 8);
                            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
                            if (c.V0 != 0) {
                                mem.WriteU32(c.T3 + 8, c.S1);
                            }
                            c.S3 = c.S3 - 1;
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24;
                        }
                        c.V1 = c.V1 - 24;
                    }
                    // The walk ends only when the entry just visited is the one at SP+88, so the
                    // span must be a whole number of 12-byte entries; SP+92 ends 12 bytes below
                    // SP+88, and the forward loop below relies on that.
                    c.V0 = c.A0;
                    c.A0 = c.A0 - 12;
                    c.T2 = mem.ReadU32(c.SP + 92);
                    c.T3 = mem.ReadU32(c.SP + 88);
                    c.T2 = c.T2 - 12;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    mem.WriteU32(c.SP + 92, c.T2);
                }
                mem.WriteU32(c.SP + 92, c.T2);
            }
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = c.A1 << 16;
            c.A0 = mem.ReadU32(c.T2 + 8);
            c.V0 = (uint)((int)c.V0 >> 16);
            // S1 is the largest group count times the largest per-record byte, taken as a signed
            // 32-bit product.
            long widthProduct = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)widthProduct;
            c.HI = (uint)(widthProduct >> 32);
            c.T2 = mem.ReadU16(c.SP + 136);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            // Only when that product exceeds SP+136 does SP+136 take it; if it also exceeds
            // SP+192, SP+192 is rounded up as below.
            c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0u;
            if (c.V0 == 0) {
                c.V1 = c.S1 << 16;
            } else {
                c.V1 = c.S1 << 16;
                c.T3 = mem.ReadU16(c.SP + 192);
                c.V0 = c.T3 << 16;
                c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
                if (c.V0 == 0) {
                    mem.WriteU16(c.SP + 136, (ushort)(c.S1 & 0xFFFF));
                } else {
                    mem.WriteU16(c.SP + 136, (ushort)(c.S1 & 0xFFFF));
                    c.T2 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU16(c.T2 + 8);
                    // Rounds SP+192 up to a multiple of the maximum byte with an odd quotient:
                    // SP+192 = 110 with a maximum of 8 gives (8+109)/8 = 14, ORed to 15, then 120.
                    c.V1 = c.T3 - 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (c.A0 != 0) {
                        if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) {
                            c.LO = 0x80000000u;
                            c.HI = 0;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1;
                    long roundedProduct = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)roundedProduct;
                    c.HI = (uint)(roundedProduct >> 32);
                    c.T2 = c.LO;
                    mem.WriteU16(c.SP + 192, (ushort)(c.T2 & 0xFFFF));
                }
            }
            // SP+200 starts 15 past the halfword at S5+72; this only happens when there are
            // groups.
            c.V0 = mem.ReadU16(c.S5 + 72);
            c.V0 = c.V0 + 15;
            mem.WriteU16(c.SP + 200, (ushort)(c.V0 & 0xFFFF));
        }
        c.T2 = mem.ReadU16(c.SP + 136);
        c.A2 = mem.ReadU16(c.S5 + 72);
        c.V0 = c.T2 << 16;
        c.T2 = mem.ReadU16(c.SP + 144);
        // A0 is SP+144, the largest row count, times the halfword at S5+72.
        long heightProduct = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)heightProduct;
        c.HI = (uint)(heightProduct >> 32);
        c.T3 = mem.ReadU16(c.SP + 192);
        c.V1 = c.T3 << 16;
        // SP+192 is capped at SP+136, both compared as signed 16-bit values.
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        c.A0 = c.LO;
        if (c.V0 != 0) {
            c.T3 = mem.ReadU16(c.SP + 136);
            mem.WriteU16(c.SP + 192, (ushort)(c.T3 & 0xFFFF));
        }
        c.T2 = mem.ReadU16(c.SP + 200);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        // SP+200 is capped at that product, compared in the same way.
        c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0u;
        if (c.V0 == 0) {
            c.V1 = c.A2 << 16;
        } else {
            c.V1 = c.A2 << 16;
            mem.WriteU16(c.SP + 200, (ushort)(c.A0 & 0xFFFF));
        }
        c.T3 = mem.ReadU16(c.SP + 200);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        // Ceiling division of SP+200 by the S5+72 value; 100 with 16 gives 115/16 = 7, and S6
        // takes it.
        c.V0 = c.V0 - 1;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0) {
            if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) {
                c.LO = 0x80000000u;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // When bit 0 of S5+68 is set, S5+90 gets a quotient; when S5+90 is zero, it is derived
        // from SP+128.
        c.V1 = mem.ReadU16(c.S5 + 68);
        c.V1 = c.V1 & 1u;
        if (c.V1 == 0) {
            c.S6 = c.V0;
        } else {
            c.S6 = c.V0;
            c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
            if (c.A0 == 0) {
                c.V1 = c.A1 << 12;
                c.T2 = mem.ReadU16(c.SP + 128);
                c.A1 = c.A1 << 12;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The divisor is 60 times ((75 times SP+128) shifted right 10); SP+128 = 100 gives
                // 7500 >> 10 = 7 and a divisor of 420, and a product of 50 gives (50 << 12) / 420
                // = 487.
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 = c.V1 - c.A0;
                c.V1 = (uint)((int)c.V1 >> 10);
                c.V0 = c.V1 << 4;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                // With a zero divisor, LO keeps the last value it held, and that value is stored.
                if (c.V0 != 0) {
                    if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)(c.A1 & 0xFFFF));
            } else {
                c.V1 = c.A1 << 12;
                // A nonzero S5+90 instead gives a divisor of 15 times its value, shifted right 6,
                // and the same product shifted left 12 is divided by it.
                c.V0 = c.A0 << 4;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0) {
                    if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                mem.WriteU16(c.S5 + 90, (ushort)(c.V1 & 0xFFFF));
            }
        }
        // S4 is 24 times the record count and S3 is 56 times the signed halfword at SP+176 (16x
        // minus 2x, then times 4); both are region sizes inside the new block.
        c.T2 = mem.ReadU16(c.SP + 184);
        c.T3 = mem.ReadU16(c.SP + 176);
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
        // The total is 196 + S4 + S3 + (S6+3)*4 + (SP+168+1)*4 + 64, plus 16 more and 12 per group
        // when the group count is positive; this matches the carving done after allocation.
        c.V1 = c.S3 + 196;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = mem.ReadU16(c.SP + 168);
        c.T3 = mem.ReadU32(c.SP + 96);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = mem.ReadU32(c.T3 + 4);
        if ((int)c.A0 <= 0) {
            c.S1 = c.V1 + 64;
        } else {
            c.S1 = c.V1 + 64;
            c.V1 = c.V1 + 80;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        c.A0 = c.S1;
        c.A1 = 0;
        c.RA = 0x800605B0;
        // The size goes in A0 and zero in A1; the returned pointer is stored at GP+1552 and read
        // back from there after later calls.
        func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        mem.WriteU32(c.GP + 1552, c.A0);
        c.A2 = 196;
        c.RA = 0x800605C4;
        // Called with the new block in A0, S5 in A1 and 196 in A2, which covers the part of the
        // block before its sub-regions.
        func_800234C4(c, m);
        c.A1 = 0;
        c.A2 = 2;
        c.V0 = c.S2 << (int)(c.A2 & 31);
        c.T0 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.V0 + 12;
        c.V1 = c.T0 + 196;
        // Sub-regions follow the first 196 bytes in order: +32 (S4 bytes), +44 (S3 bytes), +36
        // (S6*4+12 bytes), +40 (SP+168*4+4 bytes), then +24 for the rest.
        mem.WriteU32(c.T0 + 32, c.V1);
        c.V1 = c.V1 + c.S4;
        mem.WriteU32(c.T0 + 44, c.V1);
        c.V1 = c.V1 + c.S3;
        mem.WriteU32(c.T0 + 36, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << (int)(c.A2 & 31);
        c.V0 = c.V0 + 4;
        mem.WriteU32(c.T0 + 40, c.V1);
        c.V1 = c.V1 + c.V0;
        mem.WriteU32(c.T0 + 24, c.V1);
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A3 = c.A1;
        // block+84 and block+86 take the width-like SP+192 and the capped SP+200, and block+80 is
        // passed to func_8009EFC4 with A1 and A3 zero; its result goes to block+28.
        mem.WriteU16(c.T0 + 84, (ushort)(c.T2 & 0xFFFF));
        c.T3 = mem.ReadU16(c.SP + 200);
        c.A0 = c.T0 + 80;
        mem.WriteU16(c.T0 + 86, (ushort)(c.T3 & 0xFFFF));
        c.RA = 0x80060624;
        func_8009EFC4(c, m);
        c.A1 = mem.ReadU32(c.GP + 1552);
        c.A0 = mem.ReadU16(c.A1 + 86);
        mem.WriteU32(c.A1 + 28, c.V0);
        // block+86 grows by 4 plus the sum of the S5+104 and S5+106 halfwords, and by 40 more when
        // the word at block+8 equals the fixed address built in V0.
        c.A0 = c.A0 + 4;
        mem.WriteU16(c.A1 + 86, (ushort)(c.A0 & 0xFFFF));
        c.V0 = mem.ReadU16(c.S5 + 104);
        c.V1 = mem.ReadU16(c.S5 + 106);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 0x800E0000u;
        c.V1 = mem.ReadU32(c.A1 + 8);
        c.V0 = c.V0 - 23524;
        if (c.V1 != c.V0) {
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0 & 0xFFFF));
        } else {
            mem.WriteU16(c.A1 + 86, (ushort)(c.A0 & 0xFFFF));
            c.V0 = c.A0 + 40;
            mem.WriteU16(c.A1 + 86, (ushort)(c.V0 & 0xFFFF));
        }
        c.V0 = 256;
        c.T2 = mem.ReadU16(c.SP + 192);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = c.T2 << 16;
        // block+80 is 256 minus half of SP+192 (arithmetic shift 17 of the value shifted left 16).
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 80, (ushort)(c.V0 & 0xFFFF));
        c.T3 = mem.ReadU32(c.SP + 216);
        // With SP+216 nonzero, block+82 is 120 minus half of block+86; otherwise it is 208 minus
        // the full block+86.
        if (c.T3 != 0) {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V0 = 120;
            c.V1 = mem.ReadU16(c.A0 + 86);
            c.V0 = 208;
        }
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 82, (ushort)(c.V0 & 0xFFFF));
        c.T2 = mem.ReadU32(c.SP + 96);
        c.V0 = mem.ReadU32(c.T2 + 4);
        if ((int)c.V0 > 0) {
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = mem.ReadU32(c.T2 + 8);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            // Divides SP+192 by the largest per-record byte and stores the quotient at (SP+96)+12;
            // with a zero divisor, LO is left as it was.
            if (c.V0 != 0) {
                if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) {
                    c.LO = 0x80000000u;
                    c.HI = 0;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.S3 = 0;
            if ((int)c.V1 <= 0) {
                mem.WriteU32(c.T2 + 12, c.V0);
            } else {
                mem.WriteU32(c.T2 + 12, c.V0);
                // A3 starts at the first entry's +8 field (SP+92 ended 12 below SP+88), and the
                // entries are then walked forward in steps of 12.
                c.T2 = mem.ReadU32(c.SP + 92);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8;
                c.A3 = c.A3 + 12;
                c.T3 = mem.ReadU32(c.SP + 96);
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3);
                    c.V0 = mem.ReadU32(c.T3 + 8);
                    // Each group's extent is its count times the largest byte; a group wider than
                    // SP+192 gets offset 0, otherwise it is centred: SP+192 = 120 and an extent of
                    // 80 give (120-80) >> 1 = 20, kept in SP+136.
                    long lineProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)lineProduct;
                    c.HI = (uint)(lineProduct >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0u;
                    if (c.V0 != 0) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    mem.WriteU16(c.SP + 136, (ushort)(c.V0 & 0xFFFF));
                    c.V0 = (uint)(short)mem.ReadU16(c.A3);
                    c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
                    c.T3 = mem.ReadU32(c.SP + 84);
                    c.A1 = c.V0 - 1;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    if ((int)c.A1 < 0) {
                        mem.WriteU32(c.SP + 76, c.V0);
                    } else {
                        mem.WriteU32(c.SP + 76, c.V0);
                        c.T2 = mem.ReadU16(c.SP + 136);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // Records are placed from the group's last to its first; a record gets its
                        // index times the largest byte, plus half the spare space in its cell,
                        // plus the group offset.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T3 = mem.ReadU32(c.SP + 96);
                            c.A0 = mem.ReadU32(c.T3 + 8);
                            long charProduct = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)charProduct;
                            c.HI = (uint)(charProduct >> 32);
                            c.V1 = mem.ReadU32(c.SP + 76);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = mem.ReadU32(c.V1 + 16);
                            c.A2 = c.A2 - 24;
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.A1 = c.A1 - 1;
                            mem.WriteU8(c.V1 + 11, (byte)(c.S3 & 0xFF));
                            c.A0 = c.A0 - c.V0;
                            // With a largest byte of 8, index 2, its own byte 6 and offset 20, the
                            // value is 16 + 1 + 20 = 37; this is written to both +4 and +8, and
                            // the group number goes into the byte at +11.
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            mem.WriteU16(c.V1 + 4, (ushort)(c.S1 & 0xFFFF));
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            mem.WriteU16(c.V1 + 8, (ushort)(c.S1 & 0xFFFF));
                        }
                        // The loop breaks before its own +8 write on the last pass, so this write
                        // covers the first record of the group.
                        mem.WriteU16(c.V1 + 8, (ushort)(c.S1 & 0xFFFF));
                    }
                    c.T3 = mem.ReadU32(c.SP + 96);
                    c.V0 = mem.ReadU32(c.T3 + 4);
                    c.S3 = c.S3 + 1;
                    c.V0 = (int)c.S3 < (int)c.V0 ? 1u : 0u;
                    if (c.V0 == 0) {
                        break;
                    }
                    c.A3 = c.A3 + 12;
                }
                c.A3 = c.A3 + 12;
            }
            // Inside the +24 region, block+48 points 64 bytes in and block+52 points 80 bytes in;
            // 16 bytes come from the SP+96 structure and then 12 per group come from the entries
            // at SP+88.
            c.A3 = mem.ReadU32(c.GP + 1552);
            c.A2 = 16;
            c.V1 = mem.ReadU32(c.A3 + 24);
            c.A1 = mem.ReadU32(c.SP + 96);
            c.V0 = c.V1 + 64;
            mem.WriteU32(c.A3 + 48, c.V0);
            c.A0 = c.V0;
            c.V1 = c.V1 + 80;
            mem.WriteU32(c.A3 + 52, c.V1);
            c.RA = 0x80060824;
            func_800234C4(c, m);
            c.A1 = mem.ReadU32(c.SP + 88);
            c.T2 = mem.ReadU32(c.SP + 96);
            c.V0 = mem.ReadU32(c.GP + 1552);
            c.V1 = mem.ReadU32(c.T2 + 4);
            c.A0 = mem.ReadU32(c.V0 + 52);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 0x80060848;
            func_800234C4(c, m);
        }
        c.V1 = mem.ReadU32(c.GP + 1552);
        // block+134 holds the row count from the ceiling division, and block+136 holds the group
        // counter from SP+168.
        mem.WriteU16(c.V1 + 134, (ushort)(c.S6 & 0xFFFF));
        c.T3 = mem.ReadU16(c.SP + 168);
        c.V0 = 0x800E0000u;
        mem.WriteU16(c.V1 + 136, (ushort)(c.T3 & 0xFFFF));
        c.T2 = mem.ReadU32(c.SP + 220);
        c.V0 = c.V0 + 21032;
        // Unless SP+220 holds the fixed address compared here, each of its first three bytes b
        // becomes 2*(255-b) capped at 255 in block+128..130; b = 200 gives 110, and b = 50 gives
        // 255.
        if (c.T2 == c.V0) {
            c.A0 = c.V1;
        } else {
            c.A0 = c.V1;
            c.V0 = mem.ReadU8(c.T2);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 128, (byte)(c.V0 & 0xFF));
            c.T3 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T3 + 1);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 129, (byte)(c.V0 & 0xFF));
            c.T2 = mem.ReadU32(c.SP + 220);
            c.V0 = mem.ReadU8(c.T2 + 2);
            c.A0 = mem.ReadU32(c.GP + 1552);
            c.V1 = ~(0u | c.V0);
            c.V0 = c.V1 & 255u;
            c.V0 = c.V0 << 1;
            c.V0 = (int)c.V0 < 256 ? 1u : 0u;
            if (c.V0 != 0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = 255;
            }
            mem.WriteU8(c.A0 + 130, (byte)(c.V0 & 0xFF));
        }
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.V1 = mem.ReadU32(c.GP + 2008);
        c.V0 = 128;
        // Fixed values go to block+124 and block+180, the GP+2008 word goes to block+96, and
        // block+100 takes only bits 18 and 19 of the word at the fixed address.
        mem.WriteU16(c.A0 + 124, (ushort)(c.V0 & 0xFFFF));
        c.V0 = 6;
        mem.WriteU32(c.A0 + 180, c.V0);
        c.V0 = 0x800F0000u;
        mem.WriteU32(c.A0 + 96, c.V1);
        c.V1 = 0xC0000u;
        c.V0 = mem.ReadU32(c.V0 + 6444);
        c.S0 = mem.ReadU32(c.A0 + 36);
        c.V0 = c.V0 & c.V1;
        if ((int)c.S3 < 0) {
            mem.WriteU32(c.A0 + 100, c.V0);
        } else {
            mem.WriteU32(c.A0 + 100, c.V0);
            c.A0 = 0;
            // Runs S6+1 times, once per row; each pass calls func_800A6758 with zeros at SP+16 and
            // SP+20, block+84 at SP+24, the S5+72 value at SP+28, block+28 in A2 and SP+152 in A3.
            while (true) {
                Interrupts.Poll(c, m);
                c.A1 = 0x800D0000u;
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.T3 = mem.ReadU16(c.SP + 152);
                c.A1 = c.A1 - 6928;
                mem.WriteU32(c.SP + 16, 0u);
                mem.WriteU32(c.SP + 20, 0u);
                c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
                c.S3 = c.S3 - 1;
                mem.WriteU32(c.SP + 24, c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
                c.A3 = c.T3 << 16;
                mem.WriteU32(c.SP + 28, c.V0);
                c.A2 = mem.ReadU32(c.V1 + 28);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 0x80060978;
                func_800A6758(c, m);
                c.A1 = 0;
                // Each result is stored in the next word of the region at block+36 and passed
                // twice to func_800A78C0, with (0, 1) and then (1, 1).
                mem.WriteU32(c.S0, c.V0);
                mem.WriteU16(c.V0 + 22, 0x0);
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = 1;
                c.RA = 0x80060990;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A2 = c.A1;
                c.A0 = mem.ReadU32(c.S0);
                c.S0 = c.S0 + 4;
                c.RA = 0x800609A4;
                func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                }
                c.A0 = 0;
            }
            c.A0 = 0;
        }
        // block+120 starts at S6+1, the number of entries already written, and counts up for each
        // extra entry added here.
        c.S3 = 1;
        c.S2 = c.S5 + 2;
        c.S1 = c.SP + 34;
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.V0 = c.S6 + c.S3;
        mem.WriteU16(c.V1 + 120, (ushort)(c.V0 & 0xFFFF));
        while (true) {
            Interrupts.Poll(c, m);
            // Reads the halfwords at SP+34 and then SP+32, paired with S5+106 and S5+104; a zero
            // halfword adds nothing, and bit 15 picks which of two fixed addresses goes in A1.
            c.V0 = (uint)(short)mem.ReadU16(c.S1);
            if (c.V0 == 0) {
                c.V0 = c.V0 & 0x8000;
            } else {
                c.V0 = c.V0 & 0x8000;
                if (c.V0 == 0) {
                    c.V0 = 0x800D0000u;
                    c.V0 = 0x800D0000u;
                    c.A1 = c.V0 - 6928;
                } else {
                    c.V0 = 0x800D0000u;
                    c.A1 = c.V0 - 6916;
                }
                c.A3 = mem.ReadU16(c.S1);
                c.V0 = mem.ReadU32(c.GP + 1552);
                mem.WriteU32(c.SP + 16, 0u);
                mem.WriteU32(c.SP + 20, 0u);
                c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
                mem.WriteU32(c.SP + 24, c.V0);
                c.V1 = mem.ReadU16(c.S5 + 72);
                c.V0 = mem.ReadU16(c.S2 + 104);
                // Here SP+28 gets the S5+72 value times the paired halfword, and A3 gets the
                // halfword without bit 15; up to two entries can be added, matching the region
                // size of S6*4+12.
                long rowProduct = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)rowProduct;
                c.HI = (uint)(rowProduct >> 32);
                c.A0 = 0;
                c.A2 = mem.ReadU32(c.GP + 1504);
                c.A3 = c.A3 & 0x7FFF;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                mem.WriteU32(c.SP + 28, c.V0);
                c.RA = 0x80060A38;
                func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0;
                c.A2 = 1;
                mem.WriteU32(c.S0, c.A0);
                c.RA = 0x80060A4C;
                func_800A78C0(c, m);
                c.A1 = 1;
                c.A0 = mem.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 0x80060A5C;
                func_800A78C0(c, m);
                c.V1 = mem.ReadU32(c.GP + 1552);
                c.V0 = mem.ReadU16(c.V1 + 120);
                c.S0 = c.S0 + 4;
                c.V0 = c.V0 + 1;
                mem.WriteU16(c.V1 + 120, (ushort)(c.V0 & 0xFFFF));
            }
            c.S2 = c.S2 - 2;
            c.S3 = c.S3 - 1;
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = c.S1 - 2;
        }
        c.S1 = c.S1 - 2;
        c.T3 = mem.ReadU16(c.SP + 184);
        c.V1 = mem.ReadU32(c.GP + 1552);
        c.T2 = mem.ReadU32(c.SP + 84);
        c.V0 = c.T3 << 16;
        // Walks all SP+184 records from SP+84, including the terminator, with S4 as the write
        // cursor in the +44 region.
        c.S3 = (uint)((int)c.V0 >> 16);
        mem.WriteU32(c.SP + 76, c.T2);
        c.S4 = mem.ReadU32(c.V1 + 44);
        if ((int)c.S3 <= 0) {
            c.S6 = 0;
        } else {
            c.S6 = 0;
            c.T3 = mem.ReadU16(c.SP + 192);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            mem.WriteU32(c.SP + 228, c.V0);
            c.FP = 1;
            c.S7 = 0xE1000000u;
            c.S7 = c.S7 | 0x200;
            while (true) {
                Interrupts.Poll(c, m);
                c.S1 = mem.ReadU32(c.SP + 76);
                c.V0 = mem.ReadU16(c.S1 + 2);
                c.V0 = c.V0 & 1u;
                // Only records with flag bit 0 set are placed; +12 takes the cursor, and +6 is
                // S5+74 minus half of byte +3 of the data at +16.
                if (c.V0 != 0) {
                    c.V0 = mem.ReadU32(c.S1 + 16);
                    c.V1 = mem.ReadU16(c.S5 + 74);
                    c.A0 = mem.ReadU16(c.S1 + 2);
                    c.V0 = mem.ReadU8(c.V0 + 3);
                    mem.WriteU32(c.S1 + 12, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2u;
                    // Horizontal placement: with bit 1, the record is centred on half of SP+192;
                    // with bit 2, it is set against SP+192; otherwise half of (byte +2 mod 10) is
                    // added to +4.
                    if (c.V0 == 0) {
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1 & 0xFFFF));
                        c.V0 = c.A0 & 4u;
                        if (c.V0 == 0) {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.V1 = mem.ReadU8(c.V0 + 2);
                            c.V0 = 0xCCCC0000u;
                            c.V0 = c.V0 | 0xCCCD;
                            // The multiply-high by 0xCCCCCCCD followed by a right shift of 3 gives
                            // the byte divided by 10, and subtracting ten times that leaves the
                            // remainder; 37 gives 3 and then 7, so +4 grows by 3.
                            ulong digitProduct = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)digitProduct;
                            c.HI = (uint)(digitProduct >> 32);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255u;
                            c.V0 = mem.ReadU16(c.S1 + 4);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            mem.WriteU16(c.S1 + 4, (ushort)(c.V1 & 0xFFFF));
                        } else {
                            c.V0 = mem.ReadU32(c.S1 + 16);
                            c.T3 = mem.ReadU16(c.SP + 192);
                            c.V0 = mem.ReadU8(c.V0 + 2);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            mem.WriteU16(c.S1 + 4, (ushort)(c.V0 & 0xFFFF));
                        }
                    } else {
                        mem.WriteU16(c.S1 + 6, (ushort)(c.V1 & 0xFFFF));
                        c.V0 = mem.ReadU32(c.S1 + 16);
                        c.V0 = mem.ReadU8(c.V0 + 2);
                        c.T2 = mem.ReadU32(c.SP + 228);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        mem.WriteU16(c.S1 + 4, (ushort)(c.V0 & 0xFFFF));
                    }
                    c.S2 = 0;
                    c.S0 = c.S4 + 16;
                    // Writes two 28-byte entries per placed record, using 56 bytes of the +44
                    // region; each entry gets fixed bytes and the S7 word and is passed to
                    // func_800A4CBC, then bit 1 of its last header byte is set and its +16
                    // halfword takes the record's +4.
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8;
                        c.V0 = 4;
                        mem.WriteU8(c.S0 - 5, (byte)(c.V0 & 0xFF));
                        c.V0 = 100;
                        mem.WriteU8(c.S0 - 13, (byte)(c.FP & 0xFF));
                        mem.WriteU32(c.S0 - 12, c.S7);
                        mem.WriteU8(c.S0 - 1, (byte)(c.V0 & 0xFF));
                        c.RA = 0x80060BC8;
                        func_800A4CBC(c, m);
                        c.V0 = mem.ReadU8(c.S0 - 1);
                        c.S4 = c.S4 + 28;
                        c.V0 = c.V0 | 2u;
                        mem.WriteU8(c.S0 - 1, (byte)(c.V0 & 0xFF));
                        c.V0 = c.S2 + 1;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = mem.ReadU16(c.S1 + 4);
                        c.V0 = (int)c.V0 < 2 ? 1u : 0u;
                        mem.WriteU16(c.S0, (ushort)(c.V1 & 0xFFFF));
                        if (c.V0 == 0) {
                            break;
                        }
                        c.S0 = c.S0 + 28;
                    }
                    c.S0 = c.S0 + 28;
                    c.A1 = mem.ReadU32(c.S1 + 16);
                    c.A0 = c.S1;
                    c.RA = 0x80060C08;
                    // func_80062178 gets the record and the pointer stored at its +16.
                    func_80062178(c, m);
                }
                c.V0 = mem.ReadU32(c.SP + 76);
                c.S3 = c.S3 - 1;
                c.V0 = c.V0 + 24;
                if ((int)c.S3 <= 0) {
                    break;
                }
                mem.WriteU32(c.SP + 76, c.V0);
            }
            mem.WriteU32(c.SP + 76, c.V0);
        }
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A1 = mem.ReadU32(c.SP + 84);
        c.T3 = mem.ReadU16(c.SP + 184);
        c.A0 = mem.ReadU32(c.V0 + 32);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 0x80060C44;
        // The record array from SP+84, 24 bytes per record with the +12 fields now set, is handed
        // to func_800234C4 with the +32 region, which was sized to exactly that length.
        func_800234C4(c, m);
        c.RA = 0x80060C4C;
        func_80062040(c, m);
        c.S0 = c.SP + 40;
        c.A0 = mem.ReadU32(c.GP + 1552);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80;
        c.RA = 0x80060C60;
        // func_80060DB8 gets block+80 and a 4-word area at SP+40, which is then passed to
        // func_80025BD8 after the block+128 word is stored at a fixed address.
        func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4;
        c.V1 = 0x800E0000u;
        c.V0 = mem.ReadU32(c.GP + 1552);
        c.A2 = c.V1 - 23488;
        c.V0 = mem.ReadU32(c.V0 + 128);
        c.A2 = c.A2 - 8;
        mem.WriteU32(c.V1 - 23488, c.V0);
        c.RA = 0x80060C84;
        func_80025BD8(c, m);
        c.A0 = mem.ReadU32(c.GP + 1552);
        // The result is kept at block+60, and block+88 becomes its +26 halfword minus block+82.
        mem.WriteU32(c.A0 + 60, c.V0);
        c.V0 = mem.ReadU16(c.V0 + 26);
        c.V1 = mem.ReadU16(c.A0 + 82);
        c.V0 = c.V0 - c.V1;
        mem.WriteU16(c.A0 + 88, (ushort)(c.V0 & 0xFFFF));
        c.V0 = mem.ReadU32(c.S5 + 8);
        // A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 run.
        if (c.V0 == 0) {
            mem.WriteU32(c.A0 + 56, 0u);
        } else {
            c.RA = 0x80060CC4;
            func_80062798(c, m);
            c.RA = 0x80060CCC;
            func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 0x80060CD4;
        func_800A42B4(c, m);
        // Saved registers are reloaded from the top of the frame and the 272-byte frame is
        // released, which only this path does.
        c.RA = mem.ReadU32(c.SP + 268);
        c.FP = mem.ReadU32(c.SP + 264);
        c.S7 = mem.ReadU32(c.SP + 260);
        c.S6 = mem.ReadU32(c.SP + 256);
        c.S5 = mem.ReadU32(c.SP + 252);
        c.S4 = mem.ReadU32(c.SP + 248);
        c.S3 = mem.ReadU32(c.SP + 244);
        c.S2 = mem.ReadU32(c.SP + 240);
        c.S1 = mem.ReadU32(c.SP + 236);
        c.S0 = mem.ReadU32(c.SP + 232);
        c.SP = c.SP + 272;
    }
}
