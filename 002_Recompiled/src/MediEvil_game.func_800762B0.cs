/*
 * Sets up the block at 2148466688+5700 and passes it to func_80077398. It then makes one
 * func_80077788 call per slot, for up to 11 slots. The slot count is the word at offset 8 of the
 * object at GP+1384 divided by 300. Each slot uses up 300 of that object's word at offset 4, and
 * the amount left picks a halfword from a table: the last entry, the first entry or one in
 * between.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800762B0(CpuContext c, IMemory m)
	{
		PSMemory _m = (PSMemory)m;
		c.SP = c.SP - 48;
		c.A0 = 2148401152;
		c.A0 = c.A0 - 9824;
		_m.WriteU32(c.SP + 16, c.S0);
		c.S0 = 2148466688;
		c.S0 = c.S0 + 5700;
		c.V0 = _m.ReadU32(c.GP + 1384);
		c.A1 = c.S0;
		_m.WriteU32(c.SP + 40, c.RA);
		_m.WriteU32(c.SP + 36, c.S5);
		_m.WriteU32(c.SP + 32, c.S4);
		_m.WriteU32(c.SP + 28, c.S3);
		_m.WriteU32(c.SP + 24, c.S2);
		_m.WriteU32(c.SP + 20, c.S1);
		c.V1 = _m.ReadU32(c.V0);
		c.V0 = 300;
		// Offset 16 gets 300, offset 20 gets the halfword 3738, and offset 4 gets a copy of the
		// first word of the GP+1384 object. The block (A1) and a fixed address (A0) then go to
		// func_80077398.
		_m.WriteU32(c.S0 + 16, c.V0);
		c.V0 = 3738;
		_m.WriteU16(c.S0 + 20, (ushort)c.V0);
		_m.WriteU32(c.S0 + 4, c.V1);
		c.RA = 0x80076304;
		func_80077398(c, _m);
		c.A0 = 458096640;
		c.A0 = c.A0 | 33205;
		c.V1 = 2148401152;
		c.V1 = c.V1 - 10420;
		c.A2 = _m.ReadU32(c.GP + 1384);
		c.V0 = _m.ReadU32(c.GP + 1896);
		c.A1 = _m.ReadU32(c.A2 + 8);
		c.V0 = _m.ReadU32(c.V0 + 8);
		// The high word of this product, shifted right 5 and minus the sign, is the signed
		// quotient of A1 by 300. For example, 1000 gives 3 slots.
		long _temp_long_0 = (long)((int)c.A1) * (long)((int)c.A0);
		c.LO = (uint)_temp_long_0;
		c.HI = (uint)(((ulong)_temp_long_0) >> 32);
		c.A0 = c.V0 << 1;
		c.A0 = c.A0 + c.V0;
		c.A0 = c.A0 << 2;
		// The index is multiplied by 12 and added to the base, so table entries are 12 bytes long.
		// Their signed halfwords at +8 and +10 give the starting positions.
		c.A0 = c.A0 + c.V1;
		c.A1 = (uint)((int)c.A1 >> 31);
		c.V0 = _m.ReadU32(c.S0 + 24);
		c.V1 = (uint)((short)_m.ReadU16(c.A0 + 8));
		c.V0 = (uint)((int)c.V0 >> 1);
		c.V1 = c.V1 - c.V0;
		c.V0 = (uint)((short)_m.ReadU16(c.A0 + 10));
		// The first position is the entry's +8 value, minus half the block's word at offset 24,
		// plus 7. The second position is the +10 value minus 14.
		c.S2 = c.V1 + 7;
		c.S5 = c.V0 - 14;
		c.T0 = c.HI;
		c.V1 = (uint)((int)c.T0 >> 5);
		c.S1 = c.V1 - c.A1;
		// Counts of 12 or more are capped at 11.
		c.V0 = (uint)(((int)c.S1 < 12) ? 1 : 0);
		if (c.V0 != 0)
		{
			goto L_8007646C;
		}
		c.S1 = 11;
		L_8007646C:
		c.S0 = _m.ReadU32(c.A2 + 4);
		c.S4 = 2148401152;
		// A count of zero or less skips the loop entirely.
		if ((int)c.S1 <= 0)
		{
			goto L_800765A0;
		}
		c.S3 = c.S4 - 9812;
		c.V0 = (uint)(((int)c.S0 < 300) ? 1 : 0);
		L_800764A0:
		ZalriVel.Runtime.Interrupts.Poll(c, _m);
		// A remaining value of 300 or more selects halfword 7 of the table (offset 14).
		if (c.V0 != 0)
		{
			goto L_800764BC;
		}
		c.A2 = _m.ReadU16(c.S3 + 14);
		c.S0 = c.S0 - 300;
		goto L_800764FC;
		L_800764BC:
		c.V0 = 1374355456;
		// A remaining value of exactly zero selects halfword 0.
		if (c.S0 != 0)
		{
			goto L_800764D0;
		}
		c.A2 = _m.ReadU16(c.S4 - 9812);
		c.S0 = c.S0 - 300;
		goto L_800764FC;
		L_800764D0:
		c.V0 = c.V0 | 34079;
		// For 1 to 299, the index S0/50 + 1 picks halfwords 1 to 6. For example, 120 gives 2 + 1 =
		// 3, and with 700 at the start the slots pick 7, 7 and then 3.
		long _temp_long_1 = (long)((int)c.S0) * (long)((int)c.V0);
		c.LO = (uint)_temp_long_1;
		c.HI = (uint)(((ulong)_temp_long_1) >> 32);
		c.V1 = (uint)((int)c.S0 >> 31);
		c.T0 = c.HI;
		c.V0 = (uint)((int)c.T0 >> 4);
		c.V0 = c.V0 - c.V1;
		c.V0 = c.V0 + 1;
		c.V0 = c.V0 << 1;
		c.V0 = c.V0 + c.S3;
		c.A2 = _m.ReadU16(c.V0);
		c.S0 = c.S0 - 300;
		L_800764FC:
		c.A0 = c.S2 << 16;
		// Each slot subtracts 300, and a negative remainder is clamped to 0, so every later slot
		// selects halfword 0.
		if ((int)c.S0 >= 0)
		{
			goto L_8007651C;
		}
		c.S0 = 0;
		L_8007651C:
		c.A0 = (uint)((int)c.A0 >> 16);
		c.A1 = c.S5 << 16;
		c.A1 = (uint)((int)c.A1 >> 16);
		c.S1 = c.S1 - 1;
		// Each following slot is placed 15 further along in the first position.
		c.S2 = c.S2 + 15;
		c.V0 = _m.ReadU32(c.GP + 1896);
		c.A2 = c.A2 << 16;
		c.A3 = _m.ReadU32(c.V0 + 20);
		c.A2 = (uint)((int)c.A2 >> 16);
		c.RA = 0x80076410;
		// The fourth argument is the word at offset 20 of the GP+1896 object. V0 is recomputed
		// after the call before the loop test.
		func_80077788(c, _m);
		c.V0 = (uint)(((int)c.S0 < 300) ? 1 : 0);
		if ((int)c.S1 > 0)
		{
			goto L_800764A0;
		}
		L_800765A0:
		c.RA = _m.ReadU32(c.SP + 40);
		c.S5 = _m.ReadU32(c.SP + 36);
		c.S4 = _m.ReadU32(c.SP + 32);
		c.S3 = _m.ReadU32(c.SP + 28);
		c.S2 = _m.ReadU32(c.SP + 24);
		c.S1 = _m.ReadU32(c.SP + 20);
		c.S0 = _m.ReadU32(c.SP + 16);
		c.SP = c.SP + 48;
		return;
	}
	
}
