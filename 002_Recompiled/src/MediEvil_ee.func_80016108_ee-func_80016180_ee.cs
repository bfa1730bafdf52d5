/*
 * Advances a point along a table of 3-component points, using a fixed-point fraction in which 4096
 * means one full segment, and passes the interpolated point to other routines. The record at S1
 * holds the state: the fraction at +0, the segment index at +2, the segment's start point at
 * +4..+0xC, its end point at +0x14..+0x1C, the table header pointer at +0x24 and a direction word
 * at +0x3C. When the fraction reaches 4096, the index advances. If it runs past the table,
 * func_80015F28 is retried until it reports nonzero, and then the index restarts at 0. New
 * endpoints are then loaded, in table order or in reverse, and func_8003B088 is called. The three
 * methods share one body but start at different points in it. Each ends by popping a 0x20-byte
 * stack frame whose saved S0, S1 and RA the caller must already have stored.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using static Recompiled.MediEvil_game;

namespace Recompiled;
public static partial class MediEvil_ee {
    /// <summary>
    /// This is the full step. It adds a scaled step to the fraction, moves to the next segment when
    /// the fraction reaches 4096, and then emits the point interpolated between the current start
    /// and end. It needs S1 pointing at the record, and V0 and V1 holding the two step factors.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016108_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        long r;
        // The step is the signed 64-bit product of V1 and V0, with the low word kept in LO. For
        // example, V1=512 and V0=64 give 32768, and shifting right by 12 adds 8 to the fraction.
        r = (long)(int)c.V1 * (int)c.V0;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        // The fraction is read unsigned, but after the step is added it is stored back truncated
        // to 16 bits.
        c.V0 = a.ReadU16(c.S1 + 0x0);
        c.T2 = c.LO;
        c.V1 = (uint)((int)c.T2 >> 12);
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.S1 + 0x0, (ushort)c.V0);
        // Shifting left and then arithmetically right by 16 sign-extends the stored halfword, so
        // the test against 4096 is a signed 16-bit comparison.
        c.V0 = c.V0 << 16;
        c.V0 = (uint)((int)c.V0 >> 16);
        c.V0 = ((int)c.V0 < 4096) ? 1u : 0;
        // V0 is 0 here only when the fraction is 4096 or more, which means the current segment is
        // finished.
        if (c.V0 == 0) {
            c.V0 = a.ReadU16(c.S1 + 0x2);
            c.V1 = a.ReadU32(c.S1 + 0x24);
            // The fraction resets to 0 rather than to the amount above 4096, so any overshoot is
            // dropped.
            a.WriteU16(c.S1 + 0x0, (ushort)0);
            c.V0 = c.V0 + 1;
            a.WriteU16(c.S1 + 0x2, (ushort)c.V0);
            // The first byte of the table header counts the points. A segment joins point i to
            // point i+1, so the last valid index is count-2.
            c.V0 = a.ReadU8(c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
            c.V0 = c.V0 - 1;
            // If count is 5, indices 0 to 3 pass and 4 falls through to the wrap. If count is 0 or
            // 1, count-1 is 0 or below, so every index, including 0, takes the wrap.
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
            if (c.V1 == 0) {
// The wrap calls func_80015F28 with the record as its argument and repeats until that call leaves
// a nonzero V0. Interrupts are polled before each try.
do {
    ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S1;
                c.RA = 0x80016168;
                func_80015F28(c, m);
                
} while (c.V0 == 0) ;
                // The index restarts only after func_80015F28 succeeds. Every later read reloads
                // the header pointer at +0x24, so a header swapped in by that call is picked up.
                a.WriteU16(c.S1 + 0x2, (ushort)0);
            }
            // A zero word at +0x3C walks the table forward, and any other value walks it backward.
            c.V0 = a.ReadU32(c.S1 + 0x3C);
            if (c.V0 == 0) {
                // Table entries are 8 bytes, found through the pointer at header+8, with signed
                // halfwords X, Y, Z at +0, +2 and +4. The forward path takes entry i as the start
                // and entry i+1 (offsets +8, +0xA, +0xC) as the end, sign-extending each value
                // into a 32-bit word.
                c.V1 = a.ReadU32(c.S1 + 0x24);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x4, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x2);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x8, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0xC, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x14, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xA);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x18, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xC);
                a.WriteU32(c.S1 + 0x1C, c.V0);
            }
            else {
                // The reverse path uses entry count-(i+2). It takes the following entry as the
                // start and that entry as the end. With count 5, index 0 goes from point 4 to
                // point 3, and index 3 goes from point 1 to point 0.
                c.A0 = a.ReadU32(c.S1 + 0x24);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x4, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xA);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x8, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xC);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0xC, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x14, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x2);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x18, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4);
                a.WriteU32(c.S1 + 0x1C, c.V0);
            }
            // The word at +0x4C and the halfword at +0x50 are copied to +0x44 and +0x48 before
            // func_8003B088 runs, and +0x44 is later passed to func_80015D44.
            c.V0 = a.ReadU32(c.S1 + 0x4C);
            c.V1 = a.ReadU16(c.S1 + 0x56);
            c.A0 = a.ReadU16(c.S1 + 0x50);
            c.V1 = c.V1 & 1;
            a.WriteU32(c.S1 + 0x44, c.V0);
            // Bit 0 of the halfword at +0x56 chooses what func_8003B088 receives. When the bit is
            // clear, it gets the start point, the end point and +0x4C.
            if (c.V1 == 0) {
                a.WriteU16(c.S1 + 0x48, (ushort)c.A0);
                c.A0 = c.S1 + 0x4;
                c.A1 = c.S1 + 0x14;
                c.A2 = c.S1 + 0x4C;
                c.A3 = 1;
            }
            else {
                a.WriteU16(c.S1 + 0x48, (ushort)c.A0);
                // When the bit is set, the first argument is the end point, and the second is 0x24
                // bytes past the pointer held at +0x530 in the object that the global word at
                // 0x800F0000-0x24C4 points to.
                c.A0 = c.S1 + 0x14;
                c.V0 = 0x800F0000;
                c.V0 = a.ReadU32(c.V0 - 0x24C4);
                c.A2 = c.S1 + 0x4C;
                c.A1 = a.ReadU32(c.V0 + 0x530);
                c.A3 = 1;
                c.A1 = c.A1 + 0x24;
            }
            c.RA = 0x80016364;
            func_8003B088(c, m);
        }
        // Each axis becomes start + ((end - start) * t >> 12), where t is the sign-extended
        // fraction. For example, start 100, end 300 and t 2048 give 100 + (200*2048 >> 12) = 200.
        // After a segment change t is 0, so the result is exactly the new start point.
        c.V0 = a.ReadU32(c.S1 + 0x14);
        c.A1 = a.ReadU32(c.S1 + 0x4);
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0);
        c.V0 = c.V0 - c.A1;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A2 = a.ReadU32(c.S1 + 0x8);
        c.V0 = a.ReadU32(c.S1 + 0x18);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.A2;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.T0 = a.ReadU32(c.S1 + 0xC);
        c.V0 = a.ReadU32(c.S1 + 0x1C);
        c.T1 = c.LO;
        c.V0 = c.V0 - c.T0;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A3 = 1;
        // The arithmetic shift keeps a negative difference negative, so a coordinate can move
        // toward a smaller value.
        c.A0 = (uint)((int)c.A0 >> 12);
        c.A0 = c.A1 + c.A0;
        c.A1 = (uint)((int)c.T1 >> 12);
        c.A1 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A2 = (uint)((int)c.V1 >> 12);
        c.A2 = c.T0 + c.A2;
        c.RA = 0x800163CC;
        // func_800485EC receives the interpolated X, Y and Z in A0, A1 and A2, with A3 set to 1.
        func_800485EC(c, m);
        // func_80015D44 receives the copied block at +0x44, the block at +0x4C, the raw fraction,
        // and 0x40 bytes past the pointer stored at +0x80 in the structure that the word at
        // 0x1F8000A4 points to.
        c.A0 = c.S1 + 0x44;
        c.S0 = 0x1f800000;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        c.A1 = c.S1 + 0x4C;
        c.A3 = a.ReadU32(c.V0 + 0x80);
        c.A2 = a.ReadU16(c.S1 + 0x0);
        c.A3 = c.A3 + 0x40;
        c.RA = 0x800163EC;
        func_80015D44(c, m);
        // The same base pointer is reloaded after the call, and func_800A7C4C gets that +0x40 area
        // together with the structure's +0x10 field.
        c.A1 = a.ReadU32(c.S0 + 0xA4);
        c.A0 = a.ReadU32(c.A1 + 0x80);
        c.A1 = c.A1 + 0x10;
        c.A0 = c.A0 + 0x40;
        c.RA = 0x80016404;
        func_800A7C4C(c, m);
        // RA, S1 and S0 are restored from offsets 0x18, 0x14 and 0x10, and the 0x20-byte frame is
        // released, so the caller must have set up that frame with those values.
        c.RA = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
    
    /// <summary>
    /// This starts at the segment-end test and skips the step accumulation. V0 must already hold 1
    /// if the stored fraction is below 4096 and 0 if not. Any nonzero V0 leads straight to the
    /// interpolation, with no change to the index or endpoints.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8001612C_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        if (c.V0 == 0) {
            c.V0 = a.ReadU16(c.S1 + 0x2);
            c.V1 = a.ReadU32(c.S1 + 0x24);
            a.WriteU16(c.S1 + 0x0, (ushort)0);
            c.V0 = c.V0 + 1;
            a.WriteU16(c.S1 + 0x2, (ushort)c.V0);
            c.V0 = a.ReadU8(c.V1);
            c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
            c.V0 = c.V0 - 1;
            c.V1 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
            // Once the index passes count-2, this entry also blocks until func_80015F28 returns
            // nonzero. Its stack frame stays the same while it waits.
            if (c.V1 == 0) {
do {
    ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.A0 = c.S1;
                c.RA = 0x80016168;
                func_80015F28(c, m);
                
} while (c.V0 == 0) ;
                a.WriteU16(c.S1 + 0x2, (ushort)0);
            }
            c.V0 = a.ReadU32(c.S1 + 0x3C);
            if (c.V0 == 0) {
                c.V1 = a.ReadU32(c.S1 + 0x24);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x4, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x2);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x8, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0xC, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x14, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xA);
                c.V1 = a.ReadU32(c.S1 + 0x24);
                a.WriteU32(c.S1 + 0x18, c.V0);
                c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V1 = a.ReadU32(c.V1 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xC);
                a.WriteU32(c.S1 + 0x1C, c.V0);
            }
            else {
                c.A0 = a.ReadU32(c.S1 + 0x24);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x4, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xA);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x8, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xC);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0xC, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x14, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x2);
                c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x2);
                a.WriteU32(c.S1 + 0x18, c.V0);
                c.V0 = a.ReadU8(c.A0);
                c.V1 = c.V1 + 2;
                c.V0 = c.V0 - c.V1;
                c.V1 = a.ReadU32(c.A0 + 0x8);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4);
                a.WriteU32(c.S1 + 0x1C, c.V0);
            }
            c.V0 = a.ReadU32(c.S1 + 0x4C);
            c.V1 = a.ReadU16(c.S1 + 0x56);
            c.A0 = a.ReadU16(c.S1 + 0x50);
            c.V1 = c.V1 & 1;
            a.WriteU32(c.S1 + 0x44, c.V0);
            if (c.V1 == 0) {
                a.WriteU16(c.S1 + 0x48, (ushort)c.A0);
                c.A0 = c.S1 + 0x4;
                c.A1 = c.S1 + 0x14;
                c.A2 = c.S1 + 0x4C;
                c.A3 = 1;
            }
            else {
                a.WriteU16(c.S1 + 0x48, (ushort)c.A0);
                c.A0 = c.S1 + 0x14;
                c.V0 = 0x800F0000;
                c.V0 = a.ReadU32(c.V0 - 0x24C4);
                c.A2 = c.S1 + 0x4C;
                c.A1 = a.ReadU32(c.V0 + 0x530);
                c.A3 = 1;
                c.A1 = c.A1 + 0x24;
            }
            c.RA = 0x80016364;
            func_8003B088(c, m);
        }
        // Unlike the full step, this path is reached with the fraction unchanged, so the point
        // emitted matches the stored fraction.
        c.V0 = a.ReadU32(c.S1 + 0x14);
        c.A1 = a.ReadU32(c.S1 + 0x4);
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0);
        c.V0 = c.V0 - c.A1;
        long r;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A2 = a.ReadU32(c.S1 + 0x8);
        c.V0 = a.ReadU32(c.S1 + 0x18);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.A2;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.T0 = a.ReadU32(c.S1 + 0xC);
        c.V0 = a.ReadU32(c.S1 + 0x1C);
        c.T1 = c.LO;
        c.V0 = c.V0 - c.T0;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A3 = 1;
        c.A0 = (uint)((int)c.A0 >> 12);
        c.A0 = c.A1 + c.A0;
        c.A1 = (uint)((int)c.T1 >> 12);
        c.A1 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A2 = (uint)((int)c.V1 >> 12);
        c.A2 = c.T0 + c.A2;
        c.RA = 0x800163CC;
        func_800485EC(c, m);
        c.A0 = c.S1 + 0x44;
        c.S0 = 0x1f800000;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        c.A1 = c.S1 + 0x4C;
        c.A3 = a.ReadU32(c.V0 + 0x80);
        c.A2 = a.ReadU16(c.S1 + 0x0);
        c.A3 = c.A3 + 0x40;
        c.RA = 0x800163EC;
        func_80015D44(c, m);
        c.A1 = a.ReadU32(c.S0 + 0xA4);
        c.A0 = a.ReadU32(c.A1 + 0x80);
        c.A1 = c.A1 + 0x10;
        c.A0 = c.A0 + 0x40;
        c.RA = 0x80016404;
        func_800A7C4C(c, m);
        // As with the full step, this path ends by unwinding the caller's 0x20-byte frame rather
        // than returning through a frame of its own.
        c.RA = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
    
    /// <summary>
    /// This starts at the forward endpoint load and skips the step, the segment-end test, the index
    /// wrap and the direction check at +0x3C. It always loads entries i and i+1 in table order,
    /// whatever direction is stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80016180_ee(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        // The index at +2 is not checked against the count. The caller must keep it at or below
        // count-2, otherwise entry i+1 lies past the table.
        c.V1 = a.ReadU32(c.S1 + 0x24);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
        c.V1 = a.ReadU32(c.V1 + 0x8);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x0);
        c.V1 = a.ReadU32(c.S1 + 0x24);
        a.WriteU32(c.S1 + 0x4, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
        c.V1 = a.ReadU32(c.V1 + 0x8);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x2);
        c.V1 = a.ReadU32(c.S1 + 0x24);
        a.WriteU32(c.S1 + 0x8, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
        c.V1 = a.ReadU32(c.V1 + 0x8);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x4);
        c.V1 = a.ReadU32(c.S1 + 0x24);
        a.WriteU32(c.S1 + 0xC, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
        c.V1 = a.ReadU32(c.V1 + 0x8);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0x8);
        c.V1 = a.ReadU32(c.S1 + 0x24);
        a.WriteU32(c.S1 + 0x14, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
        c.V1 = a.ReadU32(c.V1 + 0x8);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xA);
        c.V1 = a.ReadU32(c.S1 + 0x24);
        a.WriteU32(c.S1 + 0x18, c.V0);
        c.V0 = (uint)(short)a.ReadU16(c.S1 + 0x2);
        c.V1 = a.ReadU32(c.V1 + 0x8);
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.V1;
        c.V0 = (uint)(short)a.ReadU16(c.V0 + 0xC);
        a.WriteU32(c.S1 + 0x1C, c.V0);
        c.V0 = a.ReadU32(c.S1 + 0x4C);
        c.V1 = a.ReadU16(c.S1 + 0x56);
        c.A0 = a.ReadU16(c.S1 + 0x50);
        c.V1 = c.V1 & 1;
        a.WriteU32(c.S1 + 0x44, c.V0);
        // func_8003B088 always runs on this path, while the full step calls it only when a segment
        // changes.
        if (c.V1 == 0) {
            a.WriteU16(c.S1 + 0x48, (ushort)c.A0);
            c.A0 = c.S1 + 0x4;
            c.A1 = c.S1 + 0x14;
            c.A2 = c.S1 + 0x4C;
            c.A3 = 1;
        }
        else {
            a.WriteU16(c.S1 + 0x48, (ushort)c.A0);
            c.A0 = c.S1 + 0x14;
            c.V0 = 0x800F0000;
            c.V0 = a.ReadU32(c.V0 - 0x24C4);
            c.A2 = c.S1 + 0x4C;
            c.A1 = a.ReadU32(c.V0 + 0x530);
            c.A3 = 1;
            c.A1 = c.A1 + 0x24;
        }
        c.RA = 0x80016364;
        func_8003B088(c, m);
        // The fraction at +0 is not reset here, so a nonzero stored value places the emitted point
        // partway along the new segment rather than at its start.
        c.V0 = a.ReadU32(c.S1 + 0x14);
        c.A1 = a.ReadU32(c.S1 + 0x4);
        c.V1 = (uint)(short)a.ReadU16(c.S1 + 0x0);
        c.V0 = c.V0 - c.A1;
        long r;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A2 = a.ReadU32(c.S1 + 0x8);
        c.V0 = a.ReadU32(c.S1 + 0x18);
        c.A0 = c.LO;
        c.V0 = c.V0 - c.A2;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.T0 = a.ReadU32(c.S1 + 0xC);
        c.V0 = a.ReadU32(c.S1 + 0x1C);
        c.T1 = c.LO;
        c.V0 = c.V0 - c.T0;
        r = (long)(int)c.V0 * (int)c.V1;
        c.LO = (uint)r;
        c.HI = (uint)(r >> 32);
        c.A3 = 1;
        c.A0 = (uint)((int)c.A0 >> 12);
        c.A0 = c.A1 + c.A0;
        c.A1 = (uint)((int)c.T1 >> 12);
        c.A1 = c.A2 + c.A1;
        c.V1 = c.LO;
        c.A2 = (uint)((int)c.V1 >> 12);
        c.A2 = c.T0 + c.A2;
        c.RA = 0x800163CC;
        func_800485EC(c, m);
        c.A0 = c.S1 + 0x44;
        c.S0 = 0x1f800000;
        c.V0 = a.ReadU32(c.S0 + 0xA4);
        c.A1 = c.S1 + 0x4C;
        c.A3 = a.ReadU32(c.V0 + 0x80);
        c.A2 = a.ReadU16(c.S1 + 0x0);
        c.A3 = c.A3 + 0x40;
        c.RA = 0x800163EC;
        func_80015D44(c, m);
        c.A1 = a.ReadU32(c.S0 + 0xA4);
        c.A0 = a.ReadU32(c.A1 + 0x80);
        c.A1 = c.A1 + 0x10;
        c.A0 = c.A0 + 0x40;
        c.RA = 0x80016404;
        func_800A7C4C(c, m);
        // Leaves through the same frame unwinding as the other entries, so it must be entered with
        // that frame already in place.
        c.RA = a.ReadU32(c.SP + 0x18);
        c.S1 = a.ReadU32(c.SP + 0x14);
        c.S0 = a.ReadU32(c.SP + 0x10);
        c.SP = c.SP + 0x20;
    }
}
