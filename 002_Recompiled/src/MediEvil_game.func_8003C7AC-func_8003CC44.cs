/*
 * Five routines that run against an emulated CPU context and memory. Each one moves SP down to
 * make a stack frame, saves the callee-saved S registers and RA there, and restores them on its
 * single exit path. Arguments arrive in A0–A3, with a fifth argument at SP+16. RA is set before
 * every nested call, and every loop iteration calls Interrupts.Poll. One routine displaces a chain
 * of 16-bit points, three choose which other routines to call from flags and small static tables,
 * and the last fills a block of eight 40-byte records plus three trailing fields.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Takes a divisor in A0 (kept in S3) and a header in A1 (kept in S2). The header holds a u16
    /// point count at +2 and a pointer at +8 to an array of 8-byte elements. For each adjacent pair
    /// of elements, the routine builds a vector from their coordinate differences and moves the
    /// first element of the pair along that vector by an amount taken from func_800A43B8's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C7AC(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 56u;
        a.WriteU32(c.SP + 40u, c.S2);
        c.S2 = c.A1;
        a.WriteU32(c.SP + 48u, c.RA);
        a.WriteU32(c.SP + 44u, c.S3);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.SP + 32u, c.S0);
        // Chains of fewer than three points return unchanged, so with counts 0, 1 or 2 the loop
        // never runs.
        c.V0 = a.ReadU16(c.S2 + 2u);
        c.V0 = (uint)(c.V0 < 3u ? 1 : 0);
        if (c.V0 != 0u) {
            c.S3 = c.A0;
            goto L_8003C7F0;
        }
        c.S3 = c.A0;
        c.V0 = a.ReadU16(c.S2 + 2u);
        c.V0 = c.V0 - 1u;
        // S1 walks 0..count-2, so each iteration touches element i and element i+1. Element i+1 is
        // only changed on the next pass.
        if ((int)c.V0 <= 0) {
            c.S1 = 0u;
        } else {
            c.S1 = 0u;
            do {
                Interrupts.Poll(c, m);
                // Each element is 8 bytes (i<<3). Element i's +4 and +12 are the +4 fields of
                // elements i and i+1, and +0 and +8 are their +0 fields.
                c.V0 = a.ReadU32(c.S2 + 8u);
                c.S0 = c.S1 << 3;
                c.V0 = c.S0 + c.V0;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 4u);
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 12u);
                a.WriteU32(c.SP + 20u, 0u);
                // SP+16..SP+27 holds a three-word vector: (e[i].y - e[i+1].y, 0, e[i+1].x -
                // e[i].x), naming +0 as x and +4 as y.
                c.V1 = c.V1 - c.V0;
                a.WriteU32(c.SP + 16u, c.V1);
                c.V0 = a.ReadU32(c.S2 + 8u);
                // A0 and A1 both point at the stack vector, so func_800A4B9C reads and writes it
                // in place. The later reads of SP+16 and SP+24 see its output.
                c.A0 = c.SP + 16u;
                c.V0 = c.S0 + c.V0;
                c.V1 = (uint)(short)a.ReadU16(c.V0 + 8u);
                c.V0 = (uint)(short)a.ReadU16(c.V0);
                c.A1 = c.A0;
                c.V1 = c.V1 - c.V0;
                a.WriteU32(c.SP + 24u, c.V1);
                c.RA = 0x8003c834u;
                func_800A4B9C(c, m);
                c.S1 = c.S1 + 1u;
                c.RA = 0x8003c83cu;
                func_800A43B8(c, m);
                // When S3 is zero, LO and HI are left as they were. The INT_MIN / -1 case is set
                // by hand to remainder 0, because C# division would throw there.
                if (c.S3 != 0u) {
                    if (c.V0 == 0x80000000u && c.S3 == 0xFFFFFFFFu) {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    } else {
                        c.LO = (uint)((int)c.V0 / (int)c.S3);
                        c.HI = (uint)((int)c.V0 % (int)c.S3);
                    }
                }
                c.A1 = c.HI;
                // Subtracting half the divisor centres the remainder. For example, S3=8 and V0=13
                // give 13%8=5, then 5-4=1. A non-negative V0 therefore yields an offset in -4..3.
                c.V0 = (uint)((int)c.S3 >> 1);
                c.V1 = a.ReadU32(c.SP + 16u);
                c.A1 = c.A1 - c.V0;
                {
                    long p = (long)(int)c.V1 * (long)(int)c.A1;
                    c.LO = (uint)p;
                    c.HI = (uint)((ulong)p >> 32);
                }
                c.A0 = a.ReadU32(c.S2 + 8u);
                c.A0 = c.S0 + c.A0;
                c.V0 = a.ReadU16(c.A0);
                c.V1 = c.LO;
                // The product is shifted right 12 bits before being added to e[i].x. The sum is
                // stored back as a u16, so it wraps on overflow.
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.A0, (ushort)c.V0);
                c.V0 = a.ReadU32(c.SP + 24u);
                {
                    long p = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)p;
                    c.HI = (uint)((ulong)p >> 32);
                }
                c.V0 = a.ReadU32(c.S2 + 8u);
                c.S0 = c.S0 + c.V0;
                c.V0 = a.ReadU16(c.S0 + 4u);
                c.V1 = c.LO;
                c.V1 = (uint)((int)c.V1 >> 12);
                c.V0 = c.V0 + c.V1;
                a.WriteU16(c.S0 + 4u, (ushort)c.V0);
                // The count is re-read from the header each pass rather than cached.
                c.V0 = a.ReadU16(c.S2 + 2u);
                c.V0 = c.V0 - 1u;
                c.V0 = (uint)((int)c.S1 < (int)c.V0 ? 1 : 0);
            } while (c.V0 != 0u);
        }
        L_8003C7F0:
        c.RA = a.ReadU32(c.SP + 48u);
        c.S3 = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 56u;
        return;
    }

    /// <summary>
    /// Takes an argument in A0 (S0), an object in A1 (S1), a pointer to four bytes in A2, and a
    /// flag in A3. It optionally calls func_8002B31C, then looks up a 16-bit flag word at pointer
    /// +184 inside the block at S1+8, and calls one of two routines depending on that word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C8D4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 40u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A1;
        c.V1 = c.A2;
        c.A2 = c.A3;
        if (c.A2 == 0u) {
            a.WriteU32(c.SP + 32u, c.RA);
        } else {
            a.WriteU32(c.SP + 32u, c.RA);
            // The four bytes are summed and shifted left 6. For example, 10+20+30+40=100 gives
            // 6400, and the maximum is 1020<<6=65280. This value is passed as A1, with A0
            // unchanged and the caller's A3 as A2.
            c.A1 = a.ReadU8(c.V1);
            c.V0 = a.ReadU8(c.V1 + 1u);
            c.A1 = c.A1 + c.V0;
            c.V0 = a.ReadU8(c.V1 + 2u);
            c.V1 = a.ReadU8(c.V1 + 3u);
            c.A1 = c.A1 + c.V0;
            c.A1 = c.A1 + c.V1;
            c.A1 = c.A1 << 6;
            c.RA = 0x8003c920u;
            func_8002B31C(c, m);
        }
        c.V0 = a.ReadU32(c.S1 + 8u);
        c.A3 = a.ReadU32(c.V0 + 184u);
        // A null pointer at +184 skips both calls.
        if (c.A3 == 0u) {
            goto L_8003C92C;
        }
        c.V0 = a.ReadU32(c.S1 + 80u);
        // Bit 1 (value 2) of the word at S1+80 also suppresses both calls.
        c.V0 = c.V0 & 2u;
        if (c.V0 != 0u) {
            goto L_8003C92C;
        }
        c.V1 = a.ReadU16(c.A3);
        // Bit 0 wins when set: func_80029950 is called and the routine returns without testing bit
        // 1. The data pointer passed to it is 4 bytes past the flag word, and 28 goes on the
        // stack.
        c.V0 = c.V1 & 1u;
        if (c.V0 == 0u) {
            c.V0 = 28u;
        } else {
            c.V0 = 28u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.A0 = c.S0;
            c.A1 = 70u;
            c.A2 = 63u;
            c.A3 = c.A3 + 4u;
            c.RA = 0x8003c978u;
            func_80029950(c, m);
            goto L_8003C92C;
        }
        // Bit 1 is checked only when bit 0 is clear. It leads to func_8002A180 with constants 24
        // and 3 and a stack argument of 6.
        c.V0 = c.V1 & 2u;
        if (c.V0 == 0u) {
            c.V0 = 6u;
        } else {
            c.V0 = 6u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.A0 = c.S0;
            c.A1 = 24u;
            c.A2 = 3u;
            c.A3 = c.A3 + 4u;
            c.RA = 0x8003c9a4u;
            func_8002A180(c, m);
        }
        L_8003C92C:
        c.RA = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
        return;
    }

    /// <summary>
    /// Finds a handler in a 7-entry static table, or else a fallback byte, and passes that byte to
    /// func_80066E28. It may then call func_8006839C on the result and func_8002A180 on a per-kind
    /// table entry. A0 (S5) is forwarded to the handler and the final call, A2 (S6) indexes the
    /// fallback table, and A3 (S7) is passed on to func_8006839C.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003C9B8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 64u;
        a.WriteU32(c.SP + 44u, c.S5);
        c.S5 = c.A0;
        a.WriteU32(c.SP + 28u, c.S1);
        c.S1 = 0u;
        a.WriteU32(c.SP + 36u, c.S3);
        c.S3 = 1u;
        a.WriteU32(c.SP + 48u, c.S6);
        c.S6 = c.A2;
        a.WriteU32(c.SP + 52u, c.S7);
        c.S7 = c.A3;
        a.WriteU32(c.SP + 56u, c.RA);
        a.WriteU32(c.SP + 40u, c.S4);
        a.WriteU32(c.SP + 32u, c.S2);
        // S2 is a kind index in 0..7, taken from the low 3 bits of a u16 reached through A1+24. It
        // is 0 when A1 is null.
        if (c.A1 == 0u) {
            a.WriteU32(c.SP + 24u, c.S0);
            goto L_8003CA18;
        }
        a.WriteU32(c.SP + 24u, c.S0);
        c.V0 = a.ReadU32(c.A1 + 24u);
        c.V0 = a.ReadU16(c.V0 + 32u);
        c.S2 = c.V0 & 7u;
        goto L_8003CA20;
        L_8003CA18:
        c.S2 = 0u;
        L_8003CA20:
        c.A1 = 6u;
        c.V0 = 0x801e0000u;
        c.A0 = c.V0 - 32548u;
        c.V0 = 0x801f0000u;
        c.A2 = c.V0 - 4580u;
        c.S4 = 1u;
        c.S0 = c.A0 + 8u;
        do {
            Interrupts.Poll(c, m);
            c.V1 = a.ReadU16(c.A0);
            c.V0 = a.ReadU32(c.A2 + 16u);
            // An entry matches when its u16 at +0 equals the word at +16 of the global block in A2
            // and its byte at +2 equals S2. The first match ends the search.
            if (c.V1 == c.V0) {
                c.V0 = a.ReadU8(c.S0 - 6u);
                if (c.V0 == c.S2) {
                    c.V0 = a.ReadU32(c.S0 - 4u);
                    // Byte +3 of the matched entry becomes S1, even when the entry has no handler.
                    c.S1 = a.ReadU8(c.S0 - 5u);
                    if (c.V0 == 0u) {
                        goto L_8003CA7C;
                    }
                    c.A0 = c.S5;
                    c.RA = 0x8003ca68u;
                    // The word at +4 is a handler address and is called through the dispatcher
                    // with S5 in A0.
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    c.V0 = a.ReadU32(c.S0);
                    // If the entry's word at +8 equals 1, S3 is cleared, and this suppresses the
                    // func_8002A180 call at the end.
                    if (c.V0 != c.S4) {
                        goto L_8003CA7C;
                    }
                    c.S3 = 0u;
                    goto L_8003CA7C;
                }
            }
            c.A1 = c.A1 - 1u;
            c.S0 = c.S0 + 12u;
            if ((int)c.A1 < 0) {
                break;
            }
            c.A0 = c.A0 + 12u;
        } while (true);
        c.A0 = c.A0 + 12u;
        L_8003CA7C:
        if (c.S1 == 0u) {
            goto L_8003CB00;
        }
        c.A0 = 0x801e0000u;
        goto L_8003CB2C;
        L_8003CB00:
        c.A0 = 0x801e0000u;
        c.A0 = c.A0 - 32664u;
        c.V1 = c.S6 & 65535u;
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 1;
        c.V0 = c.S2 + c.V0;
        c.V0 = c.V0 + c.A0;
        c.S1 = a.ReadU8(c.V0);
        L_8003CB2C:
        a.WriteU32(c.SP + 16u, 0u);
        c.A0 = c.S1;
        c.A1 = 0u;
        c.A2 = c.S5;
        c.A3 = c.A1;
        c.RA = 0x8003cad0u;
        func_80066E28(c, m);
        c.A0 = c.V0;
        // S7 is sign-extended from its low 16 bits, so a value of -1 (0xFFFF) skips func_8006839C.
        c.V0 = c.S7 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        c.V0 = 0xFFFFFFFFu;
        if (c.A2 == c.V0) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            c.A1 = 1u;
            c.RA = 0x8003caf0u;
            func_8006839C(c, m);
            c.V0 = 1u;
        }
        // S3 is still 1 unless a matched entry's +8 word was 1. The 8-byte entry for kind S2 then
        // supplies a signed u16 at +2 as A1 and a u16 at +0 as the stack argument, with A2=1 and
        // A3 pointing at the entry's +4.
        if (c.S3 == c.V0) {
            c.A0 = c.S5;
            c.A2 = c.V0;
            c.V1 = c.S2 << 3;
            c.V0 = 0x801e0000u;
            c.V0 = c.V0 - 32712u;
            c.V1 = c.V1 + c.V0;
            c.A1 = (uint)(short)a.ReadU16(c.V1 + 2u);
            c.V0 = a.ReadU16(c.V1);
            c.A3 = c.V1 + 4u;
            a.WriteU32(c.SP + 16u, c.V0);
            c.RA = 0x8003cb24u;
            func_8002A180(c, m);
        } else {
            c.A0 = c.S5;
        }
        c.RA = a.ReadU32(c.SP + 56u);
        c.S7 = a.ReadU32(c.SP + 52u);
        c.S6 = a.ReadU32(c.SP + 48u);
        c.S5 = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 64u;
        return;
    }

    /// <summary>
    /// Takes an object in A0 (S0). When a byte gate in its +8 block is nonzero, the routine either
    /// marks a byte in the +144 block or calls func_80043C44 and sets bit 1 of the word at +84.
    /// Some paths bracket a func_8004B54C call between func_80047F60 and func_80047F98 first.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CB50(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        a.WriteU32(c.SP + 28u, c.RA);
        // A zero byte at +134 of the +8 block makes the whole routine do nothing.
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.V0 = a.ReadU8(c.V0 + 134u);
        if (c.V0 == 0u) {
            goto L_8003CC40;
        }
        c.V0 = a.ReadU32(c.S0 + 12u);
        // When the u16 at +4 of the +12 block is 39, the routine only writes 1 to byte +9 of the
        // +144 block and returns.
        c.V1 = a.ReadU16(c.V0 + 4u);
        c.V0 = 39u;
        if (c.V1 != c.V0) {
            c.V1 = 0x8000000u;
        } else {
            c.V1 = 0x8000000u;
            c.V1 = a.ReadU32(c.S0 + 144u);
            c.V0 = 1u;
            a.WriteU8(c.V1 + 9u, (byte)c.V0);
            goto L_8003CC40;
        }
        // Bit 27 of the word at +84, when set, goes straight to func_80043C44.
        c.V0 = a.ReadU32(c.S0 + 84u);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u) {
            c.A0 = c.S0;
        } else {
            c.A0 = c.S0;
            // A null word at +132 also goes straight to the call.
            c.V0 = a.ReadU32(c.S0 + 132u);
            if (c.V0 == 0u) {
                c.A1 = 0x80050000u;
                goto L_8003CBBC;
            }
            c.A1 = 0x80050000u;
            // So does bit 5 (value 32) of the byte at +52.
            c.V0 = a.ReadU8(c.S0 + 52u);
            c.V0 = c.V0 & 32u;
            if (c.V0 != 0u) {
                c.A1 = c.A1 - 13872u;
                goto L_8003CBC4;
            }
            c.A1 = c.A1 - 13872u;
            // This path runs only when the word at +132 is non-null, bit 27 is clear and bit 5 is
            // clear. It calls func_80047F60(S0), then func_8004B54C(4, 0, 0), then func_80047F98,
            // in that order.
            c.A0 = c.S0;
            c.RA = 0x8003cbe0u;
            func_80047F60(c, m);
            c.A0 = 4u;
            c.A1 = 0u;
            c.A2 = c.A1;
            c.RA = 0x8003cbf0u;
            func_8004B54C(c, m);
            c.RA = 0x8003cbf8u;
            func_80047F98(c, m);
            // A0 is reloaded from S0 because the three calls may change argument registers.
            c.A0 = c.S0;
        }
        c.A1 = 0x80050000u;
        L_8003CBBC:
        c.A1 = c.A1 - 13872u;
        L_8003CBC4:
        c.V0 = a.ReadU32(c.S0 + 8u);
        c.A2 = 0x80040000u;
        c.A3 = a.ReadU8(c.V0 + 134u);
        c.A2 = c.A2 + 15888u;
        a.WriteU32(c.SP + 16u, 0u);
        // A3 packs the byte at +134 above a set low bit: byte 3 gives (3<<4)|1 = 49.
        c.A3 = c.A3 << 4;
        c.A3 = c.A3 | 1u;
        c.RA = 0x8003cc24u;
        func_80043C44(c, m);
        // Bit 1 of the word at +84 is set after every call to func_80043C44.
        c.V0 = a.ReadU32(c.S0 + 84u);
        c.V0 = c.V0 | 2u;
        a.WriteU32(c.S0 + 84u, c.V0);
        L_8003CC40:
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 32u;
        return;
    }

    /// <summary>
    /// Reads a context pointer stored at 0x1F800000+164 and chooses a source block A2 from fields
    /// reached through the pointer at GP+1984, based on a 24-bit type value and flag bits. It
    /// writes two u16 fields at +320 and +322 of a destination block, may clear the word at +324,
    /// and then fills eight 40-byte records starting at the destination's base. The eight records
    /// occupy bytes 0..319, ending exactly where the +320 field begins.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003CC44(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.A0 = 0xFF0000u;
        c.A3 = 0x1F800000u;
        // The u32 at +4 of the +12 block is masked to its low 24 bits (0xFFFFFF) and compared with
        // 0x80031.
        c.A3 = a.ReadU32(c.A3 + 164u);
        c.A0 = c.A0 | 0xFFFFu;
        c.V0 = a.ReadU32(c.A3 + 12u);
        c.V1 = 0x80000u;
        c.V0 = a.ReadU32(c.V0 + 4u);
        c.V1 = c.V1 | 49u;
        c.V0 = c.V0 & c.A0;
        c.A0 = a.ReadU32(c.A3 + 120u);
        if (c.V0 != c.V1) {
            c.A2 = 0u;
            goto L_8003CC84;
        }
        c.A2 = 0u;
        // On a match, 80 goes into both +320 and +322, because V0 still holds 80 when the jump
        // reaches the +322 store.
        c.V0 = a.ReadU32(c.GP + 1984u);
        c.A2 = a.ReadU32(c.V0 + 7708u);
        c.V0 = 80u;
        a.WriteU16(c.A0 + 320u, (ushort)c.V0);
        goto L_8003CCC0;
        L_8003CC84:
        c.A1 = a.ReadU32(c.A3 + 8u);
        c.V1 = a.ReadU32(c.A1 + 24u);
        // Otherwise flag 16 takes precedence over flag 32. Each selects a different word from the
        // GP+1984 block, and the u16 values at +80 and +82 of the +8 block are copied to +320 and
        // +322.
        c.V0 = c.V1 & 16u;
        if (c.V0 == 0u) {
            c.V0 = c.V1 & 32u;
        } else {
            c.V0 = c.V1 & 32u;
            c.V0 = a.ReadU32(c.GP + 1984u);
            c.A2 = a.ReadU32(c.V0 + 3764u);
            goto L_8003CCB4;
        }
        // With neither flag set, +320 and +322 are left untouched and A2 stays 0.
        if (c.V0 == 0u) {
            goto L_8003CCC4;
        }
        c.V0 = a.ReadU32(c.GP + 1984u);
        c.A2 = a.ReadU32(c.V0 + 3768u);
        L_8003CCB4:
        c.V0 = a.ReadU16(c.A1 + 80u);
        a.WriteU16(c.A0 + 320u, (ushort)c.V0);
        c.V0 = a.ReadU32(c.A3 + 8u);
        c.V0 = a.ReadU16(c.V0 + 82u);
        L_8003CCC0:
        a.WriteU16(c.A0 + 322u, (ushort)c.V0);
        L_8003CCC4:
        c.V0 = 0x1F800000u;
        c.V0 = a.ReadU32(c.V0 + 164u);
        c.V0 = a.ReadU32(c.V0 + 8u);
        // Bit 29 of the same flag word clears the u32 at +324.
        c.V0 = a.ReadU32(c.V0 + 24u);
        c.V1 = 0x20000000u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0u) {
            c.T1 = c.A0;
        } else {
            c.T1 = c.A0;
            a.WriteU32(c.A0 + 324u, 0u);
        }

        // The three nested loops each run twice: T3 counts 1 then 0, and T0 and A0 each run 0 then
        // 1. This gives 2×2×2 = 8 records, and the second set of four repeats the values of the
        // first.
        c.T3 = 1u;
        c.T5 = 9u;
        c.T4 = 46u;
        c.T2 = 18u;
        do {
            Interrupts.Poll(c, m);
            c.T0 = 0u;
            do {
                Interrupts.Poll(c, m);
                c.A0 = 0u;
                // A1 is record base + 37, so each A1-k store writes record byte 37-k.
                c.A1 = c.T1 + 37u;
                do {
                    Interrupts.Poll(c, m);
                    // Every record gets the same constants: 9 at +3, 46 at +7, and 18 at +4, +5
                    // and +6.
                    a.WriteU8(c.A1 - 34u, (byte)c.T5);
                    a.WriteU8(c.A1 - 30u, (byte)c.T4);
                    a.WriteU8(c.A1 - 33u, (byte)c.T2);
                    a.WriteU8(c.A1 - 32u, (byte)c.T2);
                    a.WriteU8(c.A1 - 31u, (byte)c.T2);
                    c.V0 = a.ReadU16(c.A2 + 6u);
                    a.WriteU16(c.A1 - 23u, (ushort)c.V0);
                    c.V0 = a.ReadU16(c.A2 + 10u);
                    a.WriteU16(c.A1 - 15u, (ushort)c.V0);
                    c.V0 = a.ReadU8(c.A2 + 2u);

                    {
                        long p = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)p;
                        c.HI = (uint)((ulong)p >> 32);
                    }
                    c.V1 = a.ReadU8(c.A2 + 4u);
                    c.T6 = c.LO;
                    c.V0 = (uint)((int)c.T6 >> 1);
                    c.V1 = c.V1 + c.V0;
                    a.WriteU8(c.A1 - 25u, (byte)c.V1);
                    c.V0 = a.ReadU8(c.A2 + 2u);
                    c.A0 = c.A0 + 1u;
                    {
                        long p = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)p;
                        c.HI = (uint)((ulong)p >> 32);
                    }
                    c.V1 = a.ReadU8(c.A2 + 4u);
                    c.T6 = c.LO;
                    c.V0 = (uint)((int)c.T6 >> 1);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.A1 - 25u);
                    a.WriteU8(c.A1 - 17u, (byte)c.V1);
                    // The second column value goes to +20 and +36, and the first is copied to +28.
                    // With the row values at +13/+21 and +29/+37, this gives four corner byte
                    // pairs at +12, +20, +28 and +36.
                    a.WriteU8(c.A1 - 1u, (byte)c.V1);
                    a.WriteU8(c.A1 - 9u, (byte)c.V0);
                    c.V0 = a.ReadU8(c.A2 + 3u);

                    {
                        long p = (long)(int)c.V0 * (long)(int)c.T0;
                        c.LO = (uint)p;
                        c.HI = (uint)((ulong)p >> 32);
                    }
                    c.V1 = a.ReadU8(c.A2 + 5u);
                    c.T6 = c.LO;
                    c.V0 = (uint)((int)c.T6 >> 1);
                    c.V1 = c.V1 + c.V0;
                    a.WriteU8(c.A1 - 24u, (byte)c.V1);
                    c.V0 = a.ReadU8(c.A2 + 3u);
                    c.A3 = c.T0 + 1u;
                    {
                        long p = (long)(int)c.V0 * (long)(int)c.A3;
                        c.LO = (uint)p;
                        c.HI = (uint)((ulong)p >> 32);
                    }
                    c.V1 = a.ReadU8(c.A2 + 5u);
                    c.T6 = c.LO;
                    c.V0 = (uint)((int)c.T6 >> 1);
                    c.V1 = c.V1 + c.V0;
                    c.V0 = a.ReadU8(c.A1 - 24u);
                    // T1 moves to the next 40-byte record after each inner iteration, and carries
                    // across the middle and outer loops.
                    c.T1 = c.T1 + 40u;
                    a.WriteU8(c.A1 - 8u, (byte)c.V1);
                    a.WriteU8(c.A1, (byte)c.V1);
                    a.WriteU8(c.A1 - 16u, (byte)c.V0);
                    c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.A1 = c.A1 + 40u;
                } while (true);
                c.A1 = c.A1 + 40u;
                c.T0 = c.A3;
                c.V0 = (uint)((int)c.T0 < 2 ? 1 : 0);
                if (c.V0 == 0u) {
                    break;
                }
                c.V0 = c.T3;
            } while (true);
            // The outer loop stops after its T3=0 pass, so it never decrements past zero.
            c.V0 = c.T3;
            if (c.V0 == 0u) {
                break;
            }
            c.T3 = c.T3 - 1u;
        } while (true);
        c.T3 = c.T3 - 1u;
        return;
    }
}
