/*
 * Walks a stream of 4-byte headers and builds 88-byte records from vertex indices, then sets up
 * and steps motion data stored in those records. The walker reads each header's type and count,
 * takes the count off the running total in S2, and sends control to a handler picked from a table
 * at T7. The three- and four-index handlers copy 8-byte vertex entries from the table at S1 into
 * records at T0. They centre each record's vertices, then hand back to the walker until S2 reaches
 * zero. The last exit pops a 32-byte frame that must already be on SP and returns T6. A setup
 * routine then fills each record's position and velocity words, and a per-call stepper advances
 * angles and adds velocities to positions.
 */
namespace Recompiled;
public static partial class MediEvil_game {
    /// <summary>
    /// Each header is a halfword type at S0 and a halfword count at S0+2, and S0 moves past the
    /// header before any branch. Types 16 and above only subtract the count and go to
    /// func_80058B94. Lower types read a 32-bit target from the table at T7. For example, type 3
    /// with count 5 gives S2 -= 5 and a target taken from the word at T7+12.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058730(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory p = (ZalriVel.Runtime.Memory.PSMemory)m;
        while (true) {
            c.T1 = p.ReadU16(c.S0 + 2);
            c.V1 = p.ReadU16(c.S0);
            c.S0 = c.S0 + 4;
            // The compare is unsigned, so only types 0 to 15 ever index the 16-entry table.
            c.V0 = (uint)(c.V1 < 16 ? 1 : 0);
            if (c.V0 == 0) {
                c.S2 = c.S2 - c.T1;
                func_80058B94(c, m);
                return;
            }
            c.S2 = c.S2 - c.T1;
            do {
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.T7;
                c.V0 = p.ReadU32(c.V0);
            } while (c.V0 == 0x80058748);
            // A table entry equal to this method's own address means no handler: the loop reads
            // the next header straight away without a call.
            if (c.V0 != 0x80058730) {
                break;
            }
        }
        // V1 still holds the type and T1 the count, and the handlers read both.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
    }
    /// <summary>
    /// Writes T1 records, each made from three halfword indices in the body at S0. Each index,
    /// times 8 plus S1, selects an entry whose word at +0 gives two 16-bit coordinates and whose
    /// halfword at +4 gives the third. In the 88-byte record at T0, vertex i sits at T0+8i (a word,
    /// then a halfword at +4). The centre is stored at +32, +34 and +36, and the vertices are then
    /// rewritten relative to it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058760(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory p = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = c.T1;
        // With a zero count nothing is written, S0 stays where it is, and T1 is left at
        // 0xFFFFFFFF.
        if (c.V0 == 0) {
            c.T1 = c.T1 - 1;
        }
        else {
            c.T1 = c.T1 - 1;
            // T4 points at a per-type halfword in the table at T5. That value times 4 is how far
            // S0 moves per record, so a body may be longer than the three indices read.
            c.V0 = c.V1 << 1;
            c.T4 = c.V0 + c.T5;
            // A3 runs 20 bytes ahead of T0, so A3-16 up to A3 reach the vertex fields and A3+12 to
            // A3+16 reach the centre.
            c.A3 = c.T0 + 20;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = p.ReadU16(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.T0, c.V0);
                c.V0 = p.ReadU16(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3 - 16, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.S0 + 2);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.A3 - 12, c.V0);
                c.V0 = p.ReadU16(c.S0 + 2);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3 - 8, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.S0 + 4);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.A3 - 4, c.V0);
                c.V0 = p.ReadU16(c.S0 + 4);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3, (ushort)(c.V0));
                // Sums the three sign-extended first coordinates. Three 16-bit values cannot
                // overflow 32 bits.
                c.A0 = (uint)(short)p.ReadU16(c.T0);
                c.V0 = (uint)(short)p.ReadU16(c.A3 - 12);
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 4);
                c.A0 = c.A0 + c.V0;
                c.A0 = c.A0 + c.V1;
                {
                    // Each centre coordinate is the high word of the signed 64-bit product of the
                    // sum and T3.
                    long r = (long)(int)c.A0 * (long)(int)c.T3;
                    c.LO = (uint)r; c.HI = (uint)(r >> 32);
                }
                c.A1 = (uint)(short)p.ReadU16(c.A3 - 2);
                c.V0 = (uint)(short)p.ReadU16(c.A3 - 18);
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 10);
                c.T2 = c.HI;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A1;
                {
                    long r = (long)(int)c.V0 * (long)(int)c.T3;
                    c.LO = (uint)r; c.HI = (uint)(r >> 32);
                }
                c.A2 = (uint)(short)p.ReadU16(c.A3);
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 16);
                c.A1 = (uint)(short)p.ReadU16(c.A3 - 8);
                c.T9 = c.HI;
                c.V1 = c.V1 + c.A1;
                c.V1 = c.V1 + c.A2;
                {
                    long r = (long)(int)c.V1 * (long)(int)c.T3;
                    c.LO = (uint)r; c.HI = (uint)(r >> 32);
                }
                // Subtracting the sign word (-1 for a negative sum) adds one to a result whose sum
                // was negative, so a high word of -4 is stored as -3.
                c.A0 = (uint)((int)c.A0 >> 31);
                c.A2 = c.T1;
                c.T1 = c.T1 - 1;
                c.V0 = (uint)((int)c.V0 >> 31);
                c.A0 = c.T2 - c.A0;
                p.WriteU16(c.A3 + 12, (ushort)(c.A0));
                c.V0 = c.T9 - c.V0;
                c.V1 = (uint)((int)c.V1 >> 31);
                p.WriteU16(c.A3 + 14, (ushort)(c.V0));
                c.A1 = c.HI;
                c.V1 = c.A1 - c.V1;
                p.WriteU16(c.A3 + 16, (ushort)(c.V1));
                // Each of the nine vertex halfwords has the matching centre component subtracted,
                // with 16-bit wraparound, so the record ends up holding offsets from the centre.
                c.V0 = p.ReadU16(c.T0);
                c.V1 = c.A0;
                c.V0 = c.V0 - c.V1;
                p.WriteU16(c.T0, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 18);
                c.V1 = p.ReadU16(c.A3 + 14);
                // T0 moves on by the 88-byte record stride here, in the middle of the sequence.
                // The later writes still go through A3, which points at the current record.
                c.T0 = c.T0 + 88;
                c.V0 = c.V0 - c.V1;
                p.WriteU16(c.A3 - 18, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 16);
                c.V1 = p.ReadU16(c.A3 + 16);
                c.A0 = p.ReadU16(c.A3 + 12);
                c.A1 = p.ReadU16(c.A3 + 14);
                c.V0 = c.V0 - c.V1;
                p.WriteU16(c.A3 - 16, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 12);
                c.V1 = p.ReadU16(c.A3 - 10);
                c.V0 = c.V0 - c.A0;
                p.WriteU16(c.A3 - 12, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 8);
                c.A0 = p.ReadU16(c.A3 + 16);
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 10, (ushort)(c.V1));
                c.V1 = p.ReadU16(c.A3 - 4);
                c.A1 = p.ReadU16(c.A3 + 12);
                c.V0 = c.V0 - c.A0;
                p.WriteU16(c.A3 - 8, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 2);
                c.A0 = p.ReadU16(c.A3 + 14);
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 4, (ushort)(c.V1));
                c.V1 = p.ReadU16(c.A3);
                c.A1 = p.ReadU16(c.A3 + 16);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 2, (ushort)(c.V0));
                p.WriteU16(c.A3, (ushort)(c.V1));
                // The stride is read before the exit test, and the last record's advance is
                // applied after the loop.
                c.V0 = p.ReadU16(c.T4);
                c.A3 = c.A3 + 88;
                c.V0 = c.V0 << 2;
                // A2 holds the count before the decrement. A count of 2 runs with A2 = 1 and then
                // A2 = 0, which gives exactly two records.
                if (c.A2 == 0) {
                    break;
                }
                c.S0 = c.S0 + c.V0;
            }
            c.S0 = c.S0 + c.V0;
        }
        // While S2 is nonzero, headers remain and the walker resumes. Otherwise RA, S2, S1 and S0
        // are restored from SP+28 down to SP+16, the 32-byte frame is popped, and T6 is returned
        // in V0.
        if (c.S2 != 0) {
            func_80058730(c, m);
            return;
        }
        c.RA = p.ReadU32(c.SP + 28);
        c.S2 = p.ReadU32(c.SP + 24);
        c.S1 = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.V0 = c.T6;
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Same record building as func_80058760, but with four indices at S0 to S0+6 and vertex i at
    /// T0+8i for i from 0 to 3. Each centre component is the four-way sum shifted right by 2 and
    /// stored at +32, +34 and +36, and the vertices are then made relative to it. The stride, count
    /// handling and exit match the three-index handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058950(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory p = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = c.T1;
        if (c.V0 == 0) {
            c.T1 = c.T1 - 1;
        }
        else {
            c.T1 = c.T1 - 1;
            c.V0 = c.V1 << 1;
            c.T2 = c.V0 + c.T5;
            // A3 runs 28 bytes ahead of T0, so A3-28 up to A3 cover the four vertices and A3+4 to
            // A3+8 the centre.
            c.A3 = c.T0 + 28;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.V0 = p.ReadU16(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.T0, c.V0);
                c.V0 = p.ReadU16(c.S0);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3 - 24, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.S0 + 2);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.A3 - 20, c.V0);
                c.V0 = p.ReadU16(c.S0 + 2);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3 - 16, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.S0 + 4);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.A3 - 12, c.V0);
                c.V0 = p.ReadU16(c.S0 + 4);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3 - 8, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.S0 + 6);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU32(c.V0);
                p.WriteU32(c.A3 - 4, c.V0);
                c.V0 = p.ReadU16(c.S0 + 6);
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 20);
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S1;
                c.V0 = p.ReadU16(c.V0 + 4);
                p.WriteU16(c.A3, (ushort)(c.V0));
                // The arithmetic shift by 2 gives the floor of the mean. For example, 10+20+30+41
                // = 101 becomes 25, and a sum of -5 becomes -2.
                c.V0 = (uint)(short)p.ReadU16(c.T0);
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 12);
                c.A0 = (uint)(short)p.ReadU16(c.A3 - 4);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 26);
                c.A0 = (uint)(short)p.ReadU16(c.A3 - 18);
                c.V0 = (uint)((int)c.V0 >> 2);
                p.WriteU16(c.A3 + 4, (ushort)(c.V0));
                c.V0 = (uint)(short)p.ReadU16(c.A3 - 10);
                c.V1 = c.V1 + c.A0;
                c.A0 = (uint)(short)p.ReadU16(c.A3 - 2);
                c.V1 = c.V1 + c.V0;
                c.V1 = c.V1 + c.A0;
                c.V1 = (uint)((int)c.V1 >> 2);
                p.WriteU16(c.A3 + 6, (ushort)(c.V1));
                c.V0 = (uint)(short)p.ReadU16(c.A3 - 24);
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 16);
                c.A2 = c.T1;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)p.ReadU16(c.A3 - 8);
                c.A0 = (uint)(short)p.ReadU16(c.A3);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 + c.A0;
                c.V0 = (uint)((int)c.V0 >> 2);
                p.WriteU16(c.A3 + 8, (ushort)(c.V0));
                // Each of the twelve vertex halfwords has the matching centre component
                // subtracted.
                c.V0 = p.ReadU16(c.T0);
                c.V1 = p.ReadU16(c.A3 + 4);
                c.T1 = c.T1 - 1;
                c.V0 = c.V0 - c.V1;
                p.WriteU16(c.T0, (ushort)(c.V0));
                // T0 moves to the next record early here, and the remaining writes use A3.
                c.T0 = c.T0 + 88;
                c.V0 = p.ReadU16(c.A3 - 26);
                c.V1 = p.ReadU16(c.A3 + 6);
                c.A0 = p.ReadU16(c.A3 + 8);
                c.A1 = p.ReadU16(c.A3 + 4);
                c.V0 = c.V0 - c.V1;
                p.WriteU16(c.A3 - 26, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 24);
                c.V1 = p.ReadU16(c.A3 - 20);
                c.V0 = c.V0 - c.A0;
                p.WriteU16(c.A3 - 24, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 18);
                c.A0 = p.ReadU16(c.A3 + 6);
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 20, (ushort)(c.V1));
                c.V1 = p.ReadU16(c.A3 - 16);
                c.A1 = p.ReadU16(c.A3 + 8);
                c.V0 = c.V0 - c.A0;
                p.WriteU16(c.A3 - 18, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 12);
                c.A0 = p.ReadU16(c.A3 + 4);
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 16, (ushort)(c.V1));
                c.V1 = p.ReadU16(c.A3 - 10);
                c.A1 = p.ReadU16(c.A3 + 6);
                c.V0 = c.V0 - c.A0;
                p.WriteU16(c.A3 - 12, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.A3 - 8);
                c.A0 = p.ReadU16(c.A3 + 8);
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 10, (ushort)(c.V1));
                c.V1 = p.ReadU16(c.A3 - 4);
                c.A1 = p.ReadU16(c.A3 + 4);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 8, (ushort)(c.V0));
                p.WriteU16(c.A3 - 4, (ushort)(c.V1));
                c.V0 = p.ReadU16(c.A3 - 2);
                c.A0 = p.ReadU16(c.A3 + 6);
                c.V1 = p.ReadU16(c.A3);
                c.A1 = p.ReadU16(c.A3 + 8);
                c.V0 = c.V0 - c.A0;
                c.V1 = c.V1 - c.A1;
                p.WriteU16(c.A3 - 2, (ushort)(c.V0));
                p.WriteU16(c.A3, (ushort)(c.V1));
                c.V0 = p.ReadU16(c.T2);
                c.A3 = c.A3 + 88;
                c.V0 = c.V0 << 2;
                if (c.A2 == 0) {
                    break;
                }
                c.S0 = c.S0 + c.V0;
            }
            c.S0 = c.S0 + c.V0;
        }
        // Resumes the walker while S2 is nonzero. Otherwise it pops the 32-byte frame and returns
        // T6.
        if (c.S2 != 0) {
            func_80058730(c, m);
            return;
        }
        c.RA = p.ReadU32(c.SP + 28);
        c.S2 = p.ReadU32(c.SP + 24);
        c.S1 = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.V0 = c.T6;
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Exit that the walker uses for types 16 and above. It resumes walking while S2 is nonzero, or
    /// it pops the 32-byte frame and returns T6 in V0, like the handlers' exits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058B94(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory p = (ZalriVel.Runtime.Memory.PSMemory)m;
        if (c.S2 != 0) {
            func_80058730(c, m);
            return;
        }
        c.RA = p.ReadU32(c.SP + 28);
        c.S2 = p.ReadU32(c.SP + 24);
        c.S1 = p.ReadU32(c.SP + 20);
        c.S0 = p.ReadU32(c.SP + 16);
        c.V0 = c.T6;
        c.SP = c.SP + 32;
    }
    /// <summary>
    /// Prepares the object at A0 for func_80058D3C, inside a 64-byte frame that saves S0 to S5 and
    /// RA. A1 becomes the step counter at +16, A2 is the shift applied to velocities, and A3
    /// optionally points at three halfword angle increments. For each 88-byte record in the array
    /// at +40, it stores position words at +56, +60 and +64 and velocity words at +72, +76 and +80.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058BB8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory p = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.SP = c.SP - 64;
        p.WriteU32(c.SP + 48, c.S4);
        c.S4 = c.A0;
        p.WriteU32(c.SP + 56, c.RA);
        p.WriteU32(c.SP + 52, c.S5);
        p.WriteU32(c.SP + 44, c.S3);
        p.WriteU32(c.SP + 40, c.S2);
        p.WriteU32(c.SP + 36, c.S1);
        p.WriteU32(c.SP + 32, c.S0);
        c.V1 = p.ReadU32(c.S4 + 8);
        c.V0 = p.ReadU16(c.V1 + 10);
        c.S5 = c.A2;
        // Sets bit 0x40 in the halfword at +10 of the structure pointed to by word +8, and keeps
        // its other bits.
        c.V0 = c.V0 | 0x40;
        p.WriteU16(c.V1 + 10, (ushort)(c.V0));
        p.WriteU32(c.S4 + 16, c.A1);
        // One word write clears the angles at +20 and +22. The angle at +24 is cleared in both
        // branches below.
        p.WriteU32(c.S4 + 20, 0);
        // With A3 zero, the increments at +28, +30 and +32 default to 20, 30 and 25. Otherwise six
        // bytes are copied from A3.
        if (c.A3 == 0) {
            p.WriteU16(c.S4 + 24, (ushort)(0));
            c.V0 = 0x14;
            p.WriteU16(c.S4 + 28, (ushort)(c.V0));
            c.V0 = 0x1E;
            p.WriteU16(c.S4 + 30, (ushort)(c.V0));
            c.V0 = 0x19;
            p.WriteU16(c.S4 + 32, (ushort)(c.V0));
        }
        else {
            p.WriteU16(c.S4 + 24, (ushort)(0));
            c.V0 = p.ReadU32(c.A3);
            p.WriteU32(c.S4 + 28, c.V0);
            c.V0 = p.ReadU16(c.A3 + 4);
            p.WriteU16(c.S4 + 32, (ushort)(c.V0));
        }
        // S1 is the record count, S3 is the record array, and S2 is a parameter block reached
        // through word +8 and then its word +12.
        c.S1 = p.ReadU32(c.S4 + 12);
        c.V0 = p.ReadU32(c.S4 + 8);
        c.S3 = p.ReadU32(c.S4 + 40);
        c.S2 = p.ReadU32(c.V0 + 12);
        c.T4 = p.ReadU32(c.S2);
        c.T5 = p.ReadU32(c.S2 + 4);
        // Five words from S2 up to S2+16 go to Gte.WriteControl indices 0 to 4, once before the
        // loop and not per record. T6 ends up holding the word at S2+16.
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80058C50);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80058C54);
        c.T4 = p.ReadU32(c.S2 + 8);
        c.T5 = p.ReadU32(c.S2 + 12);
        c.T6 = p.ReadU32(c.S2 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x80058C64);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x80058C68);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x80058C6C);
        c.V0 = c.S1;
        if (c.V0 == 0) {
            c.S1 = c.S1 - 1;
        }
        else {
            c.S1 = c.S1 - 1;
            c.S0 = c.S3 + 80;
            while (true) {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // func_800A4E0C is passed the record's +32 centre address and a three-word scratch
                // area at SP+16, which is read back afterwards.
                c.A0 = c.S3 + 32;
                c.A1 = c.SP + 16;
                c.RA = 0x80058C8C;
                func_800A4E0C(c, m);
                // S0 starts at record +80, so S0-24, S0-20 and S0-16 are +56, +60 and +64. Each
                // gets a parameter word plus a scratch word, shifted left 16; for example, 3+2
                // gives 0x50000.
                c.V0 = p.ReadU32(c.S2 + 20);
                c.V1 = p.ReadU32(c.SP + 16);
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                p.WriteU32(c.S0 - 24, c.V0);
                c.V0 = p.ReadU32(c.S2 + 24);
                c.V1 = p.ReadU32(c.SP + 20);
                c.A0 = c.SP + 16;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                p.WriteU32(c.S0 - 20, c.V0);
                c.V0 = p.ReadU32(c.S2 + 28);
                c.V1 = p.ReadU32(c.SP + 24);
                c.A1 = c.A0;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 16;
                p.WriteU32(c.S0 - 16, c.V0);
                // The scratch area is passed as both A0 and A1.
                c.RA = 0x80058CD8;
                func_800A4B9C(c, m);
                c.V0 = p.ReadU32(c.SP + 16);
                c.S3 = c.S3 + 88;
                // Only the low 5 bits of A2 count. With a shift of 4, a value of 3 is stored as
                // 48.
                c.V0 = c.V0 << (int)(c.S5 & 31);
                p.WriteU32(c.S0 - 8, c.V0);
                c.V0 = p.ReadU32(c.SP + 20);
                c.V1 = c.S1;
                c.V0 = c.V0 << (int)(c.S5 & 31);
                p.WriteU32(c.S0 - 4, c.V0);
                c.V0 = p.ReadU32(c.SP + 24);
                c.S1 = c.S1 - 1;
                c.V0 = c.V0 << (int)(c.S5 & 31);
                p.WriteU32(c.S0, c.V0);
                // The same pre-decrement test as the handlers gives exactly S1 records, and a zero
                // count skips the loop.
                if (c.V1 == 0) {
                    break;
                }
                c.S0 = c.S0 + 88;
            }
            c.S0 = c.S0 + 88;
        }
        // Word +36 is set to 1 after every record has been initialised.
        c.V0 = 1;
        p.WriteU32(c.S4 + 36, c.V0);
        c.RA = p.ReadU32(c.SP + 56);
        c.S5 = p.ReadU32(c.SP + 52);
        c.S4 = p.ReadU32(c.SP + 48);
        c.S3 = p.ReadU32(c.SP + 44);
        c.S2 = p.ReadU32(c.SP + 40);
        c.S1 = p.ReadU32(c.SP + 36);
        c.S0 = p.ReadU32(c.SP + 32);
        c.SP = c.SP + 64;
    }
    /// <summary>
    /// Advances the object at A0 by one step and returns a flag in V0. When the global word at
    /// 0x800F0000-4496 is nonzero, it returns 1 and leaves the object unchanged. Otherwise, a
    /// positive counter at +16 is decremented, the three angles are advanced, and every record's
    /// velocities are added to its positions.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80058D3C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
        ZalriVel.Runtime.Memory.PSMemory p = (ZalriVel.Runtime.Memory.PSMemory)m;
        c.V0 = 0x800F0000;
        c.V0 = p.ReadU32(c.V0 - 4496);
        if (c.V0 != 0) {
            c.T1 = c.A0;
        }
        else {
            c.T1 = c.A0;
            c.V0 = p.ReadU32(c.T1 + 16);
            // The test is signed, so a zero or negative counter skips all updating.
            if ((int)c.V0 > 0) {
                c.T0 = p.ReadU32(c.T1 + 12);
                c.V0 = c.V0 - 1;
                p.WriteU32(c.T1 + 16, c.V0);
                c.V0 = p.ReadU16(c.T1 + 20);
                c.V1 = p.ReadU16(c.T1 + 28);
                c.A0 = p.ReadU16(c.T1 + 30);
                c.A1 = c.T0;
                c.T0 = c.T0 - 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = p.ReadU16(c.T1 + 22);
                // The angles wrap to 12 bits: 4090 plus an increment of 20 gives 4110, which is
                // stored as 14.
                c.V0 = c.V0 & 0xFFF;
                p.WriteU16(c.T1 + 20, (ushort)(c.V0));
                c.V0 = p.ReadU16(c.T1 + 24);
                c.V1 = c.V1 + c.A0;
                c.A0 = p.ReadU16(c.T1 + 32);
                c.V1 = c.V1 & 0xFFF;
                p.WriteU16(c.T1 + 22, (ushort)(c.V1));
                // V1 is the record array at +40, the same array func_80058BB8 filled.
                c.V1 = p.ReadU32(c.T1 + 40);
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 & 0xFFF;
                if (c.A1 == 0) {
                    p.WriteU16(c.T1 + 24, (ushort)(c.V0));
                }
                else {
                    p.WriteU16(c.T1 + 24, (ushort)(c.V0));
                    c.V0 = 0x800F0000;
                    c.T2 = c.V0 - 5844;
                    // A3 is record +64, so A3-8 is +56 and A3+8 is +72. Positions +56, +60 and +64
                    // gain velocities +72, +76 and +80.
                    c.A3 = c.V1 + 64;
                    while (true) {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        c.A2 = c.T0;
                        c.T0 = c.T0 - 1;
                        // Velocity +76 first gains the word at offset 12 of the structure pointed
                        // to by T2+4. Its updated value is then added to +60, while the other two
                        // velocities stay fixed.
                        c.A1 = p.ReadU32(c.T2 + 4);
                        c.A0 = p.ReadU32(c.A3 + 12);
                        c.V0 = p.ReadU32(c.A3 - 8);
                        c.V1 = p.ReadU32(c.A3 + 8);
                        c.A1 = p.ReadU32(c.A1 + 12);
                        c.V0 = c.V0 + c.V1;
                        p.WriteU32(c.A3 - 8, c.V0);
                        c.V0 = p.ReadU32(c.A3);
                        c.V1 = p.ReadU32(c.A3 + 16);
                        c.A0 = c.A0 + c.A1;
                        p.WriteU32(c.A3 + 12, c.A0);
                        c.A0 = p.ReadU32(c.A3 - 4);
                        c.A1 = p.ReadU32(c.A3 + 12);
                        c.V0 = c.V0 + c.V1;
                        p.WriteU32(c.A3, c.V0);
                        c.A0 = c.A0 + c.A1;
                        p.WriteU32(c.A3 - 4, c.A0);
                        // A2 holds the count before the decrement, so exactly as many records as
                        // the count at +12 are updated.
                        if (c.A2 == 0) {
                            break;
                        }
                        c.A3 = c.A3 + 88;
                    }
                    c.A3 = c.A3 + 88;
                }
                // Reloads the counter, now decremented, for the return flag.
                c.V0 = p.ReadU32(c.T1 + 16);
            }
            // The compare is unsigned. A counter of 1 steps to 0 and returns 0, a positive counter
            // returns 1, and a negative counter (skipped above) also returns 1.
            c.V0 = (uint)(0 < c.V0 ? 1 : 0);
            return;
        }
        c.V0 = 1;
    }
}
