/*
 * Draws a group of screen-facing quads from one object and links them into depth-ordered lists,
 * and sets up, resets and releases the per-object state those quads use. func_8008CFE0 loads the
 * camera rotation and translation into the GTE. For each element it projects the element's point,
 * sizes a quad by its depth and sets its colour. It writes each quad as a 40-byte record at the
 * shared write pointer at 0x1F800010, then stores the advanced pointer back. func_8008D480 fills a
 * descriptor through two func_800A403C calls and a 0x28-byte call, then resets it with
 * func_8008D534, and func_8008D56C passes the same two pointers to func_800A42B4.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008CFE0(CpuContext c, IMemory m) {
        // The prologue saves RA and S0–S4 in the 0x48-byte frame, and the epilogue restores them.
        // The object pointer stays in S2, and S0 points 0x14 bytes into it, so S0+0x14 is the
        // object's flag halfword at +0x28.
        c.SP -= 0x48u;
        m.WriteU32(c.SP + 0x38u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 0x30u, c.S0);
        c.S0 = c.S2 + 0x14u;
        m.WriteU32(c.SP + 0x44u, c.RA);
        m.WriteU32(c.SP + 0x40u, c.S4);
        m.WriteU32(c.SP + 0x3Cu, c.S3);
        m.WriteU32(c.SP + 0x34u, c.S1);
        // The word at S2+0x20 indexes a pointer table based at GP+0x7C0. The selected entry (S1)
        // supplies the size bytes at +2/+3, the words at +4/+8 and the halfwords at +0xC/+0xE
        // copied into every record.
        c.A1 = m.ReadU32(c.S0 + 0xCu);
        c.V0 = m.ReadU32(c.GP + 0x7C0u);
        c.V1 = 0x1F80_0000u;
        c.V1 = m.ReadU32(c.V1 + 0x4u);
        c.A0 = m.ReadU8(c.S2 + 0x14u);
        c.A1 <<= 2;
        c.A1 += c.V0;
        c.V0 = 0x800E_DDFCu;
        c.V1 <<= 2;
        c.V1 += c.V0;
        // V0 = count*40 - 0x2800, computed as ((count<<2)+count)<<3. For example, count 3 gives
        // 120 - 0x2800. Each element writes at most one 0x28-byte record, so this bounds the space
        // the whole group can use.
        c.V0 = c.A0 << 2;
        c.V0 += c.A0;
        c.V0 <<= 3;
        c.V0 -= 0x2800u;
        c.V1 = m.ReadU32(c.V1);
        c.A0 = 0x1F80_0000u;
        c.A0 = m.ReadU32(c.A0 + 0x10u);
        c.S1 = m.ReadU32(c.A1);
        c.V1 -= c.V0;
        c.A0 = c.A0 < c.V1 ? 1U : 0U;
        // The group is drawn only if the write pointer at 0x1F800010 is below the selected limit
        // plus 0x2800 minus 40 bytes per element. Flag 0x200 in the object's flags skips it as
        // well.
        if (c.A0 != 0) {
            c.V0 = m.ReadU16(c.S0 + 0x14u);
            c.V0 &= 0x200u;
            if (c.V0 == 0) {
                c.V1 = m.ReadU8(c.S1 + 0x2u);
                c.A0 = m.ReadU8(c.S0 + 0x16u);
                // Quad half-sizes are kept pre-scaled so that one division by depth per element
                // sizes the quad. S4 = (byte+2 * 9) << shift and S3 = (byte+3 * 6) << shift. For
                // example, 16*9 = 144, and a shift of 4 makes 2304.
                c.V0 = c.V1 << 3;
                c.V0 += c.V1;
                c.V1 = m.ReadU8(c.S1 + 0x3u);
                c.S4 = c.V0 << ((int)c.A0 & 0x1F);
                c.V0 = c.V1 << 1;
                c.V0 += c.V1;
                c.V0 <<= 1;
                c.V1 = 0x1F80_0000u;
                c.V1 = m.ReadU32(c.V1 + 0x8u);
                c.S3 = c.V0 << ((int)c.A0 & 0x1F);
                // The five words at 0xA0 in the structure named by 0x1F800008 load GTE control
                // registers 0–4, the rotation matrix that RTPS uses.
                c.V0 = c.V1 + 0xA0u;
                c.T4 = m.ReadU32(c.V0);
                c.T5 = m.ReadU32(c.V0 + 0x4u);
                Gte.WriteControl(0, c.T4, 0x8008_D0B0u);
                Gte.WriteControl(1, c.T5, 0x8008_D0B4u);
                c.T4 = m.ReadU32(c.V0 + 0x8u);
                c.T5 = m.ReadU32(c.V0 + 0xCu);
                c.T6 = m.ReadU32(c.V0 + 0x10u);
                Gte.WriteControl(2, c.T4, 0x8008_D0C4u);
                Gte.WriteControl(3, c.T5, 0x8008_D0C8u);
                Gte.WriteControl(4, c.T6, 0x8008_D0CCu);
                c.V0 = m.ReadU32(c.V1 + 0xB4u);
                c.A0 = 0x1F80_0000u;
                c.A0 = m.ReadU32(c.A0 + 0x34u);
                // The three words at +0xB4..+0xBC are negated into a buffer at (word at
                // 0x1F800034)+0x14. That buffer is passed as both A0 and A1 to func_800B2E3C, and
                // what it holds afterwards becomes the GTE translation in control registers 5–7.
                c.V0 = 0U - c.V0;
                m.WriteU32(c.A0 + 0x14u, c.V0);
                c.V0 = m.ReadU32(c.V1 + 0xB8u);
                c.V0 = 0U - c.V0;
                m.WriteU32(c.A0 + 0x18u, c.V0);
                c.V0 = m.ReadU32(c.V1 + 0xBCu);
                c.V0 = 0U - c.V0;
                m.WriteU32(c.A0 + 0x1Cu, c.V0);
                c.A0 += 0x14u;
                c.A1 = c.A0;
                c.RA = 0x8008_D110u;
                func_800B2E3C(c, m);
                c.T7 = 0x1F80_0000u;
                c.T7 = m.ReadU32(c.T7 + 0x34u);
                c.T4 = m.ReadU32(c.T7 + 0x14u);
                c.T5 = m.ReadU32(c.T7 + 0x18u);
                Gte.WriteControl(5, c.T4, 0x8008_D124u);
                c.T6 = m.ReadU32(c.T7 + 0x1Cu);
                Gte.WriteControl(6, c.T5, 0x8008_D12Cu);
                Gte.WriteControl(7, c.T6, 0x8008_D130u);
                c.T2 = 0x1F80_0000u;
                c.T2 = m.ReadU32(c.T2 + 0x10u);
                // T4 counts the elements from the byte at S2+0x14, and T3 walks them from the
                // pointer at S2+4 with a 0x18-byte stride. T2 is the record being filled. A1 stays
                // 0x24 past T2, so A1-0x21 is byte 3 of the record.
                c.T4 = m.ReadU8(c.S2 + 0x14u);
                c.T3 = m.ReadU32(c.S2 + 0x4u);
                if ((int)c.T4 > 0) {
                    c.T5 = 0x00FF_0000u;
                    c.T5 |= 0xFFFFu;
                    c.T6 = 0xFF00_0000u;
                    c.A1 = c.T2 + 0x24u;
                    while (true) {
                        Interrupts.Poll(c, m);
                        // Only elements whose signed halfword at +0x10 is positive are drawn. A
                        // zero or negative value skips the element but still advances the loop.
                        c.A2 = (uint)(short)m.ReadU16(c.T3 + 0x10u);
                        if ((int)c.A2 > 0) {
                            uint vertexXY = m.ReadU32(c.T3);
                            Gte.Write(0, vertexXY);
                            uint vertexZ = m.ReadU32(c.T3 + 0x4u);
                            Gte.Write(1, vertexZ);
                            // RTPS transforms the vertex from data registers 0/1. Register 19 then
                            // holds its depth and register 14 its screen XY.
                            Gte.Rtps(12, false);
                            c.V0 = 9u;
                            // Byte 3 is set to 9 here. This is the top byte of the record's first
                            // word, which the linking step at the end keeps.
                            m.WriteU8(c.A1 - 0x21u, (byte)c.V0);
                            c.V0 = 0x2Cu;
                            m.WriteU8(c.A1 - 0x1Du, (byte)c.V0);
                            c.V0 = m.ReadU16(c.S0 + 0x14u);
                            c.V0 &= 0x10u;
                            if (c.V0 != 0) {
                                c.V0 = c.SP + 0x28u;
                            } else {
                                c.V0 = c.SP + 0x28u;
                                c.V0 = 0x2Eu;
                                m.WriteU8(c.A1 - 0x1Du, (byte)c.V0);
                                c.V0 = c.SP + 0x28u;
                            }
                            uint screenZ = Gte.Read(19);
                            m.WriteU32(c.V0, screenZ);
                            c.A0 = m.ReadU32(c.SP + 0x28u);
                            // Depth must be at least 0x6F and below the halfword at 0x1F80008E.
                            // Points outside that range produce no record and leave T2 unchanged.
                            c.V0 = (int)c.A0 < 0x6F ? 1U : 0U;
                            if (c.V0 == 0) {
                                c.V0 = 0x1F80_0000u;
                                c.V0 = m.ReadU16(c.V0 + 0x8Eu);
                                c.V0 = (int)c.A0 < (int)c.V0 ? 1U : 0U;
                                if (c.V0 != 0) {
                                    if (c.A0 != 0) {
                                        if (c.S4 == 0x8000_0000u && c.A0 == 0xFFFF_FFFFu) {
                                            c.LO = 0x8000_0000u;
                                            c.HI = 0U;
                                        } else {
                                            // When the depth read from the GTE is 0x8000_0000 and
                                            // S4 is 0xFFFF_FFFF, the quotient is set directly
                                            // instead of dividing. For example, with S4 = 2304 and
                                            // depth 200, the half-width T0 is 11.
                                            c.LO = (uint)((int)c.S4 / (int)c.A0);
                                            c.HI = (uint)((int)c.S4 % (int)c.A0);
                                        }
                                    }
                                    c.V0 = c.LO;
                                    c.T0 = c.V0;
                                    c.V0 <<= 16;
                                    c.V1 = (uint)((int)c.V0 >> 16);
                                    // A half-width of 0x80 or more (sign-extended low 16 bits)
                                    // drops the element. Both half-sizes are then raised to at
                                    // least 2.
                                    c.V0 = (int)c.V1 < 0x80 ? 1U : 0U;
                                    if (c.V0 != 0) {
                                        if (c.A0 != 0) {
                                            if (c.S3 == 0x8000_0000u && c.A0 == 0xFFFF_FFFFu) {
                                                c.LO = 0x8000_0000u;
                                                c.HI = 0U;
                                            } else {
                                                c.LO = (uint)((int)c.S3 / (int)c.A0);
                                                c.HI = (uint)((int)c.S3 % (int)c.A0);
                                            }
                                        }
                                        c.A0 = c.LO;
                                        c.V0 = (int)c.V1 < 2 ? 1U : 0U;
                                        if (c.V0 == 0) {
                                            c.T1 = c.A0;
                                        } else {
                                            c.T1 = c.A0;
                                            c.T0 = 2u;
                                        }
                                        c.V0 = c.A0 << 16;
                                        c.V0 = (uint)((int)c.V0 >> 16);
                                        c.V0 = (int)c.V0 < 2 ? 1U : 0U;
                                        if (c.V0 == 0) {
                                            c.V0 = c.SP + 0x10u;
                                        } else {
                                            c.V0 = c.SP + 0x10u;
                                            c.T1 = 2u;
                                        }
                                        uint screenXY = Gte.Read(14);
                                        m.WriteU32(c.V0, screenXY);
                                        c.V0 = m.ReadU8(c.S0 + 0x2u);
                                        c.V0 = (int)c.A2 < (int)c.V0 ? 1U : 0U;
                                        // A3 is a size factor from the element's halfword n. Below
                                        // the threshold at S0+2 it is n >> shift(S0+0x17).
                                        // Otherwise it is (max(S0+1 minus n, 2) + 1) >> shift, so
                                        // it shrinks as n nears S0+1.
                                        if (c.V0 != 0) {
                                            c.V0 = m.ReadU8(c.S0 + 0x17u);
                                            c.A3 = (uint)((int)c.A2 >> ((int)c.V0 & 0x1F));
                                        } else {
                                            c.V0 = m.ReadU8(c.S0 + 0x1u);
                                            c.A0 = c.V0 - c.A2;
                                            c.V0 = (int)c.A0 < 2 ? 1U : 0U;
                                            if (c.V0 != 0) {
                                                c.A0 = 2u;
                                            }
                                            c.V1 = m.ReadU8(c.S0 + 0x17u);
                                            c.V0 = c.A0 + 1u;
                                            c.A3 = (uint)((int)c.V0 >> ((int)c.V1 & 0x1F));
                                        }
                                        c.V0 = m.ReadU16(c.S0 + 0x14u);
                                        c.V0 &= 0x10u;
                                        if (c.V0 != 0) {
                                            c.A0 = c.A2 << 1;
                                            c.V0 = m.ReadU32(c.S0 + 0x10u);
                                            m.WriteU32(c.A1 - 0x20u, c.V0);
                                        } else {
                                            c.A0 = c.A2 << 1;
                                            c.V1 = m.ReadU8(c.S0 + 0x1u);
                                            // A2 becomes min(2n, byte at S0+1). It is the
                                            // intensity used for depth cueing below.
                                            c.V0 = (int)c.A0 < (int)c.V1 ? 1U : 0U;
                                            if (c.V0 == 0) {
                                                c.A2 = c.V1;
                                            } else {
                                                c.A2 = c.V1;
                                                c.V1 = c.A0;
                                                c.A2 = c.V1;
                                            }
                                            c.V0 = c.S0 + 0x10u;
                                            uint baseColour = m.ReadU32(c.V0);
                                            Gte.Write(6, baseColour);
                                            c.A0 = m.ReadU32(c.SP + 0x28u);
                                            // Close to the near limit the intensity fades in:
                                            // (A2<<7)*(depth-0x6E)>>8. For example, A2 = 10 and
                                            // depth 238 give 1280*128>>8 = 640. From depth 0x16E
                                            // onward it stays A2<<7.
                                            c.V0 = (int)c.A0 < 0x16E ? 1U : 0U;
                                            if (c.V0 == 0) {
                                                c.V1 = c.A2 << 7;
                                            } else {
                                                c.V1 = c.A2 << 7;
                                                c.V0 = c.A0 - 0x6Eu;
                                                long fade = (long)(int)c.V1 * (int)c.V0;
                                                c.LO = (uint)fade;
                                                c.HI = (uint)(fade >> 32);
                                                c.T7 = c.LO;
                                                c.V1 = (uint)((int)c.T7 >> 8);
                                            }
                                            c.V0 = c.SP + 0x18u;
                                            m.WriteU32(c.SP + 0x20u, c.V1);
                                            m.WriteU32(c.SP + 0x1Cu, c.V1);
                                            // The same intensity goes into IR1–IR3 and IR0 is set
                                            // to 0 before DCPL is run on the base colour in
                                            // register 6. The result is read back from register
                                            // 22.
                                            m.WriteU32(c.SP + 0x18u, c.V1);
                                            uint ir1 = m.ReadU32(c.V0);
                                            Gte.Write(9, ir1);
                                            uint ir2 = m.ReadU32(c.V0 + 0x4u);
                                            Gte.Write(10, ir2);
                                            uint ir3 = m.ReadU32(c.V0 + 0x8u);
                                            Gte.Write(11, ir3);
                                            c.T7 = 0U;
                                            Gte.Write(8, c.T7);
                                            Gte.Dcpl(12, false);
                                        }
                                        c.V0 = m.ReadU16(c.S0 + 0x14u);
                                        c.V0 &= 0x20u;
                                        // With flag 0x20 set, A3 is added to both half-sizes.
                                        // Without it, the low 16 bits of each are multiplied by
                                        // A3.
                                        if (c.V0 != 0) {
                                            c.V0 = c.T0 << 16;
                                            c.T0 += c.A3;
                                            c.T1 += c.A3;
                                        } else {
                                            c.V0 = c.T0 << 16;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            long halfWidth = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)halfWidth;
                                            c.HI = (uint)(halfWidth >> 32);
                                            c.T0 = c.LO;
                                            c.V0 = c.T1 << 16;
                                            c.V0 = (uint)((int)c.V0 >> 16);
                                            long halfHeight = (long)(int)c.V0 * (int)c.A3;
                                            c.LO = (uint)halfHeight;
                                            c.HI = (uint)(halfHeight >> 32);
                                            c.T1 = c.LO;
                                        }
                                        // The four corners go to record offsets +8, +0x10, +0x18
                                        // and +0x20 (X, then Y). The left X is at +8/+0x18, the
                                        // right X at +0x10/+0x20, the top Y at +0xA/+0x12 and the
                                        // bottom Y at +0x1A/+0x22.
                                        c.V0 = m.ReadU16(c.SP + 0x10u);
                                        c.V0 -= c.T0;
                                        m.WriteU16(c.A1 - 0x1Cu, (ushort)c.V0);
                                        m.WriteU16(c.A1 - 0xCu, (ushort)c.V0);
                                        c.V0 = m.ReadU16(c.SP + 0x10u);
                                        c.V0 += c.T0;
                                        m.WriteU16(c.A1 - 0x14u, (ushort)c.V0);
                                        m.WriteU16(c.A1 - 0x4u, (ushort)c.V0);
                                        c.V0 = m.ReadU16(c.SP + 0x12u);
                                        c.V0 -= c.T1;
                                        m.WriteU16(c.A1 - 0x1Au, (ushort)c.V0);
                                        m.WriteU16(c.A1 - 0x12u, (ushort)c.V0);
                                        c.V0 = m.ReadU16(c.SP + 0x12u);
                                        c.V0 += c.T1;
                                        m.WriteU16(c.A1 - 0x2u, (ushort)c.V0);
                                        m.WriteU16(c.A1 - 0xAu, (ushort)c.V0);
                                        c.V0 = m.ReadU16(c.S0 + 0x14u);
                                        c.V0 &= 0x10u;
                                        if (c.V0 != 0) {
                                            c.V0 = c.T2 + 0x4u;
                                        } else {
                                            c.V0 = c.T2 + 0x4u;
                                            uint fadedColour = Gte.Read(22);
                                            m.WriteU32(c.V0, fadedColour);
                                        }
                                        // The selected table entry's words and halfwords fill the
                                        // slots after each corner: +0xC, +0x14, +0x1C and +0x24.
                                        c.V0 = m.ReadU32(c.S1 + 0x4u);
                                        m.WriteU32(c.A1 - 0x18u, c.V0);
                                        c.V0 = m.ReadU32(c.S1 + 0x8u);
                                        m.WriteU32(c.A1 - 0x10u, c.V0);
                                        c.V0 = m.ReadU16(c.S1 + 0xCu);
                                        m.WriteU16(c.A1 - 0x8u, (ushort)c.V0);
                                        c.V0 = m.ReadU16(c.S1 + 0xEu);
                                        m.WriteU16(c.A1, (ushort)c.V0);
                                        c.A1 += 0x28u;
                                        // The record is pushed onto the head of the list for its
                                        // depth. The slot is the depth*4 entry of the table at
                                        // 0x1F80009C. The record's low 24 bits take the slot's old
                                        // link, keeping its top byte, and the slot's low 24 bits
                                        // take the record's address.
                                        c.A0 = m.ReadU32(c.SP + 0x28u);
                                        c.V0 = 0x1F80_0000u;
                                        c.V0 = m.ReadU32(c.V0 + 0x9Cu);
                                        c.V1 = m.ReadU32(c.T2);
                                        c.A0 <<= 2;
                                        c.A0 += c.V0;
                                        c.V0 = m.ReadU32(c.A0);
                                        c.V1 &= c.T6;
                                        c.V0 &= c.T5;
                                        c.V1 |= c.V0;
                                        m.WriteU32(c.T2, c.V1);
                                        c.V1 = c.T2 & c.T5;
                                        c.V0 = m.ReadU32(c.A0);
                                        // T2 moves to the next 40-byte record only after a record
                                        // has been linked, so skipped elements use no space.
                                        c.T2 += 0x28u;
                                        c.V0 &= c.T6;
                                        c.V0 |= c.V1;
                                        m.WriteU32(c.A0, c.V0);
                                    }
                                }
                            }
                        }
                        // The loop runs once per element. The count is signed, so a count byte of
                        // zero never enters the loop body.
                        c.T4 -= 0x1u;
                        if ((int)c.T4 <= 0) {
                            break;
                        }
                        c.T3 += 0x18u;
                    }
                    c.T3 += 0x18u;
                }
                c.At = 0x1F80_0000u;
                // Storing T2 back moves the shared write pointer past every record written, so the
                // next writer appends after them.
                m.WriteU32(c.At + 0x10u, c.T2);
            }
        }
        c.RA = m.ReadU32(c.SP + 0x44u);
        c.S4 = m.ReadU32(c.SP + 0x40u);
        c.S3 = m.ReadU32(c.SP + 0x3Cu);
        c.S2 = m.ReadU32(c.SP + 0x38u);
        c.S1 = m.ReadU32(c.SP + 0x34u);
        c.S0 = m.ReadU32(c.SP + 0x30u);
        c.SP += 0x48u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008D474(CpuContext c, IMemory m) {
        // Copies the byte at +0x19 into the halfword at +0xE, which func_8008D534 sets back to 0.
        c.V0 = m.ReadU8(c.A0 + 0x19u);
        m.WriteU16(c.A0 + 0xEu, (ushort)c.V0);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008D480(CpuContext c, IMemory m) {
        // A0 is the source (S1), A1 the descriptor being filled (S0) and A2 a word stored at
        // descriptor +0x10. RA and S0–S2 are saved in a 0x20-byte frame.
        c.SP -= 0x20u;
        m.WriteU32(c.SP + 0x18u, c.S2);
        c.S2 = c.A2;
        m.WriteU32(c.SP + 0x14u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = c.A1;
        m.WriteU32(c.SP + 0x1Cu, c.RA);
        c.A0 = m.ReadU8(c.S1 + 0x0u);
        c.A1 = 0U;
        // func_800A403C is called with 32 times the source's first byte and A1 = 0, and the result
        // is stored at +4. For example, a byte of 5 passes 160. The 32-byte unit matches the 0x20
        // stride func_8008D534 uses on this pointer.
        c.A0 <<= 5;
        c.RA = 0x8008_D4B0u;
        func_800A403C(c, m);
        m.WriteU32(c.S0 + 0x4u, c.V0);
        c.V0 = m.ReadU16(c.S1 + 0x18u);
        c.V0 &= 0x1u;
        if (c.V0 == 0) {
            c.A1 = 0U;
        } else {
            // Only when bit 1 of the source's halfword at +0x18 is set is a second pointer made,
            // from (byte>>1)<<4 (a byte of 5 gives 32), and stored at +8. Otherwise +8 is not
            // written here.
            c.A1 = 0U;
            c.A0 = m.ReadU8(c.S1 + 0x0u);
            c.A0 >>= 1;
            c.A0 <<= 4;
            c.RA = 0x8008_D4DCu;
            func_800A403C(c, m);
            m.WriteU32(c.S0 + 0x8u, c.V0);
        }
        // func_800234C4 is called with descriptor+0x14, the source and 0x28.
        c.A0 = c.S0 + 0x14u;
        c.A1 = c.S1;
        c.A2 = 0x28u;
        c.RA = 0x8008_D4F0u;
        func_800234C4(c, m);
        c.A0 = c.S0;
        m.WriteU32(c.S0 + 0x10u, c.S2);
        c.RA = 0x8008_D4FCu;
        // func_8008D534 reads its count byte at +0x14 and its entry pointer at +4, so it runs
        // after both are written.
        func_8008D534(c, m);
        c.V0 = m.ReadU16(c.S0 + 0x2Cu);
        c.V0 &= 0x10u;
        // Bytes +0x27 and +0x2B get 0x3C when flag 0x10 of the halfword at +0x2C is set, and 0x3E
        // when it is clear.
        if (c.V0 != 0) {
            c.V0 = 0x3Cu;
        } else {
            c.V0 = 0x3Cu;
            c.V0 = 0x3Eu;
        }
        m.WriteU8(c.S0 + 0x2Bu, (byte)c.V0);
        m.WriteU8(c.S0 + 0x27u, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 0x1Cu);
        c.S2 = m.ReadU32(c.SP + 0x18u);
        c.S1 = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x20u;
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008D534(CpuContext c, IMemory m) {
        // Walks the byte at +0x14 entries of 0x20 bytes from the pointer at +4 and clears each
        // entry's halfword at +0x18. A count of zero touches no entries. The count is read again
        // on every pass.
        c.V0 = m.ReadU8(c.A0 + 0x14u);
        c.A1 = m.ReadU32(c.A0 + 0x4u);
        if (c.V0 == 0) {
            c.V1 = 0U;
        } else {
            c.V1 = 0U;
            do {
                Interrupts.Poll(c, m);
                c.V1 += 0x1u;
                m.WriteU16(c.A1 + 0x18u, (ushort)0x0u);
                c.V0 = m.ReadU8(c.A0 + 0x14u);
                c.V0 = c.V1 < c.V0 ? 1U : 0U;
                if (c.V0 == 0) {
                    break;
                }
                c.A1 += 0x20u;
            } while (true);
            c.A1 += 0x20u;
        }
        // Both halfwords at +0xC and +0xE are cleared whether or not any entry was visited.
        m.WriteU16(c.A0 + 0xCu, (ushort)0x0u);
        m.WriteU16(c.A0 + 0xEu, (ushort)0x0u);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8008D56C(CpuContext c, IMemory m) {
        c.SP -= 0x18u;
        m.WriteU32(c.SP + 0x10u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 0x14u, c.RA);
        // The word at +4 is always passed to func_800A42B4. The word at +8 is passed only when bit
        // 1 of the halfword at +0x2C is set, which mirrors the bit-1 test that guards the second
        // func_800A403C call in func_8008D480.
        c.A0 = m.ReadU32(c.S0 + 0x4u);
        c.RA = 0x8008_D588u;
        func_800A42B4(c, m);
        c.V0 = m.ReadU16(c.S0 + 0x2Cu);
        c.V0 &= 0x1u;
        if (c.V0 != 0) {
            c.A0 = m.ReadU32(c.S0 + 0x8u);
            c.RA = 0x8008_D5A8u;
            func_800A42B4(c, m);
        }
        c.RA = m.ReadU32(c.SP + 0x14u);
        c.S0 = m.ReadU32(c.SP + 0x10u);
        c.SP += 0x18u;
        return;
    }
}
