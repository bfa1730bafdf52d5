/*
 * Walks the triangle records of a mesh, projects each triangle's three vertices through the GTE,
 * and stores the winding value, the screen coordinates and (when enabled) a running depth maximum
 * into caller-owned tables. For each triangle it can also toggle bits in a square vertex-pair
 * bitmap. After the triangle pass it may rebuild a scale and offset for the mesh, load the GTE
 * rotation and translation from scratch memory, and reproject the whole vertex array in batches of
 * three plus a remainder. All state lives in CpuContext registers and the caller's 160-byte stack
 * frame, so the caller must set S0, S1, S3, S4, S6, T6, T7, V1 and FP before entry. func_80010D38
 * repeats one loop body on its own and hands the rest to other entry points.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_zl {
        /// <summary>
        /// S0 holds the triangle count and S1 the read cursor into the index records; the method
        /// either passes control to func_80010CDC or func_80010A70, or restores the saved registers
        /// and pops the frame itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010D1C(CpuContext c, IMemory m) {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // here.
            PSMemory mem = (PSMemory)m;
            c.V0 = c.S0;
            // With a zero count the loop is skipped entirely and S0 wraps to 0xFFFFFFFF, the same
            // final value the loop leaves behind.
            if (c.V0 == 0u) {
                c.S0 = c.S0 - 1u;
            } else {
                c.S0 = c.S0 - 1u;
                c.V0 = c.V1 << 1;
                c.T9 = 2148401152u;
                c.T9 = c.T9 + 2868u;
                c.T5 = c.V0 + c.T9;
                // The loop runs exactly the initial S0 times, because V0 carries the count from
                // before each decrement; with S0 = 3 the passes see V0 = 2, 1, 0 and S0 ends at
                // 0xFFFFFFFF.
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each record starts with three 16-bit vertex indices; an index times 8 plus
                    // S3 addresses a vertex of two words (XY, then Z).
                    c.A1 = mem.ReadU16(c.S1);
                    c.T2 = mem.ReadU16(c.S1 + 2u);
                    c.T1 = mem.ReadU16(c.S1 + 4u);
                    c.A0 = c.A1 << 3;
                    c.A0 = c.S3 + c.A0;
                    c.V1 = c.T2 << 3;
                    c.V1 = c.S3 + c.V1;
                    c.V0 = c.T1 << 3;
                    c.V0 = c.S3 + c.V0;
                    // The three vertices are loaded into GTE input registers 0 to 5 before Rtpt,
                    // which projects all three at once; the screen results are read back further
                    // down.
                    uint vxy0 = mem.ReadU32(c.A0);
                    Gte.Write(0, vxy0);
                    uint vz0 = mem.ReadU32(c.A0 + 4u);
                    Gte.Write(1, vz0);
                    uint vxy1 = mem.ReadU32(c.V1);
                    Gte.Write(2, vxy1);
                    uint vz1 = mem.ReadU32(c.V1 + 4u);
                    Gte.Write(3, vz1);
                    uint vxy2 = mem.ReadU32(c.V0);
                    Gte.Write(4, vxy2);
                    uint vz2 = mem.ReadU32(c.V0 + 4u);
                    Gte.Write(5, vz2);
                    Gte.Rtpt(12, false);
                    // S1 moves forward by the table halfword times 4 bytes, so every record in the
                    // mesh has the same stride, e.g. a table value of 3 steps 12 bytes.
                    c.V0 = mem.ReadU16(c.T5);
                    c.V0 = c.V0 << 2;
                    c.S1 = c.S1 + c.V0;
                    // Nclip leaves the signed winding value in MAC0; it is written to the pointer
                    // at SP+116, so each pass overwrites the last value.
                    Gte.Nclip();
                    c.T8 = mem.ReadU32(c.SP + 116u);
                    uint mac0 = Gte.Read(24);
                    mem.WriteU32(c.T8, mac0);
                    c.V0 = mem.ReadU32(c.SP + 60u);
                    // A word at SP+60 that is zero or negative skips the bitmap, the
                    // screen-coordinate store and the depth tracking for every triangle.
                    if ((int)c.V0 <= 0) {
                        c.V0 = c.S0;
                    } else {
                        c.V0 = c.S0;
                        c.A1 = c.A1 + c.S4;
                        // S6 acts as the row width of a square bitmap: the bit for the pair (row,
                        // col) sits at row * S6 + col, counted from the base address held in the
                        // word at T6+12.
                        long rowProduct0 = (long)(int)c.A1 * (long)(int)c.S6;
                        c.LO = (uint)rowProduct0;
                        c.HI = (uint)(rowProduct0 >> 32);
                        c.T2 = c.T2 + c.S4;
                        c.T1 = c.T1 + c.S4;
                        c.V1 = mem.ReadU32(c.T6 + 12u);
                        c.T4 = c.LO;
                        c.A0 = c.T4 + c.T2;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        // For a non-negative position the byte is position >> 3 and the bit is
                        // position & 7; position 19 gives byte 2, bit 3.
                        if ((int)c.A0 >= 0) {
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7u;
                        }
                        long rowProduct1 = (long)(int)c.T2 * (long)(int)c.S6;
                        c.LO = (uint)rowProduct1;
                        c.HI = (uint)(rowProduct1 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        // Each of the six ordered pairs of the triangle's vertices gets one XOR of
                        // T7 shifted by the bit index; a pair marked an even number of times
                        // across the mesh ends with that bit back at its old value.
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12u);
                        // T3 holds T2 * S6 and T0 holds T1 * S6; with T4 they form the three row
                        // starts, which lets the six bit positions be built from additions alone.
                        c.T3 = c.LO;
                        c.A0 = c.T3 + c.T1;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0) {
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7u;
                        }
                        long rowProduct2 = (long)(int)c.T1 * (long)(int)c.S6;
                        c.LO = (uint)rowProduct2;
                        c.HI = (uint)(rowProduct2 >> 32);
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12u);
                        c.T0 = c.LO;
                        c.A0 = c.T0 + c.A1;
                        c.A2 = c.A0;
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0) {
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7u;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.T3 + c.A1;
                        c.A2 = c.A0;
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12u);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0) {
                            c.A3 = c.V1 + c.V0;
                        } else {
                            c.A3 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7u;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.T0 + c.T2;
                        c.A2 = c.A0;
                        c.V1 = mem.ReadU8(c.A3);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A3, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12u);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0) {
                            c.T0 = c.V1 + c.V0;
                        } else {
                            c.T0 = c.V1 + c.V0;
                            c.A2 = c.A0 + 7u;
                        }
                        c.V0 = (uint)((int)c.A2 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.A0 = c.T4 + c.T1;
                        c.A3 = c.A0;
                        c.V1 = mem.ReadU8(c.T0);
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.T0, (byte)c.V1);
                        c.V1 = mem.ReadU32(c.T6 + 12u);
                        c.V0 = (uint)((int)c.A0 >> 3);
                        if ((int)c.A0 >= 0) {
                            c.A2 = c.V1 + c.V0;
                        } else {
                            c.A2 = c.V1 + c.V0;
                            c.A3 = c.A0 + 7u;
                        }
                        c.V0 = (uint)((int)c.A3 >> 3);
                        c.V0 = c.V0 << 3;
                        c.V0 = c.A0 - c.V0;
                        c.V0 = c.T7 << ((int)c.V0 & 31);
                        c.V1 = mem.ReadU8(c.A2);
                        // The rebased indices are scaled to 4-byte slots in the table at T6+8, and
                        // the projected SXY0–SXY2 are stored there, one word per vertex.
                        c.A1 = c.A1 << 2;
                        c.V1 = c.V1 ^ c.V0;
                        mem.WriteU8(c.A2, (byte)c.V1);
                        c.V1 = c.T2 << 2;
                        c.A0 = mem.ReadU32(c.T6 + 8u);
                        c.V0 = c.T1 << 2;
                        c.A1 = c.A0 + c.A1;
                        c.V1 = c.A0 + c.V1;
                        c.A0 = c.A0 + c.V0;
                        uint sxy0 = Gte.Read(12);
                        mem.WriteU32(c.A1, sxy0);
                        uint sxy1 = Gte.Read(13);
                        mem.WriteU32(c.V1, sxy1);
                        uint sxy2 = Gte.Read(14);
                        mem.WriteU32(c.A0, sxy2);
                        // Depth tracking runs only when the word at offset 32 of the object
                        // pointed to by SP+64 is zero.
                        c.T8 = mem.ReadU32(c.SP + 64u);
                        c.V0 = mem.ReadU32(c.T8 + 32u);
                        if (c.V0 != 0u) {
                            c.V0 = c.S0;
                        } else {
                            c.V0 = c.S0;
                            // Avsz3 averages the three projected depths into OTZ, which is staged
                            // at SP+56 before the comparison.
                            Gte.Avsz3();
                            c.V0 = c.SP + 56u;
                            uint otz = Gte.Read(7);
                            mem.WriteU32(c.V0, otz);
                            c.V1 = mem.ReadU32(c.SP + 56u);
                            // S7 keeps the largest OTZ seen: with S7 = 100 and OTZ = 80 it stays
                            // 100, while OTZ = 120 replaces it.
                            c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V1 = c.S7;
                            }
                            c.S7 = c.V1;
                            c.V0 = c.S0;
                        }
                    }
                    // The branch on V0 ends the do-while once the pass that saw a count of zero
                    // finishes.
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 - 1u;
                }
                c.S0 = c.S0 - 1u;
            }
            // A nonzero word at SP+84 sends control to func_80010CDC, skipping the rescale, the
            // reprojection and the frame teardown here.
            c.T9 = mem.ReadU32(c.SP + 84u);
            if (c.T9 != 0u) {
                func_80010CDC(c, m);
                return;
            }
            // The rescale and reprojection block runs only when bit 3 (mask 8) of the word at
            // SP+168 is set.
            c.T8 = mem.ReadU32(c.SP + 168u);
            c.V0 = c.T8 & 8u;
            if (c.V0 == 0u) {
                c.V0 = 1u;
            } else {
                c.V0 = 1u;
                c.T9 = mem.ReadU32(c.SP + 64u);
                c.V1 = mem.ReadU16(c.T9);
                // When the object's first halfword is not 1, the scale depends on depth: a fixed
                // point is run through Rtps and its depth is read back from MAC3.
                if (c.V1 != c.V0) {
                    c.T8 = 2148466688u;
                    c.T8 = c.T8 - 9788u;
                    uint originXy = mem.ReadU32(c.T8);
                    Gte.Write(0, originXy);
                    uint originZ = mem.ReadU32(c.T8 + 4u);
                    Gte.Write(1, originZ);
                    Gte.Rtps(12, false);
                    c.V0 = c.SP + 56u;
                    uint mac3 = Gte.Read(27);
                    mem.WriteU32(c.V0, mac3);
                    c.T9 = mem.ReadU32(c.SP + 64u);
                    c.V0 = mem.ReadU32(c.SP + 56u);
                    c.V1 = mem.ReadU32(c.T9 + 44u);
                    // The product is shifted right by 12 and then 4096 is added, so 4096 acts as
                    // 1.0 in 4.12 fixed point; a factor of 2048 at depth 4096 gives 2048 + 4096 =
                    // 6144, which is 1.5.
                    long depthProduct = (long)(int)c.V1 * (long)(int)c.V0;
                    c.LO = (uint)depthProduct;
                    c.HI = (uint)(depthProduct >> 32);
                    c.T8 = c.LO;
                    c.V0 = c.T8 >> 12;
                    c.S0 = c.V0 + 4096u;
                } else {
                    // When the first halfword is 1, the factor at offset 44 is added to 4096 as it
                    // is, with no depth scaling.
                    c.T8 = 2148466688u;
                    c.V0 = mem.ReadU32(c.T9 + 44u);
                    c.S0 = c.V0 + 4096u;
                }
                c.T9 = 528482304u;
                c.V0 = 2148466688u;
                c.A1 = mem.ReadU32(c.T9 + 52u);
                c.A0 = c.V0 + 14788u;
                // The scale goes into three halfwords at offsets 0, 8 and 16 of a fixed block, and
                // that block is then passed in A0 to func_800A4F4C.
                mem.WriteU16(c.V0 + 14788u, (ushort)c.S0);
                mem.WriteU16(c.A0 + 8u, (ushort)c.S0);
                mem.WriteU16(c.A0 + 16u, (ushort)c.S0);
                c.RA = 2147554236u;
                MediEvil_game.func_800A4F4C(c, m);
                c.V0 = mem.ReadU32(c.FP + 8u);
                c.A0 = mem.ReadU32(c.V0 + 8u);
                c.V1 = (uint)(short)mem.ReadU16(c.A0);
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 56u);
                // A1 is the scale minus 1.0; each axis offset is -(a + b) * A1 >> 13, i.e. minus
                // the midpoint of two stored points times that excess. Points of 100 and 100 with
                // an excess of 2048 give -50.
                c.A1 = c.S0 - 4096u;
                c.V1 = c.V1 + c.V0;
                long offsetX = (long)(int)c.V1 * (long)(int)c.A1;
                c.LO = (uint)offsetX;
                c.HI = (uint)(offsetX >> 32);
                c.A2 = c.A0 + 56u;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                // The three 16-bit offsets are staged at SP+16, SP+18 and SP+20, and that vector
                // is passed to the next two calls.
                mem.WriteU16(c.SP + 16u, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 2u);
                c.V0 = c.V0 + c.V1;
                long offsetY = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)offsetY;
                c.HI = (uint)(offsetY >> 32);
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                mem.WriteU16(c.SP + 18u, (ushort)c.V0);
                c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4u);
                c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4u);
                c.V0 = c.V0 + c.V1;
                long offsetZ = (long)(int)c.V0 * (long)(int)c.A1;
                c.LO = (uint)offsetZ;
                c.HI = (uint)(offsetZ >> 32);
                c.A0 = c.S5;
                c.A1 = c.SP + 16u;
                c.A2 = c.A1;
                c.V1 = c.LO;
                c.V0 = 0u - c.V1;
                c.V0 = (uint)((int)c.V0 >> 13);
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                c.RA = 2147554380u;
                // func_800A4588 gets S5 in A0 and the SP+16 vector as both A1 and A2, so whatever
                // it writes lands back in that same vector.
                MediEvil_game.func_800A4588(c, m);
                c.A1 = c.SP + 16u;
                c.T8 = mem.ReadU32(c.SP + 164u);
                c.A2 = c.SP + 24u;
                c.A0 = c.T8 + 160u;
                c.RA = 2147554400u;
                // func_800A4880 takes the vector at SP+16 and writes three words at SP+24, which
                // are added next to the translation words of the structure pointed to from scratch
                // memory.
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
                // GTE control registers 0–4 take the first 20 bytes of the structure as the
                // rotation matrix, and registers 5–7 take the updated translation words.
                c.T8 = mem.ReadU32(c.T8);
                c.T4 = mem.ReadU32(c.T8);
                c.T5 = mem.ReadU32(c.T8 + 4u);
                Gte.WriteControl(0, c.T4, 2147554484u);
                Gte.WriteControl(1, c.T5, 2147554488u);
                c.T4 = mem.ReadU32(c.T8 + 8u);
                c.T5 = mem.ReadU32(c.T8 + 12u);
                c.T6 = mem.ReadU32(c.T8 + 16u);
                Gte.WriteControl(2, c.T4, 2147554504u);
                Gte.WriteControl(3, c.T5, 2147554508u);
                Gte.WriteControl(4, c.T6, 2147554512u);
                c.T9 = c.T9 + 52u;
                c.T9 = mem.ReadU32(c.T9);
                c.T4 = mem.ReadU32(c.T9 + 20u);
                c.T5 = mem.ReadU32(c.T9 + 24u);
                Gte.WriteControl(5, c.T4, 2147554536u);
                c.T6 = mem.ReadU32(c.T9 + 28u);
                Gte.WriteControl(6, c.T5, 2147554544u);
                Gte.WriteControl(7, c.T6, 2147554548u);
                c.A2 = c.S3;
                c.V1 = mem.ReadU16(c.FP);
                c.V0 = 2863267840u;
                c.V0 = c.V0 | 43691u;
                // The high word of count × 0xAAAAAAAB, shifted right by 1, is count / 3; a count
                // of 10 gives 3 full triples, with a remainder of 1 handled by the second loop.
                ulong tripleQuotient = (ulong)c.V1 * (ulong)c.V0;
                c.LO = (uint)tripleQuotient;
                c.HI = (uint)(tripleQuotient >> 32);
                // The output cursors start at the table base plus the word held at that fixed
                // address times 4, plus S4 times 4, then back by 12, 8 and 4 bytes, because each
                // pass adds 12 before storing.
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
                // Each pass projects three consecutive vertices with Rtpt; the input moves 24
                // bytes per pass and the output moves 12 bytes per pass.
                while (true) {
                    c.V0 = c.S0;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 - 1u;
                    Interrupts.Poll(c, m);
                    uint pointXy0 = mem.ReadU32(c.A2);
                    Gte.Write(0, pointXy0);
                    uint pointZ0 = mem.ReadU32(c.A2 + 4u);
                    Gte.Write(1, pointZ0);
                    uint pointXy1 = mem.ReadU32(c.A2 + 8u);
                    Gte.Write(2, pointXy1);
                    uint pointZ1 = mem.ReadU32(c.A2 + 12u);
                    Gte.Write(3, pointZ1);
                    uint pointXy2 = mem.ReadU32(c.A2 + 16u);
                    Gte.Write(4, pointXy2);
                    uint pointZ2 = mem.ReadU32(c.A2 + 20u);
                    Gte.Write(5, pointZ2);
                    Gte.Rtpt(12, false);
                    c.A0 = c.A0 + 12u;
                    c.V1 = c.V1 + 12u;
                    c.A1 = c.A1 + 12u;
                    c.A2 = c.A2 + 24u;
                    uint screenXy0 = Gte.Read(12);
                    mem.WriteU32(c.A0, screenXy0);
                    uint screenXy1 = Gte.Read(13);
                    mem.WriteU32(c.V1, screenXy1);
                    uint screenXy2 = Gte.Read(14);
                    mem.WriteU32(c.A1, screenXy2);
                }
                // The count wraps to 0xFFFFFFFF here and is recomputed right away below.
                c.S0 = c.S0 - 1u;
                c.A0 = mem.ReadU16(c.FP);
                c.V0 = 2863267840u;
                c.V0 = c.V0 | 43691u;
                // The remainder is count − 3 × (count / 3), so the second loop runs 0, 1 or 2
                // times.
                ulong remainderQuotient = (ulong)c.A0 * (ulong)c.V0;
                c.LO = (uint)remainderQuotient;
                c.HI = (uint)(remainderQuotient >> 32);
                c.T8 = c.HI;
                c.V1 = c.T8 >> 1;
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.A0 = c.A0 - c.V0;
                c.S0 = c.A0 & 65535u;
                while (true) {
                    c.V0 = c.S0;
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.S0 = c.S0 - 1u;
                    Interrupts.Poll(c, m);
                    uint singleXy = mem.ReadU32(c.A2);
                    Gte.Write(0, singleXy);
                    uint singleZ = mem.ReadU32(c.A2 + 4u);
                    Gte.Write(1, singleZ);
                    Gte.Rtps(12, false);
                    // A single Rtps leaves its screen result in SXY2 (register 14), and A1
                    // continues from the last slot the triple loop wrote.
                    c.A1 = c.A1 + 4u;
                    c.A2 = c.A2 + 8u;
                    uint singleScreenXy = Gte.Read(14);
                    mem.WriteU32(c.A1, singleScreenXy);
                }
                c.S0 = c.S0 - 1u;
            }
            // When bit 15 of the object's second halfword and bit 4 of the halfword at offset 10
            // of the SP+72 object are both set, the word at SP+92 grows by 32.
            c.T9 = mem.ReadU32(c.SP + 64u);
            c.V0 = mem.ReadU16(c.T9 + 2u);
            c.V0 = c.V0 & 32768u;
            if (c.V0 != 0u) {
                c.T8 = mem.ReadU32(c.SP + 72u);
                c.V0 = mem.ReadU16(c.T8 + 10u);
                c.V0 = c.V0 & 16u;
                if (c.V0 != 0u) {
                    c.T9 = mem.ReadU32(c.SP + 92u);
                    c.T9 = c.T9 + 32u;
                    mem.WriteU32(c.SP + 92u, c.T9);
                }
            }
            // FP moves to the next 44-byte record, and S4 gains this record's vertex count, so the
            // next record's indices and output slots start after these ones.
            c.V1 = mem.ReadU16(c.FP);
            c.FP = c.FP + 44u;
            c.T8 = mem.ReadU32(c.SP + 88u);
            c.T9 = mem.ReadU32(c.SP + 80u);
            // The record counter at SP+88 is compared with the limit at offset 12 of the SP+80
            // object; while it is below the limit, control passes to func_80010A70 for the next
            // record.
            c.T8 = c.T8 + 1u;
            mem.WriteU32(c.SP + 88u, c.T8);
            c.V0 = mem.ReadU32(c.T9 + 12u);
            c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
            if (c.V0 != 0u) {
                c.S4 = c.S4 + c.V1;
                func_80010A70(c, m);
                return;
            }
            c.S4 = c.S4 + c.V1;
            // Once the last record is done and SP+100 is zero, the depth maximum is scaled down
            // and clamped into the word at offset 16 past the fixed base.
            c.T8 = mem.ReadU32(c.SP + 100u);
            if (c.T8 != 0u) {
                c.V0 = 528482304u;
            } else {
                c.V0 = 528482304u;
                c.V0 = mem.ReadU16(c.V0 + 142u);
                c.V1 = 2147614720u;
                c.A1 = c.V0 - 1u;
                c.V0 = 528482304u;
                c.V0 = mem.ReadU16(c.V0 + 140u);
                c.V1 = c.V1 + 5968u;
                // The stored value is min(S7 >> shift, limit − 1); S7 = 1000 with shift 2 and
                // limit 512 stores 250.
                c.A0 = (uint)((int)c.S7 >> ((int)c.V0 & 31));
                c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
                if (c.V0 == 0u) {
                    mem.WriteU32(c.V1 + 16u, c.A0);
                } else {
                    mem.WriteU32(c.V1 + 16u, c.A0);
                    c.A1 = c.A0;
                }
                mem.WriteU32(c.V1 + 16u, c.A1);
            }
            // The saved RA, FP and S0–S7 come back from the frame at SP+120…156, and SP returns
            // past the 160-byte frame.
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

        /// <summary>
        /// Runs one triangle-loop body without the loop counter: it projects one record, advances
        /// S1, and stores the winding value. When SP+60 is not positive it passes control to
        /// func_80010FA0. Otherwise it computes the first bitmap position and continues through
        /// Dispatcher.Call with that partial state left in A0, A1, A2, V1, T1, T2 and T4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80010D38(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            c.A1 = mem.ReadU16(c.S1);
            c.T2 = mem.ReadU16(c.S1 + 2u);
            c.T1 = mem.ReadU16(c.S1 + 4u);
            c.A0 = c.A1 << 3;
            c.A0 = c.S3 + c.A0;
            c.V1 = c.T2 << 3;
            c.V1 = c.S3 + c.V1;
            c.V0 = c.T1 << 3;
            c.V0 = c.S3 + c.V0;
            uint vxy0 = mem.ReadU32(c.A0);
            Gte.Write(0, vxy0);
            uint vz0 = mem.ReadU32(c.A0 + 4u);
            Gte.Write(1, vz0);
            uint vxy1 = mem.ReadU32(c.V1);
            Gte.Write(2, vxy1);
            uint vz1 = mem.ReadU32(c.V1 + 4u);
            Gte.Write(3, vz1);
            uint vxy2 = mem.ReadU32(c.V0);
            Gte.Write(4, vxy2);
            uint vz2 = mem.ReadU32(c.V0 + 4u);
            Gte.Write(5, vz2);
            Gte.Rtpt(12, false);
            // As in the loop, T5 must already point at the stride halfword, because this entry
            // does not set it up.
            c.V0 = mem.ReadU16(c.T5);
            c.V0 = c.V0 << 2;
            c.S1 = c.S1 + c.V0;
            Gte.Nclip();
            c.T8 = mem.ReadU32(c.SP + 116u);
            uint mac0 = Gte.Read(24);
            mem.WriteU32(c.T8, mac0);
            c.V0 = mem.ReadU32(c.SP + 60u);
            if ((int)c.V0 <= 0) {
                c.V0 = c.S0;
                func_80010FA0(c, m);
                return;
            }
            c.V0 = c.S0;
            c.A1 = c.A1 + c.S4;
            long rowProduct = (long)(int)c.A1 * (long)(int)c.S6;
            c.LO = (uint)rowProduct;
            c.HI = (uint)(rowProduct >> 32);
            c.T2 = c.T2 + c.S4;
            c.T1 = c.T1 + c.S4;
            c.V1 = mem.ReadU32(c.T6 + 12u);
            c.T4 = c.LO;
            c.A0 = c.T4 + c.T2;
            c.A2 = c.A0;
            // The dispatch target relies on HI/LO, T4 and A0/A2 being exactly as set here, so any
            // reordering above changes the bit it toggles.
            Dispatcher.Call(c, m, 2147552728u);
        }
    }
}
