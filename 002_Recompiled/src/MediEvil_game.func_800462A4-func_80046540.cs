/*
 * Works on emulated memory through a CpuContext register set and a PSMemory view, reaching shared
 * state through the record pointer stored at 0x1F800000 + 0xA4. func_800462A4 calls func_80042A34,
 * may set bit 0x20 in that record's word at +0x4C, and then runs func_80046350, which does nothing
 * unless that bit is set. func_80046408 reads a state byte from the block at record+0x84 and
 * dispatches through an in-memory jump table to countdown, accumulator and callback steps. It
 * finishes by copying two words into each node of a chain linked through +0x60. The four methods
 * after it repeat the tails of func_80046408 from its jump-table targets and need its stack frame
 * and S0/S1 values already live.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;

namespace Recompiled
{
	public static partial class MediEvil_game
	{
	/// <summary>
	/// Takes an argument in A0 and does nothing when the signed byte at record+0x36 is negative.
	/// Otherwise it calls func_80042A34, then sets bit 0x20 of record+0x4C when the argument is 0,
	/// 1 or 2. For 0 it also calls func_80048548. Every path that does work ends in func_80046350.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800462A4(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		// The 0x18-byte frame holds S0 at +16 and RA at +20, and both are restored before
		// returning.
		c.SP -= 0x18;
		a.WriteU32(c.SP + 16, c.S0);
		// S0 keeps the caller's A0 across the calls below, because it selects the branch after
		// func_80042A34.
		c.S0 = c.A0;
		c.A0 = 0x1F800000; // R_A0 = 0x1f800000
		c.A0 = a.ReadU32(c.A0 + 0xA4);
		a.WriteU32(c.SP + 20, c.RA);
		// The byte is sign-extended, so values 0x80 to 0xFF count as negative and skip all work
		// (0xFF becomes -1).
		c.V0 = (uint)(sbyte)a.ReadU8(c.A0 + 0x36);
		if ((int)c.V0 >= 0)
		{
			// func_80042A34 gets the record pointer still in A0 and -2 in A1.
			c.A1 = 0xFFFFFFFE; // R_A1 = -2
			c.RA = 0x800462D4; // R_RA = 2147771092
			func_80042A34(c, m);
			if (c.S0 != 0)
			{
				c.V0 = (uint)(c.S0 < 3 ? 1 : 0);
			}
			else
			{
				// The argument is 0 here, so the record pointer is read again before bit 0x20 is
				// set. A0 and V0 may have been overwritten by the callee.
				c.V0 = (uint)(c.S0 < 3 ? 1 : 0);
				c.V0 = 0x1F800000; // R_V0 = 0x1f800000
				c.V0 = a.ReadU32(c.V0 + 0xA4);
				c.V1 = a.ReadU32(c.V0 + 0x4C);
				c.A0 = a.ReadU32(c.V0 + 0x8);
				c.V1 = c.V1 | 0x20;
				a.WriteU32(c.V0 + 0x4C, c.V1);
				// func_80048548 gets the byte at +0x43 of the object pointed to by record+0x8 in
				// A0, and 1 in A1.
				c.A0 = a.ReadU8(c.A0 + 0x43);
				c.A1 = 0x1;
				c.RA = 0x80046304; // R_RA = 2147771140
				func_80048548(c, m);
				goto L4;
			}
			// The compare is unsigned, so only 1 or 2 sets bit 0x20 here. Any value from 3 up,
			// including values that are negative when signed, leaves the flags unchanged.
			if (c.V0 != 0)
			{
				c.V1 = 0x1F800000; // R_V1 = 0x1f800000
				c.V1 = a.ReadU32(c.V1 + 0xA4);
				c.V0 = a.ReadU32(c.V1 + 0x4C);
				c.V0 |= 0x20;
				a.WriteU32(c.V1 + 0x4C, c.V0);
			}
		L4:
			c.A0 = 0x1F800000; // R_A0 = 0x1f800000
			c.A0 = a.ReadU32(c.A0 + 0xA4);
			c.RA = 0x80046340; // R_RA = 2147771200
			func_80046350(c, m);
		}
		c.RA = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP += 0x18;
		return;
	}
	/// <summary>
	/// Takes the record in A0 and acts only when bit 0x20 of its word at +0x4C is set. It then
	/// branches on the halfword at +0x1E of the object at record+0x8. A value of 0 does nothing. A
	/// value of 4 decrements a counter and calls func_80078208. Any other value is added to that
	/// counter and func_800949A8 is called. Both non-zero paths then call func_80075E30 with A0 =
	/// 4.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80046350(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		c.SP -= 0x20;
		a.WriteU32(c.SP + 24, c.RA);
		c.V0 = a.ReadU32(c.A0 + 0x4C);
		c.V0 = c.V0 & 0x20;
		if (c.V0 != 0)
		{
			c.A1 = a.ReadU32(c.A0 + 0x8);
			c.V1 = a.ReadU16(c.A1 + 0x1E);
			if (c.V1 == 0)
			{
				c.V0 = 0x4;
			}
			else
			{
				c.V0 = 0x4;
				if (c.V1 == c.V0)
				{
					c.V1 = 0x800F0000; // R_V1 = 0x800f0000
				}
				else
				{
					c.V1 = 0x800F0000; // R_V1 = 0x800f0000
					// 0x800F0000 - 0x16D4 = 0x800EE92C, so the counter word is at 0x800EE97C.
					c.V1 = c.V1 - 0x16D4;
					// A0 still holds the counter's old value when func_800949A8 runs. For example,
					// a counter of 10 and a halfword of 3 store 13 and leave 10 in A0.
					c.A0 = a.ReadU32(c.V1 + 0x50);
					c.V0 = a.ReadU16(c.A1 + 0x1E);
					c.V0 = c.A0 + c.V0;
					a.WriteU32(c.V1 + 0x50, c.V0);
					c.RA = 0x800463A8; // R_RA = 2147771304
					func_800949A8(c, m);
					goto L2;
				}
				c.V0 = 0x800F0000; // R_V0 = 0x800f0000
				c.V1 = c.V0 - 0x16D4;
				c.V0 = a.ReadU32(c.V1 + 0x50);
				// The counter is decremented only when it is non-zero, so it stays at 0 instead of
				// wrapping to 0xFFFFFFFF.
				if (c.V0 == 0)
				{
					c.V0 = c.V0 - 1;
				}
				else
				{
					c.V0 = c.V0 - 1;
					a.WriteU32(c.V1 + 0x50, c.V0);
				}
				// func_80078208 gets the word at 0x800E0000 - 0x61D0 = 0x800D9E30 in A0, A1 = A2 =
				// 0, and A3 = 0x100000 | 0x60E0 = 0x1060E0. The stack argument slots at SP+16 and
				// SP+20 are zeroed.
				c.A3 = 0x100000; // R_A3 = 1048576
				c.V0 = 0x800E0000; // R_V0 = 0x800e0000
				c.A3 = c.A3 | 0x60E0;
				c.A1 = 0x0;
				c.A0 = a.ReadU32(c.V0 - 0x61D0);
				c.A2 = c.A1;
				a.WriteU32(c.SP + 16, 0x0);
				a.WriteU32(c.SP + 20, 0x0);
				c.RA = 0x800463F0; // R_RA = 2147771376
				func_80078208(c, m);
			L2:
				c.A0 = 0x4;
				c.RA = 0x800463F8; // R_RA = 2147771384
				func_80075E30(c, m);
			}
		}
		c.RA = a.ReadU32(c.SP + 24);
		c.SP += 0x20;
		return;
	}
	/// <summary>
	/// Saves RA, S1 and S0 in a 0x20-byte frame. It sets S0 to the state block and S1 to a target
	/// object, then runs the step chosen by the state byte. Every path except the Dispatcher one
	/// finishes with the chain copy at L10 and the epilogue.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80046408(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.SP -= 0x20;
		a.WriteU32(c.SP + 24, c.RA);
		a.WriteU32(c.SP + 20, c.S1);
		a.WriteU32(c.SP + 16, c.S0);
		// When the word at +0x74 is non-null, S1 comes through three hops from it: +0x8, then
		// +0x14, then the word stored there. Otherwise S1 is the word at +0x4 of the object at
		// +0x70. S0 is the block at +0x84.
		c.V1 = a.ReadU32(c.V0 + 0x74);
		c.S0 = a.ReadU32(c.V0 + 0x84);
		if (c.V1 != 0)
		{
			c.V0 = a.ReadU32(c.V1 + 0x8);
			c.V0 = a.ReadU32(c.V0 + 0x14);
			c.S1 = a.ReadU32(c.V0);
		}
		else
		{
			c.V0 = a.ReadU32(c.V0 + 0x70);
			c.S1 = a.ReadU32(c.V0 + 0x4);
		}
		// A state byte of 7 or more skips every step and goes straight to the chain copy at L10.
		c.V1 = a.ReadU8(c.S0);
		c.V0 = (uint)(c.V1 < 7 ? 1 : 0);
		if (c.V0 == 0)
		{
			c.V0 = 0x800C0000; // R_V0 = 0x800c0000
		}
		else
		{
			c.V0 = 0x800C0000; // R_V0 = 0x800c0000
			// The table at 0x800C5870 holds one word per state, so state 3 reads 0x800C587C. The
			// word is matched against five known addresses. Any other address goes to
			// Dispatcher.Call, after which this method returns at once and skips its own epilogue.
			c.V0 = c.V0 + 0x5870;
			c.V1 = c.V1 << 2;
			c.V1 = c.V1 + c.V0;
			c.V0 = a.ReadU32(c.V1);
			switch (c.V0)
			{
				case 0x80046488: goto L0;
				case 0x800464C0: goto L1;
				case 0x8004651C: goto L2;
				case 0x80046540: goto L3;
				case 0x80046668: goto L6;
			}
			Dispatcher.Call(c, m, c.V0);
			return;
		// This is a countdown in byte S0+2 that fires when the decrement wraps 0 to 0xFF. A start
		// value of n therefore fires on call n+1 (2 -> 1 -> 0 -> 0xFF).
		L0:
			c.V0 = a.ReadU8(c.S0 + 0x2);
			c.V1 = 0xFF;
			c.V0 = c.V0 - 1;
			a.WriteU8(c.S0 + 0x2, (byte)c.V0);
			c.V0 = c.V0 & 0xFF;
			if (c.V0 != c.V1) goto L10;
			// When the countdown fires, the next state comes from S0+1, and the words at S0+0x10
			// and S0+0x14 are copied into S1 at the same offsets.
			c.V0 = a.ReadU8(c.S0 + 0x1);
			c.V1 = a.ReadU32(c.S0 + 0x10);
			a.WriteU8(c.S0, (byte)c.V0);
			a.WriteU32(c.S1 + 0x10, c.V1);
			c.V0 = a.ReadU32(c.S0 + 0x14);
			a.WriteU32(c.S1 + 0x14, c.V0);
			goto L10;
		// func_8004B30C is called with the pointer at S0+0x18 only when bit 0x8 of record+0x54 is
		// clear and that pointer is non-null. After that, this step shares L2's +0x30 check.
		L1:
			c.V0 = 0x1F800000; // R_V0 = 0x1f800000
			c.V0 = a.ReadU32(c.V0 + 0xA4);
			c.V0 = a.ReadU32(c.V0 + 0x54);
			c.V0 = c.V0 & 0x8;
			if (c.V0 == 0)
			{
				c.A0 = a.ReadU32(c.S0 + 0x18);
				if (c.A0 != 0)
				{
					c.RA = 0x800464F8; // R_RA = 2147771640
					func_8004B30C(c, m);
				}
			}
			c.V0 = 0x1F800000; // R_V0 = 0x1f800000
			c.V0 = a.ReadU32(c.V0 + 0xA4);
			// The halfword is sign-extended before the compare. Only exactly 0x1000 skips
			// func_8004B978.
			c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x30);
			c.V0 = 0x1000;
			if (c.V1 == c.V0)
			{
				c.A0 = c.S0;
				goto L10;
			}
			c.A0 = c.S0;
			c.A1 = c.S1;
			goto L9;
		L2:
			c.V0 = 0x1F800000; // R_V0 = 0x1f800000
			c.V0 = a.ReadU32(c.V0 + 0xA4);
			c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x30);
			c.V0 = 0x1000;
			if (c.V1 == c.V0)
			{
				c.A0 = c.S0;
				goto L10;
			}
			c.A0 = c.S0;
			c.A1 = c.S1;
			goto L9;
		// Byte S0+3 counts down and wraps like L0's. Until it wraps, control falls to the
		// accumulator step below. On the wrap there is no step: states 5 and 6 reset to 0, state 2
		// becomes 3, and other states stay as they are.
		L3:
			c.V0 = a.ReadU8(c.S0 + 0x3);
			c.V1 = 0xFF;
			c.V0 = c.V0 - 1;
			a.WriteU8(c.S0 + 0x3, (byte)c.V0);
			c.V0 = c.V0 & 0xFF;
			if (c.V0 != c.V1)
			{
				c.V0 = 0x5;
			}
			else
			{
				c.V0 = 0x5;
				c.V1 = a.ReadU8(c.S0);
				if (c.V1 == c.V0)
				{
					c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
				}
				else
				{
					c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
					if (c.V0 == 0)
					{
						c.V0 = 0x2;
					}
					else
					{
						c.V0 = 0x2;
						if (c.V1 == c.V0)
						{
							c.V0 = 0x3;
							goto L4;
						}
						c.V0 = 0x3;
						goto L10;
					}
					c.V0 = 0x6;
					if (c.V1 != c.V0) goto L10;
					goto L5;
				L4:
					a.WriteU8(c.S0, (byte)c.V0);
					goto L10;
				}
				// State 5 only: clears bit 0x10 of halfword S1+0xE and ORs bits 0x30 of the word
				// at +0x18 of record+0x8 into record+0x54, then resets the state.
				c.V0 = a.ReadU16(c.S1 + 0xE);
				c.A0 = 0x1F800000; // R_A0 = 0x1f800000
				c.A0 = a.ReadU32(c.A0 + 0xA4);
				c.V0 = c.V0 & 0xFFEF;
				a.WriteU16(c.S1 + 0xE, (ushort)c.V0);
				c.V0 = a.ReadU32(c.A0 + 0x8);
				c.V0 = a.ReadU32(c.V0 + 0x18);
				c.V1 = a.ReadU32(c.A0 + 0x54);
				c.V0 = c.V0 & 0x30;
				c.V1 = c.V1 | c.V0;
				a.WriteU32(c.A0 + 0x54, c.V1);
			L5:
				a.WriteU8(c.S0, (byte)0);
				goto L10;
			}
			// Three 16-bit accumulators at S0+4, +6 and +8 add the steps at S0+0xA, +0xC and +0xE,
			// wrapping modulo 0x10000. For example, 0xFF00 + 0x0200 stores 0x0100.
			c.V0 = a.ReadU16(c.S0 + 0x4);
			c.A0 = a.ReadU16(c.S0 + 0xA);
			c.V1 = a.ReadU16(c.S0 + 0x6);
			c.A1 = a.ReadU16(c.S0 + 0xC);
			c.V0 = c.V0 + c.A0;
			a.WriteU16(c.S0 + 0x4, (ushort)c.V0);
			c.V0 = a.ReadU16(c.S0 + 0x8);
			c.V1 = c.V1 + c.A1;
			a.WriteU16(c.S0 + 0x6, (ushort)c.V1);
			c.V1 = a.ReadU16(c.S0 + 0xE);
			c.A0 = 0x1F800000; // R_A0 = 0x1f800000
			c.A0 = a.ReadU32(c.A0 + 0xA4);
			c.V0 = c.V0 + c.V1;
			a.WriteU16(c.S0 + 0x8, (ushort)c.V0);
			c.V0 = a.ReadU32(c.A0 + 0x54);
			c.V0 = c.V0 & 0x8;
			// This uses the same gate as L1: a non-null S0+0x18 with bit 0x8 clear goes to L7 for
			// scaling. Otherwise the high byte of each accumulator goes straight into S1+0x10 to
			// +0x12.
			if (c.V0 == 0)
			{
				c.A0 = a.ReadU32(c.S0 + 0x18);
				if (c.A0 != 0) goto L7;
			}
			c.V0 = a.ReadU16(c.S0 + 0x4);
			c.V0 = c.V0 >> 8;
			a.WriteU8(c.S1 + 0x10, (byte)c.V0);
			c.V0 = a.ReadU16(c.S0 + 0x6);
			c.V0 = c.V0 >> 8;
			a.WriteU8(c.S1 + 0x11, (byte)c.V0);
			c.V0 = a.ReadU16(c.S0 + 0x8);
			c.V0 = c.V0 >> 8;
			a.WriteU8(c.S1 + 0x12, (byte)c.V0);
			goto L8;
		// Applies the L7 scaling without advancing the accumulators, but only if the gate passes.
		L6:
			c.V0 = 0x1F800000; // R_V0 = 0x1f800000
			c.V0 = a.ReadU32(c.V0 + 0xA4);
			c.V0 = a.ReadU32(c.V0 + 0x54);
			c.V0 = c.V0 & 0x8;
			if (c.V0 != 0) goto L8;
			c.A0 = a.ReadU32(c.S0 + 0x18);
			if (c.A0 == 0) goto L8;
		// After func_8004B30C returns, each byte at S1+0x10 to +0x12 is read again and becomes
		// (accumulator * byte) >> 15, clamped to 255. An accumulator of 0x8000 keeps the byte
		// (0x8000 * 200 >> 15 = 200). 0xFFFF * 255 >> 15 = 509, which clamps to 255.
		L7:
			c.RA = 0x800466A0; // R_RA = 2147772064
			func_8004B30C(c, m);
			c.V1 = a.ReadU16(c.S0 + 0x4);
			c.V0 = a.ReadU8(c.S1 + 0x10);
			// The operands are at most 0xFFFF and 0xFF, so the product fits in 32 bits and HI is
			// always 0.
			long productRed = (long)(int)c.V1 * (long)(int)c.V0;
			c.LO = (uint)productRed;
			c.HI = (uint)(productRed >> 32);
			c.A2 = c.LO;
			c.V1 = c.A2 >> 15;
			c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.A0 = 255;
			}
			else
			{
				c.A0 = 255;
				c.A0 = c.V1;
			}
			a.WriteU8(c.S1 + 0x10, (byte)c.A0);
			c.V1 = a.ReadU16(c.S0 + 0x6);
			c.V0 = a.ReadU8(c.S1 + 0x11);
			long productGreen = (long)(int)c.V1 * (long)(int)c.V0;
			c.LO = (uint)productGreen;
			c.HI = (uint)(productGreen >> 32);
			c.A2 = c.LO;
			c.V1 = c.A2 >> 15;
			c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.A0 = 255;
			}
			else
			{
				c.A0 = 255;
				c.A0 = c.V1;
			}
			a.WriteU8(c.S1 + 0x11, (byte)c.A0);
			c.V1 = a.ReadU16(c.S0 + 0x8);
			c.V0 = a.ReadU8(c.S1 + 0x12);
			long productBlue = (long)(int)c.V1 * (long)(int)c.V0;
			c.LO = (uint)productBlue;
			c.HI = (uint)(productBlue >> 32);
			c.A2 = c.LO;
			c.V1 = c.A2 >> 15;
			c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.A0 = 255;
			}
			else
			{
				c.A0 = 255;
				c.A0 = c.V1;
			}
			a.WriteU8(c.S1 + 0x12, (byte)c.A0);
		// Unless halfword +0x30 is 0x1000, the word at S1+0x10 is copied back into S0+0x10. Then
		// func_8004B978 gets S0 in A0 and S1 in A1.
		L8:
			c.V0 = 0x1F800000; // R_V0 = 0x1f800000
			c.V0 = a.ReadU32(c.V0 + 0xA4);
			c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x30);
			c.V0 = 0x1000;
			if (c.V1 == c.V0)
			{
				c.A0 = c.S0;
				goto L10;
			}
			c.A0 = c.S0;
			c.V0 = a.ReadU32(c.S1 + 0x10);
			c.A1 = c.S1;
			a.WriteU32(c.A0 + 0x10, c.V0);
		L9:
			c.RA = 0x80046754; // R_RA = 2147772244
			func_8004B978(c, m);
		}
	// The walk starts from the +0x60 link of the node at record+0x74, so the head node's own
	// target is not written here. Each later node's target, reached through +0x8, +0x14 and the
	// word there, receives S1's words at +0x10 and +0x14. A null +0x74 or a null first link copies
	// nothing.
	L10:
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V0 = a.ReadU32(c.V0 + 0x74);
		if (c.V0 != 0)
		{
			c.V0 = a.ReadU32(c.V0 + 0x60);
			if (c.V0 != 0)
			{
				c.A0 = c.V0;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x10);
					a.WriteU32(c.V1 + 0x10, c.V0);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x14);
					a.WriteU32(c.V1 + 0x14, c.V0);
					// The walk stops at the first null link at +0x60.
					c.A0 = a.ReadU32(c.A0 + 0x60);
				} while(c.A0 != 0);
			}
		}
		c.RA = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP += 0x20;
		return;
	}
	/// <summary>
	/// Repeats label L0 of func_80046408 followed by its chain copy. It pushes no frame, yet it
	/// restores RA, S1 and S0 from SP+24/20/16 and pops 0x20, so func_80046408's frame and S0/S1
	/// must already be in place.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80046488(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		c.V0 = a.ReadU8(c.S0 + 0x2);
		c.V1 = 0xFF;
		c.V0 = c.V0 - 1;
		a.WriteU8(c.S0 + 0x2, (byte)c.V0);
		c.V0 = c.V0 & 0xFF;
		if (c.V0 == c.V1)
		{
			c.V0 = a.ReadU8(c.S0 + 0x1);
			c.V1 = a.ReadU32(c.S0 + 0x10);
			a.WriteU8(c.S0, (byte)c.V0);
			a.WriteU32(c.S1 + 0x10, c.V1);
			c.V0 = a.ReadU32(c.S0 + 0x14);
			a.WriteU32(c.S1 + 0x14, c.V0);
		}
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V0 = a.ReadU32(c.V0 + 0x74);
		if (c.V0 != 0)
		{
			c.V0 = a.ReadU32(c.V0 + 0x60);
			if (c.V0 != 0)
			{
				c.A0 = c.V0;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x10);
					a.WriteU32(c.V1 + 0x10, c.V0);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x14);
					a.WriteU32(c.V1 + 0x14, c.V0);
					c.A0 = a.ReadU32(c.A0 + 0x60);
				} while(c.A0 != 0);
			}
		}
		c.RA = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP += 0x20;
		return;
	}
	/// <summary>
	/// Repeats label L1: the gated func_8004B30C call, then func_8004B978 unless halfword +0x30 is
	/// 0x1000, then the chain copy. Like func_80046488, it pops a frame it never pushed.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_800464C0(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V0 = a.ReadU32(c.V0 + 0x54);
		c.V0 = c.V0 & 0x8;
		if (c.V0 == 0)
		{
			c.A0 = a.ReadU32(c.S0 + 0x18);
			if (c.A0 != 0)
			{
				c.RA = 0x800464F8; // R_RA = 2147771640
				func_8004B30C(c, m);
			}
		}
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x30);
		c.V0 = 0x1000;
		if (c.V1 == c.V0)
		{
			c.A0 = c.S0;
		}
		else
		{
			c.A0 = c.S0;
			c.A1 = c.S1;
			c.RA = 0x80046754; // R_RA = 2147772244
			func_8004B978(c, m);
		}
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V0 = a.ReadU32(c.V0 + 0x74);
		if (c.V0 != 0)
		{
			c.V0 = a.ReadU32(c.V0 + 0x60);
			if (c.V0 != 0)
			{
				c.A0 = c.V0;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x10);
					a.WriteU32(c.V1 + 0x10, c.V0);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x14);
					a.WriteU32(c.V1 + 0x14, c.V0);
					c.A0 = a.ReadU32(c.A0 + 0x60);
				} while(c.A0 != 0);
			}
		}
		c.RA = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP += 0x20;
		return;
	}
	/// <summary>
	/// Repeats label L2: only the +0x30 check, func_8004B978 and the chain copy, running on the
	/// same borrowed frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004651C(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x30);
		c.V0 = 0x1000;
		if (c.V1 == c.V0)
		{
			c.A0 = c.S0;
		}
		else
		{
			c.A0 = c.S0;
			c.A1 = c.S1;
			c.RA = 0x80046754; // R_RA = 2147772244
			func_8004B978(c, m);
		}
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V0 = a.ReadU32(c.V0 + 0x74);
		if (c.V0 != 0)
		{
			c.V0 = a.ReadU32(c.V0 + 0x60);
			if (c.V0 != 0)
			{
				c.A0 = c.V0;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x10);
					a.WriteU32(c.V1 + 0x10, c.V0);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x14);
					a.WriteU32(c.V1 + 0x14, c.V0);
					c.A0 = a.ReadU32(c.A0 + 0x60);
				} while(c.A0 != 0);
			}
		}
		c.RA = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP += 0x20;
		return;
	}
	/// <summary>
	/// Repeats label L3: the countdown at S0+3 and the state changes on wrap, or else the
	/// accumulator step with optional scaling. It then runs the L8 copy, func_8004B978 and the
	/// chain copy, all on func_80046408's frame.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_80046540(CpuContext c, IMemory m)
	{
		var a = (PSMemory)m;
		c.V0 = a.ReadU8(c.S0 + 0x3);
		c.V1 = 0xFF;
		c.V0 = c.V0 - 1;
		a.WriteU8(c.S0 + 0x3, (byte)c.V0);
		c.V0 = c.V0 & 0xFF;
		if (c.V0 != c.V1)
		{
			c.V0 = 0x5;
		}
		else
		{
			c.V0 = 0x5;
			c.V1 = a.ReadU8(c.S0);
			if (c.V1 == c.V0)
			{
				c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
			}
			else
			{
				c.V0 = (uint)((int)c.V1 < 6 ? 1 : 0);
				if (c.V0 == 0)
				{
					c.V0 = 0x2;
				}
				else
				{
					c.V0 = 0x2;
					if (c.V1 == c.V0)
					{
						c.V0 = 0x3;
						goto L0;
					}
					c.V0 = 0x3;
					goto L4;
				}
				c.V0 = 0x6;
				if (c.V1 != c.V0) goto L4;
				goto L1;
			L0:
				a.WriteU8(c.S0, (byte)c.V0);
				goto L4;
			}
			c.V0 = a.ReadU16(c.S1 + 0xE);
			c.A0 = 0x1F800000; // R_A0 = 0x1f800000
			c.A0 = a.ReadU32(c.A0 + 0xA4);
			c.V0 = c.V0 & 0xFFEF;
			a.WriteU16(c.S1 + 0xE, (ushort)c.V0);
			c.V0 = a.ReadU32(c.A0 + 0x8);
			c.V0 = a.ReadU32(c.V0 + 0x18);
			c.V1 = a.ReadU32(c.A0 + 0x54);
			c.V0 = c.V0 & 0x30;
			c.V1 = c.V1 | c.V0;
			a.WriteU32(c.A0 + 0x54, c.V1);
		L1:
			a.WriteU8(c.S0, (byte)0);
			goto L4;
		}
		// Reached only while the S0+3 countdown has not wrapped.
		c.V0 = a.ReadU16(c.S0 + 0x4);
		c.A0 = a.ReadU16(c.S0 + 0xA);
		c.V1 = a.ReadU16(c.S0 + 0x6);
		c.A1 = a.ReadU16(c.S0 + 0xC);
		c.V0 = c.V0 + c.A0;
		a.WriteU16(c.S0 + 0x4, (ushort)c.V0);
		c.V0 = a.ReadU16(c.S0 + 0x8);
		c.V1 = c.V1 + c.A1;
		a.WriteU16(c.S0 + 0x6, (ushort)c.V1);
		c.V1 = a.ReadU16(c.S0 + 0xE);
		c.A0 = 0x1F800000; // R_A0 = 0x1f800000
		c.A0 = a.ReadU32(c.A0 + 0xA4);
		c.V0 = c.V0 + c.V1;
		a.WriteU16(c.S0 + 0x8, (ushort)c.V0);
		c.V0 = a.ReadU32(c.A0 + 0x54);
		c.V0 = c.V0 & 0x8;
		if (c.V0 == 0)
		{
			c.A0 = a.ReadU32(c.S0 + 0x18);
			if (c.A0 != 0) goto L2;
		}
		c.V0 = a.ReadU16(c.S0 + 0x4);
		c.V0 = c.V0 >> 8;
		a.WriteU8(c.S1 + 0x10, (byte)c.V0);
		c.V0 = a.ReadU16(c.S0 + 0x6);
		c.V0 = c.V0 >> 8;
		a.WriteU8(c.S1 + 0x11, (byte)c.V0);
		c.V0 = a.ReadU16(c.S0 + 0x8);
		c.V0 = c.V0 >> 8;
		a.WriteU8(c.S1 + 0x12, (byte)c.V0);
		goto L3;
	// The three bytes are read after func_8004B30C returns, so they are scaled from whatever that
	// call left in them.
	L2:
		c.RA = 0x800466A0; // R_RA = 2147772064
		func_8004B30C(c, m);
		c.V1 = a.ReadU16(c.S0 + 0x4);
		c.V0 = a.ReadU8(c.S1 + 0x10);
		long productRed = (long)(int)c.V1 * (long)(int)c.V0;
		c.LO = (uint)productRed;
		c.HI = (uint)(productRed >> 32);
		c.A2 = c.LO;
		c.V1 = c.A2 >> 15;
		c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
		if (c.V0 == 0)
		{
			c.A0 = 255;
		}
		else
		{
			c.A0 = 255;
			c.A0 = c.V1;
		}
		a.WriteU8(c.S1 + 0x10, (byte)c.A0);
		c.V1 = a.ReadU16(c.S0 + 0x6);
		c.V0 = a.ReadU8(c.S1 + 0x11);
		long productGreen = (long)(int)c.V1 * (long)(int)c.V0;
		c.LO = (uint)productGreen;
		c.HI = (uint)(productGreen >> 32);
		c.A2 = c.LO;
		c.V1 = c.A2 >> 15;
		c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
		if (c.V0 == 0)
		{
			c.A0 = 255;
		}
		else
		{
			c.A0 = 255;
			c.A0 = c.V1;
		}
		a.WriteU8(c.S1 + 0x11, (byte)c.A0);
		c.V1 = a.ReadU16(c.S0 + 0x8);
		c.V0 = a.ReadU8(c.S1 + 0x12);
		long productBlue = (long)(int)c.V1 * (long)(int)c.V0;
		c.LO = (uint)productBlue;
		c.HI = (uint)(productBlue >> 32);
		c.A2 = c.LO;
		c.V1 = c.A2 >> 15;
		c.V0 = (uint)(c.V1 < 256 ? 1 : 0);
		if (c.V0 == 0)
		{
			c.A0 = 255;
		}
		else
		{
			c.A0 = 255;
			c.A0 = c.V1;
		}
		a.WriteU8(c.S1 + 0x12, (byte)c.A0);
	L3:
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V1 = (uint)(short)a.ReadU16(c.V0 + 0x30);
		c.V0 = 0x1000;
		if (c.V1 == c.V0)
		{
			c.A0 = c.S0;
		}
		else
		{
			c.A0 = c.S0;
			c.V0 = a.ReadU32(c.S1 + 0x10);
			c.A1 = c.S1;
			// S0+0x10 receives the scaled or copied bytes just written to S1 before func_8004B978
			// runs.
			a.WriteU32(c.A0 + 0x10, c.V0);
			c.RA = 0x80046754; // R_RA = 2147772244
			func_8004B978(c, m);
		}
	L4:
		c.V0 = 0x1F800000; // R_V0 = 0x1f800000
		c.V0 = a.ReadU32(c.V0 + 0xA4);
		c.V0 = a.ReadU32(c.V0 + 0x74);
		if (c.V0 != 0)
		{
			c.V0 = a.ReadU32(c.V0 + 0x60);
			if (c.V0 != 0)
			{
				c.A0 = c.V0;
				do
				{
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x10);
					a.WriteU32(c.V1 + 0x10, c.V0);
					c.V0 = a.ReadU32(c.A0 + 0x8);
					c.V0 = a.ReadU32(c.V0 + 0x14);
					c.V1 = a.ReadU32(c.V0);
					c.V0 = a.ReadU32(c.S1 + 0x14);
					a.WriteU32(c.V1 + 0x14, c.V0);
					c.A0 = a.ReadU32(c.A0 + 0x60);
				} while(c.A0 != 0);
			}
		}
		c.RA = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.SP += 0x20;
		return;
	}
	}
}
