/*
 * Walks lists of terrain face indices, projects each face's vertices through the GTE, and drops
 * faces that are back-facing, too far, rejected by the CullBias/CullMaskX test, or left below 4
 * after depth scaling and NearOtz. Each surviving face is written into the output buffer at A0 as
 * a triangle or quad primitive and linked into the depth-indexed table at S5. A large face that is
 * near enough is split into three or four triangles around its centroid instead. Each drawn face
 * gets flag bit 0x4 and its record address is appended to a list, so a face met again in this call
 * is skipped; before returning, the bit is cleared on every listed face. The walk ends when the
 * lists run out, when A0 passes its limit, or when the drawn-face count reaches its cap.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Hle;

namespace Recompiled;

public static partial class CullPatch
{
    // func_80021CEC — main terrain renderer.
    public static void func_80021CEC(CpuContext c, IMemory m)
    {
        // The cast to PSMemory throws if another IMemory implementation is passed in. Before any
        // other work, the RenderPolyPtr slot is reset to RenderPtrBase.
        var psm = (PSMemory)m;
        psm.WriteU32(RenderPolyPtr, RenderPtrBase);

        // Reserves a 176-byte frame. Offsets 16-48 hold the caller's S0-S7 and FP, which are
        // restored from the same slots at the end. Slots from 52 upward hold working values,
        // because the registers that first carry them are reused inside the loops.
        c.SP -= 176;
        psm.WriteU32(c.SP + 16, c.S0);
        psm.WriteU32(c.SP + 20, c.S1);
        psm.WriteU32(c.SP + 24, c.S2);
        psm.WriteU32(c.SP + 28, c.S3);
        psm.WriteU32(c.SP + 32, c.S4);
        psm.WriteU32(c.SP + 36, c.S5);
        psm.WriteU32(c.SP + 40, c.S6);
        psm.WriteU32(c.SP + 44, c.S7);
        psm.WriteU32(c.SP + 48, c.FP);

        // Each pointer is built in two steps: an upper half here and a low half ORed in below.
        // Most are then dereferenced: T0, T1, T4, A2, S0 and S5 become the words stored at those
        // addresses and S3 becomes a halfword, while V0 stays a base address whose fields are read
        // at fixed offsets.
        c.V0 = 0x800E0000;
        c.T0 = 0x1F800000;
        c.T1 = 0x800E0000;
        c.T4 = 0x800F0000;
        c.A2 = 0x800E0000;
        c.S0 = 0x800E0000;
        c.S3 = 0x1F800000;
        c.S5 = 0x1F800000;

        c.V0 |= 0xEDC0; c.T0 |= 4;
        c.T1 |= 0xDD94; c.T4 |= 0x17B8;
        c.A2 |= 0xDB7C; c.S0 |= 0xDB78;
        c.S3 |= 140; c.S5 |= 156;

        c.T0 = psm.ReadU32(c.T0);
        c.T1 = psm.ReadU32(c.T1);
        c.T4 = psm.ReadU32(c.T4);
        c.A2 = psm.ReadU32(c.A2);
        c.S0 = psm.ReadU32(c.S0);
        // S3 is sign-extended from a halfword and later used, masked to 0-31, as the right shift
        // applied to every face's sorting depth.
        c.S3 = (uint)(short)psm.ReadU16(c.S3);
        c.S5 = psm.ReadU32(c.S5);

        // The word loaded into T0 selects a 4-byte slot. A0, the output write pointer, comes from
        // V0 + 4*T0 + 4, and the limit V1 comes from V0 + 4*T0 + 0x18 minus 0xD0. With T0 = 1, A0
        // is read at V0+8 and the limit at V0+0x1C.
        c.T0 <<= 2;
        c.T0 = c.V0 + c.T0;
        c.A0 = psm.ReadU32(c.T0 + 0x04);
        c.V1 = psm.ReadU32(c.T0 + 0x18);
        // S4 bounds the scaled depth: any depth above S4 - 3 is clamped to S4 - 3. T2 and T3
        // become the list cursor and the remaining entry count.
        c.S4 = psm.ReadU32(c.V0 + 0x2C);
        c.V1 = c.V1 - 0xD0;
        c.T2 = psm.ReadU32(c.V0 + 0x0C);
        c.T3 = psm.ReadU32(c.V0 + 0x30);
        // S2 counts the faces drawn in this call. It is compared with the cap in slot 88 and used
        // at the end to undo the per-face flag bits.
        c.S2 = 0;

        // Slot 52 holds the base of the table indexed by each face's +0x08 halfword, and slot 64
        // holds the base of the halfword table indexed by depth. Slots 56 and 60 hold the list
        // cursor and count. All of them are reloaded from the stack when needed, because T1-T4 are
        // overwritten per face.
        psm.WriteU32(c.SP + 52, c.T1);
        psm.WriteU32(c.SP + 64, c.T4);
        psm.WriteU32(c.SP + 56, c.T2);
        psm.WriteU32(c.SP + 60, c.T3);

        // S6 is ORed into the link word of every 0x28-byte triangle and S7 into that of an unsplit
        // 0x34-byte quad. FP = 0xFFFFFF trims a primitive address to its low 24 bits before it is
        // stored as a link.
        c.S6 = 0x09000000;
        c.S7 = 0x0C000000;
        c.FP = 0xFF0000;
        c.FP |= 0xFFFF;

        // Slot 88 is the cap on drawn faces for this call. Slot 92 is a cursor into the list where
        // each drawn face's record address is appended; it is rewound and stored back at the end.
        c.T6 = psm.ReadU32(c.V0 + 0x14);
        c.T7 = psm.ReadU32(c.V0 + 0x10);
        psm.WriteU32(c.SP + 88, c.T6);
        psm.WriteU32(c.SP + 92, c.T7);

        // Outer loop over 8-byte list entries: a halfword face count at +0 and, at +4, a pointer
        // to that many halfword face indices. It ends when the remaining count in slot 60 is zero
        // or negative, or when the inner loop sets stop.
        while (true)
        {
            // Every loop in this method calls Interrupts.Poll at the start of each pass.
            Interrupts.Poll(c, m);
            c.T0 = psm.ReadU32(c.SP + 60);
            c.T1 = psm.ReadU32(c.SP + 56);
            if ((int)c.T0 <= 0)
                break;

            // The advanced cursor and the decremented count go straight back to slots 56 and 60,
            // since the inner loop reuses T0 and T1.
            c.S1 = psm.ReadU16(c.T1);
            c.T0 -= 1;
            c.A3 = psm.ReadU32(c.T1 + 4);
            c.T1 += 8;
            psm.WriteU32(c.SP + 60, c.T0);
            psm.WriteU32(c.SP + 56, c.T1);

            bool stop = false;
            // Inner loop over the S1 face indices at A3. A break with stop still false only means
            // this entry is used up. A break with stop set ends all rendering and jumps to the
            // clean-up.
            while (true)
            {
                Interrupts.Poll(c, m);
                // A remaining index count of zero or less ends this entry.
                if ((int)c.S1 <= 0)
                {
                    c.T0 = psm.ReadU16(c.A3);
                    break;
                }
                // Face records are 20 bytes each, so A1 = S0 + 16*idx + 4*idx; for idx 3, A1 = S0
                // + 60. The flag halfword at +0x0A drives every later choice for the face.
                c.T0 = psm.ReadU16(c.A3);
                c.S1 -= 1;
                c.T1 = c.T0 << 4;
                c.T2 = c.T0 << 2;
                c.A1 = c.S0 + c.T1;
                c.A1 += c.T2;
                c.T9 = psm.ReadU16(c.A1 + 0x0A);
                c.A3 += 2;

                // Bit 0x4 marks a face already drawn in this call; such a face is skipped and the
                // loop moves to the next index. Otherwise bit 0x1 picks the path: clear means a
                // triangle with vertex indices at +0/+2/+4, set means a quad with a fourth index
                // at +6.
                c.At = c.T9 & 0x0004;
                if (c.At != 0)
                {
                    c.T0 = c.T9 & 0x0001;
                }
                else
                {
                    c.T0 = c.T9 & 0x0001;
                    if (c.T0 == 0)
                    {
                        // Vertex records are 8 bytes at A2 + 8*index; for index 10 the record
                        // starts at A2 + 80. The record's first two words go into GTE registers
                        // 0-5 for Rtpt. After projection, each record's +6 halfword is kept in
                        // slots 68, 72 and 76, in vertex order, for the colour step.
                        c.T0 = (uint)(short)psm.ReadU16(c.A1);
                        c.T1 = (uint)(short)psm.ReadU16(c.A1 + 0x02);
                        c.T2 = (uint)(short)psm.ReadU16(c.A1 + 0x04);
                        c.T0 <<= 3; c.T1 <<= 3; c.T2 <<= 3;
                        c.T0 += c.A2; c.T1 += c.A2; c.T2 += c.A2;
                        Gte.Write(0, psm.ReadU32(c.T0));
                        Gte.Write(1, psm.ReadU32(c.T0 + 4));
                        Gte.Write(2, psm.ReadU32(c.T1));
                        Gte.Write(3, psm.ReadU32(c.T1 + 4));
                        Gte.Write(4, psm.ReadU32(c.T2));
                        Gte.Write(5, psm.ReadU32(c.T2 + 4));
                        NativeProjection.Rtpt(12, false);
                        c.T0 = psm.ReadU16(c.T0 + 6);
                        c.T1 = psm.ReadU16(c.T1 + 6);
                        c.T2 = psm.ReadU16(c.T2 + 6);
                        psm.WriteU32(c.SP + 68, c.T0);
                        psm.WriteU32(c.SP + 76, c.T2);
                        psm.WriteU32(c.SP + 72, c.T1);
                        // Nclip runs before the stop checks. Its result, read later from register
                        // 24, is used for the facing test and, halved, for the subdivision test.
                        Gte.Nclip();

                        // Both stop checks run after projection but before anything is written, so
                        // the face that trips them is not drawn. One check fires when A0 has
                        // passed the limit V1; the other fires when S2 has reached the cap in slot
                        // 88.
                        c.T2 = psm.ReadU32(c.SP + 88);
                        c.At = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                        if (c.At != 0)
                        {
                            c.T1 = (int)c.S2 < (int)c.T2 ? 1u : 0u;
                            stop = true;
                            break;
                        }
                        c.T1 = (int)c.S2 < (int)c.T2 ? 1u : 0u;
                        if (c.T1 == 0)
                        {
                            c.T0 = Gte.Read(24);
                            stop = true;
                            break;
                        }

                        c.At = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                        // T5 is the mask for the cull test: the top byte set, ORed with CullMaskX.
                        c.T0 = Gte.Read(24);
                        c.T5 = 0xFF000000;
                        c.T5 |= CullMaskX;

                        // A non-positive Nclip value rejects the face before any output is
                        // written. The value is saved in slot 168 either way, and the subdivision
                        // test reads it back later.
                        if ((int)c.T0 <= 0)
                        {
                            psm.WriteU32(c.SP + 168, c.T0);
                        }
                        else
                        {
                            psm.WriteU32(c.SP + 168, c.T0);
                            // The three screen words from registers 12-14 each pass through
                            // CullBias and are ANDed together with T5. The face is kept only if
                            // the result is zero, that is, if no bit of the mask is set for all
                            // three vertices.
                            c.T1 = Gte.Read(12);
                            c.T2 = Gte.Read(13);
                            c.T3 = Gte.Read(14);
                            c.T7 = CullBias(c.T1) & c.T5;
                            c.T7 = CullBias(c.T2) & c.T7;
                            c.T7 = CullBias(c.T3) & c.T7;
                            if (c.T7 == 0)
                            {
                                // Screen words go into the primitive's XY slots at +0x08, +0x14
                                // and +0x20. Each is also handed to NativeProjection.Store along
                                // with its register number.
                                psm.WriteU32(c.A0 + 0x08, c.T1);
                                psm.WriteU32(c.A0 + 0x14, c.T2);
                                psm.WriteU32(c.A0 + 0x20, c.T3);
                                NativeProjection.Store(12, c.A0 + 0x08, c.T1, false);
                                NativeProjection.Store(13, c.A0 + 0x14, c.T2, false);
                                NativeProjection.Store(14, c.A0 + 0x20, c.T3, false);

                                // T0 ends as the smallest depth in registers 17-19; for 500, 300
                                // and 800 the result is 300. Each if/else pair assigns one value
                                // and overwrites it in the else branch, so the net effect is a
                                // select. Faces whose nearest vertex is not closer than the signed
                                // halfword at V0+0x24 are dropped without output.
                                c.T0 = Gte.Read(17);
                                c.T1 = Gte.Read(18);
                                c.At = (int)c.T0 < (int)c.T1 ? 1u : 0u;
                                if (c.At == 0) c.T2 = c.T1; else { c.T2 = c.T1; c.T2 = c.T0; }
                                c.T1 = Gte.Read(19);
                                c.At = (int)c.T1 < (int)c.T2 ? 1u : 0u;
                                if (c.At == 0) c.T0 = c.T2; else { c.T0 = c.T2; c.T0 = c.T1; }

                                c.T1 = (uint)(short)psm.ReadU16(c.V0 + 0x24);
                                c.At = (int)c.T0 < (int)c.T1 ? 1u : 0u;
                                if (c.At != 0)
                                {
                                    // Flag bits 0x18 choose the sorting depth. With neither bit
                                    // set, Avsz3's result in register 7 is used. With 0x10 set,
                                    // the largest of the three depths is used. With only 0x08 set,
                                    // the minimum computed above is kept.
                                    c.At = c.T9 & 0x0018;
                                    if (c.At == 0)
                                    {
                                        c.T8 = c.T9 & 0x0010;
                                        Gte.Avsz3();
                                        c.T0 = Gte.Read(7);
                                    }
                                    else
                                    {
                                        c.T8 = c.T9 & 0x0010;
                                        if (c.T8 != 0)
                                        {
                                            c.T0 = Gte.Read(17);
                                            c.T1 = Gte.Read(18);
                                            c.At = (int)c.T1 < (int)c.T0 ? 1u : 0u;
                                            if (c.At == 0) c.T2 = c.T1; else { c.T2 = c.T1; c.T2 = c.T0; }
                                            c.T1 = Gte.Read(19);
                                            c.At = (int)c.T2 < (int)c.T1 ? 1u : 0u;
                                            if (c.At == 0) c.T0 = c.T2; else { c.T0 = c.T2; c.T0 = c.T1; }
                                        }
                                    }
                                    // The depth is shifted right by S3, clamped to S4 - 3, and
                                    // passed to NearOtz. With depth 5000, S3 = 2 and S4 = 1024:
                                    // 5000 >> 2 = 1250, which is clamped to 1021. A NearOtz result
                                    // below 4 drops the face.
                                    c.T0 = (uint)((int)c.T0 >> ((int)c.S3 & 31));

                                    c.T1 = c.S4 - 3;
                                    c.At = (int)c.T1 < (int)c.T0 ? 1u : 0u;
                                    if (c.At != 0) c.T0 = c.T1;
                                    c.T0 = TerrainPatch.NearOtz(c.T0);

                                    c.T1 = (int)c.T0 < 4 ? 1u : 0u;
                                    if (c.T1 != 0)
                                    {
                                        c.T1 = psm.ReadU32(c.SP + 92);
                                    }
                                    else
                                    {
                                        // Drawing is committed here. The face record's address is
                                        // appended at the slot-92 cursor, bit 0x4 is set in its
                                        // flags so later indices to the same face skip it, and S2
                                        // counts it toward the cap. Every rejection test has
                                        // already run, so a face counted here is always emitted,
                                        // either whole or split.
                                        c.T1 = psm.ReadU32(c.SP + 92);
                                        c.T9 |= 4;
                                        psm.WriteU32(c.T1, c.A1);
                                        psm.WriteU16(c.A1 + 0x0A, (ushort)c.T9);
                                        c.T1 += 4;
                                        psm.WriteU32(c.SP + 92, c.T1);
                                        c.S2 += 1;

                                        // The face's +0x08 halfword selects a 4-byte entry in the
                                        // slot-52 table. The record that entry points to supplies
                                        // the halfwords at its +0x0A and +0x06, which are written
                                        // to the primitive's +0x1A and +0x0E. The face's halfwords
                                        // at +0x0C..+0x10 go to the primitive's UV slots +0x0C,
                                        // +0x18 and +0x24.
                                        c.T6 = psm.ReadU16(c.A1 + 0x08);
                                        c.T5 = psm.ReadU32(c.SP + 52);
                                        c.T6 <<= 2;
                                        c.T5 += c.T6;
                                        c.T5 = psm.ReadU32(c.T5);
                                        c.T1 = psm.ReadU16(c.A1 + 0x0C); c.T2 = psm.ReadU16(c.A1 + 0x0E);
                                        c.T3 = psm.ReadU16(c.A1 + 0x10);
                                        c.T7 = psm.ReadU16(c.T5 + 0x0A); c.T8 = psm.ReadU16(c.T5 + 0x06);
                                        psm.WriteU16(c.A0 + 0x0C, (ushort)c.T1);
                                        psm.WriteU16(c.A0 + 0x18, (ushort)c.T2);
                                        psm.WriteU16(c.A0 + 0x24, (ushort)c.T3);
                                        psm.WriteU16(c.A0 + 0x1A, (ushort)c.T7);
                                        psm.WriteU16(c.A0 + 0x0E, (ushort)c.T8);

                                        // Flag 0x200 selects 0x36 instead of 0x34 as the top byte
                                        // of the word given to register 6 for every vertex of this
                                        // face.
                                        c.At = c.T9 & 0x0200;
                                        if (c.At == 0) c.T1 = 0x34000000;
                                        else { c.T1 = 0x34000000; c.T1 = 0x36000000; }
                                        // Each vertex's slot halfword v is repacked: the bits kept
                                        // by 0xF8F8 stay in place, bits 8-10 move to 21-23, and
                                        // bits 0-1 move to 19-20. For v = 0x0703 this gives
                                        // 0x00F80000, which is then ORed with the top byte.
                                        // Register 8 gets the halfword at offset 2*(Z >> 5) in the
                                        // slot-64 table, so Z = 640 reads offset 40.
                                        c.T2 = psm.ReadU32(c.SP + 68);
                                        c.T8 = psm.ReadU32(c.SP + 64);
                                        c.At = c.T2 & 0x0000F8F8;
                                        c.T3 = c.T2 & 0x00000700;
                                        c.T4 = c.T2 & 0x00000003;
                                        c.T3 = c.T3 << 13;
                                        c.T4 = c.T4 << 19;
                                        c.T2 = Gte.Read(17);
                                        c.At = c.At | c.T1;
                                        c.T2 = (uint)((int)c.T2 >> 5);
                                        c.At = c.At | c.T3;
                                        c.T2 = c.T2 << 1;
                                        c.At = c.At | c.T4;
                                        c.T1 = c.T8 + c.T2;
                                        c.T1 = psm.ReadU16(c.T1);
                                        Gte.Write(6, c.At);
                                        Gte.Write(8, c.T1);

                                        c.T2 = psm.ReadU32(c.SP + 72);
                                        // The steps are pipelined. Each Execute(0x4A780010) runs
                                        // once the next vertex's setup begins, and its register-22
                                        // result is stored only after the following inputs are
                                        // prepared. The results land in the colour slots +0x04 and
                                        // +0x10, and the third waits until after the subdivide
                                        // decision.
                                        Gte.Execute(0x4A780010);
                                        c.At = c.T2 & 0x0000F8F8;
                                        c.T3 = c.T2 & 0x00000700;
                                        c.T4 = c.T2 & 0x00000003;
                                        c.T3 = c.T3 << 13;
                                        c.T4 = c.T4 << 19;
                                        c.At = c.At | c.T3;
                                        c.At = c.At | c.T4;
                                        c.T2 = Gte.Read(18);
                                        psm.WriteU32(c.A0 + 0x04, Gte.Read(22));
                                        c.T2 = (uint)((int)c.T2 >> 5);
                                        c.T2 = c.T2 << 1;
                                        c.T1 = c.T8 + c.T2;
                                        c.T1 = psm.ReadU16(c.T1);
                                        Gte.Write(6, c.At);
                                        Gte.Write(8, c.T1);

                                        c.T2 = psm.ReadU32(c.SP + 76);
                                        Gte.Execute(0x4A780010);
                                        c.At = c.T2 & 0x0000F8F8;
                                        c.T3 = c.T2 & 0x00000700;
                                        c.T4 = c.T2 & 0x00000003;
                                        c.T3 = c.T3 << 13;
                                        c.T4 = c.T4 << 19;
                                        c.At = c.At | c.T3;
                                        c.At = c.At | c.T4;
                                        c.T2 = Gte.Read(19);
                                        psm.WriteU32(c.A0 + 0x10, Gte.Read(22));
                                        c.T2 = (uint)((int)c.T2 >> 5);
                                        c.T2 = c.T2 << 1;
                                        c.T1 = c.T8 + c.T2;
                                        c.T1 = psm.ReadU16(c.T1);
                                        c.T3 = psm.ReadU32(c.SP + 168);
                                        Gte.Write(6, c.At);
                                        Gte.Write(8, c.T1);

                                        // T3 becomes half the saved Nclip value; on this path the
                                        // value is always positive, since non-positive ones were
                                        // rejected. Subdivision needs T3 of at least 2000 and a
                                        // sorting depth below TerrainPatch.SubdivOtz. A value of
                                        // 4100 halves to 2050, which qualifies if the depth does.
                                        if ((int)c.T3 > 0) c.T3 = (uint)((int)c.T3 >> 1);
                                        else { c.T3 = (uint)((int)c.T3 >> 1); c.T3 = 0 - c.T3; }
                                        Gte.Execute(0x4A780010);

                                        // Slot 172 keeps the sorting depth, because T0 is reused
                                        // below for the new primitives' addresses.
                                        psm.WriteU32(c.SP + 172, c.T0);
                                        // subdivision of large near triangles
                                        c.T2 = (int)c.T3 < 2000 ? 1u : 0u;
                                        bool subdivide = false;
                                        if (c.T2 != 0)
                                        {
                                            c.T2 = (int)c.T0 < TerrainPatch.SubdivOtz ? 1u : 0u;
                                        }
                                        else
                                        {
                                            c.T2 = (int)c.T0 < TerrainPatch.SubdivOtz ? 1u : 0u;
                                            subdivide = c.T2 != 0;
                                        }
                                        // Normal case: the 0x28-byte triangle is linked at S5 +
                                        // 4*depth. The table entry takes the primitive's 24-bit
                                        // address, and the primitive's first word takes the old
                                        // entry ORed with S6. Each bucket therefore forms a chain
                                        // with the newest primitive at its head.
                                        c.T9 = c.A0 & c.FP;
                                        if (!subdivide)
                                        {
                                            c.T0 <<= 2;
                                            c.T0 += c.S5;
                                            c.At = psm.ReadU32(c.T0);
                                            psm.WriteU32(c.T0, c.T9);
                                            c.At |= c.S6;
                                            psm.WriteU32(c.T9, c.At);
                                            psm.WriteU32(c.A0 + 0x1C, Gte.Read(22));
                                            c.A0 += 0x28;
                                            continue;
                                        }

                                        // Subdivision writes three new triangles right after the
                                        // original, at A0+0x28, +0x50 and +0x78. The original at
                                        // A0 stays filled in but is not linked; it serves only as
                                        // the source of vertex data. Slots 152-160 record the new
                                        // addresses.
                                        c.T0 = c.A0 + 0x28;
                                        c.T1 = c.T0 + 0x28;
                                        c.T2 = c.T1 + 0x28;
                                        psm.WriteU32(c.SP + 152, c.T0);
                                        psm.WriteU32(c.SP + 156, c.T1);
                                        psm.WriteU32(c.SP + 160, c.T2);
                                        // The third vertex's colour, pending since the last
                                        // Execute, is stored before the source vertices are read
                                        // back.
                                        psm.WriteU32(c.A0 + 0x1C, Gte.Read(22));

                                        c.T3 = (uint)(short)psm.ReadU16(c.A0 + 0x08);
                                        c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x14);
                                        c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x20);
                                        // The three X coordinates are summed as signed halfwords
                                        // and divided by 3 to give the centroid X. The Y
                                        // coordinates from +0x0A, +0x16 and +0x22 follow the same
                                        // way.
                                        c.T6 = c.T3 + c.T4;
                                        c.T6 = c.T5 + c.T6;
                                        // Division by 3 takes the high word of sum * 0x55555556
                                        // and subtracts the sum's sign word (0 or -1). For 300 the
                                        // high word is 100. For -300 it is -101, and subtracting
                                        // -1 gives -100, so results truncate toward zero.
                                        c.T7 = 0x55550000 | 0x5556;
                                        // divide by 3
                                        long lo = (long)(int)c.T6 * (long)(int)c.T7;
                                        c.LO = (uint)lo;
                                        c.HI = (uint)(lo >> 32);
                                        c.T6 = (uint)((int)c.T6 >> 31);
                                        c.T8 = c.HI;
                                        c.T6 = c.T8 - c.T6;

                                        c.T3 = (uint)(short)psm.ReadU16(c.A0 + 0x0A);
                                        c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x16);
                                        c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x22);
                                        c.T9 = c.T3 + c.T4;
                                        c.T9 = c.T5 + c.T9;
                                        long lo2 = (long)(int)c.T9 * (long)(int)c.T7;
                                        c.LO = (uint)lo2;
                                        c.HI = (uint)(lo2 >> 32);
                                        c.T9 = (uint)((int)c.T9 >> 31);
                                        c.T8 = c.HI;
                                        c.T9 = c.T8 - c.T9;
                                        // Y goes in the high halfword and X in the low one. X is
                                        // masked to 16 bits first so that a negative X does not
                                        // overwrite Y. The packed centroid becomes vertex +0x20 of
                                        // all three triangles.
                                        c.T9 <<= 16;
                                        c.T6 = c.T6 & 0xFFFF;
                                        c.T6 = c.T6 | c.T9;
                                        psm.WriteU32(c.T0 + 0x20, c.T6);
                                        psm.WriteU32(c.T1 + 0x20, c.T6);
                                        psm.WriteU32(c.T2 + 0x20, c.T6);

                                        // average colour
                                        c.T3 = psm.ReadU8(c.A0 + 0x06);
                                        c.T4 = psm.ReadU8(c.A0 + 0x12);
                                        c.T5 = psm.ReadU8(c.A0 + 0x1E);
                                        // Each colour channel byte at +0x04..+0x06, +0x10..+0x12
                                        // and +0x1C..+0x1E is averaged over the three corners with
                                        // the same multiply. The packed result has a zero top byte
                                        // and becomes the centroid colour at +0x1C of each new
                                        // triangle.
                                        c.T6 = c.T3 + c.T4;
                                        c.T6 = c.T5 + c.T6;
                                        long lo3 = (long)(int)c.T6 * (long)(int)c.T7;
                                        c.LO = (uint)lo3;
                                        c.HI = (uint)(lo3 >> 32);
                                        c.T6 = (uint)((int)c.T6 >> 31);
                                        c.T8 = c.HI;
                                        c.T6 = c.T8 - c.T6;

                                        c.T3 = psm.ReadU8(c.A0 + 0x05);
                                        c.T4 = psm.ReadU8(c.A0 + 0x11);
                                        c.T5 = psm.ReadU8(c.A0 + 0x1D);
                                        c.T9 = c.T3 + c.T4;
                                        c.T9 = c.T5 + c.T9;
                                        long lo4 = (long)(int)c.T9 * (long)(int)c.T7;
                                        c.LO = (uint)lo4;
                                        c.HI = (uint)(lo4 >> 32);
                                        c.T9 = (uint)((int)c.T9 >> 31);
                                        c.T8 = c.HI;
                                        c.T9 = c.T8 - c.T9;

                                        c.T3 = psm.ReadU8(c.A0 + 0x04);
                                        c.T4 = psm.ReadU8(c.A0 + 0x10);
                                        c.T5 = psm.ReadU8(c.A0 + 0x1C);
                                        c.T3 = c.T3 + c.T4;
                                        c.T3 = c.T5 + c.T3;
                                        long lo5 = (long)(int)c.T3 * (long)(int)c.T7;
                                        c.LO = (uint)lo5;
                                        c.HI = (uint)(lo5 >> 32);
                                        c.T3 = (uint)((int)c.T3 >> 31);
                                        c.T8 = c.HI;
                                        c.T3 = c.T8 - c.T3;
                                        c.T3 &= 0xFF; c.T6 &= 0xFF; c.T9 &= 0xFF;
                                        c.T6 <<= 16; c.T9 <<= 8;
                                        c.T6 = c.T6 | c.T9;
                                        c.T6 = c.T6 | c.T3;

                                        psm.WriteU32(c.T0 + 0x1C, c.T6);
                                        psm.WriteU32(c.T1 + 0x1C, c.T6);
                                        psm.WriteU32(c.T2 + 0x1C, c.T6);

                                        // average texture coordinates
                                        c.T3 = psm.ReadU8(c.A0 + 0x0C);
                                        c.T4 = psm.ReadU8(c.A0 + 0x18);
                                        c.T5 = psm.ReadU8(c.A0 + 0x24);
                                        // U and V bytes are averaged the same way and stored as
                                        // one halfword at +0x24, the centroid's UV slot.
                                        c.T6 = c.T3 + c.T4;
                                        c.T6 = c.T5 + c.T6;
                                        long lo6 = (long)(int)c.T6 * (long)(int)c.T7;
                                        c.LO = (uint)lo6;
                                        c.HI = (uint)(lo6 >> 32);
                                        c.T6 = (uint)((int)c.T6 >> 31);
                                        c.T8 = c.HI;
                                        c.T6 = c.T8 - c.T6;

                                        c.T3 = psm.ReadU8(c.A0 + 0x0D);
                                        c.T4 = psm.ReadU8(c.A0 + 0x19);
                                        c.T5 = psm.ReadU8(c.A0 + 0x25);
                                        c.T9 = c.T3 + c.T4;
                                        c.T9 = c.T5 + c.T9;
                                        long lo7 = (long)(int)c.T9 * (long)(int)c.T7;
                                        c.LO = (uint)lo7;
                                        c.HI = (uint)(lo7 >> 32);
                                        c.T9 = (uint)((int)c.T9 >> 31);
                                        c.T8 = c.HI;
                                        c.T9 = c.T8 - c.T9;
                                        c.T6 &= 0xFF; c.T9 &= 0xFF;
                                        c.T9 <<= 8;
                                        c.T6 = c.T6 | c.T9;
                                        psm.WriteU16(c.T0 + 0x24, (ushort)c.T6);
                                        psm.WriteU16(c.T1 + 0x24, (ushort)c.T6);
                                        psm.WriteU16(c.T2 + 0x24, (ushort)c.T6);

                                        // The new triangles form a fan around the centroid C: (v0,
                                        // v1, C), then (v1, v2, C), then (v2, v0, C). The colour
                                        // words for v1 and v2 keep their low half and third byte,
                                        // but take their top byte from v0's word (byte +0x07), so
                                        // all corner words share v0's top byte.
                                        c.T3 = psm.ReadU32(c.A0 + 0x08);
                                        c.T4 = psm.ReadU32(c.A0 + 0x14);
                                        c.T5 = psm.ReadU32(c.A0 + 0x04);
                                        c.T6 = psm.ReadU16(c.A0 + 0x10);
                                        c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                        c.T8 = (uint)(short)psm.ReadU16(c.A0 + 0x12);
                                        c.T7 &= 0xFF00; c.T8 &= 0xFF; c.T7 |= c.T8;
                                        c.T7 <<= 16;
                                        c.T6 = c.T7 | c.T6;

                                        psm.WriteU32(c.T0 + 0x08, c.T3);
                                        psm.WriteU32(c.T0 + 0x14, c.T4);
                                        psm.WriteU32(c.T0 + 0x04, c.T5);
                                        psm.WriteU32(c.T0 + 0x10, c.T6);
                                        psm.WriteU32(c.T1 + 0x08, c.T4);
                                        psm.WriteU32(c.T1 + 0x04, c.T6);
                                        psm.WriteU32(c.T2 + 0x14, c.T3);
                                        psm.WriteU32(c.T2 + 0x10, c.T5);

                                        // UV halfwords follow the same fan order, and the two
                                        // table-record halfwords at +0x1A and +0x0E are copied
                                        // into all three triangles. The second triangle's +0x18
                                        // and the third's +0x0C are filled in the next block.
                                        c.T3 = (uint)(short)psm.ReadU16(c.A0 + 0x0C);
                                        c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x18);
                                        c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x1A);
                                        c.T6 = (uint)(short)psm.ReadU16(c.A0 + 0x0E);
                                        psm.WriteU16(c.T0 + 0x0C, (ushort)c.T3);
                                        psm.WriteU16(c.T0 + 0x18, (ushort)c.T4);
                                        psm.WriteU16(c.T0 + 0x1A, (ushort)c.T5);
                                        psm.WriteU16(c.T0 + 0x0E, (ushort)c.T6);
                                        psm.WriteU16(c.T1 + 0x0C, (ushort)c.T4);
                                        psm.WriteU16(c.T1 + 0x1A, (ushort)c.T5);
                                        psm.WriteU16(c.T1 + 0x0E, (ushort)c.T6);
                                        psm.WriteU16(c.T2 + 0x18, (ushort)c.T3);
                                        psm.WriteU16(c.T2 + 0x1A, (ushort)c.T5);
                                        psm.WriteU16(c.T2 + 0x0E, (ushort)c.T6);

                                        c.T3 = psm.ReadU32(c.A0 + 0x20);
                                        c.T4 = psm.ReadU16(c.A0 + 0x1C);
                                        c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                        c.T8 = (uint)(short)psm.ReadU16(c.A0 + 0x1E);
                                        c.T7 &= 0xFF00; c.T8 &= 0xFF; c.T7 |= c.T8;
                                        c.T7 <<= 16;
                                        c.T4 = c.T7 | c.T4;

                                        c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x24);
                                        psm.WriteU32(c.T1 + 0x14, c.T3);
                                        psm.WriteU32(c.T1 + 0x10, c.T4);
                                        psm.WriteU16(c.T1 + 0x18, (ushort)c.T5);
                                        psm.WriteU32(c.T2 + 0x08, c.T3);
                                        psm.WriteU32(c.T2 + 0x04, c.T4);
                                        psm.WriteU16(c.T2 + 0x0C, (ushort)c.T5);

                                        // All three triangles are linked into the same bucket,
                                        // using the depth saved in slot 172. Each insert rereads
                                        // the bucket head, so the third triangle ends up first in
                                        // the chain. A0 then moves past the third triangle.
                                        c.T8 = psm.ReadU32(c.SP + 172);
                                        c.T9 = c.T0 & c.FP;
                                        c.T8 <<= 2; c.T8 += c.S5;
                                        c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                        c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                        c.T9 = c.T1 & c.FP;
                                        c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                        c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                        c.T9 = c.T2 & c.FP;
                                        c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                        c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                        c.A0 = c.T2 + 0x28;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Quad path. All four vertex records are read, but Rtpt takes only the
                        // first three; the fourth record's two words are held in T4/T5 until the
                        // first Nclip has run.
                        c.T0 = (uint)(short)psm.ReadU16(c.A1);
                        c.T1 = (uint)(short)psm.ReadU16(c.A1 + 0x02);
                        c.T2 = (uint)(short)psm.ReadU16(c.A1 + 0x04);
                        c.T3 = (uint)(short)psm.ReadU16(c.A1 + 0x06);
                        c.T0 <<= 3; c.T1 <<= 3; c.T2 <<= 3; c.T3 <<= 3;
                        c.T0 += c.A2; c.T1 += c.A2; c.T2 += c.A2; c.T3 += c.A2;
                        Gte.Write(0, psm.ReadU32(c.T0));
                        Gte.Write(1, psm.ReadU32(c.T0 + 4));
                        Gte.Write(2, psm.ReadU32(c.T1));
                        Gte.Write(3, psm.ReadU32(c.T1 + 4));
                        Gte.Write(4, psm.ReadU32(c.T2));
                        Gte.Write(5, psm.ReadU32(c.T2 + 4));
                        c.T4 = psm.ReadU32(c.T3);
                        c.T5 = psm.ReadU32(c.T3 + 4);
                        NativeProjection.Rtpt(12, false);
                        c.T0 = psm.ReadU16(c.T0 + 6);
                        c.T1 = psm.ReadU16(c.T1 + 6);
                        c.T2 = psm.ReadU16(c.T2 + 6);
                        c.T3 = psm.ReadU16(c.T3 + 6);
                        psm.WriteU32(c.SP + 68, c.T0);
                        psm.WriteU32(c.SP + 72, c.T1);
                        psm.WriteU32(c.SP + 76, c.T2);
                        psm.WriteU32(c.SP + 80, c.T3);
                        // The order matters. Nclip tests v0-v1-v2 and its result is read before
                        // Rtps projects v3. v0's screen word from register 12 is saved to slot 84
                        // first, because after Rtps registers 12-14 are read as v1-v3.
                        Gte.Nclip();
                        Gte.Write(0, c.T4);
                        Gte.Write(1, c.T5);
                        c.T5 = 0xFF000000;
                        psm.WriteU32(c.SP + 84, Gte.Read(12));
                        c.T5 |= CullMaskX;
                        c.T0 = Gte.Read(24);
                        NativeProjection.Rtps(12, false);

                        // Same stop checks as the triangle path. Here slot 168 is written even
                        // when the cap stops the walk.
                        c.T2 = psm.ReadU32(c.SP + 88);
                        c.At = (int)c.V1 < (int)c.A0 ? 1u : 0u;
                        if (c.At != 0)
                        {
                            c.T1 = (int)c.S2 < (int)c.T2 ? 1u : 0u;
                            stop = true;
                            break;
                        }
                        c.T1 = (int)c.S2 < (int)c.T2 ? 1u : 0u;
                        if (c.T1 == 0)
                        {
                            psm.WriteU32(c.SP + 168, c.T0);
                            stop = true;
                            break;
                        }
                        psm.WriteU32(c.SP + 168, c.T0);

                        // A positive first result lets the quad go on. Otherwise Nclip runs again
                        // on the current registers, which now hold v1, v2 and v3. A second result
                        // of zero or more rejects the quad, and a negative one lets it through;
                        // either way that result is what slot 168 keeps. At keeps the 0x18 flag
                        // bits for the depth choice below.
                        if ((int)c.T0 > 0)
                        {
                            c.At = c.T9 & 0x0018;
                        }
                        else
                        {
                            // first triangle faces away: try the second half of the quad
                            c.At = c.T9 & 0x0018;
                            Gte.Nclip();
                            c.T0 = Gte.Read(24);
                            if ((int)c.T0 >= 0)
                            {
                                psm.WriteU32(c.SP + 168, c.T0);
                                continue;
                            }
                            psm.WriteU32(c.SP + 168, c.T0);
                        }

                        // T2 and T0 end as the smallest of the four depths in registers 16-19. The
                        // same near-limit test against V0+0x24 as on the triangle path decides
                        // whether the quad goes on.
                        c.T0 = Gte.Read(16);
                        c.T1 = Gte.Read(17);
                        c.T3 = (int)c.T0 < (int)c.T1 ? 1u : 0u;
                        if (c.T3 == 0) c.T2 = c.T1; else { c.T2 = c.T1; c.T2 = c.T0; }
                        c.T0 = Gte.Read(18);
                        c.T3 = (int)c.T0 < (int)c.T2 ? 1u : 0u;
                        if (c.T3 == 0) c.T1 = c.T2; else { c.T1 = c.T2; c.T1 = c.T0; }
                        c.T2 = Gte.Read(19);
                        c.T3 = (int)c.T1 < (int)c.T2 ? 1u : 0u;
                        if (c.T3 == 0) c.T0 = c.T2; else { c.T0 = c.T2; c.T0 = c.T1; }
                        c.T2 = c.T0;

                        c.T1 = (uint)(short)psm.ReadU16(c.V0 + 0x24);
                        c.T0 = (int)c.T2 < (int)c.T1 ? 1u : 0u;
                        if (c.T0 != 0)
                        {
                            // Same depth choice as for triangles, over four corners: Avsz4's
                            // average when neither flag is set, the largest depth for 0x10, or the
                            // minimum when only 0x08 is set.
                            if (c.At == 0)
                            {
                                c.T8 = c.T9 & 0x0010;
                                Gte.Avsz4();
                                c.T0 = Gte.Read(7);
                            }
                            else
                            {
                                c.T8 = c.T9 & 0x0010;
                                if (c.T8 != 0)
                                {
                                    c.T0 = Gte.Read(16);
                                    c.T1 = Gte.Read(17);
                                    c.At = (int)c.T1 < (int)c.T0 ? 1u : 0u;
                                    if (c.At == 0) c.T2 = c.T1; else { c.T2 = c.T1; c.T2 = c.T0; }
                                    c.T0 = Gte.Read(18);
                                    c.At = (int)c.T2 < (int)c.T0 ? 1u : 0u;
                                    if (c.At == 0) c.T1 = c.T2; else { c.T1 = c.T2; c.T1 = c.T0; }
                                    c.T2 = Gte.Read(19);
                                    c.At = (int)c.T2 < (int)c.T1 ? 1u : 0u;
                                    if (c.At == 0) c.T0 = c.T2; else { c.T0 = c.T2; c.T0 = c.T1; }
                                }
                                else
                                {
                                    c.T0 = c.T2;
                                }
                            }
                            // Same shift by S3, clamp to S4 - 3, NearOtz call, and below-4
                            // rejection as the triangle path.
                            c.T0 = (uint)((int)c.T0 >> ((int)c.S3 & 31));

                            c.T1 = c.S4 - 3;
                            c.At = (int)c.T1 < (int)c.T0 ? 1u : 0u;
                            if (c.At != 0) c.T0 = c.T1;
                            c.T0 = TerrainPatch.NearOtz(c.T0);

                            c.T1 = (int)c.T0 < 4 ? 1u : 0u;
                            if (c.T1 != 0)
                            {
                                c.T1 = psm.ReadU32(c.SP + 84);
                            }
                            else
                            {
                                // On this path the cull test runs after the depth checks and
                                // covers all four screen words: v0 from slot 84 and v1-v3 from
                                // registers 12-14. v0 is passed to StoreFirst rather than Store.
                                c.T1 = psm.ReadU32(c.SP + 84);
                                c.T3 = Gte.Read(12);
                                c.T4 = Gte.Read(13);
                                c.T6 = Gte.Read(14);
                                c.T7 = CullBias(c.T1) & c.T5;
                                c.T7 = CullBias(c.T3) & c.T7;
                                c.T7 = CullBias(c.T4) & c.T7;
                                c.T7 = CullBias(c.T6) & c.T7;
                                if (c.T7 == 0)
                                {
                                    psm.WriteU32(c.A0 + 0x08, c.T1);
                                    psm.WriteU32(c.A0 + 0x14, c.T3);
                                    psm.WriteU32(c.A0 + 0x20, c.T4);
                                    psm.WriteU32(c.A0 + 0x2C, c.T6);
                                    NativeProjection.StoreFirst(c.A0 + 0x08, c.T1);
                                    NativeProjection.Store(12, c.A0 + 0x14, c.T3, false);
                                    NativeProjection.Store(13, c.A0 + 0x20, c.T4, false);
                                    NativeProjection.Store(14, c.A0 + 0x2C, c.T6, false);

                                    // Commit step, the same as for triangles: append the face
                                    // address, set bit 0x4, and count the face in S2.
                                    c.T1 = psm.ReadU32(c.SP + 92);
                                    c.T9 |= 4;
                                    psm.WriteU32(c.T1, c.A1);
                                    psm.WriteU16(c.A1 + 0x0A, (ushort)c.T9);
                                    c.T1 += 4;
                                    psm.WriteU32(c.SP + 92, c.T1);
                                    c.S2 += 1;

                                    // Quad UV halfwords come from face +0x0C..+0x12 and go to
                                    // +0x0C, +0x18, +0x24 and +0x30. The two table-record
                                    // halfwords go to +0x1A and +0x0E.
                                    c.T6 = psm.ReadU16(c.A1 + 0x08);
                                    c.T5 = psm.ReadU32(c.SP + 52);
                                    c.T6 <<= 2;
                                    c.T5 += c.T6;
                                    c.T5 = psm.ReadU32(c.T5);
                                    c.T1 = psm.ReadU16(c.A1 + 0x0C); c.T2 = psm.ReadU16(c.A1 + 0x0E);
                                    c.T3 = psm.ReadU16(c.A1 + 0x10); c.T4 = psm.ReadU16(c.A1 + 0x12);
                                    psm.WriteU16(c.A0 + 0x0C, (ushort)c.T1);
                                    psm.WriteU16(c.A0 + 0x18, (ushort)c.T2);
                                    psm.WriteU16(c.A0 + 0x24, (ushort)c.T3);
                                    psm.WriteU16(c.A0 + 0x30, (ushort)c.T4);
                                    c.T7 = psm.ReadU16(c.T5 + 0x0A); c.T8 = psm.ReadU16(c.T5 + 0x06);
                                    psm.WriteU16(c.A0 + 0x1A, (ushort)c.T7);
                                    psm.WriteU16(c.A0 + 0x0E, (ushort)c.T8);

                                    // Quads use 0x3C or 0x3E as the top byte, again chosen by flag
                                    // 0x200. The four colour steps read depths from registers
                                    // 16-19 and store register-22 results at +0x04, +0x10 and
                                    // +0x1C; the fourth goes to +0x28 only after the subdivide
                                    // decision.
                                    c.At = c.T9 & 0x0200;
                                    if (c.At == 0) c.T1 = 0x3C000000;
                                    else { c.T1 = 0x3C000000; c.T1 = 0x3E000000; }
                                    c.T2 = psm.ReadU32(c.SP + 68);
                                    c.T8 = psm.ReadU32(c.SP + 64);
                                    c.At = c.T2 & 0x0000F8F8;
                                    c.T3 = c.T2 & 0x00000700;
                                    c.T4 = c.T2 & 0x00000003;
                                    c.T3 = c.T3 << 13;
                                    c.T4 = c.T4 << 19;
                                    c.T2 = Gte.Read(16);
                                    c.At = c.At | c.T1;
                                    c.T2 = (uint)((int)c.T2 >> 5);
                                    c.At = c.At | c.T3;
                                    c.T2 = c.T2 << 1;
                                    c.At = c.At | c.T4;
                                    c.T1 = c.T8 + c.T2;
                                    c.T1 = psm.ReadU16(c.T1);
                                    Gte.Write(6, c.At);
                                    Gte.Write(8, c.T1);

                                    c.T2 = psm.ReadU32(c.SP + 72);
                                    Gte.Execute(0x4A780010);
                                    c.At = c.T2 & 0x0000F8F8;
                                    c.T3 = c.T2 & 0x00000700;
                                    c.T4 = c.T2 & 0x00000003;
                                    c.T3 = c.T3 << 13;
                                    c.T4 = c.T4 << 19;
                                    c.At = c.At | c.T3;
                                    c.At = c.At | c.T4;
                                    c.T2 = Gte.Read(17);
                                    psm.WriteU32(c.A0 + 0x04, Gte.Read(22));
                                    c.T2 = (uint)((int)c.T2 >> 5);
                                    c.T2 = c.T2 << 1;
                                    c.T1 = c.T8 + c.T2;
                                    c.T1 = psm.ReadU16(c.T1);
                                    Gte.Write(6, c.At);
                                    Gte.Write(8, c.T1);

                                    c.T2 = psm.ReadU32(c.SP + 76);
                                    Gte.Execute(0x4A780010);
                                    c.At = c.T2 & 0x0000F8F8;
                                    c.T3 = c.T2 & 0x00000700;
                                    c.T4 = c.T2 & 0x00000003;
                                    c.T3 = c.T3 << 13;
                                    c.T4 = c.T4 << 19;
                                    c.At = c.At | c.T3;
                                    c.At = c.At | c.T4;
                                    c.T2 = Gte.Read(18);
                                    psm.WriteU32(c.A0 + 0x10, Gte.Read(22));
                                    c.T2 = (uint)((int)c.T2 >> 5);
                                    c.T2 = c.T2 << 1;
                                    c.T1 = c.T8 + c.T2;
                                    c.T1 = psm.ReadU16(c.T1);
                                    Gte.Write(6, c.At);
                                    Gte.Write(8, c.T1);

                                    c.T2 = psm.ReadU32(c.SP + 80);
                                    Gte.Execute(0x4A780010);
                                    c.At = c.T2 & 0x0000F8F8;
                                    c.T3 = c.T2 & 0x00000700;
                                    c.T4 = c.T2 & 0x00000003;
                                    c.T3 = c.T3 << 13;
                                    c.T4 = c.T4 << 19;
                                    c.At = c.At | c.T3;
                                    c.At = c.At | c.T4;
                                    c.T2 = Gte.Read(19);
                                    psm.WriteU32(c.A0 + 0x1C, Gte.Read(22));
                                    c.T2 = (uint)((int)c.T2 >> 5);
                                    c.T2 = c.T2 << 1;
                                    c.T1 = c.T8 + c.T2;
                                    c.T1 = psm.ReadU16(c.T1);
                                    c.T3 = psm.ReadU32(c.SP + 168);
                                    Gte.Write(6, c.At);
                                    Gte.Write(8, c.T1);

                                    // The saved Nclip value is halved and, when not positive,
                                    // negated, so -2400 gives 1200. Quads are split when that
                                    // result is at least 1000 and the depth is below SubdivOtz.
                                    if ((int)c.T3 > 0) c.T3 = (uint)((int)c.T3 >> 1);
                                    else { c.T3 = (uint)((int)c.T3 >> 1); c.T3 = 0 - c.T3; }
                                    Gte.Execute(0x4A780010);

                                    psm.WriteU32(c.SP + 172, c.T0);
                                    // subdivision of large near quads
                                    c.T2 = (int)c.T3 < 1000 ? 1u : 0u;
                                    bool subdivide = false;
                                    if (c.T2 != 0)
                                    {
                                        c.T2 = (int)c.T0 < TerrainPatch.SubdivOtz ? 1u : 0u;
                                    }
                                    else
                                    {
                                        c.T2 = (int)c.T0 < TerrainPatch.SubdivOtz ? 1u : 0u;
                                        subdivide = c.T2 != 0;
                                    }
                                    // An unsplit quad is 0x34 bytes long and is linked with S7
                                    // rather than S6.
                                    c.T9 = c.A0 & c.FP;
                                    if (!subdivide)
                                    {
                                        c.T0 <<= 2;
                                        c.T0 += c.S5;
                                        c.At = psm.ReadU32(c.T0);
                                        psm.WriteU32(c.T0, c.T9);
                                        c.At |= c.S7;
                                        psm.WriteU32(c.T9, c.At);
                                        psm.WriteU32(c.A0 + 0x28, Gte.Read(22));
                                        c.A0 += 0x34;
                                        continue;
                                    }

                                    // A split quad becomes four 0x28-byte triangles starting at
                                    // A0+0x34; the quad itself is written but not linked. The
                                    // centroid X and Y are the four-corner sums shifted right by
                                    // 2, which rounds toward negative infinity, so a sum of -5
                                    // gives -2.
                                    c.T0 = c.A0 + 0x34;
                                    c.T1 = c.T0 + 0x28;
                                    c.T2 = c.T1 + 0x28;
                                    c.T3 = c.T2 + 0x28;
                                    psm.WriteU32(c.A0 + 0x28, Gte.Read(22));

                                    // average position
                                    c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x08);
                                    c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x14);
                                    c.T6 = (uint)(short)psm.ReadU16(c.A0 + 0x20);
                                    c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x2C);
                                    c.T8 = c.T4 + c.T5;
                                    c.T8 = c.T8 + c.T6;
                                    c.T8 = c.T8 + c.T7;
                                    c.T8 = (uint)((int)c.T8 >> 2);
                                    c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x0A);
                                    c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x16);
                                    c.T6 = (uint)(short)psm.ReadU16(c.A0 + 0x22);
                                    c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x2E);
                                    c.T9 = c.T4 + c.T5;
                                    c.T9 = c.T9 + c.T6;
                                    c.T9 = c.T9 + c.T7;
                                    c.T9 = (uint)((int)c.T9 >> 2);
                                    c.T9 <<= 16;
                                    c.T8 = c.T8 & 0xFFFF;
                                    c.T8 = c.T8 | c.T9;
                                    psm.WriteU32(c.T0 + 0x20, c.T8);
                                    psm.WriteU32(c.T1 + 0x20, c.T8);
                                    psm.WriteU32(c.T2 + 0x20, c.T8);
                                    psm.WriteU32(c.T3 + 0x20, c.T8);

                                    // average colour
                                    c.T4 = psm.ReadU8(c.A0 + 0x12);
                                    c.T5 = psm.ReadU8(c.A0 + 0x1E);
                                    c.T6 = psm.ReadU8(c.A0 + 0x11);
                                    c.T7 = psm.ReadU8(c.A0 + 0x1D);
                                    c.T8 = c.T4 + c.T5;
                                    c.T8 = (uint)((int)c.T8 >> 1);
                                    c.T4 = psm.ReadU8(c.A0 + 0x10);
                                    c.T5 = psm.ReadU8(c.A0 + 0x1C);
                                    c.T9 = c.T6 + c.T7;
                                    c.T9 = (uint)((int)c.T9 >> 1);
                                    c.T4 = c.T4 + c.T5;
                                    c.T4 = (uint)((int)c.T4 >> 1);
                                    c.T8 <<= 16;
                                    c.T9 <<= 8;
                                    c.T4 = c.T4 | c.T8;
                                    c.T4 = c.T4 | c.T9;
                                    psm.WriteU32(c.T0 + 0x1C, c.T4);
                                    psm.WriteU32(c.T1 + 0x1C, c.T4);
                                    psm.WriteU32(c.T2 + 0x1C, c.T4);
                                    psm.WriteU32(c.T3 + 0x1C, c.T4);

                                    // average texture coordinates
                                    c.T4 = psm.ReadU8(c.A0 + 0x0C);
                                    c.T5 = psm.ReadU8(c.A0 + 0x18);
                                    c.T6 = psm.ReadU8(c.A0 + 0x24);
                                    c.T7 = psm.ReadU8(c.A0 + 0x30);
                                    // The four corners' U bytes and V bytes are each summed and
                                    // shifted right by 2. The result is packed into one halfword
                                    // at +0x24 of every new triangle.
                                    c.T8 = c.T4 + c.T5;
                                    c.T8 = c.T8 + c.T6;
                                    c.T8 = c.T8 + c.T7;
                                    c.T8 = (uint)((int)c.T8 >> 2);
                                    c.T4 = psm.ReadU8(c.A0 + 0x0D);
                                    c.T5 = psm.ReadU8(c.A0 + 0x19);
                                    c.T6 = psm.ReadU8(c.A0 + 0x25);
                                    c.T7 = psm.ReadU8(c.A0 + 0x31);
                                    c.T9 = c.T4 + c.T5;
                                    c.T9 = c.T9 + c.T6;
                                    c.T9 = c.T9 + c.T7;
                                    c.T9 = (uint)((int)c.T9 >> 2);
                                    c.T9 <<= 8;
                                    c.T8 = c.T8 | c.T9;
                                    psm.WriteU16(c.T0 + 0x24, (ushort)c.T8);
                                    psm.WriteU16(c.T1 + 0x24, (ushort)c.T8);
                                    psm.WriteU16(c.T2 + 0x24, (ushort)c.T8);
                                    psm.WriteU16(c.T3 + 0x24, (ushort)c.T8);

                                    // The fan goes v0→v1→v3→v2→v0: triangles (v0, v1, C), (v1, v3,
                                    // C), (v3, v2, C) and (v2, v0, C). Each rebuilt corner word
                                    // keeps its low half and third byte, and its top byte is set
                                    // to 0x34 or 0x36 by bit 0x200 of v0's +0x06 halfword. For
                                    // +0x06 = 0x3655 and a corner byte of 0x55, the top half
                                    // becomes 0x3655.
                                    c.T9 = psm.ReadU32(c.A0 + 0x08);
                                    c.T4 = psm.ReadU32(c.A0 + 0x14);
                                    c.T5 = psm.ReadU16(c.A0 + 0x04);
                                    c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                    c.T8 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                    c.T7 &= 0x0200; c.T8 &= 0xFF; c.T7 |= 0x3400; c.T7 |= c.T8;
                                    c.T7 <<= 16;
                                    c.T5 = c.T7 | c.T5;
                                    c.T6 = psm.ReadU16(c.A0 + 0x10);
                                    c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                    c.T8 = (uint)(short)psm.ReadU16(c.A0 + 0x12);
                                    c.T7 &= 0x0200; c.T8 &= 0xFF; c.T7 |= 0x3400; c.T7 |= c.T8;
                                    c.T7 <<= 16;
                                    c.T6 = c.T7 | c.T6;
                                    psm.WriteU32(c.T0 + 0x08, c.T9);
                                    psm.WriteU32(c.T0 + 0x14, c.T4);
                                    psm.WriteU32(c.T0 + 0x04, c.T5);
                                    psm.WriteU32(c.T0 + 0x10, c.T6);
                                    psm.WriteU32(c.T1 + 0x08, c.T4);
                                    psm.WriteU32(c.T1 + 0x04, c.T6);
                                    psm.WriteU32(c.T3 + 0x14, c.T9);
                                    psm.WriteU32(c.T3 + 0x10, c.T5);

                                    // UV halfwords are spread in the same ring order. The two
                                    // table-record halfwords at +0x1A and +0x0E are copied to all
                                    // four triangles.
                                    c.T9 = (uint)(short)psm.ReadU16(c.A0 + 0x0C);
                                    c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x18);
                                    c.T5 = (uint)(short)psm.ReadU16(c.A0 + 0x1A);
                                    c.T6 = (uint)(short)psm.ReadU16(c.A0 + 0x0E);
                                    psm.WriteU16(c.T0 + 0x0C, (ushort)c.T9);
                                    psm.WriteU16(c.T0 + 0x18, (ushort)c.T4);
                                    psm.WriteU16(c.T0 + 0x1A, (ushort)c.T5);
                                    psm.WriteU16(c.T0 + 0x0E, (ushort)c.T6);
                                    psm.WriteU16(c.T1 + 0x0C, (ushort)c.T4);
                                    psm.WriteU16(c.T1 + 0x1A, (ushort)c.T5);
                                    psm.WriteU16(c.T1 + 0x0E, (ushort)c.T6);
                                    psm.WriteU16(c.T2 + 0x1A, (ushort)c.T5);
                                    psm.WriteU16(c.T2 + 0x0E, (ushort)c.T6);
                                    psm.WriteU16(c.T3 + 0x18, (ushort)c.T9);
                                    psm.WriteU16(c.T3 + 0x1A, (ushort)c.T5);
                                    psm.WriteU16(c.T3 + 0x0E, (ushort)c.T6);

                                    // The v2 and v3 colour words are rebuilt the same way.
                                    // Together with the XY words they fill the second, third and
                                    // fourth triangles.
                                    c.T9 = psm.ReadU32(c.A0 + 0x20);
                                    c.T4 = psm.ReadU16(c.A0 + 0x1C);
                                    c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                    c.T8 = (uint)(short)psm.ReadU16(c.A0 + 0x1E);
                                    c.T7 &= 0x0200; c.T8 &= 0xFF; c.T7 |= 0x3400; c.T7 |= c.T8;
                                    c.T7 <<= 16;
                                    c.T4 = c.T7 | c.T4;
                                    c.T5 = psm.ReadU32(c.A0 + 0x2C);
                                    c.T6 = psm.ReadU16(c.A0 + 0x28);
                                    c.T7 = (uint)(short)psm.ReadU16(c.A0 + 0x06);
                                    c.T8 = (uint)(short)psm.ReadU16(c.A0 + 0x2A);
                                    c.T7 &= 0x0200; c.T8 &= 0xFF; c.T7 |= 0x3400; c.T7 |= c.T8;
                                    c.T7 <<= 16;
                                    c.T6 = c.T7 | c.T6;
                                    psm.WriteU32(c.T1 + 0x14, c.T5);
                                    psm.WriteU32(c.T1 + 0x10, c.T6);
                                    psm.WriteU32(c.T2 + 0x08, c.T5);
                                    psm.WriteU32(c.T2 + 0x14, c.T9);
                                    psm.WriteU32(c.T2 + 0x04, c.T6);
                                    psm.WriteU32(c.T2 + 0x10, c.T4);
                                    psm.WriteU32(c.T3 + 0x04, c.T4);
                                    psm.WriteU32(c.T3 + 0x08, c.T9);

                                    // UV3 and UV2 fill the remaining +0x18 and +0x0C slots of the
                                    // second to fourth triangles.
                                    c.T4 = (uint)(short)psm.ReadU16(c.A0 + 0x30);
                                    c.T9 = (uint)(short)psm.ReadU16(c.A0 + 0x24);
                                    psm.WriteU16(c.T1 + 0x18, (ushort)c.T4);
                                    psm.WriteU16(c.T2 + 0x0C, (ushort)c.T4);
                                    psm.WriteU16(c.T2 + 0x18, (ushort)c.T9);
                                    psm.WriteU16(c.T3 + 0x0C, (ushort)c.T9);

                                    // All four triangles go into the bucket saved in slot 172,
                                    // each linked with S6; the fourth ends up at the head of the
                                    // chain. A0 then moves past the fourth triangle.
                                    c.T8 = psm.ReadU32(c.SP + 172);
                                    c.T9 = c.T0 & c.FP;
                                    c.T8 <<= 2; c.T8 += c.S5;
                                    c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                    c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                    c.T9 = c.T1 & c.FP;
                                    c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                    c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                    c.T9 = c.T2 & c.FP;
                                    c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                    c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                    c.T9 = c.T3 & c.FP;
                                    c.At = psm.ReadU32(c.T8); psm.WriteU32(c.T8, c.T9);
                                    c.At |= c.S6; psm.WriteU32(c.T9, c.At);
                                    c.A0 = c.T3 + 0x28;
                                }
                            }
                        }
                    }
                }
            }

            // With stop set, the outer loop ends too. A normal end of the inner loop moves on to
            // the next list entry.
            if (stop)
                break;
        }

        // skip_draw: dump counter
        c.T1 = psm.ReadU32(c.SP + 92);
        // The drawn count is stored at V0+0x34 first, because the loop below counts S2 down to
        // zero.
        psm.WriteU32(c.V0 + 0x34, c.S2);

        while (true)
        {
            Interrupts.Poll(c, m);
            // Walks the appended list backwards, clearing bit 0x4 in each face's flags so the next
            // call can draw them again. With S2 = 3, the cursor steps back 12 bytes.
            if ((int)c.S2 <= 0) break;
            c.T1 -= 4;
            c.T0 = psm.ReadU32(c.T1);
            c.S2 -= 1;
            c.T9 = (uint)(short)psm.ReadU16(c.T0 + 0x0A);
            c.T9 &= 0xFFFB;
            psm.WriteU16(c.T0 + 0x0A, (ushort)c.T9);
        }

        // After the walk, the cursor is back at the value read from V0+0x10 on entry, and it is
        // stored there again.
        psm.WriteU32(c.V0 + 0x10, c.T1);
        // The callee-saved registers are restored from the slots they were saved to, and then the
        // 176-byte frame is released.
        c.S0 = psm.ReadU32(c.SP + 16);
        c.S1 = psm.ReadU32(c.SP + 20);
        c.S2 = psm.ReadU32(c.SP + 24);
        c.S3 = psm.ReadU32(c.SP + 28);
        c.S4 = psm.ReadU32(c.SP + 32);
        c.S5 = psm.ReadU32(c.SP + 36);
        c.S6 = psm.ReadU32(c.SP + 40);
        c.S7 = psm.ReadU32(c.SP + 44);
        c.FP = psm.ReadU32(c.SP + 48);
        c.SP += 176;
    }
}
