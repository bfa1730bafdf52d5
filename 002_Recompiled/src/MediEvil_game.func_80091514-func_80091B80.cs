/*
 * Three routines follow the object whose address is stored at 0x1F8000A4, and the record that
 * object points to at offset 144. They work on it through the MIPS-style registers in CpuContext
 * and memory in PSMemory. func_80091514 keeps a ring of twelve 8-byte slots in that record, each
 * holding three signed 16-bit coordinates, with indices at offsets 96, 98 and 100. Once the
 * position at offsets 708/712/716 is at least 100 units from the anchor slot, it appends that
 * position or four placed points, but only while the word at offset 328 is nonzero, and it clears
 * that word afterwards. func_80091924 scans a list of object pointers at record offsets 320/324,
 * or tests the single object reached through GP+1384, and writes its choice to offset 284.
 * func_80091B80 sets flag bits on the object and on a byte reached through the record.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary> PS1: 0x80091514 </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80091514(CpuContext c, IMemory m) {
            // V0 returns 1 when the flag at record offset 328 is zero or the slots were updated.
            // It returns 0 when the position is still within 100 units of the anchor slot. RA, FP
            // and S0-S7 are saved in a 120-byte frame because the loop below keeps its state in
            // them across calls.
            PSMemory a = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = a.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 120u;
            a.WriteU32(c.SP + 116u, c.RA);
            a.WriteU32(c.SP + 112u, c.FP);
            a.WriteU32(c.SP + 108u, c.S7);
            a.WriteU32(c.SP + 104u, c.S6);
            a.WriteU32(c.SP + 100u, c.S5);
            a.WriteU32(c.SP + 96u, c.S4);
            a.WriteU32(c.SP + 92u, c.S3);
            a.WriteU32(c.SP + 88u, c.S2);
            a.WriteU32(c.SP + 84u, c.S1);
            a.WriteU32(c.SP + 80u, c.S0);
            // S0 is the record holding the slot ring; the object at 0x1F8000A4 is used only to
            // reach it.
            c.S0 = a.ReadU32(c.V0 + 144u);
            c.V0 = a.ReadU32(c.S0 + 328u);
            // A zero flag at offset 328 means there is nothing to do, so it returns 1 without
            // reading or writing any slot.
            if (c.V0 == 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                c.V1 = a.ReadU32(c.S0 + 708u);
                // The index at offset 96 picks the anchor slot; slots are 8 bytes, so index
                // shifted left by 3 plus S0 gives its address in S1, with x, y and z as signed
                // 16-bit values at +0, +2 and +4.
                c.V0 = a.ReadU16(c.S0 + 96u);
                a.WriteU32(c.SP + 16u, c.V1);
                c.A0 = a.ReadU32(c.S0 + 712u);
                c.V0 <<= (int)(3 & 0x1F);
                a.WriteU32(c.SP + 20u, c.A0);
                c.A1 = a.ReadU32(c.S0 + 716u);
                c.S1 = c.S0 + c.V0;
                a.WriteU32(c.SP + 24u, c.A1);
                c.V0 = (uint)((short)a.ReadU16(c.S1));
                // Each delta is the current position word minus the anchor coordinate, kept at
                // SP+16/20/24 for the later steps; only the low 32 bits of each square, from LO,
                // enter the sum.
                c.V1 -= c.V0;
                long mult_signed_64_tmp_22 = (int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)mult_signed_64_tmp_22;
                c.HI = (uint)(mult_signed_64_tmp_22 >> 32);
                a.WriteU32(c.SP + 16u, c.V1);
                c.V0 = (uint)((short)a.ReadU16(c.S1 + 2u));
                c.A2 = c.LO;
                c.A0 -= c.V0;
                long mult_signed_64_tmp_22_1 = (int)c.A0 * (long)(int)c.A0;
                c.LO = (uint)mult_signed_64_tmp_22_1;
                c.HI = (uint)(mult_signed_64_tmp_22_1 >> 32);
                a.WriteU32(c.SP + 20u, c.A0);
                c.V0 = (uint)((short)a.ReadU16(c.S1 + 4u));
                c.V1 = c.LO;
                c.A1 -= c.V0;
                long mult_signed_64_tmp_22_2 = (int)c.A1 * (long)(int)c.A1;
                c.LO = (uint)mult_signed_64_tmp_22_2;
                c.HI = (uint)(mult_signed_64_tmp_22_2 >> 32);
                c.V0 = c.A2 + c.V1;
                c.A3 = c.LO;
                c.S2 = c.V0 + c.A3;
                // Signed test of the summed squares against 10000. Deltas 60, 0 and 70 give
                // 3600+4900=8500, so the function returns 0 and changes nothing.
                c.V0 = (uint)(((int)c.S2 < (int)10000) ? 1 : 0);
                if (c.V0 == 0u) {
                    a.WriteU32(c.SP + 24u, c.A1);
                } else {
                    a.WriteU32(c.SP + 24u, c.A1);
                    c.V0 = 0u;
                    goto L1;
                }
                // Multiply-high by A2, a right shift of 1, a sign correction and subtracting the
                // quotient times 12 (q*2+q, shifted left by 2) give (index+1) mod 12. For example,
                // index 11 becomes 0, so the ring wraps.
                c.A2 = 715784192u;
                c.V0 = a.ReadU16(c.S0 + 96u);
                c.A2 = c.A2 | 43691u;
                // Offset 98 receives the index just used before offset 100 receives the next one;
                // this pair of writes repeats after every slot stored below.
                a.WriteU16(c.S0 + 98u, (ushort)c.V0);
                c.A0 = c.V0 & 0xFFFFu;
                c.A0 += 1u;
                long mult_signed_64_tmp_156 = (int)c.A0 * (long)(int)c.A2;
                c.LO = (uint)mult_signed_64_tmp_156;
                c.HI = (uint)(mult_signed_64_tmp_156 >> 32);
                c.A1 = 131072u;
                c.A1 = c.A1 | 28927u;
                // A1 becomes 1 when the squared distance exceeds 159999, a distance of 400 or
                // more, which selects the multi-point path; otherwise only the current position is
                // stored.
                c.A1 = (uint)(((int)c.A1 < (int)c.S2) ? 1 : 0);
                c.V0 = (uint)((int)c.A0 >> 31);
                c.T1 = c.HI;
                c.V1 = (uint)((int)c.T1 >> 1);
                c.V1 -= c.V0;
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= (int)(2 & 0x1F);
                c.A0 -= c.V0;
                if (c.A1 != 0u) {
                    a.WriteU16(c.S0 + 100u, (ushort)c.A0);
                } else {
                    a.WriteU16(c.S0 + 100u, (ushort)c.A0);
                    // Near case: it writes the low 16 bits of each position word into the slot at
                    // index 100, sets 98 to that slot and advances 100 by one modulo 12, then
                    // skips to clearing the flag.
                    c.V0 = c.A0 & 0xFFFFu;
                    c.V0 <<= (int)(3 & 0x1F);
                    c.V1 = a.ReadU16(c.S0 + 708u);
                    c.V0 += c.S0;
                    a.WriteU16(c.V0, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    c.V1 = a.ReadU16(c.S0 + 712u);
                    c.V0 <<= (int)(3 & 0x1F);
                    c.V0 += c.S0;
                    a.WriteU16(c.V0 + 2u, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    c.V1 = a.ReadU16(c.S0 + 716u);
                    c.V0 <<= (int)(3 & 0x1F);
                    c.V0 += c.S0;
                    a.WriteU16(c.V0 + 4u, (ushort)c.V1);
                    c.A0 = a.ReadU16(c.S0 + 100u);
                    c.A0 += 1u;
                    long mult_signed_64_tmp_83 = (int)c.A0 * (long)(int)c.A2;
                    c.LO = (uint)mult_signed_64_tmp_83;
                    c.HI = (uint)(mult_signed_64_tmp_83 >> 32);
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    a.WriteU16(c.S0 + 98u, (ushort)c.V0);
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.T1 = c.HI;
                    c.V1 = (uint)((int)c.T1 >> 1);
                    c.V1 -= c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 += c.V1;
                    c.V0 <<= (int)(2 & 0x1F);
                    c.A0 -= c.V0;
                    a.WriteU16(c.S0 + 100u, (ushort)c.A0);
                    goto L0;
                }
                // 639999 is one below 800 squared. Beyond it the span S2 is fixed at 800;
                // otherwise the squared distance is recomputed from SP+16/20/24 into A0 for
                // func_8009B1AC, and that call's V0 becomes S2.
                c.V0 = 589824u;
                c.V0 = c.V0 | 50175u;
                c.V0 = (uint)(((int)c.V0 < (int)c.S2) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S2 = 800u;
                } else {
                    c.S2 = 800u;
                    c.V0 = a.ReadU32(c.SP + 16u);
                    long mult_signed_64_tmp_38 = (int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mult_signed_64_tmp_38;
                    c.HI = (uint)(mult_signed_64_tmp_38 >> 32);
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 20u);
                    long mult_signed_64_tmp_38_1 = (int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mult_signed_64_tmp_38_1;
                    c.HI = (uint)(mult_signed_64_tmp_38_1 >> 32);
                    c.V1 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 24u);
                    long mult_signed_64_tmp_38_2 = (int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)mult_signed_64_tmp_38_2;
                    c.HI = (uint)(mult_signed_64_tmp_38_2 >> 32);
                    c.A0 += c.V1;
                    c.A3 = c.LO;
                    c.A0 += c.A3;
                    c.RA = 2148079364u;
                    func_8009B1AC(c, m);
                    c.S2 = c.V0;
                }
                // func_800A4B9C gets SP+16 as both A0 and A1, and the loop reads the deltas back
                // from SP+16/20/24, so whatever that call leaves there drives every point placed
                // below.
                c.A0 = c.SP + 16u;
                c.A1 = c.A0;
                c.RA = 2148079380u;
                func_800A4B9C(c, m);
                // S5 counts points 0 to 3. S3 steps by 16384, so (S2*S3)>>16 is the span times
                // 1/4, 2/4, 3/4 and 4/4. S4 steps by 1024 to index the table at S6 as 1024, 2048,
                // 3072 and, after masking with 0xFFF, 0.
                c.FP = 1024u;
                c.S7 = 16384u;
                c.S5 = 0u;
                c.S4 = c.FP;
                c.V0 = 2148401152u;
                c.S6 = c.V0 + 4576u;
                c.V0 = a.ReadU32(c.SP + 24u);
                c.V1 = a.ReadU32(c.SP + 16u);
                c.S3 = c.S7;
                // SP+32/36/40 hold (-dz, 0, dx); its dot product with the delta is -dx*dz + dz*dx
                // = 0, so it lies at right angles to the delta in the x-z plane and gives the
                // sideways offset.
                a.WriteU32(c.SP + 36u, 0u);
                c.V0 = 0u - c.V0;
                a.WriteU32(c.SP + 32u, c.V0);
                a.WriteU32(c.SP + 40u, c.V1);
                while (true) {
                    Interrupts.Poll(c, m);
                    // t is the span times the point's fraction; with a span of 800 the four values
                    // are 200, 400, 600 and 800.
                    long mult_signed_64_tmp_223 = (int)c.S2 * (long)(int)c.S3;
                    c.LO = (uint)mult_signed_64_tmp_223;
                    c.HI = (uint)(mult_signed_64_tmp_223 >> 32);
                    c.V1 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 16u);
                    c.V1 = (uint)((int)c.V1 >> 16);
                    long mult_signed_64_tmp_223_1 = (int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mult_signed_64_tmp_223_1;
                    c.HI = (uint)(mult_signed_64_tmp_223_1 >> 32);
                    c.A0 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 20u);
                    long mult_signed_64_tmp_308 = (int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mult_signed_64_tmp_308;
                    c.HI = (uint)(mult_signed_64_tmp_308 >> 32);
                    c.A3 = (uint)((short)a.ReadU16(c.S1));
                    a.WriteU32(c.SP + 48u, c.A3);
                    c.T0 = (uint)((short)a.ReadU16(c.S1 + 2u));
                    a.WriteU32(c.SP + 52u, c.T0);
                    c.A2 = (uint)((short)a.ReadU16(c.S1 + 4u));
                    c.V0 = a.ReadU32(c.SP + 24u);
                    c.A1 = c.LO;
                    a.WriteU32(c.SP + 56u, c.A2);
                    long mult_signed_64_tmp_417 = (int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mult_signed_64_tmp_417;
                    c.HI = (uint)(mult_signed_64_tmp_417 >> 32);
                    // Each delta component times t is shifted right by 12 and added to the anchor
                    // coordinate, building the point at SP+48/52/56; the offsets are also kept at
                    // SP+64/68/72.
                    c.V0 = (uint)((int)c.A0 >> 12);
                    c.V1 = (uint)((int)c.A1 >> 12);
                    c.A3 += c.V0;
                    c.T0 += c.V1;
                    a.WriteU32(c.SP + 64u, c.V0);
                    c.V0 = c.S4 & 0xFFFu;
                    c.V0 <<= (int)(2 & 0x1F);
                    c.V0 += c.S6;
                    a.WriteU32(c.SP + 68u, c.V1);
                    a.WriteU32(c.SP + 48u, c.A3);
                    a.WriteU32(c.SP + 52u, c.T0);
                    c.T2 = c.LO;
                    c.A0 = (uint)((int)c.T2 >> 12);
                    c.A2 += c.A0;
                    a.WriteU32(c.SP + 72u, c.A0);
                    a.WriteU32(c.SP + 56u, c.A2);
                    // The table entry at S6 plus index*4 is read as signed 16-bit, multiplied by
                    // 75 (v*5, then that times 15) and shifted right by 11; an entry of 2048 gives
                    // 75.
                    c.V1 = (uint)((short)a.ReadU16(c.V0));
                    c.V0 = c.V1 << 2;
                    c.V0 += c.V1;
                    c.V1 = c.V0 << 4;
                    c.V1 -= c.V0;
                    c.V0 = a.ReadU32(c.SP + 32u);
                    c.V1 = (uint)((int)c.V1 >> 11);
                    // That weight times the sideways vector, shifted right by 12, moves x and z; y
                    // gets no sideways part, which is why SP+68 is cleared.
                    long mult_signed_64_tmp_504 = (int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mult_signed_64_tmp_504;
                    c.HI = (uint)(mult_signed_64_tmp_504 >> 32);
                    c.T2 = c.LO;
                    c.V0 = a.ReadU32(c.SP + 40u);
                    long mult_signed_64_tmp_504_1 = (int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)mult_signed_64_tmp_504_1;
                    c.HI = (uint)(mult_signed_64_tmp_504_1 >> 32);
                    c.A1 = c.SP + 48u;
                    c.A0 = 0u;
                    a.WriteU32(c.SP + 68u, 0u);
                    c.V0 = (uint)((int)c.T2 >> 12);
                    c.A3 += c.V0;
                    a.WriteU32(c.SP + 64u, c.V0);
                    a.WriteU32(c.SP + 48u, c.A3);
                    c.V1 = c.LO;
                    c.V1 = (uint)((int)c.V1 >> 12);
                    c.A2 += c.V1;
                    a.WriteU32(c.SP + 56u, c.A2);
                    c.A2 = c.A0;
                    a.WriteU32(c.SP + 72u, c.V1);
                    c.RA = 2148079688u;
                    // func_800361B4 gets A0=0, A2=0 and A1 pointing at the built point. On a
                    // nonzero V0, y becomes the signed 16-bit value at V0+16 minus 100; on zero, y
                    // keeps its value from the delta.
                    func_800361B4(c, m);
                    if (c.V0 == 0u) {
                        c.A1 = 715784192u;
                    } else {
                        c.A1 = 715784192u;
                        c.V0 = (uint)((short)a.ReadU16(c.V0 + 16u));
                        c.V0 -= 100u;
                        a.WriteU32(c.SP + 52u, c.V0);
                    }
                    // It stores the point's low 16 bits into the slot at index 100, then moves 98
                    // to that slot and computes the next index modulo 12, as in the near case.
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    c.V1 = a.ReadU16(c.SP + 48u);
                    c.V0 <<= (int)(3 & 0x1F);
                    c.V0 += c.S0;
                    a.WriteU16(c.V0, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    c.V1 = a.ReadU16(c.SP + 52u);
                    c.V0 <<= (int)(3 & 0x1F);
                    c.V0 += c.S0;
                    a.WriteU16(c.V0 + 2u, (ushort)c.V1);
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    c.V1 = a.ReadU16(c.SP + 56u);
                    c.V0 <<= (int)(3 & 0x1F);
                    c.V0 += c.S0;
                    a.WriteU16(c.V0 + 4u, (ushort)c.V1);
                    c.A0 = a.ReadU16(c.S0 + 100u);
                    c.A1 = c.A1 | 43691u;
                    c.A0 += 1u;
                    long mult_signed_64_tmp_593 = (int)c.A0 * (long)(int)c.A1;
                    c.LO = (uint)mult_signed_64_tmp_593;
                    c.HI = (uint)(mult_signed_64_tmp_593 >> 32);
                    c.S5 += 1u;
                    c.S4 += c.FP;
                    c.V0 = a.ReadU16(c.S0 + 100u);
                    c.S3 += c.S7;
                    a.WriteU16(c.S0 + 98u, (ushort)c.V0);
                    c.V0 = (uint)((int)c.A0 >> 31);
                    c.T1 = c.HI;
                    c.V1 = (uint)((int)c.T1 >> 1);
                    c.V1 -= c.V0;
                    c.V0 = c.V1 << 1;
                    c.V0 += c.V1;
                    c.V0 <<= (int)(2 & 0x1F);
                    c.A0 -= c.V0;
                    // After the fourth point the loop exits. The new index goes to offset 100 on
                    // both the continue and the break path, so each point advances the ring once.
                    c.V0 = (uint)(c.S5 < 4u ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    a.WriteU16(c.S0 + 100u, (ushort)c.A0);
                }
                a.WriteU16(c.S0 + 100u, (ushort)c.A0);
                L0: ;
                // Clearing offset 328 makes later calls return 1 at once until something sets the
                // flag again.
                a.WriteU32(c.S0 + 328u, 0u);
                c.V0 = 1u;
            }
            L1: ;
            // It restores the saved registers and releases the 120-byte frame; V0 keeps the result
            // set above.
            c.RA = a.ReadU32(c.SP + 116u);
            c.FP = a.ReadU32(c.SP + 112u);
            c.S7 = a.ReadU32(c.SP + 108u);
            c.S6 = a.ReadU32(c.SP + 104u);
            c.S5 = a.ReadU32(c.SP + 100u);
            c.S4 = a.ReadU32(c.SP + 96u);
            c.S3 = a.ReadU32(c.SP + 92u);
            c.S2 = a.ReadU32(c.SP + 88u);
            c.S1 = a.ReadU32(c.SP + 84u);
            c.S0 = a.ReadU32(c.SP + 80u);
            c.SP = c.SP + 120u;
            return;
        }

        /// <summary> PS1: 0x80091924 </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80091924(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;
            // A 48-byte frame saves RA and S0-S2. The caller's A0 is kept in S2 as a mode, and a
            // value of 1 adds a distance check to the list scan.
            c.SP = c.SP - 48u;
            a.WriteU32(c.SP + 40u, c.S2);
            c.S2 = c.A0;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            // A3 is the object read from GP+1384 at offset 1328. It is the candidate in the
            // non-list mode, and its +16 and +36 addresses feed func_80048758 in the list mode.
            c.V0 = a.ReadU32(c.GP + 1384u);
            a.WriteU32(c.SP + 44u, c.RA);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            c.S0 = a.ReadU32(c.A0 + 144u);
            c.A3 = a.ReadU32(c.V0 + 1328u);
            // Offset 284 is cleared first, so it stays 0 when nothing qualifies.
            a.WriteU32(c.S0 + 284u, 0u);
            c.V0 = a.ReadU32(c.A0 + 12u);
            // A nonzero byte at offset 6 of the structure at object offset 12 skips the list scan
            // and goes to the single distance test after the else block.
            c.V0 = a.ReadU8(c.V0 + 6u);
            if (c.V0 != 0u) {
                c.S1 = 0u;
            } else {
                c.S1 = 0u;
                c.A0 = c.S1;
                c.A1 = c.S0 + 292u;
                c.A2 = c.A3 + 16u;
                c.A3 = c.A3 + 36u;
                c.RA = 2148080000u;
                // func_80048758 gets A0=0, the record address plus 292, and A3+16 and A3+36; a
                // zero result ends the function with offset 284 still 0.
                func_80048758(c, m);
                if (c.V0 == 0u) {
                    goto L3;
                }
                // Offset 320 holds the entry count and offset 324 an array of 8-byte entries whose
                // first word points to an object; a count of 0 goes straight to the fallback check
                // with S1 still 0.
                c.V0 = a.ReadU32(c.S0 + 320u);
                c.A1 = a.ReadU32(c.S0 + 324u);
                c.V0 = (uint)((c.S1 < c.V0) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.T0 = c.S1;
                } else {
                    c.T0 = c.S1;
                    c.T3 = 1048576u;
                    c.T2 = 4u;
                    c.T1 = 1u;
                    c.A3 = 528482304u;
                    c.A3 = a.ReadU32(c.A3 + 164u);
                    while (true) {
                        Interrupts.Poll(c, m);
                        // An entry is a candidate only if all of these hold: its flag word at +80
                        // has neither 0x100000 nor 0x20 set; its word at +128 is nonzero; bit 2 of
                        // its byte at +52 is set; and the 16-bit value at +4 of the structure at
                        // its +12 is not 4.
                        c.V1 = a.ReadU32(c.A1);
                        c.A0 = a.ReadU32(c.V1 + 80u);
                        c.V0 = (uint)(c.A0 & c.T3);
                        if (c.V0 == 0u) {
                            c.V0 = a.ReadU32(c.V1 + 128u);
                            if (c.V0 == 0u) {
                                c.V0 = c.A0 & 0x20u;
                            } else {
                                c.V0 = c.A0 & 0x20u;
                                if (c.V0 == 0u) {
                                    c.V0 = a.ReadU8(c.V1 + 52u);
                                    c.V0 = c.V0 & 0x2u;
                                    if (c.V0 != 0u) {
                                        c.V0 = a.ReadU32(c.V1 + 12u);
                                        c.V0 = a.ReadU16(c.V0 + 4u);
                                        if (c.V0 != c.T2) {
                                            // In mode 1 a candidate is skipped when its squared
                                            // distance from the object at 0x1F8000A4, over
                                            // coordinates +36/+40/+44, is under 10000 by unsigned
                                            // compare; deltas 50, 50 and 50 give 7500 and are
                                            // skipped.
                                            if (c.S2 == c.T1) {
                                                c.V0 = a.ReadU32(c.V1 + 36u);
                                                c.V1 = a.ReadU32(c.A3 + 36u);
                                                c.V0 = c.V0 - c.V1;
                                                long mult_signed_64_tmp_176 = (int)c.V0 * (long)(int)c.V0;
                                                c.LO = (uint)mult_signed_64_tmp_176;
                                                c.HI = (uint)(mult_signed_64_tmp_176 >> 32);
                                                a.WriteU32(c.SP + 16u, c.V0);
                                                c.V0 = a.ReadU32(c.A1);
                                                c.V1 = a.ReadU32(c.A3 + 40u);
                                                c.V0 = a.ReadU32(c.V0 + 40u);
                                                c.A2 = c.LO;
                                                c.V0 = c.V0 - c.V1;
                                                long mult_signed_64_tmp_176_1 = (int)c.V0 * (long)(int)c.V0;
                                                c.LO = (uint)mult_signed_64_tmp_176_1;
                                                c.HI = (uint)(mult_signed_64_tmp_176_1 >> 32);
                                                a.WriteU32(c.SP + 20u, c.V0);
                                                c.V0 = a.ReadU32(c.A1);
                                                c.V1 = a.ReadU32(c.A3 + 44u);
                                                c.V0 = a.ReadU32(c.V0 + 44u);
                                                c.A0 = c.LO;
                                                c.V0 = c.V0 - c.V1;
                                                long mult_signed_64_tmp_176_2 = (int)c.V0 * (long)(int)c.V0;
                                                c.LO = (uint)mult_signed_64_tmp_176_2;
                                                c.HI = (uint)(mult_signed_64_tmp_176_2 >> 32);
                                                a.WriteU32(c.SP + 24u, c.V0);
                                                c.V0 = c.A2 + c.A0;
                                                c.V1 = c.LO;
                                                c.V0 = c.V0 + c.V1;
                                                c.V0 = (uint)((c.V0 < (uint)10000) ? 1 : 0);
                                                if (c.V0 != 0u) {
                                                    goto L0;
                                                }
                                                c.V1 = a.ReadU32(c.A1);
                                            }
                                            // The first candidate that is not the object stored at
                                            // offset 288 goes to 284 through L2 and ends the scan.
                                            // Meeting the stored object only sets S1, which keeps
                                            // it as a fallback.
                                            c.V0 = a.ReadU32(c.S0 + 288u);
                                            if (c.V1 != c.V0) {
                                                goto L2;
                                            }
                                            c.S1 = 1u;
                                        }
                                    }
                                }
                            }
                        }
                        L0: ;
                        // T0 counts entries against the count at offset 320, which is read again
                        // on each pass; A1 moves 8 bytes to the next entry.
                        c.T0 = c.T0 + 1u;
                        c.V0 = a.ReadU32(c.S0 + 320u);
                        c.V0 = (uint)((c.T0 < c.V0) ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.A1 = c.A1 + 8u;
                    }
                    c.A1 = c.A1 + 8u;
                }
                L1: ;
                Interrupts.Poll(c, m);
                // At L1 a nonzero 284 means L2 picked an entry, so it returns with V0=1. Otherwise
                // the object at 288 is copied to 284 only when S1 shows it passed the candidate
                // tests.
                c.V0 = a.ReadU32(c.S0 + 284u);
                if (c.V0 != 0u) {
                    c.V0 = 1u;
                    goto L3;
                }
                c.V0 = 1u;
                if (c.S1 != c.V0) {
                    goto L3;
                }
                c.V0 = a.ReadU32(c.S0 + 288u);
                a.WriteU32(c.S0 + 284u, c.V0);
                goto L3;
                L2: ;
                a.WriteU32(c.S0 + 284u, c.V1);
                goto L1;
            }
            // In the non-list mode the GP-reached object is chosen only when its signed byte at
            // +54 is not negative. Its squared distance from the object at 0x1F8000A4 must also be
            // at most 8999999, just under 3000 squared; deltas 2000, 0 and 2000 give 8000000 and
            // are accepted.
            c.V0 = (uint)((sbyte)a.ReadU8(c.A3 + 54u));
            if ((int)c.V0 >= 0) {
                c.V0 = a.ReadU32(c.A0 + 36u);
                c.V1 = a.ReadU32(c.A3 + 36u);
                c.V0 = c.V0 - c.V1;
                long mult_signed_64_tmp_268 = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_signed_64_tmp_268;
                c.HI = (uint)(mult_signed_64_tmp_268 >> 32);
                a.WriteU32(c.SP + 16u, c.V0);
                c.V0 = a.ReadU32(c.A0 + 40u);
                c.V1 = a.ReadU32(c.A3 + 40u);
                c.A2 = c.LO;
                c.V0 = c.V0 - c.V1;
                long mult_signed_64_tmp_268_1 = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_signed_64_tmp_268_1;
                c.HI = (uint)(mult_signed_64_tmp_268_1 >> 32);
                a.WriteU32(c.SP + 20u, c.V0);
                c.V1 = a.ReadU32(c.A3 + 44u);
                c.V0 = a.ReadU32(c.A0 + 44u);
                c.A1 = c.LO;
                c.V0 = c.V0 - c.V1;
                long mult_signed_64_tmp_268_2 = (int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)mult_signed_64_tmp_268_2;
                c.HI = (uint)(mult_signed_64_tmp_268_2 >> 32);
                c.V1 = 8978432u;
                c.V1 = c.V1 | 21567u;
                a.WriteU32(c.SP + 24u, c.V0);
                c.V0 = c.A2 + c.A1;
                c.T0 = c.LO;
                c.V0 = c.V0 + c.T0;
                c.V1 = (uint)((c.V1 < c.V0) ? 1 : 0);
                if (c.V1 == 0u) {
                    a.WriteU32(c.S0 + 284u, c.A3);
                }
            }
            L3: ;
            // It restores RA and S0-S2 and releases the 48-byte frame; offset 284 holds the chosen
            // object, or 0.
            c.RA = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.SP = c.SP + 48u;
            return;
        }

        /// <summary> PS1: 0x80091B80 </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80091B80(CpuContext c, IMemory m) {
            // The object at 0x1F8000A4 gets 16 written into its byte at +52 and bit 16 set in its
            // flag word at +80. Then bit 2 is set in the byte addressed by the first word of the
            // record at the object's +144. Writing 16 replaces the whole byte, so bit 2 of +52,
            // which func_80091924 requires of list candidates, is left clear on this object.
            PSMemory a = (PSMemory)m;
            c.A0 = 528482304u;
            c.A0 = a.ReadU32(c.A0 + 164u);
            c.V0 = 16u;
            a.WriteU8(c.A0 + 52u, (byte)c.V0);
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            c.V0 = a.ReadU32(c.V1 + 80u);
            c.A0 = a.ReadU32(c.A0 + 144u);
            c.V0 = c.V0 | 16u;
            a.WriteU32(c.V1 + 80u, c.V0);
            c.V1 = a.ReadU32(c.A0);
            c.V0 = a.ReadU8(c.V1);
            c.V0 = c.V0 | 2u;
            a.WriteU8(c.V1, (byte)c.V0);
            return;
        }

    }
}
