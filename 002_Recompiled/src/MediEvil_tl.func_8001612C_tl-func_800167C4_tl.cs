/*
 * Command handlers that act on the record whose address is stored at 0x800F0000 − 0x23E4. They
 * read their operands through the cursor held in that record's +0x178 field, and a handler that
 * finishes moves the cursor past its operands (4, 8, 12, 20 or 24 bytes) and sets V0 to 1. The
 * wait handlers leave the cursor where it is and return 0 while the record field they test is
 * nonzero. func_8001612C_tl walks a chain of 8-byte points and adds func_8009B1AC's result for
 * each step; func_8001617C_tl and func_80016180_tl re-enter its forward loop. The fields that
 * func_800164F0_tl and func_80016608_tl write (+0x188, +0x100, +0x104) are the ones func_8001659C
 * and func_800167C4_tl poll.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Dispatch;
using ZalriVel.Runtime.Memory;
namespace Recompiled;

public static partial class MediEvil_tl
{
	/// <summary>
	/// Walks a path of point segments from the point at A3, forward when the word at A0+44 is
	/// positive and backward otherwise. It stops at the segment and point given by cursor words +4
	/// and +8, adding func_8009B1AC's result for each step into S4. Expects a 56-byte frame whose
	/// saved S0–S6 and RA are restored on exit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8001612C_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		// S5 = *(V1+12) + (V0+A1)*4, so V0+A1 = 3 selects byte offset 12. The word at S5+12 points
		// to a pointer to the byte list of segment numbers.
		c.V0 = c.V0 + c.A1;
		c.V1 = a.ReadU32(c.V1 + 12);
		c.V0 = c.V0 << 2;
		c.S5 = c.V1 + c.V0;
		c.V0 = a.ReadU32(c.S5 + 12);
		// S2 is the position in the segment list (from A0+36), S0 the point index inside the
		// segment (from A0+16), and S4 the running sum, starting at zero.
		c.S2 = a.ReadU32(c.A0 + 36);
		c.V0 = a.ReadU32(c.V0 + 0);
		c.S4 = 0;
		c.V0 = c.V0 + c.S2;
		// The segment number times 12 (×3 then <<2) indexes 12-byte segment records in the table
		// at *(*(A2+96)+12); segment 5 gives offset 60.
		c.V1 = a.ReadU8(c.V0 + 0);
		c.S0 = a.ReadU32(c.A0 + 16);
		c.V0 = c.V1 << 1;
		c.V0 = c.V0 + c.V1;
		c.V1 = a.ReadU32(c.A2 + 96);
		c.A0 = a.ReadU32(c.A0 + 44);
		c.V1 = a.ReadU32(c.V1 + 12);
		c.V0 = c.V0 << 2;
		if ((int) c.A0 <= 0) {
			c.S3 = c.V1 + c.V0;
		} else {
			c.S3 = c.V1 + c.V0;
			// The forward loop reaches the segment table through S6 (taken from T0) +24, while the
			// backward loop uses the fixed address 0x800F0000 − 0x119C instead.
			c.S6 = c.T0;
			while (true) {
				Interrupts.Poll(c, m);
				// Byte +0 of a segment record is its point count. Only indices 0..count−2 are
				// visited, so with count 5 the walk uses 0–3, and reaching 4 wraps S0 to 0 in the
				// next listed segment.
				c.V0 = a.ReadU8(c.S3 + 0);
				c.S0 = c.S0 + 1;
				c.V0 = c.V0 - 1;
				c.V0 = (uint) ((int) c.S0 < (int) c.V0 ? 1 : 0);
				if (c.V0 == 0) {
					c.S0 = 0;
					c.S2 = c.S2 + 1;
					c.V0 = a.ReadU32(c.S5 + 12);
					c.V1 = a.ReadU32(c.S6 + 24);
					c.V0 = a.ReadU32(c.V0 + 0);
					c.V1 = a.ReadU32(c.V1 + 96);
					c.V0 = c.V0 + c.S2;
					c.A0 = a.ReadU8(c.V0 + 0);
					c.V1 = a.ReadU32(c.V1 + 12);
					c.V0 = c.A0 << 1;
					c.V0 = c.V0 + c.A0;
					c.V0 = c.V0 << 2;
					c.S3 = c.V1 + c.V0;
				}
				// S1 = point S0 in the segment's array at +8, at 8 bytes per point.
				c.V1 = a.ReadU32(c.S3 + 8);
				c.V0 = c.S0 << 3;
				c.S1 = c.V1 + c.V0;
				// Per axis, the current point minus the previous one (A3) is stored as 16 bits at
				// SP+16/18/20, then sign-extended from its low half and squared. For example, 10 −
				// 20 leaves 0xFFFFFFF6, which reads back as −10 and squares to 100. The three
				// squares summed in A0 are the argument to func_8009B1AC.
				c.V1 = a.ReadU16(c.S1 + 0);
				c.V0 = a.ReadU16(c.A3 + 0);
				c.V1 = c.V1 - c.V0;
				c.V0 = c.V1 << 16;
				c.V0 = (uint) ((int) c.V0 >> 16);
				// LO and HI model the multiply result registers; only LO is taken.
				long _mult1 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
				c.LO = ((uint) _mult1);
				c.HI = ((uint) (_mult1 >> 32));
				a.WriteU16(c.SP + 16, (ushort) (c.V1 & 0xFFFF));
				c.V1 = a.ReadU16(c.S1 + 2);
				c.V0 = a.ReadU16(c.A3 + 2);
				c.V1 = c.V1 - c.V0;
				c.A1 = c.LO;
				c.V0 = c.V1 << 16;
				c.V0 = (uint) ((int) c.V0 >> 16);
				long _mult2 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
				c.LO = ((uint) _mult2);
				c.HI = ((uint) (_mult2 >> 32));
				a.WriteU16(c.SP + 18, (ushort) (c.V1 & 0xFFFF));
				c.V1 = a.ReadU16(c.S1 + 4);
				c.V0 = a.ReadU16(c.A3 + 4);
				c.V1 = c.V1 - c.V0;
				c.A0 = c.LO;
				c.V0 = c.V1 << 16;
				c.V0 = (uint) ((int) c.V0 >> 16);
				long _mult = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
				c.LO = ((uint) _mult);
				c.HI = ((uint) (_mult >> 32));
				a.WriteU16(c.SP + 20, (ushort) (c.V1 & 0xFFFF));
				c.A0 = c.A1 + c.A0;
				c.A2 = c.LO;
				c.A0 = c.A0 + c.A2;
				c.RA = 0x8001624C;
				MediEvil_game.func_8009B1AC(c, m);
				c.V1 = 0x800F0000;
				// Signed stop test: keep going while S2 is below cursor+4; once S2 has reached it,
				// stop when S0 has also reached cursor+8.
				c.V1 = a.ReadU32(c.V1 - 0x23E4);
				c.A0 = a.ReadU32(c.V1 + 0x178);
				c.V1 = a.ReadU32(c.A0 + 4);
				c.V1 = (uint) ((int) c.S2 < (int) c.V1 ? 1 : 0);
				if (c.V1 != 0) {
					c.S4 = c.S4 + c.V0;
				} else {
					c.S4 = c.S4 + c.V0;
					c.V0 = a.ReadU32(c.A0 + 8);
					c.V0 = (uint) ((int) c.S0 < (int) c.V0 ? 1 : 0);
					if (c.V0 == 0) {
						c.V0 = 0x800F0000;
						// V0 carries the upper address half that the tail subtracts 0x23E4 from.
						goto L_80016400;
					}
					c.V0 = 0x800F0000;
				}
				// The point just measured becomes the previous point for the next step.
				c.A3 = c.S1;
			}
		}
		c.V0 = 0x800F0000;
		c.S6 = c.V0 - 0x119C;
		// Backward walk, mirroring the forward one with the comparisons reversed. It stops once S2
		// ≤ cursor+4 and S0 ≤ cursor+8.
		while (true) {
			Interrupts.Poll(c, m);
			c.V1 = a.ReadU32(c.S3 + 8);
			c.V0 = c.S0 << 3;
			c.S1 = c.V1 + c.V0;
			c.V1 = a.ReadU16(c.S1 + 0);
			c.V0 = a.ReadU16(c.A3 + 0);
			c.V1 = c.V1 - c.V0;
			c.V0 = c.V1 << 16;
			c.V0 = (uint) ((int) c.V0 >> 16);
			long _mult3 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
			c.LO = ((uint) _mult3);
			c.HI = ((uint) (_mult3 >> 32));
			a.WriteU16(c.SP + 16, (ushort) (c.V1 & 0xFFFF));
			c.V1 = a.ReadU16(c.S1 + 2);
			c.V0 = a.ReadU16(c.A3 + 2);
			c.V1 = c.V1 - c.V0;
			c.A1 = c.LO;
			c.V0 = c.V1 << 16;
			c.V0 = (uint) ((int) c.V0 >> 16);
			long _mult4 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
			c.LO = ((uint) _mult4);
			c.HI = ((uint) (_mult4 >> 32));
			a.WriteU16(c.SP + 18, (ushort) (c.V1 & 0xFFFF));
			c.V1 = a.ReadU16(c.S1 + 4);
			c.V0 = a.ReadU16(c.A3 + 4);
			c.V1 = c.V1 - c.V0;
			c.A0 = c.LO;
			c.V0 = c.V1 << 16;
			c.V0 = (uint) ((int) c.V0 >> 16);
			long _mult5 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
			c.LO = ((uint) _mult5);
			c.HI = ((uint) (_mult5 >> 32));
			a.WriteU16(c.SP + 20, (ushort) (c.V1 & 0xFFFF));
			c.A0 = c.A1 + c.A0;
			c.A2 = c.LO;
			c.A0 = c.A0 + c.A2;
			c.RA = 0x8001631C;
			MediEvil_game.func_8009B1AC(c, m);
			c.V1 = 0x800F0000;
			c.V1 = a.ReadU32(c.V1 - 0x23E4);
			c.A0 = a.ReadU32(c.V1 + 0x178);
			c.V1 = a.ReadU32(c.A0 + 4);
			c.V1 = (uint) ((int) c.V1 < (int) c.S2 ? 1 : 0);
			if (c.V1 != 0) {
				c.S4 = c.S4 + c.V0;
			} else {
				c.S4 = c.S4 + c.V0;
				c.V0 = a.ReadU32(c.A0 + 8);
				c.V0 = (uint) ((int) c.V0 < (int) c.S0 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = 0x800F0000;
					goto L_80016400;
				}
				c.V0 = 0x800F0000;
			}
			// Steps back one point. Going below 0 moves to the previous listed segment and
			// restarts at its count−2, the same last index the forward walk uses.
			c.S0 = c.S0 - 1;
			if ((int) c.S0 >= 0) {
				c.A3 = c.S1;
				continue;
			}
			c.A3 = c.S1;
			c.S2 = c.S2 - 1;
			c.V0 = a.ReadU32(c.S5 + 12);
			c.V1 = a.ReadU32(c.S6 + 24);
			c.V0 = a.ReadU32(c.V0 + 0);
			c.V1 = a.ReadU32(c.V1 + 96);
			c.V0 = c.V0 + c.S2;
			c.A0 = a.ReadU8(c.V0 + 0);
			c.V1 = a.ReadU32(c.V1 + 12);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.S3 = c.V1 + c.V0;
			c.V0 = a.ReadU8(c.S3 + 0);
			c.S0 = c.V0 - 2;
		}
	// Tail shared with func_80016180_tl: it divides the doubled sum by record field +0x28, stores
	// the absolute quotient at +0xFC, clears +0x2C and +0x60, and skips the 12-byte command.
	L_80016400:
		c.A1 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A1 + 0x28);
		c.V1 = c.S4 << 1;
		if (c.V0 != 0) {
			int _div1 = ((int) c.V1);
			int _div2 = ((int) c.V0);
			// In C#, int.MinValue / −1 throws OverflowException, so that case is given quotient
			// 0x80000000 and remainder 0 directly.
			if (_div1 == int.MinValue && _div2 == -1) {
				c.LO = (uint)0x80000000;
				c.HI = 0;
			} else {
				c.LO = (uint) (_div1 / _div2);
				c.HI = (uint) (_div1 % _div2);
			}
		}
		c.V1 = c.LO;
		c.A0 = a.ReadU32(c.A1 + 0x178);
		// Clears the two fields that func_80016444_tl sets from its operand.
		a.WriteU32(c.A1 + 0x2C, 0);
		a.WriteU32(c.A1 + 0x60, 0);
		c.A0 = c.A0 + 12;
		a.WriteU32(c.A1 + 0x178, c.A0);
		// Branch-free absolute value: the mask is 0 or −1. For −5, (−5 ^ −1) − (−1) = 4 + 1 = 5.
		c.A0 = (uint) ((int) c.V1 >> 31);
		c.V1 = c.V1 ^ c.A0;
		c.V1 = c.V1 - c.A0;
		a.WriteU32(c.A1 + 0xFC, c.V1);
		c.RA = a.ReadU32(c.SP + 52);
		c.S6 = a.ReadU32(c.SP + 48);
		c.S5 = a.ReadU32(c.SP + 44);
		c.S4 = a.ReadU32(c.SP + 40);
		c.S3 = a.ReadU32(c.SP + 36);
		c.S2 = a.ReadU32(c.SP + 32);
		c.S1 = a.ReadU32(c.SP + 28);
		c.S0 = a.ReadU32(c.SP + 24);
		// V0 = 1 marks the command complete after the 56-byte frame is popped.
		c.V0 = 1;
		c.SP = c.SP + 56;
	}

	/// <summary>
	/// Entry at the top of the forward loop: reloads the segment's count byte into V0 and continues
	/// at 0x80016180 with all loop registers unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8001617C_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = a.ReadU8(c.S3 + 0);
		Dispatcher.Call(c, m, 0x80016180);
		return;
	}

	/// <summary>
	/// One forward-loop step, using the same live registers as func_8001612C_tl (S0, S2–S6, A3). It
	/// dispatches back to 0x8001617C for the next step or ends through the same tail. These steps
	/// do not call Interrupts.Poll.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016180_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.S0 = c.S0 + 1;
		c.V0 = c.V0 - 1;
		c.V0 = (uint) ((int) c.S0 < (int) c.V0 ? 1 : 0);
		if (c.V0 == 0) {
			c.S0 = 0;
			c.S2 = c.S2 + 1;
			c.V0 = a.ReadU32(c.S5 + 12);
			c.V1 = a.ReadU32(c.S6 + 24);
			c.V0 = a.ReadU32(c.V0 + 0);
			c.V1 = a.ReadU32(c.V1 + 96);
			c.V0 = c.V0 + c.S2;
			c.A0 = a.ReadU8(c.V0 + 0);
			c.V1 = a.ReadU32(c.V1 + 12);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = c.V0 << 2;
			c.S3 = c.V1 + c.V0;
		}
		c.V1 = a.ReadU32(c.S3 + 8);
		c.V0 = c.S0 << 3;
		c.S1 = c.V1 + c.V0;
		c.V1 = a.ReadU16(c.S1 + 0);
		c.V0 = a.ReadU16(c.A3 + 0);
		c.V1 = c.V1 - c.V0;
		c.V0 = c.V1 << 16;
		c.V0 = (uint) ((int) c.V0 >> 16);
		long _mult6 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
		c.LO = ((uint) _mult6);
		c.HI = ((uint) (_mult6 >> 32));
		a.WriteU16(c.SP + 16, (ushort) (c.V1 & 0xFFFF));
		c.V1 = a.ReadU16(c.S1 + 2);
		c.V0 = a.ReadU16(c.A3 + 2);
		c.V1 = c.V1 - c.V0;
		c.A1 = c.LO;
		c.V0 = c.V1 << 16;
		c.V0 = (uint) ((int) c.V0 >> 16);
		long _mult7 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
		c.LO = ((uint) _mult7);
		c.HI = ((uint) (_mult7 >> 32));
		a.WriteU16(c.SP + 18, (ushort) (c.V1 & 0xFFFF));
		c.V1 = a.ReadU16(c.S1 + 4);
		c.V0 = a.ReadU16(c.A3 + 4);
		c.V1 = c.V1 - c.V0;
		c.A0 = c.LO;
		c.V0 = c.V1 << 16;
		c.V0 = (uint) ((int) c.V0 >> 16);
		long _mult8 = ((long) ((int) c.V0)) * ((long) ((int) c.V0));
		c.LO = ((uint) _mult8);
		c.HI = ((uint) (_mult8 >> 32));
		a.WriteU16(c.SP + 20, (ushort) (c.V1 & 0xFFFF));
		c.A0 = c.A1 + c.A0;
		c.A2 = c.LO;
		c.A0 = c.A0 + c.A2;
		c.RA = 0x8001624C;
		MediEvil_game.func_8009B1AC(c, m);
		c.V1 = 0x800F0000;
		c.V1 = a.ReadU32(c.V1 - 0x23E4);
		c.A0 = a.ReadU32(c.V1 + 0x178);
		c.V1 = a.ReadU32(c.A0 + 4);
		c.V1 = (uint) ((int) c.S2 < (int) c.V1 ? 1 : 0);
		if (c.V1 != 0) {
			c.S4 = c.S4 + c.V0;
		} else {
			c.S4 = c.S4 + c.V0;
			c.V0 = a.ReadU32(c.A0 + 8);
			c.V0 = (uint) ((int) c.S0 < (int) c.V0 ? 1 : 0);
			if (c.V0 == 0) {
				c.V0 = 0x800F0000;
				goto L_80016458;
			}
			c.V0 = 0x800F0000;
		}
		c.A3 = c.S1;
		// Dispatch to 0x8001617C re-reads the count before the next iteration.
		Dispatcher.Call(c, m, 0x8001617C);
		return;
	L_80016458:
		c.A1 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A1 + 0x28);
		c.V1 = c.S4 << 1;
		if (c.V0 != 0) {
			int _div3 = ((int) c.V1);
			int _div4 = ((int) c.V0);
			if (_div3 == int.MinValue && _div4 == -1) {
				c.LO = (uint)0x80000000;
				c.HI = 0;
			} else {
				c.LO = (uint) (_div3 / _div4);
				c.HI = (uint) (_div3 % _div4);
			}
		}
		c.V1 = c.LO;
		c.A0 = a.ReadU32(c.A1 + 0x178);
		a.WriteU32(c.A1 + 0x2C, 0);
		a.WriteU32(c.A1 + 0x60, 0);
		c.A0 = c.A0 + 12;
		a.WriteU32(c.A1 + 0x178, c.A0);
		c.A0 = (uint) ((int) c.V1 >> 31);
		c.V1 = c.V1 ^ c.A0;
		c.V1 = c.V1 - c.A0;
		a.WriteU32(c.A1 + 0xFC, c.V1);
		c.RA = a.ReadU32(c.SP + 52);
		c.S6 = a.ReadU32(c.SP + 48);
		c.S5 = a.ReadU32(c.SP + 44);
		c.S4 = a.ReadU32(c.SP + 40);
		c.S3 = a.ReadU32(c.SP + 36);
		c.S2 = a.ReadU32(c.SP + 32);
		c.S1 = a.ReadU32(c.SP + 28);
		c.S0 = a.ReadU32(c.SP + 24);
		c.V0 = 1;
		c.SP = c.SP + 56;
	}

	/// <summary>
	/// Sets the bit of value 2 in record field +4, skips a 4-byte command and returns 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016408_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.A0 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A0 + 4);
		c.V1 = a.ReadU32(c.A0 + 0x178);
		c.V0 = c.V0 | 2;
		c.V1 = c.V1 + 4;
		a.WriteU32(c.A0 + 4, c.V0);
		c.V0 = 1;
		a.WriteU32(c.A0 + 0x178, c.V1);
	}

	/// <summary>
	/// Sets V0 to 0 and touches nothing else.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016434(CpuContext c, IMemory m) {
		c.V0 = 0;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8001643C(CpuContext c, IMemory m) {
		return;
	}

	/// <summary>
	/// Copies the operand word at cursor+4 into both +0x2C and +0x60, which the path walk later
	/// zeroes, then skips 8 bytes and returns 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016444_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.V1 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.A0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = a.ReadU32(c.V0 + 4);
		a.WriteU32(c.V1 + 0x2C, c.V0);
		c.V0 = c.A0;
		c.A0 = a.ReadU32(c.A0 + 4);
		c.V0 = c.V0 + 8;
		a.WriteU32(c.V1 + 0x178, c.V0);
		c.V0 = 1;
		a.WriteU32(c.V1 + 0x60, c.A0);
	}

	/// <summary>
	/// Waits on record field +0x160: while it is nonzero, returns 0 with the cursor unchanged; once
	/// it is zero, skips 4 bytes and returns 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016480_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.A0 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A0 + 0x160);
		// V0 is set to 1 on both paths, but the nonzero path overwrites it with 0 below.
		if (c.V0 != 0) {
			c.V0 = 1;
		} else {
			c.V0 = 1;
			c.V1 = a.ReadU32(c.A0 + 0x178);
			c.V1 = c.V1 + 4;
			a.WriteU32(c.A0 + 0x178, c.V1);
			return;
		}
		c.V0 = 0;
	}

	/// <summary>
	/// Same wait as func_80016480_tl, testing field +0x170.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800164B8(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.A0 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A0 + 0x170);
		if (c.V0 != 0) {
			c.V0 = 1;
		} else {
			c.V0 = 1;
			c.V1 = a.ReadU32(c.A0 + 0x178);
			c.V1 = c.V1 + 4;
			a.WriteU32(c.A0 + 0x178, c.V1);
			return;
		}
		c.V0 = 0;
	}

	/// <summary>
	/// Runs a 20-byte command with a 24-byte frame that saves S0 and RA. It calls the address at
	/// cursor+4 if that address is nonzero, copies three operand words into the record, and
	/// advances the cursor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800164F0_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.SP = c.SP - 24;
		a.WriteU32(c.SP + 16, c.S0);
		c.S0 = 0x800F0000;
		c.V0 = a.ReadU32(c.S0 - 0x23E4);
		a.WriteU32(c.SP + 20, c.RA);
		c.V0 = a.ReadU32(c.V0 + 0x178);
		c.V0 = a.ReadU32(c.V0 + 4);
		if (c.V0 != 0) {
			c.RA = 0x80016524;
			Dispatcher.Call(c, m, c.V0);
		}
		// The record and cursor are read from memory again after the call, so a change the callee
		// made to them is seen.
		c.A0 = a.ReadU32(c.S0 - 0x23E4);
		c.V1 = a.ReadU32(c.A0 + 0x178);
		c.V0 = a.ReadU32(c.V1 + 0x10);
		// The words at cursor +8, +0xC and +0x10 go to +0x180..+0x188 only when the third is
		// nonzero. +0x188 is the field func_8001659C waits on.
		if (c.V0 != 0) {
			c.V0 = a.ReadU32(c.V1 + 8);
			a.WriteU32(c.A0 + 0x180, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0xC);
			a.WriteU32(c.A0 + 0x184, c.V0);
			c.V0 = a.ReadU32(c.V1 + 0x10);
			a.WriteU32(c.A0 + 0x188, c.V0);
		}
		c.V1 = a.ReadU32(c.S0 - 0x23E4);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = c.V0 + 0x14;
		a.WriteU32(c.V1 + 0x178, c.V0);
		c.RA = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.V0 = 1;
		c.SP = c.SP + 24;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016594(CpuContext c, IMemory m) {
		return;
	}

	/// <summary>
	/// Waits until record field +0x188 is zero, then skips 4 bytes and returns 1; until then it
	/// returns 0.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_8001659C(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.A0 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A0 + 0x188);
		if (c.V0 != 0) {
			c.V0 = 1;
		} else {
			c.V0 = 1;
			c.V1 = a.ReadU32(c.A0 + 0x178);
			c.V1 = c.V1 + 4;
			a.WriteU32(c.A0 + 0x178, c.V1);
			return;
		}
		c.V0 = 0;
	}

	/// <summary>
	/// Skips an 8-byte command and returns 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800165D4(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.V1 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = c.V0 + 8;
		a.WriteU32(c.V1 + 0x178, c.V0);
		c.V0 = 1;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800165F8(CpuContext c, IMemory m) {
		return;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016600(CpuContext c, IMemory m) {
		return;
	}

	/// <summary>
	/// Runs a 24-byte command. A nonzero cursor+4 selects the block at +0x44 with slots +0x104 and
	/// +0x110; zero selects +0x10 with +0x100 and +0x108. The call to func_80013CB4 takes the block
	/// address plus cursor words +8 and +0xC.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_80016608_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.V1 = a.ReadU32(c.V0 - 0x23E4);
		c.SP = c.SP - 40;
		a.WriteU32(c.SP + 32, c.RA);
		a.WriteU32(c.SP + 28, c.S3);
		a.WriteU32(c.SP + 24, c.S2);
		a.WriteU32(c.SP + 20, c.S1);
		a.WriteU32(c.SP + 16, c.S0);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = a.ReadU32(c.V0 + 4);
		if (c.V0 != 0) {
			c.S1 = c.V1 + 0x44;
		} else {
			c.S1 = c.V1 + 0x10;
			c.S3 = c.V1 + 0x100;
			c.S2 = c.V1 + 0x108;
			goto L_80016678;
		}
		c.S3 = c.V1 + 0x104;
		c.S2 = c.V1 + 0x110;
	L_80016678:
		c.S0 = 0x800F0000;
		c.V0 = a.ReadU32(c.S0 - 0x23E4);
		c.V0 = a.ReadU32(c.V0 + 0x178);
		c.A1 = a.ReadU32(c.V0 + 8);
		c.A2 = a.ReadU32(c.V0 + 0xC);
		c.A0 = c.S1;
		c.RA = 0x8001667C;
		func_80013CB4(c, m);
		c.V1 = a.ReadU32(c.S0 - 0x23E4);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = a.ReadU32(c.V0 + 0x10);
		// The block's first two words become cursor+0x10 and that value plus one, for example 7
		// and 8.
		a.WriteU32(c.S1 + 0, c.V0);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = a.ReadU32(c.V0 + 0x10);
		c.V0 = c.V0 + 1;
		a.WriteU32(c.S1 + 4, c.V0);
		c.V1 = a.ReadU32(c.V1 + 0x178);
		c.V0 = a.ReadU32(c.V1 + 0x14);
		c.V0 = c.V0 & 0x8000;
		// Bit 15 of cursor+0x14 chooses whether a midpoint is written. Its low 15 bits go to S2+6;
		// without the bit, S2+6 is cleared.
		if (c.V0 != 0) {
			c.V0 = a.ReadU16(c.V1 + 0x14);
			c.V0 = c.V0 & 0x7FFF;
			a.WriteU16(c.S2 + 6, (ushort) (c.V0 & 0xFFFF));
			// Each axis is the signed 16-bit coordinate of point S1[0], taken from the array at +8
			// of the 12-byte record that S1+8 points to. It is added to the block's word at
			// +0x24/+0x28/+0x2C and halved with an arithmetic shift: 100 and 300 give 200, and a
			// sum of −3 gives −2.
			c.V1 = a.ReadU32(c.S1 + 8);
			c.V0 = a.ReadU32(c.S1 + 0);
			c.V1 = a.ReadU32(c.V1 + 8);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)(short) a.ReadU16(c.V0 + 0);
			c.V1 = a.ReadU32(c.S1 + 0x24);
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint) ((int) c.V0 >> 1);
			a.WriteU16(c.S2 + 0, (ushort) (c.V0 & 0xFFFF));
			c.V1 = a.ReadU32(c.S1 + 8);
			c.V0 = a.ReadU32(c.S1 + 0);
			c.V1 = a.ReadU32(c.V1 + 8);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)(short) a.ReadU16(c.V0 + 2);
			c.V1 = a.ReadU32(c.S1 + 0x28);
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint) ((int) c.V0 >> 1);
			a.WriteU16(c.S2 + 2, (ushort) (c.V0 & 0xFFFF));
			c.V1 = a.ReadU32(c.S1 + 8);
			c.V0 = a.ReadU32(c.S1 + 0);
			c.V1 = a.ReadU32(c.V1 + 8);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint)(short) a.ReadU16(c.V0 + 4);
			c.V1 = a.ReadU32(c.S1 + 0x2C);
			c.V0 = c.V0 + c.V1;
			c.V0 = (uint) ((int) c.V0 >> 1);
			a.WriteU16(c.S2 + 4, (ushort) (c.V0 & 0xFFFF));
		} else {
			a.WriteU16(c.S2 + 6, 0);
		}
		c.A0 = 0x800F0000;
		c.V0 = a.ReadU32(c.A0 - 0x23E4);
		c.V0 = a.ReadU32(c.V0 + 0x178);
		// The mask 0xFFFF7FFF clears only bit 15. The result goes to +0x100 or +0x104, the words
		// func_800167C4_tl waits on.
		c.V1 = 0xFFFF0000;
		c.V0 = a.ReadU32(c.V0 + 0x14);
		c.V1 = c.V1 | 0x7FFF;
		c.V0 = c.V0 & c.V1;
		a.WriteU32(c.S3, c.V0);
		c.V1 = a.ReadU32(c.A0 - 0x23E4);
		c.V0 = a.ReadU32(c.V1 + 0x178);
		c.V0 = c.V0 + 0x18;
		a.WriteU32(c.V1 + 0x178, c.V0);
		c.RA = a.ReadU32(c.SP + 32);
		c.S3 = a.ReadU32(c.SP + 28);
		c.S2 = a.ReadU32(c.SP + 24);
		c.S1 = a.ReadU32(c.SP + 20);
		c.S0 = a.ReadU32(c.SP + 16);
		c.V0 = 1;
		c.SP = c.SP + 40;
	}

	/// <summary>
	/// Returns 0 while either +0x100 or +0x104 is nonzero; when both are zero, it skips 4 bytes and
	/// returns 1.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static void func_800167C4_tl(CpuContext c, IMemory m) {
		PSMemory a = (PSMemory) m;
		c.V0 = 0x800F0000;
		c.A0 = a.ReadU32(c.V0 - 0x23E4);
		c.V0 = a.ReadU32(c.A0 + 0x100);
		if (c.V0 == 0) {
			c.V0 = a.ReadU32(c.A0 + 0x104);
			if (c.V0 != 0) {
				c.V0 = 1;
			} else {
				c.V0 = 1;
				c.V1 = a.ReadU32(c.A0 + 0x178);
				c.V1 = c.V1 + 4;
				a.WriteU32(c.A0 + 0x178, c.V1);
				return;
			}
		}
		c.V0 = 0;
	}
}
