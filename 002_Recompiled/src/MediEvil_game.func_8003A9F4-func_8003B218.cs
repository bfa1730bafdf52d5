/*
 * Finds contacts between one object and the other nodes of a linked object list, and derives
 * points and angles from object geometry, all through the shared CpuContext registers and
 * PSMemory. func_8003A9F4 walks the list and keeps the nodes that pass a squared-distance test.
 * For each flagged part of such a node it calls func_8003ABD8, which transforms the part's eight
 * points with the Gte and tests six rows of point indices through func_8005D35C. On a hit,
 * func_8003ABD8 fills one 20-byte record and advances a slot cursor kept at GP+1324, which
 * func_8003A9F4 resets before the walk. func_8003AEE0 builds a point inside one part's spans and
 * turns it into a world vector. func_8003B088 turns the difference of two positions into 16-bit
 * angle-like values through a lookup table, and func_8003B218 folds the gap between one such value
 * and a given one into 0..2048.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    /// <summary>
    /// Takes the tested object in A0 and a starting record count in A1, and returns in V0 the final
    /// count masked to 16 bits. The count also picks each record slot: a call with A1 = 3 writes
    /// its first new record at (2148466688-7124)+60. S0–S6 and RA are saved in the 48-byte frame
    /// and restored before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003A9F4(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 36u, c.S5);
        // S5 keeps the tested object and S3 the running record count for the whole walk, since
        // A0/A1 are reused as call arguments.
        c.S5 = c.A0;
        a.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A1;
        a.WriteU32(c.SP + 32u, c.S4);
        // V1 is the list head; links sit at +4, so the walk starts at the head's +4 word and ends
        // when a +4 link comes back to this address.
        c.V1 = 2148466688u;
        c.V1 = c.V1 - 6012u;
        c.V0 = 2148466688u;
        a.WriteU32(c.SP + 44u, c.RA);
        a.WriteU32(c.SP + 40u, c.S6);
        a.WriteU32(c.SP + 24u, c.S2);
        a.WriteU32(c.SP + 20u, c.S1);
        a.WriteU32(c.SP + 16u, c.S0);
        c.S0 = a.ReadU32(c.V1 + 4u);
        // Resets the shared slot cursor at GP+1324; func_8003ABD8 passes the current slot on and
        // advances it by 8 per hit, so it must start fresh before any record is filled.
        c.V0 = c.V0 - 6420u;
        a.WriteU32(c.GP + 1324u, c.V0);
        // A head that links to itself means an empty list: the walk is skipped and A1 is returned
        // unchanged.
        if (c.S0 == c.V1) {
            c.S4 = 0u;
        } else {
            // S4 is set while the current node was reached through a +60 link rather than the +4
            // chain; it steers the step at the bottom of the loop.
            c.S4 = 0u;
            c.V0 = 2148466688u;
            // S6 is the base of the 20-byte record slots, indexed by the count.
            c.S6 = c.V0 - 7124u;
            while (true) {
                Interrupts.Poll(c,m);
                // The tested object is never tested against itself, but its links are still
                // followed.
                if (c.S0 != c.S5) {
                    // A node with bit 4 (value 16) of its +80 word set is not tested.
                    c.V0 = a.ReadU32(c.S0 + 80u);
                    c.V0 = c.V0 & 16u;
                    if (c.V0 == 0u) {
                        // Squared distance between the positions at +36/+40/+44. Each product
                        // keeps only its low 32 bits in LO, as a MIPS mult does, and the three are
                        // summed with wrapping.
                        c.V0 = a.ReadU32(c.S5 + 36u);
                        c.V1 = a.ReadU32(c.S0 + 36u);
                        c.V0 = c.V0 - c.V1;
                        long squareX = (long) unchecked((int) c.V0) * unchecked((int) c.V0);
                        c.LO = unchecked((uint) squareX);
                        c.HI = unchecked((uint) (squareX >> 32));
                        c.V0 = a.ReadU32(c.S5 + 40u);
                        c.V1 = a.ReadU32(c.S0 + 40u);
                        c.A1 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long squareY = (long) unchecked((int) c.V0) * unchecked((int) c.V0);
                        c.LO = unchecked((uint) squareY);
                        c.HI = unchecked((uint) (squareY >> 32));
                        c.V1 = a.ReadU32(c.S0 + 44u);
                        c.V0 = a.ReadU32(c.S5 + 44u);
                        c.A0 = c.LO;
                        c.V0 = c.V0 - c.V1;
                        long squareZ = (long) unchecked((int) c.V0) * unchecked((int) c.V0);
                        c.LO = unchecked((uint) squareZ);
                        c.HI = unchecked((uint) (squareZ >> 32));
                        c.V0 = c.A1 + c.A0;
                        c.V1 = c.LO;
                        c.V0 = c.V0 + c.V1;
                        // Both objects' +8 pointers lead to a word at +84 that is subtracted. For
                        // example, offsets (3,4,0) give 25; values 10 and 20 give 25−30 = −5 ≤ 0,
                        // so the node's parts are tested.
                        c.V1 = a.ReadU32(c.S5 + 8u);
                        c.A0 = a.ReadU32(c.S0 + 8u);
                        c.V1 = a.ReadU32(c.V1 + 84u);
                        c.A0 = a.ReadU32(c.A0 + 84u);
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 - c.A0;
                        if ((int) c.V0 <= 0) {
                            // The node's +124 pointer leads to a header: its u16 at +48 counts
                            // parts and its word at +4 points at the part array, with parts 96
                            // bytes apart.
                            c.V0 = a.ReadU32(c.S0 + 124u);
                            c.V1 = a.ReadU16(c.V0 + 48u);
                            c.S2 = a.ReadU32(c.V0 + 4u);
                            // A zero part count skips the part loop.
                            if (c.V1 == 0u) {
                                c.S1 = 0u;
                            } else {
                                c.S1 = 0u;
                                while (true) {
                                    Interrupts.Poll(c,m);
                                    // A part is tested only when bit 0 of its u16 at +78 is clear
                                    // and bit 5 (value 32) is set; every other combination just
                                    // advances to the next part.
                                    c.V1 = a.ReadU16(c.S2 + 78u);
                                    c.V0 = c.V1 & 1u;
                                    if (c.V0 != 0u) {
                                        c.V0 = c.V1 & 32u;
                                    } else {
                                        c.V0 = c.V1 & 32u;
                                        if (c.V0 == 0u) {
                                            c.V0 = c.S3 & 65535u;
                                        } else {
                                            c.V0 = c.S3 & 65535u;
                                            // (v<<2 + v)<<2 is 20·v, the byte offset of the record
                                            // slot; a count of 3 gives 60.
                                            c.A3 = (uint) ((int) c.V0 << 2);
                                            c.A3 = c.A3 + c.V0;
                                            c.A3 = (uint) ((int) c.A3 << 2);
                                            // Arguments: tested object, current node, part index
                                            // and record slot.
                                            c.A0 = c.S5;
                                            c.A1 = c.S0;
                                            c.A2 = c.S1;
                                            c.A3 = c.A3 + c.S6;
                                            c.RA = 2147724072u;
                                            func_8003ABD8(c,m);
                                            // Only a result of 1 consumes the slot. Any other
                                            // result keeps the count, so the next hit reuses the
                                            // same slot.
                                            c.V1 = 1u;
                                            if (c.V0 == c.V1) {
                                                c.S3 = c.S3 + c.V1;
                                            }
                                        }
                                    }
                                    // The part count is read again from the node on every pass
                                    // instead of being kept in a register.
                                    c.V0 = a.ReadU32(c.S0 + 124u);
                                    c.S1 = c.S1 + 1u;
                                    c.V0 = a.ReadU16(c.V0 + 48u);
                                    c.V0 = (c.S1 < c.V0 ? 1u : 0u);
                                    if (c.V0 == 0u) {
                                        break;
                                    }
                                    c.S2 = c.S2 + 96u;
                                }
                                c.S2 = c.S2 + 96u;
                            }
                        }
                    }
                }
                // If the node's +60 word is non-zero and S4 is clear, the walk steps into that
                // node and sets S4. If it is non-zero and S4 is set, the walk moves to the +4
                // successor; when that successor is null, it moves to the +60 node and clears S4.
                c.V0 = a.ReadU32(c.S0 + 60u);
                if (c.V0 != 0u) {
                    if (c.S4 == 0u) {
                        c.S0 = c.V0;
                        c.S4 = 1u;
                    } else {
                        c.S0 = a.ReadU32(c.S0 + 4u);
                        if (c.S0 == 0u) {
                            c.S0 = c.V0;
                            c.S4 = 0u;
                        }
                    }
                }
                // With S4 set, the loop tests S0 as it stands. Otherwise it follows the +4 link
                // and stops once that link equals the head address.
                c.V0 = 1u;
                if (c.S4 == c.V0) {
                    c.V0 = 2148466688u;
                } else {
                    c.V0 = 2148466688u;
                    c.S0 = a.ReadU32(c.S0 + 4u);
                    c.V0 = c.V0 - 6012u;
                    if (c.S0 == c.V0) {
                        break;
                    }
                }
            }
        }
        // The count is returned masked to 16 bits, even though S3 itself was never masked while
        // counting.
        c.V0 = c.S3 & 65535u;
        c.RA = a.ReadU32(c.SP + 44u);
        c.S6 = a.ReadU32(c.SP + 40u);
        c.S5 = a.ReadU32(c.SP + 36u);
        c.S4 = a.ReadU32(c.SP + 32u);
        c.S3 = a.ReadU32(c.SP + 28u);
        c.S2 = a.ReadU32(c.SP + 24u);
        c.S1 = a.ReadU32(c.SP + 20u);
        c.S0 = a.ReadU32(c.SP + 16u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Takes the other object in A1, a part index in A2 and a record slot in A3. Returns 1 in V0
    /// when one of six index rows hits, after filling the slot; otherwise it returns 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003ABD8(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 88u;
        a.WriteU32(c.SP + 80u, c.FP);
        // FP keeps the part index and S4 the record slot across every call below.
        c.FP = c.A2;
        a.WriteU32(c.SP + 64u, c.S4);
        c.S4 = c.A3;
        // The other object is stored at SP+92, in the caller's frame above this 88-byte one. It is
        // read back after func_8003B27C and again when the record is filled.
        a.WriteU32(c.SP + 92u, c.A1);
        // func_8003B27C(object, part index & 0xFFFF, 1) returns in V0 a pointer to eight words.
        c.A0 = c.A1;
        c.A1 = c.FP & 65535u;
        c.A2 = 1u;
        a.WriteU32(c.SP + 84u, c.RA);
        a.WriteU32(c.SP + 76u, c.S7);
        a.WriteU32(c.SP + 72u, c.S6);
        a.WriteU32(c.SP + 68u, c.S5);
        a.WriteU32(c.SP + 60u, c.S3);
        a.WriteU32(c.SP + 56u, c.S2);
        a.WriteU32(c.SP + 52u, c.S1);
        a.WriteU32(c.SP + 48u, c.S0);
        c.RA = 2147724320u;
        func_8003B27C(c,m);
        c.T2 = a.ReadU32(c.SP + 92u);
        // Part address = array + index·96: (FP<<1)+FP is 3·FP, and <<5 multiplies by 32, so part 2
        // starts 192 bytes in.
        c.V1 = (uint) ((int) c.FP << 1);
        c.A0 = a.ReadU32(c.T2 + 124u);
        c.V1 = c.V1 + c.FP;
        c.A0 = a.ReadU32(c.A0 + 4u);
        c.V1 = (uint) ((int) c.V1 << 5);
        c.A0 = c.A0 + c.V1;
        // The first five words go to Gte control registers 0–4 and the last three to registers
        // 5–7. func_8003AEE0 adds the same +20/+24/+28 words as a translation.
        c.T4 = a.ReadU32(c.V0);
        c.T5 = a.ReadU32(c.V0 + 4u);
        Gte.WriteControl(0, c.T4, 2147724356u);
        Gte.WriteControl(1, c.T5, 2147724360u);
        c.T4 = a.ReadU32(c.V0 + 8u);
        c.T5 = a.ReadU32(c.V0 + 12u);
        c.T6 = a.ReadU32(c.V0 + 16u);
        Gte.WriteControl(2, c.T4, 2147724376u);
        Gte.WriteControl(3, c.T5, 2147724380u);
        Gte.WriteControl(4, c.T6, 2147724384u);
        c.T3 = a.ReadU32(c.V0 + 20u);
        c.T7 = a.ReadU32(c.V0 + 24u);
        c.T2 = a.ReadU32(c.V0 + 28u);
        Gte.WriteControl(5, c.T3, 2147724400u);
        Gte.WriteControl(6, c.T7, 2147724404u);
        Gte.WriteControl(7, c.T2, 2147724408u);
        // A3 counts eight points. V1, A1 and A2 point at the x, y and z halfwords of 8-byte
        // entries in the table at 2148466688-6548. T0 is the three-word scratch at -6484, which
        // begins 64 bytes (8 entries × 8) after the table.
        c.A3 = 0u;
        c.T1 = 2148466688u;
        c.T0 = c.T1 - 6484u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6548u;
        c.A2 = c.V0 + 4u;
        c.A1 = c.V0 + 2u;
        c.V1 = c.V0;
        while (true) {
            Interrupts.Poll(c,m);
            // Each input point takes 8 bytes of the part: one word for Gte data register 0 and one
            // for register 1.
            uint vectorXY = a.ReadU32(c.A0);
            Gte.Write(0, vectorXY);
            uint vectorZ = a.ReadU32(c.A0 + 4u);
            Gte.Write(1, vectorZ);
            // After MvmvaOp the results are taken from data registers 9–11 into the scratch words.
            Gte.MvmvaOp(12, false, 0, 0, 0);
            c.T3 = 2148466688u;
            c.T3 = c.T3 - 6484u;
            uint resultX = Gte.Read(9);
            a.WriteU32(c.T3, resultX);
            uint resultY = Gte.Read(10);
            a.WriteU32(c.T3 + 4u, resultY);
            uint resultZ = Gte.Read(11);
            a.WriteU32(c.T3 + 8u, resultZ);
            c.A0 = c.A0 + 8u;
            // The low halfword of each scratch word (offsets 0, 4, 8, little-endian) becomes the
            // entry's x, y and z; bytes 6–7 of each entry are not written.
            c.V0 = a.ReadU16(c.T1 - 6484u);
            c.A3 = c.A3 + 1u;
            a.WriteU16(c.V1, ((ushort)(c.V0)));
            c.V0 = a.ReadU16(c.T0 + 4u);
            c.V1 = c.V1 + 8u;
            a.WriteU16(c.A1, ((ushort)(c.V0)));
            c.V0 = a.ReadU16(c.T0 + 8u);
            c.A1 = c.A1 + 8u;
            a.WriteU16(c.A2, ((ushort)(c.V0)));
            // The loop ends after the eighth point.
            c.V0 = (unchecked((int) c.A3 < 8) ? 1u : 0u);
            if (c.V0 == 0u) {
                break;
            }
            c.A2 = c.A2 + 8u;
        }
        c.A2 = c.A2 + 8u;
        // S1 walks a fixed table of 16-byte rows, and S0 = S1+8 reads the later words of the same
        // row. S2 counts rows up to six, and S3 is the transformed point table.
        c.S2 = 0u;
        c.V0 = 2148335616u;
        c.S1 = c.V0 + 20424u;
        c.V0 = 2148466688u;
        c.V0 = c.V0 - 6548u;
        c.S3 = c.V0;
        c.S6 = 2148466688u;
        c.S5 = c.S6 - 6468u;
        c.V0 = 1u;
        // The halfword 1 at SP+26 lies beside the four halfwords copied to SP+16..22 on each pass.
        a.WriteU16(c.SP + 26u, ((ushort)(c.V0)));
        c.V0 = 2148466688u;
        // The u16 values at +36, +40 and +44 of a structure reached through a fixed pointer go to
        // GP+1316..1320. GP+1448 is pointed at the point table for the row loop; its old value is
        // kept at SP+40 and written back at exit.
        c.A0 = 528482304u;
        c.A0 = a.ReadU32(c.A0 + 164u);
        c.T7 = a.ReadU32(c.GP + 1448u);
        c.V1 = a.ReadU16(c.A0 + 36u);
        c.V0 = 2148466688u;
        a.WriteU16(c.GP + 1316u, ((ushort)(c.V1)));
        c.V1 = a.ReadU16(c.A0 + 40u);
        c.S7 = c.V0 - 6436u;
        a.WriteU32(c.SP + 40u, c.T7);
        a.WriteU16(c.GP + 1318u, ((ushort)(c.V1)));
        c.V0 = a.ReadU16(c.A0 + 44u);
        c.S0 = c.S1 + 8u;
        a.WriteU32(c.GP + 1448u, c.S3);
        a.WriteU16(c.GP + 1320u, ((ushort)(c.V0)));
        bool matched = false;
        while (true) {
            Interrupts.Poll(c,m);
            // The low halfwords of row words 0–3 (offsets 0, 4, 8, 12) are copied to SP+16..22.
            // SP+16 and 2148466688-9480 are then passed to func_8005D35C.
            c.V0 = a.ReadU16(c.S1);
            a.WriteU16(c.SP + 16u, ((ushort)(c.V0)));
            c.V0 = a.ReadU16(c.S0 - 4u);
            a.WriteU16(c.SP + 18u, ((ushort)(c.V0)));
            c.V0 = a.ReadU16(c.S0);
            c.A0 = c.SP + 16u;
            a.WriteU16(c.SP + 20u, ((ushort)(c.V0)));
            c.V0 = a.ReadU16(c.S0 + 4u);
            c.A1 = 2148466688u;
            c.A1 = c.A1 - 9480u;
            a.WriteU16(c.SP + 22u, ((ushort)(c.V0)));
            c.RA = 2147724692u;
            func_8005D35C(c,m);
            c.V1 = 1u;
            // Only a result of exactly 1 is a hit. The first hit row fills the record and ends the
            // loop, so each call fills at most one record.
            if (c.V0 == c.V1) {
                c.A0 = 2148466688u;
                c.A0 = c.A0 - 9480u;
                c.RA = 2147724720u;
                // func_8005D624's result goes to record +16 as a halfword, and a fixed address
                // goes to record +0.
                func_8005D624(c,m);
                c.T2 = 2148335616u;
                c.T2 = c.T2 + 20404u;
                c.A1 = 2148466688u;
                a.WriteU16(c.S4 + 16u, ((ushort)(c.V0)));
                a.WriteU32(c.S4, c.T2);
                // Row words 0, 1 and 2 are point indices; shifting left by 3 and adding S3 gives
                // the 8-byte entry.
                c.A2 = a.ReadU32(c.S1);
                c.A0 = a.ReadU32(c.S0 - 4u);
                c.A2 = (uint) ((int) c.A2 << 3);
                c.A2 = c.A2 + c.S3;
                c.A0 = (uint) ((int) c.A0 << 3);
                c.A0 = c.A0 + c.S3;
                // First vector = point[row word 1] − point[row word 0], with components
                // sign-extended from 16 bits and stored as words at -6468. For example, x = −6
                // minus x = 10 gives −16.
                c.V0 = unchecked((uint)(short)a.ReadU16(c.A0));
                c.V1 = unchecked((uint)(short)a.ReadU16(c.A2));
                c.A3 = a.ReadU32(c.S0);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.S6 - 6468u, c.V0);
                c.V0 = unchecked((uint)(short)a.ReadU16(c.A0 + 2u));
                c.V1 = unchecked((uint)(short)a.ReadU16(c.A2 + 2u));
                c.A3 = (uint) ((int) c.A3 << 3);
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.S5 + 4u, c.V0);
                c.V0 = unchecked((uint)(short)a.ReadU16(c.A0 + 4u));
                c.V1 = unchecked((uint)(short)a.ReadU16(c.A2 + 4u));
                c.A3 = c.A3 + c.S3;
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.S5 + 8u, c.V0);
                // Second vector = point[row word 2] − point[row word 0], stored at -6452.
                c.V0 = unchecked((uint)(short)a.ReadU16(c.A3));
                c.V1 = unchecked((uint)(short)a.ReadU16(c.A2));
                c.A0 = 2148466688u;
                c.A0 = c.A0 - 6452u;
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A1 - 6452u, c.V0);
                c.V0 = unchecked((uint)(short)a.ReadU16(c.A3 + 2u));
                c.V1 = unchecked((uint)(short)a.ReadU16(c.A2 + 2u));
                c.A1 = c.S5;
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 + 4u, c.V0);
                c.V0 = unchecked((uint)(short)a.ReadU16(c.A3 + 4u));
                c.V1 = unchecked((uint)(short)a.ReadU16(c.A2 + 4u));
                c.A2 = c.S7;
                c.V0 = c.V0 - c.V1;
                a.WriteU32(c.A0 + 8u, c.V0);
                // func_800A88F0 receives the -6452 and -6468 vectors and the -6436 area;
                // func_8005BFD8 then gets that area and the current slot from GP+1324.
                c.RA = 2147724892u;
                func_800A88F0(c,m);
                c.A1 = a.ReadU32(c.GP + 1324u);
                c.A0 = c.S7;
                c.RA = 2147724904u;
                func_8005BFD8(c,m);
                // The record ends up as: +0 fixed address, +4 slot, +8 other object, +12 part
                // index, +16 halfword result, +18 zero. That is 20 bytes, matching func_8003A9F4's
                // stride, and the cursor then moves 8 bytes on.
                c.T3 = a.ReadU32(c.SP + 92u);
                c.V0 = a.ReadU32(c.GP + 1324u);
                a.WriteU32(c.S4 + 8u, c.T3);
                a.WriteU32(c.S4 + 4u, c.V0);
                c.V0 = c.V0 + 8u;
                a.WriteU32(c.S4 + 12u, c.FP);
                a.WriteU16(c.S4 + 18u, ((ushort)(0u)));
                a.WriteU32(c.GP + 1324u, c.V0);
                // S2 is below 6 here, so V0 becomes 1.
                c.V0 = (unchecked((int) c.S2 < 6) ? 1u : 0u);
                matched = true;
                break;
            }
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 + 16u;
            // After the sixth row without a hit, the loop ends with V0 = 0, which survives the
            // register restores.
            c.V0 = (unchecked((int) c.S2 < 6) ? 1u : 0u);
            if (c.V0 == 0u) {
                break;
            }
            c.S1 = c.S1 + 16u;
        }
        if (!matched) {
            c.S1 = c.S1 + 16u;
            c.V0 = (unchecked((int) c.S2 < 6) ? 1u : 0u);
        }
        c.T7 = a.ReadU32(c.SP + 40u);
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
        // Puts back the GP+1448 value that was saved before the row loop.
        a.WriteU32(c.GP + 1448u, c.T7);
        c.SP = c.SP + 88u;
        return;
    }

    /// <summary>
    /// Takes an object in A0, a part index in A1 and a pointer to three output words in A2. It
    /// fills the output with a point derived from the part's spans, passed through func_800A4880,
    /// and then offset by the matrix words +20/+24/+28.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003AEE0(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 36u, c.S1);
        c.S1 = c.A0;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A1;
        a.WriteU32(c.SP + 40u, c.S2);
        c.S2 = c.A2;
        c.A1 = c.S0 & 65535u;
        a.WriteU32(c.SP + 44u, c.RA);
        c.A2 = 1u;
        c.RA = 2147725068u;
        // Same func_8003B27C call as in func_8003ABD8. The object's +124 field is read before S1
        // is overwritten with the returned pointer.
        func_8003B27C(c,m);
        c.V1 = (uint) ((int) c.S0 << 1);
        c.A0 = a.ReadU32(c.S1 + 124u);
        c.V1 = c.V1 + c.S0;
        c.A0 = a.ReadU32(c.A0 + 4u);
        c.V1 = (uint) ((int) c.V1 << 5);
        c.S0 = c.A0 + c.V1;
        // Spans are u16 differences: +32 − +0, +18 − +2 and +12 − +4, stored as halfwords at
        // SP+16, 18 and 20.
        c.A0 = a.ReadU16(c.S0 + 32u);
        c.V1 = a.ReadU16(c.S0);
        c.A0 = c.A0 - c.V1;
        a.WriteU16(c.SP + 16u, ((ushort)(c.A0)));
        c.A1 = a.ReadU16(c.S0 + 18u);
        c.V1 = a.ReadU16(c.S0 + 2u);
        c.S1 = c.V0;
        c.A2 = c.A1 - c.V1;
        a.WriteU16(c.SP + 18u, ((ushort)(c.A2)));
        c.A1 = a.ReadU16(c.S0 + 12u);
        c.V1 = a.ReadU16(c.S0 + 4u);
        // A span whose low 16 bits are zero is replaced by 1, so none of the three divisions below
        // gets a zero divisor.
        c.A0 = (uint) ((int) c.A0 << 16);
        c.A1 = c.A1 - c.V1;
        if (c.A0 != 0u) {
            a.WriteU16(c.SP + 20u, ((ushort)(c.A1)));
        } else {
            a.WriteU16(c.SP + 20u, ((ushort)(c.A1)));
            c.V0 = 1u;
            a.WriteU16(c.SP + 16u, ((ushort)(c.V0)));
        }
        c.V0 = (uint) ((int) c.A2 << 16);
        if (c.V0 != 0u) {
            c.V0 = (uint) ((int) c.A1 << 16);
        } else {
            c.V0 = (uint) ((int) c.A1 << 16);
            c.V0 = 1u;
            a.WriteU16(c.SP + 18u, ((ushort)(c.V0)));
            c.V0 = (uint) ((int) c.A1 << 16);
        }
        if (c.V0 != 0u) {
            c.V0 = 1u;
        } else {
            c.V0 = 1u;
            a.WriteU16(c.SP + 20u, ((ushort)(c.V0)));
        }
        c.RA = 2147725208u;
        // func_800A43B8's V0 is taken modulo the sign-extended span, then half the span
        // ((span<<16)>>17) is subtracted and the u16 at part +64 added. For example, V0 = 37 and
        // span 10 give 7 − 5 = 2 plus the base. C# % keeps the dividend's sign, so a negative V0
        // gives a remainder below zero.
        func_800A43B8(c,m);
        c.A0 = a.ReadU16(c.SP + 16u);
        c.A0 = (uint) ((int) c.A0 << 16);
        c.V1 = (uint) ((int) c.A0 >> 16);
        if (c.V1 != 0u) {
            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = unchecked((uint) ((int) c.V0 / (int) c.V1));
                c.HI = unchecked((uint) ((int) c.V0 % (int) c.V1));
            }
        }
        c.V1 = c.HI;
        c.A0 = (uint) ((int) c.A0 >> 17);
        c.V0 = a.ReadU16(c.S0 + 64u);
        c.V1 = c.V1 - c.A0;
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.SP + 24u, ((ushort)(c.V0)));
        c.RA = 2147725256u;
        // Same step for the second span, with base +66, into SP+26.
        func_800A43B8(c,m);
        c.A0 = a.ReadU16(c.SP + 18u);
        c.A0 = (uint) ((int) c.A0 << 16);
        c.V1 = (uint) ((int) c.A0 >> 16);
        if (c.V1 != 0u) {
            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = unchecked((uint) ((int) c.V0 / (int) c.V1));
                c.HI = unchecked((uint) ((int) c.V0 % (int) c.V1));
            }
        }
        c.V1 = c.HI;
        c.A0 = (uint) ((int) c.A0 >> 17);
        c.V0 = a.ReadU16(c.S0 + 66u);
        c.V1 = c.V1 - c.A0;
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.SP + 26u, ((ushort)(c.V0)));
        c.RA = 2147725304u;
        // Same step for the third span, with base +68, into SP+28.
        func_800A43B8(c,m);
        c.A3 = a.ReadU16(c.SP + 20u);
        c.A3 = (uint) ((int) c.A3 << 16);
        c.V1 = (uint) ((int) c.A3 >> 16);
        if (c.V1 != 0u) {
            if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = unchecked((uint) ((int) c.V0 / (int) c.V1));
                c.HI = unchecked((uint) ((int) c.V0 % (int) c.V1));
            }
        }
        c.V1 = c.HI;
        // func_800A4880 gets the matrix pointer, the halfword point at SP+24 and the output
        // pointer.
        c.A0 = c.S1;
        c.A1 = c.SP + 24u;
        c.A2 = c.S2;
        c.A3 = (uint) ((int) c.A3 >> 17);
        c.V0 = a.ReadU16(c.S0 + 68u);
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.V1;
        a.WriteU16(c.SP + 28u, ((ushort)(c.V0)));
        c.RA = 2147725364u;
        func_800A4880(c,m);
        // Adds matrix words +20, +24 and +28 to the three output words.
        c.V0 = a.ReadU32(c.S2);
        c.V1 = a.ReadU32(c.S1 + 20u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S2, c.V0);
        c.V0 = a.ReadU32(c.S2 + 4u);
        c.V1 = a.ReadU32(c.S1 + 24u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S2 + 4u, c.V0);
        c.V0 = a.ReadU32(c.S2 + 8u);
        c.V1 = a.ReadU32(c.S1 + 28u);
        c.V0 = c.V0 + c.V1;
        a.WriteU32(c.S2 + 8u, c.V0);
        c.RA = a.ReadU32(c.SP + 44u);
        c.S2 = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Takes positions A0 and A1 (three words each), an output A2 of three halfwords and a flag A3.
    /// Output +2 is always written and +0 only when A3 is non-zero; fields not written keep the
    /// zeros stored at entry.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B088(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 48u;
        a.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A2;
        a.WriteU32(c.SP + 40u, c.RA);
        a.WriteU32(c.SP + 36u, c.S1);
        a.WriteU32(c.S0, 0u);
        a.WriteU16(c.S0 + 4u, ((ushort)(0u)));
        // d = A1 − A0 per word, stored at SP+16, 20 and 24.
        c.V0 = a.ReadU32(c.A1);
        c.V1 = a.ReadU32(c.A0);
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 16u, c.V0);
        c.V0 = a.ReadU32(c.A1 + 4u);
        c.V1 = a.ReadU32(c.A0 + 4u);
        c.S1 = c.A3;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 20u, c.V0);
        c.V1 = a.ReadU32(c.A0 + 8u);
        c.A0 = c.SP + 16u;
        c.V0 = a.ReadU32(c.A1 + 8u);
        c.A1 = c.A0;
        c.V0 = c.V0 - c.V1;
        a.WriteU32(c.SP + 24u, c.V0);
        c.RA = 2147725544u;
        // func_800A4B9C receives d as both arguments; the later steps read the three words back
        // after this call.
        func_800A4B9C(c,m);
        // dx² + dz², keeping only the low 32 bits; a zero sum becomes 1 before func_8009B1AC.
        c.V0 = a.ReadU32(c.SP + 16u);
        long squareX = (long) unchecked((int) c.V0) * unchecked((int) c.V0);
        c.LO = unchecked((uint) squareX);
        c.HI = unchecked((uint) (squareX >> 32));
        c.V1 = c.LO;
        c.V0 = a.ReadU32(c.SP + 24u);
        long squareZ = (long) unchecked((int) c.V0) * unchecked((int) c.V0);
        c.LO = unchecked((uint) squareZ);
        c.HI = unchecked((uint) (squareZ >> 32));
        c.T1 = c.LO;
        c.A0 = c.V1 + c.T1;
        if (c.A0 == 0u) {
            c.A0 = 1u;
        }
        c.RA = 2147725600u;
        func_8009B1AC(c,m);
        // Ratio = (dx<<12) / V0. For example, dx = 3 with a result of 5 gives 12288/5 = 2457.
        c.A1 = a.ReadU32(c.SP + 16u);
        c.V1 = (uint) ((int) c.A1 << 12);
        if (c.V0 != 0u) {
            if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
                c.LO = 2147483648u;
                c.HI = 0u;
            } else {
                c.LO = unchecked((uint) ((int) c.V1 / (int) c.V0));
                c.HI = unchecked((uint) ((int) c.V1 % (int) c.V0));
            }
        }
        c.V1 = c.LO;
        // The ratio is clamped to −4096..4096, and 4096 is added to give an index 0..8192 into
        // halfword entries at 2148401152+21148. A ratio of 2457 gives index 6553, byte offset
        // 13106.
        c.V0 = 2148401152u;
        c.A0 = c.V0 + 21148u;
        c.V0 = (unchecked((int) c.V1 < -4096) ? 1u : 0u);
        if (c.V0 == 0u) {
            c.V0 = (unchecked((int) c.V1 < 4097) ? 1u : 0u);
        } else {
            c.V0 = (unchecked((int) c.V1 < 4097) ? 1u : 0u);
            c.V1 = 4294963200u;
            c.V0 = (unchecked((int) c.V1 < 4097) ? 1u : 0u);
        }
        if (c.V0 != 0u) {
            c.V0 = c.V1 + 4096u;
        } else {
            c.V0 = c.V1 + 4096u;
            c.V1 = 4096u;
            c.V0 = c.V1 + 4096u;
        }
        c.V0 = (uint) ((int) c.V0 << 1);
        c.V0 = c.V0 + c.A0;
        // The table entry is subtracted from 1024.
        c.V1 = a.ReadU16(c.V0);
        c.V0 = 1024u;
        c.A0 = c.V0 - c.V1;
        c.V0 = a.ReadU32(c.SP + 24u);
        // With dz ≥ 0 the result is that value, plus 4096 when dx < 0; with dz < 0 it is 2048
        // minus that value.
        if ((int) c.V0 >= 0) {
            c.V1 = c.A0;
            if ((int) c.A1 < 0) {
                c.V1 = c.A0 + 4096u;
            }
        } else {
            c.V1 = c.A0;
            c.V0 = 2048u;
            c.V1 = c.V0 - c.A0;
        }
        if (c.S1 == 0u) {
            a.WriteU16(c.S0 + 2u, ((ushort)(c.V1)));
        } else {
            a.WriteU16(c.S0 + 2u, ((ushort)(c.V1)));
            // The second value uses −dy unscaled, with the same clamp and table. If 1024 − entry
            // is negative as a 16-bit value, 4096 is added, and the result goes to output +0.
            c.V0 = a.ReadU32(c.SP + 20u);
            c.V1 = 0u - c.V0;
            c.V0 = 2148401152u;
            c.A0 = c.V0 + 21148u;
            c.V0 = (unchecked((int) c.V1 < -4096) ? 1u : 0u);
            if (c.V0 == 0u) {
                c.V0 = (unchecked((int) c.V1 < 4097) ? 1u : 0u);
            } else {
                c.V0 = (unchecked((int) c.V1 < 4097) ? 1u : 0u);
                c.V1 = 4294963200u;
                c.V0 = (unchecked((int) c.V1 < 4097) ? 1u : 0u);
            }
            if (c.V0 != 0u) {
                c.V0 = c.V1 + 4096u;
            } else {
                c.V0 = c.V1 + 4096u;
                c.V1 = 4096u;
                c.V0 = c.V1 + 4096u;
            }
            c.V0 = (uint) ((int) c.V0 << 1);
            c.V0 = c.V0 + c.A0;
            c.V1 = a.ReadU16(c.V0);
            c.V0 = 1024u;
            c.A0 = c.V0 - c.V1;
            c.V0 = (uint) ((int) c.A0 << 16);
            if ((int) c.V0 >= 0) {
                c.V1 = c.A0;
            } else {
                c.V1 = c.A0;
                c.V1 = c.A0 + 4096u;
            }
            a.WriteU16(c.S0, ((ushort)(c.V1)));
        }
        c.RA = a.ReadU32(c.SP + 40u);
        c.S1 = a.ReadU32(c.SP + 36u);
        c.S0 = a.ReadU32(c.SP + 32u);
        c.SP = c.SP + 48u;
        return;
    }

    /// <summary>
    /// Returns in V0 how far the halfword A0 lies from the value func_8003B088 yields at +2 for
    /// positions A1 and A2, folded modulo 4096; inputs within 0..4095 give 0..2048.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8003B218(CpuContext c, IMemory m) {
        PSMemory a = (PSMemory)m;
        c.SP = c.SP - 32u;
        a.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        c.A0 = c.A1;
        c.A1 = c.A2;
        // The 6-byte result goes to SP+16. A3 = 0 means only +2 is computed.
        c.A2 = c.SP + 16u;
        a.WriteU32(c.SP + 28u, c.RA);
        c.A3 = 0u;
        c.RA = 2147725884u;
        func_8003B088(c,m);
        // Both values are sign-extended from 16 bits before subtracting.
        c.S0 = (uint) ((int) c.S0 << 16);
        c.V1 = unchecked((uint)(short)a.ReadU16(c.SP + 18u));
        c.S0 = (uint) ((int) c.S0 >> 16);
        c.V1 = c.V1 - c.S0;
        // A negative difference gets 4096 added, and one above 2048 becomes 4096 − difference. A0
        // = 4000 with a computed 100 gives −3900 → 196; A0 = 100 with 4000 gives 3900 → 196.
        if ((int) c.V1 >= 0) {
            c.V0 = (unchecked((int) c.V1 < 2049) ? 1u : 0u);
        } else {
            c.V0 = (unchecked((int) c.V1 < 2049) ? 1u : 0u);
            c.V1 = c.V1 + 4096u;
            c.V0 = (unchecked((int) c.V1 < 2049) ? 1u : 0u);
        }
        if (c.V0 != 0u) {
            c.V0 = 4096u;
        } else {
            c.V0 = 4096u;
            c.V1 = c.V0 - c.V1;
        }
        c.RA = a.ReadU32(c.SP + 28u);
        c.S0 = a.ReadU32(c.SP + 24u);
        c.V0 = c.V1;
        c.SP = c.SP + 32u;
        return;
    }
}
