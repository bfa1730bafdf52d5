/*
 * Builds two kinds of data in emulated memory through a shared CpuContext register set. The first
 * routine fills a 17-row by 25-column grid of 8-byte points behind the pointer at offset 32 of the
 * object in A0. Each point holds positions nudged by a table at 0x800E11E0 and a clamped
 * three-byte colour. If the buffer tracked at 0x1F800010 has room, it then emits one 36-byte
 * linked record per grid cell and splices that chain into an existing list. The second routine
 * fills a block returned by func_800A403C with values from func_800A43B8, a 256-entry colour ramp
 * and a zeroed area, sets mode-dependent fields, and returns the block.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

// Part of medievil

public static partial class MediEvil_game
{
	/// <summary>
	/// A0 is an object pointer kept in FP for the whole routine; FP and S0–S7 are saved in a
	/// 0x38-byte frame and restored at the end, and V0 returns 0.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004F63C(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		long product;

		c.SP -= 0x38;
		mem.WriteU32(c.SP + 48, c.FP);
		c.FP = c.A0;
		c.A2 = 0;
		c.T6 = c.A2;
		c.T5 = c.A2;
		mem.WriteU32(c.SP + 28, c.S3);
		// Reciprocal multiplier: the high word of x*S3, shifted right by 2, minus x's sign bit,
		// gives x/24 truncated toward zero.
		c.S3 = 0x2AAAAAAB;
		c.V0 = 0x800E0000;
		c.T9 = c.V0 + 0x11E0;
		// Second reciprocal: the high word of x*T7 plus x, shifted right by 20, 18 or 19, divides
		// by 1474560, 368640 or 737280 in the colour terms.
		c.T7 = 0xB60B60B7;
		mem.WriteU32(c.SP + 16, c.S0);
		c.S0 = 0xFF;
		mem.WriteU32(c.SP + 24, c.S2);
		// S2 starts at -4 and grows by 4 per row, so the word read at S4+96 is the one at T8 + 92
		// + 4*row.
		c.S2 = 0xFFFFFFFC;
		mem.WriteU32(c.SP + 20, c.S1);
		c.S1 = c.A2;
		mem.WriteU32(c.SP + 44, c.S7);
		mem.WriteU32(c.SP + 40, c.S6);
		mem.WriteU32(c.SP + 36, c.S5);
		mem.WriteU32(c.SP + 32, c.S4);
		c.T8 = mem.ReadU32(c.FP + 32);
		c.V0 = 0x3A;
		// Byte 3 of the scratch colour word at SP is set once and never rewritten, so every colour
		// word copied out carries 0x3A as its top byte.
		mem.WriteU8(c.SP + 0x3, (byte)c.V0);
		// T2 walks the point buffer named by the first word at T8: per point, an x halfword, a y
		// halfword, then a colour word.
		c.T2 = mem.ReadU32(c.T8);

		while (true)
		{
			Interrupts.Poll(c, m);
			c.T3 = 0;
			c.S7 = c.S1;
			c.S6 = (uint)(c.T5 << 9);
			c.S5 = c.T5 - 1;
			// S4 is reused as a temporary in the inner loop, so the row pointer is parked at SP+8
			// and reloaded there.
			c.S4 = c.T8 + c.S2;
			mem.WriteU32(c.SP + 8, c.S4);
			c.T4 = c.T2 + 4;

			while (true)
			{
				Interrupts.Poll(c, m);
				c.V1 = (uint)(c.T3 << 9);
				product = (long)(int)c.V1 * (int)c.S3;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.V1 = (uint)((int)c.V1 >> 31);
				c.S4 = c.HI;
				// x = column*512/24; for example, column 3 gives 1536/24 = 64, so columns 0..24
				// span 0..512. The y halfword is row*15 from S1.
				c.V0 = (uint)((int)c.S4 >> 2);
				c.V0 = c.V0 - c.V1;
				c.V1 = c.T3 - 1;
				mem.WriteU16(c.T2, (ushort)c.V0);
				// The unsigned test on column-1 < 23 holds only for columns 1..23, because column
				// 0 wraps to a huge value; the edge columns keep an unperturbed x.
				c.V0 = (uint)(c.V1 < 0x17 ? 1 : 0);
				mem.WriteU16(c.T4 - 2, (ushort)c.S7);
				if (c.V0 != 0)
				{
					c.V0 = c.V1 << 2;
					c.V0 = c.T8 + c.V0;
					c.V1 = 0x1F800000;
					// Table index = row*512 + (halfword at offset 10 of the structure named by the
					// word at 0x1F800088) * (word at T8 + 4*column), masked to 12 bits. Entries
					// are 4 bytes apart and only their first halfword is read.
					c.V1 = mem.ReadU32(c.V1 + 136);
					c.V0 = mem.ReadU32(c.V0 + 4);
					c.V1 = mem.ReadU16(c.V1 + 10);
					product = (long)(int)c.V1 * (int)c.V0;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.S4 = c.LO;
					c.A2 = (uint)(c.S6 + c.S4);
					c.V0 = c.A2 & 0xFFF;
					c.V0 = (uint)(c.V0 << 2);
					c.V0 = c.V0 + c.T9;
					c.V0 = mem.ReadU16(c.V0);
					c.V1 = mem.ReadU16(c.T2);
					c.V0 = (uint)(c.V0 << 16);
					// Shifting left 16 then arithmetically right 25 sign-extends the entry and
					// divides it by 512, so -1024 moves x by -2.
					c.V0 = (uint)((int)c.V0 >> 25);
					c.V1 = c.V1 + c.V0;
					mem.WriteU16(c.T2, (ushort)c.V1);
				}

				// Only rows 1..15 get a y perturbation; rows 0 and 16 stay at 0 and 240.
				c.V0 = (uint)(c.S5 < 0xF ? 1 : 0);
				c.A0 = (uint)(c.T3 << 13);
				if (c.V0 != 0)
				{
					// Phase = column*8192/24 plus the same halfword times the row word; for
					// example, column 3 contributes 1024.
					product = (long)(int)c.A0 * (int)c.S3;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V0 = 0x1F800000;
					c.V0 = mem.ReadU32(c.V0 + 136);
					c.S4 = mem.ReadU32(c.SP + 8);
					c.V1 = mem.ReadU16(c.V0 + 10);
					c.A1 = c.HI;
					c.V0 = mem.ReadU32(c.S4 + 96);
					product = (long)(int)c.V1 * (int)c.V0;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.A0 = (uint)((int)c.A0 >> 31);
					c.V0 = (uint)((int)c.A1 >> 2);
					c.V0 = c.V0 - c.A0;
					c.V1 = c.LO;
					c.T6 = c.V0 + c.V1;
					c.V0 = c.T6 & 0xFFF;
					c.V0 = (uint)(c.V0 << 2);
					c.V0 = c.V0 + c.T9;
					c.V0 = mem.ReadU16(c.V0);
					c.V1 = mem.ReadU16(c.T4 - 2);
					c.V0 = (uint)(c.V0 << 16);
					// A right shift of 26 makes the y effect half the x effect: an entry of -1024
					// moves y by -1.
					c.V0 = (uint)((int)c.V0 >> 26);
					c.V1 = c.V1 + c.V0;
					mem.WriteU16(c.T4 - 2, (ushort)c.V1);
				}

				// A2 and T6 keep their most recent values when a perturbation branch is skipped
				// (both start at 0). A3 is the mean of the two table entries and scales the colour
				// terms below.
				c.V1 = c.A2 & 0xFFF;
				c.V1 = (uint)(c.V1 << 2);
				c.V1 = c.V1 + c.T9;
				c.V0 = c.T6 & 0xFFF;
				c.V0 = (uint)(c.V0 << 2);
				c.V0 = c.V0 + c.T9;
				c.V1 = (uint)(short)mem.ReadU16(c.V1);
				c.V0 = (uint)(short)mem.ReadU16(c.V0);
				c.V1 = c.V1 + c.V0;
				c.A3 = (uint)((int)c.V1 >> 1);
				mem.WriteU16(c.T4, (ushort)c.A3);
				c.A1 = mem.ReadU32(c.FP + 12);
				// Base level = (180 - word at FP+12)^3 / 91125, computed by the reciprocal
				// 0x5C0E599D and a 15-bit shift. A word of 0 gives 5832000/91125 = 64; a word of
				// 90 gives 8.
				c.V0 = 0xB4;
				c.A0 = c.V0 - c.A1;
				product = (long)(int)c.A0 * (int)c.A0;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.V1 = c.LO;
				product = (long)(int)c.V1 * (int)c.A0;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.V0 = c.LO;
				c.V1 = 0x5C0E0000;
				c.V1 = c.V1 | 0x599D;
				product = (long)(int)c.V0 * (int)c.V1;
				c.LO = (uint)product;
				c.HI = (uint)(product >> 32);
				c.V0 = (uint)((int)c.V0 >> 31);
				c.V1 = c.HI;
				c.V1 = (uint)((int)c.V1 >> 15);
				c.A0 = c.V1 - c.V0;
				c.V0 = c.T3 & 1;
				bool oddColumn = c.V0 != 0;
				c.V0 = c.T5 & 1;

				// When both column and row are odd, all three channels take the base level;
				// otherwise each channel adds its own term scaled by A3+4096.
				if (oddColumn && c.V0 != 0)
				{
					mem.WriteU8(c.SP, (byte)c.A0);
					mem.WriteU8(c.SP + 0x1, (byte)c.A0);
					mem.WriteU8(c.SP + 0x2, (byte)c.A0);
				}
				else
				{
					// A1 becomes 180 - word. The first channel uses it capped at 180, the third
					// channel capped at 45, and the second capped at 90. With A3 = 0 and word 0,
					// the channels come out 64+8, 64+16 and 64+40.
					c.A2 = 0xB4;
					c.A1 = c.A2 - c.A1;
					c.V0 = (uint)((int)c.A1 < 0xB5 ? 1 : 0);
					if (c.V0 != 0)
						c.A2 = c.A1;
					c.A3 = c.A3 + 0x1000;
					c.V1 = (uint)(c.A2 << 4);
					product = (long)(int)c.A3 * (int)c.V1;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V1 = c.LO;
					product = (long)(int)c.V1 * (int)c.T7;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.T0 = c.HI;
					c.V0 = c.T0 + c.V1;
					c.V0 = (uint)((int)c.V0 >> 20);
					c.V1 = (uint)((int)c.V1 >> 31);
					c.V0 = c.V0 - c.V1;
					c.T0 = c.A0 + c.V0;
					c.V0 = (uint)((int)c.A1 < 0x2E ? 1 : 0);
					c.A2 = 0x2D;
					if (c.V0 != 0)
						c.A2 = c.A1;
					c.V0 = c.A2 << 2;
					c.V0 = c.V0 + c.A2;
					c.V0 = c.V0 << 4;
					product = (long)(int)c.A3 * (int)c.V0;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V0 = c.LO;
					product = (long)(int)c.V0 * (int)c.T7;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.A2 = 0x5A;
					c.V1 = c.HI;
					c.V1 = c.V1 + c.V0;
					c.V1 = (uint)((int)c.V1 >> 18);
					c.V0 = (uint)((int)c.V0 >> 31);
					c.V1 = c.V1 - c.V0;
					c.V0 = (uint)((int)c.A1 < 0x5B ? 1 : 0);
					c.T1 = c.A0 + c.V1;
					if (c.V0 != 0)
						c.A2 = c.A1;
					c.V1 = c.A2 << 5;
					product = (long)(int)c.A3 * (int)c.V1;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.V1 = c.LO;
					product = (long)(int)c.V1 * (int)c.T7;
					c.LO = (uint)product;
					c.HI = (uint)(product >> 32);
					c.A1 = c.HI;
					c.V0 = c.A1 + c.V1;
					c.V0 = (uint)((int)c.V0 >> 19);
					c.V1 = (uint)((int)c.V1 >> 31);
					c.V0 = c.V0 - c.V1;
					c.V0 = c.A0 + c.V0;

					// Each channel is clamped: values of 256 or more store S0 (255), and negative
					// values store 0.
					c.A0 = (uint)((int)c.T0 < 256 ? 1 : 0);
					if (c.A0 == 0)
						mem.WriteU8(c.SP, (byte)c.S0);
					else if ((int)c.T0 < 0)
						mem.WriteU8(c.SP, (byte)0);
					else
						mem.WriteU8(c.SP, (byte)c.T0);

					c.A0 = (uint)((int)c.V0 < 256 ? 1 : 0);
					if (c.A0 == 0)
						mem.WriteU8(c.SP + 0x1, (byte)c.S0);
					else if ((int)c.V0 < 0)
						mem.WriteU8(c.SP + 0x1, (byte)0);
					else
						mem.WriteU8(c.SP + 0x1, (byte)c.V0);

					c.V0 = (uint)((int)c.T1 < 256 ? 1 : 0);
					if (c.V0 == 0)
						mem.WriteU8(c.SP + 0x2, (byte)c.S0);
					else if ((int)c.T1 < 0)
						mem.WriteU8(c.SP + 0x2, (byte)0);
					else
						mem.WriteU8(c.SP + 0x2, (byte)c.T1);
				}

				// After the channels are written, the whole word at SP is copied to the point's
				// colour slot at T4.
				c.T2 = c.T2 + 8;
				c.V0 = mem.ReadU32(c.SP);
				c.T3 = c.T3 + 1;
				mem.WriteU32(c.T4, c.V0);
				c.V0 = (uint)((int)c.T3 < 25 ? 1 : 0);
				if (c.V0 == 0)
					break;
				c.T4 = c.T4 + 8;
			}

			c.T4 = c.T4 + 8;
			// Next row: S2 steps by 4 and the y base S1 by 15. The 17 rows of 25 points fill 425*8
			// = 3400 bytes.
			c.S2 = c.S2 + 4;
			c.T5 = c.T5 + 1;
			c.V0 = (uint)((int)c.T5 < 17 ? 1 : 0);
			if (c.V0 == 0)
				break;
			c.S1 = c.S1 + 15;
		}

		c.S1 = c.S1 + 15;
		// The limit is a word from the table at 0x800EDDFC, indexed by the word at 0x1F800004.
		// Records are built only if the cursor at 0x1F800010 plus 0x3620 is below it, compared
		// unsigned.
		c.V0 = 0x800F0000;
		c.V0 = c.V0 - 0x2204;
		c.T0 = 0x1F800000;
		c.T0 = mem.ReadU32(c.T0 + 16);
		c.V1 = 0x1F800000;
		c.V1 = mem.ReadU32(c.V1 + 4);
		c.V1 = c.V1 << 2;
		c.V1 = c.V1 + c.V0;
		c.V0 = mem.ReadU32(c.V1);
		// 0x3620 bytes = 384 records of 36 bytes (16 rows by 24 cells, 0x3600) plus a header at T1
		// = cursor + 0x3600.
		c.V1 = c.T0 + 0x3620;
		c.V0 = (uint)(c.V1 < c.V0 ? 1 : 0);
		c.T1 = c.T0 + 0x3600;
		if (c.V0 != 0)
		{
			c.A0 = 0x00FFFFFF;
			c.T5 = 0;
			c.S0 = 8;
			c.T7 = 0x3A;
			c.T4 = 0x00FFFFFF;
			c.V0 = 7;
			c.At = 0x1F800000;
			// The cursor is advanced before filling, which reserves the whole block.
			mem.WriteU32(c.At + 16, c.V1);
			mem.WriteU8(c.T1 + 3, (byte)c.V0);
			c.V0 = 0x24;
			mem.WriteU8(c.T1 + 7, (byte)c.V0);
			c.V0 = uint.MaxValue;
			mem.WriteU16(c.T1 + 8, (ushort)c.V0);
			mem.WriteU16(c.T1 + 10, (ushort)c.V0);
			mem.WriteU16(c.T1 + 16, (ushort)c.V0);
			mem.WriteU16(c.T1 + 18, (ushort)c.V0);
			mem.WriteU16(c.T1 + 24, (ushort)c.V0);
			mem.WriteU16(c.T1 + 26, (ushort)c.V0);
			c.V0 = 0x40;
			c.V1 = 0xFF000000;
			mem.WriteU16(c.T1 + 22, (ushort)c.V0);
			// The header's first word keeps its top byte and takes the low 24 bits of the first
			// record's address.
			c.V0 = mem.ReadU32(c.T0 + 0x3600);
			c.A0 = c.T0 & c.A0;
			c.V0 = c.V0 & c.V1;
			c.V0 = c.V0 | c.A0;
			mem.WriteU32(c.T0 + 0x3600, c.V0);
			// Four pointers walk the grid: T2 is the current point, A3 the next column (+8), A2
			// the next row (+200 = 25*8), and A1 the next row and column (+208).
			c.T2 = mem.ReadU32(c.T8);
			c.T6 = c.V1;
			c.A3 = c.T2 + 8;
			c.A2 = c.T2 + 200;
			c.A1 = c.T2 + 208;

			while (true)
			{
				Interrupts.Poll(c, m);
				c.T3 = 0;
				c.A0 = c.T0 - 36;

				while (true)
				{
					Interrupts.Poll(c, m);
					// Each record's word 0 has top byte 8, followed by four colour/position pairs
					// for the current, right, lower and lower-right points.
					mem.WriteU8(c.A0 + 39, (byte)c.S0);
					mem.WriteU8(c.A0 + 43, (byte)c.T7);
					c.V0 = mem.ReadU32(c.T2);
					mem.WriteU32(c.A0 + 44, c.V0);
					c.V0 = mem.ReadU32(c.A3);
					mem.WriteU32(c.A0 + 52, c.V0);
					c.V0 = mem.ReadU32(c.A2);
					c.T0 = c.T0 + 36;
					mem.WriteU32(c.A0 + 60, c.V0);
					c.V0 = mem.ReadU32(c.A1);
					c.T3 = c.T3 + 1;
					mem.WriteU32(c.A0 + 68, c.V0);
					c.V0 = mem.ReadU32(c.T2 + 4);
					c.V1 = c.T0 & c.T4;
					mem.WriteU32(c.A0 + 40, c.V0);
					c.V0 = mem.ReadU32(c.A3 + 4);
					c.T2 = c.T2 + 8;
					mem.WriteU32(c.A0 + 48, c.V0);
					c.V0 = mem.ReadU32(c.A2 + 4);
					c.A3 = c.A3 + 8;
					mem.WriteU32(c.A0 + 56, c.V0);
					c.V0 = mem.ReadU32(c.A1 + 4);
					c.A2 = c.A2 + 8;
					mem.WriteU32(c.A0 + 64, c.V0);
					// Word 0 of the record just filled keeps its top byte and takes the low 24
					// bits of the next record's address, chaining the records in order.
					c.A0 = c.A0 + 36;
					c.V0 = mem.ReadU32(c.A0);
					c.V0 = c.V0 & c.T6;
					c.V0 = c.V0 | c.V1;
					mem.WriteU32(c.A0, c.V0);
					c.V0 = (uint)((int)c.T3 < 24 ? 1 : 0);
					if (c.V0 == 0)
						break;
					c.A1 = c.A1 + 8;
				}

				// An extra 8-byte step skips the last point of each row, since 25 points give 24
				// cells; it also makes up the step the break skipped.
				c.A1 = c.A1 + 8;
				c.T2 = c.T2 + 8;
				c.A3 = c.A3 + 8;
				c.A2 = c.A2 + 8;
				c.T5 = c.T5 + 1;
				c.V0 = (uint)((int)c.T5 < 16 ? 1 : 0);
				if (c.V0 == 0)
					break;
				c.A1 = c.A1 + 8;
			}

			c.A1 = c.A1 + 8;
			// The last record's link takes the low 24 bits of the word at offset 4 of the
			// structure named at offset 120. That word is then pointed at the header, so the chain
			// runs through header and records to the old successor.
			c.A0 = 0x00FFFFFF;
			c.V0 = mem.ReadU32(c.T0 - 36);
			c.A2 = 0x1F800000;
			c.A2 = mem.ReadU32(c.A2 + 136);
			c.V0 = c.V0 | c.A0;
			mem.WriteU32(c.T0 - 36, c.V0);
			c.V1 = mem.ReadU32(c.A2 + 120);
			c.A1 = 0xFF000000;
			c.V1 = mem.ReadU32(c.V1 + 4);
			c.V0 = c.V0 & c.A1;
			c.V1 = c.V1 & c.A0;
			c.V0 = c.V0 | c.V1;
			mem.WriteU32(c.T0 - 36, c.V0);
			c.V1 = mem.ReadU32(c.A2 + 120);
			c.V0 = mem.ReadU32(c.V1 + 4);
			c.A0 = c.T1 & c.A0;
			c.V0 = c.V0 & c.A1;
			c.V0 = c.V0 | c.A0;
			mem.WriteU32(c.V1 + 4, c.V0);
		}

		c.FP = mem.ReadU32(c.SP + 48);
		c.S7 = mem.ReadU32(c.SP + 44);
		c.S6 = mem.ReadU32(c.SP + 40);
		c.S5 = mem.ReadU32(c.SP + 36);
		c.S4 = mem.ReadU32(c.SP + 32);
		c.S3 = mem.ReadU32(c.SP + 28);
		c.S2 = mem.ReadU32(c.SP + 24);
		c.S1 = mem.ReadU32(c.SP + 20);
		c.S0 = mem.ReadU32(c.SP + 16);
		c.V0 = 0;
		c.SP += 0x38;
	}

	/// <summary>
	/// The block base comes from func_800A403C with 0x5F0 and 0. The incoming A0 is a mode, kept in
	/// S5.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8004FBBC(CpuContext c, IMemory m)
	{
		var mem = (PSMemory)m;
		long product;

		c.SP -= 0x40;
		mem.WriteU32(c.SP + 52, c.S5);
		c.S5 = c.A0;
		c.A0 = 0x5F0;
		c.A1 = 0;
		mem.WriteU32(c.SP + 56, c.RA);
		mem.WriteU32(c.SP + 48, c.S4);
		mem.WriteU32(c.SP + 44, c.S3);
		mem.WriteU32(c.SP + 40, c.S2);
		mem.WriteU32(c.SP + 36, c.S1);
		mem.WriteU32(c.SP + 32, c.S0);
		// RA is set to the return point before each call; the caller's RA was saved at SP+56
		// first.
		c.RA = 0x8004FBEC;
		func_800A403C(c, m);
		c.S3 = c.V0;
		c.V0 = c.S3 + 0x24;
		c.S2 = c.V0;
		c.S0 = 0;
		c.S4 = 0x2AAAAAAB;
		c.S1 = c.S2;
		c.V0 = c.S3 + 0x64;
		// Layout: the word at base+0x20 points to base+0x24 (S2). S2's first word points to
		// base+0x64, its second to base+0x464, and 0xF0 goes to S2+0xC.
		mem.WriteU32(c.S3 + 0x24, c.V0);
		c.V0 = c.S3 + 0x464;
		mem.WriteU32(c.S3 + 0x20, c.S2);
		mem.WriteU32(c.S2 + 4, c.V0);
		c.V0 = 0xF0;
		mem.WriteU32(c.S2 + 0xC, c.V0);

		while (true)
		{
			Interrupts.Poll(c, m);
			// S0 is incremented before the test, so 17 halfwords are written from S2+0x1C.
			c.S0 = c.S0 + 1;
			c.RA = 0x8004FC2C;
			func_800A43B8(c, m);
			// Stores V0 - 24*(V0/24) truncated, plus 24. For example, 100 gives 100 - 96 + 24 =
			// 28; non-negative results fall in 24..47, negative ones in 1..24.
			product = (long)(int)c.V0 * (int)c.S4;
			c.LO = (uint)product;
			c.HI = (uint)(product >> 32);
			c.V1 = (uint)((int)c.V0 >> 31);
			c.T5 = c.HI;
			c.A0 = (uint)((int)c.T5 >> 2);
			c.A0 = c.A0 - c.V1;
			c.V1 = c.A0 << 1;
			c.V1 = c.V1 + c.A0;
			c.V1 = c.V1 << 3;
			c.V0 = c.V0 - c.V1;
			c.V0 = c.V0 + 0x18;
			mem.WriteU16(c.S1 + 0x1C, (ushort)c.V0);
			c.V0 = (uint)((int)c.S0 < 0x12 ? 1 : 0);
			if (c.V0 == 0)
				break;
			c.S1 = c.S1 + 2;
		}

		c.S1 = c.S1 + 2;
		// Fills 256 four-byte entries: byte0 = i*255/192; byte1 = (i-48)*255/144, or 0 below 48;
		// byte2 = (i-96)*255/96, or 0 below 96; byte3 = 0x3A. From i = 192 on, all three bytes are
		// 255. For example, i = 120 gives 159, 127, 63.
		c.A2 = mem.ReadU32(c.S2);
		c.T3 = 0xC0;
		c.S0 = 0;
		c.T1 = 0x90;
		c.T4 = 0x30;
		c.T0 = c.S0;
		c.A3 = 0x60;
		c.T2 = 0xFF;
		c.A1 = c.S0;
		c.A0 = c.A2 + 3;

		while (true)
		{
			Interrupts.Poll(c, m);
			c.V0 = (uint)((int)c.S0 < (int)c.T3 ? 1 : 0);
			if (c.V0 != 0)
			{
				// The divisors are the constants 0xC0, 0x90 and 0x60, and the dividends stay below
				// 65536, so the zero and overflow guards never alter a quotient here.
				if (c.T3 != 0)
				{
					if (c.A1 == 0x80000000 && c.T3 == uint.MaxValue)
					{
						c.LO = 0x80000000;
						c.HI = 0;
					}
					else
					{
						c.LO = (uint)((int)c.A1 / (int)c.T3);
						c.HI = (uint)((int)c.A1 % (int)c.T3);
					}
				}
				c.V0 = c.LO;
				c.V1 = c.S0 - c.T4;
				mem.WriteU8(c.A2, (byte)c.V0);
				if ((int)c.V1 < 0)
				{
					mem.WriteU8(c.A0 - 0x2, (byte)0);
				}
				else
				{
					// V1*256 - V1 computes V1*255.
					c.V0 = c.V1 << 8;
					c.V0 = c.V0 - c.V1;
					if (c.T1 != 0)
					{
						if (c.V0 == 0x80000000 && c.T1 == uint.MaxValue)
						{
							c.LO = 0x80000000;
							c.HI = 0;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.T1);
							c.HI = (uint)((int)c.V0 % (int)c.T1);
						}
					}
					c.V0 = c.LO;
					mem.WriteU8(c.A0 - 0x2, (byte)c.V0);
				}

				c.V1 = c.S0 - c.A3;
				c.V0 = c.V1 << 8;
				if ((int)c.V1 < 0)
				{
					mem.WriteU8(c.A0 - 0x1, (byte)0);
				}
				else
				{
					c.V0 = c.V0 - c.V1;
					if (c.A3 != 0)
					{
						if (c.V0 == 0x80000000 && c.A3 == uint.MaxValue)
						{
							c.LO = 0x80000000;
							c.HI = 0;
						}
						else
						{
							c.LO = (uint)((int)c.V0 / (int)c.A3);
							c.HI = (uint)((int)c.V0 % (int)c.A3);
						}
					}
					c.V0 = c.LO;
					mem.WriteU8(c.A0 - 0x1, (byte)c.V0);
				}
			}
			else
			{
				mem.WriteU8(c.A2, (byte)c.T2);
				mem.WriteU8(c.A0 - 0x2, (byte)c.T2);
				mem.WriteU8(c.A0 - 0x1, (byte)c.T2);
			}

			c.V0 = 0x3A;
			mem.WriteU8(c.A0, (byte)c.V0);
			c.A0 = c.A0 + 4;
			c.A2 = c.A2 + 4;
			c.S0 = c.S0 + 1;
			c.V0 = (uint)((int)c.S0 < 0x100 ? 1 : 0);
			if (c.V0 == 0)
				break;
			c.A1 = c.A1 + 0xFF;
		}

		c.A1 = c.A1 + 0xFF;
		c.V1 = mem.ReadU32(c.S2 + 4);
		// The count is tested before decrementing, so 0x18C = 396 bytes are zeroed from
		// base+0x464, ending at base+0x5F0, the value passed in A0 earlier.
		c.S0 = 0x18B;

		while (true)
		{
			Interrupts.Poll(c, m);
			mem.WriteU8(c.V1, (byte)0);
			c.V1 = c.V1 + 1;
			c.V0 = c.S0;
			if (c.V0 == 0)
				break;
			c.S0 = c.S0 - 1;
		}

		c.S0 = c.S0 - 1;
		// Mode 4 also sets bit 0x10 of the base's first word. Modes 4 and 1 zero S2+0x10 and
		// S2+0x14, mode 5 stores 2 and 0 there, and other modes leave both untouched.
		c.S2 = mem.ReadU32(c.S3 + 0x20);
		if (c.S5 == 4)
		{
			c.V0 = mem.ReadU32(c.S3);
			c.V0 = c.V0 | 0x10;
			mem.WriteU32(c.S3, c.V0);
			mem.WriteU32(c.S2 + 0x10, 0);
			mem.WriteU32(c.S2 + 0x14, 0);
		}
		else if (c.S5 == 1)
		{
			mem.WriteU32(c.S2 + 0x10, 0);
			mem.WriteU32(c.S2 + 0x14, 0);
		}
		else if (c.S5 == 5)
		{
			c.V0 = 2;
			mem.WriteU32(c.S2 + 0x10, c.V0);
			mem.WriteU32(c.S2 + 0x14, 0);
		}
		c.A0 = 0x64;
		c.A1 = 0;

		// Base+0xC gets 0xFFFF. func_80066E28 receives 0x64, three zero registers and a zero at
		// SP+0x10, and its result is stored at S2+0x18.
		c.V0 = 0xFFFF;
		c.A2 = c.A1;
		c.A3 = c.A1;
		mem.WriteU32(c.S3 + 0xC, c.V0);
		mem.WriteU32(c.SP + 0x10, 0);
		c.RA = 0x8004FDB8;
		func_80066E28(c, m);
		mem.WriteU32(c.S2 + 0x18, c.V0);
		// Returns the block base in V0 after restoring RA and S0–S5.
		c.V0 = c.S3;
		c.RA = mem.ReadU32(c.SP + 0x38);
		c.S5 = mem.ReadU32(c.SP + 0x34);
		c.S4 = mem.ReadU32(c.SP + 0x30);
		c.S3 = mem.ReadU32(c.SP + 0x2C);
		c.S2 = mem.ReadU32(c.SP + 0x28);
		c.S1 = mem.ReadU32(c.SP + 0x24);
		c.S0 = mem.ReadU32(c.SP + 0x20);
		c.SP += 0x40;
	}
}
