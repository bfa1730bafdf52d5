/*
 * Finishes a list of 24-byte records kept in the caller's stack frame, measures it, and builds one
 * allocated block from it whose header and sub-regions hold the records, per-record item pairs and
 * a table of created objects. It works only through the register context c and memory m. Stack
 * words at fixed SP offsets act as shared state between labels: SP+72 is a write pointer, SP+76 a
 * record cursor over the base at SP+84, SP+88/92 bound a table of 12-byte entries, and SP+96
 * points at a descriptor. After an optional record open or flag attach, a nonzero S4 hands off to
 * func_8005F7B4. Otherwise the code computes sizes, allocates the block (its pointer kept at
 * GP+1552 and reread after each call), positions every record, creates objects, and finally calls
 * func_800A42B4 before releasing a 272-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005F8B0(CpuContext c, IMemory m) {
            // The cast requires m to be a PSMemory, or it throws InvalidCastException; a gives the
            // sized reads and writes, while every callee still receives m.
            PSMemory a = (PSMemory)m;
            // Passes the address of the stack word SP+72 to func_80060D48; that word is later read
            // back as a pointer that is moved, written through and copied into records. As before
            // every call here, RA is loaded with a fixed value first.
            c.A0 = c.SP + 72u;
            c.RA = (2147875000u);
            func_80060D48(c, m);
            // Scales the callee's V0 by 30: V1 = 16*V0 - V0 = 15*V0, then doubled. The <<17 then
            // arithmetic >>16 gives the same doubled value sign-extended from 16 bits for the word
            // at S5+156. Example: V0 = 3 gives 45, then 90 in both places.
            c.V1 = c.V0 << 4;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 1;
            c.V1 = c.V1 << 17;
            a.WriteU16(c.S5 + 90u, (ushort)(c.V0));
            c.V0 = a.ReadU16(c.S5 + 68u);
            c.V1 = (uint)((int)c.V1 >> 16);
            a.WriteU32(c.S5 + 156u, c.V1);
            // Sets bit 1 of the flags halfword at S5+68 and keeps the other bits; bit 0 of the
            // same halfword is tested later to pick how S5+90 is recomputed.
            c.V0 = c.V0 | 2u;
            a.WriteU16(c.S5 + 68u, (ushort)(c.V0));
            // Only SP+112 == 1 takes this path; any other value jumps to L2 with T2 = 1 kept as
            // its comparison constant. On this path SP+116 == 1 writes the byte 64 through the
            // SP+72 pointer, while any other value moves that pointer back 2 bytes instead.
            c.T2 = a.ReadU32(c.SP + 112u);
            c.T3 = 1u;
            if (c.T2 != c.T3) {
                c.T2 = 1u;
                goto L2;
            }
            c.T2 = 1u;
            c.T2 = a.ReadU32(c.SP + 116u);
            if (c.T2 != c.T3) {
                c.V0 = 64u;
            }
            else {
                c.V0 = 64u;
                c.V1 = a.ReadU32(c.SP + 72u);
                a.WriteU8(c.V1, (byte)(c.V0));
                goto L0;
            }
            c.V0 = a.ReadU32(c.SP + 72u);
            c.V0 = c.V0 - 2u;
            a.WriteU32(c.SP + 72u, c.V0);
            L0:
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16(c.SP + 136u);
            c.T3 = a.ReadU32(c.SP + 72u);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 == 0u) {
                a.WriteU32(c.SP + 100u, c.T3);
            }
            else {
                a.WriteU32(c.SP + 100u, c.T3);
                a.WriteU16(c.SP + 136u, (ushort)(c.S6));
            }
            c.T3 = a.ReadU16(c.SP + 152u);
            // SP+152 is raised to S3 in the same way, before it is added into the running total at
            // SP+128.
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)(((int)c.V0 < (int)c.V1) ? 1 : 0);
            if (c.V0 != 0u) {
                a.WriteU16(c.SP + 152u, (ushort)(c.S3));
            }
            c.T2 = a.ReadU16(c.SP + 128u);
            c.T3 = a.ReadU16(c.SP + 152u);
            // Accumulates SP+152 into the halfword at SP+128, truncating to 16 bits; this total
            // later feeds the S5+90 divisor when S5+90 is zero.
            c.T2 = c.T2 + c.T3;
            a.WriteU16(c.SP + 128u, (ushort)(c.T2));
            c.T2 = a.ReadU16(c.SP + 144u);
            // FP is counted up, and the halfword at SP+144 is raised to it; only SP+144 is
            // sign-extended, while FP is compared as a full word.
            c.FP = c.FP + 1u;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)(((int)c.V0 < (int)c.FP) ? 1 : 0);
            if (c.V0 == 0u) {
                c.S6 = 0u;
            }
            else {
                c.S6 = 0u;
                a.WriteU16(c.SP + 144u, (ushort)(c.FP));
            }
            // Clears S6, S3, SP+160 and SP+112 and sets SP+80 to 1 before joining the flag scan at
            // L3.
            c.S3 = c.S6;
            c.T3 = 1u;
            a.WriteU16(c.SP + 160u, 0);
            a.WriteU32(c.SP + 80u, c.T3);
            a.WriteU32(c.SP + 112u, 0u);
            goto L3;
            L1:
            Interrupts.Poll(c, m);
            c.T2 = a.ReadU32(c.SP + 120u);
            c.V0 = c.A0 | c.T2;
            a.WriteU16(c.V1 + 2u, (ushort)(c.V0));
            goto L4;
            L2:
            c.T3 = a.ReadU32(c.SP + 108u);
            if (c.T3 == c.T2) {
                c.T3 = a.ReadU16(c.SP + 168u);
                c.V0 = a.ReadU32(c.SP + 76u);
                c.V1 = a.ReadU32(c.SP + 72u);
                a.WriteU32(c.SP + 104u, 0u);
                a.WriteU32(c.SP + 108u, 0u);
                c.T3 = c.T3 + c.T2;
                c.T2 = 2u;
                a.WriteU16(c.SP + 168u, (ushort)(c.T3));
                a.WriteU32(c.SP + 80u, c.T2);
                // Record layout at the SP+76 cursor: FP as the halfword at +0, zero halfwords at
                // +2, +4 and +6, and the SP+72 pointer as the word at +8.
                a.WriteU16(c.V0, (ushort)(c.FP));
                a.WriteU16(c.V0 + 2u, 0);
                a.WriteU16(c.V0 + 4u, 0);
                a.WriteU16(c.V0 + 6u, 0);
                a.WriteU32(c.V0 + 8u, c.V1);
                c.T3 = a.ReadU16(c.SP + 160u);
                // Shifting the SP+160 halfword left 16 and then arithmetic right 14 gives a signed
                // index*4, so the zero word lands at record+12+4*index. Example: index 0 gives +12
                // and index 1 gives +16.
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                // Moves the cursor to the next 24-byte slot and clears that slot's flags, so bit 0
                // reads clear there until something sets it.
                c.V0 = c.V0 + 24u;
                a.WriteU32(c.V1 + 12u, 0u);
                a.WriteU32(c.SP + 76u, c.V0);
                a.WriteU16(c.V0 + 2u, 0);
            }
            L3:
            c.T2 = a.ReadU32(c.SP + 120u);
            if (c.T2 == 0u) {
                goto L5;
            }
            // Scans backward from the last written record (cursor-24) down to the base at SP+84 in
            // 24-byte steps. The first record with flags bit 0 clear takes the pending bits via
            // L1. If the scan passes the base, or starts below it, control reaches L4 and the bits
            // are dropped.
            c.V1 = a.ReadU32(c.SP + 76u);
            c.T3 = a.ReadU32(c.SP + 84u);
            c.V1 = c.V1 - 24u;
            c.V0 = (uint)((c.V1 < c.T3) ? 1 : 0);
            if (c.V0 == 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.V1 + 2u);
                    c.V0 = c.A0 & 1u;
                    if (c.V0 == 0u) {
                        goto L1;
                    }
                    c.T2 = a.ReadU32(c.SP + 84u);
                    c.V1 = c.V1 - 24u;
                    c.V0 = (uint)((c.V1 < c.T2) ? 1 : 0);
                } while (c.V0 == 0u);
            }
            L4:
            a.WriteU32(c.SP + 120u, 0u);
            L5:
            if (c.S4 != 0u) {
                func_8005F7B4(c, m);
                return;
            }
            c.A0 = a.ReadU32(c.SP + 76u);
            c.T3 = a.ReadU32(c.SP + 84u);
            // SP+184 = number of records between base and cursor, plus one for the terminator. The
            // shift-add chain multiplies the byte difference by 5, 17, 257 and 65537, i.e. by
            // 0x55555555. Negating that equals multiplying by 0xAAAAAAAB mod 2^32, an exact divide
            // by 3 for multiples of 3, and >>3 then divides by 8. Example: difference 48 gives 16,
            // then 2, then 3.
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
            c.V0 = c.V0 + 1u;
            a.WriteU16(c.SP + 184u, (ushort)(c.V0));
            c.V0 = 4294967295u;
            // Writes a terminator at the cursor: id 0xFFFF and flags 0, so every later bit-0 test
            // skips it.
            a.WriteU16(c.A0, (ushort)(c.V0));
            a.WriteU16(c.A0 + 2u, 0);
            c.T2 = a.ReadU16(c.SP + 152u);
            // SP+152 is raised to SP+208. Only when it is raised does SP+136 become the new value
            // *13 ((A0*3)*4 + A0); e.g. 10 gives 130.
            c.T3 = a.ReadU16(c.SP + 208u);
            c.V0 = c.T2 << 16;
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.A0 = (uint)((int)c.V1 >> 16);
            }
            else {
                c.A0 = (uint)((int)c.V1 >> 16);
                c.T2 = c.T3;
                a.WriteU16(c.SP + 152u, (ushort)(c.T2));
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.A0;
                a.WriteU16(c.SP + 136u, (ushort)(c.V0));
            }
            // SP+96 points at a descriptor whose word +4 counts the 12-byte entries, whose +8
            // holds a maximum byte taken from record objects, and whose +12 gets a quotient later.
            // A count of zero or less (signed) skips this whole measuring block with A1 = 0.
            c.T3 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T3 + 4u);
            if ((int)c.V0 <= 0) {
                c.A1 = 0u;
            }
            else {
                c.A1 = 0u;
                // Walks the 12-byte entries backward from SP+92 minus 12 through SP+88 inclusive;
                // when SP+92 already equals SP+88 no entry is visited. Either way SP+92 ends at
                // SP+88 minus 12, which the placement loop relies on when it adds 20 to reach
                // field +8 of the first entry.
                c.V0 = a.ReadU32(c.SP + 92u);
                c.T3 = a.ReadU32(c.SP + 88u);
                c.T2 = c.V0;
                c.T2 = c.T2 - 12u;
                if (c.V0 == c.T3) {
                    a.WriteU32(c.SP + 92u, c.T2);
                }
                else {
                    a.WriteU32(c.SP + 92u, c.T2);
                    c.A0 = c.T2;
                    do {
                        Interrupts.Poll(c, m);
                        // A1 keeps the largest signed halfword +8 over all entries; the unsigned
                        // halfword is what gets copied.
                        c.V0 = c.A1 << 16;
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 8u);
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        c.V1 = a.ReadU16(c.A0 + 8u);
                        if (c.V0 != 0u) {
                            c.A1 = c.V1;
                        }
                        // Entry +8 is a record count and +10 is the index of its first record: V1
                        // = base + index*24, built as (index*3)<<3. Example: index 4 gives
                        // base+96. SP+76 is left pointing at each entry's first record.
                        c.V0 = (uint)(short)a.ReadU16(c.A0 + 8u);
                        c.V1 = (uint)(short)a.ReadU16(c.A0 + 10u);
                        c.T2 = a.ReadU32(c.SP + 84u);
                        c.S3 = c.V0 - 1u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.T2 + c.V0;
                        if ((int)c.S3 < 0) {
                            a.WriteU32(c.SP + 76u, c.V1);
                        }
                        else {
                            a.WriteU32(c.SP + 76u, c.V1);
                            // Visits the entry's records from last to first, starting at first +
                            // (count-1)*24. For each one, byte +2 of the object pointed to by
                            // record+16 raises descriptor+8 (signed compare). A count of 0 makes
                            // S3 -1 and skips the loop.
                            c.V0 = c.S3 << 1;
                            c.V0 = c.V0 + c.S3;
                            c.V0 = c.V0 << 3;
                            c.V1 = c.V0 + c.V1;
                            do {
                                Interrupts.Poll(c, m);
                                c.V0 = a.ReadU32(c.V1 + 16u);
                                c.T3 = a.ReadU32(c.SP + 96u);
                                c.S1 = a.ReadU8(c.V0 + 2u);
                                c.V0 = a.ReadU32(c.T3 + 8u);
                                c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    a.WriteU32(c.T3 + 8u, c.S1);
                                }
                                c.S3 = c.S3 - 1u;
                                if ((int)c.S3 < 0) {
                                    break;
                                }
                                c.V1 = c.V1 - 24u;
                            } while (true);
                            c.V1 = c.V1 - 24u;
                        }
                        // Steps to the previous entry and stops after the one at SP+88 has been
                        // processed; SP+92 follows one entry behind.
                        c.V0 = c.A0;
                        c.A0 = c.A0 - 12u;
                        c.T2 = a.ReadU32(c.SP + 92u);
                        c.T3 = a.ReadU32(c.SP + 88u);
                        c.T2 = c.T2 - 12u;
                        if (c.V0 == c.T3) {
                            break;
                        }
                        a.WriteU32(c.SP + 92u, c.T2);
                    } while (true);
                    a.WriteU32(c.SP + 92u, c.T2);
                }
                c.T2 = a.ReadU32(c.SP + 96u);
                // S1 = descriptor+8 times the largest count A1, using the low word of the 64-bit
                // product. SP+136 is raised to S1 by signed halfword compare.
                c.V0 = c.A1 << 16;
                c.A0 = a.ReadU32(c.T2 + 8u);
                c.V0 = (uint)((int)c.V0 >> 16);
                var o = (long)(int)c.A0 * (long)(int)c.V0;
                c.LO = (uint)o;
                c.HI = (uint)(o >> 32);
                c.T2 = a.ReadU16(c.SP + 136u);
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S1 = c.LO;
                c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V1 = c.S1 << 16;
                }
                else {
                    c.V1 = c.S1 << 16;
                    // Only when SP+192 is also below S1 is it rounded: (D + old - 1) / D is
                    // ceil(old/D) for positive values, |1 makes it odd, and *D scales it back.
                    // Example: D = 8 and old = 30 give 37/8 = 4, then 5, then 40; old = 20 gives
                    // 3, then 24.
                    c.T3 = a.ReadU16(c.SP + 192u);
                    c.V0 = c.T3 << 16;
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    if (c.V0 == 0u) {
                        a.WriteU16(c.SP + 136u, (ushort)(c.S1));
                    }
                    else {
                        a.WriteU16(c.SP + 136u, (ushort)(c.S1));
                        c.T2 = a.ReadU32(c.SP + 96u);
                        c.V0 = a.ReadU16(c.T2 + 8u);
                        c.V1 = c.T3 - 1u;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        if (c.A0 != 0u) {
                            if (c.V0 == 0x80000000u && c.A0 == 4294967295u) {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else {
                                c.LO = (uint)((int)c.V0 / (int)c.A0);
                                c.HI = (uint)((int)c.V0 % (int)c.A0);
                            }
                        }
                        c.V0 = c.LO;
                        c.S1 = c.V0 | 1u;
                        var u = (long)(int)c.S1 * (long)(int)c.A0;
                        c.LO = (uint)u;
                        c.HI = (uint)(u >> 32);
                        c.T2 = c.LO;
                        a.WriteU16(c.SP + 192u, (ushort)(c.T2));
                    }
                }
                c.V0 = a.ReadU16(c.S5 + 72u);
                // SP+200 starts at [S5+72]+15, set only when the descriptor has entries.
                c.V0 = c.V0 + 15u;
                a.WriteU16(c.SP + 200u, (ushort)(c.V0));
            }
            c.T2 = a.ReadU16(c.SP + 136u);
            // SP+192 is raised to SP+136, and A0 takes the low word of [SP+144]*[S5+72]; A2 keeps
            // [S5+72] as the divisor below.
            c.A2 = a.ReadU16(c.S5 + 72u);
            c.V0 = c.T2 << 16;
            c.T2 = a.ReadU16(c.SP + 144u);
            var y = (long)(int)c.T2 * (long)(int)c.A2;
            c.LO = (uint)y;
            c.HI = (uint)(y >> 32);
            c.T3 = a.ReadU16(c.SP + 192u);
            c.V1 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            c.A0 = c.LO;
            if (c.V0 != 0u) {
                c.T3 = a.ReadU16(c.SP + 136u);
                a.WriteU16(c.SP + 192u, (ushort)(c.T3));
            }
            c.T2 = a.ReadU16(c.SP + 200u);
            // SP+200 is raised to the product's low halfword, and A1 keeps the signed product for
            // the S5+90 recompute.
            c.V0 = c.A0 << 16;
            c.A1 = (uint)((int)c.V0 >> 16);
            c.V1 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V1 = c.A2 << 16;
            }
            else {
                c.V1 = c.A2 << 16;
                a.WriteU16(c.SP + 200u, (ushort)(c.A0));
            }
            c.T3 = a.ReadU16(c.SP + 200u);
            // S6 = ceil(SP+200 / [S5+72]), computed as (v-1+d)/d. Example: 40 and 16 give 55/16 =
            // 3. S6 later sets both the object count (S6+1) and the size of the +36 word array
            // ((S6+3)*4).
            c.V1 = (uint)((int)c.V1 >> 16);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 + c.V1;
            if (c.V1 != 0u) {
                if (c.V0 == 0x80000000u && c.V1 == 4294967295u) {
                    c.LO = 0x80000000u;
                    c.HI = 0u;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU16(c.S5 + 68u);
            // Bit 0 of S5+68 selects a recompute of S5+90, which was set to 30 times the callee
            // result at entry. With S5+90 nonzero as v, the result is (A1<<12)/((15*v)>>6).
            // Example: v = 90 gives 1350>>6 = 21, and A1 = 48 gives 196608/21 = 9362, stored as a
            // halfword.
            c.V1 = c.V1 & 1u;
            if (c.V1 == 0u) {
                c.S6 = c.V0;
            }
            else {
                c.S6 = c.V0;
                c.A0 = (uint)(short)a.ReadU16(c.S5 + 90u);
                if (c.A0 == 0u) {
                    c.V1 = c.A1 << 12;
                }
                else {
                    c.V1 = c.A1 << 12;
                    c.V0 = c.A0 << 4;
                    c.V0 = c.V0 - c.A0;
                    c.V0 = (uint)((int)c.V0 >> 6);
                    if (c.V0 != 0u) {
                        if (c.V1 == 0x80000000u && c.V0 == 4294967295u) {
                            c.LO = 0x80000000u;
                            c.HI = 0u;
                        }
                        else {
                            c.LO = (uint)((int)c.V1 / (int)c.V0);
                            c.HI = (uint)((int)c.V1 % (int)c.V0);
                        }
                    }
                    c.V1 = c.LO;
                    a.WriteU16(c.S5 + 90u, (ushort)(c.V1));
                    goto L6;
                }
                c.T2 = a.ReadU16(c.SP + 128u);
                // With S5+90 zero, the divisor comes from the running total t at SP+128:
                // ((t*75)>>10)*60. Example: t = 1000 gives 73, then 4380, and A1 = 48 gives
                // 196608/4380 = 44.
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
                    if (c.A1 == 0x80000000u && c.V0 == 4294967295u) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16(c.S5 + 90u, (ushort)(c.A1));
            }
            L6:
            c.T2 = a.ReadU16(c.SP + 184u);
            c.T3 = a.ReadU16(c.SP + 176u);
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
            c.V1 = c.S3 + 196u;
            c.V1 = c.S4 + c.V1;
            c.V0 = c.S6 << 16;
            c.S2 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S2 + 3u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.T2 = a.ReadU16(c.SP + 168u);
            c.T3 = a.ReadU32(c.SP + 96u);
            c.V0 = c.T2 << 16;
            c.S0 = (uint)((int)c.V0 >> 16);
            c.V0 = c.S0 + 1u;
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.A0 = a.ReadU32(c.T3 + 4u);
            if ((int)c.A0 <= 0) {
                c.S1 = c.V1 + 64u;
            }
            else {
                c.S1 = c.V1 + 64u;
                c.V1 = c.V1 + 80u;
                c.V0 = c.A0 << 1;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.S1 = c.V1 + c.V0;
            }
            c.A0 = c.S1;
            c.A1 = 0u;
            c.RA = (2147878320u);
            // func_800A403C receives the size and 0; its return is the block, stored at GP+1552
            // and reread from there after each later call.
            func_800A403C(c, m);
            c.A0 = c.V0;
            c.A1 = c.S5;
            a.WriteU32(c.GP + 1552u, c.A0);
            c.A2 = 196u;
            c.RA = (2147878340u);
            // func_800234C4 is called with the block, S5 and 196, which is the header span in
            // front of the carved regions.
            func_800234C4(c, m);
            c.A1 = 0u;
            c.A2 = 2u;
            // Carves the block after the header: +32 points at +196 (records, S4 bytes), +44
            // follows (S3 bytes, two 28-byte items per record), +36 next ((S6+3) words for object
            // pointers), +40 next (([SP+168]+1) words), and +24 at the remainder. A2 = 2 serves as
            // the *4 shift.
            c.V0 = c.S2 << ((int)c.A2 & 31);
            c.T0 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + 12u;
            c.V1 = c.T0 + 196u;
            a.WriteU32(c.T0 + 32u, c.V1);
            c.V1 = c.V1 + c.S4;
            a.WriteU32(c.T0 + 44u, c.V1);
            c.V1 = c.V1 + c.S3;
            a.WriteU32(c.T0 + 36u, c.V1);
            c.V1 = c.V1 + c.V0;
            c.V0 = c.S0 << ((int)c.A2 & 31);
            c.V0 = c.V0 + 4u;
            a.WriteU32(c.T0 + 40u, c.V1);
            c.V1 = c.V1 + c.V0;
            a.WriteU32(c.T0 + 24u, c.V1);
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A3 = c.A1;
            // +84 holds the width from SP+192 and +86 the height from SP+200; func_8009EFC4 gets
            // block+80 with A1 = 0, A2 = 2 and A3 = 0, and its return goes to +28.
            a.WriteU16(c.T0 + 84u, (ushort)(c.T2));
            c.T3 = a.ReadU16(c.SP + 200u);
            c.A0 = c.T0 + 80u;
            a.WriteU16(c.T0 + 86u, (ushort)(c.T3));
            c.RA = (2147878436u);
            func_8009EFC4(c, m);
            c.A1 = a.ReadU32(c.GP + 1552u);
            c.A0 = a.ReadU16(c.A1 + 86u);
            a.WriteU32(c.A1 + 28u, c.V0);
            // Height grows by 4 plus [S5+104]+[S5+106], and by 40 more when the block word +8
            // equals a fixed address. Example: 48 + 4 + 6 + 6 = 64.
            c.A0 = c.A0 + 4u;
            a.WriteU16(c.A1 + 86u, (ushort)(c.A0));
            c.V0 = a.ReadU16(c.S5 + 104u);
            c.V1 = a.ReadU16(c.S5 + 106u);
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 + c.V0;
            c.V0 = (2148401152u);
            c.V1 = a.ReadU32(c.A1 + 8u);
            c.V0 = c.V0 - 23524u;
            if (c.V1 != c.V0) {
                a.WriteU16(c.A1 + 86u, (ushort)(c.A0));
            }
            else {
                a.WriteU16(c.A1 + 86u, (ushort)(c.A0));
                c.V0 = c.A0 + 40u;
                a.WriteU16(c.A1 + 86u, (ushort)(c.V0));
            }
            c.V0 = 256u;
            c.T2 = a.ReadU16(c.SP + 192u);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = c.T2 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            // +80 = 256 minus half the signed width; e.g. width 160 gives 176.
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 80u, (ushort)(c.V0));
            c.T3 = a.ReadU32(c.SP + 216u);
            // +82: when SP+216 is nonzero it is 120 minus half the signed height; when it is zero
            // it is 208 minus the unsigned height, not halved. Example: height 64 gives 88 or 144.
            if (c.T3 != 0u) {
                c.V0 = 120u;
            }
            else {
                c.V0 = 120u;
                c.V1 = a.ReadU16(c.A0 + 86u);
                c.V0 = 208u;
                goto L7;
            }
            c.V1 = a.ReadU16(c.A0 + 86u);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
            L7:
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 82u, (ushort)(c.V0));
            c.T2 = a.ReadU32(c.SP + 96u);
            c.V0 = a.ReadU32(c.T2 + 4u);
            // Placement runs only when the descriptor has entries. Descriptor+12 = width / D; e.g.
            // 160/16 = 10.
            if ((int)c.V0 > 0) {
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = a.ReadU32(c.T2 + 8u);
                c.V1 = c.T3 << 16;
                c.A0 = (uint)((int)c.V1 >> 16);
                if (c.V0 != 0u) {
                    if (c.A0 == 0x80000000u && c.V0 == 4294967295u) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else {
                        c.LO = (uint)((int)c.A0 / (int)c.V0);
                        c.HI = (uint)((int)c.A0 % (int)c.V0);
                    }
                }
                c.V0 = c.LO;
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.S3 = 0u;
                if ((int)c.V1 <= 0) {
                    a.WriteU32(c.T2 + 12u, c.V0);
                }
                else {
                    a.WriteU32(c.T2 + 12u, c.V0);
                    // A3 = SP+92 + 20, i.e. field +8 of the entry at SP+88, and moves forward 12
                    // bytes per entry; S3 counts entries from 0 to count-1.
                    c.T2 = a.ReadU32(c.SP + 92u);
                    c.T1 = c.A0;
                    c.A3 = c.T2 + 8u;
                    c.A3 = c.A3 + 12u;
                    c.T3 = a.ReadU32(c.SP + 96u);
                    do {
                        Interrupts.Poll(c, m);
                        c.V1 = (uint)(short)a.ReadU16(c.A3);
                        c.V0 = a.ReadU32(c.T3 + 8u);
                        // Row width = count*D as a signed halfword. The offset is (width -
                        // rowWidth)>>1, or 0 when the row is wider. Example: 160 and 5*16 = 80
                        // give 40.
                        var g = (long)(int)c.V1 * (long)(int)c.V0;
                        c.LO = (uint)g;
                        c.HI = (uint)(g >> 32);
                        c.T2 = c.LO;
                        c.V0 = c.T2 << 16;
                        c.V1 = (uint)((int)c.V0 >> 16);
                        c.V0 = (uint)(((int)c.T1 < (int)c.V1) ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = c.T1 - c.V1;
                        }
                        else {
                            c.V0 = c.T1 - c.V1;
                            c.V0 = c.V0 >> 1;
                            goto L8;
                        }
                        c.V0 = 0;
                        L8:
                        a.WriteU16(c.SP + 136u, (ushort)(c.V0));
                        c.V0 = (uint)(short)a.ReadU16(c.A3);
                        c.V1 = (uint)(short)a.ReadU16(c.A3 + 2u);
                        c.T3 = a.ReadU32(c.SP + 84u);
                        c.A1 = c.V0 - 1u;
                        c.V0 = c.V1 << 1;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = c.V0 << 3;
                        c.V0 = c.T3 + c.V0;
                        if ((int)c.A1 < 0) {
                            a.WriteU32(c.SP + 76u, c.V0);
                        }
                        else {
                            a.WriteU32(c.SP + 76u, c.V0);
                            c.T2 = a.ReadU16(c.SP + 136u);
                            c.V0 = c.T2 << 16;
                            c.T0 = (uint)((int)c.V0 >> 16);
                            // For each record of the entry, last to first: X = index*D + (D -
                            // w)>>1 + offset, where w is byte +2 of the object at record+16. X
                            // goes to +4 and +8, and the entry index goes to byte +11. Example: D
                            // 16, w 10, index 2, offset 40 give 32+3+40 = 75.
                            c.V0 = c.A1 << 1;
                            c.V0 = c.V0 + c.A1;
                            c.A2 = c.V0 << 3;
                            do {
                                Interrupts.Poll(c, m);
                                c.T3 = a.ReadU32(c.SP + 96u);
                                c.A0 = a.ReadU32(c.T3 + 8u);
                                var d = (long)(int)c.A1 * (long)(int)c.A0;
                                c.LO = (uint)d;
                                c.HI = (uint)(d >> 32);
                                c.V1 = a.ReadU32(c.SP + 76u);
                                c.V1 = c.A2 + c.V1;
                                c.V0 = a.ReadU32(c.V1 + 16u);
                                c.A2 = c.A2 - 24u;
                                c.V0 = a.ReadU8(c.V0 + 2u);
                                c.A1 = c.A1 - 1u;
                                a.WriteU8(c.V1 + 11u, (byte)(c.S3));
                                c.A0 = c.A0 - c.V0;
                                c.S1 = (uint)((int)c.A0 >> 1);
                                c.T2 = c.LO;
                                c.V0 = c.T2 + c.S1;
                                c.S1 = c.V0 + c.T0;
                                a.WriteU16(c.V1 + 4u, (ushort)(c.S1));
                                if ((int)c.A1 < 0) {
                                    break;
                                }
                                a.WriteU16(c.V1 + 8u, (ushort)(c.S1));
                            } while (true);
                            a.WriteU16(c.V1 + 8u, (ushort)(c.S1));
                        }
                        c.T3 = a.ReadU32(c.SP + 96u);
                        c.V0 = a.ReadU32(c.T3 + 4u);
                        c.S3 = c.S3 + 1u;
                        c.V0 = (uint)(((int)c.S3 < (int)c.V0) ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.A3 = c.A3 + 12u;
                    } while (true);
                    c.A3 = c.A3 + 12u;
                }
                c.A3 = a.ReadU32(c.GP + 1552u);
                // +48 and +52 point 64 and 80 bytes into the +24 region; func_800234C4 is then
                // called with (+48, descriptor, 16) and (+52, SP+88, entries*12), matching the 80
                // + entries*12 reserved.
                c.A2 = 16u;
                c.V1 = a.ReadU32(c.A3 + 24u);
                c.A1 = a.ReadU32(c.SP + 96u);
                c.V0 = c.V1 + 64u;
                a.WriteU32(c.A3 + 48u, c.V0);
                c.A0 = c.V0;
                c.V1 = c.V1 + 80u;
                a.WriteU32(c.A3 + 52u, c.V1);
                c.RA = (2147878948u);
                func_800234C4(c, m);
                c.A1 = a.ReadU32(c.SP + 88u);
                c.T2 = a.ReadU32(c.SP + 96u);
                c.V0 = a.ReadU32(c.GP + 1552u);
                c.V1 = a.ReadU32(c.T2 + 4u);
                c.A0 = a.ReadU32(c.V0 + 52u);
                c.A2 = c.V1 << 1;
                c.A2 = c.A2 + c.V1;
                c.A2 = c.A2 << 2;
                c.RA = (2147878984u);
                func_800234C4(c, m);
            }
            c.V1 = a.ReadU32(c.GP + 1552u);
            // +134 gets S6 and +136 gets SP+168.
            a.WriteU16(c.V1 + 134u, (ushort)(c.S6));
            c.T3 = a.ReadU16(c.SP + 168u);
            c.V0 = (2148401152u);
            a.WriteU16(c.V1 + 136u, (ushort)(c.T3));
            c.T2 = a.ReadU32(c.SP + 220u);
            c.V0 = c.V0 + 21032u;
            // SP+220 either equals a fixed address, which skips this, or points at three bytes b.
            // Each becomes min(255, 2*(255-b)) in +128..+130; ~(0|b)&255 is 255-b. Example: b =
            // 200 gives 110, and b = 50 gives 255.
            if (c.T2 == c.V0) {
                c.A0 = c.V1;
            }
            else {
                c.A0 = c.V1;
                c.V0 = a.ReadU8(c.T2);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 128u, (byte)(c.V0));
                c.T3 = a.ReadU32(c.SP + 220u);
                c.V0 = a.ReadU8(c.T3 + 1u);
                c.A0 = a.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 129u, (byte)(c.V0));
                c.T2 = a.ReadU32(c.SP + 220u);
                c.V0 = a.ReadU8(c.T2 + 2u);
                c.A0 = a.ReadU32(c.GP + 1552u);
                c.V1 = ~(0u | c.V0);
                c.V0 = c.V1 & 255u;
                c.V0 = c.V0 << 1;
                c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
                if (c.V0 != 0u) {
                    c.V0 = c.V1 << 1;
                }
                else {
                    c.V0 = c.V1 << 1;
                    c.V0 = 255u;
                }
                a.WriteU8(c.A0 + 130u, (byte)(c.V0));
            }
            c.V0 = c.S6 << 16;
            // Header constants go to +124 and +180; +96 copies GP+2008 and +100 a masked global
            // word. S0 walks the pointer array at +36.
            c.S3 = (uint)((int)c.V0 >> 16);
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.V1 = a.ReadU32(c.GP + 2008u);
            c.V0 = 128u;
            a.WriteU16(c.A0 + 124u, (ushort)(c.V0));
            c.V0 = 6u;
            a.WriteU32(c.A0 + 180u, c.V0);
            c.V0 = (2148466688u);
            a.WriteU32(c.A0 + 96u, c.V1);
            c.V1 = 786432u;
            c.V0 = a.ReadU32(c.V0 + 6444u);
            c.S0 = a.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 & c.V1;
            if ((int)c.S3 < 0) {
                a.WriteU32(c.A0 + 100u, c.V0);
            }
            else {
                a.WriteU32(c.A0 + 100u, c.V0);
                c.A0 = 0u;
                // Runs S6+1 times (S3 from S6 down to 0), none if S6 is negative. Each call to
                // func_800A6758 gets A0 0, a fixed A1, A2 from +28, A3 from SP+152, and stack
                // words 0, 0, the block width and [S5+72]. The result is stored in the next array
                // word, its +22 halfword is cleared, and func_800A78C0 runs on it with (0,1) and
                // (1,1).
                do {
                    Interrupts.Poll(c, m);
                    c.A1 = (2148335616u);
                    c.V1 = a.ReadU32(c.GP + 1552u);
                    c.T3 = a.ReadU16(c.SP + 152u);
                    c.A1 = c.A1 - 6928u;
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, 0u);
                    c.V0 = (uint)(short)a.ReadU16(c.V1 + 84u);
                    c.S3 = c.S3 - 1u;
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.S5 + 72u);
                    c.A3 = c.T3 << 16;
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.A2 = a.ReadU32(c.V1 + 28u);
                    c.A3 = (uint)((int)c.A3 >> 16);
                    c.RA = (2147879288u);
                    func_800A6758(c, m);
                    c.A1 = 0u;
                    a.WriteU32(c.S0, c.V0);
                    a.WriteU16(c.V0 + 22u, 0);
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = 1u;
                    c.RA = (2147879312u);
                    func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A2 = c.A1;
                    c.A0 = a.ReadU32(c.S0);
                    c.S0 = c.S0 + 4u;
                    c.RA = (2147879332u);
                    func_800A78C0(c, m);
                    if ((int)c.S3 < 0) {
                        break;
                    }
                    c.A0 = 0u;
                } while (true);
                c.A0 = 0u;
            }
            c.S3 = 1u;
            // Two optional extra objects: the halfwords at SP+34 and then SP+32, paired with
            // S5+106 and then S5+104 as S2 steps down from S5+2. A zero halfword adds nothing. Bit
            // 15 picks the fixed A1 base minus 6916 instead of minus 6928, and the low 15 bits go
            // in A3.
            c.S2 = c.S5 + 2u;
            c.S1 = c.SP + 34u;
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.V0 = c.S6 + c.S3;
            // +120 starts at S6+1 and counts each extra object, so it matches the number of words
            // written through S0.
            a.WriteU16(c.V1 + 120u, (ushort)(c.V0));
            do {
                Interrupts.Poll(c, m);
                c.V0 = (uint)(short)a.ReadU16(c.S1);
                if (c.V0 == 0u) {
                    c.V0 = c.V0 & 32768u;
                }
                else {
                    c.V0 = c.V0 & 32768u;
                    if (c.V0 == 0u) {
                        c.V0 = (2148335616u);
                    }
                    else {
                        c.V0 = (2148335616u);
                        c.A1 = c.V0 - 6916u;
                        goto L9;
                    }
                    c.V0 = (2148335616u);
                    c.A1 = c.V0 - 6928u;
                    L9:
                    c.A3 = a.ReadU16(c.S1);
                    c.V0 = a.ReadU32(c.GP + 1552u);
                    a.WriteU32(c.SP + 16u, 0u);
                    a.WriteU32(c.SP + 20u, 0u);
                    c.V0 = (uint)(short)a.ReadU16(c.V0 + 84u);
                    a.WriteU32(c.SP + 24u, c.V0);
                    c.V1 = a.ReadU16(c.S5 + 72u);
                    c.V0 = a.ReadU16(c.S2 + 104u);
                    // Stack word SP+28 = [S5+72] times the paired S5 halfword, sign-extended from
                    // 16 bits; A2 comes from GP+1504 instead of block+28.
                    var q = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)q;
                    c.HI = (uint)(q >> 32);
                    c.A0 = 0u;
                    c.A2 = a.ReadU32(c.GP + 1504u);
                    c.A3 = c.A3 & 32767u;
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    a.WriteU32(c.SP + 28u, c.V0);
                    c.RA = (2147879480u);
                    func_800A6758(c, m);
                    c.A0 = c.V0;
                    c.A1 = 0u;
                    c.A2 = 1u;
                    a.WriteU32(c.S0, c.A0);
                    c.RA = (2147879500u);
                    func_800A78C0(c, m);
                    c.A1 = 1u;
                    c.A0 = a.ReadU32(c.S0);
                    c.A2 = c.A1;
                    c.RA = (2147879516u);
                    func_800A78C0(c, m);
                    c.V1 = a.ReadU32(c.GP + 1552u);
                    c.V0 = a.ReadU16(c.V1 + 120u);
                    c.S0 = c.S0 + 4u;
                    c.V0 = c.V0 + 1u;
                    a.WriteU16(c.V1 + 120u, (ushort)(c.V0));
                }
                c.S2 = c.S2 - 2u;
                c.S3 = c.S3 - 1u;
                if ((int)c.S3 < 0) {
                    break;
                }
                c.S1 = c.S1 - 2u;
            } while (true);
            c.S1 = c.S1 - 2u;
            c.T3 = a.ReadU16(c.SP + 184u);
            c.V1 = a.ReadU32(c.GP + 1552u);
            c.T2 = a.ReadU32(c.SP + 84u);
            c.V0 = c.T3 << 16;
            // Final pass over the SP+184 records from the base; the terminator's flags bit 0 is
            // clear, so it is skipped. S4 walks the +44 region, SP+228 is half the width, and FP =
            // 1 and S7 are written into each item.
            c.S3 = (uint)((int)c.V0 >> 16);
            a.WriteU32(c.SP + 76u, c.T2);
            c.S4 = a.ReadU32(c.V1 + 44u);
            if ((int)c.S3 <= 0) {
                c.S6 = 0u;
            }
            else {
                c.S6 = 0u;
                c.T3 = a.ReadU16(c.SP + 192u);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 >> 17);
                a.WriteU32(c.SP + 228u, c.V0);
                c.FP = 1u;
                c.S7 = (3774873600u);
                c.S7 = c.S7 | 512u;
                do {
                    Interrupts.Poll(c, m);
                    c.S1 = a.ReadU32(c.SP + 76u);
                    c.V0 = a.ReadU16(c.S1 + 2u);
                    c.V0 = c.V0 & 1u;
                    if (c.V0 != 0u) {
                        // record+12 gets the first item's address, and +6 = [S5+74] - (byte+3 of
                        // the object)>>1.
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.V1 = a.ReadU16(c.S5 + 74u);
                        c.A0 = a.ReadU16(c.S1 + 2u);
                        c.V0 = a.ReadU8(c.V0 + 3u);
                        a.WriteU32(c.S1 + 12u, c.S4);
                        c.V0 = c.V0 >> 1;
                        c.V1 = c.V1 - c.V0;
                        // X at +4: flag bit 1 centres it (halfwidth - w/2); flag bit 2
                        // right-aligns it (width - w); with neither, +4 increases by (w mod
                        // 10)>>1. S6 is zero here, so adding it changes nothing. Example: width
                        // 160 and w 10 give 75 or 150.
                        c.V0 = c.A0 & 2u;
                        if (c.V0 == 0u) {
                            a.WriteU16(c.S1 + 6u, (ushort)(c.V1));
                        }
                        else {
                            a.WriteU16(c.S1 + 6u, (ushort)(c.V1));
                            c.V0 = a.ReadU32(c.S1 + 16u);
                            c.V0 = a.ReadU8(c.V0 + 2u);
                            c.T2 = a.ReadU32(c.SP + 228u);
                            c.V0 = c.V0 >> 1;
                            c.V0 = c.T2 - c.V0;
                            goto L10;
                        }
                        c.V0 = c.A0 & 4u;
                        if (c.V0 == 0u) {
                            goto L11;
                        }
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.T3 = a.ReadU16(c.SP + 192u);
                        c.V0 = a.ReadU8(c.V0 + 2u);
                        c.V0 = c.T3 - c.V0;
                        L10:
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16(c.S1 + 4u, (ushort)(c.V0));
                        goto L12;
                        L11:
                        c.V0 = a.ReadU32(c.S1 + 16u);
                        c.V1 = a.ReadU8(c.V0 + 2u);
                        // w mod 10: multiplying by 0xCCCCCCCD and shifting HI right 3 gives w/10,
                        // then w - (w/10)*10. Example: 37 gives 3, then 7, so +4 grows by 3.
                        c.V0 = (3435921408u);
                        c.V0 = c.V0 | 52429u;
                        var b = (ulong)c.V1 * (ulong)c.V0;
                        c.LO = (uint)b;
                        c.HI = (uint)(b >> 32);
                        c.T2 = c.HI;
                        c.A0 = c.T2 >> 3;
                        c.V0 = c.A0 << 2;
                        c.V0 = c.V0 + c.A0;
                        c.V0 = c.V0 << 1;
                        c.V1 = c.V1 - c.V0;
                        c.V1 = c.V1 & 255u;
                        c.V0 = a.ReadU16(c.S1 + 4u);
                        c.V1 = c.V1 >> 1;
                        c.V1 = c.V1 + c.V0;
                        c.V1 = c.S6 + c.V1;
                        a.WriteU16(c.S1 + 4u, (ushort)(c.V1));
                        L12:
                        c.S2 = 0u;
                        c.S0 = c.S4 + 16u;
                        do {
                            Interrupts.Poll(c, m);
                            c.A0 = c.S4;
                            c.A1 = c.S4 + 8u;
                            c.V0 = 4u;
                            a.WriteU8(c.S0 - 5u, (byte)(c.V0));
                            c.V0 = 100u;
                            a.WriteU8(c.S0 - 13u, (byte)(c.FP));
                            a.WriteU32(c.S0 - 12u, c.S7);
                            a.WriteU8(c.S0 - 1u, (byte)(c.V0));
                            c.RA = (2147879880u);
                            func_800A4CBC(c, m);
                            c.V0 = a.ReadU8(c.S0 - 1u);
                            c.S4 = c.S4 + 28u;
                            c.V0 = c.V0 | 2u;
                            a.WriteU8(c.S0 - 1u, (byte)(c.V0));
                            c.V0 = c.S2 + 1u;
                            c.S2 = c.V0;
                            c.V0 = c.V0 << 16;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            c.V1 = a.ReadU16(c.S1 + 4u);
                            c.V0 = (uint)(((int)c.V0 < 2) ? 1 : 0);
                            a.WriteU16(c.S0, (ushort)(c.V1));
                            if (c.V0 == 0u) {
                                break;
                            }
                            c.S0 = c.S0 + 28u;
                        } while (true);
                        c.S0 = c.S0 + 28u;
                        c.A1 = a.ReadU32(c.S1 + 16u);
                        // func_80062178 gets the record and the object pointer from its +16.
                        c.A0 = c.S1;
                        c.RA = (2147879944u);
                        func_80062178(c, m);
                    }
                    c.V0 = a.ReadU32(c.SP + 76u);
                    c.S3 = c.S3 - 1u;
                    c.V0 = c.V0 + 24u;
                    if ((int)c.S3 <= 0) {
                        break;
                    }
                    a.WriteU32(c.SP + 76u, c.V0);
                } while (true);
                a.WriteU32(c.SP + 76u, c.V0);
            }
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A1 = a.ReadU32(c.SP + 84u);
            c.T3 = a.ReadU16(c.SP + 184u);
            c.A0 = a.ReadU32(c.V0 + 32u);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.A2 = c.V0 << 1;
            c.A2 = c.A2 + c.V0;
            c.A2 = c.A2 << 3;
            c.RA = (2147880004u);
            // func_800234C4 gets +32, the base and records*24, moving the whole record table,
            // terminator included, into the S4-sized region.
            func_800234C4(c, m);
            c.RA = (2147880012u);
            func_80062040(c, m);
            c.S0 = c.SP + 40u;
            c.A0 = a.ReadU32(c.GP + 1552u);
            c.A1 = c.S0;
            c.A0 = c.A0 + 80u;
            c.RA = (2147880032u);
            // func_80062040 runs, then func_80060DB8 gets block+80 and the stack buffer at SP+40.
            func_80060DB8(c, m);
            c.A0 = c.S0;
            c.A1 = 4u;
            c.V1 = (2148401152u);
            c.V0 = a.ReadU32(c.GP + 1552u);
            c.A2 = c.V1 - 23488u;
            c.V0 = a.ReadU32(c.V0 + 128u);
            c.A2 = c.A2 - 8u;
            // The block word +128 (the three computed bytes plus +131) is written to a fixed
            // address; func_80025BD8 then gets SP+40, 4 and that address minus 8. Its result goes
            // to +60, and +88 = the result's halfword +26 minus +82.
            a.WriteU32(c.V1 - 23488u, c.V0);
            c.RA = (2147880068u);
            func_80025BD8(c, m);
            c.A0 = a.ReadU32(c.GP + 1552u);
            a.WriteU32(c.A0 + 60u, c.V0);
            c.V0 = a.ReadU16(c.V0 + 26u);
            c.V1 = a.ReadU16(c.A0 + 82u);
            c.V0 = c.V0 - c.V1;
            a.WriteU16(c.A0 + 88u, (ushort)(c.V0));
            c.V0 = a.ReadU32(c.S5 + 8u);
            // S5+8 zero clears +56; otherwise func_80062798 and func_80062A98 run instead.
            if (c.V0 == 0u) {
                a.WriteU32(c.A0 + 56u, 0u);
            }
            else {
                c.RA = (2147880132u);
                func_80062798(c, m);
                c.RA = (2147880140u);
                func_80062A98(c, m);
            }
            c.A0 = c.S5;
            c.RA = (2147880148u);
            // func_800A42B4 gets S5 as the last call before the epilogue.
            func_800A42B4(c, m);
            // Restores RA, FP and S7..S0 from SP+232..268 and releases the 272-byte frame; only
            // this path, not the func_8005F7B4 exit, does so here.
            c.RA = a.ReadU32(c.SP + 268u);
            c.FP = a.ReadU32(c.SP + 264u);
            c.S7 = a.ReadU32(c.SP + 260u);
            c.S6 = a.ReadU32(c.SP + 256u);
            c.S5 = a.ReadU32(c.SP + 252u);
            c.S4 = a.ReadU32(c.SP + 248u);
            c.S3 = a.ReadU32(c.SP + 244u);
            c.S2 = a.ReadU32(c.SP + 240u);
            c.S1 = a.ReadU32(c.SP + 236u);
            c.S0 = a.ReadU32(c.SP + 232u);
            c.SP = c.SP + 272u;
        }
    }
}
