/*
 * Applies the same clamp-and-pack as func_8009D354, but under 0xE4000000, and func_8009D0C4 feeds
 * it the bottom-right corner. With limits 320 and 240, x=319 and y=239 give 0xE4000000 | 0x13F |
 * 0x3BC00 = 0xE403BD3F.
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
    public static void func_8009D3EC(CpuContext c, IMemory m)
    {
        c.V0 = c.A0 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        // A negative x becomes 0, so a zero-width rectangle at x=0 yields corner -1 and packs as
        // 0.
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
                c.V0 = c.A0;
            }
        }
        c.A0 = c.V0;
        c.V0 = c.A1 << 16;
        c.A2 = (uint)((int)c.V0 >> 16);
        // y is clamped only when it is non-negative; otherwise A1 is zeroed so the masked field is
        // 0.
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
        c.V1 = c.V1 << 10;
        c.V0 = c.A0 & 0x3FF;
        c.A0 = 3825205248;
        c.V0 = c.V0 | c.A0;
        c.V0 = c.V1 | c.V0;
    }
}
