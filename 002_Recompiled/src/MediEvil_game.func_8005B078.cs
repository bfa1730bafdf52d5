/*
 * Finds the polygon records of a grid-partitioned mesh that lie near a point or inside a box, and
 * can also gather the distinct vertices of those polygons. First it builds a list of grid-cell
 * entries at 0x800EEF80. When flag bit 0x2 is set, it walks every cell between two corner vectors.
 * When that bit is clear, it turns offsets from func_8005C14C around the point into cell entries.
 * It then walks each cell's polygons, filters them by their halfwords at +0xA and +8, turns each
 * into test points (its corners, or their average with flag 0x8), and accepts it if a point passes
 * the box or radius test. Scratch state lives in fixed globals from 0x800EEF20 to 0x800EEF80, so
 * calls must not overlap. The result packs the vertex-output count in the high 16 bits and the
 * polygon count in the low 16.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Inputs arrive in CpuContext registers. A0 holds the flag bits. A1 points to a point
        /// whose signed halfwords at +0, +2 and +4 are x, y and z. A2 goes to func_8005BB9C, or is
        /// squared into a distance limit when bit 0x2 is clear. A3 is matched against a polygon's
        /// halfword at +8. Arguments five to nine sit on the caller's stack and are read at SP+0x88
        /// through SP+0x98 once the 0x78-byte frame is open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8005B078(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            long product;
            // Frame layout: callee-saved registers sit at 0x50..0x74, the fifth argument for
            // func_8005C14C goes at 0x10, and 0x18..0x48 hold this method's locals and spilled
            // temporaries.
            c.SP -= 0x78;
            c.T5 = c.A0;
            mem.WriteU32(c.SP + 0x60, c.S4);
            // S4 becomes the object returned by func_8005BB9C on the box path and stays zero
            // otherwise. T4 starts at zero and counts vertex entries written to the array in
            // argument eight.
            c.S4 = 0;
            c.T4 = c.S4;
            // Loads the pointer held in the global word at 0x800EEE7C (0x800F0000 - 0x1184). It is
            // kept at SP+0x18 and re-read inside the loops because T8 and T7 are reused as scratch
            // there.
            c.V0 = 0x800F0000;
            c.V0 = mem.ReadU32((uint)(c.V0 - 0x1184));
            mem.WriteU32(c.SP + 0x74, c.RA);
            mem.WriteU32(c.SP + 0x70, c.FP);
            mem.WriteU32(c.SP + 0x6C, c.S7);
            mem.WriteU32(c.SP + 0x68, c.S6);
            mem.WriteU32(c.SP + 0x64, c.S5);
            mem.WriteU32(c.SP + 0x5C, c.S3);
            mem.WriteU32(c.SP + 0x58, c.S2);
            mem.WriteU32(c.SP + 0x54, c.S1);
            mem.WriteU32(c.SP + 0x50, c.S0);
            // A1..A3 are spilled to the caller's home slots at SP+0x7C..0x84 so they survive the
            // calls below. SP+0x80 is later overwritten with the squared limit on the point path.
            mem.WriteU32(c.SP + 0x7C, c.A1);
            mem.WriteU32(c.SP + 0x80, c.A2);
            mem.WriteU32(c.SP + 0x84, c.A3);
            // SP+0x24 counts polygons written to the array in argument six. It becomes the low
            // half of the result.
            mem.WriteU32(c.SP + 0x24, 0);
            mem.WriteU32(c.SP + 0x18, c.V0);
            // The record at [obj+0x64] supplies two tables. T6 is the vertex table at +0x18, with
            // 8-byte records of signed x, y, z at +0, +2, +4 and a flag halfword at +6. SP+0x1C
            // holds the polygon table at +0x14, with 20-byte records.
            c.V1 = mem.ReadU32((uint)(c.V0 + 0x64));
            c.V0 = mem.ReadU32((uint)(c.V0 + 0x6C));
            c.T6 = mem.ReadU32((uint)(c.V1 + 0x18));
            c.V1 = mem.ReadU32((uint)(c.V1 + 0x14));
            c.A0 = c.T5 & 0x2;
            mem.WriteU32(c.SP + 0x1C, c.V1);
            // The grid header at [obj+0x6C] gives S3, the cell shift (byte +4), and S6, the row
            // width in cells (byte +0). Its cell array is the word at +8 and its per-cell records
            // are the word at +0xC. S3 and S6 are reused for other values once the cell list is
            // built.
            c.S3 = mem.ReadU8((uint)(c.V0 + 0x4));
            c.S6 = mem.ReadU8((uint)(c.V0 + 0x0));
            // Flag bit 0x2 picks the box path, which collects every cell overlapped by a box.
            // Otherwise the point path is used.
            if (c.A0 == 0) {
                c.T3 = c.S4;
            }
            else {
                c.T3 = c.S4;
                c.A0 = c.A2;
                // Under the MIPS calling convention the T registers are not preserved across
                // calls, so T3..T6 are parked on the stack around each call and reloaded
                // afterwards.
                mem.WriteU32(c.SP + 0x28, c.T3);
                mem.WriteU32(c.SP + 0x2C, c.T4);
                mem.WriteU32(c.SP + 0x30, c.T5);
                mem.WriteU32(c.SP + 0x34, c.T6);
                c.RA = 0x8005B10C;
                // The object returned in V0 must be obtained first, because it is passed to
                // func_8005B9A4 next and later read at +0x14..+0x26 by the box test.
                func_8005BB9C(c, m);
                c.S4 = c.V0;
                c.A0 = c.S4;
                c.S0 = 0x800F0000;
                c.S7 = c.S0 - 0x10E0;
                c.A1 = c.S7;
                c.S1 = 0x800F0000;
                c.S2 = c.S1 - 0x10D0;
                c.A2 = c.S2;
                c.RA = 0x8005B130;
                // func_8005B9A4 receives the object and the two three-word vectors at 0x800EEF20
                // and 0x800EEF30. The code that follows reads x at +0 and z at +8 of each vector
                // to bound the cell walk.
                func_8005B9A4(c, m);
                c.A2 = 0x800F0000;
                c.A0 = 0x8000;
                c.V0 = mem.ReadU32((uint)(c.S0 - 0x10E0));
                c.V1 = mem.ReadU32((uint)(c.S1 - 0x10D0));
                // Converts a coordinate to a cell number as (v + 0x8000) >> shift, which maps
                // signed 16-bit positions onto nonnegative cells. For example, with shift 10, x =
                // 1000 gives (33768 >> 10) = 32, and x = -32768 gives cell 0.
                c.V0 = (uint)(c.V0 + c.A0);
                c.S5 = (uint)((int)c.V0 >> (int)(c.S3 & 0x1F));
                c.V1 = (uint)(c.V1 + c.A0);
                c.V1 = (uint)((int)c.V1 >> (int)(c.S3 & 0x1F));
                // The end cells are kept in globals: the last X cell at 0x800EEF40 and the last Z
                // cell at 0x800EEF48. S5 holds the current X cell, starting from the first
                // vector's X.
                mem.WriteU32((uint)(c.A2 - 0x10C0), c.V1);
                c.A2 = (uint)(c.A2 - 0x10C0);
                c.V0 = mem.ReadU32((uint)(c.S2 + 0x8));
                c.V1 = (uint)(((int)c.V1 < (int)c.S5) ? 1 : 0);
                c.V0 = (uint)(c.V0 + c.A0);
                c.V0 = (uint)((int)c.V0 >> (int)(c.S3 & 0x1F));
                mem.WriteU32((uint)(c.A2 + 0x8), c.V0);
                c.T3 = mem.ReadU32(c.SP + 0x28);
                c.T4 = mem.ReadU32(c.SP + 0x2C);
                c.T5 = mem.ReadU32(c.SP + 0x30);
                c.T6 = mem.ReadU32(c.SP + 0x34);
                // If the last X cell is below the first, there is nothing to walk. V0 and T3 stay
                // zero, and ListReady then skips all polygon work, so the result is 0.
                if (c.V1 != 0) {
                    c.V0 = c.T3;
                    goto ListReady;
                }
                c.V0 = c.T3;
                c.A1 = c.S7;
                c.T2 = c.A0;
                c.T1 = c.A2;
                // T0 = 0x800EEF80 (0x800F0000 - 0x1080) is the base of the halfword cell list that
                // both paths fill and ListReady consumes.
                c.V0 = 0x800F0000;
                c.T0 = c.V0 - 0x1080;
                // Outer walk over X columns, from S5 up to the cell at 0x800EEF40 inclusive.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = mem.ReadU32((uint)(c.A1 + 0x8));
                    c.V1 = mem.ReadU32((uint)(c.T1 + 0x8));
                    c.V0 = (uint)(c.V0 + c.T2);
                    // The first Z cell is recomputed from 0x800EEF28 for each column. A column
                    // whose Z range is empty adds nothing.
                    c.S1 = (uint)((int)c.V0 >> (int)(c.S3 & 0x1F));
                    c.V1 = (uint)(((int)c.V1 < (int)c.S1) ? 1 : 0);
                    if (c.V1 != 0) {
                        product = (long)(int)c.S1 * (int)c.S6;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                    }
                    else {
                        product = (long)(int)c.S1 * (int)c.S6;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = 0x800F0000;
                        // A2 is the next free list slot (0x800EEF80 + count*2). A0 is the grid
                        // index z*width + x; for example, width 64 at cell x=3, z=5 gives 323,
                        // read from cell-array offset 646.
                        c.A3 = c.V0 - 0x10C0;
                        c.V0 = (uint)(c.T3 << 1);
                        c.A2 = (uint)(c.V0 + c.T0);
                        c.T7 = c.LO;
                        c.A0 = (uint)(c.T7 + c.S5);
                        // Inner walk over Z rows. Each pass copies one 16-bit cell entry into the
                        // list, then moves A0 down one row by adding the width and advances S1 to
                        // the next Z cell.
                        while (true) {
                            Interrupts.Poll(c, m);
                            c.T8 = mem.ReadU32(c.SP + 0x18);
                            // T3 grows by one per visited cell, so a rectangle 3 cells wide and 2
                            // deep leaves 6 list entries.
                            c.T3 = (uint)(c.T3 + 1);
                            c.V1 = mem.ReadU32((uint)(c.T8 + 0x6C));
                            c.V0 = (uint)(c.A0 << 1);
                            c.V1 = mem.ReadU32((uint)(c.V1 + 0x8));
                            c.A0 = (uint)(c.A0 + c.S6);
                            c.V0 = (uint)(c.V0 + c.V1);
                            c.V0 = mem.ReadU16((uint)(c.V0 + 0x0));
                            c.S1 = (uint)(c.S1 + 1);
                            mem.WriteU16((uint)(c.A2 + 0x0), (ushort)c.V0);
                            c.V0 = mem.ReadU32((uint)(c.A3 + 0x8));
                            c.V0 = (uint)(((int)c.V0 < (int)c.S1) ? 1 : 0);
                            if (c.V0 != 0) {
                                break;
                            }
                            c.A2 = (uint)(c.A2 + 0x2);
                        }
                        c.A2 = (uint)(c.A2 + 0x2);
                    }
                    // Next X column. The walk ends once S5 passes the last X cell stored at
                    // 0x800EEF40.
                    c.A2 = 0x800F0000;
                    c.V0 = mem.ReadU32((uint)(c.A2 - 0x10C0));
                    c.S5 = (uint)(c.S5 + 1);
                    c.V0 = (uint)(((int)c.V0 < (int)c.S5) ? 1 : 0);
                    if (c.V0 != 0) {
                        break;
                    }
                    c.V0 = c.T3;
                }
                c.V0 = c.T3;
                goto ListReady;
            }
            // Point path. func_8005C14C receives the point's x and z, the third argument, the cell
            // shift in A3, and the row width as its fifth argument at SP+0x10.
            c.T7 = mem.ReadU32(c.SP + 0x7C);
            c.A2 = mem.ReadU32(c.SP + 0x80);
            c.A0 = (uint)(short)mem.ReadU16((uint)(c.T7 + 0x0));
            c.A1 = (uint)(short)mem.ReadU16((uint)(c.T7 + 0x4));
            c.A3 = c.S3;
            mem.WriteU32(c.SP + 0x10, c.S6);
            mem.WriteU32(c.SP + 0x2C, c.T4);
            mem.WriteU32(c.SP + 0x30, c.T5);
            mem.WriteU32(c.SP + 0x34, c.T6);
            c.RA = 0x8005B250;
            // The count returned in V0 becomes T3, and that many halfwords at 0x800EEF80 are then
            // read as signed offsets from the point's own cell.
            func_8005C14C(c, m);
            // Recomputes the point's grid index, ((z+0x8000)>>shift)*width + ((x+0x8000)>>shift),
            // into A1.
            c.T8 = mem.ReadU32(c.SP + 0x7C);
            c.V1 = (uint)(short)mem.ReadU16((uint)(c.T8 + 0x4));
            c.A0 = 0x8000;
            c.V1 = (uint)(c.V1 + c.A0);
            c.V1 = (uint)((int)c.V1 >> (int)(c.S3 & 0x1F));
            product = (long)(int)c.V1 * (int)c.S6;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T3 = c.V0;
            c.S5 = (uint)(c.T3 - 0x1);
            c.T4 = mem.ReadU32(c.SP + 0x2C);
            c.T5 = mem.ReadU32(c.SP + 0x30);
            c.V0 = (uint)(short)mem.ReadU16((uint)(c.T8 + 0x0));
            c.T6 = mem.ReadU32(c.SP + 0x34);
            c.V0 = (uint)(c.V0 + c.A0);
            c.V0 = (uint)((int)c.V0 >> (int)(c.S3 & 0x1F));
            c.T7 = c.LO;
            // A zero count makes S5 equal to -1, so the conversion loop is skipped and T3 stays
            // zero.
            if ((int)c.S5 < 0) {
                c.A1 = (uint)(c.T7 + c.V0);
            }
            else {
                c.A1 = (uint)(c.T7 + c.V0);
                c.V0 = 0x800F0000;
                c.V0 = c.V0 - 0x1080;
                c.V1 = (uint)(c.S5 << 1);
                c.A0 = (uint)(c.V1 + c.V0);
                // Walks the list from the last entry to the first. Each signed offset is added to
                // the point's cell index, and the slot is overwritten with that cell's grid entry.
                // For example, cell 323 with offset -64 reads cell 259.
                while (true) {
                    Interrupts.Poll(c, m);
                    c.T8 = mem.ReadU32(c.SP + 0x18);
                    c.V0 = (uint)(short)mem.ReadU16((uint)(c.A0 + 0x0));
                    c.V1 = mem.ReadU32((uint)(c.T8 + 0x6C));
                    c.V0 = (uint)(c.A1 + c.V0);
                    c.V1 = mem.ReadU32((uint)(c.V1 + 0x8));
                    c.V0 = (uint)(c.V0 << 1);
                    c.V0 = (uint)(c.V0 + c.V1);
                    c.V0 = mem.ReadU16((uint)(c.V0 + 0x0));
                    c.S5 = (uint)(c.S5 + -1);
                    mem.WriteU16((uint)(c.A0 + 0x0), (ushort)c.V0);
                    if ((int)c.S5 < 0) {
                        break;
                    }
                    c.A0 = (uint)(c.A0 - 0x2);
                }
                c.A0 = (uint)(c.A0 - 0x2);
            }
            // The third argument is squared in place at SP+0x80 so it can be compared with squared
            // distances; a limit of 100 becomes 10000. Only this path does so, because the box
            // path tests extents instead.
            c.T7 = mem.ReadU32(c.SP + 0x80);
            c.T8 = c.T7;
            product = (long)(int)c.T7 * (int)c.T8;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.T7 = c.LO;
            mem.WriteU32(c.SP + 0x80, c.T7);
            c.V0 = c.T3;
            // Both paths meet here with V0 equal to T3, the number of entries at 0x800EEF80.
            ListReady:
            if (c.V0 == 0) {
                c.T3 = (uint)(c.T3 + -1);
            }
            else {
                // Walks the list backward from index count-1 to 0. S7 = 0x800EEF40 is reused for
                // the average sums, and T9 keeps the 0x800F0000 base for those globals.
                c.T3 = (uint)(c.T3 + -1);
                c.T9 = 0x800F0000;
                c.S7 = c.T9 - 0x10C0;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = 0x800F0000;
                    c.V0 = c.V0 - 0x1080;
                    c.V1 = (uint)(c.T3 << 1);
                    c.V1 = (uint)(c.V1 + c.V0);
                    // A list entry of 0xFFFF sign-extends to -1 and marks a cell with nothing in
                    // it, so that cell is skipped.
                    c.A0 = (uint)(short)mem.ReadU16((uint)(c.V1 + 0x0));
                    c.V0 = 0xFFFFFFFF;
                    if (c.A0 == c.V0) {
                        c.V0 = c.T3;
                    }
                    else {
                        c.V0 = c.T3;
                        // The entry indexes the 8-byte cell records at [header+0xC]. The record
                        // pointer is kept at SP+0x20; its halfword at +0 is a polygon count and
                        // its word at +4 points to polygon-index halfwords.
                        c.T7 = mem.ReadU32(c.SP + 0x18);
                        c.V0 = mem.ReadU32((uint)(c.T7 + 0x6C));
                        c.V1 = mem.ReadU32((uint)(c.V0 + 0xC));
                        c.V0 = (uint)(c.A0 << 3);
                        c.V1 = (uint)(c.V1 + c.V0);
                        mem.WriteU32(c.SP + 0x20, c.V1);
                        c.V0 = mem.ReadU16((uint)(c.V1 + 0x0));
                        // S5 is the count minus one, kept to its low 15 bits, and counts down to
                        // 0. A count of 3 visits indices 2, 1, 0.
                        c.V0 = (uint)(c.V0 + -0x1);
                        c.S5 = (uint)(c.V0 & 0x7FFF);
                        if ((int)c.S5 < 0) {
                            c.V0 = c.T3;
                        }
                        else {
                            c.V0 = c.T3;
                            // Flag 0x100 (keep testing every point) and flag 0x4 (ignore y) are
                            // cached at SP+0x48 and SP+0x44 because T5 stays live but these tests
                            // repeat in inner loops.
                            c.T8 = (uint)(c.T5 & 0x100);
                            c.T7 = (uint)(c.T5 & 0x4);
                            mem.WriteU32(c.SP + 0x48, c.T8);
                            mem.WriteU32(c.SP + 0x44, c.T7);
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.T8 = mem.ReadU32(c.SP + 0x20);
                                // S6 becomes the polygon record pointer, table + index*20,
                                // computed as ((i<<2)+i)<<2. Index 7 gives 140.
                                c.V0 = (uint)(c.S5 << 1);
                                c.V1 = mem.ReadU32((uint)(c.T8 + 0x4));
                                c.V0 = (uint)(c.V0 + c.V1);
                                c.V1 = mem.ReadU16((uint)(c.V0 + 0x0));
                                c.T7 = mem.ReadU32(c.SP + 0x1C);
                                c.V0 = (uint)(c.V1 << 2);
                                c.V0 = (uint)(c.V0 + c.V1);
                                c.V0 = (uint)(c.V0 << 2);
                                c.S6 = (uint)(c.T7 + c.V0);
                                // With flag 0x20, the polygon passes only if every bit of argument
                                // five is set in its halfword at +0xA. For mask 0x0C, 0x0E gives
                                // (0x0C^0x0C)=0, so S2=1, while 0x08 gives 0x04, so S2=0.
                                c.V0 = (uint)(c.T5 & 0x20);
                                if (c.V0 == 0) {
                                    c.S2 = 1;
                                }
                                else {
                                    c.S2 = 1;
                                    c.V0 = mem.ReadU16((uint)(c.S6 + 0xA));
                                    c.T8 = mem.ReadU32(c.SP + 0x88);
                                    c.V0 = (uint)(c.V0 & c.T8);
                                    c.V0 = (uint)(c.V0 ^ c.T8);
                                    c.S2 = (uint)((c.V0 < c.S2) ? 1 : 0);
                                }
                                // With flag 0x10, the halfword at +8 must equal the fourth
                                // argument, otherwise S2 is cleared. V0 is set to 1 either way for
                                // the comparison that follows.
                                c.V0 = (uint)(c.T5 & 0x10);
                                if (c.V0 == 0) {
                                    c.V0 = 1;
                                }
                                else {
                                    c.V0 = 1;
                                    c.V0 = mem.ReadU16((uint)(c.S6 + 0x8));
                                    c.T7 = mem.ReadU32(c.SP + 0x84);
                                    if (c.V0 == c.T7) {
                                        c.V0 = 1;
                                    }
                                    else {
                                        c.V0 = 1;
                                        c.S2 = 0;
                                    }
                                }
                                // Continue only when both enabled filters passed.
                                if (c.S2 == c.V0) {
                                    // Bit 0 of the halfword at +0xA marks a four-corner polygon;
                                    // otherwise it has three. S3 now holds this corner count
                                    // instead of the cell shift.
                                    c.V0 = mem.ReadU16((uint)(c.S6 + 0xA));
                                    c.V0 = (uint)(c.V0 & 0x1);
                                    if (c.V0 == 0) {
                                        c.S3 = 3;
                                    }
                                    else {
                                        c.S3 = 3;
                                        c.S3 = 4;
                                    }
                                    // Flag 0x8 tests only the average of the corners. In that mode
                                    // FP stays 1 as the number of test points.
                                    c.V0 = (uint)(c.T5 & 0x8);
                                    if (c.V0 == 0) {
                                        c.FP = 1;
                                    }
                                    else {
                                        c.FP = 1;
                                        // Zeroes the three 32-bit sums at 0x800EEF40, 0x800EEF44
                                        // and 0x800EEF48 before summing the corners.
                                        c.S1 = (uint)(c.S3 - 0x1);
                                        mem.WriteU32((uint)(c.T9 - 0x10C0), 0);
                                        mem.WriteU32((uint)(c.S7 + 0x4), 0);
                                        if ((int)c.S1 < 0) {
                                            mem.WriteU32((uint)(c.S7 + 0x8), 0);
                                        }
                                        else {
                                            mem.WriteU32((uint)(c.S7 + 0x8), 0);
                                            // With FP equal to 1 this shift is S1*2, the offset of
                                            // the corner's vertex-index halfword inside the
                                            // polygon record.
                                            c.V0 = (uint)(c.S1 << ((int)c.FP & 0x1F));
                                            c.A0 = (uint)(c.V0 + c.S6);
                                            // Adds each corner's signed x, y, z (vertex table +
                                            // index*8) into the three sums, walking corners from
                                            // last to first.
                                            while (true) {
                                                Interrupts.Poll(c, m);
                                                c.V0 = mem.ReadU16((uint)(c.A0 + 0x0));
                                                c.V0 = (uint)(c.V0 << 3);
                                                c.A2 = (uint)(c.T6 + c.V0);
                                                c.V1 = (uint)(short)mem.ReadU16((uint)(c.A2 + 0x0));
                                                c.V0 = mem.ReadU32((uint)(c.T9 - 0x10C0));
                                                c.V0 = (uint)(c.V0 + c.V1);
                                                mem.WriteU32((uint)(c.T9 - 0x10C0), c.V0);
                                                c.V1 = (uint)(short)mem.ReadU16((uint)(c.A2 + 0x2));
                                                c.V0 = mem.ReadU32((uint)(c.S7 + 0x4));
                                                c.A0 = (uint)(c.A0 - 0x2);
                                                c.V0 = (uint)(c.V0 + c.V1);
                                                mem.WriteU32((uint)(c.S7 + 0x4), c.V0);
                                                c.V1 = (uint)(short)mem.ReadU16((uint)(c.A2 + 0x4));
                                                c.V0 = mem.ReadU32((uint)(c.S7 + 0x8));
                                                c.S1 = (uint)(c.S1 - 0x1);
                                                c.V0 = (uint)(c.V0 + c.V1);
                                                if ((int)c.S1 < 0) {
                                                    break;
                                                }
                                                mem.WriteU32((uint)(c.S7 + 0x8), c.V0);
                                            }
                                            mem.WriteU32((uint)(c.S7 + 0x8), c.V0);
                                        }
                                        // Each sum is divided by the corner count with truncation
                                        // toward zero. For example, sums 30, -7 and 12 over 3
                                        // corners give 10, -2 and 4. S3 is 3 or 4 here, so the
                                        // division always runs.
                                        c.A0 = mem.ReadU32((uint)(c.T9 - 0x10C0));
                                        if (c.S3 != 0) {
                                            if (c.A0 == 0x80000000 && c.S3 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            }
                                            else {
                                                c.LO = (uint)((int)c.A0 / (int)c.S3);
                                                c.HI = (uint)((int)c.A0 % (int)c.S3);
                                            }
                                        }
                                        c.A0 = c.LO;
                                        c.V1 = mem.ReadU32((uint)(c.S7 + 0x4));
                                        if (c.S3 != 0) {
                                            if (c.V1 == 0x80000000 && c.S3 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            }
                                            else {
                                                c.LO = (uint)((int)c.V1 / (int)c.S3);
                                                c.HI = (uint)((int)c.V1 % (int)c.S3);
                                            }
                                        }
                                        c.V1 = c.LO;
                                        c.V0 = mem.ReadU32((uint)(c.S7 + 0x8));
                                        if (c.S3 != 0) {
                                            if (c.V0 == 0x80000000 && c.S3 == 0xFFFFFFFF) {
                                                c.LO = 0x80000000;
                                                c.HI = 0;
                                            }
                                            else {
                                                c.LO = (uint)((int)c.V0 / (int)c.S3);
                                                c.HI = (uint)((int)c.V0 % (int)c.S3);
                                            }
                                        }
                                        c.V0 = c.LO;
                                        // The low 16 bits of the three averages are stored as the
                                        // single test point at 0x800EEF60 (x), +2 (y) and +4 (z).
                                        c.T7 = 0x800F0000;
                                        mem.WriteU32((uint)(c.T9 - 0x10C0), c.A0);
                                        mem.WriteU32((uint)(c.S7 + 0x4), c.V1);
                                        c.V1 = mem.ReadU16((uint)(c.S7 + 0x4));
                                        c.T8 = c.T7;
                                        mem.WriteU32((uint)(c.S7 + 0x8), c.V0);
                                        c.V0 = mem.ReadU16((uint)(c.T9 - 0x10C0));
                                        c.A0 = mem.ReadU16((uint)(c.S7 + 0x8));
                                        c.T8 = c.T8 - 0x10A0;
                                        mem.WriteU16((uint)(c.T7 - 0x10A0), (ushort)c.V0);
                                        mem.WriteU16((uint)(c.T8 + 0x2), (ushort)c.V1);
                                        mem.WriteU16((uint)(c.T8 + 0x4), (ushort)c.A0);
                                        goto PointsReady;
                                    }
                                    // Otherwise every corner becomes a test point, and FP is set
                                    // to the corner count.
                                    c.FP = c.S3;
                                    c.S1 = (uint)(c.FP - 0x1);
                                    if ((int)c.S1 < 0) {
                                        c.V0 = 0x800F0000;
                                        goto CheckRange;
                                    }
                                    // Copies each corner to 0x800EEF60 + i*8. The word copy moves
                                    // x and y together, and z is copied as a halfword to +4
                                    // (0x800EEF64 + i*8).
                                    c.V0 = 0x800F0000;
                                    c.V0 = c.V0 - 0x109C;
                                    c.V1 = (uint)(c.S1 << 3);
                                    c.A1 = (uint)(c.V1 + c.V0);
                                    c.V0 = (uint)(c.S1 << 1);
                                    c.A0 = (uint)(c.V0 + c.S6);
                                    c.T7 = 0x800F0000;
                                    c.T7 = c.T7 - 0x10A0;
                                    c.V1 = (uint)(c.V1 + c.T7);
                                    while (true) {
                                        Interrupts.Poll(c, m);
                                        c.V0 = mem.ReadU16((uint)(c.A0 + 0x0));
                                        c.V0 = (uint)(c.V0 << 3);
                                        c.V0 = (uint)(c.V0 + c.T6);
                                        c.V0 = mem.ReadU32((uint)(c.V0 + 0x0));
                                        c.S1 = (uint)(c.S1 - 0x1);
                                        mem.WriteU32((uint)(c.V1 + 0x0), c.V0);
                                        c.V0 = mem.ReadU16((uint)(c.A0 + 0x0));
                                        c.A0 = (uint)(c.A0 - 0x2);
                                        c.V0 = (uint)(c.V0 << 3);
                                        c.V0 = (uint)(c.V0 + c.T6);
                                        c.V0 = mem.ReadU16((uint)(c.V0 + 0x4));
                                        c.V1 = (uint)(c.V1 - 0x8);
                                        mem.WriteU16((uint)(c.A1 + 0x0), (ushort)c.V0);
                                        if ((int)c.S1 < 0) {
                                            break;
                                        }
                                        c.A1 = (uint)(c.A1 - 0x8);
                                    }
                                    c.A1 = (uint)(c.A1 - 0x8);
                                    // S1 becomes the highest test-point index: 0 for the average,
                                    // or corners-1.
                                    PointsReady:
                                    c.S1 = (uint)(c.FP - 0x1);
                                    CheckRange:
                                    c.V0 = (uint)(c.T5 & 0x2);
                                    if (c.V0 == 0) {
                                        c.S2 = 0;
                                    }
                                    else {
                                        c.S2 = 0;
                                        if ((int)c.S1 < 0) {
                                            c.V0 = (uint)(c.S1 << 3);
                                            goto RangeDone;
                                        }
                                        // S0 walks the test points from the last down. Each is
                                        // changed in place, so the later per-vertex check sees the
                                        // same moved values.
                                        c.V0 = (uint)(c.S1 << 3);
                                        c.T8 = 0x800F0000;
                                        c.T8 = c.T8 - 0x10A0;
                                        c.S0 = (uint)(c.V0 + c.T8);
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // Subtracts the object's halfwords at +0x14, +0x18 and
                                            // +0x1C from x, y and z.
                                            c.V0 = mem.ReadU16((uint)(c.S0 + 0x0));
                                            c.V1 = mem.ReadU16((uint)(c.S4 + 0x14));
                                            c.A0 = c.S4;
                                            c.V0 = (uint)(c.V0 - c.V1);
                                            mem.WriteU16((uint)(c.S0 + 0x0), (ushort)c.V0);
                                            c.V0 = mem.ReadU16((uint)(c.S0 + 0x2));
                                            c.V1 = mem.ReadU16((uint)(c.S4 + 0x18));
                                            c.A1 = c.S0;
                                            c.V0 = (uint)(c.V0 - c.V1);
                                            mem.WriteU16((uint)(c.S0 + 0x2), (ushort)c.V0);
                                            c.V0 = mem.ReadU16((uint)(c.S0 + 0x4));
                                            c.V1 = mem.ReadU16((uint)(c.S4 + 0x1C));
                                            c.A2 = c.S0;
                                            c.V0 = (uint)(c.V0 - c.V1);
                                            mem.WriteU16((uint)(c.S0 + 0x4), (ushort)c.V0);
                                            mem.WriteU32(c.SP + 0x28, c.T3);
                                            mem.WriteU32(c.SP + 0x2C, c.T4);
                                            mem.WriteU32(c.SP + 0x30, c.T5);
                                            mem.WriteU32(c.SP + 0x34, c.T6);
                                            mem.WriteU32(c.SP + 0x40, c.T9);
                                            c.RA = 0x8005B5C4;
                                            // func_800A4588 is given the object and the point as
                                            // both source and destination, so the point in the
                                            // array is rewritten by that call.
                                            func_800A4588(c, m);
                                            c.V0 = mem.ReadU16((uint)(c.S0 + 0x0));
                                            c.V1 = mem.ReadU16((uint)(c.S4 + 0x22));
                                            c.T3 = mem.ReadU32(c.SP + 0x28);
                                            c.T4 = mem.ReadU32(c.SP + 0x2C);
                                            c.T5 = mem.ReadU32(c.SP + 0x30);
                                            c.T6 = mem.ReadU32(c.SP + 0x34);
                                            c.T9 = mem.ReadU32(c.SP + 0x40);
                                            // Takes the absolute value of the signed 16-bit x by
                                            // xor-and-subtract with the sign mask. For x = -5 the
                                            // mask is -1, -5 ^ -1 = 4, and 4 - (-1) = 5. The point
                                            // is outside when the halfword at +0x22 is less than
                                            // |x|.
                                            c.V0 = (uint)(c.V0 << 16);
                                            c.A0 = (uint)((int)c.V0 >> 16);
                                            c.V0 = (uint)((int)c.V0 >> 31);
                                            c.A0 = (uint)(c.A0 ^ c.V0);
                                            c.A0 = (uint)(c.A0 - c.V0);
                                            // Inside on x; z is then checked against the halfword
                                            // at +0x26 in the same way.
                                            c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                            if (c.V1 == 0) {
                                                c.V0 = mem.ReadU16((uint)(c.S0 + 0x4));
                                                c.V1 = mem.ReadU16((uint)(c.S4 + 0x26));
                                                c.V0 = (uint)(c.V0 << 16);
                                                c.A0 = (uint)((int)c.V0 >> 16);
                                                c.V0 = (uint)((int)c.V0 >> 31);
                                                c.A0 = (uint)(c.A0 ^ c.V0);
                                                c.A0 = (uint)(c.A0 - c.V0);
                                                c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                                if (c.V1 == 0) {
                                                    // With flag 0x4 the y axis is skipped and the point
                                                    // counts as inside. Without flag 0x100 the first
                                                    // inside point ends the test. With it, the loop
                                                    // continues so every point is moved for the
                                                    // per-vertex check.
                                                    c.T7 = mem.ReadU32(c.SP + 0x44);
                                                    if (c.T7 != 0) {
                                                        c.T8 = mem.ReadU32(c.SP + 0x48);
                                                        if (c.T8 == 0) {
                                                            c.S2 = 1;
                                                            goto RangeDone;
                                                        }
                                                        c.S2 = 1;
                                                        c.S0 = (uint)(c.S0 - 0x8);
                                                        goto NextPoint;
                                                    }
                                                    // Otherwise |y| must not exceed the halfword at
                                                    // +0x24. The same flag 0x100 rule then decides
                                                    // whether to stop or go on.
                                                    c.V0 = mem.ReadU16((uint)(c.S0 + 0x2));
                                                    c.V1 = mem.ReadU16((uint)(c.S4 + 0x24));
                                                    c.V0 = (uint)(c.V0 << 16);
                                                    c.A0 = (uint)((int)c.V0 >> 16);
                                                    c.V0 = (uint)((int)c.V0 >> 31);
                                                    c.A0 = (uint)(c.A0 ^ c.V0);
                                                    c.A0 = (uint)(c.A0 - c.V0);
                                                    c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                                    if (c.V1 == 0) {
                                                        c.T7 = mem.ReadU32(c.SP + 0x48);
                                                        if (c.T7 == 0) {
                                                            c.S2 = 1;
                                                            goto RangeDone;
                                                        }
                                                        c.S2 = 1;
                                                    }
                                                }
                                            }
                                            c.S0 = (uint)(c.S0 - 0x8);
                                            NextPoint:
                                            c.S1 = (uint)(c.S1 - 0x1);
                                            if ((int)c.S1 < 0) {
                                                break;
                                            }
                                            c.V0 = 1;
                                        }
                                        c.V0 = 1;
                                        goto CompareHit;
                                    }
                                    // Distance path. A2 walks the 32-bit squared distances at
                                    // 0x800EEF50 + i*4 and A3 walks the test points at 0x800EEF60
                                    // + i*8, both from the last point down.
                                    if ((int)c.S1 < 0) {
                                        c.V0 = 0x800F0000;
                                    }
                                    else {
                                        c.V0 = 0x800F0000;
                                        c.V0 = c.V0 - 0x10B0;
                                        c.V1 = (uint)(c.S1 << 2);
                                        c.A2 = (uint)(c.V1 + c.V0);
                                        c.V0 = (uint)(c.S1 << 3);
                                        c.T8 = 0x800F0000;
                                        c.T8 = c.T8 - 0x10A0;
                                        c.A3 = (uint)(c.V0 + c.T8);
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            // Stores dx² + dz² between the input point and the
                                            // test point. For point (10, _, 20) and corner (7, _,
                                            // 16) this is 9 + 16 = 25.
                                            c.T7 = mem.ReadU32(c.SP + 0x7C);
                                            c.V0 = (uint)(short)mem.ReadU16((uint)(c.A3 + 0x0));
                                            c.V1 = (uint)(short)mem.ReadU16((uint)(c.T7 + 0x0));
                                            c.A1 = (uint)(c.V1 - c.V0);
                                            product = (long)(int)c.A1 * (int)c.A1;
                                            c.LO = (uint)product;
                                            c.HI = (uint)(product >> 32);
                                            c.A0 = c.LO;
                                            mem.WriteU32((uint)(c.A2 + 0x0), c.A0);
                                            c.V1 = (uint)(short)mem.ReadU16((uint)(c.T7 + 0x4));
                                            c.V0 = (uint)(short)mem.ReadU16((uint)(c.A3 + 0x4));
                                            c.A1 = (uint)(c.V1 - c.V0);
                                            product = (long)(int)c.A1 * (int)c.A1;
                                            c.LO = (uint)product;
                                            c.HI = (uint)(product >> 32);
                                            c.V1 = c.LO;
                                            c.A0 = (uint)(c.A0 + c.V1);
                                            mem.WriteU32((uint)(c.A2 + 0x0), c.A0);
                                            // dy² is added only when flag 0x4 is clear, so with
                                            // that flag the distance is measured in the x-z plane.
                                            c.T7 = mem.ReadU32(c.SP + 0x44);
                                            if (c.T7 == 0) {
                                                c.T8 = mem.ReadU32(c.SP + 0x7C);
                                                c.V0 = (uint)(short)mem.ReadU16((uint)(c.A3 + 0x2));
                                                c.V1 = (uint)(short)mem.ReadU16((uint)(c.T8 + 0x2));
                                                c.A1 = (uint)(c.V1 - c.V0);
                                                product = (long)(int)c.A1 * (int)c.A1;
                                                c.LO = (uint)product;
                                                c.HI = (uint)(product >> 32);
                                                c.T7 = c.LO;
                                                c.V0 = (uint)(c.A0 + c.T7);
                                                mem.WriteU32((uint)(c.A2 + 0x0), c.V0);
                                            }
                                            // Any point under the squared limit accepts the
                                            // polygon. The loop still runs to the end so every
                                            // distance is stored for flag 0x1 output.
                                            c.V0 = mem.ReadU32(c.A2);
                                            c.T8 = mem.ReadU32(c.SP + 0x80);
                                            c.V0 = (uint)(((int)c.V0 < (int)c.T8) ? 1 : 0);
                                            if (c.V0 != 0) {
                                                c.S2 = 1;
                                            }
                                            c.A2 = (uint)(c.A2 - 0x4);
                                            c.S1 = (uint)(c.S1 - 0x1);
                                            if ((int)c.S1 < 0) {
                                                break;
                                            }
                                            c.A3 = (uint)(c.A3 - 0x8);
                                        }
                                        c.A3 = (uint)(c.A3 - 0x8);
                                    }
                                    RangeDone:
                                    c.V0 = 1;
                                    CompareHit:
                                    if (c.S2 == c.V0) {
                                        c.T7 = mem.ReadU32(c.SP + 0x8C);
                                        if (c.T7 == 0) {
                                            c.V0 = (uint)(c.T5 & 0x40);
                                        }
                                        else {
                                            c.V0 = (uint)(c.T5 & 0x40);
                                            c.T8 = mem.ReadU32(c.SP + 0x24);
                                            c.V0 = (uint)(c.T8 << 2);
                                            c.V0 = (uint)(c.V0 + c.T7);
                                            mem.WriteU32(c.V0, c.S6);
                                            c.T7 = mem.ReadU32(c.SP + 0x90);
                                            // When the polygon count reaches argument seven, the
                                            // method jumps straight to Finish and stops all
                                            // further scanning.
                                            c.T8 = (uint)(c.T8 + 1);
                                            if (c.T8 == c.T7) {
                                                mem.WriteU32(c.SP + 0x24, c.T8);
                                                goto Finish;
                                            }
                                            mem.WriteU32(c.SP + 0x24, c.T8);
                                            c.V0 = (uint)(c.T5 & 0x40);
                                        }
                                        // Flag 0x40 also gathers the polygon's vertices into
                                        // argument eight as 8-byte entries: the vertex record
                                        // pointer, then an optional distance.
                                        if (c.V0 != 0) {
                                            // Cursors start at corner corners-1. T2 walks
                                            // 0x800EEF50 by 4, A3 walks 0x800EEF60 by 8, T1 walks
                                            // the polygon's index halfwords by 2, and T0 points at
                                            // output slot T4.
                                            c.S1 = (uint)(c.S3 - 0x1);
                                            if ((int)c.S1 < 0) {
                                                c.V0 = 0x800F0000;
                                            }
                                            else {
                                                c.V0 = 0x800F0000;
                                                c.V0 = c.V0 - 0x10B0;
                                                c.V1 = (uint)(c.S1 << 2);
                                                c.T2 = (uint)(c.V1 + c.V0);
                                                c.V0 = (uint)(c.S1 << 3);
                                                c.T8 = 0x800F0000;
                                                c.T8 = c.T8 - 0x10A0;
                                                c.A3 = (uint)(c.V0 + c.T8);
                                                c.V0 = (uint)(c.S1 << 1);
                                                c.T1 = (uint)(c.V0 + c.S6);
                                                c.T7 = mem.ReadU32(c.SP + 0x94);
                                                c.V0 = (uint)(c.T4 << 3);
                                                c.T0 = (uint)(c.V0 + c.T7);
                                                while (true) {
                                                    Interrupts.Poll(c, m);
                                                    // A2 is the address of this corner's vertex record,
                                                    // which doubles as its identity in the output.
                                                    c.V0 = mem.ReadU16(c.T1);
                                                    c.A0 = (uint)(c.T4 - 0x1);
                                                    c.V0 = (uint)(c.V0 << 3);
                                                    if ((int)c.A0 < 0) {
                                                        c.A2 = (uint)(c.T6 + c.V0);
                                                    }
                                                    else {
                                                        // Searches the entries already written, newest
                                                        // first, for the same vertex pointer. A match skips
                                                        // the corner, so each vertex appears once across all
                                                        // polygons in this call. With T4 = 3, entries 2, 1
                                                        // and 0 are compared.
                                                        c.A2 = (uint)(c.T6 + c.V0);
                                                        c.T8 = mem.ReadU32(c.SP + 0x94);
                                                        c.V0 = (uint)(c.A0 << 3);
                                                        c.V1 = (uint)(c.V0 + c.T8);
                                                        while (true) {
                                                            Interrupts.Poll(c, m);
                                                            c.V0 = mem.ReadU32(c.V1);
                                                            if (c.V0 == c.A2) {
                                                                goto SearchDone;
                                                            }
                                                            c.A0 = (uint)(c.A0 - 0x1);
                                                            if ((int)c.A0 < 0) {
                                                                break;
                                                            }
                                                            c.V1 = (uint)(c.V1 - 0x8);
                                                        }
                                                        c.V1 = (uint)(c.V1 - 0x8);
                                                        SearchDone:
                                                        if ((int)c.A0 >= 0) {
                                                            goto NextVertex;
                                                        }
                                                    }
                                                    // With flag 0x100 this corner's point must also lie
                                                    // within the object's half-extents on x and z, and
                                                    // on y unless flag 0x4 is set. These are the same
                                                    // tests as above, applied to the values already
                                                    // moved.
                                                    c.T7 = mem.ReadU32(c.SP + 0x48);
                                                    if (c.T7 == 0) {
                                                        c.V0 = (uint)(c.T5 & 0x200);
                                                    }
                                                    else {
                                                        c.V0 = (uint)(c.T5 & 0x200);
                                                        c.V0 = mem.ReadU16(c.A3);
                                                        c.V1 = mem.ReadU16((uint)(c.S4 + 0x22));
                                                        c.V0 = (uint)(c.V0 << 16);
                                                        c.A0 = (uint)((int)c.V0 >> 16);
                                                        c.V0 = (uint)((int)c.V0 >> 31);
                                                        c.A0 = (uint)(c.A0 ^ c.V0);
                                                        c.A0 = (uint)(c.A0 - c.V0);
                                                        c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                                        if (c.V1 != 0) {
                                                            goto NextVertex;
                                                        }
                                                        c.V0 = mem.ReadU16((uint)(c.A3 + 0x4));
                                                        c.V1 = mem.ReadU16((uint)(c.S4 + 0x26));
                                                        c.V0 = (uint)(c.V0 << 16);
                                                        c.A0 = (uint)((int)c.V0 >> 16);
                                                        c.V0 = (uint)((int)c.V0 >> 31);
                                                        c.A0 = (uint)(c.A0 ^ c.V0);
                                                        c.A0 = (uint)(c.A0 - c.V0);
                                                        c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                                        if (c.V1 != 0) {
                                                            goto NextVertex;
                                                        }
                                                        c.T8 = mem.ReadU32(c.SP + 0x44);
                                                        if (c.T8 != 0) {
                                                            c.V0 = (uint)(c.T5 & 0x200);
                                                        }
                                                        else {
                                                            c.V0 = (uint)(c.T5 & 0x200);
                                                            c.V0 = mem.ReadU16((uint)(c.A3 + 0x2));
                                                            c.V1 = mem.ReadU16((uint)(c.S4 + 0x24));
                                                            c.V0 = (uint)(c.V0 << 16);
                                                            c.A0 = (uint)((int)c.V0 >> 16);
                                                            c.V0 = (uint)((int)c.V0 >> 31);
                                                            c.A0 = (uint)(c.A0 ^ c.V0);
                                                            c.A0 = (uint)(c.A0 - c.V0);
                                                            c.V1 = (uint)(((int)c.V1 < (int)c.A0) ? 1 : 0);
                                                            if (c.V1 != 0) {
                                                                c.V0 = (uint)(c.T5 & 0x200);
                                                                goto NextVertex;
                                                            }
                                                            c.V0 = (uint)(c.T5 & 0x200);
                                                        }
                                                    }
                                                    // With flag 0x200, vertices whose signed halfword at
                                                    // +6 is zero are left out.
                                                    if (c.V0 != 0) {
                                                        c.V0 = (uint)(short)mem.ReadU16((uint)(c.A2 + 0x6));
                                                        if (c.V0 == 0) {
                                                            goto NextVertex;
                                                        }
                                                    }
                                                    // When T4 has reached argument nine, the output is
                                                    // full and the method ends before writing.
                                                    c.T7 = mem.ReadU32(c.SP + 0x98);
                                                    if (c.T4 == c.T7) {
                                                        c.V0 = (uint)(c.T5 & 0x1);
                                                        goto Finish;
                                                    }
                                                    // With flag 0x1, the entry's second word gets a
                                                    // squared distance. It comes from 0x800EEF50 itself
                                                    // when FP is 1 (the single average), otherwise from
                                                    // this corner's slot. Flag 0x80 additionally
                                                    // requires that distance to be under the limit.
                                                    c.V0 = (uint)(c.T5 & 0x1);
                                                    if (c.V0 == 0) {
                                                        c.V0 = 1;
                                                    }
                                                    else {
                                                        c.V0 = 1;
                                                        if (c.FP != c.V0) {
                                                            c.V0 = (uint)(c.T5 & 0x80);
                                                        }
                                                        else {
                                                            c.V0 = (uint)(c.T5 & 0x80);
                                                            c.T8 = 0x800F0000;
                                                            c.A1 = mem.ReadU32((uint)(c.T8 - 0x10B0));
                                                            goto HaveDistance;
                                                        }
                                                        c.A1 = mem.ReadU32(c.T2);
                                                        HaveDistance:
                                                        if (c.V0 != 0) {
                                                            c.T7 = mem.ReadU32(c.SP + 0x80);
                                                            c.V0 = (uint)(((int)c.A1 < (int)c.T7) ? 1 : 0);
                                                            if (c.V0 == 0) {
                                                                goto NextVertex;
                                                            }
                                                        }
                                                        mem.WriteU32((uint)(c.T0 + 0x4), c.A1);
                                                    }
                                                    // Writes the vertex pointer into the first word of
                                                    // the entry, then advances to the next slot and the
                                                    // count.
                                                    mem.WriteU32(c.T0, c.A2);
                                                    c.T0 = (uint)(c.T0 + 0x8);
                                                    c.T4 = (uint)(c.T4 + 1);
                                                    // Moves all corner cursors back one corner. Skipped
                                                    // corners take this path as well, so the cursors
                                                    // stay in step.
                                                    NextVertex:
                                                    c.T2 = (uint)(c.T2 - 0x4);
                                                    c.A3 = (uint)(c.A3 - 0x8);
                                                    c.S1 = (uint)(c.S1 - 0x1);
                                                    if ((int)c.S1 < 0) {
                                                        break;
                                                    }
                                                    c.T1 = (uint)(c.T1 - 0x2);
                                                }
                                                c.T1 = (uint)(c.T1 - 0x2);
                                            }
                                        }
                                    }
                                }
                                // Next polygon in this cell. After index 0 the walk moves to the
                                // previous list entry.
                                c.S5 = (uint)(c.S5 + -1);
                                if ((int)c.S5 < 0) {
                                    break;
                                }
                                c.V0 = c.T3;
                            }
                            c.V0 = c.T3;
                        }
                    }
                    // V0 holds the list index just processed. Index 0 ends the walk.
                    if (c.V0 == 0) {
                        break;
                    }
                    c.T3 = (uint)(c.T3 - 0x1);
                }
                c.T3 = (uint)(c.T3 - 0x1);
            }
            // Packs the result as (vertex count << 16) | polygon count; 5 vertices and 2 polygons
            // give 0x00050002. Only the low 16 bits of the vertex count survive the shift.
            Finish:
            c.V0 = (uint)(c.T4 << 16);
            c.T8 = mem.ReadU32(c.SP + 0x24);
            // Restores the callee-saved registers from the frame and releases the 0x78 bytes,
            // leaving the packed result in V0.
            c.RA = mem.ReadU32(c.SP + 0x74);
            c.FP = mem.ReadU32(c.SP + 0x70);
            c.S7 = mem.ReadU32(c.SP + 0x6C);
            c.S6 = mem.ReadU32(c.SP + 0x68);
            c.S5 = mem.ReadU32(c.SP + 0x64);
            c.S4 = mem.ReadU32(c.SP + 0x60);
            c.S3 = mem.ReadU32(c.SP + 0x5C);
            c.S2 = mem.ReadU32(c.SP + 0x58);
            c.S1 = mem.ReadU32(c.SP + 0x54);
            c.S0 = mem.ReadU32(c.SP + 0x50);
            c.V0 = (uint)(c.T8 | c.V0);
            c.SP = c.SP + 0x78;
        }
    }
}
