/*
 * Transforms a list of four-vertex faces and emits a linked drawing packet for each one that is
 * kept. func_800B8288 walks 20-byte face records, each holding four vertex indexes, four normal
 * indexes and a colour word. It projects the vertices through the Gte and NativeProjection calls,
 * then culls each face by winding sign, depth range and vertical extent. Each surviving face gets
 * a 36-byte packet with either lit or flat colours. InsertIntoOrderingTable links each packet into
 * a depth-indexed table, using a base, shift, bias and bounds read from a work block passed on the
 * stack, and StoreNegatedVertex supplies negated normals for faces kept from behind.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled
{

    public static partial class MediEvil_game
    {
        /// <summary>
        /// Arguments: A0 is the vertex table and A1 the normal table, both with 8-byte entries. A2
        /// points at the first face's vertex index, with the face count in the halfword before it.
        /// A3 is the packet output pointer. The fifth to seventh argument words give the work
        /// block, a selector between two colour operations, and a flag word.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// Auto-generated from func_800B8288 @ 0x800B8288
        /// </summary>
        public static void func_800B8288(CpuContext c, IMemory m)
        {
            var _m = (PSMemory)m;
            // The 88-byte frame holds the colour word at + 0, negated normals at + 8..39, the
            // depth parameters at + 40..48 and the saved S0–S7 at + 56..84.
            c.SP = c.SP - 88;
        
            c.T9 = c.A0;
            c.T5 = c.A2;
            // $s7 -> $(SP + 84)
            _m.WriteU32(c.SP + 84, c.S7);
            // $s6 -> $(SP + 80)
            _m.WriteU32(c.SP + 80, c.S6);
            // $s5 -> $(SP + 76)
            _m.WriteU32(c.SP + 76, c.S5);
            // $s4 -> $(SP + 72)
            _m.WriteU32(c.SP + 72, c.S4);
            // $s3 -> $(SP + 68)
            _m.WriteU32(c.SP + 68, c.S3);
            // $s2 -> $(SP + 64)
            _m.WriteU32(c.SP + 64, c.S2);
            // $s1 -> $(SP + 60)
            _m.WriteU32(c.SP + 60, c.S1);
            // $s0 -> $(SP + 56)
            _m.WriteU32(c.SP + 56, c.S0);
            // The first face's four vertex pointers go into work block slots 0, 4, 8 and 12, each
            // computed as A0 + index*8; e.g. index 5 gives A0 + 40.
            c.V0 = _m.ReadU16(c.T5);
            c.T6 = _m.ReadU16(c.T5 - 2);
            // After the frame is allocated, SP + 104, 108 and 112 are the caller's SP + 16, 20 and
            // 24, so they hold the fifth to seventh arguments.
            c.T1 = _m.ReadU32(c.SP + 104);
            c.V0 = c.V0 << 3;
            c.V0 = c.T9 + c.V0;
            _m.WriteU32(c.T1, c.V0);
            c.V0 = _m.ReadU16(c.T5 + 2);
            
            // T7 is the upper limit for the off-screen test and stays fixed for the whole call.
            c.T7 = 528482304;
            c.T7 = _m.ReadU16(c.T7 + 154);
            c.V0 = c.V0 << 3;
            c.V0 = c.T9 + c.V0;
            _m.WriteU32(c.T1 + 4, c.V0);
            c.V0 = _m.ReadU16(c.T5 + 4);
            // T4 is the ordering-table base used by InsertIntoOrderingTable. The shift, maximum
            // and minimum are copied to SP + 40, 44 and 48 because S4–S6 are reused as scratch
            // inside the loop.
            c.T4 = _m.ReadU32(c.T1 + 32);
            c.V0 = c.V0 << 3;
            c.V0 = c.T9 + c.V0;
            _m.WriteU32(c.T1 + 8, c.V0);
            c.V0 = _m.ReadU16(c.T5 + 6);
            c.S4 = _m.ReadU16(c.T1 + 36);
            c.V0 = c.V0 << 3;
            c.V0 = c.T9 + c.V0;
            _m.WriteU32(c.T1 + 12, c.V0);
            c.S7 = _m.ReadU32(c.SP + 108);
            c.S1 = _m.ReadU32(c.SP + 112);
            c.T0 = c.A3;
            // $s4 -> $(SP + 40)
            _m.WriteU32(c.SP + 40, c.S4);
            c.S5 = _m.ReadU32(c.T1 + 40);
            c.V1 = c.T6;
            // $s5 -> $(SP + 44)
            _m.WriteU32(c.SP + 44, c.S5);
            c.S6 = _m.ReadU32(c.T1 + 44);
            // The loop ends after the pass in which V1 (the previous T6) is zero, so a count of N
            // runs exactly N faces. A count of 0 skips the loop.
            c.T6 = c.T6 - 1;
            if (c.V1 == 0)
            {
                // $s6 -> $(SP + 48)
                _m.WriteU32(c.SP + 48, c.S6);
            }
            else
            {
                // $s6 -> $(SP + 48)
                _m.WriteU32(c.SP + 48, c.S6);
                c.S2 = c.T1 + 52;
                // S0 keeps flag bits 1 and 2 together. S0 == S3 (6) means both bits are set, and
                // together with T3 this selects the negated-normal path.
                c.S0 = c.S1 & 6;
                c.S3 = 6;
                // T2 (0x00FFFFFF) and T8 (0xFF000000) split a tag into its 24-bit link and its top
                // byte. InsertIntoOrderingTable depends on both registers being set here.
                c.T2 = 16711680;
                c.T2 = c.T2 | 65535;
                c.T8 = 4278190080;
                // A2 moves to the current record's third normal index, so A2 - 4 .. A2 + 2 are the
                // four normal indexes, A2 + 4 is the colour word and A2 + 8 .. A2 + 14 are the
                // next record's vertex indexes. A3 = T0 + 3 is the tag's top byte, so A3 + 1 + 8k
                // addresses colour slots and A3 + 7 + 8k the upper halfwords of the point slots.
                c.A2 = c.A2 + 12;
                c.A3 = c.A3 + 3;
                do
                {
                    Interrupts.Poll(c, m);
                    // Vertices 0, 1 and 3 of the current face are projected together. Vertex 2 is
                    // projected separately below.
                    c.S4 = _m.ReadU32(c.T1);
                    c.S5 = _m.ReadU32(c.T1 + 4);
                    c.S6 = _m.ReadU32(c.T1 + 12);
                    uint t7_12 = _m.ReadU32(c.S4 + 0);
                    
                    Gte.Write(0, t7_12);
                    uint t7_13 = _m.ReadU32(c.S4 + 4);
                    
                    Gte.Write(1, t7_13);
                    uint t7_14 = _m.ReadU32(c.S5 + 0);
                    
                    Gte.Write(2, t7_14);
                    uint t7_15 = _m.ReadU32(c.S5 + 4);
                    
                    Gte.Write(3, t7_15);
                    uint t7_16 = _m.ReadU32(c.S6 + 0);
                    
                    Gte.Write(4, t7_16);
                    uint t7_17 = _m.ReadU32(c.S6 + 4);
                    
                    Gte.Write(5, t7_17);
                    NativeProjection.Rtpt(12, false);
                    // Slots 0, 4 and 12 are overwritten early with the next record's vertex
                    // pointers. Slot 8 still holds this face's vertex 2 and is replaced only after
                    // that vertex is loaded.
                    c.V0 = _m.ReadU16(c.A2 + 8);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T9 + c.V0;
                    _m.WriteU32(c.T1, c.V0);
                    c.V0 = _m.ReadU16(c.A2 + 10);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T9 + c.V0;
                    _m.WriteU32(c.T1 + 4, c.V0);
                    c.V0 = _m.ReadU16(c.A2 + 14);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T9 + c.V0;
                    _m.WriteU32(c.T1 + 12, c.V0);
                    // The first winding test runs over the three points from the triple
                    // projection, and its result (register 24) is kept at work block + 52.
                    Gte.Nclip();
                    c.T3 = 0;
                    c.S4 = _m.ReadU32(c.T1 + 8);
                    uint t7_18 = _m.ReadU32(c.S4 + 0);
                    
                    Gte.Write(0, t7_18);
                    uint t7_19 = _m.ReadU32(c.S4 + 4);
                    
                    Gte.Write(1, t7_19);
                    uint t7_20 = Gte.Read(24);
                    
                    _m.WriteU32(c.S2, t7_20);
                    // Vertex 0's projected point goes to packet + 8 before the single-vertex
                    // projection pushes a new point into registers 12 to 14.
                    c.V0 = c.T0 + 8;
                    uint t7_21 = Gte.Read(12);
                    
                    uint addr_24 = c.V0;
                    _m.WriteU32(addr_24, t7_21);
                    NativeProjection.Store(12, addr_24, t7_21, false);
                    NativeProjection.Rtps(12, false);
                    c.V0 = _m.ReadU32(c.A2 + 4);
                    _m.WriteU32(c.SP + 0, c.V0);
                    // Flag bit 4 sets bit 1 in the top byte of the stack copy of the colour word,
                    // leaving the record unchanged. That copy feeds register 6 and, in the flat
                    // path, all four packet colours.
                    c.V0 = c.S1 & 16;
                    if (c.V0 != 0)
                    {
                        c.V0 = _m.ReadU8(c.SP + 3);
                        c.V0 = c.V0 | 2;
                        _m.WriteU8(c.SP + 3, unchecked((byte)(c.V0)));
                    }
                    uint v1_26 = _m.ReadU32(c.SP + 0);
                    
                    Gte.Write(6, v1_26);
                    c.V0 = _m.ReadU16(c.A2 + 12);
                    c.V1 = _m.ReadU32(c.T1 + 52);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T9 + c.V0;
                    bool skipFace = false;
                    // A positive first winding value keeps the face with T3 = 0. Otherwise a
                    // second test over the points after the single projection decides: a
                    // non-negative result sets T3 = 1, and such a face is skipped unless flag bit
                    // 1 is set.
                    if ((int)c.V1 > 0)
                    {
                        _m.WriteU32(c.T1 + 8, c.V0);
                    }
                    else
                    {
                        _m.WriteU32(c.T1 + 8, c.V0);
                        Gte.Nclip();
                        uint t7_27 = Gte.Read(24);
                        
                        _m.WriteU32(c.S2, t7_27);
                        c.V0 = _m.ReadU32(c.T1 + 52);
                        if ((int)c.V0 >= 0)
                        {
                            c.T3 = 1;
                        }
                        c.V0 = c.S1 & 2;
                        skipFace = c.V0 == 0 && c.T3 != 0;
                    }
                    if (!skipFace)
                    {
                        // The average depth from register 7 becomes (depth >> shift) + bias, with
                        // the shift from work block + 36 masked to 0..31 and the bias from the
                        // signed halfword at + 38. For example, 1000 >> 2 plus a bias of -10 gives
                        // 240, which is the ordering-table index.
                        Gte.Avsz4();
                        c.V0 = c.T1 + 56;
                        uint t7_28 = Gte.Read(7);
                        
                        _m.WriteU32(c.V0, t7_28);
                        c.V0 = _m.ReadU32(c.T1 + 56);
                        c.S5 = _m.ReadU32(c.SP + 40);
                        c.V1 = (uint)(short)_m.ReadU16(c.T1 + 38);
                        c.V0 = (uint)((int)c.V0 >> (int)(c.S5 & 31));
                        c.V1 = c.V0 + c.V1;
                        _m.WriteU32(c.T1 + 56, c.V1);
                        c.S6 = _m.ReadU32(c.SP + 48);
                        // The face is kept only when min <= index < max, with min from work block
                        // + 44 and max from + 40, compared as signed values.
                        c.V0 = (((int)c.V1 < (int)c.S6) ? 1u : 0);
                        if (c.V0 == 0)
                        {
                            c.S4 = _m.ReadU32(c.SP + 44);
                            c.V0 = (((int)c.V1 < (int)c.S4) ? 1u : 0);
                            c.A0 = c.T0 + 16;
                            if (c.V0 != 0)
                            {
                                c.V1 = c.T0 + 24;
                                c.V0 = c.T0 + 32;
                                // The three points left in registers 12 to 14 fill packet + 16, +
                                // 24 and + 32.
                                uint t7_29 = Gte.Read(12);
                                
                                uint addr_25 = c.A0;
                                _m.WriteU32(addr_25, t7_29);
                                NativeProjection.Store(12, addr_25, t7_29, false);
                                uint t7_30 = Gte.Read(13);
                                
                                uint addr_26 = c.V1;
                                _m.WriteU32(addr_26, t7_30);
                                NativeProjection.Store(13, addr_26, t7_30, false);
                                uint t7_31 = Gte.Read(14);
                                
                                uint addr_27 = c.V0;
                                _m.WriteU32(addr_27, t7_31);
                                NativeProjection.Store(14, addr_27, t7_31, false);
                                bool offScreen = false;
                                // Dropped only when the signed upper halfwords at packet + 10, +
                                // 18, + 26 and + 34 are all negative or all >= T7. For example,
                                // with T7 = 240, the values 250, 260, 300, 241 drop the face,
                                // while 250, 10, 300, 241 keep it.
                                c.V0 = (uint)(short)_m.ReadU16(c.A3 + 7);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V0 = (((int)c.V0 < (int)c.T7) ? 1u : 0);
                                }
                                else
                                {
                                    c.V0 = (uint)(short)_m.ReadU16(c.A3 + 15);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)_m.ReadU16(c.A3 + 23);
                                        if ((int)c.V0 < 0)
                                        {
                                            c.V0 = (uint)(short)_m.ReadU16(c.A3 + 31);
                                            offScreen = (int)c.V0 < 0;
                                        }
                                    }
                                    if (!offScreen)
                                    {
                                        c.V0 = (uint)(short)_m.ReadU16(c.A3 + 7);
                                        c.V0 = (((int)c.V0 < (int)c.T7) ? 1u : 0);
                                    }
                                }
                                if (!offScreen && c.V0 == 0)
                                {
                                    c.V0 = (uint)(short)_m.ReadU16(c.A3 + 15);
                                    c.V0 = (((int)c.V0 < (int)c.T7) ? 1u : 0);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = (uint)(short)_m.ReadU16(c.A3 + 23);
                                        c.V0 = (((int)c.V0 < (int)c.T7) ? 1u : 0);
                                        if (c.V0 == 0)
                                        {
                                            c.V0 = (uint)(short)_m.ReadU16(c.A3 + 31);
                                            c.V0 = (((int)c.V0 < (int)c.T7) ? 1u : 0);
                                            offScreen = c.V0 == 0;
                                        }
                                    }
                                }
                                if (!offScreen)
                                {
                                    // With flag bit 5 clear, per-vertex colours are computed from
                                    // the normals. With it set, the stack colour word is copied
                                    // into all four colour slots.
                                    c.V0 = c.S1 & 32;
                                    if (c.V0 == 0)
                                    {
                                        // Faces kept through flag bits 1 and 2 use normals negated
                                        // into SP + 8 .. SP + 32. Other faces read their normals
                                        // in place at A1 + index*8.
                                        if (c.S0 == c.S3 && c.T3 != 0)
                                        {
                                            c.A0 = c.SP + 8;
                                            StoreNegatedVertex(_m, c.A1, c.A2 - 4, c.SP + 8);
                                            StoreNegatedVertex(_m, c.A1, c.A2 - 2, c.SP + 16);
                                            StoreNegatedVertex(_m, c.A1, c.A2, c.SP + 24);
                                            StoreNegatedVertex(_m, c.A1, c.A2 + 2, c.SP + 32);
                                            c.V1 = c.SP + 16;
                                            c.V0 = c.SP + 32;
                                        }
                                        else
                                        {
                                            c.A0 = _m.ReadU16(c.A2 - 4);
                                            c.V1 = _m.ReadU16(c.A2 - 2);
                                            c.V0 = _m.ReadU16(c.A2 + 2);
                                            c.A0 = c.A0 << 3;
                                            c.A0 = c.A1 + c.A0;
                                            c.V1 = c.V1 << 3;
                                            c.V1 = c.A1 + c.V1;
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A1 + c.V0;
                                        }
                                        Gte.Write(0, _m.ReadU32(c.A0));
                                        Gte.Write(1, _m.ReadU32(c.A0 + 4));
                                        Gte.Write(2, _m.ReadU32(c.V1));
                                        Gte.Write(3, _m.ReadU32(c.V1 + 4));
                                        Gte.Write(4, _m.ReadU32(c.V0));
                                        Gte.Write(5, _m.ReadU32(c.V0 + 4));
                                        // A non-zero selector picks the NCDT/NCDS variants, and
                                        // zero picks NCCT/NCCS. The three-vertex call covers
                                        // normals 0, 1 and 3, and the single call covers normal 2.
                                        if (c.S7 != 0)
                                        {
                                            Gte.NcdtOp(12, true);
                                        }
                                        else
                                        {
                                            Gte.NcctOp(12, true);
                                        }
                                        // Linking rewrites only the tag's low 24 bits, so the
                                        // length byte written after this branch still lands
                                        // intact.
                                        InsertIntoOrderingTable(c, _m);
                                        // Registers 20–22 hold three lit colours, which are stored
                                        // beside the points at + 8, + 16 and + 24.
                                        _m.WriteU32(c.T0 + 4, Gte.Read(20));
                                        _m.WriteU32(c.T0 + 12, Gte.Read(21));
                                        _m.WriteU32(c.T0 + 20, Gte.Read(22));
                                        if (c.S0 == c.S3 && c.T3 != 0)
                                        {
                                            c.V0 = c.SP + 24;
                                        }
                                        else
                                        {
                                            c.V0 = _m.ReadU16(c.A2);
                                            c.V0 = c.V0 << 3;
                                            c.V0 = c.A1 + c.V0;
                                        }
                                        // Normal 2 is processed last so that its colour lands at +
                                        // 28, beside the point at + 32.
                                        Gte.Write(0, _m.ReadU32(c.V0));
                                        Gte.Write(1, _m.ReadU32(c.V0 + 4));
                                        if (c.S7 != 0)
                                        {
                                            Gte.NcdsOp(12, true);
                                        }
                                        else
                                        {
                                            Gte.NccsOp(12, true);
                                        }
                                        c.V0 = c.T0 + 28;
                                        _m.WriteU32(c.V0, Gte.Read(22));
                                        c.V0 = 8;
                                    }
                                    else
                                    {
                                        c.V0 = _m.ReadU32(c.SP + 0);
                                        _m.WriteU32(c.A3 + 1, c.V0);
                                        c.V0 = _m.ReadU32(c.SP + 0);
                                        _m.WriteU32(c.A3 + 9, c.V0);
                                        c.V0 = _m.ReadU32(c.SP + 0);
                                        _m.WriteU32(c.A3 + 17, c.V0);
                                        c.V0 = _m.ReadU32(c.SP + 0);
                                        _m.WriteU32(c.A3 + 25, c.V0);
                                        InsertIntoOrderingTable(c, _m);
                                        c.V0 = 8;
                                    }
                                    // The tag's top byte gets 8, matching the eight words after
                                    // the tag in a 36-byte packet, and both pointers then advance
                                    // by 36. A culled face uses no packet space.
                                    _m.WriteU8(c.A3, unchecked((byte)(c.V0)));
                                    c.A3 = c.A3 + 36;
                                    c.T0 = c.T0 + 36;
                                }
                            }
                        }
                    }
                    // Every face, drawn or not, advances the record pointers by 20 and decrements
                    // the counter at work block + 68.
                    c.A2 = c.A2 + 20;
                    c.T5 = c.T5 + 20;
                    c.V1 = c.T6;
                    c.V0 = _m.ReadU32(c.T1 + 68);
                    c.T6 = c.T6 - 1;
                    c.V0 = c.V0 - 1;
                    _m.WriteU32(c.T1 + 68, c.V0);
                }
                while (c.V1 != 0);
            }
            // Work block + 64 receives the address just past the last record processed.
            _m.WriteU32(c.T1 + 64, c.T5);
            c.S7 = _m.ReadU32(c.SP + 84);
            c.S6 = _m.ReadU32(c.SP + 80);
            c.S5 = _m.ReadU32(c.SP + 76);
            c.S4 = _m.ReadU32(c.SP + 72);
            c.S3 = _m.ReadU32(c.SP + 68);
            c.S2 = _m.ReadU32(c.SP + 64);
            c.S1 = _m.ReadU32(c.SP + 60);
            c.S0 = _m.ReadU32(c.SP + 56);
            
            c.At = 528482304;
            // The advanced packet pointer is stored at a fixed address. With zero faces it equals
            // the incoming A3.
            _m.WriteU32(c.At + 16, c.T0);
            c.SP = c.SP + 88;
            return;
        }

        /// <summary>
        /// Copies the 8-byte entry chosen by the halfword at indexAddress, negating its first three
        /// 16-bit components modulo 2^16 (e.g. 0x0100 becomes 0xFF00). The fourth halfword of
        /// destination is left unwritten.
        /// </summary>
        private static void StoreNegatedVertex(PSMemory mem, uint vertices, uint indexAddress, uint destination)
        {
            uint vertex = ((uint)mem.ReadU16(indexAddress) << 3) + vertices;
            for (uint offset = 0; offset < 6; offset += 2)
            {
                mem.WriteU16(destination + offset, (ushort)(0u - (uint)mem.ReadU16(vertex + offset)));
            }
        }

        /// <summary>
        /// Pushes the packet at T0 onto the head of the list in the slot chosen by work block + 56.
        /// The packet's link takes the slot's old low 24 bits, and the slot then takes the packet
        /// address, with both top bytes kept. It needs T0, T1, T2, T4 and T8 as set by
        /// func_800B8288; e.g. index 240 uses slot T4 + 960.
        /// </summary>
        private static void InsertIntoOrderingTable(CpuContext c, PSMemory mem)
        {
            c.V0 = mem.ReadU32(c.T1 + 56);
            c.V1 = mem.ReadU32(c.T0);
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.T4;
            c.V0 = mem.ReadU32(c.V0);
            c.V1 = c.V1 & c.T8;
            c.V0 = c.V0 & c.T2;
            c.V1 = c.V1 | c.V0;
            mem.WriteU32(c.T0, c.V1);
            c.A0 = mem.ReadU32(c.T1 + 56);
            c.A0 = c.A0 << 2;
            c.A0 = c.A0 + c.T4;
            c.V0 = mem.ReadU32(c.A0);
            // Only the packet address's low 24 bits enter the slot, so any higher address bits are
            // dropped.
            c.V1 = c.T0 & c.T2;
            c.V0 = c.V0 & c.T8;
            c.V0 = c.V0 | c.V1;
            mem.WriteU32(c.A0, c.V0);
        }
    }
}
