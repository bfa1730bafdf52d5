/*
 * Walks arrays of fixed-size records addressed by T1. T0 counts the records for the current step
 * and T2 counts records still pending. Four methods skip T0 records at once by moving T1 forward
 * T0 times a stride of 12, 16 or 20 bytes. Three walk 24- or 28-byte records one at a time: for
 * each record they fetch an entry through a pointer table at GP+1984, copy two of the entry's
 * halfwords into the record and rescale several record bytes from it. All seven end in the same
 * tail: while T2 is nonzero control passes to func_800B370C; otherwise the outer counter T5 and
 * pointer T4 advance, and func_800B36FC runs again until T5 reaches the count at T6+12.
 */
namespace Recompiled;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

public static partial class MediEvil_game {
    /// <summary>
    /// Skips (ushort)T0 records of 12 bytes: T1 moves forward by T0*12, built as
    /// ((T0&lt;&lt;1)+T0)&lt;&lt;2, and T2 drops by T0. Example: T0 = 5 gives 5*2+5 = 15, then 15*4
    /// = 60 bytes. Only the low 16 bits of T0 feed the offset, but the full 32-bit T0 is subtracted
    /// from T2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3748(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = (ushort)(c.T0);
        c.V0 = (uint)(c.V1 << 1);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = (uint)(c.V0 << 2);
        c.T1 = (uint)(c.T1 + c.V0);
        // T2 is tested only in its low 16 bits, so a result such as 0x10000 counts as zero and
        // ends the inner run.
        c.T2 = (uint)(c.T2 - c.T0);
        c.V0 = (ushort)(c.T2);
        // Records are still pending, so control goes on to func_800B370C with T1 and T2 already
        // moved past the skipped records.
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        // Inner run finished: T5 is bumped and its low 16 bits are compared, unsigned, with the
        // 32-bit count stored at T6+12. Example: with a count of 3, T5 going from 1 to 2
        // continues, from 2 to 3 stops.
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            // T4 advances by 44 before func_800B36FC runs, so that method already sees the new
            // position; the exit path below makes the same step.
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        // Last outer step done: SP is raised by 112 to pop the method's stack area, and the method
        // returns with T4 one 44-byte stride past the last step.
        c.SP = (uint)(c.SP + 112);
    }

    /// <summary>
    /// Same skip as func_800B3748 with a 16-byte stride, so T1 moves by T0&lt;&lt;4; example: T0 =
    /// 3 moves it 48 bytes. The exit tail is unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3758(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (ushort)(c.T0);
        c.V0 = (uint)(c.V0 << 4);
        c.T1 = (uint)(c.T1 + c.V0);
        c.T2 = (uint)(c.T2 - c.T0);
        c.V0 = (ushort)(c.T2);
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        c.SP = (uint)(c.SP + 112);
    }

    /// <summary>
    /// Walks 24-byte records at T1 one at a time. T0 is decremented once before any record is
    /// touched; each pass then handles one record and decrements T0 again, stopping when T0's low
    /// 16 bits equal T3. The number handled is (T0 - 1 - T3) mod 65536. Example with T3 = 0xFFFF:
    /// T0 = 3 steps 2, 1, 0, 0xFFFF and handles three records, while T0 = 0 matches at once and
    /// handles none. The test only matches when T3 fits in 16 bits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3764(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (uint)(c.T0 - 1);
        c.T0 = (uint)c.V0;
        c.V0 = (ushort)c.V0;
        if (c.V0 == c.T3) {
            c.V0 = (ushort)(c.T2);
        } else {
            c.V0 = (ushort)(c.T2);
            // A2 is set to record byte 17, and every access in the loop is relative to it,
            // reaching record bytes 8 to 19.
            c.A2 = (uint)(c.T1 + 17);
            while (true) {
                // Polled once per record, so a long run still gives the interrupt polling a turn
                // between records.
                Interrupts.Poll(c, m);
                // The halfword at record byte 18 indexes a table of 4-byte pointers whose base is
                // reread from GP+1984 on every pass; A1 becomes the entry selected. Example: index
                // 7 reads the pointer at base + 28.
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A2 + 1)));
                c.V1 = (uint)(mem.ReadU32((uint)(c.GP + 1984)));
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A1 = (uint)(mem.ReadU32((uint)(c.V0 + 0)));
                // Entry halfwords at offsets 10 and 6 are copied unchanged into record bytes 14
                // and 10.
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A1 + 10)));
                mem.WriteU16((uint)(c.A2 + -3), (ushort)c.V0);
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A1 + 6)));
                mem.WriteU16((uint)(c.A2 + -7), (ushort)c.V0);
                // Record byte 8 is rescaled. First p = byte * entry[2]. Then the high word of p*A3
                // is added to p, shifted right arithmetically by 7 and added to entry[4]. Example:
                // byte 100, entry[2] 200, A3 0x40000000: p = 20000 and the high word is 5000. Then
                // 25000>>7 = 195, plus entry[4] = 10 gives 205.
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -9)));
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    // Each __mul block forms the signed 64-bit product of two 32-bit values, LO
                    // holding its low half and HI its high half. The first product's LO and the
                    // second product's HI are used.
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -8)));
                // Only the low 8 bits are stored, so a result above 255 wraps: 295 is written as
                // 39.
                mem.WriteU8((uint)(c.A2 + -9), (byte)c.V1);
                // Record byte 9 gets the same formula with entry[3] as multiplier and entry[5] as
                // offset. The remaining bytes alternate the same way: bytes 12 and 16 use entry[2]
                // and entry[4], and bytes 13 and 17 use entry[3] and entry[5].
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -5)));
                mem.WriteU8((uint)(c.A2 + -8), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -4)));
                mem.WriteU8((uint)(c.A2 + -5), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -1)));
                mem.WriteU8((uint)(c.A2 + -4), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                mem.WriteU8((uint)(c.A2 + -1), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A2 + 0)));
                c.V0 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                // Per-record bookkeeping: T1 steps one 24-byte record, T2 drops by one, and T0 is
                // decremented, with A0 keeping its low 16 bits for the test against T3.
                c.T1 = (uint)(c.T1 + 24);
                c.T2 = (uint)(c.T2 - 1);
                c.A0 = (uint)(c.T0 - 1);
                c.T0 = (uint)c.A0;
                c.A0 = (ushort)c.A0;
                c.V0 = (uint)(c.HI);
                c.V1 = (uint)(c.V0 + c.V1);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V1 = (uint)((int)c.V1 >> 7);
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU8((uint)(c.A2 + 0), (byte)c.V0);
                // A2 advances on both the continue and the break path, so after the loop it is
                // again T1 + 17, in step with T1.
                if (c.A0 == c.T3) {
                    break;
                }
                c.A2 = (uint)(c.A2 + 24);
            }
            c.A2 = (uint)(c.A2 + 24);
            c.V0 = (ushort)(c.T2);
        }
        // V0 holds T2's low 16 bits on either branch above, so the shared test sees the pending
        // count whether or not any record was walked.
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        // Same outer-step check as in func_800B3748: the low 16 bits of T5 are compared against
        // the count at T6+12.
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            // T4 moves to the next 44-byte step before func_800B36FC continues the outer walk.
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        // Outer walk finished; popping the 112-byte stack area returns control to the caller.
        c.SP = (uint)(c.SP + 112);
    }

    /// <summary>
    /// Same walk as func_800B3764 over 28-byte records. A2 starts at record byte 23, and the table
    /// index is the halfword at record byte 10. Entry halfwords 10 and 6 go to record bytes 18 and
    /// 14. Eight bytes are rescaled: bytes 12, 16, 20 and 22 use entry[2] and entry[4], and bytes
    /// 13, 17, 21 and 23 use entry[3] and entry[5].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3920(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (uint)(c.T0 - 1);
        c.T0 = (uint)c.V0;
        c.V0 = (ushort)c.V0;
        if (c.V0 == c.T3) {
            c.V0 = (ushort)(c.T2);
        } else {
            c.V0 = (ushort)(c.T2);
            c.A2 = (uint)(c.T1 + 23);
            while (true) {
                Interrupts.Poll(c, m);
                // Here the index halfword sits at record byte 10, below all the rescaled bytes,
                // and the writes never overwrite it.
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A2 + -13)));
                c.V1 = (uint)(mem.ReadU32((uint)(c.GP + 1984)));
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A1 = (uint)(mem.ReadU32((uint)(c.V0 + 0)));
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A1 + 10)));
                mem.WriteU16((uint)(c.A2 + -5), (ushort)c.V0);
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A1 + 6)));
                mem.WriteU16((uint)(c.A2 + -9), (ushort)c.V0);
                // Record byte 12 starts the rescaling chain; each later byte is read before the
                // previous result is stored, and since the addresses differ the order does not
                // change any result.
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -11)));
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -10)));
                mem.WriteU8((uint)(c.A2 + -11), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -7)));
                mem.WriteU8((uint)(c.A2 + -10), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -6)));
                mem.WriteU8((uint)(c.A2 + -7), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -3)));
                mem.WriteU8((uint)(c.A2 + -6), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -2)));
                mem.WriteU8((uint)(c.A2 + -3), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -1)));
                mem.WriteU8((uint)(c.A2 + -2), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                mem.WriteU8((uint)(c.A2 + -1), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A2 + 0)));
                c.V0 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.LO);
                // T1 and T2 are updated between the two multiplies of the last byte; neither takes
                // part in them, so the result equals updating them afterwards.
                c.T1 = (uint)(c.T1 + 28);
                c.T2 = (uint)(c.T2 - 1);
                {
                    var __mul = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.A0 = (uint)(c.T0 - 1);
                c.T0 = (uint)c.A0;
                c.A0 = (ushort)c.A0;
                c.V0 = (uint)(c.HI);
                c.V1 = (uint)(c.V0 + c.V1);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V1 = (uint)((int)c.V1 >> 7);
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU8((uint)(c.A2 + 0), (byte)c.V0);
                // A2 advances by 28 on both paths, so on exit it is again T1 + 23.
                if (c.A0 == c.T3) {
                    break;
                }
                c.A2 = (uint)(c.A2 + 28);
            }
            c.A2 = (uint)(c.A2 + 28);
            c.V0 = (ushort)(c.T2);
        }
        // Pending records in T2's low 16 bits send control back to func_800B370C; otherwise the
        // outer step below runs.
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            // T4 advances by 44 before the next outer step, matching the exit path.
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        // Final exit: the 112-byte stack area is popped.
        c.SP = (uint)(c.SP + 112);
    }

    /// <summary>
    /// Matches func_800B3758: skips T0 records of 16 bytes. Example: T0 = 2 moves T1 by 32 and
    /// lowers T2 by 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3B44(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (ushort)(c.T0);
        c.V0 = (uint)(c.V0 << 4);
        c.T1 = (uint)(c.T1 + c.V0);
        c.T2 = (uint)(c.T2 - c.T0);
        c.V0 = (ushort)(c.T2);
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        // Outer step, as in func_800B3748: T5 is checked against the count at T6+12.
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        c.SP = (uint)(c.SP + 112);
    }

    /// <summary>
    /// Skips records of 20 bytes: (T0&lt;&lt;2)+T0 = 5*T0, shifted left by 2 to give 20*T0.
    /// Example: T0 = 4 gives 20, then 80 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3B50(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V1 = (ushort)(c.T0);
        c.V0 = (uint)(c.V1 << 2);
        c.V0 = (uint)(c.V0 + c.V1);
        c.V0 = (uint)(c.V0 << 2);
        c.T1 = (uint)(c.T1 + c.V0);
        c.T2 = (uint)(c.T2 - c.T0);
        c.V0 = (ushort)(c.T2);
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        // Outer step, as in func_800B3748: T5 is checked against the count at T6+12, and T4 moves
        // by 44 on either path.
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        c.SP = (uint)(c.SP + 112);
    }

    /// <summary>
    /// Same walk as func_800B3764 but with a 28-byte stride. A2 starts at record byte 21, and the
    /// index is the halfword at byte 22. Entry halfwords 10 and 6 go to bytes 18 and 14. Six bytes
    /// are rescaled: bytes 12, 16 and 20 use entry[2] and entry[4], and bytes 13, 17 and 21 use
    /// entry[3] and entry[5].
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800B3B60(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        c.V0 = (uint)(c.T0 - 1);
        c.T0 = (uint)c.V0;
        c.V0 = (ushort)c.V0;
        if (c.V0 == c.T3) {
            c.V0 = (ushort)(c.T2);
        } else {
            c.V0 = (ushort)(c.T2);
            c.A2 = (uint)(c.T1 + 21);
            while (true) {
                Interrupts.Poll(c, m);
                // The index halfword at record byte 22 lies above all bytes written, so the writes
                // leave it intact.
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A2 + 1)));
                c.V1 = (uint)(mem.ReadU32((uint)(c.GP + 1984)));
                c.V0 = (uint)(c.V0 << 2);
                c.V0 = (uint)(c.V0 + c.V1);
                c.A1 = (uint)(mem.ReadU32((uint)(c.V0 + 0)));
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A1 + 10)));
                mem.WriteU16((uint)(c.A2 + -3), (ushort)c.V0);
                c.V0 = (ushort)(mem.ReadU16((uint)(c.A1 + 6)));
                mem.WriteU16((uint)(c.A2 + -7), (ushort)c.V0);
                // Record byte 12 is rescaled with the same formula as in func_800B3764: (p + high
                // word of p*A3) >> 7, plus entry[4].
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -9)));
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -8)));
                mem.WriteU8((uint)(c.A2 + -9), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -5)));
                mem.WriteU8((uint)(c.A2 + -8), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -4)));
                mem.WriteU8((uint)(c.A2 + -5), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A2 + -1)));
                mem.WriteU8((uint)(c.A2 + -4), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 2)));
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V0 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V0 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.HI);
                c.V0 = (uint)(c.V1 + c.V0);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A1 + 4)));
                c.V0 = (uint)((int)c.V0 >> 7);
                c.V1 = (uint)(c.V1 + c.V0);
                mem.WriteU8((uint)(c.A2 + -1), (byte)c.V1);
                c.V1 = (byte)(mem.ReadU8((uint)(c.A2 + 0)));
                c.V0 = (byte)(mem.ReadU8((uint)(c.A1 + 3)));
                {
                    var __mul = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                c.V1 = (uint)(c.LO);
                {
                    var __mul = (long)(int)c.V1 * (long)(int)c.A3;
                    c.LO = (uint)(__mul);
                    c.HI = (uint)(__mul >> 32);
                };
                // Bookkeeping for a 28-byte record: T1 moves by 28, T2 drops by one, and T0's
                // decremented low 16 bits are compared with T3.
                c.T1 = (uint)(c.T1 + 28);
                c.T2 = (uint)(c.T2 - 1);
                c.A0 = (uint)(c.T0 - 1);
                c.T0 = (uint)c.A0;
                c.A0 = (ushort)c.A0;
                c.V0 = (uint)(c.HI);
                c.V1 = (uint)(c.V0 + c.V1);
                c.V0 = (byte)(mem.ReadU8((uint)(c.A1 + 5)));
                c.V1 = (uint)((int)c.V1 >> 7);
                c.V0 = (uint)(c.V0 + c.V1);
                mem.WriteU8((uint)(c.A2 + 0), (byte)c.V0);
                if (c.A0 == c.T3) {
                    break;
                }
                c.A2 = (uint)(c.A2 + 28);
            }
            // On exit A2 is again T1 + 21, since it advanced by 28 on the break path as well.
            c.A2 = (uint)(c.A2 + 28);
            c.V0 = (ushort)(c.T2);
        }
        // Pending records go back to func_800B370C; otherwise the outer counter T5 is checked.
        if (c.V0 != 0) {
            func_800B370C(c, m);
            return;
        }
        c.T5 = (uint)(c.T5 + 1);
        c.V1 = (uint)(mem.ReadU32((uint)(c.T6 + 12)));
        c.V0 = (ushort)(c.T5);
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0) {
            c.T4 = (uint)(c.T4 + 44);
            func_800B36FC(c, m);
            return;
        }
        c.T4 = (uint)(c.T4 + 44);
        // Final exit: the 112-byte stack area is popped and the method returns.
        c.SP = (uint)(c.SP + 112);
    }
}
