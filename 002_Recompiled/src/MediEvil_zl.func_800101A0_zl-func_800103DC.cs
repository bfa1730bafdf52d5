/*
 * These routines work on a register-level CPU context c over memory m, taking arguments in A0–A3
 * and, where one is produced, returning a result in V0. func_800101A8 uses flag bit 16 of A2 to
 * pick a block of 44-byte entries, sums one halfword per entry, rounds the sum up to a multiple of
 * 32, and stores sizes into the record at A1. It then passes that record to func_800A48D0 and
 * func_8009F530 and links the result back to its sources. func_800101D8_zl repeats only the
 * bit-16-set path and relies on the stack frame, S3 and S4 that func_800101A8 sets up.
 * func_80010328 fills two runs of fixed-layout records, and func_800103DC zeroes a word buffer
 * whose address is read from memory.
 */
namespace Recompiled;

using global::System;
using global::System.Runtime.CompilerServices;
using global::ZalriVel.Runtime;
using global::ZalriVel.Runtime.Context;
using global::ZalriVel.Runtime.Memory;

public static partial class MediEvil_zl {
    /// <summary>
    /// Has an empty body, so calling it changes neither registers nor memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101A0_zl(CpuContext c, IMemory m) {
    }

    /// <summary>
    /// Inputs are A0 (source object), A1 (record to fill), A2 (flag bits) and A3 (a word stored
    /// into the result); the result pointer from func_800A48D0 is returned in V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101A8(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        // The 48-byte frame holds S0–S4 and RA at offsets 24–44, and the matching reads at the end
        // restore them in the same slots.
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 36u, c.S3);
        // The flags and the A3 argument move into S3 and S4 because both are needed after the two
        // calls, which may overwrite the argument registers.
        c.S3 = c.A2;
        a.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.A3;
        a.WriteU32(c.SP + 32u, c.S2);
        c.S2 = 0u;
        c.V0 = c.S3 & 16u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 28u, c.S1);
        // With bit 16 clear, the source object itself serves as the descriptor in A3, the entry
        // block comes through two pointer hops from offset 44, and the top bit of the halfword at
        // A1+2 is cleared.
        if (c.V0 == 0u) {
            a.WriteU32(c.SP + 24u, c.S0);
            c.A3 = c.A0;
            c.V0 = a.ReadU32(c.A3 + 44u);
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU16(c.A1 + 2u);
            c.S1 = a.ReadU32(c.V1 + 4u);
            c.V0 = c.V0 & 32767u;
        }
        else {
            a.WriteU32(c.SP + 24u, c.S0);
            // With bit 16 set, the object is kept in S2 for the final link, an index is read at
            // offset 6, and the block pointer is taken from a table at offset 24 of the object at
            // +20, scaled by 4. The top bit of A1+2 is then set.
            c.S2 = c.A0;
            c.V0 = a.ReadU32(c.S2 + 32u);
            c.A3 = a.ReadU32(c.V0 + 4u);
            c.V0 = a.ReadU32(c.V0);
            c.A0 = a.ReadU32(c.S2 + 20u);
            c.V1 = a.ReadU16(c.V0 + 6u);
            c.V0 = a.ReadU32(c.A0 + 24u);
            c.V1 = c.V1 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = a.ReadU16(c.A1 + 2u);
            c.S1 = a.ReadU32(c.V1);
            c.V0 = c.V0 | 32768u;
        }
        a.WriteU16(c.A1 + 2u, (ushort)(c.V0));
        // Entries begin at block+16 and are 44 bytes apart; their count is read from block+12.
        c.T0 = c.S1 + 16u;
        c.A0 = a.ReadU32(c.S1 + 12u);
        c.A2 = 0u;
        c.V0 = c.A0;
        if (c.V0 == 0u) {
            c.A0 = c.A0 - 1u;
        }
        else {
            c.A0 = c.A0 - 1u;
            // The counter runs from count-1 down to 0, so every entry's halfword at +4 is read and
            // added, with the last one added after the break. A count of 0 gives a sum of 0.
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU16(c.T0 + 4u);
                c.T0 = c.T0 + 44u;
                c.V0 = c.A0;
                c.A0 = c.A0 - 1u;
                if (c.V0 == 0u) {
                    break;
                }
                c.A2 = c.A2 + c.V1;
            }
            c.A2 = c.A2 + c.V1;
        }
        // Rounds up to a multiple of 32, for example a sum of 35 becomes (35+31)&~31 = 64.
        c.V0 = c.A2 + 31u;
        c.V1 = 4294967264u;
        c.A2 = c.V0 & c.V1;
        c.V0 = c.S3 & 1u;
        a.WriteU16(c.A1 + 34u, (ushort)(c.A2));
        // The value at A1+28 depends on the flags: bit 0 gives sum/2+2 (64 becomes 34), bit 1
        // gives sum+2 (66), bit 2 gives the halfword at a fixed address plus 2, and with none of
        // these bits set the field is left unchanged.
        if (c.V0 == 0u) {
            a.WriteU16(c.A1 + 32u, (ushort)(c.A2));
            c.V0 = c.S3 & 2u;
            if (c.V0 != 0u) {
                c.V0 = c.A2 + 2u;
                a.WriteU16(c.A1 + 28u, (ushort)(c.V0));
            }
            else {
                c.V0 = c.A2 + 2u;
                c.V0 = c.S3 & 4u;
                if (c.V0 == 0u) {
                    c.V0 = 2147614720u;
                }
                else {
                    c.V0 = 2147614720u;
                    c.V0 = a.ReadU16(c.V0 + 5972u);
                    c.V0 = c.V0 + 2u;
                    a.WriteU16(c.A1 + 28u, (ushort)(c.V0));
                }
            }
        }
        else {
            a.WriteU16(c.A1 + 32u, (ushort)(c.A2));
            // The shift is arithmetic, so it acts on the value as a signed number.
            c.V0 = (uint)((int)c.A2 >> 1);
            c.V0 = c.V0 + 2u;
            a.WriteU16(c.A1 + 28u, (ushort)(c.V0));
        }
        // func_800A48D0 receives the record in A0, the word at descriptor+12 in A1, the halfword
        // at descriptor+10 in A2, and descriptor+16 in A3. Its V0 result is kept in S0.
        c.A0 = c.A1;
        c.A1 = a.ReadU32(c.A3 + 12u);
        c.A2 = a.ReadU16(c.A3 + 10u);
        c.A3 = c.A3 + 16u;
        c.RA = 2147549888u;
        MediEvil_game.func_800A48D0(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        // The second call receives the new result, a word read from a fixed address, and zero.
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.V0 - 9292u);
        c.A2 = 0u;
        c.RA = 2147549912u;
        MediEvil_game.func_8009F530(c, m);
        // The object at result+44 gets a back-link at +56: the source object when bit 16 is set,
        // or the entry block otherwise. In the bit-16-clear path S2 still holds 0 but is not
        // stored.
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0u) {
            c.V0 = a.ReadU32(c.S0 + 44u);
            a.WriteU32(c.V0 + 56u, c.S2);
        }
        else {
            c.V0 = a.ReadU32(c.S0 + 44u);
            a.WriteU32(c.V0 + 56u, c.S1);
        }
        c.V1 = a.ReadU32(c.S0 + 44u);
        c.V0 = c.S0;
        // The caller's original A3 is stored at +32 of the same linked object, and V0 returns the
        // result pointer.
        a.WriteU32(c.V1 + 32u, c.S4);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// Matches the bit-16-set tail of func_800101A8, but it never builds a frame and never loads S3
    /// or S4. It still reads S3 for flags, stores S4, and pops 48 bytes, so the caller must already
    /// have pushed that frame and set those registers as func_800101A8 does.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800101D8_zl(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.S2 = c.A0;
        c.V0 = a.ReadU32(c.S2 + 32u);
        c.A3 = a.ReadU32(c.V0 + 4u);
        c.V0 = a.ReadU32(c.V0);
        c.A0 = a.ReadU32(c.S2 + 20u);
        c.V1 = a.ReadU16(c.V0 + 6u);
        c.V0 = a.ReadU32(c.A0 + 24u);
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU16(c.A1 + 2u);
        c.S1 = a.ReadU32(c.V1);
        c.V0 = c.V0 | 32768u;
        a.WriteU16(c.A1 + 2u, (ushort)(c.V0));
        c.T0 = c.S1 + 16u;
        c.A0 = a.ReadU32(c.S1 + 12u);
        c.A2 = 0u;
        c.V0 = c.A0;
        if (c.V0 == 0u) {
            c.A0 = c.A0 - 1u;
        }
        else {
            c.A0 = c.A0 - 1u;
            while (true) {
                Interrupts.Poll(c, m);
                c.V1 = a.ReadU16(c.T0 + 4u);
                c.T0 = c.T0 + 44u;
                c.V0 = c.A0;
                c.A0 = c.A0 - 1u;
                if (c.V0 == 0u) {
                    break;
                }
                c.A2 = c.A2 + c.V1;
            }
            c.A2 = c.A2 + c.V1;
        }
        c.V0 = c.A2 + 31u;
        c.V1 = 4294967264u;
        c.A2 = c.V0 & c.V1;
        c.V0 = c.S3 & 1u;
        a.WriteU16(c.A1 + 34u, (ushort)(c.A2));
        if (c.V0 == 0u) {
            a.WriteU16(c.A1 + 32u, (ushort)(c.A2));
            c.V0 = c.S3 & 2u;
            if (c.V0 != 0u) {
                c.V0 = c.A2 + 2u;
                a.WriteU16(c.A1 + 28u, (ushort)(c.V0));
            }
            else {
                c.V0 = c.A2 + 2u;
                c.V0 = c.S3 & 4u;
                if (c.V0 == 0u) {
                    c.V0 = 2147614720u;
                }
                else {
                    c.V0 = 2147614720u;
                    c.V0 = a.ReadU16(c.V0 + 5972u);
                    c.V0 = c.V0 + 2u;
                    a.WriteU16(c.A1 + 28u, (ushort)(c.V0));
                }
            }
        }
        else {
            a.WriteU16(c.A1 + 32u, (ushort)(c.A2));
            c.V0 = (uint)((int)c.A2 >> 1);
            c.V0 = c.V0 + 2u;
            a.WriteU16(c.A1 + 28u, (ushort)(c.V0));
        }
        c.A0 = c.A1;
        c.A1 = a.ReadU32(c.A3 + 12u);
        c.A2 = a.ReadU16(c.A3 + 10u);
        c.A3 = c.A3 + 16u;
        c.RA = 2147549888u;
        MediEvil_game.func_800A48D0(c, m);
        c.S0 = c.V0;
        c.A0 = c.S0;
        c.V0 = 2148466688u;
        c.A1 = a.ReadU32(c.V0 - 9292u);
        c.A2 = 0u;
        c.RA = 2147549912u;
        MediEvil_game.func_8009F530(c, m);
        c.V0 = c.S3 & 16u;
        if (c.V0 != 0u) {
            c.V0 = a.ReadU32(c.S0 + 44u);
            a.WriteU32(c.V0 + 56u, c.S2);
        }
        else {
            c.V0 = a.ReadU32(c.S0 + 44u);
            a.WriteU32(c.V0 + 56u, c.S1);
        }
        c.V1 = a.ReadU32(c.S0 + 44u);
        c.V0 = c.S0;
        a.WriteU32(c.V1 + 32u, c.S4);
        // These reads restore from the 48-byte frame that the caller pushed.
        c.RA = a.ReadU32(c.SP + 44u);
        c.S4 = a.ReadU32(c.SP + 40u);
        c.S3 = a.ReadU32(c.SP + 36u);
        c.S2 = a.ReadU32(c.SP + 32u);
        c.S1 = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }

    /// <summary>
    /// A0+12 gives the first record address and (A0+8)+44 gives a source object. T1 starts at 1, so
    /// exactly two passes are made, each writing a header and its sub-records.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010328(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.T1 = 1u;
        c.T6 = 7u;
        c.T5 = 36u;
        c.T0 = uint.MaxValue;
        c.T4 = 32u;
        c.T3 = 8u;
        c.T2 = 58u;
        c.V0 = a.ReadU32(c.A0 + 8u);
        c.V1 = a.ReadU32(c.A0 + 12u);
        c.A3 = a.ReadU32(c.V0 + 44u);
        while (true) {
            Interrupts.Poll(c, m);
            a.WriteU8(c.V1 + 3u, (byte)(c.T6));
            a.WriteU8(c.V1 + 7u, (byte)(c.T5));
            // The fields at +8, +10, +16, +18, +24 and +26 are all set to 0xFFFF, the low half of
            // T0.
            a.WriteU16(c.V1 + 8u, (ushort)(c.T0));
            a.WriteU16(c.V1 + 10u, (ushort)(c.T0));
            a.WriteU16(c.V1 + 16u, (ushort)(c.T0));
            a.WriteU16(c.V1 + 18u, (ushort)(c.T0));
            a.WriteU16(c.V1 + 24u, (ushort)(c.T0));
            a.WriteU16(c.V1 + 26u, (ushort)(c.T0));
            a.WriteU16(c.V1 + 22u, (ushort)(c.T4));
            // The halfword N at source+24 sets the number of 36-byte sub-records to N-2. When N is
            // 2, none are written.
            c.V0 = a.ReadU16(c.A3 + 24u);
            c.A1 = c.V0 - 3u;
            c.V0 = c.V0 - 2u;
            if (c.V0 == 0u) {
                c.A2 = c.V1 + 72u;
            }
            else {
                c.A2 = c.V1 + 72u;
                c.A0 = c.V1 + 79u;
                // The counter runs from N-3 down to 0, giving N-2 iterations; with N=5 the
                // counters are 2, 1 and 0, so three records are written. Each record, based at
                // header+72+36k, gets byte 8 at +3, byte 58 at +7, the word at source+48 at +4 and
                // +12, and zeros at +20 and +28.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.A2 = c.A2 + 36u;
                    c.V0 = a.ReadU32(c.A3 + 48u);
                    c.V1 = c.A1;
                    a.WriteU32(c.A0 - 3u, c.V0);
                    c.V0 = a.ReadU32(c.A3 + 48u);
                    c.A1 = c.A1 - 1u;
                    a.WriteU32(c.A0 + 13u, 0u);
                    a.WriteU32(c.A0 + 21u, 0u);
                    a.WriteU8(c.A0 - 4u, (byte)(c.T3));
                    a.WriteU8(c.A0, (byte)(c.T2));
                    a.WriteU32(c.A0 + 5u, c.V0);
                    if (c.V1 == 0u) {
                        break;
                    }
                    c.A0 = c.A0 + 36u;
                }
                c.A0 = c.A0 + 36u;
            }
            // The next pass's header starts directly after the last sub-record, at
            // header+72+36(N-2).
            c.V1 = c.A2;
            c.V0 = c.T1;
            if (c.V0 == 0u) {
                break;
            }
            c.T1 = c.T1 - 1u;
        }
        c.T1 = c.T1 - 1u;
    }

    /// <summary>
    /// Clears A0&gt;&gt;2 words, so A0 is a byte count. A buffer of 10 bytes clears 2 words and
    /// leaves the last 2 bytes untouched, and 0 clears nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800103DC(CpuContext c, IMemory m) {
        var a = (PSMemory)m;
        c.V0 = 2147614720u;
        // The buffer's start address is read from memory at a fixed location rather than passed
        // in.
        c.V1 = a.ReadU32(c.V0 + 5980u);
        c.A0 = (uint)((int)c.A0 >> 2);
        while (true) {
            c.V0 = c.A0;
            c.A0 = c.A0 - 1u;
            if (c.V0 == 0u) {
                break;
            }
            Interrupts.Poll(c, m);
            a.WriteU32(c.V1, 0u);
            c.V1 = c.V1 + 4u;
        }
    }
}
