/*
 * Makes up to two func_80077788 calls at the position taken from the 12-byte table entry chosen by
 * offset 8 of the GP+1896 object. The first call uses 4584 and runs when the halfword at offset
 * 244 of the GP+1136 object is nonzero. The second uses 4585 and runs when the halfword at offset
 * 246 is nonzero. The word at GP+1880 is cleared in every case.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80076480(CpuContext c, IMemory m)
	{
		PSMemory _m = (PSMemory)m;
		c.V0 = _m.ReadU32(c.GP + 1136);
		c.SP = c.SP - 24;
		_m.WriteU32(c.SP + 16, c.RA);
		c.V0 = _m.ReadU16(c.V0 + 244);
		// T0 records whether the first call was made, so the second call can be offset.
		c.T0 = 0;
		if (c.V0 == 0)
		{
			goto L_800764A4;
		}
		c.A2 = 4584;
		c.A3 = 2139029504;
		c.V0 = _m.ReadU32(c.GP + 1896);
		c.V1 = 2148401152;
		c.A0 = _m.ReadU32(c.V0 + 8);
		c.V1 = c.V1 - 10420;
		c.V0 = c.A0 << 1;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.V1;
		c.A0 = (uint)((short)_m.ReadU16(c.V0 + 8));
		c.A1 = (uint)((short)_m.ReadU16(c.V0 + 10));
		c.A3 = c.A3 | 32639;
		c.RA = 0x800764D4;
		func_80077788(c, _m);
		c.T0 = 1;
		L_800764A4:
		c.V0 = _m.ReadU32(c.GP + 1136);
		c.V0 = _m.ReadU16(c.V0 + 246);
		c.A2 = 4585;
		if (c.V0 == 0)
		{
			goto L_800764E0;
		}
		c.A3 = 2139029504;
		c.A3 = c.A3 | 32639;
		c.V1 = _m.ReadU32(c.GP + 1896);
		c.V0 = 2148401152;
		c.A0 = _m.ReadU32(c.V1 + 8);
		c.V0 = c.V0 - 10420;
		c.V1 = c.A0 << 1;
		c.V1 = c.V1 + c.A0;
		c.V1 = c.V1 << 2;
		c.V1 = c.V1 + c.V0;
		// T0*25 is built as (T0*3)*8 + T0. If the first call ran, the second call's second
		// position is 25 lower, so 100 becomes 75. Otherwise it is unchanged. The result is
		// sign-extended to 16 bits.
		c.V0 = c.T0 << 1;
		c.V0 = c.V0 + c.T0;
		c.V0 = c.V0 << 3;
		c.V0 = c.V0 + c.T0;
		c.A1 = _m.ReadU16(c.V1 + 10);
		c.A0 = (uint)((short)_m.ReadU16(c.V1 + 8));
		c.A1 = c.A1 - c.V0;
		c.A1 = c.A1 << 16;
		c.A1 = (uint)((int)c.A1 >> 16);
		c.RA = 0x80076540;
		func_80077788(c, _m);
		L_800764E0:
		c.RA = _m.ReadU32(c.SP + 16);
		_m.WriteU32(c.GP + 1880, 0);
		c.SP = c.SP + 24;
		return;
	}
	
}
