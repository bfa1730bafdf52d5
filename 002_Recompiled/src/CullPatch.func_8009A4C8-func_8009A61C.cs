/*
 * Two visibility tests that run an array of 8-byte vertex records (address in A0) through the GTE
 * perspective transform three vectors at a time. They store the projected XY words in a stack
 * buffer and compare them with a rectangle whose width and height are halfwords at 528482304+152
 * and +154, widened on left and right by CullEdgeX. Each stores GTE register 19 from its last
 * batch at the address in A1 and returns 0, 1 or 2 in V0. func_8009A4C8 builds a bit mask over
 * nine points. func_8009A61C counts passes per edge over eight points.
 */
using System;
using ZalriVel.Runtime; using ZalriVel.Runtime.Memory; using ZalriVel.Runtime.Context; using ZalriVel.Runtime.Hle;
namespace Recompiled { public static partial class CullPatch {
// --- REPLACES func_8009A4C8 (IDA VA 0x8009A4C8) ---
public static void func_8009A4C8(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    // Reserves 0x18 bytes. SP..SP+11 hold the current batch's three projected XY words and
    // SP+16..SP+21 hold the midpoint vector. The same amount is released before return.
    c.SP = c.SP - (uint)0x18;
    // A3 keeps the array start because A0 moves as records are consumed, and the last batch needs
    // records 0 and 7 again. T4 is the mask, T3 the current point's bit, and T2 counts batches 2,
    // 1, 0.
    c.A3 = c.A0;
    c.T4 = 0;
    c.T3 = 1;
    c.T2 = 2;
    // Batches cover records 0-2, then 3-5, then 6, 7 and a computed midpoint. A0 advances 24 bytes
    // in each of the first two batches and 16 in the last.
    while (true)
    {
        // Interrupts.Poll is called on every pass of every loop in both methods.
        Interrupts.Poll(c, m);
        var v0 = mem.ReadU32(c.A0);
        Gte.Write(0, v0);
        var v1 = mem.ReadU32((uint)(c.A0 + 4));
        Gte.Write(1, v1);
        c.A0 = (uint)(c.A0 + 8);
        var a0 = mem.ReadU32(c.A0);
        Gte.Write(2, a0);
        var a1 = mem.ReadU32((uint)(c.A0 + 4));
        Gte.Write(3, a1);
        if (c.T2 != 0)
        {
            c.A0 = (uint)(c.A0 + 8);
            var t0 = mem.ReadU32(c.A0);
            Gte.Write(4, t0);
            var t1 = mem.ReadU32((uint)(c.A0 + 4));
            Gte.Write(5, t1);
            c.A0 = (uint)(c.A0 + 8);
        }
        else
        {
            c.A0 = (uint)(c.A0 + 8);
            // Takes the midpoint of record 0 and record 7 (offset 56 = 7*8) one component at a
            // time with an arithmetic shift. Example: x values 100 and -40 give 30, and a sum of
            // -3 gives -2, rounding down.
            c.V0 = (uint)((short)mem.ReadU16(c.A3));
            c.V1 = (uint)((short)mem.ReadU16(c.A3 + 56));
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            mem.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.A3 + 2));
            c.V1 = (uint)((short)mem.ReadU16(c.A3 + 58));
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            mem.WriteU16(c.SP + 18, (ushort)c.V0);
            c.V0 = (uint)((short)mem.ReadU16(c.A3 + 4));
            c.V1 = (uint)((short)mem.ReadU16(c.A3 + 60));
            c.V0 = c.V0 + c.V1;
            c.V0 = (uint)((int)c.V0 >> 1);
            mem.WriteU16(c.SP + 20, (ushort)c.V0);
            c.V0 = c.SP + 16;
            var t0 = mem.ReadU32(c.V0);
            Gte.Write(4, t0);
            var t1 = mem.ReadU32((uint)(c.V0 + 4));
            Gte.Write(5, t1);
        }
        // Projects the three loaded vectors. The results are read back from registers 12, 13 and
        // 14.
        NativeProjection.Rtpt(12, false);
        c.A2 = c.SP;
        var w0 = Gte.Read(12);
        mem.WriteU32(c.SP, w0); NativeProjection.Store(12, c.SP, w0, false);
        c.V0 = c.SP + 4;
        var w1 = Gte.Read(13);
        mem.WriteU32(c.V0, w1); NativeProjection.Store(13, c.V0, w1, false);
        if (c.T2 != 0)
        {
            c.V0 = c.SP + 8;
        }
        else
        {
            c.V0 = c.SP + 8;
            // Only the last batch writes register 19 to the address in A1.
            var lzc = Gte.Read(19);
            mem.WriteU32(c.A1, lzc);
            c.V0 = c.SP + 8;
        }
        var w2 = Gte.Read(14);
        mem.WriteU32(c.V0, w2); NativeProjection.Store(14, c.V0, w2, false);
        c.V1 = 2;
        // T1 is the right bound (width plus CullEdgeX) and T0 the bottom bound (height). Both are
        // reloaded for each batch.
        c.T1 = 528482304u;
        c.T1 = mem.ReadU16(c.T1 + 152);
        c.T1 = c.T1 + (uint)CullPatch.CullEdgeX(mem);
        c.T0 = 528482304u;
        c.T0 = mem.ReadU16(c.T0 + 154);
        // V1 runs 2, 1, 0, testing the three stored XY words at A2.
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)((short)mem.ReadU16(c.A2));
            // A point sets bit T3 only when -CullEdgeX <= x < width+CullEdgeX and 0 <= y < height.
            // The V0 values computed in the other branches are not used.
            if ((int)c.V0 < (int)-CullPatch.CullEdgeX(mem))
            {
                c.V0 = ((int)c.V0 < (int)c.T1) ? 1u : 0u;
            }
            else
            {
                c.V0 = ((int)c.V0 < (int)c.T1) ? 1u : 0u;
                if (c.V0 != 0)
                {
                    c.V0 = (uint)((short)mem.ReadU16(c.A2 + 2));
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                    }
                    else
                    {
                        c.V0 = ((int)c.V0 < (int)c.T0) ? 1u : 0u;
                        if (c.V0 != 0)
                        {
                            c.T4 = c.T4 | c.T3;
                        }
                    }
                }
            }
            // T3 keeps shifting across all batches, so point n (0 to 8) owns bit n, and nine
            // passing points give 511.
            c.T3 = (uint)(c.T3 << 1);
            c.A2 = (uint)(c.A2 + 4);
            c.V0 = c.V1;
            if (c.V0 == 0) break;
            c.V1 = (uint)(c.V1 - 1);
        }
        c.V1 = (uint)(c.V1 - 1);
        c.V0 = c.T2;
        if (c.V0 == 0) break;
        c.T2 = (uint)(c.T2 - 1);
    }
    c.T2 = (uint)(c.T2 - 1);
    // Returns 0 when no point passed, 2 when the mask equals exactly 511, and 1 otherwise.
    if (c.T4 == 0)
    {
        c.V1 = (uint)511;
        c.V0 = 0;
    }
    else
    {
        c.V1 = (uint)511;
        if (c.T4 == c.V1)
        {
            c.V0 = 2;
        }
        else
        {
            c.V0 = 2;
            c.V0 = 1;
        }
    }
    c.SP = c.SP + (uint)0x18;
}

// --- REPLACES func_8009A61C (IDA VA 0x8009A61C) ---
public static void func_8009A61C(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    // Reserves 0x20 bytes, which is room for eight projected XY words, one per vertex.
    c.SP = c.SP - (uint)0x20;
    c.V1 = c.SP;
    // A2 counts batches 2, 1, 0, and V1 is the buffer write cursor.
    c.A2 = 2;
    while (true)
    {
        Interrupts.Poll(c, m);
        var v0 = mem.ReadU32(c.A0);
        Gte.Write(0, v0);
        var v1 = mem.ReadU32((uint)(c.A0 + 4));
        Gte.Write(1, v1);
        c.A0 = (uint)(c.A0 + 8);
        var a0 = mem.ReadU32(c.A0);
        Gte.Write(2, a0);
        var a1 = mem.ReadU32((uint)(c.A0 + 4));
        Gte.Write(3, a1);
        if (c.A2 != 0)
        {
            c.A0 = (uint)(c.A0 + 8);
            var t0 = mem.ReadU32(c.A0);
            Gte.Write(4, t0);
            var t1 = mem.ReadU32((uint)(c.A0 + 4));
            Gte.Write(5, t1);
            c.A0 = (uint)(c.A0 + 8);
        }
        else
        {
            c.A0 = (uint)(c.A0 + 8);
            // The last batch projects records 6 and 7 plus a vector read from a fixed address.
            // That third result is never stored, so only eight points reach the buffer.
            c.T0 = 2148466688u;
            c.T0 = (uint)(c.T0 - 9788);
            var t0 = mem.ReadU32(c.T0);
            Gte.Write(4, t0);
            var t1 = mem.ReadU32((uint)(c.T0 + 4));
            Gte.Write(5, t1);
        }
        NativeProjection.Rtpt(12, false);
        var w0 = Gte.Read(12);
        mem.WriteU32(c.V1, w0); NativeProjection.Store(12, c.V1, w0, false);
        c.V1 = (uint)(c.V1 + 4);
        var w1 = Gte.Read(13);
        mem.WriteU32(c.V1, w1); NativeProjection.Store(13, c.V1, w1, false);
        if (c.A2 != 0)
        {
            c.V1 = (uint)(c.V1 + 4);
            var w2 = Gte.Read(14);
            mem.WriteU32(c.V1, w2); NativeProjection.Store(14, c.V1, w2, false);
            c.V1 = (uint)(c.V1 + 4);
            c.V0 = c.A2;
        }
        else
        {
            // The cursor still advances past the slot after the second point, but no further point
            // is written.
            c.V1 = (uint)(c.V1 + 4);
            var lzc = Gte.Read(19);
            mem.WriteU32(c.A1, lzc);
            c.V0 = c.A2;
        }
        if (c.V0 == 0) break;
        c.A2 = (uint)(c.A2 - 1);
    }
    c.A2 = (uint)(c.A2 - 1);
    // From here A2 is the running total of all four edge counts.
    c.A2 = 0;
    c.A1 = c.A2;
    c.V1 = c.SP;
    c.A0 = 8;
    // Each count loop sums all eight points. On the eighth pass the break comes before the add,
    // and the add after the loop covers that point.
    while (true)
    {
        Interrupts.Poll(c, m);
        c.V0 = (uint)((short)mem.ReadU16(c.V1));
        c.V1 = (uint)(c.V1 + 4);
        c.A0 = (uint)(c.A0 - 1);
        // Counts points with x >= -CullEdgeX.
        c.V0 = ((int)c.V0 >= (int)-CullPatch.CullEdgeX(mem)) ? 1u : 0u;
        if (c.A0 == 0) break;
        c.A1 = c.A1 + c.V0;
    }
    c.A1 = c.A1 + c.V0;
    c.V0 = 0;
    // A zero count means all eight points fail this edge test, so the result is 0 and the later
    // tests are skipped.
    if (c.A1 == 0)
    {
        c.A2 = c.A2 + c.A1;
    }
    else
    {
        c.A2 = c.A2 + c.A1;
        c.A1 = 0;
        c.V1 = c.SP;
        c.A0 = 8;
        c.A3 = 528482304u;
        c.A3 = mem.ReadU16(c.A3 + 152);
        c.A3 = c.A3 + (uint)CullPatch.CullEdgeX(mem);
        while (true)
        {
            Interrupts.Poll(c, m);
            c.V0 = (uint)((short)mem.ReadU16(c.V1));
            c.V1 = (uint)(c.V1 + 4);
            c.A0 = (uint)(c.A0 - 1);
            // Counts points with x < width+CullEdgeX.
            c.V0 = ((int)c.V0 < (int)c.A3) ? 1u : 0u;
            if (c.A0 == 0) break;
            c.A1 = c.A1 + c.V0;
        }
        c.A1 = c.A1 + c.V0;
        c.V0 = 0;
        if (c.A1 == 0)
        {
            c.A2 = c.A2 + c.A1;
        }
        else
        {
            c.A2 = c.A2 + c.A1;
            c.A1 = 0;
            c.V1 = c.SP + 2;
            c.A0 = 8;
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = (uint)((short)mem.ReadU16(c.V1));
                c.V1 = (uint)(c.V1 + 4);
                c.A0 = (uint)(c.A0 - 1);
                // Inverting the sign-extended y and shifting down the sign bit gives 1 for y >= 0.
                // Example: y = 5 gives 1, y = -1 gives 0.
                c.V0 = ~((uint)(0 | c.V0));
                c.V0 = c.V0 >> 31;
                if (c.A0 == 0) break;
                c.A1 = c.A1 + c.V0;
            }
            c.A1 = c.A1 + c.V0;
            c.V0 = 0;
            if (c.A1 == 0)
            {
                c.A2 = c.A2 + c.A1;
            }
            else
            {
                c.A2 = c.A2 + c.A1;
                c.A1 = 0;
                c.V1 = c.SP + 2;
                c.A0 = 8;
                c.A3 = 528482304u;
                c.A3 = mem.ReadU16(c.A3 + 154);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)((short)mem.ReadU16(c.V1));
                    c.V1 = (uint)(c.V1 + 4);
                    c.A0 = (uint)(c.A0 - 1);
                    // Counts points with y <= height. Unlike func_8009A4C8, a y equal to the
                    // height passes here.
                    c.V0 = ((int)c.A3 < (int)c.V0) ? 1u : 0u;
                    c.V0 = c.V0 ^ 1;
                    if (c.A0 == 0) break;
                    c.A1 = c.A1 + c.V0;
                }
                c.A1 = c.A1 + c.V0;
                c.V0 = 0;
                if (c.A1 == 0)
                {
                    c.A2 = c.A2 + c.A1;
                }
                else
                {
                    c.A2 = c.A2 + c.A1;
                    c.V1 = (uint)32;
                    // 32 is four tests times eight points, so 2 means every point passed every
                    // test. Otherwise each edge had at least one passing point and the result is
                    // 1.
                    if (c.A2 == c.V1)
                    {
                        c.V0 = 2;
                    }
                    else
                    {
                        c.V0 = 2;
                        c.V0 = 1;
                    }
                }
            }
        }
    }
    c.SP = c.SP + (uint)0x20;
}
}}
