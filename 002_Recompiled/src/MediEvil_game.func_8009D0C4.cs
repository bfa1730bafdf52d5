/*
 * Fills the output record at A0 from the source record at A1 by calling the packing helpers in
 * turn. It stores a clamped top-left corner, a clamped bottom-right corner (x+w-1, y+h-1), the
 * offset pair, a flag word from bytes 22, 23 and halfword 20, a word built from the block at
 * source+12, and a fixed 0xE6000000 as words at +4 through +24. When source byte 24 is nonzero it
 * appends three more words that describe a colored rectangle, in one of two layouts. It finishes
 * by storing a word count at output byte 3.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Context;
using Recompiled;
using static Recompiled.MediEvil_game;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8009D0C4(CpuContext c, IMemory m)
    {
        // The 40-byte frame saves S0, S1 and RA at +24..+32, and uses +16..+23 as scratch for a
        // copy of the rectangle's four halfwords.
        c.SP = c.SP - 40;
        m.WriteU32(c.SP + 24, c.S0);
        // S0 keeps the source pointer and S1 the output pointer across the helper calls, because
        // A0 and A1 are reused as arguments.
        c.S0 = c.A1;
        m.WriteU32(c.SP + 28, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32, c.RA);
        // Halfwords are sign-extended so that the helper's negative test sees values below zero.
        c.A0 = (uint)(short)m.ReadU16(c.S0);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 2);
        c.RA = 0x8009D0EC;
        func_8009D354(c, m);
        m.WriteU32(c.S1 + 4, c.V0);
        // Bottom-right corner: x=10, w=300 gives 10+300-1=309, and each shift pair sign-extends
        // the 16-bit sum before the helper clamps it.
        c.A0 = m.ReadU16(c.S0 + 4);
        c.V0 = m.ReadU16(c.S0);
        c.A1 = m.ReadU16(c.S0 + 2);
        c.A0 = (c.A0 + c.V0);
        c.A0 = (c.A0 - 1);
        c.A0 = c.A0 << 16;
        c.V0 = m.ReadU16(c.S0 + 6);
        c.A0 = (uint)((int)c.A0 >> 16);
        c.A1 = (c.A1 + c.V0);
        c.A1 = (c.A1 - 1);
        c.A1 = c.A1 << 16;
        c.A1 = (uint)((int)c.A1 >> 16);
        c.RA = 0x8009D124;
        func_8009D3EC(c, m);
        m.WriteU32(c.S1 + 8, c.V0);
        c.A0 = (uint)(short)m.ReadU16(c.S0 + 8);
        c.A1 = (uint)(short)m.ReadU16(c.S0 + 10);
        c.RA = 0x8009D138;
        func_8009D484(c, m);
        m.WriteU32(c.S1 + 12, c.V0);
        c.A0 = m.ReadU8(c.S0 + 23);
        c.A1 = m.ReadU8(c.S0 + 22);
        c.A2 = m.ReadU16(c.S0 + 20);
        c.RA = 0x8009D150;
        func_8009D334(c, m);
        // The helper reads its fields through this pointer into the 8-byte block embedded at
        // source+12.
        c.A0 = c.S0 + 12;
        m.WriteU32(c.S1 + 16, c.V0);
        c.RA = 0x8009D15C;
        func_8009D4A0(c, m);
        m.WriteU32(c.S1 + 20, c.V0);
        c.V0 = 3858759680;
        m.WriteU32(c.S1 + 24, c.V0);
        c.V0 = m.ReadU8(c.S0 + 24);
        // Byte 24 decides whether the rectangle words are appended; in both branches T0=7 indexes
        // the next free word after the six at +4..+24.
        if (c.V0 == 0)
        {
            c.T0 = 7;
        }
        else
        {
            c.T0 = 7;
            c.V0 = m.ReadU16(c.S0);
            // x, y, w and h are copied to stack scratch so they can be clamped and adjusted
            // without touching the source record.
            m.WriteU16(c.SP + 16, (ushort)c.V0);
            c.V0 = m.ReadU16(c.S0 + 2);
            m.WriteU16(c.SP + 18, (ushort)c.V0);
            c.A0 = m.ReadU16(c.S0 + 4);
            m.WriteU16(c.SP + 20, (ushort)c.A0);
            c.V0 = m.ReadU16(c.S0 + 6);
            m.WriteU16(c.SP + 22, (ushort)c.V0);
            // w is clamped the same way the corner helpers clamp x: a negative value becomes 0,
            // and a value above the halfword at 0x800E0EAC minus 1 becomes that limit minus 1. For
            // example, limit 320 and w=400 give 319.
            c.V0 = c.A0 << 16;
            c.V1 = (uint)((int)c.V0 >> 16);
            if ((int)c.V1 < 0)
            {
                c.V0 = 0;
            }
            else
            {
                c.V0 = 0;
                c.V0 = 2148401152;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 3756);
                c.V0 = c.V0 - 1;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                c.V1 = 2148401152;
                c.V1 = m.ReadU16(c.V1 + 3756);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 - 1;
                }
                else
                {
                    c.V0 = c.V1 - 1;
                    c.V0 = c.A0;
                }
            }
            // h is clamped against the halfword at 0x800E0EAE in the same way, and the result is
            // stored to scratch +22.
            c.V1 = (uint)(short)m.ReadU16(c.SP + 22);
            c.A0 = m.ReadU16(c.SP + 22);
            if ((int)c.V1 < 0)
            {
                m.WriteU16(c.SP + 20, (ushort)c.V0);
                c.V0 = 0;
            }
            else
            {
                m.WriteU16(c.SP + 20, (ushort)c.V0);
                c.V0 = 2148401152;
                c.V0 = (uint)(short)m.ReadU16(c.V0 + 3758);
                c.V0 = c.V0 - 1;
                c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
                c.V1 = 2148401152;
                c.V1 = m.ReadU16(c.V1 + 3758);
                if (c.V0 != 0)
                {
                    c.V0 = c.V1 - 1;
                }
                else
                {
                    c.V0 = c.V1 - 1;
                    c.V0 = c.A0;
                }
            }
            c.V1 = m.ReadU16(c.SP + 16);
            m.WriteU16(c.SP + 22, (ushort)c.V0);
            // The second layout is chosen only when x and the clamped w both have their low six
            // bits clear: x=64, w=256 takes it, while x=64, w=319 does not.
            c.V0 = c.V1 & 0x3F;
            bool aligned = false;
            if (c.V0 != 0)
            {
                c.A2 = c.T0 << 2;
            }
            else
            {
                c.A2 = c.T0 << 2;
                c.V0 = m.ReadU16(c.SP + 20);
                c.V0 = c.V0 & 0x3F;
                if (c.V0 == 0)
                {
                    c.A1 = c.T0 << 2;
                    aligned = true;
                }
                else
                {
                    c.A1 = c.T0 << 2;
                }
            }
            if (!aligned)
            {
                // Word indexes 7, 8 and 9 become offsets +28, +32 and +36, and T0 ends at 10 in
                // both layouts.
                c.T0 = c.T0 + 1;
                c.A3 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A1 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.V0 = m.ReadU16(c.S0 + 8);
                c.A2 = c.A2 + c.S1;
                // In this layout the stored position is x minus the halfword at source+8 and y
                // minus the one at +10, written back over the scratch copy.
                c.V0 = (c.V1 - c.V0);
                m.WriteU16(c.SP + 16, (ushort)c.V0);
                c.V0 = m.ReadU16(c.SP + 18);
                c.V1 = m.ReadU16(c.S0 + 10);
                c.A0 = 1610612736;
                c.V0 = (c.V0 - c.V1);
                m.WriteU16(c.SP + 18, (ushort)c.V0);
                // Color word: byte 25 goes in bits 0-7, byte 26 in bits 8-15 and byte 27 in bits
                // 16-23, under top byte 0x60.
                c.V0 = m.ReadU8(c.S0 + 27);
                c.V1 = m.ReadU8(c.S0 + 26);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 << 8;
                c.V1 = c.V1 | c.A0;
                c.A0 = m.ReadU8(c.S0 + 25);
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                m.WriteU32(c.A2, c.V0);
                // The halfword pairs at scratch +16 and +20 are read back as whole words for the
                // position and size words.
                c.V0 = m.ReadU32(c.SP + 16);
                c.A3 = c.A3 + c.S1;
                m.WriteU32(c.A3, c.V0);
                c.V0 = m.ReadU32(c.SP + 20);
                c.A1 = c.A1 + c.S1;
                m.WriteU32(c.A1, c.V0);
            }
            else
            {
                c.T0 = c.T0 + 1;
                c.A2 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A3 = c.T0 << 2;
                c.T0 = c.T0 + 1;
                c.A1 = c.A1 + c.S1;
                // The aligned layout uses top byte 0x02 with the same color packing and keeps x
                // and y without the offset subtraction.
                c.A0 = 0x2000000;
                c.V0 = m.ReadU8(c.S0 + 27);
                c.V1 = m.ReadU8(c.S0 + 26);
                c.V0 = c.V0 << 16;
                c.V1 = c.V1 << 8;
                c.V1 = c.V1 | c.A0;
                c.A0 = m.ReadU8(c.S0 + 25);
                c.V0 = c.V0 | c.V1;
                c.V0 = c.V0 | c.A0;
                m.WriteU32(c.A1, c.V0);
                c.V0 = m.ReadU32(c.SP + 16);
                c.A2 = c.A2 + c.S1;
                m.WriteU32(c.A2, c.V0);
                c.V0 = m.ReadU32(c.SP + 20);
                c.A3 = c.A3 + c.S1;
                m.WriteU32(c.A3, c.V0);
            }
        }
        // The stored count is T0-1, which is 6 without the rectangle and 9 with it, matching the
        // number of words written from +4 onward.
        c.V0 = c.T0 - 1;
        m.WriteU8(c.S1 + 3, (byte)c.V0);
        c.RA = m.ReadU32(c.SP + 32);
        c.S1 = m.ReadU32(c.SP + 28);
        c.S0 = m.ReadU32(c.SP + 24);
        c.SP = c.SP + 40;
    }
}
