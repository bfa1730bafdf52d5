/*
 * Walks six 0x3C8-byte groups starting 20 bytes into the object whose pointer sits at offset 0x90
 * of the structure named by scratchpad word 0xA4, and draws eight quads per group. For each group
 * it sets up a transform through func_800A4E3C and func_800A4880, then loads the eight words at
 * scratchpad pointer +52 into GTE control registers 0–7. Each quad's four vertices are projected,
 * depth-tested and, if kept, written as a 0x2C-byte primitive. The primitive is then linked into
 * the ordering table at scratchpad word 0x9C. All callee-saved registers are spilled to a
 * 0x40-byte emulated stack frame and restored before return.
 */
using ZalriVel.Runtime;
using static Recompiled.MediEvil_game;

namespace Recompiled;

public static partial class MediEvil_game
{

    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80092D6C(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
    {
        var mem = (ZalriVel.Runtime.Memory.PSMemory)m;
        // Open the frame: RA and S0–S6 go to SP+0x20..0x3C, and SP+0x10..0x1B is scratch space for
        // a vector and the depth value.
        c.SP -= 0x40;
        mem.WriteU32(c.SP + 0x34, c.S5);
        c.S5 = 0x0;
        mem.WriteU32(c.SP + 0x2C, c.S3);
        // S3 (0x00FFFFFF) and S6 (0xFF000000) split a list word into its 24-bit link address and
        // its top byte during ordering-table insertion.
        c.S3 = 0xFF0000;
        c.V0 = 0x1F800000;
        c.V0 = mem.ReadU32(c.V0+164);
        c.S3 = c.S3 | 0xFFFF;
        mem.WriteU32(c.SP + 0x38, c.S6);
        c.S6 = 0xFF000000;
        mem.WriteU32(c.SP + 0x3C, c.RA);
        mem.WriteU32(c.SP + 0x30, c.S4);
        mem.WriteU32(c.SP + 0x28, c.S2);
        mem.WriteU32(c.SP + 0x24, c.S1);
        mem.WriteU32(c.SP + 0x20, c.S0);
        c.S4 = mem.ReadU32(c.V0 + 0x90);
        c.V0 = 0x8000;
        // S1 is the current group base; S0 points at its third colour byte (S4+0x3DA), so S0-2..S0
        // are the RGB bytes used for every quad of the group.
        c.S1 = c.S4 + 20;
        c.V1 = mem.ReadU16(c.S4 + 0x12);
        c.S0 = c.S4 + 0x3DA;
        c.V0 -= c.V1;
        // Colour scale factor in 1.15 fixed point: 0x8000 minus the halfword at S4+0x12, masked to
        // 16 bits. A value of 0 gives 0x8000 (colours unchanged); 0x2000 gives 0x6000, scaling 200
        // to 150; 0x9000 wraps to 0xF000.
        c.S2 = c.V0 & 0xFFFF;
        while (true)
        {
            // Polled on every pass of both loops so emulated interrupts keep being serviced.
            Interrupts.Poll(c, m);
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2+52);
            c.A0 = 0x1F800000;
            c.A0 = mem.ReadU32(c.A0+8);
            c.A1 = c.S1 + 0x3A0;
            c.At = 0x1F800000;
            // The group's block at S1+0x3A0 is published at scratchpad+56, where the code below
            // reads halfwords +0x14/+0x18/+0x1C from it.
            mem.WriteU32(c.At + 56, c.A1);
            c.A0 += 0xA0;
            c.RA = 0x80092DE8;
            func_800A4E3C(c, m);
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2+8);
            c.A3 = 0x1F800000;
            c.A3 = mem.ReadU32(c.A3+56);
            c.V1 = mem.ReadU32(c.A2 + 0x7C);
            c.V0 = mem.ReadU16(c.A3 + 0x14);
            c.V1 = mem.ReadU16(c.V1 + 0x74);
            // Builds a 16-bit vector at SP+0x10: each component of the group block minus the
            // matching halfword (+0x74/+0x78/+0x7C) of the structure pointed to at +0x7C. The
            // subtraction wraps to 16 bits.
            c.A1 = c.SP + 0x10;
            c.V0 -= c.V1;
            mem.WriteU16(c.SP + 0x10, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x7C);
            c.V0 = mem.ReadU16(c.A3 + 0x18);
            c.V1 = mem.ReadU16(c.V1 + 0x78);
            c.A0 = c.A2 + 0xA0;
            c.V0 -= c.V1;
            mem.WriteU16(c.SP + 0x12, (ushort)c.V0);
            c.V1 = mem.ReadU32(c.A2 + 0x7C);
            c.V0 = mem.ReadU16(c.A3 + 0x1C);
            c.A2 = 0x1F800000;
            c.A2 = mem.ReadU32(c.A2+52);
            c.V1 = mem.ReadU16(c.V1 + 0x7C);
            c.A2 += 0x14;
            c.V0 -= c.V1;
            mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
            c.RA = 0x80092E4C;
            // Called with A0 = structure+0xA0, A1 = the vector at SP+0x10 and A2 = scratchpad
            // pointer +0x14, after which the eight words at that pointer are loaded as the GTE
            // rotation matrix (control registers 0–4) and translation (5–7).
            func_800A4880(c, m);
            c.T7 = 0x1F800000;
            c.T7 = mem.ReadU32(c.T7+52);
            c.T4 = mem.ReadU32(c.T7);
            c.T5 = mem.ReadU32(c.T7 + 0x4);
            Gte.WriteControl(0, c.T4, 0x80092E60);
            Gte.WriteControl(1, c.T5, 0x80092E64);
            c.T4 = mem.ReadU32(c.T7 + 0x8);
            c.T5 = mem.ReadU32(c.T7 + 0xC);
            c.T6 = mem.ReadU32(c.T7 + 0x10);
            Gte.WriteControl(2, c.T4, 0x80092E74);
            Gte.WriteControl(3, c.T5, 0x80092E78);
            Gte.WriteControl(4, c.T6, 0x80092E7C);
            c.T4 = mem.ReadU32(c.T7 + 0x14);
            c.T5 = mem.ReadU32(c.T7 + 0x18);
            Gte.WriteControl(5, c.T4, 0x80092E88);
            c.T6 = mem.ReadU32(c.T7 + 0x1C);
            Gte.WriteControl(6, c.T5, 0x80092E90);
            Gte.WriteControl(7, c.T6, 0x80092E94);
            c.T1 = c.S1;
            c.T0 = c.S1 + 0x90;
            c.T3 = 0x0;
            c.V1 = 0x1F800000;
            c.V1 = mem.ReadU32(c.V1+4);
            c.A3 = c.S1 + 0x96;
            // 11*x << 5 is x*0x160, i.e. eight 0x2C-byte primitives, so the word at scratchpad+4
            // picks which set gets filled. For example, 1 gives offset 0x160+0xD0 = 0x230 from S1.
            c.V0 = c.V1 << 1;
            c.V0 += c.V1;
            c.V0 <<= 2;
            c.V0 -= c.V1;
            c.V0 <<= 5;
            c.V0 += 0xD0;
            c.A2 = c.S1 + c.V0;
            // A1 trails A2 by 0x24 and is used with negative offsets, so A1-0x18 is A2+0xC.
            c.A1 = c.A2 + 0x24;
            // S0-0x336 equals S1+0x90, the group's index table: four halfword vertex indices per
            // quad, 8 bytes per entry. Indices are shifted by 3 because each vertex is 8 bytes at
            // S1.
            c.V1 = mem.ReadU16(c.S0 - 0x336);
            c.V0 = mem.ReadU16(c.T0 + 0x2);
            c.V1 <<= 3;
            c.T6 = c.S1 + c.V1;
            c.V0 <<= 3;
            c.T4 = c.S1 + c.V0;
            c.V1 = mem.ReadU16(c.T0 + 0x4);
            c.V0 = mem.ReadU16(c.T0 + 0x6);
            c.V1 <<= 3;
            c.T2 = c.S1 + c.V1;
            c.V0 <<= 3;
            c.T5 = c.S1 + c.V0;
            // Runs exactly eight times (T3 = 0..7), one quad per pass; the next quad's vertex
            // addresses are fetched while the GTE works on the current one.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.T0 += 0x8;
                Gte.Write(0, mem.ReadU32(c.T6));
                Gte.Write(1, mem.ReadU32(c.T6 + 0x4));
                Gte.Write(2, mem.ReadU32(c.T4));
                Gte.Write(3, mem.ReadU32(c.T4 + 0x4));
                Gte.Write(4, mem.ReadU32(c.T2));
                Gte.Write(5, mem.ReadU32(c.T2 + 0x4));
                Gte.Rtpt(12, false);
                c.A3 += 0x8;
                c.V0 = mem.ReadU16(c.T0);
                c.V1 = mem.ReadU16(c.A3 - 0x4);
                c.V0 <<= 3;
                c.T6 = c.T1 + c.V0;
                c.V1 <<= 3;
                c.V0 = mem.ReadU16(c.A3 - 0x2);
                c.T4 = c.T1 + c.V1;
                c.V0 <<= 3;
                c.T2 = c.T1 + c.V0;
                // The NCLIP result is not read; only the first screen XY (data register 12) is
                // stored at A2+0x10 before RTPS shifts the screen FIFO.
                Gte.Nclip();
                c.V0 = c.A2 + 0x10;
                mem.WriteU32(c.V0, Gte.Read(12));
                Gte.Write(0, mem.ReadU32(c.T5));
                Gte.Write(1, mem.ReadU32(c.T5 + 0x4));
                Gte.Rtps(12, false);
                c.V0 = mem.ReadU16(c.A3);
                c.V0 <<= 3;
                c.T5 = c.T1 + c.V0;
                // After RTPS, registers 12–14 hold screen XY of vertices 2–4, and AVSZ4 averages
                // the four depths into OTZ (register 7), saved to SP+0x18.
                Gte.Avsz4();
                c.V0 = c.SP + 0x18;
                mem.WriteU32(c.V0, Gte.Read(7));
                c.V1 = mem.ReadU32(c.SP + 0x18);
                // A quad is kept only if 5 <= OTZ < halfword at scratchpad+0x8E. Otherwise only
                // the XY at A2+0x10 has been written, and the primitive is neither updated nor
                // linked.
                c.V0 = (uint)(c.V1 < 0x5 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 0x1F800000;
                    c.V0 = mem.ReadU16(c.V0 + 0x8E);
                    c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
                    if (c.V0 == 0)
                    {
                        c.A0 = c.A2 + 0x18;
                    }
                    else
                    {
                        // Screen XY of vertices 2–4 go to A2+0x18, +0x20 and +0x28, giving four
                        // positions at stride 8 starting at +0x10.
                        c.A0 = c.A2 + 0x18;
                        c.V1 = c.A2 + 32;
                        c.V0 = c.A2 + 40;
                        mem.WriteU32(c.A0, Gte.Read(12));
                        mem.WriteU32(c.V1, Gte.Read(13));
                        mem.WriteU32(c.V0, Gte.Read(14));
                        c.V0 = mem.ReadU16(c.S4 + 0x10);
                        // A nonzero halfword at S4+0x10 selects scaled colours: each byte becomes
                        // (byte*S2)>>15 truncated to 8 bits. Otherwise the group's RGB bytes are
                        // copied unchanged to A2+0xC..0xE.
                        if (c.V0 != 0)
                        {
                            c.V0 = mem.ReadU8(c.S0 - 0x2);
                            long product = (long)(int)c.V0 * (int)c.S2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 15);
                            mem.WriteU8((uint)(c.A1 - 24), (byte)(c.V0 & 0xFF));
                            c.V0 = mem.ReadU8(c.S0 - 0x1);
                            product = (long)(int)c.V0 * (int)c.S2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 15);
                            mem.WriteU8((uint)(c.A1 - 23), (byte)(c.V0 & 0xFF));
                            c.V0 = mem.ReadU8(c.S0);
                            product = (long)(int)c.V0 * (int)c.S2;
                            c.LO = (uint)product;
                            c.HI = (uint)(product >> 32);
                            c.T7 = c.LO;
                            c.V0 = (uint)((int)c.T7 >> 15);
                        }
                        else
                        {
                            c.V0 = mem.ReadU8(c.S0 - 0x2);
                            mem.WriteU8((uint)(c.A1 - 0x18), (byte)(c.V0 & 0xFF));
                            c.V0 = mem.ReadU8(c.S0 - 0x1);
                            mem.WriteU8((uint)(c.A1 - 0x17), (byte)(c.V0 & 0xFF));
                            c.V0 = mem.ReadU8(c.S0);
                        }
                        mem.WriteU8((uint)(c.A1 - 0x16), (byte)(c.V0 & 0xFF));
                        // The word at A2+0xC (RGB plus the byte already at +0xF) is copied to
                        // A2+0x1C, while A2+0x14 and A2+0x24 are cleared.
                        c.V0 = mem.ReadU32(c.A1 - 0x18);
                        mem.WriteU32((uint)(c.A1 - 0x10), 0x0);
                        mem.WriteU32(c.A1, 0x0);
                        mem.WriteU32((uint)(c.A1 - 0x8), c.V0);
                        c.A0 = mem.ReadU32(c.SP + 0x18);
                        c.V0 = 0x1F800000;
                        // Ordering-table slot address is table base (scratchpad word 0x9C) plus
                        // OTZ*4.
                        c.V0 = mem.ReadU32(c.V0+156);
                        c.A0 <<= 2;
                        c.A0 += c.V0;
                        c.V0 = mem.ReadU32(c.A2);
                        c.V1 = mem.ReadU32(c.A0);
                        // Link insertion: the primitive's link takes the slot's old 24-bit address
                        // and keeps its own top byte. The slot then gets the primitive's low 24
                        // bits, so later insertions in the same slot go in front.
                        c.V0 &= c.S6;
                        c.V1 &= c.S3;
                        c.V0 |= c.V1;
                        mem.WriteU32(c.A2, c.V0);
                        c.V0 = mem.ReadU32(c.A0);
                        c.V1 = c.A2 & c.S3;
                        c.V0 &= c.S6;
                        c.V0 |= c.V1;
                        mem.WriteU32(c.A0, c.V0);
                    }
                }
                c.T3 += 0x1;
                c.A1 += 0x2C;
                c.V0 = (uint)(c.T3 < 0x8 ? 1 : 0);
                if (c.V0 == 0)
                {
                    break;
                }
                c.A2 += 0x2C;
            }
            // Runs after the eighth quad, where the loop exits before its own A2 step; A2 is
            // recomputed from S1 on the next group.
            c.A2 += 0x2C;
            c.S5 += 0x1;
            c.S0 += 0x3C8;
            // Six groups in total; S1 and S0 step by the group size 0x3C8 in lockstep.
            c.V0 = (uint)(c.S5 < 0x6 ? 1 : 0);
            if (c.V0 == 0)
            {
                break;
            }
            c.S1 += 0x3C8;
        }
        c.S1 += 0x3C8;
        // Restores the saved registers and pops the 0x40-byte frame, so the caller's S0–S6 and RA
        // are unchanged.
        c.RA = mem.ReadU32(c.SP + 0x3C);
        c.S6 = mem.ReadU32(c.SP + 0x38);
        c.S5 = mem.ReadU32(c.SP + 0x34);
        c.S4 = mem.ReadU32(c.SP + 0x30);
        c.S3 = mem.ReadU32(c.SP + 0x2C);
        c.S2 = mem.ReadU32(c.SP + 0x28);
        c.S1 = mem.ReadU32(c.SP + 0x24);
        c.S0 = mem.ReadU32(c.SP + 0x20);
        c.SP += 0x40;
        return;
    }
    

}
