/*
 * Walks one 44-byte record at FP through three passes that share the CpuContext registers and the
 * slots of the 160-byte stack frame it pops at the end. First, for each of S0 four-index faces at
 * S1, it projects the vertices with the GTE, stores their screen coordinates in the table at word
 * T6+8, and tests facing. For faces that pass, it toggles edge bits in the byte table at word
 * T6+12 and may raise the depth maximum kept in S7. If the record's flag bit 3 is set, it then
 * rebuilds a scale matrix and translation, loads them into the GTE, and reprojects all of the
 * record's vertices. Finally it moves FP and S4 to the next record and either jumps to
 * func_80010A58 or clamps the shifted depth, stores it globally and restores the saved registers.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class MediEvil_td
    {
        /// <summary>
        /// On entry S0 is the face count, S1 points at face records, S3 at 8-byte vertex entries,
        /// and S4 is the offset added to each vertex index. S6 is the stride that turns an index
        /// into a bit row, T6 points at the struct holding both tables, and T7 is the bit pattern
        /// that gets toggled. The caller has already loaded a rotation and translation into the
        /// GTE.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010F98(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // A zero count skips the loop, but S0 still ends as 0xFFFFFFFF, the same value it has
            // after the loop, so later code sees one state either way. With S0 = 2 the loop runs
            // twice: the first pass leaves S0 at 1, then 0, and the second pass sees 0 and breaks.
            c.V0 = c.S0;
            if (c.V0 == 0x0)
            {
                c.S0 = c.S0 - 1;
            }
            else
            {
                c.S0 = c.S0 - 1;
                // The halfword table at 0x800E0000+2868 is indexed by V1 as it is on entry. The
                // entry address is computed once and kept at SP+112 because V1 is reused inside
                // the loop. The entry sets the face stride for every face in this call.
                c.V0 = c.V1 << 1;
                c.T9 = 0x800E0000;
                c.T9 = c.T9 + 2868;
                c.T9 = c.V0 + c.T9;
                p.WriteU32(c.SP + 112, c.T9);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Each face starts with four halfword vertex indices: A1, T2, T1 and T0, in
                    // that order. Only these four are read here, and the real length of the record
                    // comes from the stride table.
                    c.A1 = p.ReadU16(c.S1);
                    c.T2 = p.ReadU16(c.S1 + 2);
                    c.T1 = p.ReadU16(c.S1 + 4);
                    c.T0 = p.ReadU16(c.S1 + 6);
                    // A vertex entry is 8 bytes, an XY word and then a Z word, so index 5 is found
                    // at S3+40.
                    c.A0 = c.A1 << 3;
                    c.A0 = c.S3 + c.A0;
                    c.V1 = c.T2 << 3;
                    c.V1 = c.S3 + c.V1;
                    c.V0 = c.T0 << 3;
                    c.V0 = c.S3 + c.V0;
                    uint vxy0 = p.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
                    uint vz0 = p.ReadU32(c.A0 + 4);
                    Gte.Write(1, vz0);
                    uint vxy1 = p.ReadU32(c.V1);
                    Gte.Write(2, vxy1);
                    uint vz1 = p.ReadU32(c.V1 + 4);
                    Gte.Write(3, vz1);
                    uint vxy2 = p.ReadU32(c.V0);
                    Gte.Write(4, vxy2);
                    uint vz2 = p.ReadU32(c.V0 + 4);
                    Gte.Write(5, vz2);
                    // Projects the first, second and fourth indices (A1, T2, T0) together. That
                    // fills the screen-XY FIFO with SXY0=A1, SXY1=T2 and SXY2=T0.
                    Gte.Rtpt(12, false);
                    c.T8 = p.ReadU32(c.SP + 112);
                    c.V0 = p.ReadU16(c.T8);
                    c.V0 = c.V0 << 2;
                    // The stride entry counts 4-byte units. An entry of 3 moves S1 forward by 12
                    // bytes to the next face.
                    c.S1 = c.S1 + c.V0;
                    // Nclip sets MAC0, data register 24, from the three screen points just
                    // projected. The next lines read that result.
                    Gte.Nclip();
                    c.V0 = c.T1 << 3;
                    c.V0 = c.S3 + c.V0;
                    // The third index, T1, is loaded into vertex slot 0 now, so the single
                    // projection below can push it onto the FIFO without disturbing the earlier
                    // results.
                    uint vxy3 = p.ReadU32(c.V0);
                    Gte.Write(0, vxy3);
                    uint vz3 = p.ReadU32(c.V0 + 4);
                    Gte.Write(1, vz3);
                    c.T9 = p.ReadU32(c.SP + 116);
                    uint facing = Gte.Read(24);
                    p.WriteU32(c.T9, facing);
                    // The screen table is indexed by the offset index. The same offset is added to
                    // A1 before the multiply below, so both tables use one numbering.
                    c.A1 = c.A1 + c.S4;
                    c.V1 = p.ReadU32(c.T6 + 8);
                    c.V0 = c.A1 << 2;
                    c.V1 = c.V1 + c.V0;
                    // SXY0 has to be saved before Rtps runs. The single projection shifts the FIFO
                    // and drops A1's screen point, leaving SXY0=T2, SXY1=T0 and SXY2=T1.
                    uint screenFirst = Gte.Read(12);
                    p.WriteU32(c.V1, screenFirst);
                    Gte.Rtps(12, false);
                    c.V0 = p.ReadU32(c.SP + 60);
                    bool culled = false;
                    // A positive word at SP+60 accepts the face at once. Otherwise the face is
                    // tested again on the shifted FIFO, and it is rejected when the word read back
                    // after that test is zero or more.
                    if ((int)c.V0 > 0x0)
                    {
                        // A1*S6 is started here in every accepted path. The edge code reads the
                        // product from LO as the row base S2 of the first vertex.
                        long frontProduct = (long)(int)c.A1 * (long)(int)c.S6;
                        c.LO = (uint)frontProduct;
                        c.HI = (uint)(frontProduct >> 32);
                    }
                    else
                    {
                        long backProduct = (long)(int)c.A1 * (long)(int)c.S6;
                        c.LO = (uint)backProduct;
                        c.HI = (uint)(backProduct >> 32);
                        // This second Nclip works on T2, T0 and T1, the screen points left in the
                        // FIFO after the single projection. The first test covered the other
                        // triangle of the same four indices.
                        Gte.Nclip();
                        uint facingSecond = Gte.Read(24);
                        p.WriteU32(c.T9, facingSecond);
                        c.V0 = p.ReadU32(c.SP + 60);
                        if ((int)c.V0 >= 0x0)
                        {
                            // On a rejected face, S0 is copied to V0 for the loop test at the
                            // bottom, and the edge, screen-table and depth work is skipped.
                            c.V0 = c.S0;
                            culled = true;
                        }
                        else
                        {
                            c.V0 = c.S0;
                            long retryProduct = (long)(int)c.A1 * (long)(int)c.S6;
                            c.LO = (uint)retryProduct;
                            c.HI = (uint)(retryProduct >> 32);
                        }
                    }
                    if (!culled)
                    {
                        c.T2 = c.T2 + c.S4;
                        c.T1 = c.T1 + c.S4;
                        c.T0 = c.T0 + c.S4;
                        c.V1 = p.ReadU32(c.T6 + 12);
                        // The bit position for an edge from vertex a to vertex b is a*S6+b, and
                        // the byte holding it is at word T6+12 plus position>>3. With S6=40, a=1
                        // and b=3 the position is 43, which is byte 5, bit offset 3, and T7
                        // shifted left by 3 is XORed there.
                        c.S2 = c.LO;
                        c.A0 = c.S2 + c.T2;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A3 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7;
                        }
                        // Each next row product is started before the current toggle finishes, and
                        // its LO value is picked up at the start of the next block. T5, T4 and T3
                        // end up holding the rows of T2, T1 and T0.
                        long productT2 = (long)(int)c.T2 * (long)(int)c.S6;
                        c.LO = (uint)productT2;
                        c.HI = (uint)(productT2 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        // XOR flips the masked bits. An edge toggled an even number of times by
                        // the accepted faces ends with its bits as they began.
                        c.V1 = p.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A3, (byte)c.V1);

                        // This is the edge T2 to T1, and the next two blocks handle T1 to T0 and
                        // T0 to A1, which closes the loop of four edges in one direction.
                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.T5 = c.LO;
                        c.A0 = c.T5 + c.T1;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A3 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7;
                        }
                        long productT1 = (long)(int)c.T1 * (long)(int)c.S6;
                        c.LO = (uint)productT1;
                        c.HI = (uint)(productT1 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V1 = p.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A3, (byte)c.V1);

                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.T4 = c.LO;
                        c.A0 = c.T4 + c.T0;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A3 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7;
                        }
                        long productT0 = (long)(int)c.T0 * (long)(int)c.S6;
                        c.LO = (uint)productT0;
                        c.HI = (uint)(productT0 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V1 = p.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A3, (byte)c.V1);

                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.T3 = c.LO;
                        c.A0 = c.T3 + c.A1;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A3 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        // The remaining four toggles flip the reverse direction of each edge: T2
                        // to A1, T1 to T2, T0 to T1 and A1 to T0. Both halves of the matrix
                        // therefore change together.
                        c.A0 = c.T5 + c.A1;
                        c.A1 = c.A0;
                        c.V1 = p.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A3, (byte)c.V1);

                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A2 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A2 = c.V1 + c.V0;
                            c.A1 = c.A0 + 7;
                        }
                        c.V0 = (uint)((int)c.A1 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.T4 + c.T2;
                        c.A1 = c.A0;
                        c.V1 = p.ReadU8(c.A2);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A2, (byte)c.V1);

                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A2 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A2 = c.V1 + c.V0;
                            c.A1 = c.A0 + 7;
                        }
                        c.V0 = (uint)((int)c.A1 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.T3 + c.T1;
                        c.A1 = c.A0;
                        c.V1 = p.ReadU8(c.A2);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A2, (byte)c.V1);

                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A3 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A3 = c.V1 + c.V0;
                            c.A1 = c.A0 + 7;
                        }
                        c.V0 = (uint)((int)c.A1 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.S2 + c.T0;
                        c.A2 = c.A0;
                        c.V1 = p.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A3, (byte)c.V1);

                        c.V1 = p.ReadU32(c.T6 + 12);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0x0)
                        {
                            c.A1 = c.V1 + c.V0;
                        }
                        else
                        {
                            c.A1 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V1 = p.ReadU8(c.A1);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = (uint)(c.V1 ^ c.V0);
                        p.WriteU8(c.A1, (byte)c.V1);

                        // Stores the screen points of the three other vertices in FIFO order: SXY0
                        // goes to T2's slot, SXY1 to T0's and SXY2 to T1's. Together with the
                        // earlier write of A1's point, all four slots of the face are filled.
                        c.A1 = c.T2 << 2;
                        c.V1 = c.T0 << 2;
                        c.A0 = p.ReadU32(c.T6 + 8);
                        c.V0 = c.T1 << 2;
                        c.A1 = (uint)(c.A0 + c.A1);
                        c.V1 = (uint)(c.A0 + c.V1);
                        c.A0 = c.A0 + c.V0;
                        uint screen0 = Gte.Read(12);
                        p.WriteU32(c.A1, screen0);
                        uint screen1 = Gte.Read(13);
                        p.WriteU32(c.V1, screen1);
                        uint screen2 = Gte.Read(14);
                        p.WriteU32(c.A0, screen2);
                        // Depth is tracked only when the word at offset 32 of the struct at SP+64
                        // is zero. V0 is set to S0 on both sides for the loop test.
                        c.T8 = p.ReadU32(c.SP + 64);
                        c.V0 = p.ReadU32(c.T8 + 32);
                        if (c.V0 != 0x0)
                        {
                            c.V0 = c.S0;
                        }
                        else
                        {
                            c.V0 = c.S0;
                            // Avsz4 averages the four screen Z values left by Rtpt and then Rtps
                            // into OTZ, data register 7, and the result is stored at SP+56.
                            Gte.Avsz4();
                            c.V0 = c.SP + 56;
                            uint depth = Gte.Read(7);
                            p.WriteU32(c.V0, depth);
                            c.V1 = p.ReadU32(c.SP + 56);
                            // Keeps the larger of S7 and this face's depth in S7. With S7=300 and
                            // a depth of 250, S7 stays 300, and a depth of 420 replaces it.
                            c.V0 = (uint)(((int)c.V1 < (int)c.S7) ? 1 : 0);
                            if (c.V0 != 0x0)
                            {
                                c.V1 = c.S7;
                            }
                            c.S7 = c.V1;
                            c.V0 = c.S0;
                        }
                    }
                    // V0 holds S0 as it was before this decrement. The loop runs once per face, as
                    // traced at entry.
                    if (c.V0 == 0x0)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1;
                }
                c.S0 = c.S0 - 1;
            }
            // A nonzero word at SP+84 hands the rest of the record to func_80010CC4, and nothing
            // below runs.
            c.T9 = p.ReadU32(c.SP + 84);
            if (c.T9 != 0x0)
            {
                func_80010CC4(c, m);
                return;
            }
            c.T8 = p.ReadU32(c.SP + 168);
            // Only records with bit 3 set in the flag word at SP+168 get the scaled reprojection
            // pass.
            c.V0 = c.T8 & 0x8;
            if (c.V0 == 0x0)
            {
                c.V0 = 0x1;
            }
            else
            {
                c.V0 = 0x1;
                c.T9 = p.ReadU32(c.SP + 64);
                c.V1 = p.ReadU16(c.T9);
                // When the halfword at the struct's start is not 1, the scale depends on a point
                // read from a fixed address, which is projected with Rtps. Data register 27 is
                // read after that projection.
                if (c.V1 != c.V0)
                {
                    c.T8 = 0x800F0000;
                    c.T8 = c.T8 - 9788;
                    uint centerXY = p.ReadU32(c.T8);
                    Gte.Write(0, centerXY);
                    uint centerZ = p.ReadU32(c.T8 + 4);
                    Gte.Write(1, centerZ);
                    Gte.Rtps(12, false);
                    c.V0 = c.SP + 56;
                    uint projection = Gte.Read(27);
                    p.WriteU32(c.V0, projection);
                    c.T9 = p.ReadU32(c.SP + 64);
                    c.V0 = p.ReadU32(c.SP + 56);
                    c.V1 = p.ReadU32(c.T9 + 44);
                    // S0 = (word at offset 44 * projected value) >> 12, plus 4096. With 2048 and
                    // 8192 this gives 4096 + 4096 = 8192. When the halfword is 1, the word at
                    // offset 44 is used unscaled, so 2048 gives 6144.
                    long scaleProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)scaleProduct;
                    c.HI = (uint)(scaleProduct >> 32);
                    c.T8 = c.LO;
                    c.V0 = c.T8 >> 12;
                    c.S0 = c.V0 + 4096;
                }
                else
                {
                    c.T8 = 0x800F0000;
                    c.V0 = p.ReadU32(c.T9 + 44);
                    c.S0 = c.V0 + 4096;
                }
                // Offsets 0, 8 and 16 are the diagonal of a 3-by-3 array of 16-bit values. The
                // scale is written there before func_800A4F4C gets that array in A0 and, in A1,
                // the pointer read from scratchpad offset 52.
                c.T9 = 0x1F800000;
                c.V0 = 0x800F0000;
                c.A1 = p.ReadU32(c.T9 + 52);
                c.A0 = c.V0 + 14788;
                p.WriteU16(c.V0 + 14788, (ushort)c.S0);
                p.WriteU16(c.A0 + 8, (ushort)c.S0);
                p.WriteU16(c.A0 + 16, (ushort)c.S0);
                c.RA = 0x800113A4;
                MediEvil_game.func_800A4F4C(c, m);
                // For each axis the shorts at offsets 0 and 56 of the struct are summed and
                // multiplied by S0-4096, which is the part of the scale above 4096.
                c.V0 = p.ReadU32(c.FP + 8);
                c.A0 = p.ReadU32(c.V0 + 8);
                c.V1 = (uint)(short)p.ReadU16(c.A0);
                c.V0 = (uint)(short)p.ReadU16(c.A0 + 56);
                c.A1 = c.S0 - 4096;
                c.V1 = c.V1 + c.V0;
                long productX = (long)(int)c.V1 * (long)(int)c.A1;
                c.LO = (uint)productX;
                c.HI = (uint)(productX >> 32);
                c.A2 = c.A0 + 56;
                c.V1 = c.LO;
                // The product is negated and then shifted right arithmetically by 13. A sum of 100
                // with a scale excess of 2048 gives 204800, then -204800, then -25, stored as a
                // halfword at SP+16.
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                p.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.A0 + 2);
                c.V1 = (uint)(short)p.ReadU16(c.A2 + 2);
                c.V0 = c.V0 + c.V1;
                long productY = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)productY;
                c.HI = (uint)(productY >> 32);
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                p.WriteU16(c.SP + 18, (ushort)c.V0);
                c.V0 = (uint)(short)p.ReadU16(c.A0 + 4);
                c.V1 = (uint)(short)p.ReadU16(c.A2 + 4);
                c.V0 = c.V0 + c.V1;
                long productZ = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)productZ;
                c.HI = (uint)(productZ >> 32);
                c.A0 = c.S5;
                c.A1 = c.SP + 16;
                c.A2 = c.A1;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                p.WriteU16(c.SP + 20, (ushort)c.V0);
                c.RA = 0x80011434;
                // The three halfwords at SP+16 are passed to func_800A4588 with S5, and then to
                // func_800A4880 with the word at SP+164 plus 160. That second call's result is
                // read from the three words at SP+24.
                MediEvil_game.func_800A4588(c, m);
                c.A1 = c.SP + 16;
                c.T8 = p.ReadU32(c.SP + 164);
                c.A2 = c.SP + 24;
                c.A0 = c.T8 + 160;
                c.RA = 0x80011448;
                MediEvil_game.func_800A4880(c, m);
                c.T9 = 0x1F800000;
                c.A0 = p.ReadU32(c.T9 + 52);
                // Adds those three words to the words at offsets 20, 24 and 28 of the struct
                // pointed to by scratchpad offset 52. These are the same words loaded into GTE
                // control registers 5 to 7 below.
                c.V1 = p.ReadU32(c.SP + 24);
                c.V0 = p.ReadU32(c.A0 + 20);
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.A0 + 20, c.V0);
                c.V0 = p.ReadU32(c.A0 + 24);
                c.V1 = p.ReadU32(c.SP + 28);
                c.T8 = c.T9;
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.A0 + 24, c.V0);
                c.V0 = p.ReadU32(c.A0 + 28);
                c.V1 = p.ReadU32(c.SP + 32);
                c.T8 = c.T8 + 52;
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.A0 + 28, c.V0);
                c.T8 = p.ReadU32(c.T8);
                // Control registers 0 to 4 receive the struct's first five words, and 5 to 7 the
                // adjusted words. The reprojection below depends on these being set first.
                c.T4 = p.ReadU32(c.T8);
                c.T5 = p.ReadU32(c.T8 + 4);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147554460u);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147554464u);
                c.T4 = p.ReadU32(c.T8 + 8);
                c.T5 = p.ReadU32(c.T8 + 12);
                c.T6 = p.ReadU32(c.T8 + 16);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147554480u);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147554484u);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147554488u);
                c.T9 = c.T9 + 52;
                c.T9 = p.ReadU32(c.T9);
                c.T4 = p.ReadU32(c.T9 + 20);
                c.T5 = p.ReadU32(c.T9 + 24);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147554512u);
                c.T6 = p.ReadU32(c.T9 + 28);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147554520u);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147554524u);
                c.A2 = c.S3;
                c.V1 = p.ReadU16(c.FP);
                // Multiplying by 0xAAAAAAAB, keeping the high word and shifting right by 1 divides
                // the vertex count by 3. For 10 vertices the high word is 6, giving 3 triples.
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 0xAAAB;
                ulong batchProduct = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)batchProduct;
                c.HI = (uint)(batchProduct >> 32);
                c.V0 = 0x80020000;
                // The output base is the pointer at offset 8 of the record at 0x80020000-9632,
                // plus 4 times the word at that record's start, plus 4 times S4. This places the
                // record's vertices after those of earlier records.
                c.A0 = c.V0 - 9632;
                c.V1 = p.ReadU32(c.V0 - 9632);
                c.V0 = p.ReadU32(c.A0 + 8);
                c.V1 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V1 = c.S4 << 2;
                c.V0 = c.V0 + c.V1;
                // The three cursors start 12, 8 and 4 bytes below the base because each is
                // advanced by 12 before it is written.
                c.A0 = c.V0 - 12;
                c.V1 = c.V0 - 8;
                c.A1 = c.V0 - 4;
                c.A3 = c.HI;
                c.V0 = c.A3 >> 1;
                c.S0 = c.V0 & 65535;
                // Runs exactly count/3 times, because the zero test comes before the decrement.
                // Each pass projects 3 vertices (24 bytes of input) and writes 3 screen words.
                while (true)
                {
                    c.V0 = c.S0;
                    if (c.V0 == 0x0)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1;
                    Interrupts.Poll(c, m);
                    uint tripleXY0 = p.ReadU32(c.A2);
                    Gte.Write(0, tripleXY0);
                    uint tripleZ0 = p.ReadU32(c.A2 + 4);
                    Gte.Write(1, tripleZ0);
                    uint tripleXY1 = p.ReadU32(c.A2 + 8);
                    Gte.Write(2, tripleXY1);
                    uint tripleZ1 = p.ReadU32(c.A2 + 12);
                    Gte.Write(3, tripleZ1);
                    uint tripleXY2 = p.ReadU32(c.A2 + 16);
                    Gte.Write(4, tripleXY2);
                    uint tripleZ2 = p.ReadU32(c.A2 + 20);
                    Gte.Write(5, tripleZ2);
                    Gte.Rtpt(12, false);
                    c.A0 = c.A0 + 12;
                    c.V1 = c.V1 + 12;
                    c.A1 = c.A1 + 12;
                    c.A2 = c.A2 + 24;
                    uint tripleScreen0 = Gte.Read(12);
                    p.WriteU32(c.A0, tripleScreen0);
                    uint tripleScreen1 = Gte.Read(13);
                    p.WriteU32(c.V1, tripleScreen1);
                    uint tripleScreen2 = Gte.Read(14);
                    p.WriteU32(c.A1, tripleScreen2);
                }
                c.S0 = c.S0 - 1;
                // The remainder is the count minus 3 times the quotient. For 10 vertices that is
                // 10 - 9 = 1 single projection.
                c.A0 = p.ReadU16(c.FP);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 0xAAAB;
                ulong remainderProduct = (ulong)c.A0 * (ulong)c.V0;
                c.LO = (uint)remainderProduct;
                c.HI = (uint)(remainderProduct >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 >> 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.A0 - c.V0;
                c.S0 = c.A0 & 65535;
                while (true)
                {
                    c.V0 = c.S0;
                    if (c.V0 == 0x0)
                    {
                        break;
                    }
                    c.S0 = c.S0 - 1;
                    Interrupts.Poll(c, m);
                    // Each leftover vertex is projected alone, and its result is read from SXY2.
                    // A1 moves forward by 4 first, so the output continues right after the last
                    // triple.
                    uint singleXY = p.ReadU32(c.A2);
                    Gte.Write(0, singleXY);
                    uint singleZ = p.ReadU32(c.A2 + 4);
                    Gte.Write(1, singleZ);
                    Gte.Rtps(12, false);
                    c.A1 = c.A1 + 4;
                    c.A2 = c.A2 + 8;
                    uint singleScreen = Gte.Read(14);
                    p.WriteU32(c.A1, singleScreen);
                }
                c.S0 = c.S0 - 1;
            }
            // When bit 15 of the halfword at offset 2 of the struct at SP+64 is set and bit 4 of
            // the halfword at offset 10 of the struct at SP+72 is set, the word at SP+92 is
            // increased by 32.
            c.T9 = p.ReadU32(c.SP + 64);
            c.V0 = p.ReadU16(c.T9 + 2);
            c.V0 = c.V0 & 32768;
            if (c.V0 != 0x0)
            {
                c.T8 = p.ReadU32(c.SP + 72);
                c.V0 = p.ReadU16(c.T8 + 10);
                c.V0 = c.V0 & 16;
                if (c.V0 != 0x0)
                {
                    c.T9 = p.ReadU32(c.SP + 92);
                    c.T9 = c.T9 + 32;
                    p.WriteU32(c.SP + 92, c.T9);
                }
            }
            // The vertex count is read before FP moves forward by 44. S4 then grows by that count,
            // so the next record's indices land after this record's vertices.
            c.V1 = p.ReadU16(c.FP);
            c.FP = c.FP + 44;
            c.T8 = p.ReadU32(c.SP + 88);
            c.T9 = p.ReadU32(c.SP + 80);
            c.T8 = c.T8 + 1;
            p.WriteU32(c.SP + 88, c.T8);
            c.V0 = p.ReadU32(c.T9 + 12);
            // The record counter at SP+88 is compared, unsigned, with the word at offset 12 of the
            // struct at SP+80. While it is below that word, control passes to func_80010A58.
            c.V0 = (uint)((c.T8 < c.V0) ? 1 : 0);
            if (c.V0 != 0x0)
            {
                c.S4 = c.S4 + c.V1;
                func_80010A58(c, m);
                return;
            }
            c.S4 = c.S4 + c.V1;
            c.T8 = p.ReadU32(c.SP + 100);
            if (c.T8 != 0x0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                // When the word at SP+100 is zero, S7 is shifted right by the halfword at
                // scratchpad 140. The word at offset 16 of the global record ends up holding the
                // smaller, by signed compare, of that value and the halfword at scratchpad 142
                // minus 1.
                c.V0 = 0x1F800000;
                c.V0 = p.ReadU16(c.V0 + 142);
                c.V1 = 0x80020000;
                c.A1 = c.V0 - 1;
                c.V0 = 0x1F800000;
                c.V0 = p.ReadU16(c.V0 + 140);
                c.V1 = c.V1 - 9632;
                // For example, with S7=5000 and a shift of 4 the value is 312. A limit halfword of
                // 256 gives 255, so 255 is the final value written.
                c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0)
                {
                    p.WriteU32(c.V1 + 16, c.A0);
                }
                else
                {
                    p.WriteU32(c.V1 + 16, c.A0);
                    c.A1 = c.A0;
                }
                p.WriteU32(c.V1 + 16, c.A1);
            }
            // Restores RA, FP and S7 to S0 from the frame, then releases its 160 bytes.
            c.RA = p.ReadU32(c.SP + 156);
            c.FP = p.ReadU32(c.SP + 152);
            c.S7 = p.ReadU32(c.SP + 148);
            c.S6 = p.ReadU32(c.SP + 144);
            c.S5 = p.ReadU32(c.SP + 140);
            c.S4 = p.ReadU32(c.SP + 136);
            c.S3 = p.ReadU32(c.SP + 132);
            c.S2 = p.ReadU32(c.SP + 128);
            c.S1 = p.ReadU32(c.SP + 124);
            c.S0 = p.ReadU32(c.SP + 120);
            c.SP = c.SP + 160;
        }
    }
}
