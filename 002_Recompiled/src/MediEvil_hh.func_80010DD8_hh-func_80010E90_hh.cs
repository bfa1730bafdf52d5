/*
 * Routines that run on a CpuContext register set and walk an indexed mesh. For each quad, four
 * vertex indices are perspective-transformed through the GTE, their screen positions go into a
 * per-vertex table, and each edge flips a pair of bits in a square bit matrix, so an edge flipped
 * an even number of times ends up cleared. State is shared only through the context registers and
 * a 160-byte stack frame at SP: S0 counts faces, S1 walks the face stream, S3 is the vertex array,
 * S4 offsets indices, S6 is the matrix row width, and S7 collects the largest average depth. After
 * the faces, an optional scaled transform is loaded into the GTE and the object's vertices are
 * projected in threes. Control then moves to the next 44-byte record at FP, or clamps the depth
 * and restores the saved registers.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;

namespace Recompiled
{
    public static partial class MediEvil_hh
    {
        /// <summary>
        /// Finishes one triangle. It stores V1's low byte at T0, toggles one matrix bit, saves
        /// three screen positions, and may fold the average depth into S7. It then branches on the
        /// count in S0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010DD8_hh(CpuContext c, IMemory m)
        {
            // The cast throws if m is not a PSMemory.
            var ps = (PSMemory)m;
            ps.WriteU8(c.T0, (byte)(c.V1 & 0xFF));
            // The word at T6+12 is the base of the bit matrix. A0 is a bit index, and its
            // arithmetic shift right by 3 picks the byte.
            c.V1 = ps.ReadU32(c.T6 + 12);
            c.V0 = (uint)((int)c.A0 >> 3);
            // The bit position below comes from A3 as A0 - ((A3 >> 3) << 3). Only the negative
            // case sets A3 here, to A0 + 7.
            if ((int)c.A0 >= 0)
            {
                c.A2 = unchecked(c.V1 + c.V0);
            }
            else
            {
                c.A2 = unchecked(c.V1 + c.V0);
                c.A3 = unchecked(c.A0 + 7);
            }
            c.V0 = (uint)((int)c.A3 >> 3);
            c.V0 = c.V0 << 3;
            c.V0 = unchecked(c.A0 - c.V0);
            // T7 shifted by the bit position is the mask. With A3 equal to A0, index 19 selects
            // byte base+2 and shift 3.
            c.V0 = c.T7 << ((int)c.V0 & 31);
            c.V1 = ps.ReadU8(c.A2);
            c.A1 = c.A1 << 2;
            // XOR toggles the bit, so flipping the same bit twice restores it.
            c.V1 = unchecked(c.V1 ^ c.V0);
            ps.WriteU8(c.A2, (byte)(c.V1 & 0xFF));
            // The table at T6+8 holds one word per vertex, so indices A1, T2 and T1 are scaled by
            // 4 into byte offsets.
            c.V1 = c.T2 << 2;
            c.A0 = ps.ReadU32(c.T6 + 8);
            c.V0 = c.T1 << 2;
            c.A1 = unchecked(c.A0 + c.A1);
            c.V1 = unchecked(c.A0 + c.V1);
            c.A0 = unchecked(c.A0 + c.V0);
            // GTE data registers 12 to 14 are the screen XY FIFO. They are saved to the entries
            // for A1, T2 and T1 in that order.
            ps.WriteU32(c.A1, Gte.Read(12));
            ps.WriteU32(c.V1, Gte.Read(13));
            ps.WriteU32(c.A0, Gte.Read(14));
            // SP+64 points to a record whose word at +32, when nonzero, skips the depth step.
            c.T8 = ps.ReadU32(c.SP + 64);
            c.V0 = ps.ReadU32(c.T8 + 32);
            if (c.V0 != 0)
            {
                c.V0 = c.S0;
            }
            else
            {
                c.V0 = c.S0;
                // AVSZ3 averages three Z values into data register 7. That value passes through
                // the stack slot at SP+56 before the compare.
                Gte.Avsz3();
                c.V0 = unchecked(c.SP + 56);
                ps.WriteU32(c.V0, Gte.Read(7));
                c.V1 = ps.ReadU32(c.SP + 56);
                // The signed compare keeps S7 = max(S7, depth).
                c.V0 = (uint)(((int)c.V1 < (int)c.S7) ? 1 : 0);
                if (c.V0 != 0)
                {
                    c.V1 = c.S7;
                }
                c.S7 = c.V1;
                c.V0 = c.S0;
            }
            // V0 holds S0 from before the decrement. Nonzero continues at 0x80010C18; zero goes to
            // func_800111F4. Both paths lower S0 by one, so a zero count leaves 0xFFFFFFFF.
            if (c.V0 != 0)
            {
                c.S0 = unchecked(c.S0 - 1);
                Dispatcher.Call(c, m, 0x80010C18);
                return;
            }
            c.S0 = unchecked(c.S0 - 1);
            MediEvil_hh.func_800111F4(c, m);
        }
        /// <summary>
        /// Performs the same exit as the tail of func_80010DD8_hh, entered with V0 already holding
        /// the countdown value to test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E80(CpuContext c, IMemory m)
        {
            if (c.V0 != 0)
            {
                c.S0 = unchecked(c.S0 - 1);
                Dispatcher.Call(c, m, 0x80010C18);
                return;
            }
            c.S0 = unchecked(c.S0 - 1);
            MediEvil_hh.func_800111F4(c, m);
        }
        /// <summary>
        /// Projects S0 quads and toggles their edges. It then either hands off to func_80010BBC, or
        /// builds the scaled transform, projects the object's vertices, and moves to the next
        /// record or unwinds the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80010E90_hh(CpuContext c, IMemory m)
        {
            var ps = (PSMemory)m;
            // Zero quads skips the loop but still decrements, leaving S0 at 0xFFFFFFFF.
            c.V0 = c.S0;
            if (c.V0 == 0)
            {
                c.S0 = unchecked(c.S0 - 1);
            }
            else
            {
                c.S0 = unchecked(c.S0 - 1);
                // SP+112 gets the address of the halfword entry V1 in a table at 0x800E0000 +
                // 2868, at 2 bytes per entry. The same entry is re-read every pass as the face
                // stride.
                c.V0 = c.V1 << 1;
                c.T9 = 0x800E0000 + 2868;
                c.T9 = unchecked(c.V0 + c.T9);
                ps.WriteU32(c.SP + 112, c.T9);
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    // Each face starts with four 16-bit vertex indices: A1, T2, T1, T0. Each
                    // vertex is 8 bytes at S3 + index*8 and is fed to the GTE as two words.
                    c.A1 = ps.ReadU16(c.S1);
                    c.T2 = ps.ReadU16(c.S1 + 2);
                    c.T1 = ps.ReadU16(c.S1 + 4);
                    c.T0 = ps.ReadU16(c.S1 + 6);
                    c.A0 = c.A1 << 3;
                    c.A0 = unchecked(c.S3 + c.A0);
                    c.V1 = c.T2 << 3;
                    c.V1 = unchecked(c.S3 + c.V1);
                    c.V0 = c.T0 << 3;
                    ZalriVel.Runtime.Gte.Write(0, ps.ReadU32(c.A0));
                    ZalriVel.Runtime.Gte.Write(1, ps.ReadU32(c.A0 + 4));
                    ZalriVel.Runtime.Gte.Write(2, ps.ReadU32(c.V1));
                    ZalriVel.Runtime.Gte.Write(3, ps.ReadU32(c.V1 + 4));
                    c.V0 = unchecked(c.S3 + c.V0);
                    ZalriVel.Runtime.Gte.Write(4, ps.ReadU32(c.V0));
                    ZalriVel.Runtime.Gte.Write(5, ps.ReadU32(c.V0 + 4));
                    // RTPT projects vertices A1, T2 and T0 together. The fourth vertex, T1,
                    // follows with RTPS once A1's result is saved.
                    Gte.Rtpt(12, false);
                    c.T8 = ps.ReadU32(c.SP + 112);
                    // S1 advances by the table halfword times 4 bytes. A stride of 2 moves exactly
                    // past the four 8-byte indices.
                    c.V0 = ps.ReadU16(c.T8);
                    c.V0 = c.V0 << 2;
                    c.S1 = unchecked(c.S1 + c.V0);
                    // NCLIP leaves the triangle's winding in data register 24, which is stored to
                    // the address held at SP+116.
                    Gte.Nclip();
                    c.V0 = c.T1 << 3;
                    c.V0 = unchecked(c.S3 + c.V0);
                    ZalriVel.Runtime.Gte.Write(0, ps.ReadU32(c.V0));
                    ZalriVel.Runtime.Gte.Write(1, ps.ReadU32(c.V0 + 4));
                    // T9 keeps this winding destination so the second NCLIP below overwrites the
                    // same word.
                    c.T9 = ps.ReadU32(c.SP + 116);
                    ps.WriteU32(c.T9, Gte.Read(24));
                    // Adding S4 turns A1 into an index for the shared screen table and bit matrix.
                    c.A1 = unchecked(c.A1 + c.S4);
                    c.V1 = ps.ReadU32(c.T6 + 8);
                    c.V0 = c.A1 << 2;
                    c.V1 = unchecked(c.V1 + c.V0);
                    // SXY0 still holds vertex A1's screen position and has to be saved before RTPS
                    // shifts the FIFO.
                    ps.WriteU32(c.V1, Gte.Read(12));
                    // RTPS pushes vertex T1 into the FIFO. Registers 12, 13 and 14 then hold T2,
                    // T0 and T1, which matches the three stores after the toggles.
                    Gte.Rtps(12, false);
                    c.V0 = ps.ReadU32(c.SP + 60);
                    // The word at SP+60 selects culling. Positive accepts the quad. Zero reruns
                    // NCLIP on the shifted triangle and then skips the quad. Negative reruns NCLIP
                    // and still processes it.
                    if ((int)c.V0 > 0)
                    {
                        // LO = A1 * S6 is the start of A1's row in the bit matrix, read back into
                        // S2 below.
                        long gp = unchecked((long)(int)c.A1 * (long)(int)c.S6);
                        c.LO = (uint)gp;
                        c.HI = (uint)(gp >> 32);
                    }
                    else
                    {
                        long gp = unchecked((long)(int)c.A1 * (long)(int)c.S6);
                        c.LO = (uint)gp;
                        c.HI = (uint)(gp >> 32);
                        Gte.Nclip();

                        ps.WriteU32(c.T9, Gte.Read(24));
                        c.V0 = ps.ReadU32(c.SP + 60);
                        // The zero mode ends the pass early. It breaks on the last quad, otherwise
                        // it counts down and starts the next.
                        if ((int)c.V0 >= 0)
                        {
                            c.V0 = c.S0;
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            c.S0 = unchecked(c.S0 - 1);
                            continue;
                        }
                        c.V0 = c.S0;
                        long gp1 = unchecked((long)(int)c.A1 * (long)(int)c.S6);
                        c.LO = (uint)gp1;
                        c.HI = (uint)(gp1 >> 32);
                    }
                    // Row starts are S2 = A1*S6, T5 = T2*S6, T4 = T1*S6 and T3 = T0*S6. Each is
                    // copied out of LO before the next multiply overwrites it.
                    c.T2 = unchecked(c.T2 + c.S4);
                    c.T1 = unchecked(c.T1 + c.S4);
                    c.T0 = unchecked(c.T0 + c.S4);
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.S2 = c.LO;
                    // Eight toggles follow, one for each direction of the edges A1-T2, T2-T1,
                    // T1-T0 and T0-A1, at cell row*S6 + column. With S6 = 10, A1 = 1 and T2 = 3,
                    // the cells are 13 and 31: byte 1 bit 5, and byte 3 bit 7.
                    c.A0 = unchecked(c.S2 + c.T2);
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    // The byte comes from the floor of the arithmetic shift. The bit position uses
                    // A2, which is A0 + 7 when negative. For non-negative indices they agree, so
                    // index 19 gives byte 2, bit 3.
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                        c.A2 = unchecked(c.A0 + 7);
                    }
                    // Issuing T2*S6 here only replaces LO after S2 has already been taken from it.
                    long gp2 = unchecked((long)(int)c.T2 * (long)(int)c.S6);
                    c.LO = (uint)gp2;
                    c.HI = (uint)(gp2 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    c.V1 = ps.ReadU8(c.A3);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
                    // Every toggle re-reads the matrix base from T6+12 instead of keeping it in a
                    // register.
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.T5 = c.LO;
                    c.A0 = unchecked(c.T5 + c.T1);
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                        c.A2 = unchecked(c.A0 + 7);
                    }
                    long gp3 = unchecked((long)(int)c.T1 * (long)(int)c.S6);
                    c.LO = (uint)gp3;
                    c.HI = (uint)(gp3 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    c.V1 = ps.ReadU8(c.A3);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.T4 = c.LO;
                    c.A0 = unchecked(c.T4 + c.T0);
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                        c.A2 = unchecked(c.A0 + 7);
                    }
                    long gp4 = unchecked((long)(int)c.T0 * (long)(int)c.S6);
                    c.LO = (uint)gp4;
                    c.HI = (uint)(gp4 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    c.V1 = ps.ReadU8(c.A3);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.T3 = c.LO;
                    c.A0 = unchecked(c.T3 + c.A1);
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                        c.A2 = unchecked(c.A0 + 7);
                    }
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    // The reverse edges reuse the saved row starts. T5 + A1 is the T2-A1 cell,
                    // paired with the A1-T2 cell flipped first.
                    c.A0 = unchecked(c.T5 + c.A1);
                    c.A1 = c.A0;
                    c.V1 = ps.ReadU8(c.A3);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A2 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A2 = unchecked(c.V1 + c.V0);
                        c.A1 = unchecked(c.A0 + 7);
                    }
                    c.V0 = (uint)((int)c.A1 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    // T4 + T2 is the T1-T2 cell, the reverse of T5 + T1 above.
                    c.A0 = unchecked(c.T4 + c.T2);
                    c.A1 = c.A0;
                    c.V1 = ps.ReadU8(c.A2);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A2, (byte)(c.V1 & 0xFF));
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A2 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A2 = unchecked(c.V1 + c.V0);
                        c.A1 = unchecked(c.A0 + 7);
                    }
                    c.V0 = (uint)((int)c.A1 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    // T3 + T1 is the T0-T1 cell, the reverse of T4 + T0 above.
                    c.A0 = unchecked(c.T3 + c.T1);
                    c.A1 = c.A0;
                    c.V1 = ps.ReadU8(c.A2);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A2, (byte)(c.V1 & 0xFF));
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A3 = unchecked(c.V1 + c.V0);
                        c.A1 = unchecked(c.A0 + 7);
                    }
                    c.V0 = (uint)((int)c.A1 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    // S2 + T0 is the A1-T0 cell, the reverse of T3 + A1 above.
                    c.A0 = unchecked(c.S2 + c.T0);
                    c.A2 = c.A0;
                    c.V1 = ps.ReadU8(c.A3);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A3, (byte)(c.V1 & 0xFF));
                    c.V1 = ps.ReadU32(c.T6 + 12);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A1 = unchecked(c.V1 + c.V0);
                    }
                    else
                    {
                        c.A1 = unchecked(c.V1 + c.V0);
                        c.A2 = unchecked(c.A0 + 7);
                    }
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = unchecked(c.A0 - c.V0);
                    c.V1 = ps.ReadU8(c.A1);
                    c.V0 = c.T7 << ((int)c.V0 & 31);
                    c.V1 = unchecked(c.V1 ^ c.V0);
                    ps.WriteU8(c.A1, (byte)(c.V1 & 0xFF));
                    // Each screen word lands at table base + index*4, so a vertex shared by
                    // several quads is simply rewritten with the same position.
                    c.A1 = c.T2 << 2;
                    c.V1 = c.T0 << 2;
                    c.A0 = ps.ReadU32(c.T6 + 8);
                    c.V0 = c.T1 << 2;
                    c.A1 = unchecked(c.A0 + c.A1);
                    c.V1 = unchecked(c.A0 + c.V1);
                    c.A0 = unchecked(c.A0 + c.V0);
                    ps.WriteU32(c.A1, Gte.Read(12));
                    ps.WriteU32(c.V1, Gte.Read(13));
                    ps.WriteU32(c.A0, Gte.Read(14));
                    // This is the same depth step as in func_80010DD8_hh, but AVSZ4 averages four
                    // Z values.
                    c.T8 = ps.ReadU32(c.SP + 64);
                    c.V0 = ps.ReadU32(c.T8 + 32);
                    if (c.V0 != 0)
                    {
                        c.V0 = c.S0;
                    }
                    else
                    {
                        c.V0 = c.S0;
                        Gte.Avsz4();
                        c.V0 = unchecked(c.SP + 56);
                        ps.WriteU32(c.V0, Gte.Read(7));
                        c.V1 = ps.ReadU32(c.SP + 56);
                        c.V0 = (uint)(((int)c.V1 < (int)c.S7) ? 1 : 0);
                        if (c.V0 != 0)
                        {
                            c.V1 = c.S7;
                        }
                        c.S7 = c.V1;
                        c.V0 = c.S0;
                    }
                    // V0 is S0 before the decrement. Zero ends the loop, and the decrement after
                    // the loop leaves S0 at 0xFFFFFFFF.
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = unchecked(c.S0 - 1);
                }
                c.S0 = unchecked(c.S0 - 1);
            }
            // A nonzero word at SP+84 passes control to func_80010BBC instead of the object finish
            // below.
            c.T9 = ps.ReadU32(c.SP + 84);
            if (c.T9 != 0)
            {
                MediEvil_hh.func_80010BBC(c, m);
                return;
            }
            c.T8 = ps.ReadU32(c.SP + 168);
            // Flag value 8 in the word at SP+168 enables the scaled-transform path. Without it,
            // only the bookkeeping from the SP+64 checks onward runs.
            c.V0 = c.T8 & 8;
            if (c.V0 == 0)
            {
                c.V0 = 1;
            }
            else
            {
                c.V0 = 1;
                c.T9 = ps.ReadU32(c.SP + 64);
                c.V1 = ps.ReadU16(c.T9);
                // When the halfword at the SP+64 record is not 1, the scale depends on depth. A
                // fixed vector at 0x800F0000 - 9788 is transformed, and its MAC3 (data register
                // 27) is multiplied by the record's word at +44.
                if (c.V1 != c.V0)
                {
                    c.T8 = 0x800F0000;
                    c.T8 = c.T8 - 9788;
                    ZalriVel.Runtime.Gte.Write(0, ps.ReadU32(c.T8));
                    ZalriVel.Runtime.Gte.Write(1, ps.ReadU32(c.T8 + 4));
                    Gte.Rtps(12, false);
                    c.V0 = unchecked(c.SP + 56);
                    ps.WriteU32(c.V0, Gte.Read(27));
                    c.T9 = ps.ReadU32(c.SP + 64);
                    c.V0 = ps.ReadU32(c.SP + 56);
                    c.V1 = ps.ReadU32(c.T9 + 44);
                    long gp5 = unchecked((long)(int)c.V1 * (long)(int)c.V0);
                    c.LO = (uint)gp5;
                    c.HI = (uint)(gp5 >> 32);
                    c.T8 = c.LO;
                    // The logical shift divides the product by 4096. Depth 2048 with factor 1024
                    // gives 512, so S0 = 4608.
                    c.V0 = c.T8 >> 12;
                    c.S0 = unchecked(c.V0 + 4096);
                }
                else
                {
                    c.T8 = 0x800F0000;
                    // When the halfword equals 1, the word at +44 is used directly: S0 = value +
                    // 4096.
                    c.V0 = ps.ReadU32(c.T9 + 44);
                    c.S0 = unchecked(c.V0 + 4096);
                }
                // Scratchpad offset 52 holds the pointer to the transform structure used through
                // the rest of this path.
                c.T9 = 0x1F800000;
                c.V0 = 0x800F0000;
                c.A1 = ps.ReadU32(c.T9 + 52);
                c.A0 = c.V0 + 14788;
                // S0 goes into offsets 0, 8 and 16 of the 16-bit entries at 0x800F0000 + 14788.
                // Those are the diagonal of a row-major 3x3 matrix of shorts, so the matrix scales
                // uniformly.
                ps.WriteU16(c.V0 + 14788, (ushort)(c.S0 & 0xFFFF));
                ps.WriteU16(c.A0 + 8, (ushort)(c.S0 & 0xFFFF));
                ps.WriteU16(c.A0 + 16, (ushort)(c.S0 & 0xFFFF));
                // RA is the return point for the call. A0 is that matrix and A1 the scratchpad
                // structure pointer.
                c.RA = 0x8001129C;
                MediEvil_game.func_800A4F4C(c, m);
                // Two short triples, 56 bytes apart in the record reached through FP+8 and then
                // +8, give one offset component each. The formula is -(((a + b) * (S0 - 4096)) >>
                // 13), which is the midpoint minus the midpoint times the scale.
                c.V0 = ps.ReadU32(c.FP + 8);
                c.A0 = ps.ReadU32(c.V0 + 8);
                c.V1 = (uint)(short)ps.ReadU16(c.A0);
                c.V0 = (uint)(short)ps.ReadU16(c.A0 + 56);
                // Worked example: a = 100, b = 300, S0 = 6144. Then 400 * 2048 = 819200, negated
                // and shifted by 13 gives -100. That equals 200 - 200*1.5.
                c.A1 = unchecked(c.S0 - 4096);
                c.V1 = unchecked(c.V1 + c.V0);
                long gp6 = unchecked((long)(int)c.V1 * (long)(int)c.A1);
                c.LO = (uint)gp6;
                c.HI = (uint)(gp6 >> 32);
                c.A2 = unchecked(c.A0 + 56);
                c.V1 = c.LO;
                c.V0 = 0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                ps.WriteU16(c.SP + 16, (ushort)(c.V0 & 0xFFFF));
                c.V0 = (uint)(short)ps.ReadU16(c.A0 + 2);
                c.V1 = (uint)(short)ps.ReadU16(c.A2 + 2);
                c.V0 = unchecked(c.V0 + c.V1);
                long gp7 = unchecked((long)(int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)gp7;
                c.HI = (uint)(gp7 >> 32);
                c.V1 = c.LO;
                c.V0 = 0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                ps.WriteU16(c.SP + 18, (ushort)(c.V0 & 0xFFFF));
                c.V0 = (uint)(short)ps.ReadU16(c.A0 + 4);
                c.V1 = (uint)(short)ps.ReadU16(c.A2 + 4);
                c.V0 = unchecked(c.V0 + c.V1);
                long gp8 = unchecked((long)(int)c.V0 * (long)(int)c.A1);
                c.LO = (uint)gp8;
                c.HI = (uint)(gp8 >> 32);
                // The three 16-bit results at SP+16..20 go with S5 to func_800A4588. They then go
                // with the record at [SP+164]+160 to func_800A4880, after which the words at
                // SP+24, 28 and 32 are read.
                c.A0 = c.S5;
                c.A1 = unchecked(c.SP + 16);
                c.A2 = c.A1;
                c.V1 = c.LO;
                c.V0 = 0 - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                ps.WriteU16(c.SP + 20, (ushort)(c.V0 & 0xFFFF));
                c.RA = 0x8001132C;
                MediEvil_game.func_800A4588(c, m);
                c.A1 = unchecked(c.SP + 16);
                c.T8 = ps.ReadU32(c.SP + 164);
                c.A2 = unchecked(c.SP + 24);
                c.A0 = unchecked(c.T8 + 160);
                c.RA = 0x80011340;
                MediEvil_game.func_800A4880(c, m);
                // Those three words are added to words 20, 24 and 28 of the structure pointed to
                // from scratchpad offset 52.
                c.T9 = 0x1F800000;
                c.A0 = ps.ReadU32(c.T9 + 52);
                c.V1 = ps.ReadU32(c.SP + 24);
                c.V0 = ps.ReadU32(c.A0 + 20);
                c.V0 = unchecked(c.V0 + c.V1);
                ps.WriteU32(c.A0 + 20, c.V0);
                c.V0 = ps.ReadU32(c.A0 + 24);
                c.V1 = ps.ReadU32(c.SP + 28);
                c.T8 = c.T9;
                c.V0 = c.V0 + c.V1;
                ps.WriteU32(c.A0 + 24, c.V0);
                c.V0 = ps.ReadU32(c.A0 + 28);
                c.V1 = ps.ReadU32(c.SP + 32);
                c.T8 = unchecked(c.T8 + 52);
                c.V0 = c.V0 + c.V1;
                ps.WriteU32(c.A0 + 28, c.V0);
                // The structure's words 0 to 16 load GTE control registers 0 to 4 (rotation), and
                // words 20 to 28 load registers 5 to 7 (translation). The RTPT and RTPS calls
                // below use that adjusted transform.
                c.T8 = ps.ReadU32(c.T8);
                c.T4 = ps.ReadU32(c.T8);
                c.T5 = ps.ReadU32(c.T8 + 4);
                ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x80011394);
                ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x80011398);
                c.T4 = ps.ReadU32(c.T8 + 8);
                c.T5 = ps.ReadU32(c.T8 + 12);
                c.T6 = ps.ReadU32(c.T8 + 16);
                ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x800113A8);
                ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x800113AC);
                ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x800113B0);
                c.T9 = unchecked(c.T9 + 52);
                c.T9 = ps.ReadU32(c.T9);
                c.T4 = ps.ReadU32(c.T9 + 20);
                c.T5 = ps.ReadU32(c.T9 + 24);
                ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x800113C8);
                c.T6 = ps.ReadU32(c.T9 + 28);
                ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x800113D0);
                ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x800113D4);
                c.A2 = c.S3;
                // Multiplying by 0xAAAAAAAB and taking HI >> 1 divides the 16-bit vertex count at
                // FP by 3. A count of 10 gives HI = 6, so 3 triples.
                c.V1 = ps.ReadU16(c.FP);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 0xAAAB;
                ulong gp9 = unchecked((ulong)c.V1 * (ulong)c.V0);
                c.LO = (uint)gp9;
                c.HI = (uint)(gp9 >> 32);
                // The base is the word at 0x80020000 - 15888 + 8, plus 4 times that record's first
                // word, plus 4 times S4. The three pointers start 12, 8 and 4 bytes below it
                // because the loop adds 12 before storing.
                c.V0 = 0x80020000;
                c.A0 = c.V0 - 15888;
                c.V1 = ps.ReadU32(c.V0 - 15888);
                c.V0 = ps.ReadU32(c.A0 + 8);
                c.V1 = c.V1 << 2;
                c.V0 = unchecked(c.V0 + c.V1);
                c.V1 = c.S4 << 2;
                c.V0 = unchecked(c.V0 + c.V1);
                c.A0 = unchecked(c.V0 - 12);
                c.V1 = unchecked(c.V0 - 8);
                c.A1 = unchecked(c.V0 - 4);
                c.A3 = c.HI;
                c.V0 = c.A3 >> 1;
                c.S0 = c.V0 & 0xFFFF;
                // Each pass transforms three consecutive 8-byte vertices from S3 and writes their
                // screen words to three consecutive slots.
                while (true)
                {
                    c.V0 = c.S0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = unchecked(c.S0 - 1);
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    ZalriVel.Runtime.Gte.Write(0, ps.ReadU32(c.A2));
                    ZalriVel.Runtime.Gte.Write(1, ps.ReadU32(c.A2 + 4));
                    ZalriVel.Runtime.Gte.Write(2, ps.ReadU32(c.A2 + 8));
                    ZalriVel.Runtime.Gte.Write(3, ps.ReadU32(c.A2 + 12));
                    ZalriVel.Runtime.Gte.Write(4, ps.ReadU32(c.A2 + 16));
                    ZalriVel.Runtime.Gte.Write(5, ps.ReadU32(c.A2 + 20));
                    Gte.Rtpt(12, false);
                    c.A0 = unchecked(c.A0 + 12);
                    c.V1 = unchecked(c.V1 + 12);
                    c.A1 = unchecked(c.A1 + 12);
                    c.A2 = unchecked(c.A2 + 24);
                    ps.WriteU32(c.A0, Gte.Read(12));
                    ps.WriteU32(c.V1, Gte.Read(13));
                    ps.WriteU32(c.A1, Gte.Read(14));
                }
                c.S0 = unchecked(c.S0 - 1);
                // The remainder count - 3*(count/3) covers the last one or two vertices. With 10,
                // that is 1.
                c.A0 = ps.ReadU16(c.FP);
                c.V0 = 0xAAAA0000;
                c.V0 = c.V0 | 0xAAAB;
                ulong gp10 = unchecked((ulong)c.A0 * (ulong)c.V0);
                c.LO = (uint)gp10;
                c.HI = (uint)(gp10 >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 >> 1;
                c.V0 = c.V1 << 1;
                c.V0 = unchecked(c.V0 + c.V1);
                c.A0 = unchecked(c.A0 - c.V0);
                c.S0 = c.A0 & 0xFFFF;
                while (true)
                {
                    c.V0 = c.S0;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S0 = unchecked(c.S0 - 1);
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    ZalriVel.Runtime.Gte.Write(0, ps.ReadU32(c.A2));
                    ZalriVel.Runtime.Gte.Write(1, ps.ReadU32(c.A2 + 4));
                    Gte.Rtps(12, false);
                    // A1 continues past the last triple's third slot, so single results follow
                    // without a gap. Only SXY2 holds the newly projected position.
                    c.A1 = unchecked(c.A1 + 4);
                    c.A2 = unchecked(c.A2 + 8);
                    ps.WriteU32(c.A1, Gte.Read(14));
                }
                // As after each countdown loop, S0 is left at 0xFFFFFFFF.
                c.S0 = unchecked(c.S0 - 1);
            }
            // When bit 0x8000 of the halfword at [SP+64]+2 and bit 0x10 of the halfword at
            // [SP+72]+10 are both set, the word at SP+92 is advanced by 32.
            c.T9 = ps.ReadU32(c.SP + 64);
            c.V0 = ps.ReadU16(c.T9 + 2);
            c.V0 = c.V0 & 0x8000;
            if (c.V0 != 0)
            {
                c.T8 = ps.ReadU32(c.SP + 72);
                c.V0 = ps.ReadU16(c.T8 + 10);
                c.V0 = c.V0 & 0x10;
                if (c.V0 != 0)
                {
                    c.T9 = ps.ReadU32(c.SP + 92);
                    c.T9 = unchecked(c.T9 + 32);
                    ps.WriteU32(c.SP + 92, c.T9);
                }
            }
            // FP moves to the next 44-byte record, and S4 grows by this record's vertex count, so
            // the next object's indices and outputs start after this one's.
            c.V1 = ps.ReadU16(c.FP);
            c.FP = unchecked(c.FP + 44);
            // SP+88 counts finished records. While it stays below the word at [SP+80]+12
            // (unsigned), control goes to func_80010950 for the next record.
            c.T8 = ps.ReadU32(c.SP + 88);
            c.T9 = ps.ReadU32(c.SP + 80);
            c.T8 = unchecked(c.T8 + 1);
            ps.WriteU32(c.SP + 88, c.T8);
            c.V0 = ps.ReadU32(c.T9 + 12);
            c.V0 = (uint)(((uint)c.T8 < c.V0) ? 1 : 0);
            if (c.V0 != 0)
            {
                c.S4 = unchecked(c.S4 + c.V1);
                MediEvil_hh.func_80010950(c, m);
                return;
            }
            c.S4 = unchecked(c.S4 + c.V1);
            // With SP+100 zero, S7 is shifted right by the halfword at scratchpad offset 140 and
            // clamped to one less than the halfword at 142. The result is stored at 0x80020000 -
            // 15888 + 16.
            c.T8 = ps.ReadU32(c.SP + 100);
            if (c.T8 != 0)
            {
                c.V0 = 0x1F800000;
            }
            else
            {
                c.V0 = 0x1F800000;
                c.V0 = ps.ReadU16(c.V0 + 142);
                c.V1 = 0x80020000;
                c.A1 = unchecked(c.V0 - 1);
                c.V0 = 0x1F800000;
                c.V0 = ps.ReadU16(c.V0 + 140);
                c.V1 = unchecked(c.V1 - 15888);
                // Example: S7 = 5000 with shift 2 gives 1250. Against a halfword of 1024, the
                // stored value is 1023, since the smaller of A0 and A1 wins.
                c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
                c.V0 = (uint)(((int)c.A0 < (int)c.A1) ? 1 : 0);
                if (c.V0 == 0)
                {
                    ps.WriteU32(c.V1 + 16, c.A0);
                }
                else
                {
                    ps.WriteU32(c.V1 + 16, c.A0);
                    c.A1 = c.A0;
                }
                ps.WriteU32(c.V1 + 16, c.A1);
            }
            // Restores RA, FP and S0 to S7 from the frame and releases its 160 bytes. The
            // tail-call exits above leave the frame in place.
            c.RA = ps.ReadU32(c.SP + 156);
            c.FP = ps.ReadU32(c.SP + 152);
            c.S7 = ps.ReadU32(c.SP + 148);
            c.S6 = ps.ReadU32(c.SP + 144);
            c.S5 = ps.ReadU32(c.SP + 140);
            c.S4 = ps.ReadU32(c.SP + 136);
            c.S3 = ps.ReadU32(c.SP + 132);
            c.S2 = ps.ReadU32(c.SP + 128);
            c.S1 = ps.ReadU32(c.SP + 124);
            c.S0 = ps.ReadU32(c.SP + 120);
            c.SP = unchecked(c.SP + 160);
        }
    }
}
