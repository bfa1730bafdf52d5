/*
 * Returns 0 when A0 is null. Otherwise it builds a word under 0xE2000000 from the record at A0:
 * byte 0 and byte 2, each shifted right by 3, go to bits 10-14 and 15-19. The halfwords at +4 and
 * +6 are negated, masked to 8 bits and shifted right by 3 into bits 0-4 and 5-9.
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
    public static void func_8009D4A0(CpuContext c, IMemory m)
    {
        if (c.A0 != 0)
        {
            c.SP = c.SP - 16;
            c.A1 = m.ReadU8(c.A0);
            c.A1 = c.A1 >> 3;
            m.WriteU32(c.SP, c.A1);
            c.A2 = (uint)(short)m.ReadU16(c.A0 + 4);
            // For +4 = 8: -8 & 0xFF = 0xF8, and >>3 gives 31. With byte 0=16, byte 2=0, +4=8 and
            // +6=16, the result is 0xE2000BDF.
            c.A2 = 0 - c.A2;
            c.A2 = c.A2 & 0xFF;
            c.A2 = (uint)((int)c.A2 >> 3);
            m.WriteU32(c.SP + 8, c.A2);
            c.V0 = m.ReadU8(c.A0 + 2);
            c.A1 = c.A1 << 10;
            c.V0 = c.V0 >> 3;
            m.WriteU32(c.SP + 4, c.V0);
            c.V0 = c.V0 << 15;
            c.V1 = (uint)(short)m.ReadU16(c.A0 + 6);
            c.A0 = 3791650816;
            c.A1 = c.A1 | c.A0;
            c.V0 = c.V0 | c.A1;
            c.V1 = 0 - c.V1;
            c.V1 = c.V1 & 0xFF;
            c.V1 = (uint)((int)c.V1 >> 3);
            c.A0 = c.V1 << 5;
            c.V0 = c.V0 | c.A0;
            c.V0 = c.V0 | c.A2;
            m.WriteU32(c.SP + 12, c.V1);
        }
        else
        {
            c.SP = c.SP - 16;
            c.V0 = 0;
        }
        c.SP = c.SP + 16;
    }
}
