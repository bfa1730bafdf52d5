/*
 * Turns a run of 24-byte records kept in stack slots into a block of memory that is laid out and
 * filled. First it finishes the current record and folds its sizes into maxima and totals. Then it
 * measures the 12-byte entries, each naming a run of records, to fix the overall extents. From
 * those counts it sizes one block, gets it through func_800A403C and keeps its address at GP+1552.
 * It carves the block into areas in the same order the size was summed. Rows are then centred and
 * their records placed, objects are made through func_800A6758, and two 28-byte items are built
 * for each flagged record.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime.Context;

namespace Recompiled;

public static partial class MediEvil_game {
	/// <summary>
	/// Works only through the CpuContext fields and the memory at SP. It reads state slots between
	/// SP+72 and SP+228 that must already hold the running values. It ends by reloading RA, FP and
	/// S0–S7 from SP+232..268 and adding 272 to SP, so it can only run on a frame laid out that
	/// way. The one exception is a nonzero S4, which returns early through func_8005F7B4.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8005FA6C(CpuContext c, IMemory m)
    {
    	// Both helper calls below take their input from the word at SP+224. S1 = 1 makes S0 = 2,
    	// the byte offset of the second halfword slot that receives results.
    	var memory = (PSMemory)m;
    	c.S2 = 0u;
    	c.S1 = 1u;
    	// A fixed constant is formed in two steps and stored as a word at S5+112, and the halfword
    	// at S5+118 is cleared.
    	c.V0 = 2148466688u;
    	c.V0 = c.V0 - 10360u;
    	memory.WriteU32(c.S5 + 112u, c.V0);
    	memory.WriteU16(c.S5 + 118u, (ushort)(0u));
    	c.A0 = memory.ReadU32(c.SP + 224u);
    	c.S0 = c.S1 << 1;
    	c.RA = 0x8005FA90;
    	func_80060D48(c, m);
    	// The first result, ORed with S2, goes to the halfword at SP+34 (SP + 2 + 32). The counter
    	// word at SP+72 is advanced by one.
    	c.A1 = c.SP + c.S0;
    	c.A0 = memory.ReadU32(c.SP + 224u);
    	c.V1 = memory.ReadU32(c.SP + 72u);
    	c.V0 = c.V0 | c.S2;
    	memory.WriteU16(c.A1 + 32u, (ushort)(c.V0));
    	c.V1 = c.V1 + 1u;
    	memory.WriteU32(c.SP + 72u, c.V1);
    	c.RA = 0x8005FAB0;
    	func_80060D48(c, m);
    	// The second result goes to the halfword at S5+106. SP+34 and S5+106 are index 1 of the
    	// two-entry pairs that the loop near the end walks as SP+34/SP+32 and S5+106/S5+104.
    	c.V1 = c.S5 + c.S0;
    	memory.WriteU16(c.V1 + 104u, (ushort)(c.V0));
    	// The stored value is sign-extended from 16 bits and multiplied by one of two bytes read
    	// from fixed addresses, chosen by S2. Only the low 32 bits (LO) are kept, and they replace
    	// the halfword at S5+106. Example: value 3 with byte 12 gives 36.
    	c.V0 = c.V0 << 16;
    	if (c.S2 != 0u) {
    		c.A0 = (uint)((int)c.V0 >> 16);
    		c.V0 = 2148335616u;
    		c.V0 = memory.ReadU8(c.V0 - 6908u);
    		var hi__0001 = (long)(int)c.A0 * (long)(int)c.V0;
    		c.LO = (uint)hi__0001;
    		c.HI = (uint)(hi__0001 >> 32);
    	}
    	else {
    		c.A0 = (uint)((int)c.V0 >> 16);
    		c.T3 = 2148335616u;
    		c.T3 = c.T3 - 6928u;
    		c.V0 = memory.ReadU8(c.T3 + 8u);
    		var hi__0002 = (long)(int)c.A0 * (long)(int)c.V0;
    		c.LO = (uint)hi__0002;
    		c.HI = (uint)(hi__0002 >> 32);
    	}

    	c.T2 = c.LO;
    	memory.WriteU16(c.V1 + 104u, (ushort)(c.T2));
    	// Sets bit 16 of the flag halfword at S5+68 when S1 is nonzero, bit 8 otherwise. Bit 0 of
    	// this same halfword later decides whether S5+90 is recomputed.
    	c.V0 = memory.ReadU16(c.S5 + 68u);
    	if (c.S1 == 0u) {
    		c.V0 = c.V0 | 8u;
    		memory.WriteU16(c.S5 + 68u, (ushort)(c.V0));
    	}
    	else {
    		c.V0 = c.V0 | 16u;
    		memory.WriteU16(c.S5 + 68u, (ushort)(c.V0));
    	}

    	// Two stack flags choose the path. When the word at SP+112 is not 1, only SP+108 == 1
    	// leads to closing a record. When SP+112 is 1, the running state is folded into the totals
    	// and then reset.
    	c.T2 = memory.ReadU32(c.SP + 112u);
    	c.T3 = 1u;
    	if (c.T2 != c.T3) {
    		c.T2 = 1u;
    		c.T3 = memory.ReadU32(c.SP + 108u);
    		if (c.T3 == c.T2) {
    			// Closing a record: SP+168 is incremented, SP+104 and SP+108 are cleared and SP+80
    			// is set to 2. A 24-byte record is then started at the pointer in SP+76, with FP
    			// in its first halfword, three zero halfwords, and the SP+72 value at offset 8.
    			c.T3 = memory.ReadU16(c.SP + 168u);
    			c.V0 = memory.ReadU32(c.SP + 76u);
    			c.V1 = memory.ReadU32(c.SP + 72u);
    			memory.WriteU32(c.SP + 104u, 0u);
    			memory.WriteU32(c.SP + 108u, 0u);
    			c.T3 = c.T3 + c.T2;
    			c.T2 = 2u;
    			memory.WriteU16(c.SP + 168u, (ushort)(c.T3));
    			memory.WriteU32(c.SP + 80u, c.T2);
    			memory.WriteU16(c.V0, (ushort)(c.FP));
    			memory.WriteU16(c.V0 + 2u, (ushort)(0u));
    			memory.WriteU16(c.V0 + 4u, (ushort)(0u));
    			memory.WriteU16(c.V0 + 6u, (ushort)(0u));
    			memory.WriteU32(c.V0 + 8u, c.V1);
    			c.T3 = memory.ReadU16(c.SP + 160u);
    			// (x << 16) >> 14 sign-extends the halfword at SP+160 and multiplies it by 4, so
    			// the word cleared is at record + 12 + 4·x; for example x = 1 clears record+16.
    			// SP+76 then moves on to the next 24-byte record, and that record's flag halfword
    			// is zeroed.
    			c.V1 = c.T3 << 16;
    			c.V1 = (uint)((int)c.V1 >> 14);
    			c.V1 = c.V1 + c.V0;
    			c.V0 = c.V0 + 24u;
    			memory.WriteU32(c.V1 + 12u, 0u);
    			memory.WriteU32(c.SP + 76u, c.V0);
    			memory.WriteU16(c.V0 + 2u, (ushort)(0u));
    		}
    	}
    	else {
    		c.T2 = 1u;
    		// T2 is overwritten at once by the word at SP+116. Unless it equals 1, the pointer at
    		// SP+72 is moved back by 2; when it is 1, the byte 64 is written at that pointer
    		// instead.
    		c.T2 = memory.ReadU32(c.SP + 116u);
    		if (c.T2 != c.T3) {
    			c.V0 = 64u;
    			c.V0 = memory.ReadU32(c.SP + 72u);
    			c.V0 = c.V0 - 2u;
    			memory.WriteU32(c.SP + 72u, c.V0);
    		}
    		else {
    			c.V0 = 64u;
    			c.V1 = memory.ReadU32(c.SP + 72u);
    			memory.WriteU8(c.V1, (byte)(c.V0));
    		}

    		// These comparisons use the << 16 idiom to compare halfwords as signed 16-bit values,
    		// and each keeps a maximum. SP+136 becomes max(SP+136, S6) and SP+152 becomes
    		// max(SP+152, S3). SP+100 receives the SP+72 pointer either way.
    		c.V1 = c.S6 << 16;
    		c.T2 = memory.ReadU16(c.SP + 136u);
    		c.T3 = memory.ReadU32(c.SP + 72u);
    		c.V0 = c.T2 << 16;
    		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    		if (c.V0 == 0u) {
    			memory.WriteU32(c.SP + 100u, c.T3);
    		}
    		else {
    			memory.WriteU32(c.SP + 100u, c.T3);
    			memory.WriteU16(c.SP + 136u, (ushort)(c.S6));
    		}

    		c.T3 = memory.ReadU16(c.SP + 152u);
    		c.V1 = c.S3 << 16;
    		c.V0 = c.T3 << 16;
    		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    		if (c.V0 != 0u) {
    			memory.WriteU16(c.SP + 152u, (ushort)(c.S3));
    		}

    		// SP+128 accumulates the current SP+152 maximum, FP advances, and SP+144 keeps the
    		// largest FP seen. Then S3, S6 and SP+160 restart at zero, SP+80 is set to 1 and
    		// SP+112 is cleared.
    		c.T2 = memory.ReadU16(c.SP + 128u);
    		c.T3 = memory.ReadU16(c.SP + 152u);
    		c.T2 = c.T2 + c.T3;
    		memory.WriteU16(c.SP + 128u, (ushort)(c.T2));
    		c.T2 = memory.ReadU16(c.SP + 144u);
    		c.FP = c.FP + 1u;
    		c.V0 = c.T2 << 16;
    		c.V0 = (uint)((int)c.V0 >> 16);
    		c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
    		if (c.V0 == 0u) {
    			c.S6 = 0u;
    		}
    		else {
    			c.S6 = 0u;
    			memory.WriteU16(c.SP + 144u, (ushort)(c.FP));
    		}

    		c.S3 = c.S6;
    		c.T3 = 1u;
    		memory.WriteU16(c.SP + 160u, (ushort)(0u));
    		memory.WriteU32(c.SP + 80u, c.T3);
    		memory.WriteU32(c.SP + 112u, 0u);
    	}

    	// When SP+120 holds bits, the 24-byte records are walked backwards, from the one before
    	// SP+76 down to the base at SP+84, using an unsigned comparison. The bits are ORed into
    	// the flag halfword of the first record whose bit 0 is clear; if there is none, no record
    	// changes. SP+120 is cleared in both cases.
    	c.T2 = memory.ReadU32(c.SP + 120u);
    	if (c.T2 != 0u) {
    		c.V1 = memory.ReadU32(c.SP + 76u);
    		c.T3 = memory.ReadU32(c.SP + 84u);
    		c.V1 = c.V1 - 24u;
    		c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
    		while (c.V0 == 0u) {
    			Interrupts.Poll(c, m);
    			c.A0 = memory.ReadU16(c.V1 + 2u);
    			c.V0 = c.A0 & 1u;
    			if (c.V0 == 0u) {
    				Interrupts.Poll(c, m);
    				c.T2 = memory.ReadU32(c.SP + 120u);
    				c.V0 = c.A0 | c.T2;
    				memory.WriteU16(c.V1 + 2u, (ushort)(c.V0));
    				break;
    			}
    			c.T2 = memory.ReadU32(c.SP + 84u);
    			c.V1 = c.V1 - 24u;
    			c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
    		}
    		memory.WriteU32(c.SP + 120u, 0u);
    	}

    	// A nonzero S4 hands control to func_8005F7B4 and returns at once, skipping all the layout
    	// below and the register reload at the end.
    	if (c.S4 != 0u) {
    		func_8005F7B4(c, m);
    		return;
    	}

    	// Counts the records. The byte distance from SP+84 to SP+76 is multiplied by 5, 17, 257
    	// and 65537 (0x55555555 in all), and negating that gives the inverse of 3 modulo 2^32.
    	// Shifting right by 3 then divides exactly by 24 when the distance is a multiple of 24.
    	// Example: 48 bytes → 16 → 2, plus one gives 3, stored at SP+184.
    	c.A0 = memory.ReadU32(c.SP + 76u);
    	c.T3 = memory.ReadU32(c.SP + 84u);
    	c.V1 = c.A0 - c.T3;
    	c.V0 = c.V1 << 2;
    	c.V0 = c.V0 + c.V1;
    	c.V1 = c.V0 << 4;
    	c.V0 = c.V0 + c.V1;
    	c.V1 = c.V0 << 8;
    	c.V0 = c.V0 + c.V1;
    	c.V1 = c.V0 << 16;
    	c.V0 = c.V0 + c.V1;
    	c.V0 = 0u - c.V0;
    	c.V0 = (uint)((int)c.V0 >> 3);
    	c.V0 = c.V0 + 1u;
    	memory.WriteU16(c.SP + 184u, (ushort)(c.V0));
    	// The record at SP+76, the one counted by the +1, gets all ones in its first halfword and
    	// a zero flag halfword.
    	c.V0 = uint.MaxValue;
    	memory.WriteU16(c.A0, (ushort)(c.V0));
    	memory.WriteU16(c.A0 + 2u, (ushort)(0u));
    	// If SP+208 is larger than SP+152 (signed 16-bit), it replaces it. SP+136 is then set to
    	// 13 times that value, computed as ((a·2 + a)·4 + a); for example 10 gives 130.
    	c.T2 = memory.ReadU16(c.SP + 152u);
    	c.T3 = memory.ReadU16(c.SP + 208u);
    	c.V0 = c.T2 << 16;
    	c.V1 = c.T3 << 16;
    	c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    	if (c.V0 == 0u) {
    		c.A0 = (uint)((int)c.V1 >> 16);
    	}
    	else {
    		c.A0 = (uint)((int)c.V1 >> 16);
    		c.T2 = c.T3;
    		memory.WriteU16(c.SP + 152u, (ushort)(c.T2));
    		c.V0 = c.A0 << 1;
    		c.V0 = c.V0 + c.A0;
    		c.V0 = c.V0 << 2;
    		c.V0 = c.V0 + c.A0;
    		memory.WriteU16(c.SP + 136u, (ushort)(c.V0));
    	}

    	// Runs only when the word at offset 4 of the structure pointed to by SP+96 is positive. A1
    	// collects the largest signed halfword +8 among the 12-byte entries. Offset 8 of that
    	// structure collects the largest byte +2 read through the +16 pointer of every 24-byte
    	// record those entries cover.
    	c.T3 = memory.ReadU32(c.SP + 96u);
    	c.V0 = memory.ReadU32(c.T3 + 4u);
    	if ((int)c.V0 <= 0) {
    		c.A1 = 0u;
    	}
    	else {
    		c.A1 = 0u;
    		c.V0 = memory.ReadU32(c.SP + 92u);
    		c.T3 = memory.ReadU32(c.SP + 88u);
    		c.T2 = c.V0;
    		c.T2 = c.T2 - 12u;
    		// Entries are visited from SP+92 − 12 down to SP+88 inclusive; when SP+92 already
    		// equals SP+88, none are visited. In every case SP+92 ends 12 bytes below SP+88. The
    		// row loop further down relies on this when it starts at SP+92 + 20, the +8 field of
    		// the entry at SP+88.
    		if (c.V0 == c.T3) {
    			memory.WriteU32(c.SP + 92u, c.T2);
    		}
    		else {
    			memory.WriteU32(c.SP + 92u, c.T2);
    			c.A0 = c.T2;
    			while (true) {
    				Interrupts.Poll(c, m);
    				c.V0 = c.A1 << 16;
    				c.V1 = (uint)(short)memory.ReadU16(c.A0 + 8u);
    				c.V0 = (uint)((int)c.V0 >> 16);
    				c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    				c.V1 = memory.ReadU16(c.A0 + 8u);
    				if (c.V0 != 0u) {
    					c.A1 = c.V1;
    				}
    				// An entry's signed halfword +8 is its record count and +10 is the index of
    				// its first record in the array at SP+84. The start address (SP+84 + 24·index)
    				// is saved in SP+76. The inner loop runs from the last record (start +
    				// 24·(count−1)) back to the first, and a count of 0 skips it.
    				c.V0 = (uint)(short)memory.ReadU16(c.A0 + 8u);
    				c.V1 = (uint)(short)memory.ReadU16(c.A0 + 10u);
    				c.T2 = memory.ReadU32(c.SP + 84u);
    				c.S3 = c.V0 - 1u;
    				c.V0 = c.V1 << 1;
    				c.V0 = c.V0 + c.V1;
    				c.V0 = c.V0 << 3;
    				c.V1 = c.T2 + c.V0;
    				if ((int)c.S3 < 0) {
    					memory.WriteU32(c.SP + 76u, c.V1);
    				}
    				else {
    					memory.WriteU32(c.SP + 76u, c.V1);
    					c.V0 = c.S3 << 1;
    					c.V0 = c.V0 + c.S3;
    					c.V0 = c.V0 << 3;
    					c.V1 = c.V0 + c.V1;
    					while (true) {
    						Interrupts.Poll(c, m);
    						c.V0 = memory.ReadU32(c.V1 + 16u);
    						c.T3 = memory.ReadU32(c.SP + 96u);
    						c.S1 = memory.ReadU8(c.V0 + 2u);
    						c.V0 = memory.ReadU32(c.T3 + 8u);
    						c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
    						if (c.V0 != 0u) {
    							memory.WriteU32(c.T3 + 8u, c.S1);
    						}
    						c.S3 = c.S3 - 1u;
    						if ((int)c.S3 < 0) {
    							break;
    						}
    						c.V1 = c.V1 - 24u;
    					}
    					c.V1 = c.V1 - 24u;
    				}
    				c.V0 = c.A0;
    				c.A0 = c.A0 - 12u;
    				c.T2 = memory.ReadU32(c.SP + 92u);
    				c.T3 = memory.ReadU32(c.SP + 88u);
    				c.T2 = c.T2 - 12u;
    				if (c.V0 == c.T3) {
    					break;
    				}
    				memory.WriteU32(c.SP + 92u, c.T2);
    			}
    			memory.WriteU32(c.SP + 92u, c.T2);
    		}

    		// S1 is the largest entry count times the largest byte, as a signed 32-bit product.
    		// When it exceeds SP+136 it replaces it. When it also exceeds SP+192, the old SP+192
    		// is rounded up to a multiple of the largest byte whose quotient is forced odd.
    		// Example: SP+192 = 48 with byte 8 gives (8+47)/8 = 6, 6|1 = 7, 7·8 = 56.
    		c.T2 = memory.ReadU32(c.SP + 96u);
    		c.V0 = c.A1 << 16;
    		c.A0 = memory.ReadU32(c.T2 + 8u);
    		c.V0 = (uint)((int)c.V0 >> 16);
    		var hi__0003 = (long)(int)c.A0 * (long)(int)c.V0;
    		c.LO = (uint)hi__0003;
    		c.HI = (uint)(hi__0003 >> 32);
    		c.T2 = memory.ReadU16(c.SP + 136u);
    		c.V0 = c.T2 << 16;
    		c.V0 = (uint)((int)c.V0 >> 16);
    		c.S1 = c.LO;
    		c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
    		if (c.V0 == 0u) {
    			c.V1 = c.S1 << 16;
    		}
    		else {
    			c.V1 = c.S1 << 16;
    			c.T3 = memory.ReadU16(c.SP + 192u);
    			c.V0 = c.T3 << 16;
    			c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    			if (c.V0 == 0u) {
    				memory.WriteU16(c.SP + 136u, (ushort)(c.S1));
    			}
    			else {
    				memory.WriteU16(c.SP + 136u, (ushort)(c.S1));
    				c.T2 = memory.ReadU32(c.SP + 96u);
    				c.V0 = memory.ReadU16(c.T2 + 8u);
    				c.V1 = c.T3 - 1u;
    				c.V0 = c.V0 + c.V1;
    				c.V0 = c.V0 << 16;
    				c.V0 = (uint)((int)c.V0 >> 16);
    				// This division and the later ones are skipped on a zero divisor, which leaves
    				// LO holding its earlier value. The single overflowing case, −2^31 / −1,
    				// yields −2^31 with remainder 0.
    				if (c.A0 != 0u) {
    					if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
    						c.LO = 2147483648u;
    						c.HI = 0u;
    					}
    					else {
    						c.LO = (uint)((int)c.V0 / (int)c.A0);
    						c.HI = (uint)((int)c.V0 % (int)c.A0);
    					}
    				}
    				c.V0 = c.LO;
    				c.S1 = c.V0 | 1u;
    				var hi__0004 = (long)(int)c.S1 * (long)(int)c.A0;
    				c.LO = (uint)hi__0004;
    				c.HI = (uint)(hi__0004 >> 32);
    				c.T2 = c.LO;
    				memory.WriteU16(c.SP + 192u, (ushort)(c.T2));
    			}
    		}
    		// In this branch SP+200 starts at the halfword at S5+72 plus 15.
    		c.V0 = memory.ReadU16(c.S5 + 72u);
    		c.V0 = c.V0 + 15u;
    		memory.WriteU16(c.SP + 200u, (ushort)(c.V0));
    	}

    	// A0 = SP+144 × the halfword at S5+72. SP+192 is then lowered to SP+136 if that is
    	// smaller, and SP+200 is lowered to the product (sign-extended from 16 bits) if that is
    	// smaller.
    	c.T2 = memory.ReadU16(c.SP + 136u);
    	c.A2 = memory.ReadU16(c.S5 + 72u);
    	c.V0 = c.T2 << 16;
    	c.T2 = memory.ReadU16(c.SP + 144u);
    	var hi__0005 = (long)(int)c.T2 * (long)(int)c.A2;
    	c.LO = (uint)hi__0005;
    	c.HI = (uint)(hi__0005 >> 32);
    	c.T3 = memory.ReadU16(c.SP + 192u);
    	c.V1 = c.T3 << 16;
    	c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    	c.A0 = c.LO;
    	if (c.V0 != 0u) {
    		c.T3 = memory.ReadU16(c.SP + 136u);
    		memory.WriteU16(c.SP + 192u, (ushort)(c.T3));
    	}

    	c.T2 = memory.ReadU16(c.SP + 200u);
    	c.V0 = c.A0 << 16;
    	c.A1 = (uint)((int)c.V0 >> 16);
    	c.V1 = c.T2 << 16;
    	c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
    	if (c.V0 == 0u) {
    		c.V1 = c.A2 << 16;
    	}
    	else {
    		c.V1 = c.A2 << 16;
    		memory.WriteU16(c.SP + 200u, (ushort)(c.A0));
    	}

    	// S6 is the ceiling of SP+200 divided by the S5+72 value, computed as (SP+200 − 1 + d) / d
    	// with signed division. Example: 100 and 16 give 115 / 16 = 7.
    	c.T3 = memory.ReadU16(c.SP + 200u);
    	c.V1 = (uint)((int)c.V1 >> 16);
    	c.V0 = c.T3 << 16;
    	c.V0 = (uint)((int)c.V0 >> 16);
    	c.V0 = c.V0 - 1u;
    	c.V0 = c.V0 + c.V1;
    	if (c.V1 != 0u) {
    		if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
    			c.LO = 2147483648u;
    			c.HI = 0u;
    		}
    		else {
    			c.LO = (uint)((int)c.V0 / (int)c.V1);
    			c.HI = (uint)((int)c.V0 % (int)c.V1);
    		}
    	}
    	c.V0 = c.LO;
    	// The halfword at S5+90 is recomputed only when bit 0 of S5+68 is set. It is derived from
    	// A1, the 16-bit product above, shifted left by 12.
    	c.V1 = memory.ReadU16(c.S5 + 68u);
    	c.V1 = c.V1 & 1u;
    	if (c.V1 == 0u) {
    		c.S6 = c.V0;
    	}
    	else {
    		c.S6 = c.V0;
    		c.A0 = (uint)(short)memory.ReadU16(c.S5 + 90u);
    		if (c.A0 == 0u) {
    			// When S5+90 is zero, the divisor comes from the SP+128 value v: 75·v >> 10, then
    			// times 60. Example: v = 1024 gives 75, then 4500, so S5+90 = (A1 << 12) / 4500.
    			c.V1 = c.A1 << 12;
    			c.T2 = memory.ReadU16(c.SP + 128u);
    			c.A1 = c.A1 << 12;
    			c.V0 = c.T2 << 16;
    			c.V0 = (uint)((int)c.V0 >> 16);
    			c.A0 = c.V0 << 2;
    			c.A0 = c.A0 + c.V0;
    			c.V1 = c.A0 << 4;
    			c.V1 = c.V1 - c.A0;
    			c.V1 = (uint)((int)c.V1 >> 10);
    			c.V0 = c.V1 << 4;
    			c.V0 = c.V0 - c.V1;
    			c.V0 = c.V0 << 2;
    			if (c.V0 != 0u) {
    				if (c.A1 == 2147483648u && c.V0 == uint.MaxValue) {
    					c.LO = 2147483648u;
    					c.HI = 0u;
    				}
    				else {
    					c.LO = (uint)((int)c.A1 / (int)c.V0);
    					c.HI = (uint)((int)c.A1 % (int)c.V0);
    				}
    			}
    			c.A1 = c.LO;
    			memory.WriteU16(c.S5 + 90u, (ushort)(c.A1));
    		}
    		else {
    			// When S5+90 is nonzero, its own value v feeds the divisor as 15·v >> 6. For
    			// example v = 64 gives 15, so S5+90 = (A1 << 12) / 15.
    			c.V1 = c.A1 << 12;
    			c.V0 = c.A0 << 4;
    			c.V0 = c.V0 - c.A0;
    			c.V0 = (uint)((int)c.V0 >> 6);
    			if (c.V0 != 0u) {
    				if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
    					c.LO = 2147483648u;
    					c.HI = 0u;
    				}
    				else {
    					c.LO = (uint)((int)c.V1 / (int)c.V0);
    					c.HI = (uint)((int)c.V1 % (int)c.V0);
    				}
    			}
    			c.V1 = c.LO;
    			memory.WriteU16(c.S5 + 90u, (ushort)(c.V1));
    		}
    	}

    	// Sizes the block. S4 = 24 × the record count at SP+184, S3 = 56 × SP+176, S2 = S6 and S0
    	// = SP+168, both sign-extended. The total is 196 + S4 + S3 + 4·(S2+3) + 4·(S0+1) + 64.
    	// When the SP+96 structure's count n is positive, 80 + 12·n replaces the final 64.
    	c.T2 = memory.ReadU16(c.SP + 184u);
    	c.T3 = memory.ReadU16(c.SP + 176u);
    	c.V1 = c.T2 << 16;
    	c.V1 = (uint)((int)c.V1 >> 16);
    	c.V0 = c.V1 << 1;
    	c.V0 = c.V0 + c.V1;
    	c.S4 = c.V0 << 3;
    	c.V0 = c.T3 << 16;
    	c.V0 = (uint)((int)c.V0 >> 16);
    	c.V1 = c.V0 << 1;
    	c.V0 = c.V0 << 4;
    	c.V0 = c.V0 - c.V1;
    	c.S3 = c.V0 << 2;
    	c.V1 = c.S3 + 196u;
    	c.V1 = c.S4 + c.V1;
    	c.V0 = c.S6 << 16;
    	c.S2 = (uint)((int)c.V0 >> 16);
    	c.V0 = c.S2 + 3u;
    	c.V0 = c.V0 << 2;
    	c.V1 = c.V1 + c.V0;
    	c.T2 = memory.ReadU16(c.SP + 168u);
    	c.T3 = memory.ReadU32(c.SP + 96u);
    	c.V0 = c.T2 << 16;
    	c.S0 = (uint)((int)c.V0 >> 16);
    	c.V0 = c.S0 + 1u;
    	c.V0 = c.V0 << 2;
    	c.V1 = c.V1 + c.V0;
    	c.A0 = memory.ReadU32(c.T3 + 4u);
    	if ((int)c.A0 <= 0) {
    		c.S1 = c.V1 + 64u;
    	}
    	else {
    		c.S1 = c.V1 + 64u;
    		c.V1 = c.V1 + 80u;
    		c.V0 = c.A0 << 1;
    		c.V0 = c.V0 + c.A0;
    		c.V0 = c.V0 << 2;
    		c.S1 = c.V1 + c.V0;
    	}

    	// func_800A403C receives the size and 0. The address it returns is kept at GP+1552, and
    	// every later access to the block reloads it from there.
    	c.A0 = c.S1;
    	c.A1 = 0u;
    	c.RA = 0x800605B0;
    	func_800A403C(c, m);
    	c.A0 = c.V0;
    	// func_800234C4 is given the block, S5 and 196, the size of the part before the first
    	// carved area.
    	c.A1 = c.S5;
    	memory.WriteU32(c.GP + 1552u, c.A0);
    	c.A2 = 196u;
    	c.RA = 0x800605C4;
    	func_800234C4(c, m);
    	// Carves the block in the same order the size was summed. +32 points at offset 196
    	// (24·count bytes), +44 at the next area (S3 bytes), +36 at the next (4·S2 + 12 bytes),
    	// +40 at the next (4·S0 + 4 bytes), and +24 at the tail.
    	c.A1 = 0u;
    	c.A2 = 2u;
    	c.V0 = c.S2 << ((int)c.A2 & 31);
    	c.T0 = memory.ReadU32(c.GP + 1552u);
    	c.V0 = c.V0 + 12u;
    	c.V1 = c.T0 + 196u;
    	memory.WriteU32(c.T0 + 32u, c.V1);
    	c.V1 = c.V1 + c.S4;
    	memory.WriteU32(c.T0 + 44u, c.V1);
    	c.V1 = c.V1 + c.S3;
    	memory.WriteU32(c.T0 + 36u, c.V1);
    	c.V1 = c.V1 + c.V0;
    	c.V0 = c.S0 << ((int)c.A2 & 31);
    	c.V0 = c.V0 + 4u;
    	memory.WriteU32(c.T0 + 40u, c.V1);
    	c.V1 = c.V1 + c.V0;
    	memory.WriteU32(c.T0 + 24u, c.V1);
    	// The halfwords +84 and +86 get SP+192 and SP+200. func_8009EFC4 is then called on
    	// block+80 with A1 = 0, A2 = 2 and A3 = 0, and its result is stored at +28.
    	c.T2 = memory.ReadU16(c.SP + 192u);
    	c.A3 = c.A1;
    	memory.WriteU16(c.T0 + 84u, (ushort)(c.T2));
    	c.T3 = memory.ReadU16(c.SP + 200u);
    	c.A0 = c.T0 + 80u;
    	memory.WriteU16(c.T0 + 86u, (ushort)(c.T3));
    	c.RA = 0x80060624;
    	func_8009EFC4(c, m);
    	c.A1 = memory.ReadU32(c.GP + 1552u);
    	c.A0 = memory.ReadU16(c.A1 + 86u);
    	memory.WriteU32(c.A1 + 28u, c.V0);
    	// +86 grows by 4 plus both halfwords S5+104 and S5+106. It grows by 40 more when the word
    	// at +8 equals a fixed constant.
    	c.A0 = c.A0 + 4u;
    	memory.WriteU16(c.A1 + 86u, (ushort)(c.A0));
    	c.V0 = memory.ReadU16(c.S5 + 104u);
    	c.V1 = memory.ReadU16(c.S5 + 106u);
    	c.V0 = c.V0 + c.V1;
    	c.A0 = c.A0 + c.V0;
    	c.V0 = 2148401152u;
    	c.V1 = memory.ReadU32(c.A1 + 8u);
    	c.V0 = c.V0 - 23524u;
    	if (c.V1 != c.V0) {
    		memory.WriteU16(c.A1 + 86u, (ushort)(c.A0));
    	}
    	else {
    		memory.WriteU16(c.A1 + 86u, (ushort)(c.A0));
    		c.V0 = c.A0 + 40u;
    		memory.WriteU16(c.A1 + 86u, (ushort)(c.V0));
    	}

    	// +80 = 256 − SP+192/2, using an arithmetic shift. +82 = 120 − (+86)/2 when SP+216 is
    	// nonzero, otherwise 208 − (+86) without halving; for example +86 = 60 gives 90 or 148.
    	c.V0 = 256u;
    	c.T2 = memory.ReadU16(c.SP + 192u);
    	c.A0 = memory.ReadU32(c.GP + 1552u);
    	c.V1 = c.T2 << 16;
    	c.V1 = (uint)((int)c.V1 >> 17);
    	c.V0 = c.V0 - c.V1;
    	memory.WriteU16(c.A0 + 80u, (ushort)(c.V0));
    	c.T3 = memory.ReadU32(c.SP + 216u);
    	if (c.T3 != 0u) {
    		c.V0 = 120u;
    		c.V1 = memory.ReadU16(c.A0 + 86u);
    		c.V1 = c.V1 << 16;
    		c.V1 = (uint)((int)c.V1 >> 17);
    	}
    	else {
    		c.V0 = 120u;
    		c.V1 = memory.ReadU16(c.A0 + 86u);
    		c.V0 = 208u;
    	}
    	c.V0 = c.V0 - c.V1;
    	memory.WriteU16(c.A0 + 82u, (ushort)(c.V0));

    	// When the count at SP+96+4 is positive, offset 12 of that structure gets SP+192 divided
    	// by the largest byte at offset 8. Each entry from SP+88 onward is then laid out as one
    	// row.
    	c.T2 = memory.ReadU32(c.SP + 96u);
    	c.V0 = memory.ReadU32(c.T2 + 4u);
    	if ((int)c.V0 > 0) {
    		c.T3 = memory.ReadU16(c.SP + 192u);
    		c.V0 = memory.ReadU32(c.T2 + 8u);
    		c.V1 = c.T3 << 16;
    		c.A0 = (uint)((int)c.V1 >> 16);
    		if (c.V0 != 0u) {
    			if (c.A0 == 2147483648u && c.V0 == uint.MaxValue) {
    				c.LO = 2147483648u;
    				c.HI = 0u;
    			}
    			else {
    				c.LO = (uint)((int)c.A0 / (int)c.V0);
    				c.HI = (uint)((int)c.A0 % (int)c.V0);
    			}
    		}
    		c.V0 = c.LO;
    		c.V1 = memory.ReadU32(c.T2 + 4u);
    		c.S3 = 0u;
    		if ((int)c.V1 <= 0) {
    			memory.WriteU32(c.T2 + 12u, c.V0);
    		}
    		else {
    			memory.WriteU32(c.T2 + 12u, c.V0);
    			c.T2 = memory.ReadU32(c.SP + 92u);
    			c.T1 = c.A0;
    			c.A3 = c.T2 + 8u;
    			c.A3 = c.A3 + 12u;
    			c.T3 = memory.ReadU32(c.SP + 96u);
    			while (true) {
    				Interrupts.Poll(c, m);
    				// Row width is entry count × largest byte, taken as the low 16 bits, signed.
    				// SP+136 becomes the centring offset (SP+192 − width) >> 1, or 0 if the row is
    				// wider. Example: 104 with 5·8 = 40 gives 32.
    				c.V1 = (uint)(short)memory.ReadU16(c.A3);
    				c.V0 = memory.ReadU32(c.T3 + 8u);
    				var hi__0006 = (long)(int)c.V1 * (long)(int)c.V0;
    				c.LO = (uint)hi__0006;
    				c.HI = (uint)(hi__0006 >> 32);
    				c.T2 = c.LO;
    				c.V0 = c.T2 << 16;
    				c.V1 = (uint)((int)c.V0 >> 16);
    				c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
    				if (c.V0 != 0u) {
    					c.V0 = c.T1 - c.V1;
    					c.V0 = 0u;
    				}
    				else {
    					c.V0 = c.T1 - c.V1;
    					c.V0 = c.V0 >> 1;
    				}
    				memory.WriteU16(c.SP + 136u, (ushort)(c.V0));
    				c.V0 = (uint)(short)memory.ReadU16(c.A3);
    				c.V1 = (uint)(short)memory.ReadU16(c.A3 + 2u);
    				c.T3 = memory.ReadU32(c.SP + 84u);
    				c.A1 = c.V0 - 1u;
    				c.V0 = c.V1 << 1;
    				c.V0 = c.V0 + c.V1;
    				c.V0 = c.V0 << 3;
    				c.V0 = c.T3 + c.V0;
    				if ((int)c.A1 < 0) {
    					memory.WriteU32(c.SP + 76u, c.V0);
    				}
    				else {
    					memory.WriteU32(c.SP + 76u, c.V0);
    					c.T2 = memory.ReadU16(c.SP + 136u);
    					c.V0 = c.T2 << 16;
    					c.T0 = (uint)((int)c.V0 >> 16);
    					c.V0 = c.A1 << 1;
    					c.V0 = c.V0 + c.A1;
    					c.A2 = c.V0 << 3;
    					// Each record of the row, from last to first, gets +4 and +8 = index·cell
    					// + (cell − own byte)/2 + row offset. Its byte +11 is set to the row
    					// number S3. Example: index 2, cell 8, byte 6 and offset 32 give 16 + 1 +
    					// 32 = 49.
    					while (true) {
    						Interrupts.Poll(c, m);
    						c.T3 = memory.ReadU32(c.SP + 96u);
    						c.A0 = memory.ReadU32(c.T3 + 8u);
    						var hi__0007 = (long)(int)c.A1 * (long)(int)c.A0;
    						c.LO = (uint)hi__0007;
    						c.HI = (uint)(hi__0007 >> 32);
    						c.V1 = memory.ReadU32(c.SP + 76u);
    						c.V1 = c.A2 + c.V1;
    						c.V0 = memory.ReadU32(c.V1 + 16u);
    						c.A2 = c.A2 - 24u;
    						c.V0 = memory.ReadU8(c.V0 + 2u);
    						c.A1 = c.A1 - 1u;
    						memory.WriteU8(c.V1 + 11u, (byte)(c.S3));
    						c.A0 = c.A0 - c.V0;
    						c.S1 = (uint)((int)c.A0 >> 1);
    						c.T2 = c.LO;
    						c.V0 = c.T2 + c.S1;
    						c.S1 = c.V0 + c.T0;
    						memory.WriteU16(c.V1 + 4u, (ushort)(c.S1));
    						if ((int)c.A1 < 0) {
    							break;
    						}
    						memory.WriteU16(c.V1 + 8u, (ushort)(c.S1));
    					}
    					memory.WriteU16(c.V1 + 8u, (ushort)(c.S1));
    				}
    				c.T3 = memory.ReadU32(c.SP + 96u);
    				c.V0 = memory.ReadU32(c.T3 + 4u);
    				c.S3 = c.S3 + 1u;
    				c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
    				if (c.V0 == 0u) {
    					break;
    				}
    				c.A3 = c.A3 + 12u;
    			}
    			c.A3 = c.A3 + 12u;
    		}

    		// +48 and +52 point 64 and 80 bytes into the tail. func_800234C4 is called with +48,
    		// the SP+96 structure and 16. It is called again with +52, the entry table at SP+88
    		// and 12·n bytes, matching the 80 + 12·n reserved for the tail.
    		c.A3 = memory.ReadU32(c.GP + 1552u);
    		c.A2 = 16u;
    		c.V1 = memory.ReadU32(c.A3 + 24u);
    		c.A1 = memory.ReadU32(c.SP + 96u);
    		c.V0 = c.V1 + 64u;
    		memory.WriteU32(c.A3 + 48u, c.V0);
    		c.A0 = c.V0;
    		c.V1 = c.V1 + 80u;
    		memory.WriteU32(c.A3 + 52u, c.V1);
    		c.RA = 0x80060824;
    		func_800234C4(c, m);
    		c.A1 = memory.ReadU32(c.SP + 88u);
    		c.T2 = memory.ReadU32(c.SP + 96u);
    		c.V0 = memory.ReadU32(c.GP + 1552u);
    		c.V1 = memory.ReadU32(c.T2 + 4u);
    		c.A0 = memory.ReadU32(c.V0 + 52u);
    		c.A2 = c.V1 << 1;
    		c.A2 = c.A2 + c.V1;
    		c.A2 = c.A2 << 2;
    		c.RA = 0x80060848;
    		func_800234C4(c, m);
    	}

    	// The halfword +134 gets S6 and +136 gets the SP+168 halfword.
    	c.V1 = memory.ReadU32(c.GP + 1552u);
    	memory.WriteU16(c.V1 + 134u, (ushort)(c.S6));
    	c.T3 = memory.ReadU16(c.SP + 168u);
    	c.V0 = 2148401152u;
    	memory.WriteU16(c.V1 + 136u, (ushort)(c.T3));
    	// Unless SP+220 holds a fixed constant, three bytes read through it become +128..+130.
    	// Each byte is inverted, doubled and clamped to 255. Example: 200 → 55 → 110, while 10 →
    	// 245 → 490 → 255.
    	c.T2 = memory.ReadU32(c.SP + 220u);
    	c.V0 = c.V0 + 21032u;
    	if (c.T2 == c.V0) {
    		c.A0 = c.V1;
    	}
    	else {
    		c.A0 = c.V1;
    		c.V0 = memory.ReadU8(c.T2);
    		c.V1 = ~(0u | c.V0);
    		c.V0 = c.V1 & 255u;
    		c.V0 = c.V0 << 1;
    		c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
    		if (c.V0 != 0u) {
    			c.V0 = c.V1 << 1;
    		}
    		else {
    			c.V0 = c.V1 << 1;
    			c.V0 = 255u;
    		}
    		memory.WriteU8(c.A0 + 128u, (byte)(c.V0));
    		c.T3 = memory.ReadU32(c.SP + 220u);
    		c.V0 = memory.ReadU8(c.T3 + 1u);
    		c.A0 = memory.ReadU32(c.GP + 1552u);
    		c.V1 = ~(0u | c.V0);
    		c.V0 = c.V1 & 255u;
    		c.V0 = c.V0 << 1;
    		c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
    		if (c.V0 != 0u) {
    			c.V0 = c.V1 << 1;
    		}
    		else {
    			c.V0 = c.V1 << 1;
    			c.V0 = 255u;
    		}
    		memory.WriteU8(c.A0 + 129u, (byte)(c.V0));
    		c.T2 = memory.ReadU32(c.SP + 220u);
    		c.V0 = memory.ReadU8(c.T2 + 2u);
    		c.A0 = memory.ReadU32(c.GP + 1552u);
    		c.V1 = ~(0u | c.V0);
    		c.V0 = c.V1 & 255u;
    		c.V0 = c.V0 << 1;
    		c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
    		if (c.V0 != 0u) {
    			c.V0 = c.V1 << 1;
    		}
    		else {
    			c.V0 = c.V1 << 1;
    			c.V0 = 255u;
    		}
    		memory.WriteU8(c.A0 + 130u, (byte)(c.V0));
    	}

    	// Sets +124 to 128, +180 to 6, +96 to the word at GP+2008, and +100 to a fixed word masked
    	// with 786432. S0 walks the pointer area at +36, which has room for S6 + 3 words.
    	c.V0 = c.S6 << 16;
    	c.S3 = (uint)((int)c.V0 >> 16);
    	c.A0 = memory.ReadU32(c.GP + 1552u);
    	c.V1 = memory.ReadU32(c.GP + 2008u);
    	c.V0 = 128u;
    	memory.WriteU16(c.A0 + 124u, (ushort)(c.V0));
    	c.V0 = 6u;
    	memory.WriteU32(c.A0 + 180u, c.V0);
    	c.V0 = 2148466688u;
    	memory.WriteU32(c.A0 + 96u, c.V1);
    	c.V1 = 786432u;
    	c.V0 = memory.ReadU32(c.V0 + 6444u);
    	c.S0 = memory.ReadU32(c.A0 + 36u);
    	c.V0 = c.V0 & c.V1;
    	if ((int)c.S3 < 0) {
    		memory.WriteU32(c.A0 + 100u, c.V0);
    	}
    	else {
    		memory.WriteU32(c.A0 + 100u, c.V0);
    		c.A0 = 0u;
    		// Runs S6 + 1 times, or not at all if S6 is negative. The stack argument words at
    		// SP+16..28 are 0, 0, the +84 halfword and the S5+72 halfword. func_800A6758 gets A1
    		// as a fixed address, A2 as the +28 word and A3 as the SP+152 halfword. Each result
    		// goes into the next +36 slot, its halfword +22 is zeroed, and func_800A78C0 is called
    		// on it with (0, 1) and then (1, 1).
    		while (true) {
    			Interrupts.Poll(c, m);
    			c.A1 = 2148335616u;
    			c.V1 = memory.ReadU32(c.GP + 1552u);
    			c.T3 = memory.ReadU16(c.SP + 152u);
    			c.A1 = c.A1 - 6928u;
    			memory.WriteU32(c.SP + 16u, 0u);
    			memory.WriteU32(c.SP + 20u, 0u);
    			c.V0 = (uint)(short)memory.ReadU16(c.V1 + 84u);
    			c.S3 = c.S3 - 1u;
    			memory.WriteU32(c.SP + 24u, c.V0);
    			c.V0 = (uint)(short)memory.ReadU16(c.S5 + 72u);
    			c.A3 = c.T3 << 16;
    			memory.WriteU32(c.SP + 28u, c.V0);
    			c.A2 = memory.ReadU32(c.V1 + 28u);
    			c.A3 = (uint)((int)c.A3 >> 16);
    			c.RA = 0x80060978;
    			func_800A6758(c, m);
    			c.A1 = 0u;
    			memory.WriteU32(c.S0, c.V0);
    			memory.WriteU16(c.V0 + 22u, (ushort)(0u));
    			c.A0 = memory.ReadU32(c.S0);
    			c.A2 = 1u;
    			c.RA = 0x80060990;
    			func_800A78C0(c, m);
    			c.A1 = 1u;
    			c.A2 = c.A1;
    			c.A0 = memory.ReadU32(c.S0);
    			c.S0 = c.S0 + 4u;
    			c.RA = 0x800609A4;
    			func_800A78C0(c, m);
    			if ((int)c.S3 < 0) {
    				break;
    			}
    			c.A0 = 0u;
    		}
    		c.A0 = 0u;
    	}

    	// +120 starts as the number of slots filled so far, S6 + 1. The loop then visits index 1
    	// and index 0 of the pairs SP+34/SP+32 and S5+106/S5+104. It can append up to two more
    	// slots, incrementing +120 for each one, which keeps the total within the S6 + 3 words
    	// reserved.
    	c.S3 = 1u;
    	c.S2 = c.S5 + 2u;
    	c.S1 = c.SP + 34u;
    	c.V1 = memory.ReadU32(c.GP + 1552u);
    	c.V0 = c.S6 + c.S3;
    	memory.WriteU16(c.V1 + 120u, (ushort)(c.V0));
    	while (true) {
    		Interrupts.Poll(c, m);
    		c.V0 = (uint)(short)memory.ReadU16(c.S1);
    		// A zero halfword is skipped. Otherwise bit 15 picks one of two fixed addresses for
    		// A1, the low 15 bits go into A3, and A2 is the word at GP+1504. The last stack
    		// argument is the S5+72 halfword times the paired S5+104/106 halfword, sign-extended
    		// from 16 bits.
    		if (c.V0 == 0u) {
    			c.V0 = c.V0 & 32768u;
    		}
    		else {
    			c.V0 = c.V0 & 32768u;
    			if (c.V0 == 0u) {
    				c.V0 = 2148335616u;
    				c.V0 = 2148335616u;
    				c.A1 = c.V0 - 6928u;
    			}
    			else {
    				c.V0 = 2148335616u;
    				c.A1 = c.V0 - 6916u;
    			}
    			c.A3 = memory.ReadU16(c.S1);
    			c.V0 = memory.ReadU32(c.GP + 1552u);
    			memory.WriteU32(c.SP + 16u, 0u);
    			memory.WriteU32(c.SP + 20u, 0u);
    			c.V0 = (uint)(short)memory.ReadU16(c.V0 + 84u);
    			memory.WriteU32(c.SP + 24u, c.V0);
    			c.V1 = memory.ReadU16(c.S5 + 72u);
    			c.V0 = memory.ReadU16(c.S2 + 104u);
    			var hi__0008 = (long)(int)c.V1 * (long)(int)c.V0;
    			c.LO = (uint)hi__0008;
    			c.HI = (uint)(hi__0008 >> 32);
    			c.A0 = 0u;
    			c.A2 = memory.ReadU32(c.GP + 1504u);
    			c.A3 = c.A3 & 32767u;
    			c.T2 = c.LO;
    			c.V0 = c.T2 << 16;
    			c.V0 = (uint)((int)c.V0 >> 16);
    			memory.WriteU32(c.SP + 28u, c.V0);
    			c.RA = 0x80060A38;
    			func_800A6758(c, m);
    			c.A0 = c.V0;
    			c.A1 = 0u;
    			c.A2 = 1u;
    			memory.WriteU32(c.S0, c.A0);
    			c.RA = 0x80060A4C;
    			func_800A78C0(c, m);
    			c.A1 = 1u;
    			c.A0 = memory.ReadU32(c.S0);
    			c.A2 = c.A1;
    			c.RA = 0x80060A5C;
    			func_800A78C0(c, m);
    			c.V1 = memory.ReadU32(c.GP + 1552u);
    			c.V0 = memory.ReadU16(c.V1 + 120u);
    			c.S0 = c.S0 + 4u;
    			c.V0 = c.V0 + 1u;
    			memory.WriteU16(c.V1 + 120u, (ushort)(c.V0));
    		}
    		c.S2 = c.S2 - 2u;
    		c.S3 = c.S3 - 1u;
    		if ((int)c.S3 < 0) {
    			break;
    		}
    		c.S1 = c.S1 - 2u;
    	}
    	c.S1 = c.S1 - 2u;

    	// A second pass over all records resets SP+76 to the base at SP+84, and S4 walks the +44
    	// area. SP+228 is half of SP+192, FP is 1 and S7 is a constant word; all three are written
    	// into the items.
    	c.T3 = memory.ReadU16(c.SP + 184u);
    	c.V1 = memory.ReadU32(c.GP + 1552u);
    	c.T2 = memory.ReadU32(c.SP + 84u);
    	c.V0 = c.T3 << 16;
    	c.S3 = (uint)((int)c.V0 >> 16);
    	memory.WriteU32(c.SP + 76u, c.T2);
    	c.S4 = memory.ReadU32(c.V1 + 44u);
    	if ((int)c.S3 <= 0) {
    		c.S6 = 0u;
    	}
    	else {
    		c.S6 = 0u;
    		c.T3 = memory.ReadU16(c.SP + 192u);
    		c.V0 = c.T3 << 16;
    		c.V0 = (uint)((int)c.V0 >> 17);
    		memory.WriteU32(c.SP + 228u, c.V0);
    		c.FP = 1u;
    		c.S7 = 3774873600u;
    		c.S7 = c.S7 | 512u;
    		while (true) {
    			Interrupts.Poll(c, m);
    			c.S1 = memory.ReadU32(c.SP + 76u);
    			c.V0 = memory.ReadU16(c.S1 + 2u);
    			c.V0 = c.V0 & 1u;
    			// Only records with bit 0 set in their flag halfword are handled. +12 receives the
    			// current item pointer, and +6 = S5+74 − byte+3/2 of the structure the record's
    			// +16 points to.
    			if (c.V0 != 0u) {
    				c.V0 = memory.ReadU32(c.S1 + 16u);
    				c.V1 = memory.ReadU16(c.S5 + 74u);
    				c.A0 = memory.ReadU16(c.S1 + 2u);
    				c.V0 = memory.ReadU8(c.V0 + 3u);
    				memory.WriteU32(c.S1 + 12u, c.S4);
    				c.V0 = c.V0 >> 1;
    				c.V1 = c.V1 - c.V0;
    				c.V0 = c.A0 & 2u;
    				// When bit 1 is set, +4 = half of SP+192 − byte+2/2. Otherwise, when bit 2 is
    				// set, +4 = SP+192 − byte+2. Otherwise +4 grows by (byte+2 mod 10)/2. S6 is
    				// added in each case.
    				if (c.V0 != 0u) {
    					memory.WriteU16(c.S1 + 6u, (ushort)(c.V1));
    					c.V0 = memory.ReadU32(c.S1 + 16u);
    					c.V0 = memory.ReadU8(c.V0 + 2u);
    					c.T2 = memory.ReadU32(c.SP + 228u);
    					c.V0 = c.V0 >> 1;
    					c.V0 = c.T2 - c.V0;
    					c.V0 = c.S6 + c.V0;
    					memory.WriteU16(c.S1 + 4u, (ushort)(c.V0));
    				}
    				else {
    					memory.WriteU16(c.S1 + 6u, (ushort)(c.V1));
    					c.V0 = c.A0 & 4u;
    					if (c.V0 != 0u) {
    						c.V0 = memory.ReadU32(c.S1 + 16u);
    						c.T3 = memory.ReadU16(c.SP + 192u);
    						c.V0 = memory.ReadU8(c.V0 + 2u);
    						c.V0 = c.T3 - c.V0;
    						c.V0 = c.S6 + c.V0;
    						memory.WriteU16(c.S1 + 4u, (ushort)(c.V0));
    					}
    					else {
    						c.V0 = memory.ReadU32(c.S1 + 16u);
    						c.V1 = memory.ReadU8(c.V0 + 2u);
    						// Multiplying by 0xCCCCCCCD and shifting the high word right by 3
    						// gives v / 10 for a byte v, and v − 10·(v/10) is v mod 10. Example:
    						// 37 → 3 → 7, which halves to 3.
    						c.V0 = 3435921408u;
    						c.V0 = c.V0 | 52429u;
    						var hi__0009 = (ulong)c.V1 * (ulong)c.V0;
    						c.LO = (uint)hi__0009;
    						c.HI = (uint)(hi__0009 >> 32);
    						c.T2 = c.HI;
    						c.A0 = c.T2 >> 3;
    						c.V0 = c.A0 << 2;
    						c.V0 = c.V0 + c.A0;
    						c.V0 = c.V0 << 1;
    						c.V1 = c.V1 - c.V0;
    						c.V1 = c.V1 & 255u;
    						c.V0 = memory.ReadU16(c.S1 + 4u);
    						c.V1 = c.V1 >> 1;
    						c.V1 = c.V1 + c.V0;
    						c.V1 = c.S6 + c.V1;
    						memory.WriteU16(c.S1 + 4u, (ushort)(c.V1));
    					}
    				}

    				// Fills two 28-byte items per record, using the 56-byte unit that S3 reserved
    				// per count in SP+176. Each item gets byte +3 = 1, word +4 = S7, byte +11 = 4
    				// and byte +15 = 100, and then func_800A4CBC(item, item+8) is called. After
    				// that, byte +15 gains bit 1 and halfword +16 gets the record's +4.
    				c.S2 = 0u;
    				c.S0 = c.S4 + 16u;
    				while (true) {
    					Interrupts.Poll(c, m);
    					c.A0 = c.S4;
    					c.A1 = c.S4 + 8u;
    					c.V0 = 4u;
    					memory.WriteU8(c.S0 - 5u, (byte)(c.V0));
    					c.V0 = 100u;
    					memory.WriteU8(c.S0 - 13u, (byte)(c.FP));
    					memory.WriteU32(c.S0 - 12u, c.S7);
    					memory.WriteU8(c.S0 - 1u, (byte)(c.V0));
    					c.RA = 0x80060BC8;
    					func_800A4CBC(c, m);
    					c.V0 = memory.ReadU8(c.S0 - 1u);
    					c.S4 = c.S4 + 28u;
    					c.V0 = c.V0 | 2u;
    					memory.WriteU8(c.S0 - 1u, (byte)(c.V0));
    					c.V0 = c.S2 + 1u;
    					c.S2 = c.V0;
    					c.V0 = c.V0 << 16;
    					c.V0 = (uint)((int)c.V0 >> 16);
    					c.V1 = memory.ReadU16(c.S1 + 4u);
    					c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
    					memory.WriteU16(c.S0, (ushort)(c.V1));
    					if (c.V0 == 0u) {
    						break;
    					}
    					c.S0 = c.S0 + 28u;
    				}
    				c.S0 = c.S0 + 28u;
    				// func_80062178 is then called with the record and its +16 pointer.
    				c.A1 = memory.ReadU32(c.S1 + 16u);
    				c.A0 = c.S1;
    				c.RA = 0x80060C08;
    				func_80062178(c, m);
    			}
    			// SP+76 advances 24 bytes per record, and the loop stops after SP+184 records.
    			c.V0 = memory.ReadU32(c.SP + 76u);
    			c.S3 = c.S3 - 1u;
    			c.V0 = c.V0 + 24u;
    			if ((int)c.S3 <= 0) {
    				break;
    			}
    			memory.WriteU32(c.SP + 76u, c.V0);
    		}
    		memory.WriteU32(c.SP + 76u, c.V0);
    	}

    	// func_800234C4 gets the +32 area, the record array at SP+84 and 24 × count bytes, which
    	// is the size reserved for that area.
    	c.V0 = memory.ReadU32(c.GP + 1552u);
    	c.A1 = memory.ReadU32(c.SP + 84u);
    	c.T3 = memory.ReadU16(c.SP + 184u);
    	c.A0 = memory.ReadU32(c.V0 + 32u);
    	c.V0 = c.T3 << 16;
    	c.V0 = (uint)((int)c.V0 >> 16);
    	c.A2 = c.V0 << 1;
    	c.A2 = c.A2 + c.V0;
    	c.A2 = c.A2 << 3;
    	c.RA = 0x80060C44;
    	func_800234C4(c, m);
    	// func_80060DB8 works on block+80 with the stack buffer at SP+40. func_80025BD8 then
    	// receives that buffer, 4, and an address 8 bytes below the fixed word just set to the
    	// block's +128 word.
    	c.RA = 0x80060C4C;
    	func_80062040(c, m);
    	c.S0 = c.SP + 40u;
    	c.A0 = memory.ReadU32(c.GP + 1552u);
    	c.A1 = c.S0;
    	c.A0 = c.A0 + 80u;
    	c.RA = 0x80060C60;
    	func_80060DB8(c, m);
    	c.A0 = c.S0;
    	c.A1 = 4u;
    	c.V1 = 2148401152u;
    	c.V0 = memory.ReadU32(c.GP + 1552u);
    	c.A2 = c.V1 - 23488u;
    	c.V0 = memory.ReadU32(c.V0 + 128u);
    	c.A2 = c.A2 - 8u;
    	memory.WriteU32(c.V1 - 23488u, c.V0);
    	c.RA = 0x80060C84;
    	func_80025BD8(c, m);
    	// The result is stored at +60, and +88 = its halfword +26 − the +82 halfword.
    	c.A0 = memory.ReadU32(c.GP + 1552u);
    	memory.WriteU32(c.A0 + 60u, c.V0);
    	c.V0 = memory.ReadU16(c.V0 + 26u);
    	c.V1 = memory.ReadU16(c.A0 + 82u);
    	c.V0 = c.V0 - c.V1;
    	memory.WriteU16(c.A0 + 88u, (ushort)(c.V0));
    	// If the word at S5+8 is zero, +56 is cleared; otherwise func_80062798 and then
    	// func_80062A98 are called. func_800A42B4 then gets S5 in every case.
    	c.V0 = memory.ReadU32(c.S5 + 8u);
    	if (c.V0 == 0u) {
    		memory.WriteU32(c.A0 + 56u, 0u);
    	}
    	else {
    		c.RA = 0x80060CC4;
    		func_80062798(c, m);
    		c.RA = 0x80060CCC;
    		func_80062A98(c, m);
    	}
    	c.A0 = c.S5;
    	c.RA = 0x80060CD4;
    	func_800A42B4(c, m);

    	// Reloads RA, FP and S0–S7 from the frame and releases its 272 bytes, so callers see these
    	// registers as they were saved.
    	c.RA = memory.ReadU32(c.SP + 268u);
    	c.FP = memory.ReadU32(c.SP + 264u);
    	c.S7 = memory.ReadU32(c.SP + 260u);
    	c.S6 = memory.ReadU32(c.SP + 256u);
    	c.S5 = memory.ReadU32(c.SP + 252u);
    	c.S4 = memory.ReadU32(c.SP + 248u);
    	c.S3 = memory.ReadU32(c.SP + 244u);
    	c.S2 = memory.ReadU32(c.SP + 240u);
    	c.S1 = memory.ReadU32(c.SP + 236u);
    	c.S0 = memory.ReadU32(c.SP + 232u);
    	c.SP = c.SP + 272u;
    }
}
