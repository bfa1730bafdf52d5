/*
 * Walks a list of 16-bit face indices, projects each face's three vertices on the GTE, and builds
 * a 40-byte shaded textured triangle packet for faces that pass every test. Faces are dropped if
 * they are flagged, back-facing, off screen, too far or too shallow in the ordering table.
 * func_80021DEC does the selection and fills screen positions and texture fields in the packet at
 * A0, then hands on to func_80022000. func_80022000 depth-cues the three vertex colours, links the
 * packet into the ordering table (or splits it into three around its centroid) and calls
 * func_80021DEC again for the next index. The methods share state through CPU registers, GTE
 * registers and stack slots such as SP+68..76, SP+168 and SP+172, so the order of writes and reads
 * across them matters.
 */
using System.Runtime.CompilerServices;

using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Reconstructs the GTE culling routine at 0x80021DEC and its drawing tail at 0x80022000.
/// </summary>
public static partial class CullPatch {
    // GTE depth-cue single (DPCS) with sf set.
    private const uint GteDpcsCommand = 0x4A780010u;

    /// <summary>
    /// Expects A3 at the index list with S1 entries left, S0 at 20-byte face records, A2 at 8-byte
    /// vertex records, A0 at the next free packet and V0 at a block whose signed halfword at +36 is
    /// the far limit; S2 counts accepted faces against the cap in SP+88.
    /// </summary>
    public static void func_80021DEC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        while (true) {
            Interrupts.Poll(c, m);
            // With no indices left the routine ends through func_80021DC4, with T0 loaded from the
            // halfword at A3.
            if ((int)c.S1 <= 0) {
                c.T0 = mem.ReadU16(c.A3);
                MediEvil_game.func_80021DC4(c, m);
                return;
            }

            c.T0 = mem.ReadU16(c.A3);
            c.S1 = c.S1 - 1;
            // Face index times 20, built as T0*16 + T0*4; index 3 gives S0+60.
            c.T1 = c.T0 << 4;
            c.T2 = c.T0 << 2;
            c.A1 = c.S0 + c.T1;
            c.A1 = c.A1 + c.T2;
            c.T9 = mem.ReadU16(c.A1 + 10);
            c.A3 = c.A3 + 2;
            // flag bit 4 skips the entry, bit 1 leaves through 0x800223F0
            c.At = c.T9 & 4u;
            c.T0 = c.T9 & 1u;
            if (c.At != 0) continue;
            if (c.T0 != 0) {
                MediEvil_game.func_800223F0(c, m);
                return;
            }
            // The signed vertex indices at +0, +2, +4 are scaled by 8 to address vertex records
            // from A2: word +0 is XY, word +4 carries Z, and halfword +6 is read after RTPT as a
            // packed colour.
            c.T0 = (uint)(short)mem.ReadU16(c.A1 + 0);
            c.T1 = (uint)(short)mem.ReadU16(c.A1 + 2);
            c.T2 = (uint)(short)mem.ReadU16(c.A1 + 4);
            c.T0 <<= 3;
            c.T1 <<= 3;
            c.T2 <<= 3;
            c.T0 += c.A2;
            c.T1 += c.A2;
            c.T2 += c.A2;
            // Load VXY0,VZ0,VXY1,VZ1,VXY2,VZ2 and rtpt.
            Gte.Write(0, mem.ReadU32(c.T0)); Gte.Write(1, mem.ReadU32(c.T0 + 4));
            Gte.Write(2, mem.ReadU32(c.T1)); Gte.Write(3, mem.ReadU32(c.T1 + 4));
            Gte.Write(4, mem.ReadU32(c.T2)); Gte.Write(5, mem.ReadU32(c.T2 + 4));
            NativeProjection.Rtpt(12, false);
            // These halfwords are parked at SP+68, +72, +76 for func_80022000, which expands them
            // into vertex colours.
            c.T0 = mem.ReadU16(c.T0 + 6);
            c.T1 = mem.ReadU16(c.T1 + 6);
            c.T2 = mem.ReadU16(c.T2 + 6);
            mem.WriteU32(c.SP + 68, c.T0);
            mem.WriteU32(c.SP + 76, c.T2);
            mem.WriteU32(c.SP + 72, c.T1);
            // NCLIP leaves twice the signed screen area in MAC0 (register 24); its sign gives the
            // winding.
            Gte.Nclip();
            c.T2 = mem.ReadU32(c.SP + 88);
            // Two exits to func_80022A80: the packet pointer A0 has passed V1, or S2 has reached
            // the count in SP+88.
            c.At = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            if (c.At != 0) {
                c.T1 = ((int)c.S2 < (int)c.T2) ? 1u : 0u;
                MediEvil_game.func_80022A80(c, m);
                return;
            }
            c.T1 = ((int)c.S2 < (int)c.T2) ? 1u : 0u;
            if (c.T1 == 0) {
                c.T0 = Gte.Read(24);
                MediEvil_game.func_80022A80(c, m);
                return;
            }
            c.T0 = Gte.Read(24);
            c.T5 = 0xff000000;
            c.At = ((int)c.V1 < (int)c.A0) ? 1u : 0u;
            c.T5 = c.T5 | CullMaskX;
            // Zero or negative MAC0 skips the face; MAC0 is stored at SP+168 on both paths because
            // func_80022000 reads it to decide subdivision.
            if ((int)c.T0 <= 0) {
                mem.WriteU32(c.SP + 168, c.T0);
                continue;
            }
            mem.WriteU32(c.SP + 168, c.T0);

            c.T1 = Gte.Read(12);
            c.T2 = Gte.Read(13);
            c.T3 = Gte.Read(14);
            // Each screen XY goes through CullBias and the results are ANDed with T5 (top byte
            // plus CullMaskX); a bit left set for all three corners drops the face.
            c.T7 = CullBias(c.T1) & c.T5;
            c.T7 = CullBias(c.T2) & c.T7;
            c.T7 = CullBias(c.T3) & c.T7;
            if (c.T7 != 0) continue;
            // Corner screen positions go to packet +8, +20, +32, a 12-byte stride per corner.
            mem.WriteU32(c.A0 + 8, c.T1);
            mem.WriteU32(c.A0 + 20, c.T2);
            mem.WriteU32(c.A0 + 32, c.T3);
            NativeProjection.Store(12, c.A0 + 8, c.T1, false);
            NativeProjection.Store(13, c.A0 + 20, c.T2, false);
            NativeProjection.Store(14, c.A0 + 32, c.T3, false);

            // nearest of SZ1..SZ3 against the far limit
            c.T0 = Gte.Read(17);
            c.T1 = Gte.Read(18);
            c.At = ((int)c.T0 < (int)c.T1) ? 1u : 0u;
            c.T2 = (c.At != 0) ? c.T0 : c.T1;
            c.T1 = Gte.Read(19);
            c.At = ((int)c.T1 < (int)c.T2) ? 1u : 0u;
            c.T0 = (c.At != 0) ? c.T1 : c.T2;
            // The test is strict, so a nearest depth equal to the limit also skips the face.
            c.T1 = (uint)(short)mem.ReadU16(c.V0 + 36);
            c.At = ((int)c.T0 < (int)c.T1) ? 1u : 0u;
            if (c.At == 0) continue;

            // Sort depth: flags 8 and 16 both clear use AVSZ3's OTZ (register 7); flag 16 takes
            // the farthest corner; flag 8 alone keeps the nearest corner still in T0 from the far
            // test.
            c.At = c.T9 & 24u;
            c.T8 = c.T9 & 16u;
            if (c.At == 0) {
                Gte.Avsz3();
                c.T0 = Gte.Read(7);
            } else if (c.T8 != 0) {
                // farthest of SZ1..SZ3
                c.T0 = Gte.Read(17);
                c.T1 = Gte.Read(18);
                c.At = ((int)c.T1 < (int)c.T0) ? 1u : 0u;
                c.T2 = (c.At != 0) ? c.T0 : c.T1;
                c.T1 = Gte.Read(19);
                c.At = ((int)c.T2 < (int)c.T1) ? 1u : 0u;
                c.T0 = (c.At != 0) ? c.T1 : c.T2;
            }
            // Shifted right by S3, then clamped to S4-3; with S3=2 and S4=1024, depth 5000 gives
            // 1250, clamped to 1021.
            c.T0 = (uint)((int)c.T0 >> (int)c.S3);
            c.T1 = c.S4 - 3;
            c.At = ((int)c.T1 < (int)c.T0) ? 1u : 0u;
            if (c.At != 0) c.T0 = c.T1;
            c.T0 = TerrainPatch.NearOtz(c.T0);
            // After NearOtz, values below 4 drop the face and the loop continues; 4 and above
            // leave the loop to emit the packet.
            c.T1 = ((int)c.T0 < 4) ? 1u : 0u;
            if (c.T1 == 0) break;
            c.T1 = mem.ReadU32(c.SP + 92);
        }

        // The face record's address is appended to the list whose write pointer lives at SP+92,
        // and flag 4 is set so the skip test rejects this face if its index comes up again.
        c.T1 = mem.ReadU32(c.SP + 92);
        c.T9 = c.T9 | 4;
        mem.WriteU32(c.T1, c.A1);
        mem.WriteU16(c.A1 + 10, (ushort)c.T9);
        c.T1 = c.T1 + 4;
        mem.WriteU32(c.SP + 92, c.T1);
        c.S2 = c.S2 + 1;
        // Halfword +8 times 4 indexes a pointer table at SP+52; the record found supplies halfword
        // +10 for packet +26 and halfword +6, carried in T8, for packet +14.
        c.T6 = mem.ReadU16(c.A1 + 8);
        c.T5 = mem.ReadU32(c.SP + 52);
        c.T6 = c.T6 << 2;
        c.T5 = c.T5 + c.T6;
        c.T5 = mem.ReadU32(c.T5);
        c.T1 = mem.ReadU16(c.A1 + 12);
        c.T2 = mem.ReadU16(c.A1 + 14);
        c.T3 = mem.ReadU16(c.A1 + 16);
        c.T7 = mem.ReadU16(c.T5 + 10);
        c.T8 = mem.ReadU16(c.T5 + 6);
        mem.WriteU16(c.A0 + 12, (ushort)c.T1);
        mem.WriteU16(c.A0 + 24, (ushort)c.T2);
        mem.WriteU16(c.A0 + 36, (ushort)c.T3);
        mem.WriteU16(c.A0 + 26, (ushort)c.T7);
        MediEvil_game.func_80022000(c, m);
    }

    /// <summary>
    /// Finishes the packet at A0 using T8, T9 (face flags) and T0 (sort depth) left by
    /// func_80021DEC, and ends by calling it for the next index.
    /// </summary>
    public static void func_80022000(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        mem.WriteU16(c.A0 + 14, (ushort)c.T8);
        // GP0 0x34 / 0x36: shaded textured triangle, opaque or semi-transparent
        c.At = c.T9 & 512u;
        c.T1 = (c.At == 0) ? 0x34000000u : 0x36000000u;
        // The vertex halfword keeps bits 3-7 and 11-15 for the two low colour bytes, moves bits
        // 8-10 to 21-23 and bits 0-1 to 19-20, then ORs in the command byte; 0xFFFF becomes
        // 0xF8F8F8. IR0 comes from a halfword table at SP+64 indexed by SZ >> 5, so SZ 640 reads
        // offset 40.
        c.T2 = mem.ReadU32(c.SP + 68);
        c.T8 = mem.ReadU32(c.SP + 64);
        c.At = c.T2 & 0xF8F8u;
        c.T3 = c.T2 & 0x700u;
        c.T4 = c.T2 & 3u;
        c.T3 = c.T3 << 13;
        c.T4 = c.T4 << 19;
        c.T2 = Gte.Read(17);
        c.At = c.At | c.T1;
        c.T2 = (uint)((int)c.T2 >> 5);
        c.At = c.At | c.T3;
        c.T2 = c.T2 << 1;
        c.At = c.At | c.T4;
        c.T1 = c.T8 + c.T2;
        c.T1 = mem.ReadU16(c.T1);
        Gte.Write(6, c.At);
        Gte.Write(8, c.T1);

        c.T2 = mem.ReadU32(c.SP + 72);
        // Each DPCS result (RGB2, register 22) is read only after the next vertex's inputs are
        // prepared: vertex 0 lands at +4, vertex 1 at +16, vertex 2 at +28 on whichever path
        // follows. The command byte in RGBC passes through to RGB2's top byte, setting the packet
        // command at +7.
        Gte.Execute(GteDpcsCommand);
        c.At = c.T2 & 0xF8F8u;
        c.T3 = c.T2 & 0x700u;
        c.T4 = c.T2 & 3u;
        c.T3 = c.T3 << 13;
        c.T4 = c.T4 << 19;
        c.At = c.At | c.T3;
        c.At = c.At | c.T4;
        c.T2 = Gte.Read(18);
        mem.WriteU32(c.A0 + 4, Gte.Read(22));
        c.T2 = (uint)((int)c.T2 >> 5);
        c.T2 = c.T2 << 1;
        c.T1 = c.T8 + c.T2;
        c.T1 = mem.ReadU16(c.T1);
        Gte.Write(6, c.At);
        Gte.Write(8, c.T1);

        c.T2 = mem.ReadU32(c.SP + 76);
        Gte.Execute(GteDpcsCommand);
        c.At = c.T2 & 0xF8F8u;
        c.T3 = c.T2 & 0x700u;
        c.T4 = c.T2 & 3u;
        c.T3 = c.T3 << 13;
        c.T4 = c.T4 << 19;
        c.At = c.At | c.T3;
        c.At = c.At | c.T4;
        c.T2 = Gte.Read(19);
        mem.WriteU32(c.A0 + 16, Gte.Read(22));
        c.T2 = (uint)((int)c.T2 >> 5);
        c.T2 = c.T2 << 1;
        c.T1 = c.T8 + c.T2;
        c.T1 = mem.ReadU16(c.T1);
        c.T3 = mem.ReadU32(c.SP + 168);
        Gte.Write(6, c.At);
        Gte.Write(8, c.T1);
        // T3 becomes half the magnitude of MAC0; MAC0 5000 gives 2500.
        if ((int)c.T3 > 0) {
            c.T3 = (uint)((int)c.T3 >> 1);
        } else {
            c.T3 = (uint)((int)c.T3 >> 1);
            c.T3 = 0u - c.T3;
        }
        Gte.Execute(GteDpcsCommand);
        mem.WriteU32(c.SP + 172, c.T0);

        // farPolygon means that half-area is at least 2000; the packet is split only when it holds
        // and the depth is below TerrainPatch.SubdivOtz.
        c.T2 = ((int)c.T3 < 2000) ? 1u : 0u;
        bool farPolygon = c.T2 == 0;
        c.T2 = ((int)c.T0 < TerrainPatch.SubdivOtz) ? 1u : 0u;
        c.T9 = c.A0 & c.FP;
        if (!farPolygon || c.T2 == 0) {
            // single OT insert
            c.T0 = c.T0 << 2;
            c.T0 = c.T0 + c.S5;
            c.At = mem.ReadU32(c.T0);
            mem.WriteU32(c.T0, c.T9);
            c.At = c.At | c.S6;
            mem.WriteU32(c.T9, c.At);
            mem.WriteU32(c.A0 + 28, Gte.Read(22));
            c.A0 = c.A0 + 40;
            MediEvil_game.func_80021DEC(c, m);
            return;
        }

        // Subdivide into three triangles around the centroid.
        c.T0 = c.A0 + 40; c.T1 = c.T0 + 40; c.T2 = c.T1 + 40;
        mem.WriteU32(c.SP + 152, c.T0);
        mem.WriteU32(c.SP + 156, c.T1);
        mem.WriteU32(c.SP + 160, c.T2);
        // Vertex 2's cued colour has to be at +28 before the colour averages read it.
        mem.WriteU32(c.A0 + 28, Gte.Read(22));

        // centroid x/y
        c.T3 = (uint)(short)mem.ReadU16(c.A0 + 8);
        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 20);
        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 32);
        c.T6 = c.T3 + c.T4;
        c.T6 = c.T5 + c.T6;
        // T7 must hold this multiplier for every DivideBy3 call; nothing writes T7 until the
        // averages are done.
        c.T7 = 0x55550000u;
        c.T7 = c.T7 | 0x5556u;
        c.T6 = DivideBy3(c, c.T6);
        c.T3 = (uint)(short)mem.ReadU16(c.A0 + 10);
        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 22);
        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 34);
        c.T9 = c.T3 + c.T4;
        c.T9 = c.T5 + c.T9;
        c.T9 = DivideBy3(c, c.T9);
        c.T9 = c.T9 << 16;
        c.T6 = c.T6 & 0xFFFFu;
        c.T6 = c.T6 | c.T9;
        mem.WriteU32(c.T0 + 32, c.T6);
        mem.WriteU32(c.T1 + 32, c.T6);
        mem.WriteU32(c.T2 + 32, c.T6);

        // centroid colour
        c.T3 = mem.ReadU8(c.A0 + 6);
        c.T4 = mem.ReadU8(c.A0 + 18);
        c.T5 = mem.ReadU8(c.A0 + 30);
        c.T6 = c.T3 + c.T4;
        c.T6 = c.T5 + c.T6;
        c.T6 = DivideBy3(c, c.T6);
        c.T3 = mem.ReadU8(c.A0 + 5);
        c.T4 = mem.ReadU8(c.A0 + 17);
        c.T5 = mem.ReadU8(c.A0 + 29);
        c.T9 = c.T3 + c.T4;
        c.T9 = c.T5 + c.T9;
        c.T9 = DivideBy3(c, c.T9);
        c.T3 = mem.ReadU8(c.A0 + 4);
        c.T4 = mem.ReadU8(c.A0 + 16);
        c.T5 = mem.ReadU8(c.A0 + 28);
        c.T3 = c.T3 + c.T4;
        c.T3 = c.T5 + c.T3;
        c.T3 = DivideBy3(c, c.T3);
        c.T3 = c.T3 & 255u;
        c.T6 = c.T6 & 255u;
        c.T9 = c.T9 & 255u;
        c.T6 = c.T6 << 16;
        c.T9 = c.T9 << 8;
        c.T6 = c.T6 | c.T9;
        c.T6 = c.T6 | c.T3;
        mem.WriteU32(c.T0 + 28, c.T6);
        mem.WriteU32(c.T1 + 28, c.T6);
        mem.WriteU32(c.T2 + 28, c.T6);

        // centroid texture coordinates
        c.T3 = mem.ReadU8(c.A0 + 12);
        c.T4 = mem.ReadU8(c.A0 + 24);
        c.T5 = mem.ReadU8(c.A0 + 36);
        c.T6 = c.T3 + c.T4;
        c.T6 = c.T5 + c.T6;
        c.T6 = DivideBy3(c, c.T6);
        c.T3 = mem.ReadU8(c.A0 + 13);
        c.T4 = mem.ReadU8(c.A0 + 25);
        c.T5 = mem.ReadU8(c.A0 + 37);
        c.T9 = c.T3 + c.T4;
        c.T9 = c.T5 + c.T9;
        c.T9 = DivideBy3(c, c.T9);
        c.T6 = c.T6 & 255u;
        c.T9 = c.T9 & 255u;
        c.T9 = c.T9 << 8;
        c.T6 = c.T6 | c.T9;
        mem.WriteU16(c.T0 + 36, (ushort)c.T6);
        mem.WriteU16(c.T1 + 36, (ushort)c.T6);
        mem.WriteU16(c.T2 + 36, (ushort)c.T6);

        // copy the original corners into the three sub-triangles
        c.T3 = mem.ReadU32(c.A0 + 8);
        c.T4 = mem.ReadU32(c.A0 + 20);
        c.T5 = mem.ReadU32(c.A0 + 4);
        c.T6 = mem.ReadU16(c.A0 + 16);
        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 6);
        c.T8 = (uint)(short)mem.ReadU16(c.A0 + 18);
        c.T7 = c.T7 & 0xFF00u;
        c.T8 = c.T8 & 255u;
        c.T7 = c.T7 | c.T8;
        c.T7 = c.T7 << 16;
        c.T6 = c.T7 | c.T6;
        mem.WriteU32(c.T0 + 8, c.T3);
        mem.WriteU32(c.T0 + 20, c.T4);
        mem.WriteU32(c.T0 + 4, c.T5);
        mem.WriteU32(c.T0 + 16, c.T6);
        mem.WriteU32(c.T1 + 8, c.T4);
        mem.WriteU32(c.T1 + 4, c.T6);
        mem.WriteU32(c.T2 + 20, c.T3);
        mem.WriteU32(c.T2 + 16, c.T5);

        // Corner texture halfwords follow the same rotation, while +14 and +26 go unchanged into
        // every packet.
        c.T3 = (uint)(short)mem.ReadU16(c.A0 + 12);
        c.T4 = (uint)(short)mem.ReadU16(c.A0 + 24);
        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 26);
        c.T6 = (uint)(short)mem.ReadU16(c.A0 + 14);
        mem.WriteU16(c.T0 + 12, (ushort)c.T3);
        mem.WriteU16(c.T0 + 24, (ushort)c.T4);
        mem.WriteU16(c.T0 + 26, (ushort)c.T5);
        mem.WriteU16(c.T0 + 14, (ushort)c.T6);
        mem.WriteU16(c.T1 + 12, (ushort)c.T4);
        mem.WriteU16(c.T1 + 26, (ushort)c.T5);
        mem.WriteU16(c.T1 + 14, (ushort)c.T6);
        mem.WriteU16(c.T2 + 24, (ushort)c.T3);
        mem.WriteU16(c.T2 + 26, (ushort)c.T5);
        mem.WriteU16(c.T2 + 14, (ushort)c.T6);

        c.T3 = mem.ReadU32(c.A0 + 32);
        c.T4 = mem.ReadU16(c.A0 + 28);
        c.T7 = (uint)(short)mem.ReadU16(c.A0 + 6);
        c.T8 = (uint)(short)mem.ReadU16(c.A0 + 30);
        c.T7 = c.T7 & 0xFF00u;
        c.T8 = c.T8 & 255u;
        c.T7 = c.T7 | c.T8;
        c.T7 = c.T7 << 16;
        c.T4 = c.T7 | c.T4;
        c.T5 = (uint)(short)mem.ReadU16(c.A0 + 36);
        mem.WriteU32(c.T1 + 20, c.T3);
        mem.WriteU32(c.T1 + 16, c.T4);
        mem.WriteU16(c.T1 + 24, (ushort)c.T5);
        mem.WriteU32(c.T2 + 8, c.T3);
        mem.WriteU32(c.T2 + 4, c.T4);
        mem.WriteU16(c.T2 + 12, (ushort)c.T5);

        // link the three sub-triangles into the same OT slot
        c.T8 = mem.ReadU32(c.SP + 172);
        c.T9 = c.T0 & c.FP;
        c.T8 = c.T8 << 2;
        c.T8 = c.T8 + c.S5;
        c.At = mem.ReadU32(c.T8);
        mem.WriteU32(c.T8, c.T9);
        c.At = c.At | c.S6;
        mem.WriteU32(c.T9, c.At);

        c.T9 = c.T1 & c.FP;
        c.At = mem.ReadU32(c.T8);
        mem.WriteU32(c.T8, c.T9);
        c.At = c.At | c.S6;
        mem.WriteU32(c.T9, c.At);

        c.T9 = c.T2 & c.FP;
        c.At = mem.ReadU32(c.T8);
        mem.WriteU32(c.T8, c.T9);
        c.At = c.At | c.S6;
        mem.WriteU32(c.T9, c.At);

        // The next free packet is 160 bytes past the parent.
        c.A0 = c.T2 + 40;
        MediEvil_game.func_80021DEC(c, m);
    }

    /// <summary>Signed division by three through the MIPS mult/mfhi sequence with the magic in T7.</summary>
    private static uint DivideBy3(CpuContext c, uint sum) {
        // Rounds toward zero: HI is the floor of sum*0x55555556/2^32, and subtracting sum>>31 adds
        // one for negative sums; 9 gives 3, while -9 gives HI -4 and then -3. LO, HI and T8 are
        // overwritten.
        long product = (long)(int)sum * (long)(int)c.T7;
        c.LO = (uint)product;
        c.HI = (uint)(product >> 32);
        c.T8 = c.HI;
        return c.T8 - (uint)((int)sum >> 31);
    }
}
