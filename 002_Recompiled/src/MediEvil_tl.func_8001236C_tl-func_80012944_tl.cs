/*
 * Functions that work on a shared block reached through the pointer stored at 0x800F0000-9188,
 * using the register context c and memory r. Where a function calls others, it saves RA and the S
 * registers it uses in a frame carved from c.SP and restores them before it returns. func_8001236C
 * walks two slots (index 0 and 1), each a pointer pair at block offsets 432 and 440: it creates
 * the pair when the slot's request bit is set and otherwise services or clears it. func_8001279C
 * watches two table entries and, on a match, runs func_80012840, which resets block fields and
 * fills per-index triples through func_800128BC. The rest step a counter clamped to 0..150, zero
 * fields, or interleave halfwords.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Dispatch;
using Dispatcher = ZalriVel.Runtime.Dispatch.Dispatcher;

namespace Recompiled
{
	public static partial class MediEvil_tl
	{
		// 0x8001236C: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001236C_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	// The 56-byte frame keeps S0–S4 at 32..52 and RA at 52, and leaves 16, 20 and 24 free for
	// stack arguments to callees.
	c.SP -= 56;
	r.WriteU32(c.SP + 40,c.S2);
	c.S2 = 0;
	r.WriteU32(c.SP + 48,c.S4);
	c.S4 = 0x800F0000;
	r.WriteU32(c.SP + 36,c.S1);
	// S2 is the slot index (0, 1) and S1 is S2*4, the byte offset of that slot's words at 432 and
	// 440.
	c.S1 = c.S2;
	r.WriteU32(c.SP + 52,c.RA);
	r.WriteU32(c.SP + 44,c.S3);
	r.WriteU32(c.SP + 32,c.S0);
	while (true)
	{
		Interrupts.Poll(c, m);
		c.A1 = r.ReadU32(c.S4 - 9188);
		c.V1 = c.A1 + c.S1;
		c.V0 = r.ReadU32(c.V1 + 432);
		// An empty first pointer means the slot is either serviced through its 440 pointer,
		// skipped, or created fresh below.
		if (c.V0 == 0)
		{
			c.V0 = r.ReadU32(c.V1 + 440);
			if (c.V0 != 0)
			{
				c.V0 = 0x800F0000;
				goto L_800123D8;
			}
			c.V0 = 0x800F0000;
			c.V0 = r.ReadU32(c.V0 - 4496);
			if (c.V0 != 0)
			{
				c.V0 = 0x800F0000;
				goto L_800124B4;
			}
			c.V0 = 0x800F0000;
			c.V0 = r.ReadU32(c.V0 - 9356);
			if (c.V0 != 0)
			{
				c.V0 = 0x40;
				goto L_800124B4;
			}
			c.V0 = 0x40;
			c.A0 = r.ReadU32(c.A1 + 4);
			// The slot's request bit is 0x40 shifted by the index: 0x40 for slot 0 and 0x80 for
			// slot 1. The bit is cleared before creation, so one request creates one pair.
			c.V1 = c.V0 << ((int)c.S2 & 0x1F);
			c.V0 = c.A0 & c.V1;
			if (c.V0 == 0)
			{
				c.V0 = ~(0 | c.V1);
				goto L_800124B4;
			}
			c.V0 = ~(0 | c.V1);
			c.V0 = c.A0 & c.V0;
			r.WriteU32(c.A1 + 4, c.V0);
			c.RA = 0x80012400;
			MediEvil_game.func_800A43B8(c, m);
			c.V0 = c.V0 & 0xFF;
			c.V1 = r.ReadU32(c.S4 - 9188);
			c.A0 = c.S2 << 8;
			c.V1 = r.ReadU32(c.V1 + 4);
			// S3 is the low byte of the call's result plus index*256; for example, a result of
			// 0x1A5 in slot 1 gives 0xA5+256 = 421.
			c.S3 = c.V0 + c.A0;
			c.V0 = c.V1 & 0x1000;
			if (c.V0 != 0)
			{
				c.RA = 0x80012428;
				MediEvil_game.func_800A43B8(c, m);
				// A high multiply by 0x2AAAAAAB followed by a shift of 3, with the sign
				// correction, gives the quotient of V0 by 48, so V0 ends as the signed remainder
				// mod 48 plus 272. For example, 100 gives quotient 2, 100-96 = 4, and 276.
				c.V1 = 0x2AAA0000;
				c.V1 = c.V1 | 0xAAAB;
				long n = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)n;
				c.HI = (uint)(n >> 32);
				c.V1 = (uint)((int)c.V0 >> 31);
				c.T0 = c.HI;
				c.A0 = (uint)((int)c.T0 >> 3);
				c.A0 = c.A0 - c.V1;
				c.V1 = c.A0 << 1;
				c.V1 = c.V1 + c.A0;
				c.V1 = c.V1 << 4;
				c.V0 = c.V0 - c.V1;
				c.V0 = c.V0 + 272;
			}
			else
			{
				c.V0 = c.V1 & 0x2000;
				if (c.V0 != 0)
				{
					c.RA = 0x80012470;
					MediEvil_game.func_800A43B8(c, m);
					// A high multiply by 0x66666667 and a shift of 5 give the quotient by 80, so
					// S0 = 80*q - V0 is the negated remainder mod 80 (for example, 100 gives
					// 80-100 = -20). This path jumps past the negation at 134.
					c.V1 = 0x66660000;
					c.V1 = c.V1 | 0x6667;
					long o = (long)(int)c.V0 * (long)(int)c.V1;
					c.LO = (uint)o;
					c.HI = (uint)(o >> 32);
					c.V1 = (uint)((int)c.V0 >> 31);
					c.T0 = c.HI;
					c.A0 = (uint)((int)c.T0 >> 5);
					c.A0 = c.A0 - c.V1;
					c.V1 = c.A0 << 2;
					c.V1 = c.V1 + c.A0;
					c.V1 = c.V1 << 4;
					c.S0 = c.V1 - c.V0;
					goto L_80012580;
				}
				c.RA = 0x800124A8;
				MediEvil_game.func_800A43B8(c, m);
				// This is the same divide-by-48 remainder as under bit 0x1000, with 160 added in
				// place of 272.
				c.V1 = 0x2AAA0000;
				c.V1 = c.V1 | 0xAAAB;
				long p = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)p;
				c.HI = (uint)(p >> 32);
				c.V1 = (uint)((int)c.V0 >> 31);
				c.T0 = c.HI;
				c.A0 = (uint)((int)c.T0 >> 3);
				c.A0 = c.A0 - c.V1;
				c.V1 = c.A0 << 1;
				c.V1 = c.V1 + c.A0;
				c.V1 = c.V1 << 4;
				c.V0 = c.V0 - c.V1;
				c.V0 = c.V0 + 160;
			}
			// Reached only from the 0x1000 and default paths, so S0 there is -(remainder+272) or
			// -(remainder+160).
			c.S0 = 0 - c.V0;
L_80012580:
			c.A0 = c.S3;
			c.A1 = c.S0;
			c.A2 = 0;
			c.A3 = 48;
			c.V0 = 2;
			// This is the fifth argument, on the stack, for func_8002A3B4.
			r.WriteU32(c.SP + 16,c.V0);
			c.RA = 0x800124F8;
			MediEvil_game.func_8002A3B4(c, m);
			c.A0 = c.S3;
			c.A1 = c.S0 + 256;
			c.A2 = 0;
			c.V1 = r.ReadU32(c.S4 - 9188);
			c.A3 = 200;
			c.V1 = c.V1 + c.S1;
			// The returned pointer becomes the slot's first word at 432, and its field at +56 is
			// set to 20. V1 = 20 is then reused as the stack argument at SP+20.
			r.WriteU32(c.V1 + 432,c.V0);
			c.V1 = 20;
			r.WriteU32(c.V0 + 56,c.V1);
			c.V0 = 120;
			r.WriteU32(c.SP + 16,c.V0);
			c.V0 = 8;
			r.WriteU32(c.SP + 20,c.V1);
			r.WriteU32(c.SP + 24,c.V0);
			c.RA = 0x80012534;
			func_800110CC(c, m);
			c.A0 = 120;
			c.A1 = 0;
			c.A2 = c.A1;
			c.V1 = r.ReadU32(c.S4 - 9188);
			c.A3 = c.A1;
			c.V1 = c.V1 + c.S1;
			// The result of func_800110CC, called with S0+256 and stack arguments 120, 20 and 8,
			// fills the slot's second word at 440.
			r.WriteU32(c.V1 + 440,c.V0);
			r.WriteU32(c.SP + 16,0);
			c.RA = 0x80012558;
			MediEvil_game.func_80066E28(c, m);
			c.S1 = c.S1 + 4;
			// The increment of S1 is done here and the one at L_800124B4 is skipped, so each
			// iteration advances S1 by exactly 4.
			goto L_80012624;
		}
		c.V0 = r.ReadU32(c.V0 + 4);
		c.V0 = c.V0 & 0x10;
		// When bit 0x10 of the object's word at +4 is set, only the slot word at 432 is zeroed
		// here; the pointer is not passed to any call.
		if (c.V0 != 0)
		{
			r.WriteU32(c.V1 + 432,0);
		}
L_800123D8:
		c.V0 = r.ReadU32(c.S4 - 9188);
		c.V0 = c.V0 + c.S1;
		c.A0 = r.ReadU32(c.V0 + 440);
		if (c.A0 != 0)
		{
			c.V0 = r.ReadU32(c.A0 + 16);
			// A zero at +16 of the 440 object makes it go to func_80011730 and empties the slot. A
			// nonzero value passes it to func_800113A4 and then to the dispatched 0x800113D8, with
			// A0 reloaded from the slot.
			if (c.V0 == 0)
			{
				c.RA = 0x800125AC;
				func_80011730(c, m);
				c.V0 = r.ReadU32(c.S4 - 9188);
				c.V0 = c.V0 + c.S1;
				r.WriteU32(c.V0 + 440,0);
			}
			else
			{
				c.RA = 0x800125C8;
				func_800113A4(c, m);
				c.V0 = r.ReadU32(c.S4 - 9188);
				c.V0 = c.V0 + c.S1;
				c.A0 = r.ReadU32(c.V0 + 440);
				c.RA = 0x800125E0;
				Dispatcher.Call(c, m, 0x800113D8);
			}
		}
L_800124B4:
		c.S1 = c.S1 + 4;
L_80012624:
		c.S2 = c.S2 + 1;
		c.V0 = (uint)(((int)c.S2 < 2) ? 1 : 0);
		if (c.V0 == 0)
		{
			break;
		}
		c.V0 = 0x800F0000;
	}
	c.V0 = 0x800F0000;
	c.A0 = r.ReadU32(c.V0 - 9188);
	c.V0 = r.ReadU32(c.A0 + 4);
	// After both slots, bits 0x1000 and 0x2000 in the block's word at +4 are cleared with the mask
	// 0xFFFFCFFF.
	c.V1 = 0xFFFFCFFF;
	c.V0 = c.V0 & c.V1;
	r.WriteU32(c.A0 + 4,c.V0);
	c.RA = r.ReadU32(c.SP + 52);
	c.S4 = r.ReadU32(c.SP + 48);
	c.S3 = r.ReadU32(c.SP + 44);
	c.S2 = r.ReadU32(c.SP + 40);
	c.S1 = r.ReadU32(c.SP + 36);
	c.S0 = r.ReadU32(c.SP + 32);
	c.SP = c.SP + 56;
	return;
		}

		// 0x80012600: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80012600_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	// This routine starts mid-sequence: it expects A0 to hold the block pointer, V0 its word at
	// +4, and SP a 56-byte frame laid out as in func_8001236C. It clears bits 0x3000, restores
	// S0–S4 and RA, and pops that frame.
	c.V1 = 0xFFFFCFFF;
	c.V0 = c.V0 & c.V1;
	r.WriteU32(c.A0 + 4,c.V0);
	c.RA = r.ReadU32(c.SP + 52);
	c.S4 = r.ReadU32(c.SP + 48);
	c.S3 = r.ReadU32(c.SP + 44);
	c.S2 = r.ReadU32(c.SP + 40);
	c.S1 = r.ReadU32(c.SP + 36);
	c.S0 = r.ReadU32(c.SP + 32);
	c.SP = c.SP + 56;
	return;
		}

		// 0x8001262C: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001262C(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	c.SP = c.SP - 32;
	r.WriteU32(c.SP + 16,c.S0);
	c.S0 = 0;
	r.WriteU32(c.SP + 20,c.S1);
	c.S1 = 0x800F0000;
	r.WriteU32(c.SP + 24,c.RA);
	do
	{
		Interrupts.Poll(c, m);
		// Both slots, 0 and 1, are visited; each non-null pointer at 440 is passed to
		// func_80011730 in A0, and the slot word is left unchanged.
		c.V0 = r.ReadU32(c.S1 - 9188);
		c.V1 = c.S0 << 2;
		c.V0 = c.V0 + c.V1;
		c.A0 = r.ReadU32(c.V0 + 440);
		if (c.A0 != 0)
		{
			c.RA = 0x80012668;
			func_80011730(c, m);
		}
		c.S0 = c.S0 + 1;
		c.V0 = (uint)(((int)c.S0 < 2) ? 1 : 0);
	}
	while (c.V0 != 0);
	c.RA = r.ReadU32(c.SP + 24);
	c.S1 = r.ReadU32(c.SP + 20);
	c.S0 = r.ReadU32(c.SP + 16);
	c.SP = c.SP + 32;
	return;
		}

		// 0x8001268C: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001268C_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	c.V0 = 0x800F0000;
	c.V0 = r.ReadU32(c.V0 - 9188);
	c.SP = c.SP - 24;
	r.WriteU32(c.SP + 16,c.RA);
	c.V0 = r.ReadU32(c.V0 + 4);
	c.V0 = c.V0 & 0x10;
	// When bit 0x10 of the block's word at +4 is set, the counter at +12 of the struct pointed to
	// from 0x800F0000-8060 is zeroed. A nonzero word at -4496 leaves the counter unchanged.
	if (c.V0 == 0)
	{
		c.V0 = 0x800F0000;
	}
	else
	{
		c.V0 = 0x800F0000;
		c.V0 = r.ReadU32(c.V0 - 8060);
		r.WriteU32(c.V0 + 12,0);
		goto L_800127CC;
	}
	c.V0 = 0x800F0000;
	c.V0 = r.ReadU32(c.V0 - 4496);
	if (c.V0 != 0)
	{
		c.V0 = 0x800F0000;
		goto L_800127D0;
	}
	c.V0 = 0x800F0000;
	c.V0 = 0x800F0000;
	c.V0 = r.ReadU32(c.V0 - 9292);
	c.V1 = r.ReadU16(c.V0 + 10);
	// The counter moves only when the low 3 bits of the halfword at +10 are zero. With bit 0x400
	// set it rises by 3 up to 150 (148 becomes 151, which is capped to 150); otherwise it falls by
	// 3 down to 0.
	c.V0 = c.V1 & 0x400;
	if (c.V0 == 0)
	{
		c.V0 = c.V1 & 7;
	}
	else
	{
		c.V0 = c.V1 & 7;
		if (c.V0 != 0)
		{
			c.V0 = 0x800F0000;
			goto L_800127D0;
		}
		c.V0 = 0x800F0000;
		c.A0 = r.ReadU32(c.V0 - 8060);
		c.V0 = r.ReadU32(c.A0 + 12);
		c.V1 = c.V0 + 3;
		c.V0 = (uint)(((int)c.V1 < 151) ? 1 : 0);
		if (c.V0 == 0)
		{
			c.V1 = 150;
		}
		r.WriteU32(c.A0 + 12,c.V1);
		goto L_800127CC;
	}
	if (c.V0 != 0)
	{
		c.V0 = 0x800F0000;
		goto L_800127D0;
	}
	c.V0 = 0x800F0000;
	c.V1 = r.ReadU32(c.V0 - 8060);
	c.V0 = r.ReadU32(c.V1 + 12);
	c.V0 = c.V0 - 3;
	if ((int)c.V0 < 0)
	{
		c.V0 = 0;
	}
	r.WriteU32(c.V1 + 12,c.V0);
L_800127CC:
	c.V0 = 0x800F0000;
L_800127D0:
	c.A2 = r.ReadU32(c.V0 - 8060);
	c.V1 = 0x800F0000;
	c.V0 = r.ReadU32(c.A2 + 12);
	c.V1 = r.ReadU32(c.V1 - 9188);
	// The value passed to func_8006839C is capped at 40. Below 41, the low halfword at +12 is
	// used, sign-extended, which equals the counter for 0..40.
	c.V0 = (uint)(((int)c.V0 < 41) ? 1 : 0);
	if (c.V0 != 0)
	{
		c.A2 = (uint)(short)r.ReadU16(c.A2 + 12);
	}
	else
	{
		c.A2 = 40;
	}
	c.A0 = r.ReadU32(c.V1 + 848);
	c.A1 = 0;
	c.RA = 0x8001278C;
	MediEvil_game.func_8006839C(c, m);
	c.RA = r.ReadU32(c.SP + 16);
	c.SP = c.SP + 24;
	return;
		}

		// 0x8001279C: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001279C_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	c.SP = c.SP - 24;
	c.V0 = 0x800D0000;
	c.A0 = c.V0 - 8852;
	c.V1 = 0x800F0000;
	r.WriteU32(c.SP + 16,c.RA);
	// Each of the two checks reads a signed index, loads a word from a table of 4-byte entries,
	// and compares it with the global word at 0x800F0000-9712.
	c.V0 = (uint)(short)r.ReadU16(c.A0 + 188);
	c.V1 = r.ReadU32(c.V1 - 9712);
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 + c.A0;
	c.V0 = r.ReadU32(c.V0 + 172);
	if (c.V1 != c.V0)
	{
		c.V0 = 0x800D0000;
	}
	else
	{
		c.V0 = 0x800D0000;
		c.V0 = (uint)(short)r.ReadU16(c.A0 + 190);
		if (c.V0 != 0)
		{
			c.V0 = 0x800D0000;
		}
		else
		{
			c.V0 = 0x800D0000;
			c.V0 = 0xFFFFFFFF;
			// On a match with a zero flag, the flag is set to 0xFFFF so the check stays false
			// until the flag is zero again, and func_80012840 runs. The second check is not tried
			// after this.
			r.WriteU16(c.A0 + 190,(ushort)c.V0);
			goto L_80012828;
		}
	}
	c.A0 = c.V0 - 8852;
	c.V1 = 0x800F0000;
	c.V0 = (uint)(short)r.ReadU16(c.A0 + 412);
	c.V1 = r.ReadU32(c.V1 - 9712);
	c.V0 = c.V0 << 2;
	c.V0 = c.V0 + c.A0;
	c.V0 = r.ReadU32(c.V0 + 396);
	if (c.V1 != c.V0)
	{
		goto L_80012830;
	}
	c.V0 = (uint)(short)r.ReadU16(c.A0 + 414);
	if (c.V0 != 0)
	{
		c.V0 = 0xFFFFFFFF;
		goto L_80012830;
	}
	c.V0 = 0xFFFFFFFF;
	r.WriteU16(c.A0 + 414,(ushort)c.V0);
L_80012828:
	c.RA = 0x80012830;
	func_80012840(c, m);
L_80012830:
	c.RA = r.ReadU32(c.SP + 16);
	c.SP = c.SP + 24;
	return;
		}

		// 0x80012840: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80012840(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	c.V0 = 0x80020000;
	c.V0 = r.ReadU32(c.V0 - 29996);
	c.SP = c.SP - 24;
	// func_80015968 runs only when the word at 0x80020000-29996 is nonzero; func_800140F0(0) and
	// the rest always run.
	if (c.V0 == 0)
	{
		r.WriteU32(c.SP + 16,c.RA);
	}
	else
	{
		r.WriteU32(c.SP + 16,c.RA);
		c.RA = 0x8001285C;
		func_80015968(c, m);
	}
	c.A0 = 0;
	c.RA = 0x80012864;
	func_800140F0(c, m);
	c.A0 = 0;
	c.RA = 0x8001286C;
	// The dispatched 0x800128BC fills the triples for index 0 and then index 1.
	Dispatcher.Call(c, m, 0x800128BC);
	c.A0 = 1;
	c.RA = 0x80012874;
	Dispatcher.Call(c, m, 0x800128BC);
	c.V0 = 0x800F0000;
	c.V1 = 0x800F0000;
	c.V1 = r.ReadU32(c.V1 - 9056);
	c.V0 = r.ReadU32(c.V0 - 9188);
	c.V1 = c.V1 & 2;
	r.WriteU32(c.V0 + 296,0);
	r.WriteU32(c.V0 + 300,0);
	r.WriteU32(c.V0 + 304,0);
	// func_8006D9BC(11) is called only when bit 1 of the word at 0x800F0000-9056 is clear. Fields
	// 296, 300, 304 and 316 are zeroed on both paths.
	if (c.V1 != 0)
	{
		r.WriteU32(c.V0 + 316,0);
	}
	else
	{
		r.WriteU32(c.V0 + 316,0);
		c.A0 = 11;
		c.RA = 0x800128A4;
		MediEvil_game.func_8006D9BC(c, m);
	}
	c.RA = 0x800128AC;
	func_80013D24(c, m);
	c.RA = r.ReadU32(c.SP + 16);
	c.SP = c.SP + 24;
	return;
		}

		// 0x800128BC: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800128BC_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	c.A3 = 0x800F0000;
	// The table entries are 24 bytes (A0*3<<3) and the destination records are 32 bytes (A0<<5).
	// For index 1, three signed halfwords at table offsets 24, 26 and 28 go, sign-extended, to
	// block offsets 32+688, 32+692 and 32+696.
	c.A2 = c.A0 << 5;
	c.A1 = 0x80020000;
	c.A1 = c.A1 - 30068;
	c.V0 = c.A0 << 1;
	c.V0 = c.V0 + c.A0;
	c.V0 = c.V0 << 3;
	c.V1 = c.V0 + c.A1;
	c.A0 = r.ReadU32(c.A3 - 9188);
	c.V1 = (uint)(short)r.ReadU16(c.V1);
	c.A2 = c.A2 + c.A0;
	r.WriteU32(c.A2 + 688,c.V1);
	c.V1 = c.A1 + c.V0;
	c.V1 = (uint)(short)r.ReadU16(c.V1 + 2);
	c.A1 = c.A1 + c.V0;
	r.WriteU32(c.A2 + 692,c.V1);
	c.V0 = (uint)(short)r.ReadU16(c.A1 + 4);
	r.WriteU32(c.A2 + 696,c.V0);
		}

		// 0x800128D0: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800128D0_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	// The entry expects V0 = index*2, A0 = index, A1 = table base, A2 = index*32 and A3 =
	// 0x800F0000, as set up in func_800128BC. It then finishes the same copy.
	c.V0 = c.V0 + c.A0;
	c.V0 = c.V0 << 3;
	c.V1 = c.V0 + c.A1;
	c.A0 = r.ReadU32(c.A3 - 9188);
	c.V1 = (uint)(short)r.ReadU16(c.V1);
	c.A2 = c.A2 + c.A0;
	r.WriteU32(c.A2 + 688,c.V1);
	c.V1 = c.A1 + c.V0;
	c.V1 = (uint)(short)r.ReadU16(c.V1 + 2);
	c.A1 = c.A1 + c.V0;
	r.WriteU32(c.A2 + 692,c.V1);
	c.V0 = (uint)(short)r.ReadU16(c.A1 + 4);
	r.WriteU32(c.A2 + 696,c.V0);
		}

		// 0x80012908: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80012908(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	c.V0 = 0x800F0000;
	c.V0 = r.ReadU32(c.V0 - 9188);
	c.V1 = r.ReadU32(c.V0 + 4);
	// Seven block fields are zeroed, and the mask 0xFFFFFFFC clears the two low bits of the word
	// at +4.
	c.A0 = 0xFFFFFFFC;
	r.WriteU32(c.V0 + 40,0);
	r.WriteU32(c.V0 + 44,0);
	r.WriteU32(c.V0 + 92,0);
	r.WriteU32(c.V0 + 96,0);
	r.WriteU32(c.V0 + 252,0);
	r.WriteU32(c.V0 + 352,0);
	r.WriteU32(c.V0 + 356,0);
	c.V1 = c.V1 & c.A0;
	r.WriteU32(c.V0 + 4,c.V1);
		}

		// 0x80012944: func
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80012944_tl(CpuContext c, IMemory m)
		{
	PSMemory r = (PSMemory)m;
	// Halfwords at offsets 0, 4 and 8 of each source (A1, A2, A3) are interleaved into nine
	// consecutive halfwords at A0. A1 supplies positions 0, 3 and 6, A2 supplies 1, 4 and 7, and
	// A3 supplies 2, 5 and 8, so source columns become destination rows.
	c.V0 = r.ReadU16(c.A1);
	r.WriteU16(c.A0,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A1 + 4);
	r.WriteU16(c.A0 + 6,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A1 + 8);
	r.WriteU16(c.A0 + 12,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A2);
	r.WriteU16(c.A0 + 2,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A2 + 4);
	r.WriteU16(c.A0 + 8,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A2 + 8);
	r.WriteU16(c.A0 + 14,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A3);
	r.WriteU16(c.A0 + 4,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A3 + 4);
	r.WriteU16(c.A0 + 10,(ushort)c.V0);
	c.V0 = r.ReadU16(c.A3 + 8);
	r.WriteU16(c.A0 + 16,(ushort)c.V0);
		}
	}
}
