/*
 * Returns in V0 a value from the block at 2148466688+5932, chosen by the selector in A0. If the
 * block's first word is 0, the result is 0xFFFFFFFF (-1) whatever the selector. Selectors outside
 * 0 to 3 return 0.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80076550(CpuContext c, IMemory m)
	{
		PSMemory _m = (PSMemory)m;
		c.A1 = 0;
		c.V0 = 2148466688;
		c.V1 = _m.ReadU32(c.V0 + 5932);
		if (c.V1 != 0)
		{
			goto L_8007658C;
		}
		c.A2 = c.V0 + 5932;
		c.A1 = 0xFFFFFFFF;
		goto L_80076690;
		L_8007658C:
		c.A2 = c.V0 + 5932;
		c.V0 = 1;
		if (c.A0 == c.V0)
		{
			goto L_800765D0;
		}
		c.V0 = 2;
		if (c.A0 == 0)
		{
			goto L_8007666C;
		}
		if (c.A0 == c.V0)
		{
			goto L_800765B0;
		}
		c.V0 = 3;
		if (c.A0 == c.V0)
		{
			goto L_8007667C;
		}
		c.V0 = c.A1;
		goto L_80076694;
		L_800765B0:
		c.V0 = _m.ReadU32(c.A2 + 12);
		c.V1 = _m.ReadU32(c.A2 + 8);
		c.V0 = c.V0 - c.V1;
		// The absolute value is taken with the sign mask, as (d ^ mask) - mask.
		c.V1 = (uint)((int)c.V0 >> 31);
		c.V0 = c.V0 ^ c.V1;
		c.V0 = c.V0 - c.V1;
		c.V1 = c.V0 << 4;
		c.V1 = c.V1 - c.V0;
		c.V0 = _m.ReadU32(c.A2 + 20);
		c.V1 = c.V1 << 1;
		c.A1 = c.V1 + c.V0;
		goto L_80076690;
		L_800765D0:
		c.V0 = _m.ReadU32(c.A2 + 12);
		c.V1 = _m.ReadU32(c.A2 + 8);
		c.V0 = c.V0 - c.V1;
		c.V1 = (uint)((int)c.V0 >> 31);
		c.V0 = c.V0 ^ c.V1;
		c.V0 = c.V0 - c.V1;
		c.A1 = c.V0 + 1;
		goto L_80076690;
		L_8007666C:
		c.A1 = _m.ReadU32(c.A2 + 8);
		c.V0 = c.A1;
		goto L_80076694;
		L_8007667C:
		c.A1 = _m.ReadU32(c.A2 + 4);
		L_80076690:
		c.V0 = c.A1;
		L_80076694:
		return;
	}
	
}
