/*
 * Finishes one pass of a builder that works through 24-byte entries, 12-byte records and a set of
 * counters and maxima kept in the caller's stack frame at SP+72 to SP+228. It first closes or
 * advances the current entry and folds per-row counts into running maxima. It then derives sizes,
 * allocates one block whose pointer is kept at GP+1552, and carves that block into sub-tables.
 * Next it fills position fields for every flagged entry, emits 28-byte records for them, and
 * creates items through func_800A6758. It ends by restoring the saved registers and releasing the
 * 272-byte frame. The frame layout and the S-registers must already be set up by the code that
 * jumps here.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;

namespace Recompiled;

public static partial class MediEvil_game {

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void func_8005FD9C(CpuContext c, IMemory m) {
		var a = (PSMemory)m;
		// The address SP+72 is passed as the first argument. The result comes back in V0 and is
		// kept in S1 as a table index.
		c.A0 = c.SP + 72;
		c.RA = 0x8005FDA4;
		func_80060D48(c, m);
		c.S1 = c.V0;
		c.S2 = 9;
		// Its low byte is written to byte 10 of the current entry, the one whose address is held
		// at SP+76. The index then selects a signed 16-bit value from a halfword table at the
		// fixed address 0x800E0000-0x5C8C, so each step of the index moves two bytes.
		c.T3 = 0x800E0000;
		c.V0 = a.ReadU32(c.SP + 76);
		c.T3 = c.T3 - 0x5C8C;
		a.WriteU8(c.V0 + 10, (byte)c.S1);
		c.V0 = c.S1 << 1;
		c.V0 = c.V0 + c.T3;
		c.S1 = (uint)(short)a.ReadU16(c.V0 + 0);
		c.A0 = c.S1;
		c.A1 = c.SP + 76;
		c.A2 = c.S2;
		// The fourth argument is S6 sign-extended from 16 bits. FP goes in the first
		// stack-argument slot at SP+16, ahead of the call.
		c.A3 = c.S6 << 16;
		c.A3 = (uint)((int)c.A3 >> 16);
		a.WriteU32(c.SP + 16, c.FP);
		c.RA = 0x8005FE1C;
		func_80060D04(c, m);
		// Every pass through here adds one to the halfword counter at SP+176, whichever branch
		// follows.
		c.T2 = a.ReadU16(c.SP + 176);
		c.T2 = c.T2 + 1;
		a.WriteU16(c.SP + 176, (ushort)c.T2);
		c.T2 = a.ReadU32(c.SP + 112);
		c.T3 = 1;
		// When SP+112 is not 1, only SP+108 equal to 1 does anything. Otherwise, with SP+112 equal
		// to 1, the else branch folds the current row's counters into maxima and then resets them.
		if (c.T2 != c.T3) {
			c.T2 = 1;
			c.T3 = a.ReadU32(c.SP + 108);
			if (c.T3 == c.T2) {
				c.T3 = a.ReadU16(c.SP + 168);
				c.V0 = a.ReadU32(c.SP + 76);
				c.V1 = a.ReadU32(c.SP + 72);
				// Both flags at SP+104 and SP+108 are cleared, so this entry is closed only once.
				// SP+168 goes up by one and SP+80 is set to 2.
				a.WriteU32(c.SP + 104, 0);
				a.WriteU32(c.SP + 108, 0);
				c.T3 = c.T3 + c.T2;
				c.T2 = 2;
				a.WriteU16(c.SP + 168, (ushort)c.T3);
				a.WriteU32(c.SP + 80, c.T2);
				// The entry header is filled in: halfword 0 takes FP, halfwords 2, 4 and 6 are
				// zeroed, and word 8 takes the pointer held at SP+72.
				a.WriteU16(c.V0 + 0, (ushort)c.FP);
				a.WriteU16(c.V0 + 2, (ushort)0);
				a.WriteU16(c.V0 + 4, (ushort)0);
				a.WriteU16(c.V0 + 6, (ushort)0);
				a.WriteU32(c.V0 + 8, c.V1);
				c.T3 = a.ReadU16(c.SP + 160);
				// Shifting left by 16 and then arithmetically right by 14 sign-extends SP+160 and
				// multiplies it by 4 in one step. For example, 3 gives a byte offset of 12, so the
				// zero lands at entry+24, which is inside the next 24-byte entry.
				c.V1 = c.T3 << 16;
				c.V1 = (uint)((int)c.V1 >> 14);
				c.V1 = c.V1 + c.V0;
				// The cursor at SP+76 moves forward one 24-byte entry. The new entry's flag
				// halfword at +2 is cleared before anything reads it.
				c.V0 = c.V0 + 24;
				a.WriteU32(c.V1 + 12, 0);
				a.WriteU32(c.SP + 76, c.V0);
				a.WriteU16(c.V0 + 2, (ushort)0);
			}
		} else {
			c.T2 = 1;
			c.T2 = a.ReadU32(c.SP + 116);
			// When SP+116 is not 1, the pointer at SP+72 is moved back by 2. When it is 1, the
			// byte 64 is stored at that pointer.
			if (c.T2 != c.T3) {
				c.V0 = (uint)64;
				c.V0 = a.ReadU32(c.SP + 72);
				c.V0 = c.V0 - 2;
				a.WriteU32(c.SP + 72, c.V0);
			} else {
				c.V0 = (uint)64;
				c.V1 = a.ReadU32(c.SP + 72);
				a.WriteU8(c.V1 + 0, (byte)c.V0);
			}
			c.V1 = c.S6 << 16;
			c.T2 = a.ReadU16(c.SP + 136);
			c.T3 = a.ReadU32(c.SP + 72);
			c.V0 = c.T2 << 16;
			// Signed 16-bit maximum: SP+136 becomes max(SP+136, S6). Comparing the two values
			// shifted left by 16 compares their low halves as signed numbers.
			c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
			if (c.V0 == 0) {
				a.WriteU32(c.SP + 100, c.T3);
			} else {
				a.WriteU32(c.SP + 100, c.T3);
				a.WriteU16(c.SP + 136, (ushort)c.S6);
			}
			c.T3 = a.ReadU16(c.SP + 152);
			c.V1 = c.S3 << 16;
			c.V0 = c.T3 << 16;
			// SP+152 becomes max(SP+152, S3). Its new value is then added into the running sum at
			// SP+128.
			c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
			if (c.V0 != 0) {
				a.WriteU16(c.SP + 152, (ushort)c.S3);
			}
			c.T2 = a.ReadU16(c.SP + 128);
			c.T3 = a.ReadU16(c.SP + 152);
			c.T2 = c.T2 + c.T3;
			a.WriteU16(c.SP + 128, (ushort)c.T2);
			c.T2 = a.ReadU16(c.SP + 144);
			// FP counts finished rows. SP+144 keeps the largest FP seen so far.
			c.FP = c.FP + 1;
			c.V0 = c.T2 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.V0 = (int)c.V0 < (int)c.FP ? 1u : 0;
			if (c.V0 == 0) {
				c.S6 = 0;
			} else {
				c.S6 = 0;
				a.WriteU16(c.SP + 144, (ushort)c.FP);
			}
			// S6 and S3, the per-row counters, start again from zero. SP+160 and SP+112 are
			// cleared and SP+80 is set to 1, so this branch runs once per time SP+112 is set.
			c.S3 = c.S6;
			c.T3 = 1;
			a.WriteU16(c.SP + 160, (ushort)0);
			a.WriteU32(c.SP + 80, c.T3);
			a.WriteU32(c.SP + 112, 0);
		}
		c.T2 = a.ReadU32(c.SP + 120);
		// When the flag word at SP+120 is nonzero, the code searches backwards from the entry
		// before the cursor toward the base at SP+84. It skips entries whose bit 0 at +2 is set.
		// The first entry with bit 0 clear has the flag bits ORed into its +2 halfword. The flag
		// is then cleared whether or not such an entry was found.
		if (c.T2 != 0) {
			c.V1 = a.ReadU32(c.SP + 76);
			c.T3 = a.ReadU32(c.SP + 84);
			c.V1 = c.V1 - 24;
			c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
			if (c.V0 == 0) {
				do {
					Interrupts.Poll(c, m);
					c.A0 = a.ReadU16(c.V1 + 2);
					c.V0 = c.A0 & 1;
					if (c.V0 == 0) {
						Interrupts.Poll(c, m);
						c.T2 = a.ReadU32(c.SP + 120);
						c.V0 = c.A0 | c.T2;
						a.WriteU16(c.V1 + 2, (ushort)c.V0);
						break;
					}
					c.T2 = a.ReadU32(c.SP + 84);
					c.V1 = c.V1 - 24;
					c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
				} while (c.V0 == 0);
			}
			a.WriteU32(c.SP + 120, 0);
		}
		// A nonzero S4 leaves through func_8005F7B4 and returns at once, skipping everything
		// below.
		if (c.S4 != 0) {
			func_8005F7B4(c, m);
			return;
		}
		c.A0 = a.ReadU32(c.SP + 76);
		c.T3 = a.ReadU32(c.SP + 84);
		// (cursor - base) is multiplied by 5, by 17, by 257 and by 65537, which multiplies it by
		// 0x55555555. The result is negated, shifted right by 3, and 1 is added. For a multiple of
		// 24 this gives the entry count plus one: a difference of 48 becomes -16, then 16, then 2,
		// then 3. That count includes the terminator written next.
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
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V0 = c.V0 + 1;
		a.WriteU16(c.SP + 184, (ushort)c.V0);
		c.V0 = uint.MaxValue;
		// The entry at the cursor becomes the terminator: halfword 0 is set to 0xFFFF and halfword
		// 2 is cleared.
		a.WriteU16(c.A0 + 0, (ushort)c.V0);
		a.WriteU16(c.A0 + 2, (ushort)0);
		c.T2 = a.ReadU16(c.SP + 152);
		c.T3 = a.ReadU16(c.SP + 208);
		c.V0 = c.T2 << 16;
		c.V1 = c.T3 << 16;
		c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
		// When SP+208 exceeds SP+152, it replaces SP+152 and SP+136 is set to 13 times it. The
		// arithmetic is 3x, then times 4, then plus x. For example, 10 gives 130.
		if (c.V0 == 0) {
			c.A0 = (uint)((int)c.V1 >> 16);
		} else {
			c.A0 = (uint)((int)c.V1 >> 16);
			c.T2 = c.T3;
			a.WriteU16(c.SP + 152, (ushort)c.T2);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A0;
			a.WriteU16(c.SP + 136, (ushort)c.V0);
		}
		c.T3 = a.ReadU32(c.SP + 96);
		c.V0 = a.ReadU32(c.T3 + 4);
		// This block runs only when the count word at offset 4 of the descriptor pointed to by
		// SP+96 is positive.
		if ((int)c.V0 <= 0) {
			c.A1 = 0;
		} else {
			c.A1 = 0;
			c.V0 = a.ReadU32(c.SP + 92);
			c.T3 = a.ReadU32(c.SP + 88);
			c.T2 = c.V0;
			c.T2 = c.T2 - 12;
			// The 12-byte records are walked downward, starting just below the pointer at SP+92
			// and stopping after the record at SP+88. When the two pointers are equal, only the
			// decrement of SP+92 happens.
			if (c.V0 == c.T3) {
				a.WriteU32(c.SP + 92, c.T2);
			} else {
				a.WriteU32(c.SP + 92, c.T2);
				c.A0 = c.T2;
				while (true) {
					Interrupts.Poll(c, m);
					// A1 keeps the largest signed halfword found at +8 over the visited records.
					// That halfword is the record's entry count, and +10 is its first entry index.
					c.V0 = c.A1 << 16;
					c.V1 = (uint)(short)a.ReadU16(c.A0 + 8);
					c.V0 = (uint)((int)c.V0 >> 16);
					c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
					c.V1 = a.ReadU16(c.A0 + 8);
					if (c.V0 != 0) {
						c.A1 = c.V1;
					}
					c.V0 = (uint)(short)a.ReadU16(c.A0 + 8);
					c.V1 = (uint)(short)a.ReadU16(c.A0 + 10);
					c.T2 = a.ReadU32(c.SP + 84);
					c.S3 = c.V0 - 1;
					// Index times 3, then shifted left by 3, gives index times 24, the stride of
					// the entry table based at SP+84. SP+76 is pointed at the record's first
					// entry.
					c.V0 = c.V1 << 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.V1 = c.T2 + c.V0;
					if ((int)c.S3 < 0) {
						a.WriteU32(c.SP + 76, c.V1);
					} else {
						a.WriteU32(c.SP + 76, c.V1);
						c.V0 = c.S3 << 1;
						c.V0 = c.V0 + c.S3;
						c.V0 = c.V0 << 3;
						c.V1 = c.V0 + c.V1;
						while (true) {
							Interrupts.Poll(c, m);
							// Each of the record's entries is visited from last to first.
							// Descriptor word +8 grows to the largest byte found at offset 2 of
							// the object that the entry's word +16 points to.
							c.V0 = a.ReadU32(c.V1 + 16);
							c.T3 = a.ReadU32(c.SP + 96);
							c.S1 = a.ReadU8(c.V0 + 2);
							c.V0 = a.ReadU32(c.T3 + 8);
							c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
							if (c.V0 != 0) {
								a.WriteU32(c.T3 + 8, c.S1);
							}
							c.S3 = c.S3 - 1;
							if ((int)c.S3 < 0) break;
							c.V1 = c.V1 - 24;
						}
						c.V1 = c.V1 - 24;
					}
					c.V0 = c.A0;
					c.A0 = c.A0 - 12;
					c.T2 = a.ReadU32(c.SP + 92);
					c.T3 = a.ReadU32(c.SP + 88);
					c.T2 = c.T2 - 12;
					if (c.V0 == c.T3) break;
					a.WriteU32(c.SP + 92, c.T2);
				}
				a.WriteU32(c.SP + 92, c.T2);
			}
			c.T2 = a.ReadU32(c.SP + 96);
			c.V0 = c.A1 << 16;
			c.A0 = a.ReadU32(c.T2 + 8);
			c.V0 = (uint)((int)c.V0 >> 16);
			// S1 = (largest byte width) × (largest record count). It raises SP+136 when it is
			// bigger.
			long t64 = (int)c.A0 * (long)(int)c.V0;
			c.LO = (uint)t64;
			c.HI = (uint)(t64 >> 32);
			c.T2 = a.ReadU16(c.SP + 136);
			c.V0 = c.T2 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.S1 = c.LO;
			c.V0 = (int)c.V0 < (int)c.S1 ? 1u : 0;
			if (c.V0 == 0) {
				c.V1 = c.S1 << 16;
			} else {
				c.V1 = c.S1 << 16;
				c.T3 = a.ReadU16(c.SP + 192);
				c.V0 = c.T3 << 16;
				c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
				if (c.V0 == 0) {
					a.WriteU16(c.SP + 136, (ushort)c.S1);
				} else {
					a.WriteU16(c.SP + 136, (ushort)c.S1);
					c.T2 = a.ReadU32(c.SP + 96);
					c.V0 = a.ReadU16(c.T2 + 8);
					// When S1 also exceeds SP+192, SP+192 is rounded up. The quotient (T3-1+w)/w,
					// with w the low 16 bits of the width, is ceil(T3/w). That quotient is made
					// odd and multiplied back by the width. For example, T3=25 and w=8 give
					// 32/8=4, then 5, then 40. A zero divisor leaves LO holding the earlier
					// product.
					c.V1 = c.T3 - 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)c.V0 >> 16);
					if (c.A0 != 0) {
						if (c.V0 == 0x80000000u && c.A0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.A0); c.HI = (uint)((int)c.V0 % (int)c.A0); }
					}
					c.V0 = c.LO;
					c.S1 = c.V0 | 1;
					long t65 = (int)c.S1 * (long)(int)c.A0;
					c.LO = (uint)t65;
					c.HI = (uint)(t65 >> 32);
					c.T2 = c.LO;
					a.WriteU16(c.SP + 192, (ushort)c.T2);
				}
			}
			// SP+200 starts at the halfword at S5+72 plus 15 here. It can only grow further below.
			c.V0 = a.ReadU16(c.S5 + 72);
			c.V0 = c.V0 + 15;
			a.WriteU16(c.SP + 200, (ushort)c.V0);
		}
		c.T2 = a.ReadU16(c.SP + 136);
		c.A2 = a.ReadU16(c.S5 + 72);
		c.V0 = c.T2 << 16;
		c.T2 = a.ReadU16(c.SP + 144);
		// LO = SP+144 × (S5+72). It is also read as a signed 16-bit A1 and later used to raise
		// SP+200. SP+192 is raised to at least SP+136.
		long t66 = (int)c.T2 * (long)(int)c.A2;
		c.LO = (uint)t66;
		c.HI = (uint)(t66 >> 32);
		c.T3 = a.ReadU16(c.SP + 192);
		c.V1 = c.T3 << 16;
		c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
		c.A0 = c.LO;
		if (c.V0 != 0) {
			c.T3 = a.ReadU16(c.SP + 136);
			a.WriteU16(c.SP + 192, (ushort)c.T3);
		}
		c.T2 = a.ReadU16(c.SP + 200);
		c.V0 = c.A0 << 16;
		c.A1 = (uint)((int)c.V0 >> 16);
		c.V1 = c.T2 << 16;
		c.V0 = (int)c.V0 < (int)c.V1 ? 1u : 0;
		if (c.V0 == 0) {
			c.V1 = c.A2 << 16;
		} else {
			c.V1 = c.A2 << 16;
			a.WriteU16(c.SP + 200, (ushort)c.A0);
		}
		c.T3 = a.ReadU16(c.SP + 200);
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		// S6 = ceil(SP+200 / (S5+72)) by the (n-1+d)/d form. For example, n=100 and d=16 give
		// 115/16 = 7. A zero divisor leaves LO from the earlier multiply.
		c.V0 = c.V0 - 1;
		c.V0 = c.V0 + c.V1;
		if (c.V1 != 0) {
			if (c.V0 == 0x80000000u && c.V1 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V0 / (int)c.V1); c.HI = (uint)((int)c.V0 % (int)c.V1); }
		}
		c.V0 = c.LO;
		c.V1 = a.ReadU16(c.S5 + 68);
		c.V1 = c.V1 & 1;
		// Only when bit 0 of S5+68 is set is the halfword at S5+90 recomputed. Zero there is
		// replaced using the running sum at SP+128, so v becomes (A1<<12) / (((v*75)>>10)*60). A
		// nonzero value x gives (A1<<12) / ((x*15)>>6).
		if (c.V1 == 0) {
			c.S6 = c.V0;
		} else {
			c.S6 = c.V0;
			c.A0 = (uint)(short)a.ReadU16(c.S5 + 90);
			if (c.A0 == 0) {
				c.V1 = c.A1 << 12;
				c.T2 = a.ReadU16(c.SP + 128);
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
				if (c.V0 != 0) {
					if (c.A1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.A1 / (int)c.V0); c.HI = (uint)((int)c.A1 % (int)c.V0); }
				}
				c.A1 = c.LO;
				a.WriteU16(c.S5 + 90, (ushort)c.A1);
			} else {
				c.V1 = c.A1 << 12;
				c.V0 = c.A0 << 4;
				c.V0 = c.V0 - c.A0;
				c.V0 = (uint)((int)c.V0 >> 6);
				if (c.V0 != 0) {
					if (c.V1 == 0x80000000u && c.V0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.V1 / (int)c.V0); c.HI = (uint)((int)c.V1 % (int)c.V0); }
				}
				c.V1 = c.LO;
				a.WriteU16(c.S5 + 90, (ushort)c.V1);
			}
		}
		c.T2 = a.ReadU16(c.SP + 184);
		c.T3 = a.ReadU16(c.SP + 176);
		c.V1 = c.T2 << 16;
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 = c.V1 << 1;
		c.V0 = c.V0 + c.V1;
		// S4 = entry count × 24 and S3 = SP+176 × 56, because 16v - 2v = 14v and that is shifted
		// left by 2.
		c.S4 = c.V0 << 3;
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V1 = c.V0 << 1;
		c.V0 = c.V0 << 4;
		c.V0 = c.V0 - c.V1;
		c.S3 = c.V0 << 2;
		c.V1 = c.S3 + 196;
		c.V1 = c.S4 + c.V1;
		c.V0 = c.S6 << 16;
		c.S2 = (uint)((int)c.V0 >> 16);
		c.V0 = c.S2 + 3;
		c.V0 = c.V0 << 2;
		c.V1 = c.V1 + c.V0;
		c.T2 = a.ReadU16(c.SP + 168);
		c.T3 = a.ReadU32(c.SP + 96);
		c.V0 = c.T2 << 16;
		c.S0 = (uint)((int)c.V0 >> 16);
		c.V0 = c.S0 + 1;
		c.V0 = c.V0 << 2;
		c.V1 = c.V1 + c.V0;
		c.A0 = a.ReadU32(c.T3 + 4);
		if ((int)c.A0 <= 0) {
			// Total size = S4 + S3 + 196 + (S2+3)*4 + (S0+1)*4 + 64. A positive descriptor count
			// adds another 16 + count*12 for the copied descriptor and records. These sizes match
			// the sub-table offsets laid out after the allocation.
			c.S1 = c.V1 + 64;
		} else {
			c.S1 = c.V1 + 64;
			c.V1 = c.V1 + 80;
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.S1 = c.V1 + c.V0;
		}
		c.A0 = c.S1;
		c.A1 = 0;
		c.RA = 0x800605B0;
		// func_800A403C is called with the size and 0. Its result is the block whose pointer is
		// kept at GP+1552 and reused by every step below. func_800234C4 is then called with the
		// block, S5 and 196.
		func_800A403C(c, m);
		c.A0 = c.V0;
		c.A1 = c.S5;
		a.WriteU32(c.GP + 1552, c.A0);
		c.A2 = 196;
		c.RA = 0x800605C4;
		func_800234C4(c, m);
		c.A1 = 0;
		c.A2 = 2;
		c.V0 = c.S2 << (int)(c.A2 & 31);
		c.T0 = a.ReadU32(c.GP + 1552);
		c.V0 = c.V0 + 12;
		c.V1 = c.T0 + 196;
		// The block is carved in order. The 24-byte entry table sits at +196 and goes in +32. The
		// S3 area goes in +44. (S2+3)*4 bytes go in +36 and (S0+1)*4 bytes go in +40. The tail
		// goes in +24.
		a.WriteU32(c.T0 + 32, c.V1);
		c.V1 = c.V1 + c.S4;
		a.WriteU32(c.T0 + 44, c.V1);
		c.V1 = c.V1 + c.S3;
		a.WriteU32(c.T0 + 36, c.V1);
		c.V1 = c.V1 + c.V0;
		c.V0 = c.S0 << (int)(c.A2 & 31);
		c.V0 = c.V0 + 4;
		a.WriteU32(c.T0 + 40, c.V1);
		c.V1 = c.V1 + c.V0;
		a.WriteU32(c.T0 + 24, c.V1);
		c.T2 = a.ReadU16(c.SP + 192);
		c.A3 = c.A1;
		// Halfwords +84 and +86 get the final SP+192 and SP+200. func_8009EFC4 is then called with
		// block+80, whose V0 result goes into +28.
		a.WriteU16(c.T0 + 84, (ushort)c.T2);
		c.T3 = a.ReadU16(c.SP + 200);
		c.A0 = c.T0 + 80;
		a.WriteU16(c.T0 + 86, (ushort)c.T3);
		c.RA = 0x80060624;
		func_8009EFC4(c, m);
		c.A1 = a.ReadU32(c.GP + 1552);
		c.A0 = a.ReadU16(c.A1 + 86);
		a.WriteU32(c.A1 + 28, c.V0);
		// +86 is increased by 4 plus the halfwords at S5+104 and S5+106. It gets 40 more when
		// block word +8 equals the fixed address 0x800E0000-0x5BE4.
		c.A0 = c.A0 + 4;
		a.WriteU16(c.A1 + 86, (ushort)c.A0);
		c.V0 = a.ReadU16(c.S5 + 104);
		c.V1 = a.ReadU16(c.S5 + 106);
		c.V0 = c.V0 + c.V1;
		c.A0 = c.A0 + c.V0;
		c.V0 = 0x800E0000;
		c.V1 = a.ReadU32(c.A1 + 8);
		c.V0 = c.V0 - 0x5BE4;
		if (c.V1 != c.V0) {
			a.WriteU16(c.A1 + 86, (ushort)c.A0);
		} else {
			a.WriteU16(c.A1 + 86, (ushort)c.A0);
			c.V0 = c.A0 + 40;
			a.WriteU16(c.A1 + 86, (ushort)c.V0);
		}
		c.V0 = (uint)256;
		c.T2 = a.ReadU16(c.SP + 192);
		c.A0 = a.ReadU32(c.GP + 1552);
		c.V1 = c.T2 << 16;
		// +80 = 256 - SP+192/2, using a sign-extending shift by 17. With SP+216 set, +82 = 120 -
		// (+86)/2. Otherwise +82 = 208 - (+86).
		c.V1 = (uint)((int)c.V1 >> 17);
		c.V0 = c.V0 - c.V1;
		a.WriteU16(c.A0 + 80, (ushort)c.V0);
		c.T3 = a.ReadU32(c.SP + 216);
		if (c.T3 != 0) {
			c.V0 = (uint)120;
			c.V1 = a.ReadU16(c.A0 + 86);
			c.V1 = c.V1 << 16;
			c.V1 = (uint)((int)c.V1 >> 17);
		} else {
			c.V0 = (uint)120;
			c.V1 = a.ReadU16(c.A0 + 86);
			c.V0 = (uint)208;
		}
		c.V0 = c.V0 - c.V1;
		a.WriteU16(c.A0 + 82, (ushort)c.V0);
		c.T2 = a.ReadU32(c.SP + 96);
		c.V0 = a.ReadU32(c.T2 + 4);
		if ((int)c.V0 > 0) {
			c.T3 = a.ReadU16(c.SP + 192);
			c.V0 = a.ReadU32(c.T2 + 8);
			c.V1 = c.T3 << 16;
			c.A0 = (uint)((int)c.V1 >> 16);
			// Descriptor word +12 gets SP+192 divided by the width in word +8. The division is
			// skipped when the width is zero.
			if (c.V0 != 0) {
				if (c.A0 == 0x80000000u && c.V0 == 0xFFFFFFFFu) { c.LO = 0x80000000u; c.HI = 0; } else { c.LO = (uint)((int)c.A0 / (int)c.V0); c.HI = (uint)((int)c.A0 % (int)c.V0); }
			}
			c.V0 = c.LO;
			c.V1 = a.ReadU32(c.T2 + 4);
			c.S3 = 0;
			if ((int)c.V1 <= 0) {
				a.WriteU32(c.T2 + 12, c.V0);
			} else {
				a.WriteU32(c.T2 + 12, c.V0);
				c.T2 = a.ReadU32(c.SP + 92);
				c.T1 = c.A0;
				c.A3 = c.T2 + 8;
				c.A3 = c.A3 + 12;
				c.T3 = a.ReadU32(c.SP + 96);
				while (true) {
					Interrupts.Poll(c, m);
					// For each 12-byte record, the row width is count × width. SP+136 is set to
					// half the spare space in T1, or to 0 when the row is wider. For example,
					// T1=100 with 3 entries of 20 leaves a margin of 20.
					c.V1 = (uint)(short)a.ReadU16(c.A3 + 0);
					c.V0 = a.ReadU32(c.T3 + 8);
					long t67 = (int)c.V1 * (long)(int)c.V0;
					c.LO = (uint)t67;
					c.HI = (uint)(t67 >> 32);
					c.T2 = c.LO;
					c.V0 = c.T2 << 16;
					c.V1 = (uint)((int)c.V0 >> 16);
					c.V0 = (int)c.T1 < (int)c.V1 ? 1u : 0;
					if (c.V0 != 0) {
						c.V0 = c.T1 - c.V1;
						c.V0 = 0;
					} else {
						c.V0 = c.T1 - c.V1;
						c.V0 = c.V0 >> 1;
					}
					a.WriteU16(c.SP + 136, (ushort)c.V0);
					c.V0 = (uint)(short)a.ReadU16(c.A3 + 0);
					c.V1 = (uint)(short)a.ReadU16(c.A3 + 2);
					c.T3 = a.ReadU32(c.SP + 84);
					c.A1 = c.V0 - 1;
					c.V0 = c.V1 << 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.V0 = c.T3 + c.V0;
					if ((int)c.A1 < 0) {
						a.WriteU32(c.SP + 76, c.V0);
					} else {
						a.WriteU32(c.SP + 76, c.V0);
						c.T2 = a.ReadU16(c.SP + 136);
						c.V0 = c.T2 << 16;
						c.T0 = (uint)((int)c.V0 >> 16);
						c.V0 = c.A1 << 1;
						c.V0 = c.V0 + c.A1;
						c.A2 = c.V0 << 3;
						while (true) {
							Interrupts.Poll(c, m);
							c.T3 = a.ReadU32(c.SP + 96);
							c.A0 = a.ReadU32(c.T3 + 8);
							// Each entry gets its record number in byte 11. Halfwords +4 and +8
							// get index*width + (width - own byte)/2 + margin. For example, index
							// 1, width 20 and byte 16 give 20+2+20 = 42.
							long t68 = (int)c.A1 * (long)(int)c.A0;
							c.LO = (uint)t68;
							c.HI = (uint)(t68 >> 32);
							c.V1 = a.ReadU32(c.SP + 76);
							c.V1 = c.A2 + c.V1;
							c.V0 = a.ReadU32(c.V1 + 16);
							c.A2 = c.A2 - 24;
							c.V0 = a.ReadU8(c.V0 + 2);
							c.A1 = c.A1 - 1;
							a.WriteU8(c.V1 + 11, (byte)c.S3);
							c.A0 = c.A0 - c.V0;
							c.S1 = (uint)((int)c.A0 >> 1);
							c.T2 = c.LO;
							c.V0 = c.T2 + c.S1;
							c.S1 = c.V0 + c.T0;
							a.WriteU16(c.V1 + 4, (ushort)c.S1);
							if ((int)c.A1 < 0) break;
							a.WriteU16(c.V1 + 8, (ushort)c.S1);
						}
						a.WriteU16(c.V1 + 8, (ushort)c.S1);
					}
					c.T3 = a.ReadU32(c.SP + 96);
					c.V0 = a.ReadU32(c.T3 + 4);
					c.S3 = c.S3 + 1;
					c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
					if (c.V0 == 0) break;
					c.A3 = c.A3 + 12;
				}
				c.A3 = c.A3 + 12;
			}
			c.A3 = a.ReadU32(c.GP + 1552);
			c.A2 = 16;
			c.V1 = a.ReadU32(c.A3 + 24);
			c.A1 = a.ReadU32(c.SP + 96);
			// The tail is split: +48 points at tail+64 and +52 at tail+80. func_800234C4 is called
			// with +48, the descriptor and 16. It is called again with +52, SP+88 and count*12,
			// which matches the space reserved for them.
			c.V0 = c.V1 + 64;
			a.WriteU32(c.A3 + 48, c.V0);
			c.A0 = c.V0;
			c.V1 = c.V1 + 80;
			a.WriteU32(c.A3 + 52, c.V1);
			c.RA = 0x80060824;
			func_800234C4(c, m);
			c.A1 = a.ReadU32(c.SP + 88);
			c.T2 = a.ReadU32(c.SP + 96);
			c.V0 = a.ReadU32(c.GP + 1552);
			c.V1 = a.ReadU32(c.T2 + 4);
			c.A0 = a.ReadU32(c.V0 + 52);
			c.A2 = c.V1 << 1;
			c.A2 = c.A2 + c.V1;
			c.A2 = c.A2 << 2;
			c.RA = 0x80060848;
			func_800234C4(c, m);
		}
		c.V1 = a.ReadU32(c.GP + 1552);
		// +134 receives S6 and +136 receives the SP+168 counter.
		a.WriteU16(c.V1 + 134, (ushort)c.S6);
		c.T3 = a.ReadU16(c.SP + 168);
		c.V0 = 0x800E0000;
		a.WriteU16(c.V1 + 136, (ushort)c.T3);
		c.T2 = a.ReadU32(c.SP + 220);
		c.V0 = c.V0 + 0x5228;
		// Three bytes are read from the pointer at SP+220, except when it equals a fixed address.
		// Each byte is inverted and doubled, saturating at 255, and the results land at +128 to
		// +130. For example, 200 gives 55, then 110. The value 10 gives 245, then 490, which
		// clamps to 255.
		if (c.T2 == c.V0) {
			c.A0 = c.V1;
		} else {
			c.A0 = c.V1;
			c.V0 = a.ReadU8(c.T2 + 0);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255;
			c.V0 = c.V0 << 1;
			c.V0 = (int)c.V0 < 256 ? 1u : 0;
			if (c.V0 != 0) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255;
			}
			a.WriteU8(c.A0 + 128, (byte)c.V0);
			c.T3 = a.ReadU32(c.SP + 220);
			c.V0 = a.ReadU8(c.T3 + 1);
			c.A0 = a.ReadU32(c.GP + 1552);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255;
			c.V0 = c.V0 << 1;
			c.V0 = (int)c.V0 < 256 ? 1u : 0;
			if (c.V0 != 0) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255;
			}
			a.WriteU8(c.A0 + 129, (byte)c.V0);
			c.T2 = a.ReadU32(c.SP + 220);
			c.V0 = a.ReadU8(c.T2 + 2);
			c.A0 = a.ReadU32(c.GP + 1552);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255;
			c.V0 = c.V0 << 1;
			c.V0 = (int)c.V0 < 256 ? 1u : 0;
			if (c.V0 != 0) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255;
			}
			a.WriteU8(c.A0 + 130, (byte)c.V0);
		}
		c.V0 = c.S6 << 16;
		c.S3 = (uint)((int)c.V0 >> 16);
		c.A0 = a.ReadU32(c.GP + 1552);
		c.V1 = a.ReadU32(c.GP + 2008);
		c.V0 = 128;
		a.WriteU16(c.A0 + 124, (ushort)c.V0);
		c.V0 = 6;
		a.WriteU32(c.A0 + 180, c.V0);
		c.V0 = 0x800F0000;
		a.WriteU32(c.A0 + 96, c.V1);
		c.V1 = (uint)786432;
		c.V0 = a.ReadU32(c.V0 + 0x192C);
		c.S0 = a.ReadU32(c.A0 + 36);
		// Only bits 18 and 19 of the word at 0x800F192C are kept into +100.
		c.V0 = c.V0 & c.V1;
		if ((int)c.S3 < 0) {
			a.WriteU32(c.A0 + 100, c.V0);
		} else {
			a.WriteU32(c.A0 + 100, c.V0);
			c.A0 = 0;
			// Runs S6+1 times, because S3 starts at S6 and exits once it goes below zero. Each
			// item from func_800A6758 is stored in the next word of the +36 table and has halfword
			// +22 cleared. func_800A78C0 is then called on it with (0,1) and with (1,1).
			while (true) {
				Interrupts.Poll(c, m);
				c.A1 = 0x800D0000;
				c.V1 = a.ReadU32(c.GP + 1552);
				c.T3 = a.ReadU16(c.SP + 152);
				c.A1 = c.A1 - 0x1B10;
				a.WriteU32(c.SP + 16, 0);
				a.WriteU32(c.SP + 20, 0);
				c.V0 = (uint)(short)a.ReadU16(c.V1 + 84);
				c.S3 = c.S3 - 1;
				a.WriteU32(c.SP + 24, c.V0);
				c.V0 = (uint)(short)a.ReadU16(c.S5 + 72);
				c.A3 = c.T3 << 16;
				a.WriteU32(c.SP + 28, c.V0);
				c.A2 = a.ReadU32(c.V1 + 28);
				c.A3 = (uint)((int)c.A3 >> 16);
				c.RA = 0x80060978;
				func_800A6758(c, m);
				c.A1 = 0;
				a.WriteU32(c.S0 + 0, c.V0);
				a.WriteU16(c.V0 + 22, (ushort)0);
				c.A0 = a.ReadU32(c.S0 + 0);
				c.A2 = 1;
				c.RA = 0x80060990;
				func_800A78C0(c, m);
				c.A1 = 1;
				c.A2 = c.A1;
				c.A0 = a.ReadU32(c.S0 + 0);
				c.S0 = c.S0 + 4;
				c.RA = 0x800609A4;
				func_800A78C0(c, m);
				if ((int)c.S3 < 0) break;
				c.A0 = 0;
			}
			c.A0 = 0;
		}
		c.S3 = 1;
		c.S2 = c.S5 + 2;
		c.S1 = c.SP + 34;
		c.V1 = a.ReadU32(c.GP + 1552);
		c.V0 = c.S6 + c.S3;
		a.WriteU16(c.V1 + 120, (ushort)c.V0);
		// Two passes read the halfwords at SP+34 and then SP+32, paired with S5+106 and then
		// S5+104. A nonzero value creates one more item in the same table that S0 continues
		// through. Bit 15 picks one of two fixed addresses, and the low 15 bits are passed on.
		// Counter +120 starts at S6+1 and goes up once per item.
		while (true) {
			Interrupts.Poll(c, m);
			c.V0 = (uint)(short)a.ReadU16(c.S1 + 0);
			if (c.V0 == 0) {
				c.V0 = c.V0 & 32768;
			} else {
				c.V0 = c.V0 & 32768;
				if (c.V0 == 0) {
					c.V0 = 0x800D0000;
					c.A1 = c.V0 - 0x1B10;
				} else {
					c.V0 = 0x800D0000;
					c.A1 = c.V0 - 0x1B04;
				}
				c.A3 = a.ReadU16(c.S1 + 0);
				c.V0 = a.ReadU32(c.GP + 1552);
				a.WriteU32(c.SP + 16, 0);
				a.WriteU32(c.SP + 20, 0);
				c.V0 = (uint)(short)a.ReadU16(c.V0 + 84);
				a.WriteU32(c.SP + 24, c.V0);
				c.V1 = a.ReadU16(c.S5 + 72);
				c.V0 = a.ReadU16(c.S2 + 104);
				long t69 = (int)c.V1 * (long)(int)c.V0;
				c.LO = (uint)t69;
				c.HI = (uint)(t69 >> 32);
				c.A0 = 0;
				c.A2 = a.ReadU32(c.GP + 1504);
				c.A3 = c.A3 & 32767;
				c.T2 = c.LO;
				c.V0 = c.T2 << 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				a.WriteU32(c.SP + 28, c.V0);
				c.RA = 0x80060A38;
				func_800A6758(c, m);
				c.A0 = c.V0;
				c.A1 = 0;
				c.A2 = 1;
				a.WriteU32(c.S0 + 0, c.A0);
				c.RA = 0x80060A4C;
				func_800A78C0(c, m);
				c.A1 = 1;
				c.A0 = a.ReadU32(c.S0 + 0);
				c.A2 = c.A1;
				c.RA = 0x80060A5C;
				func_800A78C0(c, m);
				c.V1 = a.ReadU32(c.GP + 1552);
				c.V0 = a.ReadU16(c.V1 + 120);
				c.S0 = c.S0 + 4;
				c.V0 = c.V0 + 1;
				a.WriteU16(c.V1 + 120, (ushort)c.V0);
			}
			c.S2 = c.S2 - 2;
			c.S3 = c.S3 - 1;
			if ((int)c.S3 < 0) break;
			c.S1 = c.S1 - 2;
		}
		c.S1 = c.S1 - 2;
		c.T3 = a.ReadU16(c.SP + 184);
		c.V1 = a.ReadU32(c.GP + 1552);
		c.T2 = a.ReadU32(c.SP + 84);
		c.V0 = c.T3 << 16;
		c.S3 = (uint)((int)c.V0 >> 16);
		a.WriteU32(c.SP + 76, c.T2);
		c.S4 = a.ReadU32(c.V1 + 44);
		// Runs once per entry, including the terminator. Only entries with bit 0 set at +2 are
		// laid out. Each one has word +12 pointed at its pair of 28-byte records in the +44 area.
		if ((int)c.S3 <= 0) {
			c.S6 = 0;
		} else {
			c.S6 = 0;
			c.T3 = a.ReadU16(c.SP + 192);
			c.V0 = c.T3 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU32(c.SP + 228, c.V0);
			c.FP = 1;
			c.S7 = (uint)3774873600;
			c.S7 = c.S7 | 512;
			while (true) {
				Interrupts.Poll(c, m);
				c.S1 = a.ReadU32(c.SP + 76);
				c.V0 = a.ReadU16(c.S1 + 2);
				c.V0 = c.V0 & 1;
				if (c.V0 != 0) {
					c.V0 = a.ReadU32(c.S1 + 16);
					c.V1 = a.ReadU16(c.S5 + 74);
					c.A0 = a.ReadU16(c.S1 + 2);
					c.V0 = a.ReadU8(c.V0 + 3);
					a.WriteU32(c.S1 + 12, c.S4);
					c.V0 = c.V0 >> 1;
					c.V1 = c.V1 - c.V0;
					c.V0 = c.A0 & 2;
					// Halfword +6 gets S5+74 minus half of the object's byte 3. Bit 2 of the flags
					// sets +4 to SP+192 minus byte 2. Bit 1 sets it to the half-width stored at
					// SP+228 minus half of byte 2.
					if (c.V0 == 0) {
						a.WriteU16(c.S1 + 6, (ushort)c.V1);
						c.V0 = c.A0 & 4;
						if (c.V0 == 0) {
							c.V0 = a.ReadU32(c.S1 + 16);
							c.V1 = a.ReadU8(c.V0 + 2);
							// With neither bit set, byte 2 mod 10 is found by taking (b ×
							// 0xCCCCCCCD) high word >> 3 as b/10. Half of that remainder is added
							// to +4. For example, 37 gives 3, then 7, then an addition of 3.
							c.V0 = (uint)3435921408;
							c.V0 = c.V0 | 52429;
							ulong t70 = (ulong)c.V1 * (ulong)c.V0;
							c.LO = (uint)t70;
							c.HI = (uint)(t70 >> 32);
							c.T2 = c.HI;
							c.A0 = c.T2 >> 3;
							c.V0 = c.A0 << 2;
							c.V0 = c.V0 + c.A0;
							c.V0 = c.V0 << 1;
							c.V1 = c.V1 - c.V0;
							c.V1 = c.V1 & 255;
							c.V0 = a.ReadU16(c.S1 + 4);
							c.V1 = c.V1 >> 1;
							c.V1 = c.V1 + c.V0;
							c.V1 = c.S6 + c.V1;
							a.WriteU16(c.S1 + 4, (ushort)c.V1);
						} else {
							c.V0 = a.ReadU32(c.S1 + 16);
							c.T3 = a.ReadU16(c.SP + 192);
							c.V0 = a.ReadU8(c.V0 + 2);
							c.V0 = c.T3 - c.V0;
							c.V0 = c.S6 + c.V0;
							a.WriteU16(c.S1 + 4, (ushort)c.V0);
						}
					} else {
						a.WriteU16(c.S1 + 6, (ushort)c.V1);
						c.V0 = a.ReadU32(c.S1 + 16);
						c.V0 = a.ReadU8(c.V0 + 2);
						c.T2 = a.ReadU32(c.SP + 228);
						c.V0 = c.V0 >> 1;
						c.V0 = c.T2 - c.V0;
						c.V0 = c.S6 + c.V0;
						a.WriteU16(c.S1 + 4, (ushort)c.V0);
					}
					c.S2 = 0;
					c.S0 = c.S4 + 16;
					// Two 28-byte records are written per flagged entry, each passed to
					// func_800A4CBC. Bit 1 is then ORed into the last byte, and +16 copies the
					// entry's +4 halfword. func_80062178 then receives the entry and its object
					// pointer.
					while (true) {
						Interrupts.Poll(c, m);
						c.A0 = c.S4;
						c.A1 = c.S4 + 8;
						c.V0 = 4;
						a.WriteU8(c.S0 - 5, (byte)c.V0);
						c.V0 = 100;
						a.WriteU8(c.S0 - 13, (byte)c.FP);
						a.WriteU32(c.S0 - 12, c.S7);
						a.WriteU8(c.S0 - 1, (byte)c.V0);
						c.RA = 0x80060BC8;
						func_800A4CBC(c, m);
						c.V0 = a.ReadU8(c.S0 - 1);
						c.S4 = c.S4 + 28;
						c.V0 = c.V0 | 2;
						a.WriteU8(c.S0 - 1, (byte)c.V0);
						c.V0 = c.S2 + 1;
						c.S2 = c.V0;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)c.V0 >> 16);
						c.V1 = a.ReadU16(c.S1 + 4);
						c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
						a.WriteU16(c.S0 + 0, (ushort)c.V1);
						if (c.V0 == 0) break;
						c.S0 = c.S0 + 28;
					}
					c.S0 = c.S0 + 28;
					c.A1 = a.ReadU32(c.S1 + 16);
					c.A0 = c.S1;
					c.RA = 0x80060C08;
					func_80062178(c, m);
				}
				c.V0 = a.ReadU32(c.SP + 76);
				c.S3 = c.S3 - 1;
				c.V0 = c.V0 + 24;
				if ((int)c.S3 <= 0) break;
				a.WriteU32(c.SP + 76, c.V0);
			}
			a.WriteU32(c.SP + 76, c.V0);
		}
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A1 = a.ReadU32(c.SP + 84);
		c.T3 = a.ReadU16(c.SP + 184);
		// func_800234C4 is called with +32, the entry base and count × 24. This covers the 24-byte
		// entries including the terminator.
		c.A0 = a.ReadU32(c.V0 + 32);
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.A2 = c.V0 << 1;
		c.A2 = c.A2 + c.V0;
		c.A2 = c.A2 << 3;
		c.RA = 0x80060C44;
		func_800234C4(c, m);
		c.RA = 0x80060C4C;
		func_80062040(c, m);
		c.S0 = c.SP + 40;
		c.A0 = a.ReadU32(c.GP + 1552);
		c.A1 = c.S0;
		c.A0 = c.A0 + 80;
		c.RA = 0x80060C60;
		func_80060DB8(c, m);
		c.A0 = c.S0;
		c.A1 = 4;
		c.V1 = 0x800E0000;
		c.V0 = a.ReadU32(c.GP + 1552);
		c.A2 = c.V1 - 0x5BC0;
		// Block word +128 is written to the fixed address 0x800E0000-0x5BC0. func_80025BD8 gets
		// SP+40, 4 and that address minus 8. Its result is stored in +60, and +88 = its +26
		// halfword - (+82).
		c.V0 = a.ReadU32(c.V0 + 128);
		c.A2 = c.A2 - 8;
		a.WriteU32(c.V1 - 0x5BC0, c.V0);
		c.RA = 0x80060C84;
		func_80025BD8(c, m);
		c.A0 = a.ReadU32(c.GP + 1552);
		a.WriteU32(c.A0 + 60, c.V0);
		c.V0 = a.ReadU16(c.V0 + 26);
		c.V1 = a.ReadU16(c.A0 + 82);
		c.V0 = c.V0 - c.V1;
		a.WriteU16(c.A0 + 88, (ushort)c.V0);
		c.V0 = a.ReadU32(c.S5 + 8);
		// When S5+8 is zero, +56 is cleared. Otherwise func_80062798 and func_80062A98 are called.
		// func_800A42B4(S5) is called in both cases.
		if (c.V0 == 0) {
			a.WriteU32(c.A0 + 56, 0);
		} else {
			c.RA = 0x80060CC4;
			func_80062798(c, m);
			c.RA = 0x80060CCC;
			func_80062A98(c, m);
		}
		c.A0 = c.S5;
		c.RA = 0x80060CD4;
		func_800A42B4(c, m);
		// RA, FP and S0 to S7 are restored from SP+232 to SP+268. The 272-byte frame is then
		// popped.
		c.RA = a.ReadU32(c.SP + 268);
		c.FP = a.ReadU32(c.SP + 264);
		c.S7 = a.ReadU32(c.SP + 260);
		c.S6 = a.ReadU32(c.SP + 256);
		c.S5 = a.ReadU32(c.SP + 252);
		c.S4 = a.ReadU32(c.SP + 248);
		c.S3 = a.ReadU32(c.SP + 244);
		c.S2 = a.ReadU32(c.SP + 240);
		c.S1 = a.ReadU32(c.SP + 236);
		c.S0 = a.ReadU32(c.SP + 232);
		c.SP = c.SP + 272;
		return;
	}
}
