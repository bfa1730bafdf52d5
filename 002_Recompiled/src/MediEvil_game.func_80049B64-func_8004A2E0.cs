/*
 * Four routines read and update data through raw memory, taking arguments and returning results in
 * CPU registers (A0–A3, a stacked fifth argument, V0) instead of C# parameters. The first searches
 * two circular lists and a counted array for a record whose first word equals a key, then filters
 * the match or builds a result from it according to option bits. The second builds bit flags that
 * describe how two three-int vectors relate, using dot products, a bucketed helper value and
 * squared distances. The last two compare squared horizontal distances with thresholds, either to
 * trigger helper calls or to step through a list of entries. Three of them read the same object
 * pointer from one fixed address, and all of them work only through memory and the shared
 * CpuContext.
 */
using ZalriVel.Runtime;
using ZalriVel.Runtime.Context;
using ZalriVel.Runtime.Memory;
using System.Runtime.CompilerServices;
using System.Numerics;

namespace Recompiled {
	public static partial class MediEvil_game {
		/// <summary>
		/// Looks up the record whose first word matches the key in A0, using the option bits in A1,
		/// and returns a pointer in V0 or 0. The search runs in order: a circular list at one fixed
		/// head, then a second list unless option bit 0 is set, then a counted array for
		/// non-negative keys only. A2 records which source matched: 1, 2 or 3, or 0 for none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80049B64(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 32;
			c.A3 = c.A0;
			// S0, S1 and RA are saved at SP+16..24 and reloaded at the end, so callers see them
			// unchanged.
			a.WriteU32((c.SP + 20), c.S1);
			c.S1 = c.A1;
			c.A0 = 0;
			c.V0 = 2148466688;
			c.V0 = c.V0 - 6012;
			a.WriteU32((c.SP + 24), c.RA);
			a.WriteU32((c.SP + 16), c.S0);
			// The list is circular: the head's word at +4 is the first node, each node's +4 links
			// to the next, and reaching the head again ends the scan. An empty list links the head
			// to itself, which skips the loop. Each node's +12 points to the record whose first
			// word is compared with the key.
			c.S0 = a.ReadU32(c.V0 + 4);
			if (c.S0 == c.V0) {
				c.A2 = c.A0;
			} else {
				c.A2 = c.A0;
				c.V1 = c.V0;
				do {
					Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.S0 + 12);
					c.V0 = a.ReadU32(c.V0);
					if (c.V0 == c.A3) {
						goto L8;
					}
					c.S0 = a.ReadU32(c.S0 + 4);
				} while (c.S0 != c.V1);
			}
			L0:
			Interrupts.Poll(c, m);
			// Option bit 0 confines the search to the first list: the code jumps to the dispatch
			// with A2 still 0 when nothing matched, which gives a 0 result.
			c.V0 = c.S1 & 1;
			if (c.V0 != 0) {
				c.V0 = 1;
				goto L5;
			}
			c.V0 = 1;
			if (c.A2 != 0) {
				goto L5;
			}
			c.V0 = 2148466688;
			c.V0 = c.V0 - 6164;
			c.S0 = a.ReadU32(c.V0 + 4);
			if (c.S0 != c.V0) {
				c.V1 = c.V0;
				do {
					Interrupts.Poll(c, m);
					c.V0 = a.ReadU32(c.S0 + 12);
					c.V0 = a.ReadU32(c.V0);
					if (c.V0 == c.A3) {
						goto L7;
					}
					c.S0 = a.ReadU32(c.S0 + 4);
				} while (c.S0 != c.V1);
			}
			L1:
			Interrupts.Poll(c, m);
			if (c.A2 != 0) {
				c.V0 = 1;
				goto L5;
			}
			c.V0 = 1;
			// Keys that are negative as signed values skip the array search entirely.
			if ((int)c.A3 < 0) {
				c.V0 = 2148466688;
			} else {
				c.V0 = 2148466688;
				// The array is reached through two pointers: it starts at +12 of the inner block,
				// its 16-bit count is at +8, and entries are 64 bytes apart.
				c.V0 = a.ReadU32(c.V0 - 4484);
				c.V0 = a.ReadU32(c.V0 + 84);
				c.A1 = a.ReadU16(c.V0 + 8);
				c.A0 = a.ReadU32(c.V0 + 12);
				c.V1 = 65535;
				goto L3;
				L2:
				Interrupts.Poll(c, m);
				c.V0 = a.ReadU32(c.A0);
				if (c.V0 == c.A3) {
					goto L6;
				}
				c.A0 = c.A0 + 64;
				L3:
				c.V0 = c.A1 - 1;
				c.A1 = c.V0;
				c.V0 = c.V0 & 65535;
				if (c.V0 != c.V1) {
					goto L2;
				}
			}
			L4:
			Interrupts.Poll(c, m);
			c.V0 = 1;
			L5:
			if (c.A2 == c.V0) {
				goto L12;
			}
			if (c.A2 == 0) {
				c.V0 = 2;
				goto L9;
			}
			c.V0 = 2;
			if (c.A2 == c.V0) {
				c.V0 = 3;
				goto L10;
			}
			c.V0 = 3;
			if (c.A2 == c.V0) {
				c.V0 = c.S1 & 8;
				goto L11;
			}
			c.V0 = c.S1 & 8;
			goto L12;
			L6:
			c.A2 = 3;
			goto L4;
			L7:
			c.A2 = 2;
			goto L1;
			L8:
			c.A2 = 1;
			goto L0;
			L9:
			c.V0 = 0;
			goto L13;
			L10:
			c.V0 = c.S1 & 2;
			if (c.V0 == 0) {
				goto L12;
			}
			c.A0 = c.S0;
			c.RA = 2147785940;
			func_800429A0(c, m);
			c.A0 = c.S0;
			c.A1 = 1;
			c.RA = 2147785952;
			func_800428B0(c, m);
			c.A0 = c.S0;
			c.RA = 2147785960;
			func_800439A4(c, m);
			goto L12;
			L11:
			if (c.V0 == 0) {
				c.S0 = 0;
			} else {
				c.S0 = 0;
				c.V1 = a.ReadU32(c.A0 + 40);
				c.V0 = c.V1 & 1;
				if (c.V0 == 0) {
					c.V0 = c.S1 & 16;
				} else {
					c.V0 = c.S1 & 16;
					if (c.V0 == 0) {
						goto L12;
					}
				}
				c.V0 = c.V1 | 4;
				a.WriteU32((c.A0 + 40), c.V0);
				c.A1 = 0;
				c.RA = 2147786020;
				func_80042358(c, m);
				c.S0 = c.V0;
			}
			L12:
			if (c.S0 == 0) {
				c.V0 = c.S0;
			} else {
				c.V0 = c.S0;
				// A non-null result is dropped (0 is returned) when its signed byte at +54 is
				// below -1, unless option bit 2 is set. For example, a byte of -2 with bit 2 clear
				// gives 0.
				c.V0 = (uint)((sbyte)a.ReadU8(c.S0 + 54) < -1 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = c.S1 & 4;
				} else {
					c.V0 = c.S1 & 4;
					if (c.V0 != 0) {
						c.V0 = c.S0;
						goto L13;
					}
					c.V0 = c.S0;
					c.S0 = 0;
				}
				c.V0 = c.S0;
			}
			L13:
			c.RA = a.ReadU32(c.SP + 24);
			c.S1 = a.ReadU32(c.SP + 20);
			c.S0 = a.ReadU32(c.SP + 16);
			c.SP = c.SP + 32;
			return;
		}

		/// <summary>
		/// Builds relation bits between a reference vector and the vector at +36 of the block
		/// reached through GP+1384. The reference is a pointer to three ints passed as the fifth,
		/// stacked argument. The bits go to *A1, and when A2 is non-null a remapped set goes to
		/// *A2. A0 holds option bits that choose which tests run, and A3 points to rows of 16-bit
		/// fixed-point values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80049D68(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.V1 = 528482304;
			c.V1 = a.ReadU32(c.V1 + 164);
			c.SP = c.SP - 88;
			a.WriteU32((c.SP + 76), c.S7);
			c.S7 = c.A0;
			a.WriteU32((c.SP + 80), c.FP);
			c.FP = c.A2;
			a.WriteU32((c.SP + 72), c.S6);
			c.S6 = c.A3;
			a.WriteU32((c.SP + 52), c.S1);
			c.S1 = 0;
			a.WriteU32((c.SP + 56), c.S2);
			a.WriteU32((c.SP + 84), c.RA);
			a.WriteU32((c.SP + 68), c.S5);
			a.WriteU32((c.SP + 64), c.S4);
			a.WriteU32((c.SP + 60), c.S3);
			a.WriteU32((c.SP + 48), c.S0);
			a.WriteU32((c.SP + 92), c.A1);
			c.V0 = a.ReadU32(c.V1 + 128);
			c.S4 = a.ReadU32(c.SP + 104);
			// The value passed to func_8003B218 comes from the u16 at +66 of the object at +128
			// when that pointer is set. Otherwise it is a byte at +17 of another block, multiplied
			// by 16.
			if (c.V0 == 0) {
				c.S2 = c.S1;
			} else {
				c.S2 = c.S1;
				c.A0 = a.ReadU16(c.V0 + 66);
				goto L0;
			}
			c.V0 = a.ReadU32(c.V1 + 12);
			c.V0 = a.ReadU8(c.V0 + 17);
			c.A0 = c.V0 << 4;
			L0:
			c.V0 = a.ReadU32(c.GP + 1384);
			c.S0 = a.ReadU32(c.V0 + 1328);
			c.V0 = c.S7 & 1;
			c.S5 = c.S0 + 16;
			if (c.V0 == 0) {
				c.S3 = c.S0 + 36;
			} else {
				c.S3 = c.S0 + 36;
				// Shifting left and then arithmetic-shifting right by 16 sign-extends the low 16
				// bits; for example, 0xFFFF becomes -1.
				c.A0 = c.A0 << 16;
				c.A0 = (uint)((int)c.A0 >> 16);
				c.A1 = 528482304;
				c.A1 = a.ReadU32(c.A1 + 164);
				c.A2 = c.S3;
				c.A1 = c.A1 + 36;
				c.RA = 2147786264;
				func_8003B218(c, m);
				// The offset of S3 minus the reference is dotted with the sign-flipped +16 short
				// and the +10 and +4 shorts of A3's block, and the sum is divided by 4096 through
				// the shift by 12. The copies written to SP+16..40 are scratch values.
				c.A2 = a.ReadU32(c.S0 + 36);
				c.V1 = a.ReadU32(c.S4);
				c.A2 = c.A2 - c.V1;
				a.WriteU32((c.SP + 32), c.A2);
				c.A1 = a.ReadU32(c.S3 + 4);
				c.V1 = a.ReadU32(c.S4 + 4);
				c.A1 = c.A1 - c.V1;
				a.WriteU32((c.SP + 36), c.A1);
				c.A0 = a.ReadU32(c.S3 + 8);
				c.V1 = a.ReadU32(c.S4 + 8);
				c.A0 = c.A0 - c.V1;
				a.WriteU32((c.SP + 40), c.A0);
				c.V1 = (uint)(short)a.ReadU16(c.S6 + 16);
				c.V1 = 0 - c.V1;
				var b = (long)(int)c.V1 * (long)(int)c.A2;
				c.LO = (uint)b;
				c.HI = (uint)(b >> 32);
				a.WriteU32((c.SP + 16), c.V1);
				c.A2 = c.LO;
				c.V1 = (uint)(short)a.ReadU16(c.S6 + 10);
				var e = (long)(int)c.V1 * (long)(int)c.A1;
				c.LO = (uint)e;
				c.HI = (uint)(e >> 32);
				a.WriteU32((c.SP + 20), c.V1);
				c.A1 = c.LO;
				c.V1 = (uint)(short)a.ReadU16(c.S6 + 4);
				var n = (long)(int)c.V1 * (long)(int)c.A0;
				c.LO = (uint)n;
				c.HI = (uint)(n >> 32);
				a.WriteU32((c.SP + 24), c.V1);
				c.V1 = c.A2 + c.A1;
				c.T0 = c.LO;
				c.V1 = c.V1 + c.T0;
				c.V1 = (uint)((int)c.V1 >> 12);
				// func_8003B218's result is bucketed with signed compares. Below 512 sets 1, and
				// 1536 or more sets 2. In between, it sets 4 when the dot product is positive and
				// 8 otherwise; for example, 1000 with a dot of -5 gives 8.
				if ((int)c.V1 <= 0) {
					c.A0 = c.V0;
				} else {
					c.A0 = c.V0;
					c.V0 = (uint)((int)c.A0 < 512 ? 1 : 0);
					if (c.V0 != 0) {
						c.V0 = (uint)((int)c.A0 < 1536 ? 1 : 0);
						goto L1;
					}
					c.V0 = (uint)((int)c.A0 < 1536 ? 1 : 0);
					if (c.V0 == 0) {
						goto L3;
					}
					c.S1 = c.S1 | 4;
					goto L4;
				}
				c.V0 = (uint)((int)c.A0 < 512 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = (uint)((int)c.A0 < 1536 ? 1 : 0);
					goto L2;
				}
				c.V0 = (uint)((int)c.A0 < 1536 ? 1 : 0);
				L1:
				c.S1 = c.S1 | 1;
				goto L4;
				L2:
				if (c.V0 != 0) {
					c.S1 = c.S1 | 8;
					goto L4;
				}
				L3:
				c.S1 = c.S1 | 2;
				L4:;
				// The second test reverses the offset (reference minus S3) and dots it with the
				// shorts at +4, +10 and +16 of the block at S0+16. A positive result after the
				// shift sets 128.
				c.A1 = a.ReadU32(c.S4);
				c.V0 = a.ReadU32(c.S3);
				c.A1 = c.A1 - c.V0;
				a.WriteU32((c.SP + 32), c.A1);
				c.A0 = a.ReadU32(c.S4 + 4);
				c.V0 = a.ReadU32(c.S3 + 4);
				c.A0 = c.A0 - c.V0;
				a.WriteU32((c.SP + 36), c.A0);
				c.V1 = a.ReadU32(c.S4 + 8);
				c.V0 = a.ReadU32(c.S3 + 8);
				c.V1 = c.V1 - c.V0;
				a.WriteU32((c.SP + 40), c.V1);
				c.V0 = (uint)(short)a.ReadU16(c.S5 + 4);
				var p = (long)(int)c.V0 * (long)(int)c.A1;
				c.LO = (uint)p;
				c.HI = (uint)(p >> 32);
				a.WriteU32((c.SP + 16), c.V0);
				c.A1 = c.LO;
				c.V0 = (uint)(short)a.ReadU16(c.S5 + 10);
				var r = (long)(int)c.V0 * (long)(int)c.A0;
				c.LO = (uint)r;
				c.HI = (uint)(r >> 32);
				a.WriteU32((c.SP + 20), c.V0);
				c.A0 = c.LO;
				c.V0 = (uint)(short)a.ReadU16(c.S5 + 16);
				var v = (long)(int)c.V0 * (long)(int)c.V1;
				c.LO = (uint)v;
				c.HI = (uint)(v >> 32);
				a.WriteU32((c.SP + 24), c.V0);
				c.V0 = c.A1 + c.A0;
				c.V1 = c.LO;
				c.V0 = c.V0 + c.V1;
				c.V1 = (uint)((int)c.V0 >> 12);
				if ((int)c.V1 <= 0) {
					c.V0 = c.S7 & 2;
					goto L5;
				}
				c.V0 = c.S7 & 2;
				c.S1 = c.S1 | 128;
			}
			c.V0 = c.S7 & 2;
			L5:
			if (c.V0 == 0) {
				c.V0 = c.S7 & 8;
			} else {
				c.V0 = c.S7 & 8;
				// Option bit 1 compares two squared distances from the reference: one to the three
				// shorts at +120..124 of the object at +128, the other to S3. Equal distances set
				// 16. If S3 is nearer (an unsigned compare of the low 32 bits) it sets 32,
				// otherwise 64. For example, 100 for the shorts and 25 for S3 sets 32.
				c.A1 = a.ReadU32(c.GP + 1384);
				c.V0 = a.ReadU32(c.A1 + 1328);
				c.V0 = a.ReadU32(c.V0 + 128);
				c.V1 = (uint)(short)a.ReadU16(c.V0 + 120);
				a.WriteU32((c.SP + 32), c.V1);
				c.V0 = a.ReadU32(c.A1 + 1328);
				c.V0 = a.ReadU32(c.V0 + 128);
				c.A0 = (uint)(short)a.ReadU16(c.V0 + 122);
				a.WriteU32((c.SP + 36), c.A0);
				c.V0 = a.ReadU32(c.A1 + 1328);
				c.V0 = a.ReadU32(c.V0 + 128);
				c.A1 = (uint)(short)a.ReadU16(c.V0 + 124);
				a.WriteU32((c.SP + 40), c.A1);
				c.V0 = a.ReadU32(c.S4);
				c.V1 = c.V1 - c.V0;
				var x = (long)(int)c.V1 * (long)(int)c.V1;
				c.LO = (uint)x;
				c.HI = (uint)(x >> 32);
				a.WriteU32((c.SP + 32), c.V1);
				c.V0 = a.ReadU32(c.S4 + 4);
				c.T1 = c.LO;
				c.A0 = c.A0 - c.V0;
				var y = (long)(int)c.A0 * (long)(int)c.A0;
				c.LO = (uint)y;
				c.HI = (uint)(y >> 32);
				a.WriteU32((c.SP + 36), c.A0);
				c.V0 = a.ReadU32(c.S4 + 8);
				c.T0 = c.LO;
				c.A1 = c.A1 - c.V0;
				var z = (long)(int)c.A1 * (long)(int)c.A1;
				c.LO = (uint)z;
				c.HI = (uint)(z >> 32);
				a.WriteU32((c.SP + 40), c.A1);
				c.V0 = a.ReadU32(c.S3);
				c.V1 = a.ReadU32(c.S4);
				c.A3 = c.LO;
				c.V0 = c.V0 - c.V1;
				var @as = (long)(int)c.V0 * (long)(int)c.V0;
				c.LO = (uint)@as;
				c.HI = (uint)(@as >> 32);
				a.WriteU32((c.SP + 32), c.V0);
				c.V1 = a.ReadU32(c.S4 + 4);
				c.V0 = a.ReadU32(c.S3 + 4);
				c.A2 = c.LO;
				c.V0 = c.V0 - c.V1;
				var by = (long)(int)c.V0 * (long)(int)c.V0;
				c.LO = (uint)by;
				c.HI = (uint)(by >> 32);
				a.WriteU32((c.SP + 36), c.V0);
				c.V1 = a.ReadU32(c.S4 + 8);
				c.V0 = a.ReadU32(c.S3 + 8);
				c.A0 = c.LO;
				c.V0 = c.V0 - c.V1;
				var @do = (long)(int)c.V0 * (long)(int)c.V0;
				c.LO = (uint)@do;
				c.HI = (uint)(@do >> 32);
				a.WriteU32((c.SP + 40), c.V0);
				c.V0 = c.T1 + c.T0;
				c.A1 = c.V0 + c.A3;
				c.V0 = c.A2 + c.A0;
				c.V1 = c.LO;
				c.V0 = c.V0 + c.V1;
				if (c.A1 != c.V0) {
					c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
				} else {
					c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
					c.S1 = c.S1 | 16;
					goto L6;
				}
				if (c.V0 != 0) {
					c.S1 = c.S1 | 32;
				} else {
					c.S1 = c.S1 | 64;
				}
				L6:;
				c.V0 = c.S7 & 8;
			}
			// Option bit 3 takes the first set bit among 1, 4, 8 and 2, checked in that order, and
			// maps it to 1, 4, 8 or 2 in the second output. Option bit 4 maps the same bits to 2,
			// 8, 4 or 1 instead. Both can apply, and their results are ORed. Bits 16 and above are
			// never mapped.
			if (c.V0 == 0) {
				c.V0 = c.S1 & 1;
			} else {
				c.V0 = c.S1 & 1;
				if (c.V0 == 0) {
					c.V0 = c.S1 & 4;
				} else {
					c.V0 = c.S1 & 4;
					c.S2 = c.S2 | 1;
					goto L7;
				}
				if (c.V0 == 0) {
					c.V0 = c.S1 & 8;
				} else {
					c.V0 = c.S1 & 8;
					c.S2 = c.S2 | 4;
					goto L7;
				}
				if (c.V0 == 0) {
					c.V0 = c.S1 & 2;
				} else {
					c.V0 = c.S1 & 2;
					c.S2 = c.S2 | 8;
					goto L7;
				}
				if (c.V0 == 0) {
					c.V0 = c.S7 & 16;
					goto L8;
				}
				c.V0 = c.S7 & 16;
				c.S2 = c.S2 | 2;
			}
			L7:
			c.V0 = c.S7 & 16;
			L8:
			if (c.V0 == 0) {
				c.V0 = c.S1 & 1;
			} else {
				c.V0 = c.S1 & 1;
				if (c.V0 == 0) {
					c.V0 = c.S1 & 4;
				} else {
					c.V0 = c.S1 & 4;
					c.S2 = c.S2 | 2;
					goto L9;
				}
				if (c.V0 == 0) {
					c.V0 = c.S1 & 8;
				} else {
					c.V0 = c.S1 & 8;
					c.S2 = c.S2 | 8;
					goto L9;
				}
				if (c.V0 == 0) {
					c.V0 = c.S1 & 2;
				} else {
					c.V0 = c.S1 & 2;
					c.S2 = c.S2 | 4;
					goto L9;
				}
				if (c.V0 != 0) {
					c.S2 = c.S2 | 1;
				}
			}
			L9:
			c.T2 = a.ReadU32(c.SP + 92);
			if (c.FP == 0) {
				a.WriteU32(c.T2, c.S1);
			} else {
				a.WriteU32(c.T2, c.S1);
				a.WriteU32(c.FP, c.S2);
			}
			c.RA = a.ReadU32(c.SP + 84);
			c.FP = a.ReadU32(c.SP + 80);
			c.S7 = a.ReadU32(c.SP + 76);
			c.S6 = a.ReadU32(c.SP + 72);
			c.S5 = a.ReadU32(c.SP + 68);
			c.S4 = a.ReadU32(c.SP + 64);
			c.S3 = a.ReadU32(c.SP + 60);
			c.S2 = a.ReadU32(c.SP + 56);
			c.S1 = a.ReadU32(c.SP + 52);
			c.S0 = a.ReadU32(c.SP + 48);
			c.SP = c.SP + 88;
			return;
		}

		/// <summary>
		/// Computes the horizontal squared distance between the point in A0 and the vector at +36
		/// of the object read from a fixed address, using offsets 0 and 8 and ignoring +4. Below
		/// A2, it returns 0. From A2 up to A1, it tries func_8005081C. At A1 or more, it tries
		/// func_80068818 first and falls back to func_8005081C. Any success clears the bit of value
		/// 2 in the u16 at A3+6 and returns 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A184(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.SP = c.SP - 48;
			a.WriteU32((c.SP + 40), c.S2);
			c.S2 = c.A0;
			c.A0 = 528482304;
			c.A0 = a.ReadU32(c.A0 + 164);
			a.WriteU32((c.SP + 44), c.RA);
			a.WriteU32((c.SP + 36), c.S1);
			a.WriteU32((c.SP + 32), c.S0);
			c.V1 = a.ReadU32(c.S2);
			c.V0 = a.ReadU32(c.A0 + 36);
			c.V0 = c.V0 - c.V1;
			var b = (long)(int)c.V0 * (long)(int)c.V0;
			c.LO = (uint)b;
			c.HI = (uint)(b >> 32);
			c.V0 = a.ReadU32(c.A0 + 44);
			c.V1 = a.ReadU32(c.S2 + 8);
			c.T0 = c.LO;
			c.V0 = c.V0 - c.V1;
			var e = (long)(int)c.V0 * (long)(int)c.V0;
			c.LO = (uint)e;
			c.HI = (uint)(e >> 32);
			c.V1 = c.LO;
			c.V0 = c.T0 + c.V1;
			c.A2 = (uint)(c.V0 < c.A2 ? 1 : 0);
			if (c.A2 != 0) {
				c.S0 = c.A3;
			} else {
				c.S0 = c.A3;
				c.V0 = (uint)(c.V0 < c.A1 ? 1 : 0);
				if (c.V0 == 0) {
					c.A1 = c.S2;
					goto L0;
				}
				c.A1 = c.S2;
				c.A0 = c.A0 + 36;
				c.A2 = c.S0;
				c.RA = 2147787260;
				func_8005081C(c, m);
				c.V1 = 1;
				if (c.V0 == c.V1) {
					goto L1;
				}
			}
			c.V0 = 0;
			goto L2;
			L0:
			c.V0 = a.ReadU16(c.A0 + 20);
			a.WriteU16((c.SP + 24), (ushort)c.V0);
			c.V0 = a.ReadU16(c.A0 + 26);
			c.V1 = c.SP + 24;
			a.WriteU16((c.SP + 26), (ushort)c.V0);
			c.A3 = a.ReadU16(c.A0 + 32);
			c.V0 = 2148466688;
			a.WriteU32((c.V0 - 3200), c.S2);
			c.V0 = c.V0 - 3200;
			a.WriteU32((c.V0 + 4), c.V1);
			c.A2 = c.V1;
			c.A0 = c.A0 + 36;
			a.WriteU32((c.V0 + 8), c.S0);
			a.WriteU16((c.SP + 28), (ushort)c.A3);
			c.A3 = 0;
			a.WriteU32((c.SP + 16), c.S0);
			c.RA = 2147787352;
			func_80068818(c, m);
			c.S1 = 1;
			if (c.V0 == c.S1) {
				c.A1 = c.S2;
			} else {
				c.A1 = c.S2;
				c.A0 = 528482304;
				c.A0 = a.ReadU32(c.A0 + 164);
				c.A2 = c.S0;
				c.A0 = c.A0 + 36;
				c.RA = 2147787384;
				func_8005081C(c, m);
				if (c.V0 == c.S1) {
					c.V0 = 0;
					goto L1;
				}
				c.V0 = 0;
				goto L2;
			}
			// When func_80068818 succeeds, a nonzero byte at +93 of the block at +8 is doubled and
			// passed with A3 to func_8003C7AC before the flag is cleared.
			c.V0 = 528482304;
			c.V0 = a.ReadU32(c.V0 + 164);
			c.V1 = a.ReadU32(c.V0 + 8);
			c.V0 = a.ReadU8(c.V1 + 93);
			if (c.V0 == 0) {
				c.A1 = c.S0;
			} else {
				c.A1 = c.S0;
				c.A0 = c.V0;
				c.A0 = c.A0 << 1;
				c.RA = 2147787448;
				func_8003C7AC(c, m);
			}
			L1:
			c.V1 = a.ReadU16(c.S0 + 6);
			c.V0 = 1;
			// Masking with 65533 clears only the bit of value 2.
			c.V1 = c.V1 & 65533;
			a.WriteU16((c.S0 + 6), (ushort)c.V1);
			L2:
			c.RA = a.ReadU32(c.SP + 44);
			c.S2 = a.ReadU32(c.SP + 40);
			c.S1 = a.ReadU32(c.SP + 36);
			c.S0 = a.ReadU32(c.SP + 32);
			c.SP = c.SP + 48;
			return;
		}

		/// <summary>
		/// Steps through a list of 8-byte entries described by A3: u16 count at +2, u16 current
		/// index at +4, entry pointer at +8, u16 flags at +6. It compares the vector at +36/+44 of
		/// an object read from a fixed address with the current entry's shorts at offsets 0 and 4.
		/// It returns 0 when the point in A0 lies within A2 in squared horizontal distance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8004A2E0(CpuContext c, IMemory m) {
			PSMemory a = (PSMemory)m;
			c.V1 = 528482304;
			c.V1 = a.ReadU32(c.V1 + 164);
			c.V0 = a.ReadU32(c.A0);
			c.T3 = a.ReadU32(c.V1 + 36);
			c.T0 = c.T3 - c.V0;
			var b = (long)(int)c.T0 * (long)(int)c.T0;
			c.LO = (uint)b;
			c.HI = (uint)(b >> 32);
			c.T2 = a.ReadU32(c.V1 + 44);
			c.V0 = a.ReadU32(c.A0 + 8);
			c.T0 = c.LO;
			c.V0 = c.T2 - c.V0;
			var e = (long)(int)c.V0 * (long)(int)c.V0;
			c.LO = (uint)e;
			c.HI = (uint)(e >> 32);
			c.V1 = c.LO;
			c.A0 = c.T0 + c.V1;
			c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
			if (c.V0 == 0) {
				goto L1;
			}
			L0:
			Interrupts.Poll(c, m);
			c.V0 = 0;
			return;
			L1:
			c.V0 = a.ReadU16(c.A3 + 4);
			c.V1 = a.ReadU16(c.A3 + 2);
			c.V0 = (uint)(c.V0 < c.V1 ? 1 : 0);
			if (c.V0 == 0) {
				goto L0;
			}
			c.T1 = a.ReadU16(c.A3 + 4);
			c.V1 = a.ReadU32(c.A3 + 8);
			c.V0 = c.T1 << 3;
			c.V0 = c.V0 + c.V1;
			c.V1 = (uint)(short)a.ReadU16(c.V0);
			c.T0 = c.T3 - c.V1;
			var n = (long)(int)c.T0 * (long)(int)c.T0;
			c.LO = (uint)n;
			c.HI = (uint)(n >> 32);
			c.V0 = (uint)(short)a.ReadU16(c.V0 + 4);
			c.V1 = c.LO;
			c.V0 = c.T2 - c.V0;
			var p = (long)(int)c.V0 * (long)(int)c.V0;
			c.LO = (uint)p;
			c.HI = (uint)(p >> 32);
			c.V0 = a.ReadU16(c.A3 + 2);
			c.V0 = c.V0 - 1;
			c.V0 = (uint)((int)c.T1 < (int)c.V0 ? 1 : 0);
			c.T0 = c.LO;
			// If this is not the last entry and the squared distance is below A1, the index moves
			// forward and the next entry is copied. For example, count 4, index 1, distance 50 and
			// A1 100 move to index 2.
			if (c.V0 == 0) {
				c.A0 = c.V1 + c.T0;
			} else {
				c.A0 = c.V1 + c.T0;
				c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
				if (c.V0 == 0) {
					c.V0 = c.T1 + 1;
				} else {
					c.V0 = c.T1 + 1;
					a.WriteU16((c.A3 + 4), (ushort)c.V0);
					goto L2;
				}
			}
			// For the last entry, being below A2, or below A1 when A2 is 0, sets the bit of value
			// 2 in the flags and returns 0 without copying. Otherwise the last entry is copied. A
			// non-last entry at or beyond A1 is copied without advancing.
			c.V0 = a.ReadU16(c.A3 + 4);
			c.V1 = a.ReadU16(c.A3 + 2);
			c.V0 = c.V0 + 1;
			if (c.V0 != c.V1) {
				c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
			} else {
				c.V0 = (uint)(c.A0 < c.A2 ? 1 : 0);
				if (c.V0 == 0) {
					if (c.A2 != 0) {
						c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
						goto L2;
					}
					c.V0 = (uint)(c.A0 < c.A1 ? 1 : 0);
					if (c.V0 == 0) {
						goto L2;
					}
				}
				c.V1 = a.ReadU16(c.A3 + 6);
				c.V0 = 0;
				c.V1 = c.V1 | 2;
				a.WriteU16((c.A3 + 6), (ushort)c.V1);
				return;
			}
			L2:
			c.A1 = 528482304;
			c.A1 = a.ReadU32(c.A1 + 164);
			c.A0 = a.ReadU32(c.A1 + 128);
			c.V0 = a.ReadU32(c.A0);
			c.V1 = a.ReadU32(c.SP + 16);
			c.V0 = c.V0 | 256;
			c.V0 = c.V0 | c.V1;
			a.WriteU32(c.A0, c.V0);
			c.V0 = a.ReadU16(c.A3 + 4);
			c.V1 = a.ReadU32(c.A3 + 8);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU32(c.A1 + 128);
			c.V0 = a.ReadU32(c.V0);
			a.WriteU32((c.V1 + 8), c.V0);
			c.V0 = a.ReadU16(c.A3 + 4);
			c.V1 = a.ReadU32(c.A3 + 8);
			c.A0 = a.ReadU32(c.A1 + 128);
			c.V0 = c.V0 << 3;
			c.V0 = c.V0 + c.V1;
			c.V1 = a.ReadU16(c.V0 + 4);
			c.V0 = 1;
			a.WriteU16((c.A0 + 12), (ushort)c.V1);
			return;
		}

	}
}
