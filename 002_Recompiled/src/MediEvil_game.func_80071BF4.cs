/*
 * Continues a frame step using the CPU-context registers as its state. It unpacks three 16-bit
 * values into 16.16 words at S4 and advances the stream pointer at S2+160 by S6 eight-byte
 * entries. When S6 is nonzero it hands off to func_80071808. Otherwise it moves two 44-byte
 * records toward their targets, builds a transform on the stack through the func_800A4xxx helpers
 * and loads it into the GTE. It then refreshes every vertex record, projects, culls, shades and
 * links each triangle and quad of a face stream as a packet into a slot table, splices two more
 * nodes into the same slots, and unwinds the 240-byte frame.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80071BF4(CpuContext c, IMemory m)
	{
		// The runtime passes an IMemory; the PSMemory cast gives the typed reads and writes below,
		// and it throws InvalidCastException if another IMemory type is supplied.
		PSMemory memory = (PSMemory)m;
		// The pointer at S2+160 is reread before each field. The signed halfwords at +2, +4 and +6
		// are sign-extended and shifted left 16 into 16.16 words at S4+16, +20 and +24. Example:
		// 0xFFFD (-3) becomes 0xFFFD0000.
		c.V0 = memory.ReadU32(c.S2 + 160u);
		c.V0 = (uint)(short)memory.ReadU16(c.V0 + 2u);
		c.V1 = memory.ReadU32(c.S2 + 160u);
		c.V0 <<= 16;
		memory.WriteU32(c.S4 + 16u, c.V0);
		c.V0 = (uint)(short)memory.ReadU16(c.V1 + 4u);
		c.V1 = memory.ReadU32(c.S2 + 160u);
		c.V0 <<= 16;
		memory.WriteU32(c.S4 + 20u, c.V0);
		c.V1 = (uint)(short)memory.ReadU16(c.V1 + 6u);
		c.V0 = 1u;
		// The halfword at S4+32 is set to 1 together with the three words.
		memory.WriteU16(c.S4 + 32u, (ushort)c.V0);
		c.V1 <<= 16;
		memory.WriteU32(c.S4 + 24u, c.V1);
		// The stream pointer advances by S6*8 bytes, so S6 counts eight-byte entries; with S6 = 3
		// it moves 24 bytes. The new value is stored on both paths.
		c.V0 = memory.ReadU32(c.S2 + 160u);
		c.V1 = c.S6 << 3;
		c.V0 += c.V1;
		// A nonzero S6 ends this routine by handing control to func_80071808 with the updated
		// pointer. Only S6 == 0 reaches the record, transform and face work below.
		if (c.S6 != 0)
		{
			memory.WriteU32(c.S2 + 160u, c.V0);
			func_80071808(c, m);
			return;
		}
		memory.WriteU32(c.S2 + 160u, c.V0);
		// S3 points at the first 44-byte record at base+4232, with base the constant in V0, and S0
		// points eight bytes further in. The record's current position is at S0-8, S0-4 and S0,
		// and its target is at S0+8, +12 and +16. S2 counts the records.
		c.S2 = 0u;
		c.V0 = 2148466688u;
		c.S3 = c.V0 + 4232;
		c.S0 = c.S3 + 8;
		// These zeroed stack words serve as per-record target offsets at SP+40+16*i. SP+56 and
		// SP+60 are read again after the loop.
		memory.WriteU32(c.SP + 44u, 0u);
		memory.WriteU32(c.SP + 48u, 0u);
		memory.WriteU32(c.SP + 56u, 0u);
		memory.WriteU32(c.SP + 60u, 0u);
		memory.WriteU32(c.SP + 64u, 0u);
		// Runs exactly twice, once per record. A record whose mode halfword at S0+24 is zero is
		// left untouched.
		while (true)
		{
			// Interrupt polling gets a turn at the top of this and every later loop pass.
			ZalriVel.Runtime.Interrupts.Poll(c, m);
			c.V0 = memory.ReadU16(c.S0 + 24u);
			if (c.V0 == 0)
			{
				c.V0 = c.S2 << 4;
			}
			else
			{
				c.V0 = c.S2 << 4;
				// For each axis, computes target plus stack offset minus current, then takes the
				// integer part with an arithmetic >>16. Each delta is at most 32767 in magnitude,
				// so its square fits in LO. The deltas go to SP+24..32, and their squares are
				// summed into A0 for func_8009B1AC.
				c.A1 = c.SP + 40u;
				c.A1 += c.V0;
				c.V0 = memory.ReadU32(c.S0 + 8u);
				c.V1 = memory.ReadU32(c.A1);
				c.A0 = memory.ReadU32(c.S3);
				c.V0 += c.V1;
				c.V0 -= c.A0;
				c.V0 = (uint)((int)c.V0 >> 16);
				long num = (long)(int)c.V0 * (long)(int)c.V0;
				c.LO = (uint)num;
				c.HI = (uint)(num >> 32);
				memory.WriteU32(c.SP + 24u, c.V0);
				c.V0 = memory.ReadU32(c.S0 + 12u);
				c.V1 = memory.ReadU32(c.A1 + 4u);
				c.A0 = memory.ReadU32(c.S0 - 4);
				c.V0 += c.V1;
				c.A3 = c.LO;
				c.V0 -= c.A0;
				c.V0 = (uint)((int)c.V0 >> 16);
				long num2 = (long)(int)c.V0 * (long)(int)c.V0;
				c.LO = (uint)num2;
				c.HI = (uint)(num2 >> 32);
				memory.WriteU32(c.SP + 28u, c.V0);
				c.V1 = memory.ReadU32(c.A1 + 8u);
				c.V0 = memory.ReadU32(c.S0 + 16u);
				c.A0 = memory.ReadU32(c.S0);
				c.V0 += c.V1;
				c.A2 = c.LO;
				c.V0 -= c.A0;
				c.V0 = (uint)((int)c.V0 >> 16);
				long num3 = (long)(int)c.V0 * (long)(int)c.V0;
				c.LO = (uint)num3;
				c.HI = (uint)(num3 >> 32);
				memory.WriteU32(c.SP + 32u, c.V0);
				c.A0 = c.A3 + c.A2;
				c.V1 = c.LO;
				c.A0 += c.V1;
				c.RA = 2147950104u;
				func_8009B1AC(c, m);
				c.A0 = c.SP + 24u;
				c.A1 = c.A0;
				// S1 keeps func_8009B1AC's result for the mode thresholds below. func_800A4B9C
				// gets SP+24 as both input and output, so its result replaces the deltas before
				// they scale the step.
				c.S1 = c.V0;
				c.RA = 2147950120u;
				func_800A4B9C(c, m);
				c.V1 = memory.ReadU16(c.S0 + 24u);
				c.V0 = 2u;
				// The mode halfword chooses the step A0, a 16.16 value.
				switch (c.V1)
				{
				// Divides S1<<16 by the halfword at S0+26 as unsigned; a zero divisor skips the
				// division and leaves LO as it was. When the quotient is at most 65535 (below
				// 1.0), the record snaps: the mode is cleared, the target is copied into the
				// current position and the step becomes zero.
				case 2u:
					c.V1 = memory.ReadU16(c.S0 + 26u);
					c.V0 = c.S1 << 16;
					if (c.V1 != 0)
					{
						c.LO = c.V0 / c.V1;
						c.HI = c.V0 % c.V1;
					}
					c.A0 = c.LO;
					c.V0 = 65535u;
					c.V0 = (((int)c.V0 < (int)c.A0) ? 1u : 0u);
					if (c.V0 == 0)
					{
						c.V0 = memory.ReadU32(c.S0 + 8u);
						memory.WriteU16(c.S0 + 24u, 0);
						memory.WriteU32(c.S3, c.V0);
						c.V0 = memory.ReadU32(c.S0 + 12u);
						c.V1 = memory.ReadU32(c.S0 + 16u);
						c.A0 = 0u;
						memory.WriteU32(c.S0 - 4, c.V0);
						memory.WriteU32(c.S0, c.V1);
					}
					break;
				// Accelerating mode: the stored speed at S0+32 starts at 65536 when it is zero.
				// Otherwise it grows by (h+1)/h, with h the halfword at S0+26; e.g. 0x10000 with h
				// = 3 gives 0x15555. The mode clears once S1<<16 falls below the new speed.
				case 1u:
					c.A0 = memory.ReadU32(c.S0 + 32u);
					if (c.A0 == 0)
					{
						c.A0 = 65536u;
					}
					else
					{
						c.V0 = memory.ReadU16(c.S0 + 26u);
						c.V1 = c.V0 + 1;
						long num4 = (long)(int)c.A0 * (long)(int)c.V1;
						c.LO = (uint)num4;
						c.HI = (uint)(num4 >> 32);
						c.V1 = c.LO;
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
						c.A0 = c.LO;
					}
					c.V0 = c.S1 << 16;
					c.V0 = ((c.V0 < c.A0) ? 1u : 0u);
					if (c.V0 != 0)
					{
						memory.WriteU16(c.S0 + 24u, 0);
					}
					break;
				// While S1 >= h, with h the halfword at S0+26, the step is h<<16. Once S1 < h, the
				// step is S1 itself, unshifted, and the mode clears.
				case 3u:
					c.V1 = memory.ReadU16(c.S0 + 26u);
					c.V0 = ((c.S1 < c.V1) ? 1u : 0u);
					c.A0 = c.S1;
					if (c.V0 == 0)
					{
						c.A0 = c.V1 << 16;
					}
					else
					{
						memory.WriteU16(c.S0 + 24u, 0);
					}
					break;
				// Any other mode value takes no step.
				default:
					c.A0 = 0u;
					break;
				}
				// Caps the step: if the signed halfword at S0+28 is below A0's integer part, A0
				// becomes cap<<16; e.g. 0x50000 with cap 3 gives 0x30000. The stored value at
				// S0+32 is what case 1 reads as its previous speed next time.
				c.V1 = memory.ReadU16(c.S0 + 28u);
				c.V0 = (uint)((int)c.A0 >> 16);
				c.V0 = (((int)c.V1 < (int)c.V0) ? 1u : 0u);
				if (c.V0 != 0)
				{
					c.A0 = c.V1 << 16;
				}
				memory.WriteU32(c.S0 + 32u, c.A0);
				// Each vector component at SP+24..32 is multiplied by the integer step, shifted
				// left 4 and added to the current position; component 2 with step 3 adds 96.
				c.V0 = memory.ReadU32(c.SP + 24u);
				c.V1 = (uint)((int)c.A0 >> 16);
				long num5 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)num5;
				c.HI = (uint)(num5 >> 32);
				c.A3 = c.LO;
				c.V0 = memory.ReadU32(c.SP + 28u);
				long num6 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)num6;
				c.HI = (uint)(num6 >> 32);
				c.A0 = c.LO;
				c.V0 = memory.ReadU32(c.SP + 32u);
				long num7 = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)num7;
				c.HI = (uint)(num7 >> 32);
				c.V1 = c.A3 << 4;
				c.V0 = c.A0 << 4;
				memory.WriteU32(c.SP + 24u, c.V1);
				memory.WriteU32(c.SP + 28u, c.V0);
				c.A1 = c.LO;
				c.V0 = c.A1 << 4;
				memory.WriteU32(c.SP + 32u, c.V0);
				c.V0 = memory.ReadU32(c.S3);
				c.V0 += c.V1;
				memory.WriteU32(c.S3, c.V0);
				c.V0 = memory.ReadU32(c.S0 - 4);
				c.V1 = memory.ReadU32(c.SP + 28u);
				c.V0 += c.V1;
				memory.WriteU32(c.S0 - 4, c.V0);
				c.V0 = memory.ReadU32(c.S0);
				c.V1 = memory.ReadU32(c.SP + 32u);
				c.V0 += c.V1;
				memory.WriteU32(c.S0, c.V0);
			}
			// S0 and S3 both advance 44 bytes per record. The add after the loop keeps S3 matched
			// with S0 on the final pass.
			c.S2++;
			c.S0 += 44;
			c.V0 = ((c.S2 < 2) ? 1u : 0u);
			if (c.V0 == 0)
			{
				break;
			}
			c.S3 += 44;
		}
		c.S3 += 44;
		// Three signed halfwords at S4+2, +6 and +10 are masked to 12 bits (0..4095; -1 becomes
		// 4095) and passed at SP+16 to func_800A7A3C, which writes to SP+72. Those 32 bytes later
		// feed GTE control registers 0..7.
		c.A0 = c.SP + 16u;
		c.V0 = (uint)(short)memory.ReadU16(c.S4 + 2u);
		c.A1 = c.SP + 72u;
		c.V0 &= 0xFFFu;
		memory.WriteU16(c.SP + 16u, (ushort)c.V0);
		c.V0 = (uint)(short)memory.ReadU16(c.S4 + 6u);
		c.V1 = (uint)(short)memory.ReadU16(c.S4 + 10u);
		c.V0 &= 0xFFFu;
		c.V1 &= 0xFFFu;
		memory.WriteU16(c.SP + 18u, (ushort)c.V0);
		memory.WriteU16(c.SP + 20u, (ushort)c.V1);
		c.RA = 2147950588u;
		func_800A7A3C(c, m);
		// For each axis, a signed halfword from the structure at (GP+1504)+124 (offsets 16, 22,
		// 28) is multiplied by the signed halfword at S5+10 plus 1000 and shifted right 12. The
		// halfword at +32/+36/+40 is then added and the one at +116/+120/+124 subtracted, with
		// results at SP+16..20. Example: 4096 with S5+10 = 24 gives 4096*1024>>12 = 1024.
		c.A2 = memory.ReadU32(c.GP + 1504);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.A0 = memory.ReadU16(c.V0 + 16);
		c.V0 = (uint)(short)memory.ReadU16(c.S5 + 10u);
		c.V1 = c.A0 << 16;
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 += 1000;
		long num8 = (long)(int)c.V1 * (long)(int)c.V0;
		c.LO = (uint)num8;
		c.HI = (uint)(num8 >> 32);
		memory.WriteU16(c.SP + 16u, (ushort)c.A0);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.A0 = memory.ReadU16(c.V0 + 22);
		c.V0 = (uint)(short)memory.ReadU16(c.S5 + 10u);
		c.V1 = c.A0 << 16;
		c.A3 = c.LO;
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 += 1000;
		long num9 = (long)(int)c.V1 * (long)(int)c.V0;
		c.LO = (uint)num9;
		c.HI = (uint)(num9 >> 32);
		memory.WriteU16(c.SP + 18u, (ushort)c.A0);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.A0 = memory.ReadU16(c.V0 + 28);
		c.V0 = (uint)(short)memory.ReadU16(c.S5 + 10u);
		c.V1 = c.A0 << 16;
		c.A1 = c.LO;
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 += 1000;
		long num10 = (long)(int)c.V1 * (long)(int)c.V0;
		c.LO = (uint)num10;
		c.HI = (uint)(num10 >> 32);
		memory.WriteU16(c.SP + 20u, (ushort)c.A0);
		c.V1 = (uint)((int)c.A3 >> 12);
		c.A0 = (uint)((int)c.A1 >> 12);
		memory.WriteU16(c.SP + 16u, (ushort)c.V1);
		memory.WriteU16(c.SP + 18u, (ushort)c.A0);
		c.T0 = c.LO;
		c.A1 = (uint)((int)c.T0 >> 12);
		memory.WriteU16(c.SP + 20u, (ushort)c.A1);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.V0 = memory.ReadU16(c.V0 + 32);
		c.V1 += c.V0;
		memory.WriteU16(c.SP + 16u, (ushort)c.V1);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.V0 = memory.ReadU16(c.V0 + 36);
		c.A0 += c.V0;
		memory.WriteU16(c.SP + 18u, (ushort)c.A0);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.V0 = memory.ReadU16(c.V0 + 40);
		c.A1 += c.V0;
		memory.WriteU16(c.SP + 20u, (ushort)c.A1);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.V0 = memory.ReadU16(c.V0 + 116);
		c.V1 -= c.V0;
		memory.WriteU16(c.SP + 16u, (ushort)c.V1);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.V0 = memory.ReadU16(c.V0 + 120);
		c.A0 -= c.V0;
		memory.WriteU16(c.SP + 18u, (ushort)c.A0);
		c.V0 = memory.ReadU32(c.A2 + 124);
		c.V0 = memory.ReadU16(c.V0 + 124);
		c.A1 -= c.V0;
		memory.WriteU16(c.SP + 20u, (ushort)c.A1);
		// Bit 21 (2097152) of the word at (GP+1136)+20 decides whether func_800A4F4C also runs on
		// the SP+160 buffer after func_800A45E8 fills it from (GP+1140)+16. The same bit later
		// picks func_800A4E3C's A0.
		c.V0 = memory.ReadU32(c.GP + 1136);
		c.V0 = memory.ReadU32(c.V0 + 20);
		c.V1 = 2097152u;
		c.V0 &= c.V1;
		if (c.V0 == 0)
		{
			c.S0 = c.SP + 160u;
			c.A0 = memory.ReadU32(c.GP + 1140);
			c.A1 = c.S0;
			c.A0 += 16;
			c.RA = 2147950968u;
			func_800A45E8(c, m);
			c.A0 = c.S0;
		}
		else
		{
			c.S0 = c.SP + 160u;
			c.A0 = memory.ReadU32(c.GP + 1140);
			c.A1 = c.S0;
			c.A0 += 16;
			c.RA = 2147950928u;
			func_800A45E8(c, m);
			c.A0 = memory.ReadU32(c.GP + 1136);
			c.A1 = c.S0;
			c.A0 += 116;
			c.RA = 2147950944u;
			func_800A4F4C(c, m);
			c.A0 = c.S0;
		}
		// func_800A4880 gets SP+160, SP+16 and SP+92. SP+92..100 lies inside the SP+72 block, so
		// these words end up in GTE control registers 5..7.
		c.A1 = c.SP + 16u;
		c.A2 = c.SP + 92u;
		c.RA = 2147950984u;
		func_800A4880(c, m);
		c.S1 = c.SP + 72u;
		c.A0 = c.S1;
		c.S0 = c.SP + 104u;
		c.A1 = c.S0;
		// The first two words at SP+92 gain (word S5 - word SP+56)>>16 and (word S5+4 - word
		// SP+60)>>16. This routine zeroes SP+56 and SP+60 at entry and stores nothing to them
		// afterwards.
		c.A2 = memory.ReadU32(c.S5);
		c.V0 = memory.ReadU32(c.SP + 56u);
		c.V1 = memory.ReadU32(c.S5 + 4u);
		c.A3 = memory.ReadU32(c.SP + 60u);
		c.A2 -= c.V0;
		c.A2 = (uint)((int)c.A2 >> 16);
		c.V0 = memory.ReadU32(c.SP + 92u);
		c.V1 -= c.A3;
		c.V0 += c.A2;
		memory.WriteU32(c.SP + 92u, c.V0);
		c.V0 = memory.ReadU32(c.SP + 96u);
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 += c.V1;
		memory.WriteU32(c.SP + 96u, c.V0);
		// func_800A45E8 then takes the SP+72 block as A0 and SP+104 as A1.
		c.RA = 2147951060u;
		func_800A45E8(c, m);
		c.A0 = memory.ReadU32(c.GP + 1136);
		c.V0 = memory.ReadU32(c.A0 + 20);
		c.V1 = 2097152u;
		c.V0 &= c.V1;
		// With bit 21 clear, func_800A4E3C's A0 comes from (GP+1504)+128; with it set, from
		// (GP+1136)+116. Both branches pass SP+104 and SP+72. S2 is reset for the vertex count
		// below.
		if (c.V0 == 0)
		{
			c.A0 += 116;
			c.A1 = c.S0;
			c.A0 = memory.ReadU32(c.GP + 1504);
			c.A2 = c.S1;
			c.A0 += 128;
		}
		else
		{
			c.A0 += 116;
			c.A1 = c.S0;
			c.A2 = c.S1;
		}
		c.S2 = 0u;
		c.RA = 2147951124u;
		func_800A4E3C(c, m);
		// Loads the eight words at SP+72 into GTE control registers 0..7. Under the GTE layout
		// these are the rotation matrix and translation that Rtpt and Rtps apply below.
		c.V0 = c.SP + 72u;
		c.T4 = memory.ReadU32(c.V0);
		c.T5 = memory.ReadU32(c.V0 + 4u);
		ZalriVel.Runtime.Gte.WriteControl(0, c.T4, 2147951136u);
		ZalriVel.Runtime.Gte.WriteControl(1, c.T5, 2147951140u);
		c.T4 = memory.ReadU32(c.V0 + 8u);
		c.T5 = memory.ReadU32(c.V0 + 12u);
		c.T6 = memory.ReadU32(c.V0 + 16u);
		ZalriVel.Runtime.Gte.WriteControl(2, c.T4, 2147951156u);
		ZalriVel.Runtime.Gte.WriteControl(3, c.T5, 2147951160u);
		ZalriVel.Runtime.Gte.WriteControl(4, c.T6, 2147951164u);
		c.T4 = memory.ReadU32(c.V0 + 20u);
		c.T5 = memory.ReadU32(c.V0 + 24u);
		ZalriVel.Runtime.Gte.WriteControl(5, c.T4, 2147951176u);
		c.T6 = memory.ReadU32(c.V0 + 28u);
		ZalriVel.Runtime.Gte.WriteControl(6, c.T5, 2147951184u);
		ZalriVel.Runtime.Gte.WriteControl(7, c.T6, 2147951188u);
		// A0 points at a control block at base+4060. Its +4 field is a mesh header, with the
		// vertex count at +4 and the source list via +12, and +20 is the vertex array. The word at
		// +260, saved at SP+192, is later subtracted from depths, and the word at +264 caps the
		// result.
		c.V0 = 2148466688u;
		c.A0 = c.V0 + 4060;
		c.A1 = memory.ReadU32(c.A0 + 4);
		c.V0 = memory.ReadU32(c.A1 + 12);
		c.S7 = memory.ReadU32(c.A0 + 260);
		c.V1 = memory.ReadU32(c.V0);
		memory.WriteU32(c.SP + 192u, c.S7);
		c.S5 = memory.ReadU32(c.A0 + 264);
		c.T8 = memory.ReadU16(c.A1 + 4);
		c.S3 = memory.ReadU32(c.A0 + 20);
		// With a zero count the vertex loop is skipped; otherwise each 16-byte vertex record at S3
		// is refreshed.
		if (c.T8 == 0)
		{
			c.V0 = 2148401152u;
		}
		else
		{
			c.V0 = 2148401152u;
			c.T1 = c.V0 - 11048u;
			c.S7 = memory.ReadU32(c.SP + 192u);
			c.T0 = c.A0;
			c.A1 = c.S3 + 4;
			c.A2 = c.V1;
			c.A3 = c.S5 - c.S7;
			while (true)
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				// Copies a word and a halfword from the 8-byte source entry to the record's +8 and
				// +12, where the face loop reads the position.
				c.V0 = memory.ReadU32(c.A2);
				memory.WriteU32(c.A1 + 4u, c.V0);
				c.V0 = memory.ReadU16(c.A2 + 4u);
				memory.WriteU16(c.A1 + 8u, (ushort)c.V0);
				// The record's halfword at +0 indexes a word table. The entry is multiplied by 50
				// through shifts and adds (3x, 24x, 25x, 50x) and its high half is taken; 0x10000
				// gives 50. That amount is added to the halfword at +10. (amount*4 + 255)<<16
				// divided by (cap - subtracted bound) becomes the factor at +4; a zero divisor
				// leaves LO as it was.
				c.V0 = memory.ReadU16(c.S3);
				c.V0 <<= 2;
				c.V0 += c.T1;
				c.V1 = memory.ReadU32(c.V0);
				c.V0 = c.V1 << 1;
				c.V0 += c.V1;
				c.V0 <<= 3;
				c.V0 += c.V1;
				c.V0 <<= 1;
				c.A0 = (uint)((int)c.V0 >> 16);
				c.V0 = c.A0 << 2;
				c.V0 += 255u;
				c.V0 <<= 16;
				if (c.A3 != 0)
				{
					if (c.V0 == 2147483648u && c.A3 == uint.MaxValue)
					{
						c.LO = 2147483648u;
						c.HI = 0u;
					}
					else
					{
						c.LO = (uint)((int)c.V0 / (int)c.A3);
						c.HI = (uint)((int)c.V0 % (int)c.A3);
					}
				}
				c.V0 = c.LO;
				c.S2++;
				c.V1 = memory.ReadU16(c.A1 + 6);
				c.A2 += 8;
				c.V1 += c.A0;
				memory.WriteU16(c.A1 + 6u, (ushort)c.V1);
				memory.WriteU32(c.A1, c.V0);
				// The index advances by the halfword at block+276 and wraps to 0..63; 60 + 6
				// becomes 2.
				c.V0 = memory.ReadU16(c.S3);
				c.V1 = memory.ReadU16(c.T0 + 276);
				c.A1 += 16;
				c.V0 += c.V1;
				c.V0 &= 0x3Fu;
				memory.WriteU16(c.S3, (ushort)c.V0);
				c.V0 = ((c.S2 < c.T8) ? 1u : 0u);
				if (c.V0 == 0)
				{
					break;
				}
				c.S3 += 16;
			}
			c.S3 += 16;
		}
		// T2 is the packet write cursor read from the fixed address +16, and it is stored back
		// there at the end. T8 is the total face count from the mesh header +8, T7 is the face
		// stream from +16, and S2 walks one flag word per face.
		c.V0 = 2148466688u;
		c.V1 = c.V0 + 4060;
		c.T2 = 528482304u;
		c.T2 = memory.ReadU32(c.T2 + 16);
		c.V0 = memory.ReadU32(c.V1 + 4);
		c.S2 = memory.ReadU32(c.V1 + 16);
		c.T8 = memory.ReadU16(c.V0 + 8);
		c.T7 = memory.ReadU32(c.V0 + 16);
		if (c.T8 == 0)
		{
			c.S6 = c.V1;
		}
		else
		{
			c.S6 = c.V1;
			c.T9 = c.SP + 136u;
			c.S1 = 16711680u;
			c.S1 |= 65535u;
			c.FP = 4278190080u;
			// Each block starts with a signed 16-bit type and a count. Types 4 and 5 subtract
			// their count from T8, and the loop ends when T8 reaches zero. Any other type only
			// steps past its 4-byte header.
			do
			{
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.A0 = memory.ReadU16(c.T7 + 2);
				c.V0 = memory.ReadU16(c.T7);
				c.V0 <<= 16;
				c.V1 = (uint)((int)c.V0 >> 16);
				c.V0 = 4u;
				if (c.V1 == c.V0)
				{
					c.T7 += 4;
					c.V0 = c.A0 << 16;
					c.V0 = (uint)((int)c.V0 >> 16);
					c.T8 -= c.V0;
					c.V0 = c.A0 - 1u;
					// S4 holds count-1 as a signed 16-bit counter, so a count of 0 gives -1 and
					// skips the block. Otherwise the inner loop runs count times.
					c.S4 = c.V0;
					c.V0 <<= 16;
					c.V0 = (uint)((int)c.V0 >> 16);
					c.S7 = uint.MaxValue;
					c.T3 = c.T2;
					if (c.V0 != c.S7)
					{
						// Each 16-byte triangle entry holds three vertex indices. Each index times
						// 16 locates a vertex record, whose words at +8 and +12 go into GTE data
						// registers 0..5 for Rtpt.
						c.T6 = c.T7 + 4;
						c.A1 = c.T2 + 7;
						while (true)
						{
							ZalriVel.Runtime.Interrupts.Poll(c, m);
							c.V0 = memory.ReadU16(c.T7);
							c.A0 = memory.ReadU32(c.S6 + 20u);
							c.V1 = memory.ReadU16(c.T6 - 2);
							c.V0 <<= 4;
							c.S3 = c.A0 + c.V0;
							c.V1 <<= 4;
							c.T4 = c.A0 + c.V1;
							c.V0 = memory.ReadU16(c.T6);
							c.V1 = c.T4 + 8;
							c.V0 <<= 4;
							c.T5 = c.A0 + c.V0;
							c.A0 = c.S3 + 8;
							c.V0 = c.T5 + 8;
							uint num11 = memory.ReadU32(c.A0);
							ZalriVel.Runtime.Gte.Write(0, num11);
							uint num12 = memory.ReadU32(c.A0 + 4);
							ZalriVel.Runtime.Gte.Write(1, num12);
							uint num13 = memory.ReadU32(c.V1);
							ZalriVel.Runtime.Gte.Write(2, num13);
							uint num14 = memory.ReadU32(c.V1 + 4);
							ZalriVel.Runtime.Gte.Write(3, num14);
							uint num15 = memory.ReadU32(c.V0);
							ZalriVel.Runtime.Gte.Write(4, num15);
							uint num16 = memory.ReadU32(c.V0 + 4);
							ZalriVel.Runtime.Gte.Write(5, num16);
							ZalriVel.Runtime.Gte.Rtpt(12, false);
							// A face flag of 1 sends the packet to slot 1 with the colour at
							// block+268; any other value uses slot 2 and block+272.
							c.V1 = memory.ReadU32(c.S2);
							c.V0 = 1u;
							if (c.V1 != c.V0)
							{
								c.A0 = 2u;
								c.T0 = c.S6 + 272;
							}
							else
							{
								c.A0 = c.V0;
								c.T0 = c.S6 + 268;
							}
							// Screen XY from registers 12..14 is written into the packet at T3+8,
							// +16 and +24 before culling. A culled face is simply overwritten by
							// the next one, because T3 only advances on emission.
							uint num17 = ZalriVel.Runtime.Gte.Read(12);
							memory.WriteU32(c.T3 + 8u, num17);
							uint num18 = ZalriVel.Runtime.Gte.Read(13);
							memory.WriteU32(c.T3 + 16u, num18);
							uint num19 = ZalriVel.Runtime.Gte.Read(14);
							memory.WriteU32(c.T3 + 24u, num19);
							// A1 trails T3 by 7, so A1+1 and A1+3 read back the X and Y just
							// written. A face is dropped only when every vertex lies past the same
							// edge of the clip size at fixed +152/+154; a face straddling an edge
							// is kept.
							int clipWidth = (short)memory.ReadU16(528482304u + 152u);
							int clipHeight = (short)memory.ReadU16(528482304u + 154u);
							int x0 = (short)memory.ReadU16(c.A1 + 1u);
							int x1 = (short)memory.ReadU16(c.A1 + 9u);
							int x2 = (short)memory.ReadU16(c.A1 + 17u);
							int y0 = (short)memory.ReadU16(c.A1 + 3u);
							int y1 = (short)memory.ReadU16(c.A1 + 11u);
							int y2 = (short)memory.ReadU16(c.A1 + 19u);
							bool onScreen = !(x0 < 0 && x1 < 0 && x2 < 0)
								&& !(x0 >= clipWidth && x1 >= clipWidth && x2 >= clipWidth)
								&& !(y0 < 0 && y1 < 0 && y2 < 0)
								&& !(y0 >= clipHeight && y1 >= clipHeight && y2 >= clipHeight);
							if (onScreen)
							{
								// Depths from registers 17..19 go to SP+136..144, last slot first.
								// Each has the word at SP+192 subtracted, then becomes 0 if
								// negative and is otherwise capped at S5.
								uint num20 = ZalriVel.Runtime.Gte.Read(17);
								memory.WriteU32(c.T9, num20);
								uint num21 = ZalriVel.Runtime.Gte.Read(18);
								memory.WriteU32(c.T9 + 4, num21);
								uint num22 = ZalriVel.Runtime.Gte.Read(19);
								memory.WriteU32(c.T9 + 8, num22);
								c.S0 = 2u;
								c.V1 = c.T9 + 8;
								while (true)
								{
									ZalriVel.Runtime.Interrupts.Poll(c, m);
									c.V0 = memory.ReadU32(c.V1);
									c.S7 = memory.ReadU32(c.SP + 192u);
									c.V0 -= c.S7;
									if ((int)c.V0 >= 0)
									{
										memory.WriteU32(c.V1, c.V0);
										c.V0 = (((int)c.S5 < (int)c.V0) ? 1u : 0u);
										if (c.V0 != 0)
										{
											memory.WriteU32(c.V1, c.S5);
										}
									}
									else
									{
										memory.WriteU32(c.V1, c.V0);
										memory.WriteU32(c.V1, 0u);
									}
									c.S0--;
									if ((int)c.S0 < 0)
									{
										break;
									}
									c.V1 -= 4;
								}
								c.V1 -= 4;
								// Each vertex shade is its factor at +4 times its adjusted depth,
								// taking the high 16 bits, capped at 255 and XORed with the byte
								// at block+278. Example: factor 0x20000 with depth 200 gives 400,
								// capped to 255.
								c.V1 = memory.ReadU32(c.S3 + 4);
								c.V0 = memory.ReadU32(c.SP + 136u);
								long num23 = (long)(int)c.V1 * (long)(int)c.V0;
								c.LO = (uint)num23;
								c.HI = (uint)(num23 >> 32);
								c.S7 = c.LO;
								c.V1 = c.S7 >> 16;
								c.V0 = ((c.V1 < 256) ? 1u : 0u);
								if (c.V0 == 0)
								{
									c.V1 = 255u;
								}
								c.A3 = memory.ReadU8(c.S6 + 278);
								c.V0 = memory.ReadU32(c.SP + 140u);
								memory.WriteU8(c.SP + 152u, (byte)c.V1);
								c.T1 = c.V1 ^ c.A3;
								memory.WriteU8(c.SP + 152u, (byte)c.T1);
								c.V1 = memory.ReadU32(c.T4 + 4);
								long num24 = (long)(int)c.V1 * (long)(int)c.V0;
								c.LO = (uint)num24;
								c.HI = (uint)(num24 >> 32);
								c.S7 = c.LO;
								c.V1 = c.S7 >> 16;
								c.V0 = ((c.V1 < 256) ? 1u : 0u);
								if (c.V0 != 0)
								{
									c.A2 = c.V1 ^ c.A3;
								}
								else
								{
									c.A2 = c.V1 ^ c.A3;
									c.V1 = 255u;
									c.A2 = c.V1 ^ c.A3;
								}
								memory.WriteU8(c.SP + 153u, (byte)c.A2);
								c.V1 = memory.ReadU32(c.T5 + 4);
								c.V0 = memory.ReadU32(c.SP + 144u);
								long num25 = (long)(int)c.V1 * (long)(int)c.V0;
								c.LO = (uint)num25;
								c.HI = (uint)(num25 >> 32);
								c.S7 = c.LO;
								c.V1 = c.S7 >> 16;
								c.V0 = ((c.V1 < 256) ? 1u : 0u);
								if (c.V0 != 0)
								{
									c.V1 = c.V1 ^ c.A3;
								}
								else
								{
									c.V1 = c.V1 ^ c.A3;
									c.V1 = 255u;
									c.V1 = c.V1 ^ c.A3;
								}
								c.V0 = c.T1 & 0xFFu;
								memory.WriteU8(c.SP + 154u, (byte)c.V1);
								// A face whose three shades are all zero emits no packet.
								// Otherwise each shade masks the three colour bytes into the
								// per-vertex colour fields at T3+4, +12 and +20.
								if (c.V0 != 0 || (c.A2 & 0xFF) != 0 || (c.V1 & 0xFF) != 0)
								{
									c.V0 = memory.ReadU8(c.SP + 152u);
									c.V1 = memory.ReadU8(c.T0);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 - 3, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 152u);
									c.V1 = memory.ReadU8(c.T0 + 1);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 - 2, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 152u);
									c.V1 = memory.ReadU8(c.T0 + 2);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 - 1, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 153u);
									c.V1 = memory.ReadU8(c.T0);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 + 5, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 153u);
									c.V1 = memory.ReadU8(c.T0 + 1);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 + 6, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 153u);
									c.V1 = memory.ReadU8(c.T0 + 2);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 + 7, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 154u);
									c.V1 = memory.ReadU8(c.T0);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 + 13, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 154u);
									c.V1 = memory.ReadU8(c.T0 + 1);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 + 14, (byte)c.V0);
									c.V0 = memory.ReadU8(c.SP + 154u);
									c.V1 = memory.ReadU8(c.T0 + 2);
									c.V0 &= c.V1;
									memory.WriteU8(c.A1 + 15, (byte)c.V0);
									// Links the packet into the chosen slot of the table at fixed
									// +156. The packet keeps its top byte and takes the slot's low
									// 24 bits as its link, then the slot's low 24 bits point at
									// the packet. The top byte is then set to 6, the byte at T3+7
									// to 50, and the cursor moves 28 bytes.
									c.V0 = 528482304u;
									c.V0 = memory.ReadU32(c.V0 + 156);
									c.A0 <<= 2;
									c.A0 += c.V0;
									c.V0 = memory.ReadU32(c.T3);
									c.V1 = memory.ReadU32(c.A0);
									c.V0 &= c.FP;
									c.V1 &= c.S1;
									c.V0 |= c.V1;
									c.V1 = c.T3 & c.S1;
									memory.WriteU32(c.T3, c.V0);
									c.V0 = memory.ReadU32(c.A0);
									c.T3 += 28;
									c.V0 &= c.FP;
									c.V0 |= c.V1;
									memory.WriteU32(c.A0, c.V0);
									c.V0 = 6u;
									memory.WriteU8(c.A1 - 4, (byte)c.V0);
									c.V0 = 50u;
									memory.WriteU8(c.A1, (byte)c.V0);
									c.A1 += 28;
								}
							}
							// Triangle entries are 16 bytes apart.
							c.T6 += 16;
							c.T7 += 16;
							c.V0 = c.S4 - 1u;
							c.S4 = c.V0;
							c.V0 <<= 16;
							c.V0 = (uint)((int)c.V0 >> 16);
							c.S7 = uint.MaxValue;
							if (c.V0 == c.S7)
							{
								break;
							}
							c.S2 += 4;
						}
						c.S2 += 4;
					}
					// T2 takes the cursor so the next block appends after the packets written
					// here.
					c.T2 = c.T3;
				}
				else
				{
					c.T7 += 4;
					c.V0 = 5u;
					if (c.V1 != c.V0)
					{
						c.V0 = c.A0 << 16;
					}
					else
					{
						c.V0 = c.A0 << 16;
						c.V0 = (uint)((int)c.V0 >> 16);
						c.T8 -= c.V0;
						c.V0 = c.A0 - 1u;
						c.S4 = c.V0;
						c.V0 <<= 16;
						c.V0 = (uint)((int)c.V0 >> 16);
						c.S7 = uint.MaxValue;
						c.T3 = c.T2;
						if (c.V0 != c.S7)
						{
							// Quad entries are 20 bytes and hold four indices. Rtpt projects the
							// first three and Rtps the fourth; because GTE results shift through
							// their FIFOs, register 14 then holds the fourth XY (stored at T3+32)
							// and registers 16..19 hold the four depths.
							c.T6 = c.T7 + 6;
							c.A2 = c.T2 + 7;
							while (true)
							{
								ZalriVel.Runtime.Interrupts.Poll(c, m);
								c.V0 = memory.ReadU16(c.T7);
								c.A1 = memory.ReadU32(c.S6 + 20u);
								c.V1 = memory.ReadU16(c.T6 - 4);
								c.A0 = memory.ReadU16(c.T6 - 2);
								c.V0 <<= 4;
								c.S3 = c.A1 + c.V0;
								c.V1 <<= 4;
								c.T4 = c.A1 + c.V1;
								c.A0 <<= 4;
								c.T5 = c.A1 + c.A0;
								c.A0 = c.S3 + 8;
								c.V0 = memory.ReadU16(c.T6);
								c.V1 = c.T4 + 8;
								c.V0 <<= 4;
								c.A1 += c.V0;
								c.V0 = c.A1 + 8;
								uint num26 = memory.ReadU32(c.A0);
								ZalriVel.Runtime.Gte.Write(0, num26);
								uint num27 = memory.ReadU32(c.A0 + 4);
								ZalriVel.Runtime.Gte.Write(1, num27);
								uint num28 = memory.ReadU32(c.V1);
								ZalriVel.Runtime.Gte.Write(2, num28);
								uint num29 = memory.ReadU32(c.V1 + 4);
								ZalriVel.Runtime.Gte.Write(3, num29);
								uint num30 = memory.ReadU32(c.V0);
								ZalriVel.Runtime.Gte.Write(4, num30);
								uint num31 = memory.ReadU32(c.V0 + 4);
								ZalriVel.Runtime.Gte.Write(5, num31);
								ZalriVel.Runtime.Gte.Rtpt(12, false);
								c.V1 = memory.ReadU32(c.S2);
								c.V0 = 1u;
								if (c.V1 != c.V0)
								{
									c.A0 = 2u;
									c.T0 = c.S6 + 272;
								}
								else
								{
									c.A0 = c.V0;
									c.T0 = c.S6 + 268;
								}
								uint num32 = ZalriVel.Runtime.Gte.Read(12);
								memory.WriteU32(c.T3 + 8u, num32);
								uint num33 = ZalriVel.Runtime.Gte.Read(13);
								memory.WriteU32(c.T3 + 16u, num33);
								uint num34 = ZalriVel.Runtime.Gte.Read(14);
								memory.WriteU32(c.T3 + 24u, num34);
								c.V0 = c.T5 + 8;
								uint num35 = memory.ReadU32(c.V0);
								ZalriVel.Runtime.Gte.Write(0, num35);
								uint num36 = memory.ReadU32(c.V0 + 4);
								ZalriVel.Runtime.Gte.Write(1, num36);
								ZalriVel.Runtime.Gte.Rtps(12, false);
								c.V0 = c.T3 + 32;
								uint num37 = ZalriVel.Runtime.Gte.Read(14);
								memory.WriteU32(c.V0, num37);
								uint num38 = ZalriVel.Runtime.Gte.Read(16);
								memory.WriteU32(c.T9, num38);
								uint num39 = ZalriVel.Runtime.Gte.Read(17);
								memory.WriteU32(c.T9 + 4, num39);
								uint num40 = ZalriVel.Runtime.Gte.Read(18);
								memory.WriteU32(c.T9 + 8, num40);
								uint num41 = ZalriVel.Runtime.Gte.Read(19);
								memory.WriteU32(c.T9 + 12, num41);
								int clipWidth = (short)memory.ReadU16(528482304u + 152u);
								int clipHeight = (short)memory.ReadU16(528482304u + 154u);
								int x0 = (short)memory.ReadU16(c.A2 + 1u);
								int x1 = (short)memory.ReadU16(c.A2 + 9u);
								int x2 = (short)memory.ReadU16(c.A2 + 17u);
								int x3 = (short)memory.ReadU16(c.A2 + 25u);
								int y0 = (short)memory.ReadU16(c.A2 + 3u);
								int y1 = (short)memory.ReadU16(c.A2 + 11u);
								int y2 = (short)memory.ReadU16(c.A2 + 19u);
								int y3 = (short)memory.ReadU16(c.A2 + 27u);
								// Uses the same rejection test as triangles, over four vertices
								// read back from T3+8, +16, +24 and +32.
								bool onScreen = !(x0 < 0 && x1 < 0 && x2 < 0 && x3 < 0)
									&& !(x0 >= clipWidth && x1 >= clipWidth && x2 >= clipWidth && x3 >= clipWidth)
									&& !(y0 < 0 && y1 < 0 && y2 < 0 && y3 < 0)
									&& !(y0 >= clipHeight && y1 >= clipHeight && y2 >= clipHeight && y3 >= clipHeight);
								if (onScreen)
								{
									// Depth adjustment here covers four slots, SP+136..148.
									c.S0 = 3u;
									c.V1 = c.T9 + 12;
									while (true)
									{
										ZalriVel.Runtime.Interrupts.Poll(c, m);
										c.V0 = memory.ReadU32(c.V1);
										c.S7 = memory.ReadU32(c.SP + 192u);
										c.V0 -= c.S7;
										if ((int)c.V0 >= 0)
										{
											memory.WriteU32(c.V1, c.V0);
											c.V0 = (((int)c.S5 < (int)c.V0) ? 1u : 0u);
											if (c.V0 != 0)
											{
												memory.WriteU32(c.V1, c.S5);
											}
										}
										else
										{
											memory.WriteU32(c.V1, c.V0);
											memory.WriteU32(c.V1, 0u);
										}
										c.S0--;
										if ((int)c.S0 < 0)
										{
											break;
										}
										c.V1 -= 4;
									}
									c.V1 -= 4;
									// Four shades are computed as for triangles and stored at
									// SP+152..155.
									c.V1 = memory.ReadU32(c.S3 + 4);
									c.V0 = memory.ReadU32(c.SP + 136u);
									long num42 = (long)(int)c.V1 * (long)(int)c.V0;
									c.LO = (uint)num42;
									c.HI = (uint)(num42 >> 32);
									c.S7 = c.LO;
									c.V1 = c.S7 >> 16;
									c.V0 = ((c.V1 < 256) ? 1u : 0u);
									if (c.V0 == 0)
									{
										c.V1 = 255u;
									}
									c.A3 = memory.ReadU8(c.S6 + 278);
									c.V0 = memory.ReadU32(c.SP + 140u);
									memory.WriteU8(c.SP + 152u, (byte)c.V1);
									c.T2 = c.V1 ^ c.A3;
									memory.WriteU8(c.SP + 152u, (byte)c.T2);
									c.V1 = memory.ReadU32(c.T4 + 4);
									long num43 = (long)(int)c.V1 * (long)(int)c.V0;
									c.LO = (uint)num43;
									c.HI = (uint)(num43 >> 32);
									c.S7 = c.LO;
									c.V1 = c.S7 >> 16;
									c.V0 = ((c.V1 < 256) ? 1u : 0u);
									if (c.V0 != 0)
									{
										c.T1 = c.V1 ^ c.A3;
									}
									else
									{
										c.T1 = c.V1 ^ c.A3;
										c.V1 = 255u;
										c.T1 = c.V1 ^ c.A3;
									}
									memory.WriteU8(c.SP + 153u, (byte)c.T1);
									c.V1 = memory.ReadU32(c.A1 + 4);
									c.V0 = memory.ReadU32(c.SP + 144u);
									long num44 = (long)(int)c.V1 * (long)(int)c.V0;
									c.LO = (uint)num44;
									c.HI = (uint)(num44 >> 32);
									c.S7 = c.LO;
									c.V1 = c.S7 >> 16;
									c.V0 = ((c.V1 < 256) ? 1u : 0u);
									if (c.V0 != 0)
									{
										c.A1 = c.V1 ^ c.A3;
									}
									else
									{
										c.A1 = c.V1 ^ c.A3;
										c.V1 = 255u;
										c.A1 = c.V1 ^ c.A3;
									}
									memory.WriteU8(c.SP + 154u, (byte)c.A1);
									c.V1 = memory.ReadU32(c.T5 + 4);
									c.V0 = memory.ReadU32(c.SP + 148u);
									long num45 = (long)(int)c.V1 * (long)(int)c.V0;
									c.LO = (uint)num45;
									c.HI = (uint)(num45 >> 32);
									c.S7 = c.LO;
									c.V1 = c.S7 >> 16;
									c.V0 = ((c.V1 < 256) ? 1u : 0u);
									if (c.V0 != 0)
									{
										c.V1 = c.V1 ^ c.A3;
									}
									else
									{
										c.V1 = c.V1 ^ c.A3;
										c.V1 = 255u;
										c.V1 = c.V1 ^ c.A3;
									}
									c.V0 = c.T2 & 0xFFu;
									memory.WriteU8(c.SP + 155u, (byte)c.V1);
									// The quad is emitted only when some shade is nonzero. Its
									// colour fields are at T3+4, +12, +20 and +28, the top byte is
									// 8, the byte at T3+7 is 58, and the cursor step is 36 bytes.
									if (c.V0 != 0 || (c.T1 & 0xFFu) != 0 || (c.A1 & 0xFF) != 0 || (c.V1 & 0xFF) != 0)
									{
										c.V0 = memory.ReadU8(c.SP + 152u);
										c.V1 = memory.ReadU8(c.T0);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 - 3, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 152u);
										c.V1 = memory.ReadU8(c.T0 + 1);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 - 2, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 152u);
										c.V1 = memory.ReadU8(c.T0 + 2);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 - 1, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 153u);
										c.V1 = memory.ReadU8(c.T0);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 5, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 153u);
										c.V1 = memory.ReadU8(c.T0 + 1);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 6, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 153u);
										c.V1 = memory.ReadU8(c.T0 + 2);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 7, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 154u);
										c.V1 = memory.ReadU8(c.T0);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 13, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 154u);
										c.V1 = memory.ReadU8(c.T0 + 1);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 14, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 154u);
										c.V1 = memory.ReadU8(c.T0 + 2);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 15, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 155u);
										c.V1 = memory.ReadU8(c.T0);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 21, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 155u);
										c.V1 = memory.ReadU8(c.T0 + 1);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 22, (byte)c.V0);
										c.V0 = memory.ReadU8(c.SP + 155u);
										c.V1 = memory.ReadU8(c.T0 + 2);
										c.V0 &= c.V1;
										memory.WriteU8(c.A2 + 23, (byte)c.V0);
										c.V0 = 528482304u;
										c.V0 = memory.ReadU32(c.V0 + 156);
										c.A0 <<= 2;
										c.A0 += c.V0;
										c.V0 = memory.ReadU32(c.T3);
										c.V1 = memory.ReadU32(c.A0);
										c.V0 &= c.FP;
										c.V1 &= c.S1;
										c.V0 |= c.V1;
										c.V1 = c.T3 & c.S1;
										memory.WriteU32(c.T3, c.V0);
										c.V0 = memory.ReadU32(c.A0);
										c.T3 += 36;
										c.V0 &= c.FP;
										c.V0 |= c.V1;
										memory.WriteU32(c.A0, c.V0);
										c.V0 = 8u;
										memory.WriteU8(c.A2 - 4, (byte)c.V0);
										c.V0 = 58u;
										memory.WriteU8(c.A2, (byte)c.V0);
										c.A2 += 36;
									}
								}
								// Quad entries are 20 bytes apart.
								c.T6 += 20;
								c.T7 += 20;
								c.V0 = c.S4 - 1u;
								c.S4 = c.V0;
								c.V0 <<= 16;
								c.V0 = (uint)((int)c.V0 >> 16);
								c.S7 = uint.MaxValue;
								if (c.V0 == c.S7)
								{
									break;
								}
								c.S2 += 4;
							}
							c.S2 += 4;
						}
						c.T2 = c.T3;
					}
				}
			}
			while (c.T8 != 0);
		}
		// Stores the final cursor back to fixed +16. The word at fixed +4 times 32 then selects
		// two nodes, one at base+4084 and one 64 bytes further; index 1 picks base+4116 and
		// base+4180. Both are spliced into slots 1 and 2 in the same way as packets, so each ends
		// up ahead of that slot's faces.
		c.T0 = 16711680u;
		c.T0 |= 65535u;
		c.A2 = 2148466688u;
		c.A2 += 4084;
		c.A0 = 528482304u;
		c.A0 = memory.ReadU32(c.A0 + 4);
		c.A3 = 528482304u;
		c.A3 = memory.ReadU32(c.A3 + 156);
		c.T1 = 4278190080u;
		c.At = 528482304u;
		memory.WriteU32(c.At + 16, c.T2);
		c.A0 <<= 5;
		c.A1 = c.A0 + c.A2;
		c.A2 += 64;
		c.A0 += c.A2;
		c.V1 = memory.ReadU32(c.A1);
		c.V0 = memory.ReadU32(c.A3 + 4);
		c.V1 &= c.T1;
		c.V0 &= c.T0;
		c.V1 |= c.V0;
		memory.WriteU32(c.A1, c.V1);
		c.V0 = memory.ReadU32(c.A3 + 4);
		c.A1 &= c.T0;
		c.V0 &= c.T1;
		c.V0 |= c.A1;
		memory.WriteU32(c.A3 + 4, c.V0);
		c.V1 = memory.ReadU32(c.A0);
		c.V0 = memory.ReadU32(c.A3 + 8);
		c.V1 &= c.T1;
		c.V0 &= c.T0;
		c.V1 |= c.V0;
		memory.WriteU32(c.A0, c.V1);
		c.V0 = memory.ReadU32(c.A3 + 8);
		c.A0 &= c.T0;
		c.V0 &= c.T1;
		c.V0 |= c.A0;
		memory.WriteU32(c.A3 + 8, c.V0);
		// Reloads RA, FP and S0..S7 from SP+200..236 and releases the 240-byte frame. These loads
		// must come last, because the body above uses those registers as working values.
		c.RA = memory.ReadU32(c.SP + 236u);
		c.FP = memory.ReadU32(c.SP + 232u);
		c.S7 = memory.ReadU32(c.SP + 228u);
		c.S6 = memory.ReadU32(c.SP + 224u);
		c.S5 = memory.ReadU32(c.SP + 220u);
		c.S4 = memory.ReadU32(c.SP + 216u);
		c.S3 = memory.ReadU32(c.SP + 212u);
		c.S2 = memory.ReadU32(c.SP + 208u);
		c.S1 = memory.ReadU32(c.SP + 204u);
		c.S0 = memory.ReadU32(c.SP + 200u);
		c.SP += 240;
	}
}
