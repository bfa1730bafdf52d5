/*
 * Turns a run of model faces into 40-byte triangle packets that are linked into an ordering table,
 * handling one face per loop pass. The model record held in V0 supplies the table base, a depth
 * shift, a depth offset, two depth limits and a countdown. A0 and A1 point at 8-byte vertex and
 * normal entries, A2 points at 24-byte faces, and A3 points at the output packets. Each face is
 * projected, culled by winding and depth, then given screen coordinates, coordinates derived from
 * transformed normals, lit colours and a table link. The advanced face and packet pointers and the
 * countdown are stored back at the end.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B6E70(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException unless m is a PSMemory.
            PSMemory a = (PSMemory)m;
            // V0 and V1 come from the caller's stack argument slots at SP+16 and SP+20, so they
            // must be read before the frame is reserved; V0 is the model record and V1 picks the
            // lighting operation.
            c.V0 = a.ReadU32(c.SP + 16);
            c.V1 = a.ReadU32(c.SP + 20);
            // The 68-byte frame keeps callee-saved registers at 16..48 and four work slots at
            // 52..64, because S6 and S7 must carry two different pairs of values during each face.
            c.SP -= 68;
            a.WriteU32(c.SP + 16, c.S0);
            a.WriteU32(c.SP + 20, c.S1);
            a.WriteU32(c.SP + 24, c.S2);
            a.WriteU32(c.SP + 28, c.S3);
            a.WriteU32(c.SP + 32, c.S4);
            a.WriteU32(c.SP + 36, c.S5);
            a.WriteU32(c.SP + 40, c.S6);
            a.WriteU32(c.SP + 44, c.S7);
            a.WriteU32(c.SP + 48, c.FP);
            // S0 is the ordering table base, S1 the depth shift, S2 and S3 the upper and lower
            // depth limits, and S4 the depth offset.
            c.S0 = a.ReadU32(c.V0 + 32);
            c.S1 = (uint)(short)a.ReadU16(c.V0 + 36);
            c.S2 = a.ReadU32(c.V0 + 40);
            c.S3 = a.ReadU32(c.V0 + 44);
            c.S4 = (uint)(short)a.ReadU16(c.V0 + 38);
            // The face count is the signed upper halfword of the word just before the first face,
            // so 0x00050000 gives 5; the loop still runs once when the count is zero or negative.
            c.S5 = c.A2 - 4;
            c.S5 = a.ReadU32(c.S5 + 0);
            c.S5 = (uint)((int)c.S5 >> 16);
            // S6 = 0x00FFFFFF masks a packet address and S7 = 0x09000000 is the count ORed into
            // each tag; both are parked at 52 and 56 until the linking step.
            c.S6 = 0xFF0000u;
            c.S6 |= 0xFFFFu;
            c.S7 = 0x9000000u;
            a.WriteU32(c.SP + 52, c.S6);
            a.WriteU32(c.SP + 56, c.S7);
            // 0x800F0000 - 8808 = 0x800EDD98 holds a pointer to a record whose bytes 4 and 5, each
            // plus 64, become the base offsets for the packet coordinates, parked at 60 and 64.
            c.T9 = 0x800E_0000u;
            c.At = 0x10000u;
            c.At += c.T9;
            c.T5 = a.ReadU32(c.At - 8808u);
            c.S6 = a.ReadU8(c.T5 + 4);
            c.S7 = a.ReadU8(c.T5 + 5);
            c.S6 += 64;
            c.S7 += 64;
            a.WriteU32(c.SP + 60, c.S6);
            a.WriteU32(c.SP + 64, c.S7);
            // FP is the countdown from V0+68; it drops by one per face and is written back there.
            c.FP = a.ReadU32(c.V0 + 68);

            //  v0 = ptr to projected model
            //  a0 = model.verts
            //  a1 = model.norms
            //  a2 = face
            //  a3 = prim
            c.T0 = (uint)(short)a.ReadU16(c.A2);
            c.T1 = (uint)(short)a.ReadU16(c.A2 + 2);
            c.T2 = (uint)(short)a.ReadU16(c.A2 + 4);
            // Indices are sign-extended and scaled by 8 because each vertex is an XY word followed
            // by a Z word, so index 3 addresses A0+24.
            c.T0 <<= 3;
            c.T1 <<= 3;
            c.T2 <<= 3;
            c.T0 += c.A0;
            c.T1 += c.A0;
            c.T2 += c.A0;

            while (true) {
                //  Check Interrupts.
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                //  load 3 verts.
                uint vertex0XY = a.ReadU32(c.T0);
                ZalriVel.Runtime.Gte.Write(0, vertex0XY);
                uint vertex0Z = a.ReadU32(c.T0 + 4);
                ZalriVel.Runtime.Gte.Write(1, vertex0Z);
                uint vertex1XY = a.ReadU32(c.T1);
                ZalriVel.Runtime.Gte.Write(2, vertex1XY);
                uint vertex1Z = a.ReadU32(c.T1 + 4);
                ZalriVel.Runtime.Gte.Write(3, vertex1Z);
                uint vertex2XY = a.ReadU32(c.T2);
                ZalriVel.Runtime.Gte.Write(4, vertex2XY);
                uint vertex2Z = a.ReadU32(c.T2 + 4);
                ZalriVel.Runtime.Gte.Write(5, vertex2Z);
                //  project 3 points
                c.T8 = c.A2 + 0x18;
                ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
                //  vertex addresses of the next face = &model.verts[vert_index]
                c.T0 = (uint)(short)a.ReadU16(c.T8);
                c.T1 = (uint)(short)a.ReadU16(c.T8 + 2);
                c.T2 = (uint)(short)a.ReadU16(c.T8 + 4);
                c.T0 <<= 3;
                c.T1 <<= 3;
                c.T2 <<= 3;
                c.T0 += c.A0;
                c.T1 += c.A0;
                c.T2 += c.A0;
                ZalriVel.Runtime.Gte.Nclip();
                //  face colour
                uint faceColor = a.ReadU32(c.A2 + 20);
                ZalriVel.Runtime.Gte.Write(6, faceColor);
                c.T8 = ZalriVel.Runtime.Gte.Read(24);
                // A face whose Nclip result in data register 24 is zero or negative gets no
                // packet, and A3 does not advance.
                if ((int)c.T8 > 0) {
                    //  average z of 3 points
                    ZalriVel.Runtime.Gte.Avsz3();
                    //  t4 = face->normal
                    c.T4 = (uint)(short)a.ReadU16(c.A2 + 6);
                    // Register 7 holds the Avsz3 result, which is shifted right arithmetically by
                    // the low 5 bits of S1 and then offset by S4 to give the table index; for
                    // example 800 >> 2 = 200, plus an offset of 8, gives 208.
                    c.T8 = ZalriVel.Runtime.Gte.Read(7);
                    c.T4 <<= 3;
                    c.T8 = (uint)((int)c.T8 >> (int)(c.S1 & 0x1F));
                    //  add avgzoffset
                    c.T8 += c.S4;
                    //  cull if lower than one limit
                    c.At = ((int)c.T8 < (int)c.S3) ? 1u : 0u;
                    // An index below S3 drops the face, and one at or above S2 is dropped in the
                    // other branch, so only S3 <= index < S2 is drawn.
                    if (c.At != 0) {
                        c.T4 += c.A1;
                    } else {
                        c.T4 += c.A1;
                        //  cull if not lower than the other limit
                        c.At = ((int)c.T8 < (int)c.S2) ? 1u : 0u;
                        if (c.At != 0) {
                            //  store screen coords of 3 points.
                            uint screenXY0 = ZalriVel.Runtime.Gte.Read(12);
                            { uint a0 = c.A3 + 0x8; a.WriteU32(a0, screenXY0); ZalriVel.Runtime.Hle.NativeProjection.Store(12, a0, screenXY0, false); };
                            uint screenXY1 = ZalriVel.Runtime.Gte.Read(13);
                            { uint a0 = c.A3 + 0x14; a.WriteU32(a0, screenXY1); ZalriVel.Runtime.Hle.NativeProjection.Store(13, a0, screenXY1, false); };
                            uint screenXY2 = ZalriVel.Runtime.Gte.Read(14);
                            { uint a0 = c.A3 + 0x20; a.WriteU32(a0, screenXY2); ZalriVel.Runtime.Hle.NativeProjection.Store(14, a0, screenXY2, false); };
                            //  load matrix from scratchpad
                            c.T9 = 0x1F800000u;
                            c.At = 0x0;
                            c.At += c.T9;
                            c.T5 = a.ReadU32(c.At + 56);
                            c.T6 = a.ReadU32(c.T5 + 0);
                            c.T7 = a.ReadU32(c.T5 + 4);
                            ZalriVel.Runtime.Gte.WriteControl(0, c.T6, 0x800B6FE4u);
                            ZalriVel.Runtime.Gte.WriteControl(1, c.T7, 0x800B6FE8u);
                            c.T6 = a.ReadU32(c.T5 + 8);
                            c.T7 = a.ReadU32(c.T5 + 12);
                            c.T9 = a.ReadU32(c.T5 + 16);
                            ZalriVel.Runtime.Gte.WriteControl(2, c.T6, 0x800B6FF8u);
                            ZalriVel.Runtime.Gte.WriteControl(3, c.T7, 0x800B6FFCu);
                            ZalriVel.Runtime.Gte.WriteControl(4, c.T9, 0x800B7000u);
                            //  load face normal.
                            uint faceNormalXY = a.ReadU32(c.T4 + 0);
                            ZalriVel.Runtime.Gte.Write(0, faceNormalXY);
                            uint faceNormalZ = a.ReadU32(c.T4 + 4);
                            ZalriVel.Runtime.Gte.Write(1, faceNormalZ);
                            c.S6 = a.ReadU32(c.SP + 60);
                            c.S7 = a.ReadU32(c.SP + 64);
                            // The Mvmva calls are staggered: each result in registers 25 and 26 is
                            // read after the next normal is loaded, so the face normal yields
                            // +0xC, the normal at offset 8 yields +0x18 and the normal at offset
                            // 10 yields +0x24.
                            ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 0, 3);
                            //  load vertex 0 normal.
                            c.T4 = (uint)(short)a.ReadU16(c.A2 + 8);
                            c.T4 <<= 3;
                            c.T4 += c.A1;
                            uint normal0XY = a.ReadU32(c.T4 + 0);
                            ZalriVel.Runtime.Gte.Write(2, normal0XY);
                            uint normal0Z = a.ReadU32(c.T4 + 4);
                            ZalriVel.Runtime.Gte.Write(3, normal0Z);

                            // Low byte = S6 + (reg25 >> 6), high byte = S7 + (-reg26 >> 6), stored
                            // as a halfword; with record bytes 0, reg25 = 640 gives 74 and reg26 =
                            // -320 gives 69, so 0x454A.
                            c.T5 = ZalriVel.Runtime.Gte.Read(25);
                            c.T5 = (uint)((int)c.T5 >> 6);
                            c.T5 = c.S6 + c.T5;
                            c.T6 = ZalriVel.Runtime.Gte.Read(26);
                            c.T6 = 0u - c.T6;
                            c.T6 = (uint)((int)c.T6 >> 6);
                            c.T6 = c.S7 + c.T6;
                            c.T6 <<= 8;
                            c.T5 = c.T6 + c.T5;
                            { uint a0 = c.A3 + 0xC; a.WriteU16(a0, (ushort)(c.T5)); };
                            ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 1, 3);
                            //  load vertex 1 normal.
                            c.T4 = (uint)(short)a.ReadU16(c.A2 + 10);
                            c.T4 <<= 3;
                            c.T4 += c.A1;
                            uint normal1XY = a.ReadU32(c.T4 + 0);
                            ZalriVel.Runtime.Gte.Write(4, normal1XY);
                            uint normal1Z = a.ReadU32(c.T4 + 4);
                            ZalriVel.Runtime.Gte.Write(5, normal1Z);
                            c.T5 = ZalriVel.Runtime.Gte.Read(25);
                            c.T5 = (uint)((int)c.T5 >> 6);
                            c.T5 = c.S6 + c.T5;
                            c.T6 = ZalriVel.Runtime.Gte.Read(26);
                            c.T6 = 0u - c.T6;
                            c.T6 = (uint)((int)c.T6 >> 6);
                            c.T6 = c.S7 + c.T6;
                            c.T6 <<= 8;
                            c.T5 = c.T6 + c.T5;
                            { uint a0 = c.A3 + 0x18; a.WriteU16(a0, (ushort)(c.T5)); };
                            ZalriVel.Runtime.Gte.MvmvaOp(12, false, 0, 2, 3);
                            //  load vertex 2 normal.
                            c.T4 = (uint)(short)a.ReadU16(c.A2 + 12);
                            c.T4 <<= 3;
                            c.T4 += c.A1;
                            uint normal2XY = a.ReadU32(c.T4 + 0);
                            ZalriVel.Runtime.Gte.Write(0, normal2XY);
                            uint normal2Z = a.ReadU32(c.T4 + 4);
                            ZalriVel.Runtime.Gte.Write(1, normal2Z);
                            c.T5 = ZalriVel.Runtime.Gte.Read(25);
                            c.T5 = (uint)((int)c.T5 >> 6);
                            c.T5 = c.S6 + c.T5;
                            c.T6 = ZalriVel.Runtime.Gte.Read(26);
                            c.T6 = 0u - c.T6;
                            c.T6 = (uint)((int)c.T6 >> 6);
                            c.T6 = c.S7 + c.T6;
                            c.T6 <<= 8;
                            c.T5 = c.T6 + c.T5;
                            { uint a0 = c.A3 + 0x24; a.WriteU16(a0, (ushort)(c.T5)); };
                            //  load second matrix from scratchpad
                            c.T9 = 0x1F800000u;
                            c.At = 0x0;
                            c.At += c.T9;
                            c.T5 = a.ReadU32(c.At + 52);
                            c.T6 = a.ReadU32(c.T5 + 0);
                            c.T7 = a.ReadU32(c.T5 + 4);
                            ZalriVel.Runtime.Gte.WriteControl(0, c.T6, 0x800B7114u);
                            ZalriVel.Runtime.Gte.WriteControl(1, c.T7, 0x800B7118u);
                            c.T6 = a.ReadU32(c.T5 + 8);
                            c.T7 = a.ReadU32(c.T5 + 12);
                            c.T9 = a.ReadU32(c.T5 + 16);
                            ZalriVel.Runtime.Gte.WriteControl(2, c.T6, 0x800B7128u);
                            ZalriVel.Runtime.Gte.WriteControl(3, c.T7, 0x800B712Cu);
                            ZalriVel.Runtime.Gte.WriteControl(4, c.T9, 0x800B7130u);
                            //  load vertex 1 and 2 normals.
                            c.T5 = (uint)(short)a.ReadU16(c.A2 + 14);
                            c.T6 = (uint)(short)a.ReadU16(c.A2 + 16);
                            c.T5 <<= 3;
                            c.T6 <<= 3;
                            c.T5 += c.A1;
                            c.T6 += c.A1;
                            uint lightNormal1XY = a.ReadU32(c.T5);
                            ZalriVel.Runtime.Gte.Write(2, lightNormal1XY);
                            uint lightNormal1Z = a.ReadU32(c.T5 + 4);
                            ZalriVel.Runtime.Gte.Write(3, lightNormal1Z);
                            uint lightNormal2XY = a.ReadU32(c.T6);
                            ZalriVel.Runtime.Gte.Write(4, lightNormal2XY);
                            uint lightNormal2Z = a.ReadU32(c.T6 + 4);
                            ZalriVel.Runtime.Gte.Write(5, lightNormal2Z);
                            // The V1 value taken from the caller's stack selects NcdtOp or NcctOp,
                            // and the resulting colours are then read from registers 20-22.
                            if (c.V1 != 0) {
                                ZalriVel.Runtime.Gte.NcdtOp(12, true);
                            } else {
                                ZalriVel.Runtime.Gte.NcctOp(12, true);
                            }

                            //  do ordering table.
                            c.S6 = a.ReadU32(c.SP + 52);
                            c.S7 = a.ReadU32(c.SP + 56);
                            // Table slot S0 + index*4 takes the packet's low 24 address bits, and
                            // the packet tag takes the slot's old contents ORed with 0x09000000,
                            // putting the packet at the head of that slot's chain; index 208 uses
                            // S0+832.
                            c.T9 = c.A3 & c.S6;
                            c.T8 <<= 2;
                            c.T8 += c.S0;
                            c.At = a.ReadU32(c.T8 + 0);
                            { uint a0 = c.T8 + 0x0; a.WriteU32(a0, c.T9); };
                            c.At |= c.S7;
                            a.WriteU32(c.T9 + 0, c.At);
                            //  RGB0
                            uint rgb0 = ZalriVel.Runtime.Gte.Read(20);
                            { uint a0 = c.A3 + 0x4; a.WriteU32(a0, rgb0); };
                            //  RGB1
                            uint rgb1 = ZalriVel.Runtime.Gte.Read(21);
                            { uint a0 = c.A3 + 0x10; a.WriteU32(a0, rgb1); };
                            //  RGB2
                            uint rgb2 = ZalriVel.Runtime.Gte.Read(22);
                            { uint a0 = c.A3 + 0x1C; a.WriteU32(a0, rgb2); };
                            // Byte 3 of the tag receives 9 again, the same count already ORed in,
                            // and T9 is reset for the global address below.
                            c.T9 = 0x800E0000u;
                            c.T8 = 0x9u;
                            { uint a0 = c.A3 + 0x3; a.WriteU8(a0, (byte)c.T8); };

                            //  load texture.
                            c.At = 0x10000u;
                            c.At += c.T9;
                            c.T9 = a.ReadU32(c.At - 8808u);
                            c.T7 = (uint)(short)a.ReadU16(c.T9 + 6);
                            c.T8 = (uint)(short)a.ReadU16(c.T9 + 10);
                            { uint a0 = c.A3 + 0xE; a.WriteU16(a0, (ushort)(c.T7)); };
                            { uint a0 = c.A3 + 0x1A; a.WriteU16(a0, (ushort)(c.T8)); };
                            // Only drawn faces advance the output, by the 40-byte packet size.
                            c.A3 += 40;
                        }
                    }
                }
                // A2 advances 24 bytes for every face, drawn or not, and FP drops on every pass
                // including the last through the decrement after the loop; a count of 3 gives
                // three passes, A2 + 72 and FP - 3.
                c.A2 += 24;
                c.S5 -= 1;
                if ((int)c.S5 <= 0) break;
                c.FP = c.FP - 1;
            }
            c.FP = c.FP - 1;

            // The next free packet address is left at scratchpad 0x1F800010.
            c.T8 = 0x1F80_0000u;
            c.T8 |= 0x10u;
            a.WriteU32(c.T8 + 0, c.A3);
            //  store state pointers.
            a.WriteU32(c.V0 + 64, c.A2);
            a.WriteU32(c.V0 + 68, c.FP);
            // The callee-saved registers are restored from the same slots they were saved to
            // before the 68-byte frame is released.
            c.S0 = a.ReadU32(c.SP + 16);
            c.S1 = a.ReadU32(c.SP + 20);
            c.S2 = a.ReadU32(c.SP + 24);
            c.S3 = a.ReadU32(c.SP + 28);
            c.S4 = a.ReadU32(c.SP + 32);
            c.S5 = a.ReadU32(c.SP + 36);
            c.S6 = a.ReadU32(c.SP + 40);
            c.S7 = a.ReadU32(c.SP + 44);
            c.FP = a.ReadU32(c.SP + 48);
            c.SP += 68;
            return;
        }
    }
}
