/*
 * Finishes a layout pass for the object whose address is in S5. It works on locals in the 272-byte
 * stack frame at SP, and at the end it reloads S0-S7, FP and RA from SP+232..268 and pops the
 * frame. First it sets per-type fields on S5 and closes the list of 24-byte records that runs from
 * the base at SP+84 to the end pointer at SP+76. It then derives a width at SP+192, a height at
 * SP+200 and a row count in S6, and from these sizes allocates one block whose address is kept at
 * GP+1552. The block is split into consecutive areas, which are filled with record copies, item
 * pointers returned by func_800A6758, and two 28-byte entries for each record whose +2 halfword
 * has bit 0 set. When S4 is nonzero, everything after the record list is closed is handed to
 * func_8005F7B4 instead.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using CpuContext = ZalriVel.Runtime.Context.CpuContext;
using IMemory = ZalriVel.Runtime.Memory.IMemory;

public static partial class MediEvil_game {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F9EC(CpuContext c, IMemory m) {
        // Every memory access below goes through the PSMemory view of m, and all CPU state lives
        // in c. SP-relative addresses are locals of the enclosing frame, which this code reads,
        // updates and finally releases.
        var a = (ZalriVel.Runtime.Memory.PSMemory)m;
        // S1 chooses the slot, at an offset of S1<<1 bytes, in the halfword pairs at SP+32 and
        // S5+104, and also which flag bit is set at S5+68. S2 is ORed into the SP+32 value and
        // chooses the scale byte below.
        c.S2 = 0U;
        // The word at S5+8 chooses the value stored at S5+108. Three constants map to the words at
        // 1400, 1404 and 1408 past 2148401152 - 26436, and any other value gets the fixed
        // 2148466688 - 10360.
        c.V1 = a.ReadU32(c.S5 + 8U);
        c.V0 = 2148401152U;
        c.V0 -= 11076U;
        c.S1 = 0U;
        if (c.V1 == c.V0) {
            c.T2 = 2148401152U;
            c.T2 -= 26436U;
            c.V0 = a.ReadU32(c.T2 + 1400U);
            a.WriteU32(c.S5 + 108U, c.V0);
        } else {
            c.V0 = 2148401152U;
            c.V0 -= 23720U;
            if (c.V1 == c.V0) {
                c.V0 = 2148401152U;
                c.T3 = 2148401152U;
                c.T3 -= 26436U;
                c.V0 = a.ReadU32(c.T3 + 1404U);
                a.WriteU32(c.S5 + 108U, c.V0);
            } else {
                c.V0 = 2148401152U;
                c.V0 -= 23524U;
                if (c.V1 == c.V0) {
                    c.V0 = 2148466688U;
                    c.T2 = 2148401152U;
                    c.T2 -= 26436U;
                    c.V0 = a.ReadU32(c.T2 + 1408U);
                    a.WriteU32(c.S5 + 108U, c.V0);
                } else {
                    c.V0 = 2148466688U;
                    c.V0 -= 10360U;
                    a.WriteU32(c.S5 + 108U, c.V0);
                }
            }
        }
        // Both func_80060D48 calls take A0 from the word at SP+224. It is reloaded before the
        // second call so that both calls get the same argument.
        a.WriteU16(c.S5 + 116U, (ushort)0);
        c.A0 = a.ReadU32(c.SP + 224U);
        c.S0 = c.S1 << 1;
        c.RA = 2147875472U;
        MediEvil_game.func_80060D48(c, m);
        // The first result, ORed with S2, goes to the halfword at SP+32+S0. The halfwords at SP+32
        // and SP+34 are read back near the end to create up to two extra items. The word at SP+72
        // is advanced by one, matching its later use as a byte address.
        c.A1 = c.SP + c.S0;
        c.A0 = a.ReadU32(c.SP + 224U);
        c.V1 = a.ReadU32(c.SP + 72U);
        c.V0 = c.V0 | c.S2;
        a.WriteU16(c.A1 + 32U, (ushort)c.V0);
        c.V1 += 1U;
        a.WriteU32(c.SP + 72U, c.V1);
        c.RA = 2147875504U;
        MediEvil_game.func_80060D48(c, m);
        // The second result is stored at S5+104+S0, then sign-extended from 16 bits and multiplied
        // by a byte factor. Only the low 16 bits of LO are written back, so the stored value wraps
        // when the product exceeds 16 bits. For example, 3 times a factor of 12 stores 36.
        c.V1 = c.S5 + c.S0;
        a.WriteU16(c.V1 + 104U, (ushort)c.V0);
        c.V0 = c.V0 << 16;
        c.A0 = (uint)((int)c.V0 >> 16);
        // The factor is the byte at 2148335616 - 6908 when S2 is nonzero, and otherwise the byte
        // at 2148335616 - 6928 + 8.
        if (c.S2 != 0U) {
            c.V0 = 2148335616U;
            c.V0 = a.ReadU8(c.V0 - 6908U);
            long e = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)e;
            c.HI = (uint)(e >> 32);
        } else {
            c.T3 = 2148335616U;
            c.T3 -= 6928U;
            c.V0 = a.ReadU8(c.T3 + 8U);
            long b = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
        }
        c.T2 = c.LO;
        a.WriteU16(c.V1 + 104U, (ushort)c.T2);
        // Records the filled slot in the flag halfword at S5+68: value 8 for slot 0, value 16
        // otherwise. Bit 0 of the same halfword is tested later to decide whether S5+90 is
        // recomputed.
        c.V0 = a.ReadU16(c.S5 + 68U);
        if (c.S1 == 0U) {
            c.V0 = c.V0 | 8U;
            a.WriteU16(c.S5 + 68U, (ushort)c.V0);
        } else {
            c.V0 = c.V0 | 16U;
            a.WriteU16(c.S5 + 68U, (ushort)c.V0);
        }
        // When the word at SP+112 is 1, a pending state is closed. If SP+116 is also 1, the byte
        // 64 is stored at the address held in SP+72; otherwise that address is stepped back by 2.
        // Either way the result is then saved at SP+100.
        c.T2 = a.ReadU32(c.SP + 112U);
        c.T3 = 1U;
        if (c.T2 == c.T3) {
            c.T2 = 1U;
            c.T2 = a.ReadU32(c.SP + 116U);
            c.V0 = 64U;
            if (c.T2 == c.T3) {
                c.V1 = a.ReadU32(c.SP + 72U);
                a.WriteU8(c.V1, (byte)c.V0);
            } else {
                c.V0 = a.ReadU32(c.SP + 72U);
                c.V0 -= 2U;
                a.WriteU32(c.SP + 72U, c.V0);
            }
            // Each (x << 16) < (y << 16) test here compares the low halfwords as signed 16-bit
            // numbers. SP+136 is raised to S6 and SP+152 to S3 when they are smaller. Both
            // registers are read before S6 and S3 are cleared further down, so the order of these
            // steps matters.
            c.V1 = c.S6 << 16;
            c.T2 = a.ReadU16(c.SP + 136U);
            c.T3 = a.ReadU32(c.SP + 72U);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            a.WriteU32(c.SP + 100U, c.T3);
            if (c.V0 != 0U) {
                a.WriteU16(c.SP + 136U, (ushort)c.S6);
            }
            c.T3 = a.ReadU16(c.SP + 152U);
            c.V1 = c.S3 << 16;
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
            if (c.V0 != 0U) {
                a.WriteU16(c.SP + 152U, (ushort)c.S3);
            }
            // SP+128 accumulates the updated SP+152, so it grows by the larger of the old SP+152
            // and S3, truncated to 16 bits. For example, 40 plus a maximum of 25 gives 65.
            c.T2 = a.ReadU16(c.SP + 128U);
            c.T3 = a.ReadU16(c.SP + 152U);
            c.T2 += c.T3;
            a.WriteU16(c.SP + 128U, (ushort)c.T2);
            c.T2 = a.ReadU16(c.SP + 144U);
            // FP is incremented, and SP+144 becomes FP whenever its sign-extended value is
            // smaller. SP+144 therefore holds the highest FP reached, and it is multiplied by the
            // S5+72 halfword further down.
            c.FP += 1U;
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
            c.S6 = 0U;
            if (c.V0 != 0U) {
                a.WriteU16(c.SP + 144U, (ushort)c.FP);
            }
            // Resets state for the next run: S3 and S6 become 0, SP+160 is cleared, SP+80 is set
            // to 1, and the SP+112 flag is cleared so this branch does not repeat on the same
            // state.
            c.S3 = c.S6;
            c.T3 = 1U;
            a.WriteU16(c.SP + 160U, (ushort)0);
            a.WriteU32(c.SP + 80U, c.T3);
            a.WriteU32(c.SP + 112U, 0U);
        } else {
            // Otherwise, when SP+108 is 1, a new 24-byte record is written at the address held in
            // SP+76 and that pointer advances by 24. SP+168 counts these records, SP+80 becomes 2,
            // and SP+104 and SP+108 are both cleared.
            c.T2 = 1U;
            c.T3 = a.ReadU32(c.SP + 108U);
            if (c.T3 == c.T2) {
                c.T3 = a.ReadU16(c.SP + 168U);
                c.V0 = a.ReadU32(c.SP + 76U);
                c.V1 = a.ReadU32(c.SP + 72U);
                a.WriteU32(c.SP + 104U, 0U);
                a.WriteU32(c.SP + 108U, 0U);
                c.T3 += c.T2;
                c.T2 = 2U;
                a.WriteU16(c.SP + 168U, (ushort)c.T3);
                a.WriteU32(c.SP + 80U, c.T2);
                // Record layout written here: +0 holds FP, the halfwords at +2, +4 and +6 are
                // zeroed, and +8 receives the address from SP+72.
                a.WriteU16(c.V0, (ushort)c.FP);
                a.WriteU16(c.V0 + 2U, (ushort)0);
                a.WriteU16(c.V0 + 4U, (ushort)0);
                a.WriteU16(c.V0 + 6U, (ushort)0);
                a.WriteU32(c.V0 + 8U, c.V1);
                c.T3 = a.ReadU16(c.SP + 160U);
                // Shifting left by 16 and then arithmetically right by 14 sign-extends SP+160 and
                // multiplies it by 4. The word zeroed is therefore record+12+4*SP160; for SP+160 =
                // 2 that is record+20.
                c.V1 = c.T3 << 16;
                c.V1 = (uint)((int)c.V1 >> 14);
                c.V1 = c.V1 + c.V0;
                c.V0 += 24U;
                a.WriteU32(c.V1 + 12U, 0U);
                // The next record's +2 halfword is zeroed as soon as the end pointer advances, so
                // its bit 0 starts clear.
                a.WriteU32(c.SP + 76U, c.V0);
                a.WriteU16(c.V0 + 2U, (ushort)0);
            }
        }
        // A nonzero SP+120 holds flag bits to attach to an open record. Records are scanned
        // backwards from SP+76 - 24 down to the base at SP+84, and the first one whose +2 halfword
        // has bit 0 clear gets SP+120 ORed in. The flag is cleared afterwards whether or not such
        // a record was found.
        c.T2 = a.ReadU32(c.SP + 120U);
        if (c.T2 != 0U) {
            c.V1 = a.ReadU32(c.SP + 76U);
            c.T3 = a.ReadU32(c.SP + 84U);
            c.V1 -= 24U;
            // The bound test is unsigned, so the scan stops once the pointer falls below the base.
            // When no record lies at or above the base, the loop is skipped entirely.
            c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
            if (c.V0 == 0U) {
                do {
                    // Every loop in this method calls ZalriVel.Runtime.Interrupts.Poll on each
                    // pass, giving the runtime a point to check for interrupts during long walks.
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = a.ReadU16(c.V1 + 2U);
                    c.V0 = c.A0 & 1U;
                    if (c.V0 == 0U) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.T2 = a.ReadU32(c.SP + 120U);
                        c.V0 = c.A0 | c.T2;
                        a.WriteU16(c.V1 + 2U, (ushort)c.V0);
                        break;
                    }
                    c.T2 = a.ReadU32(c.SP + 84U);
                    c.V1 -= 24U;
                    c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
                } while (c.V0 == 0U);
            }
            a.WriteU32(c.SP + 120U, 0U);
        }
        // With S4 nonzero, control passes to func_8005F7B4 and this method returns at once.
        // Nothing below runs in that case, including the register reload at the end.
        if (c.S4 != 0U) {
            MediEvil_game.func_8005F7B4(c, m);
            return;
        }
        // Counts the records from the base at SP+84 up to and including the one at the end
        // pointer. The byte difference is multiplied by 5, 17, 257 and 65537 and then negated,
        // which for a multiple of 24 yields the difference divided by 3. The arithmetic shift by 3
        // then divides by 8. Example: a difference of 48 gives 16, then 2, and the +1 makes 3.
        c.A0 = a.ReadU32(c.SP + 76U);
        c.T3 = a.ReadU32(c.SP + 84U);
        c.V1 = c.A0 - c.T3;
        c.V0 = c.V1 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 8;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.V0 << 16;
        c.V0 = c.V0 + c.V1;
        c.V0 = 0U - c.V0;
        c.V0 = (uint)((int)c.V0 >> 3);
        c.V0 += 1U;
        a.WriteU16(c.SP + 184U, (ushort)c.V0);
        // The record at the end pointer becomes a terminator: +0 is set to 0xFFFF and +2 is
        // zeroed. Because bit 0 of +2 is clear, the placement pass below skips it.
        c.V0 = 4294967295U;
        a.WriteU16(c.A0, (ushort)c.V0);
        a.WriteU16(c.A0 + 2U, (ushort)0);
        // If SP+208 exceeds SP+152 as signed halfwords, SP+152 takes that value and SP+136 is set
        // to 13 times it, built as ((3x) << 2) + x. For example, x = 10 gives 130.
        c.T2 = a.ReadU16(c.SP + 152U);
        c.T3 = a.ReadU16(c.SP + 208U);
        c.V0 = c.T2 << 16;
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = (uint)((int)c.V1 >> 16);
        if (c.V0 != 0U) {
            c.T2 = c.T3;
            a.WriteU16(c.SP + 152U, (ushort)c.T2);
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.A0;
            a.WriteU16(c.SP + 136U, (ushort)c.V0);
        }
        // The group table addressed by SP+96 holds the group count at +4. With at least one group,
        // the table's +8 word is raised to the largest +2 byte of any item referenced by a
        // record's +16 word, and A1 becomes the largest group record count.
        c.T3 = a.ReadU32(c.SP + 96U);
        c.V0 = a.ReadU32(c.T3 + 4U);
        c.A1 = 0U;
        if ((int)c.V0 > 0) {
            // SP+92 points one entry past the last 12-byte group entry, and SP+88 points at the
            // first. Each entry holds a record count at +8 and a first record index at +10. The
            // walk goes from the last entry down to the first, storing the moving pointer back
            // into SP+92.
            c.V0 = a.ReadU32(c.SP + 92U);
            c.T3 = a.ReadU32(c.SP + 88U);
            c.T2 = c.V0;
            c.T2 -= 12U;
            a.WriteU32(c.SP + 92U, c.T2);
            if (c.V0 != c.T3) {
                c.A0 = c.T2;
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = c.A1 << 16;
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 8U);
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                    c.V1 = a.ReadU16(c.A0 + 8U);
                    if (c.V0 != 0U) {
                        c.A1 = c.V1;
                    }
                    c.V0 = (uint)(short)a.ReadU16(c.A0 + 8U);
                    c.V1 = (uint)(short)a.ReadU16(c.A0 + 10U);
                    c.T2 = a.ReadU32(c.SP + 84U);
                    // S3 starts at count - 1, and SP+76 is set to the group's first record: base +
                    // 24*index, with 24 built as ((x<<1)+x)<<3. The inner loop then visits the
                    // group's records from last to first.
                    c.S3 = c.V0 - 1U;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V1 = c.T2 + c.V0;
                    a.WriteU32(c.SP + 76U, c.V1);
                    if ((int)c.S3 >= 0) {
                        c.V0 = c.S3 << 1;
                        c.V0 = c.V0 + c.S3;
                        c.V0 = c.V0 << 3;
                        c.V1 = c.V0 + c.V1;
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.V1 + 16U);
                            c.T3 = a.ReadU32(c.SP + 96U);
                            // The item's +2 byte is compared, as a signed int, with the table's +8
                            // word, which can only grow here.
                            c.S1 = a.ReadU8(c.V0 + 2U);
                            c.V0 = a.ReadU32(c.T3 + 8U);
                            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
                            if (c.V0 != 0U) {
                                a.WriteU32(c.T3 + 8U, c.S1);
                            }
                            c.S3 -= 1U;
                            if ((int)c.S3 < 0) {
                                break;
                            }
                            c.V1 = c.V1 - 24U;
                        }
                        c.V1 -= 24U;
                    }
                    // The walk stops after the entry at SP+88 has been processed. This leaves
                    // SP+92 exactly 12 bytes below SP+88, which is the position the placement loop
                    // further down starts from.
                    c.V0 = c.A0;
                    c.A0 -= 12U;
                    c.T2 = a.ReadU32(c.SP + 92U);
                    c.T3 = a.ReadU32(c.SP + 88U);
                    c.T2 -= 12U;
                    if (c.V0 == c.T3) {
                        break;
                    }
                    a.WriteU32(c.SP + 92U, c.T2);
                }
                a.WriteU32(c.SP + 92U, c.T2);
            }
            c.T2 = a.ReadU32(c.SP + 96U);
            c.V0 = c.A1 << 16;
            c.A0 = a.ReadU32(c.T2 + 8U);
            c.V0 = (uint)((int)c.V0 >> 16);
            // S1 is the largest group count times the largest item byte. When it exceeds SP+136,
            // SP+136 takes it. If it also exceeds SP+192, then SP+192 is rounded up to a multiple
            // w of the item byte with an odd quotient: (((SP192 + w - 1) / w) | 1) * w.
            long n = (long)(int)c.A0 * (long)(int)c.V0;
            c.LO = (uint)n;
            c.HI = (uint)(n >> 32);
            c.T2 = a.ReadU16(c.SP + 136U);
            c.V0 = c.T2 << 16;
            c.V0 = (uint)((int)c.V0 >> 16);
            c.S1 = c.LO;
            c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
            c.V1 = c.S1 << 16;
            if (c.V0 != 0U) {
                c.T3 = a.ReadU16(c.SP + 192U);
                c.V0 = c.T3 << 16;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                a.WriteU16(c.SP + 136U, (ushort)c.S1);
                if (c.V0 != 0U) {
                    c.T2 = a.ReadU32(c.SP + 96U);
                    // Worked example with SP+192 = 100 and w = 12: 111 / 12 = 9, which is already
                    // odd, giving 108. With w = 10: 109 / 10 = 10, forced odd to 11, giving 110.
                    c.V0 = a.ReadU16(c.T2 + 8U);
                    c.V1 = c.T3 - 1U;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    // A zero divisor skips the division, and LO keeps its previous value. The most
                    // negative dividend divided by -1 yields that dividend instead of raising the
                    // .NET overflow exception. The same guard is used for every division below.
                    if (c.A0 != 0U) {
                        if (c.V0 == 2147483648U && c.A0 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (uint)((int)c.V0 / (int)c.A0);
                            c.HI = (uint)((int)c.V0 % (int)c.A0);
                        }
                    }
                    c.V0 = c.LO;
                    c.S1 = c.V0 | 1U;
                    long p = (long)(int)c.S1 * (long)(int)c.A0;
                    c.LO = (uint)p;
                    c.HI = (uint)(p >> 32);
                    c.T2 = c.LO;
                    a.WriteU16(c.SP + 192U, (ushort)c.T2);
                }
            }
            c.V0 = a.ReadU16(c.S5 + 72U);
            // The starting height for this case is the row height at S5+72 plus 15.
            c.V0 += 15U;
            a.WriteU16(c.SP + 200U, (ushort)c.V0);
        }
        // SP+192 is capped at SP+136, using a signed halfword compare, before SP+200 is bounded.
        c.T2 = a.ReadU16(c.SP + 136U);
        c.A2 = a.ReadU16(c.S5 + 72U);
        c.V0 = c.T2 << 16;
        c.T2 = a.ReadU16(c.SP + 144U);
        // The height needed is the line count from SP+144 times the row height at S5+72. SP+200 is
        // capped at this value.
        long r = (long)(int)c.T2 * (long)(int)c.A2;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.T3 = a.ReadU16(c.SP + 192U);
        c.V1 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.A0 = c.LO;
        if (c.V0 != 0U) {
            c.T3 = a.ReadU16(c.SP + 136U);
            a.WriteU16(c.SP + 192U, (ushort)c.T3);
        }
        // If the 16-bit product is smaller than SP+200, SP+200 is lowered to it. A1 keeps the
        // sign-extended product for the S5+90 calculation.
        c.T2 = a.ReadU16(c.SP + 200U);
        c.V0 = c.A0 << 16;
        c.A1 = (uint)((int)c.V0 >> 16);
        c.V1 = c.T2 << 16;
        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
        c.V1 = c.A2 << 16;
        if (c.V0 != 0U) {
            a.WriteU16(c.SP + 200U, (ushort)c.A0);
        }
        // S6 is SP+200 divided by the S5+72 value r, rounded up as (h + r - 1) / r. Example: h =
        // 40 and r = 12 give 51 / 12 = 4.
        c.T3 = a.ReadU16(c.SP + 200U);
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 -= 1U;
        c.V0 = c.V0 + c.V1;
        if (c.V1 != 0U) {
            if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
                c.LO = 2147483648U;
                c.HI = 0U;
            } else {
                c.LO = (uint)((int)c.V0 / (int)c.V1);
                c.HI = (uint)((int)c.V0 % (int)c.V1);
            }
        }
        c.V0 = c.LO;
        // When bit 0 of S5+68 is set, S5+90 is replaced by (A1 << 12) divided by a divisor. A1 is
        // the sign-extended product computed above.
        c.V1 = a.ReadU16(c.S5 + 68U);
        c.V1 = c.V1 & 1U;
        c.S6 = c.V0;
        if (c.V1 != 0U) {
            c.A0 = (uint)(short)a.ReadU16(c.S5 + 90U);
            c.V1 = c.A1 << 12;
            // With a nonzero signed S5+90, the divisor is (15 * S5+90) >> 6. Example: S5+90 = 64
            // gives 960 >> 6 = 15, and with A1 = 30 the result is 122880 / 15 = 8192.
            if (c.A0 != 0U) {
                c.V0 = c.A0 << 4;
                c.V0 -= c.A0;
                c.V0 = (uint)((int)c.V0 >> 6);
                if (c.V0 != 0U) {
                    if (c.V1 == 2147483648U && c.V0 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int)c.V1 / (int)c.V0);
                        c.HI = (uint)((int)c.V1 % (int)c.V0);
                    }
                }
                c.V1 = c.LO;
                a.WriteU16(c.S5 + 90U, (ushort)c.V1);
            } else {
                // With S5+90 equal to zero, the divisor comes from the signed SP+128 value v as
                // ((75 * v) >> 10) * 60. Example: v = 200 gives 15000 >> 10 = 14, then 840, and A1
                // = 30 gives 122880 / 840 = 146. A divisor of 0 skips the division.
                c.T2 = a.ReadU16(c.SP + 128U);
                c.A1 = c.A1 << 12;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.A0 = c.V0 << 2;
                c.A0 = c.A0 + c.V0;
                c.V1 = c.A0 << 4;
                c.V1 -= c.A0;
                c.V1 = (uint)((int)c.V1 >> 10);
                c.V0 = c.V1 << 4;
                c.V0 -= c.V1;
                c.V0 = c.V0 << 2;
                if (c.V0 != 0U) {
                    if (c.A1 == 2147483648U && c.V0 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (uint)((int)c.A1 / (int)c.V0);
                        c.HI = (uint)((int)c.A1 % (int)c.V0);
                    }
                }
                c.A1 = c.LO;
                a.WriteU16(c.S5 + 90U, (ushort)c.A1);
            }
        }
        // Sizes the block from several parts: S4 = 24 * the record count at SP+184; S3 = 56 *
        // SP+176, built as ((x<<4) - (x<<1)) << 2; 4 * (S6 + 3) bytes of item pointers; 4 *
        // (SP+168 + 1) bytes; 196 header bytes; and 64 bytes for the area at +24.
        c.T2 = a.ReadU16(c.SP + 184U);
        c.T3 = a.ReadU16(c.SP + 176U);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.S4 = c.V0 << 3;
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V1 = c.V0 << 1;
        c.V0 = c.V0 << 4;
        c.V0 -= c.V1;
        c.S3 = c.V0 << 2;
        c.V1 = c.S3 + 196U;
        c.V1 = c.S4 + c.V1;
        c.V0 = c.S6 << 16;
        c.S2 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S2 + 3U;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.T2 = a.ReadU16(c.SP + 168U);
        c.T3 = a.ReadU32(c.SP + 96U);
        c.V0 = c.T2 << 16;
        c.S0 = (uint)((int)c.V0 >> 16);
        c.V0 = c.S0 + 1U;
        c.V0 = c.V0 << 2;
        c.V1 = c.V1 + c.V0;
        c.A0 = a.ReadU32(c.T3 + 4U);
        c.S1 = c.V1 + 64U;
        // With groups present, the size grows instead by 80 plus 12 per group, covering the 16
        // bytes at +48 and the group copy at +52. Example: 3 records, SP+176 = 0, S6 = 4, SP+168 =
        // 2 and no groups give 196 + 72 + 28 + 12 + 64 = 372 bytes.
        if ((int)c.A0 > 0) {
            c.V1 += 80U;
            c.V0 = c.A0 << 1;
            c.V0 = c.V0 + c.A0;
            c.V0 = c.V0 << 2;
            c.S1 = c.V1 + c.V0;
        }
        // func_800A403C receives the size in A0 and 0 in A1. Its result is stored at GP+1552, and
        // every later access to the block reloads that word. func_800234C4 is then called with the
        // block, S5 and 196.
        c.A0 = c.S1;
        c.A1 = 0U;
        c.RA = 2147878320U;
        MediEvil_game.func_800A403C(c, m);
        c.A0 = c.V0;
        c.A1 = c.S5;
        a.WriteU32(c.GP + 1552U, c.A0);
        c.A2 = 196U;
        c.RA = 2147878340U;
        MediEvil_game.func_800234C4(c, m);
        // The block's pointer words point into its own tail, in order: +32 at offset 196 (S4
        // bytes), +44 next (S3 bytes), +36 next (4 * S6 + 12 bytes), +40 next (4 * SP168 + 4
        // bytes), and +24 after that. Each step adds the size reserved for the previous area.
        c.A1 = 0U;
        c.A2 = 2U;
        c.V0 = c.S2 << ((int)c.A2 & 31);
        c.T0 = a.ReadU32(c.GP + 1552U);
        c.V0 += 12U;
        c.V1 = c.T0 + 196U;
        a.WriteU32(c.T0 + 32U, c.V1);
        c.V1 = c.V1 + c.S4;
        a.WriteU32(c.T0 + 44U, c.V1);
        c.V1 = c.V1 + c.S3;
        a.WriteU32(c.T0 + 36U, c.V1);
        c.V1 = c.V1 + c.V0;
        c.V0 = c.S0 << ((int)c.A2 & 31);
        c.V0 += 4U;
        a.WriteU32(c.T0 + 40U, c.V1);
        c.V1 = c.V1 + c.V0;
        a.WriteU32(c.T0 + 24U, c.V1);
        // SP+192 and SP+200 are copied to +84 and +86. func_8009EFC4 is called with A0 = block+80,
        // A1 = 0, A2 = 2 (still set from above) and A3 = 0, and its result is stored at +28, which
        // is later passed to func_800A6758.
        c.T2 = a.ReadU16(c.SP + 192U);
        c.A3 = c.A1;
        a.WriteU16(c.T0 + 84U, (ushort)c.T2);
        c.T3 = a.ReadU16(c.SP + 200U);
        c.A0 = c.T0 + 80U;
        a.WriteU16(c.T0 + 86U, (ushort)c.T3);
        c.RA = 2147878436U;
        MediEvil_game.func_8009EFC4(c, m);
        c.A1 = a.ReadU32(c.GP + 1552U);
        c.A0 = a.ReadU16(c.A1 + 86U);
        a.WriteU32(c.A1 + 28U, c.V0);
        // The +86 halfword grows by 4 plus the two halfwords at S5+104 and S5+106. It grows by 40
        // more when the block's +8 word equals 2148401152 - 23524, the same constant tested
        // against S5+8 at the top.
        c.A0 += 4U;
        a.WriteU16(c.A1 + 86U, (ushort)c.A0);
        c.V0 = a.ReadU16(c.S5 + 104U);
        c.V1 = a.ReadU16(c.S5 + 106U);
        c.V0 = c.V0 + c.V1;
        c.A0 = c.A0 + c.V0;
        c.V0 = 2148401152U;
        c.V1 = a.ReadU32(c.A1 + 8U);
        c.V0 = c.V0 - 23524U;
        a.WriteU16(c.A1 + 86U, (ushort)c.A0);
        if (c.V1 == c.V0) {
            c.V0 = c.A0 + 40U;
            a.WriteU16(c.A1 + 86U, (ushort)c.V0);
        }
        // +80 is set to 256 minus half of SP+192, using an arithmetic shift by 17 after the shift
        // by 16. Example: SP+192 = 200 gives 156.
        c.V0 = 256U;
        c.T2 = a.ReadU16(c.SP + 192U);
        c.A0 = a.ReadU32(c.GP + 1552U);
        c.V1 = c.T2 << 16;
        c.V1 = (uint)((int)c.V1 >> 17);
        c.V0 -= c.V1;
        a.WriteU16(c.A0 + 80U, (ushort)c.V0);
        // +82 depends on SP+216. If it is nonzero, +82 is 120 minus half of +86; if it is zero,
        // +82 is 208 minus the full +86. Example: +86 = 100 gives 70 or 108.
        c.T3 = a.ReadU32(c.SP + 216U);
        c.V0 = 120U;
        if (c.T3 != 0U) {
            c.V1 = a.ReadU16(c.A0 + 86U);
            c.V1 = c.V1 << 16;
            c.V1 = (uint)((int)c.V1 >> 17);
        } else {
            c.V1 = a.ReadU16(c.A0 + 86U);
            c.V0 = 208U;
        }
        c.V0 -= c.V1;
        a.WriteU16(c.A0 + 82U, (ushort)c.V0);
        // For each group, table+12 first receives SP+192 divided by the largest item byte. Then
        // every record of every group gets a horizontal position.
        c.T2 = a.ReadU32(c.SP + 96U);
        c.V0 = a.ReadU32(c.T2 + 4U);
        if ((int)c.V0 > 0) {
            c.T3 = a.ReadU16(c.SP + 192U);
            c.V0 = a.ReadU32(c.T2 + 8U);
            c.V1 = c.T3 << 16;
            c.A0 = (uint)((int)c.V1 >> 16);
            if (c.V0 != 0U) {
                if (c.A0 == 2147483648U && c.V0 == 4294967295U) {
                    c.LO = 2147483648U;
                    c.HI = 0U;
                } else {
                    c.LO = (uint)((int)c.A0 / (int)c.V0);
                    c.HI = (uint)((int)c.A0 % (int)c.V0);
                }
            }
            c.V0 = c.LO;
            c.V1 = a.ReadU32(c.T2 + 4U);
            c.S3 = 0U;
            a.WriteU32(c.T2 + 12U, c.V0);
            // A3 starts at the +8 field of the entry 12 bytes above SP+92, which after the
            // backward walk is the first group entry. It advances 12 bytes per group, and S3
            // serves as the group index.
            if ((int)c.V1 > 0) {
                c.T2 = a.ReadU32(c.SP + 92U);
                c.T1 = c.A0;
                c.A3 = c.T2 + 8U;
                c.A3 += 12U;
                c.T3 = a.ReadU32(c.SP + 96U);
                while (true) {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // The group's span is its record count times the table's +8 word, kept as a
                    // signed 16-bit value. The offset stored at SP+136 is half of SP+192 minus
                    // that span, or 0 when the span is wider. Example: 3 records of 12 in 100 give
                    // (100 - 36) >> 1 = 32.
                    c.V1 = (uint)(short)a.ReadU16(c.A3);
                    c.V0 = a.ReadU32(c.T3 + 8U);
                    long v = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)v;
                    c.HI = (uint)(v >> 32);
                    c.T2 = c.LO;
                    c.V0 = c.T2 << 16;
                    c.V1 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
                    if (c.V0 != 0U) {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = 0U;
                    } else {
                        c.V0 = c.T1 - c.V1;
                        c.V0 = c.V0 >> 1;
                    }
                    a.WriteU16(c.SP + 136U, (ushort)c.V0);
                    c.V0 = (uint)(short)a.ReadU16(c.A3);
                    c.V1 = (uint)(short)a.ReadU16(c.A3 + 2U);
                    c.T3 = a.ReadU32(c.SP + 84U);
                    c.A1 = c.V0 - 1U;
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T3 + c.V0;
                    a.WriteU32(c.SP + 76U, c.V0);
                    if ((int)c.A1 >= 0) {
                        c.T2 = a.ReadU16(c.SP + 136U);
                        c.V0 = c.T2 << 16;
                        c.T0 = (uint)((int)c.V0 >> 16);
                        c.V0 = c.A1 << 1;
                        c.V0 = c.V0 + c.A1;
                        c.A2 = c.V0 << 3;
                        // Records are placed from last to first. Each gets its group index in byte
                        // +11 and the same position in halfwords +4 and +8. The position is the
                        // slot index times the +8 word, plus half of the room the item's +2 byte
                        // leaves, plus the group offset. Example: slot 1, step 12, item byte 8 and
                        // offset 32 give 12 + 2 + 32 = 46.
                        while (true) {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.T3 = a.ReadU32(c.SP + 96U);
                            c.A0 = a.ReadU32(c.T3 + 8U);
                            long x = (long)(int)c.A1 * (long)(int)c.A0;
                            c.LO = (uint)x;
                            c.HI = (uint)(x >> 32);
                            c.V1 = a.ReadU32(c.SP + 76U);
                            c.V1 = c.A2 + c.V1;
                            c.V0 = a.ReadU32(c.V1 + 16U);
                            c.A2 -= 24U;
                            c.V0 = a.ReadU8(c.V0 + 2U);
                            c.A1 -= 1U;
                            a.WriteU8(c.V1 + 11U, (byte)c.S3);
                            c.A0 -= c.V0;
                            c.S1 = (uint)((int)c.A0 >> 1);
                            c.T2 = c.LO;
                            c.V0 = c.T2 + c.S1;
                            c.S1 = c.V0 + c.T0;
                            a.WriteU16(c.V1 + 4U, (ushort)c.S1);
                            if ((int)c.A1 < 0) {
                                break;
                            }
                            // The +8 write comes after the exit test, so the last record visited
                            // gets it just after the loop instead.
                            a.WriteU16(c.V1 + 8U, (ushort)c.S1);
                        }
                        a.WriteU16(c.V1 + 8U, (ushort)c.S1);
                    }
                    c.T3 = a.ReadU32(c.SP + 96U);
                    c.V0 = a.ReadU32(c.T3 + 4U);
                    c.S3 = c.S3 + 1U;
                    c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                    if (c.V0 == 0U) {
                        break;
                    }
                    c.A3 += 12U;
                }
                c.A3 = c.A3 + 12U;
            }
            // The +48 and +52 pointers sit 64 and 80 bytes past +24. func_800234C4 is called on
            // +48 with the group table and 16, then on +52 with the group entries at SP+88 and 12
            // bytes per group.
            c.A3 = a.ReadU32(c.GP + 1552U);
            c.A2 = 16U;
            c.V1 = a.ReadU32(c.A3 + 24U);
            c.A1 = a.ReadU32(c.SP + 96U);
            c.V0 = c.V1 + 64U;
            a.WriteU32(c.A3 + 48U, c.V0);
            c.A0 = c.V0;
            c.V1 += 80U;
            a.WriteU32(c.A3 + 52U, c.V1);
            c.RA = 2147878948U;
            MediEvil_game.func_800234C4(c, m);
            c.A1 = a.ReadU32(c.SP + 88U);
            c.T2 = a.ReadU32(c.SP + 96U);
            c.V0 = a.ReadU32(c.GP + 1552U);
            c.V1 = a.ReadU32(c.T2 + 4U);
            c.A0 = a.ReadU32(c.V0 + 52U);
            c.A2 = c.V1 << 1;
            c.A2 = c.A2 + c.V1;
            c.A2 = c.A2 << 2;
            c.RA = 2147878984U;
            MediEvil_game.func_800234C4(c, m);
        }
        // +134 receives the row count S6, and +136 receives the number of records opened during
        // this pass (SP+168).
        c.V1 = a.ReadU32(c.GP + 1552U);
        a.WriteU16(c.V1 + 134U, (ushort)c.S6);
        c.T3 = a.ReadU16(c.SP + 168U);
        c.V0 = 2148401152U;
        a.WriteU16(c.V1 + 136U, (ushort)c.T3);
        c.T2 = a.ReadU32(c.SP + 220U);
        c.V0 = c.V0 + 21032U;
        c.A0 = c.V1;
        // Unless SP+220 holds the address 2148401152 + 21032, three bytes read from that address
        // set +128, +129 and +130. Each byte b becomes 2 * (255 - b), or 255 when that would reach
        // 256. Example: b = 200 gives 110, and b = 100 gives 255.
        if (c.T2 != c.V0) {
            c.V0 = a.ReadU8(c.T2);
            c.V1 = ~(0U | c.V0);
            c.V0 = c.V1 & 255U;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            c.V0 = c.V0 != 0U ? c.V1 << 1 : 255U;
            a.WriteU8(c.A0 + 128U, (byte)c.V0);
            c.T3 = a.ReadU32(c.SP + 220U);
            c.V0 = a.ReadU8(c.T3 + 1U);
            c.A0 = a.ReadU32(c.GP + 1552U);
            c.V1 = ~(0U | c.V0);
            c.V0 = c.V1 & 255U;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            c.V0 = c.V0 != 0U ? c.V1 << 1 : 255U;
            a.WriteU8(c.A0 + 129U, (byte)c.V0);
            c.T2 = a.ReadU32(c.SP + 220U);
            c.V0 = a.ReadU8(c.T2 + 2U);
            c.A0 = a.ReadU32(c.GP + 1552U);
            c.V1 = ~(0U | c.V0);
            c.V0 = c.V1 & 255U;
            c.V0 = c.V0 << 1;
            c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
            c.V0 = c.V0 != 0U ? c.V1 << 1 : 255U;
            a.WriteU8(c.A0 + 130U, (byte)c.V0);
        }
        // Fixed fields: +124 = 128 and +180 = 6. +96 takes the word at GP+2008, and +100 takes the
        // word at 2148466688 + 6444 masked with 786432.
        c.V0 = c.S6 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        c.A0 = a.ReadU32(c.GP + 1552U);
        c.V1 = a.ReadU32(c.GP + 2008U);
        c.V0 = 128U;
        a.WriteU16(c.A0 + 124U, (ushort)c.V0);
        c.V0 = 6U;
        a.WriteU32(c.A0 + 180U, c.V0);
        c.V0 = 2148466688U;
        a.WriteU32(c.A0 + 96U, c.V1);
        c.V1 = 786432U;
        c.V0 = a.ReadU32(c.V0 + 6444U);
        // S0 walks the pointer area at +36. The loop runs S6 + 1 times, calling func_800A6758 with
        // stack arguments 0, 0, the +84 width and the S5+72 value, plus A1 = 2148335616 - 6928, A2
        // = the +28 word and A3 = SP+152. Each result is stored at S0, its +22 halfword is zeroed,
        // and func_800A78C0 is called with (result, 0, 1) and (result, 1, 1).
        c.S0 = a.ReadU32(c.A0 + 36U);
        c.V0 = c.V0 & c.V1;
        a.WriteU32(c.A0 + 100U, c.V0);
        if ((int)c.S3 >= 0) {
            c.A0 = 0U;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A1 = 2148335616U;
                c.V1 = a.ReadU32(c.GP + 1552U);
                c.T3 = a.ReadU16(c.SP + 152U);
                c.A1 = c.A1 - 6928U;
                a.WriteU32(c.SP + 16U, 0U);
                a.WriteU32(c.SP + 20U, 0U);
                c.V0 = (uint)(short)a.ReadU16(c.V1 + 84U);
                c.S3 = c.S3 - 1U;
                a.WriteU32(c.SP + 24U, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S5 + 72U);
                c.A3 = c.T3 << 16;
                a.WriteU32(c.SP + 28U, c.V0);
                c.A2 = a.ReadU32(c.V1 + 28U);
                c.A3 = (uint)((int)c.A3 >> 16);
                c.RA = 2147879288U;
                MediEvil_game.func_800A6758(c, m);
                c.A1 = 0U;
                a.WriteU32(c.S0, c.V0);
                a.WriteU16(c.V0 + 22U, (ushort)0);
                c.A0 = a.ReadU32(c.S0);
                c.A2 = 1U;
                c.RA = 2147879312U;
                MediEvil_game.func_800A78C0(c, m);
                c.A1 = 1U;
                c.A2 = c.A1;
                c.A0 = a.ReadU32(c.S0);
                c.S0 = c.S0 + 4U;
                c.RA = 2147879332U;
                MediEvil_game.func_800A78C0(c, m);
                if ((int)c.S3 < 0) {
                    break;
                }
                c.A0 = 0U;
            }
            c.A0 = 0U;
        }
        // +120 counts the created items: S6 + 1 from the loop above, plus one for each nonzero
        // halfword at SP+34 and SP+32. For S6 of 0 or more, at most S6 + 3 pointers are written,
        // which is what the +36 area was sized for.
        c.S3 = 1U;
        c.S2 = c.S5 + 2U;
        c.S1 = c.SP + 34U;
        c.V1 = a.ReadU32(c.GP + 1552U);
        c.V0 = c.S6 + c.S3;
        a.WriteU16(c.V1 + 120U, (ushort)c.V0);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // A nonzero halfword is split into two parts. Bit 15 selects A1 = 2148335616 - 6928
            // when clear or 2148335616 - 6916 when set, and the low 15 bits go in A3. The S5+72
            // value times S5+106 on the first pass, or S5+104 on the second, is passed on the
            // stack as a signed 16-bit value, with A2 taken from GP+1504.
            c.V0 = (uint)(short)a.ReadU16(c.S1);
            if (c.V0 == 0U) {
                c.V0 = c.V0 & 32768U;
            } else {
                c.V0 = c.V0 & 32768U;
                if (c.V0 == 0U) {
                    c.V0 = 2148335616U;
                    c.A1 = c.V0 - 6928U;
                } else {
                    c.V0 = 2148335616U;
                    c.A1 = c.V0 - 6916U;
                }
                c.A3 = a.ReadU16(c.S1);
                c.V0 = a.ReadU32(c.GP + 1552U);
                a.WriteU32(c.SP + 16U, 0U);
                a.WriteU32(c.SP + 20U, 0U);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 84U);
                a.WriteU32(c.SP + 24U, c.V0);
                c.V1 = a.ReadU16(c.S5 + 72U);
                c.V0 = a.ReadU16(c.S2 + 104U);
                long y = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)y;
                c.HI = (uint)(y >> 32);
                c.A0 = 0U;
                c.A2 = a.ReadU32(c.GP + 1504U);
                c.A3 = c.A3 & 32767U;
                c.T2 = c.LO;
                c.V0 = c.T2 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                a.WriteU32(c.SP + 28U, c.V0);
                c.RA = 2147879480U;
                MediEvil_game.func_800A6758(c, m);
                c.A0 = c.V0;
                c.A1 = 0U;
                c.A2 = 1U;
                a.WriteU32(c.S0, c.A0);
                c.RA = 2147879500U;
                MediEvil_game.func_800A78C0(c, m);
                c.A1 = 1U;
                c.A0 = a.ReadU32(c.S0);
                c.A2 = c.A1;
                c.RA = 2147879516U;
                MediEvil_game.func_800A78C0(c, m);
                c.V1 = a.ReadU32(c.GP + 1552U);
                c.V0 = a.ReadU16(c.V1 + 120U);
                c.S0 = c.S0 + 4U;
                c.V0 = c.V0 + 1U;
                a.WriteU16(c.V1 + 120U, (ushort)c.V0);
            }
            c.S2 = c.S2 - 2U;
            c.S3 = c.S3 - 1U;
            if ((int)c.S3 < 0) {
                break;
            }
            c.S1 = c.S1 - 2U;
        }
        // In the placement pass, SP+76 restarts at the base, S4 walks the +44 area, and the loop
        // visits SP+184 records 24 bytes apart. Only records with bit 0 of +2 set are processed,
        // so the terminator is skipped. SP+228 holds half of SP+192.
        c.S1 = c.S1 - 2U;
        c.T3 = a.ReadU16(c.SP + 184U);
        c.V1 = a.ReadU32(c.GP + 1552U);
        c.T2 = a.ReadU32(c.SP + 84U);
        c.V0 = c.T3 << 16;
        c.S3 = (uint)((int)c.V0 >> 16);
        a.WriteU32(c.SP + 76U, c.T2);
        c.S4 = a.ReadU32(c.V1 + 44U);
        c.S6 = 0U;
        if ((int)c.S3 > 0) {
            c.T3 = a.ReadU16(c.SP + 192U);
            c.V0 = c.T3 << 16;
            c.V0 = (uint)((int)c.V0 >> 17);
            a.WriteU32(c.SP + 228U, c.V0);
            c.FP = 1U;
            c.S7 = 3774873600U;
            c.S7 = c.S7 | 512U;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.S1 = a.ReadU32(c.SP + 76U);
                c.V0 = a.ReadU16(c.S1 + 2U);
                c.V0 = c.V0 & 1U;
                if (c.V0 != 0U) {
                    // A flagged record gets the current +44 entry address at +12, and a vertical
                    // position at +6: the S5+74 halfword minus half of the item's +3 byte.
                    c.V0 = a.ReadU32(c.S1 + 16U);
                    c.V1 = a.ReadU16(c.S5 + 74U);
                    c.A0 = a.ReadU16(c.S1 + 2U);
                    c.V0 = a.ReadU8(c.V0 + 3U);
                    a.WriteU32(c.S1 + 12U, c.S4);
                    c.V0 = c.V0 >> 1;
                    c.V1 = c.V1 - c.V0;
                    c.V0 = c.A0 & 2U;
                    a.WriteU16(c.S1 + 6U, (ushort)c.V1);
                    // The horizontal position at +4 comes from flag bits. With bit 1, the item is
                    // centred on half of SP+192; with bit 2, it ends at SP+192. Otherwise +4 grows
                    // by half of the +2 byte less ten times HI >> 3, where HI comes from that
                    // byte's product with 3435921408 | 52429, masked to 8 bits.
                    if (c.V0 != 0U) {
                        c.V0 = a.ReadU32(c.S1 + 16U);
                        c.V0 = a.ReadU8(c.V0 + 2U);
                        c.T2 = a.ReadU32(c.SP + 228U);
                        c.V0 = c.V0 >> 1;
                        c.V0 = c.T2 - c.V0;
                        c.V0 = c.S6 + c.V0;
                        a.WriteU16(c.S1 + 4U, (ushort)c.V0);
                    } else {
                        c.V0 = c.A0 & 4U;
                        if (c.V0 != 0U) {
                            c.V0 = a.ReadU32(c.S1 + 16U);
                            c.T3 = a.ReadU16(c.SP + 192U);
                            c.V0 = a.ReadU8(c.V0 + 2U);
                            c.V0 = c.T3 - c.V0;
                            c.V0 = c.S6 + c.V0;
                            a.WriteU16(c.S1 + 4U, (ushort)c.V0);
                        } else {
                            c.V0 = a.ReadU32(c.S1 + 16U);
                            c.V1 = a.ReadU8(c.V0 + 2U);
                            c.V0 = 3435921408U;
                            c.V0 = c.V0 | 52429U;
                            ulong z = (ulong)c.V1 * (ulong)c.V0;
                            c.LO = (uint)z;
                            c.HI = (uint)(z >> 32);
                            c.T2 = c.HI;
                            c.A0 = c.T2 >> 3;
                            c.V0 = c.A0 << 2;
                            c.V0 = c.V0 + c.A0;
                            c.V0 = c.V0 << 1;
                            c.V1 = c.V1 - c.V0;
                            c.V1 = c.V1 & 255U;
                            c.V0 = a.ReadU16(c.S1 + 4U);
                            c.V1 = c.V1 >> 1;
                            c.V1 = c.V1 + c.V0;
                            c.V1 = c.S6 + c.V1;
                            a.WriteU16(c.S1 + 4U, (ushort)c.V1);
                        }
                    }
                    // Two 28-byte entries are filled per flagged record. Byte +3 = 1 (FP), word +4
                    // = S7, byte +11 = 4 and byte +15 = 100; then func_800A4CBC(entry, entry + 8)
                    // runs, bit 1 of byte +15 is set, and the halfword at +16 takes the record's
                    // +4 position. S4 and S0 both advance by 28.
                    c.S2 = 0U;
                    c.S0 = c.S4 + 16U;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A0 = c.S4;
                        c.A1 = c.S4 + 8U;
                        c.V0 = 4U;
                        a.WriteU8(c.S0 - 5U, (byte)c.V0);
                        c.V0 = 100U;
                        a.WriteU8(c.S0 - 13U, (byte)c.FP);
                        a.WriteU32(c.S0 - 12U, c.S7);
                        a.WriteU8(c.S0 - 1U, (byte)c.V0);
                        c.RA = 2147879880U;
                        MediEvil_game.func_800A4CBC(c, m);
                        c.V0 = a.ReadU8(c.S0 - 1U);
                        c.S4 = c.S4 + 28U;
                        c.V0 = c.V0 | 2U;
                        a.WriteU8(c.S0 - 1U, (byte)c.V0);
                        c.V0 = c.S2 + 1U;
                        c.S2 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.V1 = a.ReadU16(c.S1 + 4U);
                        c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
                        a.WriteU16(c.S0, (ushort)c.V1);
                        if (c.V0 == 0U) {
                            break;
                        }
                        c.S0 = c.S0 + 28U;
                    }
                    c.S0 = c.S0 + 28U;
                    // func_80062178 receives the record in A0 and its +16 item pointer in A1.
                    c.A1 = a.ReadU32(c.S1 + 16U);
                    c.A0 = c.S1;
                    c.RA = 2147879944U;
                    MediEvil_game.func_80062178(c, m);
                }
                // SP+76 steps 24 bytes per record whether or not the record was flagged, and the
                // loop ends once S3 drops to 0.
                c.V0 = a.ReadU32(c.SP + 76U);
                c.S3 = c.S3 - 1U;
                c.V0 += 24U;
                if ((int)c.S3 <= 0) {
                    break;
                }
                a.WriteU32(c.SP + 76U, c.V0);
            }
            a.WriteU32(c.SP + 76U, c.V0);
        }
        // func_800234C4 is called with the +32 area, the record base at SP+84 and 24 * SP+184
        // bytes, which is the size reserved for that area.
        c.V0 = a.ReadU32(c.GP + 1552U);
        c.A1 = a.ReadU32(c.SP + 84U);
        c.T3 = a.ReadU16(c.SP + 184U);
        c.A0 = a.ReadU32(c.V0 + 32U);
        c.V0 = c.T3 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.A2 = c.V0 << 1;
        c.A2 = c.A2 + c.V0;
        c.A2 = c.A2 << 3;
        c.RA = 2147880004U;
        MediEvil_game.func_800234C4(c, m);
        c.RA = 2147880012U;
        // func_80060DB8 is then called with block+80 and the frame address SP+40.
        MediEvil_game.func_80062040(c, m);
        c.S0 = c.SP + 40U;
        c.A0 = a.ReadU32(c.GP + 1552U);
        c.A1 = c.S0;
        c.A0 = c.A0 + 80U;
        c.RA = 2147880032U;
        MediEvil_game.func_80060DB8(c, m);
        c.A0 = c.S0;
        c.A1 = 4U;
        // The block's +128 word, which includes the three bytes set above, is stored at 2148401152
        // - 23488. func_80025BD8 is then called with SP+40, 4, and an address 8 bytes below that
        // word.
        c.V1 = 2148401152U;
        c.V0 = a.ReadU32(c.GP + 1552U);
        c.A2 = c.V1 - 23488U;
        c.V0 = a.ReadU32(c.V0 + 128U);
        c.A2 = c.A2 - 8U;
        a.WriteU32(c.V1 - 23488U, c.V0);
        c.RA = 2147880068U;
        MediEvil_game.func_80025BD8(c, m);
        // The returned address is stored at +60, and +88 becomes that address's +26 halfword minus
        // the +82 value.
        c.A0 = a.ReadU32(c.GP + 1552U);
        a.WriteU32(c.A0 + 60U, c.V0);
        c.V0 = a.ReadU16(c.V0 + 26U);
        c.V1 = a.ReadU16(c.A0 + 82U);
        c.V0 = c.V0 - c.V1;
        a.WriteU16(c.A0 + 88U, (ushort)c.V0);
        // If S5+8 is zero, +56 is cleared; otherwise func_80062798 and func_80062A98 run.
        // func_800A42B4 then receives S5, after which the saved registers are reloaded and the
        // 272-byte frame is released.
        c.V0 = a.ReadU32(c.S5 + 8U);
        if (c.V0 == 0U) {
            a.WriteU32(c.A0 + 56U, 0U);
        } else {
            c.RA = 2147880132U;
            MediEvil_game.func_80062798(c, m);
            c.RA = 2147880140U;
            MediEvil_game.func_80062A98(c, m);
        }
        c.A0 = c.S5;
        c.RA = 2147880148U;
        MediEvil_game.func_800A42B4(c, m);
        c.RA = a.ReadU32(c.SP + 268U);
        c.FP = a.ReadU32(c.SP + 264U);
        c.S7 = a.ReadU32(c.SP + 260U);
        c.S6 = a.ReadU32(c.SP + 256U);
        c.S5 = a.ReadU32(c.SP + 252U);
        c.S4 = a.ReadU32(c.SP + 248U);
        c.S3 = a.ReadU32(c.SP + 244U);
        c.S2 = a.ReadU32(c.SP + 240U);
        c.S1 = a.ReadU32(c.SP + 236U);
        c.S0 = a.ReadU32(c.SP + 232U);
        c.SP = c.SP + 272U;
    }
}
