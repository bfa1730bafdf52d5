using System;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class MediEvil_td {
        /// <summary>
        /// Handles one quad. The four 16-bit fields at S1 are vertex indices, and index i addresses
        /// an 8-byte vertex at S3 + i*8 whose two words fill one GTE input vector. Record vertices
        /// 0, 1 and 3 go through RTPT and vertex 2 through RTPS, so the screen FIFO ends as
        /// vertices 1, 3, 2. Vertex 0's screen XY is stored before RTPS pushes it out of the FIFO;
        /// the tail routines store the other three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010FB8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A1 = (uint)((uint)(mem.ReadU16(((uint)(c.S1) + 0x0))));
            c.T2 = (uint)((uint)(mem.ReadU16(((uint)(c.S1) + 0x2))));
            c.T1 = (uint)((uint)(mem.ReadU16(((uint)(c.S1) + 0x4))));
            c.T0 = (uint)((uint)(mem.ReadU16(((uint)(c.S1) + 0x6))));
            // Index times 8 gives the vertex byte offset: index 5 addresses S3 + 40.
            c.A0 = (uint)c.A1 << 3;
            c.A0 = (uint)((uint)(c.S3) + (uint)(c.A0));
            c.V1 = (uint)c.T2 << 3;
            c.V1 = (uint)((uint)(c.S3) + (uint)(c.V1));
            c.V0 = (uint)c.T0 << 3;
            c.V0 = (uint)((uint)(c.S3) + (uint)(c.V0));
            { uint __temp = mem.ReadU32(((uint)(c.A0) + 0x0)); ZalriVel.Runtime.Gte.Write(0, __temp); }
            { uint __temp = mem.ReadU32(((uint)(c.A0) + 0x4)); ZalriVel.Runtime.Gte.Write(1, __temp); }
            { uint __temp = mem.ReadU32(((uint)(c.V1) + 0x0)); ZalriVel.Runtime.Gte.Write(2, __temp); }
            { uint __temp = mem.ReadU32(((uint)(c.V1) + 0x4)); ZalriVel.Runtime.Gte.Write(3, __temp); }
            { uint __temp = mem.ReadU32(((uint)(c.V0) + 0x0)); ZalriVel.Runtime.Gte.Write(4, __temp); }
            { uint __temp = mem.ReadU32(((uint)(c.V0) + 0x4)); ZalriVel.Runtime.Gte.Write(5, __temp); }
            // After RTPT, SXY0..2 (data registers 12 to 14) hold the screen XY of record vertices
            // 0, 1 and 3.
            ZalriVel.Runtime.Gte.Rtpt(12, false);
            // S1 advances by the 16-bit count at the pointer in SP+0x70, measured in words: a
            // count of 2 moves S1 8 bytes, past the four indices.
            c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x70)));
            c.V0 = (uint)((uint)(mem.ReadU16(((uint)(c.T8) + 0x0))));
            c.V0 = (uint)((uint)(c.V0) << (2 & 0x1F));
            c.S1 = (uint)((uint)(c.S1) + (uint)(c.V0));
            // NCLIP puts the signed cross product of the three projected points in MAC0 (data
            // register 24); its sign gives their winding.
            ZalriVel.Runtime.Gte.Nclip();
            // Vertex 2 is loaded into VXY0/VZ0 only now, after RTPT has consumed that slot, ready
            // for RTPS.
            c.V0 = (uint)c.T1 << 3;
            c.V0 = (uint)((uint)(c.S3) + (uint)(c.V0));
            { uint __temp = mem.ReadU32(((uint)(c.V0) + 0x0)); ZalriVel.Runtime.Gte.Write(0, __temp); }
            { uint __temp = mem.ReadU32(((uint)(c.V0) + 0x4)); ZalriVel.Runtime.Gte.Write(1, __temp); }
            // MAC0 is stored through the pointer kept at SP+0x74.
            c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x74)));
            {uint result_ = ZalriVel.Runtime.Gte.Read(24); mem.WriteU32((uint)(c.T9 + 0x0), result_);}
            // From here A1 is a global index: record index plus the running offset S4. The screen
            // table whose base is at T6+8 holds one word per global index.
            c.A1 = (uint)((uint)(c.A1) + (uint)(c.S4));
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0x8)));
            c.V0 = (uint)c.A1 << 2;
            c.V1 = (uint)((uint)(c.V1) + (uint)(c.V0));
            {uint result = ZalriVel.Runtime.Gte.Read(12); mem.WriteU32(((uint)(c.V1)) + (0), result);}
            // RTPS projects vertex 2 and shifts the screen FIFO, so SXY0..2 now hold vertices 1, 3
            // and 2 in that order.
            ZalriVel.Runtime.Gte.Rtps(12, false);
            // The gate reads the word at SP+0x3C after an NCLIP result has been stored through
            // SP+0x74. A positive value proceeds at once; otherwise a second NCLIP result is
            // stored and the word is read again.
            c.V0 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x3C)));
            if (unchecked((int)(c.V0)) > 0)
            {
                {long r_ = (long)((int)c.A1) * (long)((int)c.S6); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
            }
            else
            {
                {long r_ = (long)((int)c.A1) * (long)((int)c.S6); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                // This NCLIP works on the post-RTPS FIFO, which holds vertices 1, 3 and 2.
                ZalriVel.Runtime.Gte.Nclip();
                {uint result_ = ZalriVel.Runtime.Gte.Read(24); mem.WriteU32((uint)(c.T9 + 0x0), result_);}
                c.V0 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x3C)));
                // A zero or positive value at this re-read skips the quad, so only vertex 0's
                // screen XY has been written and no edge bits change. A negative value falls
                // through like the positive case.
                if (unchecked((int)(c.V0)) >= 0)
                {
                    // V0 carries S0 from before the decrement into the loop tail, which tests it.
                    c.V0 = c.S0;
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x800112F4);
                    return;
                }
                c.V0 = (uint)c.S0;
                {long r_ = (long)((int)c.A1) * (long)((int)c.S6); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
            }
            // All four indices become global. The marks below treat an ordered pair (i, j) as bit
            // i*S6 + j of the bitmap whose address is at T6+0xC.
            c.T2 = (uint)((uint)(c.T2) + (uint)(c.S4));
            c.T1 = (uint)((uint)(c.T1) + (uint)(c.S4));
            c.T0 = (uint)((uint)(c.T0) + (uint)(c.S4));
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            // S2 = A1*S6 is the row start for vertex 0. Each MULT is issued one edge ahead so that
            // its LO is ready for the following edge.
            c.S2 = (uint)(c.LO);
            c.A0 = (uint)((uint)(c.S2) + (uint)(c.T2));
            c.A2 = (uint)c.A0;
            // The byte offset is the arithmetic shift A0>>3, while the bit number is A0 minus 8
            // times the quotient rounded toward zero (A2 gets +7 when A0 is negative). For A0 =
            // 19: byte 2 and bit 3, so T7<<3 is XORed into that byte.
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A2 = (uint)((uint)(c.A0) + (uint)7);
            }
            {long r_ = (long)((int)c.T2) * (long)((int)c.S6); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
            c.V0 = (uint)(unchecked((int)(c.A2)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A3))));
            // XOR toggles the bit, so marking the same ordered pair twice restores the byte.
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A3), (byte)(c.V1));
            // Second edge: the row of vertex 1 (T5 = T2*S6) plus the column of vertex 2 (T1).
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.T5 = (uint)(c.LO);
            c.A0 = (uint)((uint)(c.T5) + (uint)(c.T1));
            c.A2 = (uint)c.A0;
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A2 = (uint)((uint)(c.A0) + (uint)7);
            }
            {long r_ = (long)((int)c.T1) * (long)((int)c.S6); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
            c.V0 = (uint)(unchecked((int)(c.A2)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A3))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A3), (byte)(c.V1));
            // Third edge: the row of vertex 2 plus the column of vertex 3.
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.T4 = (uint)(c.LO);
            c.A0 = (uint)((uint)(c.T4) + (uint)(c.T0));
            c.A2 = (uint)c.A0;
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A2 = (uint)((uint)(c.A0) + (uint)7);
            }
            {long r_ = (long)((int)c.T0) * (long)((int)c.S6); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
            c.V0 = (uint)(unchecked((int)(c.A2)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A3))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A3), (byte)(c.V1));
            // Fourth edge closes the loop with the row of vertex 3 and the column of vertex 0. The
            // next four marks repeat the same edges transposed (j*S6 + i), so each edge toggles
            // both matrix entries.
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.T3 = (uint)(c.LO);
            c.A0 = (uint)((uint)(c.T3) + (uint)(c.A1));
            c.A2 = (uint)c.A0;
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A2 = (uint)((uint)(c.A0) + (uint)7);
            }
            c.V0 = (uint)(unchecked((int)(c.A2)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            // Transposed edge 0–1: the row of vertex 1 (T5) plus the column of vertex 0.
            c.A0 = (uint)((uint)(c.T5) + (uint)(c.A1));
            c.A1 = (uint)c.A0;
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A3))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A3), (byte)(c.V1));
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A2 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A2 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A1 = (uint)((uint)(c.A0) + (uint)7);
            }
            c.V0 = (uint)(unchecked((int)(c.A1)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            // Transposed edge 1–2: the row of vertex 2 (T4) plus the column of vertex 1.
            c.A0 = (uint)((uint)(c.T4) + (uint)(c.T2));
            c.A1 = (uint)c.A0;
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A2))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A2), (byte)(c.V1));
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A2 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A2 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A1 = (uint)((uint)(c.A0) + (uint)7);
            }
            c.V0 = (uint)(unchecked((int)(c.A1)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            // Transposed edge 2–3: the row of vertex 3 (T3) plus the column of vertex 2.
            c.A0 = (uint)((uint)(c.T3) + (uint)(c.T1));
            c.A1 = (uint)c.A0;
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A2))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A2), (byte)(c.V1));
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
            }
            else
            {
                c.A3 = (uint)((uint)(c.V1) + (uint)(c.V0));
                c.A1 = (uint)((uint)(c.A0) + (uint)7);
            }
            c.V0 = (uint)(unchecked((int)(c.A1)) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            // Transposed edge 3–0: the row of vertex 0 plus the column of vertex 3. Its byte
            // address goes in A1, and the tail routine finishes its bit number.
            c.A0 = (uint)((uint)(c.S2) + (uint)(c.T0));
            c.A2 = (uint)c.A0;
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A3))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A3), (byte)(c.V1));
            c.V1 = (uint)(mem.ReadU32(((uint)(c.T6) + 0xC)));
            c.V0 = (uint)(unchecked((int)(c.A0)) >> 3);
            // A non-negative index continues at 0x80011264, which skips the +7 rounding step; a
            // negative index continues at 0x80011260, which applies it.
            if (unchecked((int)(c.A0)) >= 0)
            {
                c.A1 = (uint)((uint)(c.V1) + (uint)(c.V0));
                ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x80011264);
                return;
            }
            c.A1 = (uint)((uint)(c.V1) + (uint)(c.V0));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x80011260);
        }
        /// <summary>
        /// Finishes the last edge bit for a negative index (A2 = A0 + 7 for truncating division).
        /// It then stores screen XY for vertices 1, 3 and 2 from SXY0..2 into the table at T6+8,
        /// updates the depth maximum when a flag word is zero, and counts the quad loop down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011260_td(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A2 = (uint)((uint)(c.A0) + (uint)7);
            c.V0 = (uint)(unchecked((int)((uint)(c.A2))) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A1))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A1), (byte)(c.V1));
            // T2, T0 and T1 are already global indices, so each slot is base + index*4; storing
            // them in this order matches the FIFO order after RTPS.
            c.A1 = (uint)((uint)(c.T2) << 2);
            c.V1 = (uint)((uint)(c.T0) << 2);
            c.A0 = (uint)(mem.ReadU32(((uint)(c.T6) + 0x8)));
            c.V0 = (uint)((uint)(c.T1) << 2);
            c.A1 = (uint)((uint)(c.A0) + (uint)(c.A1));
            c.V1 = (uint)((uint)(c.A0) + (uint)(c.V1));
            c.A0 = (uint)((uint)(c.A0) + (uint)(c.V0));
            {uint result = ZalriVel.Runtime.Gte.Read(12); mem.WriteU32(((uint)(c.A1)) + (0), result);}
            {uint result = ZalriVel.Runtime.Gte.Read(13); mem.WriteU32(((uint)(c.V1)) + (0), result);}
            {uint result = ZalriVel.Runtime.Gte.Read(14); mem.WriteU32(((uint)(c.A0)) + (0), result);}
            // A nonzero word at +0x20 of the record pointed to by SP+0x40 skips depth tracking.
            c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x40)));
            c.V0 = (uint)(mem.ReadU32(((uint)(c.T8) + 0x20)));
            if (c.V0 != 0)
            {
                c.V0 = (uint)c.S0;
            }
            else
            {
                c.V0 = (uint)c.S0;
                // AVSZ4 averages the four screen Z values from the last four projections into OTZ
                // (data register 7), which is read back through SP+0x38.
                ZalriVel.Runtime.Gte.Avsz4();
                c.V0 = (uint)((uint)(c.SP) + 0x38);
                {uint result_ = ZalriVel.Runtime.Gte.Read(7); mem.WriteU32((uint)(c.V0 + 0x0), result_);}
                c.V1 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x38)));
                // S7 keeps the signed maximum of OTZ. With S7 = 900, an OTZ of 1200 makes S7 1200,
                // while an OTZ of 700 leaves it at 900.
                c.V0 = (uint)(((unchecked((int)(c.V1)) < unchecked((int)(c.S7)))) ? 1u : 0u);
                if (c.V0 != 0)
                {
                    c.V1 = (uint)c.S7;
                }
                c.S7 = (uint)c.V1;
                c.V0 = (uint)c.S0;
            }
            // The loop test uses S0 from before the decrement. With S0 = 2 at this test, two more
            // quads run, and exit leaves S0 at 0xFFFFFFFF.
            if (c.V0 != 0)
            {
                c.S0 = (uint)((uint)(c.S0) - (uint)1);
                // Starts the next quad; S1 was already advanced past this quad's indices.
                func_80010FB8(c, mem);
                return;
            }
            c.S0 = (uint)((uint)(c.S0) - (uint)1);
            // The quad list is done, so control hands off at 0x800112FC.
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x800112FC);
        }
        /// <summary>
        /// Entry for a non-negative final edge index, where A2 already equals A0. It marks that bit
        /// and computes the slots for vertices 1 and 3. It then hands off at 0x80011298 with V0 =
        /// vertex 2 index * 4 and A0 = table base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011264_td(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.V0 = (uint)(unchecked((int)((uint)(c.A2))) >> 3);
            c.V0 = (uint)((uint)(c.V0) << (3 & 0x1F));
            c.V0 = (uint)((uint)(c.A0) - (uint)(c.V0));
            c.V1 = (uint)(mem.ReadU8(((uint)(c.A1))));
            c.V0 = (uint)((uint)(c.T7) << ((int)((uint)(c.V0)) & 0x1F));
            c.V1 = (uint)((uint)(c.V1) ^ (uint)(c.V0));
            mem.WriteU8((uint)(c.A1), (byte)(c.V1));
            c.A1 = (uint)((uint)(c.T2) << 2);
            c.V1 = (uint)((uint)(c.T0) << 2);
            c.A0 = (uint)(mem.ReadU32(((uint)(c.T6) + 0x8)));
            c.V0 = (uint)((uint)(c.T1) << 2);
            c.A1 = (uint)((uint)(c.A0) + (uint)(c.A1));
            c.V1 = (uint)((uint)(c.A0) + (uint)(c.V1));
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x80011298);
        }
        /// <summary>
        /// Completes the vertex-2 slot from A0 + V0, stores the three screen XY words, then runs
        /// the same depth update and loop test as func_80011260_td. A0, A1, V1 and V0 must arrive
        /// as func_80011264_td leaves them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80011298_td(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.A0 = (uint)((uint)(c.A0) + (uint)(c.V0));
            {uint result = ZalriVel.Runtime.Gte.Read(12); mem.WriteU32(((uint)(c.A1)) + (0), result);}
            {uint result = ZalriVel.Runtime.Gte.Read(13); mem.WriteU32(((uint)(c.V1)) + (0), result);}
            {uint result = ZalriVel.Runtime.Gte.Read(14); mem.WriteU32(((uint)(c.A0)) + (0), result);}
            c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x40)));
            c.V0 = (uint)(mem.ReadU32(((uint)(c.T8) + 0x20)));
            if (c.V0 != 0)
            {
                c.V0 = (uint)c.S0;
            }
            else
            {
                c.V0 = (uint)c.S0;
                ZalriVel.Runtime.Gte.Avsz4();
                c.V0 = (uint)((uint)(c.SP) + 0x38);
                {uint result_ = ZalriVel.Runtime.Gte.Read(7); mem.WriteU32((uint)(c.V0 + 0x0), result_);}
                c.V1 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x38)));
                c.V0 = (uint)(((unchecked((int)(c.V1)) < unchecked((int)(c.S7)))) ? 1u : 0u);
                if (c.V0 != 0)
                {
                    c.V1 = (uint)c.S7;
                }
                c.S7 = (uint)c.V1;
                c.V0 = (uint)c.S0;
            }
            if (c.V0 != 0)
            {
                c.S0 = (uint)((uint)(c.S0) - (uint)1);
                func_80010FB8(c, mem);
                return;
            }
            c.S0 = (uint)((uint)(c.S0) - (uint)1);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, mem, 0x800112FC);
        }
        /// <summary>
        /// Loop tail for skipped quads. V0 holds S0 from before the decrement, so the count works
        /// exactly as in the other tails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800112F4_td(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            if (c.V0 != 0)
            {
                c.S0 = (uint)((uint)(c.S0) - (uint)1);
                func_80010FB8(c, m);
                return;
            }
            c.S0 = (uint)((uint)(c.S0) - (uint)1);
            ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, 0x800112FC);
        }
        /// <summary>
        /// Runs after a record's quads. A nonzero word at SP+0x54 diverts to func_80010CC4.
        /// Otherwise it may rescale and reload the GTE matrix and project the record's vertices. It
        /// then updates the counters and either moves on to the next 44-byte record at FP or stores
        /// a depth value and unwinds the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800112FC_td(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
            var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
            c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x54)));
            if (c.T9 != 0)
            {
                func_80010CC4(c, mem);
                return;
            }
            // Bit 3 of the word at SP+0xA8 gates the whole rebuild-and-project block.
            c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0xA8)));
            c.V0 = (uint)((uint)(c.T8) & (uint)8);
            if (c.V0 == 0)
            {
                c.V0 = (uint)1;
            }
            else
            {
                c.V0 = (uint)1;
                c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x40)));
                c.V1 = (uint)(mem.ReadU16(((uint)(c.T9) + 0x0)));
                // When the 16-bit field at +0 of the record from SP+0x40 is not 1, the factor at
                // +0x2C is multiplied by IR3 (data register 27), taken from projecting the two
                // words at a fixed address, and shifted right 12 (logical). When the field is 1,
                // the factor is used directly. Either way S0 = factor + 4096.
                if (c.V1 != c.V0)
                {
                    c.T8 = (uint)2148466688;
                    c.T8 = (uint)((uint)(c.T8) - (uint)9788);
                    {uint result = mem.ReadU32(((uint)(c.T8)) + (0)); ZalriVel.Runtime.Gte.Write(0, result);}
                    {uint result = mem.ReadU32(((uint)(c.T8)) + (4)); ZalriVel.Runtime.Gte.Write(1, result);}
                    ZalriVel.Runtime.Gte.Rtps(12, false);
                    c.V0 = (uint)((uint)(c.SP) + 0x38);
                    {uint result_ = ZalriVel.Runtime.Gte.Read(27); mem.WriteU32((uint)(c.V0 + 0x0), result_);}
                    c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x40)));
                    c.V0 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x38)));
                    c.V1 = (uint)(mem.ReadU32(((uint)(c.T9) + 0x2C)));
                    {long r_ = (long)((int)c.V1) * (long)((int)c.V0); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                    c.T8 = (uint)(c.LO);
                    c.V0 = (uint)(c.T8) >> 12;
                    // Example: a factor of 512 with IR3 = 8192 gives 512*8192>>12 = 1024, so S0 =
                    // 5120.
                    c.S0 = (uint)((uint)(c.V0) + (uint)4096);
                }
                else
                {
                    c.T8 = (uint)2148466688;
                    c.V0 = (uint)(mem.ReadU32(((uint)(c.T9) + 0x2C)));
                    c.S0 = (uint)((uint)(c.V0) + (uint)4096);
                }
                // The low 16 bits of S0 are written to three halfwords 8 bytes apart, starting at
                // the fixed address in A0. That address and the pointer at offset 0x34 of the
                // fixed base in T9 are then passed to func_800A4F4C.
                c.T9 = (uint)528482304;
                c.V0 = (uint)2148466688;
                c.A1 = (uint)(mem.ReadU32(((uint)(c.T9) + 0x34)));
                c.A0 = (uint)((uint)(c.V0) + (uint)14788);
                {ushort __temp = (ushort)(c.S0); mem.WriteU16(((uint)(c.V0)) + (14788), __temp);}
                {ushort __temp = (ushort)(c.S0); mem.WriteU16(((uint)(c.A0)) + (8), __temp);}
                {ushort __temp = (ushort)(c.S0); mem.WriteU16(((uint)(c.A0)) + (16), __temp);}
                c.RA = (uint)0x800113A4;
                MediEvil_game.func_800A4F4C(c, mem);
                // For each axis, the two 16-bit values at +0 and +0x38 (then +2/+0x3A and
                // +4/+0x3C) of the block at mem[mem[FP+8]+8] are summed. The sum is multiplied by
                // S0 - 4096, negated and shifted right 13 (arithmetic). With a sum of 400 and S0 -
                // 4096 = 512, -204800 >> 13 gives -25.
                c.V0 = (uint)(mem.ReadU32(((uint)(c.FP) + 0x8)));
                c.A0 = (uint)(mem.ReadU32(((uint)(c.V0) + 0x8)));
                c.V1 = (uint)(short)(mem.ReadU16(((uint)(c.A0) + 0x0))); //I16 (bitwise encoding)
                c.V0 = (uint)(short)(mem.ReadU16(((uint)(c.A0) + 0x38))); //I16 (bitwise encoding)
                c.A1 = (uint)((uint)(c.S0) - (uint)4096);
                c.V1 = (uint)((uint)(c.V1) + (uint)(c.V0));
                {long r_ = (long)((int)c.V1) * (long)((int)c.A1); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                c.A2 = (uint)((uint)(c.A0) + (uint)56);
                c.V1 = (uint)(c.LO);
                c.V0 = (uint)((uint)0 - (uint)(c.V1));
                c.V0 = (uint)(unchecked((int)((uint)(c.V0))) >> 13);
                // The three results go to the halfwords at SP+0x10, 0x12 and 0x14.
                mem.WriteU16(((uint)(c.SP) + 0x10), (ushort)(c.V0));
                c.V0 = (uint)(short)(mem.ReadU16(((uint)(c.A0) + 0x2))); //I16 (bitwise encoding)
                c.V1 = (uint)(short)(mem.ReadU16(((uint)(c.A2) + 0x2))); //I16 (bitwise encoding)
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                {long r_ = (long)((int)c.V0) * (long)((int)c.A1); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                c.V1 = (uint)(c.LO);
                c.V0 = (uint)((uint)0 - (uint)(c.V1));
                c.V0 = (uint)(unchecked((int)((uint)(c.V0))) >> 13);
                mem.WriteU16(((uint)(c.SP) + 0x12), (ushort)(c.V0));
                c.V0 = (uint)(short)(mem.ReadU16(((uint)(c.A0) + 0x4))); //I16 (bitwise encoding)
                c.V1 = (uint)(short)(mem.ReadU16(((uint)(c.A2) + 0x4))); //I16 (bitwise encoding)
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                {long r_ = (long)((int)c.V0) * (long)((int)c.A1); c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                // func_800A4588 gets S5 and the same stack vector address as both input and
                // output.
                c.A0 = (uint)c.S5;
                c.A1 = (uint)((uint)(c.SP) + 0x10);
                c.A2 = (uint)c.A1;
                c.V1 = (uint)(c.LO);
                c.V0 = (uint)((uint)0 - (uint)(c.V1));
                c.V0 = (uint)(unchecked((int)((uint)(c.V0))) >> 13);
                mem.WriteU16(((uint)(c.SP) + 0x14), (ushort)(c.V0));
                c.RA = (uint)0x80011434;
                MediEvil_game.func_800A4588(c, mem);
                // func_800A4880 gets mem[SP+0xA4]+160 and the vector at SP+0x10, with the three
                // words at SP+0x18..0x20 as output slots; those words are read right after the
                // call.
                c.A1 = (uint)((uint)(c.SP) + 0x10);
                c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0xA4)));
                c.A2 = (uint)((uint)(c.SP) + 0x18);
                c.A0 = (uint)((uint)(c.T8) + (uint)160);
                c.RA = (uint)0x80011448;
                MediEvil_game.func_800A4880(c, mem);
                // The three output words are added to the words at +0x14, +0x18 and +0x1C of the
                // structure whose pointer is at offset 0x34 of the fixed base.
                c.T9 = (uint)528482304;
                c.A0 = (uint)(mem.ReadU32(((uint)(c.T9) + 0x34)));
                c.V1 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x18)));
                c.V0 = (uint)(mem.ReadU32(((uint)(c.A0) + 0x14)));
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                mem.WriteU32(((uint)(c.A0) + 0x14), c.V0);
                c.V0 = (uint)(mem.ReadU32(((uint)(c.A0) + 0x18)));
                c.V1 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x1C)));
                c.T8 = (uint)c.T9;
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                mem.WriteU32(((uint)(c.A0) + 0x18), c.V0);
                c.V0 = (uint)(mem.ReadU32(((uint)(c.A0) + 0x1C)));
                c.V1 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x20)));
                c.T8 = (uint)((uint)(c.T8) + (uint)52);
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                mem.WriteU32(((uint)(c.A0) + 0x1C), c.V0);
                // From that same pointer, words 0–16 go to GTE control registers 0–4 (rotation)
                // and the just-adjusted words 20–28 go to control registers 5–7 (translation), so
                // the projections below include the offset.
                c.T8 = (uint)(mem.ReadU32(((uint)(c.T8)) + (0)));
                c.T4 = (uint)(mem.ReadU32(((uint)(c.T8)) + (0)));
                c.T5 = (uint)(mem.ReadU32(((uint)(c.T8)) + (4)));
                {uint __temp = c.T4; ZalriVel.Runtime.Gte.WriteControl(0, __temp, 0x8001149C);};
                {uint __temp = c.T5; ZalriVel.Runtime.Gte.WriteControl(1, __temp, 0x800114A0);};
                c.T4 = (uint)(mem.ReadU32(((uint)(c.T8)) + (8)));
                c.T5 = (uint)(mem.ReadU32(((uint)(c.T8)) + (12)));
                c.T6 = (uint)(mem.ReadU32(((uint)(c.T8)) + (16)));
                {uint __temp = c.T4; ZalriVel.Runtime.Gte.WriteControl(2, __temp, 0x800114B0);};
                {uint __temp = c.T5; ZalriVel.Runtime.Gte.WriteControl(3, __temp, 0x800114B4);};
                {uint __temp = c.T6; ZalriVel.Runtime.Gte.WriteControl(4, __temp, 0x800114B8);};
                c.T9 = (uint)((uint)(c.T9) + (uint)52);
                c.T9 = (uint)(mem.ReadU32(((uint)(c.T9)) + (0)));
                c.T4 = (uint)(mem.ReadU32(((uint)(c.T9)) + (20)));
                c.T5 = (uint)(mem.ReadU32(((uint)(c.T9)) + (24)));
                {uint __temp = c.T4; ZalriVel.Runtime.Gte.WriteControl(5, __temp, 0x800114D0);};
                c.T6 = (uint)(mem.ReadU32(((uint)(c.T9)) + (28)));
                {uint __temp = c.T5; ZalriVel.Runtime.Gte.WriteControl(6, __temp, 0x800114D8);};
                {uint __temp = c.T6; ZalriVel.Runtime.Gte.WriteControl(7, __temp, 0x800114DC);};
                // A2 walks the record's vertices from S3, 8 bytes each.
                c.A2 = (uint)c.S3;
                // Multiplying by 0xAAAAAAAB and shifting HI right 1 divides the 16-bit vertex
                // count by 3. A count of 8 gives 2 triples, and the second loop takes the
                // remainder, 8 - 6 = 2 single vertices.
                c.V1 = (uint)(mem.ReadU16(((uint)(c.FP) + 0x0)));
                c.V0 = (uint)2863267840;
                c.V0 = (uint)((uint)(c.V0) | (uint)43691);
                {ulong r_ = (ulong)c.V1 * (ulong)c.V0; c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                // Output slots are words in the table whose base is at +8 of the global record at
                // 0x80020000 - 9632, starting at index (that record's first word + S4). A0, V1 and
                // A1 start 12, 8 and 4 bytes below the first slot because the loop adds 12 before
                // each store.
                c.V0 = (uint)2147614720;
                c.A0 = (uint)((uint)(c.V0) - (uint)9632);
                c.V1 = (uint)(mem.ReadU32(((uint)(c.V0) - (9632))));
                c.V0 = (uint)(mem.ReadU32(((uint)(c.A0) + 0x8)));
                c.V1 = (uint)((uint)(c.V1) << (2 & 0x1F));
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                c.V1 = (uint)((uint)(c.S4) << 2);
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                c.A0 = (uint)((uint)(c.V0) - (uint)12);
                c.V1 = (uint)((uint)(c.V0) - (uint)8);
                c.A1 = (uint)((uint)(c.V0) - (uint)4);
                c.A3 = (uint)(c.HI);
                c.V0 = (uint)(c.A3) >> 1;
                c.S0 = (uint)((uint)(c.V0) & (uint)65535);
                // Each pass projects three vertices with RTPT, writes SXY0..2 to three consecutive
                // slots and moves A2 forward 24 bytes. Interrupts.Poll runs first in every pass.
                while (true)
                {
                    c.V0 = (uint)(c.S0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = (uint)((uint)(c.S0) - (uint)1);
                    ZalriVel.Runtime.Interrupts.Poll(c, mem);
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (0)); ZalriVel.Runtime.Gte.Write(0, result);}
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (4)); ZalriVel.Runtime.Gte.Write(1, result);}
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (8)); ZalriVel.Runtime.Gte.Write(2, result);}
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (12)); ZalriVel.Runtime.Gte.Write(3, result);}
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (16)); ZalriVel.Runtime.Gte.Write(4, result);}
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (20)); ZalriVel.Runtime.Gte.Write(5, result);}
                    ZalriVel.Runtime.Gte.Rtpt(12, false);
                    c.A0 = (uint)((uint)(c.A0) + (uint)12);
                    c.V1 = (uint)((uint)(c.V1) + (uint)12);
                    c.A1 = (uint)((uint)(c.A1) + (uint)12);
                    c.A2 = (uint)((uint)(c.A2) + (uint)24);
                    {uint result = ZalriVel.Runtime.Gte.Read(12); mem.WriteU32(((uint)(c.A0)) + (0), result);}
                    {uint result = ZalriVel.Runtime.Gte.Read(13); mem.WriteU32(((uint)(c.V1)) + (0), result);}
                    {uint result = ZalriVel.Runtime.Gte.Read(14); mem.WriteU32(((uint)(c.A1)) + (0), result);}
                }
                // After the loop S0 is 0xFFFFFFFF; it is then reloaded with the remainder count.
                c.S0 = (uint)((uint)(c.S0) - (uint)1);
                c.A0 = (uint)(mem.ReadU16(((uint)(c.FP) + 0x0)));
                c.V0 = (uint)2863267840;
                c.V0 = (uint)((uint)(c.V0) | (uint)43691);
                {ulong r_ = (ulong)c.A0 * (ulong)c.V0; c.LO = (uint)r_; c.HI = (uint)(r_ >> 32);}
                c.T8 = (uint)(c.HI);
                c.V1 = (uint)(c.T8) >> 1;
                c.V0 = (uint)((uint)(c.V1) << (1 & 0x1F));
                c.V0 = (uint)((uint)(c.V0) + (uint)(c.V1));
                // Computes n - 3*(n/3), then masks it to 16 bits.
                c.A0 = (uint)((uint)(c.A0) - (uint)(c.V0));
                c.S0 = (uint)((uint)(c.A0) & (uint)65535);
                // For each leftover vertex, RTPS leaves the result in SXY2 (register 14), which is
                // stored one slot past the previous one, continuing from A1.
                while (true)
                {
                    c.V0 = (uint)(c.S0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = (uint)((uint)(c.S0) - (uint)1);
                    ZalriVel.Runtime.Interrupts.Poll(c, mem);
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (0)); ZalriVel.Runtime.Gte.Write(0, result);}
                    {uint result = mem.ReadU32(((uint)(c.A2)) + (4)); ZalriVel.Runtime.Gte.Write(1, result);}
                    ZalriVel.Runtime.Gte.Rtps(12, false);
                    c.A1 = (uint)((uint)(c.A1) + (uint)4);
                    c.A2 = (uint)((uint)(c.A2) + (uint)8);
                    {uint result = ZalriVel.Runtime.Gte.Read(14); mem.WriteU32(((uint)(c.A1)) + (0), result);}
                }
                c.S0 = (uint)((uint)(c.S0) - (uint)1);
            }
            // When bit 15 of the halfword at +2 of the SP+0x40 record and bit 4 of the halfword at
            // +0xA of the SP+0x48 record are both set, the word at SP+0x5C grows by 32.
            c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x40)));
            c.V0 = (uint)(mem.ReadU16(((uint)(c.T9) + 0x2)));
            c.V0 = (uint)((uint)(c.V0) & (uint)32768);
            if (c.V0 != 0)
            {
                c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x48)));
                c.V0 = (uint)(mem.ReadU16(((uint)(c.T8) + 0xA)));
                c.V0 = (uint)((uint)(c.V0) & (uint)16);
                if (c.V0 != 0)
                {
                    c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x5C)));
                    c.T9 = (uint)((uint)(c.T9) + (uint)32);
                    mem.WriteU32(((uint)(c.SP) + 0x5C), c.T9);
                }
            }
            // The count is read before FP moves, so S4 grows by this record's vertex count;
            // records are 44 bytes apart.
            c.V1 = (uint)(mem.ReadU16(((uint)(c.FP) + 0x0)));
            c.FP = (uint)((uint)(c.FP) + (uint)44);
            // The counter at SP+0x58 is incremented and compared, unsigned, with the limit at +0xC
            // of the structure at SP+0x50. While it is still below the limit, control returns
            // through func_80010A58 for the next record.
            c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x58)));
            c.T9 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x50)));
            c.T8 = (uint)((uint)(c.T8) + (uint)1);
            mem.WriteU32(((uint)(c.SP) + 0x58), c.T8);
            c.V0 = (uint)(mem.ReadU32(((uint)(c.T9) + 0xC)));
            c.V0 = (uint)(((c.T8) < (c.V0)) ? 1u : 0u);
            if (c.V0 != 0)
            {
                c.S4 = (uint)((uint)(c.S4) + (uint)(c.V1));
                func_80010A58(c, mem);
                return;
            }
            c.S4 = (uint)((uint)(c.S4) + (uint)(c.V1));
            // After the last record, unless SP+0x64 is nonzero, S7 is shifted right (arithmetic)
            // by the halfword at fixed base + 0x8C, capped at the halfword at + 0x8E minus 1, and
            // stored at +16 of the global record. Example: S7 = 3000, a shift of 2 and a limit of
            // 512 give 750, capped to 511.
            c.T8 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x64)));
            if (c.T8 != 0)
            {
                c.V0 = (uint)528482304;
            }
            else
            {
                c.V0 = (uint)528482304;
                c.V0 = (uint)(mem.ReadU16(((uint)(c.V0) + 0x8E)));
                c.V1 = (uint)2147614720;
                c.A1 = (uint)((uint)(c.V0) - (uint)1);
                c.V0 = (uint)528482304;
                c.V0 = (uint)(mem.ReadU16(((uint)(c.V0) + 0x8C)));
                c.V1 = (uint)((uint)(c.V1) - (uint)9632);
                c.A0 = (uint)((unchecked((int)((uint)(c.S7))) >> ((int)((uint)(c.V0) & (uint)0x1F))));
                c.V0 = (uint)(((unchecked((int)(c.A0)) < unchecked((int)(c.A1)))) ? 1u : 0u);
                // Both branches store A0 first, and the final store then overwrites it with the
                // smaller of A0 and A1 (signed).
                if (c.V0 == 0)
                {
                    {uint result = c.A0; mem.WriteU32(((uint)(c.V1)) + (16), result);}
                }
                else
                {
                    {uint result = c.A0; mem.WriteU32(((uint)(c.V1)) + (16), result);}
                    c.A1 = (uint)c.A0;
                }
                {uint result = c.A1; mem.WriteU32(((uint)(c.V1)) + (16), result);}
            }
            // Restores RA, FP and S0–S7 from the frame and releases its 160 bytes.
            c.RA = (uint)(mem.ReadU32(((uint)(c.SP) + 0x9C)));
            c.FP = (uint)(mem.ReadU32(((uint)(c.SP) + 0x98)));
            c.S7 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x94)));
            c.S6 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x90)));
            c.S5 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x8C)));
            c.S4 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x88)));
            c.S3 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x84)));
            c.S2 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x80)));
            c.S1 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x7C)));
            c.S0 = (uint)(mem.ReadU32(((uint)(c.SP) + 0x78)));
            c.SP = (uint)((uint)(c.SP) + (uint)160);
        }
    }
}
