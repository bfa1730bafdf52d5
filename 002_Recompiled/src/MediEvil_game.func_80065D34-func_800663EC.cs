/*
 * Runs two jobs over shared global memory. The first five methods form a step machine around
 * CdControlF_game. They put constants or zero into two slots at 0x800F0000 - 19476 and 0x800F0000
 * - 19472, and move a cursor stored at 0x800E0000 - 20288 over 4-byte entries that begin at
 * 0x800E0000 - 20416. They also fold per-entry byte comparisons against a buffer passed in A1 into
 * a bit word at 0x800E0000 - 20424. func_80065F6C checks a block's leading word, records tagged
 * chunks in a context found at 0x800F0000 - 4484, then runs one handler per recorded tag. Those
 * handlers add the block base kept at context+68 to stored offsets so they become addresses, so
 * running one twice on the same block adds the base twice.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Stores 0x80060000 + 24172 in the slot at 0x800F0000 - 19476, then calls CdControlF_game
        /// with 17 in A0 and 0 in A1. The slot is written before the call, so it is already set
        /// while that call runs. RA is saved in the 24-byte frame because the call overwrites it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80065D34(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.SP = c.SP - 24u;
    c.V1 = (uint)(2148466688LU);
    c.V0 = (uint)(2147876864LU);
    c.V0 = (uint)(c.V0 + 24172LU);
    c.A0 = (uint)(17LU);
    ps.WriteU32(c.SP + 16, c.RA);
    ps.WriteU32((uint)(c.V1 - 19476), c.V0);
    c.A1 = (uint)(0LU);
    c.RA = (uint)(2147900760LU);
    CdControlF_game(c, m);
    c.RA = ps.ReadU32((uint)(c.SP + 16));
    c.SP = c.SP + 24u;
    return;
}

        /// <summary>
        /// Puts 0x80060000 + 23808 in the slot at 0x800F0000 - 19472 and calls CdControlF_game with
        /// 27, passing the cursor word from 0x800E0000 - 20288 in A1. func_80065E6C calls this
        /// after advancing the cursor, so A1 then holds the next 4-byte entry's address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80065D68(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.SP = c.SP - 24u;
    c.V0 = (uint)(2148466688LU);
    c.V1 = (uint)(2147876864LU);
    c.V1 = (uint)(c.V1 + 23808LU);
    ps.WriteU32((uint)(c.V0 - 19472), c.V1);
    c.V0 = (uint)(2148401152LU);
    c.A1 = (uint)(ps.ReadU32((uint)(c.V0 - 20288)));
    ps.WriteU32(c.SP + 16, c.RA);
    c.A0 = (uint)(27LU);
    c.RA = (uint)(2147900816LU);
    CdControlF_game(c, m);
    c.RA = ps.ReadU32((uint)(c.SP + 16));
    c.SP = c.SP + 24u;
    return;
}

        /// <summary>
        /// Latches a value into the word at 0x800E0000 - 20424 and clears the slot at 0x800F0000 -
        /// 19476. A nonzero word is kept. A zero word takes byte 7 of the buffer in A1 only when
        /// byte 0 is 2 and byte 4 is 83, and stays 0 otherwise. Example: word 0 with bytes [0]=2,
        /// [4]=83, [7]=9 stores 9; with [0]=1 it stores 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80065DA0(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.V0 = (uint)(2148401152LU);
    c.A0 = (uint)(ps.ReadU32((uint)(c.V0 - 20424)));
    c.V0 = (uint)(2148466688LU);
    ps.WriteU32((uint)(c.V0 - 19476), 0u);
    if (c.A0 != 0u) {
        c.V1 = (uint)(2148401152LU);
    } else {
        c.V1 = (uint)(2148401152LU);
        c.V1 = ps.ReadU8((uint)(c.A1 + 0));
        c.V0 = (uint)(2LU);
        if (c.V1 != c.V0) {
            c.V1 = (uint)(2148401152LU);
        } else {
            c.V1 = (uint)(2148401152LU);
            c.V1 = ps.ReadU8((uint)(c.A1 + 4));
            c.V0 = (uint)(83LU);
            if (c.V1 != c.V0) {
                c.V1 = (uint)(2148401152LU);
            } else {
                c.V1 = (uint)(2148401152LU);
                c.A0 = ps.ReadU8((uint)(c.A1 + 7));
            }
        }
    }
    // Both the kept word and the fetched byte pass through the 16-bit mask, so a kept word above
    // 0xFFFF loses its high bits here.
    c.V0 = (uint)(c.A0 & 65535uL);
    ps.WriteU32((uint)(c.V1 - 20424), c.V0);
    return;
}

        /// <summary>
        /// Compares buffer bytes 5, 6 and 7 (A1) with bytes 0, 1 and 3 of the entry the cursor at
        /// 0x800E0000 - 20288 points to, all unsigned. Only when buffer[5] &lt;= entry[0],
        /// buffer[6] &lt;= entry[1] and buffer[7] &lt; entry[3] does it store 0x80060000 + 23860 in
        /// the slot at 0x800F0000 - 19472; any other outcome stores 0x80060000 + 23912. Example:
        /// entry {4, 2, _, 10} with buffer {4, 2, 10} fails the last test and gives 23912.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80065DEC(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.V0 = (uint)(2148466688LU);
    ps.WriteU32((uint)(c.V0 - 19476), 0u);
    c.V0 = (uint)(2148401152LU);
    c.A0 = (uint)(ps.ReadU32((uint)(c.V0 - 20288)));
    c.V1 = (uint)(ps.ReadU8((uint)(c.A1 + 5)));
    c.V0 = (uint)(ps.ReadU8((uint)(c.A0 + 0)));
    c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.V1))) ? 1 : 0);
    if (c.V0 != 0) {
        c.V1 = (uint)(2148466688LU);
    } else {
        c.V1 = (uint)(2148466688LU);
        c.V1 = ps.ReadU8((uint)(c.A1 + 6));
        c.V0 = (uint)(ps.ReadU8((uint)(c.A0 + 1)));
        c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.V1))) ? 1 : 0);
        if (c.V0 != 0) {
            c.V1 = (uint)(2148466688LU);
        } else {
            c.V1 = (uint)(2148466688LU);
            c.V0 = (uint)(ps.ReadU8((uint)(c.A1 + 7)));
            c.V1 = (uint)(ps.ReadU8((uint)(c.A0 + 3)));
            c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.V1))) ? 1 : 0);
            // Both earlier bytes passed here; a strictly smaller buffer[7] picks the 23860
            // constant and returns early, skipping the shared store below.
            if (c.V0 == 0u) {
                c.V1 = (uint)(2148466688LU);
            } else {
                c.V1 = (uint)(2148466688LU);
                c.V0 = (uint)(2147876864LU);
                c.V0 = (uint)(c.V0 + 23860LU);
                ps.WriteU32((uint)(c.V1 - 19472), c.V0);
                return;
            }
        }
    }
    c.V0 = (uint)(2147876864LU);
    c.V0 = (uint)(c.V0 + 23912LU);
    ps.WriteU32((uint)(c.V1 - 19472), c.V0);
    return;
}

        /// <summary>
        /// Handles one entry of the scan. If buffer byte 7 is below entry byte 3, it only clears
        /// the slot at 0x800F0000 - 19476 and returns, leaving cursor and bit word as they were.
        /// Otherwise it appends one bit to the bit word, moves the cursor 4 bytes, and either
        /// requests the next entry through func_80065D68 or runs the finish branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80065E6C(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.SP = c.SP - 24u;
    c.A3 = (uint)(2148401152LU);
    c.A2 = (uint)(ps.ReadU32((uint)(c.A3 - 20288)));
    c.V0 = (uint)(2148466688LU);
    ps.WriteU32((uint)(c.V0 - 19476), 0u);
    c.V0 = (uint)(2148401152LU);
    ps.WriteU32(c.SP + 20, c.RA);
    ps.WriteU32(c.SP + 16, c.S0);
    c.A0 = (uint)(ps.ReadU8((uint)(c.A1 + 7)));
    c.V1 = (uint)(ps.ReadU8((uint)(c.A2 + 3)));
    // S0 carries the bit word through the call and is only written back at L_1, which the early
    // exit never reaches.
    c.S0 = (uint)(ps.ReadU32((uint)(c.V0 - 20424)));
    c.V0 = (uint)(((uint)(c.A0) < ((uint)(c.V1))) ? 1 : 0);
    if (c.V0 != 0) {
        c.V0 = (uint)(((uint)(c.V1) < ((uint)(c.A0))) ? 1 : 0);
    } else {
        c.V0 = (uint)(((uint)(c.V1) < ((uint)(c.A0))) ? 1 : 0);
        if (c.V0 == 0u) {
            // Equal bytes append a 0 bit: S0 = 5 (101b) becomes 10 (1010b).
            c.S0 = (uint)(c.S0 << 1);
        } else {
            // A greater buffer byte appends a 1 bit and counts it: 5 becomes 11 (1011b), and the
            // count at 0x800E0000 - 20420 rises by one.
            c.S0 = (uint)(c.S0 << 1);
            c.V1 = (uint)(2148401152LU);
            c.V0 = (uint)(ps.ReadU32((uint)(c.V1 - 20420)));
            c.S0 = (uint)(c.S0 + 1u);
            c.V0 = (uint)(c.V0 + 1u);
            ps.WriteU32((uint)(c.V1 - 20420), c.V0);
        }
        // The advanced cursor is stored before any call, so func_80065D68 passes the new position.
        c.V0 = (uint)(c.A2 + 4u);
        ps.WriteU32((uint)(c.A3 - 20288), c.V0);
        c.V1 = (uint)(2148401152LU);
        c.V1 = (uint)(c.V1 - 20416u);
        c.V0 = (uint)(c.V0 - c.V1);
        // Entry index from the base at 0x800E0000 - 20416; a cursor at base + 64 gives 16.
        c.V0 = (uint)((int)c.V0 >> 2);
        c.V1 = (uint)(16LU);
        // At index 16 the scan continues only when some bit is set and the count of 1 bits is not
        // 8; with no bits or exactly eight it drops to the test below, where 16 & 15 is 0, so it
        // finishes.
        if (c.V0 != c.V1) {
            c.V0 = (uint)(2148401152LU);
        } else {
            c.V0 = (uint)(2148401152LU);
            if (c.S0 == 0u) {
                c.V0 = (uint)(2148401152LU);
            } else {
                c.V0 = (uint)(2148401152LU);
                c.V1 = (uint)(ps.ReadU32((uint)(c.V0 - 20420)));
                c.V0 = (uint)(8LU);
                if (c.V1 != c.V0) {
                    goto L_0;
                }
            }
            c.V0 = (uint)(2148401152LU);
        }
        c.V0 = (uint)(ps.ReadU32((uint)(c.V0 - 20288)));
        c.V1 = (uint)(2148401152LU);
        c.V1 = (uint)(c.V1 - 20416u);
        c.V0 = (uint)(c.V0 - c.V1);
        c.V0 = (uint)((int)c.V0 >> 2);
        // Indexes that are not multiples of 16 continue the scan; 0, 16, 32 and other multiples
        // finish.
        c.V0 = (uint)(c.V0 & 15uL);
        if (c.V0 != 0u) {
            c.V0 = (uint)(2148466688LU);
        } else {
            // Finish: clears the slot at 0x800F0000 - 19472, stores 0x80060000 + 23968 in the slot
            // at 0x800F0000 - 19476 and calls CdControlF_game with 26 and A1 = 0.
            c.V0 = (uint)(2148466688LU);
            c.V1 = (uint)(2148466688LU);
            ps.WriteU32((uint)(c.V0 - 19472), 0u);
            c.V0 = (uint)(2147876864LU);
            c.V0 = (uint)(c.V0 + 23968LU);
            // Zeroing buffer byte 4 makes that buffer fail func_80065DA0's byte-4 test afterwards.
            ps.WriteU8((uint)(c.A1 + 4), (byte)(0));
            c.A1 = (uint)(0LU);
            ps.WriteU32((uint)(c.V1 - 19476), c.V0);
            c.A0 = (uint)(26LU);
            c.RA = (uint)(2147901252LU);
            CdControlF_game(c, m);
            c.V0 = (uint)(2148401152LU);
            goto L_1;
        }
    L_0:
        c.RA = (uint)(2147901268LU);
        // Requests the next entry with the updated cursor; both paths then store S0 as the new bit
        // word.
        func_80065D68(c, m);
        c.V0 = (uint)(2148401152LU);
    L_1:
        ps.WriteU32((uint)(c.V0 - 20424), c.S0);
    }
    c.RA = ps.ReadU32((uint)(c.SP + 20));
    c.S0 = ps.ReadU32((uint)(c.SP + 16));
    c.SP = c.SP + 24u;
    return;
}

        /// <summary>
        /// Checks that the word at A0 equals a fixed constant, then walks the block's chunks,
        /// filling the context read from 0x800F0000 - 4484, and runs the handler for each chunk
        /// found. V0 is 1 on success and 0 when the leading word differs, a chunk tag breaks the
        /// expected list, or any handler returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80065F6C(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.SP = c.SP - 32u;
    ps.WriteU32(c.SP + 20, c.S1);
    c.S1 = (uint)(c.A0);
    c.V0 = (uint)(2148466688LU);
    c.A1 = (uint)(0LU);
    ps.WriteU32(c.SP + 16, c.S0);
    c.S0 = (uint)(ps.ReadU32((uint)(c.V0 - 4484)));
    c.A2 = (uint)(120LU);
    ps.WriteU32(c.SP + 24, c.RA);
    c.A0 = (uint)(c.S0);
    c.RA = (uint)(2147901336LU);
    // Called with the context, 0 and 120 before any context field is written here; the flags at
    // context+64 are afterwards only ORed, never reset, in this method.
    func_8002348C(c, m);
    c.V1 = (uint)(1179582464uL | 21063u);
    c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 0)));
    if (c.V0 != c.V1) {
        c.V0 = (uint)(0LU);
    } else {
        c.V0 = (uint)(0LU);
        c.A2 = (uint)(0LU);
        // Context+68 keeps the block base that every handler adds to stored offsets.
        ps.WriteU32((uint)(c.S0 + 68), c.S1);
        c.V0 = (uint)(ps.ReadU16((uint)(c.S1 + 20)));
        c.V1 = (uint)(ps.ReadU32((uint)(c.S1 + 4)));
        // Loop count is the 16-bit value at block+20 minus one; 1 gives no chunks, and 0 wraps to
        // 0xFFFF iterations.
        c.T2 = (uint)(c.V0 - 1u);
        // The word at block+88 is turned from an offset into an address in place; A1 then walks
        // the expected tags from 4 bytes past it, one word per chunk.
        c.V0 = (uint)(ps.ReadU32((uint)(c.S1 + 88)));
        c.V0 = (uint)(c.V0 + c.S1);
        c.A1 = (uint)(c.V0 + 4u);
        ps.WriteU32(c.S1 + 88, c.V0);
        c.V0 = (uint)(c.T2 & 65535uL);
        // First chunk sits at the block plus its word at +4; a zero count skips the scan, but the
        // flag checks below still run.
        if (c.V0 == 0u) {
            c.A0 = (uint)(c.S1 + c.V1);
        } else {
            c.A0 = (uint)(c.S1 + c.V1);
            c.T1 = (uint)(1346568192uL | 18510u);
            c.T0 = (uint)(1162674176uL | 21584u);
            c.A3 = (uint)(1397751808uL | 19506u);
            // Each chunk's tag must equal the next expected tag, or the method returns 0 at once.
            do {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V1 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
                c.V0 = (uint)(ps.ReadU32((uint)(c.A1 + 0)));
                if (c.V1 != c.V0) {
                    goto L_7;
                }
                // Binary search over seven tag constants. T1 goes to context+88 with bit 8, T0 to
                // +84 with bit 4, the 19536 tag to +80 with bit 2 and the 18756 tag to +76 with
                // bit 1. A3 goes to +96 with bit 32, the 22599 tag to +100 with bit 64 and the
                // 19507 tag to +92 with bit 16. A tag matching the list but none of these is
                // skipped.
                if (c.V1 != c.T1) {
                    c.V0 = (uint)(((uint)(c.T1) < ((uint)(c.V1))) ? 1 : 0);
                    if (c.V0 == 0u) {
                        if (c.V1 == c.T0) {
                            c.V0 = (uint)(((uint)(c.T0) < ((uint)(c.V1))) ? 1 : 0);
                            goto L_4;
                        }
                        c.V0 = (uint)(((uint)(c.T0) < ((uint)(c.V1))) ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(1196556288LU);
                        } else {
                            c.V0 = (uint)(1196556288LU);
                            c.V0 = (uint)(1129250816LU);
                            c.V0 = (uint)(c.V0 | 19536u);
                            if (c.V1 == c.V0) {
                                goto L_3;
                            }
                            c.A1 = (uint)(c.A1 + 4u);
                            goto L_6;
                        }
                        c.V0 = (uint)(c.V0 | 18756u);
                        if (c.V1 == c.V0) {
                            goto L_2;
                        }
                        c.A1 = (uint)(c.A1 + 4u);
                        goto L_6;
                    }
                    if (c.V1 != c.A3) {
                        c.V0 = (uint)(((uint)(c.A3) < ((uint)(c.V1))) ? 1 : 0);
                        if (c.V0 != 0u) {
                            c.V0 = (uint)(1397751808LU);
                        } else {
                            c.V0 = (uint)(1397751808LU);
                            c.V0 = (uint)(1347616768LU);
                            c.V0 = (uint)(c.V0 | 22599u);
                            if (c.V1 == c.V0) {
                                goto L_0;
                            }
                            c.A1 = (uint)(c.A1 + 4u);
                            goto L_6;
                        }
                        c.V0 = (uint)(c.V0 | 19507u);
                        if (c.V1 == c.V0) {
                            goto L_1;
                        }
                        c.A1 = (uint)(c.A1 + 4u);
                        goto L_6;
                    L_0:
                        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                        ps.WriteU32((uint)(c.S0 + 100), c.A0);
                        c.V0 = (uint)(c.V0 | 64u);
                        goto L_5;
                    }
                    c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                    ps.WriteU32((uint)(c.S0 + 96), c.A0);
                    c.V0 = (uint)(c.V0 | 32u);
                    goto L_5;
                L_1:
                    c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                    ps.WriteU32((uint)(c.S0 + 92), c.A0);
                    c.V0 = (uint)(c.V0 | 16u);
                    goto L_5;
                }
                c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                ps.WriteU32((uint)(c.S0 + 88), c.A0);
                c.V0 = (uint)(c.V0 | 8u);
                goto L_5;
            L_2:
                c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                ps.WriteU32((uint)(c.S0 + 76), c.A0);
                c.V0 = (uint)(c.V0 | 1u);
                goto L_5;
            L_3:
                c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                ps.WriteU32((uint)(c.S0 + 80), c.A0);
                c.V0 = (uint)(c.V0 | 2u);
                goto L_5;
            L_4:
                c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
                ps.WriteU32((uint)(c.S0 + 84), c.A0);
                c.V0 = (uint)(c.V0 | 4u);
            L_5:
                ps.WriteU16((uint)(c.S0 + 64), (ushort)(c.V0));
                c.A1 = (uint)(c.A1 + 4u);
            L_6:
                c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 4)));
                c.A2 = (uint)(c.A2 + 1u);
                c.V1 = (uint)(c.T2 & 65535uL);
                c.A0 = (uint)(c.A0 + c.V0);
                c.V0 = (uint)(c.A2 & 65535uL);
                c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.V1))) ? 1 : 0);
            } while (c.V0 != 0);
        }
        // Handlers run by flag in the order 64, 2, 4, 8, 16, 32, then 1 last; the first handler
        // returning 0 makes this method return 0.
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 64uL);
        if (c.V0 != 0u) {
            c.A0 = (uint)(c.S0);
            c.RA = (uint)(2147901772LU);
            // Gets the context in A0 like the other handlers; a zero V0 stops processing with
            // result 0.
            func_800664D8(c, m);
            if (c.V0 == 0u) {
                c.V0 = (uint)(0LU);
                goto L_9;
            }
            c.V0 = (uint)(0LU);
        }
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 2uL);
        if (c.V0 != 0u) {
            c.A0 = (uint)(c.S0);
            c.RA = (uint)(2147901808LU);
            func_80066250(c, m);
            if (c.V0 == 0u) {
                c.V0 = (uint)(0LU);
                goto L_9;
            }
            c.V0 = (uint)(0LU);
        }
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 4uL);
        if (c.V0 != 0u) {
            c.A0 = (uint)(c.S0);
            c.RA = (uint)(2147901844LU);
            func_80066324(c, m);
            if (c.V0 == 0u) {
                c.V0 = (uint)(0LU);
                goto L_9;
            }
            c.V0 = (uint)(0LU);
        }
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 8uL);
        if (c.V0 != 0u) {
            c.A0 = (uint)(c.S0);
            c.RA = (uint)(2147901880LU);
            func_800663EC(c, m);
            if (c.V0 == 0u) {
                c.V0 = (uint)(0LU);
                goto L_9;
            }
            c.V0 = (uint)(0LU);
        }
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 16uL);
        if (c.V0 != 0u) {
            c.A0 = (uint)(c.S0);
            c.RA = (uint)(2147901916LU);
            func_80066344(c, m);
            if (c.V0 == 0u) {
                c.V0 = (uint)(0LU);
                goto L_9;
            }
            c.V0 = (uint)(0LU);
        }
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 32uL);
        if (c.V0 == 0u) {
            goto L_8;
        }
        c.A0 = (uint)(c.S0);
        c.RA = (uint)(2147901952LU);
        func_80066398(c, m);
        if (c.V0 != 0) {
            goto L_8;
        }
    L_7:
        c.V0 = (uint)(0LU);
        goto L_9;
    L_8:
        c.V0 = (uint)(ps.ReadU16((uint)(c.S0 + 64)));
        c.V0 = (uint)(c.V0 & 1uL);
        if (c.V0 != 0u) {
            c.A0 = (uint)(c.S0);
            c.RA = (uint)(2147901996LU);
            func_80066270(c, m);
            c.V1 = (uint)(c.V0);
            if (c.V1 == 0u) {
                c.V0 = (uint)(0LU);
                goto L_9;
            }
            c.V0 = (uint)(0LU);
        }
        // Every recorded handler returned nonzero.
        c.V0 = (uint)(1LU);
    }
L_9:
    c.RA = ps.ReadU32((uint)(c.SP + 24));
    c.S1 = ps.ReadU32((uint)(c.SP + 20));
    c.S0 = ps.ReadU32((uint)(c.SP + 16));
    c.SP = c.SP + 32u;
    return;
}

        /// <summary>
        /// Adds the block base at context+68 to the word at +12 of the chunk saved at context+80,
        /// then returns 1. Example: base 0x1000 and stored 0x20 give 0x1020.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066250(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.A1 = (uint)(ps.ReadU32((uint)(c.A0 + 80)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.A0 + 68)));
    c.V0 = (uint)(ps.ReadU32((uint)(c.A1 + 12)));
    c.V0 = (uint)(c.V0 + c.V1);
    ps.WriteU32((uint)(c.A1 + 12), c.V0);

    c.V0 = (uint)(1LU);
    return;
}

        /// <summary>
        /// Adds the base to the words at +16 and +20 of the chunk saved at context+76, then walks
        /// byte8 * byte9 halfword indexes at the new +16 address. Each index other than 0xFFFF
        /// selects a 24-byte record at the new +20 address. That record gets the base added to its
        /// words at +0 and +8, and zeros written to +4 and +16. Returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066270(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.T0 = (uint)(c.A0);
    c.A2 = (uint)(ps.ReadU32((uint)(c.T0 + 76)));
    c.V1 = (uint)(ps.ReadU8((uint)(c.A2 + 8)));
    c.V0 = (uint)(ps.ReadU8((uint)(c.A2 + 9)));
    {
        // Entry count: bytes 4 and 3 give 12 indexes; either byte being 0 skips the loop.
        var r = (long)(c.V1 * (ulong)c.V0);
        c.LO = (uint)(r);
        c.HI = (uint)(r >> 32);
    }

    c.V0 = (uint)(ps.ReadU32((uint)(c.A2 + 16)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.T0 + 68)));
    c.A3 = (uint)(0LU);
    c.V0 = (uint)(c.V0 + c.V1);
    ps.WriteU32((uint)(c.A2 + 16), c.V0);
    c.V0 = (uint)(ps.ReadU32((uint)(c.A2 + 20)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.T0 + 68)));
    c.A1 = (uint)(ps.ReadU32((uint)(c.A2 + 16)));
    c.V0 = (uint)(c.V0 + c.V1);
    c.T1 = (uint)(c.LO);
    if (c.T1 == 0u) {
        ps.WriteU32((uint)(c.A2 + 20), c.V0);
    } else {
        ps.WriteU32((uint)(c.A2 + 20), c.V0);
        c.T2 = (uint)(65535uL);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(ps.ReadU16((uint)(c.A1 + 0)));
            // 0xFFFF marks an empty index and touches no record.
            if (c.V0 == c.T2) {
                c.V1 = (uint)(c.V0);
            } else {
                c.V1 = (uint)(c.V0);
                // ((index << 1) + index) << 3 is 24 * index, so index 5 lands at +120.
                c.V0 = (uint)(c.V1 << 1);
                c.V0 = (uint)(c.V0 + c.V1);
                c.V0 = (uint)(c.V0 << 3);
                c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 20)));
                c.A0 = (uint)(ps.ReadU32((uint)(c.T0 + 68)));
                // An index listed twice adds the base twice to the same record.
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (uint)(ps.ReadU32((uint)(c.V1 + 0)));
                ps.WriteU32((uint)(c.V1 + 4), 0u);
                c.V0 = (uint)(c.V0 + c.A0);
                ps.WriteU32((uint)(c.V1 + 0), c.V0);
                c.V0 = (uint)(ps.ReadU32((uint)(c.V1 + 8)));
                c.A0 = (uint)(ps.ReadU32((uint)(c.T0 + 68)));
                ps.WriteU32((uint)(c.V1 + 16), 0u);
                c.V0 = (uint)(c.V0 + c.A0);
                ps.WriteU32((uint)(c.V1 + 8), c.V0);
            }
            c.A3 = (uint)(c.A3 + 1u);
            c.V0 = (uint)(((uint)(c.A3) < ((uint)(c.T1))) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = (uint)(c.A1 + 2u);
        }
        c.A1 = (uint)(c.A1 + 2u);
    }

    c.V0 = (uint)(1LU);
    return;
}

        /// <summary>
        /// Same as func_80066250 for the chunk saved at context+84: its word at +12 gains the base;
        /// returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066324(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.A1 = (uint)(ps.ReadU32((uint)(c.A0 + 84)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.A0 + 68)));
    c.V0 = (uint)(ps.ReadU32((uint)(c.A1 + 12)));
    c.V0 = (uint)(c.V0 + c.V1);
    ps.WriteU32((uint)(c.A1 + 12), c.V0);

    c.V0 = (uint)(1LU);
    return;
}

        /// <summary>
        /// For the chunk saved at context+92, adds the base to its word at +12, giving a table
        /// address. It then adds the base to the word at +8 of each of byte8 12-byte entries.
        /// Example: count 2 touches table+8 and table+20. A count of 0 adjusts only +12; returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066344(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.A3 = (uint)(c.A0);
    c.A1 = (uint)(0LU);
    c.V0 = (uint)(ps.ReadU32((uint)(c.A3 + 92)));
    c.A0 = (uint)(ps.ReadU32((uint)(c.A3 + 68)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.V0 + 12)));
    c.A2 = (uint)(ps.ReadU8((uint)(c.V0 + 8)));
    c.V1 = (uint)(c.V1 + c.A0);
    if (c.A2 == 0u) {
        ps.WriteU32((uint)(c.V0 + 12), c.V1);
    } else {
        ps.WriteU32((uint)(c.V0 + 12), c.V1);
        c.A0 = (uint)(c.V1 + 8u);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A3 + 68)));
            c.A1 = (uint)(c.A1 + 1u);
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A0 + 0), c.V0);
            // The counter is compared in 8 bits to match the byte count.
            c.V0 = (uint)(c.A1 & 255uL);
            c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.A2))) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = (uint)(c.A0 + 12u);
        }
        c.A0 = (uint)(c.A0 + 12u);
    }

    c.V0 = (uint)(1LU);
    return;
}

        /// <summary>
        /// Same walk as func_80066344, over the chunk saved at context+96.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80066398(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.A3 = (uint)(c.A0);
    c.A1 = (uint)(0LU);
    c.V0 = (uint)(ps.ReadU32((uint)(c.A3 + 96)));
    c.A0 = (uint)(ps.ReadU32((uint)(c.A3 + 68)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.V0 + 12)));
    c.A2 = (uint)(ps.ReadU8((uint)(c.V0 + 8)));
    c.V1 = (uint)(c.V1 + c.A0);
    if (c.A2 == 0u) {
        ps.WriteU32((uint)(c.V0 + 12), c.V1);
    } else {
        ps.WriteU32((uint)(c.V0 + 12), c.V1);
        c.A0 = (uint)(c.V1 + 8u);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A3 + 68)));
            c.A1 = (uint)(c.A1 + 1u);
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A0 + 0), c.V0);
            c.V0 = (uint)(c.A1 & 255uL);
            c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.A2))) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A0 = (uint)(c.A0 + 12u);
        }
        c.A0 = (uint)(c.A0 + 12u);
    }

    c.V0 = (uint)(1LU);
    return;
}

        /// <summary>
        /// For the chunk saved at context+88, adds the base to its word at +12, giving a table of
        /// byte10 20-byte records. In each record the words at +4, +8, +12 and +16 gain the base,
        /// then the words those new addresses point to gain it too. Returns 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_800663EC(CpuContext c, IMemory m) {
    var ps = (PSMemory)m;
    c.A2 = (uint)(c.A0);
    c.A3 = (uint)(0LU);
    c.V0 = (uint)(ps.ReadU32((uint)(c.A2 + 88)));
    c.A0 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
    c.V1 = (uint)(ps.ReadU32((uint)(c.V0 + 12)));
    c.T0 = (uint)(ps.ReadU8((uint)(c.V0 + 10)));
    c.V1 = (uint)(c.V1 + c.A0);
    if (c.T0 == 0u) {
        ps.WriteU32((uint)(c.V0 + 12), c.V1);
    } else {
        ps.WriteU32((uint)(c.V0 + 12), c.V1);
        // A1 sits at +16 of the record, so the four fields are reached as A1 - 12 through A1 + 0.
        c.A1 = (uint)(c.V1 + 16u);
        while (true) {
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A1 - 12)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A1 - 12), c.V0);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A1 - 8)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A1 - 8), c.V0);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A1 - 4)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A1 - 4), c.V0);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A1 + 0)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            // The second half reads the just-adjusted fields, so it must follow the first; a
            // target shared by several fields is adjusted once per reference.
            c.A0 = (uint)(ps.ReadU32((uint)(c.A1 - 12)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A1 + 0), c.V0);
            c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A0 + 0), c.V0);
            c.A0 = (uint)(ps.ReadU32((uint)(c.A1 - 8)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A0 + 0), c.V0);
            c.A0 = (uint)(ps.ReadU32((uint)(c.A1 - 4)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
            c.A3 = (uint)(c.A3 + 1u);
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A0 + 0), c.V0);
            c.A0 = (uint)(ps.ReadU32((uint)(c.A1 + 0)));
            c.V1 = (uint)(ps.ReadU32((uint)(c.A2 + 68)));
            c.V0 = (uint)(ps.ReadU32((uint)(c.A0 + 0)));
            c.V0 = (uint)(c.V0 + c.V1);
            ps.WriteU32((uint)(c.A0 + 0), c.V0);
            c.V0 = (uint)(c.A3 & 255uL);
            c.V0 = (uint)(((uint)(c.V0) < ((uint)(c.T0))) ? 1 : 0);
            if (c.V0 == 0u) {
                break;
            }
            c.A1 = (uint)(c.A1 + 20u);
        }

        c.A1 = (uint)(c.A1 + 20u);
    }

    c.V0 = (uint)(1LU);
    return;
}

    }
}
