/*
 * Drives one object's per-frame behaviour from a state byte and a 0..4096 level halfword in the
 * structure whose pointer is the word at 528482304 + 164, together with the object that structure
 * holds at +144. func_800161B4 reacts once to the state value with engine calls and flag bits.
 * func_800162A0 raises, lowers or recomputes the level according to the state, then feeds it into
 * counters, a colour, a scaled field and a variable number of child entries. The three _zl methods
 * share one tail that links a call result into S1's fields and copies S3's three words, each
 * method starting at a later step. They end by popping a 200-byte frame they never push, so SP
 * must already point at it, with saved registers at SP+168..196.
 */
using System.Runtime.CompilerServices;
using ZalriVel.Runtime.Memory;
using Recompiled;
using ZalriVel.Runtime.Context;
namespace Recompiled {

	public static partial class MediEvil_zl {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80016108_zl(CpuContext c, IMemory m) {
			PSMemory? a = (PSMemory?) m;
			// A2 and A3 are register arguments and the four words at SP+16..28 are stack arguments
			// for func_8005C354; the value of A3 (70) is reused as the first stack word.
			c.A2 = 10u;
			c.A3 = 70u;
			c.V0 = c.A3;
			a.WriteU32(c.SP + 16u, c.V0);
			c.V0 = 2048u;
			a.WriteU32(c.SP + 20u, c.V0);
			a.WriteU32(c.SP + 24u, 0u);
			a.WriteU32(c.SP + 28u, 0u);
			c.RA = 2147574060u;
			MediEvil_game.func_8005C354(c, m);
			// The second call gets S0, 10 and the address 2147614720 - 456. Its V0 result is used
			// as a pointer whose word at +12 is pointed back at S1+44.
			c.A0 = c.S0;
			c.A1 = 10u;
			c.A2 = 2147614720u;
			c.A2 = c.A2 - 456u;
			c.RA = 2147574080u;
			MediEvil_game.func_80025BD8(c, m);
			c.V1 = c.S1 + 44u;
			a.WriteU32(c.S1 + 76u, c.V0);
			a.WriteU32(c.V0 + 12u, c.V1);
			// 4096 fills S1+44 and S1+52, with zeros between them, and its low 16 bits go to the
			// halfword at +60.
			c.V0 = 4096u;
			a.WriteU32(c.S1 + 44u, c.V0);
			a.WriteU32(c.S1 + 48u, 0u);
			a.WriteU32(c.S1 + 52u, c.V0);
			a.WriteU32(c.S1 + 56u, 0u);
			a.WriteU16(c.S1 + 60u, (ushort) (c.V0));
			// Copies the three words at S3 into S1+64..72, lowering the middle one by 130, so 1000
			// becomes 870. func_800162A0 fills S3+64..72 the same way with S6 in place of 130, and
			// S6 is 130 when the level is 4096.
			c.V0 = a.ReadU32(c.S3);
			a.WriteU32(c.S1 + 64u, c.V0);
			c.V0 = a.ReadU32(c.S3 + 4u);
			c.V0 = c.V0 - 130u;
			a.WriteU32(c.S1 + 68u, c.V0);
			c.V0 = a.ReadU32(c.S3 + 8u);
			a.WriteU32(c.S1 + 72u, c.V0);
			// Restores RA and S0..S6 from SP+168..196 and releases the 200-byte frame. Nothing is
			// pushed here, so the frame must already be in place on entry.
			c.RA = a.ReadU32(c.SP + 196u);
			c.S6 = a.ReadU32(c.SP + 192u);
			c.S5 = a.ReadU32(c.SP + 188u);
			c.S4 = a.ReadU32(c.SP + 184u);
			c.S3 = a.ReadU32(c.SP + 180u);
			c.S2 = a.ReadU32(c.SP + 176u);
			c.S1 = a.ReadU32(c.SP + 172u);
			c.S0 = a.ReadU32(c.SP + 168u);
			c.SP = c.SP + 200u;
		}

		/// <summary>
		/// Runs the same sequence as func_80016108_zl from its second call onward, so S0, S1, S3
		/// and the 200-byte frame must already be set up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_8001612C_zl(CpuContext c, IMemory m) {
			PSMemory? a = (PSMemory?) m;
			c.A0 = c.S0;
			c.A1 = 10u;
			c.A2 = 2147614720u;
			c.A2 = c.A2 - 456u;
			c.RA = 2147574080u;
			MediEvil_game.func_80025BD8(c, m);
			c.V1 = c.S1 + 44u;
			a.WriteU32(c.S1 + 76u, c.V0);
			a.WriteU32(c.V0 + 12u, c.V1);
			c.V0 = 4096u;
			a.WriteU32(c.S1 + 44u, c.V0);
			a.WriteU32(c.S1 + 48u, 0u);
			a.WriteU32(c.S1 + 52u, c.V0);
			a.WriteU32(c.S1 + 56u, 0u);
			a.WriteU16(c.S1 + 60u, (ushort) (c.V0));
			c.V0 = a.ReadU32(c.S3);
			a.WriteU32(c.S1 + 64u, c.V0);
			c.V0 = a.ReadU32(c.S3 + 4u);
			c.V0 = c.V0 - 130u;
			a.WriteU32(c.S1 + 68u, c.V0);
			c.V0 = a.ReadU32(c.S3 + 8u);
			a.WriteU32(c.S1 + 72u, c.V0);
			c.RA = a.ReadU32(c.SP + 196u);
			c.S6 = a.ReadU32(c.SP + 192u);
			c.S5 = a.ReadU32(c.SP + 188u);
			c.S4 = a.ReadU32(c.SP + 184u);
			c.S3 = a.ReadU32(c.SP + 180u);
			c.S2 = a.ReadU32(c.SP + 176u);
			c.S1 = a.ReadU32(c.SP + 172u);
			c.S0 = a.ReadU32(c.SP + 168u);
			c.SP = c.SP + 200u;
		}

		/// <summary>
		/// Performs only the last copy step, S3+8 into S1+72, followed by the same register restore
		/// and 200-byte frame release.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_80016180_zl(CpuContext c, IMemory m) {
			PSMemory? a = (PSMemory?) m;
			c.V0 = a.ReadU32(c.S3 + 8u);
			a.WriteU32(c.S1 + 72u, c.V0);
			c.RA = a.ReadU32(c.SP + 196u);
			c.S6 = a.ReadU32(c.SP + 192u);
			c.S5 = a.ReadU32(c.SP + 188u);
			c.S4 = a.ReadU32(c.SP + 184u);
			c.S3 = a.ReadU32(c.SP + 180u);
			c.S2 = a.ReadU32(c.SP + 176u);
			c.S1 = a.ReadU32(c.SP + 172u);
			c.S0 = a.ReadU32(c.SP + 168u);
			c.SP = c.SP + 200u;
		}

		/// <summary>
		/// Acts once on the signed state byte at +92. Value 1 calls func_800482FC(0) and sets bit
		/// 64 at +10 of the object at S0+36. Value 2 calls func_800482FC(1) and then
		/// func_80048548(90, 0). Value 5 sets bit 16, calls func_8006820C and stores all ones at
		/// +64. Every other value, including 0, 3, 4 and negatives, does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800161B4(CpuContext c, IMemory m) {
			PSMemory? a = (PSMemory?) m;
			c.SP = c.SP - 32u;
			a.WriteU32(c.SP + 20u, c.S1);
			c.S1 = 528482304u;
			c.A0 = a.ReadU32(c.S1 + 164u);
			c.V0 = 2u;
			a.WriteU32(c.SP + 24u, c.RA);
			a.WriteU32(c.SP + 16u, c.S0);
			// The byte is sign-extended, so a stored 255 reads as -1, passes the <3 test, is not 1
			// and exits.
			c.V1 = (uint) ((sbyte) (a.ReadU8(c.A0 + 92u)));
			c.S0 = a.ReadU32(c.A0 + 144u);
			// Value 2 leaves the if-else and runs the block after it. The else branch splits
			// values below 3, where only 1 continues (to L0), from values of 3 or more, where only
			// 5 continues (to L1).
			if (c.V1 == c.V0) {
				c.V0 = (uint) ((int) (c.V1) < 3 ? 1 : 0);
			} else {
				c.V0 = (uint) ((int) (c.V1) < 3 ? 1 : 0);
				if (c.V0 == 0u) {
					c.V0 = 1u;
				} else {
					c.V0 = 1u;
					if (c.V1 != c.V0) {
						goto L2;
					}
					goto L0;
				}
				c.V0 = 4u;
				if (c.V1 == c.V0) {
					c.V0 = 5u;
					goto L2;
				}
				c.V0 = 5u;
				if (c.V1 != c.V0) {
					goto L2;
				}
				goto L1;
				L0:;
				c.A0 = 0u;
				c.RA = 2147574300u;
				MediEvil_game.func_800482FC(c, m);
				c.V1 = a.ReadU32(c.S0 + 36u);
				c.V0 = a.ReadU16(c.V1 + 10u);
				c.V0 = c.V0 | 64u;
				a.WriteU16(c.V1 + 10u, (ushort) (c.V0));
				goto L2;
			}
			c.A0 = 1u;
			c.RA = 2147574336u;
			MediEvil_game.func_800482FC(c, m);
			c.A0 = 90u;
			c.A1 = 0u;
			c.RA = 2147574348u;
			MediEvil_game.func_80048548(c, m);
			goto L2;
			L1:;
			// A0 still holds the structure pointer read at the start, because no call ran on this
			// path. Bit 16 is set in the halfword at +14 of the object reached through +112 and
			// then +4.
			c.V0 = a.ReadU32(c.A0 + 112u);
			c.V1 = a.ReadU32(c.V0 + 4u);
			c.V0 = a.ReadU16(c.V1 + 14u);
			c.V0 = c.V0 | 16u;
			a.WriteU16(c.V1 + 14u, (ushort) (c.V0));
			c.A0 = a.ReadU32(c.A0 + 64u);
			c.A1 = 1u;
			c.RA = 2147574400u;
			MediEvil_game.func_8006820C(c, m);
			// Reloads the structure pointer through S1 after the call, which relies on S1 still
			// holding 528482304.
			c.V1 = a.ReadU32(c.S1 + 164u);
			c.V0 = uint.MaxValue;
			a.WriteU32(c.V1 + 64u, c.V0);
			L2:;
			c.RA = a.ReadU32(c.SP + 24u);
			c.S1 = a.ReadU32(c.SP + 20u);
			c.S0 = a.ReadU32(c.SP + 16u);
			c.SP = c.SP + 32u;
		}

		/// <summary>
		/// Chooses a level S4 by state, then pushes the level, the signed halfword at +98 and a
		/// shared counter into the S3 object, the structure's +36..44 words and the child entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void func_800162A0(CpuContext c, IMemory m) {
			PSMemory? a = (PSMemory?) m;
			c.V0 = 528482304u;
			c.A0 = a.ReadU32(c.V0 + 164u);
			c.SP = c.SP - 56u;
			a.WriteU32(c.SP + 40u, c.S4);
			c.S4 = 0u;
			a.WriteU32(c.SP + 52u, c.RA);
			a.WriteU32(c.SP + 48u, c.S6);
			a.WriteU32(c.SP + 44u, c.S5);
			a.WriteU32(c.SP + 36u, c.S3);
			a.WriteU32(c.SP + 32u, c.S2);
			a.WriteU32(c.SP + 28u, c.S1);
			a.WriteU32(c.SP + 24u, c.S0);
			// S6 = (level*65)>>11, using the signed level at +48. For 4096 this is 266240>>11 =
			// 130. S6 is later subtracted from the middle of the three words at +36..44.
			c.V0 = (uint) ((short) (a.ReadU16(c.A0 + 48u)));
			c.S3 = a.ReadU32(c.A0 + 144u);
			c.V1 = c.V0 << 6;
			c.V1 = (uint) (c.V1 + c.V0);
			c.V0 = a.ReadU8(c.A0 + 92u);
			c.S6 = (uint) (((int) c.V1) >> 11);
			// The state byte minus 1 is sign-extended and compared unsigned against 5. States 1..5
			// give index 0..4, while 0 becomes -1, fails the test and goes straight to the tail
			// with S4 = 0.
			c.V0 = c.V0 - 1u;
			c.V0 = c.V0 << 24;
			c.V1 = (uint) (((int) c.V0) >> 24);
			c.V0 = (uint) (c.V1 < 5u ? 1 : 0);
			uint b;
			if (c.V0 == 0u) {
				c.S5 = c.A0 + 36u;
			} else {
				c.S5 = c.A0 + 36u;
				// Reads a target word from the table at 2147549184 + 304 and branches on it. Five
				// known values select local cases; any other is passed to Dispatcher.Call, and the
				// method then returns at once, running none of the steps below.
				c.V0 = 2147549184u;
				c.V0 = c.V0 + 304u;
				c.V1 = c.V1 << 2;
				c.V1 = c.V1 + c.V0;
				c.V0 = a.ReadU32(c.V1);
				b = c.V0;
				if (b <= 2147574668u) {
					if (b == 2147574560u) {
						goto L0;
					}
					if (b == 2147574668u) {
						goto L2;
					}
				} else {
					if (b == 2147574904u) {
						goto L3;
					}
					if (b == 2147574912u) {
						goto L4;
					}
					if (b == 2147574984u) {
						goto L5;
					}
				}
				ZalriVel.Runtime.Dispatch.Dispatcher.Call(c, m, c.V0);
				return;
				L0:;
				// Raises the level by 68, capped at 4096: 4000 becomes 4068, and 4050 would give
				// 4118 so it becomes 4096.
				c.V0 = 528482304u;
				c.V1 = a.ReadU32(c.V0 + 164u);
				c.A1 = (uint) ((short) (a.ReadU16(c.V1 + 48u)));
				c.A0 = a.ReadU16(c.V1 + 48u);
				c.V0 = (uint) ((int) (c.A1) < 4096 ? 1 : 0);
				if (c.V0 == 0u) {
					c.V0 = c.A1 + 68u;
				} else {
					c.V0 = c.A1 + 68u;
					c.V0 = (uint) ((int) (c.V0) < 4097 ? 1 : 0);
					if (c.V0 != 0u) {
						c.V0 = c.A0 + 68u;
					} else {
						c.V0 = c.A0 + 68u;
						c.V0 = 4096u;
					}
					a.WriteU16(c.V1 + 48u, (ushort) (c.V0));
					goto L1;
				}
				// When the level is already at or above 4096, no write happens. Instead bit 64 is
				// cleared at +10 of the S3+36 object (mask 65471), and func_80046D74(3, 1) is
				// called.
				c.V1 = a.ReadU32(c.S3 + 36u);
				c.A0 = 3u;
				c.V0 = a.ReadU16(c.V1 + 10u);
				c.A1 = 1u;
				c.V0 = c.V0 & 65471u;
				a.WriteU16(c.V1 + 10u, (ushort) (c.V0));
				c.RA = 2147574644u;
				MediEvil_game.func_80046D74(c, m);
				L1:;
				c.V0 = 528482304u;
				c.V0 = a.ReadU32(c.V0 + 164u);
				// This case takes the level directly as S4, so a stored level above 4096 is not
				// clamped here.
				c.S4 = (uint) ((short) (a.ReadU16(c.V0 + 48u)));
				c.S1 = 528482304u;
				goto L7;
				L2:;
				// On each value of the word at 2148466688 - 4580 whose low three bits are zero,
				// func_80027F40(1) is called while the structure's +40 word is lowered by S6. The
				// original word is written back afterwards.
				c.V0 = 2148466688u;
				c.V0 = a.ReadU32(c.V0 - 4580u);
				c.V0 = c.V0 & 7u;
				if (c.V0 != 0u) {
					c.V1 = 2148401152u;
				} else {
					c.V1 = 2148401152u;
					c.S1 = 528482304u;
					c.A1 = a.ReadU32(c.S1 + 164u);
					c.S0 = a.ReadU32(c.A1 + 40u);
					c.A0 = 1u;
					c.V0 = c.S0 - c.S6;
					a.WriteU32(c.A1 + 40u, c.V0);
					c.RA = 2147574724u;
					MediEvil_game.func_80027F40(c, m);
					c.V0 = a.ReadU32(c.S1 + 164u);
					a.WriteU32(c.V0 + 40u, c.S0);
					c.V1 = 2148401152u;
				}
				// Looks up signed entry t at (S3+24 & 4095) of the 4-byte-stride table at
				// 2148401152 + 4576 and stores 3t+4096 at S3+28, floored at 1. For example, t=100
				// stores 4396, and t=-2000 gives -1904, so 1 is stored.
				c.V0 = a.ReadU32(c.S3 + 24u);
				c.S0 = c.V1 + 4576u;
				c.V0 = c.V0 & 4095u;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.S0;
				c.V1 = (uint) ((short) (a.ReadU16(c.V0)));
				c.V0 = c.V1 << 1;
				c.V0 = c.V0 + c.V1;
				c.V1 = c.V0 + 4096u;
				if ((int) c.V1 > 0) {
					c.V0 = 1u;
				} else {
					c.V0 = 1u;
					c.V1 = 1u;
				}
				// A stored value of exactly 1 also sets bit 64 at +10 of the S3+36 object and
				// calls func_80046D74(5, 1).
				if (c.V1 != c.V0) {
					a.WriteU32(c.S3 + 28u, c.V1);
				} else {
					a.WriteU32(c.S3 + 28u, c.V1);
					c.V1 = a.ReadU32(c.S3 + 36u);
					c.A0 = 5u;
					c.V0 = a.ReadU16(c.V1 + 10u);
					c.A1 = 1u;
					c.V0 = c.V0 | 64u;
					a.WriteU16(c.V1 + 10u, (ushort) (c.V0));
					c.RA = 2147574828u;
					MediEvil_game.func_80046D74(c, m);
				}
				// Advances the phase at S3+24 by 20 and sets S4 to the new entry plus 4096,
				// clamped to 0..4096. For example, t=-500 gives 3596, t=300 gives 4096 and t=-5000
				// gives 0.
				c.V0 = a.ReadU32(c.S3 + 24u);
				c.V0 = c.V0 + 20u;
				a.WriteU32(c.S3 + 24u, c.V0);
				c.V0 = c.V0 & 4095u;
				c.V0 = c.V0 << 2;
				c.V0 = c.V0 + c.S0;
				c.V0 = (uint) ((short) (a.ReadU16(c.V0)));
				c.V1 = c.V0 + 4096u;
				if ((int) c.V1 < 0) {
					c.V0 = (uint) ((int) (c.V1) < 4097 ? 1 : 0);
				} else {
					c.V0 = (uint) ((int) (c.V1) < 4097 ? 1 : 0);
					if (c.V0 == 0u) {
						c.S4 = 4096u;
						goto L6;
					}
					c.S4 = 4096u;
				}
				c.S4 = c.V1;
				if ((int) c.S4 >= 0) {
					goto L6;
				}
				c.S4 = 0u;
				goto L6;
				L3:;
				c.S4 = 4096u;
				goto L6;
				L4:;
				// Lowers the level by 68, floored at 0: 100 becomes 32 and 50 becomes 0. Reaching
				// 0 calls func_8004847C with A1 = 3 and the structure pointer still in A0.
				c.V0 = 528482304u;
				c.A1 = a.ReadU32(c.V0 + 164u);
				c.V0 = (uint) ((short) (a.ReadU16(c.A1 + 48u)));
				c.V1 = a.ReadU16(c.A1 + 48u);
				c.V0 = c.V0 - 68u;
				if ((int) c.V0 >= 0) {
					c.V1 = c.V1 - 68u;
				} else {
					c.V1 = c.V1 - 68u;
					c.V1 = 0u;
				}
				c.V0 = 528482304u;
				c.A0 = a.ReadU32(c.V0 + 164u);
				a.WriteU16(c.A1 + 48u, (ushort) (c.V1));
				c.V0 = (uint) ((short) (a.ReadU16(c.A0 + 48u)));
				if (c.V0 != 0u) {
					c.S4 = 0u;
					goto L6;
				}
				c.S4 = 0u;
				c.A1 = 3u;
				c.RA = 2147574984u;
				MediEvil_game.func_8004847C(c, m);
				L5:;
				c.S4 = 0u;
			}
			L6:;
			c.S1 = 528482304u;
			L7:;
			// Advances the halfword at +66 of the object at +128 by 17, modulo 4096, so 4090
			// becomes 11. It then passes that object's +64 and the structure's +16 to
			// func_800A7A3C.
			c.A1 = a.ReadU32(c.S1 + 164u);
			c.V1 = a.ReadU32(c.A1 + 128u);
			c.A1 = c.A1 + 16u;
			c.V0 = a.ReadU16(c.V1 + 66u);
			c.A0 = c.V1 + 64u;
			c.V0 = c.V0 + 17u;
			c.V0 = (uint) (c.V0 & 4095u);
			a.WriteU16(c.V1 + 66u, (ushort) (c.V0));
			c.RA = 2147575032u;
			MediEvil_game.func_800A7A3C(c, m);
			// Copies the level halfword to offsets 0, 8 and 16 of the block at 2148466688 + 14788
			// before that block is passed to func_800A4F4C.
			c.A1 = a.ReadU32(c.S1 + 164u);
			c.V0 = a.ReadU16(c.A1 + 48u);
			c.A0 = 2148466688u;
			a.WriteU16(c.A0 + 14788u, (ushort) (c.V0));
			c.V0 = a.ReadU16(c.A1 + 48u);
			c.A0 = c.A0 + 14788u;
			a.WriteU16(c.A0 + 8u, (ushort) (c.V0));
			c.V0 = a.ReadU16(c.A1 + 48u);
			c.A1 = c.A1 + 16u;
			a.WriteU16(c.A0 + 16u, (ushort) (c.V0));
			c.RA = 2147575080u;
			MediEvil_game.func_800A4F4C(c, m);
			c.S0 = 2148401152u;
			c.S0 = c.S0 + 4576u;
			// The low 6 bits of the negated +98 halfword, times 256, select an entry. Its signed
			// high byte minus 125 is added to S3+12 and stored at +40. func_800485EC then receives
			// the words at +36, +40 and +44, with A3 = 1.
			c.V1 = a.ReadU32(c.S1 + 164u);
			c.A1 = a.ReadU32(c.S3 + 12u);
			c.V0 = (uint) ((short) (a.ReadU16(c.V1 + 98u)));
			c.A0 = c.V1 + 36u;
			c.V0 = 0u - c.V0;
			c.V0 = c.V0 & 63u;
			c.V0 = c.V0 << 8;
			c.V0 = c.V0 + c.S0;
			c.V0 = a.ReadU16(c.V0);
			c.A2 = a.ReadU32(c.A0 + 8u);
			c.V0 = c.V0 << 16;
			c.V0 = (uint) (((int) c.V0) >> 24);
			c.V0 = c.V0 - 125u;
			c.A1 = c.A1 + c.V0;
			a.WriteU32(c.A0 + 4u, c.A1);
			c.A0 = a.ReadU32(c.V1 + 36u);
			c.A3 = 1u;
			c.RA = 2147575160u;
			MediEvil_game.func_800485EC(c, m);
			// The low 5 bits of +98 select an entry e, and the colour is ((e>>7)+196)*S3[28]>>12.
			// With e=0 and S3+28 = 4096 this gives 196, which is written to all three bytes at
			// SP+16 for func_8004B54C.
			c.V0 = a.ReadU32(c.S1 + 164u);
			c.V0 = (uint) ((short) (a.ReadU16(c.V0 + 98u)));
			c.V0 = c.V0 << 9;
			c.V0 = c.V0 & 15872u;
			c.V0 = c.V0 + c.S0;
			c.V0 = a.ReadU16(c.V0);
			c.V1 = a.ReadU32(c.S3 + 28u);
			c.V0 = c.V0 << 16;
			c.V0 = (uint) (((int) c.V0) >> 23);
			c.V0 = c.V0 + 196u;
			ulong e = (ulong) ((long) ((int) c.V0) * (long) ((int) c.V1));
			c.LO = (uint) (e);
			c.HI = (uint) (e >> 32);
			c.A0 = 0u;
			c.A1 = c.SP + 16u;
			c.A2 = c.A0;
			c.T0 = c.LO;
			c.V0 = (uint) (((int) c.T0) >> 12);
			a.WriteU8(c.SP + 18u, (byte) (c.V0));
			a.WriteU8(c.SP + 17u, (byte) (c.V0));
			a.WriteU8(c.SP + 16u, (byte) (c.V0));
			c.RA = 2147575248u;
			MediEvil_game.func_8004B54C(c, m);
			// S3+32 advances by 3. 3/2 of the entry it selects, plus 3/8 of the entry the shared
			// counter selects, plus 6144, goes to +44 of the object reached through S3+36 and then
			// +44. That value is then scaled by S3+28>>12, so zeros with 4096 give 6144.
			c.V0 = a.ReadU32(c.S3 + 32u);
			c.V0 = c.V0 + 3u;
			a.WriteU32(c.S3 + 32u, c.V0);
			c.V0 = c.V0 << 6;
			c.V0 = c.V0 & 8128u;
			c.V0 = c.V0 + c.S0;
			c.A0 = (uint) ((short) (a.ReadU16(c.V0)));
			c.V0 = 2148466688u;
			c.V0 = a.ReadU32(c.V0 - 4580u);
			c.V1 = c.A0 << 1;
			c.V1 = c.V1 + c.A0;
			c.V0 = c.V0 << 5;
			c.V0 = c.V0 & 16352u;
			c.V0 = c.V0 + c.S0;
			c.A0 = (uint) ((short) (a.ReadU16(c.V0)));
			c.V1 = (uint) (((int) c.V1) >> 1);
			c.V0 = c.A0 << 1;
			c.V0 = c.V0 + c.A0;
			c.V0 = (uint) (((int) c.V0) >> 3);
			c.A0 = a.ReadU32(c.S3 + 36u);
			c.V1 = c.V1 + c.V0;
			c.V0 = a.ReadU32(c.A0 + 44u);
			c.V1 = c.V1 + 6144u;
			a.WriteU32(c.V0 + 44u, c.V1);
			c.V0 = a.ReadU32(c.S3 + 36u);
			c.A0 = a.ReadU32(c.V0 + 44u);
			c.V0 = a.ReadU32(c.S3 + 28u);
			c.V1 = a.ReadU32(c.A0 + 44u);
			ulong n = (ulong) ((long) ((int) c.V1) * (long) ((int) c.V0));
			c.LO = (uint) (n);
			c.HI = (uint) (n >> 32);
			c.T0 = c.LO;
			c.V0 = c.T0 >> 12;
			a.WriteU32(c.A0 + 44u, c.V0);
			// The entry count is (S4*5)>>11, stored at S3+40. A level of 4096 gives 10 entries,
			// and 0 gives none, which skips the loop.
			c.V0 = c.S4 << 2;
			c.V0 = c.V0 + c.S4;
			c.V0 = (uint) (((int) c.V0) >> 11);
			a.WriteU16(c.S3 + 40u, (ushort) (c.V0));
			c.V0 = (uint) (c.V0 & 65535u);
			if (c.V0 == 0u) {
				c.S1 = 0u;
			} else {
				c.S1 = 0u;
				c.S2 = c.S3;
				// Walks the entry pointers at S3+80, S3+84 and onward, re-reading the count on
				// each pass and calling Interrupts.Poll first.
				while (true) {
					ZalriVel.Runtime.Interrupts.Poll(c, m);
					c.V0 = 2148466688u;
					c.V0 = a.ReadU32(c.V0 - 4580u);
					c.S0 = a.ReadU32(c.S2 + 80u);
					c.V0 = c.V0 & 15u;
					// When the low four counter bits are zero, each entry's +76..84 is set to the
					// S5 words plus (func_800A43B8 result & 31) - 15, a range of -15..+16, with S6
					// also subtracted from the middle word.
					if (c.V0 == 0u) {
						c.RA = 2147575452u;
						MediEvil_game.func_800A43B8(c, m);
						c.V1 = a.ReadU32(c.S5);
						c.V0 = c.V0 & 31u;
						c.V1 = c.V1 - 15u;
						c.V1 = c.V1 + c.V0;
						a.WriteU32(c.S0 + 76u, c.V1);
						c.RA = 2147575476u;
						MediEvil_game.func_800A43B8(c, m);
						c.V1 = a.ReadU32(c.S5 + 4u);
						c.V0 = c.V0 & 31u;
						c.V1 = c.V1 - c.S6;
						c.V1 = c.V1 - 15u;
						c.V1 = c.V1 + c.V0;
						a.WriteU32(c.S0 + 80u, c.V1);
						c.RA = 2147575504u;
						MediEvil_game.func_800A43B8(c, m);
						c.V1 = a.ReadU32(c.S5 + 8u);
						c.V0 = c.V0 & 31u;
						c.V1 = c.V1 - 15u;
						c.V1 = c.V1 + c.V0;
						a.WriteU32(c.S0 + 84u, c.V1);
					}
					c.A0 = c.S0;
					c.RA = 2147575532u;
					MediEvil_game.func_800574F0(c, m);
					c.V0 = a.ReadU16(c.S3 + 40u);
					c.S1 = c.S1 + 1u;
					c.V0 = (uint) ((int) (c.S1) < (int) (c.V0) ? 1 : 0);
					if (c.V0 == 0u) {
						break;
					}
					c.S2 = c.S2 + 4u;
				}
				c.S2 = c.S2 + 4u;
			}
			// Copies the three words at +36..44 into S3+64..72, with S6 subtracted from the middle
			// word.
			c.V0 = a.ReadU32(c.S5);
			a.WriteU32(c.S3 + 64u, c.V0);
			c.V0 = a.ReadU32(c.S5 + 4u);
			c.V1 = a.ReadU32(c.S3 + 76u);
			c.V0 = c.V0 - c.S6;
			a.WriteU32(c.S3 + 68u, c.V0);
			c.V0 = a.ReadU32(c.S5 + 8u);
			a.WriteU32(c.S3 + 72u, c.V0);
			// Writes (S4*255)>>12 to +8 of the S3+76 object, so 4096 gives 255, and writes 2 to
			// its +10.
			c.V0 = c.S4 << 8;
			c.V0 = c.V0 - c.S4;
			c.V0 = (uint) (((int) c.V0) >> 12);
			a.WriteU16(c.V1 + 8u, (ushort) (c.V0));
			c.V1 = a.ReadU32(c.S3 + 76u);
			c.V0 = 2u;
			a.WriteU16(c.V1 + 10u, (ushort) (c.V0));
			// Restores the eight registers saved at entry and releases the 56-byte frame. Only the
			// Dispatcher.Call path leaves without this restore.
			c.RA = a.ReadU32(c.SP + 52u);
			c.S6 = a.ReadU32(c.SP + 48u);
			c.S5 = a.ReadU32(c.SP + 44u);
			c.S4 = a.ReadU32(c.SP + 40u);
			c.S3 = a.ReadU32(c.SP + 36u);
			c.S2 = a.ReadU32(c.SP + 32u);
			c.S1 = a.ReadU32(c.SP + 28u);
			c.S0 = a.ReadU32(c.SP + 24u);
			c.SP = c.SP + 56u;
		}
	}
}
