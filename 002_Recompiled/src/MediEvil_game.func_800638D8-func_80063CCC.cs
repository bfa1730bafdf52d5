/*
 * Splits a byte string into an array of 24-byte entries, derives an entry index from such an
 * array, and routes numeric ids to handler routines, all by working on CpuContext registers and
 * PSMemory memory. Arguments travel in A0..A3 and results come back in V0. func_800638D8 cuts the
 * string at bytes below 4, allocates (segments + 1) * 24 bytes and fills one entry per segment,
 * tagging each by the separator byte before it. func_80063AC4 follows the pointers at GP+1552 to
 * an entry array, turns the current entry's distance from the first entry lacking flag 8 into an
 * index, and passes it to func_80063BB4. func_80063BB4 and func_80063CCC both choose a handler
 * from the id word reached through (GP+1552)+4, the first through a jump table and the second
 * through a compare tree.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {

    public static partial class MediEvil_game {

        /// <summary>
        /// A0 is a record whose word at +4 points to the source string and whose word at +8
        /// receives the new array; A1 is the address of a word that is put back at the end. Bytes
        /// 0..3 separate segments, and a 0 byte right after a separator ends the string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800638D8(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            // Reserves a 48-byte frame; the eight saved registers sit at SP+16..SP+44 and are
            // reloaded from the same slots before returning.
            c.SP = c.SP - 48u;
            ps.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            ps.WriteU32(c.SP + 32u, c.S4);
            // S4 counts entries whose separator is 0, 1 or 3; it drives both the one-time flag 32
            // and the match against the halfword at GP+1852.
            c.S4 = 0u;
            ps.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A1;
            ps.WriteU32(c.SP + 44u, c.RA);
            ps.WriteU32(c.SP + 40u, c.S6);
            ps.WriteU32(c.SP + 28u, c.S3);
            ps.WriteU32(c.SP + 20u, c.S1);
            ps.WriteU32(c.SP + 16u, c.S0);
            c.S1 = ps.ReadU32(c.S2 + 4u);
            // The word at A1's address is read here and written back at the end, so any change
            // made to it by the calls in between is undone.
            c.S6 = ps.ReadU32(c.S5 + 0u);
            // Skips the leading run of bytes 4 and above; the first byte below 4 is the opening
            // separator, and S1 then steps past it to the first segment.
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = ps.ReadU8(c.S1 + 0u);
                c.V0 = (c.V0 < 4u) ? 1u : 0u;
                if (c.V0 != 0u) { break; }
                c.S1 = c.S1 + 1u;
            }
            c.S1 = c.S1 + 1u;
            // S3 will hold the segment count, and A0 tracks the longest segment length seen.
            c.A0 = 0u;
            c.S3 = c.A0;
            c.V0 = ps.ReadU8(c.S1 + 0u);
            // A 0 byte right after the opening separator means no segments: S3 stays 0 and only
            // one 24-byte entry is allocated.
            if (c.V0 == 0u) {
                c.V1 = c.S1;
            } else {
                c.V1 = c.S1;
                c.V0 = ps.ReadU8(c.V1 + 0u);
                // Counting pass, with V1 walking one segment at a time. A1 becomes the segment
                // length; for bytes 'A','B',2 the inner loop counts 'B' and the increment after it
                // adds 'A', giving 2.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = (c.V0 < 4u) ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.A1 = 0u;
                    } else {
                        c.A1 = 0u;
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.V1 = c.V1 + 1u;
                            c.V0 = ps.ReadU8(c.V1 + 0u);
                            c.V0 = (c.V0 < 4u) ? 1u : 0u;
                            if (c.V0 != 0u) { break; }
                            c.A1 = c.A1 + 1u;
                        }
                        c.A1 = c.A1 + 1u;
                    }
                    // The signed compare keeps A0 as the largest A1 so far.
                    c.V0 = ((int)c.A0 < (int)c.A1) ? 1u : 0u;
                    if (c.V0 != 0u) {
                        c.A0 = c.A1;
                    }
                    // Steps over the separator; a 0 byte after it ends the string, otherwise
                    // another segment follows and S3 grows.
                    c.V1 = c.V1 + 1u;
                    c.V0 = ps.ReadU8(c.V1 + 0u);
                    if (c.V0 == 0u) { break; }
                    c.S3 = c.S3 + 1u;
                }
                // Adds the final segment, so S3 equals the number of segments; two segments give
                // S3 = 2.
                c.S3 = c.S3 + 1u;
            }
            // The size is (S3 + 1) * 24, built from shifts: v*2 + v = 3v, then << 3 gives 24v. For
            // S3 = 2 that is 72 bytes, one entry more than there are segments.
            c.V0 = c.S3 + 1u;
            c.S0 = c.V0 << 1;
            c.S0 = c.S0 + c.V0;
            c.S0 = c.S0 << 3;
            c.A0 = c.S0;
            c.A1 = 0u;
            c.RA = 0x800639A8u;
            // func_800A403C is called with the byte count and 0; its V0 is stored at +8 of the A0
            // record and becomes the entry cursor S2.
            func_800A403C(c, m);
            ps.WriteU32(c.S2 + 8u, c.V0);
            c.S2 = c.V0;
            c.A0 = c.S2;
            c.A1 = 0u;
            c.A2 = c.S0;
            c.RA = 0x800639C0u;
            // func_8002348C receives the new block, 0 and the full byte count before any entry
            // field is written; fields the loop below skips, including the whole extra last entry,
            // keep their contents from after this call.
            func_8002348C(c, m);
            // With no segments the fill loop is skipped, and only the A1 word is restored.
            if ((int)c.S3 <= 0) {
                c.A1 = 0u;
            } else {
                c.A1 = 0u;
                // Loop constants: T1 is the fixed word stored at +4 of each filled entry, A3 = 12
                // and A2 = 1 are the nonzero values stored at +20, T0 is the signed halfword at
                // GP+1852, and A0 points at the +20 word of the current entry.
                c.V0 = 0x80060000u;
                c.T1 = c.V0 + 15044u;
                c.A3 = 12u;
                c.A2 = 1u;
                c.T0 = (uint)(short)ps.ReadU16(c.GP + 1852u);
                c.A0 = c.S2 + 20u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each entry's +0 word gets the segment's start address in the source string,
                    // and its +4 word gets T1.
                    ps.WriteU32(c.S2, c.S1);
                    // The first entry (A1 = 0) always gets 12 at +20 and never reaches the
                    // separator test or the S4 count.
                    if (c.A1 != 0u) {
                        ps.WriteU32(c.A0 - 16u, c.T1);
                        goto L_ReadType;
                    }
                    ps.WriteU32(c.A0 - 16u, c.T1);
                    L_StoreA3:
                    Interrupts.Poll(c, m);
                    ps.WriteU32(c.A0, c.A3);
                    goto L_NextEntry;
                    L_ReadType:
                    c.V1 = ps.ReadU8(c.S1 - 1u);
                    if (c.V1 == c.A2) {
                        c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    } else {
                        c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                        if (c.V0 == 0u) {
                            c.V0 = 2u;
                        } else {
                            c.V0 = 2u;
                            // Below 2 and not 1 means a byte value of 0 here, which leads to
                            // storing 0 at +20.
                            if (c.V1 != 0u) { goto L_NextEntry; }
                            goto L_StoreZero;
                        }
                        if (c.V1 == c.V0) {
                            c.V0 = 3u;
                            goto L_StoreA3;
                        }
                        c.V0 = 3u;
                        if (c.V1 != c.V0) { goto L_NextEntry; }
                        goto L_CheckSelected;
                        L_StoreZero:
                        ps.WriteU32(c.A0, 0u);
                        goto L_MarkFirst;
                    }
                    L_StoreA2:
                    Interrupts.Poll(c, m);
                    ps.WriteU32(c.A0, c.A2);
                    L_MarkFirst:
                    Interrupts.Poll(c, m);
                    // The first entry counted by S4 sets bit 32 in the +20 word of the entry
                    // before it, since A0 - 24 lands on +20 of the previous 24-byte entry. Index 0
                    // never gets here, so that previous entry always lies inside the block.
                    if (c.S4 == 0u) {
                        c.V0 = ps.ReadU32(c.A0 - 24u);
                        c.V0 = c.V0 | 32u;
                        ps.WriteU32(c.A0 - 24u, c.V0);
                    }
                    c.S4 = c.S4 + 1u;
                    goto L_NextEntry;
                    L_CheckSelected:
                    if (c.T0 != c.S4) { goto L_MarkFirst; }
                    goto L_StoreA2;
                    L_NextEntry:
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = ps.ReadU8(c.S1 + 0u);
                        c.V0 = (c.V0 < 4u) ? 1u : 0u;
                        if (c.V0 != 0u) { break; }
                        c.S1 = c.S1 + 1u;
                    }
                    c.S1 = c.S1 + 1u;
                    c.A1 = c.A1 + 1u;
                    c.A0 = c.A0 + 24u;
                    // The signed loop bound stops after S3 entries, leaving entry S3, the extra
                    // one, unwritten.
                    c.V0 = ((int)c.A1 < (int)c.S3) ? 1u : 0u;
                    if (c.V0 == 0u) { break; }
                    c.S2 = c.S2 + 24u;
                }
                c.S2 = c.S2 + 24u;
            }
            // Restores the A1 word, then every saved register, before popping the 48-byte frame.
            ps.WriteU32(c.S5, c.S6);
            c.RA = ps.ReadU32(c.SP + 44u);
            c.S6 = ps.ReadU32(c.SP + 40u);
            c.S5 = ps.ReadU32(c.SP + 36u);
            c.S4 = ps.ReadU32(c.SP + 32u);
            c.S3 = ps.ReadU32(c.SP + 28u);
            c.S2 = ps.ReadU32(c.SP + 24u);
            c.S1 = ps.ReadU32(c.SP + 20u);
            c.S0 = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// The entry array is the word at +8 of the record named by word +8 of the record at
        /// GP+1552, and the current entry is word +12 of that GP+1552 record. Depending on bit 64
        /// of the current entry, it either calls func_80066E28 or passes an index to func_80063BB4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063AC4(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.V0 = ps.ReadU32(c.GP + 1552u);
            c.SP = c.SP - 32u;
            ps.WriteU32(c.SP + 24u, c.RA);
            c.V0 = ps.ReadU32(c.V0 + 8u);
            c.V1 = ps.ReadU32(c.V0 + 8u);
            // A1 ends as the number of leading entries whose +20 word has bit 8; if entries 0 and
            // 1 have it and entry 2 does not, A1 = 2. The scan has no upper bound, so some entry
            // must lack the bit.
            c.V0 = ps.ReadU32(c.V1 + 20u);
            c.V0 = c.V0 & 8u;
            if (c.V0 == 0u) {
                c.A1 = 0u;
            } else {
                c.A1 = 0u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V1 = c.V1 + 24u;
                    c.V0 = ps.ReadU32(c.V1 + 20u);
                    c.V0 = c.V0 & 8u;
                    if (c.V0 == 0u) { break; }
                    c.A1 = c.A1 + 1u;
                }
                c.A1 = c.A1 + 1u;
            }
            // V1 becomes the address of the first entry without bit 8 (array + A1 * 24, with A1 *
            // 24 built as (2A1 + A1) << 3), and then the byte distance d from it to the current
            // entry.
            c.V0 = c.A1 << 1;
            c.A0 = ps.ReadU32(c.GP + 1552u);
            c.V0 = c.V0 + c.A1;
            c.V1 = ps.ReadU32(c.A0 + 8u);
            c.V0 = c.V0 << 3;
            c.V1 = ps.ReadU32(c.V1 + 8u);
            c.A0 = ps.ReadU32(c.A0 + 12u);
            c.V1 = c.V1 + c.V0;
            c.V1 = c.A0 - c.V1;
            // The shift-and-add chain multiplies d by 5 * 17 * 257 * 65537 = 0x55555555, and the
            // negation turns that into d * 0xAAAAAAAB modulo 2^32, which is d / 3 when d is a
            // multiple of 3. The arithmetic shift by 3 then gives d / 24: d = 48 gives 16 then 2,
            // and d = -24 gives -8 then -1.
            c.V0 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 4;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 8;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.V0 << 16;
            c.V0 = c.V0 + c.V1;
            c.V0 = 0u - c.V0;
            // When bit 64 is set in the current entry's +20 word, the index is discarded.
            // func_80066E28 then gets 111, zeros in A1..A3, and 0 in the stack slot at SP+16.
            c.V1 = ps.ReadU32(c.A0 + 20u);
            c.V1 = c.V1 & 64u;
            if (c.V1 == 0u) {
                c.A1 = (uint)((int)c.V0 >> 3);
            } else {
                c.A1 = (uint)((int)c.V0 >> 3);
                ps.WriteU32(c.SP + 16u, 0u);
                c.A0 = 111u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 0x80063B80u;
                func_80066E28(c, m);
                goto L_Return;
            }
            // Otherwise the index goes to func_80063BB4 in A0, and only a result of exactly 1
            // leads to func_8006226C with A0 = 1.
            c.A0 = c.A1;
            c.RA = 0x80063B90u;
            func_80063BB4(c, m);
            c.V1 = 1u;
            if (c.V0 == c.V1) {
                c.A0 = c.V1;
                c.RA = 0x80063BA4u;
                func_8006226C(c, m);
            }
            L_Return:
            c.RA = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Dispatches on the id word reached through (GP+1552)+4. Ids 500 to 518 index a 19-word
        /// table of code addresses at 0x800C0000 + 24708, and other ids go to func_80070158. The
        /// incoming A0 is copied to A1 for the handlers, and S0 = 1 is the result returned by paths
        /// that do not take a handler's V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063BB4(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.V0 = ps.ReadU32(c.GP + 1552u);
            c.SP = c.SP - 32u;
            ps.WriteU32(c.SP + 28u, c.RA);
            ps.WriteU32(c.SP + 24u, c.S0);
            c.V0 = ps.ReadU32(c.V0 + 4u);
            c.A1 = c.A0;
            c.V0 = ps.ReadU32(c.V0 + 0u);
            // Subtracting 500 and comparing unsigned checks both bounds at once: 499 wraps to a
            // huge value and 519 gives 19, so both fail, while 500..518 give indices 0..18.
            c.V1 = c.V0 - 500u;
            c.V0 = (c.V1 < 19u) ? 1u : 0u;
            if (c.V0 == 0u) {
                c.S0 = 1u;
            } else {
                c.S0 = 1u;
                c.V0 = 0x800C0000u;
                c.V0 = c.V0 + 24708u;
                // The table word is read at base + index * 4. The switch maps each known target
                // address to the block that carries it inline; any other address is run through
                // Dispatcher.Call, and this method returns right after it.
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = ps.ReadU32(c.V1 + 0u);
                uint switchValue = c.V0;
                switch (switchValue) {
                    case 0x80063C04u: goto L_80063C04;
                    case 0x80063C58u: goto L_80063C58;
                    case 0x80063C68u: goto L_80063C68;
                    case 0x80063C78u: goto L_80063C78;
                    case 0x80063C88u: goto L_80063C88;
                    case 0x80063C98u: goto L_80063C98;
                    case 0x80064A88u: goto L_80064A88;
                    case 0x80064A9Cu: goto L_80064A9C;
                    case 0x80064AB0u: goto L_80064AB0;
                    case 0x80064ACCu: goto L_80064ACC;
                    case 0x80064B3Cu: goto L_80064B3C;
                    case 0x80064B8Cu: goto L_80064B8C;
                    case 0x80064C0Cu: goto L_80064C0C;
                    case 0x80064C20u: goto L_80064C20;
                    case 0x80064C6Cu: goto L_80064C6C;
                }
                Dispatcher.Call(c, m, c.V0);
                return;

                L_80063C04:
                if (c.A1 != 0u) {
                    c.A0 = 111u;
                } else {
                    c.A0 = 111u;
                    c.V1 = 0x800F0000u;
                    c.V0 = 3u;
                    ps.WriteU32(c.V1 - 4500u, c.V0);
                    c.RA = 0x80063C1Cu;
                    func_8005A99C(c, m);
                    c.A0 = 112u;
                    c.A1 = 0u;
                    c.A2 = c.A1;
                    c.A3 = c.A1;
                    // The zero written at SP+16 fills the fifth-argument stack slot of the MIPS
                    // O32 calling convention.
                    ps.WriteU32(c.SP + 16u, 0u);
                    c.RA = 0x80063C34u;
                    func_80066E28(c, m);
                    c.V0 = c.S0;
                    goto L_Return;
                }
                ps.WriteU32(c.SP + 16u, 0u);
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                c.RA = 0x80063C50u;
                func_80066E28(c, m);
                c.V0 = c.S0;
                goto L_Return;
                L_80063C58:
                c.A0 = c.A1;
                c.RA = 0x80063C60u;
                Dispatcher.Call(c, m, 0x800190B4u);
                c.S0 = c.V0;
                goto L_ReturnS0;
                L_80063C68:
                c.A0 = c.A1;
                c.RA = 0x80063C70u;
                Dispatcher.Call(c, m, 0x800145B0u);
                c.S0 = c.V0;
                goto L_ReturnS0;
                L_80063C78:
                c.A0 = c.A1;
                c.RA = 0x80063C80u;
                Dispatcher.Call(c, m, 0x80014368u);
                c.V0 = c.S0;
                goto L_Return;
                L_80063C88:
                c.A0 = c.A1;
                c.RA = 0x80063C90u;
                Dispatcher.Call(c, m, 0x80013D04u);
                c.V0 = c.S0;
                goto L_Return;
            }
            L_80063C98:
            c.V0 = ps.ReadU32(c.GP + 1552u);
            c.V0 = ps.ReadU32(c.V0 + 4u);
            c.A0 = ps.ReadU32(c.V0 + 0u);
            c.RA = 0x80063CB4u;
            func_80070158(c, m);
            c.S0 = c.V0;
            L_ReturnS0:
            c.V0 = c.S0;
            L_Return:
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
            return;

            // The blocks from here on are reached only through the switch. They read S1, S4 and S6
            // as those registers hold on entry, and end by passing control to func_800650C0,
            // func_800650C4 or the routine at 0x80064CCC rather than through L_Return.
            L_80064A88:
            c.V1 = ps.ReadU32(c.GP + 1604u);
            c.V0 = ps.ReadU32(c.V1 + 32u);
            c.V0 = c.V0 ^ 1024u;
            func_800650C0(c, m);
            return;
            L_80064A9C:
            c.V1 = ps.ReadU32(c.GP + 1604u);
            c.V0 = ps.ReadU32(c.V1 + 32u);
            c.V0 = c.V0 ^ 512u;
            func_800650C0(c, m);
            return;
            L_80064AB0:
            c.A0 = ps.ReadU32(c.S1 + 4u);
            c.V0 = ps.ReadU32(c.S1 + 0u);
            c.RA = 0x80064AC4u;
            Dispatcher.Call(c, m, c.V0);
            func_800650C4(c, m);
            return;
            L_80064ACC:
            c.V1 = ps.ReadU32(c.S1 + 0u);
            c.A0 = c.S1 + 4u;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = ps.ReadU32(c.GP + 1604u);
            c.V0 = c.V0 + 56u;
            c.S0 = c.V1 + c.V0;
            c.RA = 0x80064AF8u;
            // func_80064194 receives S1+4. Afterwards the word at S6-3096 and the words at S4+4
            // and S4+8 are each shifted left 16 in place, and those three values become words +0,
            // +4 and +8 of the record.
            func_80064194(c, m);
            c.A0 = ps.ReadU32(c.S6 - 3096u);
            c.A0 = c.A0 << 16;
            ps.WriteU32(c.S6 - 3096u, c.A0);
            c.V0 = ps.ReadU32(c.S4 + 4u);
            c.V1 = ps.ReadU32(c.S4 + 8u);
            c.V0 = c.V0 << 16;
            c.V1 = c.V1 << 16;
            ps.WriteU32(c.S4 + 4u, c.V0);
            ps.WriteU32(c.S4 + 8u, c.V1);
            ps.WriteU32(c.S0, c.A0);
            c.V0 = ps.ReadU32(c.S4 + 4u);
            ps.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = ps.ReadU32(c.S4 + 8u);
            ps.WriteU32(c.S0 + 8u, c.V0);
            goto L_CopyLast;
            L_80064B3C:
            c.V1 = ps.ReadU32(c.S1 + 0u);
            c.A0 = ps.ReadU32(c.S1 + 4u);
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.V1;
            c.V0 = c.V0 << 2;
            c.V1 = ps.ReadU32(c.GP + 1604u);
            c.V0 = c.V0 + 56u;
            c.S0 = c.V1 + c.V0;
            ps.WriteU32(c.S0, c.A0);
            c.V0 = ps.ReadU32(c.S1 + 8u);
            ps.WriteU32(c.S0 + 4u, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 12u);
            ps.WriteU32(c.S0 + 8u, c.V0);
            L_CopyLast:
            c.V0 = ps.ReadU32(c.S1 + 16u);
            ps.WriteU32(c.S0 + 12u, c.V0);
            func_800650C4(c, m);
            return;
            L_80064B8C:
            c.S2 = ps.ReadU32(c.S1 + 0u);
            c.A0 = c.S1 + 12u;
            c.RA = 0x80064B98u;
            func_80064194(c, m);
            c.V0 = ps.ReadU16(c.S4 + 8u);
            // func_80043434 gets halfword S1+4, byte S1+8, halfword S6-3096 and halfword S4+4 in
            // A0..A3, plus halfwords S4+8 and S1+24 in the stack slots at SP+16 and SP+20.
            c.A0 = ps.ReadU16(c.S1 + 4u);
            c.A1 = ps.ReadU8(c.S1 + 8u);
            c.A2 = ps.ReadU16(c.S6 - 3096u);
            ps.WriteU32(c.SP + 16u, c.V0);
            c.V0 = ps.ReadU16(c.S1 + 24u);
            c.A3 = ps.ReadU16(c.S4 + 4u);
            ps.WriteU32(c.SP + 20u, c.V0);
            c.RA = 0x80064BBCu;
            func_80043434(c, m);
            // ORs bit 4 into the word at (0x800F0000 - 5744) + 40 and bit 64 into the word at + 44
            // before calling func_800434EC, whose V0 is stored at 0x1F800000 + 164.
            c.V0 = 0x800F0000u;
            c.V0 = c.V0 - 5744u;
            c.V1 = ps.ReadU32(c.V0 + 40u);
            c.A0 = ps.ReadU32(c.V0 + 44u);
            c.V1 = c.V1 | 4u;
            c.A0 = c.A0 | 64u;
            ps.WriteU32(c.V0 + 40u, c.V1);
            ps.WriteU32(c.V0 + 44u, c.A0);
            c.RA = 0x80064BE0u;
            func_800434EC(c, m);
            c.At = 0x1F800000u;
            ps.WriteU32(c.At + 164u, c.V0);
            // This path and the next three use the record at *(GP+1604) + 44 * index + 188 and put
            // a value, shifted into the upper halfword, at record +12. Here that value is the word
            // at S1+24.
            c.V0 = c.S2 << 1;
            c.V0 = c.V0 + c.S2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S2;
            c.V0 = c.V0 << 2;
            c.A0 = ps.ReadU32(c.GP + 1604u);
            c.V1 = ps.ReadU32(c.S1 + 24u);
            c.V0 = c.V0 + 188u;
            goto L_StoreDepth;
            L_80064C0C:
            c.V0 = ps.ReadU32(c.GP + 1384u);
            c.V0 = ps.ReadU32(c.V0 + 1328u);
            goto L_StoreScratch;
            L_80064C20:
            c.V0 = ps.ReadU32(c.GP + 1376u);
            L_StoreScratch:
            c.At = 0x1F800000u;
            ps.WriteU32(c.At + 164u, c.V0);
            c.S2 = ps.ReadU32(c.S1 + 0u);
            c.V1 = 0x1F800000u;
            c.V1 = ps.ReadU32(c.V1 + 164u);
            c.A0 = ps.ReadU32(c.GP + 1604u);
            c.V0 = c.S2 << 1;
            c.V0 = c.V0 + c.S2;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S2;
            c.V0 = c.V0 << 2;
            // The word at +128 of that pointer leads to a signed halfword at +66, which
            // L_StoreDepth shifts into the upper 16 bits; -1 becomes 0xFFFF0000.
            c.V1 = ps.ReadU32(c.V1 + 128u);
            c.V0 = c.V0 + 188u;
            c.V1 = (uint)(short)ps.ReadU16(c.V1 + 66u);
            L_StoreDepth:
            c.S0 = c.A0 + c.V0;
            c.V1 = c.V1 << 16;
            ps.WriteU32(c.S0 + 12u, c.V1);
            goto L_Finish;
            L_80064C6C:
            c.A0 = ps.ReadU32(c.S1 + 4u);
            c.S2 = ps.ReadU32(c.S1 + 0u);
            c.A1 = 10u;
            c.RA = 0x80064C7Cu;
            func_80049B64(c, m);
            c.V1 = c.S2 << 1;
            c.V1 = c.V1 + c.S2;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 - c.S2;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + 188u;
            c.At = 0x1F800000u;
            ps.WriteU32(c.At + 164u, c.V0);
            c.V0 = ps.ReadU32(c.V0 + 12u);
            c.A0 = ps.ReadU32(c.GP + 1604u);
            c.V0 = ps.ReadU8(c.V0 + 17u);
            c.S0 = c.A0 + c.V1;
            c.V0 = c.V0 << 20;
            ps.WriteU32(c.S0 + 12u, c.V0);
            L_Finish:
            c.A0 = 0x1F800000u;
            c.A0 = ps.ReadU32(c.A0 + 164u);
            c.V0 = ps.ReadU32(c.A0 + 36u);
            c.V0 = c.V0 << 16;
            Dispatcher.Call(c, m, 0x80064CCCu);
        }

        /// <summary>
        /// Same steps as the L_80063C04 case of func_80063BB4, callable on its own. It saves
        /// nothing, yet restores RA and S0 from SP+28 and SP+24 and pops 32 bytes. It must
        /// therefore be entered with that method's frame in place and with S0 holding the value to
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063C04(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            if (c.A1 != 0u) {
                c.A0 = 111u;
            } else {
                c.A0 = 111u;
                c.V1 = 0x800F0000u;
                c.V0 = 3u;
                ps.WriteU32(c.V1 - 4500u, c.V0);
                c.RA = 0x80063C1Cu;
                func_8005A99C(c, m);
                c.A0 = 112u;
                c.A1 = 0u;
                c.A2 = c.A1;
                c.A3 = c.A1;
                ps.WriteU32(c.SP + 16u, 0u);
                c.RA = 0x80063C34u;
                func_80066E28(c, m);
                c.V0 = c.S0;
                goto L_Return;
            }
            ps.WriteU32(c.SP + 16u, 0u);
            c.A1 = 0u;
            c.A2 = c.A1;
            c.A3 = c.A1;
            c.RA = 0x80063C50u;
            func_80066E28(c, m);
            c.V0 = c.S0;
            L_Return:
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Passes A1 on as A0 to the routine at 0x800190B4, returns its V0, and pops the same
        /// borrowed 32-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063C58(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.A0 = c.A1;
            c.RA = 0x80063C60u;
            Dispatcher.Call(c, m, 0x800190B4u);
            c.S0 = c.V0;
            c.V0 = c.S0;
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Like func_80063C58, but the routine reached is 0x800145B0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063C68(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.A0 = c.A1;
            c.RA = 0x80063C70u;
            Dispatcher.Call(c, m, 0x800145B0u);
            c.S0 = c.V0;
            c.V0 = c.S0;
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Calls the routine at 0x80014368 with A1 as its argument and returns S0 rather than that
        /// routine's result, popping the borrowed frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063C78(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.A0 = c.A1;
            c.RA = 0x80063C80u;
            Dispatcher.Call(c, m, 0x80014368u);
            c.V0 = c.S0;
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Same shape as func_80063C78, with the routine at 0x80013D04.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063C88(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.A0 = c.A1;
            c.RA = 0x80063C90u;
            Dispatcher.Call(c, m, 0x80013D04u);
            c.V0 = c.S0;
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Rereads the id through (GP+1552)+4 and returns func_80070158's result, tearing down the
        /// borrowed frame like the entries above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063C98(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.V0 = ps.ReadU32(c.GP + 1552u);
            c.V0 = ps.ReadU32(c.V0 + 4u);
            c.A0 = ps.ReadU32(c.V0 + 0u);
            c.RA = 0x80063CB4u;
            func_80070158(c, m);
            c.S0 = c.V0;
            c.V0 = c.S0;
            c.RA = ps.ReadU32(c.SP + 28u);
            c.S0 = ps.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Selects a handler from the signed id word reached through (GP+1552)+4. Id 503 calls
        /// func_80071234; 12, 16, 125 and 397 call func_80070F40; 280, 395, 507, 508 and 512 call
        /// func_80070F00. Ids 504, 509 and 510 call func_80063BB4 with A0 = 1, and any other id
        /// returns without a call. The 24-byte frame holds only RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80063CCC(CpuContext c, IMemory m) {
            var ps = (PSMemory)m;
            c.V0 = ps.ReadU32(c.GP + 1552u);
            c.SP = c.SP - 24u;
            ps.WriteU32(c.SP + 16u, c.RA);
            c.V0 = ps.ReadU32(c.V0 + 4u);
            c.V1 = ps.ReadU32(c.V0 + 0u);
            c.V0 = 503u;
            if (c.V1 == c.V0) {
                // The test for 503 comes first, so 503 leaves the tree here and falls out to the
                // func_80071234 call.
                c.V0 = ((int)c.V1 < 504) ? 1u : 0u;
            } else {
                c.V0 = ((int)c.V1 < 504) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = 125u;
                } else {
                    c.V0 = 125u;
                    if (c.V1 == c.V0) {
                        c.V0 = ((int)c.V1 < 126) ? 1u : 0u;
                        goto L_CallF40;
                    }
                    // Ids below 126: only 12 and 16 reach func_80070F40. Negative ids also end up
                    // here, since the compares are signed.
                    c.V0 = ((int)c.V1 < 126) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 12u;
                    } else {
                        c.V0 = 12u;
                        if (c.V1 == c.V0) {
                            c.V0 = 16u;
                            goto L_CallF40;
                        }
                        c.V0 = 16u;
                        if (c.V1 != c.V0) {
                            goto L_Return;
                        }
                        goto L_CallF40;
                    }
                    // Ids 126..502: 395 and 280 go to func_80070F00, 397 goes to func_80070F40,
                    // and the rest return.
                    c.V0 = 395u;
                    if (c.V1 == c.V0) {
                        c.V0 = ((int)c.V1 < 396) ? 1u : 0u;
                        goto L_CallF00;
                    }
                    c.V0 = ((int)c.V1 < 396) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 280u;
                    } else {
                        c.V0 = 280u;
                        if (c.V1 != c.V0) {
                            goto L_Return;
                        }
                        goto L_CallF00;
                    }
                    c.V0 = 397u;
                    if (c.V1 != c.V0) {
                        goto L_Return;
                    }
                    goto L_CallF40;
                }
                // Ids from 504 up: below 509, 507 and 508 go to func_80070F00, 504 goes to
                // func_80063BB4, and 505 and 506 return. From 509, 509 and 510 go to
                // func_80063BB4, 512 goes to func_80070F00, and 511 or anything above 512 returns.
                c.V0 = ((int)c.V1 < 509) ? 1u : 0u;
                if (c.V0 == 0u) {
                    c.V0 = ((int)c.V1 < 507) ? 1u : 0u;
                } else {
                    c.V0 = ((int)c.V1 < 507) ? 1u : 0u;
                    if (c.V0 == 0u) {
                        c.V0 = 504u;
                        goto L_CallF00;
                    }
                    c.V0 = 504u;
                    if (c.V1 != c.V0) {
                        goto L_Return;
                    }
                    goto L_CallBB4;
                }
                c.V0 = ((int)c.V1 < 511) ? 1u : 0u;
                if (c.V0 != 0u) {
                    c.V0 = 512u;
                    goto L_CallBB4;
                }
                c.V0 = 512u;
                if (c.V1 != c.V0) {
                    goto L_Return;
                }
                goto L_CallF00;
            }
            c.RA = 0x80063DA0u;
            func_80071234(c, m);
            goto L_Return;
            L_CallF00:
            c.RA = 0x80063DB0u;
            func_80070F00(c, m);
            goto L_Return;
            L_CallF40:
            c.RA = 0x80063DC0u;
            func_80070F40(c, m);
            goto L_Return;
            L_CallBB4:
            c.A0 = 1u;
            c.RA = 0x80063DD0u;
            func_80063BB4(c, m);
            L_Return:
            c.RA = ps.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
