/*
 * Clamps the width and height of the rectangle record at A0 in place, builds a word list at
 * 0x800F1C6C with color A1, passes that address to func_8009DD7C and returns 0. When x and the
 * clamped width are both multiples of 64, it builds a short list: header 0x05FFFFFF, 0xE6000000, a
 * flag word, a color word under 0x02, then the position and size. Otherwise a longer list holds
 * fixed words, the rectangle under 0x60, and a header linking to a second block at 0x800F1C94
 * whose words come from func_8009DDC4.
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
    public static void func_8009D618(CpuContext c, IMemory m)
    {
        c.SP = c.SP - 32;
        c.T0 = c.A0;
        m.WriteU32(c.SP + 28, c.RA);
        m.WriteU32(c.SP + 24, c.S2);
        m.WriteU32(c.SP + 20, c.S1);
        m.WriteU32(c.SP + 16, c.S0);
        c.V1 = (uint)(short)m.ReadU16(c.T0 + 4);
        c.A0 = m.ReadU16(c.T0 + 4);
        // A negative width becomes 0, and a width above the halfword at 0x800E0EAC minus 1 becomes
        // that limit minus 1.
        if ((int)c.V1 < 0)
        {
            c.T1 = c.A1;
            c.V0 = 0;
        }
        else
        {
            c.T1 = c.A1;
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
        c.V1 = (uint)(short)m.ReadU16(c.T0 + 6);
        c.A0 = m.ReadU16(c.T0 + 6);
        if ((int)c.V1 < 0)
        {
            // The clamped width and height are written back into the caller's record at +4 and +6,
            // so the caller sees the clamped size afterwards.
            m.WriteU16(c.T0 + 4, (ushort)c.V0);
            c.V1 = 0;
        }
        else
        {
            m.WriteU16(c.T0 + 4, (ushort)c.V0);
            c.V0 = 2148401152;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 3758);
            c.V0 = c.V0 - 1;
            c.V0 = ((int)c.V0 < (int)c.V1) ? 1u : 0u;
            c.V1 = 2148401152;
            c.V1 = m.ReadU16(c.V1 + 3758);
            if (c.V0 != 0)
            {
                c.V1 = c.V1 - 1;
            }
            else
            {
                c.V1 = c.V1 - 1;
                c.V1 = c.A0;
            }
        }
        // x itself is not clamped; only its low six bits are tested, together with those of the
        // clamped width.
        c.V0 = m.ReadU16(c.T0);
        c.V0 = c.V0 & 0x3F;
        bool aligned = false;
        if (c.V0 != 0)
        {
            m.WriteU16(c.T0 + 6, (ushort)c.V1);
        }
        else
        {
            m.WriteU16(c.T0 + 6, (ushort)c.V1);
            c.V0 = m.ReadU16(c.T0 + 4);
            c.V0 = c.V0 & 0x3F;
            if (c.V0 == 0)
            {
                c.V0 = 100597760;
                aligned = true;
            }
            else
            {
                c.V0 = 100597760;
            }
        }
        if (!aligned)
        {
            // A2 is the 24-bit mask 0xFFFFFF, applied to both the second block's address and the
            // color.
            c.A2 = 16711680;
            c.A2 = c.A2 | 0xFFFF;
            c.A0 = 3841916928;
            c.A0 = c.A0 | 0xFFFF;
            c.A3 = 67043328;
            c.A1 = 2148466688;
            c.A1 = c.A1 + 7276;
            c.S0 = 2148466688;
            c.S0 = c.S0 + 7316;
            // Header word: 0x800F1C94 & 0xFFFFFF = 0x0F1C94 under top byte 8, giving 0x080F1C94; 8
            // matches the words written at +4..+32.
            c.V0 = c.S0 & c.A2;
            c.V1 = 134217728;
            c.V0 = c.V0 | c.V1;
            // S1 and S2 hold 0xE3000000 and 0xE5000000 across the func_8009DDC4 calls, which is
            // why they are saved in the frame.
            c.S1 = 3808428032;
            c.S2 = 3841982464;
            m.WriteU32(c.A1, c.V0);
            c.V0 = 3858759680;
            c.A2 = c.T1 & c.A2;
            c.V1 = 1610612736;
            c.A2 = c.A2 | c.V1;
            m.WriteU32(c.A1 + 16, c.V0);
            c.V0 = 2148401152;
            c.V0 = m.ReadU32(c.V0 + 4016);
            c.V1 = 3774873600;
            m.WriteU32(c.A1 + 4, c.S1);
            m.WriteU32(c.A1 + 8, c.A0);
            m.WriteU32(c.A1 + 12, c.S2);
            c.A0 = m.ReadU32(c.V0);
            // Bit 31 of the color argument moves to bit 10 of the flag word at +20, above the low
            // 11 bits read through 0x800E0FB0. For example, A1=0x80204060 sets 0x400 there and
            // makes the word at +24 0x60204060.
            c.V0 = c.T1 >> 31;
            c.V0 = c.V0 << 10;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.A1 + 24, c.A2);
            c.A0 = c.A0 & 0x7FF;
            c.A0 = c.A0 | c.V0;
            m.WriteU32(c.A1 + 20, c.A0);
            c.V0 = m.ReadU32(c.T0);
            // The second block's header is 0x03FFFFFF: top byte 3 for the three words after it,
            // with the low 24 bits all set.
            c.A3 = c.A3 | 0xFFFF;
            m.WriteU32(c.A1 + 28, c.V0);
            c.V0 = m.ReadU32(c.T0 + 4);
            c.A0 = 3;
            m.WriteU32(c.S0, c.A3);
            m.WriteU32(c.A1 + 32, c.V0);
            c.RA = 0x8009D780;
            // func_8009DDC4 is called with 3, 4 and 5, and each result is ORed with a top byte
            // matching the fixed words at +4, +8 and +12 of the first block.
            func_8009DDC4(c, m);
            c.A0 = 4;
            c.V0 = c.V0 | c.S1;
            m.WriteU32(c.S0 + 4, c.V0);
            c.RA = 0x8009D790;
            func_8009DDC4(c, m);
            c.A0 = 5;
            c.V1 = 3825205248;
            c.V0 = c.V0 | c.V1;
            m.WriteU32(c.S0 + 8, c.V0);
            c.RA = 0x8009D7A4;
            func_8009DDC4(c, m);
            c.V0 = c.V0 | c.S2;
            m.WriteU32(c.S0 + 12, c.V0);
        }
        else
        {
            // The short header is 0x05FFFFFF, whose top byte 5 matches the five words written at
            // +4..+20.
            c.V0 = c.V0 | 0xFFFF;
            c.V1 = 16711680;
            c.V1 = c.V1 | 0xFFFF;
            c.A2 = 2148466688;
            c.A2 = c.A2 + 7276;
            m.WriteU32(c.A2, c.V0);
            c.V0 = 3858759680;
            c.V1 = c.T1 & c.V1;
            c.A1 = 33554432;
            m.WriteU32(c.A2 + 4, c.V0);
            c.V0 = 2148401152;
            c.V0 = m.ReadU32(c.V0 + 4016);
            // The color word for this layout keeps the low 24 bits of A1 under top byte 0x02, so
            // 0x80204060 gives 0x02204060.
            c.V1 = c.V1 | c.A1;
            c.A0 = m.ReadU32(c.V0);
            c.V0 = c.T1 >> 31;
            c.V0 = c.V0 << 10;
            m.WriteU32(c.A2 + 12, c.V1);
            c.V1 = 3774873600;
            c.V0 = c.V0 | c.V1;
            c.A0 = c.A0 & 0x7FF;
            c.A0 = c.A0 | c.V0;
            m.WriteU32(c.A2 + 8, c.A0);
            c.V0 = m.ReadU32(c.T0);
            m.WriteU32(c.A2 + 16, c.V0);
            c.V0 = m.ReadU32(c.T0 + 4);
            m.WriteU32(c.A2 + 20, c.V0);
        }
        // Both layouts start at 0x800F1C6C, and that is the address handed to func_8009DD7C.
        c.A0 = 2148466688;
        c.A0 = c.A0 + 7276;
        c.RA = 0x8009D82C;
        func_8009DD7C(c, m);
        c.V0 = 0;
        c.RA = m.ReadU32(c.SP + 28);
        c.S2 = m.ReadU32(c.SP + 24);
        c.S1 = m.ReadU32(c.SP + 20);
        c.S0 = m.ReadU32(c.SP + 16);
        c.SP = c.SP + 32;
    }
}
