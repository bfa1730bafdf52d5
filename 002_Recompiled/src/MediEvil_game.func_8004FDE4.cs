/*
 * Builds one frame of an animated effect inside a 0x2B60-byte block taken from the cursor word at
 * 0x1F800010. It steps a counter-driven state machine kept in the block pointed to by [A0+0x20].
 * In states 1 and 2 it also fills 17 wave-topped band packets and a few helper packets. In every
 * state it then refreshes a byte grid, using two rows fed by func_800A43B8 plus averaging with
 * decay, and builds up to 17 rows of 17 packets colored through a palette. Each packet or chain is
 * linked at the front of a list whose head is reached through 0x1F800088; if the block does not
 * fit, nothing is updated.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8004FDE4(CpuContext c, IMemory m)
    {
        PSMemory a = (PSMemory)m;
        // The frame is 0x30 bytes, with RA and S0–S6 saved at 0x10–0x2C. They are restored in the
        // same slots at the end, and V0 is returned as 0.
        c.SP -= 0x30u;
        // The argument object stays in A2 for the state code, which reads flags at +0 and may
        // write +0xC. A0 becomes scratch from here on. A2 is only reused as scratch after its last
        // use as the object.
        c.A2 = c.A0;
        c.V0 = 0x800F0000u;
        c.T0 = 0x1F800000u;
        // T0 is the base of the whole reserved block. Layout from the base: 17 mesh rows of 17
        // packets of 0x24 bytes each (0x264 per row, ending at 0x28A4). Then 17 band packets end
        // at 0x2B08. After that come packets at 0x2B08 (0x18 bytes), 0x2B20 and 0x2B40 (0x20 bytes
        // each), ending at 0x2B60.
        c.T0 = a.ReadU32((c.T0 + 0x10u));
        c.V1 = 0x1F800000u;
        c.V1 = a.ReadU32((c.V1 + 0x4u));
        // V0 becomes 0x800EDDFC, a table of 4-byte limits indexed by the word at 0x1F800004. It is
        // read at the next steps.
        c.V0 = c.V0 - 0x2204u;
        // + 0x2C = RA
        a.WriteU32((c.SP + 0x2Cu), c.RA);
        // + 0x28 = S6
        a.WriteU32((c.SP + 0x28u), c.S6);
        // + 0x24 = S5
        a.WriteU32((c.SP + 0x24u), c.S5);
        // + 0x20 = S4
        a.WriteU32((c.SP + 0x20u), c.S4);
        // + 0x1C = S3
        a.WriteU32((c.SP + 0x1Cu), c.S3);
        // + 0x18 = S2
        a.WriteU32((c.SP + 0x18u), c.S2);
        // + 0x14 = S1
        a.WriteU32((c.SP + 0x14u), c.S1);
        // + 0x10 = S0
        a.WriteU32((c.SP + 0x10u), c.S0);
        // S2 is the state block: +0 palette pointer, +4 byte-grid pointer, +8 decay, +0xC edge
        // line, +0x10 state, +0x14 counter, +0x1C signed 16-bit amplitudes.
        c.S2 = a.ReadU32((c.A2 + 0x20u));
        c.A3 = c.T0 + 0x2B08u;
        c.T3 = c.T0 + 0x2B20u;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + c.V0;
        c.V0 = a.ReadU32((c.V1 + 0x0u));
        c.V1 = c.T0 + 0x2B60u;
        // Unsigned test that base+0x2B60 lies below the limit. When it does not, the method only
        // restores registers, so the state, counter, grid and list are all left untouched for this
        // frame.
        c.V0 = (uint)((c.V1 < c.V0) ? (1) : (0));
        if (c.V0 == 0)
        {
            // S3 is set the same way on both paths, so the exit path never reads an unset value;
            // it is only used inside the fitting branch.
            c.S3 = c.T0 + 0x2B40u;
        }
        else
        {
            c.S3 = c.T0 + 0x2B40u;
            c.A1 = 7u;
            c.A0 = 36u;
            c.V0 = 0xFFFFFFFFu;
            c.At = 0x1F800000u;
            // Advancing the shared cursor past the block keeps any later user of the cursor from
            // placing data over these packets.
            a.WriteU32((c.At + 0x10u), c.V1);
            c.V1 = 32u;
            // Byte 3 of each packet matches the number of 32-bit words after its first word. For
            // example, 7 here for a 0x20-byte packet, 5 for the 0x18-byte one and 8 for the
            // 0x24-byte mesh and band packets.
            a.WriteU8((c.S3 + 0x3u), (byte)c.A1);
            a.WriteU8((c.S3 + 0x7u), (byte)c.A0);
            a.WriteU16((c.S3 + 0x8u), (ushort)c.V0);
            a.WriteU16((c.S3 + 0xAu), (ushort)c.V0);
            a.WriteU16((c.S3 + 0x10u), (ushort)c.V0);
            a.WriteU16((c.S3 + 0x12u), (ushort)c.V0);
            a.WriteU16((c.S3 + 0x18u), (ushort)c.V0);
            a.WriteU16((c.S3 + 0x1Au), (ushort)c.V0);
            // The packets at 0x2B40 and 0x2B20 get identical headers and 0xFFFF halfwords. They
            // differ only in the halfword at 0x16: 32 here, 64 for the one at 0x2B20.
            a.WriteU16((c.S3 + 0x16u), (ushort)c.V1);
            a.WriteU16((c.T3 + 0x8u), (ushort)c.V0);
            a.WriteU16((c.T3 + 0xAu), (ushort)c.V0);
            a.WriteU16((c.T3 + 0x10u), (ushort)c.V0);
            a.WriteU16((c.T3 + 0x12u), (ushort)c.V0);
            a.WriteU16((c.T3 + 0x18u), (ushort)c.V0);
            a.WriteU16((c.T3 + 0x1Au), (ushort)c.V0);
            c.V0 = 64u;
            a.WriteU16((c.T3 + 0x16u), (ushort)c.V0);
            c.V0 = 5u;
            a.WriteU8((c.T3 + 0x3u), (byte)c.A1);
            a.WriteU8((c.T3 + 0x7u), (byte)c.A0);
            // The 0x2B08 packet holds four x,y pairs at 8–0x16: (0,240), (512,240), (0,240),
            // (512,240). State 2 later lifts the y values at 0xA and 0xE to the edge line, which
            // turns the pairs into a 512-wide area from that line down to 240.
            a.WriteU8((c.A3 + 0x3u), (byte)c.V0);
            c.V0 = 40u;
            a.WriteU32((c.A3 + 0x4u), 0);
            a.WriteU8((c.A3 + 0x7u), (byte)c.V0);
            c.V0 = 240u;
            c.V1 = 512u;
            a.WriteU16((c.A3 + 0x8u), (ushort)0u);
            a.WriteU16((c.A3 + 0xAu), (ushort)c.V0);
            a.WriteU16((c.A3 + 0xCu), (ushort)c.V1);
            a.WriteU16((c.A3 + 0xEu), (ushort)c.V0);
            a.WriteU16((c.A3 + 0x10u), (ushort)0u);
            a.WriteU16((c.A3 + 0x12u), (ushort)c.V0);
            a.WriteU16((c.A3 + 0x14u), (ushort)c.V1);
            a.WriteU16((c.A3 + 0x16u), (ushort)c.V0);
            // Dispatch on the state word: 1, 0 and 2 each advance the counter at [S2+0x14].
            // Negative states and states above 2 change nothing here.
            c.V1 = a.ReadU32((c.S2 + 0x10u));
            c.A1 = 1u;
            long product;
            // Only states 1 and 2 set this, so only they build and link the band packets. The grid
            // update and mesh drawing further down run in every state.
            bool drawBands = false;
            if (c.V1 == c.A1)
            {
                // S4 keeps the block base so the mesh rows can be located at the end. It is set on
                // both sides because T0 is moved later.
                c.S4 = c.T0;
                c.V1 = a.ReadU32((c.S2 + 0x14u));
                c.V0 = c.V1 + 1u;
                a.WriteU32((c.S2 + 0x14u), c.V0);
                // Signed test of the incremented counter against 30.
                c.V0 = (((int)(c.V0) < 30) ? 1u : 0u);
                if (c.V0 == 0)
                {
                    c.V0 = a.ReadU32((c.A2 + 0x0u));
                    c.V0 = c.V0 & 0x10u;
                    // When bit 0x10 of the object's first word is clear, the state moves to 2 and
                    // the counter resets. When it is set, the pre-increment value is stored back,
                    // so a counter at 29 reaches 30, is rejected and 29 is kept again on every
                    // following frame.
                    if (c.V0 == 0)
                    {
                        c.V0 = 2u;
                        a.WriteU32((c.S2 + 0x10u), c.V0);
                        a.WriteU32((c.S2 + 0x14u), 0);
                    }
                    else
                    {
                        c.V0 = 2u;
                        a.WriteU32((c.S2 + 0x14u), c.V1);
                    }
                }
                drawBands = true;
            }
            else
            {
                c.S4 = c.T0;
                c.V0 = (uint)((int)(c.V1) < 2 ? 1 : 0);
                if (c.V0 == 0)
                {
                    c.V0 = 2u;
                    if (c.V1 == c.V0)
                    {
                        // State 2: with counter n, the edge line at [S2+0xC] becomes 240-4n. So
                        // n=1 gives 236 and n=60 gives 0. At n=60 the state returns to 1, the
                        // counter resets and [A2+0xC] is set to 1.
                        c.V1 = 240u;
                        c.V0 = a.ReadU32((c.S2 + 0x14u));
                        c.V0 = c.V0 + 1u;
                        a.WriteU32((c.S2 + 0x14u), c.V0);
                        c.V0 = c.V0 << 2;
                        c.A0 = a.ReadU32((c.S2 + 0x14u));
                        c.V1 = c.V1 - c.V0;
                        c.A0 = (((int)(c.A0) < 60) ? 1u : 0u);
                        if (c.A0 != 0)
                        {
                            a.WriteU32((c.S2 + 0xCu), c.V1);
                        }
                        else
                        {
                            a.WriteU32((c.S2 + 0xCu), c.V1);
                            a.WriteU32((c.S2 + 0x10u), c.A1);
                            a.WriteU32((c.S2 + 0x14u), 0);
                            a.WriteU32((c.A2 + 0xCu), c.A1);
                        }
                        // Front-of-list insert: the packet's first word keeps its top byte and
                        // takes the low 24 bits of the current head. The head keeps its top byte
                        // and takes the low 24 bits of the packet's address. Anything linked later
                        // is therefore reached before this packet. The head is read again through
                        // 0x1F800088 and +0x78 at each insert.
                        c.A0 = 0xFF0000u;
                        c.A0 = c.A0 | 0xFFFFu;
                        c.A1 = 0x1F800000u;
                        c.A1 = a.ReadU32((c.A1 + 0x88u));
                        c.A2 = 0xFF000000u;
                        c.V0 = a.ReadU32((c.A1 + 0x78u));
                        c.V1 = a.ReadU32((c.T0 + 0x2B08u));
                        c.V0 = a.ReadU32((c.V0 + 0x4u));
                        c.V1 = c.V1 & c.A2;
                        c.V0 = c.V0 & c.A0;
                        c.V1 = c.V1 | c.V0;
                        a.WriteU32((c.T0 + 0x2B08u), c.V1);
                        c.V1 = a.ReadU32((c.A1 + 0x78u));
                        c.V0 = a.ReadU32((c.V1 + 0x4u));
                        c.A0 = c.A3 & c.A0;
                        c.V0 = c.V0 & c.A2;
                        c.V0 = c.V0 | c.A0;
                        a.WriteU32((c.V1 + 0x4u), c.V0);
                        // The low halfword of the edge line becomes the y of the two upper corners
                        // of the 0x2B08 rectangle.
                        c.V0 = a.ReadU16((c.S2 + 0xCu));
                        a.WriteU16((c.A3 + 0xAu), (ushort)c.V0);
                        c.V0 = a.ReadU16((c.S2 + 0xCu));
                        a.WriteU16((c.A3 + 0xEu), (ushort)c.V0);
                        drawBands = true;
                    }
                    else
                    {
                        c.V1 = 240u;
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (c.V1 == 0)
                    {
                        // State 0: with n = counter+1, V0 = -60n. Multiplying by 0x88888889,
                        // adding V0 to HI, shifting right 4 and subtracting the sign bit divides
                        // by 30 with truncation toward zero, giving -2n. The decay becomes 64-2n:
                        // 62 at n=1, 4 at n=30. At n=30 the state becomes 1 and the counter
                        // resets.
                        c.A0 = 0x88880000u;
                        c.V1 = a.ReadU32((c.S2 + 0x14u));
                        c.A0 = c.A0 | 0x8889u;
                        c.V1 = c.V1 + 1u;
                        c.V0 = c.V1 << 4;
                        c.V0 = c.V0 - c.V1;
                        c.V0 = c.V0 << 2;
                        c.V0 = 0u - c.V0;
                        product = (long)(int)c.V0 * (long)(int)c.A0;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        a.WriteU32((c.S2 + 0x14u), c.V1);
                        c.S5 = c.HI;
                        c.V1 = c.S5 + c.V0;
                        c.V1 = (uint)((int)(c.V1) >> 4);
                        c.V0 = (uint)((int)(c.V0) >> 31);
                        c.V1 = c.V1 - c.V0;
                        c.V0 = a.ReadU32((c.S2 + 0x14u));
                        c.V1 = c.V1 + 64u;
                        c.V0 = (((int)(c.V0) < 30) ? 1u : 0u);
                        if (c.V0 != 0)
                        {
                            a.WriteU32((c.S2 + 0x8u), c.V1);
                        }
                        else
                        {
                            a.WriteU32((c.S2 + 0x8u), c.V1);
                            a.WriteU32((c.S2 + 0x10u), c.A1);
                            a.WriteU32((c.S2 + 0x14u), 0);
                        }
                    }
                    else
                    {
                        c.A0 = 0x88880000u;
                    }
                }
            }
            if (drawBands)
            {
                // The band strip starts at base+0x28A4. Each iteration fills one 0x24-byte packet,
                // and its first word is chained to the next packet at T0+0x24.
                c.T0 = c.T0 + 0x28A4u;
                c.S1 = 0u;
                c.T1 = 0xFF0000u;
                c.T1 = c.T1 | 0xFFFFu;
                c.T6 = 8u;
                c.T5 = 0x3Au;
                c.T4 = 0xFF000000u;
                c.T2 = 0x78780000u;
                c.T2 = c.T2 | 0x7879u;
                c.A3 = 240u;
                // Column k spans x from k*512/17 to (k+1)*512/17. Multiplying by 0x78787879,
                // taking HI>>3 and subtracting the sign divides by 17. For k=1, 512/17 gives 30
                // and 1024/17 gives 60. All four y values start at 240; the wave loop rewrites
                // them.
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.A0 = c.S1 << 9;
                    product = (long)(int)c.A0 * (long)(int)c.T2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V0 = c.S1 + 0x1u;
                    c.S1 = c.V0;
                    c.V1 = c.S1 << 9;
                    a.WriteU8((c.T0 + 0x3u), (byte)c.T6);
                    c.A1 = a.ReadU32((c.T0 + 0x0u));
                    c.A0 = (uint)((int)(c.A0) >> 31);
                    a.WriteU32((c.T0 + 0x4u), 0);
                    a.WriteU32((c.T0 + 0xCu), 0);
                    c.A2 = c.HI;
                    a.WriteU32((c.T0 + 0x14u), c.T1);
                    a.WriteU32((c.T0 + 0x1Cu), c.T1);
                    product = (long)(int)c.V1 * (long)(int)c.T2;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    a.WriteU8((c.T0 + 0x7u), (byte)c.T5);
                    a.WriteU16((c.T0 + 0xAu), (ushort)c.A3);
                    a.WriteU16((c.T0 + 0x12u), (ushort)c.A3);
                    a.WriteU16((c.T0 + 0x1Au), (ushort)c.A3);
                    a.WriteU16((c.T0 + 0x22u), (ushort)c.A3);
                    c.A1 = c.A1 & c.T4;
                    c.V0 = (uint)((int)(c.A2) >> 3);
                    c.V0 = c.V0 - c.A0;
                    c.V1 = (uint)((int)(c.V1) >> 31);
                    c.A2 = c.T0 + 0x24u;
                    a.WriteU16((c.T0 + 0x8u), (ushort)c.V0);
                    c.T7 = c.HI;
                    c.V0 = (uint)((int)(c.T7) >> 3);
                    c.V0 = c.V0 - c.V1;
                    a.WriteU16((c.T0 + 0x10u), (ushort)c.V0);
                    c.V0 = c.A2 & c.T1;
                    c.A1 = c.A1 | c.V0;
                    // The left and right x just written are copied to 0x18 and 0x20. This gives
                    // the lower pair of corners the same x as the upper pair.
                    c.V1 = a.ReadU16((c.T0 + 0x8u));
                    c.A0 = a.ReadU16((c.T0 + 0x10u));
                    c.V0 = (((int)(c.S1) < 17) ? 1u : 0u);
                    a.WriteU32((c.T0 + 0x0u), c.A1);
                    a.WriteU16((c.T0 + 0x18u), (ushort)c.V1);
                    a.WriteU16((c.T0 + 0x20u), (ushort)c.A0);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.T0 = c.A2;
                }
                // A2 is now the address just past the 17th band packet, base+0x2B08. Offsets from
                // it reach the last packet at -0x24 and, after subtracting 0x264, the first.
                c.T0 = c.A2;
                c.A0 = 0xFF0000u;
                c.A0 = c.A0 | 0xFFFFu;
                c.S1 = 0u;
                c.V0 = 0x800E0000u;
                c.S0 = c.V0 + 0x11E0u;
                c.T7 = 0x78780000u;
                c.T7 = c.T7 | 0x7879u;
                c.T5 = 0x88880000u;
                c.A3 = 0xFF000000u;
                c.T5 = c.T5 | 0x8889u;
                c.T1 = 0x2000u;
                c.V0 = a.ReadU32((c.T0 - 0x24u));
                c.A2 = 0x1F800000u;
                c.A2 = a.ReadU32((c.A2 + 0x88u));
                c.V0 = c.V0 | c.A0;
                a.WriteU32((c.T0 - 0x24u), c.V0);
                c.T0 = c.T0 - 0x264u;
                c.V0 = a.ReadU32((c.A2 + 0x78u));
                c.V1 = a.ReadU32((c.T0 + 0x240u));
                c.V0 = a.ReadU32((c.V0 + 0x4u));
                c.V1 = c.V1 & c.A3;
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 | c.V0;
                a.WriteU32((c.T0 + 0x240u), c.V1);
                c.A1 = a.ReadU32((c.A2 + 0x78u));
                c.T4 = 0x2u;
                c.V0 = a.ReadU32((c.A1 + 0x4u));
                c.V1 = c.T0 & c.A0;
                c.V0 = c.V0 & c.A3;
                c.V0 = c.V0 | c.V1;
                a.WriteU32((c.A1 + 0x4u), c.V0);
                c.V0 = a.ReadU32((c.A2 + 0x78u));
                // The 0x2B20 packet is linked alone, so it comes before the band chain. In state 2
                // the 0x2B08 rectangle, linked earlier, comes after the bands.
                c.V1 = a.ReadU32((c.T3 + 0x0u));
                c.V0 = a.ReadU32((c.V0 + 0x4u));
                c.V1 = c.V1 & c.A3;
                c.V0 = c.V0 & c.A0;
                c.V1 = c.V1 | c.V0;
                a.WriteU32((c.T3 + 0x0u), c.V1);
                c.V1 = a.ReadU32((c.A2 + 0x78u));
                c.T2 = c.S2;
                c.V0 = a.ReadU32((c.V1 + 0x4u));
                c.A0 = c.T3 & c.A0;
                c.V0 = c.V0 & c.A3;
                c.V0 = c.V0 | c.A0;
                a.WriteU32((c.V1 + 0x4u), c.V0);
                c.V0 = 0x800F0000u;
                // The word at 0x800EEE1C, shifted left 7, is a phase added to every table index
                // below.
                c.V0 = a.ReadU32((c.V0 - 0x11E4u));
                c.A1 = c.T0 + 0x22u;
                c.T6 = c.V0 << 7;
                // For column k, the left upper y uses table entry (phase + k*8192/17) & 0xFFF of
                // the 4-byte records at 0x800E11E0, with the amplitude at S2+0x1C+2k. The right
                // upper y uses k+1 and the amplitude at 2(k+1), so neighbouring bands share an
                // edge.
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V1 = c.S1 << 13;
                    product = (long)(int)c.V1 * (long)(int)c.T7;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.T0 = c.HI;
                    product = (long)(int)c.T1 * (long)(int)c.T7;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = (uint)((int)(c.V1) >> 31);
                    c.V0 = (uint)((int)(c.T0) >> 3);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.T6 + c.V0;
                    c.V0 = c.V0 & 0xFFFu;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = (uint)(short)a.ReadU16((c.V0 + 0x0u));
                    c.A3 = c.HI;
                    c.V1 = (uint)(short)a.ReadU16((c.T2 + 0x1Cu));
                    c.V0 = c.V0 + 0x2000u;
                    // The offset is (entry+0x2000)*amplitude>>14. For example, entry 0 with
                    // amplitude 64 gives 8192*64>>14 = 32, which puts the corner 32 above the edge
                    // line.
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = c.S2 + c.T4;
                    c.V0 = (uint)((int)(c.A3) >> 3);
                    c.V1 = (uint)((int)(c.T1) >> 31);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.T6 + c.V0;
                    c.V0 = c.V0 & 0xFFFu;
                    c.V0 = c.V0 << 2;
                    c.V0 = c.V0 + c.S0;
                    c.V0 = (uint)(short)a.ReadU16((c.V0 + 0x0u));
                    c.A2 = c.LO;
                    c.V1 = (uint)(short)a.ReadU16((c.A0 + 0x1Cu));
                    c.V0 = c.V0 + 0x2000u;
                    product = (long)(int)c.V0 * (long)(int)c.V1;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.A0 = (uint)((int)(c.A2) >> 14);
                    c.V1 = c.LO;
                    c.A2 = (uint)((int)(c.V1) >> 14);
                    // Outside state 1 the full offset is taken from the edge line at [S2+0xC].
                    c.V1 = a.ReadU32((c.S2 + 0x10u));
                    c.V0 = 1u;
                    if (c.V1 != c.V0)
                    {
                        c.V0 = c.A0 << 16;
                        c.V0 = a.ReadU16((c.S2 + 0xCu));
                        c.V0 = c.V0 - c.A0;
                        a.WriteU16((c.A1 - 0x18u), (ushort)c.V0);
                        c.V0 = a.ReadU16((c.S2 + 0xCu));
                        c.V0 = c.V0 - c.A2;
                        a.WriteU16((c.A1 - 0x10u), (ushort)c.V0);
                    }
                    else
                    {
                        // In state 1 the offset is first sign-extended from 16 bits, then scaled
                        // by counter/30 with the same divide-by-30 sequence as state 0. For
                        // example, offset 32 at counter 15 gives 32*15/30 = 16, so the wave grows
                        // as the counter rises.
                        c.V0 = c.A0 << 16;
                        c.V1 = a.ReadU32((c.S2 + 0x14u));
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = c.LO;
                        product = (long)(int)c.V0 * (long)(int)c.T5;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.HI;
                        c.A0 = c.V1 + c.V0;
                        c.A0 = (uint)((int)(c.A0) >> 4);
                        c.V0 = (uint)((int)(c.V0) >> 31);
                        c.A0 = c.A0 - c.V0;
                        c.V1 = a.ReadU16((c.S2 + 0xCu));
                        c.V0 = c.A2 << 16;
                        c.V1 = c.V1 - c.A0;
                        a.WriteU16((c.A1 - 0x18u), (ushort)c.V1);
                        c.V1 = a.ReadU32((c.S2 + 0x14u));
                        c.V0 = (uint)((int)(c.V0) >> 16);
                        product = (long)(int)c.V0 * (long)(int)c.V1;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V0 = c.LO;
                        product = (long)(int)c.V0 * (long)(int)c.T5;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = c.HI;
                        c.A0 = c.V1 + c.V0;
                        c.A0 = (uint)((int)(c.A0) >> 4);
                        c.V0 = (uint)((int)(c.V0) >> 31);
                        c.V1 = a.ReadU16((c.S2 + 0xCu));
                        c.A0 = c.A0 - c.V0;
                        c.V1 = c.V1 - c.A0;
                        a.WriteU16((c.A1 - 0x10u), (ushort)c.V1);
                    }
                    // T1 steps to (k+2)*0x2000 for the next right edge, and T4 and T2 step to the
                    // next amplitude. The lower corners at 0x1A and 0x22 always sit on the edge
                    // line.
                    c.T1 = c.T1 + 0x2000u;
                    c.T4 = c.T4 + 0x2u;
                    c.V0 = a.ReadU16((c.S2 + 0xCu));
                    c.T2 = c.T2 + 0x2u;
                    a.WriteU16((c.A1 - 0x8u), (ushort)c.V0);
                    c.V0 = a.ReadU16((c.S2 + 0xCu));
                    c.S1 = c.S1 + 0x1u;
                    a.WriteU16((c.A1 + 0x0u), (ushort)c.V0);
                    c.V0 = (((int)(c.S1) < 17) ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.A1 = c.A1 + 0x24u;
                }
                c.A1 = c.A1 + 0x24u;
            }
            // The grid at [S2+4] has 20 rows of 18 bytes (360 bytes). Rows 20 and 21, bytes
            // 360–395, are refilled here with the low byte of func_800A43B8's result: 36 calls, as
            // S1 runs from 0x23 down to 0.
            c.V0 = a.ReadU32((c.S2 + 0x4u));
            c.S1 = 0x23u;
            c.S0 = c.V0 + 0x168u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                c.RA = 0x8005035Cu;
                func_800A43B8(c, m);
                a.WriteU8((c.S0 + 0x0u), (byte)c.V0);
                c.S0 = c.S0 + 0x1u;
                c.V0 = c.S1;
                if (c.V0 == 0)
                {
                    break;
                }
                c.S1 = c.S1 - 0x1u;
            }
            c.S1 = c.S1 - 0x1u;
            // Rows 0–19 are rebuilt in increasing order. Each of cells 1–16 averages the cells 17,
            // 18, 19 and 36 bytes ahead, which are the three neighbours in the next row and the
            // same column two rows on. Rows r+1 and r+2 are processed later, so they still hold
            // their previous values, apart from the freshly fed rows 20 and 21. Columns 0 and 17
            // are written as 0.
            c.S0 = a.ReadU32((c.S2 + 0x4u));
            c.T6 = 0x13u;
            c.T3 = c.S0 + 0x11u;
            c.T2 = c.S0 + 0x12u;
            c.T1 = c.S0 + c.T6;
            c.A1 = c.S0 + 0x24u;
            while (true)
            {
                ZalriVel.Runtime.Interrupts.Poll(c, m);
                a.WriteU8((c.S0 + 0x0u), (byte)0u);
                c.S0 = c.S0 + 0x1u;
                c.T3 = c.T3 + 0x1u;
                c.T2 = c.T2 + 0x1u;
                c.T1 = c.T1 + 0x1u;
                c.A1 = c.A1 + 0x1u;
                c.S1 = 0xFu;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    c.V0 = a.ReadU8((c.T3 + 0x0u));
                    c.V1 = a.ReadU8((c.T2 + 0x0u));
                    c.V0 = c.V0 + c.V1;
                    c.V1 = a.ReadU8((c.T1 + 0x0u));
                    c.A0 = a.ReadU8((c.A1 + 0x0u));
                    c.V0 = c.V0 + c.V1;
                    c.V0 = c.V0 + c.A0;
                    c.V1 = a.ReadU32((c.S2 + 0x8u));
                    // The four bytes are summed and shifted right by 2, then the decay is
                    // subtracted. For example, 40+50+60+70 = 220, which gives 55; decay 4 leaves
                    // 51, while decay 62 makes it negative and the cell becomes 0.
                    c.A0 = (uint)((int)(c.V0) >> 2);
                    c.V1 = c.A0 - c.V1;
                    // The sign test uses the whole decay word, but the subtraction reads only its
                    // low byte. Both agree while the decay is below 256, as it is for values 0
                    // sets (4–62).
                    if ((int)c.V1 >= 0)
                    {
                        c.V0 = a.ReadU8((c.S2 + 0x8u));
                        c.V0 = c.A0 - c.V0;
                    }
                    else
                    {
                        c.V0 = 0u;
                    }
                    a.WriteU8((c.S0 + 0x0u), (byte)c.V0);
                    c.S0 = c.S0 + 0x1u;
                    c.T3 = c.T3 + 0x1u;
                    c.T2 = c.T2 + 0x1u;
                    c.T1 = c.T1 + 0x1u;
                    c.A1 = c.A1 + 0x1u;
                    c.V0 = c.S1;
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    c.S1 = c.S1 - 0x1u;
                }
                c.S1 = c.S1 - 0x1u;
                a.WriteU8((c.S0 + 0x0u), (byte)0u);
                c.S0 = c.S0 + 0x1u;
                c.T3 = c.T3 + 0x1u;
                c.T2 = c.T2 + 0x1u;
                c.T1 = c.T1 + 0x1u;
                c.A1 = c.A1 + 0x1u;
                c.V0 = c.T6;
                if (c.V0 == 0)
                {
                    break;
                }
                c.T6 = c.T6 - 0x1u;
            }
            c.T6 = c.T6 - 0x1u;
            c.A0 = 0xFF0000u;
            c.A0 = c.A0 | 0xFFFFu;
            c.A1 = 0x1F800000u;
            c.A1 = a.ReadU32((c.A1 + 0x88u));
            c.A2 = 0xFF000000u;
            c.V0 = a.ReadU32((c.A1 + 0x78u));
            // The 0x2B40 packet is linked in front of everything linked so far. The mesh rows
            // linked after it come first in the list.
            c.V1 = a.ReadU32((c.S3 + 0x0u));
            c.V0 = a.ReadU32((c.V0 + 0x4u));
            c.V1 = c.V1 & c.A2;
            c.V0 = c.V0 & c.A0;
            c.V1 = c.V1 | c.V0;
            a.WriteU32((c.S3 + 0x0u), c.V1);
            c.V1 = a.ReadU32((c.A1 + 0x78u));
            c.A1 = 0x88880000u;
            c.A1 = c.A1 | 0x8889u;
            c.V0 = a.ReadU32((c.V1 + 0x4u));
            c.A0 = c.S3 & c.A0;
            c.V0 = c.V0 & c.A2;
            c.V0 = c.V0 | c.A0;
            a.WriteU32((c.V1 + 0x4u), c.V0);
            // T6 = (240-edge)*17/240 is the first mesh row to draw. Multiplying by 0x88888889,
            // adding, and shifting right 7 divides by 240. For example, edge 120 gives 2040/240 =
            // 8. Edge 0 gives 17, so no row is drawn; edge 240 gives 0, so all 17 rows are drawn.
            c.V0 = a.ReadU32((c.S2 + 0xCu));
            c.V1 = 0xF0u;
            c.V1 = c.V1 - c.V0;
            c.V0 = c.V1 << 4;
            c.V0 = c.V0 + c.V1;
            product = (long)(int)c.V0 * (long)(int)c.A1;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            c.S5 = c.HI;
            c.V1 = c.S5 + c.V0;
            c.V1 = (uint)((int)(c.V1) >> 7);
            c.V0 = (uint)((int)(c.V0) >> 31);
            c.T6 = c.V1 - c.V0;
            c.V1 = c.T6 << 3;
            c.V1 = c.V1 + c.T6;
            c.V0 = c.V1 << 4;
            c.V0 = c.V1 + c.V0;
            c.V0 = c.V0 << 2;
            // 612 = 0x264, so T0 is the first packet of mesh row T6. S0 = grid + 18*T6 is the
            // matching grid row.
            c.T0 = c.S4 + c.V0;
            c.V0 = a.ReadU32((c.S2 + 0x4u));
            c.V1 = c.V1 << 1;
            c.S0 = c.V0 + c.V1;
            // For each packet, the four color bytes come from grid cells (r,c), (r,c+1), (r+1,c)
            // and (r+1,c+1). Rows up to 16 are drawn, so grid rows up to 17 are read.
            c.T3 = c.S0 + 0x1u;
            c.T2 = c.S0 + 0x12u;
            c.V0 = (((int)(c.T6) < 17) ? 1u : 0u);
            if (c.V0 == 0)
            {
                c.T1 = c.S0 + 0x13u;
            }
            else
            {
                c.T1 = c.S0 + 0x13u;
                c.T8 = 0x78780000u;
                c.T8 = c.T8 | 0x7879u;
                c.T7 = 0xFF0000u;
                c.T7 = c.T7 | 0xFFFFu;
                c.S4 = c.A2;
                // T9 = 240*T6 and S3 = 240*(T6+1). Each row's upper and lower y are edge +
                // 240*row/17 - 240. For example, edge 120, row 8 gives 120+112-240 = -8 and
                // 120+127-240 = 7.
                c.V0 = c.T6 << 4;
                c.V0 = c.V0 - c.T6;
                c.V0 = c.V0 << 4;
                c.S3 = c.V0 + 0xF0u;
                c.T9 = c.V0;
                while (true)
                {
                    ZalriVel.Runtime.Interrupts.Poll(c, m);
                    product = (long)(int)c.T9 * (long)(int)c.T8;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.V1 = c.HI;
                    product = (long)(int)c.S3 * (long)(int)c.T8;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    c.S1 = 0u;
                    c.A0 = a.ReadU16((c.S2 + 0xCu));
                    c.V0 = (uint)((int)(c.V1) >> 3);
                    c.V1 = (uint)((int)(c.T9) >> 31);
                    c.V0 = c.V0 - c.V1;
                    c.V0 = c.A0 + c.V0;
                    c.T5 = c.V0 - 0xF0u;
                    c.V1 = (uint)((int)(c.S3) >> 31);
                    c.A1 = c.HI;
                    c.V0 = (uint)((int)(c.A1) >> 3);
                    c.V0 = c.V0 - c.V1;
                    c.A0 = c.A0 + c.V0;
                    c.T4 = c.A0 - 0xF0u;
                    // Each of the 17 packets takes its four color words from the palette at
                    // [S2+0], indexed by grid byte times 4. It uses the same x spans as the bands
                    // and is chained to the next packet.
                    while (true)
                    {
                        ZalriVel.Runtime.Interrupts.Poll(c, m);
                        a.WriteU16((c.T0 + 0xAu), (ushort)c.T5);
                        a.WriteU16((c.T0 + 0x12u), (ushort)c.T5);
                        a.WriteU16((c.T0 + 0x1Au), (ushort)c.T4);
                        a.WriteU16((c.T0 + 0x22u), (ushort)c.T4);
                        c.V0 = a.ReadU8((c.S0 + 0x0u));
                        c.S0 = c.S0 + 0x1u;
                        c.A1 = c.S1 << 9;
                        product = (long)(int)c.A1 * (long)(int)c.T8;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.A1 = (uint)((int)(c.A1) >> 31);
                        c.V1 = a.ReadU32((c.S2 + 0x0u));
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V1 = c.S1 + 0x1u;
                        c.S1 = c.V1;
                        c.V0 = a.ReadU32((c.V0 + 0x0u));
                        c.A0 = c.S1 << 9;
                        a.WriteU32((c.T0 + 0x4u), c.V0);
                        c.V0 = a.ReadU8((c.T3 + 0x0u));
                        c.V1 = a.ReadU32((c.S2 + 0x0u));
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32((c.V0 + 0x0u));
                        c.T3 = c.T3 + 0x1u;
                        a.WriteU32((c.T0 + 0xCu), c.V0);
                        c.V0 = a.ReadU8((c.T2 + 0x0u));
                        c.V1 = a.ReadU32((c.S2 + 0x0u));
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.V0 = a.ReadU32((c.V0 + 0x0u));
                        c.T2 = c.T2 + 0x1u;
                        a.WriteU32((c.T0 + 0x14u), c.V0);
                        c.V0 = a.ReadU8((c.T1 + 0x0u));
                        c.T1 = c.T1 + 0x1u;
                        c.V1 = a.ReadU32((c.S2 + 0x0u));
                        c.V0 = c.V0 << 2;
                        c.V0 = c.V0 + c.V1;
                        c.A3 = a.ReadU32((c.V0 + 0x0u));
                        c.A2 = c.HI;
                        c.V0 = 0x8u;
                        a.WriteU8((c.T0 + 0x3u), (byte)c.V0);
                        product = (long)(int)c.A0 * (long)(int)c.T8;
                        c.LO = (uint)product;
                        c.HI = (uint)(product >> 32);
                        c.V1 = a.ReadU32((c.T0 + 0x0u));
                        c.V0 = 0x3Au;
                        a.WriteU8((c.T0 + 0x7u), (byte)c.V0);
                        c.V1 = c.V1 & c.S4;
                        a.WriteU32((c.T0 + 0x1Cu), c.A3);
                        c.V0 = (uint)((int)(c.A2) >> 3);
                        c.V0 = c.V0 - c.A1;
                        a.WriteU16((c.T0 + 0x8u), (ushort)c.V0);
                        c.A1 = a.ReadU16((c.T0 + 0x8u));
                        c.A0 = (uint)((int)(c.A0) >> 31);
                        a.WriteU16((c.T0 + 0x18u), (ushort)c.A1);
                        c.S6 = c.HI;
                        c.V0 = (uint)((int)(c.S6) >> 3);
                        c.V0 = c.V0 - c.A0;
                        c.A0 = c.T0 + 0x24u;
                        a.WriteU16((c.T0 + 0x10u), (ushort)c.V0);
                        c.V0 = c.A0 & c.T7;
                        c.V1 = c.V1 | c.V0;
                        c.A2 = a.ReadU16((c.T0 + 0x10u));
                        c.V0 = (((int)(c.S1) < 17) ? 1u : 0u);
                        a.WriteU32((c.T0 + 0x0u), c.V1);
                        a.WriteU16((c.T0 + 0x20u), (ushort)c.A2);
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        c.T0 = c.A0 + 0x0u;
                    }
                    // The inner loop advanced S0 and the corner pointers by 17, so one more step
                    // starts the next grid row 18 bytes later.
                    c.T0 = c.A0 + 0x0u;
                    c.S0 = c.S0 + 0x1u;
                    c.T3 = c.T3 + 0x1u;
                    c.T2 = c.T2 + 0x1u;
                    c.T1 = c.T1 + 0x1u;
                    c.S3 = c.S3 + 0xF0u;
                    c.T9 = c.T9 + 0xF0u;
                    // As with the bands, the row's last packet is closed with all-ones low bits
                    // and then pointed at the old head. The row's first packet, T0-0x264, becomes
                    // the head. Each row is therefore listed ahead of the rows before it.
                    c.V1 = a.ReadU32((c.T0 - 0x24u));
                    c.A0 = 0x1F800000u;
                    c.A0 = a.ReadU32((c.A0 + 0x88u));
                    c.V1 = c.V1 | c.T7;
                    a.WriteU32((c.T0 - 0x24u), c.V1);
                    c.V0 = a.ReadU32((c.A0 + 0x78u));
                    c.T6 = c.T6 + 0x1u;
                    c.V0 = a.ReadU32((c.V0 + 0x4u));
                    c.V1 = c.V1 & c.S4;
                    c.V0 = c.V0 & c.T7;
                    c.V1 = c.V1 | c.V0;
                    a.WriteU32((c.T0 - 0x24u), c.V1);
                    c.A0 = a.ReadU32((c.A0 + 0x78u));
                    c.V0 = c.T0 - 0x264u;
                    c.V1 = a.ReadU32((c.A0 + 0x4u));
                    c.V0 = c.V0 & c.T7;
                    c.V1 = c.V1 & c.S4;
                    c.V1 = c.V1 | c.V0;
                    // The row count is tested before the head write, so the write is done at 719
                    // while looping and at 721 after the last row; every row gets exactly one.
                    c.V0 = (((int)(c.T6) < 17) ? 1u : 0u);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    a.WriteU32((c.A0 + 0x4u), c.V1);
                }
                a.WriteU32((c.A0 + 0x4u), c.V1);
            }
        }
        // The saved registers are reloaded from the same slots used at entry. V0 is cleared before
        // the frame is popped, on both the drawing and the no-space path.
        c.RA = a.ReadU32((c.SP + 0x2Cu));
        c.S6 = a.ReadU32((c.SP + 0x28u));
        c.S5 = a.ReadU32((c.SP + 0x24u));
        c.S4 = a.ReadU32((c.SP + 0x20u));
        c.S3 = a.ReadU32((c.SP + 0x1Cu));
        c.S2 = a.ReadU32((c.SP + 0x18u));
        c.S1 = a.ReadU32((c.SP + 0x14u));
        c.S0 = a.ReadU32((c.SP + 0x10u));
        c.V0 = 0u;
        c.SP += 0x30u;
    }
}
