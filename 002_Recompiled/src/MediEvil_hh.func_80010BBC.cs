/*
 * Runs through a packed list of face commands, projects each face's vertices through the Gte,
 * stores their screen positions, and marks the edges of faces that pass a winding test in a bit
 * grid. It then optionally rebuilds the Gte transform for the current record and projects that
 * record's own vertex list. The outer do-while reads a type/count header at S1, picks a handler
 * from a table, and subtracts the count from a budget at SP+0x54 until the budget reaches zero.
 * Per-record work follows: the record at FP, then either a tail continuation into func_80010950 or
 * a clamped depth store and the epilogue. State is shared through registers (S3 vertex array, S4
 * base index, S6 grid width, T6 output descriptor, S7 running maximum depth) and slots in the
 * caller's stack frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;

namespace Recompiled;

public static partial class MediEvil_hh {
    /// <summary>
    /// Builds no frame of its own, yet the last-record path restores S0–S7, FP and RA from
    /// SP+0x78..0x9C and pops 0xA0 bytes, so it must only be entered with that frame already built
    /// by the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]

    public static void func_80010BBC(CpuContext c, IMemory m) {
        // The byte and halfword helpers below go through the concrete PSMemory type; this cast
        // throws InvalidCastException if m is any other IMemory.
        var mem = (PSMemory)m;

        // Signed 32×32→64 multiply split into LO and HI. Example: x=0xFFFFFFFF (-1), y=2 gives -2,
        // so LO=0xFFFFFFFE and HI=0xFFFFFFFF.
        static void Mult(CpuContext cpu, uint x, uint y) {
            long product = (long)(int)x * (long)(int)y;
            cpu.LO = (uint)product;
            cpu.HI = (uint)(product >> 32);
        }

        // Unsigned variant; the division by 3 further down depends on HI being the unsigned high
        // word.
        static void MultU(CpuContext cpu, uint x, uint y) {
            ulong product = (ulong)x * (ulong)y;
            cpu.LO = (uint)product;
            cpu.HI = (uint)(product >> 32);
        }

        // offset is the bit index, rounded is that index biased by 7 when negative, and address is
        // the byte holding the bit. Example: offset 21 gives bit 21-16=5, so T7<<5 is XORed into
        // the byte. V0 and V1 are clobbered here, which is why each caller block reloads V1 from
        // T6+0xC.
        void ToggleBit(uint offset, uint rounded, uint address) {
            c.V0 = (uint)((int)rounded >> 3);
            c.V0 = c.V0 << 3;
            c.V0 = offset - c.V0;
            c.V1 = mem.ReadU8(address);
            c.V0 = c.T7 << ((int)c.V0 & 31);
            c.V1 = c.V1 ^ c.V0;
            mem.WriteU8(address, (byte)c.V1);
        }

        // Each header is two halfwords: type at +0 and count at +2. S1 then moves past the 4-byte
        // header. The count is taken from the budget even when the type is 16 or more and nothing
        // is drawn.
        do {
            // Polled at each loop head so pending interrupts are serviced during long face lists.
            Interrupts.Poll(c, m);
            c.S0 = mem.ReadU16(c.S1 + 0x2);
            c.V1 = mem.ReadU16(c.S1 + 0x0);
            c.T9 = mem.ReadU32((c.SP + 0x54));
            c.S1 = c.S1 + 0x4;
            c.T9 = c.T9 - c.S0;
            c.V0 = (uint)(c.V1 < 0x00000010u ? 1 : 0);
            mem.WriteU32((c.SP + 0x54), c.T9);
            if (c.V0 != 0) {
                // The table at 0x80010008 is indexed by type*4. Two targets are handled inline,
                // and 0x800111F4 does nothing further. Any other target goes to Dispatcher.Call,
                // after which this method returns at once without its epilogue.
                c.V0 = c.V1 << 2;
                c.T8 = 0x80010000u;
                c.T8 = c.T8 + 0x00000008u;
                c.V0 = c.V0 + c.T8;
                c.V0 = mem.ReadU32(c.V0 + 0x00000000);
                uint target = c.V0;
                if (target == 0x80010BFCu) {
                    // Post-decrement test: a zero count skips the face loop. With count 3, the
                    // values 3, 2 and 1 continue and 0 breaks, so three faces are processed.
                    c.V0 = c.S0;
                    c.S0 = c.S0 - 0x00000001u;
                    if (c.V0 != 0) {
                        // T5 points at the halfword for this type in the table at 0x800E0B34
                        // (type*2). It holds the entry size in 4-byte words, so S1 advances by
                        // size*4 per face.
                        c.V0 = c.V1 << 1;
                        c.T9 = 0x800E0000u;
                        c.T9 = c.T9 + 0x00000B34u;
                        c.T5 = c.V0 + c.T9;
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Three 16-bit vertex indices. Each vertex is an 8-byte record at
                            // S3+index*8, loaded as two words into data registers 0/1, 2/3 and
                            // 4/5.
                            c.A1 = mem.ReadU16(c.S1 + 0x0);
                            c.T2 = mem.ReadU16(c.S1 + 0x2);
                            c.T1 = mem.ReadU16(c.S1 + 0x4);
                            c.A0 = c.A1 << 3;
                            c.A0 = c.S3 + c.A0;
                            c.V1 = c.T2 << 3;
                            c.V1 = c.S3 + c.V1;
                            c.V0 = c.T1 << 3;
                            c.V0 = c.S3 + c.V0;
                            Gte.Write(0, mem.ReadU32(c.A0 + 0x00000000));
                            Gte.Write(1, mem.ReadU32(c.A0 + 0x00000004));
                            Gte.Write(2, mem.ReadU32(c.V1 + 0x00000000));
                            Gte.Write(3, mem.ReadU32(c.V1 + 0x00000004));
                            Gte.Write(4, mem.ReadU32(c.V0 + 0x00000000));
                            Gte.Write(5, mem.ReadU32(c.V0 + 0x00000004));
                            // Rtpt leaves the three screen positions in registers 12–14, and Nclip
                            // then puts the winding value in register 24.
                            Gte.Rtpt(12, false);
                            c.V0 = mem.ReadU16(c.T5);
                            c.V0 = c.V0 << 2;
                            c.S1 = c.S1 + c.V0;
                            Gte.Nclip();
                            // The winding value is written through the pointer kept at SP+0x74,
                            // and the face proceeds only if the word at SP+0x3C is then positive.
                            c.T8 = mem.ReadU32(c.SP + 0x74);
                            mem.WriteU32(c.T8, Gte.Read(24));
                            c.V0 = mem.ReadU32(c.SP + 0x3C);
                            if ((int)c.V0 > 0) {
                                // Adding S4 turns the local indices into global vertex numbers.
                                // The bit for the ordered pair (a,b) is a*S6+b. Each Mult is
                                // issued one pair ahead so LO is ready for the next pair;
                                // ToggleBit never touches LO.
                                c.A1 = c.A1 + c.S4;
                                Mult(c, c.A1, c.S6);
                                c.T2 = c.T2 + c.S4;
                                c.T1 = c.T1 + c.S4;

                                // Pair (first, second). Example: S6=10 with global indices 2 and 7
                                // gives bit 27, which is byte 3, bit 3.
                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.T4 = c.LO;
                                c.A0 = c.T4 + c.T2;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                // The +7 bias only feeds the bit-number calculation in ToggleBit;
                                // the byte address comes from the plain arithmetic shift of A0.
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                Mult(c, c.T2, c.S6);
                                ToggleBit(c.A0, c.A2, c.A3);

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.T3 = c.LO;
                                c.A0 = c.T3 + c.T1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                Mult(c, c.T1, c.S6);
                                ToggleBit(c.A0, c.A2, c.A3);

                                // Pair (third, first). No further Mult is needed because the three
                                // row products are now in T4, T3 and T0.
                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.T0 = c.LO;
                                c.A0 = c.T0 + c.A1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A2, c.A3);
                                // The reversed pairs (second,first), (third,second) and
                                // (first,third) follow, so each undirected edge flips both of its
                                // cells. An edge shared by two passing faces is flipped twice and
                                // ends clear.
                                c.A0 = c.T3 + c.A1;
                                c.A2 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A2, c.A3);
                                c.A0 = c.T0 + c.T2;
                                c.A2 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.T0 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A2, c.T0);
                                c.A0 = c.T4 + c.T1;
                                c.A3 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A2 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A3 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A3, c.A2);

                                // The screen XY of each vertex goes into the word array at [T6+8],
                                // indexed by global vertex number times 4.
                                c.A1 = c.A1 << 2;
                                c.V1 = c.T2 << 2;
                                c.A0 = mem.ReadU32(c.T6 + 0x00000008);
                                c.V0 = c.T1 << 2;
                                c.A1 = c.A0 + c.A1;
                                c.V1 = c.A0 + c.V1;
                                c.A0 = c.A0 + c.V0;
                                mem.WriteU32(c.A1, Gte.Read(12));
                                mem.WriteU32(c.V1, Gte.Read(13));
                                mem.WriteU32(c.A0, Gte.Read(14));
                                // When the word at [SP+0x40]+0x20 is zero, the average depth
                                // (register 7) passes through SP+0x38 and S7 keeps the signed
                                // maximum. Example: with S7=40, depth 55 makes S7 55, while depth
                                // 30 leaves it at 40.
                                c.T8 = mem.ReadU32(c.SP + 0x40);
                                c.V0 = mem.ReadU32(c.T8 + 0x00000020);
                                if (c.V0 == 0) {
                                    Gte.Avsz3();
                                    c.V0 = c.SP + 0x38;
                                    mem.WriteU32(c.V0, Gte.Read(7));
                                    c.V1 = mem.ReadU32(c.SP + 0x38);
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (c.V0 != 0) c.V1 = c.S7;
                                    c.S7 = c.V1;
                                }
                            }
                            // Same post-decrement count test as at the loop entry.
                            c.V0 = c.S0;
                            c.S0 = c.S0 - 0x00000001u;
                            if (c.V0 == 0) break;
                        }
                    }
                } else if (target == 0x80010E90u) {
                    // Four-index faces use the same count test and the same stride table as the
                    // three-index case.
                    c.V0 = c.S0;
                    c.S0 = c.S0 - 0x00000001u;
                    if (c.V0 != 0) {
                        c.V0 = c.V1 << 1;
                        c.T9 = 0x800E0000u;
                        c.T9 = c.T9 + 0x00000B34u;
                        c.T9 = c.V0 + c.T9;
                        // The stride pointer is parked at SP+0x70 because T5 is reused for an edge
                        // product in this handler.
                        mem.WriteU32(c.SP + 0x70, c.T9);
                        while (true) {
                            Interrupts.Poll(c, m);
                            // Four indices: Rtpt takes the first, second and fourth, and the third
                            // is projected alone below.
                            c.A1 = mem.ReadU16(c.S1 + 0x0);
                            c.T2 = mem.ReadU16(c.S1 + 0x2);
                            c.T1 = mem.ReadU16(c.S1 + 0x4);
                            c.T0 = mem.ReadU16(c.S1 + 0x6);
                            c.A0 = c.A1 << 3;
                            c.A0 = c.S3 + c.A0;
                            c.V1 = c.T2 << 3;
                            c.V1 = c.S3 + c.V1;
                            c.V0 = c.T0 << 3;
                            c.V0 = c.S3 + c.V0;
                            Gte.Write(0, mem.ReadU32(c.A0 + 0x00000000));
                            Gte.Write(1, mem.ReadU32(c.A0 + 0x00000004));
                            Gte.Write(2, mem.ReadU32(c.V1 + 0x00000000));
                            Gte.Write(3, mem.ReadU32(c.V1 + 0x00000004));
                            Gte.Write(4, mem.ReadU32(c.V0 + 0x00000000));
                            Gte.Write(5, mem.ReadU32(c.V0 + 0x00000004));
                            Gte.Rtpt(12, false);
                            c.T8 = mem.ReadU32(c.SP + 0x70);
                            c.V0 = mem.ReadU16(c.T8);
                            c.V0 = c.V0 << 2;
                            c.S1 = c.S1 + c.V0;
                            Gte.Nclip();
                            // Loads the third vertex into registers 0/1 for the single projection.
                            c.V0 = c.T1 << 3;
                            c.V0 = c.S3 + c.V0;
                            Gte.Write(0, mem.ReadU32(c.V0 + 0x00000000));
                            Gte.Write(1, mem.ReadU32(c.V0 + 0x00000004));
                            c.T9 = mem.ReadU32(c.SP + 0x74);
                            mem.WriteU32(c.T9, Gte.Read(24));
                            // Before Rtps, register 12 still holds the first vertex's screen XY,
                            // so it is stored now. Rtps shifts the screen FIFO, and afterwards
                            // 12–14 hold the second, fourth and third vertices. This store happens
                            // even when the face is later rejected.
                            c.A1 = c.A1 + c.S4;
                            c.V1 = mem.ReadU32(c.T6 + 0x00000008);
                            c.V0 = c.A1 << 2;
                            c.V1 = c.V1 + c.V0;
                            mem.WriteU32(c.V1, Gte.Read(12));
                            Gte.Rtps(12, false);
                            c.V0 = mem.ReadU32(c.SP + 0x3C);
                            // The first index's row product is computed before the visibility
                            // decision and survives in LO until S2 takes it.
                            Mult(c, c.A1, c.S6);
                            bool visible = true;
                            // If the first winding value is not positive, Nclip runs again on the
                            // shifted FIFO (second, fourth, third) and the result is written
                            // through the same pointer. The face then proceeds only if SP+0x3C
                            // reads negative.
                            if ((int)c.V0 <= 0) {
                                Gte.Nclip();
                                mem.WriteU32(c.T9, Gte.Read(24));
                                c.V0 = mem.ReadU32(c.SP + 0x3C);
                                visible = (int)c.V0 < 0;
                            }
                            if (visible) {
                                // The eight flips trace the outline 1→2→3→4→1 in both directions:
                                // (1,2), (2,3), (3,4), (4,1), then (2,1), (3,2), (4,3), (1,4).
                                c.T2 = c.T2 + c.S4;
                                c.T1 = c.T1 + c.S4;
                                c.T0 = c.T0 + c.S4;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.S2 = c.LO;
                                c.A0 = c.S2 + c.T2;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                Mult(c, c.T2, c.S6);
                                ToggleBit(c.A0, c.A2, c.A3);

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.T5 = c.LO;
                                c.A0 = c.T5 + c.T1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                Mult(c, c.T1, c.S6);
                                ToggleBit(c.A0, c.A2, c.A3);

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.T4 = c.LO;
                                c.A0 = c.T4 + c.T0;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                Mult(c, c.T0, c.S6);
                                ToggleBit(c.A0, c.A2, c.A3);

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.T3 = c.LO;
                                c.A0 = c.T3 + c.A1;
                                c.A2 = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A2, c.A3);
                                c.A0 = c.T5 + c.A1;
                                c.A1 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A2 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A1 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A1, c.A2);
                                c.A0 = c.T4 + c.T2;
                                c.A1 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A2 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A1 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A1, c.A2);
                                c.A0 = c.T3 + c.T1;
                                c.A1 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A3 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A1 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A1, c.A3);
                                c.A0 = c.S2 + c.T0;
                                c.A2 = c.A0;

                                c.V1 = mem.ReadU32(c.T6 + 0x0000000C);
                                c.V0 = (uint)((int)c.A0 >> 3);
                                c.A1 = c.V1 + c.V0;
                                if ((int)c.A0 < 0) c.A2 = c.A0 + 7u;
                                ToggleBit(c.A0, c.A2, c.A1);

                                // These store the second, fourth and third screen positions left
                                // in the FIFO by Rtps; the first one was stored earlier.
                                c.A1 = c.T2 << 2;
                                c.V1 = c.T0 << 2;
                                c.A0 = mem.ReadU32(c.T6 + 0x00000008);
                                c.V0 = c.T1 << 2;
                                c.A1 = c.A0 + c.A1;
                                c.V1 = c.A0 + c.V1;
                                c.A0 = c.A0 + c.V0;
                                mem.WriteU32(c.A1, Gte.Read(12));
                                mem.WriteU32(c.V1, Gte.Read(13));
                                mem.WriteU32(c.A0, Gte.Read(14));
                                c.T8 = mem.ReadU32(c.SP + 0x40);
                                c.V0 = mem.ReadU32(c.T8 + 0x00000020);
                                // Avsz4 averages four depths; the maximum is tracked exactly as in
                                // the three-vertex case.
                                if (c.V0 == 0) {
                                    Gte.Avsz4();
                                    c.V0 = c.SP + 0x38;
                                    mem.WriteU32(c.V0, Gte.Read(7));
                                    c.V1 = mem.ReadU32(c.SP + 0x38);
                                    c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                                    if (c.V0 != 0) c.V1 = c.S7;
                                    c.S7 = c.V1;
                                }
                            }
                            c.V0 = c.S0;
                            c.S0 = c.S0 - 0x00000001u;
                            if (c.V0 == 0) break;
                        }
                    }
                } else if (target != 0x800111F4u) {
                    // The table entry is passed on as the call target.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
            }
            // The budget is reloaded because the face handlers reuse T9.
            c.T9 = mem.ReadU32(c.SP + 0x54);
        } while (c.T9 != 0);

        // Bit 3 of the word at SP+0xA8 enables the per-record transform pass.
        c.T8 = mem.ReadU32(c.SP + 0xA8);
        uint scaled = c.T8 & 0x8u;
        c.V0 = 0x00000001u;
        if (scaled != 0) {
            c.T9 = mem.ReadU32(c.SP + 0x40);
            c.V1 = mem.ReadU16(c.T9);
            c.T8 = 0x800F0000u;
            // When the halfword at [SP+0x40] is 1, the factor at +0x2C is used directly. Otherwise
            // it is multiplied by register 27 from projecting the vector at 0x800ED9C4 and shifted
            // right 12. Example: 0x800×0x2000>>12 = 0x1000, so S0 = 0x2000.
            if (c.V1 == c.V0) {
                c.V0 = mem.ReadU32(c.T9 + 0x0000002C);
                c.S0 = c.V0 + 0x00001000u;
            } else {
                c.T8 = c.T8 - 0x0000263Cu;
                Gte.Write(0, mem.ReadU32(c.T8 + 0x00000000));
                Gte.Write(1, mem.ReadU32(c.T8 + 0x00000004));
                Gte.Rtps(12, false);
                c.V0 = c.SP + 0x38;
                mem.WriteU32(c.V0, Gte.Read(27));
                c.T9 = mem.ReadU32(c.SP + 0x40);
                c.V0 = mem.ReadU32(c.SP + 0x38);
                c.V1 = mem.ReadU32(c.T9 + 0x0000002C);
                Mult(c, c.V1, c.V0);
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 0x00001000u;
            }

            // S0 is written to halfwords 0, 8 and 0x10 of the block at 0x800F39C4. That block and
            // the pointer from scratchpad word 0x1F800034 are then passed to func_800A4F4C.
            c.T9 = 0x1F800000u;
            c.V0 = 0x800F0000u;
            c.A1 = mem.ReadU32(c.T9 + 0x00000034);
            c.A0 = c.V0 + 0x000039C4u;
            mem.WriteU16(c.V0 + 0x000039C4u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 0x00000008, (ushort)c.S0);
            mem.WriteU16(c.A0 + 0x00000010, (ushort)c.S0);
            // RA gets the resume address, as a jump-and-link would leave it for the callee.
            c.RA = 0x8001129Cu;
            MediEvil_game.func_800A4F4C(c, m);

            // For each of three 16-bit components: the sum of the value at A0 and at A0+0x38 is
            // multiplied by S0-0x1000, negated and shifted right 13. Example: sum 100 with 0x800
            // gives -204800>>13 = -25. The results land at SP+0x10..0x14.
            c.V0 = mem.ReadU32(c.FP + 0x00000008);
            c.A0 = mem.ReadU32(c.V0 + 0x00000008);
            c.V1 = (uint)(short)mem.ReadU16(c.A0 + 0x00000000);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000038);
            c.A1 = c.S0 - 0x00001000u;
            c.V1 = c.V1 + c.V0;
            Mult(c, c.V1, c.A1);
            c.A2 = c.A0 + 0x00000038u;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000002);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x00000002);
            c.V0 = c.V0 + c.V1;
            Mult(c, c.V0, c.A1);
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 0x00000004);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 0x00000004);
            c.V0 = c.V0 + c.V1;
            Mult(c, c.V0, c.A1);
            // func_800A4588 receives S5 and the SP+0x10 vector as both A1 and A2.
            c.A0 = c.S5;
            c.A1 = c.SP + 0x10;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.RA = 0x8001132Cu;
            MediEvil_game.func_800A4588(c, m);

            // func_800A4880 reads SP+0x10 and writes three words starting at SP+0x18, used next.
            c.A1 = c.SP + 0x10;
            c.T8 = mem.ReadU32(c.SP + 0xA4);
            c.A2 = c.SP + 0x18;
            c.A0 = c.T8 + 0x000000A0u;
            c.RA = 0x80011340u;
            MediEvil_game.func_800A4880(c, m);

            // The three words at SP+0x18..0x20 are added into words 0x14, 0x18 and 0x1C of the
            // block pointed to by scratchpad 0x34. This must happen before the block is copied
            // into control registers 5–7 below.
            c.T9 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.T9 + 0x00000034);
            c.V1 = mem.ReadU32(c.SP + 0x18);
            c.V0 = mem.ReadU32(c.A0 + 0x00000014);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 0x00000014, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x00000018);
            c.V1 = mem.ReadU32(c.SP + 0x1C);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 0x00000018, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 0x0000001C);
            c.V1 = mem.ReadU32(c.SP + 0x20);
            c.T8 = c.T8 + 0x00000034u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 0x0000001C, c.V0);

            // Gte control registers 0–4 get words 0..0x10 of that block and registers 5–7 get
            // words 0x14..0x1C. The pointer is read from the scratchpad again before each group.
            c.T8 = mem.ReadU32(c.T8);
            c.T4 = mem.ReadU32(c.T8 + 0x00000000);
            c.T5 = mem.ReadU32(c.T8 + 0x00000004);
            Gte.WriteControl(0, c.T4, 0x80011394u);
            Gte.WriteControl(1, c.T5, 0x80011398u);
            c.T4 = mem.ReadU32(c.T8 + 0x00000008);
            c.T5 = mem.ReadU32(c.T8 + 0x0000000C);
            c.T6 = mem.ReadU32(c.T8 + 0x00000010);
            Gte.WriteControl(2, c.T4, 0x800113A8u);
            Gte.WriteControl(3, c.T5, 0x800113ACu);
            Gte.WriteControl(4, c.T6, 0x800113B0u);
            c.T9 = c.T9 + 0x00000034u;
            c.T9 = mem.ReadU32(c.T9);
            c.T4 = mem.ReadU32(c.T9 + 0x00000014);
            c.T5 = mem.ReadU32(c.T9 + 0x00000018);
            Gte.WriteControl(5, c.T4, 0x800113C8u);
            c.T6 = mem.ReadU32(c.T9 + 0x0000001C);
            Gte.WriteControl(6, c.T5, 0x800113D0u);
            Gte.WriteControl(7, c.T6, 0x800113D4u);

            // The vertex count is the halfword at FP. HI of count×0xAAAAAAAB shifted right 1 is
            // count/3. Example: count 10 gives 3 triple passes.
            c.A2 = c.S3;
            c.V1 = mem.ReadU16(c.FP);
            c.V0 = 0xAAAA0000u;
            c.V0 = c.V0 | 0x0000AAABu;
            MultU(c, c.V1, c.V0);
            // Output starts at [T+8]+[T]*4+S4*4, where T is the table at 0x8001C1F0. The three
            // cursors begin 12, 8 and 4 bytes early because each pass pre-increments them by 12.
            c.V0 = 0x80020000u;
            c.A0 = c.V0 - 0x00003E10u;
            c.V1 = mem.ReadU32(c.V0 - 0x00003E10u);
            c.V0 = mem.ReadU32(c.A0 + 0x00000008);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0 - 0x0000000Cu;
            c.V1 = c.V0 - 0x00000008u;
            c.A1 = c.V0 - 0x00000004u;
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            c.S0 = c.V0 & 0x0000FFFFu;
            // Each pass projects three consecutive 8-byte vertices from S3 and writes three
            // consecutive screen words.
            while (true) {
                c.V0 = c.S0;
                c.S0 = c.S0 - 0x00000001u;
                if (c.V0 == 0) break;
                Interrupts.Poll(c, m);
                Gte.Write(0, mem.ReadU32(c.A2 + 0x00000000));
                Gte.Write(1, mem.ReadU32(c.A2 + 0x00000004));
                Gte.Write(2, mem.ReadU32(c.A2 + 0x00000008));
                Gte.Write(3, mem.ReadU32(c.A2 + 0x0000000C));
                Gte.Write(4, mem.ReadU32(c.A2 + 0x00000010));
                Gte.Write(5, mem.ReadU32(c.A2 + 0x00000014));
                Gte.Rtpt(12, false);
                c.A0 = c.A0 + 0x0000000Cu;
                c.V1 = c.V1 + 0x0000000Cu;
                c.A1 = c.A1 + 0x0000000Cu;
                c.A2 = c.A2 + 0x00000018u;
                mem.WriteU32(c.A0, Gte.Read(12));
                mem.WriteU32(c.V1, Gte.Read(13));
                mem.WriteU32(c.A1, Gte.Read(14));
            }

            // The remainder is count-3*(count/3); for count 10 that is 1. The leftover vertices
            // continue from A2, and A1 keeps stepping one word past the last triple's third slot.
            c.A0 = mem.ReadU16(c.FP);
            c.V0 = 0xAAAA0000u;
            c.V0 = c.V0 | 0x0000AAABu;
            MultU(c, c.A0, c.V0);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 0x0000FFFFu;
            while (true) {
                c.V0 = c.S0;
                c.S0 = c.S0 - 0x00000001u;
                if (c.V0 == 0) break;
                Interrupts.Poll(c, m);
                Gte.Write(0, mem.ReadU32(c.A2 + 0x00000000));
                Gte.Write(1, mem.ReadU32(c.A2 + 0x00000004));
                // Rtps places the single result in register 14, which is the one stored.
                Gte.Rtps(12, false);
                c.A1 = c.A1 + 0x00000004u;
                c.A2 = c.A2 + 0x00000008u;
                mem.WriteU32(c.A1, Gte.Read(14));
            }
        }

        // When bit 15 of the halfword at [SP+0x40]+2 and bit 4 of the halfword at [SP+0x48]+0xA
        // are both set, the word at SP+0x5C grows by 0x20.
        c.T9 = mem.ReadU32(c.SP + 0x40);
        c.V0 = mem.ReadU16(c.T9 + 0x00000002);
        c.V0 = c.V0 & 0x00008000u;
        if (c.V0 != 0) {
            c.T8 = mem.ReadU32(c.SP + 0x48);
            c.V0 = mem.ReadU16(c.T8 + 0x0000000A);
            c.V0 = c.V0 & 0x00000010u;
            if (c.V0 != 0) {
                c.T9 = mem.ReadU32(c.SP + 0x5C);
                c.T9 = c.T9 + 0x00000020u;
                mem.WriteU32(c.SP + 0x5C, c.T9);
            }
        }
        // Moves to the next 0x2C-byte record and increments the counter at SP+0x58, comparing it
        // unsigned against word +0xC of [SP+0x50]. S4 grows by this record's count, so with S4=100
        // and count 12 the next record's indices start at 112.
        c.V1 = mem.ReadU16(c.FP);
        c.FP = c.FP + 0x0000002Cu;
        c.T8 = mem.ReadU32(c.SP + 0x58);
        c.T9 = mem.ReadU32(c.SP + 0x50);
        c.T8 = c.T8 + 0x00000001u;
        mem.WriteU32(c.SP + 0x58, c.T8);
        c.V0 = mem.ReadU32(c.T9 + 0x0000000C);
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        c.S4 = c.S4 + c.V1;
        if (c.V0 != 0) {
            // More records remain: execution continues in func_80010950 with the frame and
            // registers kept, so no epilogue runs here.
            func_80010950(c, m);
            return;
        }

        // When SP+0x64 is zero, S7 is shifted right (arithmetic) by scratchpad halfword 0x8C and
        // capped at halfword 0x8E minus 1, signed. Example: S7=300, shift 2 and limit 64 give 63.
        // The final store leaves the smaller value.
        c.T8 = mem.ReadU32(c.SP + 0x64);
        c.V0 = 0x1F800000u;
        if (c.T8 == 0) {
            c.V0 = mem.ReadU16(c.V0 + 0x0000008E);
            c.V1 = 0x80020000u;
            c.A1 = c.V0 - 0x00000001u;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU16(c.V0 + 0x0000008C);
            c.V1 = c.V1 - 0x00003E10u;
            c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            mem.WriteU32(c.V1 + 0x00000010, c.A0);
            if (c.V0 != 0) c.A1 = c.A0;
            mem.WriteU32(c.V1 + 0x00000010, c.A1);
        }

        // Final exit: restores the registers saved in the caller's frame and releases its 0xA0
        // bytes.
        c.RA = mem.ReadU32(c.SP + 0x9C);
        c.FP = mem.ReadU32(c.SP + 0x98);
        c.S7 = mem.ReadU32(c.SP + 0x94);
        c.S6 = mem.ReadU32(c.SP + 0x90);
        c.S5 = mem.ReadU32(c.SP + 0x8C);
        c.S4 = mem.ReadU32(c.SP + 0x88);
        c.S3 = mem.ReadU32(c.SP + 0x84);
        c.S2 = mem.ReadU32(c.SP + 0x80);
        c.S1 = mem.ReadU32(c.SP + 0x7C);
        c.S0 = mem.ReadU32(c.SP + 0x78);
        c.SP = c.SP + 0x000000A0u;
    }
}
