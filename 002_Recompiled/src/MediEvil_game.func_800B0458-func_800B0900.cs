/*
 * Walks a list of mesh face records, projects each face's vertices through the GTE, drops faces
 * that face away or lie outside a depth window, lights the faces it keeps and writes one draw
 * packet per kept face. Each packet is linked into a table of list heads indexed by depth. The
 * three routines differ only in face shape and lighting: triangles with a normal per vertex,
 * four-vertex faces with a normal per vertex, and triangles with one normal. All take the vertex
 * table in A0, the normal table in A1, the records in A2 (count in the word before them), the
 * packet cursor in A3, and a descriptor and lighting flag on the caller's stack. State goes back
 * through memory: the next packet address goes to a fixed address, and the advanced record pointer
 * and a counter go into the descriptor.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Handles three-vertex faces stored as 28-byte records: vertex indices at +0..+4, normal
    /// indices at +6..+10, per-face data at +12..+20 and a color word at +24. Each kept face yields
    /// a 40-byte packet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B0458(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        // The descriptor pointer and lighting flag come from the caller's stack slots at +16 and
        // +20. They are read before SP drops by 52, because after that the same slots sit at +68
        // and +72.
        c.V0 = memory.ReadU32(c.SP + 16);
        c.V1 = memory.ReadU32(c.SP + 20);
        // Pushes a 52-byte frame and saves S0–S7 and FP at +16..+48; the same slots are restored
        // before returning.
        c.SP = c.SP - 52;
        memory.WriteU32(c.SP + 16, c.S0);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 40, c.S6);
        memory.WriteU32(c.SP + 44, c.S7);
        memory.WriteU32(c.SP + 48, c.FP);
        // Descriptor fields: +32 is the depth table base, +36 a shift and +38 an offset for the
        // GTE depth, +44 the lower bound and +40 the upper bound. The two halfwords are
        // sign-extended.
        c.S0 = memory.ReadU32(c.V0 + 32);
        c.S1 = (uint)(short)memory.ReadU16(c.V0 + 36);
        c.S2 = memory.ReadU32(c.V0 + 40);
        c.S3 = memory.ReadU32(c.V0 + 44);
        c.S4 = (uint)(short)memory.ReadU16(c.V0 + 38);
        // The face count is the signed upper half of the word just before the first record, so
        // 0x00050000 gives 5. The loop tests the count only at its end, so a count of zero or less
        // still processes one face.
        c.S5 = c.A2 - 4;
        c.S5 = memory.ReadU32(c.S5);
        c.S5 = (uint)((int)c.S5 >> 16);
        // S6 becomes 0x00FFFFFF. It keeps the low 24 bits of a packet address when the packet is
        // linked into the table.
        c.S6 = 16711680;
        c.S6 = c.S6 | 65535;
        // Its high byte, 9, equals the 40-byte packet counted as 4-byte words less the first word.
        c.S7 = 150994944;
        // FP is a counter read from descriptor +68. It is lowered per face and written back at the
        // end.
        c.FP = memory.ReadU32(c.V0 + 68);
        c.T0 = (uint)(short)memory.ReadU16(c.A2);
        c.T1 = (uint)(short)memory.ReadU16(c.A2 + 2);
        c.T2 = (uint)(short)memory.ReadU16(c.A2 + 4);
        // Indices are scaled by 8 because each vertex entry is two words, loaded into GTE register
        // pairs 0–1, 2–3 and 4–5. For example, index 3 addresses A0 + 24.
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T2 = c.T2 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T2 = c.T2 + c.A0;
        while (true)
        {
            // Interrupts are polled once per face, before that face's GTE work.
            Interrupts.Poll(c, memory);
            var __gte_val_1 = memory.ReadU32(c.T0);
            ZalriVel.Runtime.Gte.Write(0, __gte_val_1);
            var __gte_val_2 = memory.ReadU32(c.T0 + 4);
            ZalriVel.Runtime.Gte.Write(1, __gte_val_2);
            var __gte_val_3 = memory.ReadU32(c.T1);
            ZalriVel.Runtime.Gte.Write(2, __gte_val_3);
            var __gte_val_4 = memory.ReadU32(c.T1 + 4);
            ZalriVel.Runtime.Gte.Write(3, __gte_val_4);
            var __gte_val_5 = memory.ReadU32(c.T2);
            ZalriVel.Runtime.Gte.Write(4, __gte_val_5);
            var __gte_val_6 = memory.ReadU32(c.T2 + 4);
            ZalriVel.Runtime.Gte.Write(5, __gte_val_6);
            // While the current face is projected, the next record's vertex indices are loaded so
            // T0–T2 are ready for the next iteration.
            c.T8 = c.A2 + 28;
            ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
            c.T0 = (uint)(short)memory.ReadU16(c.T8);
            c.T1 = (uint)(short)memory.ReadU16(c.T8 + 2);
            c.T2 = (uint)(short)memory.ReadU16(c.T8 + 4);
            c.T0 = c.T0 << 3;
            c.T1 = c.T1 << 3;
            c.T2 = c.T2 << 3;
            c.T0 = c.T0 + c.A0;
            c.T1 = c.T1 + c.A0;
            c.T2 = c.T2 + c.A0;
            // The Nclip result is read from register 24. Only strictly positive values continue,
            // so faces with zero area are dropped as well.
            ZalriVel.Runtime.Gte.Nclip();
            // The record's color word goes into register 6 before any lighting op uses it.
            var __gte_val_7 = memory.ReadU32(c.A2 + 24);
            ZalriVel.Runtime.Gte.Write(6, __gte_val_7);
            c.T8 = ZalriVel.Runtime.Gte.Read(24);
            if ((int)c.T8 > 0)
            {
                ZalriVel.Runtime.Gte.Avsz3();
                c.T4 = (uint)(short)memory.ReadU16(c.A2 + 6);
                // Depth is register 7 after Avsz3, arithmetically shifted right by the descriptor
                // shift (masked to 0–31) and then offset. For example, 800 >> 2 = 200, plus 10
                // gives 210.
                c.T8 = ZalriVel.Runtime.Gte.Read(7);
                c.T4 = c.T4 << 3;
                c.T8 = (uint)((int)c.T8 >> ((int)(c.S1 & 31)));
                c.T8 = c.T8 + c.S4;
                // A face is skipped when its depth is below the lower bound, and also when it is
                // at or above the upper bound. With bounds 0 and 1024, a depth of 210 is kept.
                c.At = ((int)c.T8 < (int)c.S3) ? 1u : 0u;
                if (c.At != 0)
                {
                    c.T4 = c.T4 + c.A1;
                }
                else
                {
                    c.T4 = c.T4 + c.A1;
                    c.At = ((int)c.T8 < (int)c.S2) ? 1u : 0u;
                    if (c.At == 0)
                    {
                        c.T5 = (uint)(short)memory.ReadU16(c.A2 + 8);
                    }
                    else
                    {
                        c.T5 = (uint)(short)memory.ReadU16(c.A2 + 8);
                        c.T6 = (uint)(short)memory.ReadU16(c.A2 + 10);
                        // The three screen positions in registers 12–14 are copied to packet +8,
                        // +20 and +32. Each one is also passed to NativeProjection.Store with its
                        // register number and address.
                        var __gte_read_417 = ZalriVel.Runtime.Gte.Read(12);
                        var __addr_410 = c.A3 + 8;
                        memory.WriteU32(__addr_410, __gte_read_417);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, __addr_410, __gte_read_417, false);
                        var __gte_read_418 = ZalriVel.Runtime.Gte.Read(13);
                        var __addr_414 = c.A3 + 20;
                        memory.WriteU32(__addr_414, __gte_read_418);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, __addr_414, __gte_read_418, false);
                        var __gte_read_419 = ZalriVel.Runtime.Gte.Read(14);
                        var __addr_421 = c.A3 + 32;
                        memory.WriteU32(__addr_421, __gte_read_419);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, __addr_421, __gte_read_419, false);
                        // Normal indices scale by 8 into the A1 table. The three normals then
                        // replace the vertex data in registers 0–5.
                        c.T5 = c.T5 << 3;
                        c.T6 = c.T6 << 3;
                        c.T5 = c.T5 + c.A1;
                        c.T6 = c.T6 + c.A1;
                        var __gte_val_8 = memory.ReadU32(c.T4);
                        ZalriVel.Runtime.Gte.Write(0, __gte_val_8);
                        var __gte_val_9 = memory.ReadU32(c.T4 + 4);
                        ZalriVel.Runtime.Gte.Write(1, __gte_val_9);
                        var __gte_val_10 = memory.ReadU32(c.T5);
                        ZalriVel.Runtime.Gte.Write(2, __gte_val_10);
                        var __gte_val_11 = memory.ReadU32(c.T5 + 4);
                        ZalriVel.Runtime.Gte.Write(3, __gte_val_11);
                        var __gte_val_12 = memory.ReadU32(c.T6);
                        ZalriVel.Runtime.Gte.Write(4, __gte_val_12);
                        var __gte_val_13 = memory.ReadU32(c.T6 + 4);
                        ZalriVel.Runtime.Gte.Write(5, __gte_val_13);
                        // A non-zero lighting flag selects NcdtOp and zero selects NcctOp. Either
                        // one leaves three colors in registers 20–22.
                        if (c.V1 != 0)
                        {
                            ZalriVel.Runtime.Gte.NcdtOp(12, true);
                        }
                        else
                        {
                            ZalriVel.Runtime.Gte.NcctOp(12, true);
                        }
                        // Links the packet into the table. T8 becomes the entry at S0 + depth*4
                        // (depth 210 gives S0 + 840). The entry's old value is kept, the entry is
                        // set to this packet's 24-bit address, and the packet's first word gets
                        // the old value OR'd with the tag.
                        c.T9 = c.A3 & c.S6;
                        c.T8 = c.T8 << 2;
                        c.T8 = c.T8 + c.S0;
                        c.At = memory.ReadU32(c.T8);
                        memory.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S7;
                        memory.WriteU32(c.T9, c.At);
                        // Colors go to +4, +16 and +28, so each vertex slot in the packet holds a
                        // color, then a position, then a per-face word.
                        var __gte_val_14 = ZalriVel.Runtime.Gte.Read(20);
                        memory.WriteU32(c.A3 + 4, __gte_val_14);
                        var __gte_val_15 = ZalriVel.Runtime.Gte.Read(21);
                        memory.WriteU32(c.A3 + 16, __gte_val_15);
                        var __gte_val_16 = ZalriVel.Runtime.Gte.Read(22);
                        memory.WriteU32(c.A3 + 28, __gte_val_16);
                        c.T8 = 9;
                        memory.WriteU8(c.A3 + 3, (byte)c.T8);
                        // Record words +12 and +16 and the halfword at +20 are copied to packet
                        // +12, +24 and +36.
                        c.T8 = memory.ReadU32(c.A2 + 12);
                        c.T9 = memory.ReadU32(c.A2 + 16);
                        c.T7 = memory.ReadU16(c.A2 + 20);
                        memory.WriteU32(c.A3 + 12, c.T8);
                        memory.WriteU32(c.A3 + 24, c.T9);
                        memory.WriteU16(c.A3 + 36, (ushort)c.T7);
                        // The cursor advances only when a packet is written, so culled faces use
                        // no output space.
                        c.A3 = c.A3 + 40;
                    }
                }
            }
            // Advances by the 28-byte record size, the same stride the prefetch above uses.
            c.A2 = c.A2 + 28;
            c.S5 = c.S5 - 1;
            if ((int)c.S5 <= 0)
            {
                break;
            }
            // FP drops here for each repeated face and once more after the loop, so in total it
            // falls by the face count; a count of 5 lowers it by 5.
            c.FP = c.FP - 1;
        }
        c.FP = c.FP - 1;
        // The final packet cursor is stored at a fixed address built from two constants. The
        // record pointer, now just past the last face, and FP are written to descriptor +64 and
        // +68.
        c.T8 = 528482304;
        c.T8 = c.T8 | 16;
        memory.WriteU32(c.T8, c.A3);
        memory.WriteU32(c.V0 + 64, c.A2);
        memory.WriteU32(c.V0 + 68, c.FP);
        // Restores the callee-saved registers from the frame, then pops it.
        c.S0 = memory.ReadU32(c.SP + 16);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.FP = memory.ReadU32(c.SP + 48);
        c.SP = c.SP + 52;
    }

    /// <summary>
    /// Handles four-vertex faces stored as 36-byte records: vertex indices at +0..+6, normal
    /// indices at +8..+14, per-face data at +16..+26 and a color word at +32. Each kept face yields
    /// a 52-byte packet with four colors and four screen positions.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B065C(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.SP + 16);
        c.V1 = memory.ReadU32(c.SP + 20);
        c.SP = c.SP - 52;
        memory.WriteU32(c.SP + 16, c.S0);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 40, c.S6);
        memory.WriteU32(c.SP + 44, c.S7);
        memory.WriteU32(c.SP + 48, c.FP);
        c.S0 = memory.ReadU32(c.V0 + 32);
        c.S1 = (uint)(short)memory.ReadU16(c.V0 + 36);
        c.S2 = memory.ReadU32(c.V0 + 40);
        c.S3 = memory.ReadU32(c.V0 + 44);
        c.S4 = (uint)(short)memory.ReadU16(c.V0 + 38);
        c.S5 = c.A2 - 4;
        c.S5 = memory.ReadU32(c.S5);
        c.S5 = (uint)((int)c.S5 >> 16);
        c.S6 = 16711680;
        c.S6 = c.S6 | 65535;
        // Its high byte, 12, equals the 52-byte packet as 13 words less the first word.
        c.S7 = 201326592;
        c.FP = memory.ReadU32(c.V0 + 68);
        c.T0 = (uint)(short)memory.ReadU16(c.A2);
        c.T1 = (uint)(short)memory.ReadU16(c.A2 + 2);
        c.T2 = (uint)(short)memory.ReadU16(c.A2 + 4);
        // All four vertex pointers are prepared, but Rtpt takes only vertices 0, 1 and 3. Vertex 2
        // (T2) is projected on its own with Rtps.
        c.T3 = (uint)(short)memory.ReadU16(c.A2 + 6);
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T2 = c.T2 << 3;
        c.T3 = c.T3 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T2 = c.T2 + c.A0;
        c.T3 = c.T3 + c.A0;
        while (true)
        {
            Interrupts.Poll(c, memory);
            var __gte_val_1 = memory.ReadU32(c.T0);
            ZalriVel.Runtime.Gte.Write(0, __gte_val_1);
            var __gte_val_2 = memory.ReadU32(c.T0 + 4);
            ZalriVel.Runtime.Gte.Write(1, __gte_val_2);
            var __gte_val_3 = memory.ReadU32(c.T1);
            ZalriVel.Runtime.Gte.Write(2, __gte_val_3);
            var __gte_val_4 = memory.ReadU32(c.T1 + 4);
            ZalriVel.Runtime.Gte.Write(3, __gte_val_4);
            var __gte_val_5 = memory.ReadU32(c.T3);
            ZalriVel.Runtime.Gte.Write(4, __gte_val_5);
            var __gte_val_6 = memory.ReadU32(c.T3 + 4);
            ZalriVel.Runtime.Gte.Write(5, __gte_val_6);
            // Only indices 0, 1 and 3 of the next 36-byte record are prefetched here. T2 still has
            // to supply the current face's vertex 2, which is loaded below.
            c.T8 = c.A2 + 36;
            ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
            c.T0 = (uint)(short)memory.ReadU16(c.T8);
            c.T1 = (uint)(short)memory.ReadU16(c.T8 + 2);
            c.T3 = (uint)(short)memory.ReadU16(c.T8 + 6);
            c.T0 = c.T0 << 3;
            c.T1 = c.T1 << 3;
            c.T3 = c.T3 << 3;
            c.T0 = c.T0 + c.A0;
            c.T1 = c.T1 + c.A0;
            c.T3 = c.T3 + c.A0;
            ZalriVel.Runtime.Gte.Nclip();
            var __gte_val_7 = memory.ReadU32(c.T2);
            ZalriVel.Runtime.Gte.Write(0, __gte_val_7);
            var __gte_val_8 = memory.ReadU32(c.T2 + 4);
            ZalriVel.Runtime.Gte.Write(1, __gte_val_8);
            // The first Nclip result and the first screen position (register 12, saved to +8) are
            // taken before Rtps. Rtps writes the screen registers and register 24.
            c.T9 = ZalriVel.Runtime.Gte.Read(24);
            var __gte_read_475 = ZalriVel.Runtime.Gte.Read(12);
            var __addr_470 = c.A3 + 8;
            memory.WriteU32(__addr_470, __gte_read_475);
            ZalriVel.Runtime.Hle.NativeProjection.Store(12, __addr_470, __gte_read_475, false);
            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
            var __gte_val_9 = memory.ReadU32(c.A2 + 32);
            ZalriVel.Runtime.Gte.Write(6, __gte_val_9);
            // The next face's vertex 2 index is prefetched only now, after T2 has been used.
            c.T2 = (uint)(short)memory.ReadU16(c.T8 + 4);
            c.T2 = c.T2 << 3;
            bool drawFace = true;
            // A positive first Nclip keeps the face. Otherwise a second Nclip over the positions
            // left by Rtps decides, and the face is dropped only when that result is zero or
            // positive.
            if ((int)c.T9 > 0)
            {
                c.T2 = c.T2 + c.A0;
            }
            else
            {
                c.T2 = c.T2 + c.A0;
                ZalriVel.Runtime.Gte.Nclip();
                c.T9 = ZalriVel.Runtime.Gte.Read(24);
                if ((int)c.T9 >= 0)
                {
                    drawFace = false;
                }
            }
            if (drawFace)
            {
                ZalriVel.Runtime.Gte.Avsz4();
                // Avsz4 averages the depth over all four vertices. The same shift, offset and
                // bound tests as the triangle routine follow.
                c.T4 = (uint)(short)memory.ReadU16(c.A2 + 8);
                c.T8 = ZalriVel.Runtime.Gte.Read(7);
                c.T4 = c.T4 << 3;
                c.T8 = (uint)((int)c.T8 >> ((int)(c.S1 & 31)));
                c.T8 = c.T8 + c.S4;
                c.At = ((int)c.T8 < (int)c.S3) ? 1u : 0u;
                if (c.At != 0)
                {
                    c.T4 = c.T4 + c.A1;
                }
                else
                {
                    c.T4 = c.T4 + c.A1;
                    c.At = ((int)c.T8 < (int)c.S2) ? 1u : 0u;
                    if (c.At == 0)
                    {
                        c.T5 = (uint)(short)memory.ReadU16(c.A2 + 10);
                    }
                    else
                    {
                        c.T5 = (uint)(short)memory.ReadU16(c.A2 + 10);
                        c.T7 = (uint)(short)memory.ReadU16(c.A2 + 14);
                        // Registers 12–14 now hold the positions after Rtps. They go to +20, +32
                        // and +44, which completes the four positions together with +8.
                        var __gte_read_476 = ZalriVel.Runtime.Gte.Read(12);
                        var __addr_469 = c.A3 + 20;
                        memory.WriteU32(__addr_469, __gte_read_476);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, __addr_469, __gte_read_476, false);
                        var __gte_read_477 = ZalriVel.Runtime.Gte.Read(13);
                        var __addr_472 = c.A3 + 32;
                        memory.WriteU32(__addr_472, __gte_read_477);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, __addr_472, __gte_read_477, false);
                        var __gte_read_478 = ZalriVel.Runtime.Gte.Read(14);
                        var __addr_478 = c.A3 + 44;
                        memory.WriteU32(__addr_478, __gte_read_478);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, __addr_478, __gte_read_478, false);
                        // The normals from record +8, +10 and +14 (T4, T5, T7) are lit with the
                        // triple op. The normal from +12 (T6) is lit afterwards with a single op.
                        c.T5 = c.T5 << 3;
                        c.T7 = c.T7 << 3;
                        c.T5 = c.T5 + c.A1;
                        c.T7 = c.T7 + c.A1;
                        var __gte_val_10 = memory.ReadU32(c.T4);
                        ZalriVel.Runtime.Gte.Write(0, __gte_val_10);
                        var __gte_val_11 = memory.ReadU32(c.T4 + 4);
                        ZalriVel.Runtime.Gte.Write(1, __gte_val_11);
                        var __gte_val_12 = memory.ReadU32(c.T5);
                        ZalriVel.Runtime.Gte.Write(2, __gte_val_12);
                        var __gte_val_13 = memory.ReadU32(c.T5 + 4);
                        ZalriVel.Runtime.Gte.Write(3, __gte_val_13);
                        var __gte_val_14 = memory.ReadU32(c.T7);
                        ZalriVel.Runtime.Gte.Write(4, __gte_val_14);
                        var __gte_val_15 = memory.ReadU32(c.T7 + 4);
                        ZalriVel.Runtime.Gte.Write(5, __gte_val_15);
                        // In both branches, register 20 is stored before the fourth normal is
                        // loaded, and registers 21 and 22 are stored before the single op runs.
                        // That op leaves the fourth color in register 22.
                        if (c.V1 != 0)
                        {
                            ZalriVel.Runtime.Gte.NcdtOp(12, true);
                            c.T6 = (uint)(short)memory.ReadU16(c.A2 + 12);
                            // Same table linking as the triangle routine, using the tag 12.
                            c.T9 = c.A3 & c.S6;
                            c.T8 = c.T8 << 2;
                            c.T8 = c.T8 + c.S0;
                            c.At = memory.ReadU32(c.T8);
                            memory.WriteU32(c.T8, c.T9);
                            c.At = c.At | c.S7;
                            memory.WriteU32(c.T9, c.At);
                            c.T6 = c.T6 << 3;
                            c.T6 = c.T6 + c.A1;
                            var __gte_val_16 = ZalriVel.Runtime.Gte.Read(20);
                            memory.WriteU32(c.A3 + 4, __gte_val_16);
                            var __gte_val_17 = memory.ReadU32(c.T6);
                            ZalriVel.Runtime.Gte.Write(0, __gte_val_17);
                            var __gte_val_18 = memory.ReadU32(c.T6 + 4);
                            ZalriVel.Runtime.Gte.Write(1, __gte_val_18);
                            var __gte_val_19 = ZalriVel.Runtime.Gte.Read(21);
                            memory.WriteU32(c.A3 + 16, __gte_val_19);
                            var __gte_val_20 = ZalriVel.Runtime.Gte.Read(22);
                            memory.WriteU32(c.A3 + 28, __gte_val_20);
                            ZalriVel.Runtime.Gte.NcdsOp(12, true);
                        }
                        else
                        {
                            ZalriVel.Runtime.Gte.NcctOp(12, true);
                            c.T6 = (uint)(short)memory.ReadU16(c.A2 + 12);
                            c.T9 = c.A3 & c.S6;
                            c.T8 = c.T8 << 2;
                            c.T8 = c.T8 + c.S0;
                            c.At = memory.ReadU32(c.T8);
                            memory.WriteU32(c.T8, c.T9);
                            c.At = c.At | c.S7;
                            memory.WriteU32(c.T9, c.At);
                            c.T6 = c.T6 << 3;
                            c.T6 = c.T6 + c.A1;
                            var __gte_val_21 = ZalriVel.Runtime.Gte.Read(20);
                            memory.WriteU32(c.A3 + 4, __gte_val_21);
                            var __gte_val_22 = memory.ReadU32(c.T6);
                            ZalriVel.Runtime.Gte.Write(0, __gte_val_22);
                            var __gte_val_23 = memory.ReadU32(c.T6 + 4);
                            ZalriVel.Runtime.Gte.Write(1, __gte_val_23);
                            var __gte_val_24 = ZalriVel.Runtime.Gte.Read(21);
                            memory.WriteU32(c.A3 + 16, __gte_val_24);
                            var __gte_val_25 = ZalriVel.Runtime.Gte.Read(22);
                            memory.WriteU32(c.A3 + 28, __gte_val_25);
                            ZalriVel.Runtime.Gte.NccsOp(12, true);
                        }
                        // The fourth color, from the single op, goes to +40.
                        var __gte_val_26 = ZalriVel.Runtime.Gte.Read(22);
                        memory.WriteU32(c.A3 + 40, __gte_val_26);
                        c.T8 = 12;
                        memory.WriteU8(c.A3 + 3, (byte)c.T8);
                        // Record words +16 and +20 go to packet +12 and +24. The halfwords at +24
                        // and +26 go to +48 and +36.
                        c.T8 = memory.ReadU32(c.A2 + 16);
                        c.T9 = memory.ReadU32(c.A2 + 20);
                        c.T4 = memory.ReadU16(c.A2 + 24);
                        c.T5 = memory.ReadU16(c.A2 + 26);
                        memory.WriteU32(c.A3 + 12, c.T8);
                        memory.WriteU32(c.A3 + 24, c.T9);
                        memory.WriteU16(c.A3 + 48, (ushort)c.T4);
                        memory.WriteU16(c.A3 + 36, (ushort)c.T5);
                        c.A3 = c.A3 + 52;
                    }
                }
            }
            // The count and pointer updates match the triangle routine, with a 36-byte stride.
            c.S5 = c.S5 - 1;
            c.A2 = c.A2 + 36;
            if ((int)c.S5 <= 0)
            {
                break;
            }
            c.FP = c.FP - 1;
        }
        // Writes back state the same way as the triangle routine.
        c.FP = c.FP - 1;
        c.T8 = 528482304;
        c.T8 = c.T8 | 16;
        memory.WriteU32(c.T8, c.A3);
        memory.WriteU32(c.V0 + 64, c.A2);
        memory.WriteU32(c.V0 + 68, c.FP);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.FP = memory.ReadU32(c.SP + 48);
        c.SP = c.SP + 52;
    }

    /// <summary>
    /// Handles three-vertex faces with one normal, stored as 12-byte records: vertex indices at
    /// +0..+4, normal index at +6 and a color word at +8. Each kept face yields a 20-byte packet
    /// with one color at +4 and positions at +8, +12 and +16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B0900(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        c.V0 = memory.ReadU32(c.SP + 16);
        c.V1 = memory.ReadU32(c.SP + 20);
        c.SP = c.SP - 52;
        memory.WriteU32(c.SP + 16, c.S0);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 40, c.S6);
        memory.WriteU32(c.SP + 44, c.S7);
        memory.WriteU32(c.SP + 48, c.FP);
        c.S0 = memory.ReadU32(c.V0 + 32);
        c.S1 = (uint)(short)memory.ReadU16(c.V0 + 36);
        c.S2 = memory.ReadU32(c.V0 + 40);
        c.S3 = memory.ReadU32(c.V0 + 44);
        c.S4 = (uint)(short)memory.ReadU16(c.V0 + 38);
        c.S5 = c.A2 - 4;
        c.S5 = memory.ReadU32(c.S5);
        c.S5 = (uint)((int)c.S5 >> 16);
        c.S6 = 16711680;
        c.S6 = c.S6 | 65535;
        // Its high byte, 4, equals the 20-byte packet as 5 words less the first word.
        c.S7 = 67108864;
        c.FP = memory.ReadU32(c.V0 + 68);
        c.T0 = (uint)(short)memory.ReadU16(c.A2);
        c.T1 = (uint)(short)memory.ReadU16(c.A2 + 2);
        c.T2 = (uint)(short)memory.ReadU16(c.A2 + 4);
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T2 = c.T2 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T2 = c.T2 + c.A0;
        while (true)
        {
            Interrupts.Poll(c, memory);
            var __gte_val_1 = memory.ReadU32(c.T0);
            ZalriVel.Runtime.Gte.Write(0, __gte_val_1);
            var __gte_val_2 = memory.ReadU32(c.T0 + 4);
            ZalriVel.Runtime.Gte.Write(1, __gte_val_2);
            var __gte_val_3 = memory.ReadU32(c.T1);
            ZalriVel.Runtime.Gte.Write(2, __gte_val_3);
            var __gte_val_4 = memory.ReadU32(c.T1 + 4);
            ZalriVel.Runtime.Gte.Write(3, __gte_val_4);
            var __gte_val_5 = memory.ReadU32(c.T2);
            ZalriVel.Runtime.Gte.Write(4, __gte_val_5);
            var __gte_val_6 = memory.ReadU32(c.T2 + 4);
            ZalriVel.Runtime.Gte.Write(5, __gte_val_6);
            // Prefetches the vertex indices of the next 12-byte record while the current face is
            // projected.
            c.T8 = c.A2 + 12;
            ZalriVel.Runtime.Hle.NativeProjection.Rtpt(12, false);
            c.T0 = (uint)(short)memory.ReadU16(c.T8);
            c.T1 = (uint)(short)memory.ReadU16(c.T8 + 2);
            c.T2 = (uint)(short)memory.ReadU16(c.T8 + 4);
            c.T0 = c.T0 << 3;
            c.T1 = c.T1 << 3;
            c.T2 = c.T2 << 3;
            c.T0 = c.T0 + c.A0;
            c.T1 = c.T1 + c.A0;
            c.T2 = c.T2 + c.A0;
            ZalriVel.Runtime.Gte.Nclip();
            var __gte_val_7 = memory.ReadU32(c.A2 + 8);
            ZalriVel.Runtime.Gte.Write(6, __gte_val_7);
            c.T8 = ZalriVel.Runtime.Gte.Read(24);
            if ((int)c.T8 > 0)
            {
                ZalriVel.Runtime.Gte.Avsz3();
                c.T4 = (uint)(short)memory.ReadU16(c.A2 + 6);
                c.T8 = ZalriVel.Runtime.Gte.Read(7);
                c.T4 = c.T4 << 3;
                c.T8 = (uint)((int)c.T8 >> ((int)(c.S1 & 31)));
                c.T8 = c.T8 + c.S4;
                c.At = ((int)c.T8 < (int)c.S3) ? 1u : 0u;
                if (c.At != 0)
                {
                    c.T4 = c.T4 + c.A1;
                }
                else
                {
                    c.T4 = c.T4 + c.A1;
                    c.At = ((int)c.T8 < (int)c.S2) ? 1u : 0u;
                    // Here the branch is written the other way round: this block is the kept case,
                    // a depth below the upper bound.
                    if (c.At != 0)
                    {
                        var __gte_read_433 = ZalriVel.Runtime.Gte.Read(12);
                        var __addr_425 = c.A3 + 8;
                        memory.WriteU32(__addr_425, __gte_read_433);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, __addr_425, __gte_read_433, false);
                        var __gte_read_434 = ZalriVel.Runtime.Gte.Read(13);
                        var __addr_429 = c.A3 + 12;
                        memory.WriteU32(__addr_429, __gte_read_434);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, __addr_429, __gte_read_434, false);
                        var __gte_read_435 = ZalriVel.Runtime.Gte.Read(14);
                        var __addr_436 = c.A3 + 16;
                        memory.WriteU32(__addr_436, __gte_read_435);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, __addr_436, __gte_read_435, false);
                        // Only one normal is loaded, into registers 0–1. NcdsOp (non-zero flag) or
                        // NccsOp yields a single color, which is read from register 22.
                        var __gte_val_8 = memory.ReadU32(c.T4);
                        ZalriVel.Runtime.Gte.Write(0, __gte_val_8);
                        var __gte_val_9 = memory.ReadU32(c.T4 + 4);
                        ZalriVel.Runtime.Gte.Write(1, __gte_val_9);
                        if (c.V1 != 0)
                        {
                            ZalriVel.Runtime.Gte.NcdsOp(12, true);
                        }
                        else
                        {
                            ZalriVel.Runtime.Gte.NccsOp(12, true);
                        }
                        // Links the packet by its depth entry with the tag 4, the same way as the
                        // other routines.
                        c.T9 = c.A3 & c.S6;
                        c.T8 = c.T8 << 2;
                        c.T8 = c.T8 + c.S0;
                        c.At = memory.ReadU32(c.T8);
                        memory.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S7;
                        memory.WriteU32(c.T9, c.At);
                        var __gte_val_10 = ZalriVel.Runtime.Gte.Read(22);
                        memory.WriteU32(c.A3 + 4, __gte_val_10);
                        c.T8 = 4;
                        memory.WriteU8(c.A3 + 3, (byte)c.T8);
                        // Advances the cursor by the 20-byte packet size.
                        c.A3 = c.A3 + 20;
                    }
                }
            }
            c.A2 = c.A2 + 12;
            c.S5 = c.S5 - 1;
            if ((int)c.S5 <= 0)
            {
                break;
            }
            c.FP = c.FP - 1;
        }
        // Writes back the cursor, record pointer and counter as the other routines do, then
        // restores the saved registers.
        c.FP = c.FP - 1;
        c.T8 = 528482304;
        c.T8 = c.T8 | 16;
        memory.WriteU32(c.T8, c.A3);
        memory.WriteU32(c.V0 + 64, c.A2);
        memory.WriteU32(c.V0 + 68, c.FP);
        c.S0 = memory.ReadU32(c.SP + 16);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.FP = memory.ReadU32(c.SP + 48);
        c.SP = c.SP + 52;
    }
}
