/*
 * Walks a packed list of primitive groups, projects each triangle or quad through the GTE, and,
 * when a sign test passes, toggles both directions of every edge in a bit matrix, stores screen
 * positions and keeps the largest average depth. State passes through CpuContext registers and
 * stack slots: S1 is the read cursor, SP+84 the remaining primitive budget, S3 the vertex array,
 * S4 the vertex index base and S7 the depth maximum. When the budget reaches zero it can rescale a
 * matrix, load it into the GTE and project every vertex of the current 44-byte record at FP in
 * batches of three. It then moves FP to the next record and either continues in func_80010A70 or,
 * after the last record, stores a clamped depth and releases the 160-byte stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_zl
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010CDC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if any other IMemory is passed; every read and
        // write below goes through the PSMemory helpers.
        PSMemory mem = (PSMemory)m;

        // Each pass consumes one 4-byte group header, a 16-bit kind at S1 and a 16-bit count at
        // S1+2. The count is subtracted from the word at SP+84, and the loop ends only when that
        // word is exactly zero after a group.
        do
        {
            // Poll gives the runtime a chance to service pending interrupts on each pass of these
            // loops, which can run for many primitives.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            c.S0 = mem.ReadU16(c.S1 + 2u);
            c.V1 = mem.ReadU16(c.S1);
            c.T9 = mem.ReadU32(c.SP + 84u);
            // S1 now points past the header. For kinds 16 and above, and for the third handled
            // table value, nothing else advances S1 in this pass.
            c.S1 = c.S1 + 4u;
            c.T9 = c.T9 - c.S0;
            c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
            // Both branches store the reduced budget before doing anything else, so the reload at
            // the bottom of the loop sees it whichever path runs.
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.SP + 84u, c.T9);
            }
            else
            {
                mem.WriteU32(c.SP + 84u, c.T9);
                // The kind selects a 32-bit word from a table four bytes per entry at a fixed base
                // plus 8; for example, kind 3 reads base+8+12. That word is compared against three
                // handled values, and any other value is dispatched.
                c.V0 = c.V1 << 2;
                c.T8 = 2147549184u;
                c.T8 = c.T8 + 8u;
                c.V0 = c.V0 + c.T8;
                c.V0 = mem.ReadU32(c.V0);
                uint target = c.V0;
                // First handled value: triangle records holding three 16-bit vertex indices.
                if (target == 2147552540u)
                {
                    // With count N the body runs exactly N times. For N=3, S0 holds 2, 1 and 0 at
                    // the three checks, the check that sees 0 breaks, and S0 is then left at the
                    // all-ones value. For N=0 no pass runs and S0 wraps straight to all-ones.
                    c.V0 = c.S0;
                    if (c.V0 == 0u)
                    {
                        c.S0 = c.S0 - 1u;
                    }
                    else
                    {
                        c.S0 = c.S0 - 1u;
                        // A second fixed table holds one 16-bit stride per kind (kind*2 bytes in).
                        // T5 addresses this kind's entry, and each record advances S1 by that
                        // entry times 4 bytes, so an entry of 2 moves S1 on by 8 bytes.
                        c.V0 = c.V1 << 1;
                        c.T9 = 2148401152u;
                        c.T9 = c.T9 + 2868u;
                        c.T5 = c.V0 + c.T9;
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A1 = mem.ReadU16(c.S1);
                            c.T2 = mem.ReadU16(c.S1 + 2u);
                            c.T1 = mem.ReadU16(c.S1 + 4u);
                            // Each vertex takes 8 bytes at S3, read as two words for a GTE vector
                            // register pair, so index 5 reads from S3+40 and S3+44.
                            c.A0 = c.A1 << 3;
                            c.A0 = c.S3 + c.A0;
                            c.V1 = c.T2 << 3;
                            c.V1 = c.S3 + c.V1;
                            c.V0 = c.T1 << 3;
                            c.V0 = c.S3 + c.V0;
                            // Data registers 0 to 5 receive the three vertex vectors, and RTPT
                            // projects all three together. Screen positions land in data registers
                            // 12 to 14 in load order, and those registers are stored further down.
                            ZalriVel.Runtime.Gte.Write(0, mem.ReadU32(c.A0));
                            ZalriVel.Runtime.Gte.Write(1, mem.ReadU32(c.A0 + 4u));
                            ZalriVel.Runtime.Gte.Write(2, mem.ReadU32(c.V1));
                            ZalriVel.Runtime.Gte.Write(3, mem.ReadU32(c.V1 + 4u));
                            ZalriVel.Runtime.Gte.Write(4, mem.ReadU32(c.V0));
                            ZalriVel.Runtime.Gte.Write(5, mem.ReadU32(c.V0 + 4u));
                            ZalriVel.Runtime.Gte.Rtpt(12, false);
                            c.V0 = mem.ReadU16(c.T5);
                            c.V0 = c.V0 << 2;
                            c.S1 = c.S1 + c.V0;
                            // NCLIP's result comes from data register 24 (MAC0). It is written to
                            // whatever address the stack slot SP+116 holds.
                            ZalriVel.Runtime.Gte.Nclip();
                            c.T8 = mem.ReadU32(c.SP + 116u);
                            mem.WriteU32(c.T8, ZalriVel.Runtime.Gte.Read(24));
                            // The signed word at SP+60 must be positive for the face to be marked.
                            // At zero or below, only V0 = S0 is set, and the countdown continues
                            // without touching the bit matrix, screen array or depth.
                            c.V0 = mem.ReadU32(c.SP + 60u);
                            if ((int)c.V0 <= 0)
                            {
                                c.V0 = c.S0;
                            }
                            else
                            {
                                c.V0 = c.S0;
                                // Indices are rebased by S4, the running total that grows by each
                                // record's vertex count, so they address this record's vertices
                                // within the shared arrays.
                                c.A1 = c.A1 + c.S4;
                                {
                                    // Edges live in a square bit matrix S6 entries wide, with edge
                                    // (i,j) at bit i*S6 + j. LO holds the row start i*S6 of the
                                    // edge's source vertex, so each multiply is issued one edge
                                    // ahead of its use.
                                    long product = (long)(int)c.A1 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.T2 = c.T2 + c.S4;
                                c.T1 = c.T1 + c.S4;
                                // The word at offset 12 of the T6 structure is the bit matrix
                                // base. The byte is base plus (bit >> 3), and for a negative bit
                                // number A2 gets +7 so the position arithmetic rounds toward zero.
                                // For example, vertices 2 and 5 with S6 = 10 give bit 25, byte
                                // base+3 and position 25 - 24 = 1.
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.T4 = c.LO;
                                c.A0 = c.T4 + c.T2;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                {
                                    long product = (long)(int)c.T2 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                // Position within the byte is the bit number minus its value
                                // rounded to a multiple of 8.
                                c.V0 = c.A0 - c.V0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                // XOR toggles rather than sets the bit. An edge toggled by two
                                // faces that both pass the test ends up cleared, and one toggled
                                // by a single face stays set. The shifted value is whatever T7
                                // holds on entry.
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                // Second edge, from the second vertex to the third, using the row
                                // start just placed in LO.
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.T3 = c.LO;
                                c.A0 = c.T3 + c.T1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                {
                                    long product = (long)(int)c.T1 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                // Third edge, from the third vertex back to the first.
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.T0 = c.LO;
                                c.A0 = c.T0 + c.A1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                // The next three toggles reuse the saved row starts in reverse
                                // (second to first, third to second, first to third). Every
                                // triangle edge is therefore marked as both (i,j) and (j,i).
                                c.A0 = c.T3 + c.A1;
                                c.A2 = c.A0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T0 + c.T2;
                                c.A2 = c.A0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.T0 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.T0 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T4 + c.T1;
                                c.A3 = c.A0;
                                c.V1 = mem.ReadU8(c.T0);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.T0, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A2 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A2 = c.V1 + c.V0;
                                    c.A3 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A3 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = mem.ReadU8(c.A2);
                                // Screen positions go to the word array at offset 8 of the T6
                                // structure, four bytes per rebased index. Registers 12 to 14 hold
                                // the first, second and third vertices, matching the three
                                // addresses.
                                c.A1 = c.A1 << 2;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A2, (byte)c.V1);
                                c.V1 = c.T2 << 2;
                                c.A0 = mem.ReadU32(c.T6 + 8u);
                                c.V0 = c.T1 << 2;
                                c.A1 = c.A0 + c.A1;
                                c.V1 = c.A0 + c.V1;
                                c.A0 = c.A0 + c.V0;
                                mem.WriteU32(c.A1, ZalriVel.Runtime.Gte.Read(12));
                                mem.WriteU32(c.V1, ZalriVel.Runtime.Gte.Read(13));
                                mem.WriteU32(c.A0, ZalriVel.Runtime.Gte.Read(14));
                                // Only when the word at offset 32 of the structure addressed by
                                // SP+64 is zero does AVSZ3 average the three depths into OTZ (data
                                // register 7). That value is staged through SP+56.
                                c.T8 = mem.ReadU32(c.SP + 64u);
                                c.V0 = mem.ReadU32(c.T8 + 32u);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.S0;
                                }
                                else
                                {
                                    c.V0 = c.S0;
                                    ZalriVel.Runtime.Gte.Avsz3();
                                    c.V0 = c.SP + 56u;
                                    mem.WriteU32(c.V0, ZalriVel.Runtime.Gte.Read(7));
                                    c.V1 = mem.ReadU32(c.SP + 56u);
                                    // This is a signed maximum: S7 keeps the larger of itself and
                                    // this face's depth, so S7 = 300 with OTZ 420 becomes 420.
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = c.S7;
                                    }
                                    c.S7 = c.V1;
                                    c.V0 = c.S0;
                                }
                            }
                            // Every branch sets V0 to S0, so the same countdown applies whether or
                            // not the face was marked.
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.S0 = c.S0 - 1u;
                        }
                        c.S0 = c.S0 - 1u;
                    }
                }
                else if (target == 2147553200u)
                {
                    // Second handled value: quad records holding four 16-bit indices at S1, S1+2,
                    // S1+4 and S1+6, counted down the same way as triangles.
                    c.V0 = c.S0;
                    if (c.V0 == 0u)
                    {
                        c.S0 = c.S0 - 1u;
                    }
                    else
                    {
                        c.S0 = c.S0 - 1u;
                        c.V0 = c.V1 << 1;
                        c.T9 = 2148401152u;
                        c.T9 = c.T9 + 2868u;
                        c.T9 = c.V0 + c.T9;
                        // The stride entry's address is kept at SP+112 because T5 is needed below
                        // as a row-start register.
                        mem.WriteU32(c.SP + 112u, c.T9);
                        while (true)
                        {
                            ZalriVel.Runtime.Interrupts.Poll(c, m);
                            c.A1 = mem.ReadU16(c.S1);
                            c.T2 = mem.ReadU16(c.S1 + 2u);
                            c.T1 = mem.ReadU16(c.S1 + 4u);
                            c.T0 = mem.ReadU16(c.S1 + 6u);
                            // The first, second and fourth indices (A1, T2, T0) are loaded for
                            // RTPT. The third (T1) is projected on its own afterwards.
                            c.A0 = c.A1 << 3;
                            c.A0 = c.S3 + c.A0;
                            c.V1 = c.T2 << 3;
                            c.V1 = c.S3 + c.V1;
                            c.V0 = c.T0 << 3;
                            c.V0 = c.S3 + c.V0;
                            ZalriVel.Runtime.Gte.Write(0, mem.ReadU32(c.A0));
                            ZalriVel.Runtime.Gte.Write(1, mem.ReadU32(c.A0 + 4u));
                            ZalriVel.Runtime.Gte.Write(2, mem.ReadU32(c.V1));
                            ZalriVel.Runtime.Gte.Write(3, mem.ReadU32(c.V1 + 4u));
                            ZalriVel.Runtime.Gte.Write(4, mem.ReadU32(c.V0));
                            ZalriVel.Runtime.Gte.Write(5, mem.ReadU32(c.V0 + 4u));
                            ZalriVel.Runtime.Gte.Rtpt(12, false);
                            c.T8 = mem.ReadU32(c.SP + 112u);
                            c.V0 = mem.ReadU16(c.T8);
                            c.V0 = c.V0 << 2;
                            c.S1 = c.S1 + c.V0;
                            // This NCLIP tests the triangle of the first, second and fourth
                            // vertices. T9 keeps the destination read from SP+116 for a possible
                            // second test.
                            ZalriVel.Runtime.Gte.Nclip();
                            c.V0 = c.T1 << 3;
                            c.V0 = c.S3 + c.V0;
                            ZalriVel.Runtime.Gte.Write(0, mem.ReadU32(c.V0));
                            ZalriVel.Runtime.Gte.Write(1, mem.ReadU32(c.V0 + 4u));
                            c.T9 = mem.ReadU32(c.SP + 116u);
                            mem.WriteU32(c.T9, ZalriVel.Runtime.Gte.Read(24));
                            // The first vertex's screen position (register 12) is stored before
                            // RTPS, because RTPS shifts the screen FIFO. Afterwards registers 12,
                            // 13 and 14 hold the second, fourth and third vertices.
                            c.A1 = c.A1 + c.S4;
                            c.V1 = mem.ReadU32(c.T6 + 8u);
                            c.V0 = c.A1 << 2;
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU32(c.V1, ZalriVel.Runtime.Gte.Read(12));
                            // RTPS projects the third vertex, loaded into registers 0 and 1 above,
                            // into the newest FIFO slot.
                            ZalriVel.Runtime.Gte.Rtps(12, false);
                            c.V0 = mem.ReadU32(c.SP + 60u);
                            bool plotEdges = true;
                            // Marking is decided in two stages. A positive word at SP+60 marks at
                            // once. Otherwise NCLIP runs again on the shifted FIFO (second,
                            // fourth, third), its result goes to the same address, SP+60 is
                            // reread, and only a negative value marks. In every marking path LO is
                            // left holding the first vertex's row start.
                            if ((int)c.V0 > 0)
                            {
                                long product = (long)(int)c.A1 * (long)(int)c.S6;
                                c.LO = (uint)product;
                                c.HI = (uint)(product >> 32);
                            }
                            else
                            {
                                {
                                    long product = (long)(int)c.A1 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                ZalriVel.Runtime.Gte.Nclip();
                                mem.WriteU32(c.T9, ZalriVel.Runtime.Gte.Read(24));
                                c.V0 = mem.ReadU32(c.SP + 60u);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V0 = c.S0;
                                    plotEdges = false;
                                }
                                else
                                {
                                    c.V0 = c.S0;
                                    long product = (long)(int)c.A1 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                            }
                            if (plotEdges)
                            {
                                // The quad's remaining three indices are rebased. Four edges
                                // follow in stored order: first to second, second to third, third
                                // to fourth and fourth to first. The reverse of each comes after,
                                // for eight toggles addressed exactly as in the triangle case.
                                c.T2 = c.T2 + c.S4;
                                c.T1 = c.T1 + c.S4;
                                c.T0 = c.T0 + c.S4;
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.S2 = c.LO;
                                c.A0 = c.S2 + c.T2;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                {
                                    long product = (long)(int)c.T2 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                // T5 is free here because the stride address was moved to SP+112.
                                c.T5 = c.LO;
                                c.A0 = c.T5 + c.T1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                {
                                    long product = (long)(int)c.T1 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.T4 = c.LO;
                                c.A0 = c.T4 + c.T0;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                {
                                    long product = (long)(int)c.T0 * (long)(int)c.S6;
                                    c.LO = (uint)product;
                                    c.HI = (uint)(product >> 32);
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.T3 = c.LO;
                                c.A0 = c.T3 + c.A1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T5 + c.A1;
                                c.A1 = c.A0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A2 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A2 = c.V1 + c.V0;
                                    c.A1 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T4 + c.T2;
                                c.A1 = c.A0;
                                c.V1 = mem.ReadU8(c.A2);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A2, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A2 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A2 = c.V1 + c.V0;
                                    c.A1 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.T3 + c.T1;
                                c.A1 = c.A0;
                                c.V1 = mem.ReadU8(c.A2);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A2, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A3 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A3 = c.V1 + c.V0;
                                    c.A1 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A1 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.A0 = c.S2 + c.T0;
                                c.A2 = c.A0;
                                c.V1 = mem.ReadU8(c.A3);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A3, (byte)c.V1);
                                c.V1 = mem.ReadU32(c.T6 + 12u);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                if ((int)c.A0 >= 0)
                                {
                                    c.A1 = c.V1 + c.V0;
                                }
                                else
                                {
                                    c.A1 = c.V1 + c.V0;
                                    c.A2 = c.A0 + 7u;
                                }
                                c.V0 = (uint)((int)c.A2 >> 3);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A0 - c.V0;
                                c.V1 = mem.ReadU8(c.A1);
                                c.V0 = c.T7 << (int)c.V0;
                                c.V1 = c.V1 ^ c.V0;
                                mem.WriteU8(c.A1, (byte)c.V1);
                                // Stores the second, fourth and third vertices' positions in FIFO
                                // order. The first vertex was already stored before RTPS, even for
                                // faces that were not marked.
                                c.A1 = c.T2 << 2;
                                c.V1 = c.T0 << 2;
                                c.A0 = mem.ReadU32(c.T6 + 8u);
                                c.V0 = c.T1 << 2;
                                c.A1 = c.A0 + c.A1;
                                c.V1 = c.A0 + c.V1;
                                c.A0 = c.A0 + c.V0;
                                mem.WriteU32(c.A1, ZalriVel.Runtime.Gte.Read(12));
                                mem.WriteU32(c.V1, ZalriVel.Runtime.Gte.Read(13));
                                mem.WriteU32(c.A0, ZalriVel.Runtime.Gte.Read(14));
                                c.T8 = mem.ReadU32(c.SP + 64u);
                                c.V0 = mem.ReadU32(c.T8 + 32u);
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.S0;
                                }
                                else
                                {
                                    c.V0 = c.S0;
                                    // AVSZ4 averages four depths into OTZ. The maximum into S7
                                    // then works as for triangles.
                                    ZalriVel.Runtime.Gte.Avsz4();
                                    c.V0 = c.SP + 56u;
                                    mem.WriteU32(c.V0, ZalriVel.Runtime.Gte.Read(7));
                                    c.V1 = mem.ReadU32(c.SP + 56u);
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (c.V0 != 0u)
                                    {
                                        c.V1 = c.S7;
                                    }
                                    c.S7 = c.V1;
                                    c.V0 = c.S0;
                                }
                            }
                            if (c.V0 == 0u)
                            {
                                break;
                            }
                            c.S0 = c.S0 - 1u;
                        }
                        c.S0 = c.S0 - 1u;
                    }
                }
                else if (target != 2147554068u)
                {
                    // Any other table word is passed to the dispatcher as a code address, and this
                    // method returns at once without reaching the code below. The third handled
                    // value does nothing beyond consuming the header.
                    ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // Reloads the budget that both kind branches stored, which ends the loop at zero.
            c.T9 = mem.ReadU32(c.SP + 84u);
        } while (c.T9 != 0u);

        // Bit 3 of the word at SP+168 enables the matrix rescale and full vertex projection. When
        // it is clear, the method goes straight to the record bookkeeping.
        c.T8 = mem.ReadU32(c.SP + 168u);
        c.V0 = c.T8 & 8u;
        if (c.V0 == 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.T9 = mem.ReadU32(c.SP + 64u);
            c.V1 = mem.ReadU16(c.T9);
            // A 16-bit value other than 1 at the start of the SP+64 structure selects a projected
            // scale. A fixed vector goes through RTPS, MAC3 (data register 27) is staged at SP+56,
            // multiplied by the word at offset 44, shifted right 12 and increased by 4096.
            // Otherwise the scale is that word plus 4096. For example, MAC3 2048 and word 8192
            // give 4096 + 4096 = 8192.
            if (c.V1 != c.V0)
            {
                c.T8 = 2148466688u;
                c.T8 = c.T8 - 9788u;
                ZalriVel.Runtime.Gte.Write(0, mem.ReadU32(c.T8));
                ZalriVel.Runtime.Gte.Write(1, mem.ReadU32(c.T8 + 4u));
                ZalriVel.Runtime.Gte.Rtps(12, false);
                c.V0 = c.SP + 56u;
                mem.WriteU32(c.V0, ZalriVel.Runtime.Gte.Read(27));
                c.T9 = mem.ReadU32(c.SP + 64u);
                c.V0 = mem.ReadU32(c.SP + 56u);
                c.V1 = mem.ReadU32(c.T9 + 44u);
                {
                    long product = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                }
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 4096u;
            }
            else
            {
                c.T8 = 2148466688u;
                c.V0 = mem.ReadU32(c.T9 + 44u);
                c.S0 = c.V0 + 4096u;
            }
            // The scale is written to the 16-bit entries at offsets 0, 8 and 16 of a fixed block,
            // which are elements 0, 4 and 8 of that run of halfwords. A1 takes the pointer at
            // offset 52 of another fixed block before func_800A4F4C runs, with RA set first as for
            // every call here.
            c.T9 = 528482304u;
            c.V0 = 2148466688u;
            c.A1 = mem.ReadU32(c.T9 + 52u);
            c.A0 = c.V0 + 14788u;
            mem.WriteU16(c.V0 + 14788u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 8u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 16u, (ushort)c.S0);
            c.RA = 2147554236u;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = mem.ReadU32(c.FP + 8u);
            c.A0 = mem.ReadU32(c.V0 + 8u);
            c.V1 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 56u);
            // Each axis offset is -(component at A0 + component at A0+56) * (scale - 4096) >> 13,
            // stored as a halfword at SP+16, 18 and 20. For example, components summing to 200
            // with scale 6144 give 200*2048 = 409600, negated and shifted 13 to -50.
            c.A1 = c.S0 - 4096u;
            c.V1 = c.V1 + c.V0;
            {
                long product = (long)(int)c.V1 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.A2 = c.A0 + 56u;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 2u);
            c.V0 = c.V0 + c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4u);
            c.V0 = c.V0 + c.V1;
            {
                long product = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // func_800A4588 receives S5 and SP+16 in both A1 and A2. func_800A4880 then receives
            // the word at SP+164 plus 160, SP+16 and SP+24. The three words then read from SP+24
            // to SP+32 are added to offsets 20, 24 and 28 of the structure behind the pointer at
            // the fixed offset 52.
            c.A0 = c.S5;
            c.A1 = c.SP + 16u;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 2147554380u;
            MediEvil_game.func_800A4588(c, m);
            c.A1 = c.SP + 16u;
            c.T8 = mem.ReadU32(c.SP + 164u);
            c.A2 = c.SP + 24u;
            c.A0 = c.T8 + 160u;
            c.RA = 2147554400u;
            MediEvil_game.func_800A4880(c, m);
            c.T9 = 528482304u;
            c.A0 = mem.ReadU32(c.T9 + 52u);
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 24u);
            c.V1 = mem.ReadU32(c.SP + 28u);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 28u);
            c.V1 = mem.ReadU32(c.SP + 32u);
            c.T8 = c.T8 + 52u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 28u, c.V0);
            // GTE control registers 0 to 4 are loaded from the structure's first five words.
            // Registers 5 to 7 come from the words at 20, 24 and 28 that were just adjusted.
            c.T8 = mem.ReadU32(c.T8);
            c.T4 = mem.ReadU32(c.T8);
            c.T5 = mem.ReadU32(c.T8 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147554484u);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147554488u);
            c.T4 = mem.ReadU32(c.T8 + 8u);
            c.T5 = mem.ReadU32(c.T8 + 12u);
            c.T6 = mem.ReadU32(c.T8 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147554504u);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147554508u);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147554512u);
            c.T9 = c.T9 + 52u;
            c.T9 = mem.ReadU32(c.T9);
            c.T4 = mem.ReadU32(c.T9 + 20u);
            c.T5 = mem.ReadU32(c.T9 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147554536u);
            c.T6 = mem.ReadU32(c.T9 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147554544u);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147554548u);
            // The 16-bit vertex count at FP is divided by 3 without a divide: the high word of its
            // product with the constant built in V0, shifted right once, equals count/3 for any
            // 16-bit count. A count of 7 gives 2.
            c.A2 = c.S3;
            c.V1 = mem.ReadU16(c.FP);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            {
                ulong product = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            // The output base is the word at offset 8 of a fixed block, plus four times the word
            // at the block's start, plus S4*4. The three pointers start 12, 8 and 4 bytes below,
            // so the pre-increment of 12 makes the first batch write to base, base+4 and base+8.
            c.V0 = 2147614720u;
            c.A0 = c.V0 + 5968u;
            c.V1 = mem.ReadU32(c.V0 + 5968u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0 - 12u;
            c.V1 = c.V0 - 8u;
            c.A1 = c.V0 - 4u;
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            c.S0 = c.V0 & 65535u;
            c.V0 = c.S0;
            // Each batch reads 24 bytes of vertices from A2 and writes three consecutive
            // screen-position words. S0 counts down the batches.
            while (c.V0 != 0u)
            {
                c.S0 = c.S0 - 1u;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                ZalriVel.Runtime.Gte.Write(0, mem.ReadU32(c.A2));
                ZalriVel.Runtime.Gte.Write(1, mem.ReadU32(c.A2 + 4u));
                ZalriVel.Runtime.Gte.Write(2, mem.ReadU32(c.A2 + 8u));
                ZalriVel.Runtime.Gte.Write(3, mem.ReadU32(c.A2 + 12u));
                ZalriVel.Runtime.Gte.Write(4, mem.ReadU32(c.A2 + 16u));
                ZalriVel.Runtime.Gte.Write(5, mem.ReadU32(c.A2 + 20u));
                ZalriVel.Runtime.Gte.Rtpt(12, false);
                c.A0 = c.A0 + 12u;
                c.V1 = c.V1 + 12u;
                c.A1 = c.A1 + 12u;
                c.A2 = c.A2 + 24u;
                mem.WriteU32(c.A0, ZalriVel.Runtime.Gte.Read(12));
                mem.WriteU32(c.V1, ZalriVel.Runtime.Gte.Read(13));
                mem.WriteU32(c.A1, ZalriVel.Runtime.Gte.Read(14));
                c.V0 = c.S0;
            }
            // S0 wraps after the loop and is overwritten just below.
            c.S0 = c.S0 - 1u;
            // The remainder count - 3*(count/3) is projected one vertex at a time with RTPS; a
            // count of 7 leaves one. A1 continues from the last batch word and A2 from the next
            // unread vertex, so the output stays contiguous.
            c.A0 = mem.ReadU16(c.FP);
            c.V0 = 2863267840u;
            c.V0 = c.V0 | 43691u;
            {
                ulong product = (ulong)c.A0 * (ulong)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
            }
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 65535u;
            c.V0 = c.S0;
            while (c.V0 != 0u)
            {
                c.S0 = c.S0 - 1u;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                ZalriVel.Runtime.Gte.Write(0, mem.ReadU32(c.A2));
                ZalriVel.Runtime.Gte.Write(1, mem.ReadU32(c.A2 + 4u));
                ZalriVel.Runtime.Gte.Rtps(12, false);
                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 + 8u;
                mem.WriteU32(c.A1, ZalriVel.Runtime.Gte.Read(14));
                c.V0 = c.S0;
            }
            c.S0 = c.S0 - 1u;
        }
        // The word at SP+92 grows by 32 only when both bits are set: bit 15 of the halfword at
        // offset 2 of the SP+64 structure and bit 4 of the halfword at offset 10 of the SP+72
        // structure.
        c.T9 = mem.ReadU32(c.SP + 64u);
        c.V0 = mem.ReadU16(c.T9 + 2u);
        c.V0 = c.V0 & 32768u;
        if (c.V0 != 0u)
        {
            c.T8 = mem.ReadU32(c.SP + 72u);
            c.V0 = mem.ReadU16(c.T8 + 10u);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u)
            {
                c.T9 = mem.ReadU32(c.SP + 92u);
                c.T9 = c.T9 + 32u;
                mem.WriteU32(c.SP + 92u, c.T9);
            }
        }
        // The record's vertex count is read before FP moves to the next 44-byte record. It is
        // added to S4 on both exits, so the next record's indices fall after this one's vertices.
        c.V1 = mem.ReadU16(c.FP);
        c.FP = c.FP + 44u;
        // SP+88 counts finished records. While it stays below the word at offset 12 of the SP+80
        // structure (an unsigned compare), control continues in func_80010A70 and this method
        // returns when that does. With a limit of 3, the first two records continue and the third
        // falls through.
        c.T8 = mem.ReadU32(c.SP + 88u);
        c.T9 = mem.ReadU32(c.SP + 80u);
        c.T8 = c.T8 + 1u;
        mem.WriteU32(c.SP + 88u, c.T8);
        c.V0 = mem.ReadU32(c.T9 + 12u);
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.S4 = c.S4 + c.V1;
            func_80010A70(c, m);
            return;
        }
        c.S4 = c.S4 + c.V1;
        // After the last record, a zero word at SP+100 makes the method store a depth figure. S7
        // is shifted right arithmetically by the halfword at fixed offset 140, then capped at the
        // halfword at 142 minus one using a signed compare. S7 = 5000, shift 4 and limit 256 give
        // 312 capped to 255.
        c.T8 = mem.ReadU32(c.SP + 100u);
        if (c.T8 != 0u)
        {
            c.V0 = 528482304u;
        }
        else
        {
            c.V0 = 528482304u;
            c.V0 = mem.ReadU16(c.V0 + 142u);
            c.V1 = 2147614720u;
            c.A1 = c.V0 - 1u;
            c.V0 = 528482304u;
            c.V0 = mem.ReadU16(c.V0 + 140u);
            c.V1 = c.V1 + 5968u;
            c.A0 = (uint)((int)c.S7 >> (int)c.V0);
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.V1 + 16u, c.A0);
            }
            else
            {
                mem.WriteU32(c.V1 + 16u, c.A0);
                c.A1 = c.A0;
            }
            // This store replaces the earlier one in either branch. It writes the shifted depth or
            // the cap, whichever is smaller.
            mem.WriteU32(c.V1 + 16u, c.A1);
        }
        // Restores RA, FP and S7 down to S0 from their stack slots and releases the 160-byte
        // frame, so the caller gets back its saved registers.
        c.RA = mem.ReadU32(c.SP + 156u);
        c.FP = mem.ReadU32(c.SP + 152u);
        c.S7 = mem.ReadU32(c.SP + 148u);
        c.S6 = mem.ReadU32(c.SP + 144u);
        c.S5 = mem.ReadU32(c.SP + 140u);
        c.S4 = mem.ReadU32(c.SP + 136u);
        c.S3 = mem.ReadU32(c.SP + 132u);
        c.S2 = mem.ReadU32(c.SP + 128u);
        c.S1 = mem.ReadU32(c.SP + 124u);
        c.S0 = mem.ReadU32(c.SP + 120u);
        c.SP = c.SP + 160u;
    }
}
}
