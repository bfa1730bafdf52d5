/*
 * Turns packed mesh records into GPU draw packets. Each routine walks a run of polygon records and
 * projects their vertices through the GTE. It culls by winding and by a signed depth window, then
 * writes a packet for each survivor and links it into an ordering table. func_800B7224 takes
 * 28-byte four-vertex records, derives per-vertex texture coordinates from transformed normals,
 * lights four colours and emits 52-byte packets. func_800B76BC takes 12-byte three-vertex records,
 * lights or copies one colour and emits 20-byte packets. Both read a shared context block and
 * leave the next record, a reduced count and the next free packet address for a later call.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
using Hle = ZalriVel.Runtime.Hle;

namespace Recompiled;

public static partial class MediEvil_game {

    /// <summary>
    /// Register roles: A0 is the vertex table (8-byte entries, an XY word then a Z word), A1 the
    /// normal table (same entry size), A2 the current record, A3 the packet output pointer; V0 is
    /// the context block and V1 a lighting-mode word, both taken from the caller's stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B7224(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // Prologue: preserve caller-provided parameters.
        c.V0 = mem.ReadU32(c.SP + 16); // param_1
        // A nonzero V1 selects the depth-cued lighting commands (NCDT/NCDS) further down; zero
        // selects NCCT/NCCS.
        c.V1 = mem.ReadU32(c.SP + 20); // param_2

        // Allocate stack frame and save S0-S7, FP.
        c.SP = c.SP - 68;
        // Saved registers use frame offsets 16–48; offsets 52–64 hold constants that must survive
        // the reuse of S6/S7 inside the loop.
        mem.WriteU32(c.SP + 16, c.S0);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 44, c.S7);
        mem.WriteU32(c.SP + 48, c.FP);

        // Load polygon-data header fields from param_1.
        c.S0 = mem.ReadU32(c.V0 + 32); // gp0_words
        // Used as a right-shift count on the averaged depth; only its low five bits take effect.
        c.S1 = (uint)(short)mem.ReadU16(c.V0 + 36); // shift_factor
        // These two words form the depth window: a quad is emitted only when S3 <= depth < S2,
        // compared as signed values.
        c.S2 = mem.ReadU32(c.V0 + 40); // z_min
        c.S3 = mem.ReadU32(c.V0 + 44); // z_max
        // Added after the shift, so depth = (OTZ >> S1) + S4; for example OTZ 800, shift 2 and
        // offset 10 give 210.
        c.S4 = (uint)(short)mem.ReadU16(c.V0 + 38); // screen_center
        c.S5 = c.A2;
        c.S5 = c.S5 - 4;
        c.S5 = mem.ReadU32(c.S5); // poly_headers
        // The record count is the signed upper halfword of the word just before the first record;
        // an upper half of 3 gives three records.
        c.S5 = (uint)((int)c.S5 >> 16);

        // Setup address mask and packet tag.
        c.S6 = 16711680;             // lui $s6,0xff
        // S6 = 0x00FFFFFF keeps the low 24 bits of a packet address for the table slot; S7 is ORed
        // into the old slot value that becomes the packet's first word.
        c.S6 = c.S6 | 65535;         // ori $s6,$s6,0xffff
        c.S7 = 201326592;            // lui $s7,0xc000
        // Spilled because S6 and S7 are overwritten with the texture offsets below and reloaded
        // only just before the link step.
        mem.WriteU32(c.SP + 52, c.S6);
        mem.WriteU32(c.SP + 56, c.S7);

        // Fetch texture-coordinate offsets and stash them on the stack.
        c.T9 = 2148401152;           // lui $t9,0x8002
        c.At = 65536;                // lui $at,0x0001
        c.At = c.At + c.T9;
        // T5 points at a small table: its bytes +4 and +5, each plus 64, become the base U and V
        // added to every computed coordinate, and its halfwords at +6 and +10 are copied into each
        // packet.
        c.T5 = mem.ReadU32(c.At - 8808);
        c.S6 = mem.ReadU8(c.T5 + 4);
        c.S7 = mem.ReadU8(c.T5 + 5);
        c.S6 = c.S6 + 64;
        c.S7 = c.S7 + 64;
        mem.WriteU32(c.SP + 60, c.S6);
        mem.WriteU32(c.SP + 64, c.S7);

        // FP = poly counter; load 4 vertex indices.
        c.FP = mem.ReadU32(c.V0 + 68); // polys_per_set
        // Record layout as used here: vertex indices at +0, +2, +4, +6, normal indices at +8 to
        // +16 and at +20, and a colour word at +24; the vertex at +6 is projected with the first
        // triple and the one at +4 alone afterwards.
        c.T0 = (uint)(short)mem.ReadU16(c.A2 + 0);  // idx A
        c.T1 = (uint)(short)mem.ReadU16(c.A2 + 2);  // idx B
        c.T2 = (uint)(short)mem.ReadU16(c.A2 + 4);  // idx D
        c.T3 = (uint)(short)mem.ReadU16(c.A2 + 6);  // idx C

        // Convert indices -> vertex byte offsets.
        c.T0 = c.T0 << 3;
        c.T1 = c.T1 << 3;
        c.T2 = c.T2 << 3;
        c.T3 = c.T3 << 3;
        c.T0 = c.T0 + c.A0;
        c.T1 = c.T1 + c.A0;
        c.T2 = c.T2 + c.A0;
        c.T3 = c.T3 + c.A0;

        // Main poly loop; S5 counts the remaining polygons.
        while (true) {
            // Lets the runtime service interrupts once per record.
            Interrupts.Poll(c, m);
            // Load 3 GTE vertex pairs (XY,Z for each).
            uint wXY_A = mem.ReadU32(c.T0);
            // GTE data registers 0–5 are the input vectors V0–V2, each written as an XY word and a
            // Z word.
            Gte.Write(0, wXY_A);
            uint wZ_A = mem.ReadU32(c.T0 + 4);
            Gte.Write(1, wZ_A);
            uint wXY_B = mem.ReadU32(c.T1);
            Gte.Write(2, wXY_B);
            uint wZ_B = mem.ReadU32(c.T1 + 4);
            Gte.Write(3, wZ_B);
            uint wXY_C = mem.ReadU32(c.T3);
            Gte.Write(4, wXY_C);
            uint wZ_C = mem.ReadU32(c.T3 + 4);
            Gte.Write(5, wZ_C);

            // Prefetch the next polygon's vertex indices.
            c.T8 = c.A2 + 28;
            Hle.NativeProjection.Rtpt(12, false);
            c.T0 = (uint)(short)mem.ReadU16(c.T8 + 0);
            c.T1 = (uint)(short)mem.ReadU16(c.T8 + 2);
            c.T3 = (uint)(short)mem.ReadU16(c.T8 + 6);
            c.T0 = c.T0 << 3;
            c.T1 = c.T1 << 3;
            c.T3 = c.T3 << 3;
            c.T0 = c.T0 + c.A0;
            c.T1 = c.T1 + c.A0;
            c.T3 = c.T3 + c.A0;

            // Store the first screen XY and project the fourth vertex.
            Gte.Nclip();
            uint wRST_X = mem.ReadU32(c.T2 + 0);
            Gte.Write(0, wRST_X);
            uint wRST_Y = mem.ReadU32(c.T2 + 4);
            Gte.Write(1, wRST_Y);
            c.T9 = Gte.Read(24);          // MAC0
            // SXY0 (vertex +0) must be stored now: RTPS pushes the screen-XY FIFO and drops it,
            // after which SXY0–SXY2 hold the vertices from +2, +6 and +4.
            uint pSXY2 = Gte.Read(12);    // SXY0
            uint stA = c.A3 + 8;
            mem.WriteU32(stA, pSXY2);
            Hle.NativeProjection.Store(12, stA, pSXY2, false);
            Hle.NativeProjection.Rtps(12, false);

            // Signed split depending on MAC0 sign.
            uint matrix_tag = mem.ReadU32(c.A2 + 24);
            // Data register 6 (RGBC) receives the record's colour word as the base colour for
            // lighting; the next record's +4 index can replace T2 only after RTPS has consumed the
            // current one.
            Gte.Write(6, matrix_tag);
            c.T2 = (uint)(short)mem.ReadU16(c.T8 + 4);
            c.T2 = c.T2 << 3;

            bool visible = true;
            // A positive MAC0 keeps the quad; otherwise NCLIP is repeated on the shifted FIFO
            // (vertices +2, +6, +4) and the quad is kept only if that result is negative.
            if ((int)c.T9 > 0) {
                c.T2 = c.T2 + c.A0;
            } else {
                c.T2 = c.T2 + c.A0;
                Gte.Nclip();
                c.T9 = Gte.Read(24);
                if ((int)c.T9 >= 0) visible = false;
            }

            if (visible) {
                // avsz, depth-keep test
                Gte.Avsz4();
                c.T4 = (uint)(short)mem.ReadU16(c.A2 + 8);
                c.T8 = Gte.Read(7);
                c.T4 = c.T4 << 3;
                // Depth = (OTZ >> (S1 & 31)) + S4, signed; it also selects the ordering-table slot
                // in the link step.
                c.T8 = (uint)((int)c.T8 >> (int)(c.S1 & 31));
                c.T8 = c.T8 + c.S4;
                // With S3 = 10 and S2 = 1000, depth 5 is dropped, 500 is emitted and 1000 is
                // dropped.
                c.At = (int)c.T8 < (int)c.S3 ? 1u : 0u;
                if (c.At != 0) {
                    c.T4 = c.T4 + c.A1;
                } else {
                    c.T4 = c.T4 + c.A1;
                    c.At = (int)c.T8 < (int)c.S2 ? 1u : 0u;
                    if (c.At != 0) {
                        // Store the remaining screen coordinates.
                        uint dMin = Gte.Read(12);
                        uint stMin = c.A3 + 20;
                        mem.WriteU32(stMin, dMin);
                        Hle.NativeProjection.Store(12, stMin, dMin, false);
                        uint dMax = Gte.Read(13);
                        uint stMax = c.A3 + 32;
                        mem.WriteU32(stMax, dMax);
                        Hle.NativeProjection.Store(13, stMax, dMax, false);
                        uint dMin2 = Gte.Read(14);
                        uint stMax2 = c.A3 + 44;
                        mem.WriteU32(stMax2, dMin2);
                        Hle.NativeProjection.Store(14, stMax2, dMin2, false);

                        // Load the first matrix from the scratchpad pointer.
                        c.T9 = 528482304;            // lui $t9,0x1f80
                        c.At = 0;
                        c.At = c.At + c.T9;
                        c.T5 = mem.ReadU32(c.At + 56);
                        c.T6 = mem.ReadU32(c.T5 + 0);
                        c.T7 = mem.ReadU32(c.T5 + 4);
                        Gte.WriteControl(0, c.T6, 2148234192);
                        Gte.WriteControl(1, c.T7, 2148234196);
                        c.T6 = mem.ReadU32(c.T5 + 8);
                        c.T7 = mem.ReadU32(c.T5 + 12);
                        c.T9 = mem.ReadU32(c.T5 + 16);
                        Gte.WriteControl(2, c.T6, 2148234212);
                        Gte.WriteControl(3, c.T7, 2148234216);
                        Gte.WriteControl(4, c.T9, 2148234220);

                        // Transform the normals into texture coordinates.
                        uint wM0XY = mem.ReadU32(c.T4 + 0);
                        Gte.Write(0, wM0XY);
                        uint wM0Z = mem.ReadU32(c.T4 + 4);
                        Gte.Write(1, wM0Z);
                        c.S6 = mem.ReadU32(c.SP + 60);
                        c.S7 = mem.ReadU32(c.SP + 64);
                        Gte.MvmvaOp(12, false, 0, 0, 3);

                        c.T4 = (uint)(short)mem.ReadU16(c.A2 + 10);
                        c.T4 = c.T4 << 3;
                        c.T4 = c.T4 + c.A1;
                        uint wM1 = mem.ReadU32(c.T4 + 0);
                        Gte.Write(2, wM1);
                        uint wM1Z = mem.ReadU32(c.T4 + 4);
                        Gte.Write(3, wM1Z);
                        // U = (MAC1 >> 6) + base U and V = ((−MAC2) >> 6) + base V, packed as
                        // V·256 + U; MAC1 1280, MAC2 −640 and bases 74/74 give U 94, V 84, stored
                        // as 21598. A U above 255 carries into V, and only 16 bits are kept.
                        c.T5 = Gte.Read(25);
                        c.T5 = (uint)((int)c.T5 >> 6);
                        c.T5 = c.T5 + c.S6;
                        c.T6 = Gte.Read(26);
                        c.T6 = 0u - c.T6;
                        c.T6 = (uint)((int)c.T6 >> 6);
                        c.T6 = c.T6 + c.S7;
                        c.T6 = c.T6 << 8;
                        c.T5 = c.T6 + c.T5;
                        // Normal +8 supplies the UV of vertex +0.
                        mem.WriteU16(c.A3 + 12, (ushort)c.T5);

                        Gte.MvmvaOp(12, false, 0, 1, 3);
                        c.T4 = (uint)(short)mem.ReadU16(c.A2 + 12);
                        c.T4 = c.T4 << 3;
                        c.T4 = c.T4 + c.A1;
                        uint wM2 = mem.ReadU32(c.T4 + 0);
                        Gte.Write(0, wM2);
                        uint wM2Z = mem.ReadU32(c.T4 + 4);
                        Gte.Write(1, wM2Z);
                        c.T5 = Gte.Read(25);
                        c.T5 = (uint)((int)c.T5 >> 6);
                        c.T5 = c.T5 + c.S6;
                        c.T6 = Gte.Read(26);
                        c.T6 = 0u - c.T6;
                        c.T6 = (uint)((int)c.T6 >> 6);
                        c.T6 = c.T6 + c.S7;
                        c.T6 = c.T6 << 8;
                        c.T5 = c.T6 + c.T5;
                        // Normal +10 supplies the UV of vertex +2.
                        mem.WriteU16(c.A3 + 24, (ushort)c.T5);

                        Gte.MvmvaOp(12, false, 0, 0, 3);
                        c.T4 = (uint)(short)mem.ReadU16(c.A2 + 14);
                        c.T4 = c.T4 << 3;
                        c.T4 = c.T4 + c.A1;
                        uint wM3 = mem.ReadU32(c.T4 + 0);
                        Gte.Write(2, wM3);
                        uint wM3Z = mem.ReadU32(c.T4 + 4);
                        Gte.Write(3, wM3Z);
                        c.T5 = Gte.Read(25);
                        c.T5 = (uint)((int)c.T5 >> 6);
                        c.T5 = c.T5 + c.S6;
                        c.T6 = Gte.Read(26);
                        c.T6 = 0u - c.T6;
                        c.T6 = (uint)((int)c.T6 >> 6);
                        c.T6 = c.T6 + c.S7;
                        c.T6 = c.T6 << 8;
                        c.T5 = c.T6 + c.T5;
                        // Normal +12 goes to the fourth slot and normal +14 to the third, matching
                        // the emitted vertex order +0, +2, +6, +4.
                        mem.WriteU16(c.A3 + 48, (ushort)c.T5);

                        Gte.MvmvaOp(12, false, 0, 1, 3);
                        c.T4 = (uint)(short)mem.ReadU16(c.A2 + 16);
                        c.T4 = c.T4 << 3;
                        c.T4 = c.T4 + c.A1;
                        uint wM4 = mem.ReadU32(c.T4 + 0);
                        // No MVMVA follows this load; normal +16 stays in V0 and becomes the first
                        // input of the three-vector lighting.
                        Gte.Write(0, wM4);
                        uint wM4Z = mem.ReadU32(c.T4 + 4);
                        Gte.Write(1, wM4Z);
                        c.T5 = Gte.Read(25);
                        c.T5 = (uint)((int)c.T5 >> 6);
                        c.T5 = c.T5 + c.S6;
                        c.T6 = Gte.Read(26);
                        c.T6 = 0u - c.T6;
                        c.T6 = (uint)((int)c.T6 >> 6);
                        c.T6 = c.T6 + c.S7;
                        c.T6 = c.T6 << 8;
                        c.T5 = c.T6 + c.T5;
                        mem.WriteU16(c.A3 + 36, (ushort)c.T5);

                        // Load the second matrix from the scratchpad pointer.
                        c.T9 = 528482304;
                        c.At = 0;
                        c.At = c.At + c.T9;
                        c.T5 = mem.ReadU32(c.At + 52);
                        c.T6 = mem.ReadU32(c.T5 + 0);
                        c.T7 = mem.ReadU32(c.T5 + 4);
                        Gte.WriteControl(0, c.T6, 2148234572);
                        Gte.WriteControl(1, c.T7, 2148234576);
                        c.T6 = mem.ReadU32(c.T5 + 8);
                        c.T7 = mem.ReadU32(c.T5 + 12);
                        c.T9 = mem.ReadU32(c.T5 + 16);
                        Gte.WriteControl(2, c.T6, 2148234592);
                        Gte.WriteControl(3, c.T7, 2148234596);
                        Gte.WriteControl(4, c.T9, 2148234600);

                        // Two more normal vectors.
                        c.T5 = (uint)(short)mem.ReadU16(c.A2 + 10);
                        c.T7 = (uint)(short)mem.ReadU16(c.A2 + 14);
                        c.T5 = c.T5 << 3;
                        c.T7 = c.T7 << 3;
                        c.T5 = c.T5 + c.A1;
                        c.T7 = c.T7 + c.A1;
                        uint wN0 = mem.ReadU32(c.T5 + 0);
                        Gte.Write(2, wN0);
                        uint wN0Z = mem.ReadU32(c.T5 + 4);
                        Gte.Write(3, wN0Z);
                        uint wN1 = mem.ReadU32(c.T7 + 0);
                        Gte.Write(4, wN1);
                        uint wN1Z = mem.ReadU32(c.T7 + 4);
                        Gte.Write(5, wN1Z);

                        // Lighting and ordering-table link (depth-cued or plain).
                        c.S6 = mem.ReadU32(c.SP + 52);
                        c.S7 = mem.ReadU32(c.SP + 56);
                        // Both branches do the same link and store steps and differ only in the
                        // lighting commands.
                        if (c.V1 != 0) {
                            Gte.NcdtOp(12, true);
                            c.T6 = (uint)(short)mem.ReadU16(c.A2 + 20);
                            // OT slot = S0 + depth·4 (depth 210 uses S0 + 840); the slot takes the
                            // packet's masked address and the packet's first word takes the slot's
                            // old value ORed with S7, so the new packet becomes the head and
                            // points to the previous head.
                            c.T9 = c.A3 & c.S6;
                            c.T8 = c.T8 << 2;
                            c.T8 = c.T8 + c.S0;
                            c.At = mem.ReadU32(c.T8);
                            mem.WriteU32(c.T8, c.T9);
                            c.At = c.At | c.S7;
                            mem.WriteU32(c.T9, c.At);
                            c.T6 = c.T6 << 3;
                            c.T6 = c.T6 + c.A1;
                            // RGB0–RGB2 from the three-vector command fill colour slots +4, +16
                            // and +28; the normal at +20 then feeds the single-vector command.
                            uint s0 = Gte.Read(20);
                            mem.WriteU32(c.A3 + 4, s0);
                            uint w = mem.ReadU32(c.T6 + 0);
                            Gte.Write(0, w);
                            uint wZ = mem.ReadU32(c.T6 + 4);
                            Gte.Write(1, wZ);
                            uint s1 = Gte.Read(21);
                            mem.WriteU32(c.A3 + 16, s1);
                            uint s2 = Gte.Read(22);
                            mem.WriteU32(c.A3 + 28, s2);
                            Gte.NcdsOp(12, true);
                        } else {
                            Gte.NcctOp(12, true);
                            c.T6 = (uint)(short)mem.ReadU16(c.A2 + 20);
                            c.T9 = c.A3 & c.S6;
                            c.T8 = c.T8 << 2;
                            c.T8 = c.T8 + c.S0;
                            c.At = mem.ReadU32(c.T8);
                            mem.WriteU32(c.T8, c.T9);
                            c.At = c.At | c.S7;
                            mem.WriteU32(c.T9, c.At);
                            c.T6 = c.T6 << 3;
                            c.T6 = c.T6 + c.A1;
                            uint s0 = Gte.Read(20);
                            mem.WriteU32(c.A3 + 4, s0);
                            uint w = mem.ReadU32(c.T6 + 0);
                            Gte.Write(0, w);
                            uint wZ = mem.ReadU32(c.T6 + 4);
                            Gte.Write(1, wZ);
                            uint s1 = Gte.Read(21);
                            mem.WriteU32(c.A3 + 16, s1);
                            uint s2 = Gte.Read(22);
                            mem.WriteU32(c.A3 + 28, s2);
                            Gte.NccsOp(12, true);
                        }
                        // The RGB FIFO has shifted, so register 22 now holds the single-vector
                        // result for slot +40.
                        uint s3 = Gte.Read(22);
                        mem.WriteU32(c.A3 + 40, s3);

                        // Packet length, CLUT and texture page.
                        c.T9 = 2148401152;
                        // Written after the link word, so byte 3 becomes the 12-word length and
                        // replaces the top byte of that ORed value.
                        c.T8 = 12;
                        mem.WriteU8(c.A3 + 3, (byte)c.T8);
                        c.At = 65536;
                        c.At = c.At + c.T9;
                        c.T9 = mem.ReadU32(c.At - 8808);
                        c.T7 = (uint)(short)mem.ReadU16(c.T9 + 6);
                        c.T8 = (uint)(short)mem.ReadU16(c.T9 + 10);
                        // The table's halfwords fill the upper halves of the first two UV words.
                        mem.WriteU16(c.A3 + 14, (ushort)c.T7);
                        mem.WriteU16(c.A3 + 26, (ushort)c.T8);
                        // A3 advances only for emitted quads; culled ones leave the output
                        // position unchanged.
                        c.A3 = c.A3 + 52;
                    }
                }
            }

            // Advance to next polygon (28 bytes apart for source data).
            c.S5 = c.S5 - 1;
            c.A2 = c.A2 + 28;
            if ((int)c.S5 <= 0) break;
            c.FP = c.FP - 1;
        }

        // Store the final packet and source positions.
        c.FP = c.FP - 1;
        c.T8 = 528482304;
        c.T8 = c.T8 | 16;
        mem.WriteU32(c.T8, c.A3);          // packet buffer current pos
        mem.WriteU32(c.V0 + 64, c.A2);     // poly_headers advanced
        mem.WriteU32(c.V0 + 68, c.FP);     // polys_per_set remaining

        // Epilogue: restore S0-S7, FP and release stack frame.
        c.S0 = mem.ReadU32(c.SP + 16);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S6 = mem.ReadU32(c.SP + 40);
        c.S7 = mem.ReadU32(c.SP + 44);
        c.FP = mem.ReadU32(c.SP + 48);
        c.SP = c.SP + 68;
    }

    /// <summary>
    /// A0 is the vertex table and A1 the normal table; A2 (copied to T3) is the first record and A3
    /// (copied to T1) the packet output. The caller's stack words at +16, +20 and +24 give the
    /// context block (T0), a lighting-mode word (S3) and a flag word (T6). Records are 12 bytes:
    /// vertex indices at +0/+2/+4, a normal index at +6 and a colour word at +8.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_800B76BC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;

        // Allocate stack frame, save S0-S6.
        c.SP = c.SP - 48;
        c.T5 = c.A0;
        c.T3 = c.A2;
        c.T1 = c.A3;
        mem.WriteU32(c.SP + 40, c.S6);
        mem.WriteU32(c.SP + 36, c.S5);
        mem.WriteU32(c.SP + 32, c.S4);
        mem.WriteU32(c.SP + 28, c.S3);
        mem.WriteU32(c.SP + 24, c.S2);
        mem.WriteU32(c.SP + 20, c.S1);
        mem.WriteU32(c.SP + 16, c.S0);

        // Vertex index << 3 + vertex base.
        c.V0 = mem.ReadU16(c.T3);
        c.T2 = mem.ReadU16(c.T3 - 2);
        // SP+64 is the caller's SP+16 once the 48-byte frame is allocated.
        c.T0 = mem.ReadU32(c.SP + 64);
        c.V0 = c.V0 << 3;
        c.V0 = c.T5 + c.V0;
        c.V1 = c.T2;
        // The context block's words +0, +4 and +8 hold the current record's three vertex
        // addresses; the loop reads them and overwrites them with the next record's while RTPT
        // runs.
        mem.WriteU32(c.T0 + 0, c.V0);

        // Continue building the vertex pointer list.
        c.V0 = mem.ReadU16(c.T3 + 2);
        c.T7 = mem.ReadU32(c.T0 + 32);        // gp0_words
        c.S2 = mem.ReadU16(c.T0 + 36);        // shift_factor
        c.S1 = mem.ReadU32(c.T0 + 40);        // z_min
        c.V0 = c.V0 << 3;
        c.V0 = c.T5 + c.V0;
        mem.WriteU32(c.T0 + 4, c.V0);
        c.V0 = mem.ReadU16(c.T3 + 4);
        c.S0 = mem.ReadU32(c.T0 + 44);        // z_max
        c.V0 = c.V0 << 3;
        c.V0 = c.T5 + c.V0;
        mem.WriteU32(c.T0 + 8, c.V0);

        c.S3 = mem.ReadU32(c.SP + 68);
        c.T6 = mem.ReadU32(c.SP + 72);

        // Skip the loop when the polygon count is zero.
        if (c.V1 == 0u) {
            c.T2 = c.T2 - 1;
        } else {
            c.T2 = c.T2 - 1;

            // When flags & 6 equals 6, a back-facing triangle gets its normal negated before
            // lighting.
            c.T9 = c.T6 & (uint)6;
            // T4 keeps an address's low 24 bits and T8 its top byte, for splicing packets into the
            // ordering table.
            c.T4 = 16711680;                  // lui $t4,0xff
            c.T4 = c.T4 | 65535;              // ori $t4,$t4,0xffff
            c.T8 = 4278190080;                // lui $t8,0xff00

            // A2 moves to the record's normal index (+6) and A3 to byte 3 of the first packet,
            // where the length byte goes.
            c.A2 = c.A2 + 6;
            c.A3 = c.A3 + 3;

            while (true) {
                Interrupts.Poll(c, m);
                c.S4 = mem.ReadU32(c.T0);
                c.S5 = mem.ReadU32(c.T0 + 4);
                c.S6 = mem.ReadU32(c.T0 + 8);
                uint gV0 = mem.ReadU32(c.S4 + 0);
                Gte.Write(0, gV0);
                uint gV0Z = mem.ReadU32(c.S4 + 4);
                Gte.Write(1, gV0Z);
                uint gV1 = mem.ReadU32(c.S5 + 0);
                Gte.Write(2, gV1);
                uint gV1Z = mem.ReadU32(c.S5 + 4);
                Gte.Write(3, gV1Z);
                uint gV2 = mem.ReadU32(c.S6 + 0);
                Gte.Write(4, gV2);
                uint gV2Z = mem.ReadU32(c.S6 + 4);
                Gte.Write(5, gV2Z);
                Hle.NativeProjection.Rtpt(12, false);

                // The next record's indices are read from A2 + 6, also on the last pass, where
                // that is the 12 bytes after the final record.
                c.V0 = mem.ReadU16(c.A2 + 6);
                c.V0 = c.V0 << 3;
                c.V0 = c.T5 + c.V0;
                mem.WriteU32(c.T0, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 8);
                c.V0 = c.V0 << 3;
                c.V0 = c.T5 + c.V0;
                mem.WriteU32(c.T0 + 4, c.V0);
                c.V0 = mem.ReadU16(c.A2 + 10);
                c.V0 = c.V0 << 3;
                c.V0 = c.T5 + c.V0;
                mem.WriteU32(c.T0 + 8, c.V0);

                Gte.Nclip();
                // The colour word is copied to SP+0 so flag 0x10 can set bit value 2 in its top
                // byte (SP+3) without changing the record.
                c.V0 = mem.ReadU32(c.A2 + 2);
                mem.WriteU32(c.SP + 0, c.V0);
                c.V0 = c.T6 & (uint)16;          // 0x10
                if (c.V0 != 0u) {
                    c.V0 = mem.ReadU8(c.SP + 3);
                    c.V0 = c.V0 | (uint)2;
                    mem.WriteU8(c.SP + 3, (byte)c.V0);
                }
                uint matTag = mem.ReadU32(c.SP + 0);
                // This word is RGBC for lighting and, with flag 32, is copied straight into the
                // packet.
                Gte.Write(6, matTag);

                c.V0 = c.T0 + 52;
                uint mac0 = Gte.Read(24);
                // MAC0 is kept at context +52 for the back-face test and the flip test.
                mem.WriteU32(c.V0, mac0);

                // Back-face test unless the polygon is double-sided.
                c.V0 = c.T6 & (uint)2;
                bool visible = true;
                if (c.V0 == 0u) {
                    c.V0 = mem.ReadU32(c.T0 + 52);
                    visible = (int)c.V0 > 0;
                }
                if (visible) {
                    // Avsz3, record at t0+56.
                    Gte.Avsz3();
                    c.V0 = c.T0 + 56;
                    uint otz = Gte.Read(7);
                    mem.WriteU32(c.V0, otz);
                    c.V0 = mem.ReadU32(c.T0 + 56);
                    c.V1 = (uint)(short)mem.ReadU16(c.T0 + 38);
                    c.V0 = (uint)((int)c.V0 >> (int)(c.S2 & 31));
                    c.V1 = c.V0 + c.V1;
                    // Same signed window as func_800B7224: below the word from +44 is dropped, and
                    // a triangle is emitted only if also below the word from +40.
                    c.V0 = (int)c.V1 < (int)c.S0 ? 1u : 0u;
                    if (c.V0 != 0u) {
                        mem.WriteU32(c.T0 + 56, c.V1);
                    } else {
                        mem.WriteU32(c.T0 + 56, c.V1);
                        c.V0 = (int)c.V1 < (int)c.S1 ? 1u : 0u;
                        if (c.V0 != 0u) {
                            // Store screen coordinates.
                            uint vRT = Gte.Read(12);
                            // Packet layout: tag at +0, colour at +4, three XY words at +8, +12
                            // and +16, 20 bytes in all.
                            uint pBB1 = c.T1 + 8;
                            mem.WriteU32(pBB1, vRT);
                            Hle.NativeProjection.Store(12, pBB1, vRT, false);
                            uint vRT2 = Gte.Read(13);
                            uint pBB2 = c.T1 + 12;
                            mem.WriteU32(pBB2, vRT2);
                            Hle.NativeProjection.Store(13, pBB2, vRT2, false);
                            uint vRT3 = Gte.Read(14);
                            uint pBB3 = c.T1 + 16;
                            mem.WriteU32(pBB3, vRT3);
                            Hle.NativeProjection.Store(14, pBB3, vRT3, false);

                            c.V0 = c.T6 & (uint)32;
                            // Flag 32 copies the possibly modified colour word to packet +4 (A3 +
                            // 1) and skips lighting.
                            if (c.V0 != 0u) {
                                c.V0 = 6u;
                                c.V0 = mem.ReadU32(c.SP + 0);
                                mem.WriteU32(c.A3 + 1, c.V0);
                            } else {
                                c.V0 = 6u;
                                bool flipped = false;
                                // A non-positive MAC0 can reach this point only if flag 2 kept the
                                // triangle; its normal is then negated, so (100, −50, 200) is lit
                                // as (−100, 50, −200).
                                if (c.T9 == c.V0) {
                                    c.V0 = mem.ReadU32(c.T0 + 52);
                                    flipped = (int)c.V0 <= 0;
                                }
                                if (flipped) {
                                    c.V0 = mem.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = mem.ReadU16(c.V0);
                                    c.V0 = 0u - c.V0;
                                    // The negated components go to SP+8..13 so they can be loaded
                                    // as an XY word and a Z word; the Z word's upper half is
                                    // whatever is at SP+14.
                                    mem.WriteU16(c.SP + 8, (ushort)c.V0);
                                    c.V0 = mem.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = mem.ReadU16(c.V0 + 2);
                                    c.V0 = 0u - c.V0;
                                    mem.WriteU16(c.SP + 10, (ushort)c.V0);
                                    c.V0 = mem.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.V0 + c.A1;
                                    c.V0 = mem.ReadU16(c.V0 + 4);
                                    c.V0 = 0u - c.V0;
                                    mem.WriteU16(c.SP + 12, (ushort)c.V0);
                                    c.V0 = c.SP + 8;
                                    uint lV0 = mem.ReadU32(c.V0);
                                    Gte.Write(0, lV0);
                                    uint lV0Z = mem.ReadU32(c.V0 + 4);
                                    Gte.Write(1, lV0Z);
                                } else {
                                    c.V0 = mem.ReadU16(c.A2);
                                    c.V0 = c.V0 << 3;
                                    c.V0 = c.A1 + c.V0;
                                    uint tV0 = mem.ReadU32(c.V0);
                                    Gte.Write(0, tV0);
                                    uint tV0Z = mem.ReadU32(c.V0 + 4);
                                    Gte.Write(1, tV0Z);
                                }
                                // A nonzero mode word selects NCDS and zero selects NCCS; RGB2
                                // becomes the packet colour.
                                if (c.S3 != 0u) {
                                    Gte.NcdsOp(12, true);
                                    c.V0 = c.T1 + 4;
                                } else {
                                    Gte.NccsOp(12, true);
                                    c.V0 = c.T1 + 4;
                                }
                                uint inv4 = Gte.Read(22);
                                mem.WriteU32(c.V0, inv4);
                            }

                            // Link the packet into the ordering table.
                            c.V0 = mem.ReadU32(c.T0 + 56);
                            c.V1 = mem.ReadU32(c.T1);
                            c.V0 = c.V0 << 2;
                            c.V0 = c.V0 + c.T7;
                            c.V0 = mem.ReadU32(c.V0);
                            c.V1 = c.V1 & c.T8;
                            c.V0 = c.V0 & c.T4;
                            c.V1 = c.V1 | c.V0;
                            mem.WriteU32(c.T1, c.V1);
                            c.V1 = mem.ReadU32(c.T0 + 56);
                            c.A0 = c.T1 & c.T4;
                            c.V1 = c.V1 << 2;
                            c.V1 = c.V1 + c.T7;
                            c.V0 = mem.ReadU32(c.V1);
                            c.T1 = c.T1 + 20;
                            c.V0 = c.V0 & c.T8;
                            c.V0 = c.V0 | c.A0;
                            mem.WriteU32(c.V1, c.V0);
                            // Length 4 words after the tag goes to packet +3; A3 and T1 advance 20
                            // bytes only for emitted triangles.
                            c.V0 = 4u;
                            mem.WriteU8(c.A3 + 0, (byte)c.V0);
                            c.A3 = c.A3 + 20;
                        }
                    }
                }

                // T3 tracks the same position as A2 minus 6 and is what gets written to context
                // +64.
                c.A2 = c.A2 + 12;
                c.T3 = c.T3 + 12;

                // V1 takes T2 before the decrement, so count 3 gives passes with T2 = 2, 1, 0; +68
                // drops once per pass, with the last write after the loop.
                c.V1 = c.T2;
                c.V0 = mem.ReadU32(c.T0 + 68);    // polys_per_set
                c.T2 = c.T2 - 1;
                c.V0 = c.V0 - 1;
                if (c.V1 == 0u) break;
                mem.WriteU32(c.T0 + 68, c.V0);
            }
            mem.WriteU32(c.T0 + 68, c.V0);
        }

        // The next record goes to context +64 and the next free packet address to scratchpad +16.
        mem.WriteU32(c.T0 + 64, c.T3);
        c.S6 = mem.ReadU32(c.SP + 40);
        c.S5 = mem.ReadU32(c.SP + 36);
        c.S4 = mem.ReadU32(c.SP + 32);
        c.S3 = mem.ReadU32(c.SP + 28);
        c.S2 = mem.ReadU32(c.SP + 24);
        c.S1 = mem.ReadU32(c.SP + 20);
        c.S0 = mem.ReadU32(c.SP + 16);
        c.At = 528482304;
        mem.WriteU32(c.At + 16, c.T1);
        c.SP = c.SP + 48;
    }
}
