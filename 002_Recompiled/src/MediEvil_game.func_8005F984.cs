/*
 * Works over a list of 24-byte records that the caller built in its stack frame. It ends the list,
 * derives counts and sizes, and gets a block from func_800A403C sized from them, keeping the
 * block's address at GP+1552. It then fills the block's header, positions each record, and passes
 * the pieces to a series of helper calls. State is shared only through memory: the caller's frame
 * (record cursor SP+76, record base SP+84, a table of 12-byte entries bounded by SP+88 and SP+92,
 * a descriptor pointed to by SP+96, and many 16-bit measures), the object at S5, and the block at
 * GP+1552. Order matters because each stage reads maxima and counts that an earlier stage stored.
 * A nonzero S4 hands everything after the SP+120 merge to func_8005F7B4; otherwise the method ends
 * by restoring the saved registers and releasing the 272-byte frame.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8005F984(CpuContext c, IMemory m) {
	// The cast throws if m is not a PSMemory, so every access below goes through that view.
	PSMemory a = (PSMemory)m;
	// Sets bits 2 and 9 (516) in the 16-bit flags at S5+68. Bit 0 of the same halfword is tested
	// further down to decide whether S5+90 is recomputed.
	c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 68));
	c.V0 = unchecked((uint)((int)c.V0 | 516));
	a.WriteU16((uint)(int)(c.S5 + 68), (ushort)c.V0);
	// When SP+112 is 1, the else branch folds this pass's values into the running maxima and
	// resets the per-pass state. Otherwise work happens only when SP+108 is 1.
	c.T2 = a.ReadU32((uint)(int)(c.SP + 112));
	c.T3 = 1u;
	if (c.T2 != c.T3)
	{
		c.T2 = 1u;
		c.T3 = a.ReadU32((uint)(int)(c.SP + 108));
		// With SP+108 set, this bumps the counter at SP+168, clears SP+104 and SP+108, and sets
		// SP+80 to 2. It then fills the record at the cursor SP+76 with FP at +0, zeros at +2..+7
		// and the word from SP+72 at +8.
		if (c.T3 == c.T2)
		{
			c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 168));
			c.V0 = a.ReadU32((uint)(int)(c.SP + 76));
			c.V1 = a.ReadU32((uint)(int)(c.SP + 72));
			a.WriteU32((uint)(int)(c.SP + 104), 0u);
			a.WriteU32((uint)(int)(c.SP + 108), 0u);
			c.T3 = c.T3 + c.T2;
			c.T2 = 2u;
			a.WriteU16((uint)(int)(c.SP + 168), (ushort)(c.T3 & 0xFFFF));
			a.WriteU32((uint)(int)(c.SP + 80), c.T2);
			a.WriteU16((uint)(int)(c.V0), (ushort)(c.FP & 0xFFFF));
			a.WriteU16((uint)(int)(c.V0 + 2), (ushort)0);
			a.WriteU16((uint)(int)(c.V0 + 4), (ushort)0);
			a.WriteU16((uint)(int)(c.V0 + 6), (ushort)0);
			a.WriteU32((uint)(int)(c.V0 + 8), c.V1);
			c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 160));
			// V1 is the signed 16-bit SP+160 times 4 (shift left 16, arithmetic shift right 14),
			// so +12 is cleared at the old record plus 4 × SP+160; e.g. SP+160 = 2 clears the word
			// at record+20.
			c.V1 = (uint)((int)c.T3 << 16);
			c.V1 = (uint)((int)((int)c.V1 >> 14));
			c.V1 = c.V1 + c.V0;
			// The cursor advances one 24-byte record, and the new record's +2 flags are cleared
			// before any scan reads them.
			c.V0 = c.V0 + 24;
			a.WriteU32((uint)(int)(c.V1 + 12), 0u);
			a.WriteU32((uint)(int)(c.SP + 76), c.V0);
			a.WriteU16((uint)(int)(c.V0 + 2), (ushort)0);
		}
	}
	else
	{
		c.T2 = 1u;
		c.T2 = a.ReadU32((uint)(int)(c.SP + 116));
		// If SP+116 is 1, byte 64 is stored at the address held in SP+72; any other value moves
		// that pointer back by 2 instead.
		if (c.T2 != c.T3)
		{
			c.V0 = 64u;
			c.V0 = a.ReadU32((uint)(int)(c.SP + 72));
			c.V0 = c.V0 - 2;
			a.WriteU32((uint)(int)(c.SP + 72), c.V0);
		}
		else
		{
			c.V0 = 64u;
			c.V1 = a.ReadU32((uint)(int)(c.SP + 72));
			a.WriteU8((uint)(c.V1), (byte)(c.V0 & 0xFF));
		}
		// The comparisons below use low 16 bits compared as signed. SP+136 is raised to S6 and
		// SP+152 to S3 when smaller, and SP+100 gets SP+72 either way.
		c.V1 = (uint)((int)c.S6 << 16);
		c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 136));
		c.T3 = a.ReadU32((uint)(int)(c.SP + 72));
		c.V0 = (uint)((int)((int)c.T2 << 16) < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0)
		{
			a.WriteU32((uint)(int)(c.SP + 100), c.T3);
		}
		else
		{
			a.WriteU32((uint)(int)(c.SP + 100), c.T3);
			a.WriteU16((uint)(int)(c.SP + 136), (ushort)(c.S6 & 0xFFFF));
		}
		c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 152));
		c.V1 = (uint)((int)c.S3 << 16);
		c.V0 = (uint)((int)((int)c.T3 << 16) < (int)c.V1 ? 1 : 0);
		if (c.V0 != 0)
		{
			a.WriteU16((uint)(int)(c.SP + 152), (ushort)(c.S3 & 0xFFFF));
		}
		// SP+128 accumulates SP+152 after it may have been raised, so the maximum is applied
		// before the sum.
		c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 128));
		c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 152));
		c.T2 = c.T2 + c.T3;
		a.WriteU16((uint)(int)(c.SP + 128), (ushort)(c.T2 & 0xFFFF));
		c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 144));
		// FP is incremented, and SP+144 keeps the largest FP seen (signed 16-bit); e.g. SP+144 = 3
		// with FP becoming 4 stores 4.
		c.FP = c.FP + 1;
		c.V0 = (uint)((int)c.T2 << 16);
		c.V0 = (uint)((int)((int)c.V0 >> 16));
		c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
		if (c.V0 == 0)
		{
			c.S6 = 0;
		}
		else
		{
			c.S6 = 0;
			a.WriteU16((uint)(int)(c.SP + 144), (ushort)(c.FP & 0xFFFF));
		}
		// S3 follows S6 to zero, SP+160 and SP+112 are cleared and SP+80 becomes 1, so the next
		// pass starts from empty measures.
		c.S3 = c.S6;
		c.T3 = 1u;
		a.WriteU16((uint)(int)(c.SP + 160), (ushort)0);
		a.WriteU32((uint)(int)(c.SP + 80), c.T3);
		a.WriteU32((uint)(int)(c.SP + 112), 0u);
	}
	// A nonzero SP+120 holds bits to merge into a record. The scan walks back from the record just
	// below the cursor in 24-byte steps, stops at the first record whose +2 halfword has bit 0
	// clear, and ORs SP+120 into it. SP+120 is then cleared. The bound test is unsigned and ends
	// the scan once the pointer drops below SP+84.
	c.T2 = a.ReadU32((uint)(int)(c.SP + 120));
	if (c.T2 != 0)
	{
		c.V1 = a.ReadU32((uint)(int)(c.SP + 76));
		c.T3 = a.ReadU32((uint)(int)(c.SP + 84));
		c.V1 = c.V1 - 24;
		c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
		if (c.V0 == 0)
		{
			do
			{
				Interrupts.Poll(c, m);
				c.A0 = (uint)(ushort)a.ReadU16((uint)(int)(c.V1 + 2));
				c.V0 = c.A0 & 1;
				if (c.V0 == 0)
				{
					Interrupts.Poll(c, m);
					c.T2 = a.ReadU32((uint)(int)(c.SP + 120));
					c.V0 = c.A0 | c.T2;
					a.WriteU16((uint)(int)(c.V1 + 2), (ushort)(c.V0 & 0xFFFF));
					break;
				}
				c.T2 = a.ReadU32((uint)(int)(c.SP + 84));
				c.V1 = c.V1 - 24;
				c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
			}
			while (c.V0 == 0);
		}
		a.WriteU32((uint)(int)(c.SP + 120), 0u);
	}
	// With S4 nonzero the rest of the work goes to func_8005F7B4, and this method returns at once
	// without touching SP.
	if (c.S4 != 0)
	{
		func_8005F7B4(c, m);
		return;
	}
	// Computes (cursor − base)/24 + 1 into SP+184 without a divide. The shifts and adds build
	// 0x55555555 × d, and negating gives 0xAAAAAAAB × d, which is d/3 exactly when d is a multiple
	// of 3 (3 × 0xAAAAAAAB wraps to 1). The arithmetic shift by 3 then divides by 8. E.g. d = 48
	// gives 16, then 2, then 3.
	c.A0 = a.ReadU32((uint)(int)(c.SP + 76));
	c.T3 = a.ReadU32((uint)(int)(c.SP + 84));
	c.V1 = c.A0 - c.T3;
	c.V0 = c.V1 << 2;
	c.V0 = c.V0 + c.V1;
	c.V1 = c.V0 << 4;
	c.V0 = c.V0 + c.V1;
	c.V1 = c.V0 << 8;
	c.V0 = c.V0 + c.V1;
	c.V1 = c.V0 << 16;
	c.V0 = c.V0 + c.V1;
	c.V0 = 0 - c.V0;
	c.V0 = (uint)((int)((int)c.V0 >> 3));
	c.V0 = c.V0 + 1;
	a.WriteU16((uint)(int)(c.SP + 184), (ushort)(c.V0 & 0xFFFF));
	// The record at the cursor gets 0xFFFF at +0 and zero flags; it is the extra record counted in
	// SP+184.
	c.V0 = uint.MaxValue;
	a.WriteU16((uint)(int)(c.A0), (ushort)(c.V0 & 0xFFFF));
	a.WriteU16((uint)(int)(c.A0 + 2), (ushort)0);
	// If SP+208 is greater than SP+152 (signed 16-bit), it replaces SP+152 and SP+136 becomes 13
	// times it; e.g. 10 gives 130.
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 152));
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 208));
	c.V0 = (uint)((int)c.T2 << 16);
	c.V1 = (uint)((int)c.T3 << 16);
	c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
	if (c.V0 == 0)
	{
		c.A0 = (uint)((int)c.V1 >> 16);
	}
	else
	{
		c.A0 = (uint)((int)c.V1 >> 16);
		c.T2 = c.T3;
		a.WriteU16((uint)(int)(c.SP + 152), (ushort)(c.T2 & 0xFFFF));
		c.V0 = c.A0 << 1;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 2;
		c.V0 = c.V0 + c.A0;
		a.WriteU16((uint)(int)(c.SP + 136), (ushort)(c.V0 & 0xFFFF));
	}
	// A positive word at descriptor+4 enables the group pass. It scans the 12-byte entries from
	// SP+92 − 12 back to SP+88, tracking in A1 the largest signed count at entry+8. Each entry
	// covers that many records, starting at record index entry+10 from SP+84. Descriptor+8 is
	// raised to the largest byte +2 reached through each covered record's +16 pointer.
	c.T3 = a.ReadU32((uint)(int)(c.SP + 96));
	c.V0 = a.ReadU32((uint)(int)(c.T3 + 4));
	if ((int)c.V0 <= 0)
	{
		c.A1 = 0;
	}
	else
	{
		c.A1 = 0;
		c.V0 = a.ReadU32((uint)(int)(c.SP + 92));
		c.T3 = a.ReadU32((uint)(int)(c.SP + 88));
		c.T2 = c.V0;
		c.T2 = c.T2 - 12;
		// SP+92 moves down 12 per entry. When entries lie in 12-byte steps above SP+88, it
		// finishes at SP+88 − 12, so SP+92 + 20 later addresses the +8 field of the entry at
		// SP+88.
		if (c.V0 == c.T3)
		{
			a.WriteU32((uint)(int)(c.SP + 92), c.T2);
		}
		else
		{
			a.WriteU32((uint)(int)(c.SP + 92), c.T2);
			c.A0 = c.T2;
			while (true)
			{
				Interrupts.Poll(c, m);
				c.V0 = (uint)((int)c.A1 << 16);
				c.V1 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.A0 + 8)));
				c.V0 = (uint)((int)((int)c.V0 >> 16));
				c.V0 = (uint)((int)((int)c.V0 < (int)c.V1 ? 1 : 0));
				c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.A0 + 8));
				if (c.V0 != 0)
				{
					c.A1 = c.V1;
				}
				c.V0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.A0 + 8)));
				c.V1 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.A0 + 10)));
				c.T2 = a.ReadU32((uint)(int)(c.SP + 84));
				// S3 is the count minus one, and V1 is the entry's first record (SP+84 + 24 ×
				// index). The inner walk goes from the last covered record down to the first, and
				// a count of zero or less skips it.
				c.S3 = unchecked(unchecked(c.V0) - 1);
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.V1 = c.T2 + c.V0;
				if ((int)c.S3 < 0)
				{
					a.WriteU32((uint)(int)(c.SP + 76), c.V1);
				}
				else
				{
					a.WriteU32((uint)(int)(c.SP + 76), c.V1);
					c.V0 = c.S3 << 1;
					c.V0 = c.V0 + c.S3;
					c.V0 = c.V0 << 3;
					c.V1 = c.V0 + c.V1;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.V0 = a.ReadU32((uint)(int)(c.V1 + 16));
						c.T3 = a.ReadU32((uint)(int)(c.SP + 96));
						c.S1 = a.ReadU8((uint)(int)(c.V0 + 2));
						c.V0 = a.ReadU32((uint)(int)(c.T3 + 8));
						c.V0 = (uint)((int)((int)c.V0 < (int)c.S1 ? 1 : 0));
						if (c.V0 != 0)
						{
							a.WriteU32((uint)(int)(c.T3 + 8), c.S1);
						}
						c.S3 = c.S3 - 1;
						if ((int)c.S3 < 0)
						{
							break;
						}
						c.V1 = c.V1 - 24;
					}
					c.V1 = c.V1 - 24;
				}
				c.V0 = c.A0;
				c.A0 = c.A0 - 12;
				c.T2 = a.ReadU32((uint)(int)(c.SP + 92));
				c.T3 = a.ReadU32((uint)(int)(c.SP + 88));
				c.T2 = c.T2 - 12;
				// The loop ends right after the entry at exactly SP+88 has been processed.
				if (c.V0 == c.T3)
				{
					break;
				}
				a.WriteU32((uint)(int)(c.SP + 92), c.T2);
			}
			a.WriteU32((uint)(int)(c.SP + 92), c.T2);
		}
		c.T2 = a.ReadU32((uint)(int)(c.SP + 96));
		// S1 = descriptor+8 × largest count, both signed. When SP+136 is below S1 it takes S1, and
		// if SP+192 is also below S1, SP+192 is rounded up to an odd multiple of descriptor+8.
		c.V0 = (uint)((int)c.A1 << 16);
		c.A0 = a.ReadU32((uint)(int)(c.T2 + 8));
		c.V0 = (uint)((int)((int)c.V0 >> 16));
		{ long product = (long)(int)c.A0 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
		c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 136));
		c.V0 = (uint)((int)c.T2 << 16);
		c.V0 = (uint)((int)((int)c.V0 >> 16));
		c.S1 = c.LO;
		c.V0 = (uint)((int)((int)c.V0 < (int)c.S1 ? 1 : 0));
		if (c.V0 == 0)
		{
			c.V1 = (uint)((int)c.S1 << 16);
		}
		else
		{
			c.V1 = (uint)((int)c.S1 << 16);
			c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
			c.V0 = (uint)((int)c.T3 << 16);
			c.V0 = (uint)((int)((int)c.V0 < (int)c.V1 ? 1 : 0));
			if (c.V0 == 0)
			{
				a.WriteU16((uint)(int)(c.SP + 136), (ushort)(c.S1 & 0xFFFF));
			}
			else
			{
				a.WriteU16((uint)(int)(c.SP + 136), (ushort)(c.S1 & 0xFFFF));
				c.T2 = a.ReadU32((uint)(int)(c.SP + 96));
				c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.T2 + 8));
				// The rounding computes (d + SP+192 − 1) / d on sign-extended 16-bit values,
				// forces the quotient odd with |1 and multiplies back; e.g. SP+192 = 20 and d = 6
				// give 25/6 = 4, then 5, then 30. A zero divisor skips the division, so LO keeps
				// the earlier product.
				c.V1 = c.T3 - 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 16;
				c.V0 = (uint)((int)((int)c.V0 >> 16));
				if (c.A0 != 0)
				{
					if (c.V0 == unchecked((uint)(-(int)2147483648L)) && c.A0 == 4294967295u)
					{
						c.LO = 2147483648u;
						c.HI = 0;
					}
					else
					{
						c.LO = (uint)((int)c.V0 / (int)c.A0);
						c.HI = (uint)((int)c.V0 % (int)c.A0);
					}
				}
				c.V0 = c.LO;
				c.S1 = c.V0 | 1;
				{ long product = (long)(int)c.S1 * (int)c.A0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
				c.T2 = c.LO;
				a.WriteU16((uint)(int)(c.SP + 192), (ushort)(c.T2 & 0xFFFF));
			}
		}
		// SP+200 starts at the 16-bit S5+72 plus 15, and is set only when the group pass ran.
		c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 72));
		c.V0 = c.V0 + 15;
		a.WriteU16((uint)(int)(c.SP + 200), (ushort)(c.V0 & 0xFFFF));
	}
	// SP+192 is lowered to SP+136 when larger.
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 136));
	// A0 = SP+144 × S5+72. SP+200 is then clamped down to the low 16 bits of this product when
	// that is smaller (signed).
	c.A2 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 72));
	c.V0 = (uint)((int)c.T2 << 16);
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 144));
	{ long product = (long)(int)c.T2 * (int)c.A2; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
	c.V1 = (uint)((int)c.T3 << 16);
	c.V0 = (uint)((int)((int)c.V0 < (int)c.V1 ? 1 : 0));
	c.A0 = c.LO;
	if (c.V0 != 0)
	{
		c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 136));
		a.WriteU16((uint)(int)(c.SP + 192), (ushort)(c.T3 & 0xFFFF));
	}
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 200));
	c.V0 = (uint)((int)((int)c.A0 << 16));
	c.A1 = (uint)((int)c.V0 >> 16);
	c.V1 = (uint)((int)((int)c.T2 << 16));
	c.V0 = (uint)((int)((int)c.V0 < (int)c.V1 ? 1 : 0));
	if (c.V0 == 0)
	{
		c.V1 = (uint)((int)c.A2 << 16);
	}
	else
	{
		c.V1 = (uint)((int)c.A2 << 16);
		a.WriteU16((uint)(int)(c.SP + 200), (ushort)(c.A0 & 0xFFFF));
	}
	// S6 = (SP+200 − 1 + S5+72) / S5+72, a ceiling division on signed 16-bit values; e.g. 40 and
	// 16 give 55/16 = 3. If S5+72 is zero the division is skipped, and S6 takes the LO left by the
	// product above.
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 200));
	c.V1 = (uint)((int)c.V1 >> 16);
	c.V0 = (uint)((int)((int)c.T3 << 16));
	c.V0 = (uint)((int)c.V0 >> 16);
	c.V0 = c.V0 - 1;
	c.V0 = c.V0 + c.V1;
	if (c.V1 != 0)
	{
		if (c.V0 == unchecked((uint)(-(int)2147483648L)) && c.V1 == 4294967295u)
		{
			c.LO = 2147483648u;
			c.HI = 0;
		}
		else
		{
			c.LO = (uint)((int)c.V0 / (int)c.V1);
			c.HI = (uint)((int)c.V0 % (int)c.V1);
		}
	}
	c.V0 = c.LO;
	// S5+90 is recomputed only when bit 0 of S5+68 is set, from A1 (signed low 16 bits of SP+144 ×
	// S5+72) times 4096. A zero S5+90 uses the divisor ((75 × SP+128) >> 10) × 60, and a nonzero
	// one uses (15 × S5+90) >> 6. E.g. SP+128 = 100 gives 7500 >> 10 = 7, so the divisor is 420. A
	// zero divisor leaves the previous LO.
	c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 68));
	c.V1 = c.V1 & 1;
	if (c.V1 == 0)
	{
		c.S6 = c.V0;
	}
	else
	{
		c.S6 = c.V0;
		c.A0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.S5 + 90)));
		if (c.A0 == 0)
		{
			c.V1 = c.A1 << 12;
			c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 128));
			c.A1 = c.A1 << 12;
			c.V0 = (uint)((int)c.T2 << 16);
			c.V0 = (uint)((int)((int)c.V0 >> 16));
			c.A0 = c.V0 << 2;
			c.A0 = c.A0 + c.V0;
			c.V1 = c.A0 << 4;
			c.V1 = c.V1 - c.A0;
			c.V1 = (uint)((int)c.V1 >> 10);
			c.V0 = c.V1 << 4;
			c.V0 = c.V0 - c.V1;
			c.V0 = c.V0 << 2;
			if (c.V0 != 0)
			{
				if (c.A1 == unchecked((uint)(-(int)2147483648L)) && c.V0 == 4294967295u)
				{
					c.LO = 2147483648u;
					c.HI = 0;
				}
				else
				{
					c.LO = (uint)((int)c.A1 / (int)c.V0);
					c.HI = (uint)((int)c.A1 % (int)c.V0);
				}
			}
			c.A1 = c.LO;
			a.WriteU16((uint)(int)(c.S5 + 90), (ushort)(c.A1 & 0xFFFF));
		}
		else
		{
			c.V1 = c.A1 << 12;
			c.V0 = c.A0 << 4;
			c.V0 = c.V0 - c.A0;
			c.V0 = (uint)((int)c.V0 >> 6);
			if (c.V0 != 0)
			{
				if (c.V1 == unchecked((uint)(-(int)2147483648L)) && c.V0 == 4294967295u)
				{
					c.LO = 2147483648u;
					c.HI = 0;
				}
				else
				{
					c.LO = (uint)((int)c.V1 / (int)c.V0);
					c.HI = (uint)((int)c.V1 % (int)c.V0);
				}
			}
			c.V1 = c.LO;
			a.WriteU16((uint)(int)(c.S5 + 90), (ushort)(c.V1 & 0xFFFF));
		}
	}
	// S4 = 24 × SP+184 and S3 = 56 × SP+176; S2 and S0 are the signed S6 and SP+168. The block
	// size is 196 + S4 + S3 + 4(S2+3) + 4(S0+1) + 64, and when descriptor+4 is positive the final
	// 64 becomes 80 + 12 × descriptor+4. The header pointers below use the same terms, so both
	// must change together.
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 184));
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 176));
	c.V1 = (uint)((int)c.T2 << 16);
	c.V1 = (uint)((int)((int)c.V1 >> 16));
	c.V0 = c.V1 << 1;
	c.V0 = c.V0 + c.V1;
	c.S4 = c.V0 << 3;
	c.V0 = (uint)((int)c.T3 << 16);
	c.V0 = (uint)((int)c.V0 >> 16);
	c.V1 = c.V0 << 1;
	c.V0 = c.V0 << 4;
	c.V0 = c.V0 - c.V1;
	c.S3 = c.V0 << 2;
	c.V1 = c.S3 + 196;
	c.V1 = c.S4 + c.V1;
	c.V0 = (uint)((int)c.S6 << 16);
	c.S2 = (uint)((int)c.V0 >> 16);
	c.V0 = c.S2 + 3;
	c.V0 = c.V0 << 2;
	c.V1 = c.V1 + c.V0;
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 168));
	c.T3 = a.ReadU32((uint)(int)(c.SP + 96));
	c.V0 = (uint)((int)((int)c.T2 << 16));
	c.S0 = (uint)((int)c.V0 >> 16);
	c.V0 = c.S0 + 1;
	c.V0 = c.V0 << 2;
	c.V1 = c.V1 + c.V0;
	c.A0 = a.ReadU32((uint)(int)(c.T3 + 4));
	if ((int)c.A0 <= 0)
	{
		c.S1 = c.V1 + 64;
	}
	else
	{
		c.S1 = c.V1 + 64;
		c.V1 = c.V1 + 80;
		c.V0 = c.A0 << 1;
		c.V0 = c.V0 + c.A0;
		c.V0 = c.V0 << 2;
		c.S1 = c.V1 + c.V0;
	}
	// func_800A403C gets the size in A0 and 0 in A1. Its V0 is kept at GP+1552 as the block every
	// later step writes through.
	c.A0 = c.S1;
	c.A1 = 0;
	c.RA = 2147878320;
	func_800A403C(c, m);
	c.A0 = c.V0;
	c.A1 = c.S5;
	a.WriteU32((uint)(c.GP + 1552), c.A0);
	c.A2 = 196;
	c.RA = 2147878340;
	// func_800234C4 is called with the block, S5 and 196, the length of the header that precedes
	// the record area at +196.
	func_800234C4(c, m);
	c.A1 = 0;
	c.A2 = 2;
	c.V0 = c.S2 << ((int)(c.A2) & 31);
	c.T0 = a.ReadU32((uint)(c.GP + 1552));
	c.V0 = c.V0 + 12;
	// Header pointers are set in order: +32 at +196, +44 after S4 bytes, +36 after S3 more, +40
	// after 4 × S6 + 12, and +24 after 4 × SP+168 + 4. E.g. three records put +44 at block+268.
	c.V1 = c.T0 + 196;
	a.WriteU32((uint)(int)(c.T0 + 32), c.V1);
	c.V1 = c.V1 + c.S4;
	a.WriteU32((uint)(int)(c.T0 + 44), c.V1);
	c.V1 = c.V1 + c.S3;
	a.WriteU32((uint)(int)(c.T0 + 36), c.V1);
	c.V1 = c.V1 + c.V0;
	c.V0 = c.S0 << ((int)(c.A2) & 31);
	c.V0 = c.V0 + 4;
	a.WriteU32((uint)(int)(c.T0 + 40), c.V1);
	c.V1 = c.V1 + c.V0;
	a.WriteU32((uint)(int)(c.T0 + 24), c.V1);
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
	c.A3 = c.A1;
	// +84 and +86 take SP+192 and SP+200. func_8009EFC4 is called with block+80, 0, 2 and 0, and
	// its V0 is kept at block+28.
	a.WriteU16((uint)(int)(c.T0 + 84), (ushort)(c.T2 & 0xFFFF));
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 200));
	c.A0 = c.T0 + 80;
	a.WriteU16((uint)(int)(c.T0 + 86), (ushort)(c.T3 & 0xFFFF));
	c.RA = 2147878436;
	func_8009EFC4(c, m);
	c.A1 = a.ReadU32((uint)(c.GP + 1552));
	c.A0 = (uint)(ushort)a.ReadU16((uint)(int)(c.A1 + 86));
	a.WriteU32((uint)(int)(c.A1 + 28), c.V0);
	// +86 grows by 4 plus the 16-bit sum of S5+104 and S5+106, and by 40 more when block+8 equals
	// 2148401152 − 23524.
	c.A0 = c.A0 + 4;
	a.WriteU16((uint)(int)(c.A1 + 86), (ushort)(c.A0 & 0xFFFF));
	c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 104));
	c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 106));
	c.V0 = c.V0 + c.V1;
	c.A0 = c.A0 + c.V0;
	c.V0 = 2148401152;
	c.V1 = a.ReadU32((uint)(int)(c.A1 + 8));
	c.V0 = c.V0 - 23524;
	if (c.V1 != c.V0)
	{
		a.WriteU16((uint)(int)(c.A1 + 86), (ushort)(c.A0 & 0xFFFF));
	}
	else
	{
		a.WriteU16((uint)(int)(c.A1 + 86), (ushort)(c.A0 & 0xFFFF));
		c.V0 = c.A0 + 40;
		a.WriteU16((uint)(int)(c.A1 + 86), (ushort)(c.V0 & 0xFFFF));
	}
	c.V0 = 256;
	c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
	c.A0 = a.ReadU32((uint)(c.GP + 1552));
	// +80 = 256 − SP+192/2 (signed, arithmetic shift); e.g. SP+192 = 100 gives 206.
	c.V1 = (uint)((int)c.T2 << 16);
	c.V1 = (uint)((int)((int)c.V1 >> 17));
	c.V0 = c.V0 - c.V1;
	a.WriteU16((uint)(int)(c.A0 + 80), (ushort)(c.V0 & 0xFFFF));
	c.T3 = a.ReadU32((uint)(int)(c.SP + 216));
	// When SP+216 is nonzero, +82 = 120 − (signed +86)/2; otherwise +82 = 208 − +86, unshifted.
	// E.g. +86 = 100 gives 70 or 108.
	if (c.T3 != 0)
	{
		c.V0 = 120;
		c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.A0 + 86));
		c.V1 = c.V1 << 16;
		c.V1 = (uint)((int)((int)c.V1 >> 17));
	}
	else
	{
		c.V0 = 120;
		c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.A0 + 86));
		c.V0 = 208;
	}
	c.V0 = c.V0 - c.V1;
	a.WriteU16((uint)(int)(c.A0 + 82), (ushort)(c.V0 & 0xFFFF));
	// With a positive descriptor+4, descriptor+12 = SP+192 / descriptor+8 (skipped on a zero
	// divisor), and then each group entry's records are placed.
	c.T2 = a.ReadU32((uint)(int)(c.SP + 96));
	c.V0 = a.ReadU32((uint)(int)(c.T2 + 4));
	if ((int)c.V0 > 0)
	{
		c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
		c.V0 = a.ReadU32((uint)(int)(c.T2 + 8));
		c.V1 = (uint)((int)c.T3 << 16);
		c.A0 = (uint)((int)c.V1 >> 16);
		if (c.V0 != 0)
		{
			if (c.A0 == unchecked((uint)(-(int)2147483648L)) && c.V0 == 4294967295u)
			{
				c.LO = 2147483648u;
				c.HI = 0;
			}
			else
			{
				c.LO = (uint)((int)c.A0 / (int)c.V0);
				c.HI = (uint)((int)c.A0 % (int)c.V0);
			}
		}
		c.V0 = c.LO;
		c.V1 = a.ReadU32((uint)(int)(c.T2 + 4));
		c.S3 = 0;
		if ((int)c.V1 <= 0)
		{
			a.WriteU32((uint)(int)(c.T2 + 12), c.V0);
		}
		else
		{
			a.WriteU32((uint)(int)(c.T2 + 12), c.V0);
			c.T2 = a.ReadU32((uint)(int)(c.SP + 92));
			c.T1 = c.A0;
			c.A3 = c.T2 + 8;
			c.A3 = c.A3 + 12;
			c.T3 = a.ReadU32((uint)(int)(c.SP + 96));
			// Per entry, span = count × descriptor+8, and (SP+192 − span) >> 1 goes to SP+136, or
			// 0 when the span is wider. Covered record j then gets SP+136 + j × descriptor+8 +
			// (descriptor+8 − byte +2)/2 at both +4 and +8, plus the entry index at byte +11. E.g.
			// 100, width 20, count 3: offset 20, and record 1 with byte 10 gets 45.
			while (true)
			{
				Interrupts.Poll(c, m);
				c.V1 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.A3)));
				c.V0 = a.ReadU32((uint)(int)(c.T3 + 8));
				{ long product = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
				c.T2 = c.LO;
				c.V0 = (uint)((int)c.T2 << 16);
				c.V1 = (uint)((int)c.V0 >> 16);
				c.V0 = (uint)((int)((int)c.T1 < (int)c.V1 ? 1 : 0));
				if (c.V0 != 0)
				{
					c.V0 = c.T1 - c.V1;
					c.V0 = 0;
				}
				else
				{
					c.V0 = c.T1 - c.V1;
					c.V0 = c.V0 >> 1;
				}
				a.WriteU16((uint)(int)(c.SP + 136), (ushort)(c.V0 & 0xFFFF));
				c.V0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.A3)));
				c.V1 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.A3 + 2)));
				c.T3 = a.ReadU32((uint)(int)(c.SP + 84));
				c.A1 = unchecked(unchecked(c.V0) - 1);
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V0 = c.V0 << 3;
				c.V0 = c.T3 + c.V0;
				if ((int)c.A1 < 0)
				{
					a.WriteU32((uint)(int)(c.SP + 76), c.V0);
				}
				else
				{
					a.WriteU32((uint)(int)(c.SP + 76), c.V0);
					c.T2 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 136));
					c.V0 = c.T2 << 16;
					c.T0 = (uint)((int)((int)c.V0 >> 16));
					c.V0 = c.A1 << 1;
					c.V0 = c.V0 + c.A1;
					c.A2 = c.V0 << 3;
					while (true)
					{
						Interrupts.Poll(c, m);
						c.T3 = a.ReadU32((uint)(int)(c.SP + 96));
						c.A0 = a.ReadU32((uint)(int)(c.T3 + 8));
						{ long product = (long)(int)c.A1 * (int)c.A0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
						c.V1 = a.ReadU32((uint)(int)(c.SP + 76));
						c.V1 = c.A2 + c.V1;
						c.V0 = a.ReadU32((uint)(int)(c.V1 + 16));
						c.A2 = c.A2 - 24;
						c.V0 = a.ReadU8((uint)(int)(c.V0 + 2));
						c.A1 = c.A1 - 1;
						a.WriteU8((uint)(int)(c.V1 + 11), (byte)(c.S3 & 0xFF));
						c.A0 = c.A0 - c.V0;
						c.S1 = (uint)((int)c.A0 >> 1);
						c.T2 = c.LO;
						c.V0 = c.T2 + c.S1;
						c.S1 = c.V0 + c.T0;
						a.WriteU16((uint)(int)(c.V1 + 4), (ushort)(c.S1 & 0xFFFF));
						if ((int)c.A1 < 0)
						{
							break;
						}
						a.WriteU16((uint)(int)(c.V1 + 8), (ushort)(c.S1 & 0xFFFF));
					}
					a.WriteU16((uint)(int)(c.V1 + 8), (ushort)(c.S1 & 0xFFFF));
				}
				c.T3 = a.ReadU32((uint)(int)(c.SP + 96));
				c.V0 = a.ReadU32((uint)(int)(c.T3 + 4));
				c.S3 = c.S3 + 1;
				c.V0 = (uint)((int)((int)c.S3 < (int)c.V0 ? 1 : 0));
				if (c.V0 == 0)
				{
					break;
				}
				c.A3 = c.A3 + 12;
			}
			c.A3 = c.A3 + 12;
		}
		// +48 and +52 point 64 and 80 bytes past block+24. func_800234C4 is called for +48 with
		// the descriptor and 16, then for +52 with SP+88 and 12 × descriptor+4, matching the space
		// reserved in the size.
		c.A3 = a.ReadU32((uint)(c.GP + 1552));
		c.A2 = 16;
		c.V1 = a.ReadU32((uint)(int)(c.A3 + 24));
		c.A1 = a.ReadU32((uint)(int)(c.SP + 96));
		c.V0 = c.V1 + 64;
		a.WriteU32((uint)(int)(c.A3 + 48), c.V0);
		c.A0 = c.V0;
		c.V1 = c.V1 + 80;
		a.WriteU32((uint)(int)(c.A3 + 52), c.V1);
		c.RA = 2147878948;
		func_800234C4(c, m);
		c.A1 = a.ReadU32((uint)(int)(c.SP + 88));
		c.T2 = a.ReadU32((uint)(int)(c.SP + 96));
		c.V0 = a.ReadU32((uint)(c.GP + 1552));
		c.V1 = a.ReadU32((uint)(int)(c.T2 + 4));
		c.A0 = a.ReadU32((uint)(int)(c.V0 + 52));
		c.A2 = c.V1 << 1;
		c.A2 = c.A2 + c.V1;
		c.A2 = c.A2 << 2;
		c.RA = 2147878984;
		func_800234C4(c, m);
	}
	c.V1 = a.ReadU32((uint)(c.GP + 1552));
	// block+134 gets S6 and block+136 gets the counter from SP+168.
	a.WriteU16((uint)(int)(c.V1 + 134), (ushort)(c.S6 & 0xFFFF));
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 168));
	c.V0 = 2148401152;
	a.WriteU16((uint)(int)(c.V1 + 136), (ushort)(c.T3 & 0xFFFF));
	c.T2 = a.ReadU32((uint)(int)(c.SP + 220));
	c.V0 = c.V0 + 21032;
	// Unless SP+220 equals 2148401152 + 21032, each of the three bytes it points to becomes min(2
	// × (255 − b), 255) at block+128..130; e.g. b = 200 gives 110, and b = 50 gives 255.
	if (c.T2 == c.V0)
	{
		c.A0 = c.V1;
	}
	else
	{
		c.A0 = c.V1;
		c.V0 = a.ReadU8((uint)(c.T2));
		c.V1 = (uint)~(0 | c.V0);
		c.V0 = c.V1 & 255;
		c.V0 = c.V0 << 1;
		c.V0 = (uint)((int)((int)c.V0 < 256 ? 1 : 0));
		if (c.V0 != 0)
		{
			c.V0 = c.V1 << 1;
		}
		else
		{
			c.V0 = c.V1 << 1;
			c.V0 = 255;
		}
		a.WriteU8((uint)(int)(c.A0 + 128), (byte)(c.V0 & 0xFF));
		c.T3 = a.ReadU32((uint)(int)(c.SP + 220));
		c.V0 = a.ReadU8((uint)(int)(c.T3 + 1));
		c.A0 = a.ReadU32((uint)(c.GP + 1552));
		c.V1 = (uint)~(0 | c.V0);
		c.V0 = c.V1 & 255;
		c.V0 = c.V0 << 1;
		c.V0 = (uint)((int)((int)c.V0 < 256 ? 1 : 0));
		if (c.V0 != 0)
		{
			c.V0 = c.V1 << 1;
		}
		else
		{
			c.V0 = c.V1 << 1;
			c.V0 = 255;
		}
		a.WriteU8((uint)(int)(c.A0 + 129), (byte)(c.V0 & 0xFF));
		c.T2 = a.ReadU32((uint)(int)(c.SP + 220));
		c.V0 = a.ReadU8((uint)(int)(c.T2 + 2));
		c.A0 = a.ReadU32((uint)(c.GP + 1552));
		c.V1 = (uint)~(0 | c.V0);
		c.V0 = c.V1 & 255;
		c.V0 = c.V0 << 1;
		c.V0 = (uint)((int)((int)c.V0 < 256 ? 1 : 0));
		if (c.V0 != 0)
		{
			c.V0 = c.V1 << 1;
		}
		else
		{
			c.V0 = c.V1 << 1;
			c.V0 = 255;
		}
		a.WriteU8((uint)(int)(c.A0 + 130), (byte)(c.V0 & 0xFF));
	}
	c.V0 = (uint)((int)c.S6 << 16);
	c.S3 = (uint)((int)((int)c.V0 >> 16));
	// Header values are set next: +124 = 128, +180 = 6, +96 from GP+2008, and +100 the word at
	// 2148466688 + 6444 masked with 786432 (bits 18 and 19). S0 walks the pointer array at
	// block+36.
	c.A0 = a.ReadU32((uint)(c.GP + 1552));
	c.V1 = a.ReadU32((uint)(c.GP + 2008));
	c.V0 = 128;
	a.WriteU16((uint)(int)(c.A0 + 124), (ushort)(c.V0 & 0xFFFF));
	c.V0 = 6u;
	a.WriteU32((uint)(int)(c.A0 + 180), c.V0);
	c.V0 = 2148466688;
	a.WriteU32((uint)(int)(c.A0 + 96), c.V1);
	c.V1 = 786432;
	c.V0 = a.ReadU32((uint)(int)(c.V0 + 6444));
	c.S0 = a.ReadU32((uint)(int)(c.A0 + 36));
	c.V0 = c.V0 & c.V1;
	if ((int)c.S3 < 0)
	{
		a.WriteU32((uint)(int)(c.A0 + 100), c.V0);
	}
	else
	{
		a.WriteU32((uint)(int)(c.A0 + 100), c.V0);
		c.A0 = 0;
		// This runs S6 + 1 times for S6 ≥ 0 (e.g. 2 gives three). Each pass calls func_800A6758
		// with block+28, the signed SP+152 and stack words 0, 0, block+84 and S5+72. It stores the
		// result in the next slot, clears its +22 halfword, and calls func_800A78C0 on it with (0,
		// 1) and then (1, 1).
		while (true)
		{
			Interrupts.Poll(c, m);
			c.A1 = 2148335616;
			c.V1 = a.ReadU32((uint)(c.GP + 1552));
			c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 152));
			c.A1 = c.A1 - 6928;
			a.WriteU32((uint)(int)(c.SP + 16), 0u);
			a.WriteU32((uint)(int)(c.SP + 20), 0u);
			c.V0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.V1 + 84)));
			c.S3 = unchecked(unchecked(c.S3) - 1);
			a.WriteU32((uint)(int)(c.SP + 24), c.V0);
			c.V0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.S5 + 72)));
			c.A3 = c.T3 << 16;
			a.WriteU32((uint)(int)(c.SP + 28), c.V0);
			c.A2 = a.ReadU32((uint)(int)(c.V1 + 28));
			c.A3 = (uint)((int)((int)c.A3 >> 16));
			c.RA = 2147879288;
			func_800A6758(c, m);
			c.A1 = 0;
			a.WriteU32((uint)(c.S0), c.V0);
			a.WriteU16((uint)(int)(c.V0 + 22), (ushort)0);
			c.A0 = a.ReadU32((uint)(c.S0));
			c.A2 = 1;
			c.RA = 2147879312;
			func_800A78C0(c, m);
			c.A1 = 1;
			c.A2 = c.A1;
			c.A0 = a.ReadU32((uint)(c.S0));
			c.S0 = c.S0 + 4;
			c.RA = 2147879332;
			func_800A78C0(c, m);
			if ((int)c.S3 < 0)
			{
				break;
			}
			c.A0 = 0;
		}
		c.A0 = 0;
	}
	// Up to two more slots come from the halfwords at SP+34 and SP+32, paired with S5+106 and
	// S5+104, and zero halfwords are skipped. Bit 15 picks between two constant A1 values, and the
	// low 15 bits go in A3. Each filled slot bumps block+120, which starts at S6 + 1; the array
	// was sized for S6 + 3 pointers.
	c.S3 = 1;
	c.S2 = c.S5 + 2;
	c.S1 = c.SP + 34;
	c.V1 = a.ReadU32((uint)(c.GP + 1552));
	c.V0 = c.S6 + c.S3;
	a.WriteU16((uint)(int)(c.V1 + 120), (ushort)(c.V0 & 0xFFFF));
	while (true)
	{
		Interrupts.Poll(c, m);
		c.V0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.S1)));
		if (c.V0 == 0)
		{
			c.V0 = c.V0 & 32768;
		}
		else
		{
			c.V0 = c.V0 & 32768;
			if (c.V0 == 0)
			{
				c.V0 = 2148335616;
				c.V0 = 2148335616;
				c.A1 = c.V0 - 6928;
			}
			else
			{
				c.V0 = 2148335616;
				c.A1 = c.V0 - 6916;
			}
			c.A3 = a.ReadU16((uint)(int)(c.S1));
			c.V0 = a.ReadU32((uint)(c.GP + 1552));
			a.WriteU32((uint)(int)(c.SP + 16), 0u);
			a.WriteU32((uint)(int)(c.SP + 20), 0u);
			c.V0 = unchecked((uint)(short)a.ReadU16((uint)(int)(c.V0 + 84)));
			a.WriteU32((uint)(int)(c.SP + 24), c.V0);
			c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 72));
			c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S2 + 104));
			{ long product = (long)(int)c.V1 * (int)c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
			c.A0 = 0;
			c.A2 = a.ReadU32((uint)(c.GP + 1504));
			c.A3 = c.A3 & 32767;
			c.T2 = c.LO;
			c.V0 = c.T2 << 16;
			c.V0 = (uint)((int)((int)c.V0 >> 16));
			a.WriteU32((uint)(int)(c.SP + 28), c.V0);
			c.RA = 2147879480;
			func_800A6758(c, m);
			c.A0 = c.V0;
			c.A1 = 0;
			c.A2 = 1;
			a.WriteU32((uint)(c.S0), c.A0);
			c.RA = 2147879500;
			func_800A78C0(c, m);
			c.A1 = 1;
			c.A0 = a.ReadU32((uint)(c.S0));
			c.A2 = c.A1;
			c.RA = 2147879516;
			func_800A78C0(c, m);
			c.V1 = a.ReadU32((uint)(c.GP + 1552));
			c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.V1 + 120));
			c.S0 = c.S0 + 4;
			c.V0 = c.V0 + 1;
			a.WriteU16((uint)(int)(c.V1 + 120), (ushort)(c.V0 & 0xFFFF));
		}
		c.S2 = c.S2 - 2;
		c.S3 = unchecked(unchecked(c.S3) - 1);
		if ((int)c.S3 < 0)
		{
			break;
		}
		c.S1 = c.S1 - 2;
	}
	c.S1 = c.S1 - 2;
	// The second pass walks SP+184 records from SP+84, using S4 as a cursor into the area at
	// block+44. Only records with bit 0 of +2 set take 56 bytes from it and are positioned.
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 184));
	c.V1 = a.ReadU32((uint)(c.GP + 1552));
	c.T2 = a.ReadU32((uint)(int)(c.SP + 84));
	c.V0 = (uint)((int)((int)c.T3 << 16));
	c.S3 = (uint)((int)((int)c.V0 >> 16));
	a.WriteU32((uint)(int)(c.SP + 76), c.T2);
	c.S4 = a.ReadU32((uint)(int)(c.V1 + 44));
	if ((int)c.S3 <= 0)
	{
		c.S6 = 0;
	}
	else
	{
		c.S6 = 0;
		c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
		c.V0 = (uint)((int)c.T3 << 16);
		c.V0 = (uint)((int)((int)c.V0 >> 17));
		a.WriteU32((uint)(int)(c.SP + 228), c.V0);
		c.FP = 1;
		c.S7 = 3774873600u;
		c.S7 = c.S7 | 512;
		while (true)
		{
			Interrupts.Poll(c, m);
			c.S1 = a.ReadU32((uint)(int)(c.SP + 76));
			c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S1 + 2));
			c.V0 = c.V0 & 1;
			if (c.V0 != 0)
			{
				// +12 gets the area cursor, and +6 gets S5+74 minus half of byte +3 behind +16. +4
				// then depends on the flags: bit 1 sets SP+192/2 minus half of byte +2, bit 2 sets
				// SP+192 minus byte +2, and with neither bit, (byte +2 mod 10)/2 is added to the
				// existing +4.
				c.V0 = a.ReadU32((uint)(int)(c.S1 + 16));
				c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.S5 + 74));
				c.A0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S1 + 2));
				c.V0 = a.ReadU8((uint)(int)(c.V0 + 3));
				a.WriteU32((uint)(int)(c.S1 + 12), c.S4);
				c.V0 = c.V0 >> 1;
				c.V1 = c.V1 - c.V0;
				c.V0 = c.A0 & 2;
				if (c.V0 == 0)
				{
					a.WriteU16((uint)(int)(c.S1 + 6), (ushort)(c.V1 & 0xFFFF));
					c.V0 = c.A0 & 4;
					if (c.V0 == 0)
					{
						c.V0 = a.ReadU32((uint)(int)(c.S1 + 16));
						c.V1 = a.ReadU8((uint)(int)(c.V0 + 2));
						c.V0 = 3435921408u;
						// For any byte value, the high word of the product with 0xCCCCCCCD shifted
						// right 3 equals byte/10, so V1 ends as byte mod 10; e.g. 37 leaves 7, and
						// +4 grows by 3.
						c.V0 = c.V0 | 52429;
						{ ulong product = (ulong)c.V1 * c.V0; c.LO = (uint)product; c.HI = (uint)(product >> 32); }
						c.T2 = c.HI;
						c.A0 = c.T2 >> 3;
						c.V0 = c.A0 << 2;
						c.V0 = c.V0 + c.A0;
						c.V0 = c.V0 << 1;
						c.V1 = c.V1 - c.V0;
						c.V1 = c.V1 & 255;
						c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.S1 + 4));
						c.V1 = c.V1 >> 1;
						c.V1 = c.V1 + c.V0;
						c.V1 = c.S6 + c.V1;
						a.WriteU16((uint)(int)(c.S1 + 4), (ushort)(c.V1 & 0xFFFF));
					}
					else
					{
						c.V0 = a.ReadU32((uint)(int)(c.S1 + 16));
						c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 192));
						c.V0 = a.ReadU8((uint)(int)(c.V0 + 2));
						c.V0 = c.T3 - c.V0;
						c.V0 = c.S6 + c.V0;
						a.WriteU16((uint)(int)(c.S1 + 4), (ushort)(c.V0 & 0xFFFF));
					}
				}
				else
				{
					a.WriteU16((uint)(int)(c.S1 + 6), (ushort)(c.V1 & 0xFFFF));
					c.V0 = a.ReadU32((uint)(int)(c.S1 + 16));
					c.V0 = a.ReadU8((uint)(int)(c.V0 + 2));
					c.T2 = a.ReadU32((uint)(int)(c.SP + 228));
					c.V0 = c.V0 >> 1;
					c.V0 = c.T2 - c.V0;
					c.V0 = c.S6 + c.V0;
					a.WriteU16((uint)(int)(c.S1 + 4), (ushort)(c.V0 & 0xFFFF));
				}
				// Two 28-byte items are filled per record, each with byte +3 = 1, word +4 = S7,
				// byte +11 = 4 and byte +15 = 100. func_800A4CBC(item, item+8) is then called,
				// after which bit 1 is set in +15 and +16 takes the record's +4.
				c.S2 = 0;
				c.S0 = c.S4 + 16;
				while (true)
				{
					Interrupts.Poll(c, m);
					c.A0 = c.S4;
					c.A1 = c.S4 + 8;
					c.V0 = 4;
					a.WriteU8((uint)(int)(c.S0 - 5), (byte)(c.V0 & 0xFF));
					c.V0 = 100;
					a.WriteU8((uint)(int)(c.S0 - 13), (byte)(c.FP & 0xFF));
					a.WriteU32((uint)(int)(c.S0 - 12), c.S7);
					a.WriteU8((uint)(int)(c.S0 - 1), (byte)(c.V0 & 0xFF));
					c.RA = 2147879880;
					func_800A4CBC(c, m);
					c.V0 = a.ReadU8((uint)(int)(c.S0 - 1));
					c.S4 = c.S4 + 28;
					c.V0 = c.V0 | 2;
					a.WriteU8((uint)(int)(c.S0 - 1), (byte)(c.V0 & 0xFF));
					c.V0 = c.S2 + 1;
					c.S2 = c.V0;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)((int)c.V0 >> 16));
					c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.S1 + 4));
					c.V0 = (uint)((int)((int)c.V0 < 2 ? 1 : 0));
					a.WriteU16((uint)(int)(c.S0), (ushort)(c.V1 & 0xFFFF));
					if (c.V0 == 0)
					{
						break;
					}
					c.S0 = c.S0 + 28;
				}
				c.S0 = c.S0 + 28;
				// func_80062178 receives the record and its +16 pointer.
				c.A1 = a.ReadU32((uint)(int)(c.S1 + 16));
				c.A0 = c.S1;
				c.RA = 2147879944;
				func_80062178(c, m);
			}
			// The cursor moves one record each pass, visible or not, and is stored even on the
			// last pass.
			c.V0 = a.ReadU32((uint)(int)(c.SP + 76));
			c.S3 = c.S3 - 1;
			c.V0 = c.V0 + 24;
			if ((int)c.S3 <= 0)
			{
				break;
			}
			a.WriteU32((uint)(int)(c.SP + 76), c.V0);
		}
		a.WriteU32((uint)(int)(c.SP + 76), c.V0);
	}
	c.V0 = a.ReadU32((uint)(c.GP + 1552));
	c.A1 = a.ReadU32((uint)(int)(c.SP + 84));
	c.T3 = (uint)(ushort)a.ReadU16((uint)(int)(c.SP + 184));
	c.A0 = a.ReadU32((uint)(int)(c.V0 + 32));
	c.V0 = (uint)((int)((int)c.T3 << 16));
	c.V0 = (uint)((int)((int)c.V0 >> 16));
	c.A2 = c.V0 << 1;
	c.A2 = c.A2 + c.V0;
	c.A2 = c.A2 << 3;
	c.RA = 2147880004;
	// func_800234C4 is called with block+32, the record base SP+84 and 24 × SP+184, the size
	// reserved for records.
	func_800234C4(c, m);
	c.RA = 2147880012;
	func_80062040(c, m);
	// SP+40 is scratch space. func_80060DB8 gets block+80 and SP+40; then block+128 is stored at
	// 2148401152 − 23488, and func_80025BD8 gets SP+40, 4 and that address minus 8.
	c.S0 = c.SP + 40;
	c.A0 = a.ReadU32((uint)(c.GP + 1552));
	c.A1 = c.S0;
	c.A0 = c.A0 + 80;
	c.RA = 2147880032;
	func_80060DB8(c, m);
	c.A0 = c.S0;
	c.A1 = 4;
	c.V1 = 2148401152;
	c.V0 = a.ReadU32((uint)(c.GP + 1552));
	c.A2 = c.V1 - 23488;
	c.V0 = a.ReadU32((uint)(int)(c.V0 + 128));
	c.A2 = c.A2 - 8;
	a.WriteU32((uint)(c.V1 - 23488), c.V0);
	c.RA = 2147880068;
	func_80025BD8(c, m);
	c.A0 = a.ReadU32((uint)(c.GP + 1552));
	// block+60 keeps V0, and block+88 = the halfword at V0+26 minus block+82.
	a.WriteU32((uint)(int)(c.A0 + 60), c.V0);
	c.V0 = (uint)(ushort)a.ReadU16((uint)(int)(c.V0 + 26));
	c.V1 = (uint)(ushort)a.ReadU16((uint)(int)(c.A0 + 82));
	c.V0 = c.V0 - c.V1;
	a.WriteU16((uint)(int)(c.A0 + 88), (ushort)(c.V0 & 0xFFFF));
	// A zero word at S5+8 clears block+56; otherwise func_80062798 and func_80062A98 run instead.
	c.V0 = a.ReadU32((uint)(int)(c.S5 + 8));
	if (c.V0 == 0)
	{
		a.WriteU32((uint)(int)(c.A0 + 56), 0u);
	}
	else
	{
		c.RA = 2147880132;
		func_80062798(c, m);
		c.RA = 2147880140;
		func_80062A98(c, m);
	}
	c.A0 = c.S5;
	c.RA = 2147880148;
	func_800A42B4(c, m);
	// Restores RA, FP and S7 down to S0 from SP+232..268 and releases the 272-byte frame.
	c.RA = a.ReadU32((uint)(int)(c.SP + 268));
	c.FP = a.ReadU32((uint)(int)(c.SP + 264));
	c.S7 = a.ReadU32((uint)(int)(c.SP + 260));
	c.S6 = a.ReadU32((uint)(int)(c.SP + 256));
	c.S5 = a.ReadU32((uint)(int)(c.SP + 252));
	c.S4 = a.ReadU32((uint)(int)(c.SP + 248));
	c.S3 = a.ReadU32((uint)(int)(c.SP + 244));
	c.S2 = a.ReadU32((uint)(int)(c.SP + 240));
	c.S1 = a.ReadU32((uint)(int)(c.SP + 236));
	c.S0 = a.ReadU32((uint)(int)(c.SP + 232));
	c.SP = c.SP + 272;
	return;
}
}
