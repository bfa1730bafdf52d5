/*
 * Both methods walk a list of 16-byte faces, project their vertices with the geometry coprocessor
 * (Gte and NativeProjection), cull faces by winding and by depth, and append drawable records to
 * an output buffer. Each record is linked into a depth-indexed table whose base comes from the
 * context block. func_800B7A04 handles four-vertex faces and writes 24-byte records. func_800B7DBC
 * handles three-vertex faces, also rejects faces lying wholly above or below a screen band, and
 * writes 28-byte records with one colour per corner. Both take the vertex base in A0, normal base
 * in A1, face list in A2 and output cursor in A3, plus a context block pointer, a lighting
 * selector and a flags word from the stack. While the current face is still in the coprocessor,
 * each prefetches the next face's vertex addresses into the context block, and each leaves the
 * end-of-list pointer at context+64 and the final output cursor at a fixed address plus 16.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled {
    public static partial class MediEvil_game {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B7A04(CpuContext c, IMemory m) {
            // The 48-byte frame holds S0–S7 at +16..+44 and a scratch copy of the face colour word
            // at SP+0, so the stack arguments sit at SP+64 (context block), SP+68 (lighting
            // selector) and SP+72 (flag bits).
            PSMemory a = (PSMemory)m;
            c.SP -= 48u;
            // Register arguments are read once: A0 becomes T5 (vertex base), A2 becomes the face
            // pointer T3, A3 becomes the output pointer T1, and A1 stays the normal base for the
            // whole loop.
            c.T5 = c.A0;
            c.T3 = c.A2;
            c.T1 = c.A3;
            a.WriteU32(c.SP + 44u, c.S7);
            a.WriteU32(c.SP + 40u, c.S6);
            a.WriteU32(c.SP + 36u, c.S5);
            a.WriteU32(c.SP + 32u, c.S4);
            a.WriteU32(c.SP + 28u, c.S3);
            a.WriteU32(c.SP + 24u, c.S2);
            a.WriteU32(c.SP + 20u, c.S1);
            a.WriteU32(c.SP + 16u, c.S0);
            // The face count is the u16 just before the first face (T3-2). Each vertex index
            // becomes an address as base + index*8, so index 5 with base 0x1000 gives 0x1028, and
            // the first face's four vertex addresses fill context slots +0, +4, +8 and +12.
            c.V0 = a.ReadU16(c.T3);
            c.T4 = a.ReadU16(c.T3 - 2u);
            c.T0 = a.ReadU32(c.SP + 64u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T5 + c.V0;
            c.V1 = c.T4;
            a.WriteU32(c.T0, c.V0);
            c.V0 = a.ReadU16(c.T3 + 2u);
            // Context fields held for the whole loop: T9 is the depth table base (+32), S3 the
            // right shift for averaged depth (+36), S2 the exclusive upper depth bound (+40) and
            // S1 the lower bound (+44).
            c.T9 = a.ReadU32(c.T0 + 32u);
            c.S3 = a.ReadU16(c.T0 + 36u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T5 + c.V0;
            a.WriteU32(c.T0 + 4u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 4u);
            c.S2 = a.ReadU32(c.T0 + 40u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T5 + c.V0;
            a.WriteU32(c.T0 + 8u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 6u);
            c.S1 = a.ReadU32(c.T0 + 44u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T5 + c.V0;
            a.WriteU32(c.T0 + 12u, c.V0);
            // S4 selects Ncds over Nccs when non-zero. T7 bits used below: 16 sets bit 1 in the
            // top byte of the colour copy, 2 keeps faces that fail the winding test, 2 and 4
            // together flip the normal of such faces, and 32 skips lighting and copies the colour
            // word instead.
            c.S4 = a.ReadU32(c.SP + 68u);
            c.T7 = a.ReadU32(c.SP + 72u);
            // A zero count skips the loop, leaving +68 untouched and storing the unchanged face
            // pointer at +64.
            if (c.V1 == 0u) {
                c.T4 = c.T4 - 1u;
            } else {
                // T4 starts at count-1 and is tested before each decrement, so the loop runs
                // exactly count times; a count of 3 gives tested values 2, 1 and 0.
                c.T4 = c.T4 - 1u;
                // T8 is where each winding result is kept. T6 = 0x00FFFFFF and S0 = 0xFF000000
                // split a word into its 24-bit link field and its top byte.
                c.T8 = c.T0 + 52u;
                c.T6 = 16711680u;
                c.T6 = c.T6 | 65535u;
                c.S0 = 4278190080u;
                // A2 is moved to face+8, so A2+0 is the current face's normal index, A2+4 its
                // colour word, and A2+8..+14 the next face's vertex indices. A3 runs 3 bytes ahead
                // of T1, so A3 addresses the record's top tag byte and A3+1 its word at +4.
                c.A2 = c.A2 + 8u;
                c.A3 = c.A3 + 3u;
                while (true) {
                    Interrupts.Poll(c, m);
                    // The first projection uses slots +0, +4 and +12, which are face vertices 0, 1
                    // and 3; slot +8 (vertex 2) is projected separately after the winding test.
                    c.S5 = a.ReadU32(c.T0);
                    c.S6 = a.ReadU32(c.T0 + 4u);
                    c.S7 = a.ReadU32(c.T0 + 12u);
                    uint b = a.ReadU32(c.S5);
                    Gte.Write(0, b);
                    uint e = a.ReadU32(c.S5 + 4u);
                    Gte.Write(1, e);
                    uint p = a.ReadU32(c.S6);
                    Gte.Write(2, p);
                    uint r = a.ReadU32(c.S6 + 4u);
                    Gte.Write(3, r);
                    uint v = a.ReadU32(c.S7);
                    Gte.Write(4, v);
                    uint x = a.ReadU32(c.S7 + 4u);
                    Gte.Write(5, x);
                    // Right after Rtpt, slots +0, +4 and +12 are overwritten with the next face's
                    // vertex addresses. Slot +8 is still read for this face before it too is
                    // refreshed.
                    NativeProjection.Rtpt(12, false);
                    c.V0 = a.ReadU16(c.A2 + 8u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T5 + c.V0;
                    a.WriteU32(c.T0, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 10u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T5 + c.V0;
                    a.WriteU32(c.T0 + 4u, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 14u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T5 + c.V0;
                    a.WriteU32(c.T0 + 12u, c.V0);
                    // Nclip gives the signed area of the three projected points. T2 is cleared for
                    // every face and becomes 1 only when the face is judged to face away.
                    Gte.Nclip();
                    c.T2 = 0u;
                    c.S5 = a.ReadU32(c.T0 + 8u);
                    uint z = a.ReadU32(c.S5);
                    Gte.Write(0, z);
                    uint y = a.ReadU32(c.S5 + 4u);
                    Gte.Write(1, y);
                    // The winding result and the first screen point (record +8) are saved before
                    // Rtps, because Rtps pushes a new point into the queue and drops the oldest.
                    uint w = Gte.Read(24);
                    a.WriteU32(c.T8, w);
                    c.V0 = c.T1 + 8u;
                    uint @as = Gte.Read(12);
                    uint by = c.V0;
                    a.WriteU32(by, @as);
                    NativeProjection.Store(12, by, @as, false);
                    // After Rtps the queue holds vertices 1, 3 and 2, so the record's four points
                    // end up in the order 0, 1, 3, 2.
                    NativeProjection.Rtps(12, false);
                    // The colour word at face+12 is copied to SP+0 so the flag 16 change never
                    // alters the face data; the copy is then loaded as the coprocessor's colour
                    // input for lighting.
                    c.V0 = a.ReadU32(c.A2 + 4u);
                    a.WriteU32(c.SP, c.V0);
                    c.V0 = c.T7 & 16u;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU8(c.SP + 3u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU8(c.SP + 3u, (byte)c.V0);
                    }
                    uint @do = a.ReadU32(c.SP);
                    Gte.Write(6, @do);
                    // The next face's index at +4 fills slot +8 here, which completes the prefetch
                    // of all four slots.
                    c.V0 = a.ReadU16(c.A2 + 12u);
                    c.V1 = a.ReadU32(c.T0 + 52u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T5 + c.V0;
                    // A positive first winding result accepts the face without a second test.
                    // Otherwise Nclip is rerun on the queue's current points (vertices 1, 3, 2),
                    // and that result replaces the stored one.
                    if ((int)c.V1 > 0) {
                        a.WriteU32(c.T0 + 8u, c.V0);
                    } else {
                        a.WriteU32(c.T0 + 8u, c.V0);
                        Gte.Nclip();
                        uint dx = Gte.Read(24);
                        a.WriteU32(c.T8, dx);
                        c.V0 = a.ReadU32(c.T0 + 52u);
                        // T2 becomes 1 when the second result is zero or positive, and the face is
                        // then dropped unless flag 2 is set. A negative second result leaves T2 at
                        // 0, so the face is drawn as facing forward.
                        if ((int)c.V0 < 0) {
                            c.V0 = c.T7 & 2u;
                        } else {
                            c.V0 = c.T7 & 2u;
                            c.T2 = 1u;
                        }
                        if (c.V0 == 0u && c.T2 != 0u) {
                            goto L1;
                        }
                    }
                    // Avsz4 averages the four depths; the average is shifted right (arithmetic) by
                    // the context shift and offset by the signed u16 at +38. For example, an
                    // average of 800 with shift 2 and offset 10 gives 210. The face is drawn only
                    // when lower bound <= value < upper bound, but the value is stored at +56
                    // either way.
                    Gte.Avsz4();
                    c.V0 = c.T0 + 56u;
                    uint dz = Gte.Read(7);
                    a.WriteU32(c.V0, dz);
                    c.V0 = a.ReadU32(c.T0 + 56u);
                    c.V1 = (uint)(short)a.ReadU16(c.T0 + 38u);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.S3 & 31));
                    c.V1 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V1 < (int)c.S1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        a.WriteU32(c.T0 + 56u, c.V1);
                    } else {
                        a.WriteU32(c.T0 + 56u, c.V1);
                        c.V0 = (uint)((int)c.V1 < (int)c.S2 ? 1 : 0);
                        if (c.V0 == 0u) {
                            c.A0 = c.T1 + 12u;
                        } else {
                            c.A0 = c.T1 + 12u;
                            c.V1 = c.T1 + 16u;
                            c.V0 = c.T1 + 20u;
                            // The three remaining points go to +12, +16 and +20. Each store is
                            // also passed to NativeProjection.Store with the same register number,
                            // address and value.
                            uint fx = Gte.Read(12);
                            uint fy = c.A0;
                            a.WriteU32(fy, fx);
                            NativeProjection.Store(12, fy, fx, false);
                            uint fz = Gte.Read(13);
                            uint gx = c.V1;
                            a.WriteU32(gx, fz);
                            NativeProjection.Store(13, gx, fz, false);
                            uint gy = Gte.Read(14);
                            uint gz = c.V0;
                            a.WriteU32(gz, gy);
                            NativeProjection.Store(14, gz, gy, false);
                            // Flag 32 skips lighting, and the colour copy at SP+0 goes straight to
                            // T1+4 through A3+1.
                            c.V0 = c.T7 & 32u;
                            if (c.V0 != 0u) {
                                c.V1 = c.T7 & 6u;
                            } else {
                                c.V1 = c.T7 & 6u;
                                c.V0 = 6u;
                                uint id, @if, @in, @is;
                                // When flags 2 and 4 are both set and T2 marks the face as facing
                                // away, the normal's three u16 components are negated into
                                // SP+8..+12 so the back side is lit. Otherwise the normal at A1 +
                                // index*8 is loaded unchanged.
                                if (c.V1 == c.V0 && c.T2 != 0u) {
                                    c.V0 = a.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = a.ReadU16(c.V0);
                                    c.V0 = 0u - c.V0;
                                    a.WriteU16(c.SP + 8u, (ushort)c.V0);
                                    c.V0 = a.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = a.ReadU16(c.V0 + 2u);
                                    c.V0 = 0u - c.V0;
                                    a.WriteU16(c.SP + 10u, (ushort)c.V0);
                                    c.V0 = a.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = a.ReadU16(c.V0 + 4u);
                                    c.V0 = 0u - c.V0;
                                    a.WriteU16(c.SP + 12u, (ushort)c.V0);
                                    c.V0 = c.SP + 8u;
                                    id = a.ReadU32(c.V0);
                                    Gte.Write(0, id);
                                    @if = a.ReadU32(c.V0 + 4u);
                                    Gte.Write(1, @if);
                                } else {
                                    c.V0 = a.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A1 + c.V0;
                                    @in = a.ReadU32(c.V0);
                                    Gte.Write(0, @in);
                                    @is = a.ReadU32(c.V0 + 4u);
                                    Gte.Write(1, @is);
                                }
                                // S4 non-zero selects Ncds and zero selects Nccs; either way the
                                // resulting colour is written to the record's word at +4.
                                if (c.S4 != 0u) {
                                    Gte.NcdsOp(12, true);
                                    c.V0 = c.T1 + 4u;
                                } else {
                                    Gte.NccsOp(12, true);
                                    c.V0 = c.T1 + 4u;
                                }
                                uint kv = Gte.Read(22);
                                a.WriteU32(c.V0, kv);
                                goto L0;
                            }
                            c.V0 = a.ReadU32(c.SP);
                            a.WriteU32(c.A3 + 1u, c.V0);
                            L0:
                            c.V0 = a.ReadU32(c.T0 + 56u);
                            c.V1 = a.ReadU32(c.T1);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T9;
                            c.V0 = a.ReadU32(c.V0);
                            c.V1 = c.V1 & c.S0;
                            c.V0 = c.V0 & c.T6;
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32(c.T1, c.V1);
                            c.V1 = a.ReadU32(c.T0 + 56u);
                            c.A0 = c.T1 & c.T6;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.T9;
                            c.V0 = a.ReadU32(c.V1);
                            c.T1 = c.T1 + 24u;
                            c.V0 = c.V0 & c.S0;
                            c.V0 = c.V0 | c.A0;
                            a.WriteU32(c.V1, c.V0);
                            // The record's top byte is set to 5, the number of words after the
                            // first in a 24-byte record. T1 and A3 then both move 24 bytes, so a
                            // dropped face never consumes output space.
                            c.V0 = 5u;
                            a.WriteU8(c.A3, (byte)c.V0);
                            c.A3 = c.A3 + 24u;
                        }
                    }
                    L1:
                    c.A2 = c.A2 + 16u;
                    c.T3 = c.T3 + 16u;
                    c.V1 = c.T4;
                    c.V0 = a.ReadU32(c.T0 + 68u);
                    c.T4 = c.T4 - 1u;
                    c.V0 = c.V0 - 1u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    a.WriteU32(c.T0 + 68u, c.V0);
                }
                a.WriteU32(c.T0 + 68u, c.V0);
            }
            // The pointer past the last processed face is stored at context+64.
            a.WriteU32(c.T0 + 64u, c.T3);
            c.S7 = a.ReadU32(c.SP + 44u);
            c.S6 = a.ReadU32(c.SP + 40u);
            c.S5 = a.ReadU32(c.SP + 36u);
            c.S4 = a.ReadU32(c.SP + 32u);
            c.S3 = a.ReadU32(c.SP + 28u);
            c.S2 = a.ReadU32(c.SP + 24u);
            c.S1 = a.ReadU32(c.SP + 20u);
            c.S0 = a.ReadU32(c.SP + 16u);
            // The next free output address is stored at fixed address 528482304 + 16 once the
            // saved registers are restored.
            c.At = 528482304u;
            a.WriteU32(c.At + 16u, c.T1);
            c.SP += 48u;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_800B7DBC(CpuContext c, IMemory m) {
            // The 64-byte frame keeps S0–S7 at +32..+60, the colour word at SP+0 and negated
            // normals at SP+8..+28, so the stack arguments are at SP+80 (context), SP+84 (lighting
            // selector) and SP+88 (flags).
            PSMemory a = (PSMemory)m;
            c.SP -= 64u;
            c.T6 = c.A0;
            c.T3 = c.A2;
            c.T1 = c.A3;
            a.WriteU32(c.SP + 60u, c.S7);
            a.WriteU32(c.SP + 56u, c.S6);
            a.WriteU32(c.SP + 52u, c.S5);
            a.WriteU32(c.SP + 48u, c.S4);
            a.WriteU32(c.SP + 44u, c.S3);
            a.WriteU32(c.SP + 40u, c.S2);
            a.WriteU32(c.SP + 36u, c.S1);
            a.WriteU32(c.SP + 32u, c.S0);
            c.V0 = a.ReadU16(c.T3);
            c.T2 = a.ReadU16(c.T3 - 2u);
            c.T0 = a.ReadU32(c.SP + 80u);
            // T5 is the u16 at fixed address 528482304 + 154, used as the exclusive lower-screen
            // limit for the y rejection test.
            c.T5 = 528482304u;
            c.T5 = a.ReadU16(c.T5 + 154u);
            // Vertex addresses are base + index*8, as in func_800B7A04, but only three slots (+0,
            // +4, +8) are filled. Here the depth table base is T8, and the 24-bit link masks are
            // T4 and T9.
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            c.V1 = c.T2;
            a.WriteU32(c.T0, c.V0);
            c.V0 = a.ReadU16(c.T3 + 2u);
            c.T8 = a.ReadU32(c.T0 + 32u);
            c.S3 = a.ReadU16(c.T0 + 36u);
            c.S2 = a.ReadU32(c.T0 + 40u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            a.WriteU32(c.T0 + 4u, c.V0);
            c.V0 = a.ReadU16(c.T3 + 4u);
            c.S1 = a.ReadU32(c.T0 + 44u);
            c.V0 = c.V0 << 3;
            c.V0 = c.T6 + c.V0;
            a.WriteU32(c.T0 + 8u, c.V0);
            c.S4 = a.ReadU32(c.SP + 84u);
            c.T7 = a.ReadU32(c.SP + 88u);
            // The face count works as in func_800B7A04: count-1 is tested before each decrement,
            // so count faces are processed, and zero skips the loop and leaves +68 alone.
            if (c.V1 == 0u) {
                c.T2 = c.T2 - 1u;
            } else {
                c.T2 = c.T2 - 1u;
                // S0 = 6 is both the value compared against flags 2 and 4 and the tag byte, which
                // is the number of words after the first in a 28-byte record.
                c.S0 = 6u;
                c.T4 = 16711680u;
                c.T4 = c.T4 | 65535u;
                c.T9 = 4278190080u;
                // A2 is moved to face+10, so A2-4, A2-2 and A2 are the three normal indices, A2+2
                // is the colour word at face+12, and A2+6..+10 are the next face's vertex indices.
                // A3 again runs 3 bytes ahead of T1.
                c.A2 = c.A2 + 10u;
                c.A3 = c.A3 + 3u;
                while (true) {
                    Interrupts.Poll(c, m);
                    c.S5 = a.ReadU32(c.T0);
                    c.S6 = a.ReadU32(c.T0 + 4u);
                    c.S7 = a.ReadU32(c.T0 + 8u);
                    uint b = a.ReadU32(c.S5);
                    Gte.Write(0, b);
                    uint e = a.ReadU32(c.S5 + 4u);
                    Gte.Write(1, e);
                    uint p = a.ReadU32(c.S6);
                    Gte.Write(2, p);
                    uint r = a.ReadU32(c.S6 + 4u);
                    Gte.Write(3, r);
                    uint v = a.ReadU32(c.S7);
                    Gte.Write(4, v);
                    uint x = a.ReadU32(c.S7 + 4u);
                    Gte.Write(5, x);
                    // After Rtpt, the slots are refilled with the next face's vertices; the
                    // projected points stay in the coprocessor while the context already holds the
                    // next face.
                    NativeProjection.Rtpt(12, false);
                    c.V0 = a.ReadU16(c.A2 + 6u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 8u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0 + 4u, c.V0);
                    c.V0 = a.ReadU16(c.A2 + 10u);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.T6 + c.V0;
                    a.WriteU32(c.T0 + 8u, c.V0);
                    Gte.Nclip();
                    // The colour word is copied to SP+0, and flag 16 sets bit 1 of its top byte
                    // before it is loaded as the colour input.
                    c.V0 = a.ReadU32(c.A2 + 2u);
                    a.WriteU32(c.SP, c.V0);
                    c.V0 = c.T7 & 16u;
                    if (c.V0 != 0u) {
                        c.V0 = a.ReadU8(c.SP + 3u);
                        c.V0 = c.V0 | 2u;
                        a.WriteU8(c.SP + 3u, (byte)c.V0);
                    }
                    uint y = a.ReadU32(c.SP);
                    Gte.Write(6, y);
                    c.V0 = c.T0 + 52u;
                    uint w = Gte.Read(24);
                    a.WriteU32(c.V0, w);
                    // Without flag 2, a face whose winding result is zero or negative is dropped;
                    // with flag 2, every face passes this test.
                    c.V0 = c.T7 & 2u;
                    if (c.V0 == 0u) {
                        c.V0 = a.ReadU32(c.T0 + 52u);
                        if ((int)c.V0 <= 0) {
                            goto L2;
                        }
                    }
                    // Avsz3 averages three depths, then the same shift, offset and lower and upper
                    // bounds as in func_800B7A04 are applied, with the value kept at +56.
                    Gte.Avsz3();
                    c.V0 = c.T0 + 56u;
                    uint z = Gte.Read(7);
                    a.WriteU32(c.V0, z);
                    c.V0 = a.ReadU32(c.T0 + 56u);
                    c.V1 = (uint)(short)a.ReadU16(c.T0 + 38u);
                    c.V0 = (uint)((int)c.V0 >> ((int)c.S3 & 31));
                    c.V1 = c.V0 + c.V1;
                    c.V0 = (uint)((int)c.V1 < (int)c.S1 ? 1 : 0);
                    if (c.V0 != 0u) {
                        a.WriteU32(c.T0 + 56u, c.V1);
                    } else {
                        a.WriteU32(c.T0 + 56u, c.V1);
                        c.V0 = (uint)((int)c.V1 < (int)c.S2 ? 1 : 0);
                        if (c.V0 != 0u) {
                            // The three screen points are written to record +8, +16 and +24 before
                            // the y test; a rejected face leaves them there to be overwritten by
                            // the next accepted face.
                            uint @as = Gte.Read(12);
                            uint by = c.T1 + 8u;
                            a.WriteU32(by, @as);
                            NativeProjection.Store(12, by, @as, false);
                            uint @do = Gte.Read(13);
                            uint dx = c.T1 + 16u;
                            a.WriteU32(dx, @do);
                            NativeProjection.Store(13, dx, @do, false);
                            uint dy = Gte.Read(14);
                            uint dz = c.T1 + 24u;
                            a.WriteU32(dz, dy);
                            NativeProjection.Store(14, dz, dy, false);
                            // A3+7, +15 and +23 are the y halves of those points (record +10, +18,
                            // +26). The face is dropped when all three y are negative or all three
                            // are at or above T5. With T5 = 240, ys of -5, 250 and 300 are kept
                            // because -5 < 240, while 245, 250 and 300 are dropped.
                            c.V0 = (uint)(short)a.ReadU16(c.A3 + 7u);
                            if ((int)c.V0 >= 0) {
                                c.V0 = (uint)((int)c.V0 < (int)c.T5 ? 1 : 0);
                            } else {
                                c.V0 = (uint)((int)c.V0 < (int)c.T5 ? 1 : 0);
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 15u);
                                if ((int)c.V0 < 0) {
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 23u);
                                    if ((int)c.V0 < 0) {
                                        goto L2;
                                    }
                                }
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 7u);
                                c.V0 = (uint)((int)c.V0 < (int)c.T5 ? 1 : 0);
                            }
                            if (c.V0 != 0u) {
                                c.V0 = c.T7 & 32u;
                            } else {
                                c.V0 = c.T7 & 32u;
                                c.V0 = (uint)(short)a.ReadU16(c.A3 + 15u);
                                c.V0 = (uint)((int)c.V0 < (int)c.T5 ? 1 : 0);
                                if (c.V0 != 0u) {
                                    c.V0 = c.T7 & 32u;
                                } else {
                                    c.V0 = c.T7 & 32u;
                                    c.V0 = (uint)(short)a.ReadU16(c.A3 + 23u);
                                    c.V0 = (uint)((int)c.V0 < (int)c.T5 ? 1 : 0);
                                    if (c.V0 == 0u) {
                                        c.V0 = c.T7 & 32u;
                                        goto L2;
                                    }
                                    c.V0 = c.T7 & 32u;
                                }
                            }
                            // Flag 32 skips lighting and copies the colour word into all three
                            // colour slots (+4, +12, +20).
                            if (c.V0 != 0u) {
                                c.V0 = c.T7 & 6u;
                            } else {
                                c.V0 = c.T7 & 6u;
                                uint fx, fy, fz, gx, gy, gz;
                                // With flags 2 and 4 set and a winding result of zero or less,
                                // each of the three normals is negated component by component into
                                // the stack blocks at SP+8, SP+16 and SP+24, and those blocks are
                                // loaded as the coprocessor's three input vectors.
                                if (c.V0 == c.S0) {
                                    c.V0 = a.ReadU32(c.T0 + 52u);
                                    if ((int)c.V0 > 0) {
                                        c.A0 = c.SP + 8u;
                                    } else {
                                        c.A0 = c.SP + 8u;
                                        c.V0 = a.ReadU16(c.A2 - 4u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 8u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 4u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 2u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 10u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 4u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 4u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 12u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 2u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 16u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 2u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 2u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 18u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2 - 2u);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 4u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 20u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 24u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 2u);
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 26u, (ushort)c.V0);
                                        c.V0 = a.ReadU16(c.A2);
                                        c.V0 = c.V0 << 3;
                                        c.V0 = c.V0 + c.A1;
                                        c.V0 = a.ReadU16(c.V0 + 4u);
                                        c.V1 = c.SP + 16u;
                                        c.V0 = 0u - c.V0;
                                        a.WriteU16(c.SP + 28u, (ushort)c.V0);
                                        c.V0 = c.SP + 24u;
                                        fx = a.ReadU32(c.A0);
                                        Gte.Write(0, fx);
                                        fy = a.ReadU32(c.A0 + 4u);
                                        Gte.Write(1, fy);
                                        fz = a.ReadU32(c.V1);
                                        Gte.Write(2, fz);
                                        gx = a.ReadU32(c.V1 + 4u);
                                        Gte.Write(3, gx);
                                        gy = a.ReadU32(c.V0);
                                        Gte.Write(4, gy);
                                        gz = a.ReadU32(c.V0 + 4u);
                                        Gte.Write(5, gz);
                                        goto L0;
                                    }
                                }
                                // Otherwise the normals at A1 + index*8 for the face's three
                                // normal indices are loaded unchanged.
                                c.A0 = a.ReadU16(c.A2 - 4u);
                                c.V1 = a.ReadU16(c.A2 - 2u);
                                c.V0 = a.ReadU16(c.A2);
                                c.A0 = c.A0 << 3;
                                c.A0 = c.A1 + c.A0;
                                c.V1 = c.V1 << 3;
                                c.V1 = c.A1 + c.V1;
                                c.V0 = c.V0 << 3;
                                c.V0 = c.A1 + c.V0;
                                uint id = a.ReadU32(c.A0);
                                Gte.Write(0, id);
                                uint @if = a.ReadU32(c.A0 + 4u);
                                Gte.Write(1, @if);
                                uint @in = a.ReadU32(c.V1);
                                Gte.Write(2, @in);
                                uint @is = a.ReadU32(c.V1 + 4u);
                                Gte.Write(3, @is);
                                uint kv = a.ReadU32(c.V0);
                                Gte.Write(4, kv);
                                uint on = a.ReadU32(c.V0 + 4u);
                                Gte.Write(5, on);
                                L0:
                                if (c.S4 != 0u) {
                                    Gte.NcdtOp(12, true);
                                } else {
                                    Gte.NcctOp(12, true);
                                }
                                uint @or = Gte.Read(20);
                                a.WriteU32(c.T1 + 4u, @or);
                                uint ot = Gte.Read(21);
                                a.WriteU32(c.T1 + 12u, ot);
                                uint ox = Gte.Read(22);
                                a.WriteU32(c.T1 + 20u, ox);
                                goto L1;
                            }
                            c.V0 = a.ReadU32(c.SP);
                            a.WriteU32(c.A3 + 1u, c.V0);
                            c.V0 = a.ReadU32(c.SP);
                            a.WriteU32(c.A3 + 9u, c.V0);
                            c.V0 = a.ReadU32(c.SP);
                            a.WriteU32(c.A3 + 17u, c.V0);
                            L1:
                            c.V0 = a.ReadU32(c.T0 + 56u);
                            c.V1 = a.ReadU32(c.T1);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T8;
                            c.V0 = a.ReadU32(c.V0);
                            c.V1 = c.V1 & c.T9;
                            c.V0 = c.V0 & c.T4;
                            c.V1 = c.V1 | c.V0;
                            a.WriteU32(c.T1, c.V1);
                            c.V1 = a.ReadU32(c.T0 + 56u);
                            c.A0 = c.T1 & c.T4;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.T8;
                            c.V0 = a.ReadU32(c.V1);
                            c.T1 = c.T1 + 28u;
                            c.V0 = c.V0 & c.T9;
                            c.V0 = c.V0 | c.A0;
                            a.WriteU32(c.V1, c.V0);
                            a.WriteU8(c.A3, (byte)c.S0);
                            c.A3 = c.A3 + 28u;
                        }
                    }
                    L2:
                    c.A2 = c.A2 + 16u;
                    c.T3 = c.T3 + 16u;
                    c.V1 = c.T2;
                    c.V0 = a.ReadU32(c.T0 + 68u);
                    c.T2 = c.T2 - 1u;
                    c.V0 = c.V0 - 1u;
                    if (c.V1 == 0u) {
                        break;
                    }
                    a.WriteU32(c.T0 + 68u, c.V0);
                }
                a.WriteU32(c.T0 + 68u, c.V0);
            }
            // The end-of-list face pointer goes to context+64, and after the registers are
            // restored the next free output address is stored at fixed address 528482304 + 16.
            a.WriteU32(c.T0 + 64u, c.T3);
            c.S7 = a.ReadU32(c.SP + 60u);
            c.S6 = a.ReadU32(c.SP + 56u);
            c.S5 = a.ReadU32(c.SP + 52u);
            c.S4 = a.ReadU32(c.SP + 48u);
            c.S3 = a.ReadU32(c.SP + 44u);
            c.S2 = a.ReadU32(c.SP + 40u);
            c.S1 = a.ReadU32(c.SP + 36u);
            c.S0 = a.ReadU32(c.SP + 32u);
            c.At = 528482304u;
            a.WriteU32(c.At + 16u, c.T1);
            c.SP += 64u;
        }
    }
}
