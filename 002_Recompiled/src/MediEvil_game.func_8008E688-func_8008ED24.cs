/*
 * Maintains a record reached from the root object (the word at 528482304+164, then its field +144)
 * and the descriptor that record points to at +4. func_8008E980 repeatedly picks a source entry
 * and a position and offers them to func_8005C278. It hands accepted attempts to func_8008ED84 and
 * reloads a countdown at record+54, which func_8008E874 ticks down. func_8008E688 prunes the slot
 * table at record+60 and keeps the live count at record+56 and two root flag bits in step, and
 * func_8008E81C empties that table. The other methods test conditions or pass the record's blocks
 * on, reporting numeric codes to func_80046D74 or func_8004847C.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using u32 = System.UInt32;
using s32 = System.Int32;
using u16 = System.UInt16;
using s16 = System.Int16;
using u8 = System.Byte;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// When descriptor flag bit 8 is set, walks the slot table at record+60 and clears entries
    /// whose signed byte at +54 is negative or whose word at +80 has bit 536870912 set. Each
    /// cleared slot lowers the live count at record+56. Entries of the second kind are first passed
    /// to func_80042A34 with A1 = -3, and they also raise the descriptor halfword at +8. Afterwards
    /// the root flags follow the live count, and func_80046D74(4, 1) runs if the table is empty and
    /// descriptor+8 is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E688(CpuContext c, IMemory m) {
        // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
        // InvalidCastException.
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304U;
        c.V0 = a.ReadU32(c.V0 + 164U);
        // The 40-byte frame holds RA and S0–S3, which are restored at exit so the caller's
        // registers come back unchanged.
        c.SP -= 40U;
        a.WriteU32(c.SP + 32U, c.RA);
        a.WriteU32(c.SP + 28U, c.S3);
        a.WriteU32(c.SP + 24U, c.S2);
        a.WriteU32(c.SP + 20U, c.S1);
        a.WriteU32(c.SP + 16U, c.S0);
        // S0 is the shared record and S3 its descriptor; both are kept in saved registers so they
        // survive the calls inside the loop.
        c.S0 = a.ReadU32(c.V0 + 144U);
        c.S3 = a.ReadU32(c.S0 + 4U);
        c.V0 = a.ReadU16(c.S3);
        c.V0 = c.V0 & 8U;
        // Only descriptors with bit 8 set use the slot table; otherwise the function just restores
        // registers and returns.
        if (c.V0 != 0U) {
            c.V0 = a.ReadU8(c.S3 + 14U);
            // A slot count of zero skips the loop, because the do-while below would otherwise
            // visit slot 0 once.
            if (c.V0 == 0U) {
                c.S1 = 0U;
            } else {
                c.S1 = 0U;
                do {
                    Interrupts.Poll(c, m);
                    c.V0 = a.ReadU32(c.S0 + 60U);
                    // S2 keeps the slot's byte offset (index × 4, e.g. slot 3 → 12) so it can be
                    // reused after the call below.
                    c.S2 = c.S1 << 2;
                    c.V1 = c.S2 + c.V0;
                    c.A0 = a.ReadU32(c.V1);
                    if (c.A0 != 0U) {
                        c.V0 = (u32) (sbyte) a.ReadU8(c.A0 + 54U);
                        // The byte is read sign-extended, so stored values 128–255 count as
                        // negative and free the slot without any call.
                        if ((s32) c.V0 < 0) {
                            a.WriteU32(c.V1, 0U);
                            c.V0 = a.ReadU16(c.S0 + 56U);
                            c.V0 = c.V0 - 1U;
                            a.WriteU16(c.S0 + 56U, (u16) c.V0);
                        } else {
                            c.V0 = a.ReadU32(c.A0 + 80U);
                            c.V1 = 536870912U;
                            c.V0 = c.V0 & c.V1;
                            if (c.V0 != 0U) {
                                // A1 is -3 written as an unsigned word; A0 still holds the entry
                                // pointer read from the slot.
                                c.A1 = 4294967293U;
                                c.RA = 2148067132U;
                                func_80042A34(c, m);
                                // The table base is read again because V0 and V1 are not kept
                                // across the call; S2 still supplies the slot offset.
                                c.V0 = a.ReadU32(c.S0 + 60U);
                                c.V0 = c.S2 + c.V0;
                                a.WriteU32(c.V0, 0U);
                                c.V0 = a.ReadU16(c.S0 + 56U);
                                c.V0 = c.V0 - 1U;
                                a.WriteU16(c.S0 + 56U, (u16) c.V0);
                                // Removals on this path also raise the descriptor halfword at +8,
                                // which func_8008E980 requires to be nonzero before each attempt.
                                c.V0 = a.ReadU16(c.S3 + 8U);
                                c.V0 = c.V0 + 1U;
                                a.WriteU16(c.S3 + 8U, (u16) c.V0);
                            }
                        }
                    }
                    // The bound is re-read from descriptor+14 on every pass and compared signed
                    // after the increment, so a count of n visits slots 0 to n-1.
                    c.V0 = a.ReadU8(c.S3 + 14U);
                    c.S1 = c.S1 + 1U;
                    c.V0 = (u32) ((s32) c.S1 < (s32) c.V0 ? 1 : 0);
                } while (c.V0 != 0U);
            }
            c.V0 = a.ReadU16(c.S0 + 56U);
            // A nonzero live count sets bit 4096 in root+80 and bit 64 in root+76; zero clears
            // both using the masks 4294963199 and 4294967231, their complements.
            if (c.V0 != 0U) {
                c.V1 = 4294963199U;
                c.V0 = 528482304U;
                c.V0 = a.ReadU32(c.V0 + 164U);
                c.V1 = a.ReadU32(c.V0 + 80U);
                c.A0 = a.ReadU32(c.V0 + 76U);
                c.V1 = c.V1 | 4096U;
                c.A0 = c.A0 | 64U;
                a.WriteU32(c.V0 + 80U, c.V1);
                a.WriteU32(c.V0 + 76U, c.A0);
            } else {
                c.V1 = 4294963199U;
                c.A0 = 528482304U;
                c.A0 = a.ReadU32(c.A0 + 164U);
                c.V0 = a.ReadU32(c.A0 + 80U);
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 80U, c.V0);
                c.V0 = a.ReadU32(c.A0 + 76U);
                c.V1 = 4294967231U;
                c.V0 = c.V0 & c.V1;
                a.WriteU32(c.A0 + 76U, c.V0);
                c.V0 = a.ReadU16(c.S3 + 8U);
                // func_80046D74 is called with code 4 only when the descriptor halfword at +8 is
                // also zero.
                if (c.V0 != 0U) {
                    c.A0 = 4U;
                } else {
                    c.A0 = 4U;
                    c.A1 = 1U;
                    c.RA = 2148067284U;
                    func_80046D74(c, m);
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 32U);
        c.S3 = a.ReadU32(c.SP + 28U);
        c.S2 = a.ReadU32(c.SP + 24U);
        c.S1 = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 40U;
    }
    
    /// <summary>
    /// When descriptor flag bit 8 is set, resets the live count at record+56 to zero. It then calls
    /// func_8002348C with the slot table pointer, zero, and the table size in bytes: the slot count
    /// at descriptor+14 times four, e.g. 6 slots → 24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E81C(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304U;
        c.V0 = a.ReadU32(c.V0 + 164U);
        c.SP -= 24U;
        a.WriteU32(c.SP + 16U, c.RA);
        c.V1 = a.ReadU32(c.V0 + 144U);
        c.A0 = a.ReadU32(c.V1 + 4U);
        c.V0 = a.ReadU16(c.A0);
        c.V0 = c.V0 & 8U;
        if (c.V0 == 0U) {
            c.A1 = 0U;
        } else {
            c.A1 = 0U;
            a.WriteU16(c.V1 + 56U, (u16) 0);
            c.A2 = a.ReadU8(c.A0 + 14U);
            c.A0 = a.ReadU32(c.V1 + 60U);
            c.A2 = c.A2 << 2;
            c.RA = 2148067428U;
            func_8002348C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
    
    /// <summary>
    /// Counts down the halfword at record+54 unless root+72 bit 8192 or root+80 bit 536870912 is
    /// set. The decrement wraps as a 16-bit value, and the shift by 16 moves its top bit into the
    /// sign. As a result func_80046D74(3, 1) runs when the new value is 32768 or above: 1 → 0 does
    /// nothing, while 0 → 65535 fires. V0 is 0 on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E874(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V1 = 528482304U;
        c.V1 = a.ReadU32(c.V1 + 164U);
        c.SP -= 24U;
        a.WriteU32(c.SP + 16U, c.RA);
        c.V0 = a.ReadU32(c.V1 + 72U);
        c.A0 = a.ReadU32(c.V1 + 144U);
        c.V0 = c.V0 & 8192U;
        if (c.V0 != 0U) {
            c.V0 = 0U;
            } else {
            c.V0 = 0U;
            c.V0 = a.ReadU32(c.V1 + 80U);
            c.V1 = 536870912U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0U) {
                c.V0 = 0U;
                } else {
                c.V0 = 0U;
                c.V0 = a.ReadU16(c.A0 + 54U);
                c.V0 = c.V0 - 1U;
                a.WriteU16(c.A0 + 54U, (u16) c.V0);
                c.V0 = c.V0 << 16;
                if ((s32) c.V0 >= 0) {
                    c.V0 = 0U;
                    } else {
                    c.V0 = 0U;
                    c.A0 = 3U;
                    c.A1 = 1U;
                    c.RA = 2148067540U;
                    func_80046D74(c, m);
                    c.V0 = 0U;
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
    
    /// <summary>
    /// Under the same two root-flag guards as func_8008E874, copies record+8 to record+24 and calls
    /// func_80048DB8 with the word at record+0, record+16, root+16 and root+36. A nonzero result
    /// calls func_80046D74 with A1 = 1 and code 1 when descriptor flag bit 2 is set, else code 3.
    /// V0 returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E8E8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.A3 = 528482304U;
        c.A3 = a.ReadU32(c.A3 + 164U);
        c.SP -= 24U;
        a.WriteU32(c.SP + 20U, c.RA);
        a.WriteU32(c.SP + 16U, c.S0);
        c.V0 = a.ReadU32(c.A3 + 72U);
        c.A2 = a.ReadU32(c.A3 + 144U);
        c.V0 = c.V0 & 8192U;
        // The descriptor is held in S0, a saved register, because its flags are needed after the
        // call.
        c.S0 = a.ReadU32(c.A2 + 4U);
        if (c.V0 != 0U) {
            c.V0 = 0U;
            } else {
            c.V0 = 0U;
            c.V0 = a.ReadU32(c.A3 + 80U);
            c.V1 = 536870912U;
            c.V0 = c.V0 & c.V1;
            if (c.V0 != 0U) {
                c.V0 = 0U;
                } else {
                c.V0 = 0U;
                c.A0 = a.ReadU32(c.A2);
                c.V0 = a.ReadU32(c.A2 + 8U);
                c.A1 = c.A2 + 16U;
                a.WriteU32(c.A2 + 24U, c.V0);
                c.A2 = c.A3 + 16U;
                c.A3 = c.A3 + 36U;
                c.RA = 2148067652U;
                func_80048DB8(c, m);
                if (c.V0 == 0U) {
                    c.V0 = 0U;
                    } else {
                    c.V0 = 0U;
                    c.V0 = a.ReadU16(c.S0);
                    c.V0 = c.V0 & 2U;
                    if (c.V0 == 0U) {
                        c.A0 = 3U;
                        } else {
                        c.A0 = 3U;
                        c.A0 = 1U;
                    }
                    c.A1 = 1U;
                    c.RA = 2148067692U;
                    func_80046D74(c, m);
                    c.V0 = 0U;
                }
            }
        }
        c.RA = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
    
    /// <summary>
    /// Makes up to S3 attempts, each picking a source entry and a position and offering them to
    /// func_8005C278. A result of 1 hands the descriptor, the record, the position and the halfword
    /// triple to func_8008ED84. Afterwards it reloads the countdown at record+54 and reports a code
    /// to func_80046D74; V0 returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008E980(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304U;
        c.V0 = a.ReadU32(c.V0 + 164U);
        c.SP -= 64U;
        a.WriteU32(c.SP + 56U, c.RA);
        a.WriteU32(c.SP + 52U, c.S3);
        a.WriteU32(c.SP + 48U, c.S2);
        a.WriteU32(c.SP + 44U, c.S1);
        a.WriteU32(c.SP + 40U, c.S0);
        c.S2 = a.ReadU32(c.V0 + 144U);
        c.S1 = a.ReadU32(c.S2 + 4U);
        c.V0 = a.ReadU16(c.S1);
        c.V0 = c.V0 & 16U;
        // S3 is the attempt count: 1 by default, or the list size at record+58 when descriptor
        // flag bit 16 is set and mode byte +15 equals 2.
        c.S3 = 1U;
        if (c.V0 != 0U) {
            c.V1 = a.ReadU8(c.S1 + 15U);
            c.V0 = 2U;
            if (c.V1 == c.V0) {
                c.V0 = c.S3;
                c.S3 = a.ReadU16(c.S2 + 58U);
            }
        }
        c.V0 = c.S3;
        // The test uses the count before S3 is decremented, so S3 = 3 runs three attempts and a
        // count of zero runs none.
        while (true) {
            bool more = c.V0 != 0U;
            c.S3 = c.S3 - 1U;
            if (!more) {
                break;
            }
            Interrupts.Poll(c, m);
            c.V0 = a.ReadU16(c.S1 + 8U);
            // Stops when the descriptor halfword at +8 is zero; func_8008E688 raises this value.
            if (c.V0 == 0U) {
                break;
            }
            c.A0 = a.ReadU16(c.S1);
            c.V0 = c.A0 & 8U;
            if (c.V0 == 0U) {
                c.V0 = c.A0 & 64U;
            } else {
                c.V0 = c.A0 & 64U;
                c.V1 = a.ReadU8(c.S1 + 14U);
                c.V0 = a.ReadU16(c.S2 + 56U);
                // With bit 8 set, stops once the live count at record+56 equals the slot count at
                // descriptor+14.
                if (c.V1 == c.V0) {
                    c.V0 = c.A0 & 64U;
                    break;
                }
                c.V0 = c.A0 & 64U;
            }
            // With bit 64 set, continues only while the word at GP+1340 is below descriptor byte
            // +7, compared unsigned.
            if (c.V0 != 0U) {
                c.V1 = a.ReadU8(c.S1 + 7U);
                c.V0 = a.ReadU32(c.GP + 1340U);
                c.V0 = (u32) (c.V0 < c.V1 ? 1 : 0);
                if (c.V0 == 0U) {
                    break;
                }
            }
            c.RA = 2148067904U;
            func_8005B040(c, m);
            // A signed result from func_8005B040 below 15360 ends the attempts.
            c.V0 = (u32) ((s32) c.V0 < 15360 ? 1 : 0);
            if (c.V0 != 0U) {
                break;
            }
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 32U;
            // With bit 32 set, copies record+12 to record+24 and calls func_80048758 with code 69;
            // the attempt continues only when the unsigned result is below descriptor byte +6.
            if (c.V0 == 0U) {
                c.A0 = 69U;
            } else {
                c.A0 = 69U;
                c.A1 = c.S2 + 16U;
                c.A3 = 528482304U;
                c.A3 = a.ReadU32(c.A3 + 164U);
                c.V0 = a.ReadU32(c.S2 + 12U);
                c.A2 = c.A3 + 16U;
                c.A3 = c.A3 + 36U;
                a.WriteU32(c.S2 + 24U, c.V0);
                c.RA = 2148067968U;
                func_80048758(c, m);
                c.V1 = a.ReadU8(c.S1 + 6U);
                c.V0 = (u32) (c.V0 < c.V1 ? 1 : 0);
                if (c.V0 == 0U) {
                    break;
                }
            }
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 16U;
            // Bit 16 picks the source from the list at record+64 according to mode byte +15;
            // without that bit the source is the word at root+12.
            if (c.V0 != 0U) {
                c.V1 = a.ReadU8(c.S1 + 15U);
                // In mode 0, the func_800A43B8 result modulo the list size at record+58 gives the
                // index, taken from the remainder in HI; e.g. 17 mod 5 selects entry 2.
                if (c.V1 == 0U) {
                    c.RA = 2148068032U;
                    func_800A43B8(c, m);
                    c.V1 = a.ReadU16(c.S2 + 58U);
                    if (c.V1 != 0U) {
                        // This branch reproduces the CPU result for the one signed division that
                        // would throw OverflowException in C#.
                        if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
                            c.LO = 2147483648U;
                            c.HI = 0U;
                        } else {
                            c.LO = (u32) ((s32) c.V0 / (s32) c.V1);
                            c.HI = (u32) ((s32) c.V0 % (s32) c.V1);
                        }
                    }
                    c.V1 = c.HI;
                    c.V0 = a.ReadU32(c.S2 + 64U);
                    c.V1 = c.V1 << 2;
                    c.V1 = c.V1 + c.V0;
                    c.S0 = a.ReadU32(c.V1);
                } else {
                    // The mode is an unsigned byte, so only the non-negative branch can run. Modes
                    // 2 and 3 step round-robin, and other nonzero modes leave S0 at zero.
                    if ((s32) c.V1 < 0) {
                        c.V0 = (u32) ((s32) c.V1 < 4 ? 1 : 0);
                        c.S0 = 0U;
                    } else {
                        c.V0 = (u32) ((s32) c.V1 < 4 ? 1 : 0);
                        if (c.V0 == 0U) {
                            c.V0 = (u32) ((s32) c.V1 < 2 ? 1 : 0);
                            c.S0 = 0U;
                        } else {
                            c.V0 = (u32) ((s32) c.V1 < 2 ? 1 : 0);
                            c.S0 = 0U;
                            if (c.V0 == 0U) {
                                // The byte index at record+52 picks the entry, then advances and
                                // wraps to 0 when it reaches the list size; e.g. index 2 of 3 uses
                                // entry 2 and stores 0.
                                c.V1 = a.ReadU8(c.S2 + 52U);
                                c.A0 = a.ReadU32(c.S2 + 64U);
                                c.V0 = c.V1 << 2;
                                c.V0 = c.V0 + c.A0;
                                c.S0 = a.ReadU32(c.V0);
                                c.V0 = a.ReadU16(c.S2 + 58U);
                                c.V1 = c.V1 + 1U;
                                a.WriteU8(c.S2 + 52U, (u8) c.V1);
                                c.V1 = c.V1 & 255U;
                                if (c.V1 == c.V0) {
                                    a.WriteU8(c.S2 + 52U, (u8) 0);
                                }
                            }
                        }
                    }
                }
            } else {
                c.V0 = 528482304U;
                c.V0 = a.ReadU32(c.V0 + 164U);
                c.S0 = a.ReadU32(c.V0 + 12U);
            }
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 1024U;
            // With bit 1024 set, the signed halfwords at source +20 and +24 each get their own
            // random offset. With r = descriptor byte +3, the offset is a func_800A43B8 draw mod
            // 64r minus 32r. For example, r = 2 and a draw of 100 give 100 mod 128 − 64 = 36. The
            // halfword at +22 is copied unchanged.
            if (c.V0 != 0U) {
                c.RA = 2148068200U;
                func_800A43B8(c, m);
                c.A0 = a.ReadU8(c.S1 + 3U);
                c.V1 = c.A0 << 6;
                if (c.V1 != 0U) {
                    if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (u32) ((s32) c.V0 / (s32) c.V1);
                        c.HI = (u32) ((s32) c.V0 % (s32) c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V0 = (u32) (s16) a.ReadU16(c.S0 + 20U);
                c.A0 = c.A0 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                // The three words at SP+16, +20 and +24 form the position block passed to
                // func_8005C278 and later to func_8008ED84.
                a.WriteU32(c.SP + 16U, c.V0);
                c.V0 = (u32) (s16) a.ReadU16(c.S0 + 22U);
                a.WriteU32(c.SP + 20U, c.V0);
                c.RA = 2148068252U;
                func_800A43B8(c, m);
                c.A0 = a.ReadU8(c.S1 + 3U);
                c.V1 = c.A0 << 6;
                if (c.V1 != 0U) {
                    if (c.V0 == 2147483648U && c.V1 == 4294967295U) {
                        c.LO = 2147483648U;
                        c.HI = 0U;
                    } else {
                        c.LO = (u32) ((s32) c.V0 / (s32) c.V1);
                        c.HI = (u32) ((s32) c.V0 % (s32) c.V1);
                    }
                }
                c.V1 = c.HI;
                c.V0 = (u32) (s16) a.ReadU16(c.S0 + 24U);
                c.A0 = c.A0 << 5;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
            } else {
                c.V0 = (u32) (s16) a.ReadU16(c.S0 + 20U);
                a.WriteU32(c.SP + 16U, c.V0);
                c.V0 = (u32) (s16) a.ReadU16(c.S0 + 22U);
                a.WriteU32(c.SP + 20U, c.V0);
                c.V0 = (u32) (s16) a.ReadU16(c.S0 + 24U);
            }
            a.WriteU32(c.SP + 24U, c.V0);
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 256U;
            // With bit 256 set, source bytes +16..+18 are widened into the halfwords at
            // SP+32..+36, the block passed as A3 to func_8008ED84.
            if (c.V0 == 0U) {
                c.A0 = c.SP + 16U;
            } else {
                c.A0 = c.SP + 16U;
                c.V0 = a.ReadU8(c.S0 + 16U);
                a.WriteU16(c.SP + 32U, (u16) c.V0);
                c.V0 = a.ReadU8(c.S0 + 17U);
                a.WriteU16(c.SP + 34U, (u16) c.V0);
                c.V0 = a.ReadU8(c.S0 + 18U);
                a.WriteU16(c.SP + 36U, (u16) c.V0);
            }
            // func_8005C278 receives the position, the word at GP+1376 plus 36, and the word
            // reached through the pointer stored at 2148466688-5840.
            c.V0 = 2148466688U;
            c.V0 = a.ReadU32(c.V0 - 5840U);
            c.A1 = a.ReadU32(c.GP + 1376U);
            c.A2 = a.ReadU32(c.V0);
            c.A1 = c.A1 + 36U;
            c.RA = 2148068408U;
            func_8005C278(c, m);
            c.V1 = 1U;
            // Only a result of exactly 1 passes the attempt on to func_8008ED84; any other value
            // moves to the next attempt.
            if (c.V0 != c.V1) {
                c.V0 = c.S3;
            } else {
                c.V0 = c.S3;
                c.A0 = c.S1;
                c.A1 = c.S2;
                c.A2 = c.SP + 16U;
                c.A3 = c.SP + 32U;
                c.RA = 2148068440U;
                func_8008ED84(c, m);
                c.V0 = c.S3;
            }
        }
        // The countdown at record+54 is reloaded as descriptor byte +5 times 15, computed as x·16
        // − x; e.g. 4 gives 60, which func_8008E874 then decrements.
        c.V0 = a.ReadU8(c.S1 + 5U);
        c.V1 = c.V0 << 4;
        c.V1 = c.V1 - c.V0;
        a.WriteU16(c.S2 + 54U, (u16) c.V1);
        c.V0 = a.ReadU16(c.S1);
        c.V0 = c.V0 & 8U;
        // The code is 4 when bit 8 is clear and descriptor+8 is zero; otherwise it is 2 when bit 2
        // is set, else 1.
        if (c.V0 == 0U) {
            c.V0 = a.ReadU16(c.S1 + 8U);
            c.A0 = 4U;
        }
        if (c.V0 != 0U) {
            c.V0 = a.ReadU16(c.S1);
            c.V0 = c.V0 & 2U;
            if (c.V0 == 0U) {
                c.A0 = 1U;
            } else {
                c.A0 = 1U;
                c.A0 = 2U;
            }
        }
        c.A1 = 1U;
        c.RA = 2148068540U;
        func_80046D74(c, m);
        c.RA = a.ReadU32(c.SP + 56U);
        c.S3 = a.ReadU32(c.SP + 52U);
        c.S2 = a.ReadU32(c.SP + 48U);
        c.S1 = a.ReadU32(c.SP + 44U);
        c.S0 = a.ReadU32(c.SP + 40U);
        c.V0 = 0U;
        c.SP = c.SP + 64U;
    }
    
    /// <summary>
    /// Unless root+80 bit 262144 is set, sets bit 32768 in root+76 and calls func_8004847C with the
    /// root pointer and 3. V0 returns 0 on both paths.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008ECDC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.A0 = 528482304U;
        c.A0 = a.ReadU32(c.A0 + 164U);
        c.SP -= 24U;
        a.WriteU32(c.SP + 16U, c.RA);
        c.V0 = a.ReadU32(c.A0 + 80U);
        c.V1 = 262144U;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0U) {
            c.A1 = 3U;
        } else {
            c.A1 = 3U;
            c.V0 = a.ReadU32(c.A0 + 76U);
            c.V0 = c.V0 | 32768U;
            a.WriteU32(c.A0 + 76U, c.V0);
            c.RA = 2148068628U;
            func_8004847C(c, m);
        }
        c.RA = a.ReadU32(c.SP + 16U);
        c.V0 = 0U;
        c.SP = c.SP + 24U;
    }
    
    /// <summary>
    /// Passes record+16 to func_8003C3F4, then passes the slot table at record+60 and the source
    /// list at record+64 to func_800A42B4, each only when it is nonzero.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008ED24(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory) m;
        c.V0 = 528482304U;
        c.V0 = a.ReadU32(c.V0 + 164U);
        c.SP -= 24U;
        a.WriteU32(c.SP + 20U, c.RA);
        a.WriteU32(c.SP + 16U, c.S0);
        c.S0 = a.ReadU32(c.V0 + 144U);
        c.A0 = c.S0 + 16U;
        c.RA = 2148068676U;
        func_8003C3F4(c, m);
        c.A0 = a.ReadU32(c.S0 + 60U);
        if (c.A0 != 0U) {
            c.RA = 2148068700U;
            func_800A42B4(c, m);
        }
        c.A0 = a.ReadU32(c.S0 + 64U);
        if (c.A0 != 0U) {
            c.RA = 2148068724U;
            func_800A42B4(c, m);
        }
        c.RA = a.ReadU32(c.SP + 20U);
        c.S0 = a.ReadU32(c.SP + 16U);
        c.SP = c.SP + 24U;
    }
}
