/*
 * When the word at 2148466688+5900 equals 1, this passes that block's address (A1) and a fixed
 * address (A0) to func_80077398, then stores 2 at offset 12 of the GP+1896 object. Otherwise it
 * does nothing.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8007643C(CpuContext c, IMemory m)
	{
		PSMemory _m = (PSMemory)m;
		c.SP = c.SP - 24;
		c.V0 = 2148466688;
		c.A1 = c.V0 + 5900;
		c.V1 = _m.ReadU32(c.V0 + 5900);
		c.V0 = 1;
		_m.WriteU32(c.SP + 16, c.RA);
		if (c.V1 != c.V0)
		{
			goto L_80076478;
		}
		c.A0 = 2148401152;
		c.A0 = c.A0 - 9796;
		c.RA = 0x80076464;
		func_80077398(c, _m);
		c.V1 = _m.ReadU32(c.GP + 1896);
		c.V0 = 2;
		_m.WriteU32(c.V1 + 12, c.V0);
		L_80076478:
		c.RA = _m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}
	
}
