/*
 * Finishes a list of 24-byte records held in the caller's stack frame, measures and positions
 * them, then builds one block sized for all of its sub-arrays and fills it. The method works
 * inside a frame it shares with the code before it. That frame holds the record cursor at SP+76,
 * the record base at SP+84, 12-byte group entries between SP+88 and SP+92, a group header pointed
 * to by SP+96, and the object at S5. The block pointer lives in the global word at GP+1552 and is
 * re-read after calls, because callees share the register context. Record positions are computed
 * before the records are handed to func_800234C4, and items are created only after the block
 * exists. When S4 is nonzero at the tail, control goes to func_8005F7B4; otherwise the method
 * restores the saved registers and releases the 272-byte frame itself.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8005F9E4(CpuContext c, IMemory m)
	{
		// Every read and write below goes through this cast, so m must be a PSMemory.
		PSMemory mem = (PSMemory)m;
		c.S2 = 32768u;
		c.S1 = 1u;
		c.V0 = 2148466688u;
		c.V0 -= 10360;
		// Stores a fixed address into the word at S5+112 and clears the halfword at S5+118 before
		// the two calls to func_80060D48, which both take the word at SP+224.
		mem.WriteU32(c.S5 + 112, c.V0);
		mem.WriteU16(c.S5 + 118, unchecked((ushort)((int)0)));
		c.A0 = mem.ReadU32(c.SP + 224);
		c.S0 = c.S1 << 1;
		c.RA = 2147875472u;
		func_80060D48(c, m);
		// S0 is 2, so the first result, with bit 15 forced on by the OR with S2, lands in the
		// halfword at SP+34, and the second result lands at S5+106; the item loop near the end
		// reads both slots back.
		c.A1 = c.SP + c.S0;
		c.A0 = mem.ReadU32(c.SP + 224);
		c.V1 = mem.ReadU32(c.SP + 72);
		c.V0 |= c.S2;
		mem.WriteU16(c.A1 + 32, (ushort)c.V0);
		// The word at SP+72 is used as a byte address: it is bumped by one here and may later
		// receive a byte of 64 or be moved back by 2.
		c.V1++;
		mem.WriteU32(c.SP + 72, c.V1);
		c.RA = 2147875504u;
		func_80060D48(c, m);
		c.V1 = c.S5 + c.S0;
		mem.WriteU16(c.V1 + 104, unchecked((ushort)c.V0));
		// Sign-extends the low 16 bits of the second result and multiplies it by a byte from a
		// fixed table; only the low 32 bits in LO are kept, and they replace the raw value at
		// S5+106.
		c.V0 <<= 16;
		if (c.S2 != 0)
		{
			c.A0 = (uint)(((int)c.V0) >> 16);
		}
		else
		{
			c.A0 = (uint)(((int)c.V0) >> 16);
			c.T3 = 2148335616u;
			c.T3 -= 6928;
			c.V0 = mem.ReadU8(c.T3 + 8);
			c.LO = (uint)((int)c.A0 * (int)c.V0);
			c.HI = (uint)((long)(int)c.A0 * (int)c.V0 >> 32);
			goto after_0;
		}
		c.V0 = 2148335616u;
		c.V0 = mem.ReadU8(c.V0 - 6908);
		c.LO = (uint)((int)c.A0 * (int)c.V0);
		c.HI = (uint)((long)(int)c.A0 * (int)c.V0 >> 32);
		after_0:
		c.T2 = c.LO;
		mem.WriteU16(c.V1 + 104, unchecked((ushort)c.T2));
		// Sets a flag bit in the halfword at S5+68; bit 0 of this same halfword later decides
		// whether S5+90 is recomputed.
		c.V0 = mem.ReadU16(c.S5 + 68);
		if (c.S1 == 0)
		{
			c.V0 |= 8u;
			mem.WriteU16(c.S5 + 68, unchecked((ushort)c.V0));
		}
		else
		{
			c.V0 |= 16u;
			mem.WriteU16(c.S5 + 68, unchecked((ushort)c.V0));
		}
		// When the word at SP+112 is not 1, control jumps to the code that closes the current
		// record. Otherwise SP+116 chooses between writing a byte of 64 through the SP+72 pointer
		// and moving that pointer back by 2.
		c.T2 = mem.ReadU32(c.SP + 112);
		c.T3 = 1u;
		if (c.T2 != c.T3)
		{
			c.T2 = 1u;
			goto after_1;
		}
		c.T2 = 1u;
		c.T2 = mem.ReadU32(c.SP + 116);
		if (c.T2 != c.T3)
		{
			c.V0 = 64u;
		}
		else
		{
			c.V0 = 64u;
			c.V1 = mem.ReadU32(c.SP + 72);
			mem.WriteU8(c.V1, unchecked((byte)c.V0));
			goto after_2;
		}
		c.V0 = mem.ReadU32(c.SP + 72);
		c.V0 -= 2;
		mem.WriteU32(c.SP + 72, c.V0);
		after_2:
		c.V1 = c.S6 << 16;
		c.T2 = mem.ReadU16(c.SP + 136);
		c.T3 = mem.ReadU32(c.SP + 72);
		c.V0 = c.T2 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0)
		{
			mem.WriteU32(c.SP + 100, c.T3);
		}
		else
		{
			mem.WriteU32(c.SP + 100, c.T3);
			mem.WriteU16(c.SP + 136, unchecked((ushort)c.S6));
		}
		// The same signed 16-bit maximum is applied to SP+152 against S3, and the result is then
		// added into the running total at SP+128.
		c.T3 = mem.ReadU16(c.SP + 152);
		c.V1 = c.S3 << 16;
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 != 0)
		{
			mem.WriteU16(c.SP + 152, unchecked((ushort)c.S3));
		}
		c.T2 = mem.ReadU16(c.SP + 128);
		c.T3 = mem.ReadU16(c.SP + 152);
		c.T2 += c.T3;
		mem.WriteU16(c.SP + 128, unchecked((ushort)c.T2));
		// FP is incremented and SP+144 keeps the largest FP seen; S6 and S3 are reset to zero and
		// SP+112 is cleared.
		c.T2 = mem.ReadU16(c.SP + 144);
		c.FP++;
		c.V0 = c.T2 << 16;
		c.V0 = (uint)((int)(((int)c.V0) >> 16) < (int)c.FP ? 1 : 0);
		if (c.V0 == 0)
		{
			c.S6 = 0u;
		}
		else
		{
			c.S6 = 0u;
			mem.WriteU16(c.SP + 144, unchecked((ushort)c.FP));
		}
		c.S3 = c.S6;
		c.T3 = 1u;
		mem.WriteU16(c.SP + 160, unchecked((ushort)((int)0)));
		mem.WriteU32(c.SP + 80, c.T3);
		mem.WriteU32(c.SP + 112, 0u);
		goto after_3;
		// Reached from the backward scan when a record's flag halfword has bit 0 clear: that
		// record receives the pending bits from SP+120, and the pending word is then cleared at
		// after_4.
		branch_0:
		Interrupts.Poll(c, m);
		c.T2 = mem.ReadU32(c.SP + 120);
		c.V0 = c.A0 | c.T2;
		mem.WriteU16(c.V1 + 2, unchecked((ushort)c.V0));
		goto after_4;
		// Closes the current record when SP+108 equals 1. The record at SP+76 gets FP in its first
		// halfword, zeros, and the SP+72 pointer at +8. The cursor then advances 24 bytes to a
		// fresh record whose flag halfword is cleared, and the count at SP+168 rises by one.
		after_1:
		c.T3 = mem.ReadU32(c.SP + 108);
		if (c.T3 == c.T2)
		{
			c.T3 = mem.ReadU16(c.SP + 168);
			c.V0 = mem.ReadU32(c.SP + 76);
			c.V1 = mem.ReadU32(c.SP + 72);
			mem.WriteU32(c.SP + 104, 0u);
			mem.WriteU32(c.SP + 108, 0u);
			c.T3 += c.T2;
			c.T2 = 2u;
			mem.WriteU16(c.SP + 168, unchecked((ushort)c.T3));
			mem.WriteU32(c.SP + 80, c.T2);
			mem.WriteU16(c.V0, unchecked((ushort)c.FP));
			mem.WriteU16(c.V0 + 2, unchecked((ushort)((int)0)));
			mem.WriteU16(c.V0 + 4, unchecked((ushort)((int)0)));
			mem.WriteU16(c.V0 + 6, unchecked((ushort)((int)0)));
			mem.WriteU32(c.V0 + 8, c.V1);
			c.T3 = mem.ReadU16(c.SP + 160);
			// Shifting left 16 and then arithmetic right 14 sign-extends SP+160 and multiplies it
			// by 4; for 3 this gives 12, so the zero goes to record+24.
			c.V1 = c.T3 << 16;
			c.V1 = (uint)(((int)c.V1) >> 14);
			c.V1 += c.V0;
			c.V0 += 24;
			mem.WriteU32(c.V1 + 12, 0u);
			mem.WriteU32(c.SP + 76, c.V0);
			mem.WriteU16(c.V0 + 2, unchecked((ushort)((int)0)));
		}
		after_3:
		c.T2 = mem.ReadU32(c.SP + 120);
		if (c.T2 == 0)
		{
			goto after_6;
		}
		c.V1 = mem.ReadU32(c.SP + 76);
		c.T3 = mem.ReadU32(c.SP + 84);
		c.V1 -= 24;
		c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
		if (c.V0 == 0)
		{
			do
			{
				Interrupts.Poll(c, m);
				c.A0 = mem.ReadU16(c.V1 + 2);
				c.V0 = c.A0 & 1u;
				if (c.V0 == 0)
				{
					goto branch_0;
				}
				c.T2 = mem.ReadU32(c.SP + 84);
				c.V1 -= 24;
				c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
			} while (c.V0 == 0);
		}
		after_4:
		mem.WriteU32(c.SP + 120, 0u);
		after_6:
		if (c.S4 != 0)
		{
			func_8005F7B4(c, m);
			return;
		}
		c.A0 = mem.ReadU32(c.SP + 76);
		c.T3 = mem.ReadU32(c.SP + 84);
		// Divides the byte span between cursor and base by 24 without a divide. The shift-add
		// chain multiplies by 0x55555555, and negating turns that into the inverse of 3 modulo
		// 2^32, which is exact for multiples of 3; the shift by 3 then divides by 8. For a span of
		// 72 this gives 24 and then 3, and the +1 counts the terminator, so SP+184 becomes 4.
		c.V1 = c.A0 - c.T3;
		c.V0 = c.V1 << 2;
		c.V0 += c.V1;
		c.V1 = c.V0 << 4;
		c.V0 += c.V1;
		c.V1 = c.V0 << 8;
		c.V0 += c.V1;
		c.V1 = c.V0 << 16;
		c.V0 += c.V1;
		c.V0 = 0 - c.V0;
		c.V0 = (uint)(((int)c.V0) >> 3);
		c.V0++;
		mem.WriteU16(c.SP + 184, unchecked((ushort)c.V0));
		// Marks the cursor record as the terminator with a first halfword of 0xFFFF and a flag
		// halfword of 0, so later passes that test bit 0 skip it.
		c.V0 = uint.MaxValue;
		mem.WriteU16(c.A0, unchecked((ushort)c.V0));
		mem.WriteU16(c.A0 + 2, unchecked((ushort)((int)0)));
		// If SP+152 is below SP+208, it is raised to that value, and SP+136 becomes 13 times the
		// value, built as ((x*3)<<2)+x; for 10 that is 130.
		c.T2 = mem.ReadU16(c.SP + 152);
		c.T3 = mem.ReadU16(c.SP + 208);
		c.V0 = c.T2 << 16;
		c.V1 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0)
		{
			c.A0 = (uint)(((int)c.V1) >> 16);
		}
		else
		{
			c.A0 = (uint)(((int)c.V1) >> 16);
			c.T2 = c.T3;
			mem.WriteU16(c.SP + 152, unchecked((ushort)c.T2));
			c.V0 = c.A0 << 1;
			c.V0 += c.A0;
			c.V0 = c.V0 << 2;
			c.V0 += c.A0;
			mem.WriteU16(c.SP + 136, unchecked((ushort)c.V0));
		}
		// Group entries are walked only when the header at SP+96 reports a positive count at +4;
		// A1 collects the largest record count of any group.
		c.T3 = mem.ReadU32(c.SP + 96);
		c.V0 = mem.ReadU32(c.T3 + 4);
		if ((int)c.V0 <= 0)
		{
			c.A1 = 0u;
		}
		else
		{
			c.A1 = 0u;
			c.V0 = mem.ReadU32(c.SP + 92);
			c.T3 = mem.ReadU32(c.SP + 88);
			// SP+88 is the start of the 12-byte entries and SP+92 their end. The walk runs from
			// the last entry down, lowering SP+92 by 12 each step, so it ends one entry below the
			// start; the positioning loop further down relies on that.
			c.T2 = c.V0;
			c.T2 -= 12;
			if (c.V0 == c.T3)
			{
				mem.WriteU32(c.SP + 92, c.T2);
			}
			else
			{
				mem.WriteU32(c.SP + 92, c.T2);
				c.A0 = c.T2;
				while (true)
				{
					Interrupts.Poll(c, m);
					c.V0 = c.A1 << 16;
					// Each entry holds a signed record count at +8 and a first-record index at
					// +10; the index times 24, made as (i*3)<<3, locates the group's records from
					// the base at SP+84.
					c.V1 = (uint)(short)mem.ReadU16(c.A0 + 8);
					c.V0 = (uint)(((int)c.V0) >> 16);
					c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
					c.V1 = mem.ReadU16(c.A0 + 8);
					if (c.V0 != 0)
					{
						c.A1 = c.V1;
					}
					c.V0 = (uint)(short)mem.ReadU16(c.A0 + 8);
					c.V1 = (uint)(short)mem.ReadU16(c.A0 + 10);
					c.T2 = mem.ReadU32(c.SP + 84);
					c.S3 = c.V0 - 1u;
					c.V0 = c.V1 << 1;
					c.V0 += c.V1;
					c.V0 = c.V0 << 3;
					c.V1 = c.T2 + c.V0;
					if ((int)c.S3 < 0)
					{
						mem.WriteU32(c.SP + 76, c.V1);
					}
					else
					{
						mem.WriteU32(c.SP + 76, c.V1);
						c.V0 = c.S3 << 1;
						c.V0 += c.S3;
						c.V0 = c.V0 << 3;
						c.V1 += c.V0;
						// Visits the group's records from last to first. It reads the byte at +2
						// of the object each record points to at +16 and raises the header word at
						// +8 to the largest such byte.
						while (true)
						{
							Interrupts.Poll(c, m);
							c.V0 = mem.ReadU32(c.V1 + 16);
							c.T3 = mem.ReadU32(c.SP + 96);
							c.S1 = mem.ReadU8(c.V0 + 2);
							c.V0 = mem.ReadU32(c.T3 + 8);
							c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
							if (c.V0 != 0)
							{
								mem.WriteU32(c.T3 + 8, c.S1);
							}
							c.S3--;
							if ((int)c.S3 < 0)
							{
								break;
							}
							c.V1 -= 24;
						}
						c.V1 -= 24;
					}
					c.V0 = c.A0;
					c.A0 -= 12;
					c.T2 = mem.ReadU32(c.SP + 92);
					c.T3 = mem.ReadU32(c.SP + 88);
					c.T2 -= 12;
					if (c.V0 == c.T3)
					{
						break;
					}
					mem.WriteU32(c.SP + 92, c.T2);
				}
				mem.WriteU32(c.SP + 92, c.T2);
			}
			c.T2 = mem.ReadU32(c.SP + 96);
			// S1 is the widest footprint, the largest count times the largest byte width, and it
			// replaces SP+136 only when larger. When it also exceeds SP+192, SP+192 is rounded up
			// to an odd multiple of the width: with width 8 and 20, (20-1+8)/8 is 3, OR 1 keeps 3,
			// giving 24.
			c.V0 = c.A1 << 16;
			c.A0 = mem.ReadU32(c.T2 + 8);
			c.V0 = (uint)(((int)c.V0) >> 16);
			c.LO = (uint)((int)c.A0 * (int)c.V0);
			c.HI = (uint)((long)(int)c.A0 * (int)c.V0 >> 32);
			c.T2 = mem.ReadU16(c.SP + 136);
			c.V0 = c.T2 << 16;
			c.V0 = (uint)(((int)c.V0) >> 16);
			c.S1 = c.LO;
			c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
			if (c.V0 == 0)
			{
				c.V1 = c.S1 << 16;
			}
			else
			{
				c.V1 = c.S1 << 16;
				c.T3 = mem.ReadU16(c.SP + 192);
				c.V0 = c.T3 << 16;
				c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
				if (c.V0 == 0)
				{
					mem.WriteU16(c.SP + 136, unchecked((ushort)c.S1));
				}
				else
				{
					mem.WriteU16(c.SP + 136, unchecked((ushort)c.S1));
					c.T2 = mem.ReadU32(c.SP + 96);
					c.V0 = mem.ReadU16(c.T2 + 8);
					c.V1 = c.T3 - 1u;
					c.V0 += c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)(((int)c.V0) >> 16);
					// A zero divisor leaves LO as it was, and INT_MIN divided by -1 is set
					// explicitly, so no exception is raised; the same guard repeats for each
					// division below.
					if (c.A0 != 0)
					{
						if (c.V0 == 2147483648u && c.A0 == uint.MaxValue)
						{
							c.LO = 2147483648u;
							c.HI = 0u;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.A0);
							c.HI = (uint)((int)c.V0 % (int)c.A0);
						}
					}
					c.V0 = c.LO;
					c.S1 = c.V0 | 1u;
					c.LO = (uint)((int)c.S1 * (int)c.A0);
					c.HI = (uint)((long)(int)c.S1 * (int)c.A0 >> 32);
					c.T2 = c.LO;
					mem.WriteU16(c.SP + 192, unchecked((ushort)c.T2));
				}
			}
			c.V0 = mem.ReadU16(c.S5 + 72);
			// In this branch SP+200 starts at the S5+72 halfword plus 15.
			c.V0 += 15u;
			mem.WriteU16(c.SP + 200, unchecked((ushort)c.V0));
		}
		// A0 becomes SP+144 times the S5+72 halfword. SP+192 is then lowered to SP+136 and SP+200
		// to the low 16 bits of A0, each only when that value is smaller, comparing as signed
		// 16-bit values.
		c.T2 = mem.ReadU16(c.SP + 136);
		c.A2 = mem.ReadU16(c.S5 + 72);
		c.V0 = c.T2 << 16;
		c.T2 = mem.ReadU16(c.SP + 144);
		c.LO = (uint)((int)c.T2 * (int)c.A2);
		c.HI = (uint)((long)(int)c.T2 * (int)c.A2 >> 32);
		c.T3 = mem.ReadU16(c.SP + 192);
		c.V1 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		c.A0 = c.LO;
		if (c.V0 != 0)
		{
			c.T3 = mem.ReadU16(c.SP + 136);
			mem.WriteU16(c.SP + 192, unchecked((ushort)c.T3));
		}
		c.T2 = mem.ReadU16(c.SP + 200);
		c.V0 = c.A0 << 16;
		c.A1 = (uint)(((int)c.V0) >> 16);
		c.V1 = c.T2 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0)
		{
			c.V1 = c.A2 << 16;
		}
		else
		{
			c.V1 = c.A2 << 16;
			mem.WriteU16(c.SP + 200, unchecked((ushort)c.A0));
		}
		// S6 is SP+200 divided by S5+72, rounded up as (x + d - 1) / d; for 100 and 12 that is 111
		// / 12 = 9.
		c.T3 = mem.ReadU16(c.SP + 200);
		c.V1 = (uint)(((int)c.V1) >> 16);
		c.V0 = c.T3 << 16;
		c.V0 = (uint)(((int)c.V0) >> 16);
		c.V0 -= 1u;
		c.V0 += c.V1;
		if (c.V1 != 0)
		{
			if (c.V0 == 2147483648u && c.V1 == uint.MaxValue)
			{
				c.LO = 2147483648u;
				c.HI = 0u;
			}
			else
			{
				c.LO = (uint)((int)c.V0 / (int)c.V1);
				c.HI = (uint)((int)c.V0 % (int)c.V1);
			}
		}
		c.V0 = c.LO;
		// When bit 0 of S5+68 is set, S5+90 is recomputed from A1 shifted left 12. The divisor is
		// (S5+90 * 15) >> 6 when S5+90 is nonzero; otherwise it is built from the running total at
		// SP+128.
		c.V1 = mem.ReadU16(c.S5 + 68);
		c.V1 &= 1u;
		if (c.V1 == 0)
		{
			c.S6 = c.V0;
		}
		else
		{
			c.S6 = c.V0;
			c.A0 = (uint)(short)mem.ReadU16(c.S5 + 90);
			if (c.A0 == 0)
			{
				c.V1 = c.A1 << 12;
			}
			else
			{
				c.V1 = c.A1 << 12;
				c.V0 = c.A0 << 4;
				c.V0 -= c.A0;
				c.V0 = (uint)(((int)c.V0) >> 6);
				if (c.V0 != 0)
				{
					if (c.V1 == 2147483648u && c.V0 == uint.MaxValue)
					{
						c.LO = 2147483648u;
						c.HI = 0u;
					}
					else
					{
						c.LO = (uint)((int)c.V1 / (int)c.V0);
						c.HI = (uint)((int)c.V1 % (int)c.V0);
					}
				}
				c.V1 = c.LO;
				mem.WriteU16(c.S5 + 90, unchecked((ushort)c.V1));
				goto after_7;
			}
			// The divisor is ((SP+128 * 75) >> 10) * 60, built from shifts and subtracts; for 1024
			// it is 75 * 60 = 4500.
			c.T2 = mem.ReadU16(c.SP + 128);
			c.A1 = c.A1 << 12;
			c.V0 = c.T2 << 16;
			c.V0 = (uint)(((int)c.V0) >> 16);
			c.A0 = c.V0 << 2;
			c.A0 += c.V0;
			c.V1 = c.A0 << 4;
			c.V1 -= c.A0;
			c.V1 = (uint)(((int)c.V1) >> 10);
			c.V0 = c.V1 << 4;
			c.V0 -= c.V1;
			c.V0 = c.V0 << 2;
			if (c.V0 != 0)
			{
				if (c.A1 == 2147483648u && c.V0 == uint.MaxValue)
				{
					c.LO = 2147483648u;
					c.HI = 0u;
				}
				else
				{
					c.LO = (uint)((int)c.A1 / (int)c.V0);
					c.HI = (uint)((int)c.A1 % (int)c.V0);
				}
			}
			c.A1 = c.LO;
			mem.WriteU16(c.S5 + 90, unchecked((ushort)c.A1));
		}
		after_7:
		c.T2 = mem.ReadU16(c.SP + 184);
		c.T3 = mem.ReadU16(c.SP + 176);
		c.V1 = c.T2 << 16;
		c.V1 = (uint)(((int)c.V1) >> 16);
		c.V0 = c.V1 << 1;
		c.V0 += c.V1;
		c.S4 = c.V0 << 3;
		c.V0 = c.T3 << 16;
		c.V0 = (uint)(((int)c.V0) >> 16);
		c.V1 = c.V0 << 1;
		c.V0 = c.V0 << 4;
		c.V0 -= c.V1;
		c.S3 = c.V0 << 2;
		c.V1 = c.S3 + 196u;
		c.V1 = c.S4 + c.V1;
		c.V0 = c.S6 << 16;
		c.S2 = (uint)(((int)c.V0) >> 16);
		c.V0 = c.S2 + 3u;
		c.V0 = c.V0 << 2;
		c.V1 += c.V0;
		c.T2 = mem.ReadU16(c.SP + 168);
		c.T3 = mem.ReadU32(c.SP + 96);
		c.V0 = c.T2 << 16;
		c.S0 = (uint)(((int)c.V0) >> 16);
		c.V0 = c.S0 + 1u;
		c.V0 = c.V0 << 2;
		c.V1 += c.V0;
		c.A0 = mem.ReadU32(c.T3 + 4);
		if ((int)c.A0 <= 0)
		{
			c.S1 = c.V1 + 64u;
		}
		else
		{
			c.S1 = c.V1 + 64u;
			c.V1 += 80u;
			c.V0 = c.A0 << 1;
			c.V0 += c.A0;
			c.V0 = c.V0 << 2;
			c.S1 = c.V1 + c.V0;
		}
		// func_800A403C gets the total size and 0, and its return is kept at GP+1552. The same
		// size terms then place sub-array pointers at +32, +44, +36, +40 and +24, each starting
		// where the previous one ends; with four records, +44 is 96 bytes past +32.
		c.A0 = c.S1;
		c.A1 = 0u;
		c.RA = 2147878320u;
		func_800A403C(c, m);
		c.A0 = c.V0;
		c.A1 = c.S5;
		mem.WriteU32(c.GP + 1552, c.A0);
		// func_800234C4 receives the block, S5 and 196, the size of the block's head.
		c.A2 = 196u;
		c.RA = 2147878340u;
		func_800234C4(c, m);
		c.A1 = 0u;
		c.A2 = 2u;
		c.V0 = c.S2 << ((int)c.A2 & 31);
		c.T0 = mem.ReadU32(c.GP + 1552);
		c.V0 += 12;
		c.V1 = c.T0 + 196u;
		mem.WriteU32(c.T0 + 32, c.V1);
		c.V1 += c.S4;
		mem.WriteU32(c.T0 + 44, c.V1);
		c.V1 += c.S3;
		mem.WriteU32(c.T0 + 36, c.V1);
		c.V1 += c.V0;
		c.V0 = c.S0 << ((int)c.A2 & 31);
		c.V0 += 4u;
		mem.WriteU32(c.T0 + 40, c.V1);
		c.V1 += c.V0;
		mem.WriteU32(c.T0 + 24, c.V1);
		c.T2 = mem.ReadU16(c.SP + 192);
		c.A3 = c.A1;
		// The final SP+192 and SP+200 go to +84 and +86, then block+80 is passed to func_8009EFC4,
		// and its result is stored at +28.
		mem.WriteU16(c.T0 + 84, unchecked((ushort)c.T2));
		c.T3 = mem.ReadU16(c.SP + 200);
		c.A0 = c.T0 + 80u;
		mem.WriteU16(c.T0 + 86, unchecked((ushort)c.T3));
		c.RA = 2147878436u;
		func_8009EFC4(c, m);
		c.A1 = mem.ReadU32(c.GP + 1552);
		c.A0 = mem.ReadU16(c.A1 + 86);
		mem.WriteU32(c.A1 + 28, c.V0);
		// +86 then grows by 4 plus the halfwords at S5+104 and S5+106, and by 40 more when the
		// word at +8 equals a fixed address.
		c.A0 += 4u;
		mem.WriteU16(c.A1 + 86, unchecked((ushort)c.A0));
		c.V0 = mem.ReadU16(c.S5 + 104);
		c.V1 = mem.ReadU16(c.S5 + 106);
		c.V0 += c.V1;
		c.A0 += c.V0;
		c.V0 = 2148401152u;
		c.V1 = mem.ReadU32(c.A1 + 8);
		c.V0 -= 23524;
		if (c.V1 != c.V0)
		{
			mem.WriteU16(c.A1 + 86, unchecked((ushort)c.A0));
		}
		else
		{
			mem.WriteU16(c.A1 + 86, unchecked((ushort)c.A0));
			c.V0 = c.A0 + 40u;
			mem.WriteU16(c.A1 + 86, unchecked((ushort)c.V0));
		}
		// +80 becomes 256 minus half of SP+192. +82 becomes 120 minus half of +86 when SP+216 is
		// nonzero, otherwise 208 minus all of +86; for +86 of 60 these give 90 and 148.
		c.V0 = 256u;
		c.T2 = mem.ReadU16(c.SP + 192);
		c.A0 = mem.ReadU32(c.GP + 1552);
		c.V1 = c.T2 << 16;
		c.V1 = (uint)(((int)c.V1) >> 17);
		c.V0 -= c.V1;
		mem.WriteU16(c.A0 + 80, unchecked((ushort)c.V0));
		c.T3 = mem.ReadU32(c.SP + 216);
		if (c.T3 != 0u)
		{
			c.V0 = 120u;
		}
		else
		{
			c.V0 = 120u;
			c.V1 = mem.ReadU16(c.A0 + 86);
			c.V0 = 208u;
			goto after_8;
		}
		c.V1 = mem.ReadU16(c.A0 + 86);
		c.V1 = c.V1 << 16;
		c.V1 = (uint)(((int)c.V1) >> 17);
		after_8:
		c.V0 -= c.V1;
		mem.WriteU16(c.A0 + 82, unchecked((ushort)c.V0));
		c.T2 = mem.ReadU32(c.SP + 96);
		c.V0 = mem.ReadU32(c.T2 + 4);
		// With a positive group count, header+12 gets SP+192 divided by the widest byte at
		// header+8, and each group is then positioned. A3 starts at the first entry's count field
		// because SP+92 was left one entry below the start.
		if ((int)c.V0 > 0)
		{
			c.T3 = mem.ReadU16(c.SP + 192);
			c.V0 = mem.ReadU32(c.T2 + 8);
			c.V1 = c.T3 << 16;
			c.A0 = (uint)(((int)c.V1) >> 16);
			if (c.V0 != 0)
			{
				if (c.A0 == 2147483648u && c.V0 == uint.MaxValue)
				{
					c.LO = 2147483648u;
					c.HI = 0u;
				}
				else
				{
					c.LO = (uint)((int)c.A0 / (int)c.V0);
					c.HI = (uint)((int)c.A0 % (int)c.V0);
				}
			}
			c.V0 = c.LO;
			c.V1 = mem.ReadU32(c.T2 + 4);
			c.S3 = 0u;
			if ((int)c.V1 <= 0)
			{
				mem.WriteU32(c.T2 + 12, c.V0);
			}
			else
			{
				mem.WriteU32(c.T2 + 12, c.V0);
				c.T2 = mem.ReadU32(c.SP + 92);
				c.T1 = c.A0;
				c.A3 = c.T2 + 8u;
				c.A3 += 12u;
				c.T3 = mem.ReadU32(c.SP + 96);
				while (true)
				{
					Interrupts.Poll(c, m);
					c.V1 = (uint)(short)mem.ReadU16(c.A3);
					c.V0 = mem.ReadU32(c.T3 + 8);
					c.LO = (uint)((int)c.V1 * (int)c.V0);
					c.HI = (uint)((long)(int)c.V1 * (int)c.V0 >> 32);
					// A group's width is its count times the widest byte, truncated to 16 bits.
					// Half the leftover room in SP+192 goes to SP+136 as the group offset, or 0
					// when the group is wider than SP+192.
					c.T2 = c.LO;
					c.V0 = c.T2 << 16;
					c.V1 = (uint)(((int)c.V0) >> 16);
					c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
					if (c.V0 != 0)
					{
						c.V0 = c.T1 - c.V1;
					}
					else
					{
						c.V0 = c.T1 - c.V1;
						c.V0 = c.V0 >> 1;
						goto after_9;
					}
					c.V0 = 0u;
					after_9:
					mem.WriteU16(c.SP + 136, unchecked((ushort)c.V0));
					c.V0 = (uint)(short)mem.ReadU16(c.A3);
					c.V1 = (uint)(short)mem.ReadU16(c.A3 + 2);
					c.T3 = mem.ReadU32(c.SP + 84);
					c.A1 = c.V0 - 1u;
					c.V0 = c.V1 << 1;
					c.V0 += c.V1;
					c.V0 = c.V0 << 3;
					c.V0 = c.T3 + c.V0;
					if ((int)c.A1 < 0)
					{
						mem.WriteU32(c.SP + 76, c.V0);
					}
					else
					{
						mem.WriteU32(c.SP + 76, c.V0);
						c.T2 = mem.ReadU16(c.SP + 136);
						c.V0 = c.T2 << 16;
						c.T0 = (uint)(((int)c.V0) >> 16);
						c.V0 = c.A1 << 1;
						c.V0 += c.A1;
						c.A2 = c.V0 << 3;
						while (true)
						{
							Interrupts.Poll(c, m);
							c.T3 = mem.ReadU32(c.SP + 96);
							c.A0 = mem.ReadU32(c.T3 + 8);
							// Each record, from last to first, gets its group index as a byte at
							// +11 and a position at +4 and +8. The position is slot times widest
							// byte, plus half the unused room in its slot, plus the group offset;
							// with widest 16, own byte 10, slot 2 and offset 4 it is 32 + 3 + 4 =
							// 39.
							c.LO = (uint)((int)c.A1 * (int)c.A0);
							c.HI = (uint)((long)(int)c.A1 * (int)c.A0 >> 32);
							c.V1 = mem.ReadU32(c.SP + 76);
							c.V1 = c.A2 + c.V1;
							c.V0 = mem.ReadU32(c.V1 + 16);
							c.A2 -= 24;
							c.V0 = mem.ReadU8(c.V0 + 2);
							c.A1--;
							mem.WriteU8(c.V1 + 11, unchecked((byte)c.S3));
							c.A0 -= c.V0;
							c.S1 = (uint)(((int)c.A0) >> 1);
							c.T2 = c.LO;
							c.V0 = c.T2 + c.S1;
							c.S1 = c.V0 + c.T0;
							mem.WriteU16(c.V1 + 4, unchecked((ushort)c.S1));
							if ((int)c.A1 < 0)
							{
								break;
							}
							mem.WriteU16(c.V1 + 8, unchecked((ushort)c.S1));
						}
						mem.WriteU16(c.V1 + 8, unchecked((ushort)c.S1));
					}
					c.T3 = mem.ReadU32(c.SP + 96);
					c.V0 = mem.ReadU32(c.T3 + 4);
					c.S3++;
					c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
					if (c.V0 == 0)
					{
						break;
					}
					c.A3 += 12u;
				}
				c.A3 += 12u;
			}
			// block+48 and block+52 point 64 and 80 bytes past the +24 area. func_800234C4 is then
			// called for 16 bytes from the header and for count * 12 bytes from the entries at
			// SP+88.
			c.A3 = mem.ReadU32(c.GP + 1552);
			c.A2 = 16u;
			c.V1 = mem.ReadU32(c.A3 + 24);
			c.A1 = mem.ReadU32(c.SP + 96);
			c.V0 = c.V1 + 64u;
			mem.WriteU32(c.A3 + 48, c.V0);
			c.A0 = c.V0;
			c.V1 += 80u;
			mem.WriteU32(c.A3 + 52, c.V1);
			c.RA = 2147878948u;
			func_800234C4(c, m);
			c.A1 = mem.ReadU32(c.SP + 88);
			c.T2 = mem.ReadU32(c.SP + 96);
			c.V0 = mem.ReadU32(c.GP + 1552);
			c.V1 = mem.ReadU32(c.T2 + 4);
			c.A0 = mem.ReadU32(c.V0 + 52);
			c.A2 = c.V1 << 1;
			c.A2 += c.V1;
			c.A2 = c.A2 << 2;
			c.RA = 2147878984u;
			func_800234C4(c, m);
		}
		// Stores S6 at +134 and the count from SP+168 at +136.
		c.V1 = mem.ReadU32(c.GP + 1552);
		mem.WriteU16(c.V1 + 134, unchecked((ushort)c.S6));
		c.T3 = mem.ReadU16(c.SP + 168);
		c.V0 = 2148401152u;
		mem.WriteU16(c.V1 + 136, unchecked((ushort)c.T3));
		c.T2 = mem.ReadU32(c.SP + 220);
		c.V0 += 21032;
		// Unless SP+220 holds a fixed address, each of the three bytes it points to is inverted,
		// doubled and capped at 255 before going to +128, +129 and +130. For example, 200 inverts
		// to 55 and doubles to 110, while 50 inverts to 205, whose double of 410 is capped to 255.
		if (c.T2 == c.V0)
		{
			c.A0 = c.V1;
		}
		else
		{
			c.A0 = c.V1;
			c.V0 = mem.ReadU8(c.T2);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255u;
			c.V0 = c.V0 << 1;
			c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
			if (c.V0 != 0)
			{
				c.V0 = c.V1 << 1;
			}
			else
			{
				c.V0 = c.V1 << 1;
				c.V0 = 255u;
			}
			mem.WriteU8(c.A0 + 128, unchecked((byte)c.V0));
			c.T3 = mem.ReadU32(c.SP + 220);
			c.V0 = mem.ReadU8(c.T3 + 1);
			c.A0 = mem.ReadU32(c.GP + 1552);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255u;
			c.V0 = c.V0 << 1;
			c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
			if (c.V0 != 0)
			{
				c.V0 = c.V1 << 1;
			}
			else
			{
				c.V0 = c.V1 << 1;
				c.V0 = 255u;
			}
			mem.WriteU8(c.A0 + 129, unchecked((byte)c.V0));
			c.T2 = mem.ReadU32(c.SP + 220);
			c.V0 = mem.ReadU8(c.T2 + 2);
			c.A0 = mem.ReadU32(c.GP + 1552);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255u;
			c.V0 = c.V0 << 1;
			c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
			if (c.V0 != 0)
			{
				c.V0 = c.V1 << 1;
			}
			else
			{
				c.V0 = c.V1 << 1;
				c.V0 = 255u;
			}
			mem.WriteU8(c.A0 + 130, unchecked((byte)c.V0));
		}
		c.V0 = c.S6 << 16;
		c.S3 = (uint)(((int)c.V0) >> 16);
		c.A0 = mem.ReadU32(c.GP + 1552);
		c.V1 = mem.ReadU32(c.GP + 2008);
		// Sets fixed values at +124 and +180, copies GP+2008 to +96 and a masked word from a fixed
		// address to +100; S0 walks the pointer table at +36.
		c.V0 = 128u;
		mem.WriteU16(c.A0 + 124, unchecked((ushort)c.V0));
		c.V0 = 6u;
		mem.WriteU32(c.A0 + 180, c.V0);
		c.V0 = 2148466688u;
		mem.WriteU32(c.A0 + 96, c.V1);
		c.V1 = 786432u;
		c.V0 = mem.ReadU32(c.V0 + 6444);
		c.S0 = mem.ReadU32(c.A0 + 36);
		c.V0 &= c.V1;
		// Creates S6 + 1 items through func_800A6758, passing stack arguments at SP+16..SP+28 (two
		// zeros, the +84 width and the S5+72 halfword) plus +28 and SP+152. Each returned item is
		// stored in the next slot, has its +22 halfword cleared, and gets func_800A78C0 with (0,
		// 1) and then (1, 1).
		if ((int)c.S3 < 0)
		{
			mem.WriteU32(c.A0 + 100, c.V0);
		}
		else
		{
			mem.WriteU32(c.A0 + 100, c.V0);
			c.A0 = 0u;
			while (true)
			{
				Interrupts.Poll(c, m);
				c.A1 = 2148335616u;
				c.V1 = mem.ReadU32(c.GP + 1552);
				c.T3 = mem.ReadU16(c.SP + 152);
				c.A1 -= 6928;
				mem.WriteU32(c.SP + 16, 0u);
				mem.WriteU32(c.SP + 20, 0u);
				c.V0 = (uint)(short)mem.ReadU16(c.V1 + 84);
				c.S3--;
				mem.WriteU32(c.SP + 24, c.V0);
				c.V0 = (uint)(short)mem.ReadU16(c.S5 + 72);
				c.A3 = c.T3 << 16;
				mem.WriteU32(c.SP + 28, c.V0);
				c.A2 = mem.ReadU32(c.V1 + 28);
				c.A3 = (uint)(((int)c.A3) >> 16);
				c.RA = 2147879288u;
				func_800A6758(c, m);
				c.A1 = 0u;
				mem.WriteU32(c.S0, c.V0);
				mem.WriteU16(c.V0 + 22, unchecked((ushort)((int)0)));
				c.A0 = mem.ReadU32(c.S0);
				c.A2 = 1u;
				c.RA = 2147879312u;
				func_800A78C0(c, m);
				c.A1 = 1u;
				c.A2 = c.A1;
				c.A0 = mem.ReadU32(c.S0);
				c.S0 += 4;
				c.RA = 2147879332u;
				func_800A78C0(c, m);
				if ((int)c.S3 < 0)
				{
					break;
				}
				c.A0 = 0u;
			}
			c.A0 = 0u;
		}
		// Two more passes, with S3 = 1 and then 0, read the halfwords at SP+34 and SP+32 paired
		// with S5+106 and S5+104, and a zero halfword creates nothing. Bit 15 picks one of two
		// fixed tables and is masked off before the call; SP+34 was stored with bit 15 on. +120,
		// which starts at S6 + 1, counts each item made.
		c.S3 = 1u;
		c.S2 = c.S5 + 2u;
		c.S1 = c.SP + 34u;
		c.V1 = mem.ReadU32(c.GP + 1552);
		c.V0 = c.S6 + c.S3;
		mem.WriteU16(c.V1 + 120, unchecked((ushort)c.V0));
		while (true)
		{
			Interrupts.Poll(c, m);
			c.V0 = (uint)(short)mem.ReadU16(c.S1);
			if (c.V0 == 0)
			{
				c.V0 = c.V0 & 32768u;
			}
			else
			{
				c.V0 = c.V0 & 32768u;
				if (c.V0 == 0)
				{
					c.V0 = 2148335616u;
				}
				else
				{
					c.V0 = 2148335616u;
					c.A1 = c.V0 - 6916u;
					goto after_10;
				}
				c.V0 = 2148335616u;
				c.A1 = c.V0 - 6928u;
				after_10:
				c.A3 = mem.ReadU16(c.S1);
				c.V0 = mem.ReadU32(c.GP + 1552);
				mem.WriteU32(c.SP + 16, 0u);
				mem.WriteU32(c.SP + 20, 0u);
				c.V0 = (uint)(short)mem.ReadU16(c.V0 + 84);
				mem.WriteU32(c.SP + 24, c.V0);
				c.V1 = mem.ReadU16(c.S5 + 72);
				c.V0 = mem.ReadU16(c.S2 + 104);
				c.LO = (uint)((int)c.V1 * (int)c.V0);
				c.HI = (uint)((long)(int)c.V1 * (int)c.V0 >> 32);
				c.A0 = 0u;
				c.A2 = mem.ReadU32(c.GP + 1504);
				c.A3 = c.A3 & 32767u;
				c.T2 = c.LO;
				c.V0 = c.T2 << 16;
				c.V0 = (uint)(((int)c.V0) >> 16);
				mem.WriteU32(c.SP + 28, c.V0);
				c.RA = 2147879480u;
				func_800A6758(c, m);
				c.A0 = c.V0;
				c.A1 = 0u;
				c.A2 = 1u;
				mem.WriteU32(c.S0, c.A0);
				c.RA = 2147879500u;
				func_800A78C0(c, m);
				c.A1 = 1u;
				c.A0 = mem.ReadU32(c.S0);
				c.A2 = c.A1;
				c.RA = 2147879516u;
				func_800A78C0(c, m);
				c.V1 = mem.ReadU32(c.GP + 1552);
				c.V0 = mem.ReadU16(c.V1 + 120);
				c.S0 += 4;
				c.V0++;
				mem.WriteU16(c.V1 + 120, unchecked((ushort)c.V0));
			}
			c.S2 -= 2u;
			c.S3--;
			if ((int)c.S3 < 0)
			{
				break;
			}
			c.S1 -= 2u;
		}
		c.S1 -= 2u;
		// Walks every record from the base, terminator included, while S4 walks 28-byte entries in
		// the +44 area; records whose flag lacks bit 0, the terminator among them, are skipped.
		c.T3 = mem.ReadU16(c.SP + 184);
		c.V1 = mem.ReadU32(c.GP + 1552);
		c.T2 = mem.ReadU32(c.SP + 84);
		c.V0 = c.T3 << 16;
		c.S3 = (uint)(((int)c.V0) >> 16);
		mem.WriteU32(c.SP + 76, c.T2);
		c.S4 = mem.ReadU32(c.V1 + 44);
		if ((int)c.S3 <= 0)
		{
			c.S6 = 0u;
		}
		else
		{
			c.S6 = 0u;
			c.T3 = mem.ReadU16(c.SP + 192);
			c.V0 = c.T3 << 16;
			c.V0 = (uint)(((int)c.V0) >> 17);
			mem.WriteU32(c.SP + 228, c.V0);
			c.FP = 1u;
			c.S7 = 3774873600u;
			c.S7 = c.S7 | 512u;
			while (true)
			{
				Interrupts.Poll(c, m);
				c.S1 = mem.ReadU32(c.SP + 76);
				c.V0 = mem.ReadU16(c.S1 + 2);
				c.V0 = c.V0 & 1u;
				if (c.V0 != 0)
				{
					// +12 links the record to its first 28-byte entry, and +6 becomes S5+74 minus
					// half the byte at object+3. With flag bit 1, +4 becomes half of SP+192 minus
					// half the object+2 byte; with bit 2, it becomes SP+192 minus that byte.
					c.V0 = mem.ReadU32(c.S1 + 16);
					c.V1 = mem.ReadU16(c.S5 + 74);
					c.A0 = mem.ReadU16(c.S1 + 2);
					c.V0 = mem.ReadU8(c.V0 + 3);
					mem.WriteU32(c.S1 + 12, c.S4);
					c.V0 = c.V0 >> 1;
					c.V1 -= c.V0;
					c.V0 = c.A0 & 2u;
					if (c.V0 == 0)
					{
						mem.WriteU16(c.S1 + 6, unchecked((ushort)c.V1));
					}
					else
					{
						mem.WriteU16(c.S1 + 6, unchecked((ushort)c.V1));
						c.V0 = mem.ReadU32(c.S1 + 16);
						c.V0 = mem.ReadU8(c.V0 + 2);
						c.T2 = mem.ReadU32(c.SP + 228);
						c.V0 = c.V0 >> 1;
						c.V0 = c.T2 - c.V0;
						goto after_11;
					}
					c.V0 = c.A0 & 4u;
					if (c.V0 == 0)
					{
						goto after_12;
					}
					c.V0 = mem.ReadU32(c.S1 + 16);
					c.T3 = mem.ReadU16(c.SP + 192);
					c.V0 = mem.ReadU8(c.V0 + 2);
					c.V0 = c.T3 - c.V0;
					after_11:
					c.V0 = c.S6 + c.V0;
					mem.WriteU16(c.S1 + 4, unchecked((ushort)c.V0));
					goto after_13;
					after_12:
					c.V0 = mem.ReadU32(c.S1 + 16);
					c.V1 = mem.ReadU8(c.V0 + 2);
					// Otherwise +4 moves right by half of (byte mod 10). Multiplying by
					// 0xCCCCCCCD, keeping the high word and shifting by 3 divides by 10; for 37
					// the quotient is 3 and the remainder 7, so +4 grows by 3.
					c.V0 = 3435921408u;
					c.V0 = c.V0 | 52429u;
					c.LO = (uint)((int)c.V1 * (int)c.V0);
					c.HI = (uint)((ulong)c.V1 * c.V0 >> 32);
					c.T2 = c.HI;
					c.A0 = c.T2 >> 3;
					c.V0 = c.A0 << 2;
					c.V0 += c.A0;
					c.V0 = c.V0 << 1;
					c.V1 -= c.V0;
					c.V1 = c.V1 & 255u;
					c.V0 = mem.ReadU16(c.S1 + 4);
					c.V1 = c.V1 >> 1;
					c.V1 += c.V0;
					c.V1 = c.S6 + c.V1;
					mem.WriteU16(c.S1 + 4, unchecked((ushort)c.V1));
					after_13:
					c.S2 = 0u;
					c.S0 = c.S4 + 16u;
					// Fills two 28-byte entries per record with fixed bytes and a fixed word,
					// passes each entry and entry+8 to func_800A4CBC, then sets bit 1 of the byte
					// at +15 and copies the record's +4 into +16.
					while (true)
					{
						Interrupts.Poll(c, m);
						c.A0 = c.S4;
						c.A1 = c.S4 + 8u;
						c.V0 = 4u;
						mem.WriteU8(c.S0 - 5, unchecked((byte)c.V0));
						c.V0 = 100u;
						mem.WriteU8(c.S0 - 13, unchecked((byte)c.FP));
						mem.WriteU32(c.S0 - 12, c.S7);
						mem.WriteU8(c.S0 - 1, unchecked((byte)c.V0));
						c.RA = 2147879880u;
						func_800A4CBC(c, m);
						c.V0 = mem.ReadU8(c.S0 - 1);
						c.S4 += 28u;
						c.V0 = c.V0 | 2u;
						mem.WriteU8(c.S0 - 1, unchecked((byte)c.V0));
						c.V0 = c.S2 + 1u;
						c.S2 = c.V0;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)(((int)c.V0) >> 16);
						c.V1 = mem.ReadU16(c.S1 + 4);
						c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
						mem.WriteU16(c.S0, unchecked((ushort)c.V1));
						if (c.V0 == 0)
						{
							break;
						}
						c.S0 += 28u;
					}
					c.S0 += 28u;
					// func_80062178 receives the record and its object pointer after both entries
					// are filled.
					c.A1 = mem.ReadU32(c.S1 + 16);
					c.A0 = c.S1;
					c.RA = 2147879944u;
					func_80062178(c, m);
				}
				c.V0 = mem.ReadU32(c.SP + 76);
				c.S3--;
				c.V0 += 24;
				if ((int)c.S3 <= 0)
				{
					break;
				}
				mem.WriteU32(c.SP + 76, c.V0);
			}
			mem.WriteU32(c.SP + 76, c.V0);
		}
		// Once positions are final, func_800234C4 gets the +32 area, the record base and count *
		// 24 bytes, and then func_80062040 runs.
		c.V0 = mem.ReadU32(c.GP + 1552);
		c.A1 = mem.ReadU32(c.SP + 84);
		c.T3 = mem.ReadU16(c.SP + 184);
		c.A0 = mem.ReadU32(c.V0 + 32);
		c.V0 = c.T3 << 16;
		c.V0 = (uint)(((int)c.V0) >> 16);
		c.A2 = c.V0 << 1;
		c.A2 += c.V0;
		c.A2 = c.A2 << 3;
		c.RA = 2147880004u;
		func_800234C4(c, m);
		c.RA = 2147880012u;
		func_80062040(c, m);
		c.S0 = c.SP + 40u;
		c.A0 = mem.ReadU32(c.GP + 1552);
		c.A1 = c.S0;
		c.A0 += 80u;
		c.RA = 2147880032u;
		// func_80060DB8 receives block+80 and the buffer at SP+40. The +128 word goes to a fixed
		// address, and func_80025BD8 runs on the buffer with 4 and an address 8 below it. Its
		// result is kept at +60, and its +26 halfword minus +82 goes to +88.
		func_80060DB8(c, m);
		c.A0 = c.S0;
		c.A1 = 4u;
		c.V1 = 2148401152u;
		c.V0 = mem.ReadU32(c.GP + 1552);
		c.A2 = c.V1 - 23488;
		c.V0 = mem.ReadU32(c.V0 + 128);
		c.A2 -= 8;
		mem.WriteU32(c.V1 - 23488, c.V0);
		c.RA = 2147880068u;
		func_80025BD8(c, m);
		c.A0 = mem.ReadU32(c.GP + 1552);
		mem.WriteU32(c.A0 + 60, c.V0);
		c.V0 = mem.ReadU16(c.V0 + 26);
		c.V1 = mem.ReadU16(c.A0 + 82);
		c.V0 -= c.V1;
		mem.WriteU16(c.A0 + 88, unchecked((ushort)c.V0));
		// When the word at S5+8 is zero, +56 is cleared; otherwise func_80062798 and func_80062A98
		// run.
		c.V0 = mem.ReadU32(c.S5 + 8);
		if (c.V0 == 0u)
		{
			mem.WriteU32(c.A0 + 56, 0u);
		}
		else
		{
			c.RA = 2147880132u;
			func_80062798(c, m);
			c.RA = 2147880140u;
			func_80062A98(c, m);
		}
		c.A0 = c.S5;
		c.RA = 2147880148u;
		func_800A42B4(c, m);
		// Restores RA, FP and S0 to S7 from SP+232..SP+268 and releases the 272-byte frame.
		c.RA = mem.ReadU32(c.SP + 268);
		c.FP = mem.ReadU32(c.SP + 264);
		c.S7 = mem.ReadU32(c.SP + 260);
		c.S6 = mem.ReadU32(c.SP + 256);
		c.S5 = mem.ReadU32(c.SP + 252);
		c.S4 = mem.ReadU32(c.SP + 248);
		c.S3 = mem.ReadU32(c.SP + 244);
		c.S2 = mem.ReadU32(c.SP + 240);
		c.S1 = mem.ReadU32(c.SP + 236);
		c.S0 = mem.ReadU32(c.SP + 232);
		c.SP += 272;
		return;
	}

}
