/*
 * Three loops turn packed face records into draw packets using the Gte. Each loop reads vertices
 * and normals from 8-byte entries indexed off A0 and A1 and projects them. It rejects faces by
 * winding sign and by a scaled average depth, lights the faces it keeps, and writes a packet at A3
 * that is pushed onto a list whose head sits in a depth-indexed slot table. func_800B0AC0 handles
 * quads with one normal, func_800B0CB8 triangles with three normals, and func_800B0EA4 quads with
 * four normals. All three take a settings block pointer and a lighting-mode flag as stack
 * arguments, read the face count from the high half of the word just before A2, and on exit store
 * the advanced packet pointer at a fixed address and the advanced record pointer and counter back
 * into the settings block.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
namespace Recompiled;
public static partial class MediEvil_game
{
    /// <summary>
    /// Quad pass with one normal per face: each 16-byte record holds vertex indices at offsets 0,
    /// 2, 4 and 6, a normal index at 8 and a color word at 12; each accepted face produces a
    /// 24-byte packet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B0AC0(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // V0 and V1 come from the caller's stack at SP+16 and SP+20, the fifth and sixth argument
        // slots, so they must be read before SP moves; V0 points to the settings block and V1
        // selects the lighting op.
        c.V0 = memory.ReadU32(c.SP + 16);
        c.V1 = memory.ReadU32(c.SP + 20);
        // Reserves 52 bytes and saves S0 to S7 and FP at SP+16 to SP+48; the same slots are
        // reloaded before return, so the caller sees these registers unchanged.
        c.SP -= 52;
        memory.WriteU32(c.SP + 16, c.S0);
        memory.WriteU32(c.SP + 20, c.S1);
        memory.WriteU32(c.SP + 24, c.S2);
        memory.WriteU32(c.SP + 28, c.S3);
        memory.WriteU32(c.SP + 32, c.S4);
        memory.WriteU32(c.SP + 36, c.S5);
        memory.WriteU32(c.SP + 40, c.S6);
        memory.WriteU32(c.SP + 44, c.S7);
        memory.WriteU32(c.SP + 48, c.FP);
        // S0 is the base of the slot table, S1 the depth shift, S4 the depth offset, and S2 and S3
        // the exclusive upper and inclusive lower bounds of the accepted slot index.
        c.S0 = memory.ReadU32(c.V0 + 32);
        c.S1 = (uint)(short)memory.ReadU16(c.V0 + 36);
        c.S2 = memory.ReadU32(c.V0 + 40);
        c.S3 = memory.ReadU32(c.V0 + 44);
        c.S4 = (uint)(short)memory.ReadU16(c.V0 + 38);
        // The face count is the signed upper 16 bits of the word at A2-4; for example 0x00030000
        // gives 3. The loop tests the count only after a record is done, so a count of 0 or less
        // still processes one record.
        c.S5 = c.A2 - 4;
        c.S5 = memory.ReadU32(c.S5);
        c.S5 = (uint)((int)c.S5 >> 16);
        // S6 = 0x00FFFFFF masks packet addresses down to their low 24 bits before they are stored
        // as list links.
        c.S6 = 16711680;
        c.S6 = c.S6 | 65535;
        // S7 is ORed into each packet's first word when it is linked; its top byte, 5, matches the
        // byte written at packet offset 3.
        c.S7 = 83886080;
        // FP is a counter from settings+68, lowered once per processed record and written back on
        // exit.
        c.FP = memory.ReadU32(c.V0 + 68);
        c.T0 = (uint)(short)memory.ReadU16(c.A2);
        c.T1 = (uint)(short)memory.ReadU16(c.A2 + 2);
        c.T2 = (uint)(short)memory.ReadU16(c.A2 + 4);
        c.T3 = (uint)(short)memory.ReadU16(c.A2 + 6);
        // Indices become byte offsets into the 8-byte vertex entries at A0 (index 7 lands at
        // A0+56); each entry is an xy word followed by a z word.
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
            // Interrupts are polled once per record, before any Gte work for that record.
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // Vertices at record offsets 0, 2 and 6 fill the three input slots for the triangle
            // projection; the one at offset 4 is projected separately later.
            uint vxy0 = memory.ReadU32(c.T0);
            ZalriVel.Runtime.Gte.Write(0, vxy0);
            uint vz0 = memory.ReadU32(c.T0 + 4);
            ZalriVel.Runtime.Gte.Write(1, vz0);
            uint vxy1 = memory.ReadU32(c.T1);
            ZalriVel.Runtime.Gte.Write(2, vxy1);
            uint vz1 = memory.ReadU32(c.T1 + 4);
            ZalriVel.Runtime.Gte.Write(3, vz1);
            uint vxy2 = memory.ReadU32(c.T3);
            ZalriVel.Runtime.Gte.Write(4, vxy2);
            uint vz2 = memory.ReadU32(c.T3 + 4);
            ZalriVel.Runtime.Gte.Write(5, vz2);
            // T8 points at the next record so its indices can be turned into addresses while the
            // projection runs; the next pass uses them.
            c.T8 = c.A2 + 16;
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
            // The first winding test covers the screen points of the vertices at offsets 0, 2 and
            // 6; its result must be read from register 24 before the single projection below
            // overwrites it.
            ZalriVel.Runtime.Gte.Nclip();
            // The fourth vertex goes into input slot 0, which the triangle projection has already
            // consumed.
            uint vxy3 = memory.ReadU32(c.T2);
            ZalriVel.Runtime.Gte.Write(0, vxy3);
            uint vz3 = memory.ReadU32(c.T2 + 4);
            ZalriVel.Runtime.Gte.Write(1, vz3);
            c.T9 = ZalriVel.Runtime.Gte.Read(24);
            // The first screen point must be saved before the single projection shifts the screen
            // FIFO and drops it. It is written at offset 8 even for faces later rejected; A3 then
            // stays put, so the next accepted face overwrites it.
            uint projectedXy = ZalriVel.Runtime.Gte.Read(12);
            uint projectedAddress = c.A3 + 8;
            memory.WriteU32(projectedAddress, projectedXy);
            ZalriVel.Runtime.Hle.NativeProjection.Store(12, projectedAddress, projectedXy, false);
            // After this projection, registers 12, 13 and 14 hold the screen points of the
            // vertices at offsets 2, 6 and 4, so the packet gets its corners in the order 0, 2, 6,
            // 4.
            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
            // The record's color word goes into register 6 as the base color for lighting.
            uint rgbc = memory.ReadU32(c.A2 + 12);
            ZalriVel.Runtime.Gte.Write(6, rgbc);
            // The next record's index at offset 4 is converted only now, because T2 held the
            // current fourth vertex until it was loaded above.
            c.T2 = (uint)(short)memory.ReadU16(c.T8 + 4);
            c.T2 = c.T2 << 3;
            c.T2 = c.T2 + c.A0;
            // A face passes if the first winding value is positive; otherwise a second test on the
            // shifted screen points (offsets 2, 6, 4) must give a negative value. A zero second
            // result rejects the face.
            bool facing = (int)c.T9 > 0;
            if (!facing)
            {
                ZalriVel.Runtime.Gte.Nclip();
                c.T9 = ZalriVel.Runtime.Gte.Read(24);
                facing = (int)c.T9 < 0;
            }
            if (facing)
            {
                // Averages the four screen depths into register 7.
                ZalriVel.Runtime.Gte.Avsz4();
                c.T4 = (uint)(short)memory.ReadU16(c.A2 + 8);
                c.T8 = ZalriVel.Runtime.Gte.Read(7);
                c.T4 = c.T4 << 3;
                // Slot index = (average depth >> S1) + S4, an arithmetic shift with the count
                // masked to 5 bits; for example, depth 800 with S1 = 2 and S4 = 10 gives 210,
                // which is accepted if S3 <= 210 < S2, and its slot then sits at S0 + 840.
                c.T8 = (uint)((int)c.T8 >> (int)(c.S1 & 31));
                c.T8 = c.T8 + c.S4;
                // The comparisons are signed: an index below S3, or at or above S2, skips the face
                // without emitting anything.
                c.At = (uint)((int)c.T8 < (int)c.S3 ? 1 : 0);
                // T4 addresses the face's normal in the 8-byte entries at A1.
                c.T4 = c.T4 + c.A1;
                if (c.At == 0)
                {
                    c.At = (uint)((int)c.T8 < (int)c.S2 ? 1 : 0);
                    if (c.At != 0)
                    {
                        // The remaining points go to offsets 12, 16 and 20, after the first point
                        // at 8.
                        uint screen0 = ZalriVel.Runtime.Gte.Read(12);
                        uint screen0Address = c.A3 + 12;
                        memory.WriteU32(screen0Address, screen0);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, screen0Address, screen0, false);
                        uint screen1 = ZalriVel.Runtime.Gte.Read(13);
                        uint screen1Address = c.A3 + 16;
                        memory.WriteU32(screen1Address, screen1);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, screen1Address, screen1, false);
                        uint screen2 = ZalriVel.Runtime.Gte.Read(14);
                        uint screen2Address = c.A3 + 20;
                        memory.WriteU32(screen2Address, screen2);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, screen2Address, screen2, false);
                        // The normal goes into input slot 0, whose vertex data is no longer
                        // needed.
                        uint normalXy = memory.ReadU32(c.T4);
                        ZalriVel.Runtime.Gte.Write(0, normalXy);
                        uint normalZ = memory.ReadU32(c.T4 + 4);
                        ZalriVel.Runtime.Gte.Write(1, normalZ);
                        // A nonzero V1 selects the depth-cued lighting op and zero selects the
                        // plain one; both leave the lit color in register 22.
                        if (c.V1 != 0)
                        {
                            ZalriVel.Runtime.Gte.NcdsOp(12, true);
                        }
                        else
                        {
                            ZalriVel.Runtime.Gte.NccsOp(12, true);
                        }
                        // Pushes the packet onto its slot's list: the slot's old value, with S7
                        // ORed in, becomes the packet's first word, and the slot takes the packet
                        // address masked to 24 bits. Packets linked later into the same slot come
                        // before this one.
                        c.T9 = c.A3 & c.S6;
                        c.T8 = c.T8 << 2;
                        c.T8 = c.T8 + c.S0;
                        c.At = memory.ReadU32(c.T8);
                        memory.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S7;
                        // The link word is written through the masked address T9, not through A3.
                        memory.WriteU32(c.T9, c.At);
                        // The lit color goes to offset 4; with the link word at 0 and the points
                        // at 8 to 20, this fills the 24-byte packet.
                        uint color = ZalriVel.Runtime.Gte.Read(22);
                        memory.WriteU32(c.A3 + 4, color);
                        c.T8 = 5;
                        // Byte 3 of the packet gets 5, the same value as the top byte of S7.
                        memory.WriteU8(c.A3 + 3, (byte)c.T8);
                        // A3 advances only for accepted faces, so it always points past the last
                        // packet written.
                        c.A3 += 24;
                    }
                }
            }
            // The record pointer moves 16 bytes for every face, accepted or not.
            c.S5 -= 1;
            c.A2 += 16;
            if ((int)c.S5 <= 0)
            {
                break;
            }
            // FP is lowered here on continuing passes and once more after the loop on the final
            // pass, so it drops by exactly the number of records processed; for example, 3 records
            // take it from 100 to 97.
            c.FP -= 1;
        }
        c.FP -= 1;
        // Results leave through memory: the packet pointer at 0x1F800010 (528482304 | 16), the
        // pointer just past the last processed record at settings+64, and the counter at
        // settings+68.
        c.T8 = 528482304;
        c.T8 = c.T8 | 16;
        memory.WriteU32(c.T8, c.A3);
        memory.WriteU32(c.V0 + 64, c.A2);
        memory.WriteU32(c.V0 + 68, c.FP);
        // Restores the caller's saved registers from the same slots before releasing the frame.
        c.S0 = memory.ReadU32(c.SP + 16);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.FP = memory.ReadU32(c.SP + 48);
        c.SP += 52;
        return;
    }

    /// <summary>
    /// Triangle pass with one normal per vertex: each 16-byte record holds vertex indices at 0, 2
    /// and 4, normal indices at 6, 8 and 10 and a color word at 12; each accepted face produces a
    /// 28-byte packet with a color per corner.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B0CB8(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // Uses the same argument fetch and register save as func_800B0AC0; V0 is the settings
        // block and V1 the lighting-mode flag.
        c.V0 = memory.ReadU32(c.SP + 16);
        c.V1 = memory.ReadU32(c.SP + 20);
        c.SP -= 52;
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
        // The face count comes from the signed high half of the word at A2-4 and is tested only
        // after each record, so at least one record is processed.
        c.S5 = c.A2 - 4;
        c.S5 = memory.ReadU32(c.S5);
        c.S5 = (uint)((int)c.S5 >> 16);
        c.S6 = 16711680;
        c.S6 = c.S6 | 65535;
        // S7 carries 6 in its top byte, matching the byte stored at packet offset 3 for these
        // 28-byte packets.
        c.S7 = 100663296;
        c.FP = memory.ReadU32(c.V0 + 68);
        // The three vertex indices become byte offsets into the 8-byte entries at A0.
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
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            uint vxy0 = memory.ReadU32(c.T0);
            ZalriVel.Runtime.Gte.Write(0, vxy0);
            uint vz0 = memory.ReadU32(c.T0 + 4);
            ZalriVel.Runtime.Gte.Write(1, vz0);
            uint vxy1 = memory.ReadU32(c.T1);
            ZalriVel.Runtime.Gte.Write(2, vxy1);
            uint vz1 = memory.ReadU32(c.T1 + 4);
            ZalriVel.Runtime.Gte.Write(3, vz1);
            uint vxy2 = memory.ReadU32(c.T2);
            ZalriVel.Runtime.Gte.Write(4, vxy2);
            uint vz2 = memory.ReadU32(c.T2 + 4);
            ZalriVel.Runtime.Gte.Write(5, vz2);
            // The next record's indices are converted while the projection result is pending.
            c.T8 = c.A2 + 16;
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
            // This is the winding value of the projected triangle; only a positive result is
            // drawn, and there is no second test as in the quad passes.
            ZalriVel.Runtime.Gte.Nclip();
            // The base color goes into register 6 before the lighting op, and is set whether or
            // not the face is drawn.
            uint rgbc = memory.ReadU32(c.A2 + 12);
            ZalriVel.Runtime.Gte.Write(6, rgbc);
            c.T8 = ZalriVel.Runtime.Gte.Read(24);
            if ((int)c.T8 > 0)
            {
                // Averages three screen depths, then applies the same slot formula and bounds as
                // the quad pass: (depth >> S1) + S4, kept only if S3 <= index < S2.
                ZalriVel.Runtime.Gte.Avsz3();
                c.T4 = (uint)(short)memory.ReadU16(c.A2 + 6);
                c.T8 = ZalriVel.Runtime.Gte.Read(7);
                c.T4 = c.T4 << 3;
                c.T8 = (uint)((int)c.T8 >> (int)(c.S1 & 31));
                c.T8 = c.T8 + c.S4;
                c.At = (uint)((int)c.T8 < (int)c.S3 ? 1 : 0);
                c.T4 = c.T4 + c.A1;
                if (c.At == 0)
                {
                    c.At = (uint)((int)c.T8 < (int)c.S2 ? 1 : 0);
                    // T5 is loaded before the upper-bound test but used only by accepted faces.
                    c.T5 = (uint)(short)memory.ReadU16(c.A2 + 8);
                    if (c.At != 0)
                    {
                        c.T6 = (uint)(short)memory.ReadU16(c.A2 + 10);
                        // Screen points are interleaved with colors: points go to 8, 16 and 24,
                        // and colors to 4, 12 and 20.
                        uint screen0 = ZalriVel.Runtime.Gte.Read(12);
                        uint screen0Address = c.A3 + 8;
                        memory.WriteU32(screen0Address, screen0);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, screen0Address, screen0, false);
                        uint screen1 = ZalriVel.Runtime.Gte.Read(13);
                        uint screen1Address = c.A3 + 16;
                        memory.WriteU32(screen1Address, screen1);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, screen1Address, screen1, false);
                        uint screen2 = ZalriVel.Runtime.Gte.Read(14);
                        uint screen2Address = c.A3 + 24;
                        memory.WriteU32(screen2Address, screen2);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, screen2Address, screen2, false);
                        // Normal indices at record offsets 6, 8 and 10 become addresses in A1's
                        // 8-byte entries and fill the three input slots, replacing the vertices.
                        c.T5 = c.T5 << 3;
                        c.T6 = c.T6 << 3;
                        c.T5 = c.T5 + c.A1;
                        c.T6 = c.T6 + c.A1;
                        uint normal0Xy = memory.ReadU32(c.T4);
                        ZalriVel.Runtime.Gte.Write(0, normal0Xy);
                        uint normal0Z = memory.ReadU32(c.T4 + 4);
                        ZalriVel.Runtime.Gte.Write(1, normal0Z);
                        uint normal1Xy = memory.ReadU32(c.T5);
                        ZalriVel.Runtime.Gte.Write(2, normal1Xy);
                        uint normal1Z = memory.ReadU32(c.T5 + 4);
                        ZalriVel.Runtime.Gte.Write(3, normal1Z);
                        uint normal2Xy = memory.ReadU32(c.T6);
                        ZalriVel.Runtime.Gte.Write(4, normal2Xy);
                        uint normal2Z = memory.ReadU32(c.T6 + 4);
                        ZalriVel.Runtime.Gte.Write(5, normal2Z);
                        // A nonzero V1 picks the depth-cued three-vertex lighting op and zero
                        // picks the plain one; each leaves three colors in registers 20 to 22.
                        if (c.V1 != 0)
                        {
                            ZalriVel.Runtime.Gte.NcdtOp(12, true);
                        }
                        else
                        {
                            ZalriVel.Runtime.Gte.NcctOp(12, true);
                        }
                        // Uses the same list push as func_800B0AC0: the old slot head becomes the
                        // packet's first word with S7 ORed in, and the slot takes the 24-bit
                        // masked packet address.
                        c.T9 = c.A3 & c.S6;
                        c.T8 = c.T8 << 2;
                        c.T8 = c.T8 + c.S0;
                        c.At = memory.ReadU32(c.T8);
                        memory.WriteU32(c.T8, c.T9);
                        c.At = c.At | c.S7;
                        memory.WriteU32(c.T9, c.At);
                        // Each corner's color comes just before its screen point: color i at 4 +
                        // 8i, point i at 8 + 8i.
                        uint color0 = ZalriVel.Runtime.Gte.Read(20);
                        memory.WriteU32(c.A3 + 4, color0);
                        uint color1 = ZalriVel.Runtime.Gte.Read(21);
                        memory.WriteU32(c.A3 + 12, color1);
                        uint color2 = ZalriVel.Runtime.Gte.Read(22);
                        memory.WriteU32(c.A3 + 20, color2);
                        c.T8 = 6;
                        memory.WriteU8(c.A3 + 3, (byte)c.T8);
                        // 28 bytes is seven words: the link word followed by three color/point
                        // pairs.
                        c.A3 += 28;
                    }
                }
            }
            // The record pointer advances before the count drops here; neither value depends on
            // the other, so the order doesn't matter.
            c.A2 += 16;
            c.S5 -= 1;
            if ((int)c.S5 <= 0)
            {
                break;
            }
            // As in func_800B0AC0, FP loses one per record: here on continuing passes and once
            // after the loop.
            c.FP -= 1;
        }
        c.FP -= 1;
        // Writes the packet pointer back to 0x1F800010 and the record pointer and counter to
        // settings+64 and +68.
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
        c.SP += 52;
        return;
    }

    /// <summary>
    /// Quad pass with one normal per corner: each 20-byte record holds vertex indices at 0, 2, 4
    /// and 6, normal indices at 8, 10, 12 and 14 and a color word at 16; each accepted face
    /// produces a 36-byte packet.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B0EA4(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory)m;
        // Setup matches the other passes; only the tag constant in S7 differs.
        c.V0 = memory.ReadU32(c.SP + 16);
        c.V1 = memory.ReadU32(c.SP + 20);
        c.SP -= 52;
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
        // S7's top byte is 8, the value written at packet offset 3 for these 36-byte packets.
        c.S7 = 134217728;
        c.FP = memory.ReadU32(c.V0 + 68);
        c.T0 = (uint)(short)memory.ReadU16(c.A2);
        c.T1 = (uint)(short)memory.ReadU16(c.A2 + 2);
        c.T2 = (uint)(short)memory.ReadU16(c.A2 + 4);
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
            ZalriVel.Runtime.Interrupts.Poll(c, m);
            // As in func_800B0AC0, the vertices at offsets 0, 2 and 6 are projected as a triangle
            // and the one at offset 4 separately, giving corners in the order 0, 2, 6, 4.
            uint vxy0 = memory.ReadU32(c.T0);
            ZalriVel.Runtime.Gte.Write(0, vxy0);
            uint vz0 = memory.ReadU32(c.T0 + 4);
            ZalriVel.Runtime.Gte.Write(1, vz0);
            uint vxy1 = memory.ReadU32(c.T1);
            ZalriVel.Runtime.Gte.Write(2, vxy1);
            uint vz1 = memory.ReadU32(c.T1 + 4);
            ZalriVel.Runtime.Gte.Write(3, vz1);
            uint vxy2 = memory.ReadU32(c.T3);
            ZalriVel.Runtime.Gte.Write(4, vxy2);
            uint vz2 = memory.ReadU32(c.T3 + 4);
            ZalriVel.Runtime.Gte.Write(5, vz2);
            // The next record is 20 bytes ahead here, matching the wider record.
            c.T8 = c.A2 + 20;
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
            uint vxy3 = memory.ReadU32(c.T2);
            ZalriVel.Runtime.Gte.Write(0, vxy3);
            uint vz3 = memory.ReadU32(c.T2 + 4);
            ZalriVel.Runtime.Gte.Write(1, vz3);
            // The winding value is read before the single projection overwrites register 24.
            c.T9 = ZalriVel.Runtime.Gte.Read(24);
            // The first corner's point goes to offset 8 now, before the next projection pushes it
            // out of register 12; a rejected face leaves it behind for the next accepted face to
            // overwrite.
            uint projectedXy = ZalriVel.Runtime.Gte.Read(12);
            uint projectedAddress = c.A3 + 8;
            memory.WriteU32(projectedAddress, projectedXy);
            ZalriVel.Runtime.Hle.NativeProjection.Store(12, projectedAddress, projectedXy, false);
            ZalriVel.Runtime.Hle.NativeProjection.Rtps(12, false);
            // The color word sits at offset 16 in these records.
            uint rgbc = memory.ReadU32(c.A2 + 16);
            ZalriVel.Runtime.Gte.Write(6, rgbc);
            c.T2 = (uint)(short)memory.ReadU16(c.T8 + 4);
            c.T2 = c.T2 << 3;
            c.T2 = c.T2 + c.A0;
            // Uses the same two-step facing test as func_800B0AC0: a positive first winding, or
            // else a negative winding on the shifted points.
            bool facing = (int)c.T9 > 0;
            if (!facing)
            {
                ZalriVel.Runtime.Gte.Nclip();
                c.T9 = ZalriVel.Runtime.Gte.Read(24);
                facing = (int)c.T9 < 0;
            }
            if (facing)
            {
                ZalriVel.Runtime.Gte.Avsz4();
                // T4 addresses the first corner's normal; the slot index is computed and bounded
                // as in the other passes.
                c.T4 = (uint)(short)memory.ReadU16(c.A2 + 8);
                c.T8 = ZalriVel.Runtime.Gte.Read(7);
                c.T4 = c.T4 << 3;
                c.T8 = (uint)((int)c.T8 >> (int)(c.S1 & 31));
                c.T8 = c.T8 + c.S4;
                c.At = (uint)((int)c.T8 < (int)c.S3 ? 1 : 0);
                c.T4 = c.T4 + c.A1;
                if (c.At == 0)
                {
                    c.At = (uint)((int)c.T8 < (int)c.S2 ? 1 : 0);
                    // Normal indices at 10 and 14 are loaded early; the one at 12 waits until the
                    // first three normals are lit, because it reuses input slot 0.
                    c.T5 = (uint)(short)memory.ReadU16(c.A2 + 10);
                    if (c.At != 0)
                    {
                        c.T7 = (uint)(short)memory.ReadU16(c.A2 + 14);
                        // The remaining points go to 16, 24 and 32, so each point follows its
                        // corner's color word.
                        uint screen0 = ZalriVel.Runtime.Gte.Read(12);
                        uint screen0Address = c.A3 + 16;
                        memory.WriteU32(screen0Address, screen0);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(12, screen0Address, screen0, false);
                        uint screen1 = ZalriVel.Runtime.Gte.Read(13);
                        uint screen1Address = c.A3 + 24;
                        memory.WriteU32(screen1Address, screen1);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(13, screen1Address, screen1, false);
                        uint screen2 = ZalriVel.Runtime.Gte.Read(14);
                        uint screen2Address = c.A3 + 32;
                        memory.WriteU32(screen2Address, screen2);
                        ZalriVel.Runtime.Hle.NativeProjection.Store(14, screen2Address, screen2, false);
                        c.T5 = c.T5 << 3;
                        c.T7 = c.T7 << 3;
                        c.T5 = c.T5 + c.A1;
                        c.T7 = c.T7 + c.A1;
                        // The normals at record offsets 8, 10 and 14 pair with the points of the
                        // vertices at 0, 2 and 6 and are lit together.
                        uint normal0Xy = memory.ReadU32(c.T4);
                        ZalriVel.Runtime.Gte.Write(0, normal0Xy);
                        uint normal0Z = memory.ReadU32(c.T4 + 4);
                        ZalriVel.Runtime.Gte.Write(1, normal0Z);
                        uint normal1Xy = memory.ReadU32(c.T5);
                        ZalriVel.Runtime.Gte.Write(2, normal1Xy);
                        uint normal1Z = memory.ReadU32(c.T5 + 4);
                        ZalriVel.Runtime.Gte.Write(3, normal1Z);
                        uint normal2Xy = memory.ReadU32(c.T7);
                        ZalriVel.Runtime.Gte.Write(4, normal2Xy);
                        uint normal2Z = memory.ReadU32(c.T7 + 4);
                        ZalriVel.Runtime.Gte.Write(5, normal2Z);
                        // Both branches do the same work; only the lighting ops differ, depth-cued
                        // for nonzero V1 and plain for zero.
                        if (c.V1 != 0)
                        {
                            ZalriVel.Runtime.Gte.NcdtOp(12, true);
                            // The list push happens between the two lighting ops and uses the slot
                            // index still held in T8.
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
                            // The first color must be read out before the single-vertex op below,
                            // which shifts the color FIFO; colors 1 and 2 are read before it for
                            // the same reason.
                            uint color0 = ZalriVel.Runtime.Gte.Read(20);
                            memory.WriteU32(c.A3 + 4, color0);
                            // The fourth normal (record offset 12) overwrites input slot 0, which
                            // the three-vertex op has already consumed.
                            uint normal3Xy = memory.ReadU32(c.T6);
                            ZalriVel.Runtime.Gte.Write(0, normal3Xy);
                            uint normal3Z = memory.ReadU32(c.T6 + 4);
                            ZalriVel.Runtime.Gte.Write(1, normal3Z);
                            uint color1 = ZalriVel.Runtime.Gte.Read(21);
                            memory.WriteU32(c.A3 + 12, color1);
                            uint color2 = ZalriVel.Runtime.Gte.Read(22);
                            memory.WriteU32(c.A3 + 20, color2);
                            // Lights the fourth corner; its color lands in register 22 and is
                            // stored at offset 28 after the branch.
                            ZalriVel.Runtime.Gte.NcdsOp(12, true);
                        }
                        else
                        {
                            // The plain-color path, otherwise identical to the depth-cued one.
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
                            uint color0 = ZalriVel.Runtime.Gte.Read(20);
                            memory.WriteU32(c.A3 + 4, color0);
                            uint normal3Xy = memory.ReadU32(c.T6);
                            ZalriVel.Runtime.Gte.Write(0, normal3Xy);
                            uint normal3Z = memory.ReadU32(c.T6 + 4);
                            ZalriVel.Runtime.Gte.Write(1, normal3Z);
                            uint color1 = ZalriVel.Runtime.Gte.Read(21);
                            memory.WriteU32(c.A3 + 12, color1);
                            uint color2 = ZalriVel.Runtime.Gte.Read(22);
                            memory.WriteU32(c.A3 + 20, color2);
                            ZalriVel.Runtime.Gte.NccsOp(12, true);
                        }
                        // The fourth color at 28 pairs with the point at 32, completing nine
                        // words: the link word plus four color/point pairs.
                        uint color3 = ZalriVel.Runtime.Gte.Read(22);
                        memory.WriteU32(c.A3 + 28, color3);
                        c.T8 = 8;
                        memory.WriteU8(c.A3 + 3, (byte)c.T8);
                        // A3 advances only for accepted faces.
                        c.A3 += 36;
                    }
                }
            }
            c.S5 -= 1;
            // The record stride is 20 bytes for this pass.
            c.A2 += 20;
            if ((int)c.S5 <= 0)
            {
                break;
            }
            // FP drops by one per record: here on continuing passes and once after the loop for
            // the final pass.
            c.FP -= 1;
        }
        c.FP -= 1;
        // Performs the same write-back as the other passes: packet pointer to 0x1F800010, record
        // pointer to settings+64, counter to settings+68.
        c.T8 = 528482304;
        c.T8 = c.T8 | 16;
        memory.WriteU32(c.T8, c.A3);
        memory.WriteU32(c.V0 + 64, c.A2);
        memory.WriteU32(c.V0 + 68, c.FP);
        // Restores S0 to S7 and FP and releases the 52-byte frame.
        c.S0 = memory.ReadU32(c.SP + 16);
        c.S1 = memory.ReadU32(c.SP + 20);
        c.S2 = memory.ReadU32(c.SP + 24);
        c.S3 = memory.ReadU32(c.SP + 28);
        c.S4 = memory.ReadU32(c.SP + 32);
        c.S5 = memory.ReadU32(c.SP + 36);
        c.S6 = memory.ReadU32(c.SP + 40);
        c.S7 = memory.ReadU32(c.SP + 44);
        c.FP = memory.ReadU32(c.SP + 48);
        c.SP += 52;
        return;
    }
}
