/*
 * Updates the object whose address is stored at 0x1f8000a4, driven by its state byte at +0x5c.
 * func_80011038 sets the halfword at +0x62, clears and sets flag bits, and for states 5 to 17
 * reads a handler address from a word table at 0x80010080, then runs the matching block. The other
 * methods are separate entries into those blocks. They rely on the 0x40-byte frame, saved RA and
 * S0 to S2 that func_80011038 pushed, and either pop it themselves or hand control to the
 * dispatcher at 0x800113D4. S0 holds the word at +0x90 of the object throughout, and the
 * 0x800111C0 block keeps a three-word vector and three deltas in stack slots across its calls.
 */
using static ZalriVel.Runtime.Dispatch.Dispatcher;
namespace Recompiled
{
    public static partial class MediEvil_la
    {
        /// <summary>
        /// The prologue reserves 0x40 bytes and saves RA, S0, S1 and S2 at +0x30..+0x3c. S1 is then
        /// fixed at 0x1f800000 so the object pointer at +0xa4 can be read again after calls. The
        /// epilogue at the end reverses this on every path except the default switch case.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011038(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
{
	c.SP = c.SP -  0x40u;
	mem.WriteU32(c.SP + 
 0x34u, c.S1);
	c.S1 = 
 0x1f800000u;
	c.A0 = mem.ReadU32(c.S1 + 
 0xa4u);
	mem.WriteU32(c.SP + 
 0x3cu, c.RA);
	mem.WriteU32(c.SP + 
 0x38u, c.S2);
	mem.WriteU32(c.SP + 
 0x30u, c.S0);
	c.V1 = mem.ReadU8(c.A0 + 
 0x5cu);
	c.S0 = mem.ReadU32(c.A0 + 
 0x90u);
	// Subtracting 8 and comparing unsigned catches exactly states 8 and 9 in one test. State 10
	// gives 2 and state 7 wraps to 0xFFFFFFFF, so both fail.
	c.V0 = (uint)(c.V1 - 
 0x8u);
	c.V0 = (c.V0 < 
 0x2u) ? 1u : 0u;
	if (c.V0 != 
 0u)
	{
		c.V0 = 
 0x5u;
		mem.WriteU16(c.A0 + 
 0x62u, (ushort)(c.V0));
	}
	else
	{
		c.V0 = 
 0x5u;
		// Sign-extending the byte turns 128..255 negative, so only state 15 matches the next test;
		// it stores 0 at +0x62.
		c.V0 = c.V1 << 
 0x18;
		c.V0 = (uint)((int)c.V0 >> 
 0x18);
		c.V1 = 
 0xfu;
		if (c.V0 == c.V1)
		{
			mem.WriteU16(c.A0 + 
 0x62u, (ushort)(
 0x0u));
		}
		else
		{
			// Every other state stores the value returned by func_800A43B8, modulo 240, at +0x62.
			c.RA = 
 0x80011090u;
			MediEvil_game.func_800A43B8(c, m);
			// Multiplying by 0x88888889, keeping HI, adding V0 and shifting right 7 is a signed
			// division by 240. Subtracting V0>>31 rounds negative quotients toward zero. For
			// example, 500 gives a quotient of 2.
			c.V1 = 
 0x88880000u;
			c.V1 = c.V1 | 
 0x8889u;
			{ var mul64 = ((long)(int)c.V0 * (long)(int)c.V1); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
			c.V1 = (uint)((int)c.V0 >> 
 0x1f);
			c.T0 = c.HI;
			c.A0 = c.T0 + c.V0;
			c.A0 = (uint)((int)c.A0 >> 
 0x7);
			c.A0 = c.A0 - c.V1;
			// Rebuilds quotient*240 as ((q<<4)-q)<<4, which is q*15*16. For 500 that is 480,
			// leaving a remainder of 20. A negative input keeps its sign, so -10 stores 0xFFF6.
			c.V1 = c.A0 << 
 0x4;
			c.V1 = c.V1 - c.A0;
			c.V1 = c.V1 << 
 0x4;
			// The object pointer is read again because A0 was reused for the quotient.
			c.A0 = mem.ReadU32(c.S1 + 
 0xa4u);
			c.V0 = c.V0 - c.V1;
			mem.WriteU16(c.A0 + 
 0x62u, (ushort)(c.V0));
		}
	}
	// All states then run the same reset. It zeroes the word at +0x18 of the block at +0x8c,
	// clears bit 1 of the flags at +0x50, and copies the word at +0x34 of the block at +0x8 to
	// +0x68 of the block at +0x80.
	c.A1 = 
 0x1f800000u;
	c.A0 = mem.ReadU32(c.A1 + 
 0xa4u);
	c.V0 = mem.ReadU32(c.A0 + 
 0x8cu);
	mem.WriteU32(c.V0 + 
 0x18u, 
 0u);
	c.V0 = mem.ReadU32(c.A0 + 
 0x50u);
	c.V1 = 
 0xfffffffdu;
	c.V0 = c.V0 & c.V1;
	mem.WriteU32(c.A0 + 
 0x50u, c.V0);
	c.V0 = mem.ReadU32(c.A0 + 
 0x8u);
	c.V1 = mem.ReadU32(c.A0 + 
 0x80u);
	c.V0 = mem.ReadU32(c.V0 + 
 0x34u);
	mem.WriteU32(c.V1 + 
 0x68u, c.V0);
	// Sets bit 3 of the byte at +0x34; the 0x8001138C case clears it again.
	c.V0 = mem.ReadU8(c.A0 + 
 0x34u);
	c.V0 = c.V0 | 
 0x8u;
	mem.WriteU8(c.A0 + 
 0x34u, (byte)(c.V0));
	c.A0 = mem.ReadU32(c.A1 + 
 0xa4u);
	// Clears bits 5-7 (mask 0xffffff1f) and bit 11 (mask 0xfffff7ff) of +0x50 in one write. Some
	// cases later set bit 1, bit 11 or bits 5-7 back.
	c.V0 = 
 0xffffff1fu;
	c.V1 = mem.ReadU32(c.A0 + 
 0x50u);
	c.A1 = 
 0xfffff7ffu;
	c.V1 = c.V1 & c.V0;
	c.V0 = mem.ReadU8(c.A0 + 
 0x5cu);
	c.V1 = c.V1 & c.A1;
	mem.WriteU32(c.A0 + 
 0x50u, c.V1);
	// The index is state minus 5, sign-extended from the byte, and the compare is unsigned. Only
	// states 5..17 (index 0..12) use the table. Below 5 the index goes negative and fails; 200
	// becomes -61, which also fails.
	c.V0 = c.V0 - 
 0x5u;
	c.V0 = c.V0 << 
 0x18;
	c.V1 = (uint)((int)c.V0 >> 
 0x18);
	c.V0 = (c.V1 < 
 0xdu) ? 1u : 0u;
	if (c.V0 == 
 0u)
	{
		// An out-of-range state does nothing more and goes straight to the epilogue.
		c.V0 = 
 0x80010000u;
	}
	else
	{
		// Each table entry is a 4-byte code address at 0x80010080 + index*4. The switch matches
		// that address, so the table contents, not the index, choose the block.
		c.V0 = 
 0x80010000u;
		c.V0 = c.V0 + 
 0x80u;
		c.V1 = c.V1 << 
 0x2;
		c.V1 = c.V1 + c.V0;
		c.V0 = mem.ReadU32(c.V1 + 
 0x0u);
		switch (c.V0)
		{
			// Writes 0x19 to +0x68 of the block at +0x80, replacing the value copied there above.
			// It then calls func_80048548 with A0=0x8d and A1=1.
			case 
 0x80011168u:
				c.A0 = 
 0x8du;
				c.V0 = 
 0x1f800000u;
				c.V0 = mem.ReadU32(c.V0 + 
 0xa4u);
				c.A1 = 
 0x1u;
				c.V1 = mem.ReadU32(c.V0 + 
 0x80u);
				c.V0 = 
 0x19u;
				mem.WriteU32(c.V1 + 
 0x68, c.V0);
				c.RA = 
 0x80011188u;
				MediEvil_game.func_80048548(c, m);
				break;
			// Both table addresses run the same body, which sets bit 1 of +0x50 again.
			case 
 0x80011190u:
			case 
 0x800111A8u:
				c.V0 = 
 0x1f800000u;
				c.V1 = mem.ReadU32(c.V0 + 
 0xa4u);
				c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
				c.V0 = c.V0 | 
 0x2u;
				mem.WriteU32(c.V1 + 
 0x50u, c.V0);
				break;
			// Before the vector work, sets bit 10 in +0x28 of the block at +0xc, bit 12 in +0x50
			// and bit 6 in +0x4c.
			case 
 0x800111C0u:
				c.S1 = 
 0x1f800000u;
				c.A0 = mem.ReadU32(c.S1 + 
 0xa4u);
				c.V1 = mem.ReadU32(c.A0 + 
 0xcu);
				c.V0 = mem.ReadU32(c.V1 + 
 0x28u);
				c.V0 = c.V0 | 
 0x400u;
				mem.WriteU32(c.V1 + 
 0x28u, c.V0);
				c.V0 = mem.ReadU32(c.A0 + 
 0x50u);
				c.V1 = mem.ReadU32(c.A0 + 
 0x4cu);
				c.V0 = c.V0 | 
 0x1000u;
				c.V1 = c.V1 | 
 0x40u;
				mem.WriteU32(c.A0 + 
 0x50u, c.V0);
				mem.WriteU32(c.A0 + 
 0x4cu, c.V1);
				// Builds a three-word vector at SP+0x20..0x28 from the signed halfwords at +0x14,
				// +0x16 and +0x18 of the block at S0+0x20. S2 keeps the vector's address for the
				// later call.
				c.V0 = mem.ReadU32(c.S0 + 
 0x20u);
				c.V0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x14u);
				mem.WriteU32(c.SP + 
 0x20u, c.V0);
				c.V0 = mem.ReadU32(c.S0 + 
 0x20u);
				c.S2 = c.SP + 
 0x20u;
				c.V0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x16u);
				c.A1 = c.S2;
				mem.WriteU32(c.SP + 
 0x24u, c.V0);
				c.V0 = mem.ReadU32(c.S0 + 
 0x20u);
				c.A0 = 
 0x0u;
				c.V0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x18u);
				c.A2 = c.A0;
				mem.WriteU32(c.SP + 
 0x28u, c.V0);
				// func_800361B4 gets A0=0, A1=vector and A2=0. The signed halfword at +0x10 of the
				// address it returns in V0 replaces the vector's middle component.
				c.RA = 
 0x8001123Cu;
				MediEvil_game.func_800361B4(c, m);
				c.A0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x10u);
				c.A1 = mem.ReadU32(c.S1 + 
 0xa4u);
				c.V0 = mem.ReadU32(c.SP + 
 0x20u);
				mem.WriteU32(c.SP + 
 0x24u, c.A0);
				// The deltas from the object's words at +0x24, +0x28 and +0x2c to the vector are
				// saved at SP+0x10..0x18. Their squares, each the low 32 bits of a 64-bit product,
				// are summed into A0 for func_8009B1AC.
				c.V1 = mem.ReadU32(c.A1 + 
 0x24u);
				c.V0 = c.V0 - c.V1;
				{ var mul64 = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
				mem.WriteU32(c.SP + 
 0x10u, c.V0);
				c.V0 = mem.ReadU32(c.A1 + 
 0x28u);
				c.A3 = c.LO;
				c.A0 = c.A0 - c.V0;
				{ var mul64 = ((long)(int)c.A0 * (long)(int)c.A0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
				c.V0 = mem.ReadU32(c.SP + 
 0x28u);
				mem.WriteU32(c.SP + 
 0x14u, c.A0);
				c.V1 = mem.ReadU32(c.A1 + 
 0x2cu);
				c.A2 = c.LO;
				c.V0 = c.V0 - c.V1;
				{ var mul64 = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
				mem.WriteU32(c.SP + 
 0x18u, c.V0);
				c.A0 = c.A3 + c.A2;
				c.V1 = c.LO;
				c.A0 = c.A0 + c.V1;
				c.RA = 
 0x800112A4u;
				MediEvil_game.func_8009B1AC(c, m);
				// Divides the result by 32, rounding toward zero. Adding 31 to a negative value
				// before the arithmetic shift turns -40 into -1 instead of -2, and -5 into 0. For
				// example, 320 gives 10.
				if ((int)c.V0 < 0)
				{
					c.V0 = c.V0 + 
 0x1fu;
				}
				c.V0 = (uint)((int)c.V0 >> 
 0x5);
				// A count of 0 is replaced by 1 at S0+0x24, so the divisions below never get a
				// zero divisor from this path.
				if (c.V0 != 
 0u)
				{
					mem.WriteU32(c.S0 + 
 0x24u, c.V0);
				}
				else
				{
					mem.WriteU32(c.S0 + 
 0x24u, c.V0);
					c.V0 = 
 0x1u;
					mem.WriteU32(c.S0 + 
 0x24u, c.V0);
				}
				// Each delta is scaled by 65536 and divided by the count, with results going to
				// S0+0x44, +0x48 and +0x4c. For a delta of 30 and a count of 10 the result is
				// 196608.
				c.V0 = mem.ReadU32(c.SP + 
 0x10u);
				c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
				c.V0 = c.V0 << 
 0x10;
				// A zero divisor leaves LO unchanged. 0x80000000 / -1 is special-cased to
				// 0x80000000 because C# integer division of int.MinValue by -1 throws.
				if (c.V1 != 
 0u)
				{
					if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
					else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
				}
				c.V0 = c.LO;
				mem.WriteU32(c.S0 + 
 0x44u, c.V0);
				c.V0 = mem.ReadU32(c.SP + 
 0x14u);
				c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
				c.V0 = c.V0 << 
 0x10;
				if (c.V1 != 
 0u)
				{
					if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
					else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
				}
				c.V0 = c.LO;
				c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
				// 0x8000000 divided by the count goes to S0+0x28, for example 13421772 for a count
				// of 10.
				c.A0 = 
 0x8000000u;
				if (c.V1 != 
 0u)
				{
					if (c.A0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
					else { c.LO = (uint)((int)c.A0 / (int)c.V1); c.HI = (uint)((int)c.A0 % (int)c.V1); }
				}
				c.A0 = c.LO;
				mem.WriteU32(c.S0 + 
 0x48u, c.V0);
				c.V0 = mem.ReadU32(c.SP + 
 0x18u);
				c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
				c.V0 = c.V0 << 
 0x10;
				if (c.V1 != 
 0u)
				{
					if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
					else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
				}
				c.V0 = c.LO;
				c.V1 = mem.ReadU32(c.S1 + 
 0xa4u);
				// Zeroes S0+0x2c and +0x30. It then stores the object's three coordinates at
				// +0x24..+0x2c, shifted left 16 like the divided deltas, into S0+0x34..0x3c.
				mem.WriteU32(c.S0 + 
 0x2cu, 
 0u);
				mem.WriteU32(c.S0 + 
 0x30u, 
 0u);
				mem.WriteU32(c.S0 + 
 0x28u, c.A0);
				mem.WriteU32(c.S0 + 
 0x4cu, c.V0);
				c.V0 = mem.ReadU32(c.V1 + 
 0x24u);
				c.A1 = c.S2;
				c.V0 = c.V0 << 
 0x10;
				mem.WriteU32(c.S0 + 
 0x34u, c.V0);
				c.V0 = mem.ReadU32(c.V1 + 
 0x28u);
				c.A3 = 
 0x0u;
				c.V0 = c.V0 << 
 0x10;
				mem.WriteU32(c.S0 + 
 0x38u, c.V0);
				c.V0 = mem.ReadU32(c.V1 + 
 0x2cu);
				c.A0 = c.V1 + 
 0x24u;
				c.V0 = c.V0 << 
 0x10;
				mem.WriteU32(c.S0 + 
 0x3cu, c.V0);
				// First sets bit 11 of +0x50, which was cleared above. func_8003B088 then gets
				// A0=object+0x24, A1=the vector, A2=the word at +0x80 plus 0x40, and A3=0.
				c.A2 = mem.ReadU32(c.V1 + 
 0x80u);
				c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
				c.A2 = c.A2 + 
 0x40u;
				c.V0 = c.V0 | 
 0x800u;
				mem.WriteU32(c.V1 + 
 0x50u, c.V0);
				c.RA = 
 0x80011378u;
				MediEvil_game.func_8003B088(c, m);
				// func_80048548 follows with A0=0x7a and A1=1.
				c.A0 = 
 0x7au;
				c.A1 = 
 0x1u;
				c.RA = 
 0x80011384u;
				MediEvil_game.func_80048548(c, m);
				break;
			// Clears bit 3 of +0x34, set above. If bit 5 of +0x48 is set, it restores bits 5-7 of
			// +0x50.
			case 
 0x8001138Cu:
				c.A0 = 
 0x1f800000u;
				c.V1 = mem.ReadU32(c.A0 + 
 0xa4u);
				c.V0 = mem.ReadU8(c.V1 + 
 0x34u);
				c.V0 = c.V0 & 
 0xf7u;
				mem.WriteU8(c.V1 + 
 0x34u, (byte)(c.V0));
				c.V1 = mem.ReadU32(c.A0 + 
 0xa4u);
				c.V0 = mem.ReadU32(c.V1 + 
 0x48u);
				c.V0 = c.V0 & 
 0x20u;
				if (c.V0 != 
 0u)
				{
					c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
					c.V0 = c.V0 | 
 0xe0u;
					mem.WriteU32(c.V1 + 
 0x50u, c.V0);
				}
				break;
			// A table entry equal to this address does nothing and falls through to the epilogue.
			case 
 0x800113D4u:
				break;
			// Any other table address goes to the dispatcher. The method then returns at once
			// without running the epilogue, leaving SP and the saved registers as they are.
			default:
				Call(c, m, c.V0);
				return;
		}
	}
	// Restores RA, S2, S1 and S0 from the frame and releases the 0x40 bytes.
	c.RA = mem.ReadU32(c.SP + 
 0x3cu);
	c.S2 = mem.ReadU32(c.SP + 
 0x38u);
	c.S1 = mem.ReadU32(c.SP + 
 0x34u);
	c.S0 = mem.ReadU32(c.SP + 
 0x30u);
	c.SP = c.SP + 
 0x40u;
	return;
}

        }

        /// <summary>
        /// Entry at the 0x80011168 block. It runs the same body as that switch case, then pops the
        /// frame func_80011038 built, so SP must still point at that frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011168(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
{
	c.A0 = 
 0x8du;
	c.V0 = 
 0x1f800000u;
	c.V0 = mem.ReadU32(c.V0 + 
 0xa4u);
	c.A1 = 
 0x1u;
	c.V1 = mem.ReadU32(c.V0 + 
 0x80u);
	c.V0 = 
 0x19u;
	mem.WriteU32(c.V1 + 
 0x68, c.V0);
	c.RA = 
 0x80011188u;
	MediEvil_game.func_80048548(c, m);
	c.RA = mem.ReadU32(c.SP + 
 0x3cu);
	c.S2 = mem.ReadU32(c.SP + 
 0x38u);
	c.S1 = mem.ReadU32(c.SP + 
 0x34u);
	c.S0 = mem.ReadU32(c.SP + 
 0x30u);
	c.SP = c.SP + 
 0x40u;
	return;
}

        }

        /// <summary>
        /// Entry at 0x80011190. It sets bit 1 of +0x50 and pops the caller's 0x40-byte frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011190(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
{
	c.V0 = 
 0x1f800000u;
	c.V1 = mem.ReadU32(c.V0 + 
 0xa4u);
	c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
	c.V0 = c.V0 | 
 0x2u;
	mem.WriteU32(c.V1 + 
 0x50u, c.V0);
	c.RA = mem.ReadU32(c.SP + 
 0x3cu);
	c.S2 = mem.ReadU32(c.SP + 
 0x38u);
	c.S1 = mem.ReadU32(c.SP + 
 0x34u);
	c.S0 = mem.ReadU32(c.SP + 
 0x30u);
	c.SP = c.SP + 
 0x40u;
	return;
}

        }

        /// <summary>
        /// Same body as func_80011190 under its own address, so both table addresses behave alike
        /// when entered directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800111A8(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
{
	c.V0 = 
 0x1f800000u;
	c.V1 = mem.ReadU32(c.V0 + 
 0xa4u);
	c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
	c.V0 = c.V0 | 
 0x2u;
	mem.WriteU32(c.V1 + 
 0x50u, c.V0);
	c.RA = mem.ReadU32(c.SP + 
 0x3cu);
	c.S2 = mem.ReadU32(c.SP + 
 0x38u);
	c.S1 = mem.ReadU32(c.SP + 
 0x34u);
	c.S0 = mem.ReadU32(c.SP + 
 0x30u);
	c.SP = c.SP + 
 0x40u;
	return;
}

        }

        /// <summary>
        /// Entry at 0x800111C0, repeating that case. S0 must already hold the block pointer and the
        /// frame must be in place, because the vector lives at SP+0x20 and the method ends by
        /// popping the frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_800111C0(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
{
	c.S1 = 
 0x1f800000u;
	c.A0 = mem.ReadU32(c.S1 + 
 0xa4u);
	c.V1 = mem.ReadU32(c.A0 + 
 0xcu);
	c.V0 = mem.ReadU32(c.V1 + 
 0x28u);
	c.V0 = c.V0 | 
 0x400u;
	mem.WriteU32(c.V1 + 
 0x28u, c.V0);
	c.V0 = mem.ReadU32(c.A0 + 
 0x50u);
	c.V1 = mem.ReadU32(c.A0 + 
 0x4cu);
	c.V0 = c.V0 | 
 0x1000u;
	c.V1 = c.V1 | 
 0x40u;
	mem.WriteU32(c.A0 + 
 0x50u, c.V0);
	mem.WriteU32(c.A0 + 
 0x4cu, c.V1);
	c.V0 = mem.ReadU32(c.S0 + 
 0x20u);
	c.V0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x14u);
	mem.WriteU32(c.SP + 
 0x20u, c.V0);
	c.V0 = mem.ReadU32(c.S0 + 
 0x20u);
	c.S2 = c.SP + 
 0x20u;
	c.V0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x16u);
	c.A1 = c.S2;
	mem.WriteU32(c.SP + 
 0x24u, c.V0);
	c.V0 = mem.ReadU32(c.S0 + 
 0x20u);
	c.A0 = 
 0x0u;
	c.V0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x18u);
	c.A2 = c.A0;
	mem.WriteU32(c.SP + 
 0x28u, c.V0);
	c.RA = 
 0x8001123Cu;
	MediEvil_game.func_800361B4(c, m);
	c.A0 = (uint)(short)mem.ReadU16(c.V0 + 
 0x10u);
	c.A1 = mem.ReadU32(c.S1 + 
 0xa4u);
	c.V0 = mem.ReadU32(c.SP + 
 0x20u);
	mem.WriteU32(c.SP + 
 0x24u, c.A0);
	c.V1 = mem.ReadU32(c.A1 + 
 0x24u);
	c.V0 = c.V0 - c.V1;
	{ var mul64 = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
	mem.WriteU32(c.SP + 
 0x10u, c.V0);
	c.V0 = mem.ReadU32(c.A1 + 
 0x28u);
	c.A3 = c.LO;
	c.A0 = c.A0 - c.V0;
	{ var mul64 = ((long)(int)c.A0 * (long)(int)c.A0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
	c.V0 = mem.ReadU32(c.SP + 
 0x28u);
	mem.WriteU32(c.SP + 
 0x14u, c.A0);
	c.V1 = mem.ReadU32(c.A1 + 
 0x2cu);
	c.A2 = c.LO;
	c.V0 = c.V0 - c.V1;
	{ var mul64 = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
	mem.WriteU32(c.SP + 
 0x18u, c.V0);
	c.A0 = c.A3 + c.A2;
	c.V1 = c.LO;
	c.A0 = c.A0 + c.V1;
	c.RA = 
 0x800112A4u;
	MediEvil_game.func_8009B1AC(c, m);
	if ((int)c.V0 < 0)
	{
		c.V0 = c.V0 + 
 0x1fu;
	}
	c.V0 = (uint)((int)c.V0 >> 
 0x5);
	if (c.V0 != 
 0u)
	{
		mem.WriteU32(c.S0 + 
 0x24u, c.V0);
	}
	else
	{
		mem.WriteU32(c.S0 + 
 0x24u, c.V0);
		c.V0 = 
 0x1u;
		mem.WriteU32(c.S0 + 
 0x24u, c.V0);
	}
	c.V0 = mem.ReadU32(c.SP + 
 0x10u);
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.V0 = c.V0 << 
 0x10;
	if (c.V1 != 
 0u)
	{
		if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
	}
	c.V0 = c.LO;
	mem.WriteU32(c.S0 + 
 0x44u, c.V0);
	c.V0 = mem.ReadU32(c.SP + 
 0x14u);
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.V0 = c.V0 << 
 0x10;
	if (c.V1 != 
 0u)
	{
		if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
	}
	c.V0 = c.LO;
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.A0 = 
 0x8000000u;
	if (c.V1 != 
 0u)
	{
		if (c.A0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.A0 / (int)c.V1); c.HI = (uint)((int)c.A0 % (int)c.V1); }
	}
	c.A0 = c.LO;
	mem.WriteU32(c.S0 + 
 0x48u, c.V0);
	c.V0 = mem.ReadU32(c.SP + 
 0x18u);
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.V0 = c.V0 << 
 0x10;
	if (c.V1 != 
 0u)
	{
		if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
	}
	c.V0 = c.LO;
	c.V1 = mem.ReadU32(c.S1 + 
 0xa4u);
	mem.WriteU32(c.S0 + 
 0x2cu, 
 0u);
	mem.WriteU32(c.S0 + 
 0x30u, 
 0u);
	mem.WriteU32(c.S0 + 
 0x28u, c.A0);
	mem.WriteU32(c.S0 + 
 0x4cu, c.V0);
	c.V0 = mem.ReadU32(c.V1 + 
 0x24u);
	c.A1 = c.S2;
	c.V0 = c.V0 << 
 0x10;
	mem.WriteU32(c.S0 + 
 0x34u, c.V0);
	c.V0 = mem.ReadU32(c.V1 + 
 0x28u);
	c.A3 = 
 0x0u;
	c.V0 = c.V0 << 
 0x10;
	mem.WriteU32(c.S0 + 
 0x38u, c.V0);
	c.V0 = mem.ReadU32(c.V1 + 
 0x2cu);
	c.A0 = c.V1 + 
 0x24u;
	c.V0 = c.V0 << 
 0x10;
	mem.WriteU32(c.S0 + 
 0x3cu, c.V0);
	c.A2 = mem.ReadU32(c.V1 + 
 0x80u);
	c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
	c.A2 = c.A2 + 
 0x40u;
	c.V0 = c.V0 | 
 0x800u;
	mem.WriteU32(c.V1 + 
 0x50u, c.V0);
	c.RA = 
 0x80011378u;
	MediEvil_game.func_8003B088(c, m);
	c.A0 = 
 0x7au;
	c.A1 = 
 0x1u;
	c.RA = 
 0x80011384u;
	MediEvil_game.func_80048548(c, m);
	c.RA = mem.ReadU32(c.SP + 
 0x3cu);
	c.S2 = mem.ReadU32(c.SP + 
 0x38u);
	c.S1 = mem.ReadU32(c.SP + 
 0x34u);
	c.S0 = mem.ReadU32(c.SP + 
 0x30u);
	c.SP = c.SP + 
 0x40u;
	return;
}

        }

        /// <summary>
        /// Entry partway into the 0x800111C0 body, after the first delta is squared. It expects LO
        /// to hold that square, A0 the middle component, A1 the object, SP+0x10 and SP+0x28 filled,
        /// and S0, S1 and S2 set as in that body. Nothing here sets LO before its first read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80011260_la(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m)
        {
            ZalriVel.Runtime.Memory.PSMemory mem = (ZalriVel.Runtime.Memory.PSMemory)m;
{
	c.V0 = mem.ReadU32(c.A1 + 
 0x28u);
	c.A3 = c.LO;
	c.A0 = c.A0 - c.V0;
	{ var mul64 = ((long)(int)c.A0 * (long)(int)c.A0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
	c.V0 = mem.ReadU32(c.SP + 
 0x28u);
	mem.WriteU32(c.SP + 
 0x14u, c.A0);
	c.V1 = mem.ReadU32(c.A1 + 
 0x2cu);
	c.A2 = c.LO;
	c.V0 = c.V0 - c.V1;
	{ var mul64 = ((long)(int)c.V0 * (long)(int)c.V0); c.LO = (uint)mul64; c.HI = (uint)(mul64 >> 32); }
	mem.WriteU32(c.SP + 
 0x18u, c.V0);
	c.A0 = c.A3 + c.A2;
	c.V1 = c.LO;
	c.A0 = c.A0 + c.V1;
	c.RA = 
 0x800112A4u;
	// Applies the same divide-by-32 rounding and zero-to-1 rule as func_800111C0.
	MediEvil_game.func_8009B1AC(c, m);
	if ((int)c.V0 < 0)
	{
		c.V0 = c.V0 + 
 0x1fu;
	}
	c.V0 = (uint)((int)c.V0 >> 
 0x5);
	if (c.V0 != 
 0u)
	{
		mem.WriteU32(c.S0 + 
 0x24u, c.V0);
	}
	else
	{
		mem.WriteU32(c.S0 + 
 0x24u, c.V0);
		c.V0 = 
 0x1u;
		mem.WriteU32(c.S0 + 
 0x24u, c.V0);
	}
	c.V0 = mem.ReadU32(c.SP + 
 0x10u);
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.V0 = c.V0 << 
 0x10;
	if (c.V1 != 
 0u)
	{
		if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
	}
	c.V0 = c.LO;
	mem.WriteU32(c.S0 + 
 0x44u, c.V0);
	c.V0 = mem.ReadU32(c.SP + 
 0x14u);
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.V0 = c.V0 << 
 0x10;
	if (c.V1 != 
 0u)
	{
		if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
	}
	c.V0 = c.LO;
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.A0 = 
 0x8000000u;
	if (c.V1 != 
 0u)
	{
		if (c.A0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.A0 / (int)c.V1); c.HI = (uint)((int)c.A0 % (int)c.V1); }
	}
	c.A0 = c.LO;
	mem.WriteU32(c.S0 + 
 0x48u, c.V0);
	c.V0 = mem.ReadU32(c.SP + 
 0x18u);
	c.V1 = mem.ReadU32(c.S0 + 
 0x24u);
	c.V0 = c.V0 << 
 0x10;
	if (c.V1 != 
 0u)
	{
		if (c.V0 == 
 0x80000000u && c.V1 == 
 0xffffffffu) { c.LO = 
 0x80000000u; c.HI = 
 0u; } 
		else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
	}
	c.V0 = c.LO;
	c.V1 = mem.ReadU32(c.S1 + 
 0xa4u);
	mem.WriteU32(c.S0 + 
 0x2cu, 
 0u);
	mem.WriteU32(c.S0 + 
 0x30u, 
 0u);
	mem.WriteU32(c.S0 + 
 0x28u, c.A0);
	mem.WriteU32(c.S0 + 
 0x4cu, c.V0);
	c.V0 = mem.ReadU32(c.V1 + 
 0x24u);
	c.A1 = c.S2;
	c.V0 = c.V0 << 
 0x10;
	mem.WriteU32(c.S0 + 
 0x34u, c.V0);
	c.V0 = mem.ReadU32(c.V1 + 
 0x28u);
	c.A3 = 
 0x0u;
	c.V0 = c.V0 << 
 0x10;
	mem.WriteU32(c.S0 + 
 0x38u, c.V0);
	c.V0 = mem.ReadU32(c.V1 + 
 0x2cu);
	c.A0 = c.V1 + 
 0x24u;
	c.V0 = c.V0 << 
 0x10;
	mem.WriteU32(c.S0 + 
 0x3cu, c.V0);
	c.A2 = mem.ReadU32(c.V1 + 
 0x80u);
	c.V0 = mem.ReadU32(c.V1 + 
 0x50u);
	c.A2 = c.A2 + 
 0x40u;
	c.V0 = c.V0 | 
 0x800u;
	mem.WriteU32(c.V1 + 
 0x50u, c.V0);
	c.RA = 
 0x80011378u;
	MediEvil_game.func_8003B088(c, m);
	c.A0 = 
 0x7au;
	c.A1 = 
 0x1u;
	c.RA = 
 0x80011384u;
	MediEvil_game.func_80048548(c, m);
	// There is no epilogue here; the frame is left in place for the code reached at 0x800113D4.
	Call(c, m, 
 0x800113D4u); 
	return;
}

        }
    }
}
