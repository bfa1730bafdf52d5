/*
 * Packs a clamped x,y pair into one word. Each 16-bit input is sign-extended; a negative value
 * becomes 0, and a value above a limit minus 1 becomes that limit minus 1. The x limit is the
 * halfword at 0x800E0EAC and the y limit the one at 0x800E0EAE. The results are masked to 10 bits,
 * with x in bits 0-9 and y in bits 10-19, under 0xE3000000; for example, limit 320, x=400, y=-5
 * gives 0xE300013F.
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
    public static void func_8009D354(CpuContext c, IMemory m)
    {
        c.V0 = c.A0 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 < 0)
        {
            c.V0 = 0;
        }
        else
        {
            c.V0 = 0;
            c.V0 = 2148401152;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 3756);
            c.V0 = c.V0 - 1;
            c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
            c.A2 = 2148401152;
            c.A2 = m.ReadU16(c.A2 + 3756);
            if (c.V0 != 0)
            {
                c.V0 = c.A2 - 1;
            }
            else
            {
                c.V0 = c.A2 - 1;
                // When x is in range the original A0 is kept, and any upper bits are dropped by
                // the 0x3FF mask below.
                c.V0 = c.A0;
            }
        }
        c.A0 = c.V0;
        c.V0 = c.A1 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        if ((int)c.A2 >= 0)
        {
            c.V0 = 2148401152;
            c.V0 = (uint)(short)m.ReadU16(c.V0 + 3758);
            c.V0 = c.V0 - 1;
            c.V0 = ((int)c.V0 < (int)c.A2) ? 1u : 0u;
            c.A2 = 2148401152;
            c.A2 = m.ReadU16(c.A2 + 3758);
            if (c.V0 == 0)
            {
                c.V1 = c.A1 & 0x3FF;
            }
            else
            {
                c.V1 = c.A1 & 0x3FF;
                c.A1 = c.A2 - 1;
                c.V1 = c.A1 & 0x3FF;
            }
        }
        else
        {
            c.A1 = 0;
            c.V1 = c.A1 & 0x3FF;
        }
        // Masking happens after clamping; y=239 lands as 239<<10 = 0x3BC00.
        c.V1 = c.V1 << 10;
        c.V0 = c.A0 & 0x3FF;
        c.A0 = 3808428032;
        c.V0 = c.V0 | c.A0;
        c.V0 = c.V1 | c.V0;
    }
}
