/*
 * Keeps objects sorted into a grid of cells covering the map and updates them by distance from a
 * reference point. That point is three words at 2148466688-5860, with X at +0, Y at +4 and Z at
 * +8. A cell index comes from X and Z as ((Z+32768)>>shift)*width + ((X+32768)>>shift); the grid
 * record reached through [[2148466688-4484]+76] supplies width (byte +8), rows (byte +9) and shift
 * (byte +12). Its halfword table at +16 maps each index to a 24-byte cell, or -1 for none, and its
 * cell array is at +20. Each cell heads a doubly linked list at +16, with prev at +8 and next at
 * +12 in each member; func_80042458 pushes onto such a list and func_80042358 unlinks from it.
 * func_80041E48 instead walks a circular list node by node and sets flags or calls helpers by
 * squared distance, keeping the node being handled in the word at 528482304+164.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled {
    public static partial class MediEvil_game {
        /// <summary>
        /// Continues a list walk whose 48-byte frame is already on the stack, since it pushes none.
        /// On entry S1 holds the next node, while S2 and S5 hold the two distance thresholds used
        /// for every node of the second list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80041E48(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            // Loads the node just handled from the current-node word at 528482304+164.
            c.V1 = 528482304u;
            c.V1 = a.ReadU32(c.V1 + 164u);
            // 4294770688|65535 builds the mask 0xFFFDFFFF, which clears only bit 17 (131072) of
            // that node's +76 flags.
            c.A0 = 4294770688u;
            c.V0 = a.ReadU32(c.V1 + 76u);
            c.A0 = c.A0 | 65535u;
            c.At = 528482304u;
            // Advances the current-node word to S1 before any later call, so callees that read it
            // see the right node.
            a.WriteU32(c.At + 164u, c.S1);
            c.V0 = c.V0 & c.A0;
            a.WriteU32(c.V1 + 76u, c.V0);
            c.V0 = 2148466688u;
            c.V0 = c.V0 - 6164u;
            // Any S1 other than the first list's sentinel hands control to func_80041C4C with A0 =
            // 65536 and returns at once. Only reaching that sentinel continues into the second
            // list here.
            if (c.S1 != c.V0) {
                c.A0 = 65536u;
                func_80041C4C(c, m);
                return;
            }
            c.A0 = 65536u;
            c.V0 = 2148466688u;
            c.V0 = c.V0 - 6012u;
            // The second list is circular with a sentinel head at 2148466688-6012 whose +4 word is
            // the first node. When that word is the head itself, the list is empty and only the
            // epilogue runs.
            c.V1 = a.ReadU32(c.V0 + 4u);
            c.At = 528482304u;
            a.WriteU32(c.At + 164u, c.V1);
            if (c.V1 == c.V0) {
                c.S4 = 65536u;
            } else {
                c.S4 = 65536u;
                c.V0 = 2148466688u;
                // S3 points at the reference triple and S4 holds bit 16, the mask for each node's
                // +72 word.
                c.S3 = c.V0 - 5860u;
                c.V0 = 2148466688u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // Bit 0 of the global word at 2148466688-4580 is moved to bit 16. A node is
                    // examined only when bit 16 of its +72 word equals it, so a node whose bit
                    // differs is passed over on this walk.
                    c.V0 = a.ReadU32(c.V0 - 4580u);
                    c.A2 = 528482304u;
                    c.A2 = a.ReadU32(c.A2 + 164u);
                    c.V0 = c.V0 & 1u;
                    c.V0 = c.V0 << 16;
                    c.V1 = a.ReadU32(c.A2 + 72u);
                    // The next pointer is taken before any call, so the walk goes on from it even
                    // if helpers change this node.
                    c.S1 = a.ReadU32(c.A2 + 4u);
                    c.V1 = c.V1 & c.S4;
                    if (c.V1 == c.V0) {
                        c.V0 = a.ReadU8(c.A2 + 51u);
                        // Nodes with bit 3 of flag byte +51 set skip the distance work and go
                        // straight to the advance step.
                        c.V0 = c.V0 & 8u;
                        if (c.V0 != 0u) {
                            c.V0 = 2148466688u;
                        } else {
                            c.V0 = 2148466688u;
                            c.V1 = a.ReadU32(c.A2 + 36u);
                            c.V0 = a.ReadU32(c.V0 - 5860u);
                            c.V0 = c.V1 - c.V0;
                            // Each square keeps only the low 32 bits through LO and the sum wraps
                            // as uint, so a per-axis separation above about 46340 no longer gives
                            // a true squared distance.
                            long productX = (long)(int)c.V0 * (long)(int)c.V0;
                            c.LO = (uint)productX;
                            c.HI = (uint)(productX >> 32);
                            c.V1 = a.ReadU32(c.A2 + 40u);
                            c.V0 = a.ReadU32(c.S3 + 4u);
                            c.T0 = c.LO;
                            c.V1 = c.V1 - c.V0;
                            long productY = (long)(int)c.V1 * (long)(int)c.V1;
                            c.LO = (uint)productY;
                            c.HI = (uint)(productY >> 32);
                            c.V0 = a.ReadU32(c.S3 + 8u);
                            c.V1 = a.ReadU32(c.A2 + 44u);
                            c.A3 = c.LO;
                            c.V1 = c.V1 - c.V0;
                            long productZ = (long)(int)c.V1 * (long)(int)c.V1;
                            c.LO = (uint)productZ;
                            c.HI = (uint)(productZ >> 32);
                            c.A0 = 2684289024u;
                            c.V0 = a.ReadU32(c.A2 + 8u);
                            c.A0 = c.A0 | 65535u;
                            // The word at +84 of the record the node points to at +8 is subtracted
                            // from the squared distance. For example, offsets (30, 0, 40) give 900
                            // + 0 + 1600 = 2500, and a value of 400 at +84 leaves S0 = 2100.
                            c.A1 = a.ReadU32(c.V0 + 84u);
                            c.V1 = a.ReadU32(c.A2 + 80u);
                            c.V0 = c.T0 + c.A3;
                            // 2684289024|65535 is 0xA000FFFF, which keeps bits 31, 29 and 0-15 of
                            // the +80 flags and clears the rest.
                            c.V1 = c.V1 & c.A0;
                            c.T2 = c.LO;
                            c.V0 = c.V0 + c.T2;
                            c.S0 = c.V0 - c.A1;
                            c.V0 = 131072u;
                            c.V0 = c.V1 & c.V0;
                            if (c.V0 == 0u) {
                                a.WriteU32(c.A2 + 80u, c.V1);
                            } else {
                                a.WriteU32(c.A2 + 80u, c.V1);
                                c.V0 = c.V1 & c.S4;
                                if (c.V0 == 0u) {
                                    c.A0 = c.A2 + 36u;
                                    c.RA = 2147753840u;
                                    func_8005C20C(c, m);
                                    c.V1 = 528482304u;
                                    c.V1 = a.ReadU32(c.V1 + 164u);
                                    a.WriteU32(c.V1 + 68u, c.V0);
                                }
                                c.V1 = 528482304u;
                                c.V1 = a.ReadU32(c.V1 + 164u);
                                c.V0 = a.ReadU32(c.V1 + 68u);
                                if (c.V0 != 0u) {
                                    c.V0 = a.ReadU16(c.V0);
                                    c.V0 = c.V0 & 32768u;
                                    if (c.V0 == 0u) {
                                        c.V0 = a.ReadU8(c.V1 + 51u);
                                        c.S0 = c.S2 + 1u;
                                        c.V0 = c.V0 | 16u;
                                        a.WriteU8(c.V1 + 51u, (byte)c.V0);
                                    }
                                }
                            }
                            // Beyond the S5 threshold (signed compare, so S0 must exceed S5) the
                            // node gets bits 0x60000000 in +80.
                            c.V0 = (uint)((int)c.S5 < (int)c.S0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.A1 = 131072u;
                                c.A1 = c.A1 | 64u;
                                c.A2 = 528482304u;
                                c.A2 = a.ReadU32(c.A2 + 164u);
                                c.A0 = 1610612736u;
                                c.V0 = a.ReadU32(c.A2 + 80u);
                                c.V1 = a.ReadU32(c.A2 + 76u);
                                c.V0 = c.V0 | c.A0;
                                c.V1 = c.V1 & c.A1;
                                a.WriteU32(c.A2 + 80u, c.V0);
                                // func_80042A34 runs with the node and A1 = 4294967293, which is
                                // -3 as a signed value, only when neither bit 17 nor bit 6 of +76
                                // is set.
                                if (c.V1 == 0u) {
                                    c.A0 = c.A2;
                                    c.A1 = 4294967293u;
                                    c.RA = 2147753984u;
                                    func_80042A34(c, m);
                                }
                            } else {
                                c.A1 = 131072u;
                                // Within S5 but beyond S2, the signed byte at +54 decides the
                                // case. A value below -1 skips the node, and -1 or above sets bit
                                // 0x20000000 in +80.
                                c.V0 = (uint)((int)c.S2 < (int)c.S0 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.A0 = 528482304u;
                                    c.A0 = a.ReadU32(c.A0 + 164u);
                                    c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 54u);
                                    c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
                                    if (c.V0 != 0u) {
                                        c.V1 = 536870912u;
                                    } else {
                                        c.V1 = 536870912u;
                                        c.V0 = a.ReadU32(c.A0 + 80u);
                                        c.V0 = c.V0 | c.V1;
                                        a.WriteU32(c.A0 + 80u, c.V0);
                                        c.V0 = c.V0 & 4096u;
                                        // Bit 12 of the just-updated +80 word blocks the helper
                                        // calls.
                                        if (c.V0 != 0u) {
                                            c.V1 = 131072u;
                                        } else {
                                            c.V1 = 131072u;
                                            c.V0 = a.ReadU32(c.A0 + 76u);
                                            c.V0 = c.V0 & c.V1;
                                            // With bit 17 of +76 clear, three helpers run in order
                                            // on the node: func_800429A0 (A0 is still the node),
                                            // func_800428B0 with A1 = 0, then func_80043A98. The
                                            // node is re-read from the current-node word between
                                            // calls.
                                            if (c.V0 == 0u) {
                                                c.RA = 2147754092u;
                                                func_800429A0(c, m);
                                                c.A0 = 528482304u;
                                                c.A0 = a.ReadU32(c.A0 + 164u);
                                                c.A1 = 0u;
                                                c.RA = 2147754108u;
                                                func_800428B0(c, m);
                                                c.A0 = 528482304u;
                                                c.A0 = a.ReadU32(c.A0 + 164u);
                                                c.RA = 2147754124u;
                                                func_80043A98(c, m);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Finishes each node the same way the entry does: clear bit 17 of its +76 word
                    // and store the next node as current. The loop ends when that next node is the
                    // second list's sentinel head.
                    c.V1 = 528482304u;
                    c.V1 = a.ReadU32(c.V1 + 164u);
                    c.A0 = 4294770688u;
                    c.V0 = a.ReadU32(c.V1 + 76u);
                    c.A0 = c.A0 | 65535u;
                    c.At = 528482304u;
                    a.WriteU32(c.At + 164u, c.S1);
                    c.V0 = c.V0 & c.A0;
                    a.WriteU32(c.V1 + 76u, c.V0);
                    c.V0 = 2148466688u;
                    c.V0 = c.V0 - 6012u;
                    if (c.S1 == c.V0) {
                        break;
                    }
                    c.V0 = 2148466688u;
                }
                c.V0 = 2148466688u;
            }
            // Pops the 48-byte frame, restoring RA and S0-S5 from SP+16..SP+40.
            c.RA = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }
        /// <summary>
        /// Wraps the cell scan between two EntityRangePatch hooks. The body and the after-hook run
        /// only when PreHook.Run returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800420E4(CpuContext c, IMemory m) {
            // Run the before-rebuild function
            if(!PreHook.Run(EntityRangePatch.BeforeRebuild, c, m)) {
                return;
            }

            // Rebuild the function
            func_800420E4_Impl(c, m);

            // Run the after-rebuild function
            EntityRangePatch.AfterRebuild(c, m);
        }
        /// <summary>
        /// Builds a list of cells around the reference point and then removes nearby objects from
        /// those cells, using an 88-byte frame that saves RA, FP and S0-S7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800420E4_Impl(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.V0 = 2148466688u;
            c.V0 = a.ReadU32(c.V0 - 5840u);
            c.SP = c.SP - 88u;
            a.WriteU32(c.SP + 84u, c.RA);
            a.WriteU32(c.SP + 80u, c.FP);
            a.WriteU32(c.SP + 76u, c.S7);
            a.WriteU32(c.SP + 72u, c.S6);
            a.WriteU32(c.SP + 68u, c.S5);
            a.WriteU32(c.SP + 64u, c.S4);
            a.WriteU32(c.SP + 60u, c.S3);
            a.WriteU32(c.SP + 56u, c.S2);
            a.WriteU32(c.SP + 52u, c.S1);
            a.WriteU32(c.SP + 48u, c.S0);
            c.A0 = a.ReadU32(c.V0 + 4u);
            c.V0 = 2148466688u;
            c.S7 = a.ReadU32(c.V0 - 4484u);
            c.S1 = 2148466688u;
            c.RA = 2147754284u;
            // func_8009B1AC receives the +4 word of the record at [2148466688-5840]. Its result is
            // passed as A2 to func_8005C14C, along with X, Z, shift and the width stored at SP+16.
            func_8009B1AC(c, m);
            c.S2 = c.S1 - 5860u;
            c.A2 = c.V0;
            c.A0 = a.ReadU32(c.S1 - 5860u);
            c.V1 = a.ReadU32(c.S7 + 76u);
            c.A1 = a.ReadU32(c.S2 + 8u);
            c.S3 = a.ReadU8(c.V1 + 8u);
            c.S0 = a.ReadU8(c.V1 + 12u);
            c.S5 = a.ReadU8(c.V1 + 9u);
            c.A3 = c.S0;
            a.WriteU32(c.SP + 16u, c.S3);
            c.RA = 2147754328u;
            func_8005C14C(c, m);
            c.V1 = a.ReadU32(c.S2 + 8u);
            c.A0 = 32768u;
            c.V1 = c.V1 + c.A0;
            c.V1 = (uint)((int)c.V1 >> ((int)c.S0 & 31));
            long rowProduct = (long)(int)c.V1 * (long)(int)c.S3;
            c.LO = (uint)rowProduct;
            c.HI = (uint)(rowProduct >> 32);
            c.S4 = 0u;
            c.V1 = a.ReadU32(c.S1 - 5860u);
            // The return value of func_8005C14C counts the signed halfword offsets read from the
            // table at 2148466688-4224. They are walked from the last entry back to entry 0, and a
            // count of zero or less skips the scan.
            c.S1 = c.V0 - 1u;
            c.V1 = c.V1 + c.A0;
            // T1 is the reference point's own cell index. For example, with shift 12 and width 16,
            // X = 1000 gives column 33768>>12 = 8, Z = -2000 gives row 30768>>12 = 7, and T1 =
            // 7*16+8 = 120.
            c.V1 = (uint)((int)c.V1 >> ((int)c.S0 & 31));
            c.T3 = c.LO;
            if ((int)c.S1 < 0) {
                c.T1 = c.T3 + c.V1;
            } else {
                c.T1 = c.T3 + c.V1;
                c.A3 = c.S3;
                c.T0 = c.S5;
                c.T2 = uint.MaxValue;
                c.V0 = 2148466688u;
                c.V0 = c.V0 - 4224u;
                c.V1 = c.S1 << 1;
                c.A2 = c.V1 + c.V0;
                c.A1 = c.SP + 24u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = (uint)(short)a.ReadU16(c.A2);
                    c.A0 = c.T1 + c.V0;
                    // A negative candidate index is dropped. Otherwise dividing by width gives row
                    // in LO and column in HI, so 120-17 = 103 becomes row 6, column 7.
                    if ((int)c.A0 >= 0) {
                        if (c.A3 != 0u) {
                            if (c.A0 == 2147483648u && c.A3 == uint.MaxValue) {
                                c.LO = 2147483648u;
                                c.HI = 0u;
                            } else {
                                c.LO = (uint)((int)c.A0 / (int)c.A3);
                                c.HI = (uint)((int)c.A0 % (int)c.A3);
                            }
                        }
                        c.V1 = c.LO;
                        c.V0 = c.HI;
                        c.V0 = (uint)((int)c.V0 < (int)c.A3 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
                        } else {
                            // A candidate is kept only if its row is below the row count at byte
                            // +9.
                            c.V0 = (uint)((int)c.V1 < (int)c.T0 ? 1 : 0);
                            if (c.V0 != 0u) {
                                c.V0 = a.ReadU32(c.S7 + 76u);
                                c.V1 = a.ReadU32(c.V0 + 16u);
                                c.V0 = c.A0 << 1;
                                c.V0 = c.V0 + c.V1;
                                c.V1 = (uint)(short)a.ReadU16(c.V0);
                                c.V0 = a.ReadU16(c.V0);
                                // Table entries of -1 mean no cell. Other cell numbers are
                                // appended to the array at SP+24, which has room for twelve
                                // halfwords before the saved S0 at SP+48, and S4 counts them.
                                if (c.V1 != c.T2) {
                                    a.WriteU16(c.A1, (ushort)c.V0);
                                    c.A1 = c.A1 + 2u;
                                    c.S4 = c.S4 + 1u;
                                }
                            }
                        }
                    }
                    c.S1 = c.S1 - 1u;
                    if ((int)c.S1 < 0) {
                        break;
                    }
                    c.A2 = c.A2 - 2u;
                }
                c.A2 = c.A2 - 2u;
            }
            // Second pass: for each collected cell number, the cell record is [grid+20] + n*24,
            // found as n*3<<3. Its +16 word heads the object list walked through +12.
            if ((int)c.S4 <= 0) {
                c.S1 = 0u;
            } else {
                c.S1 = 0u;
                c.FP = 2148466688u;
                c.S6 = c.FP - 5860u;
                c.V0 = c.S1 << 1;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.V0 = c.SP + c.V0;
                    c.V1 = (uint)(short)a.ReadU16(c.V0 + 24u);
                    c.A0 = a.ReadU32(c.S7 + 76u);
                    c.V0 = c.V1 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU32(c.A0 + 20u);
                    c.V0 = c.V0 << 3;
                    c.S2 = c.V1 + c.V0;
                    c.S0 = a.ReadU32(c.S2 + 16u);
                    if (c.S0 == 0u) {
                        c.V0 = 2148335616u;
                    } else {
                        c.V0 = 2148335616u;
                        c.S5 = c.V0 + 30408u;
                        c.V0 = 2148466688u;
                        c.S3 = c.V0 - 5844u;
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = a.ReadU32(c.S0 + 40u);
                            c.V0 = c.V0 & 1u;
                            // Objects with bit 0 of +40 set are left in place.
                            if (c.V0 == 0u) {
                                // Object positions are signed halfwords at +28/+30/+32, measured
                                // against the same reference triple as above.
                                c.V1 = (uint)(short)a.ReadU16(c.S0 + 28u);
                                c.V0 = a.ReadU32(c.FP - 5860u);
                                c.V0 = c.V1 - c.V0;
                                long productX = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)productX;
                                c.HI = (uint)(productX >> 32);
                                c.V0 = (uint)(short)a.ReadU16(c.S0 + 30u);
                                c.V1 = a.ReadU32(c.S6 + 4u);
                                c.A1 = c.LO;
                                c.V0 = c.V0 - c.V1;
                                long productY = (long)(int)c.V0 * (long)(int)c.V0;
                                c.LO = (uint)productY;
                                c.HI = (uint)(productY >> 32);
                                c.V1 = (uint)(short)a.ReadU16(c.S0 + 32u);
                                c.V0 = a.ReadU32(c.S6 + 8u);
                                c.A0 = c.LO;
                                c.V1 = c.V1 - c.V0;
                                long productZ = (long)(int)c.V1 * (long)(int)c.V1;
                                c.LO = (uint)productZ;
                                c.HI = (uint)(productZ >> 32);
                                // The halfword at +4 selects an 8-byte entry at 2148335616+30408.
                                // The word there points to a record whose +84 value is subtracted,
                                // as in func_80041E48.
                                c.V0 = a.ReadU16(c.S0 + 4u);
                                c.V0 = c.V0 << 3;
                                c.V0 = c.V0 + c.S5;
                                c.V0 = a.ReadU32(c.V0);
                                c.V1 = c.A1 + c.A0;
                                c.A0 = a.ReadU32(c.S3 + 4u);
                                c.V0 = a.ReadU32(c.V0 + 84u);
                                c.A0 = a.ReadU32(c.A0);
                                c.T0 = c.LO;
                                c.V1 = c.V1 + c.T0;
                                c.V1 = c.V1 - c.V0;
                                // The threshold is read through two pointers from 2148466688-5844.
                                // A result below it (signed) unlinks the object from this cell.
                                c.V1 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                                if (c.V1 == 0u) {
                                    c.A0 = c.S0;
                                } else {
                                    c.A0 = c.S0;
                                    c.A1 = c.S2;
                                    c.RA = 2147754760u;
                                    func_80042358(c, m);
                                }
                            }
                            // func_80042358's own code rewrites only the neighbours and the cell
                            // head, leaving the removed object's +12 link in place, so the walk
                            // continues from it.
                            c.S0 = a.ReadU32(c.S0 + 12u);
                        } while (c.S0 != 0u);
                    }
                    c.S1 = c.S1 + 1u;
                    c.V0 = (uint)((int)c.S1 < (int)c.S4 ? 1 : 0);
                    if (c.V0 == 0u) {
                        break;
                    }
                    c.V0 = c.S1 << 1;
                }
                c.V0 = c.S1 << 1;
            }
            // Restores every saved register and releases the 88-byte frame.
            c.RA = a.ReadU32(c.SP + 84u);
            c.FP = a.ReadU32(c.SP + 80u);
            c.S7 = a.ReadU32(c.SP + 76u);
            c.S6 = a.ReadU32(c.SP + 72u);
            c.S5 = a.ReadU32(c.SP + 68u);
            c.S4 = a.ReadU32(c.SP + 64u);
            c.S3 = a.ReadU32(c.SP + 60u);
            c.S2 = a.ReadU32(c.SP + 56u);
            c.S1 = a.ReadU32(c.SP + 52u);
            c.S0 = a.ReadU32(c.SP + 48u);
            c.SP = c.SP + 88u;
        }
        /// <summary>
        /// Unlinks object A0 from cell A1's list and then calls func_80042F2C with the object and
        /// A1 = 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042358(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.SP = c.SP - 24u;
            a.WriteU32(c.SP + 16u, c.RA);
            if (c.A1 != 0u) {
                c.A3 = c.A0;
            } else {
                c.A3 = c.A0;
                // With A1 = 0, the cell is found from the object's own halfword X (+28) and Z
                // (+32) using the grid formula. There is no -1 check on the table entry here.
                c.V0 = 2148466688u;
                c.A2 = 32768u;
                c.V1 = a.ReadU32(c.V0 - 4484u);
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 32u);
                c.A0 = a.ReadU32(c.V1 + 76u);
                c.V0 = c.V0 + c.A2;
                c.A1 = a.ReadU8(c.A0 + 12u);
                c.V1 = a.ReadU8(c.A0 + 8u);
                c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
                long rowProduct = (long)(int)c.V0 * (long)(int)c.V1;
                c.LO = (uint)rowProduct;
                c.HI = (uint)(rowProduct >> 32);
                c.V0 = (uint)(short)a.ReadU16(c.A3 + 28u);
                c.V1 = a.ReadU32(c.A0 + 16u);
                c.V0 = c.V0 + c.A2;
                c.V0 = (uint)((int)c.V0 >> ((int)c.A1 & 31));
                c.T0 = c.LO;
                c.V0 = c.T0 + c.V0;
                c.V0 = c.V0 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = (uint)(short)a.ReadU16(c.V0);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.A0 + 20u);
                c.V0 = c.V0 << 3;
                c.A1 = c.V1 + c.V0;
            }
            c.V0 = a.ReadU32(c.A3 + 8u);
            // An object with neither prev nor next is taken to be the only member, so the cell
            // head at +16 is cleared.
            bool isHead = c.V0 == 0u;
            c.V0 = a.ReadU32(c.A3 + 12u);
            if (isHead && c.V0 == 0u) {
                a.WriteU32(c.A1 + 16u, 0u);
            } else {
                // The next object inherits this one's prev.
                if (c.V0 != 0u) {
                    c.V1 = a.ReadU32(c.A3 + 12u);
                    c.V0 = a.ReadU32(c.A3 + 8u);
                    a.WriteU32(c.V1 + 8u, c.V0);
                }
                c.V1 = a.ReadU32(c.A3 + 8u);
                // With a prev, that object's next skips over this one. Without one, this object
                // was the head, so the head moves to its next.
                if (c.V1 != 0u) {
                    c.V0 = a.ReadU32(c.A3 + 12u);
                    a.WriteU32(c.V1 + 12u, c.V0);
                } else {
                    c.V0 = a.ReadU32(c.A3 + 12u);
                    a.WriteU32(c.A1 + 16u, c.V0);
                }
            }
            c.A0 = c.A3;
            c.A1 = 0u;
            c.RA = 2147755080u;
            func_80042F2C(c, m);
            c.RA = a.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
        /// <summary>
        /// Pushes object A0 onto the front of the list of the cell under its X (+28) and Z (+32).
        /// It returns V0 = 1 when the object was linked and V0 = 0 when the table gives -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80042458(CpuContext c, IMemory m) {
            PSMemory a = (PSMemory)m;

            c.A3 = c.A0;
            c.V0 = 2148466688u;
            c.A1 = 32768u;
            c.V1 = a.ReadU32(c.V0 - 4484u);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 32u);
            c.A2 = a.ReadU32(c.V1 + 76u);
            c.V0 = c.V0 + c.A1;
            c.A0 = a.ReadU8(c.A2 + 12u);
            c.V1 = a.ReadU8(c.A2 + 8u);
            c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
            long rowProduct = (long)(int)c.V0 * (long)(int)c.V1;
            c.LO = (uint)rowProduct;
            c.HI = (uint)(rowProduct >> 32);
            c.V0 = (uint)(short)a.ReadU16(c.A3 + 28u);
            c.V0 = c.V0 + c.A1;
            c.V0 = (uint)((int)c.V0 >> ((int)c.A0 & 31));
            c.A0 = a.ReadU32(c.A2 + 16u);
            c.V0 = c.V0 << 1;
            c.V0 = c.V0 + c.A0;
            c.T0 = c.LO;
            c.V1 = c.T0 << 1;
            c.V1 = c.V1 + c.V0;
            // The cell-table halfword is sign-extended, so an entry of 0xFFFF compares equal to
            // uint.MaxValue and takes the no-cell path.
            c.V1 = (uint)(short)a.ReadU16(c.V1);
            c.V0 = uint.MaxValue;
            if (c.V1 == c.V0) {
                c.V0 = c.V1 << 1;
            } else {
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V1 = a.ReadU32(c.A2 + 20u);
                c.V0 = c.V0 << 3;
                c.V1 = c.V1 + c.V0;
                // A non-empty list's old head gets this object as its prev.
                c.A0 = a.ReadU32(c.V1 + 16u);
                if (c.A0 == 0u) {
                    c.V0 = 1u;
                } else {
                    c.V0 = 1u;
                    a.WriteU32(c.A0 + 8u, c.A3);
                }
                // The object's next becomes the old head (possibly 0), its prev is cleared, and it
                // becomes the new head at +16.
                a.WriteU32(c.A3 + 12u, c.A0);
                a.WriteU32(c.A3 + 8u, 0u);
                a.WriteU32(c.V1 + 16u, c.A3);
                return;
            }
            // No cell at this position, so nothing is linked and 0 is returned.
            c.V0 = 0u;
        }
    }
}
