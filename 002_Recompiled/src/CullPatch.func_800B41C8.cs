/*
 * Hotpatches one object's cull-and-draw step on the PSX. It returns early unless a per-frame table
 * check passes, then builds the model transform in the GTE and culls the object when its RTPS
 * depth exceeds TerrainPatch.MeshClipDistance. A surviving object may be linked into a
 * depth-indexed slot list and have light matrices loaded. Each primitive group of its mesh then
 * goes to a draw routine picked through a jump table at 0x800C7850. State moves through the CPU
 * context registers, a 184-byte stack frame and fixed words near 0x1F800000, notably 0x1F800038,
 * which caches the last matrix source so func_800A4E3C reruns only when that source changes.
 * Callee-saved registers are spilled at entry and restored at the shared exit label.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

/// <summary>
/// Cull-stage hotpatches for PSX "MediEvil".
/// </summary>
public static partial class CullPatch
{
    /// <summary>
    /// Hotpatch for the routine at 0x800B41C8: clips an object against the mesh clip distance, then sets up
    /// the GTE matrices and submits the object's mesh primitives to their draw routines.
    /// </summary>
    public static void func_800B41C8(CpuContext c, IMemory m)
    {
        // The memory must be a PSMemory; the cast throws InvalidCastException for any other
        // IMemory.
        var ps = (PSMemory)m;
        // EntityProbe is told about the object pointer in A0, with 3 as its second argument,
        // before the frame is built.
        EntityProbe.Enter(c.A0, 3u);
        // Frame layout: outgoing arguments at SP+16..24, the primitive buffer at SP+32, the slot
        // parameter block at SP+64..80, offset vectors at SP+104 and SP+112, the RTPS depth at
        // SP+128, the two byte arguments at SP+132/133, a saved word at SP+136 and the
        // callee-saved registers at SP+144..180.
        c.SP = (uint)(c.SP - 184);
        // S5 is spilled before it is reused to hold the object pointer for the rest of the method.
        ps.WriteU32(c.SP + 164, c.S5);
        c.S5 = c.A0;
        // V1 becomes 0x8005DDFC (0x80060000 - 8708), the base of a word table indexed by the word
        // at 0x1F800004; the entry read is base + 4*index, e.g. index 3 reads 0x8005DE08.
        c.V1 = 2148466688u; // lui   v1,0x8006
        c.V0 = 528482304u; // lui   v0,0x1f80
        c.V0 = ps.ReadU32(c.V0 + 4);
        c.V1 = c.V1 - 8708u;
        ps.WriteU32(c.SP + 180, c.RA);
        ps.WriteU32(c.SP + 176, c.FP);
        ps.WriteU32(c.SP + 172, c.S7);
        ps.WriteU32(c.SP + 168, c.S6);
        ps.WriteU32(c.SP + 160, c.S4);
        ps.WriteU32(c.SP + 156, c.S3);
        ps.WriteU32(c.SP + 152, c.S2);
        ps.WriteU32(c.SP + 148, c.S1);
        ps.WriteU32(c.SP + 144, c.S0);
        // Only the low byte of A2 is kept; it later selects a 44-byte record and is passed to
        // func_800AF414.
        ps.WriteU8(c.SP + 132, (byte)c.A2);
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.V1;
        c.V1 = 528482304u; // lui   v1,0x1f80
        c.V1 = ps.ReadU32(c.V1 + 16);
        c.V0 = ps.ReadU32(c.V0);
        c.S7 = c.A1;
        // The object goes on only when the word at 0x1F800010 is below the table entry (unsigned);
        // e.g. 5 against 7 continues, while 7 against 7 goes straight to the exit with nothing
        // drawn.
        c.V1 = (uint)(c.V1 < c.V0 ? 1 : 0);
        if (c.V1 == 0u)
        {
            // The low byte of A3 is stored on both paths; later it selects a 16-byte entry.
            ps.WriteU8(c.SP + 133, (byte)c.A3);
            goto cull_push_submit_packet_done;
        }

        ps.WriteU8(c.SP + 133, (byte)c.A3);
        // S2 is the object's +8 record, FP is the record pointed to by S2's +44 word, and V1 keeps
        // S2's halfword flags at +10 for the 0x20 and 0x80 tests below.
        c.S2 = ps.ReadU32(c.S5 + 8);
        c.S4 = 0u;
        c.FP = ps.ReadU32(c.S2 + 44);
        c.V1 = ps.ReadU16(c.S2 + 10);
        c.T1 = ps.ReadU32(c.FP + 4);
        c.V0 = c.V1 & 32u;
        if (c.V0 == 0u)
        {
            // The +4 word of the FP record is saved at SP+136 for the 44-byte record lookup and
            // for the final func_800AF414 call.
            ps.WriteU32(c.SP + 136, c.T1);
            goto cull_mesh_height_pass1_done;
        }

        ps.WriteU32(c.SP + 136, c.T1);
        c.V0 = 528482304u; // lui   v0,0x1f80
        c.V0 = ps.ReadU32(c.V0 + 144);
        // S4 stays 0 unless flag 0x20 is set, when it becomes 1 if the word at 0x1F800090 is
        // nonzero; it is passed to every primitive routine at SP+20.
        c.S4 = (uint)(c.S4 < c.V0 ? 1 : 0);
        cull_mesh_height_pass1_done:
        c.V0 = ps.ReadU16(c.S5 + 14);
        c.V0 = c.V0 & 64u;
        // Bit 0x40 of the object's halfword at +14 picks the source for S1: the object's own +24
        // word, otherwise A1+160.
        if (c.V0 != 0u)
            goto cull_use_animated_skeleton_slot;

        c.S1 = c.S7 + 160;
        goto cull_setup_submit_skeleton;

        cull_use_animated_skeleton_slot:
        c.S1 = c.S7 + 160;
        c.S1 = ps.ReadU32(c.S5 + 24);
        cull_setup_submit_skeleton:
        c.V0 = c.V1 & 128u;
        if (c.V0 == 0u)
            goto cull_submit_matrix_from_object;

        c.A1 = ps.ReadU32(c.S2 + 12);
        goto cull_label_after_submit_matrix_select;

        cull_submit_matrix_from_object:
        c.V0 = ps.ReadU32(c.S2 + 12);
        c.A1 = c.V0 + 96;
        cull_label_after_submit_matrix_select:
        c.V0 = 528482304u; // lui   v0,0x1f80
        c.V0 = ps.ReadU32(c.V0 + 56);
        // The word at 0x1F800038 holds the last matrix source; when it already equals A1 the
        // func_800A4E3C call is skipped, and otherwise it is updated before the call so the next
        // object with the same source skips it.
        if (c.V0 == c.A1)
            goto cull_skip_gte_matrix_upload;

        c.A2 = 528482304u; // lui   a2,0x1f80
        c.A2 = ps.ReadU32(c.A2 + 52);
        c.At = 528482304u; // lui   at,0x1f80
        ps.WriteU32(c.At + 56, c.A1);
        c.A0 = c.S1;
        c.RA = 2148221640u; // 0x800b42c8
        MediEvil_game.func_800A4E3C(c, m);

        cull_skip_gte_matrix_upload:
        c.A1 = c.S2 + 16;
        c.A0 = 528482304u; // lui   a0,0x1f80
        c.A0 = ps.ReadU32(c.A0 + 56);
        c.A2 = c.SP + 112;
        c.RA = 2148221660u; // 0x800b42dc
        MediEvil_game.func_800A4880(c, m);
        c.A0 = c.S1;
        c.A1 = c.SP + 104;
        c.A2 = 528482304u; // lui   a2,0x1f80
        c.A2 = ps.ReadU32(c.A2 + 52);
        c.T0 = 528482304u; // lui   t0,0x1f80
        c.T0 = ps.ReadU32(c.T0 + 56);
        // Each component of the SP+104 vector is cached[20/24/28] + result - S1[20/24/28],
        // truncated to 16 bits; e.g. 100 + 30 - 50 stores 80.
        c.V1 = ps.ReadU16(c.SP + 112);
        c.A3 = ps.ReadU16(c.S1 + 20);
        c.V0 = ps.ReadU16(c.T0 + 20);
        c.A2 = c.A2 + 20;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        ps.WriteU16(c.SP + 104, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.T0 + 24);
        c.V1 = ps.ReadU16(c.SP + 116);
        c.A3 = ps.ReadU16(c.S1 + 24);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        ps.WriteU16(c.SP + 106, (ushort)c.V0);
        c.V0 = ps.ReadU16(c.T0 + 28);
        c.V1 = ps.ReadU16(c.SP + 120);
        c.A3 = ps.ReadU16(c.S1 + 28);
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 - c.A3;
        ps.WriteU16(c.SP + 108, (ushort)c.V0);
        // The second func_800A4880 call uses S1, the SP+104 vector and A2 pointing 20 bytes into
        // the block at word 0x1F800034.
        c.RA = 2148221764u; // 0x800b4344
        MediEvil_game.func_800A4880(c, m);
        // Eight words of that block go to GTE control registers 0–7, the rotation matrix (0–4) and
        // translation (5–7) that the RTPS below uses.
        c.T2 = 528482304u; // lui   t2,0x1f80
        c.T2 = ps.ReadU32(c.T2 + 52);
        c.T4 = ps.ReadU32(c.T2);
        c.T5 = ps.ReadU32(c.T2 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = ps.ReadU32(c.T2 + 8);
        c.T5 = ps.ReadU32(c.T2 + 12);
        c.T6 = ps.ReadU32(c.T2 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
        c.T4 = ps.ReadU32(c.T2 + 20);
        c.T5 = ps.ReadU32(c.T2 + 24);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = ps.ReadU32(c.T2 + 28);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
        // The vertex at 0x8005D9C4 (0x80060000 - 9788) goes into GTE data registers 0 and 1 as the
        // point to transform.
        c.T3 = 2148466688u; // lui   t3,0x8006
        c.T3 = c.T3 - 9788u;
        var hostV0_mee8 = ps.ReadU32(c.T3);
        ZalriVel.Runtime.Gte.Write(0, hostV0_mee8);
        var hostV1_mee8 = ps.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.Write(1, hostV1_mee8);
        ZalriVel.Runtime.Gte.Rtps(12, false); // GTE: RTPS
        c.A1 = c.SP + 128;
        // Data register 19 is SZ3, the screen depth from RTPS; it is kept at SP+128 for the clip
        // test and the slot shift test.
        var hostV0_mee9 = ZalriVel.Runtime.Gte.Read(19);
        ps.WriteU32(c.A1, hostV0_mee9);
        var clip = TerrainPatch.MeshClipDistance(ps.ReadU16(c.FP + 8), m);
        c.V0 = clip;
        c.V1 = ps.ReadU32(c.SP + 128);
        // The object is culled when the clip distance for the halfword at FP+8 is below its depth;
        // an equal depth still passes, and only passing objects reach EntityProbe.Depth.
        c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
        if (c.V0 != 0u)
        {
            goto cull_push_submit_packet_done;
        }
        EntityProbe.Depth(clip);

        c.V1 = ps.ReadU8(c.SP + 132);
        c.T1 = ps.ReadU32(c.SP + 136);
        c.A2 = ps.ReadU32(c.FP);
        // The shifts compute 44 * byte132 + 16 through 3v, 12v, 11v and 44v; e.g. byte 2 gives
        // 104, so S3 is the saved word's +4 word plus 104.
        c.V0 = c.V1 << 1;
        c.V0 = c.V0 + c.V1;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 - c.V1;
        c.V0 = c.V0 << 2;
        c.V1 = ps.ReadU32(c.T1 + 4);
        c.V0 = c.V0 + 16u;
        c.S3 = c.V1 + c.V0;
        // V0 addresses a 16-byte entry in the table at S3+12, chosen by byte133; its +8 word in A0
        // decides whether the checks below call a test routine.
        c.V0 = ps.ReadU8(c.SP + 133);
        c.V1 = ps.ReadU32(c.S3 + 12);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.V1 = c.A2 & 8u;
        c.A0 = ps.ReadU32(c.V0 + 8);
        // Bit 8 of the word at FP skips these checks, and a zero A0 skips them too. Otherwise FP
        // bit 16 picks func_8009A61C or func_8009A4C8, and a zero V0 from it culls the object.
        if (c.V1 == 0u)
        {
            if (c.A0 == 0u)
            {
                c.V0 = c.A2 & 16u;
                goto cull_mesh_height_lookup_sel_ready;
            }

            c.V0 = c.A2 & 16u;
            if (c.V0 != 0u)
            {
                c.RA = 2148222000u; // 0x800b4430
                MediEvil_game.func_8009A61C(c, m);
            }
            else
            {
                c.RA = 2148222016u; // 0x800b4440
                MediEvil_game.func_8009A4C8(c, m);
            }

            if (c.V0 == 0u)
            {
                goto cull_push_submit_packet_done;
            }

            // Second depth test: SZ3 shifted right by the halfword at 0x1F80008C must be below the
            // halfword at 0x1F80008E; e.g. 4096 >> 4 = 256 against 200 culls.
            c.V0 = 528482304u; // lui   v0,0x1f80
            c.V0 = ps.ReadU16(c.V0 + 140);
            c.V1 = ps.ReadU32(c.SP + 128);
            c.A0 = 528482304u; // lui   a0,0x1f80
            c.A0 = ps.ReadU16(c.A0 + 142);
            c.V1 = c.V1 >> (int)(c.V0 & 31);
            c.V1 = (uint)(c.V1 < c.A0 ? 1 : 0);
            if (c.V1 == 0u)
            {
                goto cull_push_submit_packet_done;
            }
        }

        cull_mesh_height_lookup_sel_ready:
        c.V1 = ps.ReadU32(c.S5 + 32);
        if (c.V1 == 0u)
        {
            c.V0 = 2u;
        }
        else
        {
            // Flag 1 in the record's +8 word is set further down once the record is linked; while
            // it is set, both the transform of the point at record+24 and the linking are skipped.
            c.V0 = 2u;
            c.V0 = ps.ReadU32(c.V1 + 8);
            c.V0 = c.V0 & 1u;
            if (c.V0 != 0u)
            {
                c.V0 = c.V1 + 24;
            }
            else
            {
                c.V0 = c.V1 + 24;
                var rotation_kick_16_0 = ps.ReadU32(c.V0);
                ZalriVel.Runtime.Gte.Write(0, rotation_kick_16_0);
                var rotation_kick_16_1 = ps.ReadU32(c.V0 + 4);
                ZalriVel.Runtime.Gte.Write(1, rotation_kick_16_1);
                // When the record's +20 source differs from S2's +12 word, a second transform is
                // built into the block at 0x1F800060 and loaded into the GTE; when they match, the
                // matrices already in the GTE are reused.
                c.A1 = ps.ReadU32(c.V1 + 20);
                c.A0 = ps.ReadU32(c.S2 + 12);
                if (c.A1 != c.A0)
                {
                    c.V0 = ps.ReadU16(c.S2 + 10);
                    c.V0 = c.V0 & 128u;
                    // As before, flag 0x80 takes the source as is and otherwise adds 96; the
                    // chosen value replaces the cached word at 0x1F800038.
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.A1 + 96;
                    }
                    else
                    {
                        c.V0 = c.A1 + 96;
                        c.At = 528482304u; // lui   at,0x1f80
                        ps.WriteU32(c.At + 56, c.A1);
                        c.A0 = c.S1;
                        goto cull_submit_and_gte_setup_dispatch;
                    }

                    c.At = 528482304u; // lui   at,0x1f80
                    ps.WriteU32(c.At + 56, c.V0);
                    c.A0 = c.S1;
                    cull_submit_and_gte_setup_dispatch:
                    c.S0 = 528482304u; // lui   s0,0x1f80
                    c.S0 = c.S0 + 96;
                    c.A1 = 528482304u; // lui   a1,0x1f80
                    c.A1 = ps.ReadU32(c.A1 + 56);
                    c.A2 = c.S0;
                    c.RA = 2148222196u; // 0x800b44f4
                    MediEvil_game.func_800A4E3C(c, m);
                    // This offset vector has no func_800A4880 term: each component is
                    // cached[20/24/28] - S1[20/24/28].
                    c.A2 = 528482304u; // lui   a2,0x1f80
                    c.A2 = ps.ReadU32(c.A2 + 56);
                    c.V1 = ps.ReadU16(c.S1 + 20);
                    c.V0 = ps.ReadU16(c.A2 + 20);
                    c.A0 = c.S1;
                    c.V0 = c.V0 - c.V1;
                    ps.WriteU16(c.SP + 104, (ushort)c.V0);
                    c.V0 = ps.ReadU16(c.A2 + 24);
                    c.V1 = ps.ReadU16(c.A0 + 24);
                    c.A1 = c.SP + 104;
                    c.V0 = c.V0 - c.V1;
                    ps.WriteU16(c.SP + 106, (ushort)c.V0);
                    c.V0 = ps.ReadU16(c.A2 + 28);
                    c.V1 = ps.ReadU16(c.A0 + 28);
                    c.A2 = c.S0 + 20;
                    c.V0 = c.V0 - c.V1;
                    ps.WriteU16(c.SP + 108, (ushort)c.V0);
                    c.RA = 2148222268u; // 0x800b453c
                    MediEvil_game.func_800A4880(c, m);
                    // The 0x1F800060 block replaces rotation and translation in GTE registers 0–7,
                    // which is why they are reloaded from the 0x1F800034 block after the light
                    // setup.
                    c.T4 = ps.ReadU32(c.S0);
                    c.T5 = ps.ReadU32(c.S0 + 4);
                    ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
                    ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
                    c.T4 = ps.ReadU32(c.S0 + 8);
                    c.T5 = ps.ReadU32(c.S0 + 12);
                    c.T6 = ps.ReadU32(c.S0 + 16);
                    ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
                    ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
                    ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
                    c.T4 = ps.ReadU32(c.S0 + 20);
                    c.T5 = ps.ReadU32(c.S0 + 24);
                    ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
                    c.T6 = ps.ReadU32(c.S0 + 28);
                    ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
                    ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
                    ZalriVel.Runtime.Gte.Rtps(12, false); // GTE: RTPS
                    c.V0 = ps.ReadU32(c.S5 + 32);
                    c.V0 = c.V0 + 16;
                    // Data register 27 (MAC3) after RTPS is stored as the record's depth at +16.
                    var hostV0_mee10 = ZalriVel.Runtime.Gte.Read(27);
                    ps.WriteU32(c.V0, hostV0_mee10);
                }
                else
                {
                    ZalriVel.Runtime.Gte.Rtps(12, false); // GTE: RTPS
                    c.V0 = c.V1 + 16;
                    var hostV0_mee11 = ZalriVel.Runtime.Gte.Read(27);
                    ps.WriteU32(c.V0, hostV0_mee11);
                }

                // The record's +40 word is added to that depth, e.g. 300 + 20 stores 320.
                c.V0 = ps.ReadU32(c.S5 + 32);
                c.V1 = ps.ReadU32(c.V0 + 16);
                c.A0 = ps.ReadU32(c.V0 + 40);
                c.V1 = c.V1 + c.A0;
                ps.WriteU32(c.V0 + 16, c.V1);
            }

            // The parameter block is filled from the record: +64 the word at record+32+4*index
            // (index from 0x1F800004), +68 the shift at record+14, +72 a count of 1 << record+12,
            // and +80 the depth.
            c.V0 = 528482304u; // lui   v0,0x1f80
            c.V0 = ps.ReadU32(c.V0 + 4);
            c.V1 = ps.ReadU32(c.S5 + 32);
            c.V0 = c.V0 << 2;
            c.V1 = c.V1 + c.V0;
            c.V0 = ps.ReadU32(c.V1 + 32);
            ps.WriteU32(c.SP + 64, c.V0);
            c.V0 = ps.ReadU32(c.S5 + 32);
            c.V0 = ps.ReadU16(c.V0 + 14);
            ps.WriteU16(c.SP + 68, (ushort)c.V0);
            c.V0 = ps.ReadU32(c.S5 + 32);
            c.V1 = ps.ReadU16(c.V0 + 12);
            c.V0 = 1u;
            c.V0 = c.V0 << (int)(c.V1 & 31);
            ps.WriteU32(c.SP + 72, c.V0);
            c.V0 = ps.ReadU32(c.S5 + 32);
            c.V1 = ps.ReadU32(c.V0 + 16);
            ps.WriteU32(c.SP + 80, c.V1);
            c.V0 = ps.ReadU32(c.S5 + 32);
            c.V0 = ps.ReadU32(c.V0 + 8);
            c.V0 = c.V0 & 2u;
            // Record flag 2 forces the last slot (halfword at 0x1F80008E minus 1). Otherwise the
            // slot is the signed depth shifted by the halfword at 0x1F80008C and must lie in [2,
            // limit) or the object is culled; e.g. depth 640, shift 6, limit 64 gives slot 10.
            if (c.V0 != 0u)
            {
                c.V0 = 528482304u; // lui   v0,0x1f80
                c.V0 = ps.ReadU16(c.V0 + 142);
                c.A1 = c.V0 - 1;
            }
            else
            {
                c.V0 = 528482304u; // lui   v0,0x1f80
                c.V0 = ps.ReadU16(c.V0 + 140);
                c.V0 = (uint)((int)c.V1 >> (int)(c.V0 & 31));
                c.A1 = c.V0;
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                if (c.V0 != 0u)
                {
                    goto cull_push_submit_packet_done;
                }

                c.V0 = 528482304u; // lui   v0,0x1f80
                c.V0 = ps.ReadU16(c.V0 + 142);
                c.V0 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    goto cull_push_submit_packet_done;
                }
            }

            // SP+70 gets (-depth >> shift68) + count/2 as a signed 16-bit value; e.g. depth 256,
            // shift 4 and count 32 give -16 + 16 = 0.
            c.V0 = ps.ReadU32(c.SP + 80);
            c.A0 = ps.ReadU16(c.SP + 68);
            c.V1 = ps.ReadU32(c.SP + 72);
            c.V0 = 0u - c.V0;
            c.V0 = (uint)((int)c.V0 >> (int)(c.A0 & 31));
            c.V1 = c.V1 >> 1;
            c.V0 = c.V0 + c.V1;
            ps.WriteU16(c.SP + 70, (ushort)c.V0);
            c.V0 = c.V0 << 16;
            c.A2 = (uint)((int)c.V0 >> 16);
            // When (-value << shift68) >> shift140 is below 3, SP+76 = ((2 << shift140) >>
            // shift68) + value, otherwise 0; with value 0 and both shifts 4 it is 2.
            c.V0 = 0u - c.A2;
            c.V1 = 528482304u; // lui   v1,0x1f80
            c.V1 = ps.ReadU16(c.V1 + 140);
            c.V0 = c.V0 << (int)(c.A0 & 31);
            c.V0 = (uint)((int)c.V0 >> (int)(c.V1 & 31));
            c.V0 = (uint)((int)c.V0 < 3 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2u;
            }
            else
            {
                c.V0 = 2u;
                c.V0 = c.V0 << (int)(c.V1 & 31);
                c.V0 = (uint)((int)c.V0 >> (int)(c.A0 & 31));
                c.V0 = c.V0 + c.A2;
                ps.WriteU32(c.SP + 76, c.V0);
                goto cull_label_after_mesh_tessellation_dims;
            }

            ps.WriteU32(c.SP + 76, 0);
            cull_label_after_mesh_tessellation_dims:
            c.A0 = ps.ReadU32(c.S5 + 32);
            c.V1 = ps.ReadU32(c.A0 + 8);
            // Linking happens once per record: flag 1 of its +8 word is set here and checked on
            // later passes.
            c.V0 = c.V1 & 1u;
            if (c.V0 != 0u)
            {
                c.A3 = 16711680u; // lui   a3,0xff
                goto cull_label_after_mesh_vertex_layout_param_setup;
            }

            c.A3 = 16711680u; // lui   a3,0xff
            c.A3 = c.A3 | 65535u;
            c.V0 = c.V1 | 1u;
            // The slot address is its sign-extended 16-bit index times 4 plus the word at
            // 0x1F80009C; e.g. slot 10 lies 40 bytes in.
            c.A1 = c.A1 << 16;
            c.A1 = (uint)((int)c.A1 >> 14);
            c.A2 = 4278190080u; // lui   a2,0xff00
            ps.WriteU32(c.A0 + 8, c.V0);
            c.V0 = 528482304u; // lui   v0,0x1f80
            c.V0 = ps.ReadU32(c.V0 + 156);
            c.A0 = ps.ReadU32(c.SP + 64);
            c.A1 = c.A1 + c.V0;
            // Under the 0xFF000000 and 0x00FFFFFF masks, the word at the +64 pointer takes the
            // slot's low 24 bits and keeps its own top byte. The slot's low 24 bits then point at
            // +64 + 4*count - 4; with count 8 that is 28 bytes past the start.
            c.V1 = ps.ReadU32(c.A0);
            c.V0 = ps.ReadU32(c.A1);
            c.V1 = c.V1 & c.A2;
            c.V0 = c.V0 & c.A3;
            c.V1 = c.V1 | c.V0;
            ps.WriteU32(c.A0, c.V1);
            c.A0 = ps.ReadU32(c.A1);
            c.V1 = ps.ReadU32(c.SP + 72);
            c.V0 = ps.ReadU32(c.SP + 64);
            c.A0 = c.A0 & c.A2;
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = c.V0 - 4;
            c.V0 = c.V0 & c.A3;
            c.A0 = c.A0 | c.V0;
            ps.WriteU32(c.A1, c.A0);
            goto cull_label_after_mesh_vertex_layout_param_setup;
        }

        // Defaults when there is no record: +64 the word at 0x1F80009C, +68 the halfword at
        // 0x1F80008C, +70 and +80 zero, +72 the halfword at 0x1F80008E, and +76 the value 2.
        c.V1 = 528482304u; // lui   v1,0x1f80
        c.V1 = ps.ReadU32(c.V1 + 156);
        c.A0 = 528482304u; // lui   a0,0x1f80
        c.A0 = ps.ReadU16(c.A0 + 140);
        c.A1 = 528482304u; // lui   a1,0x1f80
        c.A1 = ps.ReadU16(c.A1 + 142);
        ps.WriteU32(c.SP + 76, c.V0);
        ps.WriteU32(c.SP + 80, 0);
        ps.WriteU16(c.SP + 70, (ushort)0);
        ps.WriteU32(c.SP + 64, c.V1);
        ps.WriteU16(c.SP + 68, (ushort)c.A0);
        ps.WriteU32(c.SP + 72, c.A1);
        cull_label_after_mesh_vertex_layout_param_setup:
        c.V0 = ps.ReadU16(c.S5 + 30);
        c.V0 = c.V0 & 3u;
        if (c.V0 != 0u)
        {
            c.A0 = c.S2;
            goto cull_submit_model_select_ready;
        }

        c.A0 = c.S2;
        c.V0 = ps.ReadU32(c.S2 + 8);
        c.V1 = 196608u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 != c.V1)
        {
            c.A2 = c.S5 + 16;
            goto cull_pack_submit_gte_decomp_header_store;
        }

        c.A2 = c.S5 + 16;
        c.V0 = ps.ReadU16(c.S7 + 286);
        if (c.V0 == 0u)
        {
            c.A0 = c.S7 + 300;
            goto cull_translation_scalar_lerp_submit;
        }

        c.A0 = c.S7 + 300;
        c.V0 = ps.ReadU16(c.S2 + 10);
        c.V0 = c.V0 & 4u;
        if (c.V0 == 0u)
        {
            c.A0 = c.S2;
            goto cull_skip_prim_submit;
        }

        c.A0 = c.S2;
        cull_submit_model_select_ready:
        c.A2 = c.S5 + 16;
        cull_pack_submit_gte_decomp_header_store:
        c.A1 = ps.ReadU16(c.S5 + 30);
        c.A3 = c.S5 + 20;
        c.RA = 2148222992u; // 0x800b4810
        // func_800AB9BC gets S2, the +30 halfword and pointers S5+16 and S5+20; its V0 is kept in
        // S6, whose values 1 and 2 later select the colour matrix and background colour loads.
        MediEvil_game.func_800AB9BC(c, m);
        c.S6 = c.V0;
        c.A0 = 528482304u; // lui   a0,0x1f80
        c.A0 = c.A0 + 60;
        c.A1 = 528482304u; // lui   a1,0x1f80
        c.A1 = ps.ReadU32(c.A1 + 56);
        c.A2 = c.A0;
        c.RA = 2148223020u; // 0x800b482c
        // The 0x1F80003C block is passed as both input and output together with the cached source,
        // then loaded into GTE control registers 8–12, the light matrix.
        MediEvil_game.func_800A4E3C(c, m);
        c.T2 = 528482304u; // lui   t2,0x1f80
        c.T2 = c.T2 + 60;
        c.T4 = ps.ReadU32(c.T2);
        c.T5 = ps.ReadU32(c.T2 + 4);
        ZalriVel.Runtime.Gte.WriteControl(8, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(9, c.T5);
        c.T4 = ps.ReadU32(c.T2 + 8);
        c.T5 = ps.ReadU32(c.T2 + 12);
        c.T6 = ps.ReadU32(c.T2 + 16);
        ZalriVel.Runtime.Gte.WriteControl(10, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(11, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(12, c.T6);
        goto cull_post_submit_unique_skeleton_swap;

        cull_skip_prim_submit:
        c.A0 = c.S7 + 300;
        cull_translation_scalar_lerp_submit:
        c.A1 = 528482304u; // lui   a1,0x1f80
        c.A1 = ps.ReadU32(c.A1 + 56);
        c.A2 = 528482304u; // lui   a2,0x1f80
        c.A2 = c.A2 + 60;
        c.RA = 2148223100u; // 0x800b487c
        // Here the S7+300 block and the cached source fill 0x1F80003C; S6 is cleared, so neither
        // colour load runs afterwards.
        MediEvil_game.func_800A4E3C(c, m);
        c.T3 = 528482304u; // lui   t3,0x1f80
        c.T3 = c.T3 + 60;
        c.T4 = ps.ReadU32(c.T3);
        c.T5 = ps.ReadU32(c.T3 + 4);
        ZalriVel.Runtime.Gte.WriteControl(8, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(9, c.T5);
        c.T4 = ps.ReadU32(c.T3 + 8);
        c.T5 = ps.ReadU32(c.T3 + 12);
        c.T6 = ps.ReadU32(c.T3 + 16);
        ZalriVel.Runtime.Gte.WriteControl(10, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(11, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(12, c.T6);
        c.S6 = 0u;
        cull_post_submit_unique_skeleton_swap:
        c.T1 = 528482304u; // lui   t1,0x1f80
        c.T1 = ps.ReadU32(c.T1 + 52);
        c.T4 = ps.ReadU32(c.T1);
        c.T5 = ps.ReadU32(c.T1 + 4);
        ZalriVel.Runtime.Gte.WriteControl(0, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(1, c.T5);
        c.T4 = ps.ReadU32(c.T1 + 8);
        c.T5 = ps.ReadU32(c.T1 + 12);
        c.T6 = ps.ReadU32(c.T1 + 16);
        ZalriVel.Runtime.Gte.WriteControl(2, c.T4);
        ZalriVel.Runtime.Gte.WriteControl(3, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(4, c.T6);
        c.T4 = ps.ReadU32(c.T1 + 20);
        c.T5 = ps.ReadU32(c.T1 + 24);
        ZalriVel.Runtime.Gte.WriteControl(5, c.T4);
        c.T6 = ps.ReadU32(c.T1 + 28);
        ZalriVel.Runtime.Gte.WriteControl(6, c.T5);
        ZalriVel.Runtime.Gte.WriteControl(7, c.T6);
        // A2 is the primitive cursor at S3+16 and A0 the group count at S3+8, read before S3
        // becomes the first word of the 16-byte entry byte133 selects; S2 becomes its second word.
        c.A2 = ps.ReadU32(c.S3 + 16);
        c.A0 = ps.ReadU16(c.S3 + 8);
        c.V0 = ps.ReadU8(c.SP + 133);
        c.V1 = ps.ReadU32(c.S3 + 12);
        c.V0 = c.V0 << 4;
        c.V0 = c.V0 + c.V1;
        c.S3 = ps.ReadU32(c.V0);
        c.V1 = ps.ReadU16(c.S5 + 14);
        c.S2 = ps.ReadU32(c.V0 + 4);
        // Bit 0 of the object's +14 halfword is set and stored; S1 keeps bits 1–5 (mask 62), so
        // e.g. flags 0x47 give S1 = 6 and send every group to the alternate routine.
        c.V1 = c.V1 | 1u;
        c.S1 = c.V1 & 62u;
        // With a zero count no group is drawn and control goes to the colour loads.
        if (c.A0 == 0u)
        {
            ps.WriteU16(c.S5 + 14, (ushort)c.V1);
            goto cull_primitive_draw_tail;
        }

        ps.WriteU16(c.S5 + 14, (ushort)c.V1);
        // S0 = SP+32 is the buffer every routine receives at SP+16.
        c.S0 = c.SP + 32;
        cull_mesh_primitive_submit_case_dispatch_top:
        ZalriVel.Runtime.Interrupts.Poll(c, m);
        c.V0 = ps.ReadU16(c.A2);
        c.V0 = c.V0 << 16;
        c.V1 = (uint)((int)c.V0 >> 16);
        // The type is a signed halfword compared unsigned, so negative types and types 16 and
        // above are skipped; the cursor still moves 4 bytes, but the count is not reduced.
        c.V0 = (uint)(c.V1 < 16u ? 1 : 0);
        if (c.V0 == 0u)
        {
            c.A2 = c.A2 + 4;
            goto cull_mesh_primitive_submit_loop_test;
        }

        c.A2 = c.A2 + 4;
        // The handler address comes from the table at 0x800C7850 + 4*type (0x800C0000 + 30800);
        // e.g. type 2 reads 0x800C7858.
        c.V0 = 2148270080u; // lui   v0,0x800c
        c.V0 = c.V0 + 30800u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = ps.ReadU32(c.V1);
        uint jt_v0_mee12 = c.V0;
        // The address is matched against the known handler addresses by a binary ladder; one of
        // them continues the loop without drawing or reducing the count.
        if (jt_v0_mee12 <= 2148223932u)
        {
            if (jt_v0_mee12 <= 2148223596u)
            {
                if (jt_v0_mee12 <= 2148223428u)
                {
                    if (jt_v0_mee12 == 2148223344u)
                    {
                        goto cull_prim_case_18;
                    }

                    if (jt_v0_mee12 == 2148223428u)
                    {
                        goto cull_prim_case_19;
                    }
                }
                else
                {
                    if (jt_v0_mee12 == 2148223512u)
                    {
                        goto cull_prim_case_20;
                    }

                    if (jt_v0_mee12 == 2148223596u)
                    {
                        goto cull_prim_case_21;
                    }
                }
            }
            else if (jt_v0_mee12 <= 2148223764u)
            {
                if (jt_v0_mee12 == 2148223680u)
                {
                    goto cull_prim_case_22;
                }

                if (jt_v0_mee12 == 2148223764u)
                {
                    goto cull_prim_case_23;
                }
            }
            else
            {
                if (jt_v0_mee12 == 2148223848u)
                {
                    goto cull_prim_case_24;
                }

                if (jt_v0_mee12 == 2148223932u)
                {
                    goto cull_prim_case_25;
                }
            }
        }
        else if (jt_v0_mee12 <= 2148226632u)
        {
            if (jt_v0_mee12 <= 2148224100u)
            {
                if (jt_v0_mee12 == 2148224016u)
                {
                    goto cull_prim_case_26;
                }

                if (jt_v0_mee12 == 2148224100u)
                {
                    goto cull_prim_case_27;
                }
            }
            else
            {
                if (jt_v0_mee12 == 2148224184u)
                {
                    goto cull_mesh_primitive_submit_loop_test;
                }

                if (jt_v0_mee12 == 2148226632u)
                {
                    goto cull_prim_case_31;
                }
            }
        }
        else if (jt_v0_mee12 <= 2148226656u)
        {
            if (jt_v0_mee12 == 2148226644u)
            {
                goto cull_prim_case_32;
            }

            if (jt_v0_mee12 == 2148226656u)
            {
                goto cull_prim_case_33;
            }
        }
        else
        {
            if (jt_v0_mee12 == 2148226668u)
            {
                goto cull_prim_case_34;
            }

            if (jt_v0_mee12 == 2148226680u)
            {
                goto cull_prim_case_35;
            }
        }

        // An address outside the ladder goes to the runtime dispatcher, and this method returns
        // right after it.
        ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
        return;

        // Every case has this shape: the count goes to SP+100, A0 = S3, A1 = S2, A2 = cursor, A3 =
        // the word at 0x1F800010, SP+16 = buffer and SP+20 = S4. A nonzero S1 picks the second
        // routine, which also gets S1 at SP+24.
        cull_prim_case_18:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_joint_x_origin_depth_sort_step;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223380u; // 0x800b4994
        MediEvil_game.func_800B0900(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_joint_x_origin_depth_sort_step:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223420u; // 0x800b49bc
        MediEvil_game.func_800B76BC(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        // Case 19 pairs func_800B0AC0 with the alternate func_800B7A04.
        cull_prim_case_19:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_srot_clip_margin_continue;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223464u; // 0x800b49e8
        MediEvil_game.func_800B0AC0(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_srot_clip_margin_continue:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223504u; // 0x800b4a10
        MediEvil_game.func_800B7A04(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        // Case 20 pairs func_800B0068 with the alternate func_800B59C8.
        cull_prim_case_20:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_25_gouraud;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223548u; // 0x800b4a3c
        MediEvil_game.func_800B0068(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_25_gouraud:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223588u; // 0x800b4a64
        MediEvil_game.func_800B59C8(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_21:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_decomp_dispatch;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223632u; // 0x800b4a90
        MediEvil_game.func_800B0240(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_decomp_dispatch:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223672u; // 0x800b4ab8
        MediEvil_game.func_800B5DA4(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_22:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_28_rgbx_image_draw;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223716u; // 0x800b4ae4
        MediEvil_game.func_800B0CB8(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_28_rgbx_image_draw:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223756u; // 0x800b4b0c
        MediEvil_game.func_800B7DBC(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_23:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_29_rgbx_polyline_draw;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223800u; // 0x800b4b38
        MediEvil_game.func_800B0EA4(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_29_rgbx_polyline_draw:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223840u; // 0x800b4b60
        MediEvil_game.func_800B8288(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_24:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_30_bltu;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223884u; // 0x800b4b8c
        MediEvil_game.func_800B0458(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_30_bltu:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148223924u; // 0x800b4bb4
        MediEvil_game.func_800B6238(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_25:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_31_mesh_joint_x_screen_clip;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148223968u; // 0x800b4be0
        MediEvil_game.func_800B065C(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_31_mesh_joint_x_screen_clip:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148224008u; // 0x800b4c08
        MediEvil_game.func_800B6724(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_26:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_32_mesh_vert_dispatch;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148224052u; // 0x800b4c34
        MediEvil_game.func_800B6E70(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_32_mesh_vert_dispatch:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148224092u; // 0x800b4c5c
        MediEvil_game.func_800B89A8(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        // Case 27 pairs func_800B7224 with the alternate func_800B906C.
        cull_prim_case_27:
        if (c.S1 != 0)
        {
            ps.WriteU32(c.SP + 100, c.A0);
            goto cull_prim_case_33_mesh_vert_range_trim;
        }

        ps.WriteU32(c.SP + 100, c.A0);
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        c.RA = 2148224136u; // 0x800b4c88
        MediEvil_game.func_800B7224(c, m);
        goto cull_mesh_primitive_submit_case_dispatch_next;

        cull_prim_case_33_mesh_vert_range_trim:
        c.A0 = c.S3;
        c.A3 = 528482304u; // lui   a3,0x1f80
        c.A3 = ps.ReadU32(c.A3 + 16);
        c.A1 = c.S2;
        ps.WriteU32(c.SP + 16, c.S0);
        ps.WriteU32(c.SP + 20, c.S4);
        ps.WriteU32(c.SP + 24, c.S1);
        c.RA = 2148224176u; // 0x800b4cb0
        MediEvil_game.func_800B906C(c, m);
        cull_mesh_primitive_submit_case_dispatch_next:
        // Each routine stores the advanced cursor and the count left at +64 and +68 of the SP+32
        // buffer, that is SP+96 and SP+100.
        c.A2 = ps.ReadU32(c.SP + 96);
        c.A0 = ps.ReadU32(c.SP + 100);
        // The loop ends only when the count is zero; a routine that leaves it nonzero keeps the
        // loop going from the new cursor.
        cull_mesh_primitive_submit_loop_test:
        if (c.A0 != 0u)
        {
            goto cull_mesh_primitive_submit_case_dispatch_top;
        }

        cull_primitive_draw_tail:
        c.V0 = c.S6 & 1u;
        if (c.V0 == 0u)
        {
            c.V0 = c.S7 + 332;
        }
        else
        {
            c.V0 = c.S7 + 332;
            c.T4 = ps.ReadU32(c.V0);
            c.T5 = ps.ReadU32(c.V0 + 4);
            ZalriVel.Runtime.Gte.WriteControl(16, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(17, c.T5);
            c.T4 = ps.ReadU32(c.V0 + 8);
            c.T5 = ps.ReadU32(c.V0 + 12);
            c.T6 = ps.ReadU32(c.V0 + 16);
            ZalriVel.Runtime.Gte.WriteControl(18, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(19, c.T5);
            ZalriVel.Runtime.Gte.WriteControl(20, c.T6);
        }

        c.V0 = c.S6 & 2u;
        if (c.V0 != 0u)
        {
            // S6 value 2 loads the bytes at S7+364..366 into registers 13–15, the background
            // colour, each times 16; e.g. 255 becomes 4080.
            c.T2 = ps.ReadU8(c.S7 + 364);
            c.T3 = ps.ReadU8(c.S7 + 365);
            c.T1 = ps.ReadU8(c.S7 + 366);
            c.T4 = c.T2 << 4;
            c.T5 = c.T3 << 4;
            c.T6 = c.T1 << 4;
            ZalriVel.Runtime.Gte.WriteControl(13, c.T4);
            ZalriVel.Runtime.Gte.WriteControl(14, c.T5);
            ZalriVel.Runtime.Gte.WriteControl(15, c.T6);
        }

        // Bit 0x2000 of the word at FP calls func_800AF414 with the saved word's +4 word, byte132,
        // the object and mask 0x00FFFFFF; without it the method just restores and returns.
        c.V0 = ps.ReadU32(c.FP);
        c.V0 = c.V0 & 8192u;
        if (c.V0 == 0u)
        {
            c.A2 = c.S5;
            goto cull_push_submit_packet_done;
        }

        c.A2 = c.S5;
        c.A3 = 16711680u;
        c.T2 = ps.ReadU32(c.SP + 136);
        c.A1 = ps.ReadU8(c.SP + 132);
        c.A0 = ps.ReadU32(c.T2 + 4);
        c.A3 = c.A3 | 65535u;
        c.RA = 2148224340u; // 0x800b4d54
        MediEvil_game.func_800AF414(c, m);

        cull_push_submit_packet_done:
        c.RA = ps.ReadU32(c.SP + 180);
        c.FP = ps.ReadU32(c.SP + 176);
        c.S7 = ps.ReadU32(c.SP + 172);
        c.S6 = ps.ReadU32(c.SP + 168);
        c.S5 = ps.ReadU32(c.SP + 164);
        c.S4 = ps.ReadU32(c.SP + 160);
        c.S3 = ps.ReadU32(c.SP + 156);
        c.S2 = ps.ReadU32(c.SP + 152);
        c.S1 = ps.ReadU32(c.SP + 148);
        c.S0 = ps.ReadU32(c.SP + 144);
        c.SP = c.SP + 184;
        return;

        // Cases 31–35 read byte 0–4 of the table entry at V1 into V0.
        cull_prim_case_31:
        c.V0 = ps.ReadU8(c.V1);
        goto cull_label_after_mesh_tessellation_slot_sel;

        cull_prim_case_32:
        c.V0 = ps.ReadU8(c.V1 + 1);
        goto cull_label_after_mesh_tessellation_slot_sel;

        cull_prim_case_33:
        c.V0 = ps.ReadU8(c.V1 + 2);
        goto cull_label_after_mesh_tessellation_slot_sel;

        cull_prim_case_34:
        c.V0 = ps.ReadU8(c.V1 + 3);
        goto cull_label_after_mesh_tessellation_slot_sel;

        cull_prim_case_35:
        c.V0 = ps.ReadU8(c.V1 + 4);
        cull_label_after_mesh_tessellation_slot_sel:
        c.RA = ps.ReadU32(c.SP + 24);
        c.S1 = ps.ReadU32(c.SP + 20);
        c.S0 = ps.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
