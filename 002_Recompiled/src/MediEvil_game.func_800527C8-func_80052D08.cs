/*
 * Routines working on records reached through the word P read at 528482304 + 164, passing all
 * state through CpuContext registers and emulated memory. func_800527C8 marks one slot bit, totals
 * per-slot products, fills a fixed-address block from an offset position and scaled bytes, and
 * stores its callees' results in the S1 record. func_80052B28 sets a halfword when a mode byte is
 * 2 or 4. func_80052B5C walks a slot table, refreshing positions on a countdown and summing
 * element words into one scaled halfword. The other four methods resume that loop mid-iteration,
 * need its registers and frame, and chain through func_80052C00 until the last slot.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Runs inside a 64-byte frame its caller has already reserved, with RA, S2, S1 and S0
        /// saved at SP+60, 56, 52 and 48; it restores them and adds 64 to SP itself. It reads S0 as
        /// a descriptor: flags halfword at +0, count byte at +4, signed scale byte at +5, halfword
        /// at +6, entry-table pointer at +8. It reads S1 as a record: bitmask byte at +8, word
        /// table at +60, and words at +72, +76, +80.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800527C8(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // P is read again at several later steps rather than kept in a register, so each use
            // after a call sees the word currently stored at 528482304 + 164.
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.V0 = mem.ReadU32(c.V0 + 12u);
            c.V1 = mem.ReadU8(c.S0 + 4u);
            // The dividend is the word at Q, where Q is P's word at +12; the divisor is S0's count
            // byte.
            c.V0 = mem.ReadU32(c.V0);
            // The division runs only when the count is nonzero. With a count of zero, LO and HI
            // keep whatever values they already held, so the bit chosen below comes from an
            // earlier result.
            if (c.V1 != 0) {
                if (c.V0 == 2147483648u && c.V1 == 4294967295u) {
                    c.LO = 2147483648u;
                    c.HI = 0;
                }
                else {
                    c.LO = (uint)((int)c.V0 / (int)c.V1);
                    c.HI = (uint)((int)c.V0 % (int)c.V1);
                }
            }
            // The signed remainder picks the slot. For a word of 10 and a count of 3 the remainder
            // is 1, so 1 << 1 = 2 is ORed into the bitmask byte at S1+8. The byte store keeps only
            // bits 0 to 7.
            c.A0 = c.HI;
            c.V0 = 1;
            c.V1 = mem.ReadU8(c.S1 + 8u);
            c.V0 = c.V0 << (int)(c.A0 & 31);
            c.V1 = c.V1 | c.V0;
            mem.WriteU8(c.S1 + 8u, (byte)c.V1);
            // S0 and S1 are read again after this call, so their values must be intact when it
            // returns.
            c.RA = 2147821580u;
            func_800532F8(c, m);
            c.V0 = mem.ReadU8(c.S0 + 4u);
            if (c.V0 == 0u) {
                c.A0 = 0u;
            }
            else {
                c.A0 = 0u;
                // The mask is read once, after the call, so it includes the bit set above.
                c.A2 = mem.ReadU8(c.S1 + 8u);
                c.A3 = 2u;
                c.A1 = c.S1;
                // Visits indices 0 through count−1. A1 steps by 4 through S1's word table at +60,
                // and each entry of the table at [S0+8] is 16 bytes. For an index whose mask bit
                // is set and whose entry's first byte is not 2, the product of halfwords +24 and
                // +30 of the record at [[A1+60]+64] is added to the word at S1+72. That word is
                // not cleared first, so the sum builds on its prior value.
                do {
                    Interrupts.Poll(c, m);
                    // The shift uses index & 31, and the mask came from a byte, so only indices 0
                    // to 7 can find a set bit.
                    c.V0 = (uint)((int)c.A2 >> (int)(c.A0 & 31));
                    c.V0 = c.V0 & 1u;
                    if (c.V0 == 0u) {
                        c.V1 = c.A0 << 4;
                    }
                    else {
                        c.V1 = c.A0 << 4;
                        c.V0 = mem.ReadU32(c.S0 + 8u);
                        c.V1 = c.V1 + c.V0;
                        c.V0 = mem.ReadU8(c.V1 + 0u);
                        if (c.V0 != c.A3) {
                            c.V0 = mem.ReadU32(c.A1 + 60u);
                            c.V0 = mem.ReadU32(c.V0 + 64u);
                            c.V1 = mem.ReadU16(c.V0 + 24u);
                            c.V0 = mem.ReadU16(c.V0 + 30u);
                            {
                                // Signed 32×32 multiply into LO and HI. Only LO is used, so the
                                // product is kept modulo 2^32.
                                long __mult = (long)(int)c.V1 * (long)(int)c.V0;
                                c.LO = (uint)__mult;
                                c.HI = (uint)(__mult >> 32);
                            }
                            c.V0 = mem.ReadU32(c.S1 + 72u);
                            c.T0 = c.LO;
                            c.V0 = c.V0 + c.T0;
                            mem.WriteU32(c.S1 + 72u, c.V0);
                        }
                    }
                    c.V0 = mem.ReadU8(c.S0 + 4u);
                    c.A0 = c.A0 + 1u;
                    c.V0 = (uint)((c.A0 < c.V0) ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = c.A1 + 4u;
                } while (true);
                c.A1 = c.A1 + 4u;
            }
            // Copies 18 bytes (four words and a halfword) from P+16 through P+33 into SP+16.
            // func_800A4880 gets that copy as A0, the entry-table address plus 8 as A1, and SP+36
            // as A2; three words are read back from SP+36 afterwards.
            c.V1 = 528482304u;
            c.V1 = mem.ReadU32(c.V1 + 164u);
            c.V0 = mem.ReadU32(c.V1 + 16u);
            mem.WriteU32(c.SP + 16u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 20u);
            mem.WriteU32(c.SP + 20u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 24u);
            mem.WriteU32(c.SP + 24u, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 28u);
            mem.WriteU32(c.SP + 28u, c.V0);
            c.V0 = mem.ReadU16(c.V1 + 32u);
            c.A0 = c.SP + 16u;
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            c.A1 = mem.ReadU32(c.S0 + 8u);
            c.A2 = c.SP + 36u;
            c.A1 = c.A1 + 8u;
            c.RA = 2147821808u;
            func_800A4880(c, m);
            // P is read again after the call, and its words at +36, +40 and +44 are added to the
            // three result words at SP+36, +40 and +44.
            c.A1 = 528482304u;
            c.A1 = mem.ReadU32(c.A1 + 164u);
            c.V0 = mem.ReadU32(c.SP + 36u);
            c.V1 = mem.ReadU32(c.A1 + 36u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 36u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 40u);
            c.V1 = mem.ReadU32(c.A1 + 40u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 40u, c.V0);
            c.V0 = mem.ReadU32(c.SP + 44u);
            c.V1 = mem.ReadU32(c.A1 + 44u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.SP + 44u, c.V0);
            c.V0 = mem.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 4u;
            // Bit 2 of the flags halfword at S0+0 chooses the mode halfword written at 2148401152
            // − 31024. Clear writes 0 and sets A3 = 0; set writes 4 and points A3 at P+36. A3
            // later becomes the second argument of func_80027698.
            if (c.V0 == 0u) {
                c.V1 = 2148401152u;
                c.V0 = 2148401152u;
                mem.WriteU16(c.V0 - 31024u, (ushort)0u);
                c.A3 = 0u;
            }
            else {
                c.V1 = 2148401152u;
                c.V0 = 4u;
                mem.WriteU16(c.V1 - 31024u, (ushort)c.V0);
                c.A3 = c.A1 + 36u;
            }
            // Fills the rest of that block: +2 takes S0's halfword at +6, and +12, +14 and +16
            // take the low halves of the three offset sums.
            c.A0 = 2148401152u;
            c.V0 = mem.ReadU16(c.S0 + 6u);
            c.V1 = mem.ReadU16(c.SP + 36u);
            c.A1 = mem.ReadU16(c.SP + 40u);
            c.A2 = mem.ReadU16(c.SP + 44u);
            c.A0 = c.A0 - 31024u;
            mem.WriteU16(c.A0 + 2u, (ushort)c.V0);
            mem.WriteU16(c.A0 + 12u, (ushort)c.V1);
            mem.WriteU16(c.A0 + 14u, (ushort)c.A1);
            mem.WriteU16(c.A0 + 16u, (ushort)c.A2);
            // Bytes +20, +21 and +22 are the entry-table header bytes at +4, +5 and +6, each
            // multiplied by the signed scale byte at S0+5 and shifted right arithmetically by 4. A
            // header byte of 200 with scale 8 gives 1600 >> 4 = 100; with scale −1 it gives −200
            // >> 4 = −13, stored as 0xF3.
            c.V0 = mem.ReadU32(c.S0 + 8u);
            c.V1 = mem.ReadU8(c.V0 + 4u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 5u);
            {
                long __mult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mem.WriteU8(c.A0 + 20u, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S0 + 8u);
            c.V1 = mem.ReadU8(c.V0 + 5u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 5u);
            {
                long __mult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
            }
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mem.WriteU8(c.A0 + 21u, (byte)c.V0);
            c.V0 = mem.ReadU32(c.S0 + 8u);
            c.V1 = mem.ReadU8(c.V0 + 6u);
            c.V0 = (uint)(sbyte)mem.ReadU8(c.S0 + 5u);
            {
                long __mult = (long)(int)c.V1 * (long)(int)c.V0;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
            }
            c.A1 = c.A3;
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 4);
            mem.WriteU8(c.A0 + 22u, (byte)c.V0);
            // A0 still holds the block address, so func_80027698 receives the block in A0 and the
            // value chosen from A3 in A1.
            c.RA = 2147822080u;
            func_80027698(c, m);
            // func_80027698's result in V0 is saved at S1+76 before V0 is reused.
            c.V1 = mem.ReadU32(c.S1 + 72u);
            mem.WriteU32(c.S1 + 76u, c.V0);
            // The product total at S1+72 is scaled by 8 through a left shift of 3, so a total of 6
            // becomes 48.
            c.V1 = c.V1 << 3;
            mem.WriteU32(c.S1 + 72u, c.V1);
            c.V0 = mem.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 1u;
            // Flag bit 0 edits the record at [[P+124]+4]: it sets bit 2 of the halfword at +78 and
            // clears bit 0. It then clears bit 4 of P's word at +80; 4294967279 is the mask with
            // only bit 4 clear.
            if (c.V0 != 0u) {
                c.A0 = 528482304u;
                c.A0 = mem.ReadU32(c.A0 + 164u);
                c.V0 = mem.ReadU32(c.A0 + 124u);
                c.V1 = mem.ReadU32(c.V0 + 4u);
                c.V0 = mem.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 4u;
                mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 + 124u);
                c.V1 = mem.ReadU32(c.V0 + 4u);
                c.V0 = mem.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65534u;
                mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 + 80u);
                c.V1 = 4294967279u;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 80u, c.V0);
            }
            // Flag bit 1 makes the same edits with bit 7 (128) in place of bit 2, and also sets
            // S1's halfword +0 to 3 and +2 to 0. Bits 0 and 1 are tested separately, so both sets
            // of edits can apply in one call.
            c.V0 = mem.ReadU16(c.S0 + 0u);
            c.V0 = c.V0 & 2u;
            if (c.V0 == 0u) {
                c.A0 = 61u;
            }
            else {
                c.A0 = 61u;
                c.A0 = 528482304u;
                c.A0 = mem.ReadU32(c.A0 + 164u);
                c.V0 = mem.ReadU32(c.A0 + 124u);
                c.V1 = mem.ReadU32(c.V0 + 4u);
                c.V0 = mem.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 | 128u;
                mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 + 124u);
                c.V1 = mem.ReadU32(c.V0 + 4u);
                c.V0 = mem.ReadU16(c.V1 + 78u);
                c.V0 = c.V0 & 65534u;
                mem.WriteU16(c.V1 + 78u, (ushort)c.V0);
                c.V0 = mem.ReadU32(c.A0 + 80u);
                c.V1 = 4294967279u;
                c.V0 = c.V0 & c.V1;
                mem.WriteU32(c.A0 + 80u, c.V0);
                c.V0 = 3u;
                mem.WriteU16(c.S1 + 0u, (ushort)c.V0);
                mem.WriteU16(c.S1 + 2u, (ushort)0u);
                c.A0 = 61u;
            }
            // func_80048548 is called with A0 = 61 and A1 = 1 on every path. Its result goes to
            // S1+80, and the byte at S1+9 is cleared.
            c.A1 = 1u;
            c.RA = 2147822344u;
            func_80048548(c, m);
            mem.WriteU32(c.S1 + 80u, c.V0);
            mem.WriteU8(c.S1 + 9u, (byte)0u);
            // Releases the caller's 64-byte frame; V0 still holds func_80048548's result.
            c.RA = mem.ReadU32(c.SP + 60u);
            c.S2 = mem.ReadU32(c.SP + 56u);
            c.S1 = mem.ReadU32(c.SP + 52u);
            c.S0 = mem.ReadU32(c.SP + 48u);
            c.SP = c.SP + 64u;
            return;
        }

        /// <summary>
        /// Reads the signed byte at P+92 and stores 15 in the halfword at P+98 when that byte is 2
        /// or 4. Any other value leaves memory unchanged. V0 ends as 15 after a store and 4
        /// otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052B28(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.V1 = (uint)(sbyte)mem.ReadU8(c.A0 + 92u);
            c.V0 = 2u;
            // The second comparison runs only when the first fails, so matched is true just for
            // the values 2 and 4.
            bool matched = c.V1 == c.V0;
            if (matched) {
                c.V0 = 4u;
            }
            else {
                c.V0 = 4u;
                matched = c.V1 == c.V0;
            }
            if (matched) {
                c.V0 = 15u;
                mem.WriteU16(c.A0 + 98u, (ushort)c.V0);
            }
            return;
        }

        /// <summary>
        /// Works on the record S1 = [P+144], whose header is at [S1+4], and stores a scaled total
        /// at [S1+76]+44. It pushes a 56-byte frame saving RA and S0 to S5. The four entry points
        /// below release the same frame at the same offsets, so the layout must stay in step across
        /// all five. Returns with V0 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052B5C(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU32(c.V0 + 164u);
            c.SP = c.SP - 56u;
            mem.WriteU32(c.SP + 48u, c.RA);
            mem.WriteU32(c.SP + 44u, c.S5);
            mem.WriteU32(c.SP + 40u, c.S4);
            mem.WriteU32(c.SP + 36u, c.S3);
            mem.WriteU32(c.SP + 32u, c.S2);
            mem.WriteU32(c.SP + 28u, c.S1);
            mem.WriteU32(c.SP + 24u, c.S0);
            // The body runs if bit 15 of the halfword at [S1+84] is set, or else if bit 2 of the
            // header halfword is set. When neither holds, nothing is written.
            c.S1 = mem.ReadU32(c.V0 + 144u);
            c.V0 = mem.ReadU32(c.S1 + 84u);
            c.V0 = mem.ReadU16(c.V0 + 0u);
            c.V0 = c.V0 & 32768u;
            bool skipBody = false;
            if (c.V0 != 0u) {
                c.S4 = 0u;
            }
            else {
                c.S4 = 0u;
                c.V0 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU16(c.V0 + 0u);
                c.V0 = c.V0 & 4u;
                if (c.V0 == 0u) {
                    skipBody = true;
                }
            }
            if (!skipBody) {
                // Countdown halfword at S1+2: a positive value is decremented and stored, while
                // zero or a negative value is left as is. A countdown of 1 reaches 0 on this call,
                // 0 stays 0 and triggers the refresh on every call, and a negative value never
                // triggers it.
                c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2u);
                c.V1 = mem.ReadU16(c.S1 + 2u);
                if ((int)c.V0 <= 0) {
                    c.V0 = c.V1 - 1u;
                }
                else {
                    c.V0 = c.V1 - 1u;
                    mem.WriteU16(c.S1 + 2u, (ushort)c.V0);
                }
                // V1 keeps the header pointer, and its byte at +4 is the slot count. A count of 0
                // skips the loop, so S4 stays 0 and 0 is stored at the end.
                c.V1 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU8(c.V1 + 4u);
                c.V0 = (uint)((c.S4 < c.V0) ? 1 : 0);
                if (c.V0 == 0u) {
                    c.S5 = 0u;
                }
                else {
                    c.S5 = 0u;
                    c.S3 = c.S1;
                    c.S2 = c.S5;
                    c.S0 = c.S1;
                    // For slot i: S5 = i, S3 = S1 + 4i selects the object pointer at S3+60, S2 =
                    // 16i indexes the header's 16-byte entries at [header+8], and S0 = S1 + 16i
                    // addresses the slot's position words at +12, +16 and +20. Slots whose object
                    // pointer is 0 add nothing.
                    do {
                        Interrupts.Poll(c, m);
                        c.V0 = mem.ReadU32(c.S3 + 60u);
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2u);
                            // The refresh runs only while the countdown, read again after the
                            // decrement above, is 0.
                            if (c.V0 == 0u) {
                                // V1 still holds the header pointer, read before the loop or at
                                // the end of the previous iteration.
                                c.V0 = mem.ReadU16(c.V1 + 0u);
                                c.V0 = c.V0 & 4u;
                                if (c.V0 == 0u) {
                                    c.A1 = c.S2 + 12u;
                                }
                                else {
                                    c.A1 = c.S2 + 12u;
                                    // With header bit 2 set, the slot position is rebuilt from the
                                    // entry's three signed halfwords at +8, +10 and +12,
                                    // sign-extended and offset by P's words at +36, +40 and +44.
                                    // An entry halfword of −5 with an offset of 100 gives 95.
                                    c.V0 = mem.ReadU32(c.V1 + 8u);
                                    c.V0 = c.S2 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 8u);
                                    mem.WriteU32(c.S0 + 12u, c.V0);
                                    c.V0 = mem.ReadU32(c.S1 + 4u);
                                    c.V0 = mem.ReadU32(c.V0 + 8u);
                                    c.V0 = c.S2 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 10u);
                                    mem.WriteU32(c.S0 + 16u, c.V0);
                                    c.V0 = mem.ReadU32(c.S1 + 4u);
                                    c.V0 = mem.ReadU32(c.V0 + 8u);
                                    c.A0 = 528482304u;
                                    c.A0 = mem.ReadU32(c.A0 + 164u);
                                    c.V0 = c.S2 + c.V0;
                                    c.V0 = (uint)(short)mem.ReadU16(c.V0 + 12u);
                                    mem.WriteU32(c.S0 + 20u, c.V0);
                                    c.V0 = mem.ReadU32(c.S0 + 12u);
                                    c.V1 = mem.ReadU32(c.A0 + 36u);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU32(c.S0 + 12u, c.V0);
                                    c.V0 = mem.ReadU32(c.S0 + 16u);
                                    c.V1 = mem.ReadU32(c.A0 + 40u);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU32(c.S0 + 16u, c.V0);
                                    c.V0 = mem.ReadU32(c.S0 + 20u);
                                    c.V1 = mem.ReadU32(c.A0 + 44u);
                                    c.V0 = c.V0 + c.V1;
                                    mem.WriteU32(c.S0 + 20u, c.V0);
                                }
                                // func_80053CC0 gets the object pointer in A0, the position
                                // address S1 + 16i + 12 in A1, zero in A2 and A3, and a zero word
                                // at SP+16. It is called even when header bit 2 is clear, using
                                // the position stored by earlier calls.
                                c.A1 = c.S1 + c.A1;
                                c.A2 = 0u;
                                mem.WriteU32(c.SP + 16u, 0u);
                                c.A0 = mem.ReadU32(c.S3 + 60u);
                                c.A3 = c.A2;
                                c.RA = 2147822820u;
                                func_80053CC0(c, m);
                                c.V0 = mem.ReadU32(c.S1 + 4u);
                                c.V0 = mem.ReadU16(c.V0 + 0u);
                                c.V0 = c.V0 & 8u;
                                // Header bit 3 adds a call to func_80052EAC with the registers as
                                // they stand.
                                if (c.V0 != 0u) {
                                    c.RA = 2147822856u;
                                    func_80052EAC(c, m);
                                }
                            }
                            // Unless the object's byte at +48 is 2, S4 gains the word at +32 of
                            // each of n 40-byte elements starting at [R+32], where R = [object+64]
                            // and n is R's halfword at +24. This runs whether or not the refresh
                            // ran.
                            c.A0 = mem.ReadU32(c.S3 + 60u);
                            c.V1 = mem.ReadU8(c.A0 + 48u);
                            c.V0 = 2u;
                            if (c.V1 != c.V0) {
                                c.V0 = mem.ReadU32(c.A0 + 64u);
                                c.V1 = mem.ReadU16(c.V0 + 24u);
                                c.A0 = mem.ReadU32(c.V0 + 32u);
                                if (c.V1 != 0u) {
                                    // The count check comes before each add, and the final add
                                    // follows the break, so all n words are counted. For n = 2,
                                    // elements 0 and 1 are added; n = 0 skips the loop.
                                    do {
                                        Interrupts.Poll(c, m);
                                        c.V1 = c.V1 - 1u;
                                        c.V0 = mem.ReadU32(c.A0 + 32u);
                                        c.A0 = c.A0 + 40u;
                                        if (c.V1 == 0u) {
                                            break;
                                        }
                                        c.S4 = c.S4 + c.V0;
                                    } while (true);
                                    c.S4 = c.S4 + c.V0;
                                }
                            }
                        }
                        // Advances all four cursors. The slot count is read again from the header
                        // on every iteration.
                        c.S3 = c.S3 + 4u;
                        c.S2 = c.S2 + 16u;
                        c.V1 = mem.ReadU32(c.S1 + 4u);
                        c.V0 = mem.ReadU8(c.V1 + 4u);
                        c.S5 = c.S5 + 1u;
                        c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
                        if (c.V0 == 0u) {
                            break;
                        }
                        c.S0 = c.S0 + 16u;
                    } while (true);
                    c.S0 = c.S0 + 16u;
                }
                // Multiplies total S4 by the word at S1+72 as signed 64-bit, shifts the low 32
                // bits right arithmetically by 16, and stores the halfword at [S1+76]+44. S4 = 3
                // with a factor of 0x8000 gives 0x18000 >> 16 = 1. These are the offsets
                // func_800527C8 fills in its own S1.
                c.V0 = mem.ReadU32(c.S1 + 72u);
                {
                    long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                    c.LO = (uint)__mult;
                    c.HI = (uint)(__mult >> 32);
                }
                c.V1 = mem.ReadU32(c.S1 + 76u);
                c.T0 = c.LO;
                c.V0 = (uint)((int)c.T0 >> 16);
                mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
            }
            // Restores the saved registers, releases the 56-byte frame and returns 0 in V0.
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S5 = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 56u;
            return;
        }

        /// <summary>
        /// Entry point at the start of one slot iteration of func_80052B5C's loop. It needs that
        /// loop's registers live: S0 to S5 as cursors and total, V1 as the header pointer, and SP
        /// at func_80052B5C's frame. A null object pointer goes to func_80052D4C; a nonzero
        /// countdown skips to func_80052D08; a clear header bit 2 goes to func_80052CCC; otherwise
        /// the first position halfword is loaded and func_80052C48 continues. Each hand-off is a C#
        /// call, so the call stack deepens with every slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052C00(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.S3 + 60u);
            if (c.V0 == 0u) {
                func_80052D4C(c, m);
                return;
            }
            c.V0 = (uint)(short)mem.ReadU16(c.S1 + 2u);
            if (c.V0 != 0u) {
                func_80052D08(c, m);
                return;
            }
            c.V0 = mem.ReadU16(c.V1 + 0u);
            c.V0 = c.V0 & 4u;
            if (c.V0 == 0u) {
                c.A1 = c.S2 + 12u;
                func_80052CCC(c, m);
                return;
            }
            c.A1 = c.S2 + 12u;
            c.V0 = mem.ReadU32(c.V1 + 8u);
            c.V0 = c.S2 + c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 8u);
            func_80052C48(c, m);
        }

        /// <summary>
        /// Continues a refreshed slot once V0 holds the first sign-extended position halfword. It
        /// follows func_80052B5C's steps from that point: stores and offsets the three position
        /// words, makes the calls, and adds element totals to S4. Then it either chains to
        /// func_80052C00 or finishes the last slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052C48(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            mem.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            c.V0 = c.S2 + c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 10u);
            mem.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU32(c.V0 + 8u);
            c.A0 = 528482304u;
            c.A0 = mem.ReadU32(c.A0 + 164u);
            c.V0 = c.S2 + c.V0;
            c.V0 = (uint)(short)mem.ReadU16(c.V0 + 12u);
            mem.WriteU32(c.S0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 12u);
            c.V1 = mem.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 12u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 16u);
            c.V1 = mem.ReadU32(c.A0 + 40u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 16u, c.V0);
            c.V0 = mem.ReadU32(c.S0 + 20u);
            c.V1 = mem.ReadU32(c.A0 + 44u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.S0 + 20u, c.V0);
            c.A1 = c.S1 + c.A1;
            c.A2 = 0u;
            mem.WriteU32(c.SP + 16u, 0u);
            c.A0 = mem.ReadU32(c.S3 + 60u);
            c.A3 = c.A2;
            c.RA = 2147822820u;
            func_80053CC0(c, m);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU16(c.V0 + 0u);
            c.V0 = c.V0 & 8u;
            if (c.V0 != 0u) {
                c.RA = 2147822856u;
                func_80052EAC(c, m);
            }
            c.A0 = mem.ReadU32(c.S3 + 60u);
            c.V1 = mem.ReadU8(c.A0 + 48u);
            c.V0 = 2u;
            // An object byte of 2 skips the element sum and moves straight to the next slot.
            if (c.V1 == c.V0) {
                c.S3 = c.S3 + 4u;
                c.S2 = c.S2 + 16u;
                c.V1 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU8(c.V1 + 4u);
                c.S5 = c.S5 + 1u;
                c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
                // More slots remain: S0 advances with the other cursors before handing off.
                if (c.V0 != 0u) {
                    c.S0 = c.S0 + 16u;
                    func_80052C00(c, m);
                    return;
                }
                else {
                    c.S0 = c.S0 + 16u;
                    // After the last slot, the same multiply and shift as in func_80052B5C is
                    // applied, and then func_80052B5C's frame is released.
                    c.V0 = mem.ReadU32(c.S1 + 72u);
                    {
                        long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                        c.LO = (uint)__mult;
                        c.HI = (uint)(__mult >> 32);
                    }
                    c.V1 = mem.ReadU32(c.S1 + 76u);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 >> 16);
                    mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
                    c.RA = mem.ReadU32(c.SP + 48u);
                    c.S5 = mem.ReadU32(c.SP + 44u);
                    c.S4 = mem.ReadU32(c.SP + 40u);
                    c.S3 = mem.ReadU32(c.SP + 36u);
                    c.S2 = mem.ReadU32(c.SP + 32u);
                    c.S1 = mem.ReadU32(c.SP + 28u);
                    c.S0 = mem.ReadU32(c.SP + 24u);
                    c.V0 = 0u;
                    c.SP = c.SP + 56u;
                    return;
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 64u);
            c.V1 = mem.ReadU16(c.V0 + 24u);
            c.A0 = mem.ReadU32(c.V0 + 32u);
            // Same all-n summation as in func_80052B5C: the last element's word is added after the
            // break.
            if (c.V1 != 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 - 1u;
                    c.V0 = mem.ReadU32(c.A0 + 32u);
                    c.A0 = c.A0 + 40u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    c.S4 = c.S4 + c.V0;
                } while (true);
                c.S4 = c.S4 + c.V0;
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 16u;
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU8(c.V1 + 4u);
            c.S5 = c.S5 + 1u;
            c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
            if (c.V0 != 0u) {
                c.S0 = c.S0 + 16u;
                func_80052C00(c, m);
                return;
            }
            c.S0 = c.S0 + 16u;
            c.V0 = mem.ReadU32(c.S1 + 72u);
            {
                long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
            }
            c.V1 = mem.ReadU32(c.S1 + 76u);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 16);
            mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S5 = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 56u;
            return;
        }

        /// <summary>
        /// Entry at the func_80053CC0 call for a slot whose position is not rebuilt. A1 must hold
        /// S2 + 12 on entry, and it is turned into S1 + S2 + 12 here. From that call onward the
        /// path matches func_80052C48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052CCC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = c.S1 + c.A1;
            c.A2 = 0u;
            mem.WriteU32(c.SP + 16u, 0u);
            c.A0 = mem.ReadU32(c.S3 + 60u);
            c.A3 = c.A2;
            c.RA = 2147822820u;
            func_80053CC0(c, m);
            c.V0 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU16(c.V0 + 0u);
            c.V0 = c.V0 & 8u;
            if (c.V0 != 0u) {
                c.RA = 2147822856u;
                func_80052EAC(c, m);
            }
            c.A0 = mem.ReadU32(c.S3 + 60u);
            c.V1 = mem.ReadU8(c.A0 + 48u);
            c.V0 = 2u;
            if (c.V1 == c.V0) {
                c.S3 = c.S3 + 4u;
                c.S2 = c.S2 + 16u;
                c.V1 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU8(c.V1 + 4u);
                c.S5 = c.S5 + 1u;
                c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S0 = c.S0 + 16u;
                    func_80052C00(c, m);
                    return;
                }
                else {
                    c.S0 = c.S0 + 16u;
                    c.V0 = mem.ReadU32(c.S1 + 72u);
                    {
                        long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                        c.LO = (uint)__mult;
                        c.HI = (uint)(__mult >> 32);
                    }
                    c.V1 = mem.ReadU32(c.S1 + 76u);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 >> 16);
                    mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
                    c.RA = mem.ReadU32(c.SP + 48u);
                    c.S5 = mem.ReadU32(c.SP + 44u);
                    c.S4 = mem.ReadU32(c.SP + 40u);
                    c.S3 = mem.ReadU32(c.SP + 36u);
                    c.S2 = mem.ReadU32(c.SP + 32u);
                    c.S1 = mem.ReadU32(c.SP + 28u);
                    c.S0 = mem.ReadU32(c.SP + 24u);
                    c.V0 = 0u;
                    c.SP = c.SP + 56u;
                    return;
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 64u);
            c.V1 = mem.ReadU16(c.V0 + 24u);
            c.A0 = mem.ReadU32(c.V0 + 32u);
            // Adds the +32 word of every one of the n 40-byte elements to S4; n = 0 adds nothing.
            if (c.V1 != 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 - 1u;
                    c.V0 = mem.ReadU32(c.A0 + 32u);
                    c.A0 = c.A0 + 40u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    c.S4 = c.S4 + c.V0;
                } while (true);
                c.S4 = c.S4 + c.V0;
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 16u;
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU8(c.V1 + 4u);
            c.S5 = c.S5 + 1u;
            c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
            // The next slot resumes at func_80052C00 with S0, S2, S3 and S5 already advanced.
            if (c.V0 != 0u) {
                c.S0 = c.S0 + 16u;
                func_80052C00(c, m);
                return;
            }
            c.S0 = c.S0 + 16u;
            // Final slot: stores the scaled total exactly as func_80052B5C does.
            c.V0 = mem.ReadU32(c.S1 + 72u);
            {
                long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
            }
            c.V1 = mem.ReadU32(c.S1 + 76u);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 16);
            mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S5 = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 56u;
            return;
        }

        /// <summary>
        /// Entry at the element-sum step, used when the countdown is nonzero, so the position
        /// refresh and both calls are skipped. A0 is loaded here from the slot's object pointer,
        /// which func_80052C00 has already checked is nonzero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80052D08(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A0 = mem.ReadU32(c.S3 + 60u);
            c.V1 = mem.ReadU8(c.A0 + 48u);
            c.V0 = 2u;
            // A byte of 2 at object+48 contributes nothing to S4.
            if (c.V1 == c.V0) {
                c.S3 = c.S3 + 4u;
                c.S2 = c.S2 + 16u;
                c.V1 = mem.ReadU32(c.S1 + 4u);
                c.V0 = mem.ReadU8(c.V1 + 4u);
                c.S5 = c.S5 + 1u;
                c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
                if (c.V0 != 0u) {
                    c.S0 = c.S0 + 16u;
                    func_80052C00(c, m);
                    return;
                }
                else {
                    c.S0 = c.S0 + 16u;
                    c.V0 = mem.ReadU32(c.S1 + 72u);
                    {
                        long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                        c.LO = (uint)__mult;
                        c.HI = (uint)(__mult >> 32);
                    }
                    c.V1 = mem.ReadU32(c.S1 + 76u);
                    c.T0 = c.LO;
                    c.V0 = (uint)((int)c.T0 >> 16);
                    mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
                    c.RA = mem.ReadU32(c.SP + 48u);
                    c.S5 = mem.ReadU32(c.SP + 44u);
                    c.S4 = mem.ReadU32(c.SP + 40u);
                    c.S3 = mem.ReadU32(c.SP + 36u);
                    c.S2 = mem.ReadU32(c.SP + 32u);
                    c.S1 = mem.ReadU32(c.SP + 28u);
                    c.S0 = mem.ReadU32(c.SP + 24u);
                    c.V0 = 0u;
                    c.SP = c.SP + 56u;
                    return;
                }
            }
            c.V0 = mem.ReadU32(c.A0 + 64u);
            c.V1 = mem.ReadU16(c.V0 + 24u);
            c.A0 = mem.ReadU32(c.V0 + 32u);
            // Each of the n elements adds its word at +32; the add after the loop covers the last
            // one.
            if (c.V1 != 0u) {
                do {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 - 1u;
                    c.V0 = mem.ReadU32(c.A0 + 32u);
                    c.A0 = c.A0 + 40u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    c.S4 = c.S4 + c.V0;
                } while (true);
                c.S4 = c.S4 + c.V0;
            }
            c.S3 = c.S3 + 4u;
            c.S2 = c.S2 + 16u;
            c.V1 = mem.ReadU32(c.S1 + 4u);
            c.V0 = mem.ReadU8(c.V1 + 4u);
            c.S5 = c.S5 + 1u;
            c.V0 = (uint)((c.S5 < c.V0) ? 1 : 0);
            // Hands off to func_80052C00 for slot S5. The chain ends only when S5 reaches the
            // count read from the header.
            if (c.V0 != 0u) {
                c.S0 = c.S0 + 16u;
                func_80052C00(c, m);
                return;
            }
            c.S0 = c.S0 + 16u;
            c.V0 = mem.ReadU32(c.S1 + 72u);
            {
                // With the last slot done, S4 is multiplied by [S1+72] and the low word is shifted
                // right by 16 into [S1+76]+44. A total of 0x20000 with a factor of 2 gives 0x40000
                // >> 16 = 4.
                long __mult = (long)(int)c.S4 * (long)(int)c.V0;
                c.LO = (uint)__mult;
                c.HI = (uint)(__mult >> 32);
            }
            c.V1 = mem.ReadU32(c.S1 + 76u);
            c.T0 = c.LO;
            c.V0 = (uint)((int)c.T0 >> 16);
            mem.WriteU16(c.V1 + 44u, (ushort)c.V0);
            // Releases func_80052B5C's 56-byte frame and returns 0 in V0, as func_80052B5C itself
            // does.
            c.RA = mem.ReadU32(c.SP + 48u);
            c.S5 = mem.ReadU32(c.SP + 44u);
            c.S4 = mem.ReadU32(c.SP + 40u);
            c.S3 = mem.ReadU32(c.SP + 36u);
            c.S2 = mem.ReadU32(c.SP + 32u);
            c.S1 = mem.ReadU32(c.SP + 28u);
            c.S0 = mem.ReadU32(c.SP + 24u);
            c.V0 = 0u;
            c.SP = c.SP + 56u;
            return;
        }
    }
}
