/*
 * Projects one record's vertices through the GTE and, in the first loop, walks four-index faces
 * read from S1. For each face it stores screen positions in the per-vertex array at [T6+8],
 * toggles vertex-pair bits in the bit matrix at [T6+12] and raises S7 to the largest average
 * depth. An optional second pass, chosen by flag 8 of the word at SP+160+8, scales and offsets the
 * GTE transform and reprojects the record's vertex list into the array based at 0x80020000+5968.
 * Registers and the 160-byte stack frame carry state between passes and into the tail-called
 * func_80010A70 and func_80010CDC. S4 accumulates each record's vertex count so that local indices
 * become offsets into the shared arrays.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_zl
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80010FB0(ZalriVel.Runtime.Context.CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // S0 holds the face count; zero skips the face loop, and both branches leave S0 at
        // 0xFFFFFFFF afterwards.
        c.V0 = c.S0;
        if (c.V0 == 0u)
        {
            c.S0 = c.S0 - 1u;
        }
        else
        {
            c.S0 = c.S0 - 1u;
            // The entry address is table + V1*2, saved at SP+112 so each iteration can reread the
            // same halfword.
            c.V0 = c.V1 << 1;
            c.T9 = 0x800E0000u;
            c.T9 = c.T9 + 2868u;
            c.T9 = c.V0 + c.T9;
            mem.WriteU32(c.SP + 112u, c.T9);
            // The body runs once per incoming S0. With S0=2 it is pre-decremented to 1, the first
            // pass sees 1 and continues, and the second pass sees 0 and breaks.
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                // The four halfwords are vertex indices local to the record; each vertex record at
                // S3 is 8 bytes, hence the <<3.
                c.A1 = mem.ReadU16(c.S1);
                c.T2 = mem.ReadU16(c.S1 + 2u);
                c.T1 = mem.ReadU16(c.S1 + 4u);
                c.T0 = mem.ReadU16(c.S1 + 6u);
                c.A0 = c.A1 << 3;
                c.A0 = c.S3 + c.A0;
                c.V1 = c.T2 << 3;
                c.V1 = c.S3 + c.V1;
                c.V0 = c.T0 << 3;
                c.V0 = c.S3 + c.V0;
                var gteword0 = mem.ReadU32(c.A0);
                ZalriVel.Runtime.Gte.Write(0, gteword0);
                var gteword1 = mem.ReadU32(c.A0 + 4u);
                ZalriVel.Runtime.Gte.Write(1, gteword1);
                var gteword2 = mem.ReadU32(c.V1);
                ZalriVel.Runtime.Gte.Write(2, gteword2);
                var gteword3 = mem.ReadU32(c.V1 + 4u);
                ZalriVel.Runtime.Gte.Write(3, gteword3);
                var gteword4 = mem.ReadU32(c.V0);
                ZalriVel.Runtime.Gte.Write(4, gteword4);
                var gteword5 = mem.ReadU32(c.V0 + 4u);
                ZalriVel.Runtime.Gte.Write(5, gteword5);
                // Rtpt projects the first, second and fourth indices (A1, T2, T0); the third index
                // T1 is loaded and projected on its own after Nclip.
                ZalriVel.Runtime.Gte.Rtpt(12, false);
                // The table entry times 4 is the byte stride to the next face, so S1 moves the
                // same distance on every iteration. An entry of 6 moves it 24 bytes.
                c.T8 = mem.ReadU32(c.SP + 112u);
                c.V0 = mem.ReadU16(c.T8);
                c.V0 = c.V0 << 2;
                c.S1 = c.S1 + c.V0;
                // Nclip must run before the vertex registers 0/1 are reloaded with T1, because
                // Rtps below replaces the screen results it reads.
                ZalriVel.Runtime.Gte.Nclip();
                c.V0 = c.T1 << 3;
                c.V0 = c.S3 + c.V0;
                var gteword6 = mem.ReadU32(c.V0);
                ZalriVel.Runtime.Gte.Write(0, gteword6);
                var gteword7 = mem.ReadU32(c.V0 + 4u);
                ZalriVel.Runtime.Gte.Write(1, gteword7);
                // The Nclip result (register 24) is written through the pointer kept at SP+116.
                c.T9 = mem.ReadU32(c.SP + 116u);
                var gteword8 = ZalriVel.Runtime.Gte.Read(24);
                mem.WriteU32(c.T9, gteword8);
                // Adding S4 turns the local index into a position in the shared arrays; the first
                // vertex's screen position is stored before Rtps changes register 12.
                c.A1 = c.A1 + c.S4;
                c.V1 = mem.ReadU32(c.T6 + 8u);
                c.V0 = c.A1 << 2;
                c.V1 = c.V1 + c.V0;
                var gteword9 = ZalriVel.Runtime.Gte.Read(12);
                mem.WriteU32(c.V1, gteword9);
                ZalriVel.Runtime.Gte.Rtps(12, false);
                // A positive word at SP+60 goes straight to the marking step. Otherwise Nclip runs
                // again after the T1 projection, its result overwrites the same target, and the
                // word is tested again; a non-negative value then skips marking for this face.
                c.V0 = mem.ReadU32(c.SP + 60u);
                var skipRest = false;
                if ((int)c.V0 > 0)
                {
                    var p0 = (long)(int)c.A1 * (long)(int)c.S6;

                    c.LO = (uint)p0;

                    c.HI = (uint)(p0 >> 32);
                }
                else
                {
                    var p1 = (long)(int)c.A1 * (long)(int)c.S6;

                    c.LO = (uint)p1;

                    c.HI = (uint)(p1 >> 32);
                    ZalriVel.Runtime.Gte.Nclip();
                    var gteword24 = ZalriVel.Runtime.Gte.Read(24);
                    mem.WriteU32(c.T9, gteword24);
                    c.V0 = mem.ReadU32(c.SP + 60u);
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = c.S0;
                        skipRest = true;
                    }
                    else
                    {
                        c.V0 = c.S0;
                        var p2 = (long)(int)c.A1 * (long)(int)c.S6;

                        c.LO = (uint)p2;

                        c.HI = (uint)(p2 >> 32);
                    }
                }

                if (!skipRest)
                {
                    // The remaining three indices get the same S4 offset as A1 so that all eight
                    // bit positions below use global indices.
                    c.T2 = c.T2 + c.S4;
                    c.T1 = c.T1 + c.S4;
                    c.T0 = c.T0 + c.S4;
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    // The four row starts are S2 (A1), T5 (T2), T4 (T1) and T3 (T0). Each is the
                    // product of the preceding multiply, read from LO before the next multiply
                    // overwrites it.
                    c.S2 = c.LO;
                    c.A0 = c.S2 + c.T2;
                    c.A2 = c.A0;
                    // The byte address uses the floored shift. For a negative index, 7 is added
                    // before the shift used for the bit number, so that shift truncates toward
                    // zero. For index 21, the byte is base+2 and the bit is 21−16 = 5.
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A3 = c.V1 + c.V0;
                        c.A2 = c.A0 + 7u;
                    }

                    var p4 = (long)(int)c.T2 * (long)(int)c.S6;

                    c.LO = (uint)p4;

                    c.HI = (uint)(p4 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.V1 = mem.ReadU8(c.A3);
                    // XOR with T7 shifted by the bit number flips the bit. An edge shared by two
                    // faces is flipped twice and ends unchanged.
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A3, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.T5 = c.LO;
                    c.A0 = c.T5 + c.T1;
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A3 = c.V1 + c.V0;
                        c.A2 = c.A0 + 7u;
                    }

                    var p5 = (long)(int)c.T1 * (long)(int)c.S6;

                    c.LO = (uint)p5;

                    c.HI = (uint)(p5 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.V1 = mem.ReadU8(c.A3);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A3, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.T4 = c.LO;
                    c.A0 = c.T4 + c.T0;
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A3 = c.V1 + c.V0;
                        c.A2 = c.A0 + 7u;
                    }

                    var p6 = (long)(int)c.T0 * (long)(int)c.S6;

                    c.LO = (uint)p6;

                    c.HI = (uint)(p6 >> 32);
                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.V1 = mem.ReadU8(c.A3);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A3, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.T3 = c.LO;
                    c.A0 = c.T3 + c.A1;
                    c.A2 = c.A0;
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A3 = c.V1 + c.V0;
                        c.A2 = c.A0 + 7u;
                    }

                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    // The eight toggles cover the face's four edges A1–T2, T2–T1, T1–T0 and T0–A1
                    // in both directions (row,column and column,row), keeping the matrix
                    // symmetric.
                    c.A0 = c.T5 + c.A1;
                    c.A1 = c.A0;
                    c.V1 = mem.ReadU8(c.A3);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A3, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A2 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A2 = c.V1 + c.V0;
                        c.A1 = c.A0 + 7u;
                    }

                    c.V0 = (uint)((int)c.A1 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.A0 = c.T4 + c.T2;
                    c.A1 = c.A0;
                    c.V1 = mem.ReadU8(c.A2);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A2, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A2 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A2 = c.V1 + c.V0;
                        c.A1 = c.A0 + 7u;
                    }

                    c.V0 = (uint)((int)c.A1 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.A0 = c.T3 + c.T1;
                    c.A1 = c.A0;
                    c.V1 = mem.ReadU8(c.A2);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A2, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A3 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A3 = c.V1 + c.V0;
                        c.A1 = c.A0 + 7u;
                    }

                    c.V0 = (uint)((int)c.A1 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.A0 = c.S2 + c.T0;
                    c.A2 = c.A0;
                    c.V1 = mem.ReadU8(c.A3);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A3, (byte)c.V1);
                    c.V1 = mem.ReadU32(c.T6 + 12u);
                    c.V0 = (uint)((int)c.A0 >> 3);
                    if ((int)c.A0 >= 0)
                    {
                        c.A1 = c.V1 + c.V0;
                    }
                    else
                    {
                        c.A1 = c.V1 + c.V0;
                        c.A2 = c.A0 + 7u;
                    }

                    c.V0 = (uint)((int)c.A2 >> 3);
                    c.V0 = c.V0 << 3;
                    c.V0 = c.A0 - c.V0;
                    c.V1 = mem.ReadU8(c.A1);
                    c.V0 = c.T7 << (int)c.V0;
                    c.V1 = c.V1 ^ c.V0;
                    mem.WriteU8(c.A1, (byte)c.V1);
                    // After the T1 Rtps, screen registers 12, 13 and 14 hold T2, T0 and T1
                    // respectively, and each is stored at that vertex's 4-byte slot.
                    c.A1 = c.T2 << 2;
                    c.V1 = c.T0 << 2;
                    c.A0 = mem.ReadU32(c.T6 + 8u);
                    c.V0 = c.T1 << 2;
                    c.A1 = c.A0 + c.A1;
                    c.V1 = c.A0 + c.V1;
                    c.A0 = c.A0 + c.V0;
                    var gteword10 = ZalriVel.Runtime.Gte.Read(12);
                    mem.WriteU32(c.A1, gteword10);
                    var gteword11 = ZalriVel.Runtime.Gte.Read(13);
                    mem.WriteU32(c.V1, gteword11);
                    var gteword12 = ZalriVel.Runtime.Gte.Read(14);
                    mem.WriteU32(c.A0, gteword12);
                    // Depth tracking runs only when the word at +32 of the object at SP+64 is
                    // zero.
                    c.T8 = mem.ReadU32(c.SP + 64u);
                    c.V0 = mem.ReadU32(c.T8 + 32u);
                    if (c.V0 != 0u)
                    {
                        c.V0 = c.S0;
                    }
                    else
                    {
                        c.V0 = c.S0;
                        ZalriVel.Runtime.Gte.Avsz4();
                        c.V0 = c.SP + 56u;
                        var gteword13 = ZalriVel.Runtime.Gte.Read(7);
                        mem.WriteU32(c.V0, gteword13);
                        c.V1 = mem.ReadU32(c.SP + 56u);
                        // S7 = max(S7, averaged depth), using signed comparison. With S7=300 and a
                        // depth of 250, S7 stays 300.
                        c.V0 = (uint)((int)c.V1 < (int)c.S7 ? 1 : 0);
                        if (c.V0 != 0u)
                        {
                            c.V1 = c.S7;
                        }

                        c.S7 = c.V1;
                        c.V0 = c.S0;
                    }
                }

                // V0 is S0 before the decrement on every path, which produces the count behaviour
                // described at the loop head.
                if (c.V0 == 0u)
                {
                    break;
                }

                c.S0 = c.S0 - 1u;
            }

            c.S0 = c.S0 - 1u;
        }

        // A nonzero word at SP+84 hands control to func_80010CDC, and this function returns
        // without the epilogue below.
        c.T9 = mem.ReadU32(c.SP + 84u);
        if (c.T9 != 0u)
        {
            func_80010CDC(c, m);
            return;
        }

        c.T8 = mem.ReadU32(c.SP + 168u);
        c.V0 = c.T8 & 8u;
        if (c.V0 == 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            c.T9 = mem.ReadU32(c.SP + 64u);
            c.V1 = mem.ReadU16(c.T9);
            // S0 becomes a scale of 4096 plus an extra amount. When the halfword is not 1, the
            // extra amount is field 44 × register 27 of a projected fixed vector, shifted right by
            // 12. For example, 2048 × 8192 gives 16777216, and >>12 gives 4096, so S0 is 8192.
            if (c.V1 != c.V0)
            {
                c.T8 = 0x800F0000u;
                c.T8 = c.T8 - 9788u;
                var gteword20 = mem.ReadU32(c.T8);
                ZalriVel.Runtime.Gte.Write(0, gteword20);
                var gteword6 = mem.ReadU32(c.T8 + 4u);
                ZalriVel.Runtime.Gte.Write(1, gteword6);
                ZalriVel.Runtime.Gte.Rtps(12, false);
                c.V0 = c.SP + 56u;
                var gteword21 = ZalriVel.Runtime.Gte.Read(27);
                mem.WriteU32(c.V0, gteword21);
                c.T9 = mem.ReadU32(c.SP + 64u);
                c.V0 = mem.ReadU32(c.SP + 56u);
                c.V1 = mem.ReadU32(c.T9 + 44u);
                var p7 = (long)(int)c.V1 * (long)(int)c.V0;

                c.LO = (uint)p7;

                c.HI = (uint)(p7 >> 32);
                c.T8 = c.LO;
                c.V0 = c.T8 >> 12;
                c.S0 = c.V0 + 4096u;
            }
            else
            {
                // When the halfword equals 1, field 44 is added unscaled.
                c.T8 = 0x800F0000u;
                c.V0 = mem.ReadU32(c.T9 + 44u);
                c.S0 = c.V0 + 4096u;
            }

            c.T9 = 0x1F800000u;
            c.V0 = 0x800F0000u;
            c.A1 = mem.ReadU32(c.T9 + 52u);
            c.A0 = c.V0 + 14788u;
            // The same scale goes into three halfwords 8 bytes apart, whose block address A0 is
            // passed to func_800A4F4C together with the pointer read from 0x1F800000+52.
            mem.WriteU16(c.V0 + 14788u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 8u, (ushort)c.S0);
            mem.WriteU16(c.A0 + 16u, (ushort)c.S0);
            c.RA = 0x800113BC;
            MediEvil_game.func_800A4F4C(c, m);
            c.V0 = mem.ReadU32(c.FP + 8u);
            c.A0 = mem.ReadU32(c.V0 + 8u);
            // Each of the three offsets is −((a+b) × (S0−4096)) >> 13, where a is halfword 0, 2 or
            // 4 of the block at [[FP+8]+8] and b is the matching halfword 56 bytes later. For
            // a+b=200 and S0−4096=4096, the result is −819200>>13 = −100.
            c.V1 = (uint)(short)mem.ReadU16(c.A0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 56u);
            c.A1 = c.S0 - 4096u;
            c.V1 = c.V1 + c.V0;
            var p8 = (long)(int)c.V1 * (long)(int)c.A1;

            c.LO = (uint)p8;

            c.HI = (uint)(p8 >> 32);
            c.A2 = c.A0 + 56u;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 2u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 2u);
            c.V0 = c.V0 + c.V1;
            var p9 = (long)(int)c.V0 * (long)(int)c.A1;

            c.LO = (uint)p9;

            c.HI = (uint)(p9 >> 32);
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = (uint)(short)mem.ReadU16(c.A0 + 4u);
            c.V1 = (uint)(short)mem.ReadU16(c.A2 + 4u);
            c.V0 = c.V0 + c.V1;
            var p10 = (long)(int)c.V0 * (long)(int)c.A1;

            c.LO = (uint)p10;

            c.HI = (uint)(p10 >> 32);
            // func_800A4588 is given S5 and the three-halfword offset at SP+16 as both its second
            // and third arguments. func_800A4880 then writes the three words at SP+24..32 used
            // below.
            c.A0 = c.S5;
            c.A1 = c.SP + 16u;
            c.A2 = c.A1;
            c.V1 = c.LO;
            c.V0 = 0u - c.V1;
            c.V0 = (uint)((int)c.V0 >> 13);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.RA = 0x8001144C;
            MediEvil_game.func_800A4588(c, m);
            c.A1 = c.SP + 16u;
            c.T8 = mem.ReadU32(c.SP + 164u);
            c.A2 = c.SP + 24u;
            c.A0 = c.T8 + 160u;
            c.RA = 0x80011460;
            MediEvil_game.func_800A4880(c, m);
            // The three words are added to words +20, +24 and +28 of the object at [0x1F800000+52]
            // before they are loaded, so the GTE receives the offset-adjusted values.
            c.T9 = 0x1F800000u;
            c.A0 = mem.ReadU32(c.T9 + 52u);
            c.V1 = mem.ReadU32(c.SP + 24u);
            c.V0 = mem.ReadU32(c.A0 + 20u);
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 20u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 24u);
            c.V1 = mem.ReadU32(c.SP + 28u);
            c.T8 = c.T9;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 24u, c.V0);
            c.V0 = mem.ReadU32(c.A0 + 28u);
            c.V1 = mem.ReadU32(c.SP + 32u);
            c.T8 = c.T8 + 52u;
            c.V0 = c.V0 + c.V1;
            mem.WriteU32(c.A0 + 28u, c.V0);
            // Control registers 0–4 take words 0..16 of that object, and 5–7 take the updated
            // words +20..+28. Loading them here means every Rtpt/Rtps below uses this transform.
            c.T8 = mem.ReadU32(c.T8);
            c.T4 = mem.ReadU32(c.T8);
            c.T5 = mem.ReadU32(c.T8 + 4u);
            ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 0x800114B4);
            ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 0x800114B8);
            c.T4 = mem.ReadU32(c.T8 + 8u);
            c.T5 = mem.ReadU32(c.T8 + 12u);
            c.T6 = mem.ReadU32(c.T8 + 16u);
            ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 0x800114C8);
            ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 0x800114CC);
            ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 0x800114D0);
            c.T9 = c.T9 + 52u;
            c.T9 = mem.ReadU32(c.T9);
            c.T4 = mem.ReadU32(c.T9 + 20u);
            c.T5 = mem.ReadU32(c.T9 + 24u);
            ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 0x800114E8);
            c.T6 = mem.ReadU32(c.T9 + 28u);
            ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 0x800114F0);
            ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 0x800114F4);
            // Projection restarts from the record's vertex list at S3, with the count taken from
            // the halfword at FP.
            c.A2 = c.S3;
            c.V1 = mem.ReadU16(c.FP);
            c.V0 = 0xAAAA0000u;
            c.V0 = c.V0 | 43691u;
            // The high word of count × 0xAAAAAAAB, shifted right once, equals count/3. For a count
            // of 10, HI is 6 and 6>>1 is 3, so there are three triples and one leftover.
            var _lohi = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)_lohi;
            c.HI = (uint)(_lohi >> 32);
            // The output slot is the base word at 0x80020000+5968+8 plus (the word at
            // 0x80020000+5968 + S4) × 4. The three pointers start 12 bytes back because each
            // iteration advances them before writing.
            c.V0 = 0x80020000u;
            c.A0 = c.V0 + 5968u;
            c.V1 = mem.ReadU32(c.V0 + 5968u);
            c.V0 = mem.ReadU32(c.A0 + 8u);
            c.V1 = c.V1 << 2;
            c.V0 = c.V0 + c.V1;
            c.V1 = c.S4 << 2;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.V0 - 12u;
            c.V1 = c.V0 - 8u;
            c.A1 = c.V0 - 4u;
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            c.S0 = c.V0 & 65535u;
            // Each iteration projects three consecutive 8-byte vertices and writes their screen
            // positions to three consecutive 4-byte slots.
            while (true)
            {
                c.V0 = c.S0;
                if (c.V0 == 0u)
                {
                    break;
                }

                c.S0 = c.S0 - 1u;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                var gteword0 = mem.ReadU32(c.A2);
                ZalriVel.Runtime.Gte.Write(0, gteword0);
                var gteword1 = mem.ReadU32(c.A2 + 4u);
                ZalriVel.Runtime.Gte.Write(1, gteword1);
                var gteword2 = mem.ReadU32(c.A2 + 8u);
                ZalriVel.Runtime.Gte.Write(2, gteword2);
                var gteword3 = mem.ReadU32(c.A2 + 12u);
                ZalriVel.Runtime.Gte.Write(3, gteword3);
                var gteword4 = mem.ReadU32(c.A2 + 16u);
                ZalriVel.Runtime.Gte.Write(4, gteword4);
                var gteword5 = mem.ReadU32(c.A2 + 20u);
                ZalriVel.Runtime.Gte.Write(5, gteword5);
                ZalriVel.Runtime.Gte.Rtpt(12, false);
                c.A0 = c.A0 + 12u;
                c.V1 = c.V1 + 12u;
                c.A1 = c.A1 + 12u;
                c.A2 = c.A2 + 24u;
                var gteword12 = ZalriVel.Runtime.Gte.Read(12);
                mem.WriteU32(c.A0, gteword12);
                var gteword13 = ZalriVel.Runtime.Gte.Read(13);
                mem.WriteU32(c.V1, gteword13);
                var gteword14 = ZalriVel.Runtime.Gte.Read(14);
                mem.WriteU32(c.A1, gteword14);
            }

            // Recomputes count/3 and takes count − 3×(count/3). For a count of 10 the remainder is
            // 1.
            c.S0 = c.S0 - 1u;
            c.A0 = mem.ReadU16(c.FP);
            c.V0 = 0xAAAA0000u;
            c.V0 = c.V0 | 43691u;
            var _lohi0 = (ulong)c.A0 * (ulong)c.V0;
            c.LO = (uint)_lohi0;
            c.HI = (uint)(_lohi0 >> 32);
            c.T8 = c.HI;
            c.V1 = c.T8 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.A0 = c.A0 - c.V0;
            c.S0 = c.A0 & 65535u;
            // Leftover vertices are projected one at a time. A1 continues from the triple loop, so
            // their slots directly follow the last triple's.
            while (true)
            {
                c.V0 = c.S0;
                if (c.V0 == 0u)
                {
                    break;
                }

                c.S0 = c.S0 - 1u;
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                var gteword01 = mem.ReadU32(c.A2);
                ZalriVel.Runtime.Gte.Write(0, gteword01);
                var gteword11 = mem.ReadU32(c.A2 + 4u);
                ZalriVel.Runtime.Gte.Write(1, gteword11);
                ZalriVel.Runtime.Gte.Rtps(12, false);
                c.A1 = c.A1 + 4u;
                c.A2 = c.A2 + 8u;
                var gteword14 = ZalriVel.Runtime.Gte.Read(14);
                mem.WriteU32(c.A1, gteword14);
            }

            c.S0 = c.S0 - 1u;
        }

        // If bit 15 of halfword +2 of the object at SP+64 is set and bit 4 of halfword +10 of the
        // object at SP+72 is also set, the word at SP+92 is advanced by 32.
        c.T9 = mem.ReadU32(c.SP + 64u);
        c.V0 = mem.ReadU16(c.T9 + 2u);
        c.V0 = c.V0 & 32768u;
        if (c.V0 != 0u)
        {
            c.T8 = mem.ReadU32(c.SP + 72u);
            c.V0 = mem.ReadU16(c.T8 + 10u);
            c.V0 = c.V0 & 16u;
            if (c.V0 != 0u)
            {
                c.T9 = mem.ReadU32(c.SP + 92u);
                c.T9 = c.T9 + 32u;
                mem.WriteU32(c.SP + 92u, c.T9);
            }
        }

        // FP moves to the next 44-byte record and S4 grows by this record's vertex count, so the
        // next record's indices land after this one's in the shared arrays.
        c.V1 = mem.ReadU16(c.FP);
        c.FP = c.FP + 44u;
        c.T8 = mem.ReadU32(c.SP + 88u);
        c.T9 = mem.ReadU32(c.SP + 80u);
        c.T8 = c.T8 + 1u;
        mem.WriteU32(c.SP + 88u, c.T8);
        c.V0 = mem.ReadU32(c.T9 + 12u);
        // The record counter at SP+88 is compared unsigned with word +12 of the object at SP+80.
        // While it is lower, func_80010A70 continues with the next record, and this function
        // returns without the epilogue.
        c.V0 = (uint)(c.T8 < c.V0 ? 1 : 0);
        if (c.V0 != 0u)
        {
            c.S4 = c.S4 + c.V1;
            func_80010A70(c, m);
            return;
        }

        c.S4 = c.S4 + c.V1;
        // After the last record, unless SP+100 is nonzero, the peak depth S7 is shifted right
        // arithmetically by the halfword at 0x1F800000+140.
        c.T8 = mem.ReadU32(c.SP + 100u);
        if (c.T8 != 0u)
        {
            c.V0 = 0x1F800000u;
        }
        else
        {
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU16(c.V0 + 142u);
            c.V1 = 0x80020000u;
            c.A1 = c.V0 - 1u;
            c.V0 = 0x1F800000u;
            c.V0 = mem.ReadU16(c.V0 + 140u);
            c.V1 = c.V1 + 5968u;
            c.A0 = (uint)((int)c.S7 >> (int)c.V0);
            c.V0 = (uint)((int)c.A0 < (int)c.A1 ? 1 : 0);
            if (c.V0 == 0u)
            {
                mem.WriteU32(c.V1 + 16u, c.A0);
            }
            else
            {
                mem.WriteU32(c.V1 + 16u, c.A0);
                c.A1 = c.A0;
            }

            // The result is stored at 0x80020000+5968+16, capped at the halfword at 0x1F800000+142
            // minus 1 by signed comparison. For S7=5000, a shift of 2 and a halfword of 1024, 1250
            // is capped to 1023.
            mem.WriteU32(c.V1 + 16u, c.A1);
        }

        // Restores RA, FP and S0–S7 from the frame and releases its 160 bytes, so the caller sees
        // its saved registers unchanged.
        c.RA = mem.ReadU32(c.SP + 156u);
        c.FP = mem.ReadU32(c.SP + 152u);
        c.S7 = mem.ReadU32(c.SP + 148u);
        c.S6 = mem.ReadU32(c.SP + 144u);
        c.S5 = mem.ReadU32(c.SP + 140u);
        c.S4 = mem.ReadU32(c.SP + 136u);
        c.S3 = mem.ReadU32(c.SP + 132u);
        c.S2 = mem.ReadU32(c.SP + 128u);
        c.S1 = mem.ReadU32(c.SP + 124u);
        c.S0 = mem.ReadU32(c.SP + 120u);
        c.SP = c.SP + 160u;
    }
}
