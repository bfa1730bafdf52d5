/*
 * Finishes a routine that already owns a 272-byte stack frame. It closes the 24-byte entry list at
 * SP+84 and measures those entries and the 12-byte records reached through SP+88 and SP+92,
 * keeping running results in stack halfwords (SP+128, 136, 144, 152, 192, 200). From these it
 * sizes one block, keeps its address at GP+1552 and splits it into sub-arrays. It then fills the
 * block with offsets, bytes and 28-byte per-entry records and passes it to further calls. The
 * measuring steps feed the sizing and layout, so their order matters. A nonzero S4 at the check
 * hands off to func_8005F7B4 instead; otherwise the saved registers are reloaded and the frame
 * released.
 */
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using ZalriVel.Runtime;
namespace Recompiled;
public static partial class MediEvil_game
{
	/// Function: func_8005F874, VRAM: 0x8005F874
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8005F874(CpuContext c, IMemory m)
	{
		// The cast requires the memory passed in to be a PSMemory; a different IMemory throws
		// InvalidCastException here.
		PSMemory a = (PSMemory)m;
		// A0 is the address of the stack slot SP+72, which later steps both write through and move
		// as a pointer; func_80060D48 returns its value in V0.
		c.A0 = c.SP + 72u;
		c.RA = 2147874940u;
		func_80060D48(c, m);
		// V0 is sign-extended from 16 bits and divided by the signed halfword at S5+72. Only the
		// remainder is used, so V0 minus it is V0 cut toward zero to a multiple of that halfword:
		// 37 with 8 leaves remainder 5, and 32 goes to SP+200.
		c.V1 = c.V0 << 16;
		c.A0 = (uint)(short)a.ReadU16(c.S5 + 72u);
		c.V1 = (uint)((int)c.V1 >> 16);
		// A zero divisor skips the division, so HI keeps whatever it last held.
		if (c.A0 != 0u) {
			// In C#, int.MinValue divided by -1 throws OverflowException, so that one pair is
			// given quotient int.MinValue and remainder 0 directly. The same guard repeats at
			// every division below.
			if (c.V1 == 2147483648u && c.A0 == uint.MaxValue) {
				c.LO = 2147483648u;
				c.HI = 0u;
			} else {
				c.LO = (uint)((int)c.V1 / (int)c.A0);
				c.HI = (uint)((int)c.V1 % (int)c.A0);
			}
		}
		c.A0 = c.HI;
		c.V0 = c.V0 - c.A0;
		a.WriteU16(c.SP + 200u, (ushort)c.V0);
		// When SP+112 is 1, the pointer in SP+72 is adjusted: if SP+116 is also 1, the byte 64 is
		// stored where it points, otherwise the pointer moves back by 2. Any other SP+112 goes
		// straight to L2, with T2 = 1 as the value compared there.
		c.T2 = a.ReadU32(c.SP + 112u);
		c.T3 = 1u;
		if (c.T2 != c.T3) {
			c.T2 = 1u;
			goto L2;
		}
		c.T2 = 1u;
		c.T2 = a.ReadU32(c.SP + 116u);
		if (c.T2 != c.T3) {
			c.V0 = 64u;
		} else {
			c.V0 = 64u;
			c.V1 = a.ReadU32(c.SP + 72u);
			a.WriteU8(c.V1, (byte)c.V0);
			goto L0;
		}
		c.V0 = a.ReadU32(c.SP + 72u);
		c.V0 = c.V0 - 2u;
		a.WriteU32(c.SP + 72u, c.V0);
		// These stack halfwords are running maxima compared as signed 16-bit values, since both
		// sides are shifted left by 16 first. SP+136 is raised to S6, SP+152 to S3 and SP+144 to
		// the incremented FP, while SP+128 accumulates the SP+152 value.
		L0:
		c.V1 = c.S6 << 16;
		c.T2 = a.ReadU16(c.SP + 136u);
		c.T3 = a.ReadU32(c.SP + 72u);
		c.V0 = c.T2 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0u) {
			a.WriteU32(c.SP + 100u, c.T3);
		} else {
			a.WriteU32(c.SP + 100u, c.T3);
			a.WriteU16(c.SP + 136u, (ushort)c.S6);
		}
		c.T3 = a.ReadU16(c.SP + 152u);
		c.V1 = c.S3 << 16;
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 != 0u) {
			a.WriteU16(c.SP + 152u, (ushort)c.S3);
		}
		c.T2 = a.ReadU16(c.SP + 128u);
		c.T3 = a.ReadU16(c.SP + 152u);
		c.T2 = c.T2 + c.T3;
		a.WriteU16(c.SP + 128u, (ushort)c.T2);
		c.T2 = a.ReadU16(c.SP + 144u);
		c.FP = c.FP + 1u;
		c.V0 = c.T2 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V0 = (uint)((int)c.V0 < (int)c.FP ? 1 : 0);
		if (c.V0 == 0u) {
			c.S6 = 0u;
		} else {
			c.S6 = 0u;
			a.WriteU16(c.SP + 144u, (ushort)c.FP);
		}
		// S6 and S3 restart at zero, SP+160 and SP+112 are cleared and SP+80 becomes 1 before
		// joining the shared tail at L3.
		c.S3 = c.S6;
		c.T3 = 1u;
		a.WriteU16(c.SP + 160u, (ushort)0);
		a.WriteU32(c.SP + 80u, c.T3);
		a.WriteU32(c.SP + 112u, 0u);
		goto L3;
		// Reached only from the backward scan below, with V1 at the first entry whose +2 bit 0 is
		// clear and A0 holding that halfword. The pending bits from SP+120 are merged into it.
		L1:
		Interrupts.Poll(c, m);
		c.T2 = a.ReadU32(c.SP + 120u);
		c.V0 = c.A0 | c.T2;
		a.WriteU16(c.V1 + 2u, (ushort)c.V0);
		goto L4;
		// When SP+108 is 1, the entry at SP+76 is closed: FP goes to +0, zeros go to +2, +4 and
		// +6, the SP+72 pointer goes to +8, SP+168 is incremented and SP+80 becomes 2.
		L2:
		c.T3 = a.ReadU32(c.SP + 108u);
		if (c.T3 == c.T2) {
			c.T3 = a.ReadU16(c.SP + 168u);
			c.V0 = a.ReadU32(c.SP + 76u);
			c.V1 = a.ReadU32(c.SP + 72u);
			a.WriteU32(c.SP + 104u, 0u);
			a.WriteU32(c.SP + 108u, 0u);
			c.T3 = c.T3 + c.T2;
			c.T2 = 2u;
			a.WriteU16(c.SP + 168u, (ushort)c.T3);
			a.WriteU32(c.SP + 80u, c.T2);
			a.WriteU16(c.V0, (ushort)c.FP);
			a.WriteU16(c.V0 + 2u, (ushort)0);
			a.WriteU16(c.V0 + 4u, (ushort)0);
			a.WriteU16(c.V0 + 6u, (ushort)0);
			a.WriteU32(c.V0 + 8u, c.V1);
			c.T3 = a.ReadU16(c.SP + 160u);
			c.V1 = c.T3 << 16;
			// Shifting left 16 then arithmetic right 14 makes four times the signed SP+160
			// halfword. For 3 that gives 12, so the word at entry+24 (12 past +12) is cleared.
			c.V1 = (uint)((int)c.V1 >> 14);
			c.V1 = c.V1 + c.V0;
			// SP+76 advances by the 24-byte stride, and the next entry's +2 flags are cleared
			// before it is filled.
			c.V0 = c.V0 + 24u;
			a.WriteU32(c.V1 + 12u, 0u);
			a.WriteU32(c.SP + 76u, c.V0);
			a.WriteU16(c.V0 + 2u, (ushort)0);
		}
		// A nonzero SP+120 is merged into the latest entry lacking bit 0. The scan starts one
		// 24-byte step below SP+76 and walks down while the address is not below the base at SP+84
		// (unsigned compare). If every entry has the bit, nothing is merged; SP+120 is cleared
		// either way.
		L3:
		c.T2 = a.ReadU32(c.SP + 120u);
		if (c.T2 == 0u) {
			goto L5;
		}
		c.V1 = a.ReadU32(c.SP + 76u);
		c.T3 = a.ReadU32(c.SP + 84u);
		c.V1 = c.V1 - 24u;
		c.V0 = (uint)(c.V1 < c.T3 ? 1 : 0);
		if (c.V0 == 0u) {
			do {
				Interrupts.Poll(c, m);
				c.A0 = a.ReadU16(c.V1 + 2u);
				c.V0 = c.A0 & 1u;
				if (c.V0 == 0u) {
					goto L1;
				}
				c.T2 = a.ReadU32(c.SP + 84u);
				c.V1 = c.V1 - 24u;
				c.V0 = (uint)(c.V1 < c.T2 ? 1 : 0);
			} while (c.V0 == 0u);
		}
		L4:
		a.WriteU32(c.SP + 120u, 0u);
		// A nonzero S4 calls func_8005F7B4 and returns at once, skipping every later step and the
		// register restore.
		L5:
		if (c.S4 != 0u) {
			func_8005F7B4(c, m);
			return;
		}
		c.A0 = a.ReadU32(c.SP + 76u);
		c.T3 = a.ReadU32(c.SP + 84u);
		// The byte distance from the base at SP+84 to the current pointer is multiplied by
		// 5·17·257·65537 and negated, which for a multiple of 24 leaves one third of it. The
		// arithmetic shift by 3 completes division by 24, and 1 counts the entry at the pointer.
		// For 48 the product wraps to -16, negation gives 16, 16>>3 is 2, and SP+184 gets 3.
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
		a.WriteU16(c.SP + 184u, (ushort)c.V0);
		// The entry at the current pointer is closed with 0xFFFF at +0 and zero flags at +2; the
		// count above includes it.
		c.V0 = uint.MaxValue;
		a.WriteU16(c.A0, (ushort)c.V0);
		a.WriteU16(c.A0 + 2u, (ushort)0);
		// If SP+152 is below SP+208, it takes that value and SP+136 becomes 13 times it (A0·3,
		// shifted by 2, plus A0): 10 gives 130.
		c.T2 = a.ReadU16(c.SP + 152u);
		c.T3 = a.ReadU16(c.SP + 208u);
		c.V0 = c.T2 << 16;
		c.V1 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0u) {
			c.A0 = (uint)((int)c.V1 >> 16);
		} else {
			c.A0 = (uint)((int)c.V1 >> 16);
			c.T2 = c.T3;
			a.WriteU16(c.SP + 152u, (ushort)c.T2);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.V0 = c.V0 + c.A0;
			a.WriteU16(c.SP + 136u, (ushort)c.V0);
		}
		// Runs only when the signed word at +4 of the structure at SP+96 is positive.
		c.T3 = a.ReadU32(c.SP + 96u);
		c.V0 = a.ReadU32(c.T3 + 4u);
		if ((int)c.V0 <= 0) {
			c.A1 = 0u;
		} else {
			// The 12-byte records are walked backwards from the one just below SP+92 down to the
			// record at SP+88. If SP+92 already equals SP+88, none are visited and only SP+92
			// moves. A1 collects the largest signed +8 halfword, and SP+92 ends one record below
			// the last one visited.
			c.A1 = 0u;
			c.V0 = a.ReadU32(c.SP + 92u);
			c.T3 = a.ReadU32(c.SP + 88u);
			c.T2 = c.V0;
			c.T2 = c.T2 - 12u;
			if (c.V0 == c.T3) {
				a.WriteU32(c.SP + 92u, c.T2);
			} else {
				a.WriteU32(c.SP + 92u, c.T2);
				c.A0 = c.T2;
				while (true) {
					Interrupts.Poll(c, m);
					c.V0 = c.A1 << 16;
					c.V1 = (uint)(short)a.ReadU16(c.A0 + 8u);
					c.V0 = (uint)((int)c.V0 >> 16);
					c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
					c.V1 = a.ReadU16(c.A0 + 8u);
					if (c.V0 != 0u) {
						c.A1 = c.V1;
					}
					// A record's +8 halfword is its entry count and +10 the index of its first
					// entry. That index times 24 (V1·3, shifted by 3) plus SP+84 locates the entry
					// and is stored in SP+76.
					c.V0 = (uint)(short)a.ReadU16(c.A0 + 8u);
					c.V1 = (uint)(short)a.ReadU16(c.A0 + 10u);
					c.T2 = a.ReadU32(c.SP + 84u);
					c.S3 = c.V0 - 1u;
					c.V0 = c.V1 << 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.V1 = c.T2 + c.V0;
					// The record's entries are visited last to first, raising the word at +8 of
					// the SP+96 structure to the largest byte at +2 of each entry's +16 object. A
					// count of 0 makes S3 negative and skips them.
					if ((int)c.S3 < 0) {
						a.WriteU32(c.SP + 76u, c.V1);
					} else {
						a.WriteU32(c.SP + 76u, c.V1);
						c.V0 = c.S3 << 1;
						c.V0 = c.V0 + c.S3;
						c.V0 = c.V0 << 3;
						c.V1 = c.V0 + c.V1;
						while (true) {
							Interrupts.Poll(c, m);
							c.V0 = a.ReadU32(c.V1 + 16u);
							c.T3 = a.ReadU32(c.SP + 96u);
							c.S1 = a.ReadU8(c.V0 + 2u);
							c.V0 = a.ReadU32(c.T3 + 8u);
							c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
							if (c.V0 != 0u) {
								a.WriteU32(c.T3 + 8u, c.S1);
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
					c.T2 = a.ReadU32(c.SP + 92u);
					c.T3 = a.ReadU32(c.SP + 88u);
					c.T2 = c.T2 - 12u;
					if (c.V0 == c.T3) {
						break;
					}
					a.WriteU32(c.SP + 92u, c.T2);
				}
				a.WriteU32(c.SP + 92u, c.T2);
			}
			// S1 is that largest byte times the largest count A1. When it exceeds SP+136 it
			// replaces it, and if it also exceeds SP+192, the old SP+192 is divided by the byte
			// rounding up, made odd with OR 1 and multiplied back. Old 64 with byte 8 gives 71/8 =
			// 8, then 9, then 72.
			c.T2 = a.ReadU32(c.SP + 96u);
			c.V0 = c.A1 << 16;
			c.A0 = a.ReadU32(c.T2 + 8u);
			c.V0 = (uint)((int)c.V0 >> 16);
			long p0 = (long)(int)c.A0 * (long)(int)c.V0;
			c.LO = (uint)p0;
			c.HI = (uint)(p0 >> 32);
			c.T2 = a.ReadU16(c.SP + 136u);
			c.V0 = c.T2 << 16;
			c.V0 = (uint)((int)c.V0 >> 16);
			c.S1 = c.LO;
			c.V0 = (uint)((int)c.V0 < (int)c.S1 ? 1 : 0);
			if (c.V0 == 0u) {
				c.V1 = c.S1 << 16;
			} else {
				c.V1 = c.S1 << 16;
				c.T3 = a.ReadU16(c.SP + 192u);
				c.V0 = c.T3 << 16;
				c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
				if (c.V0 == 0u) {
					a.WriteU16(c.SP + 136u, (ushort)c.S1);
				} else {
					a.WriteU16(c.SP + 136u, (ushort)c.S1);
					c.T2 = a.ReadU32(c.SP + 96u);
					c.V0 = a.ReadU16(c.T2 + 8u);
					c.V1 = c.T3 - 1u;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 16;
					c.V0 = (uint)((int)c.V0 >> 16);
					if (c.A0 != 0u) {
						if (c.V0 == 2147483648u && c.A0 == uint.MaxValue) {
							c.LO = 2147483648u;
							c.HI = 0u;
						} else {
							c.LO = (uint)((int)c.V0 / (int)c.A0);
							c.HI = (uint)((int)c.V0 % (int)c.A0);
						}
					}
					c.V0 = c.LO;
					c.S1 = c.V0 | 1u;
					long p1 = (long)(int)c.S1 * (long)(int)c.A0;
					c.LO = (uint)p1;
					c.HI = (uint)(p1 >> 32);
					c.T2 = c.LO;
					a.WriteU16(c.SP + 192u, (ushort)c.T2);
				}
			}
			// Inside this block, SP+200 is replaced by the S5+72 halfword plus 15, discarding the
			// rounded value from the start.
			c.V0 = a.ReadU16(c.S5 + 72u);
			c.V0 = c.V0 + 15u;
			a.WriteU16(c.SP + 200u, (ushort)c.V0);
		}
		c.T2 = a.ReadU16(c.SP + 136u);
		c.A2 = a.ReadU16(c.S5 + 72u);
		c.V0 = c.T2 << 16;
		c.T2 = a.ReadU16(c.SP + 144u);
		long p2 = (long)(int)c.T2 * (long)(int)c.A2;
		c.LO = (uint)p2;
		c.HI = (uint)(p2 >> 32);
		c.T3 = a.ReadU16(c.SP + 192u);
		c.V1 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		c.A0 = c.LO;
		// The width at SP+192 is lowered to SP+136 when larger.
		if (c.V0 != 0u) {
			c.T3 = a.ReadU16(c.SP + 136u);
			a.WriteU16(c.SP + 192u, (ushort)c.T3);
		}
		// A0 holds SP+144 times the S5+72 halfword from above; it lowers SP+200 when smaller, and
		// A1 keeps its sign-extended low half for the scaling further on.
		c.T2 = a.ReadU16(c.SP + 200u);
		c.V0 = c.A0 << 16;
		c.A1 = (uint)((int)c.V0 >> 16);
		c.V1 = c.T2 << 16;
		c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
		if (c.V0 == 0u) {
			c.V1 = c.A2 << 16;
		} else {
			c.V1 = c.A2 << 16;
			a.WriteU16(c.SP + 200u, (ushort)c.A0);
		}
		// S6 is SP+200 divided by the S5+72 halfword, rounded up by adding the divisor minus one
		// first: 100 with 16 gives 115/16 = 7. A zero halfword skips the division and S6 takes
		// whatever LO held.
		c.T3 = a.ReadU16(c.SP + 200u);
		c.V1 = (uint)((int)c.V1 >> 16);
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.V0 = c.V0 - 1u;
		c.V0 = c.V0 + c.V1;
		if (c.V1 != 0u) {
			if (c.V0 == 2147483648u && c.V1 == uint.MaxValue) {
				c.LO = 2147483648u;
				c.HI = 0u;
			} else {
				c.LO = (uint)((int)c.V0 / (int)c.V1);
				c.HI = (uint)((int)c.V0 % (int)c.V1);
			}
		}
		c.V0 = c.LO;
		// Only with bit 0 of S5+68 set is the halfword at S5+90 rewritten, as A1 shifted left 12
		// divided by a derived divisor. A nonzero S5+90 supplies that divisor as 15 times itself
		// shifted right by 6: 64 gives 15.
		c.V1 = a.ReadU16(c.S5 + 68u);
		c.V1 = c.V1 & 1u;
		if (c.V1 == 0u) {
			c.S6 = c.V0;
		} else {
			c.S6 = c.V0;
			c.A0 = (uint)(short)a.ReadU16(c.S5 + 90u);
			if (c.A0 == 0u) {
				c.V1 = c.A1 << 12;
			} else {
				c.V1 = c.A1 << 12;
				c.V0 = c.A0 << 4;
				c.V0 = c.V0 - c.A0;
				c.V0 = (uint)((int)c.V0 >> 6);
				if (c.V0 != 0u) {
					if (c.V1 == 2147483648u && c.V0 == uint.MaxValue) {
						c.LO = 2147483648u;
						c.HI = 0u;
					} else {
						c.LO = (uint)((int)c.V1 / (int)c.V0);
						c.HI = (uint)((int)c.V1 % (int)c.V0);
					}
				}
				c.V1 = c.LO;
				a.WriteU16(c.S5 + 90u, (ushort)c.V1);
				goto L6;
			}
			// With S5+90 zero, the divisor comes from SP+128 times 75 (times 5, then 16x less 1x),
			// shifted right by 10, then times 60: 1024 gives 75 and then 4500.
			c.T2 = a.ReadU16(c.SP + 128u);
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
				} else {
					c.LO = (uint)((int)c.A1 / (int)c.V0);
					c.HI = (uint)((int)c.A1 % (int)c.V0);
				}
			}
			c.A1 = c.LO;
			a.WriteU16(c.S5 + 90u, (ushort)c.A1);
		}
		// S4 is 24 times the SP+184 count and S3 is 56 times the signed SP+176 halfword (16x less
		// 2x, times 4). The total adds 196, 4·(S6+3) and 4·(SP+168 + 1), then 64 more, or 80 plus
		// 12 per record when the SP+96 count is positive.
		L6:
		c.T2 = a.ReadU16(c.SP + 184u);
		c.T3 = a.ReadU16(c.SP + 176u);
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
		c.T2 = a.ReadU16(c.SP + 168u);
		c.T3 = a.ReadU32(c.SP + 96u);
		c.V0 = c.T2 << 16;
		c.S0 = (uint)((int)c.V0 >> 16);
		c.V0 = c.S0 + 1u;
		c.V0 = c.V0 << 2;
		c.V1 = c.V1 + c.V0;
		c.A0 = a.ReadU32(c.T3 + 4u);
		if ((int)c.A0 <= 0) {
			c.S1 = c.V1 + 64u;
		} else {
			c.S1 = c.V1 + 64u;
			c.V1 = c.V1 + 80u;
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.S1 = c.V1 + c.V0;
		}
		// func_800A403C receives the total and zero. Its result is stored at GP+1552, and each
		// later step reloads the block from there.
		c.A0 = c.S1;
		c.A1 = 0u;
		c.RA = 2147878320u;
		func_800A403C(c, m);
		c.A0 = c.V0;
		c.A1 = c.S5;
		a.WriteU32(c.GP + 1552u, c.A0);
		// func_800234C4 receives the block, S5 and 196, the length of the area in front of the
		// first sub-array.
		c.A2 = 196u;
		c.RA = 2147878340u;
		func_800234C4(c, m);
		c.A1 = 0u;
		// Sub-arrays follow one another from offset 196 with the sizes used in the total: +32 gets
		// S4 bytes, +44 gets S3, +36 gets 4·S6 + 12, +40 gets 4·SP+168 + 4, and +24 marks what
		// follows.
		c.A2 = 2u;
		c.V0 = c.S2 << ((int)c.A2 & 31);
		c.T0 = a.ReadU32(c.GP + 1552u);
		c.V0 = c.V0 + 12u;
		c.V1 = c.T0 + 196u;
		a.WriteU32(c.T0 + 32u, c.V1);
		c.V1 = c.V1 + c.S4;
		a.WriteU32(c.T0 + 44u, c.V1);
		c.V1 = c.V1 + c.S3;
		a.WriteU32(c.T0 + 36u, c.V1);
		c.V1 = c.V1 + c.V0;
		c.V0 = c.S0 << ((int)c.A2 & 31);
		c.V0 = c.V0 + 4u;
		a.WriteU32(c.T0 + 40u, c.V1);
		c.V1 = c.V1 + c.V0;
		a.WriteU32(c.T0 + 24u, c.V1);
		// SP+192 and SP+200 go to +84 and +86. func_8009EFC4 then receives block+80, with A1 and
		// A3 zero and A2 still 2, and its result is kept at +28.
		c.T2 = a.ReadU16(c.SP + 192u);
		c.A3 = c.A1;
		a.WriteU16(c.T0 + 84u, (ushort)c.T2);
		c.T3 = a.ReadU16(c.SP + 200u);
		c.A0 = c.T0 + 80u;
		a.WriteU16(c.T0 + 86u, (ushort)c.T3);
		c.RA = 2147878436u;
		func_8009EFC4(c, m);
		// The +86 halfword grows by 4 plus the halfwords at S5+104 and S5+106, and by 40 more when
		// the word at +8 equals one fixed address.
		c.A1 = a.ReadU32(c.GP + 1552u);
		c.A0 = a.ReadU16(c.A1 + 86u);
		a.WriteU32(c.A1 + 28u, c.V0);
		c.A0 = c.A0 + 4u;
		a.WriteU16(c.A1 + 86u, (ushort)c.A0);
		c.V0 = a.ReadU16(c.S5 + 104u);
		c.V1 = a.ReadU16(c.S5 + 106u);
		c.V0 = c.V0 + c.V1;
		c.A0 = c.A0 + c.V0;
		c.V0 = 2148401152u;
		c.V1 = a.ReadU32(c.A1 + 8u);
		c.V0 = c.V0 - 23524u;
		if (c.V1 != c.V0) {
			a.WriteU16(c.A1 + 86u, (ushort)c.A0);
		} else {
			a.WriteU16(c.A1 + 86u, (ushort)c.A0);
			c.V0 = c.A0 + 40u;
			a.WriteU16(c.A1 + 86u, (ushort)c.V0);
		}
		// +80 becomes 256 minus half the signed SP+192: 100 gives 206.
		c.V0 = 256u;
		c.T2 = a.ReadU16(c.SP + 192u);
		c.A0 = a.ReadU32(c.GP + 1552u);
		c.V1 = c.T2 << 16;
		c.V1 = (uint)((int)c.V1 >> 17);
		c.V0 = c.V0 - c.V1;
		a.WriteU16(c.A0 + 80u, (ushort)c.V0);
		// +82 is 120 minus half of +86 when SP+216 is nonzero, and 208 minus all of +86 when it is
		// zero; +86 of 40 gives 100 or 168.
		c.T3 = a.ReadU32(c.SP + 216u);
		if (c.T3 != 0u) {
			c.V0 = 120u;
		} else {
			c.V0 = 120u;
			c.V1 = a.ReadU16(c.A0 + 86u);
			c.V0 = 208u;
			goto L7;
		}
		c.V1 = a.ReadU16(c.A0 + 86u);
		c.V1 = c.V1 << 16;
		c.V1 = (uint)((int)c.V1 >> 17);
		L7:
		c.V0 = c.V0 - c.V1;
		a.WriteU16(c.A0 + 82u, (ushort)c.V0);
		// When the SP+96 structure has records, its +12 word becomes SP+192 divided by its +8
		// maximum. A3 starts 20 bytes past the SP+92 pointer and steps 12 bytes per record,
		// reading the count at A3 and the first index at A3+2. S3 counts records and is written to
		// each entry's +11 byte.
		c.T2 = a.ReadU32(c.SP + 96u);
		c.V0 = a.ReadU32(c.T2 + 4u);
		if ((int)c.V0 > 0) {
			c.T3 = a.ReadU16(c.SP + 192u);
			c.V0 = a.ReadU32(c.T2 + 8u);
			c.V1 = c.T3 << 16;
			c.A0 = (uint)((int)c.V1 >> 16);
			if (c.V0 != 0u) {
				if (c.A0 == 2147483648u && c.V0 == uint.MaxValue) {
					c.LO = 2147483648u;
					c.HI = 0u;
				} else {
					c.LO = (uint)((int)c.A0 / (int)c.V0);
					c.HI = (uint)((int)c.A0 % (int)c.V0);
				}
			}
			c.V0 = c.LO;
			c.V1 = a.ReadU32(c.T2 + 4u);
			c.S3 = 0u;
			if ((int)c.V1 <= 0) {
				a.WriteU32(c.T2 + 12u, c.V0);
			} else {
				a.WriteU32(c.T2 + 12u, c.V0);
				c.T2 = a.ReadU32(c.SP + 92u);
				c.T1 = c.A0;
				c.A3 = c.T2 + 8u;
				c.A3 = c.A3 + 12u;
				c.T3 = a.ReadU32(c.SP + 96u);
				while (true) {
					Interrupts.Poll(c, m);
					// A record spans its count times the maximum. When SP+192 exceeds that span,
					// half the leftover becomes the start offset in SP+136; otherwise the offset
					// is 0. Width 100 with 3 entries of 8 gives (100-24)/2 = 38.
					c.V1 = (uint)(short)a.ReadU16(c.A3);
					c.V0 = a.ReadU32(c.T3 + 8u);
					long p9 = (long)(int)c.V1 * (long)(int)c.V0;
					c.LO = (uint)p9;
					c.HI = (uint)(p9 >> 32);
					c.T2 = c.LO;
					c.V0 = c.T2 << 16;
					c.V1 = (uint)((int)c.V0 >> 16);
					c.V0 = (uint)((int)c.T1 < (int)c.V1 ? 1 : 0);
					if (c.V0 != 0u) {
						c.V0 = c.T1 - c.V1;
					} else {
						c.V0 = c.T1 - c.V1;
						c.V0 = c.V0 >> 1;
						goto L8;
					}
					c.V0 = 0u;
					L8:
					a.WriteU16(c.SP + 136u, (ushort)c.V0);
					c.V0 = (uint)(short)a.ReadU16(c.A3);
					c.V1 = (uint)(short)a.ReadU16(c.A3 + 2u);
					c.T3 = a.ReadU32(c.SP + 84u);
					c.A1 = c.V0 - 1u;
					c.V0 = c.V1 << 1;
					c.V0 = c.V0 + c.V1;
					c.V0 = c.V0 << 3;
					c.V0 = c.T3 + c.V0;
					if ((int)c.A1 < 0) {
						a.WriteU32(c.SP + 76u, c.V0);
					} else {
						a.WriteU32(c.SP + 76u, c.V0);
						c.T2 = a.ReadU16(c.SP + 136u);
						c.V0 = c.T2 << 16;
						c.T0 = (uint)((int)c.V0 >> 16);
						c.V0 = c.A1 << 1;
						c.V0 = c.V0 + c.A1;
						c.A2 = c.V0 << 3;
						// Each entry, last to first, gets index·max + (max − its object's +2
						// byte)/2 + offset in both +4 and +8. Index 2, max 8, byte 6 and offset 38
						// give 16 + 1 + 38 = 55.
						while (true) {
							Interrupts.Poll(c, m);
							c.T3 = a.ReadU32(c.SP + 96u);
							c.A0 = a.ReadU32(c.T3 + 8u);
							long p10 = (long)(int)c.A1 * (long)(int)c.A0;
							c.LO = (uint)p10;
							c.HI = (uint)(p10 >> 32);
							c.V1 = a.ReadU32(c.SP + 76u);
							c.V1 = c.A2 + c.V1;
							c.V0 = a.ReadU32(c.V1 + 16u);
							c.A2 = c.A2 - 24u;
							c.V0 = a.ReadU8(c.V0 + 2u);
							c.A1 = c.A1 - 1u;
							a.WriteU8(c.V1 + 11u, (byte)c.S3);
							c.A0 = c.A0 - c.V0;
							c.S1 = (uint)((int)c.A0 >> 1);
							c.T2 = c.LO;
							c.V0 = c.T2 + c.S1;
							c.S1 = c.V0 + c.T0;
							a.WriteU16(c.V1 + 4u, (ushort)c.S1);
							if ((int)c.A1 < 0) {
								break;
							}
							a.WriteU16(c.V1 + 8u, (ushort)c.S1);
						}
						a.WriteU16(c.V1 + 8u, (ushort)c.S1);
					}
					c.T3 = a.ReadU32(c.SP + 96u);
					c.V0 = a.ReadU32(c.T3 + 4u);
					c.S3 = c.S3 + 1u;
					c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
					if (c.V0 == 0u) {
						break;
					}
					c.A3 = c.A3 + 12u;
				}
				c.A3 = c.A3 + 12u;
			}
			// +48 points 64 bytes past +24, and +52 points 16 bytes further. func_800234C4 then
			// receives +48 with the SP+96 structure and 16, and +52 with the SP+88 records and 12
			// bytes per record, filling the room reserved in the total.
			c.A3 = a.ReadU32(c.GP + 1552u);
			c.A2 = 16u;
			c.V1 = a.ReadU32(c.A3 + 24u);
			c.A1 = a.ReadU32(c.SP + 96u);
			c.V0 = c.V1 + 64u;
			a.WriteU32(c.A3 + 48u, c.V0);
			c.A0 = c.V0;
			c.V1 = c.V1 + 80u;
			a.WriteU32(c.A3 + 52u, c.V1);
			c.RA = 2147878948u;
			func_800234C4(c, m);
			c.A1 = a.ReadU32(c.SP + 88u);
			c.T2 = a.ReadU32(c.SP + 96u);
			c.V0 = a.ReadU32(c.GP + 1552u);
			c.V1 = a.ReadU32(c.T2 + 4u);
			c.A0 = a.ReadU32(c.V0 + 52u);
			c.A2 = c.V1 << 1;
			c.A2 = c.A2 + c.V1;
			c.A2 = c.A2 << 2;
			c.RA = 2147878984u;
			func_800234C4(c, m);
		}
		// +134 takes S6 and +136 takes SP+168.
		c.V1 = a.ReadU32(c.GP + 1552u);
		a.WriteU16(c.V1 + 134u, (ushort)c.S6);
		c.T3 = a.ReadU16(c.SP + 168u);
		c.V0 = 2148401152u;
		a.WriteU16(c.V1 + 136u, (ushort)c.T3);
		c.T2 = a.ReadU32(c.SP + 220u);
		c.V0 = c.V0 + 21032u;
		// Unless SP+220 points at one fixed address, its first three bytes are inverted, doubled
		// and capped at 255 into +128, +129 and +130. 0xC0 inverts to 63 and gives 126; 0x10
		// inverts to 239, whose double 478 is capped to 255.
		if (c.T2 == c.V0) {
			c.A0 = c.V1;
		} else {
			c.A0 = c.V1;
			c.V0 = a.ReadU8(c.T2);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255u;
			c.V0 = c.V0 << 1;
			c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255u;
			}
			a.WriteU8(c.A0 + 128u, (byte)c.V0);
			c.T3 = a.ReadU32(c.SP + 220u);
			c.V0 = a.ReadU8(c.T3 + 1u);
			c.A0 = a.ReadU32(c.GP + 1552u);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255u;
			c.V0 = c.V0 << 1;
			c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255u;
			}
			a.WriteU8(c.A0 + 129u, (byte)c.V0);
			c.T2 = a.ReadU32(c.SP + 220u);
			c.V0 = a.ReadU8(c.T2 + 2u);
			c.A0 = a.ReadU32(c.GP + 1552u);
			c.V1 = ~(0u | c.V0);
			c.V0 = c.V1 & 255u;
			c.V0 = c.V0 << 1;
			c.V0 = (uint)((int)c.V0 < 256 ? 1 : 0);
			if (c.V0 != 0u) {
				c.V0 = c.V1 << 1;
			} else {
				c.V0 = c.V1 << 1;
				c.V0 = 255u;
			}
			a.WriteU8(c.A0 + 130u, (byte)c.V0);
		}
		// +124 gets 128, +180 gets 6, +96 gets the word at GP+2008, and +100 gets a word from a
		// fixed address masked with 786432.
		c.V0 = c.S6 << 16;
		c.S3 = (uint)((int)c.V0 >> 16);
		c.A0 = a.ReadU32(c.GP + 1552u);
		c.V1 = a.ReadU32(c.GP + 2008u);
		c.V0 = 128u;
		a.WriteU16(c.A0 + 124u, (ushort)c.V0);
		c.V0 = 6u;
		a.WriteU32(c.A0 + 180u, c.V0);
		c.V0 = 2148466688u;
		a.WriteU32(c.A0 + 96u, c.V1);
		c.V1 = 786432u;
		c.V0 = a.ReadU32(c.V0 + 6444u);
		c.S0 = a.ReadU32(c.A0 + 36u);
		c.V0 = c.V0 & c.V1;
		// Runs S6+1 times, storing each func_800A6758 result in the pointer array at +36 through
		// S0 and calling func_800A78C0 on it with (0,1) and then (1,1). The arguments are 0, a
		// fixed address, +28, the signed SP+152, and stack words 0, 0, the signed +84 and the
		// signed S5+72.
		if ((int)c.S3 < 0) {
			a.WriteU32(c.A0 + 100u, c.V0);
		} else {
			a.WriteU32(c.A0 + 100u, c.V0);
			c.A0 = 0u;
			while (true) {
				Interrupts.Poll(c, m);
				c.A1 = 2148335616u;
				c.V1 = a.ReadU32(c.GP + 1552u);
				c.T3 = a.ReadU16(c.SP + 152u);
				c.A1 = c.A1 - 6928u;
				a.WriteU32(c.SP + 16u, 0u);
				a.WriteU32(c.SP + 20u, 0u);
				c.V0 = (uint)(short)a.ReadU16(c.V1 + 84u);
				c.S3 = c.S3 - 1u;
				a.WriteU32(c.SP + 24u, c.V0);
				c.V0 = (uint)(short)a.ReadU16(c.S5 + 72u);
				c.A3 = c.T3 << 16;
				a.WriteU32(c.SP + 28u, c.V0);
				c.A2 = a.ReadU32(c.V1 + 28u);
				c.A3 = (uint)((int)c.A3 >> 16);
				c.RA = 2147879288u;
				func_800A6758(c, m);
				c.A1 = 0u;
				a.WriteU32(c.S0, c.V0);
				a.WriteU16(c.V0 + 22u, (ushort)0);
				c.A0 = a.ReadU32(c.S0);
				c.A2 = 1u;
				c.RA = 2147879312u;
				func_800A78C0(c, m);
				c.A1 = 1u;
				c.A2 = c.A1;
				c.A0 = a.ReadU32(c.S0);
				c.S0 = c.S0 + 4u;
				c.RA = 2147879332u;
				func_800A78C0(c, m);
				if ((int)c.S3 < 0) {
					break;
				}
				c.A0 = 0u;
			}
			c.A0 = 0u;
		}
		// The halfwords at SP+34 and then SP+32, paired with S5+106 and S5+104, can fill two more
		// slots; +120 starts at S6+1 and counts each one filled. A zero halfword is skipped, bit
		// 15 picks one of two fixed addresses for A1, and the low 15 bits go in A3.
		c.S3 = 1u;
		c.S2 = c.S5 + 2u;
		c.S1 = c.SP + 34u;
		c.V1 = a.ReadU32(c.GP + 1552u);
		c.V0 = c.S6 + c.S3;
		a.WriteU16(c.V1 + 120u, (ushort)c.V0);
		while (true) {
			Interrupts.Poll(c, m);
			c.V0 = (uint)(short)a.ReadU16(c.S1);
			if (c.V0 == 0u) {
				c.V0 = c.V0 & 32768u;
			} else {
				c.V0 = c.V0 & 32768u;
				if (c.V0 == 0u) {
					c.V0 = 2148335616u;
				} else {
					c.V0 = 2148335616u;
					c.A1 = c.V0 - 6916u;
					goto L9;
				}
				c.V0 = 2148335616u;
				c.A1 = c.V0 - 6928u;
				L9:
				c.A3 = a.ReadU16(c.S1);
				c.V0 = a.ReadU32(c.GP + 1552u);
				a.WriteU32(c.SP + 16u, 0u);
				a.WriteU32(c.SP + 20u, 0u);
				c.V0 = (uint)(short)a.ReadU16(c.V0 + 84u);
				a.WriteU32(c.SP + 24u, c.V0);
				// The fourth stack word is S5+72 times the paired halfword, sign-extended from 16
				// bits; A2 is the word at GP+1504.
				c.V1 = a.ReadU16(c.S5 + 72u);
				c.V0 = a.ReadU16(c.S2 + 104u);
				long p11 = (long)(int)c.V1 * (long)(int)c.V0;
				c.LO = (uint)p11;
				c.HI = (uint)(p11 >> 32);
				c.A0 = 0u;
				c.A2 = a.ReadU32(c.GP + 1504u);
				c.A3 = c.A3 & 32767u;
				c.T2 = c.LO;
				c.V0 = c.T2 << 16;
				c.V0 = (uint)((int)c.V0 >> 16);
				a.WriteU32(c.SP + 28u, c.V0);
				c.RA = 2147879480u;
				func_800A6758(c, m);
				c.A0 = c.V0;
				c.A1 = 0u;
				c.A2 = 1u;
				a.WriteU32(c.S0, c.A0);
				c.RA = 2147879500u;
				func_800A78C0(c, m);
				c.A1 = 1u;
				c.A0 = a.ReadU32(c.S0);
				c.A2 = c.A1;
				c.RA = 2147879516u;
				func_800A78C0(c, m);
				c.V1 = a.ReadU32(c.GP + 1552u);
				c.V0 = a.ReadU16(c.V1 + 120u);
				c.S0 = c.S0 + 4u;
				c.V0 = c.V0 + 1u;
				a.WriteU16(c.V1 + 120u, (ushort)c.V0);
			}
			c.S2 = c.S2 - 2u;
			c.S3 = c.S3 - 1u;
			if ((int)c.S3 < 0) {
				break;
			}
			c.S1 = c.S1 - 2u;
		}
		// Second pass over the SP+184 entries from SP+84, with S4 walking the 28-byte records at
		// +44 and SP+228 holding half of SP+192. S6 stays 0 here, so adding it changes nothing.
		c.S1 = c.S1 - 2u;
		c.T3 = a.ReadU16(c.SP + 184u);
		c.V1 = a.ReadU32(c.GP + 1552u);
		c.T2 = a.ReadU32(c.SP + 84u);
		c.V0 = c.T3 << 16;
		c.S3 = (uint)((int)c.V0 >> 16);
		a.WriteU32(c.SP + 76u, c.T2);
		c.S4 = a.ReadU32(c.V1 + 44u);
		if ((int)c.S3 <= 0) {
			c.S6 = 0u;
		} else {
			c.S6 = 0u;
			c.T3 = a.ReadU16(c.SP + 192u);
			c.V0 = c.T3 << 16;
			c.V0 = (uint)((int)c.V0 >> 17);
			a.WriteU32(c.SP + 228u, c.V0);
			c.FP = 1u;
			c.S7 = 3774873600u;
			c.S7 = c.S7 | 512u;
			while (true) {
				Interrupts.Poll(c, m);
				c.S1 = a.ReadU32(c.SP + 76u);
				c.V0 = a.ReadU16(c.S1 + 2u);
				c.V0 = c.V0 & 1u;
				// Only entries with bit 0 of +2 set are handled. Their +12 gets the next record
				// pointer, and +6 gets the S5+74 halfword less half of byte +3 of the +16 object.
				if (c.V0 != 0u) {
					c.V0 = a.ReadU32(c.S1 + 16u);
					c.V1 = a.ReadU16(c.S5 + 74u);
					c.A0 = a.ReadU16(c.S1 + 2u);
					c.V0 = a.ReadU8(c.V0 + 3u);
					a.WriteU32(c.S1 + 12u, c.S4);
					c.V0 = c.V0 >> 1;
					c.V1 = c.V1 - c.V0;
					// Bit 1 sets +4 to half of SP+192 less half of the object's +2 byte; failing
					// that, bit 2 sets it to SP+192 less that byte.
					c.V0 = c.A0 & 2u;
					if (c.V0 == 0u) {
						a.WriteU16(c.S1 + 6u, (ushort)c.V1);
					} else {
						a.WriteU16(c.S1 + 6u, (ushort)c.V1);
						c.V0 = a.ReadU32(c.S1 + 16u);
						c.V0 = a.ReadU8(c.V0 + 2u);
						c.T2 = a.ReadU32(c.SP + 228u);
						c.V0 = c.V0 >> 1;
						c.V0 = c.T2 - c.V0;
						goto L10;
					}
					c.V0 = c.A0 & 4u;
					if (c.V0 == 0u) {
						goto L11;
					}
					c.V0 = a.ReadU32(c.S1 + 16u);
					c.T3 = a.ReadU16(c.SP + 192u);
					c.V0 = a.ReadU8(c.V0 + 2u);
					c.V0 = c.T3 - c.V0;
					L10:
					c.V0 = c.S6 + c.V0;
					a.WriteU16(c.S1 + 4u, (ushort)c.V0);
					goto L12;
					// With neither bit set, +4 grows by half of the object's +2 byte modulo ten.
					// The unsigned multiply-high and shift by 3 give the quotient by ten, and ten
					// times it is subtracted: 37 gives 3, remainder 7, so +4 rises by 3.
					L11:
					c.V0 = a.ReadU32(c.S1 + 16u);
					c.V1 = a.ReadU8(c.V0 + 2u);
					c.V0 = 3435921408u;
					c.V0 = c.V0 | 52429u;
					ulong p18 = (ulong)c.V1 * (ulong)c.V0;
					c.LO = (uint)p18;
					c.HI = (uint)(p18 >> 32);
					c.T2 = c.HI;
					c.A0 = c.T2 >> 3;
					c.V0 = c.A0 << 2;
					c.V0 = c.V0 + c.A0;
					c.V0 = c.V0 << 1;
					c.V1 = c.V1 - c.V0;
					c.V1 = c.V1 & 255u;
					c.V0 = a.ReadU16(c.S1 + 4u);
					c.V1 = c.V1 >> 1;
					c.V1 = c.V1 + c.V0;
					c.V1 = c.S6 + c.V1;
					a.WriteU16(c.S1 + 4u, (ushort)c.V1);
					// Two 28-byte records are filled per entry: +3 gets 1, +4 the S7 word, +11
					// gets 4, +15 gets 100. func_800A4CBC then receives the record and record+8,
					// after which bit 1 is set in +15 and the entry's +4 goes to +16.
					L12:
					c.S2 = 0u;
					c.S0 = c.S4 + 16u;
					while (true) {
						Interrupts.Poll(c, m);
						c.A0 = c.S4;
						c.A1 = c.S4 + 8u;
						c.V0 = 4u;
						a.WriteU8(c.S0 - 5u, (byte)c.V0);
						c.V0 = 100u;
						a.WriteU8(c.S0 - 13u, (byte)c.FP);
						a.WriteU32(c.S0 - 12u, c.S7);
						a.WriteU8(c.S0 - 1u, (byte)c.V0);
						c.RA = 2147879880u;
						func_800A4CBC(c, m);
						c.V0 = a.ReadU8(c.S0 - 1u);
						c.S4 = c.S4 + 28u;
						c.V0 = c.V0 | 2u;
						a.WriteU8(c.S0 - 1u, (byte)c.V0);
						c.V0 = c.S2 + 1u;
						c.S2 = c.V0;
						c.V0 = c.V0 << 16;
						c.V0 = (uint)((int)c.V0 >> 16);
						c.V1 = a.ReadU16(c.S1 + 4u);
						c.V0 = (uint)((int)c.V0 < 2 ? 1 : 0);
						a.WriteU16(c.S0, (ushort)c.V1);
						if (c.V0 == 0u) {
							break;
						}
						c.S0 = c.S0 + 28u;
					}
					c.S0 = c.S0 + 28u;
					// func_80062178 receives the entry and its +16 object pointer.
					c.A1 = a.ReadU32(c.S1 + 16u);
					c.A0 = c.S1;
					c.RA = 2147879944u;
					func_80062178(c, m);
				}
				// S3 counts down from the SP+184 count while SP+76 advances 24 bytes per entry.
				c.V0 = a.ReadU32(c.SP + 76u);
				c.S3 = c.S3 - 1u;
				c.V0 = c.V0 + 24u;
				if ((int)c.S3 <= 0) {
					break;
				}
				a.WriteU32(c.SP + 76u, c.V0);
			}
			a.WriteU32(c.SP + 76u, c.V0);
		}
		// func_800234C4 receives +32 with the entry base and 24 bytes per entry, the size reserved
		// for that area.
		c.V0 = a.ReadU32(c.GP + 1552u);
		c.A1 = a.ReadU32(c.SP + 84u);
		c.T3 = a.ReadU16(c.SP + 184u);
		c.A0 = a.ReadU32(c.V0 + 32u);
		c.V0 = c.T3 << 16;
		c.V0 = (uint)((int)c.V0 >> 16);
		c.A2 = c.V0 << 1;
		c.A2 = c.A2 + c.V0;
		c.A2 = c.A2 << 3;
		c.RA = 2147880004u;
		func_800234C4(c, m);
		c.RA = 2147880012u;
		func_80062040(c, m);
		// func_80060DB8 receives block+80 and the stack buffer at SP+40. func_80025BD8 then takes
		// that buffer with 4 and an address 8 below the fixed word that has just received the
		// block's +128 word.
		c.S0 = c.SP + 40u;
		c.A0 = a.ReadU32(c.GP + 1552u);
		c.A1 = c.S0;
		c.A0 = c.A0 + 80u;
		c.RA = 2147880032u;
		func_80060DB8(c, m);
		c.A0 = c.S0;
		c.A1 = 4u;
		c.V1 = 2148401152u;
		c.V0 = a.ReadU32(c.GP + 1552u);
		c.A2 = c.V1 - 23488u;
		c.V0 = a.ReadU32(c.V0 + 128u);
		c.A2 = c.A2 - 8u;
		a.WriteU32(c.V1 - 23488u, c.V0);
		c.RA = 2147880068u;
		func_80025BD8(c, m);
		// The result goes to +60, and +88 becomes its +26 halfword less +82.
		c.A0 = a.ReadU32(c.GP + 1552u);
		a.WriteU32(c.A0 + 60u, c.V0);
		c.V0 = a.ReadU16(c.V0 + 26u);
		c.V1 = a.ReadU16(c.A0 + 82u);
		c.V0 = c.V0 - c.V1;
		a.WriteU16(c.A0 + 88u, (ushort)c.V0);
		// A zero word at S5+8 clears +56; otherwise func_80062798 and func_80062A98 run.
		c.V0 = a.ReadU32(c.S5 + 8u);
		if (c.V0 == 0u) {
			a.WriteU32(c.A0 + 56u, 0u);
		} else {
			c.RA = 2147880132u;
			func_80062798(c, m);
			c.RA = 2147880140u;
			func_80062A98(c, m);
		}
		// func_800A42B4 receives S5 before RA, FP, S7 through S0 are reloaded from SP+232..268 and
		// the 272-byte frame is released.
		c.A0 = c.S5;
		c.RA = 2147880148u;
		func_800A42B4(c, m);
		c.RA = a.ReadU32(c.SP + 268u);
		c.FP = a.ReadU32(c.SP + 264u);
		c.S7 = a.ReadU32(c.SP + 260u);
		c.S6 = a.ReadU32(c.SP + 256u);
		c.S5 = a.ReadU32(c.SP + 252u);
		c.S4 = a.ReadU32(c.SP + 248u);
		c.S3 = a.ReadU32(c.SP + 244u);
		c.S2 = a.ReadU32(c.SP + 240u);
		c.S1 = a.ReadU32(c.SP + 236u);
		c.S0 = a.ReadU32(c.SP + 232u);
		c.SP = c.SP + 272u;
	}

}
