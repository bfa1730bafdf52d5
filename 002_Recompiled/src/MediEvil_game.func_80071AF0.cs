/*
 * Moves a two-entry set of positions toward their targets, builds a transform, then projects and
 * emits a mesh of triangles and quads as linked packets. First it advances an 8-byte-record cursor
 * in the structure at S2; when S6 is nonzero it leaves through func_80071808 instead. Otherwise
 * each 44-byte entry at 0x800F0000+4232 is stepped by a 16.16 speed chosen by its mode. The
 * results feed helper calls that leave eight words at SP+72, which become the GTE rotation and
 * translation. Vertices at 0x800F0000+4060 get a table-driven Y offset and a per-vertex factor,
 * faces are projected, culled, shaded and linked into list slot 1 or 2, and the packet cursor at
 * 0x1F800000+16 is written back before the frame is popped.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using static ZalriVel.Runtime.Gte;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

#pragma warning disable CS0164

namespace Recompiled;

public static partial class MediEvil_game
{
    /// <summary>
    /// Works entirely through registers. S2 points at the cursor structure, S6 gives a record
    /// count, S4 points at three halfwords at +2, +6 and +10, and S5 points at words +0 and +4 and
    /// a signed halfword at +10. SP must already hold a frame of at least 240 bytes whose words at
    /// 200..236 can be restored at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80071AF0(CpuContext c, IMemory m)
    {
        // m must be a PSMemory; any other IMemory makes this cast throw InvalidCastException
        // before anything is read or written.
        var p = (PSMemory)m;
        // The cursor word at S2+160 is published at S2+164 as cursor+8, and its halfword at +2
        // goes to S2+168. The cursor then moves S6 records of 8 bytes, so S6 = 3 moves it by 24.
        c.V0 = p.ReadU32(c.S2 + 160u); // 160(s2)
        c.V1 = c.V0 + 8u;
        p.WriteU32(c.S2 + 164u, c.V1); // 164(s2)
        c.V0 = p.ReadU16(c.V0 + 2u); // 2(v0)
        p.WriteU16(c.S2 + 168u, (ushort)(c.V0)); // 168(s2)
        c.V0 = p.ReadU32(c.S2 + 160u); // 160(s2)
        c.V1 = c.S6 << 3;
        c.V0 = c.V0 + c.V1;
        // A nonzero count stores the advanced cursor and continues in func_80071808, returning
        // straight after it, so none of the movement or drawing below runs on that path. With S6 =
        // 0 the cursor is written back unchanged and the rest runs.
        if (c.S6 != 0)
        {
            p.WriteU32(c.S2 + 160u, c.V0); // 160(s2)
            func_80071808(c, m);
            return;
        }
        p.WriteU32(c.S2 + 160u, c.V0); // 160(s2)
        // From here S2 counts the two entries. S3 points at an entry's current X, Y and Z words
        // (+0, +4, +8) and S0 = S3+8, so S0+8..16 is the target, S0+24 the mode, S0+26 the rate,
        // S0+28 the speed cap and S0+32 the stored speed.
        c.S2 = 0u;
        c.V0 = 0x800F0000u;
        c.S3 = c.V0 + 4232u;
        c.S0 = c.S3 + 8u;
        // The entry offsets live at SP+40 + 16*i. These writes clear SP+44, SP+48 and all three
        // words of entry 1 at SP+56..64. SP+56 and SP+60 are read again later when the drawn
        // vector is adjusted.
        p.WriteU32(c.SP + 44u, 0u); // 44(sp)
        p.WriteU32(c.SP + 48u, 0u); // 48(sp)
        p.WriteU32(c.SP + 56u, 0u); // 56(sp)
        p.WriteU32(c.SP + 60u, 0u); // 60(sp)
        p.WriteU32(c.SP + 64u, 0u); // 64(sp)
        while (true)
        {
            // Polled on every pass of this loop and every later loop, so pending interrupts get a
            // chance to run during long work.
            Interrupts.Poll(c, m);
            c.V0 = p.ReadU16(c.S0 + 24u); // 24(s0)
            // A zero mode halfword leaves the entry's position and speed untouched.
            if (c.V0 != 0)
            {
                // A1 = SP+40 + 16*i selects this entry's offset triple: entry 0 reads SP+40..48
                // and entry 1 reads SP+56..64.
                c.V0 = c.S2 << 4;
                c.A1 = c.SP + 40u;
                c.A1 = c.A1 + c.V0;
                c.V0 = p.ReadU32(c.S0 + 8u); // 8(s0)
                c.V1 = p.ReadU32(c.A1); // 0(a1)
                c.A0 = p.ReadU32(c.S3); // 0(s3)
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 - c.A0;
                // Each component is (target + offset - current), shifted arithmetically right 16
                // to keep the whole part. For example, target 0x00050000 against current
                // 0x00020000 gives 3, and a negative gap stays negative.
                c.V0 = (uint)((int)c.V0 >> 16);
                // The three squared whole-unit differences are summed into A0 for func_8009B1AC.
                // Its V0 result is kept in S1 and used below as the remaining length: it is
                // compared with the rate in mode 3 and shifted left 16 in modes 1 and 2.
                var m0 = (long)((int)c.V0 * (int)c.V0);
                c.LO = (uint)m0;
                c.HI = (uint)(m0 >> 32);
                p.WriteU32(c.SP + 24u, c.V0); // 24(sp)
                c.V0 = p.ReadU32(c.S0 + 12u); // 12(s0)
                c.V1 = p.ReadU32(c.A1 + 4u); // 4(a1)
                c.A0 = p.ReadU32(c.S0 - 4u); // -4(s0)
                c.V0 = c.V0 + c.V1;
                c.A3 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                var m1 = (long)((int)c.V0 * (int)c.V0);
                c.LO = (uint)m1;
                c.HI = (uint)(m1 >> 32);
                p.WriteU32(c.SP + 28u, c.V0); // 28(sp)
                c.V1 = p.ReadU32(c.A1 + 8u); // 8(a1)
                c.V0 = p.ReadU32(c.S0 + 16u); // 16(s0)
                c.A0 = p.ReadU32(c.S0); // 0(s0)
                c.V0 = c.V0 + c.V1;
                c.A2 = c.LO;
                c.V0 = c.V0 - c.A0;
                c.V0 = (uint)((int)c.V0 >> 16);
                var m2 = (long)((int)c.V0 * (int)c.V0);
                c.LO = (uint)m2;
                c.HI = (uint)(m2 >> 32);
                p.WriteU32(c.SP + 32u, c.V0); // 32(sp)
                c.A0 = c.A3 + c.A2;
                c.V1 = c.LO;
                c.A0 = c.A0 + c.V1;
                // RA is loaded with the address each call returns to, for callees that read or
                // save it.
                c.RA = 0x80071E18;
                func_8009B1AC(c, m);
                // func_800A4B9C gets SP+24 as both of its arguments, so the difference vector at
                // SP+24..32 is rewritten in place before being scaled by the speed at the shared
                // step.
                c.A0 = c.SP + 24u;
                c.A1 = c.A0;
                c.S1 = c.V0;
                c.RA = 0x80071E28;
                func_800A4B9C(c, m);
                // Mode 2 falls through to the block after the mode-1 code, mode 1 goes to the
                // accelerating branch, mode 3 to the fixed-rate branch. Anything else reaches the
                // shared step with a speed of zero.
                c.V1 = p.ReadU16(c.S0 + 24u); // 24(s0)
                c.V0 = 2u;
                if (c.V1 == c.V0)
                {
                    c.V0 = ((int)c.V1 < 3) ? 1u : 0;
                }
                else
                {
                    c.V0 = ((int)c.V1 < 3) ? 1u : 0;
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                    }
                    else
                    {
                        c.V0 = 1u;
                        if (c.V1 == c.V0)
                        {
                            c.A0 = 0u;
                            goto L_0x80071CD4;
                        }
                        c.A0 = 0u;
                        goto L_0x80071F00;
                    }
                    c.V0 = 3u;
                    if (c.V1 == c.V0)
                    {
                        c.A0 = 0u;
                        goto L_0x80071E84;
                    }
                    c.A0 = 0u;
                    goto L_0x80071F00;

                // Mode 1 accelerates. The stored speed grows by a factor of (rate+1)/rate on each
                // call and starts at 1.0 (65536) when it is zero.
                L_0x80071CD4:
                    c.A0 = p.ReadU32(c.S0 + 32u); // 32(s0)
                    if (c.A0 == 0u)
                    {
                        c.A0 = 65536u;
                    }
                    else
                    {
                        // Worked case: speed 0x10000 with rate 3 gives 0x10000*4/3 = 0x15555. With
                        // rate 0 no division runs, and LO keeps the product speed*1, so the speed
                        // is unchanged.
                        c.V0 = p.ReadU16(c.S0 + 26u); // 26(s0)
                        c.V1 = c.V0 + 1u;
                        var m3 = (long)((int)c.A0 * (int)c.V1);
                        c.LO = (uint)m3;
                        c.HI = (uint)(m3 >> 32);
                        c.V1 = c.LO;
                        if (c.V0 != 0)
                        {
                            if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu)
                            {
                                c.LO = 0x80000000u;
                                c.HI = 0u;
                            }
                            else
                            {
                                c.LO = (uint)((int)c.V1 / (int)c.V0);
                                c.HI = (uint)((int)c.V1 % (int)c.V0);
                            }
                        }
                        c.A0 = c.LO;
                    }
                    // When the length shifted to 16.16 is below the new speed, the mode is cleared
                    // so later calls leave the entry alone. The step below is still applied once,
                    // limited by the cap.
                    c.V0 = c.S1 << 16;
                    c.V0 = (c.V0 < c.A0) ? 1u : 0;
                    if (c.V0 == 0u)
                    {
                        goto L_0x80071F00;
                    }
                    p.WriteU16(c.S0 + 24u, 0); // 24(s0)
                    goto L_0x80071F00;
                }
                // Mode 2 divides length<<16 by the rate, unsigned. A quotient above 65535 (more
                // than one whole unit) is used as the speed; otherwise the entry snaps to its
                // target.
                c.V1 = p.ReadU16(c.S0 + 26u); // 26(s0)
                c.V0 = c.S1 << 16;
                if (c.V1 != 0)
                {
                    c.LO = c.V0 / c.V1;
                    c.HI = c.V0 % c.V1;
                }
                c.A0 = c.LO;
                c.V0 = 65535u;
                c.V0 = ((int)c.V0 < (int)c.A0) ? 1u : 0;
                if (c.V0 != 0)
                {
                    goto L_0x80071F00;
                }
                // The snap copies the three target words over the current position, clears the
                // mode and sets the speed to 0, so the shared step below adds nothing.
                c.V0 = p.ReadU32(c.S0 + 8u); // 8(s0)
                p.WriteU16(c.S0 + 24u, 0); // 24(s0)
                p.WriteU32(c.S3, c.V0); // 0(s3)
                c.V0 = p.ReadU32(c.S0 + 12u); // 12(s0)
                c.V1 = p.ReadU32(c.S0 + 16u); // 16(s0)
                c.A0 = 0u;
                p.WriteU32(c.S0 - 4u, c.V0); // -4(s0)
                p.WriteU32(c.S0, c.V1); // 0(s0)
                goto L_0x80071F00;

            // Mode 3 moves at a fixed speed of rate<<16. If the length is already below the rate,
            // the mode is cleared and A0 takes the raw length without the 16-bit shift.
            L_0x80071E84:
                c.V1 = p.ReadU16(c.S0 + 26u); // 26(s0)
                c.V0 = (c.S1 < c.V1) ? 1u : 0;
                if (c.V0 == 0u)
                {
                    c.A0 = c.S1;
                }
                else
                {
                    c.A0 = c.S1;
                    p.WriteU16(c.S0 + 24u, 0); // 24(s0)
                    goto L_0x80071F00;
                }
                c.A0 = c.V1 << 16;
            // All modes meet here. If the speed's whole part exceeds the cap halfword, it is
            // replaced by cap<<16: speed 0x58000 with cap 4 becomes 0x40000.
            L_0x80071F00:
                c.V1 = p.ReadU16(c.S0 + 28u); // 28(s0)
                c.V0 = (uint)((int)c.A0 >> 16);
                c.V0 = ((int)c.V1 < (int)c.V0) ? 1u : 0;
                if (c.V0 != 0)
                {
                    c.A0 = c.V1 << 16;
                }
                // The stored speed is what mode 1 grows from on the next call.
                p.WriteU32(c.S0 + 32u, c.A0); // 32(s0)
                // Each component of the rewritten vector is multiplied by the speed's whole part
                // and shifted left 4. That step is saved at SP+24..32 and added to the current
                // position: component 100 at speed 3 gives 300<<4 = 4800.
                c.V0 = p.ReadU32(c.SP + 24u); // 24(sp)
                c.V1 = (uint)((int)c.A0 >> 16);
                var m4 = (long)((int)c.V0 * (int)c.V1);
                c.LO = (uint)m4;
                c.HI = (uint)(m4 >> 32);
                c.A3 = c.LO;
                c.V0 = p.ReadU32(c.SP + 28u); // 28(sp)
                var m5 = (long)((int)c.V0 * (int)c.V1);
                c.LO = (uint)m5;
                c.HI = (uint)(m5 >> 32);
                c.A0 = c.LO;
                c.V0 = p.ReadU32(c.SP + 32u); // 32(sp)
                var m6 = (long)((int)c.V0 * (int)c.V1);
                c.LO = (uint)m6;
                c.HI = (uint)(m6 >> 32);
                c.V1 = c.A3 << 4;
                c.V0 = c.A0 << 4;
                p.WriteU32(c.SP + 24u, c.V1); // 24(sp)
                p.WriteU32(c.SP + 28u, c.V0); // 28(sp)
                c.A1 = c.LO;
                c.V0 = c.A1 << 4;
                p.WriteU32(c.SP + 32u, c.V0); // 32(sp)
                c.V0 = p.ReadU32(c.S3); // 0(s3)
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.S3, c.V0); // 0(s3)
                c.V0 = p.ReadU32(c.S0 - 4u); // -4(s0)
                c.V1 = p.ReadU32(c.SP + 28u); // 28(sp)
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.S0 - 4u, c.V0); // -4(s0)
                c.V0 = p.ReadU32(c.S0); // 0(s0)
                c.V1 = p.ReadU32(c.SP + 32u); // 32(sp)
                c.V0 = c.V0 + c.V1;
                p.WriteU32(c.S0, c.V0); // 0(s0)
            }
            // The index and both entry pointers advance by one 44-byte entry. The loop ends after
            // entries 0 and 1.
            c.S2 = c.S2 + 1u;
            c.S0 = c.S0 + 44u;
            c.V0 = ((int)c.S2 < 2) ? 1u : 0;
            if (c.V0 == 0u)
            {
                break;
            }
            c.S3 = c.S3 + 44u;
        }
        c.S3 = c.S3 + 44u;
        // Three halfwords from S4 are cut to 12 bits (0..4095) and stored at SP+16..20.
        // func_800A7A3C then receives SP+16 and SP+72, and SP+72 is later loaded as the eight GTE
        // control words.
        c.A0 = c.SP + 16u;
        c.V0 = (uint)(short)p.ReadU16(c.S4 + 2u); // 2(s4)
        c.A1 = c.SP + 72u;
        c.V0 = c.V0 & 4095u;
        p.WriteU16(c.SP + 16u, (ushort)(c.V0)); // 16(sp)
        c.V0 = (uint)(short)p.ReadU16(c.S4 + 6u); // 6(s4)
        c.V1 = (uint)(short)p.ReadU16(c.S4 + 10u); // 10(s4)
        c.V0 = c.V0 & 4095u;
        c.V1 = c.V1 & 4095u;
        p.WriteU16(c.SP + 18u, (ushort)(c.V0)); // 18(sp)
        p.WriteU16(c.SP + 20u, (ushort)(c.V1)); // 20(sp)
        c.RA = 0x80071FFC;
        func_800A7A3C(c, m);
        // For each of three halfwords at +16, +22 and +28 of the record that *(GP+1504)+124 points
        // to, this computes value*(S5's signed halfword at +10 + 1000) >> 12. For example, 100
        // with +10 = 24 gives 100*1024 >> 12 = 25.
        c.A2 = p.ReadU32(c.GP + 1504u); // 1504(gp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.A0 = p.ReadU16(c.V0 + 16u); // 16(v0)
        c.V0 = (uint)(short)p.ReadU16(c.S5 + 10u); // 10(s5)
        c.V1 = c.A0 << 16;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        var m7 = (long)((int)c.V1 * (int)c.V0);
        c.LO = (uint)m7;
        c.HI = (uint)(m7 >> 32);
        p.WriteU16(c.SP + 16u, (ushort)(c.A0)); // 16(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.A0 = p.ReadU16(c.V0 + 22u); // 22(v0)
        c.V0 = (uint)(short)p.ReadU16(c.S5 + 10u); // 10(s5)
        c.V1 = c.A0 << 16;
        c.A3 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        var m8 = (long)((int)c.V1 * (int)c.V0);
        c.LO = (uint)m8;
        c.HI = (uint)(m8 >> 32);
        p.WriteU16(c.SP + 18u, (ushort)(c.A0)); // 18(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.A0 = p.ReadU16(c.V0 + 28u); // 28(v0)
        c.V0 = (uint)(short)p.ReadU16(c.S5 + 10u); // 10(s5)
        c.V1 = c.A0 << 16;
        c.A1 = c.LO;
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + 1000u;
        var m9 = (long)((int)c.V1 * (int)c.V0);
        c.LO = (uint)m9;
        c.HI = (uint)(m9 >> 32);
        p.WriteU16(c.SP + 20u, (ushort)(c.A0)); // 20(sp)
        c.V1 = (uint)((int)c.A3 >> 12);
        c.A0 = (uint)((int)c.A1 >> 12);
        p.WriteU16(c.SP + 16u, (ushort)(c.V1)); // 16(sp)
        p.WriteU16(c.SP + 18u, (ushort)(c.A0)); // 18(sp)
        c.T0 = c.LO;
        c.A1 = (uint)((int)c.T0 >> 12);
        p.WriteU16(c.SP + 20u, (ushort)(c.A1)); // 20(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.V0 = p.ReadU16(c.V0 + 32u); // 32(v0)
        // The halfwords at +32, +36 and +40 of the same record are added and those at +116, +120
        // and +124 subtracted. The SP+16..20 halfwords keep only the low 16 bits of each sum.
        c.V1 = c.V1 + c.V0;
        p.WriteU16(c.SP + 16u, (ushort)(c.V1)); // 16(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.V0 = p.ReadU16(c.V0 + 36u); // 36(v0)
        c.A0 = c.A0 + c.V0;
        p.WriteU16(c.SP + 18u, (ushort)(c.A0)); // 18(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.V0 = p.ReadU16(c.V0 + 40u); // 40(v0)
        c.A1 = c.A1 + c.V0;
        p.WriteU16(c.SP + 20u, (ushort)(c.A1)); // 20(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.V0 = p.ReadU16(c.V0 + 116u); // 116(v0)
        c.V1 = c.V1 - c.V0;
        p.WriteU16(c.SP + 16u, (ushort)(c.V1)); // 16(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.V0 = p.ReadU16(c.V0 + 120u); // 120(v0)
        c.A0 = c.A0 - c.V0;
        p.WriteU16(c.SP + 18u, (ushort)(c.A0)); // 18(sp)
        c.V0 = p.ReadU32(c.A2 + 124u); // 124(a2)
        c.V0 = p.ReadU16(c.V0 + 124u); // 124(v0)
        c.A1 = c.A1 - c.V0;
        p.WriteU16(c.SP + 20u, (ushort)(c.A1)); // 20(sp)
        // Bit 0x200000 of the word at *(GP+1136)+20 picks the path. Both paths call func_800A45E8
        // with *(GP+1140)+16 and SP+160; only the set-bit path follows with func_800A4F4C on
        // *(GP+1136)+116 and SP+160.
        c.V0 = p.ReadU32(c.GP + 1136u); // 1136(gp)
        c.V0 = p.ReadU32(c.V0 + 20u); // 20(v0)
        c.V1 = 0x200000u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0)
        {
            c.S0 = c.SP + 160u;
        }
        else
        {
            c.S0 = c.SP + 160u;
            c.A0 = p.ReadU32(c.GP + 1140u); // 1140(gp)
            c.A1 = c.S0;
            c.A0 = c.A0 + 16u;
            c.RA = 0x80072150;
            func_800A45E8(c, m);
            c.A0 = p.ReadU32(c.GP + 1136u); // 1136(gp)
            c.A1 = c.S0;
            c.A0 = c.A0 + 116u;
            c.RA = 0x80072160;
            func_800A4F4C(c, m);
            c.A0 = c.S0;
            goto L_0x80072128;
        }
        c.A0 = p.ReadU32(c.GP + 1140u); // 1140(gp)
        c.A1 = c.S0;
        c.A0 = c.A0 + 16u;
        c.RA = 0x80072178;
        func_800A45E8(c, m);
        c.A0 = c.S0;
    // func_800A4880 receives SP+160, the adjusted halfwords at SP+16 and the output area at SP+92.
    // The X and Y words it leaves at SP+92 and SP+96 are adjusted next.
    L_0x80072128:
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 92u;
        c.RA = 0x80072188;
        func_800A4880(c, m);
        c.S1 = c.SP + 72u;
        c.A0 = c.S1;
        c.S0 = c.SP + 104u;
        c.A1 = c.S0;
        // X and Y of the SP+92 result gain the whole part of S5+0 and S5+4 minus entry 1's offset
        // words at SP+56 and SP+60. The Z word at SP+100 is left as func_800A4880 wrote it.
        c.A2 = p.ReadU32(c.S5); // 0(s5)
        c.V0 = p.ReadU32(c.SP + 56u); // 56(sp)
        c.V1 = p.ReadU32(c.S5 + 4u); // 4(s5)
        c.A3 = p.ReadU32(c.SP + 60u); // 60(sp)
        c.A2 = c.A2 - c.V0;
        c.A2 = (uint)((int)c.A2 >> 16);
        c.V0 = p.ReadU32(c.SP + 92u); // 92(sp)
        c.V1 = c.V1 - c.A3;
        c.V0 = c.V0 + c.A2;
        p.WriteU32(c.SP + 92u, c.V0); // 92(sp)
        c.V0 = p.ReadU32(c.SP + 96u); // 96(sp)
        c.V1 = (uint)((int)c.V1 >> 16);
        c.V0 = c.V0 + c.V1;
        p.WriteU32(c.SP + 96u, c.V0); // 96(sp)
        c.RA = 0x800721D4;
        func_800A45E8(c, m);
        // The same flag bit decides the first argument of func_800A4E3C: *(GP+1136)+116 when set,
        // *(GP+1504)+128 when clear. The other two arguments are SP+104 and SP+72 either way.
        c.A0 = p.ReadU32(c.GP + 1136u); // 1136(gp)
        c.V0 = p.ReadU32(c.A0 + 20u); // 20(a0)
        c.V1 = 0x200000u;
        c.V0 = c.V0 & c.V1;
        if (c.V0 == 0)
        {
            c.A0 = c.A0 + 116u;
        }
        else
        {
            c.A0 = c.A0 + 116u;
            c.A1 = c.S0;
            c.A2 = c.S1;
            goto L_0x80072214;
        }
        c.A1 = c.S0;
        c.A0 = p.ReadU32(c.GP + 1504u); // 1504(gp)
        c.A2 = c.S1;
        c.A0 = c.A0 + 128u;
    L_0x80072214:
        c.S2 = 0u;
        c.RA = 0x80072214;
        func_800A4E3C(c, m);
        // The eight words at SP+72 go into GTE control registers 0..7, the rotation matrix and
        // translation that every Rtpt and Rtps below applies. They must be loaded before any
        // vertex is projected.
        c.V0 = c.SP + 72u;
        c.T4 = p.ReadU32(c.V0); // 72(sp)
        c.T5 = p.ReadU32(c.V0 + 4u); // 4(v0)
        WriteControl(0, c.T4, 0x80072220u);
        WriteControl(1, c.T5, 0x80072224u);
        c.T4 = p.ReadU32(c.V0 + 8u); // 8(v0)
        c.T5 = p.ReadU32(c.V0 + 12u); // 12(v0)
        c.T6 = p.ReadU32(c.V0 + 16u); // 16(v0)
        WriteControl(2, c.T4, 0x80072234u);
        WriteControl(3, c.T5, 0x80072238u);
        WriteControl(4, c.T6, 0x8007223Cu);
        c.T4 = p.ReadU32(c.V0 + 20u); // 20(v0)
        c.T5 = p.ReadU32(c.V0 + 24u); // 24(v0)
        WriteControl(5, c.T4, 0x80072248u);
        c.T6 = p.ReadU32(c.V0 + 28u); // 28(v0)
        WriteControl(6, c.T5, 0x80072250u);
        WriteControl(7, c.T6, 0x80072254u);
        // Vertex pass. From B = 0x800F0000+4060: B+4 is a header whose halfword at +4 is the
        // vertex count and whose +12 points at 8-byte source records. B+20 is the 16-byte vertex
        // array, B+260 is the depth bias (saved at SP+192) and B+264 is the depth cap.
        c.V0 = 0x800F0000u;
        c.A0 = c.V0 + 4060u;
        c.A1 = p.ReadU32(c.A0 + 4u); // 4(a0)
        c.V0 = p.ReadU32(c.A1 + 12u); // 12(a1)
        c.S7 = p.ReadU32(c.A0 + 260u); // 260(a0)
        c.V1 = p.ReadU32(c.V0); // 0(v0)
        p.WriteU32(c.SP + 192u, c.S7); // 192(sp)
        c.S5 = p.ReadU32(c.A0 + 264u); // 264(a0)
        c.T8 = p.ReadU16(c.A1 + 4u); // 4(a1)
        c.S3 = p.ReadU32(c.A0 + 20u); // 20(a0)
        // A zero vertex count skips the whole pass and leaves the vertices as they were.
        if (c.T8 == 0)
        {
            c.V0 = 0x800E0000u;
        }
        else
        {
            c.V0 = 0x800E0000u;
            c.T1 = c.V0 - 11048u;
            c.S7 = p.ReadU32(c.SP + 192u); // 192(sp)
            c.T0 = c.A0;
            c.A1 = c.S3 + 4u;
            c.A2 = c.V1;
            c.A3 = c.S5 - c.S7;
            while (true)
            {
                Interrupts.Poll(c, m);
                // Each source record's first 6 bytes overwrite the vertex's position at +8..+13,
                // so offsets from earlier calls do not build up.
                c.V0 = p.ReadU32(c.A2); // 0(a2)
                p.WriteU32(c.A1 + 4u, c.V0); // 4(a1)
                c.V0 = p.ReadU16(c.A2 + 4u); // 4(a2)
                p.WriteU16(c.A1 + 8u, (ushort)(c.V0)); // 8(a1)
                // The vertex halfword at +0 is an index into a 4-byte-entry table at
                // 0x800E0000-11048.
                c.V0 = p.ReadU16(c.S3); // 0(s3)
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + c.T1;
                c.V1 = p.ReadU32(c.V0); // 0(v0)
                // These shifts and adds multiply by 50: 2v, 3v, 24v, 25v, then 50v. For a table
                // value of 4096 that gives 204800, and >>16 gives 3.
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 1;
                c.A0 = (uint)((int)c.V0 >> 16);
                // The vertex word at +4 becomes ((offset*4 + 255) << 16) divided, signed, by cap
                // minus bias. Offset 3 with cap-bias 4096 gives 267*65536/4096 = 4272.
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + 255u;
                c.V0 = c.V0 << 16;
                if (c.A3 != 0)
                {
                    // In C#, int.MinValue / -1 throws OverflowException. This case is handled
                    // apart, setting LO to 0x80000000 and HI to 0 instead of dividing.
                    if (c.V0 == 0x80000000u && c.A3 == 0xFFFFFFFFu)
                    {
                        c.LO = 0x80000000u;
                        c.HI = 0u;
                    }
                    else
                    {
                        c.LO = (uint)((int)c.V0 / (int)c.A3);
                        c.HI = (uint)((int)c.V0 % (int)c.A3);
                    }
                }
                c.V0 = c.LO;
                c.S2 = c.S2 + 1u;
                // The offset is added to the halfword at vertex+10, the second halfword of the
                // copied position, so only that coordinate moves.
                c.V1 = p.ReadU16(c.A1 + 6u); // 6(a1)
                c.A2 = c.A2 + 8u;
                c.V1 = c.V1 + c.A0;
                p.WriteU16(c.A1 + 6u, (ushort)(c.V1)); // 6(a1)
                p.WriteU32(c.A1, c.V0); // 0(a1)
                // The index moves by the halfword at B+276 and wraps with & 63: 62 + 5 gives 3.
                c.V0 = p.ReadU16(c.S3); // 0(s3)
                c.V1 = p.ReadU16(c.T0 + 276u); // 276(t0)
                c.A1 = c.A1 + 16u;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 & 63u;
                p.WriteU16(c.S3, (ushort)(c.V0)); // 0(s3)
                c.V0 = (c.S2 < c.T8) ? 1u : 0;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.S3 = c.S3 + 16u;
            }
            c.S3 = c.S3 + 16u;
        }
        // Face pass. T2 takes the packet cursor from 0x1F800000+16, S2 walks one word per face
        // from B+16, T8 takes the face total from header+8, and T7 walks the command stream from
        // header+16.
        c.V0 = 0x800F0000u;
        c.V1 = c.V0 + 4060u;
        c.T2 = 0x1F800000u;
        c.T2 = p.ReadU32(c.T2 + 16u); // 16(t2)
        c.V0 = p.ReadU32(c.V1 + 4u); // 4(v1)
        c.S2 = p.ReadU32(c.V1 + 16u); // 16(v1)
        c.T8 = p.ReadU16(c.V0 + 8u); // 8(v0)
        c.T7 = p.ReadU32(c.V0 + 16u); // 16(v0)
        if (c.T8 == 0)
        {
            c.S6 = c.V1;
        }
        else
        {
            c.S6 = c.V1;
            c.T9 = c.SP + 136u;
            // S1 masks the low 24 bits and FP the top byte. Both are used when packets are linked
            // into the list slots.
            c.S1 = 0xFF0000u;
            c.S1 = c.S1 | 0xFFFFu;
            c.FP = 0xFF000000u;
            do
            {
                Interrupts.Poll(c, m);
                // Each group starts with a type halfword and a count halfword. T7 steps past that
                // 4-byte header before the faces are read.
                c.A0 = p.ReadU16(c.T7 + 2u); // 2(t7)
                c.V0 = p.ReadU16(c.T7); // 0(t7)
                c.V0 = c.V0 << 16;
                c.V1 = (uint)((int)c.V0 >> 16);
                c.V0 = 4u;
                if (c.V1 == c.V0)
                {
                    c.T7 = c.T7 + 4u;
                }
                else
                {
                    c.T7 = c.T7 + 4u;
                    c.V0 = 5u;
                    if (c.V1 == c.V0)
                    {
                        c.V0 = c.A0 << 16;
                        goto L_0x80072638;
                    }
                    c.V0 = c.A0 << 16;
                    // A type other than 4 or 5 consumes only its 4-byte header. The loop test then
                    // runs with T8 unchanged.
                    continue;
                }
                c.V0 = c.A0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                // The group's count is taken off T8 first, and the outer loop stops once that
                // total reaches zero.
                c.T8 = c.T8 - c.V0;
                // S4 counts down from count-1, sign-extended from 16 bits. A count of 0 gives -1
                // at once and draws nothing.
                c.V0 = c.A0 - 1u;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 0xFFFFFFFFu;
                if (c.V0 == c.S7)
                {
                    c.T3 = c.T2;
                    goto L_0x8007294C;
                }
                c.T3 = c.T2;
                // A triangle record holds vertex indices at T7+0, +2 and +4 and is 16 bytes long.
                // A1 = T3+7, so A1+1, +9 and +17 address the packet's three X halfwords and A1+3,
                // +11 and +19 the Y halfwords.
                c.T6 = c.T7 + 4u;
                c.A1 = c.T2 + 7u;
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Vertex address = array + index*16, and the position read into the GTE is the
                    // 8 bytes at +8.
                    c.V0 = p.ReadU16(c.T7); // 0(t7)
                    c.A0 = p.ReadU32(c.S6 + 20u); // 20(s6)
                    c.V1 = p.ReadU16(c.T6 - 2u); // -2(t6)
                    c.V0 = c.V0 << 4;
                    c.S3 = c.A0 + c.V0;
                    c.V1 = c.V1 << 4;
                    c.T4 = c.A0 + c.V1;
                    c.V0 = p.ReadU16(c.T6); // 0(t6)
                    c.V1 = c.T4 + 8u;
                    c.V0 = c.V0 << 4;
                    c.T5 = c.A0 + c.V0;
                    c.A0 = c.S3 + 8u;
                    c.V0 = c.T5 + 8u;
                    var g0 = p.ReadU32(c.A0);
                    Write(0, g0);
                    var g1 = p.ReadU32(c.A0 + 4u);
                    Write(1, g1);
                    var g2 = p.ReadU32(c.V1);
                    Write(2, g2);
                    var g3 = p.ReadU32(c.V1 + 4u);
                    Write(3, g3);
                    var g4 = p.ReadU32(c.V0);
                    Write(4, g4);
                    var g5 = p.ReadU32(c.V0 + 4u);
                    Write(5, g5);
                    // Rtpt projects all three corners at once. Read(12..14) returns their screen
                    // XY words and Read(17..19) their depths.
                    Rtpt(12, false);
                    // A per-face word of 1 picks tint bytes at B+268 and list slot 1; any other
                    // value picks B+272 and slot 2.
                    c.V1 = p.ReadU32(c.S2); // 0(s2)
                    c.V0 = 1u;
                    if (c.V1 != c.V0)
                    {
                        c.A0 = 2u;
                    }
                    else
                    {
                        c.A0 = 2u;
                        c.A0 = c.V0;
                        c.T0 = c.S6 + 268u;
                        goto L_0x80072698;
                    }
                    c.T0 = c.S6 + 272u;
                L_0x80072698:
                    var g6 = Read(12);
                    p.WriteU32(c.T3 + 8u, g6); // 8(t3)
                    var g7 = Read(13);
                    p.WriteU32(c.T3 + 16u, g7); // 16(t3)
                    var g8 = Read(14);
                    p.WriteU32(c.T3 + 24u, g8); // 24(t3)
                    // The face is dropped only when all three X values are negative. If any is
                    // not, X0 is reloaded and the right-edge test runs.
                    c.V0 = (uint)(short)p.ReadU16(c.A1 + 1u); // 1(a1)
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)p.ReadU16(c.A1 + 9u); // 9(a1)
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A1 + 17u); // 17(a1)
                            if ((int)c.V0 < 0)
                            {
                                goto L_0x80072770;
                            }
                        }
                        c.V0 = (uint)(short)p.ReadU16(c.A1 + 1u); // 1(a1)
                    }
                    // The right limit is the signed halfword at 0x1F800000+152. The face is
                    // dropped only when every X is at or past it, so a face touching the screen is
                    // kept.
                    c.V1 = 0x1F800000u;
                    c.V1 = (uint)(short)p.ReadU16(c.V1 + 152u); // 152(v1)
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)p.ReadU16(c.A1 + 9u); // 9(a1)
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A1 + 17u); // 17(a1)
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0u)
                            {
                                goto L_0x80072770;
                            }
                        }
                    }
                    // The same two tests run on Y against the limit at 0x1F800000+154.
                    c.V0 = (uint)(short)p.ReadU16(c.A1 + 3u); // 3(a1)
                    if ((int)c.V0 < 0)
                    {
                        c.V0 = (uint)(short)p.ReadU16(c.A1 + 11u); // 11(a1)
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A1 + 19u); // 19(a1)
                            if ((int)c.V0 < 0)
                            {
                                goto L_0x80072770;
                            }
                        }
                        c.V0 = (uint)(short)p.ReadU16(c.A1 + 3u); // 3(a1)
                    }
                    c.V1 = 0x1F800000u;
                    c.V1 = (uint)(short)p.ReadU16(c.V1 + 154u); // 154(v1)
                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                    if (c.V0 == 0u)
                    {
                        c.V0 = (uint)(short)p.ReadU16(c.A1 + 11u); // 11(a1)
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A1 + 19u); // 19(a1)
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0u)
                            {
                                goto L_0x80072770;
                            }
                        }
                    }
                    // The three depths are stored at SP+136..144 and then clamped in place, last
                    // to first.
                    var g9 = Read(17);
                    p.WriteU32(c.T9, g9); // 0(t9)
                    var g10 = Read(18);
                    p.WriteU32(c.T9 + 4u, g10); // 4(t9)
                    var g11 = Read(19);
                    p.WriteU32(c.T9 + 8u, g11); // 8(t9)
                    c.S0 = 2u;
                    c.V1 = c.T9 + 8u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = p.ReadU32(c.V1); // 0(v1)
                        c.S7 = p.ReadU32(c.SP + 192u); // 192(sp)
                        // Each depth has the bias subtracted and is clamped to [0, cap]. With bias
                        // 100 and cap 1000, 1500 becomes 1000 and 50 becomes 0.
                        c.V0 = c.V0 - c.S7;
                        if ((int)c.V0 >= 0)
                        {
                            p.WriteU32(c.V1, c.V0);
                        }
                        else
                        {
                            p.WriteU32(c.V1, c.V0);
                            p.WriteU32(c.V1, 0u);
                            goto L_0x8007274C;
                        }
                        c.V0 = ((int)c.S5 < (int)c.V0) ? 1u : 0;
                        if (c.V0 != 0u)
                        {
                            p.WriteU32(c.V1, c.S5);
                        }
                    L_0x8007274C:
                        c.S0 = c.S0 - 1u;
                        if ((int)c.S0 < 0)
                        {
                            break;
                        }
                        c.V1 = c.V1 - 4u;
                    }
                    c.V1 = c.V1 - 4u;
                    // Corner intensity = (vertex+4 word * clamped depth) >> 16, capped at 255,
                    // then XORed with the byte at B+278. Factor 4272 at depth 1000 gives 65, and
                    // an XOR byte of 255 would turn it into 190.
                    c.V1 = p.ReadU32(c.S3 + 4u); // 4(s3)
                    c.V0 = p.ReadU32(c.SP + 136u); // 136(sp)
                    var h0 = (long)((int)c.V1 * (int)c.V0);
                    c.LO = (uint)h0;
                    c.HI = (uint)(h0 >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (c.V1 < 256u) ? 1u : 0;
                    if (c.V0 == 0u)
                    {
                        c.V1 = 255u;
                    }
                    c.A3 = p.ReadU8(c.S6 + 278u); // 278(s6)
                    c.V0 = p.ReadU32(c.SP + 140u); // 140(sp)
                    p.WriteU8(c.SP + 152u, (byte)(c.V1)); // 152(sp)
                    c.T1 = c.V1 ^ c.A3;
                    p.WriteU8(c.SP + 152u, (byte)(c.T1)); // 152(sp)
                    c.V1 = p.ReadU32(c.T4 + 4u); // 4(t4)
                    var h1 = (long)((int)c.V1 * (int)c.V0);
                    c.LO = (uint)h1;
                    c.HI = (uint)(h1 >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (c.V1 < 256u) ? 1u : 0;
                    if (c.V0 != 0u)
                    {
                        c.A2 = c.V1 ^ c.A3;
                    }
                    else
                    {
                        c.A2 = c.V1 ^ c.A3;
                        c.V1 = 255u;
                        c.A2 = c.V1 ^ c.A3;
                    }
                    p.WriteU8(c.SP + 153u, (byte)(c.A2)); // 153(sp)
                    c.V1 = p.ReadU32(c.T5 + 4u); // 4(t5)
                    c.V0 = p.ReadU32(c.SP + 144u); // 144(sp)
                    var h2 = (long)((int)c.V1 * (int)c.V0);
                    c.LO = (uint)h2;
                    c.HI = (uint)(h2 >> 32);
                    c.S7 = c.LO;
                    c.V1 = c.S7 >> 16;
                    c.V0 = (c.V1 < 256u) ? 1u : 0;
                    if (c.V0 != 0u)
                    {
                        c.V1 = c.V1 ^ c.A3;
                    }
                    else
                    {
                        c.V1 = c.V1 ^ c.A3;
                        c.V1 = 255u;
                        c.V1 = c.V1 ^ c.A3;
                    }
                    // The face is dropped when all three intensity bytes are zero after the XOR.
                    // Otherwise it is emitted.
                    c.V0 = c.T1 & 255u;
                    if (c.V0 != 0u)
                    {
                        p.WriteU8(c.SP + 154u, (byte)(c.V1)); // 154(sp)
                    }
                    else
                    {
                        p.WriteU8(c.SP + 154u, (byte)(c.V1)); // 154(sp)
                        c.V0 = c.A2 & 255u;
                        if (c.V0 != 0u)
                        {
                            c.V0 = c.V1 & 255u;
                        }
                        else
                        {
                            c.V0 = c.V1 & 255u;
                            if (c.V0 == 0)
                            {
                                goto L_0x80072770;
                            }
                        }
                    }
                    // Each corner's R, G and B bytes are its intensity ANDed with the three tint
                    // bytes at T0, written at packet bytes 4..6, 12..14 and 20..22.
                    c.V0 = p.ReadU8(c.SP + 152u); // 152(sp)
                    c.V1 = p.ReadU8(c.T0); // 0(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 - 3u, (byte)(c.V0)); //  -3(a1)
                    c.V0 = p.ReadU8(c.SP + 152u); // 152(sp)
                    c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 - 2u, (byte)(c.V0)); //  -2(a1)
                    c.V0 = p.ReadU8(c.SP + 152u); // 152(sp)
                    c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 - 1u, (byte)(c.V0)); //  -1(a1)
                    c.V0 = p.ReadU8(c.SP + 153u); // 153(sp)
                    c.V1 = p.ReadU8(c.T0); // 0(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 + 5u, (byte)(c.V0)); // 5(a1)
                    c.V0 = p.ReadU8(c.SP + 153u); // 153(sp)
                    c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 + 6u, (byte)(c.V0)); // 6(a1)
                    c.V0 = p.ReadU8(c.SP + 153u); // 153(sp)
                    c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 + 7u, (byte)(c.V0)); // 7(a1)
                    c.V0 = p.ReadU8(c.SP + 154u); // 154(sp)
                    c.V1 = p.ReadU8(c.T0); // 0(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 + 13u, (byte)(c.V0)); // 13(a1)
                    c.V0 = p.ReadU8(c.SP + 154u); // 154(sp)
                    c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 + 14u, (byte)(c.V0)); // 14(a1)
                    c.V0 = p.ReadU8(c.SP + 154u); // 154(sp)
                    c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                    c.V0 = c.V0 & c.V1;
                    p.WriteU8(c.A1 + 15u, (byte)(c.V0)); // 15(a1)
                    // The slot is the word at *(0x1F800000+156) + slot*4. The packet's first word
                    // keeps its top byte and takes the slot's low 24 bits, and the slot takes the
                    // packet address's low 24 bits. This makes the new packet the head of that
                    // slot's chain.
                    c.V0 = 0x1F800000u;
                    c.V0 = p.ReadU32(c.V0 + 156u); // 156(v0)
                    c.A0 = c.A0 << 2;
                    c.A0 = c.A0 + c.V0;
                    c.V0 = p.ReadU32(c.T3); // 0(t3)
                    c.V1 = p.ReadU32(c.A0); // 0(a0)
                    c.V0 = c.V0 & c.FP;
                    c.V1 = c.V1 & c.S1;
                    c.V0 = c.V0 | c.V1;
                    c.V1 = c.T3 & c.S1;
                    p.WriteU32(c.T3, c.V0); // 0(t3)
                    c.V0 = p.ReadU32(c.A0); // 0(a0)
                    // The cursor moves 28 bytes only for faces that are emitted; culled faces use
                    // no packet space.
                    c.T3 = c.T3 + 28u;
                    c.V0 = c.V0 & c.FP;
                    c.V0 = c.V0 | c.V1;
                    p.WriteU32(c.A0, c.V0); // 0(a0)
                    // Packet byte 3 is set to 6 and byte 7 to 50. The quad path writes 8 and 58
                    // instead.
                    c.V0 = 6u;
                    p.WriteU8(c.A1 - 4u, (byte)(c.V0)); // -4(a1)
                    c.V0 = 50u;
                    p.WriteU8(c.A1, (byte)(c.V0)); // 0(a1)
                    c.A1 = c.A1 + 28u;
                L_0x80072770:
                    c.T6 = c.T6 + 16u;
                    c.T7 = c.T7 + 16u;
                    c.V0 = c.S4 - 1u;
                    c.S4 = c.V0;
                    c.V0 = c.V0 << 16;
                    c.V0 = (uint)((int)c.V0 >> 16);
                    c.S7 = 0xFFFFFFFFu;
                    if (c.V0 == c.S7)
                    {
                        break;
                    }
                    c.S2 = c.S2 + 4u;
                }
                c.S2 = c.S2 + 4u;
                // The advanced cursor is carried into T2 for the next group.
                c.T2 = c.T3;
                continue;

            // Quad groups. They use the same count handling as triangles, but 20-byte records with
            // four indices at T7+0, +2, +4 and +6.
            L_0x80072638:
                c.V0 = (uint)((int)c.V0 >> 16);
                c.T8 = c.T8 - c.V0;
                c.V0 = c.A0 - 1u;
                c.S4 = c.V0;
                c.V0 = c.V0 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.S7 = 0xFFFFFFFFu;
                if (c.V0 == c.S7)
                {
                    c.T3 = c.T2;
                }
                else
                {
                    c.T3 = c.T2;
                    c.T6 = c.T7 + 6u;
                    c.A2 = c.T2 + 7u;
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        c.V0 = p.ReadU16(c.T7); // 0(t7)
                        c.A1 = p.ReadU32(c.S6 + 20u); // 20(s6)
                        c.V1 = p.ReadU16(c.T6 - 4u); // -4(t6)
                        c.A0 = p.ReadU16(c.T6 - 2u); // -2(t6)
                        c.V0 = c.V0 << 4;
                        c.S3 = c.A1 + c.V0;
                        c.V1 = c.V1 << 4;
                        c.T4 = c.A1 + c.V1;
                        c.A0 = c.A0 << 4;
                        c.T5 = c.A1 + c.A0;
                        // Rtpt projects indices 0, 1 and 3. Rtps then projects index 2, so the
                        // packet's corners are in the order 0, 1, 3, 2.
                        c.A0 = c.S3 + 8u;
                        c.V0 = p.ReadU16(c.T6); // 0(t6)
                        c.V1 = c.T4 + 8u;
                        c.V0 = c.V0 << 4;
                        c.A1 = c.A1 + c.V0;
                        c.V0 = c.A1 + 8u;
                        var i0 = p.ReadU32(c.A0);
                        Write(0, i0);
                        var i1 = p.ReadU32(c.A0 + 4u);
                        Write(1, i1);
                        var i2 = p.ReadU32(c.V1);
                        Write(2, i2);
                        var i3 = p.ReadU32(c.V1 + 4u);
                        Write(3, i3);
                        var i4 = p.ReadU32(c.V0);
                        Write(4, i4);
                        var i5 = p.ReadU32(c.V0 + 4u);
                        Write(5, i5);
                        Rtpt(12, false);
                        c.V1 = p.ReadU32(c.S2); // 0(s2)
                        c.V0 = 1u;
                        if (c.V1 != c.V0)
                        {
                            c.A0 = 2u;
                        }
                        else
                        {
                            c.A0 = 2u;
                            c.A0 = c.V0;
                            c.T0 = c.S6 + 268u;
                            goto L_0x8007273C;
                        }
                        c.T0 = c.S6 + 272u;
                    L_0x8007273C:
                        var i6 = Read(12);
                        p.WriteU32(c.T3 + 8u, i6); // 8(t3)
                        var i7 = Read(13);
                        p.WriteU32(c.T3 + 16u, i7); // 16(t3)
                        var i8 = Read(14);
                        p.WriteU32(c.T3 + 24u, i8); // 24(t3)
                        c.V0 = c.T5 + 8u;
                        var i9 = p.ReadU32(c.V0);
                        Write(0, i9);
                        var i10 = p.ReadU32(c.V0 + 4u);
                        Write(1, i10);
                        // After Rtps, Read(14) holds the newest screen XY, written as the fourth
                        // corner at T3+32. Read(16..19) now holds all four depths, which go to
                        // SP+136..148.
                        Rtps(12, false);
                        c.V0 = c.T3 + 32u;
                        var i11 = Read(14);
                        p.WriteU32(c.V0, i11); // 32(t3)
                        var i12 = Read(16);
                        p.WriteU32(c.T9, i12); // 0(t9)
                        var i13 = Read(17);
                        p.WriteU32(c.T9 + 4u, i13); // 4(t9)
                        var i14 = Read(18);
                        p.WriteU32(c.T9 + 8u, i14); // 8(t9)
                        var i15 = Read(19);
                        p.WriteU32(c.T9 + 12u, i15); // 12(t9)
                        // The culling is the same as for triangles but over four corners. The face
                        // is dropped only when every X or every Y lies past the same edge.
                        c.V0 = (uint)(short)p.ReadU16(c.A2 + 1u); // 1(a2)
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A2 + 9u); // 9(a2)
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)p.ReadU16(c.A2 + 17u); // 17(a2)
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)p.ReadU16(c.A2 + 25u); // 25(a2)
                                    if ((int)c.V0 < 0)
                                    {
                                        goto L_0x80072948;
                                    }
                                }
                            }
                            c.V0 = (uint)(short)p.ReadU16(c.A2 + 1u); // 1(a2)
                        }
                        c.V1 = 0x1F800000u;
                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 152u); // 152(v1)
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                        if (c.V0 == 0u)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A2 + 9u); // 9(a2)
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)p.ReadU16(c.A2 + 17u); // 17(a2)
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)p.ReadU16(c.A2 + 25u); // 25(a2)
                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                    if (c.V0 == 0u)
                                    {
                                        goto L_0x80072948;
                                    }
                                }
                            }
                        }
                        c.V0 = (uint)(short)p.ReadU16(c.A2 + 3u); // 3(a2)
                        if ((int)c.V0 < 0)
                        {
                            c.V0 = (uint)(short)p.ReadU16(c.A2 + 11u); // 11(a2)
                            if ((int)c.V0 < 0)
                            {
                                c.V0 = (uint)(short)p.ReadU16(c.A2 + 19u); // 19(a2)
                                if ((int)c.V0 < 0)
                                {
                                    c.V0 = (uint)(short)p.ReadU16(c.A2 + 27u); // 27(a2)
                                    if ((int)c.V0 < 0)
                                    {
                                        goto L_0x80072948;
                                    }
                                }
                            }
                            c.V0 = (uint)(short)p.ReadU16(c.A2 + 3u); // 3(a2)
                        }
                        c.V1 = 0x1F800000u;
                        c.V1 = (uint)(short)p.ReadU16(c.V1 + 154u); // 154(v1)
                        c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                        if (c.V0 != 0u)
                        {
                            c.S0 = 3u;
                        }
                        else
                        {
                            c.S0 = 3u;
                            c.V0 = (uint)(short)p.ReadU16(c.A2 + 11u); // 11(a2)
                            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                            if (c.V0 == 0u)
                            {
                                c.V0 = (uint)(short)p.ReadU16(c.A2 + 19u); // 19(a2)
                                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                if (c.V0 == 0u)
                                {
                                    c.V0 = (uint)(short)p.ReadU16(c.A2 + 27u); // 27(a2)
                                    c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0;
                                    if (c.V0 == 0u)
                                    {
                                        goto L_0x80072948;
                                    }
                                }
                            }
                        }
                        // All four depths are clamped to [0, cap] after the bias, last to first.
                        c.V1 = c.T9 + 12u;
                        while (true)
                        {
                            Interrupts.Poll(c, m);
                            c.V0 = p.ReadU32(c.V1); // 0(v1)
                            c.S7 = p.ReadU32(c.SP + 192u); // 192(sp)
                            c.V0 = c.V0 - c.S7;
                            if ((int)c.V0 >= 0)
                            {
                                p.WriteU32(c.V1, c.V0);
                            }
                            else
                            {
                                p.WriteU32(c.V1, c.V0);
                                p.WriteU32(c.V1, 0u);
                                goto L_0x80072958;
                            }
                            c.V0 = ((int)c.S5 < (int)c.V0) ? 1u : 0;
                            if (c.V0 != 0u)
                            {
                                p.WriteU32(c.V1, c.S5);
                            }
                        L_0x80072958:
                            c.S0 = c.S0 - 1u;
                            if ((int)c.S0 < 0)
                            {
                                break;
                            }
                            c.V1 = c.V1 - 4u;
                        }
                        c.V1 = c.V1 - 4u;
                        // Intensities follow the corner order: SP+152 from index 0, SP+153 from
                        // index 1, SP+154 from index 3, and SP+155 from index 2 with the Rtps
                        // depth.
                        c.V1 = p.ReadU32(c.S3 + 4u); // 4(s3)
                        c.V0 = p.ReadU32(c.SP + 136u); // 136(sp)
                        var j0 = (long)((int)c.V1 * (int)c.V0);
                        c.LO = (uint)j0;
                        c.HI = (uint)(j0 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 256u) ? 1u : 0;
                        if (c.V0 == 0u)
                        {
                            c.V1 = 255u;
                        }
                        c.A3 = p.ReadU8(c.S6 + 278u); // 278(s6)
                        c.V0 = p.ReadU32(c.SP + 140u); // 140(sp)
                        p.WriteU8(c.SP + 152u, (byte)(c.V1)); // 152(sp)
                        c.T2 = c.V1 ^ c.A3;
                        p.WriteU8(c.SP + 152u, (byte)(c.T2)); // 152(sp)
                        c.V1 = p.ReadU32(c.T4 + 4u); // 4(t4)
                        var j1 = (long)((int)c.V1 * (int)c.V0);
                        c.LO = (uint)j1;
                        c.HI = (uint)(j1 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 256u) ? 1u : 0;
                        if (c.V0 != 0u)
                        {
                            c.T1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.T1 = c.V1 ^ c.A3;
                            c.V1 = 255u;
                            c.T1 = c.V1 ^ c.A3;
                        }
                        p.WriteU8(c.SP + 153u, (byte)(c.T1)); // 153(sp)
                        c.V1 = p.ReadU32(c.A1 + 4u); // 4(a1)
                        c.V0 = p.ReadU32(c.SP + 144u); // 144(sp)
                        var j2 = (long)((int)c.V1 * (int)c.V0);
                        c.LO = (uint)j2;
                        c.HI = (uint)(j2 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 256u) ? 1u : 0;
                        if (c.V0 != 0u)
                        {
                            c.A1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.A1 = c.V1 ^ c.A3;
                            c.V1 = 255u;
                            c.A1 = c.V1 ^ c.A3;
                        }
                        p.WriteU8(c.SP + 154u, (byte)(c.A1)); // 154(sp)
                        c.V1 = p.ReadU32(c.T5 + 4u); // 4(t5)
                        c.V0 = p.ReadU32(c.SP + 148u); // 148(sp)
                        var j3 = (long)((int)c.V1 * (int)c.V0);
                        c.LO = (uint)j3;
                        c.HI = (uint)(j3 >> 32);
                        c.S7 = c.LO;
                        c.V1 = c.S7 >> 16;
                        c.V0 = (c.V1 < 256u) ? 1u : 0;
                        if (c.V0 != 0u)
                        {
                            c.V1 = c.V1 ^ c.A3;
                        }
                        else
                        {
                            c.V1 = c.V1 ^ c.A3;
                            c.V1 = 255u;
                            c.V1 = c.V1 ^ c.A3;
                        }
                        // The quad is dropped only when all four intensity bytes are zero.
                        c.V0 = c.T2 & 255u;
                        if (c.V0 != 0u)
                        {
                            p.WriteU8(c.SP + 155u, (byte)(c.V1)); // 155(sp)
                        }
                        else
                        {
                            p.WriteU8(c.SP + 155u, (byte)(c.V1)); // 155(sp)
                            c.V0 = c.T1 & 255u;
                            if (c.V0 != 0u)
                            {
                                c.V0 = c.A1 & 255u;
                            }
                            else
                            {
                                c.V0 = c.A1 & 255u;
                                if (c.V0 != 0u)
                                {
                                    c.V0 = c.V1 & 255u;
                                }
                                else
                                {
                                    c.V0 = c.V1 & 255u;
                                    if (c.V0 == 0)
                                    {
                                        goto L_0x80072948;
                                    }
                                }
                            }
                        }
                        // Four corners of tinted color go to packet bytes 4..6, 12..14, 20..22 and
                        // 28..30.
                        c.V0 = p.ReadU8(c.SP + 152u); // 152(sp)
                        c.V1 = p.ReadU8(c.T0); // 0(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 - 3u, (byte)(c.V0)); //  -3(a2)
                        c.V0 = p.ReadU8(c.SP + 152u); // 152(sp)
                        c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 - 2u, (byte)(c.V0)); //  -2(a2)
                        c.V0 = p.ReadU8(c.SP + 152u); // 152(sp)
                        c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 - 1u, (byte)(c.V0)); //  -1(a2)
                        c.V0 = p.ReadU8(c.SP + 153u); // 153(sp)
                        c.V1 = p.ReadU8(c.T0); // 0(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 5u, (byte)(c.V0)); // 5(a2)
                        c.V0 = p.ReadU8(c.SP + 153u); // 153(sp)
                        c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 6u, (byte)(c.V0)); // 6(a2)
                        c.V0 = p.ReadU8(c.SP + 153u); // 153(sp)
                        c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 7u, (byte)(c.V0)); // 7(a2)
                        c.V0 = p.ReadU8(c.SP + 154u); // 154(sp)
                        c.V1 = p.ReadU8(c.T0); // 0(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 13u, (byte)(c.V0)); // 13(a2)
                        c.V0 = p.ReadU8(c.SP + 154u); // 154(sp)
                        c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 14u, (byte)(c.V0)); // 14(a2)
                        c.V0 = p.ReadU8(c.SP + 154u); // 154(sp)
                        c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 15u, (byte)(c.V0)); // 15(a2)
                        c.V0 = p.ReadU8(c.SP + 155u); // 155(sp)
                        c.V1 = p.ReadU8(c.T0); // 0(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 21u, (byte)(c.V0)); // 21(a2)
                        c.V0 = p.ReadU8(c.SP + 155u); // 155(sp)
                        c.V1 = p.ReadU8(c.T0 + 1u); // 1(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 22u, (byte)(c.V0)); // 22(a2)
                        c.V0 = p.ReadU8(c.SP + 155u); // 155(sp)
                        c.V1 = p.ReadU8(c.T0 + 2u); // 2(t0)
                        c.V0 = c.V0 & c.V1;
                        p.WriteU8(c.A2 + 23u, (byte)(c.V0)); // 23(a2)
                        c.V0 = 0x1F800000u;
                        c.V0 = p.ReadU32(c.V0 + 156u); // 156(v0)
                        c.A0 = c.A0 << 2;
                        c.A0 = c.A0 + c.V0;
                        c.V0 = p.ReadU32(c.T3); // 0(t3)
                        c.V1 = p.ReadU32(c.A0); // 0(a0)
                        c.V0 = c.V0 & c.FP;
                        c.V1 = c.V1 & c.S1;
                        c.V0 = c.V0 | c.V1;
                        c.V1 = c.T3 & c.S1;
                        p.WriteU32(c.T3, c.V0); // 0(t3)
                        c.V0 = p.ReadU32(c.A0); // 0(a0)
                        // Quads take 36 bytes each, and only when emitted.
                        c.T3 = c.T3 + 36u;
                        c.V0 = c.V0 & c.FP;
                        c.V0 = c.V0 | c.V1;
                        p.WriteU32(c.A0, c.V0); // 0(a0)
                        c.V0 = 8u;
                        p.WriteU8(c.A2 - 4u, (byte)(c.V0)); // -4(a2)
                        c.V0 = 58u;
                        p.WriteU8(c.A2, (byte)(c.V0)); // 0(a2)
                        c.A2 = c.A2 + 36u;
                    L_0x80072948:
                        c.T6 = c.T6 + 20u;
                        c.T7 = c.T7 + 20u;
                        c.V0 = c.S4 - 1u;
                        c.S4 = c.V0;
                        c.V0 = c.V0 << 16;
                        c.V0 = (uint)((int)c.V0 >> 16);
                        c.S7 = 0xFFFFFFFFu;
                        if (c.V0 == c.S7)
                        {
                            break;
                        }
                        c.S2 = c.S2 + 4u;
                    }
                    c.S2 = c.S2 + 4u;
                }
            // Whatever the group type, T2 ends holding the latest cursor for the next group and
            // for the write-back below.
            L_0x8007294C:
                c.T2 = c.T3;
            } while (c.T8 != 0);
        }
        c.T0 = 0xFF0000u;
        c.T0 = c.T0 | 0xFFFFu;
        c.A2 = 0x800F0000u;
        c.A2 = c.A2 + 4084u;
        c.A0 = 0x1F800000u;
        c.A0 = p.ReadU32(c.A0 + 4u); // 4(a0)
        c.A3 = 0x1F800000u;
        c.A3 = p.ReadU32(c.A3 + 156u); // 156(a3)
        c.T1 = 0xFF000000u;
        c.At = 0x1F800000u;
        // The advanced cursor is stored back at 0x1F800000+16, so the next user of it appends
        // after these packets.
        p.WriteU32(c.At + 16u, c.T2); // 16(at)
        // The index at 0x1F800000+4 picks two 32-byte records, at 0x800F0000+4084 + index*32 and
        // 64 bytes beyond it. Index 1 gives offsets +32 and +96.
        c.A0 = c.A0 << 5;
        c.A1 = c.A0 + c.A2;
        c.A2 = c.A2 + 64u;
        c.A0 = c.A0 + c.A2;
        // The first record is linked at the head of slot 1 with the same 24-bit exchange used for
        // faces.
        c.V1 = p.ReadU32(c.A1); // 0(a1)
        c.V0 = p.ReadU32(c.A3 + 4u); // 4(a3)
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        p.WriteU32(c.A1, c.V1); // 0(a1)
        c.V0 = p.ReadU32(c.A3 + 4u); // 4(a3)
        c.A1 = c.A1 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A1;
        p.WriteU32(c.A3 + 4u, c.V0); // 4(a3)
        // The second record is linked the same way at the head of slot 2.
        c.V1 = p.ReadU32(c.A0); // 0(a0)
        c.V0 = p.ReadU32(c.A3 + 8u); // 8(a3)
        c.V1 = c.V1 & c.T1;
        c.V0 = c.V0 & c.T0;
        c.V1 = c.V1 | c.V0;
        p.WriteU32(c.A0, c.V1); // 0(a0)
        c.V0 = p.ReadU32(c.A3 + 8u); // 8(a3)
        c.A0 = c.A0 & c.T0;
        c.V0 = c.V0 & c.T1;
        c.V0 = c.V0 | c.A0;
        p.WriteU32(c.A3 + 8u, c.V0); // 8(a3)
        // The saved registers are reloaded from SP+200..236 and the 240-byte frame is released
        // before returning.
        c.RA = p.ReadU32(c.SP + 236u); // 236(sp)
        c.FP = p.ReadU32(c.SP + 232u); // 232(sp)
        c.S7 = p.ReadU32(c.SP + 228u); // 228(sp)
        c.S6 = p.ReadU32(c.SP + 224u); // 224(sp)
        c.S5 = p.ReadU32(c.SP + 220u); // 220(sp)
        c.S4 = p.ReadU32(c.SP + 216u); // 216(sp)
        c.S3 = p.ReadU32(c.SP + 212u); // 212(sp)
        c.S2 = p.ReadU32(c.SP + 208u); // 208(sp)
        c.S1 = p.ReadU32(c.SP + 204u); // 204(sp)
        c.S0 = p.ReadU32(c.SP + 200u); // 200(sp)
        c.SP = c.SP + 240u;
        return;
    }
}
