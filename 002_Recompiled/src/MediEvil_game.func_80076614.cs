/*
 * Starts the block at 2148466688+5932. When A3 is zero and the block's first word is already 1, it
 * changes nothing and returns 0. Otherwise it marks the block active and sets the counter at
 * offset 20 to 30. It stores A1 at offset 16 and the flags in A2 at offset 28, and puts A0 in
 * offset 8 or 12 depending on flag 2. It then calls func_80075E30(9), writes 128 and 8 into the
 * object pointed to by GP+1884, and returns 1.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80076614(CpuContext c, IMemory m)
	{
		PSMemory _m = (PSMemory)m;
		c.SP = c.SP - 24;
		if (c.A3 != 0)
		{
			goto L_80076648;
		}
		_m.WriteU32(c.SP + 16, c.RA);
		c.V0 = 2148466688;
		c.V1 = _m.ReadU32(c.V0 + 5932);
		c.V0 = 1;
		if (c.V1 != c.V0)
		{
			c.V0 = 2148466688;
			goto L_8007667C;
		}
		c.V0 = 2148466688;
		c.V0 = 0;
		goto L_80076760;
		L_80076648:
		_m.WriteU32(c.SP + 16, c.RA);
		c.V0 = 2148466688;
		L_8007667C:
		c.A3 = 1;
		c.V1 = c.V0 + 5932;
		_m.WriteU32(c.V0 + 5932, c.A3);
		c.V0 = 30;
		_m.WriteU32(c.V1 + 20, c.V0);
		c.V0 = c.A2 & 2;
		_m.WriteU32(c.V1 + 16, c.A1);
		_m.WriteU32(c.V1 + 28, c.A2);
		if (c.V0 == 0)
		{
			goto L_800766AC;
		}
		// Flag 4 makes the other of offsets 8 and 12 hold 1 instead of 0, with A3 reused as the
		// constant 1. Together with the ±1 step in func_80076718, offset 8 counts up from 0 or 1
		// to A0 when flag 2 is set, or down from A0 otherwise.
		c.V0 = c.A2 & 4;
		_m.WriteU32(c.V1 + 12, c.A0);
		if (c.V0 == 0)
		{
			goto L_800766A4;
		}
		_m.WriteU32(c.V1 + 8, c.A3);
		goto L_800766C0;
		L_800766A4:
		_m.WriteU32(c.V1 + 8, 0);
		goto L_800766C0;
		L_800766AC:
		c.V0 = c.A2 & 4;
		_m.WriteU32(c.V1 + 8, c.A0);
		if (c.V0 == 0)
		{
			goto L_800766B8;
		}
		_m.WriteU32(c.V1 + 12, c.A3);
		goto L_800766C0;
		L_800766B8:
		_m.WriteU32(c.V1 + 12, 0);
		L_800766C0:
		c.V0 = c.A2 & 1;
		if (c.V0 == 0)
		{
			goto L_800766F8;
		}
		c.V0 = 2148466688;
		c.A0 = c.V0 + 5932;
		c.V1 = _m.ReadU32(c.A0 + 8);
		c.V0 = _m.ReadU32(c.A0 + 16);
		if (c.V1 != c.V0)
		{
			goto L_800766F8;
		}
		c.V0 = 2148466688;
		c.V0 = 1;
		_m.WriteU32(c.A0 + 4, c.V0);
		c.V0 = 196608;
		_m.WriteU32(c.A0 + 24, c.V0);
		goto L_80076730;
		L_800766F8:
		c.V0 = 2148466688;
		c.V0 = c.V0 + 5932;
		c.V1 = 65536;
		_m.WriteU32(c.V0 + 4, 0);
		_m.WriteU32(c.V0 + 24, c.V1);
		L_80076730:
		c.A0 = 9;
		c.RA = 0x800766E8;
		func_80075E30(c, _m);
		c.A1 = _m.ReadU32(c.GP + 1884);
		// V0 is set after the call, so this path returns 1.
		c.V0 = 1;
		c.A0 = _m.ReadU32(c.A1);
		c.V1 = 128;
		_m.WriteU16(c.A0 + 268, (ushort)c.V1);
		c.A0 = _m.ReadU32(c.A1);
		c.V1 = 8;
		_m.WriteU16(c.A0 + 270, (ushort)c.V1);
		L_80076760:
		c.RA = _m.ReadU32(c.SP + 16);
		c.SP = c.SP + 24;
		return;
	}
	
}
