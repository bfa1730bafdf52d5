/*
 * Advances the block at 2148466688+5932 once per call, then outputs its offset-8 value as text.
 * Counting is skipped when the word at 2148466688-4496 is nonzero. Otherwise the counter at offset
 * 20 is decremented. While it is still nonzero and offset 4 is 1, offset 24 shrinks by the result
 * of func_8005AF44. At zero, offset 8 steps by one, func_80066E28 is called and the counter
 * restarts at 30. Once offsets 8 and 12 match, the block is cleared instead. The text is built on
 * the stack and passed one character at a time to func_80077E54.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80076718(CpuContext c, IMemory m)
	{
		PSMemory _m = (PSMemory)m;
		c.V0 = 2148466688;
		c.V0 = _m.ReadU32(c.V0 - 4496);
		c.SP = c.SP - 72;
		_m.WriteU32(c.SP + 64, c.RA);
		_m.WriteU32(c.SP + 60, c.S1);
		_m.WriteU32(c.SP + 56, c.S0);
		// A nonzero word here skips all counting, and only the text output below runs.
		if (c.V0 != 0)
		{
			goto L_800769D8;
		}
		c.A0 = 2148466688;
		c.S0 = c.A0 + 5932;
		c.V0 = _m.ReadU32(c.S0 + 20);
		c.T0 = c.V0 - 1;
		_m.WriteU32(c.S0 + 20, c.T0);
		if (c.T0 == 0)
		{
			goto L_80076778;
		}
		c.V1 = _m.ReadU32(c.S0 + 4);
		c.V0 = 1;
		if (c.V1 != c.V0)
		{
			c.V1 = 2290614272;
			goto L_80076844;
		}
		c.V1 = 2290614272;
		c.A0 = 3;
		c.A1 = 2;
		c.A2 = 30;
		c.A3 = 29;
		// When the counter started at 30, the fourth argument rises from 0 to 28 as the counter
		// falls; for example, T0=20 gives 9. If offset 4 is not 1, this call is skipped.
		c.A3 = c.A3 - c.T0;
		c.RA = 0x800768D0;
		func_8005AF44(c, _m);
		c.V1 = _m.ReadU32(c.S0 + 24);
		c.V1 = c.V1 - c.V0;
		_m.WriteU32(c.S0 + 24, c.V1);
		goto L_800769D8;
		L_80076778:
		c.V1 = _m.ReadU32(c.S0 + 8);
		c.V0 = _m.ReadU32(c.S0 + 12);
		// Equal offsets 8 and 12 end the run: the GP+1896 fields and the block's first word are
		// cleared. After that, func_80076550 returns -1 and func_80076614 accepts a new start even
		// with A3 zero.
		if (c.V1 == c.V0)
		{
			goto L_800768A4;
		}
		c.V0 = 300;
		c.V1 = _m.ReadU32(c.GP + 1896);
		_m.WriteU32(c.V1 + 12, c.V0);
		c.V0 = 160;
		_m.WriteU16(c.V1 + 16, (ushort)c.V0);
		c.V0 = 8;
		_m.WriteU16(c.V1 + 18, (ushort)c.V0);
		c.V0 = _m.ReadU32(c.S0 + 28);
		c.V0 = c.V0 & 2;
		// Flag 2 steps offset 8 up by one; otherwise it steps down by one.
		if (c.V0 == 0)
		{
			goto L_800767D4;
		}
		c.V0 = _m.ReadU32(c.S0 + 8);
		c.V0 = c.V0 + 1;
		goto L_800767DC;
		L_800767D4:
		c.V0 = _m.ReadU32(c.S0 + 8);
		c.V0 = c.V0 - 1;
		L_800767DC:
		_m.WriteU32(c.S0 + 8, c.V0);
		c.V0 = 2148466688;
		c.A0 = c.V0 + 5932;
		c.V0 = _m.ReadU32(c.A0 + 28);
		c.V0 = c.V0 & 1;
		// With flag 1 set, offset 4 is latched to 1 once offset 8 reaches the value stored at
		// offset 16.
		if (c.V0 == 0)
		{
			goto L_80076804;
		}
		c.V1 = _m.ReadU32(c.A0 + 8);
		c.V0 = _m.ReadU32(c.A0 + 16);
		if (c.V1 != c.V0)
		{
			goto L_80076804;
		}
		c.V0 = 1;
		_m.WriteU32(c.A0 + 4, c.V0);
		L_80076804:
		c.V0 = 2148466688;
		c.A0 = c.V0 + 5932;
		c.V1 = _m.ReadU32(c.A0 + 4);
		c.V0 = 1;
		if (c.V1 == c.V0)
		{
			goto L_80076874;
		}
		c.V0 = 1717960704;
		c.V1 = 60;
		goto L_8007682C;
		L_80076874:
		c.V0 = 1717960704;
		c.V1 = _m.ReadU32(c.A0 + 8);
		c.V0 = c.V0 | 26215;
		// With offset 4 set, the value passed on is 66 - offset8/10, where dividing by 10 is a
		// multiply-high and a shift by 2. For example, 123 gives 66 - 12 = 54. Offset 24 is also
		// reset to 196608. Without offset 4 set, the value is 60.
		long _temp_long_0 = (long)((int)c.V1) * (long)((int)c.V0);
		c.LO = (uint)_temp_long_0;
		c.HI = (uint)(((ulong)_temp_long_0) >> 32);
		c.V0 = 196608;
		c.V1 = (uint)((int)c.V1 >> 31);
		_m.WriteU32(c.A0 + 24, c.V0);
		c.T2 = c.HI;
		c.V0 = (uint)((int)c.T2 >> 2);
		c.V0 = c.V0 - c.V1;
		c.V1 = 66;
		c.V1 = c.V1 - c.V0;
		L_8007682C:
		c.V0 = 2148466688;
		// The low bit of offset 8 picks the first argument: 238 when odd, 239 when even. The
		// computed value goes as the fifth argument on the stack at SP+16.
		c.V0 = _m.ReadU32(c.V0 + 5940);
		c.V0 = c.V0 & 1;
		if (c.V0 == 0)
		{
			goto L_80076890;
		}
		c.V0 = c.V1 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		_m.WriteU32(c.SP + 16, c.V0);
		c.A0 = 238;
		goto L_8007689C;
		L_80076890:
		c.V0 = c.V1 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		_m.WriteU32(c.SP + 16, c.V0);
		c.A0 = 239;
		L_8007689C:
		c.A1 = 0;
		c.A2 = c.A1;
		c.A3 = c.A1;
		c.RA = 0x80076878;
		func_80066E28(c, _m);
		c.V1 = 2148466688;
		goto L_800768B8;
		L_800768A4:
		c.V0 = _m.ReadU32(c.GP + 1896);
		_m.WriteU32(c.V0 + 12, 0);
		_m.WriteU16(c.V0 + 16, 0);
		_m.WriteU16(c.V0 + 18, 0);
		_m.WriteU32(c.A0 + 5932, 0);
		c.V1 = 2148466688;
		L_800768B8:
		c.V0 = 30;
		// 2148466688+5952 is offset 20 of the block, so both outcomes restart the counter at 30.
		_m.WriteU32(c.V1 + 5952, c.V0);
		L_800769D8:
		c.V1 = 2290614272;
		L_80076844:
		c.V0 = 2148466688;
		c.A1 = c.V0 + 5932;
		c.A0 = _m.ReadU32(c.A1 + 8);
		c.V1 = c.V1 | 34953;
		// Multiply-high, add the dividend, shift right 5 and subtract the sign: this gives
		// offset8/60 in T1, and A0 becomes the remainder. For example, 725 gives 12 and 5.
		long _temp_long_1 = (long)((int)c.A0) * (long)((int)c.V1);
		c.LO = (uint)_temp_long_1;
		c.HI = (uint)(((ulong)_temp_long_1) >> 32);
		c.V0 = (uint)((int)c.A0 >> 31);
		c.T2 = c.HI;
		c.V1 = c.T2 + c.A0;
		c.V1 = (uint)((int)c.V1 >> 5);
		c.V1 = c.V1 - c.V0;
		c.T1 = c.V1;
		c.V0 = c.V1 << 4;
		c.V0 = c.V0 - c.V1;
		c.V0 = c.V0 << 2;
		c.A0 = c.A0 - c.V0;
		c.A3 = c.V1 << 16;
		c.A2 = (uint)((int)c.A3 >> 16);
		c.V0 = (uint)(((int)c.A2 < 10) ? 1 : 0);
		c.T0 = c.A0;
		// A T1 of ten or more gives five characters: two digits, ':' (58), two digits, with each
		// digit stored as value + 48. For example, 725 gives "12:05".
		if (c.V0 != 0)
		{
			goto L_800768CC;
		}
		c.V1 = 1717960704;
		c.V1 = c.V1 | 26215;
		long _temp_long_2 = (long)((int)c.A2) * (long)((int)c.V1);
		c.LO = (uint)_temp_long_2;
		c.HI = (uint)(((ulong)_temp_long_2) >> 32);
		c.S1 = 5;
		c.V0 = 58;
		c.A0 = c.A0 << 16;
		c.A1 = (uint)((int)c.A0 >> 16);
		c.T1 = c.HI;
		_m.WriteU8(c.SP + 26, (byte)c.V0);
		c.V0 = (uint)((int)c.A3 >> 31);
		long _temp_long_3 = (long)((int)c.A1) * (long)((int)c.V1);
		c.LO = (uint)_temp_long_3;
		c.HI = (uint)(((ulong)_temp_long_3) >> 32);
		c.A0 = (uint)((int)c.A0 >> 31);
		c.V1 = (uint)((int)c.T1 >> 2);
		c.V1 = c.V1 - c.V0;
		c.V0 = c.V1 + 48;
		_m.WriteU8(c.SP + 24, (byte)c.V0);
		c.V0 = c.V1 << 2;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 1;
		c.V0 = c.A2 - c.V0;
		c.V0 = c.V0 + 48;
		_m.WriteU8(c.SP + 25, (byte)c.V0);
		c.T0 = c.HI;
		c.V1 = (uint)((int)c.T0 >> 2);
		c.V1 = c.V1 - c.A0;
		c.V0 = c.V1 + 48;
		_m.WriteU8(c.SP + 27, (byte)c.V0);
		c.V0 = c.V1 << 2;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 1;
		c.A1 = c.A1 - c.V0;
		c.A1 = c.A1 + 48;
		_m.WriteU8(c.SP + 28, (byte)c.A1);
		goto L_80076AC8;
		L_800768CC:
		c.V0 = 1717960704;
		// A T1 from 1 to 9, or a T1 of 0 with flag 8 at offset 28, gives four characters. For
		// example, 125 gives "2:05", and 5 with flag 8 gives "0:05".
		if ((int)c.A2 > 0)
		{
			goto L_8007697C;
		}
		c.V0 = _m.ReadU32(c.A1 + 28);
		c.V0 = c.V0 & 8;
		if (c.V0 == 0)
		{
			c.V0 = 1717960704;
			goto L_80076964;
		}
		c.V0 = 1717960704;
		L_8007697C:
		c.V0 = c.V0 | 26215;
		c.A0 = c.A0 << 16;
		c.A1 = (uint)((int)c.A0 >> 16);
		long _temp_long_4 = (long)((int)c.A1) * (long)((int)c.V0);
		c.LO = (uint)_temp_long_4;
		c.HI = (uint)(((ulong)_temp_long_4) >> 32);
		c.S1 = 4;
		c.V0 = c.T1 + 48;
		_m.WriteU8(c.SP + 24, (byte)c.V0);
		c.V0 = 58;
		c.A0 = (uint)((int)c.A0 >> 31);
		_m.WriteU8(c.SP + 25, (byte)c.V0);
		c.T2 = c.HI;
		c.V1 = (uint)((int)c.T2 >> 2);
		c.V1 = c.V1 - c.A0;
		c.V0 = c.V1 + 48;
		_m.WriteU8(c.SP + 26, (byte)c.V0);
		c.V0 = c.V1 << 2;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 1;
		c.A1 = c.A1 - c.V0;
		c.A1 = c.A1 + 48;
		_m.WriteU8(c.SP + 27, (byte)c.A1);
		goto L_80076AC8;
		L_80076964:
		c.A0 = c.A0 << 16;
		c.A1 = (uint)((int)c.A0 >> 16);
		// With no minutes and no flag 8, only the remainder is written: two digits for 10 to 59,
		// otherwise one digit taken from T0.
		c.V0 = (uint)(((int)c.A1 < 10) ? 1 : 0);
		if (c.V0 != 0)
		{
			goto L_80076A30;
		}
		c.V0 = 1717960704;
		c.V0 = c.V0 | 26215;
		long _temp_long_5 = (long)((int)c.A1) * (long)((int)c.V0);
		c.LO = (uint)_temp_long_5;
		c.HI = (uint)(((ulong)_temp_long_5) >> 32);
		c.S1 = 2;
		c.V0 = (uint)((int)c.A0 >> 31);
		c.T2 = c.HI;
		c.V1 = (uint)((int)c.T2 >> (int)(c.S1 & 31));
		c.V1 = c.V1 - c.V0;
		c.V0 = c.V1 + 48;
		_m.WriteU8(c.SP + 24, (byte)c.V0);
		c.V0 = c.V1 << (int)(c.S1 & 31);
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 1;
		c.V0 = c.A1 - c.V0;
		c.V0 = c.V0 + 48;
		_m.WriteU8(c.SP + 25, (byte)c.V0);
		goto L_80076AC8;
		L_80076A30:
		c.V0 = c.T0 + 48;
		_m.WriteU8(c.SP + 24, (byte)c.V0);
		c.S1 = 1;
		L_80076AC8:
		c.V0 = 2148335616;
		c.V0 = c.V0 - 6928;
		_m.WriteU32(c.SP + 32, c.V0);
		c.V0 = 1;
		c.A1 = _m.ReadU32(c.GP + 1896);
		c.A0 = 2148401152;
		_m.WriteU16(c.SP + 48, (ushort)c.V0);
		c.V1 = _m.ReadU32(c.A1 + 8);
		c.A0 = c.A0 - 10420;
		c.V0 = c.V1 << 1;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.A0;
		c.V0 = _m.ReadU16(c.V0 + 8);
		_m.WriteU16(c.SP + 44, (ushort)c.V0);
		c.V1 = _m.ReadU32(c.A1 + 8);
		c.V0 = c.V1 << 1;
		c.V0 = c.V0 + c.V1;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.A0;
		c.V0 = _m.ReadU16(c.V0 + 10);
		_m.WriteU16(c.SP + 46, (ushort)c.V0);
		c.V0 = 2148466688;
		c.A0 = _m.ReadU32(c.A1 + 20);
		c.A1 = c.V0 + 5932;
		c.V1 = _m.ReadU32(c.A1 + 4);
		c.V0 = 1;
		// While offset 4 is 1, only the low 8 bits of that word are passed on.
		if (c.V1 != c.V0)
		{
			goto L_80076B44;
		}
		c.A0 = c.A0 & 255;
		L_80076B44:
		c.V0 = _m.ReadU32(c.A1 + 24);
		c.V1 = _m.ReadU32(c.GP + 1504);
		c.S0 = c.SP + 24;
		_m.WriteU32(c.SP + 36, c.A0);
		_m.WriteU32(c.SP + 40, c.V0);
		_m.WriteU32(c.SP + 52, c.V1);
		// S1 holds the character count set above, and the loop reads the characters from SP+24
		// onward.
		if ((int)c.S1 <= 0)
		{
			goto L_80076BB0;
		}
		L_80076B6C:
		ZalriVel.Runtime.Interrupts.Poll(c, _m);
		c.A1 = _m.ReadU8(c.S0);
		c.S0 = c.S0 + 1;
		c.A0 = c.SP + 32;
		c.RA = 0x80076B40;
		func_80077E54(c, _m);
		c.V1 = _m.ReadU16(c.SP + 44);
		c.S1 = c.S1 - 1;
		// Each call's result is added to the halfword at SP+44, so every character starts after
		// the previous one.
		c.V1 = c.V1 + c.V0;
		if ((int)c.S1 <= 0)
		{
			goto L_80076BA4;
		}
		_m.WriteU16(c.SP + 44, (ushort)c.V1);
		goto L_80076B6C;
		L_80076BA4:
		_m.WriteU16(c.SP + 44, (ushort)c.V1);
		L_80076BB0:
		c.RA = _m.ReadU32(c.SP + 64);
		c.S1 = _m.ReadU32(c.SP + 60);
		c.S0 = _m.ReadU32(c.SP + 56);
		c.SP = c.SP + 72;
		return;
	}
	
}
