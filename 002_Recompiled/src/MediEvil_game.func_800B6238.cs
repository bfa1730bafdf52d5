/*
 * Transforms, culls, lights and depth-sorts a list of triangles, writing one 0x28-byte
 * three-vertex primitive for each face that survives and linking it into an ordering table. A0 is
 * a vertex array and A1 a normal array, both holding 8-byte entries picked by index<<3. A2 points
 * at 0x1C-byte face records preceded by a halfword count, A3 is the output buffer, and stack
 * arguments supply a context block, a lighting-mode switch and flag bits. Each pass feeds the
 * current face's vertices to the GTE and prefetches the next face's vertex addresses into the
 * context block. It then applies back-face culling, a depth window, a vertical off-screen test and
 * either lighting or a flat color. The face-list position is saved in the context block and the
 * output pointer at 0x1F800010 when the list ends.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Hle;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
    public static partial class MediEvil_game
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800B6238(CpuContext c, IMemory m)
        {
            PSMemory memory = (PSMemory)m;
            // Opens a 0x40-byte frame. The callee-saved registers go to 0x20..0x38, and 0x0..0x1F
            // is scratch for the color word and the negated normals.
            c.SP = c.SP - 0x40u;
            // T6 keeps the vertex array base, T3 walks the face records (stride 0x1C) and T1 is
            // the output cursor (stride 0x28). The A registers are reused as biased pointers.
            c.T6 = c.A0;
            c.T3 = c.A2;
            c.T1 = c.A3;
            // S0..S6 are saved here because the loop uses them for context values and vertex
            // pointers. They are restored in the same slots before returning.
            memory.WriteU32(c.SP + 0x38u, c.S6); // sw       $s6, 0x38($sp)
            memory.WriteU32(c.SP + 0x34u, c.S5); // sw       $s5, 0x34($sp)
            memory.WriteU32(c.SP + 0x30u, c.S4); // sw       $s4, 0x30($sp)
            memory.WriteU32(c.SP + 0x2Cu, c.S3); // sw       $s3, 0x2c($sp)
            memory.WriteU32(c.SP + 0x28u, c.S2); // sw       $s2, 0x28($sp)
            memory.WriteU32(c.SP + 0x24u, c.S1); // sw       $s1, 0x24($sp)
            memory.WriteU32(c.SP + 0x20u, c.S0); // sw       $s0, 0x20($sp)
            // V0 is the first vertex index of the first face. The halfword just before the face
            // list, at T3-2, is the face count.
            c.V0 = ((ushort)(memory.ReadU16(c.T3)));
            c.T2 = ((ushort)(memory.ReadU16(c.T3 - 0x2u)));
            // With the frame already opened, SP+0x50 is the caller's SP+0x10, the fifth argument
            // slot. It holds the context block that T0 points at for the rest of the function.
            c.T0 = memory.ReadU32(c.SP + 0x50); // lw       $t0, 0x50($sp)
            // T5 becomes the unsigned height limit used by the off-screen test: the halfword at
            // 0x1F80009A.
            c.T5 = 0x1F800000u;
            c.T5 = ((ushort)(memory.ReadU16(c.T5 + 0x9A)));
            // Each vertex entry is 8 bytes, so index 5 becomes T6+40. The resulting address is
            // parked at T0+0x0 for the first loop pass.
            c.V0 = ((uint)(int)c.V0 << 3); // sll      $v0, $v0, 3
            c.V0 = c.T6 + c.V0;
            c.V1 = ((uint)(int)c.T2);
            memory.WriteU32(c.T0, c.V0); // sw       $v0, 0x0($t0)
            c.V0 = ((ushort)(memory.ReadU16(c.T3 + 0x2u)));
            // T8 is the ordering-table base. S2 is the depth shift count, S1 the exclusive upper
            // depth bound and S0 (read next) the inclusive lower depth bound.
            c.T8 = memory.ReadU32(c.T0 + 0x20); // lw       $t8, 0x20($t0)
            c.S2 = ((ushort)(memory.ReadU16(c.T0 + 0x24)));
            c.S1 = memory.ReadU32(c.T0 + 0x28); // lw       $s1, 0x28($t0)
            c.V0 = ((uint)(int)c.V0 << 3); // sll      $v0, $v0, 3
            c.V0 = c.T6 + c.V0;
            memory.WriteU32(c.T0 + 0x4, c.V0); // sw       $v0, 0x4($t0)
            c.V0 = ((ushort)(memory.ReadU16(c.T3 + 0x4u)));
            c.S0 = memory.ReadU32(c.T0 + 0x2C); // lw       $s0, 0x2c($t0)
            c.V0 = ((uint)(int)c.V0 << 3); // sll      $v0, $v0, 3
            c.V0 = c.T6 + c.V0;
            memory.WriteU32(c.T0 + 0x8, c.V0); // sw       $v0, 0x8($t0)
            // S3 (SP+0x54) picks NCDT when nonzero and NCCT when zero. T7 (SP+0x58) carries the
            // flag bits tested per face: 0x2, 0x6, 0x18 and 0x20.
            c.S3 = memory.ReadU32(c.SP + 0x54); // lw       $s3, 0x54($sp)
            c.T7 = memory.ReadU32(c.SP + 0x58); // lw       $t7, 0x58($sp)
            // With a count of zero the loop is skipped entirely. Only T0+0x40 and the output
            // pointer are written, and T0+0x44 is left untouched.
            if (c.V1 == 0)
            {
                c.T2 = c.T2 - 0x1u; // addiu    $t2, $t2, -0x1
            }
            else
            {
                c.T2 = c.T2 - 0x1u; // addiu    $t2, $t2, -0x1
                // T4 = 0x00FFFFFF and T9 = 0xFF000000 split a 32-bit link word into its 24-bit
                // address part and its top byte for the ordering-table splice.
                c.T4 = 0xFF0000u; // lui      $t4, 255
                c.T4 = c.T4 | 0xFFFFu; // ori      $t4, $t4, 65535
                c.T9 = 0xFF000000u; // lui      $t9, 65280
                // A2 is biased to face+0x14 and A3 to output+0x24. All later offsets are relative
                // to these, so A2-0xE is face+6 and A3-0x1A is output+0xA.
                c.A2 = c.A2 + 0x14u;
                c.A3 = c.A3 + 0x24u;
                while (true)
                {
                    // Gives pending interrupts a chance to run once per face, before any GTE work
                    // for that face.
                    Interrupts.Poll(c, m);
                    // The three vertex addresses come from T0+0..8. These were filled before the
                    // loop for the first face and at the end of the previous pass for every later
                    // one.
                    c.S4 = memory.ReadU32(c.T0); // lw       $s4, 0x0($t0)
                    c.S5 = memory.ReadU32(c.T0 + 0x4); // lw       $s5, 0x4($t0)
                    c.S6 = memory.ReadU32(c.T0 + 0x8); // lw       $s6, 0x8($t0)
                    {
                        uint _gte_value = memory.ReadU32(c.S4); // lwc2     $0, 0x0($s4)
                        Gte.Write(0, _gte_value);
                    }
                    {
                        uint _gte_value = memory.ReadU32(c.S4 + 0x4); // lwc2     $1, 0x4($s4)
                        Gte.Write(1, _gte_value);
                    }
                    {
                        uint _gte_value = memory.ReadU32(c.S5); // lwc2     $2, 0x0($s5)
                        Gte.Write(2, _gte_value);
                    }
                    {
                        uint _gte_value = memory.ReadU32(c.S5 + 0x4); // lwc2     $3, 0x4($s5)
                        Gte.Write(3, _gte_value);
                    }
                    {
                        uint _gte_value = memory.ReadU32(c.S6); // lwc2     $4, 0x0($s6)
                        Gte.Write(4, _gte_value);
                    }
                    {
                        uint _gte_value = memory.ReadU32(c.S6 + 0x4); // lwc2     $5, 0x4($s6)
                        Gte.Write(5, _gte_value);
                    }
                    // RTPT projects the three vertices loaded into GTE data registers 0..5. The
                    // screen coordinates land in SXY0..SXY2 (registers 12..14) and are stored
                    // later only if the face is kept.
                    NativeProjection.Rtpt(12, false);
                    // A2+8, +0xA and +0xC are the next face's offsets 0, 2 and 4, i.e. its vertex
                    // indices. They are turned into addresses now so the next pass can load them
                    // directly; on the last pass this reads the record after the list.
                    c.V0 = ((ushort)(memory.ReadU16(c.A2 + 0x8u)));
                    c.V0 = ((uint)(int)c.V0 << 3); // sll      $v0, $v0, 3
                    c.V0 = c.T6 + c.V0;
                    memory.WriteU32(c.T0, c.V0); // sw       $v0, 0x0($t0)
                    c.V0 = ((ushort)(memory.ReadU16(c.A2 + 0xAu)));
                    c.V0 = ((uint)(int)c.V0 << 3); // sll      $v0, $v0, 3
                    c.V0 = c.T6 + c.V0;
                    memory.WriteU32(c.T0 + 0x4, c.V0); // sw       $v0, 0x4($t0)
                    c.V0 = ((ushort)(memory.ReadU16(c.A2 + 0xCu)));
                    c.V0 = ((uint)(int)c.V0 << 3); // sll      $v0, $v0, 3
                    c.V0 = c.T6 + c.V0;
                    memory.WriteU32(c.T0 + 0x8, c.V0); // sw       $v0, 0x8($t0)
                    // NCLIP computes the signed winding of the projected triangle into MAC0
                    // (register 24). Its sign drives back-face culling and the normal flip below.
                    Gte.Nclip();
                    // Face+0x18 is copied to stack scratch so flag handling can alter its top byte
                    // without touching the face record. The same scratch word later serves as the
                    // flat color.
                    c.V0 = memory.ReadU32(c.A2 + 0x4u);
                    memory.WriteU32(c.SP, c.V0); // sw       $v0, 0x0($sp)
                    // If either flag bit 0x18 is set, bit 0x2 is ORed into the top byte of the
                    // scratch word. The word is then loaded into GTE register 6 (RGBC).
                    c.V0 = c.T7 & 0x18u;
                    if (c.V0 != 0)
                    {
                        c.V0 = memory.ReadU8(c.SP + 0x3); // lbu      $v0, 0x3($sp)
                        c.V0 = c.V0 | 0x2u;
                        memory.WriteU8(c.SP + 0x3u, ((byte)(c.V0)));
                    }
                    {
                        uint _gte_value = memory.ReadU32(c.SP); // lwc2     $6, 0x0($sp)
                        Gte.Write(6, _gte_value);
                    }
                    // The NCLIP result is kept at T0+0x34 because MAC0 is overwritten later and
                    // the normal-flip test re-reads it.
                    c.V0 = c.T0 + 0x34u;
                    {
                        // swc2     $24, 0x34($t0)
                        uint _gte_value = Gte.Read(24);
                        memory.WriteU32(c.V0, _gte_value);
                    }
                    bool skipped = false;
                    // With flag 0x2 clear, faces whose winding is zero or negative are dropped.
                    // With it set, every face goes on to the depth stage.
                    c.V0 = c.T7 & 0x2u;
                    if (c.V0 == 0)
                    {
                        c.V0 = memory.ReadU32(c.T0 + 0x34);
                        if ((int)c.V0 <= 0)
                        {
                            skipped = true;
                        }
                    }
                    if (!skipped)
                    {
                        // AVSZ3 averages the three screen Z values into OTZ (register 7). That
                        // value is stored at T0+0x38 and then rescaled in place.
                        Gte.Avsz3();
                        c.V0 = c.T0 + 0x38u;
                        {
                            // swc2     $7, 0x38($t0)
                            uint _gte_value = Gte.Read(7);
                            memory.WriteU32(c.V0, _gte_value);
                        }
                        c.V0 = memory.ReadU32(c.T0 + 0x38);
                        // The depth is arithmetic-shifted right by S2 and the signed halfword at
                        // T0+0x26 is added. For example, OTZ 400 with shift 2 and offset -10 gives
                        // 90.
                        c.V1 = (uint)(short)memory.ReadU16(c.T0 + 0x26);
                        c.V0 = (uint)((int)c.V0 >> ((int)c.S2 & 31)); // srav     $v0, $v0, $s2
                        c.V1 = c.V0 + c.V1;
                        // A face is kept only when S0 <= depth < S1, compared as signed values.
                        // The adjusted depth is stored at T0+0x38 either way, since the
                        // ordering-table index is read back from there.
                        c.V0 = (((int)c.V1 < (int)c.S0) ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            memory.WriteU32(c.T0 + 0x38u, c.V1); // sw       $v1, 0x38($t0)
                        }
                        else
                        {
                            memory.WriteU32(c.T0 + 0x38u, c.V1); // sw       $v1, 0x38($t0)
                            c.V0 = (((int)c.V1 < (int)c.S1) ? 1u : 0u);
                            if (c.V0 != 0)
                            {
                                {
                                    // swc2     $12, 0x8($t1)
                                    uint _gte_value = Gte.Read(12);
                                    // The primitive is laid out per vertex as a color word, an XY
                                    // word and an extra word. SXY0..2 therefore go to output +0x8,
                                    // +0x14 and +0x20.
                                    uint _addr = c.T1 + 0x8u;
                                    memory.WriteU32(_addr, _gte_value);
                                    // Each stored screen coordinate is also handed to
                                    // NativeProjection together with its output address.
                                    NativeProjection.Store(12, _addr, _gte_value, false);
                                }
                                {
                                    // swc2     $13, 0x14($t1)
                                    uint _gte_value = Gte.Read(13);
                                    uint _addr = c.T1 + 0x14u;
                                    memory.WriteU32(_addr, _gte_value);
                                    NativeProjection.Store(13, _addr, _gte_value, false);
                                }
                                {
                                    // swc2     $14, 0x20($t1)
                                    uint _gte_value = Gte.Read(14);
                                    uint _addr = c.T1 + 0x20u;
                                    memory.WriteU32(_addr, _gte_value);
                                    NativeProjection.Store(14, _addr, _gte_value, false);
                                }
                                bool offScreen = false;
                                // A3-0x1A, -0xE and -0x2 are the Y halves of the three stored XY
                                // words. The face is dropped when all three Y are negative or all
                                // three are >= T5; mixed cases are kept.
                                c.V0 = (uint)(short)memory.ReadU16(c.A3 - 0x1Au);
                                if ((int)c.V0 >= 0)
                                {
                                    c.V0 = (((int)c.V0 < (int)c.T5) ? 1u : 0u);
                                }
                                else
                                {
                                    // Y0 is negative here, so Y0 < T5 is already true. The only
                                    // way to drop the face from this branch is Y1 and Y2 both
                                    // negative as well.
                                    c.V0 = (((int)c.V0 < (int)c.T5) ? 1u : 0u);
                                    c.V0 = (uint)(short)memory.ReadU16(c.A3 - 0xEu);
                                    if ((int)c.V0 < 0)
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A3 - 0x2u);
                                        if ((int)c.V0 < 0)
                                        {
                                            offScreen = true;
                                        }
                                    }
                                    if (!offScreen)
                                    {
                                        c.V0 = (uint)(short)memory.ReadU16(c.A3 - 0x1Au);
                                        c.V0 = (((int)c.V0 < (int)c.T5) ? 1u : 0u);
                                    }
                                }
                                if (!offScreen)
                                {
                                    if (c.V0 != 0)
                                    {
                                        c.V0 = c.T7 & 0x20u;
                                    }
                                    else
                                    {
                                        // Y0 >= T5 here, so Y1 and then Y2 are tested against T5.
                                        // Only when neither is below it is the face treated as
                                        // entirely past the limit.
                                        c.V0 = c.T7 & 0x20u;
                                        c.V0 = (uint)(short)memory.ReadU16(c.A3 - 0xEu);
                                        c.V0 = (((int)c.V0 < (int)c.T5) ? 1u : 0u);
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = c.T7 & 0x20u;
                                        }
                                        else
                                        {
                                            c.V0 = c.T7 & 0x20u;
                                            c.V0 = (uint)(short)memory.ReadU16(c.A3 - 0x2u);
                                            c.V0 = (((int)c.V0 < (int)c.T5) ? 1u : 0u);
                                            if (c.V0 == 0)
                                            {
                                                offScreen = true;
                                            }
                                            c.V0 = c.T7 & 0x20u;
                                        }
                                    }
                                }
                                if (!offScreen)
                                {
                                    // With flag 0x20 set, no lighting is done. The scratch color
                                    // word, with any bit added above, is written to all three
                                    // color slots at output +0x4, +0x10 and +0x1C.
                                    if (c.V0 != 0)
                                    {
                                        c.V1 = c.T7 & 0x6u;
                                        c.V0 = memory.ReadU32(c.SP);
                                        memory.WriteU32(c.A3 - 0x20u, c.V0); // sw       $v0, -0x20($a3)
                                        c.V0 = memory.ReadU32(c.SP);
                                        memory.WriteU32(c.A3 - 0x14u, c.V0); // sw       $v0, -0x14($a3)
                                        c.V0 = memory.ReadU32(c.SP);
                                        memory.WriteU32(c.A3 - 0x8u, c.V0); // sw       $v0, -0x8($a3)
                                    }
                                    else
                                    {
                                        c.V1 = c.T7 & 0x6u;
                                        c.V0 = 0x6u;
                                        bool normalsLoaded = false;
                                        // When both flag bits 0x2 and 0x4 are set, a face with
                                        // zero or negative winding is lit with its normals
                                        // negated. A front-facing face uses the stored normals
                                        // unchanged.
                                        if (c.V1 == c.V0)
                                        {
                                            c.V0 = memory.ReadU32(c.T0 + 0x34);
                                            if ((int)c.V0 > 0)
                                            {
                                                c.A0 = c.SP + 0x8u;
                                            }
                                            else
                                            {
                                                c.A0 = c.SP + 0x8u;
                                                // Face+6, +8 and +0xA are the three normal indices
                                                // into the A1 array. Each component is negated as a
                                                // 16-bit value, so 0x1000 becomes 0xF000 (-4096).
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xEu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0)));
                                                c.V0 = 0u - c.V0;
                                                // The flipped normals are built on the stack at
                                                // SP+0x8, SP+0x10 and SP+0x18, each 8 bytes apart
                                                // like the normal array. They can then be loaded
                                                // with the same six word loads.
                                                memory.WriteU16(c.SP + 0x8u, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xEu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0 + 0x2u)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0xAu, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xEu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0 + 0x4u)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0xCu, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xCu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0x10u, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xCu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0 + 0x2u)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0x12u, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xCu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0 + 0x4u)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0x14u, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xAu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0x18u, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xAu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0 + 0x2u)));
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0x1Au, ((ushort)(c.V0)));
                                                c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xAu)));
                                                c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                                c.V0 = c.V0 + c.A1;
                                                c.V0 = ((ushort)(memory.ReadU16(c.V0 + 0x4u)));
                                                c.V1 = c.SP + 0x10u;
                                                c.V0 = 0u - c.V0;
                                                memory.WriteU16(c.SP + 0x1Cu, ((ushort)(c.V0)));
                                                c.V0 = c.SP + 0x18u;
                                                {
                                                    uint _gte_value = memory.ReadU32(c.A0); // lwc2     $0, 0x0($a0)
                                                    Gte.Write(0, _gte_value);
                                                }
                                                {
                                                    uint _gte_value = memory.ReadU32(c.A0 + 0x4); // lwc2     $1, 0x4($a0)
                                                    Gte.Write(1, _gte_value);
                                                }
                                                {
                                                    uint _gte_value = memory.ReadU32(c.V1); // lwc2     $2, 0x0($v1)
                                                    Gte.Write(2, _gte_value);
                                                }
                                                {
                                                    uint _gte_value = memory.ReadU32(c.V1 + 0x4); // lwc2     $3, 0x4($v1)
                                                    Gte.Write(3, _gte_value);
                                                }
                                                {
                                                    uint _gte_value = memory.ReadU32(c.V0); // lwc2     $4, 0x0($v0)
                                                    Gte.Write(4, _gte_value);
                                                }
                                                {
                                                    uint _gte_value = memory.ReadU32(c.V0 + 0x4); // lwc2     $5, 0x4($v0)
                                                    Gte.Write(5, _gte_value);
                                                }
                                                normalsLoaded = true;
                                            }
                                        }
                                        // The unflipped path loads the three normals straight from
                                        // the A1 array, using the same index<<3 addressing as the
                                        // vertices.
                                        if (!normalsLoaded)
                                        {
                                            c.A0 = ((ushort)(memory.ReadU16(c.A2 - 0xEu)));
                                            c.V1 = ((ushort)(memory.ReadU16(c.A2 - 0xCu)));
                                            c.V0 = ((ushort)(memory.ReadU16(c.A2 - 0xAu)));
                                            c.A0 = (uint)((int)c.A0 << 3); // sll      $a0, $a0, 3
                                            c.A0 = c.A1 + c.A0;
                                            c.V1 = (uint)((int)c.V1 << 3); // sll      $v1, $v1, 3
                                            c.V1 = c.A1 + c.V1;
                                            c.V0 = (uint)((int)c.V0 << 3); // sll      $v0, $v0, 3
                                            c.V0 = c.A1 + c.V0;
                                            {
                                                uint _gte_value = memory.ReadU32(c.A0); // lwc2     $0, 0x0($a0)
                                                Gte.Write(0, _gte_value);
                                            }
                                            {
                                                uint _gte_value = memory.ReadU32(c.A0 + 0x4); // lwc2     $1, 0x4($a0)
                                                Gte.Write(1, _gte_value);
                                            }
                                            {
                                                uint _gte_value = memory.ReadU32(c.V1); // lwc2     $2, 0x0($v1)
                                                Gte.Write(2, _gte_value);
                                            }
                                            {
                                                uint _gte_value = memory.ReadU32(c.V1 + 0x4); // lwc2     $3, 0x4($v1)
                                                Gte.Write(3, _gte_value);
                                            }
                                            {
                                                uint _gte_value = memory.ReadU32(c.V0); // lwc2     $4, 0x0($v0)
                                                Gte.Write(4, _gte_value);
                                            }
                                            {
                                                uint _gte_value = memory.ReadU32(c.V0 + 0x4); // lwc2     $5, 0x4($v0)
                                                Gte.Write(5, _gte_value);
                                            }
                                        }
                                        // Both operations light the three normals in GTE registers
                                        // 0..5 using the RGBC in register 6. The results leave
                                        // through the color FIFO in registers 20..22.
                                        if (c.S3 != 0)
                                        {
                                            Gte.NcdtOp(12, true);
                                        }
                                        else
                                        {
                                            Gte.NcctOp(12, true);
                                        }
                                        {
                                            // swc2     $20, 0x4($t1)
                                            uint _gte_value = Gte.Read(20);
                                            memory.WriteU32(c.T1 + 0x4u, _gte_value);
                                        }
                                        {
                                            // swc2     $21, 0x10($t1)
                                            uint _gte_value = Gte.Read(21);
                                            memory.WriteU32(c.T1 + 0x10u, _gte_value);
                                        }
                                        {
                                            // swc2     $22, 0x1C($t1)
                                            uint _gte_value = Gte.Read(22);
                                            memory.WriteU32(c.T1 + 0x1Cu, _gte_value);
                                        }
                                    }
                                    // The ordering-table slot is T8 + depth*4, so depth 90 selects
                                    // byte offset 360. The primitive's header keeps its own top
                                    // byte and takes the slot's 24-bit link.
                                    c.V0 = memory.ReadU32(c.T0 + 0x38);
                                    c.V1 = memory.ReadU32(c.T1);
                                    c.V0 = c.V0 << 2;
                                    c.V0 = c.V0 + c.T8;
                                    c.V0 = memory.ReadU32(c.V0);
                                    c.V1 = c.V1 & c.T9;
                                    c.V0 = c.V0 & c.T4;
                                    c.V1 = c.V1 | c.V0;
                                    memory.WriteU32(c.T1, c.V1); // sw       $v1, 0x0($t1)
                                    c.A0 = memory.ReadU32(c.T0 + 0x38);
                                    c.A0 = c.A0 << 2;
                                    c.A0 = c.A0 + c.T8;
                                    // The slot keeps its top byte and its 24-bit link now points
                                    // at this primitive. Together with the previous step, this
                                    // inserts the primitive at the head of that slot's list.
                                    c.V0 = memory.ReadU32(c.A0);
                                    c.V1 = c.T1 & c.T4;
                                    c.V0 = c.V0 & c.T9;
                                    c.V0 = c.V0 | c.V1;
                                    memory.WriteU32(c.A0, c.V0); // sw       $v0, 0x0($a0)
                                    c.V0 = 0x9u;
                                    // The header's top byte (output +3) is set to 9 after the
                                    // splice, replacing whatever top byte the splice preserved.
                                    memory.WriteU8(c.A3 - 0x21u, ((byte)(c.V0)));
                                    // Face+0xC and face+0x10 go to the extra words after the first
                                    // two XY words (output +0xC and +0x18). The halfword at
                                    // face+0x14 goes to output +0x24.
                                    c.V0 = memory.ReadU32(c.A2 - 0x8u);
                                    memory.WriteU32(c.A3 - 0x18u, c.V0); // sw       $v0, -0x18($a3)
                                    c.V0 = memory.ReadU32(c.A2 - 0x4u);
                                    memory.WriteU32(c.A3 - 0xCu, c.V0); // sw       $v0, -0xC($a3)
                                    c.V0 = ((ushort)(memory.ReadU16(c.A2)));
                                    // The output cursors advance only here, so culled,
                                    // out-of-range or off-screen faces leave no gap in the output
                                    // buffer.
                                    c.T1 = c.T1 + 0x28u;
                                    memory.WriteU16(c.A3, ((ushort)(c.V0)));
                                    c.A3 = c.A3 + 0x28u;
                                }
                            }
                        }
                    }
                    // Every face advances the face pointers by 0x1C, whether or not it was
                    // emitted.
                    c.A2 = c.A2 + 0x1Cu;
                    c.T3 = c.T3 + 0x1Cu;
                    // The loop stops after the pass on which the pre-decrement counter is zero, so
                    // it runs exactly count times. With count 2, the passes see 1 and then 0.
                    c.V1 = c.T2;
                    // The word at T0+0x44 is lowered by one per face. The final value is written
                    // after the break, so it drops by the full face count.
                    c.V0 = memory.ReadU32(c.T0 + 0x44);
                    c.T2 = c.T2 - 0x1u; // addiu    $t2, $t2, -0x1
                    c.V0 = c.V0 - 0x1u; // addiu    $v0, $v0, -0x1
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    memory.WriteU32(c.T0 + 0x44u, c.V0); // sw       $v0, 0x44($t0)
                }
                memory.WriteU32(c.T0 + 0x44u, c.V0); // sw       $v0, 0x44($t0)
            }
            // T3 now points just past the last processed record (base + count*0x1C), which is
            // recorded at T0+0x40.
            memory.WriteU32(c.T0 + 0x40u, c.T3); // sw       $t3, 0x40($t0)
            c.S6 = memory.ReadU32(c.SP + 0x38); // lw       $s6, 0x38($sp)
            c.S5 = memory.ReadU32(c.SP + 0x34); // lw       $s5, 0x34($sp)
            c.S4 = memory.ReadU32(c.SP + 0x30); // lw       $s4, 0x30($sp)
            c.S3 = memory.ReadU32(c.SP + 0x2C); // lw       $s3, 0x2c($sp)
            c.S2 = memory.ReadU32(c.SP + 0x28); // lw       $s2, 0x28($sp)
            c.S1 = memory.ReadU32(c.SP + 0x24); // lw       $s1, 0x24($sp)
            c.S0 = memory.ReadU32(c.SP + 0x20); // lw       $s0, 0x20($sp)
            c.At = 0x1F800000u;
            // The advanced output pointer is left at 0x1F800010 so that later writes continue
            // after the last emitted primitive.
            memory.WriteU32(c.At + 0x10, c.T1); // sw       $t1, 0x10($at)
            c.SP = c.SP + 0x40u;
            return;
        }
    }
}
