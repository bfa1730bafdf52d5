/*
 * Evaluates a set of yes/no tests and a keyed lookup on small records reached through S0 and S1,
 * and on global state reached through GP. Most test routines write 1 into S2 only when their test
 * holds, then return S2 in V0. They also unwind a 48-byte frame whose RA and S0–S2 a caller saved
 * at SP+32..44, so they must run on that caller's stack. func_8004E1F0 resolves an object pointer,
 * reusing the one cached at S1+16 when it is still acceptable, and its callers write the result
 * back to that same slot. func_8004DFA0 builds a 32-byte frame and maps a record kind to a value
 * through a table of entry addresses; func_8004DFF8, func_8004E00C, func_8004E024, func_8004E058
 * and func_8004E0DC repeat its cases as separate entry points that unwind that same frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using static ZalriVel.Runtime.Dispatch.Dispatcher;
using static ZalriVel.Runtime.Interrupts;

namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// Sets S2 to 1 when the halfword at offset 1614 of the structure pointed to by the word at
    /// GP+1384 equals the word at S0+12; otherwise S2 keeps whatever the caller left in it. The
    /// compare is on full 32-bit values, so a word at S0+12 above 0xFFFF can never match the
    /// zero-extended halfword.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DD78(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.V1 = mem.ReadU16(c.V0 + 1614u);
        c.V0 = mem.ReadU32(c.S0 + 12);
        if(c.V1 != c.V0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            c.S2 = 1;
            c.V0 = c.S2;
        }
        // These restores read the caller's 48-byte frame; changing the offsets or the final SP
        // adjustment would hand wrong RA and S0–S2 values back to the routine that built it.
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Resolves an object through func_8004E1F0 with A1 = 0, so a cached object with bit 2 set at
    /// byte +51 is rejected, and stores the result at S1+16 as the new cache. If an object was
    /// found, it passes three values to func_8005C278 and returns that call's result: the word read
    /// from 0x1F800000+164 plus 36, the object's address plus 16, and the square of the word at
    /// S0+16. With no object, S2 is left unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DD9C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A1 = 0u;
        c.A0 = mem.ReadU32(c.S0 + 12);
        c.A2 = c.S1;
        c.RA = 0x8004DDACu;
        func_8004E1F0(c, m);
        // Zero is written back too, which empties the cache slot so the next lookup through S1+16
        // takes the resolving path again.
        if(c.V0 == 0u) {
            mem.WriteU32(c.S1 + 16, c.V0);
        } else {
            mem.WriteU32(c.S1 + 16, c.V0);
            c.A2 = mem.ReadU32(c.S0 + 16);
            {
                // Signed 32x32 product split into LO and HI; only the low 32 bits in LO are passed
                // on, for example 300 becomes 90000.
                long prod = (long)(int)c.A2 * (int)c.A2;
                c.LO = (uint)((int)prod);
                c.HI = (uint)((int)(prod >> 32));
            }
            c.A0 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.A0 + 164);
            c.A1 = c.V0 + 16;
            c.A2 = c.LO;
            c.A0 = c.A0 + 36;
            c.RA = 0x8004DE18u;
            func_8005C278(c, m);
            c.S2 = c.V0;
        }
        c.V0 = c.S2;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Makes the same func_8005C278 call as func_8004DD9C, but with a position built on the stack.
    /// The three sign-extended halfwords at S0+12, +14 and +16 become words at SP+16, +20 and +24,
    /// and their address goes in A1; the halfword at S0+18 is squared for A2. A halfword of 0xFFF6
    /// becomes -10 and squares to 100. These scratch words sit below the saved registers at SP+32,
    /// and S2 always takes the call's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DDD0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 12);
        mem.WriteU32(c.SP + 16, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 14);
        mem.WriteU32(c.SP + 20, c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.S0 + 16);
        mem.WriteU32(c.SP + 24, c.V0);
        c.A2 = (uint)(short)mem.ReadU16(c.S0 + 18);
        {
            long prod = (long)(int)c.A2 * (int)c.A2;
            c.LO = (uint)((int)prod);
            c.HI = (uint)((int)(prod >> 32));
        }
        c.A0 = 0x1F800000u;
        c.A0 = mem.ReadU32(c.A0 + 164);
        c.A1 = c.SP + 16;
        c.A2 = c.LO;
        c.A0 = c.A0 + 36;
        c.RA = 0x8004DE18u;
        func_8005C278(c, m);
        c.S2 = c.V0;
        c.V0 = c.S2;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Resolves and caches the object as in func_8004DD9C, then calls func_8004E270 with A0 = 1, A1
    /// = object+36 and A2 = 0. It sets S2 to 1 when the low 16 bits of that result equal the word
    /// at S0+16; a missing object leaves S2 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DE20(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A1 = 0u;
        c.A0 = mem.ReadU32(c.S0 + 12);
        c.A2 = c.S1;
        c.RA = 0x8004DE30u;
        func_8004E1F0(c, m);
        if(c.V0 == 0u) {
            mem.WriteU32(c.S1 + 16, c.V0);
            c.V0 = c.S2;
        } else {
            mem.WriteU32(c.S1 + 16, c.V0);
            c.A0 = 1u;
            c.A1 = c.V0 + 36;
            c.A2 = 0u;
            c.RA = 0x8004DE48u;
            func_8004E270(c, m);
            c.V1 = mem.ReadU32(c.S0 + 16);
            // Masking keeps only the low halfword, so a word at S0+16 above 0xFFFF never matches.
            c.V0 = c.V0 & 0xFFFFu;
            if(c.V0 != c.V1) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.S2 = 1;
                c.V0 = c.S2;
            }
        }
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Same lookup and caching, then compares the signed byte at object+92 with the word at S0+16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DE60(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A1 = 0u;
        c.A0 = mem.ReadU32(c.S0 + 12);
        c.A2 = c.S1;
        c.RA = 0x8004DE70u;
        func_8004E1F0(c, m);
        if(c.V0 == 0u) {
            mem.WriteU32(c.S1 + 16, c.V0);
            c.V0 = c.S2;
        } else {
            mem.WriteU32(c.S1 + 16, c.V0);
            // Because of sign extension, a stored byte 0xFF reads as 0xFFFFFFFF and matches a word
            // of -1, not 255.
            c.V1 = (uint)(sbyte)mem.ReadU8(c.V0 + 92);
            c.V0 = mem.ReadU32(c.S0 + 16);
            if(c.V1 != c.V0) {
                c.V0 = c.S2;
            } else {
                c.V0 = c.S2;
                c.S2 = 1;
                c.V0 = c.S2;
            }
        }
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Calls the routine whose address is the word at S0+12, passing the word at S0+16 in A0, and
    /// always sets S2: 0 for a zero result, 1 otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DE94(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.A0 = mem.ReadU32(c.S0 + 16);
        c.V0 = mem.ReadU32(c.S0 + 12);
        c.RA = 0x8004DEA8u;
        Call(c, m, c.V0);
        // The compare is unsigned, so "<= 0" holds only for zero; a result such as 0xFFFFFFFF
        // still gives 1.
        if(c.V0 <= 0u) {
            c.S2 = 0;
        } else {
            c.S2 = 1;
        }
        c.V0 = c.S2;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Sets S2 to 1 when bit 0x20 is set in the word at offset 44 of the object cached at S1+16. An
    /// empty cache is first filled from func_8005BBE0, called with the word at S0+12; that result
    /// is stored even when zero, and a zero object leaves S2 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DEB0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.S1 + 16);
        bool hasObject = true;
        if(c.V0 == 0u) {
            c.A0 = mem.ReadU32(c.S0 + 12);
            c.RA = 0x8004DECCu;
            func_8005BBE0(c, m);
            hasObject = c.V0 != 0u;
            mem.WriteU32(c.S1 + 16, c.V0);
            if(hasObject) {
                c.V0 = mem.ReadU32(c.S1 + 16);
            }
        }
        if(hasObject) {
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.V0 = c.V0 & 0x20u;
            if(c.V0 != 0u) {
                c.V0 = c.S2;
                c.S2 = 1;
            }
        }
        c.V0 = c.S2;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Same as func_8004DEB0 but tests bit 0x8000 of the word at offset 44.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DEF8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.S1 + 16);
        bool hasObject = true;
        if(c.V0 == 0u) {
            c.A0 = mem.ReadU32(c.S0 + 12);
            c.RA = 0x8004DF14u;
            func_8005BBE0(c, m);
            hasObject = c.V0 != 0u;
            mem.WriteU32(c.S1 + 16, c.V0);
            if(hasObject) {
                c.V0 = mem.ReadU32(c.S1 + 16);
            }
        }
        if(hasObject) {
            c.V0 = mem.ReadU32(c.V0 + 44);
            c.V0 = c.V0 & 0x8000u;
            if(c.V0 != 0u) {
                c.V0 = c.S2;
                c.S2 = 1;
            }
        }
        c.V0 = c.S2;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Same as func_8004DD78 but compares the halfword at offset 1616 instead of 1614.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DF40(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.V1 = mem.ReadU16(c.V0 + 1616u);
        c.V0 = mem.ReadU32(c.S0 + 12);
        if(c.V1 != c.V0) {
            c.V0 = c.S2;
        } else {
            c.V0 = c.S2;
            c.S2 = 1;
            c.V0 = c.S2;
        }
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Decrements the counter at offset 8 of the structure pointed to by the word at GP+1436, and
    /// sets S2 to 1 only on the call that brings it to zero. Starting from 2, the first call stores
    /// 1 and leaves S2 alone; the second stores 0 and sets S2. A counter already at 0 wraps to
    /// 0xFFFFFFFF and does not fire.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DF64(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V1 = mem.ReadU32(c.GP + 1436u);
        c.V0 = mem.ReadU32(c.V1 + 8);
        c.V0 = c.V0 - 1;
        if(c.V0 != 0u) {
            mem.WriteU32(c.V1 + 8, c.V0);
        } else {
            mem.WriteU32(c.V1 + 8, c.V0);
            c.S2 = 1;
        }
        c.V0 = c.S2;
        c.RA = mem.ReadU32(c.SP + 44);
        c.S2 = mem.ReadU32(c.SP + 40);
        c.S1 = mem.ReadU32(c.SP + 36);
        c.S0 = mem.ReadU32(c.SP + 32);
        c.SP += 48;
        return;
    }

    /// <summary>
    /// Returns a value in V0 for the record pointed to by the word at A0+12, chosen by the record's
    /// kind halfword at offset 0; unhandled kinds return 0xFFFFFFFF. Unlike the test routines, it
    /// builds its own 32-byte frame, saving RA, S1 and S0 at SP+24, +20 and +16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DFA0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 32;
        mem.WriteU32(c.SP + 24, c.RA);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.S0 = mem.ReadU32(c.A0 + 12);
        c.V0 = mem.ReadU16(c.S0 + 0);
        // Subtracting 8, sign-extending the low 16 bits and then comparing unsigned against 0x11
        // accepts only kinds 8 through 24. A kind of 5 becomes -3, which as unsigned is huge, so
        // it falls to the -1 result.
        c.V0 = c.V0 - 8;
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        c.V0 = (uint)(c.V1 < 0x11u ? 1 : 0);
        if(c.V0 == 0u) {
            c.A2 = 0xFFFFFFFFu;
        } else {
            c.A2 = 0xFFFFFFFFu;
            // Each table entry is 4 bytes, at 0x800C5998 + index*4. Kind 10 gives index 2 and
            // reads the entry at 0x800C59A0, whose value picks the case below.
            c.V0 = 0x800C0000u;
            c.V0 = c.V0 + 0x5998;
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = mem.ReadU32(c.V1 + 0);
            // Known entry addresses are handled inline. Any other entry is run through Call, which
            // returns straight away without the restores below and leaves the unwind to the
            // routine it reached.
            switch(c.V0) {
                case 0x8004DFF8u:
                    c.V0 = mem.ReadU32(c.GP + 1384u);
                    c.A2 = mem.ReadU16(c.V0 + 1614u);
                    break;
                case 0x8004E00Cu:
                    c.V0 = mem.ReadU32(c.S0 + 12);
                    c.A0 = mem.ReadU32(c.S0 + 16);
                    c.RA = 0x8004E01Cu;
                    Call(c, m, c.V0);
                    c.A2 = c.V0;
                    break;
                case 0x8004E024u:
                    c.V0 = mem.ReadU32(c.GP + 1384u);
                    c.A2 = mem.ReadU16(c.V0 + 1616u);
                    break;
                // Sets the halfword at GP+1560 to 0xFFFF first, so it stays 0xFFFF unless a
                // matching sub-record is found later.
                case 0x8004E058u: {
                    c.V0 = mem.ReadU32(c.GP + 1384u);
                    c.V1 = 0xFFFFFFFFu;
                    c.V0 = mem.ReadU16(c.V0 + 1614u);
                    c.S1 = 0xFFFFu;
                    mem.WriteU16(c.GP + 1560u, (ushort)c.V1);
                    // When the id at offset 1614 is 0xFFFF, func_8004E0F4 is skipped and A2 stays
                    // 0xFFFFFFFF rather than 0xFFFF.
                    if(c.V0 != c.S1) {
                        c.RA = 0x8004E07Cu;
                        func_8004E0F4(c, m);
                        c.A2 = c.V0;
                        if(c.A2 != c.S1) {
                            // The halfword at S0+8 counts the sub-records; a count of zero skips
                            // the scan and returns the id from func_8004E0F4 unchanged.
                            c.A1 = mem.ReadU16(c.S0 + 8);
                            c.A0 = c.S0;
                            c.V0 = c.A1;
                            if(c.V0 == 0u) {
                                c.A1 = c.A1 - 1;
                            } else {
                                c.A1 = c.A1 - 1;
                                c.A3 = 0x40000u;
                                bool matched = false;
                                // Visits exactly count sub-records. Each step first advances A0 by
                                // the length byte at A0+3, so the first one visited lies past the
                                // header. With a count of 3, A1 runs 2, 1, 0 and the loop stops
                                // after the third.
                                while(true) {
                                    Poll(c, m);
                                    c.V0 = mem.ReadU8(c.A0 + 3u);
                                    c.A0 = c.A0 + c.V0;
                                    c.V0 = mem.ReadU32(c.A0 + 4);
                                    c.V0 = c.V0 & c.A3;
                                    // Sub-records with bit 0x40000 set in the word at +4 are
                                    // skipped; the others match when the low halfword of the word
                                    // at +8 equals the id in A2.
                                    if(c.V0 != 0u) {
                                        c.V0 = c.A1;
                                    } else {
                                        c.V0 = c.A1;
                                        c.V1 = mem.ReadU32(c.A0 + 8);
                                        c.V0 = c.V1 & 0xFFFFu;
                                        if(c.A2 == c.V0) {
                                            c.V0 = c.A1;
                                            matched = true;
                                            break;
                                        }
                                        c.V0 = c.A1;
                                    }
                                    if(c.V0 == 0u) {
                                        break;
                                    }
                                    c.A1 = c.A1 - 1;
                                }
                                // On a match, the high halfword of the matched word goes to
                                // GP+1560. The result packs the id from offset 1614 into the low
                                // 16 bits and the signed halfword at GP+1548 into the high 16: id
                                // 5 with GP+1548 holding 2 gives 0x00020005. Without a match, A2
                                // keeps the func_8004E0F4 id.
                                if(matched) {
                                    Poll(c, m);
                                    c.V0 = (uint)((int)c.V1 >> 16);
                                    c.V1 = mem.ReadU32(c.GP + 1384u);
                                    mem.WriteU16(c.GP + 1560u, (ushort)c.V0);
                                    c.V0 = (uint)(short)mem.ReadU16(c.GP + 1548u);
                                    c.V1 = mem.ReadU16(c.V1 + 1614u);
                                    c.V0 = c.V0 << 16;
                                    c.A2 = c.V1 | c.V0;
                                } else {
                                    c.A1 = c.A1 - 1;
                                }
                            }
                        }
                    }
                    break;
                }
                // This entry leaves A2 at 0xFFFFFFFF.
                case 0x8004E0DCu:
                    break;
                default:
                    Call(c, m, c.V0);
                    return;
            }
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        // The result travels in A2 through every case and is copied to V0 only here.
        c.V0 = c.A2;
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Separate entry for the case that returns the halfword at offset 1614; it expects the 32-byte
    /// frame built by func_8004DFA0 to still be on the stack, and unwinds it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004DFF8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.A2 = mem.ReadU16(c.V0 + 1614u);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = c.A2;
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Entry for the callback case: calls the routine whose address is at S0+12 with the word at
    /// S0+16, then returns its V0 after unwinding func_8004DFA0's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E00C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.S0 + 12);
        c.A0 = mem.ReadU32(c.S0 + 16);
        c.RA = 0x8004E01Cu;
        Call(c, m, c.V0);
        c.A2 = c.V0;
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = c.A2;
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Entry that returns the halfword at offset 1616 and unwinds func_8004DFA0's frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E024(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.A2 = mem.ReadU16(c.V0 + 1616u);
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = c.A2;
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Match tail of the sub-record scan. It expects V1 to hold the matched word and
    /// func_8004DFA0's frame to be on the stack. It stores the high halfword at GP+1560, packs the
    /// id and GP+1548 into A2, and hands off to func_8004E0DC to unwind and return it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E038(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = (uint)((int)c.V1 >> 16);
        c.V1 = mem.ReadU32(c.GP + 1384u);
        mem.WriteU16(c.GP + 1560u, (ushort)c.V0);
        c.V0 = (uint)(short)mem.ReadU16(c.GP + 1548u);
        c.V1 = mem.ReadU16(c.V1 + 1614u);
        c.V0 = c.V0 << 16;
        c.A2 = c.V1 | c.V0;
        func_8004E0DC(c, m);
        return;
    }

    /// <summary>
    /// Standalone form of func_8004DFA0's scan case, with S0 already holding the record. On a match
    /// it tail-calls func_8004E038 and returns without its own restores, since the unwind happens
    /// through func_8004E0DC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E058(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.V1 = 0xFFFFFFFFu;
        c.V0 = mem.ReadU16(c.V0 + 1614u);
        c.S1 = 0xFFFFu;
        mem.WriteU16(c.GP + 1560u, (ushort)c.V1);
        if(c.V0 != c.S1) {
            c.RA = 0x8004E07Cu;
            func_8004E0F4(c, m);
            c.A2 = c.V0;
            if(c.A2 != c.S1) {
                c.A1 = mem.ReadU16(c.S0 + 8);
                c.A0 = c.S0;
                c.V0 = c.A1;
                if(c.V0 == 0u) {
                    c.A1 = c.A1 - 1;
                } else {
                    c.A1 = c.A1 - 1;
                    c.A3 = 0x40000u;
                    while(true) {
                        Poll(c, m);
                        c.V0 = mem.ReadU8(c.A0 + 3u);
                        c.A0 = c.A0 + c.V0;
                        c.V0 = mem.ReadU32(c.A0 + 4);
                        c.V0 = c.V0 & c.A3;
                        if(c.V0 != 0u) {
                            c.V0 = c.A1;
                        } else {
                            c.V0 = c.A1;
                            c.V1 = mem.ReadU32(c.A0 + 8);
                            c.V0 = c.V1 & 0xFFFFu;
                            if(c.A2 == c.V0) {
                                c.V0 = c.A1;
                                func_8004E038(c, m);
                                return;
                            }
                            c.V0 = c.A1;
                        }
                        if(c.V0 == 0u) {
                            break;
                        }
                        c.A1 = c.A1 - 1;
                    }
                    c.A1 = c.A1 - 1;
                }
            }
        }
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = c.A2;
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Common exit: restores the registers func_8004DFA0 saved, pops its 32 bytes and returns A2 in
    /// V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E0DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.RA = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.V0 = c.A2;
        c.SP += 32;
        return;
    }

    /// <summary>
    /// Scans a table of 44-byte entries for one that belongs to the id held in the halfword at
    /// offset 1614. It returns that id when a qualifying entry passes the func_8005C6CC check, or
    /// 0xFFFF otherwise. It builds its own 40-byte frame, saving RA and S0–S3.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E0F4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = mem.ReadU32(c.GP + 1384u);
        c.SP = c.SP - 40;
        mem.WriteU32(c.SP + 32, c.RA);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);
        c.V0 = mem.ReadU16(c.V0 + 1614u);
        // Ids of 64 or more, 0xFFFF included, skip the scan and return 0xFFFF.
        c.V0 = (uint)(c.V0 < 0x40u ? 1 : 0);
        if(c.V0 == 0u) {
            c.S3 = 0xFFFFu;
        } else {
            c.S3 = 0xFFFFu;
            // The table header is reached through the word at 0x800F0000-0x1184 and then the word
            // at +0x50 of that; the header holds the entry count at +8 and the first entry's
            // address at +12.
            c.V0 = 0x800F0000u;
            c.V0 = mem.ReadU32(c.V0 - 0x1184u);
            c.V0 = mem.ReadU32(c.V0 + 0x50);
            c.S2 = mem.ReadU16(c.V0 + 8);
            c.S1 = mem.ReadU32(c.V0 + 12);
            // A count of zero skips the loop.
            if((int)c.S2 <= 0) {
                c.S0 = c.S1 + 32;
            } else {
                c.S0 = c.S1 + 32;
                // S1 points at the current entry and S0 at that entry's word at +32; both advance
                // by 44 together, so S0 stays S1+32.
                while(true) {
                    Poll(c, m);
                    c.V0 = mem.ReadU32(c.S0 + 0);
                    c.V1 = 0x0000C200u;
                    c.V0 = c.V0 & c.V1;
                    // An entry qualifies only when all of the bits 0xC200 are set in that word and
                    // the byte at the same address equals the id.
                    if(c.V0 == c.V1) {
                        c.V0 = mem.ReadU32(c.GP + 1384u);
                        c.V1 = mem.ReadU8(c.S0 + 0u);
                        c.V0 = mem.ReadU16(c.V0 + 1614u);
                        if(c.V1 != c.V0) {
                            c.A0 = c.S1;
                        } else {
                            c.A0 = c.S1;
                            c.A1 = 1u;
                            c.RA = 0x8004E17Cu;
                            // func_8005C828 is called with the entry and 1. Its result, together
                            // with the signed halfword at offset 66 of the structure reached
                            // through 0x1F800000+164 and then +128, goes to func_8005C6CC.
                            func_8005C828(c, m);
                            c.V1 = 0x1F800000u;
                            c.V1 = mem.ReadU32(c.V1 + 164);
                            c.V1 = mem.ReadU32(c.V1 + 128);
                            c.A0 = (uint)(short)mem.ReadU16(c.V1 + 66);
                            c.A1 = c.V0;
                            c.RA = 0x8004E19Cu;
                            func_8005C6CC(c, m);
                            // Absolute value without a branch: the mask x>>31 is 0 or -1, so
                            // x^mask - mask turns -5 into 5 and leaves 5 as 5. The id is kept only
                            // when that magnitude is below 0x400.
                            c.V1 = (uint)((int)c.V0 >> 31);
                            c.V0 = c.V0 ^ c.V1;
                            c.V0 = c.V0 - c.V1;
                            c.V0 = (uint)((int)c.V0 < (int)0x400u ? 1 : 0);
                            // A match does not end the loop, but every match writes the same id,
                            // so the result is still either the id or 0xFFFF.
                            if(c.V0 != 0u) {
                                c.V0 = mem.ReadU32(c.GP + 1384u);
                                c.S3 = mem.ReadU16(c.V0 + 1614u);
                            }
                        }
                    }
                    c.S2 = c.S2 - 1;
                    c.S0 = c.S0 + 44;
                    if((int)c.S2 <= 0) {
                        break;
                    }
                    c.S1 = c.S1 + 44;
                }
                c.S1 = c.S1 + 44;
            }
        }
        c.V0 = c.S3;
        c.RA = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.SP += 40;
        return;
    }

    /// <summary>
    /// Returns an object in V0 for A0. When A2 is nonzero, the word at A2+16 is treated as a cached
    /// object. It is returned if its signed byte at +54 is non-negative and, when A1 is 0, bit 2 of
    /// its byte at +51 is clear; a negative byte or a set flag gives 0. With no A2 or no cached
    /// object, it asks func_80049B64, passing A0 and a mode in A1. Only RA is saved, in a 24-byte
    /// frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004E1F0(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.SP = c.SP - 24;
        bool resolve = false;
        if(c.A2 == 0u) {
            mem.WriteU32(c.SP + 16, c.RA);
            c.V0 = 1u;
            resolve = true;
        } else {
            mem.WriteU32(c.SP + 16, c.RA);
            c.A2 = mem.ReadU32(c.A2 + 16);
            c.V0 = 1u;
            if(c.A2 == 0u) {
                resolve = true;
            } else {
                c.V0 = (uint)(sbyte)mem.ReadU8(c.A2 + 54u);
                if((int)c.V0 < 0) {
                    c.V0 = 0u;
                } else if(c.A1 != 0u) {
                    c.V0 = c.A2;
                } else {
                    c.V1 = mem.ReadU8(c.A2 + 51u);
                    c.V1 = c.V1 & 2u;
                    if(c.V1 != 0u) {
                        c.V0 = 0u;
                    } else {
                        c.V0 = c.A2;
                    }
                }
            }
        }
        // This routine does not store the resolved object; callers write it to S1+16 themselves.
        if(resolve) {
            // V0 is 1 on this path, so an A1 of 1 passes 10, and any other A1, such as the 0 its
            // callers here use, passes 1.
            if(c.A1 != c.V0) {
                c.A1 = 1u;
            } else {
                c.A1 = 10u;
            }
            c.RA = 0x8004E258u;
            func_80049B64(c, m);
            c.A2 = c.V0;
            c.V0 = c.A2;
        }
        c.RA = mem.ReadU32(c.SP + 16);
        c.SP += 24;
    }

}
