/*
 * Finishes a list of 24-byte records held in the caller's stack frame, then measures the list and
 * lays it out in a block obtained from func_800A403C. State passes through stack slots: the record
 * cursor and base at SP+76 and SP+84, a header at SP+96 with 12-byte group entries between SP+88
 * and SP+92, and running sizes in SP+128 through SP+208. The block pointer is stored at GP+1552,
 * and later steps re-read it rather than keep it in a register. If S4 is nonzero after the list is
 * closed, control passes to func_8005F7B4 instead of doing the layout. Otherwise the method fills
 * in offsets, bytes and per-entry results, calls a fixed series of routines, and restores saved
 * registers from SP+232..268 before releasing the 272-byte frame.
 */
namespace Recompiled;
public static partial class MediEvil_game
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8005F8F4(ZalriVel.Runtime.Context.CpuContext c, ZalriVel.Runtime.Memory.IMemory m) {
		ZalriVel.Runtime.Memory.PSMemory a = (ZalriVel.Runtime.Memory.PSMemory)m;
		// func_80060D48 receives SP+72. Its result is scaled by 4 and added to 0x800E5224, which
		// gives the address of a 4-byte entry; that address is kept at SP+220 and compared again
		// near the end. For example, a result of 3 gives 0x800E5230.
		c.A0 = c.SP+72;
		c.RA = 0x8005F8FC;
		func_80060D48(c, m);
		c.V0 = c.V0 << 2;
		c.V1 = 0x800E0000;
		c.V1 = c.V1+0x5224;
		c.V0 = c.V0+c.V1;
		a.WriteU32(c.SP+220, c.V0);
		// When SP+112 is not 1, the code jumps to L2 with T2 = 1. When SP+112 and SP+116 are both
		// 1, the byte 64 is stored at the address held in SP+72. When only SP+112 is 1, that
		// address is moved back by 2 instead.
		c.T2 = a.ReadU32(c.SP+112);
		c.T3 = 1;
		if (c.T2 != c.T3) {
			c.T2 = 1;
			goto L2;
		}
		c.T2 = 1;
		c.T2 = a.ReadU32(c.SP+116);
		if (c.T2 != c.T3) {
			c.V0 = 64;
		} else {
			c.V0 = 64;
			c.V1 = a.ReadU32(c.SP+72);
			a.WriteU8(c.V1, (byte)(c.V0 & 0xFF));
			goto L0;
		}
		c.V0 = a.ReadU32(c.SP+72);
		c.V0 = c.V0 - 2;
		a.WriteU32(c.SP+72, c.V0);
		L0:
		c.V1 = (uint)c.S6 << 16;
		c.T2 = a.ReadU16(c.SP+136);
		c.T3 = a.ReadU32(c.SP+72);
		c.V0 = (uint)c.T2 << 16;
		c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
		if (c.V0 == 0) {
			a.WriteU32(c.SP+100, c.T3);
		} else {
			a.WriteU32(c.SP+100, c.T3);
			a.WriteU16(c.SP+136, (ushort)(c.S6 & 0xFFFF));
		}
		c.T3 = a.ReadU16(c.SP+152);
		c.V1 = (uint)c.S3 << 16;
		c.V0 = (uint)c.T3 << 16;
		c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
		if (c.V0 != 0) {
			a.WriteU16(c.SP+152, (ushort)(c.S3 & 0xFFFF));
		}
		// SP+128 accumulates SP+152 after that maximum is taken, and wraps at 16 bits.
		c.T2 = a.ReadU16(c.SP+128);
		c.T3 = a.ReadU16(c.SP+152);
		c.T2 = c.T2+c.T3;
		a.WriteU16(c.SP+128, (ushort)(c.T2 & 0xFFFF));
		c.T2 = a.ReadU16(c.SP+144);
		// FP is incremented, and SP+144 is then raised to FP if it is smaller.
		c.FP = c.FP+1;
		c.V0 = (uint)c.T2 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V0 = (((int)c.V0 < (int)c.FP) ? 1u : 0) & 0xFFFFFFFF;
		if (c.V0 == 0) {
			c.S6 = 0;
		} else {
			c.S6 = 0;
			a.WriteU16(c.SP+144, (ushort)(c.FP & 0xFFFF));
		}
		c.S3 = c.S6;
		c.T3 = 1;
		a.WriteU16(c.SP+160, (ushort)0);
		a.WriteU32(c.SP+80, c.T3);
		a.WriteU32(c.SP+112, 0);
		goto L3;
		// The backward scan below reaches L1 with V1 at the highest record whose flag bit 0 is
		// clear and A0 holding that record's flags. The bits in SP+120 are ORed into those flags,
		// and the scan ends.
		L1:
		ZalriVel.Runtime.Interrupts.Poll(c, m);
		c.T2 = a.ReadU32(c.SP+120);
		c.V0 = c.A0 | c.T2;
		a.WriteU16(c.V1+2, (ushort)(c.V0 & 0xFFFF));
		goto L4;
		L2:
		c.T3 = a.ReadU32(c.SP+108);
		if (c.T3 == c.T2) {
			c.T3 = a.ReadU16(c.SP+168);
			c.V0 = a.ReadU32(c.SP+76);
			c.V1 = a.ReadU32(c.SP+72);
			a.WriteU32(c.SP+104, 0);
			a.WriteU32(c.SP+108, 0);
			c.T3 = c.T3+c.T2;
			c.T2 = 2;
			a.WriteU16(c.SP+168, (ushort)(c.T3 & 0xFFFF));
			a.WriteU32(c.SP+80, c.T2);
			a.WriteU16(c.V0, (ushort)(c.FP & 0xFFFF));
			a.WriteU16(c.V0+2, (ushort)0);
			a.WriteU16(c.V0+4, (ushort)0);
			a.WriteU16(c.V0+6, (ushort)0);
			a.WriteU32(c.V0+8, c.V1);
			c.T3 = a.ReadU16(c.SP+160);
			c.V1 = (uint)c.T3 << 16;
			// The <<16 then >>14 pair sign-extends SP+160 and multiplies it by 4, so the zero word
			// lands at +12 plus that amount from the old record base. For example, SP+160 = 2 puts
			// it at +20.
			c.V1 = (uint)((int)c.V1 >> 14);
			c.V1 = c.V1+c.V0;
			c.V0 = c.V0+24;
			a.WriteU32(c.V1+12, 0);
			a.WriteU32(c.SP+76, c.V0);
			a.WriteU16(c.V0+2, (ushort)0);
		}
		L3:
		c.T2 = a.ReadU32(c.SP+120);
		if (c.T2 == 0) {
			goto L5;
		}
		c.V1 = a.ReadU32(c.SP+76);
		c.T3 = a.ReadU32(c.SP+84);
		c.V1 = c.V1-24;
		c.V0 = ((c.V1 < c.T3) ? 1u : 0) & 0xFFFFFFFF;
		if (c.V0 == 0) {
			do {
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.A0 = a.ReadU16(c.V1+2);
				c.V0 = c.A0 & 1;
				if (c.V0 == 0) {
					goto L1;
				}
				c.T2 = a.ReadU32(c.SP+84);
				c.V1 = c.V1-24;
				c.V0 = ((c.V1 < c.T2) ? 1u : 0) & 0xFFFFFFFF;
			} while (c.V0 == 0);
		}
		L4:
		a.WriteU32(c.SP+120, 0);
		L5:
		if (c.S4 != 0) {
			func_8005F7B4(c, m);
			return;
		}
		c.A0 = a.ReadU32(c.SP+76);
		c.T3 = a.ReadU32(c.SP+84);
		// The shift-and-add chain multiplies the byte span by 0x55555555, and the negation then
		// makes the factor 0xAAAAAAAB, the inverse of 3 modulo 2^32. For a span that is a multiple
		// of 24 this gives span/3 exactly, and >>3 then yields the record count. For 72 bytes: 24,
		// then 3, plus 1 gives 4, which counts the terminator written next.
		c.V1 = c.A0-c.T3;
		c.V0 = c.V1 << 2;
		c.V0 = c.V0+c.V1;
		c.V1 = c.V0 << 4;
		c.V0 = c.V0+c.V1;
		c.V1 = c.V0 << 8;
		c.V0 = c.V0+c.V1;
		c.V1 = c.V0 << 16;
		c.V0 = c.V0+c.V1;
		c.V0 = 0-c.V0;
		c.V0 = (uint)((int)c.V0 >> 3);
		c.V0 = c.V0+1;
		a.WriteU16(c.SP+184, (ushort)(c.V0 & 0xFFFF));
		// The record at the cursor becomes a terminator with 0xFFFF at +0 and flags 0. Its bit 0
		// is therefore clear in every later pass.
		c.V0 = 0xFFFFFFFF;
		a.WriteU16(c.A0, (ushort)(c.V0 & 0xFFFF));
		a.WriteU16(c.A0+2, (ushort)0);
		// If SP+208 is larger as a signed 16-bit value, it replaces SP+152, and SP+136 becomes 13
		// times it through (2a + a) × 4 + a. For example, 10 gives 130.
		c.T2 = a.ReadU16(c.SP+152);
		c.T3 = a.ReadU16(c.SP+208);
		c.V0 = (uint)c.T2 << 16;
		c.V1 = (uint)c.T3 << 16;
		c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
		if (c.V0 == 0) {
			c.A0 = (uint)((int)c.V1 >> 16);
		} else {
			c.A0 = (uint)((int)c.V1 >> 16);
			c.T2 = c.T3;
			a.WriteU16(c.SP+152, (ushort)(c.T2 & 0xFFFF));
			c.V0 = c.A0 << 1;
			c.V0 = c.V0+c.A0;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0+c.A0;
			a.WriteU16(c.SP+136, (ushort)(c.V0 & 0xFFFF));
		}
		// The group path runs only when the word at header +4 (header pointer at SP+96) is
		// positive. Otherwise A1 stays 0, and SP+200 is not set here.
		c.T3 = a.ReadU32(c.SP+96);
		c.V0 = a.ReadU32(c.T3+4);
		long b, e, n;
		if ((int)c.V0 <= 0) {
			c.A1 = 0;
		} else {
			c.A1 = 0;
			// Group entries are 12 bytes long and are walked downward from 12 below SP+92 until
			// the entry at SP+88 has been handled. SP+92 drops by 12 per group and ends 12 bytes
			// below SP+88. That is why the later pass starts at SP+92 + 20, which is the +8 field
			// of the SP+88 entry.
			c.V0 = a.ReadU32(c.SP+92);
			c.T3 = a.ReadU32(c.SP+88);
			c.T2 = c.V0;
			c.T2 = c.T2-12;
			if (c.V0 == c.T3) {
				a.WriteU32(c.SP+92, c.T2);
			} else {
				a.WriteU32(c.SP+92, c.T2);
				c.A0 = c.T2;
				while (true) {
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					// A1 keeps the largest signed +8 halfword seen; that halfword is used as the
					// group's record count. The +10 halfword is a record index, which ×24 from
					// SP+84 turns into an address. The group's records are then visited from last
					// to first.
					c.V0 = c.A1 << 16;
					c.V1 = (uint)(short)a.ReadU16(c.A0+8);
					c.V0 = (uint)((int)c.V0 >> 16);
					c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
					c.V1 = a.ReadU16(c.A0+8);
					if (c.V0 != 0) {
						c.A1 = c.V1;
					}
					c.V0 = (uint)(short)a.ReadU16(c.A0+8);
					c.V1 = (uint)(short)a.ReadU16(c.A0+10);
					c.T2 = a.ReadU32(c.SP+84);
					c.S3 = c.V0-1;
					c.V0 = c.V1 << 1;
					c.V0 = c.V0+c.V1;
					c.V0 = c.V0 << 3;
					c.V1 = c.T2+c.V0;
					if ((int)c.S3 < 0) {
						a.WriteU32(c.SP+76, c.V1);
					} else {
						a.WriteU32(c.SP+76, c.V1);
						c.V0 = c.S3 << 1;
						c.V0 = c.V0+c.S3;
						c.V0 = c.V0 << 3;
						c.V1 = c.V0+c.V1;
						while (true) {
							ZalriVel.Runtime.Interrupts.Poll(c, m);
							// The word at header +8 is raised to the largest byte found at offset
							// 2 of the objects that the records point to through +16.
							c.V0 = a.ReadU32(c.V1+16);
							c.T3 = a.ReadU32(c.SP+96);
							c.S1 = a.ReadU8(c.V0+2);
							c.V0 = a.ReadU32(c.T3+8);
							c.V0 = (((int)c.V0 < (int)c.S1) ? 1u : 0) & 0xFFFFFFFF;
							if (c.V0 != 0) {
								a.WriteU32(c.T3+8, c.S1);
							}
							c.S3 = c.S3-1;
							if ((int)c.S3 < 0) {
								break;
							}
							c.V1 = c.V1-24;
						}
						c.V1 = c.V1-24;
					}
					c.V0 = c.A0;
					c.A0 = c.A0-12;
					c.T2 = a.ReadU32(c.SP+92);
					c.T3 = a.ReadU32(c.SP+88);
					c.T2 = c.T2-12;
					if (c.V0 == c.T3) {
						break;
					}
					a.WriteU32(c.SP+92, c.T2);
				}
				a.WriteU32(c.SP+92, c.T2);
			}
			c.T2 = a.ReadU32(c.SP+96);
			c.V0 = c.A1 << 16;
			c.A0 = a.ReadU32(c.T2+8);
			c.V0 = (uint)((int)c.V0 >> 16);
			// S1 is that header +8 maximum times the largest group count, and SP+136 rises to S1
			// if it is smaller.
			b = (long)(int)c.A0 * (long)(int)c.V0;
			c.LO = (uint)b;
			c.HI = (uint)(b >> 32);
			c.T2 = a.ReadU16(c.SP+136);
			c.V0 = (uint)c.T2 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.S1 = c.LO;
			c.V0 = (((int)c.V0 < (int)c.S1) ? 1u : 0) & 0xFFFFFFFF;
			if (c.V0 == 0) {
				c.V1 = c.S1 << 16;
			} else {
				c.V1 = c.S1 << 16;
				// Only when SP+192 is also below that product is SP+192 rounded up to an odd
				// multiple of w, the header +8 value. The code takes the ceiling with (w + v − 1)
				// / w, forces it odd with |1, and multiplies back by w. With w = 10 and v = 35:
				// 44/10 = 4, 4|1 = 5, result 50.
				c.T3 = a.ReadU16(c.SP+192);
				c.V0 = (uint)c.T3 << 16;
				c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
				if (c.V0 == 0) {
					a.WriteU16(c.SP+136, (ushort)(c.S1 & 0xFFFF));
				} else {
					a.WriteU16(c.SP+136, (ushort)(c.S1 & 0xFFFF));
					c.T2 = a.ReadU32(c.SP+96);
					c.V0 = a.ReadU16(c.T2+8);
					c.V1 = c.T3-1;
					c.V0 = c.V0+c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)c.V0 >> 16);
					// int.MinValue / -1 would throw OverflowException in C#, so this case is
					// special-cased to a quotient of 0x80000000 and a remainder of 0.
					if (c.A0 != 0) {
						if (c.V0 == 0x80000000 && c.A0 == 0xFFFFFFFF) {
							c.LO = 0x80000000;
							c.HI = 0;
						} else {
							c.LO = (uint)((int)c.V0 / (int)c.A0);
							c.HI = (uint)((int)c.V0 % (int)c.A0);
						}
					}
					c.V0 = c.LO;
					c.S1 = c.V0 | 1;
					e = (long)(int)c.S1 * (long)(int)c.A0;
					c.LO = (uint)e;
					c.HI = (uint)(e >> 32);
					c.T2 = c.LO;
					a.WriteU16(c.SP+192, (ushort)(c.T2 & 0xFFFF));
				}
			}
			// On this path SP+200 starts from the S5+72 value plus 15, before the minimum taken
			// below.
			c.V0 = a.ReadU16(c.S5+72);
			c.V0 = c.V0+15;
			a.WriteU16(c.SP+200, (ushort)(c.V0 & 0xFFFF));
		}
		// SP+192 takes the smaller of itself and SP+136. SP+200 takes the smaller of itself and
		// SP+144 times the line height at S5+72.
		c.T2 = a.ReadU16(c.SP+136);
		c.A2 = a.ReadU16(c.S5+72);
		c.V0 = (uint)c.T2 << 16;
		c.T2 = a.ReadU16(c.SP+144);
		n = (long)(int)c.T2 * (long)(int)c.A2;
		c.LO = (uint)n;
		c.HI = (uint)(n >> 32);
		c.T3 = a.ReadU16(c.SP+192);
		c.V1 = (uint)c.T3 << 16;
		c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
		c.A0 = c.LO;
		if (c.V0 != 0) {
			c.T3 = a.ReadU16(c.SP+136);
			a.WriteU16(c.SP+192, (ushort)(c.T3 & 0xFFFF));
		}
		c.T2 = a.ReadU16(c.SP+200);
		c.V0 = c.A0 << 16;
		c.A1 = (uint)((int)c.V0 >> 16);
		c.V1 = (uint)c.T2 << 16;
		c.V0 = (((int)c.V0 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
		if (c.V0 == 0) {
			c.V1 = (uint)c.A2 << 16;
		} else {
			c.V1 = (uint)c.A2 << 16;
			a.WriteU16(c.SP+200, (ushort)(c.A0 & 0xFFFF));
		}
		// S6 = ceil(SP+200 / S5+72), computed as (v − 1 + h) / h. For example, 50 and 12 give
		// 61/12 = 5.
		c.T3 = a.ReadU16(c.SP+200);
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 = (uint)c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V0 = c.V0-1;
		c.V0 = c.V0+c.V1;
		if (c.V1 != 0) {
			if (c.V0 == 0x80000000 && c.V1 == 0xFFFFFFFF) {
				c.LO = 0x80000000;
				c.HI = 0;
			} else {
				c.LO = (uint)((int)c.V0 / (int)c.V1);
				c.HI = (uint)((int)c.V0 % (int)c.V1);
			}
		}
		c.V0 = c.LO;
		// When bit 0 of S5+68 is set, S5+90 is recomputed as (A1 << 12) divided by a scale. A1
		// here is the low 16 bits of the SP+144 product, sign-extended.
		c.V1 = a.ReadU16(c.S5+68);
		c.V1 = c.V1 & 1;
		if (c.V1 == 0) {
			c.S6 = c.V0;
		} else {
			c.S6 = c.V0;
			c.A0 = (uint)(short)a.ReadU16(c.S5+90);
			if (c.A0 == 0) {
				c.V1 = c.A1 << 12;
			} else {
				c.V1 = c.A1 << 12;
				// When S5+90 is nonzero, the divisor is (S5+90 × 15) >> 6. For example, 64 gives
				// 15, and A1 = 10 then gives 40960/15 = 2730.
				c.V0 = c.A0 << 4;
				c.V0 = c.V0-c.A0;
				c.V0 = (uint)((int)c.V0 >> 6);
				if (c.V0 != 0) {
					if (c.V1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
						c.LO = 0x80000000;
						c.HI = 0;
					} else {
						c.LO = (uint)((int)c.V1 / (int)c.V0);
						c.HI = (uint)((int)c.V1 % (int)c.V0);
					}
				}
				c.V1 = c.LO;
				a.WriteU16(c.S5+90, (ushort)(c.V1 & 0xFFFF));
				goto L6;
			}
			// When S5+90 is zero, the divisor comes from SP+128 instead: ((v × 75) >> 10) × 60. v
			// = 100 gives 7 and then 420, and A1 = 10 then gives 97.
			c.T2 = a.ReadU16(c.SP+128);
			c.A1 = c.A1 << 12;
			c.V0 = (uint)c.T2 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.A0 = c.V0 << 2;
			c.A0 = c.A0+c.V0;
			c.V1 = c.A0 << 4;
			c.V1 = c.V1-c.A0;
			c.V1 = (uint)((int)c.V1 >> 10);
			c.V0 = c.V1 << 4;
			c.V0 = c.V0-c.V1;
			c.V0 = c.V0 << 2;
			if (c.V0 != 0) {
				if (c.A1 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
					c.LO = 0x80000000;
					c.HI = 0;
				} else {
					c.LO = (uint)((int)c.A1 / (int)c.V0);
					c.HI = (uint)((int)c.A1 % (int)c.V0);
				}
			}
			c.A1 = c.LO;
			a.WriteU16(c.S5+90, (ushort)(c.A1 & 0xFFFF));
		}
		L6:
		c.T2 = a.ReadU16(c.SP+184);
		c.T3 = a.ReadU16(c.SP+176);
		c.V1 = (uint)c.T2 << 16;
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 = c.V1 << 1;
		c.V0 = c.V0+c.V1;
		c.S4 = c.V0 << 3;
		c.V0 = (uint)c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V1 = c.V0 << 1;
		c.V0 = c.V0 << 4;
		c.V0 = c.V0-c.V1;
		c.S3 = c.V0 << 2;
		c.V1 = c.S3+196;
		c.V1 = c.S4+c.V1;
		c.V0 = (uint)c.S6 << 16;
		c.S2 = (uint)((int)c.V0 >> 16);
		c.V0 = c.S2+3;
		c.V0 = c.V0 << 2;
		c.V1 = c.V1+c.V0;
		c.T2 = a.ReadU16(c.SP+168);
		c.T3 = a.ReadU32(c.SP+96);
		c.V0 = (uint)c.T2 << 16;
		c.S0 = (uint)((int)c.V0 >> 16);
		c.V0 = c.S0+1;
		c.V0 = c.V0 << 2;
		c.V1 = c.V1+c.V0;
		c.A0 = a.ReadU32(c.T3+4);
		if ((int)c.A0 <= 0) {
			c.S1 = c.V1+64;
		} else {
			c.S1 = c.V1+64;
			c.V1 = c.V1+80;
			c.V0 = c.A0 << 1;
			c.V0 = c.V0+c.A0;
			c.V0 = c.V0 << 2;
			c.S1 = c.V1+c.V0;
		}
		c.A0 = c.S1;
		c.A1 = 0;
		c.RA = 0x800605B0;
		// The returned pointer is stored at GP+1552. func_800234C4 is then passed that pointer, S5
		// and 196.
		func_800A403C(c, m);
		c.A0 = c.V0;
		c.A1 = c.S5;
		a.WriteU32(c.GP+1552, c.A0);
		c.A2 = 196;
		c.RA = 0x800605C4;
		func_800234C4(c, m);
		c.A1 = 0;
		c.A2 = 2;
		c.V0 = c.S2 << ((int)c.A2 & 31);
		c.T0 = a.ReadU32(c.GP+1552);
		c.V0 = c.V0+12;
		// Each region pointer is the previous one plus the previous region's size. Block +32 is at
		// offset 196, block +44 follows the record area, and block +36 follows the 56 × SP+176
		// area. Block +40 follows the 4 × S6 + 12 area, and block +24 follows the 4 × SP+168 + 4
		// area.
		c.V1 = c.T0+196;
		a.WriteU32(c.T0+32, c.V1);
		c.V1 = c.V1+c.S4;
		a.WriteU32(c.T0+44, c.V1);
		c.V1 = c.V1+c.S3;
		a.WriteU32(c.T0+36, c.V1);
		c.V1 = c.V1+c.V0;
		c.V0 = c.S0 << ((int)c.A2 & 31);
		c.V0 = c.V0+4;
		a.WriteU32(c.T0+40, c.V1);
		c.V1 = c.V1+c.V0;
		a.WriteU32(c.T0+24, c.V1);
		// Block +84 and +86 take SP+192 and SP+200. func_8009EFC4 then receives block + 80 with A1
		// = 0, A2 = 2 and A3 = 0, and its result goes to block +28.
		c.T2 = a.ReadU16(c.SP+192);
		c.A3 = c.A1;
		a.WriteU16(c.T0+84, (ushort)(c.T2 & 0xFFFF));
		c.T3 = a.ReadU16(c.SP+200);
		c.A0 = c.T0+80;
		a.WriteU16(c.T0+86, (ushort)(c.T3 & 0xFFFF));
		c.RA = 0x80060624;
		func_8009EFC4(c, m);
		c.A1 = a.ReadU32(c.GP+1552);
		c.A0 = a.ReadU16(c.A1+86);
		a.WriteU32(c.A1+28, c.V0);
		// Block +86 grows by 4 plus S5+104 and S5+106. It grows by 40 more when block +8 equals
		// 0x800DA41C.
		c.A0 = c.A0+4;
		a.WriteU16(c.A1+86, (ushort)(c.A0 & 0xFFFF));
		c.V0 = a.ReadU16(c.S5+104);
		c.V1 = a.ReadU16(c.S5+106);
		c.V0 = c.V0+c.V1;
		c.A0 = c.A0+c.V0;
		c.V0 = 0x800E0000;
		c.V1 = a.ReadU32(c.A1+8);
		c.V0 = c.V0-0x5BE4;
		if (c.V1 != c.V0) {
			a.WriteU16(c.A1+86, (ushort)(c.A0 & 0xFFFF));
		} else {
			a.WriteU16(c.A1+86, (ushort)(c.A0 & 0xFFFF));
			c.V0 = c.A0+40;
			a.WriteU16(c.A1+86, (ushort)(c.V0 & 0xFFFF));
		}
		// Block +80 = 256 − SP+192 / 2, where >>17 after <<16 does a signed halving. For example,
		// 200 gives 156.
		c.V0 = 256;
		c.T2 = a.ReadU16(c.SP+192);
		c.A0 = a.ReadU32(c.GP+1552);
		c.V1 = (uint)c.T2 << 16;
		c.V1 = (uint)((int)c.V1 >> 17);
		c.V0 = c.V0-c.V1;
		a.WriteU16(c.A0+80, (ushort)(c.V0 & 0xFFFF));
		// Block +82 depends on SP+216. A nonzero value gives 120 − (block +86)/2, and zero gives
		// 208 − block +86 with no halving. For a block +86 of 60 these give 90 and 148.
		c.T3 = a.ReadU32(c.SP+216);
		if (c.T3 != 0) {
			c.V0 = 120;
		} else {
			c.V0 = 120;
			c.V1 = a.ReadU16(c.A0+86);
			c.V0 = 208;
			goto L7;
		}
		c.V1 = a.ReadU16(c.A0+86);
		c.V1 = (uint)c.V1 << 16;
		c.V1 = (uint)((int)c.V1 >> 17);
		L7:
		c.V0 = c.V0-c.V1;
		a.WriteU16(c.A0+82, (ushort)(c.V0 & 0xFFFF));
		// When groups exist, header +12 is set to SP+192 divided by header +8, and each group's
		// records are then given offsets.
		c.T2 = a.ReadU32(c.SP+96);
		c.V0 = a.ReadU32(c.T2+4);
		if ((int)c.V0 > 0) {
			c.T3 = a.ReadU16(c.SP+192);
			c.V0 = a.ReadU32(c.T2+8);
			c.V1 = (uint)c.T3 << 16;
			c.A0 = (uint)((int)c.V1 >> 16);
			if (c.V0 != 0) {
				if (c.A0 == 0x80000000 && c.V0 == 0xFFFFFFFF) {
					c.LO = 0x80000000;
					c.HI = 0;
				} else {
					c.LO = (uint)((int)c.A0 / (int)c.V0);
					c.HI = (uint)((int)c.A0 % (int)c.V0);
				}
			}
			c.V0 = c.LO;
			c.V1 = a.ReadU32(c.T2+4);
			c.S3 = 0;
			if ((int)c.V1 <= 0) {
				a.WriteU32(c.T2+12, c.V0);
			} else {
				a.WriteU32(c.T2+12, c.V0);
				c.T2 = a.ReadU32(c.SP+92);
				c.T1 = c.A0;
				c.A3 = c.T2+8;
				c.A3 = c.A3+12;
				c.T3 = a.ReadU32(c.SP+96);
				while (true) {
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V1 = (uint)(short)a.ReadU16(c.A3);
					c.V0 = a.ReadU32(c.T3+8);
					long p;
					p = (long)(int)c.V1 * (long)(int)c.V0;
					c.LO = (uint)p;
					c.HI = (uint)(p >> 32);
					c.T2 = c.LO;
					// A group's span is its count times header +8. If the span exceeds SP+192 the
					// margin in SP+136 is 0; otherwise the margin is half the slack, using a
					// logical shift. With SP+192 = 100 and a group of 3 at 20 each: (100 − 60)/2 =
					// 20.
					c.V0 = c.T2 << 16;
					c.V1 = (uint)((int)c.V0 >> 16);
					c.V0 = (((int)c.T1 < (int)c.V1) ? 1u : 0) & 0xFFFFFFFF;
					if (c.V0 != 0) {
						c.V0 = c.T1-c.V1;
					} else {
						c.V0 = c.T1-c.V1;
						c.V0 = c.V0 >> 1;
						goto L8;
					}
					c.V0 = 0;
					L8:
					a.WriteU16(c.SP+136, (ushort)(c.V0 & 0xFFFF));
					c.V0 = (uint)(short)a.ReadU16(c.A3);
					c.V1 = (uint)(short)a.ReadU16(c.A3+2);
					c.T3 = a.ReadU32(c.SP+84);
					c.A1 = c.V0-1;
					c.V0 = c.V1 << 1;
					c.V0 = c.V0+c.V1;
					c.V0 = c.V0 << 3;
					c.V0 = c.T3+c.V0;
					if ((int)c.A1 < 0) {
						a.WriteU32(c.SP+76, c.V0);
					} else {
						a.WriteU32(c.SP+76, c.V0);
						c.T2 = a.ReadU16(c.SP+136);
						c.V0 = (uint)c.T2 << 16;
						c.T0 = (uint)((int)c.V0 >> 16);
						c.V0 = c.A1 << 1;
						c.V0 = c.V0+c.A1;
						c.A2 = c.V0 << 3;
						// Records are visited last to first within each group. Each record gets
						// its group index in byte +11, and the same value at +4 and +8: index × w
						// + (w − byte 2 of its +16 object)/2 + margin. With w = 20, byte 12, index
						// 2 and margin 20: 40 + 4 + 20 = 64.
						while (true) {
							ZalriVel.Runtime.Interrupts.Poll(c, m);
							c.T3 = a.ReadU32(c.SP+96);
							c.A0 = a.ReadU32(c.T3+8);
							long r;
							r = (long)(int)c.A1 * (long)(int)c.A0;
							c.LO = (uint)r;
							c.HI = (uint)(r >> 32);
							c.V1 = a.ReadU32(c.SP+76);
							c.V1 = c.A2+c.V1;
							c.V0 = a.ReadU32(c.V1+16);
							c.A2 = c.A2-24;
							c.V0 = a.ReadU8(c.V0+2);
							c.A1 = c.A1-1;
							a.WriteU8(c.V1+11, (byte)(c.S3 & 0xFF));
							c.A0 = c.A0-c.V0;
							c.S1 = (uint)((int)c.A0 >> 1);
							c.T2 = c.LO;
							c.V0 = c.T2+c.S1;
							c.S1 = c.V0+c.T0;
							a.WriteU16(c.V1+4, (ushort)(c.S1 & 0xFFFF));
							if ((int)c.A1 < 0) {
								break;
							}
							a.WriteU16(c.V1+8, (ushort)(c.S1 & 0xFFFF));
						}
						a.WriteU16(c.V1+8, (ushort)(c.S1 & 0xFFFF));
					}
					c.T3 = a.ReadU32(c.SP+96);
					c.V0 = a.ReadU32(c.T3+4);
					c.S3 = c.S3+1;
					c.V0 = (((int)c.S3 < (int)c.V0) ? 1u : 0) & 0xFFFFFFFF;
					if (c.V0 == 0) {
						break;
					}
					c.A3 = c.A3+12;
				}
				c.A3 = c.A3+12;
			}
			// Block +48 and +52 point 64 and 80 bytes past block +24. func_800234C4 is called with
			// (+48, header, 16) and then with (+52, SP+88, 12 per group), which matches the 80 +
			// 12n tail reserved above.
			c.A3 = a.ReadU32(c.GP+1552);
			c.A2 = 16;
			c.V1 = a.ReadU32(c.A3+24);
			c.A1 = a.ReadU32(c.SP+96);
			c.V0 = c.V1+64;
			a.WriteU32(c.A3+48, c.V0);
			c.A0 = c.V0;
			c.V1 = c.V1+80;
			a.WriteU32(c.A3+52, c.V1);
			c.RA = 0x80060824;
			func_800234C4(c, m);
			c.A1 = a.ReadU32(c.SP+88);
			c.T2 = a.ReadU32(c.SP+96);
			c.V0 = a.ReadU32(c.GP+1552);
			c.V1 = a.ReadU32(c.T2+4);
			c.A0 = a.ReadU32(c.V0+52);
			c.A2 = c.V1 << 1;
			c.A2 = c.A2+c.V1;
			c.A2 = c.A2 << 2;
			c.RA = 0x80060848;
			func_800234C4(c, m);
		}
		c.V1 = a.ReadU32(c.GP+1552);
		// Block +134 takes S6 and block +136 takes SP+168.
		a.WriteU16(c.V1+134, (ushort)(c.S6 & 0xFFFF));
		c.T3 = a.ReadU16(c.SP+168);
		c.V0 = 0x800E0000;
		a.WriteU16(c.V1+136, (ushort)(c.T3 & 0xFFFF));
		c.T2 = a.ReadU32(c.SP+220);
		c.V0 = c.V0+0x5228;
		// This is skipped when SP+220 holds 0x800E5228, the entry for a func_80060D48 result of 1.
		// Otherwise each of three bytes at SP+220 goes into block +128..+130 as 2 × (255 − b),
		// clamped to 255. Byte 200 gives 110, and byte 50 gives 410, which is clamped to 255.
		if (c.T2 == c.V0) {
			c.A0 = c.V1;
		} else {
			c.A0 = c.V1;
			c.V0 = a.ReadU8(c.T2);
			c.V1 = ~(0 | c.V0);
			c.V0 = c.V1 & 255;
			c.V0 = c.V0 << 1;
			c.V0 = (((int)c.V0 < 256) ? 1u : 0) & 0xFFFFFFFF;
			if (c.V0 != 0) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255;
			}
			a.WriteU8(c.A0+128, (byte)(c.V0 & 0xFF));
			c.T3 = a.ReadU32(c.SP+220);
			c.V0 = a.ReadU8(c.T3+1);
			c.A0 = a.ReadU32(c.GP+1552);
			c.V1 = ~(0 | c.V0);
			c.V0 = c.V1 & 255;
			c.V0 = c.V0 << 1;
			c.V0 = (((int)c.V0 < 256) ? 1u : 0) & 0xFFFFFFFF;
			if (c.V0 != 0) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255;
			}
			a.WriteU8(c.A0+129, (byte)(c.V0 & 0xFF));
			c.T2 = a.ReadU32(c.SP+220);
			c.V0 = a.ReadU8(c.T2+2);
			c.A0 = a.ReadU32(c.GP+1552);
			c.V1 = ~(0 | c.V0);
			c.V0 = c.V1 & 255;
			c.V0 = c.V0 << 1;
			c.V0 = (((int)c.V0 < 256) ? 1u : 0) & 0xFFFFFFFF;
			if (c.V0 != 0) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255;
			}
			a.WriteU8(c.A0+130, (byte)(c.V0 & 0xFF));
		}
		// Block +124 is set to 128, +180 to 6, +96 to the word at GP+2008, and +100 to the word at
		// 0x800F192C masked with 0xC0000.
		c.V0 = (uint)c.S6 << 16;
		c.S3 = (uint)((int)c.V0 >> 16);
		c.A0 = a.ReadU32(c.GP+1552);
		c.V1 = a.ReadU32(c.GP+2008);
		c.V0 = 128;
		a.WriteU16(c.A0+124, (ushort)(c.V0 & 0xFFFF));
		c.V0 = 6;
		a.WriteU32(c.A0+180, c.V0);
		c.V0 = 0x800F0000;
		a.WriteU32(c.A0+96, c.V1);
		c.V1 = 786432;
		c.V0 = a.ReadU32(c.V0+6444);
		c.S0 = a.ReadU32(c.A0+36);
		c.V0 = c.V0 & c.V1;
		// This loop runs S6 + 1 times and stores one func_800A6758 result per pass into the block
		// +36 array. The call gets A0 = 0, A1 = 0x800CE4F0, A2 = block +28 and A3 = SP+152, with
		// stack words 0, 0, block +84 and S5+72. Each result then has its +22 halfword cleared and
		// goes to func_800A78C0 with (0, 1) and then (1, 1).
		if ((int)c.S3 < 0) {
			a.WriteU32(c.A0+100, c.V0);
		} else {
			a.WriteU32(c.A0+100, c.V0);
			c.A0 = 0;
			while (true) {
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.A1 = 0x800D0000;
				c.V1 = a.ReadU32(c.GP+1552);
				c.T3 = a.ReadU16(c.SP+152);
				c.A1 = c.A1-0x1B10;
				a.WriteU32(c.SP+16, 0);
				a.WriteU32(c.SP+20, 0);
				c.V0 = (uint)(short)a.ReadU16(c.V1+84);
				c.S3 = c.S3-1;
				a.WriteU32(c.SP+24, c.V0);
				c.V0 = (uint)(short)a.ReadU16(c.S5+72);
				c.A3 = (uint)c.T3 << 16;
				a.WriteU32(c.SP+28, c.V0);
				c.A2 = a.ReadU32(c.V1+28);
				c.A3 = (uint)((int)c.A3 >> 16);
				c.RA = 0x80060978;
				func_800A6758(c, m);
				c.A1 = 0;
				a.WriteU32(c.S0+0, c.V0);
				a.WriteU16(c.V0+22, (ushort)0);
				c.A0 = a.ReadU32(c.S0+0);
				c.A2 = 1;
				c.RA = 0x80060990;
				func_800A78C0(c, m);
				c.A1 = 1;
				c.A2 = c.A1;
				c.A0 = a.ReadU32(c.S0+0);
				c.S0 = c.S0+4;
				c.RA = 0x800609A4;
				func_800A78C0(c, m);
				if ((int)c.S3 < 0) {
					break;
				}
				c.A0 = 0;
			}
			c.A0 = 0;
		}
		// Up to two more entries come from the halfwords at SP+34 and SP+32, paired with S5+106
		// and S5+104; a zero halfword adds nothing. Bit 15 selects 0x800CE4FC over 0x800CE4F0 and
		// is masked off before the call. Block +120 starts at S6 + 1 and counts each stored entry,
		// and the 4 × S6 + 12 array holds exactly S6 + 3 of them.
		c.S3 = 1;
		c.S2 = c.S5+2;
		c.S1 = c.SP+34;
		c.V1 = a.ReadU32(c.GP+1552);
		c.V0 = c.S6+c.S3;
		a.WriteU16(c.V1+120, (ushort)(c.V0 & 0xFFFF));
		while (true) {
			ZalriVel.Runtime.Interrupts.Poll(c, m);
			c.V0 = (uint)(short)a.ReadU16(c.S1);
			if (c.V0 == 0) {
				c.V0 = c.V0 & 0x8000;
			} else {
				c.V0 = c.V0 & 0x8000;
				if (c.V0 == 0) {
					c.V0 = 0x800D0000;
				} else {
					c.V0 = 0x800D0000;
					c.A1 = c.V0-0x1B04;
					goto L9;
				}
				c.V0 = 0x800D0000;
				c.A1 = c.V0-0x1B10;
				L9:
				c.A3 = a.ReadU16(c.S1);
				c.V0 = a.ReadU32(c.GP+1552);
				a.WriteU32(c.SP+16, 0);
				a.WriteU32(c.SP+20, 0);
				c.V0 = (uint)(short)a.ReadU16(c.V0+84);
				a.WriteU32(c.SP+24, c.V0);
				c.V1 = a.ReadU16(c.S5+72);
				c.V0 = a.ReadU16(c.S2+104);
				long v;
				v = (long)(int)c.V1 * (long)(int)c.V0;
				c.LO = (uint)v;
				c.HI = (uint)(v >> 32);
				c.A0 = 0;
				c.A2 = a.ReadU32(c.GP+1504);
				c.A3 = c.A3 & 32767;
				c.T2 = c.LO;
				c.V0 = c.T2 << 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				a.WriteU32(c.SP+28, c.V0);
				c.RA = 0x80060A38;
				func_800A6758(c, m);
				c.A0 = c.V0;
				c.A1 = 0;
				c.A2 = 1;
				a.WriteU32(c.S0+0, c.A0);
				c.RA = 0x80060A4C;
				func_800A78C0(c, m);
				c.A1 = 1;
				c.A0 = a.ReadU32(c.S0+0);
				c.A2 = c.A1;
				c.RA = 0x80060A5C;
				func_800A78C0(c, m);
				c.V1 = a.ReadU32(c.GP+1552);
				c.V0 = a.ReadU16(c.V1+120);
				c.S0 = c.S0+4;
				c.V0 = c.V0+1;
				a.WriteU16(c.V1+120, (ushort)(c.V0 & 0xFFFF));
			}
			c.S2 = c.S2-2;
			c.S3 = c.S3-1;
			if ((int)c.S3 < 0) {
				break;
			}
			c.S1 = c.S1-2;
		}
		c.S1 = c.S1-2;
		// This loop makes SP+184 passes, from SP+84 through the terminator. Each record with flag
		// bit 0 set takes 56 bytes from the block +44 area, which holds 56 × SP+176 bytes, so
		// SP+176 must cover those records.
		c.T3 = a.ReadU16(c.SP+184);
		c.V1 = a.ReadU32(c.GP+1552);
		c.T2 = a.ReadU32(c.SP+84);
		c.V0 = (uint)c.T3 << 16;
		c.S3 = (uint)((int)c.V0 >> 16);
		a.WriteU32(c.SP+76, c.T2);
		c.S4 = a.ReadU32(c.V1+44);
		if ((int)c.S3 <= 0) {
			c.S6 = 0;
		} else {
			c.S6 = 0;
			c.T3 = a.ReadU16(c.SP+192);
			c.V0 = (uint)c.T3 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU32(c.SP+228, c.V0);
			c.FP = 1;
			c.S7 = 0xE1000000;
			c.S7 = c.S7 | 512;
			while (true) {
				ZalriVel.Runtime.Interrupts.Poll(c, m);
				c.S1 = a.ReadU32(c.SP+76);
				c.V0 = a.ReadU16(c.S1+2);
				c.V0 = c.V0 & 1;
				if (c.V0 != 0) {
					c.V0 = a.ReadU32(c.S1+16);
					// Record +6 is set to S5+74 minus half of byte 3 of the record's +16 object.
					c.V1 = a.ReadU16(c.S5+74);
					c.A0 = a.ReadU16(c.S1+2);
					c.V0 = a.ReadU8(c.V0+3);
					a.WriteU32(c.S1+12, c.S4);
					c.V0 = c.V0 >> 1;
					c.V1 = c.V1-c.V0;
					// Flag bit 1 gives SP+192/2 − byte2/2, and bit 2 gives SP+192 − byte2. With
					// neither bit set, half of (byte2 mod 10) is added to the existing +4 value.
					// S6 stays 0 throughout this loop, so adding it changes nothing.
					c.V0 = c.A0 & 2;
					if (c.V0 == 0) {
						a.WriteU16(c.S1+6, (ushort)(c.V1 & 0xFFFF));
					} else {
						a.WriteU16(c.S1+6, (ushort)(c.V1 & 0xFFFF));
						c.V0 = a.ReadU32(c.S1+16);
						c.V0 = a.ReadU8(c.V0+2);
						c.T2 = a.ReadU32(c.SP+228);
						c.V0 = c.V0 >> 1;
						c.V0 = c.T2-c.V0;
						goto L10;
					}
					c.V0 = c.A0 & 4;
					if (c.V0 == 0) {
						goto L11;
					}
					c.V0 = a.ReadU32(c.S1+16);
					c.T3 = a.ReadU16(c.SP+192);
					c.V0 = a.ReadU8(c.V0+2);
					c.V0 = c.T3-c.V0;
					L10:
					c.V0 = c.S6+c.V0;
					a.WriteU16(c.S1+4, (ushort)(c.V0 & 0xFFFF));
					goto L12;
					L11:
					c.V0 = a.ReadU32(c.S1+16);
					c.V1 = a.ReadU8(c.V0+2);
					// In the 0xCCCCCCCD multiply, the high word shifted right by 3 equals byte/10,
					// so V1 ends as byte mod 10. For 37 that is 7, and 3 is added.
					c.V0 = 0xCCCC0000;
					c.V0 = c.V0 | 52429;
					ulong x = (ulong)c.V1 * (ulong)c.V0;
					c.LO = (uint)x;
					c.HI = (uint)(x >> 32);
					c.T2 = c.HI;
					c.A0 = c.T2 >> 3;
					c.V0 = c.A0 << 2;
					c.V0 = c.V0+c.A0;
					c.V0 = c.V0 << 1;
					c.V1 = c.V1-c.V0;
					c.V1 = c.V1 & 255;
					c.V0 = a.ReadU16(c.S1+4);
					c.V1 = c.V1 >> 1;
					c.V1 = c.V1+c.V0;
					c.V1 = c.S6+c.V1;
					a.WriteU16(c.S1+4, (ushort)(c.V1 & 0xFFFF));
					L12:
					c.S2 = 0;
					c.S0 = c.S4+16;
					while (true) {
						ZalriVel.Runtime.Interrupts.Poll(c, m);
						c.A0 = c.S4;
						c.A1 = c.S4+8;
						c.V0 = 4;
						a.WriteU8(c.S0-5, (byte)(c.V0 & 0xFF));
						c.V0 = 100;
						a.WriteU8(c.S0-13, (byte)(c.FP & 0xFF));
						a.WriteU32(c.S0-12, c.S7);
						a.WriteU8(c.S0-1, (byte)(c.V0 & 0xFF));
						c.RA = 0x80060BC8;
						func_800A4CBC(c, m);
						c.V0 = a.ReadU8(c.S0-1);
						c.S4 = c.S4+28;
						c.V0 = c.V0 | 2;
						a.WriteU8(c.S0-1, (byte)(c.V0 & 0xFF));
						c.V0 = c.S2+1;
						c.S2 = c.V0;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)c.V0 >> 16);
						c.V1 = a.ReadU16(c.S1+4);
						c.V0 = (((int)c.V0 < 2) ? 1u : 0) & 0xFFFFFFFF;
						a.WriteU16(c.S0+0, (ushort)(c.V1 & 0xFFFF));
						if (c.V0 == 0) {
							break;
						}
						c.S0 = c.S0+28;
					}
					c.S0 = c.S0+28;
					// func_80062178 then receives the record and its +16 pointer.
					c.A1 = a.ReadU32(c.S1+16);
					c.A0 = c.S1;
					c.RA = 0x80060C08;
					func_80062178(c, m);
				}
				c.V0 = a.ReadU32(c.SP+76);
				c.S3 = c.S3-1;
				c.V0 = c.V0+24;
				if ((int)c.S3 <= 0) {
					break;
				}
				a.WriteU32(c.SP+76, c.V0);
			}
			a.WriteU32(c.SP+76, c.V0);
		}
		// func_800234C4 receives block +32, SP+84 and 24 × SP+184, the size reserved for the
		// record area, including the terminator.
		c.V0 = a.ReadU32(c.GP+1552);
		c.A1 = a.ReadU32(c.SP+84);
		c.T3 = a.ReadU16(c.SP+184);
		c.A0 = a.ReadU32(c.V0+32);
		c.V0 = (uint)c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.A2 = c.V0 << 1;
		c.A2 = c.A2+c.V0;
		c.A2 = c.A2 << 3;
		c.RA = 0x80060C44;
		func_800234C4(c, m);
		c.RA = 0x80060C4C;
		func_80062040(c, m);
		// func_80060DB8 gets block + 80 and SP+40. The word at block +128 is then stored at
		// 0x800DA440, and SP+40 goes to func_80025BD8 with 4 and 0x800DA438.
		c.S0 = c.SP+40;
		c.A0 = a.ReadU32(c.GP+1552);
		c.A1 = c.S0;
		c.A0 = c.A0+80;
		c.RA = 0x80060C60;
		func_80060DB8(c, m);
		c.A0 = c.S0;
		c.A1 = 4;
		c.V1 = 0x800E0000;
		c.V0 = a.ReadU32(c.GP+1552);
		c.A2 = c.V1-0x5BC0;
		c.V0 = a.ReadU32(c.V0+128);
		c.A2 = c.A2-8;
		a.WriteU32(c.V1-0x5BC0, c.V0);
		c.RA = 0x80060C84;
		func_80025BD8(c, m);
		// The func_80025BD8 result is kept at block +60, and block +88 is set to that result's +26
		// halfword minus block +82.
		c.A0 = a.ReadU32(c.GP+1552);
		a.WriteU32(c.A0+60, c.V0);
		c.V0 = a.ReadU16(c.V0+26);
		c.V1 = a.ReadU16(c.A0+82);
		c.V0 = c.V0-c.V1;
		a.WriteU16(c.A0+88, (ushort)(c.V0 & 0xFFFF));
		// When S5+8 is zero, block +56 is cleared; otherwise func_80062798 and func_80062A98 are
		// called instead.
		c.V0 = a.ReadU32(c.S5+8);
		if (c.V0 == 0) {
			a.WriteU32(c.A0+56, 0);
		} else {
			c.RA = 0x80060CC4;
			func_80062798(c, m);
			c.RA = 0x80060CCC;
			func_80062A98(c, m);
		}
		// After func_800A42B4(S5), RA, FP and S7..S0 are reloaded from SP+232..268 and SP moves up
		// by 272, which releases the frame that holds every SP slot used above.
		c.A0 = c.S5;
		c.RA = 0x80060CD4;
		func_800A42B4(c, m);
		c.RA = a.ReadU32(c.SP+268);
		c.FP = a.ReadU32(c.SP+264);
		c.S7 = a.ReadU32(c.SP+260);
		c.S6 = a.ReadU32(c.SP+256);
		c.S5 = a.ReadU32(c.SP+252);
		c.S4 = a.ReadU32(c.SP+248);
		c.S3 = a.ReadU32(c.SP+244);
		c.S2 = a.ReadU32(c.SP+240);
		c.S1 = a.ReadU32(c.SP+236);
		c.S0 = a.ReadU32(c.SP+232);
		c.SP = c.SP+272;
	}
}
